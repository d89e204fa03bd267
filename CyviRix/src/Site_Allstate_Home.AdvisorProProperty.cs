/*
 * Fills in an insurance quote's property page through a browser wrapper, and drops to the raw
 * Selenium driver of the Chrome or Edge wrapper where the wrapper's helpers can't reach an
 * element. The single method does the full fill only on its first call for this instance, guarded
 * by advisorProPropertyPageVisited. On every call it then re-applies a few fields the page resets
 * on validation, and waits while a "Continue to Coverages" button remains. Answers come from
 * shared instance fields such as handsFree, pqMessages, ho, client and the coverage strings.
 * Attended runs ask the user through modal forms held in TB and CB. Any checked helper call that
 * returns "NoPage" ends the method with "Closed Unexpectedly".
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : Automation.WebSitePropertyCarrier
    {
       
        /// <summary>
        /// The method returns "Closed Unexpectedly" when a checked helper reports "NoPage". It
        /// returns "" when the prior-address step fails or when it reaches the end normally, and
        /// "1" when the occupant count comes out as zero. Callers can run it more than once. The
        /// large guarded block runs only once, and the re-apply section and the validation wait
        /// loop run every time. It reads and writes many instance fields, among them occupation,
        /// coverageA, coverageB, householdNumber, amountOfDogs, continuousCoverage, pqMessages,
        /// result and valid.
        /// </summary>
        string AdvisorProProperty()
        {
            infoBox.Update(browser.SafehWnd(), "Property Page", LogFileName);
            Logging.writeLog("Method: AdvisorProProperty Start", LogFileName);
            // The full fill runs only while the flag is false. Later calls skip straight to the
            // fields that must be entered again after each validation.
            if (advisorProPropertyPageVisited == false)
            {
                // The flag is set before any field is touched. A call that leaves early, with
                // "Closed Unexpectedly", "" or "1", still counts as a visit, so a repeat call
                // never re-enters this block.
                advisorProPropertyPageVisited = true;
                //Landlords. There should not be an address present on the PROPERTY PAGE
                //But there seems to be a bug where the Address is prefilled as in the LexisNexis quote.
                //This code will click that away.
                if (product == "Landlords")
                {
                    // This step runs only when product is exactly "Landlords" and a button with
                    // the text "Switch with Insured Property" is present. Otherwise the page is
                    // left as it is and the secondary-address step follows.
                    if (browser.ButtonByTextExists("Switch with Insured Property"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Switch with Insured Property", LogFileName);
                        // This is the pattern used throughout the method: a helper result of
                        // "NoPage" is taken to mean the browser page is gone, and the method stops
                        // at once. Any other return value is ignored and the next step runs.
                        if (browser.ButtonByTextClick("Switch with Insured Property", "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                //Now lets handle an Secondary Address, this is the Address 2
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    // The empty catch covers the whole address-update sequence. Any exception, for
                    // example a missing select list or edit button, silently abandons the address
                    // update and lets marital status and the rest of the page be filled.
                    try
                    {
                        //Lets check if the LexisNexis Address is the same as the Address selected on the Start Page
                        //Often this will not be the case, as the two address line are shown on one line
                        var LNAddress2 = browser.SelectListByIdGetSelection("NonPersistedState.Intelligence.Addresses.CurrentAddress.PropertyId");
                        // string.Contains is an ordinal, case-sensitive substring test. For
                        // example, an Address2 of "Apt 4" inside a selection of "12 Main St Apt 4"
                        // skips the update, while "APT 4" against the same text triggers it.
                        if (!LNAddress2.Contains(ho.Address2))//if we do not see the address then lets update it
                        {
                            infoBox.Update(browser.SafehWnd(), "Updating Address", LogFileName);
                            // The Chrome and Edge branches click the same edit button found by its
                            // data-uid. For any other wrapper type no edit click happens, but the
                            // steps below still run and may throw into the empty catch.
                            if (browser is Automation.AutomateChrome)
                            {
                                var chrome = browser as Automation.AutomateChrome;
                                var updatebutton = chrome.FindElementByXPath("//button[@data-uid=\"addressComponentTriggerEdit_Current\"]");
                                chrome.ClickElement(updatebutton);
                            }
                            else if (browser is Automation.AutomateEdge)
                            {
                                var edge = browser as Automation.AutomateEdge;
                                var updatebutton = edge.FindElementByXPath("//button[@data-uid=\"addressComponentTriggerEdit_Current\"]");
                                edge.ClickElement(updatebutton);
                            }
                            // After the edit click the page needs to finish loading before the
                            // "Show Additional Details" button can be found by text.
                            browser.WaitForComplete(10);
                            infoBox.Update(browser.SafehWnd(), "Clicked Show Additional Details", LogFileName);
                            if (browser.ButtonByTextClick("Show Additional Details", "Highlight", "NoRegEx") == "NoPage")
                                return "Closed Unexpectedly";

                            infoBox.Update(browser.SafehWnd(), "Setting Prior Address 2", LogFileName); 
                            // The apartment box inside the address component is filled with
                            // previousAddress2. If the page is gone the method ends here.
                            if (browser.TextBoxByIdSetValue("CommonComponent.Address[0].AdditionalAddressFields.Apartment", previousAddress2, "Highlight", "NoRegEx") == "NoPage")
                                return "Closed Unexpectedly";

                            infoBox.Update(browser.SafehWnd(), "Clicked Update", LogFileName);
                            // The address component's submit button, followed by another wait,
                            // ends the address edit so the occupant fields below belong to the
                            // reloaded page.
                            if (browser.ButtonByIdClick("submitButtonAddressComponent_0", "Highlight", "NoRegEx") == "NoPage")
                                return "Closed Unexpectedly";
                            browser.WaitForComplete(10);
                        }

                    }
                    catch { }
                }
                //Marital Status
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                // The primary occupant's marital status is matched partially against the option
                // text, so maritalStatus needs only to be part of an option's label. This list is
                // not checked for existence first.
                if (browser.SelectListByIdSetBySelectionPartialMatch("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.MaritalStatusCd.SrcCd", maritalStatus, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                //Occupation
                if(browser.SelectListByIdExists("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.OccupationInfo[0].OccupationClassCd.SrcCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                    // The occupation class is set only when its list exists. The occupation field
                    // used here is later overwritten with the co-applicant's industry.
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.OccupationInfo[0].OccupationClassCd.SrcCd", occupation, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                
                //Sometimes the Occupation Description isn't populated
                //so we will need to check for it and populate it manually.
                //It isn't always visible so we need to check if it's visible first.

                if (browser is Automation.AutomateChrome)
                {
                    try
                    {
                        var chrome = browser as Automation.AutomateChrome;
                        // FindElement throws NoSuchElementException when the description box is
                        // missing, and the empty catch turns that into "skip this field". The box
                        // is filled only when it is both Displayed and Enabled.
                        var chrome_OccupationDescriptionTextBox = chrome._driver.FindElement(By.Id("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.OccupationInfo[0].OccupationDesc"));
                        if (chrome_OccupationDescriptionTextBox.Displayed && chrome_OccupationDescriptionTextBox.Enabled)
                        {
                            // A second existence check through the wrapper's own helper comes
                            // before the wrapper's setter is used. The Selenium lookup above only
                            // decides visibility.
                            if (browser.TextBoxByIdExists("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.OccupationInfo[0].OccupationDesc"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Occupation Description", LogFileName);
                                if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.OccupationInfo[0].OccupationDesc", occupationDescription, "Highlight", "NoRegEx") == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }
                    }
                    catch { }
                }
                else if (browser is Automation.AutomateEdge)
                {
                    try
                    {
                        var edge = browser as Automation.AutomateEdge;
                        // This is the Edge version of the same visibility-gated fill. It reads the
                        // same occupationDescription field and has the same silent skip when the
                        // element can't be found.
                        var edge_OccupationDescriptionTextBox = edge._driver.FindElement(By.Id("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.OccupationInfo[0].OccupationDesc"));
                        if (edge_OccupationDescriptionTextBox.Displayed && edge_OccupationDescriptionTextBox.Enabled)
                        {
                            if (browser.TextBoxByIdExists("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.OccupationInfo[0].OccupationDesc"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Occupation Description", LogFileName);
                                if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.OccupationInfo[0].OccupationDesc", occupationDescription, "Highlight", "NoRegEx") == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }
                    }
                    catch { }
                }
                

                //Years with Current Employer
                if (browser.TextBoxByIdExists("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.OccupationInfo[0].LengthTimeEmployed.NumUnits"))
                {
                    // Unattended runs put a fixed "1" in years-with-employer and record that
                    // choice in pqMessages, the text collected for the user about values the
                    // program picked itself.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Years with Current Employer", LogFileName);
                        if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.OccupationInfo[0].LengthTimeEmployed.NumUnits", "1", "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                        pqMessages += "Years with Current Employer was set to a value of 1\r\n";
                    }
                    else
                    {
                        // Attended runs call SetCoordinates before building the text-entry form
                        // from xCoordinate and yCoordinate. ShowDialog blocks until the user
                        // closes it, and whatever was typed, even an empty string, is written to
                        // the page unchanged.
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Enter Years with Current Employer", LogFileName, true);
                        TB = new FormTextBox(xCoordinate, yCoordinate);
                        TB.txtMessage.Text = "Years with Current Employer";
                        TB.txtEntry.Text = "";
                        TB.TopMost = true;
                        TB.ShowDialog();
                        infoBox.Update(browser.SafehWnd(), "Setting Years with Current Employer", LogFileName);
                        if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Occupant[0].OccupantInfo.PersonInfo.OccupationInfo[0].LengthTimeEmployed.NumUnits", TB.txtEntry.Text, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                        // TB is cleared only on the normal path. A "NoPage" return just above
                        // leaves the form object referenced.
                        TB = null;
                    }
                }
                //LexisNexis Ownership Check
                if (browser.SelectListByIdExists("ClassificationOfOwnerCd", "UseRegEx"))
                {
                    // ClassificationOfOwnerCd is located with a regex id match, so any list whose
                    // id matches that pattern receives the fixed "Individual" selection.
                    infoBox.Update(browser.SafehWnd(), "Setting Classification of Owner", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ClassificationOfOwnerCd", "Individual", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //Years at current address
                if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.PersApplicationInfo.LengthTimeCurrentAddr.NumUnits"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Years at Current Address", LogFileName);
                    // yearsAtAddress is chosen by option text. The same string decides below
                    // whether a prior address is needed.
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.PersApplicationInfo.LengthTimeCurrentAddr.NumUnits", yearsAtAddress, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //If the page has not finished loading
                if (!browser.SelectListByIdExists("NonPersistedState.Intelligence.Addresses.PreviousAddress.PropertyId") || (browser.SelectListByIdExists("NonPersistedState.Intelligence.Addresses.PreviousAddress.PropertyId") && !browser.SelectListByIdIsVisible("NonPersistedState.Intelligence.Addresses.PreviousAddress.PropertyId")))
                    //sometimes the page isn't finished loading even after all the prior data is updated
                    //the pause here will allow the page to finish with the elements in place
                    CF.WaitUsingTicks(3);

                //Default System Options - no need to dictate these values
                //Lets check if this value is over 5 years (the max)
                if (yearsAtAddress != "5 Years or More")
                {
                    // Only the exact text "5 Years or More" skips the prior-address step. If
                    // AdvisorProAddPriorAddress returns false, the method returns "" at once:
                    // co-applicants, credit and all remaining property fields are skipped, and the
                    // visited flag is already true.
                    if (!AdvisorProAddPriorAddress())
                        return "";
                }

                //Clear out any co-apps that are added to quote
                var startTime = DateTime.Now;
                // Co-applicant removal buttons are clicked one at a time for as long as either id
                // is still present and CF.ElapsedTime(startTime) stays below 30.
                // "RemoveOccupantFromPolicy_1" is preferred over "remove-occupancy-button" on each
                // pass.
                while ((browser.ButtonByIdExists("RemoveOccupantFromPolicy_1") || browser.ButtonByIdExists("remove-occupancy-button")) && (CF.ElapsedTime(startTime)) < 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Remove Co-App", LogFileName);
                    if (browser.ButtonByIdExists("RemoveOccupantFromPolicy_1"))
                    {
                        if (browser.ButtonByIdClick("RemoveOccupantFromPolicy_1", "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.ButtonByIdClick("remove-occupancy-button", "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                // Only with fillCoApp set is a co-applicant added. Otherwise the page keeps only
                // the primary occupant left after the removal loop.
                if (fillCoApp)
                {
                    //Lets check if the Co-App is the spouse
                    //This page will ask for the co-app
                    var CoAppRel = GetRelationship(client.CoApplicantRelationship);
                    // The spouse path needs both a "Spouse" relationship and an Add Spouse button
                    // in either capitalisation. Any other case falls to the "Add Occupant" button
                    // in the else branch.
                    if (CoAppRel == "Spouse" && (browser.ButtonByTextExists("Add Spouse", "UseRegEx") ||  browser.ButtonByTextExists("Add spouse", "UseRegEx")) )
                    {
                        //Is the spouse actually the co-app?
                        //If so, we need to select them from the list of household members
                        //Otherwise, we need to select the New Co-App option
                        infoBox.Update(browser.SafehWnd(), "Clicked Add Spouse", LogFileName);
                        if (browser.ButtonByTextExists("Add Spouse", "UseRegEx"))
                        {
                            if (browser.ButtonByTextClick("Add Spouse", "Highlight", "UseRegEx") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else
                        {
                            if (browser.ButtonByTextClick("Add spouse", "Highlight", "UseRegEx") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        // The spouse-selection radio group, matched by regex id, must exist before
                        // the dialog handling runs. Without it the code goes straight to waiting
                        // for the person form.
                        if (browser.RadioButtonByIdExists("NonPersistedState.ModalStatus.SpouseModal.SelectedSpouse", "UseRegEx")) //Select the Spouse
                        {
                            if (browser is Automation.AutomateChrome)
                            {
                                var chrome = browser as Automation.AutomateChrome;
                                infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName);
                                try
                                {
                                    var foundCurrentSpouse = false;
                                    //For some reason Add Spouse Name is Listed, but seems to include other names on a nearm by element
                                    //Lets try the div element first, the normal location
                                    var allSpouseNames = chrome.FindElementsByXPath("//div[@data-uid=\"Spouse_Name\"]");
                                    if (allSpouseNames.Count == 0)
                                    {
                                        allSpouseNames = chrome.FindElementsByXPath("//label[contains(@for, \"SpouseModal.SelectedSpouse\")]");
                                    }
                                    foreach (var spouseName in allSpouseNames)
                                    {
                                        try
                                        {
                                            // Matching is done on upper-cased text. The first name
                                            // must appear, plus either the client's co-applicant
                                            // last name or coAppLastName. For example, "JANE Q
                                            // SMITH" matches first "Jane" with last "Smith". A
                                            // null name throws, and the per-element catch skips
                                            // that entry.
                                            if (spouseName.Text.ToUpper().Contains(client.CoApplicantNameFirst.ToUpper()) && (spouseName.Text.ToUpper().Contains(client.CoApplicantNameLast.ToUpper()) || spouseName.Text.ToUpper().Contains(coAppLastName.ToUpper())))
                                            {
                                                foundCurrentSpouse = true;
                                                // The element returned by chrome.Parent(spouseName,
                                                // 3) is searched for its first input, which is
                                                // clicked. The break means only the first matching
                                                // entry is selected even if several match.
                                                var uidPRevEle = chrome.Parent(spouseName, 3);
                                                var inputEle = uidPRevEle.FindElement(By.XPath(".//input"));
                                                chrome.ClickElement(inputEle);
                                                //We don't need to click add here
                                                break;
                                            }
                                        }
                                        catch { }

                                    }

                                    // When no listed person matched, the NEW_OCCUPANT radio is
                                    // chosen. Then a button that opens the person form is looked
                                    // for, with different searches depending on which markup the
                                    // dialog uses.
                                    if (!foundCurrentSpouse)
                                    {
                                        //try and click new occupant option
                                        //Allstate and RenasantHome
                                        if (browser.RadioButtonByIdClick("NonPersistedState.ModalStatus.SpouseModal.SelectedSpouse.NEW_OCCUPANT", "Highlight") == "NoPage")
                                            return "Closed Unexpectedly";
                                        try
                                        {
                                            //Allstate
                                            var addOccupantSpans = chrome.FindElementsByXPath("//span[@data-uid=\"Add_Occupant\"]");
                                            if (addOccupantSpans.Count > 0)
                                            {
                                                // The container is taken as
                                                // Parent(addOccupantSpans[0], 9) from the first
                                                // "Add_Occupant" span. LINQ First throws
                                                // InvalidOperationException when no matching button
                                                // is displayed, which sends control to the catch
                                                // that tries an "ADD_SPOUSE_BTN" button instead.
                                                var spouseParentDivEle = chrome.Parent(addOccupantSpans[0], 9);
                                                try
                                                {
                                                    var addSpouseButtons = spouseParentDivEle.FindElements(By.XPath(".//button[contains(@data-uid, \"personComponentTrigger\")]"));
                                                    var addspousebutton = addSpouseButtons.First<IWebElement>(x => x.Displayed == true);
                                                    chrome.ClickElement(addspousebutton);
                                                }
                                                catch
                                                {
                                                    var addSpouseButtons1 = spouseParentDivEle.FindElements(By.XPath(".//button[contains(@data-uid, \"ADD_SPOUSE_BTN\")]"));
                                                    var addSpouseButton1 = addSpouseButtons1.First<IWebElement>(x => x.Displayed == true);
                                                    chrome.ClickElement(addSpouseButton1);
                                                }
                                            }
                                            else
                                            {
                                                //RenasantHome
                                                var addSpouseButtons = chrome.FindElementsByXPath(".//button[contains(@data-uid, \"ADD_SPOUSE_BTN\")]");
                                                // If no "ADD_SPOUSE_BTN" buttons exist at all, the
                                                // cancel button's surroundings are searched instead.
                                                // Otherwise the first displayed one is clicked, and
                                                // First throws into the outer catch if none is
                                                // displayed.
                                                if (addSpouseButtons.Count > 0 )
                                                {
                                                    var addspousebutton = addSpouseButtons.First<IWebElement>(x=>x.Displayed == true);
                                                    chrome.ClickElement(addspousebutton);
                                                }
                                                else
                                                {
                                                    // closebuttons[0] throws ArgumentOutOfRangeException
                                                    // when there is no cancel button. The catch after
                                                    // this block swallows it, so the dialog may be left
                                                    // open and the person-form check below then finds
                                                    // nothing.
                                                    var closebuttons = chrome.FindElementsByXPath("//button[@data-uid=\"ADD_SPOUSE_CANCEL_BTN\"]");
                                                    var closebutton = closebuttons[0];
                                                    var parentdiv = chrome.Parent(closebutton, 2);
                                                    var spousebutton = parentdiv.FindElements(By.XPath(".//button[contains(@data-uid, \"personComponentTrigger\")]")).First<IWebElement>(x => x.Displayed == true);
                                                    chrome.ClickElement(spousebutton);
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                    else
                                    {
                                        // When an existing household member was selected, the
                                        // dialog's own add button is clicked to confirm. A missing
                                        // button is ignored.
                                        try
                                        {
                                            var addspousebutton = chrome.FindElementByXPath("//button[@data-uid=\"ADD_SPOUSE_BTN\"]");
                                            chrome.ClickElement(addspousebutton);
                                        }
                                        catch { }

                                    }

                                }
                                catch { }
                            }
                            else if (browser is Automation.AutomateEdge)
                            {
                                var edge = browser as Automation.AutomateEdge;
                                infoBox.Update(browser.SafehWnd(), "Clicked Add", LogFileName);
                                try
                                {
                                    var foundCurrentSpouse = false;
                                    //For some reason Add Spouse Name is Listed, but seems to include other names on a nearm by element
                                    //Lets try the div element first, the normal location
                                    var allSpouseNames = edge.FindElementsByXPath("//div[@data-uid=\"Spouse_Name\"]");
                                    if (allSpouseNames.Count == 0)
                                    {
                                        allSpouseNames = edge.FindElementsByXPath("//label[contains(@for, \"SpouseModal.SelectedSpouse\")]");
                                    }
                                    foreach (var spouseName in allSpouseNames)
                                    {
                                        try
                                        {
                                            // Unlike the Chrome branch, Edge matches only on
                                            // client.CoApplicantNameLast and never on
                                            // coAppLastName, so a co-applicant whose page surname
                                            // comes only from coAppLastName is treated as not
                                            // found.
                                            if (spouseName.Text.ToUpper().Contains(client.CoApplicantNameFirst.ToUpper()) && spouseName.Text.ToUpper().Contains(client.CoApplicantNameLast.ToUpper()))
                                            {
                                                foundCurrentSpouse = true;
                                                var uidPRevEle = edge.Parent(spouseName, 3);
                                                var inputEle = uidPRevEle.FindElement(By.XPath(".//input"));
                                                // After clicking the matched person's input, the
                                                // Edge branch calls CF.WaitUsingTicks(2) before
                                                // leaving the loop.
                                                edge.ClickElement(inputEle);
                                                //Buffer for the system to check the box
                                                CF.WaitUsingTicks(2);
                                                //We don't need to click add here
                                                break;
                                            }
                                        }
                                        catch { }

                                    }

                                    // The Edge not-found path chooses NEW_OCCUPANT and calls
                                    // CF.WaitUsingTicks(2) before searching, and has a single
                                    // fallback through the cancel button's surroundings.
                                    if (!foundCurrentSpouse)
                                    {
                                        //try and click new occupant option
                                        //Allstate Renasant Homes
                                        if (browser.RadioButtonByIdClick("NonPersistedState.ModalStatus.SpouseModal.SelectedSpouse.NEW_OCCUPANT", "Highlight")== "NoPage")
                                            return "Closed Unexpectedly";
                                        //For some reason webdriver cannot find the next set of buttons on this popup window like it should be able to.
                                        CF.WaitUsingTicks(2);
                                        try
                                        {
                                            //Allstate
                                            var allstateInputs = edge.FindElementsByXPath("//span[@data-uid=\"Add_Occupant\"]");
                                            if (allstateInputs.Count > 0)
                                            {
                                                var spouseParentDivEle = edge.Parent(allstateInputs[0], 9);
                                                var addSpouseButtons = spouseParentDivEle.FindElements(By.XPath(".//button[contains(@data-uid, \"personComponentTrigger\")]"));
                                                var addspousebutton = addSpouseButtons.First<IWebElement>(x => x.Displayed == true);
                                                // The Edge branch clicks the first displayed
                                                // person-form button inside
                                                // Parent(allstateInputs[0], 9) and has no
                                                // ADD_SPOUSE_BTN fallback inside the container.
                                                edge.ClickElement(addspousebutton);
                                            }
                                            else
                                            {
                                                var closebuttons = edge.FindElementsByXPath("//button[@data-uid=\"ADD_SPOUSE_CANCEL_BTN\"]");
                                                var closebutton = closebuttons[0];
                                                var parentdiv = edge.Parent(closebutton, 2);
                                                var spousebutton = parentdiv.FindElements(By.XPath(".//button[contains(@data-uid, \"personComponentTrigger\")]")).First<IWebElement>(x => x.Displayed == true);
                                                edge.ClickElement(spousebutton);
                                            }
                                        }
                                        catch { }

                                    }

                                    // The Edge branch tries the dialog's add button whether or not
                                    // a spouse was matched, whereas the Chrome branch tries it
                                    // only after a match. A missing button is swallowed by the
                                    // catch.
                                    try
                                    {
                                        //Allstate
                                        var addspousebutton = edge.FindElementByXPath("//button[@data-uid=\"ADD_SPOUSE_BTN\"]");
                                        edge.ClickElement(addspousebutton);
                                    }
                                    catch { }

                                }
                                catch { }
                            }
                        }
                        
                    }
                    else
                    {
                        // The plain occupant path is used when the relationship is not "Spouse" or
                        // no Add Spouse button exists, and it always opens a blank person form.
                        infoBox.Update(browser.SafehWnd(), "Clicked Add Occupant", LogFileName);

                        if (browser.ButtonByTextClick("Add Occupant", "Highlight", "UseRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    
                    // Both the page-load wait and WaitForSpinner run before the person form is
                    // detected, because the form's fields may appear only after the dialog
                    // finishes loading.
                    browser.WaitForComplete(10);
                    WaitForSpinner();
                    // The name, birth date and gender fields are filled only if the blank person
                    // form (People[0]) is showing. If an existing spouse was selected instead,
                    // this block is skipped and only the Occupant[1] fields below are set.
                    if (browser.TextBoxByIdExists("CommonComponent.People[0].Name.GivenName"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co App First Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("CommonComponent.People[0].Name.GivenName", coAppFirstName, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                        // The middle initial box is filled only when the client record has a
                        // non-blank middle name. The value written is coAppMiddleInitial, and any
                        // exception from this box is ignored.
                        if (!string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                        {
                            try
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Co App Middle Initial", LogFileName);
                                if (browser.TextBoxByIdSetValue("CommonComponent.People[0].Name.OtherGivenName", coAppMiddleInitial, "Highlight", "NoRegEx") == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                            catch { }
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Last Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("CommonComponent.People[0].Name.Surname", coAppLastName, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Date of Birth", LogFileName);
                        if (browser.TextBoxByIdSetValue("CommonComponent.People[0].Personal.BirthDt", client.CoApplicantDateOfBirth, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Gender", LogFileName);
                        if (browser.SelectListByIdSetBySelection("CommonComponent.People[0].Personal.GenderCd.SrcCd", client.CoApplicantGender, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Clicked Add Occupant", LogFileName);
                        if (browser.ButtonByIdClick("submitButtonPersonComponent_0", "Highlight", "UseRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                        // If the page answers the submit with "This person already exists in
                        // household", the person form is cancelled. This cancel click's result is
                        // not checked, and the Occupant[1] fields are then filled on whatever row
                        // is present.
                        if (browser.ListItemByTextExists("This person already exists in household")) //click the cancel to go back to manual
                        {
                            browser.ButtonByIdClick("cancelButtonPersonComponent_0", "Highlight", "NoRegEx");
                        }
                    }
                    if (browser.SelectListByIdExists("QuoteOrPolicy.Occupant[1].OccupantInfo.RelationshipToInsuredCd.SrcCd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co App Relationship to Primary Insured", LogFileName);
                        // The co-applicant is filled as Occupant[1], the second occupant row,
                        // after the primary at index 0. The relationship list is set only if that
                        // row exists, with the "ForceChangeById" option passed to the setter.
                        if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Occupant[1].OccupantInfo.RelationshipToInsuredCd.SrcCd", CoAppRel, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (browser.SelectListByIdExists("QuoteOrPolicy.Occupant[1].OccupantInfo.PersonInfo.MaritalStatusCd.SrcCd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("QuoteOrPolicy.Occupant[1].OccupantInfo.PersonInfo.MaritalStatusCd.SrcCd", coAppMaritalStatus, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    // The shared occupation field is overwritten with the co-applicant's industry.
                    // After this point occupation no longer holds the primary applicant's value
                    // for any later reader.
                    occupation = GetIndustry(client.CoApplicantIndustry);

                    infoBox.Update(browser.SafehWnd(), "Setting Employment Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Occupant[1].OccupantInfo.PersonInfo.OccupationInfo[0].OccupationClassCd.SrcCd", occupation, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                    occupationDescriptionCoApplicant = client.CoApplicantOccupation;
                    // A blank co-applicant occupation becomes "Other", so the description box is
                    // never left empty.
                    if (string.IsNullOrWhiteSpace(occupationDescriptionCoApplicant))
                        occupationDescriptionCoApplicant = "Other";
                    infoBox.Update(browser.SafehWnd(), "Setting Occupation Description", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Occupant[1].OccupantInfo.PersonInfo.OccupationInfo[0].OccupationDesc", occupationDescriptionCoApplicant, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Clicked Additional Insured", LogFileName);
                    // Clicking the Additional Insured radio for Occupant[1] is the last
                    // co-applicant step. This and the two setters above run without an existence
                    // check.
                    if (browser.RadioButtonByIdClick("QuoteOrPolicy.Occupant[1].OccupantInfo.AdditionalInsuredInd", "Highlight", "UseRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //CRED
                if (browser.ElementByTextExists("Consumer Reports"))
                {
                    // With runCredit set, credit reports are ordered on the page. Otherwise
                    // SetAdvisorProCredit handles the credit section instead.
                    if (runCredit)
                    {
                        if (browser.ButtonByIdExists("orderAll"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Order Credit & LIS", LogFileName);
                            if (browser.ButtonByIdClick("orderAll") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else if (browser.ElementByTagAndAttributeValueExists("button", "data-uid", "rp-renters-ordercreditlis-button"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Order Credit & LIS", LogFileName);
                            // The second variant of the order button is found by tag and data-uid
                            // through ClickElementByAttribute, and its result is not checked.
                            ClickElementByAttribute("data-uid", "rp-renters-ordercreditlis-button","button");
                        }
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Clicked Yes", LogFileName);
                        // The oral-confirmation "true" radio is clicked by name through a regex
                        // match first. It is clicked again by exact name below if that group
                        // exists, and otherwise the consumer-report indicator radio is used.
                        browser.RadioButtonByNameAndValueClick("NonPersistedState.Reports.OrderConfirmation.State.OralConfirmationInd", "true", "UseRegEx");

                        if (browser.RadioButtonByNameExists("NonPersistedState.Reports.OrderConfirmation.State.OralConfirmationInd"))
                        {
                            browser.RadioButtonByNameAndValueClick("NonPersistedState.Reports.OrderConfirmation.State.OralConfirmationInd", "true");
                            CF.WaitUsingTicks(1);
                        }
                        else if (browser.RadioButtonByIdExists("QuoteOrPolicy.Policy.OrderConsumerReportInd"))
                        {
                            ClickRadioButton("id", "QuoteOrPolicy.Policy.OrderConsumerReportInd", "true");
                            CF.WaitUsingTicks(1);
                        }

                        if (browser is Automation.AutomateChrome)
                        {
                            var chrome = browser as Automation.AutomateChrome;
                            try
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Order Credit & LIS", LogFileName);
                                // The continue button is looked up by data-uid containing
                                // "continue-to-order", falling back to
                                // "REPORT_CONFIRMATION_CONTINUE_BTN_UID". divs[0] throws when both
                                // searches return nothing, and the catch then skips the click.
                                var divs = chrome.FindElementsByXPath("//button[contains(@data-uid, \"continue-to-order\")]");
                                if (divs.Count == 0)
                                    divs = chrome.FindElementsByXPath("//button[contains(@data-uid, \"REPORT_CONFIRMATION_CONTINUE_BTN_UID\")]");
                                chrome.ClickElement(divs[0]);
                            }
                            catch { }
                        }
                        else if (browser is Automation.AutomateEdge)
                        {
                            var edge = browser as Automation.AutomateEdge;
                            try
                            {
                                var currentWindows = edge._driver.WindowHandles.Count;
                                infoBox.Update(browser.SafehWnd(), "Clicked Order Credit & LIS", LogFileName);
                                var divs = edge.FindElementsByXPath("//button[contains(@data-uid, \"continue-to-order\")]");
                                if (divs.Count == 0)
                                    divs = edge.FindElementsByXPath("//button[contains(@data-uid, \"REPORT_CONFIRMATION_CONTINUE_BTN_UID\")]");

                                edge.ClickElement(divs[0]);
                            }
                            catch { }
                        }

                            CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        // Without runCredit, the "Consumer Reports" section is handed to
                        // SetAdvisorProCredit. That method is also called again from the
                        // validation loop when the page says credit information is required.
                        SetAdvisorProCredit();
                    }
                }
                //NO OF OCCUPANTS
                if (browser.TextBoxByIdExists("QuoteOrPolicy.HomeLineBusiness[0].NumResidentsInHousehold", "UseRegEx"))
                {
                    if (!handsFree)
                    {
                        // Attended runs ask for the occupant count, and only the digits returned
                        // by CF.GetNumbersOnly are kept in householdNumber.
                        infoBox.Update(browser.SafehWnd(), "Please enter the Number of Occupants including Children", LogFileName, true);
                        var form = new FormFixEntry("");
                        form.txtMessage.Text = "Number of Occupants including Children";
                        form.lblEntry.Text = "";
                        form.TopMost = true;
                        form.ShowDialog();
                        householdNumber = CF.GetNumbersOnly(form.txtEntry.Text);
                        form = null;
                    }
                    else
                    {
                        // Unattended runs count one occupant, or two when both coAppFirstName and
                        // coAppLastName are non-blank. For example, a co-applicant with only a
                        // first name still gives "1". The chosen number is added to pqMessages.
                        if (!string.IsNullOrWhiteSpace(coAppFirstName) && !string.IsNullOrWhiteSpace(coAppLastName))
                            householdNumber = "2";
                        else
                            householdNumber = "1";
                        pqMessages += "In order to get a premium, 'Number of Occupants including Children' was set to " + householdNumber + "." + Environment.NewLine;
                    }
                    
                    // When the digits of householdNumber come out as "0", the method returns "1"
                    // straight away. The occupant box and every later field are left unfilled, and
                    // the visited flag stays set.
                    if (CF.GetNumbersOnly(householdNumber) == "0")
                        return "1";
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Occupants", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.HomeLineBusiness[0].NumResidentsInHousehold", householdNumber, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //NUMBER OF AUTOS
                if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.PolicyRatingFactors[0].NumVehs"))
                {
                    string autos = "1";
                    try
                    {
                        // The vehicle count comes from QRGlobals.AutosList. Zero vehicles become
                        // "2" when a co-applicant is being filled and "1" otherwise. Any
                        // exception, such as a null list, falls back to "1".
                        autos = QRGlobals.AutosList.Count.ToString();
                        if (autos == "0")
                        {
                            if (fillCoApp)
                                autos = "2";
                            else
                                autos = "1";
                        }
                    }
                    catch
                    {
                        autos = "1";
                    }
                    // Counts of four and above map to the single option text "4 or more". For
                    // example, 6 autos selects "4 or more", while 3 selects "3".
                    if (CF.ConvertStringToInteger(autos) >= 4)
                        autos = "4 or more";
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Vehicles", LogFileName);
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.PolicyRatingFactors[0].NumVehs", autos, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                browser.WaitForComplete(10);
                //NUMBER OF DOGS
                if (CF.ConvertStringToInteger(amountOfDogs) > 5)
                    amountOfDogs = "5";
                // amountOfDogs is capped at "5" just before this line when its integer value is
                // above 5 (for example "7" becomes "5"). The cap is stored back into the field, so
                // later readers see the capped value.
                infoBox.Update(browser.SafehWnd(), "Setting Number of Dogs kept on the Premises", LogFileName);
                if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.UserSelectionInfo[0].NumDogs", amountOfDogs, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                //BREED OF DOGS
                if (amountOfDogs != "0")
                {
                    // The option texts of the first breed list are read once, and each entry of
                    // Dogs is written to AnimalExposureInfo[0], [1] and so on. A breed not among
                    // the options becomes "All Other". The loop runs over every entry of Dogs,
                    // whatever amountOfDogs says.
                    var breeds = browser.SelectListByIdGetAllSelectionsReturnList("QuoteOrPolicy.Dwell[0].AnimalExposureInfo[0].BreedCd.SrcCd");
                    var dogIndex = 0;
                    foreach (var x in Dogs)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dog Breed " + (dogIndex + 1), LogFileName);
                        if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].AnimalExposureInfo[" + dogIndex + "].BreedCd.SrcCd", breeds.Contains(x) ? x : "All Other", "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                        dogIndex++;
                    }
                }
                //SMOKE
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.HomeLineBusiness[0].SmokerInHouseholdInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting anyone in Household smoke", LogFileName);
                    // The smoker radio gets "true" only when smoker is exactly "Yes". Any other
                    // value, including "yes" or empty, sends "false".
                    ClickRadioButton("id", "QuoteOrPolicy.HomeLineBusiness[0].SmokerInHouseholdInd", (smoker=="Yes").ToString().ToLower());
                }

                // REGULAR UNOCCUPANCY (VACANT)
                if (browser.RadioButtonByNameExists("QuoteOrPolicy.HomeLineBusiness[0].RegularUnoccupancyInd", "UseRegEx"))
                {
                    if (handsFree)
                    {
                        // Unattended runs answer both unoccupancy questions "true" and note each
                        // choice in pqMessages.
                        infoBox.Update(browser.SafehWnd(), "Setting Is there a regular and predictable time all adults are away from the property?", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.HomeLineBusiness[0].RegularUnoccupancyInd", "true");
                        pqMessages += "Is there a regular and predictable time all adults are away set to True\r\n";

                        infoBox.Update(browser.SafehWnd(), "Setting Does any of this unoccupancy occur during the day?", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.HomeLineBusiness[0].DaytimeUnoccupancyInd", "true");
                        pqMessages += "Does any of this unoccupancy occur during the day was set to True\r\n";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Is there a regular and predictable time all adults are away from the property?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Is there a regular and predictable time all adults are away from the property?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "";
                        CB.cboComboBox.SelectedItem = "No"; //no is default
                        CB.TopMost = true;
                        CB.ShowDialog();
                        // In the attended combo, "No" is preselected and only the exact text "Yes"
                        // counts as true. Choosing the blank entry sends "false", the same as
                        // "No".
                        var RegularUnoccupancyInd = CB.cboComboBox.Text == "Yes" ? true : false;
                        infoBox.Update(browser.SafehWnd(), "Setting Is there a regular and predictable time all adults are away from the property?", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.HomeLineBusiness[0].RegularUnoccupancyInd", RegularUnoccupancyInd.ToString().ToLower());

                        // The daytime-unoccupancy question is asked only when the first answer was
                        // Yes. The same bool variable is reused to hold the second answer.
                        if (RegularUnoccupancyInd)
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Does any of this unoccupancy occur during the day?", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Does any of this unoccupancy occur during the day?";
                            CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                            CB.lblEntry.Text = "";
                            CB.cboComboBox.SelectedItem = "No"; //no is default
                            CB.TopMost = true;
                            CB.ShowDialog();
                            RegularUnoccupancyInd = CB.cboComboBox.Text == "Yes" ? true : false;
                            infoBox.Update(browser.SafehWnd(), "Setting Does any of this unoccupancy occur during the day?", LogFileName);
                            ClickRadioButton("id", "QuoteOrPolicy.HomeLineBusiness[0].DaytimeUnoccupancyInd", RegularUnoccupancyInd.ToString().ToLower());

                        }
                        CB = null;
                    }
                }
                //PRIMARY RESIDENCE
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].PrimaryResidenceInd"))
                {

                    infoBox.Update(browser.SafehWnd(), "Setting Is this the Primary Residence?", LogFileName);
                    // On this first pass the radio value is primaryResidence lowered, for example
                    // "no". The re-apply section after the guarded block sends "true" or "false"
                    // for the same radio.
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].PrimaryResidenceInd", primaryResidence.ToLower());
                }
                if (primaryResidence == "No")
                {
                    // When primaryResidence is "No", an unattended run answers "No" to whether the
                    // primary residence is insured with the same carrier. An attended run sends
                    // the combo's text as shown, for example "Yes" or an empty string.
                    var primaryResidenceInsured = "No";
                    if (!handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Please select Is your primary residence insured by Allstate?", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Select Is your primary residence insured by Allstate?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        primaryResidenceInsured = CB.cboComboBox.Text;
                    }

                    if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].PrimaryResidenceAllstateInd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is your primary residence insured by Allstate", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].PrimaryResidenceAllstateInd", primaryResidenceInsured);
                    }
                }
                if (handsFree)
                {
                    // Unattended runs answer both the licensed-contractor and
                    // condominium-construction questions "true" when present, and record each
                    // choice in pqMessages.
                    if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].ConstructedByLicensedContractorInd", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Was the Residence originally constructed by a Licensed Contractor?", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].ConstructedByLicensedContractorInd", "true");
                        pqMessages += "Residence Originally constructed by a Licensed Contractor set to True\r\n";
                    }
                    if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].BuiltForCondoLivingInd", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Was the Residence originally constructed by a Licensed Contractor?", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BuiltForCondoLivingInd", "true");
                        pqMessages += "Residence Originally constructed by a Licensed Contractor to True\r\n";
                    }
                }
                else
                {
                    //CONSTRUCTED BY LICENSED CONTRACTOR
                    if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].ConstructedByLicensedContractorInd"))
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Was the Residence originally constructed by a Licensed Contractor?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Was the Residence originally constructed by a Licensed Contractor?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "";
                        CB.cboComboBox.SelectedItem = "Yes"; //yes is default
                        CB.TopMost = true;
                        CB.ShowDialog();
                        // The attended answer is the combo text in lower case, so the radio
                        // receives "yes", "no" or "" for the blank entry. "Yes" is preselected for
                        // this question only.
                        var ConstructedByLicensedContractorInd = CB.cboComboBox.Text.ToLower();
                        infoBox.Update(browser.SafehWnd(), "Setting Was the Residence originally constructed by a Licensed Contractor?", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].ConstructedByLicensedContractorInd", ConstructedByLicensedContractorInd);
                        CB = null;
                    }
                    //BUILT FOR CONDO LIVING
                    if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].BuiltForCondoLivingInd"))
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Was the Residence originally constructed for condominium living?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Was the Residence originally constructed for condominium living?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "";
                        CB.cboComboBox.SelectedItem = "No"; //no is default
                        CB.TopMost = true;
                        CB.ShowDialog();
                        // For condominium construction "No" is preselected, and the lower-cased
                        // combo text is passed to ClickRadioButton in the same way.
                        var BuiltForCondoLivingInd = CB.cboComboBox.Text.ToLower();
                        infoBox.Update(browser.SafehWnd(), "Setting Was the Residence originally constructed for condominium living?", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BuiltForCondoLivingInd", BuiltForCondoLivingInd);
                        CB = null;
                    }
                }
                
                //BUSINESS ACTIVITY - DONT UNDERWRITE
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].BusinessActivityInd"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is there any business or professional activity at this residence or at any additional premises owned by the applicant?", LogFileName);
                        // Unattended runs answer "false" to the business-activity question here
                        // and record it. The same radio is written again by the business-field
                        // check further down.
                        ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BusinessActivityInd", "false");
                        pqMessages += "Is there any business or professional activity at this residence or at any additional premises owned by the applicant set to False\n\r";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Is there any business or professional activity at this residence or at any additional premises owned by the applicant?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Is there any business or professional activity at this residence or at any additional premises owned by the applicant?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "";
                        CB.cboComboBox.SelectedItem = "No"; //no is default
                        CB.TopMost = true;
                        CB.ShowDialog();
                        // The attended answer is mapped to the radio values: "yes" becomes "true",
                        // and anything else, including the blank entry, becomes "false".
                        var BusinessActivityInd = CB.cboComboBox.Text.ToLower();
                        if (BusinessActivityInd == "yes")
                            BusinessActivityInd = "true";
                        else
                            BusinessActivityInd = "false";
                        infoBox.Update(browser.SafehWnd(), "Setting Is there any business or professional activity at this residence or at any additional premises owned by the applicant?", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BusinessActivityInd", BusinessActivityInd);
                        CB = null;
                    }
                }
                //NON-RESIDENTIAL NEIGHBORING LOCATIONS - DONT UNDERWRITE

                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].NonResidentialWithin40FeetInd"))
                {
                    if (handsFree)
                    {
                        if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].NonResidentialWithin40FeetInd"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Is there a school, church, store, gas station, or any other building not used for residential purposes within 40 feet of the residence?", LogFileName);
                            // Unattended runs answer "false" to whether a non-residential building
                            // is nearby. Attended runs send the lower-cased combo text with "No"
                            // preselected.
                            ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].NonResidentialWithin40FeetInd", "false");
                            pqMessages += "Is there a school, church, store, gas station, or any other building not used for residential purposes set to False\r\n";
                        }
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Is there a school, church, store, gas station, or any other building not used for residential purposes within 40 feet of the residence?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Is there a school, church, store, gas station, or any other building not used for residential purposes within 40 feet of the residence?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "";
                        CB.cboComboBox.SelectedItem = "No"; //No is default
                        CB.TopMost = true;
                        CB.ShowDialog();
                        var NonResidentialWithin40FeetInd = CB.cboComboBox.Text.ToLower();
                        infoBox.Update(browser.SafehWnd(), "Setting Is there a school, church, store, gas station, or any other building not used for residential purposes within 40 feet of the residence?", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].NonResidentialWithin40FeetInd", NonResidentialWithin40FeetInd);
                        CB = null;
                    }
                }
                // This runs after the earlier business-activity question and writes the same radio
                // again. It is set to "true" when the business field contains "Yes" and the radio
                // exists; otherwise an unattended run sets it to "false".
                if (business.Contains("Yes") && browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].BusinessActivityInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is there any business or professional activity at this residence or at any additional premises owned by the applicant? to Yes", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BusinessActivityInd", "true");
                }
                else if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is there any business or professional activity at this residence or at any additional premises owned by the applicant? to No", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BusinessActivityInd", "false");
                }
                //FLOOR RESIDENCE LOCATED
                if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].FloorResidenceLocated"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor Residence is Located", LogFileName);
                    // The floor and total-floor text boxes are set without checking the helper
                    // result, so a "NoPage" here is ignored and the method goes on.
                    browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].FloorResidenceLocated", floor, "Highlight");
                }
                //TOTAL FLOORS
                if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].NumTotalFloors"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Total Number of Floors", LogFileName);
                    // Only the digits of stories are written, as returned by CF.GetNumbersOnly.
                    browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].NumTotalFloors", CF.GetNumbersOnly(stories), "Highlight");
                }
                //IS THIS LOCATED ON A FARM
                infoBox.Update(browser.SafehWnd(), "Setting Is the residence to be insured located on a farm?", LogFileName);
                // The farm radio is found by name and gets "true" only when farm contains "Yes".
                // It runs without an existence check.
                ClickRadioButton("name", "QuoteOrPolicy.Dwell[0].LocatedOnFarmInd", farm.Contains("Yes").ToString().ToLower());
                //IS THIS TOWNHOUSE
                infoBox.Update(browser.SafehWnd(), "Setting Is the residence a townhouse?", LogFileName);
                // The townhouse radio gets "true" when ho.StructureType contains "Townhouse" with
                // that exact capitalisation.
                ClickRadioButton("name", "NonPersistedState.townHouse", ho.StructureType.Contains("Townhouse").ToString().ToLower());
                //UNITS BETWEEN FIREWALLS
                if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].NumUnitsBetweenFirewalls"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Units Between Firewalls", LogFileName);
                    // Units between firewalls is set by option text here. The re-apply section
                    // later sets a text box with the same id when the page shows one instead.
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].NumUnitsBetweenFirewalls", unitsInFirewall, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //ORIGINAL OWNER
                infoBox.Update(browser.SafehWnd(), "Setting Original Owner?", LogFileName);
                // Original owner gets "true" only for the exact value "Yes".
                ClickRadioButton("name", "QuoteOrPolicy.Dwell[0].OriginalOwnerInd", (originalOwner=="Yes").ToString().ToLower());

                browser.WaitForComplete(10);

                try
                {
                    // purchaseDate is parsed with DateTime.Parse and formatted month/year. For
                    // example "2019-03-15" becomes "03/2019". Both purchase and move-in dates get
                    // this value. An unparsable date throws into the empty catch, and both dates
                    // are skipped.
                    var pDate = DateTime.Parse(purchaseDate).ToString("MM/yyyy");
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].PurchaseDt", pDate, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].MoveInDt", pDate, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                catch { }
                //PURCHASE PRICE
                infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName);
                // Purchase price and market value are written as given, with no existence check,
                // and each returns on "NoPage".
                if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].PurchasePriceAmt.Amt", purchasePrice, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                //MARKET VALUE
                infoBox.Update(browser.SafehWnd(), "Setting Market Value", LogFileName);
                if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].MarketValueAmt.Amt", marketValue, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                //Date Client will be living in residence    
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].InResidence30DaysInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Will the client be living in the residence within 30 days from the Effective Date", LogFileName);
                    // The 30-days occupancy question is always answered "true" when it is shown.
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].InResidence30DaysInd", "true");
                }
                //UNDER CONSTRUCTION 
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].CourseOfConstructionInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Under Construction", LogFileName);
                    // Dwelling under construction gets ho.UnderConstruction converted to
                    // lower-case text.
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].CourseOfConstructionInd", ho.UnderConstruction.ToString().ToLower());
                }
                browser.WaitForComplete(10);
                //WEEKS RENTED
                if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].NumWeeksRented"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Weeks Rented", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].NumWeeksRented", weeksRented, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //SOLID FOUNDATION
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].ContinuousFoundationInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting solid and continuous foundation", LogFileName);
                    // The foundation and supplemental-heating radios each get "true" only when
                    // their source text contains "Yes".
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].ContinuousFoundationInd", solidFoundationId.Contains("Yes").ToString().ToLower());
                }
                //SUPPLEMENTAL HEATING UNIT
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].SupplementalHeatingUnitInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting heating device used in place of or to supplement the original heating system", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].SupplementalHeatingUnitInd", secondaryHeating.Contains("Yes").ToString().ToLower());
                }
                //DOUBLE-CYLINDER DEAD-BOLT-LOCKS
                if (ho.underwriting.Deadbolts && browser.CheckBoxByIdExists("DeadboltLocksInd", "UseRegEx"))
                {
                    // Deadbolts are checked only when both the underwriting flag is set and the
                    // checkbox exists. The smoke-detector box below is checked whenever it exists.
                    infoBox.Update(browser.SafehWnd(), "Setting Deadbolts", LogFileName);
                    if (browser.CheckBoxByIdCheck("DeadboltLocksInd", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //SMOKE DETECTOR
                if (browser.CheckBoxByIdExists("ProtectionDeviceSmokeInd", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Detector", LogFileName);
                    if (browser.CheckBoxByIdCheck("ProtectionDeviceSmokeInd", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //FIRE EXTINGUSHER
                if (ho.underwriting.FireExtinguisher && browser.CheckBoxByIdExists("FireExtinguisherInd", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName);
                    if (browser.CheckBoxByIdCheck("FireExtinguisherInd", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //BURGAL ALARM
                if (browser.CheckBoxByIdExists("QuoteOrPolicy.Dwell[0].BldgProtection[2].ProtectionDeviceBurglarCd.SrcCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar System", LogFileName);
                    // The burglar-alarm element is tested with the checkbox helper but set through
                    // ClickRadioButton. Its value comes from GetBurglarAlarm with false, while the
                    // fire alarm below calls GetFireAlarm with true.
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BldgProtection[2].ProtectionDeviceBurglarCd.SrcCd", GetBurglarAlarm(ho.BurglarAlarm, false));
                }
                //FIRE ALARM
                if (browser.CheckBoxByIdExists("QuoteOrPolicy.Dwell[0].BldgProtection[2].FireAlarmTypeCd.SrcCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm System", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BldgProtection[2].FireAlarmTypeCd.SrcCd", GetFireAlarm(ho.FireAlarm, true));
                }
                //GCVR -- NOT THIS STATE
                //SPRINKLERS
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].BldgProtection[2].ProtectionDeviceSprinklerCd.SrcCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinkler System", LogFileName);
                    // The sprinkler choice is folded into the element id. The GetSprinklers result
                    // is appended to the base id together with "-home#1", and that radio is
                    // clicked with "true".
                    var sprinkler = GetSprinklers(ho.Sprinklers, false);
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BldgProtection[2].ProtectionDeviceSprinklerCd.SrcCd" + sprinkler + "-home#1", "true");
                }
                //RENOVATIONS
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].PropertyRenovatedInd"))
                {
                    // renovations is turned into lower-case text for the radio value.
                    var renovate = renovations.ToString().ToLower();
                    infoBox.Update(browser.SafehWnd(), "Setting Property had Renovations", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].PropertyRenovatedInd", renovate);
                }
                //BCEG
                if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].Construction.BldgCodeEffectivenessGradeCd.SrcCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName);
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].Construction.BldgCodeEffectivenessGradeCd.SrcCd", bceg, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //WITHIN CITY LIMITS
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Location[0].Addr.InsideCityLimitInd"))
                {
                    // City limits is set here and again just before the estimator branch. The
                    // re-apply section also clicks the radio on every call.
                    var cityLimit = ho.WithinCityLimits.ToString().ToLower();
                    infoBox.Update(browser.SafehWnd(), "Setting Within City Limits", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.Location[0].Addr.InsideCityLimitInd", cityLimit);
                }

                //DISTANCE TO FIRE DEPARTMENT
                if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].BldgProtection[0].DistanceToFireStation.NumUnits") && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("QuoteOrPolicy.Dwell[0].BldgProtection[0].DistanceToFireStation.NumUnits")))
                {
                    // Distance to the fire station is filled only when the box is empty, so a
                    // distance already on the page is kept.
                    infoBox.Update(browser.SafehWnd(), "Setting Miles to Fire Department", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].BldgProtection[0].DistanceToFireStation.NumUnits", fireStation, "Highlight") == "NoPage")

                        return "Closed Unexpectedly";
                }
                //Intercoasted waterway question
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].BldgProtection[0].GeographicalAreaCd.SrcCd"))
                {
                    if (handsFree)
                    {
                        // Unattended runs answer "N" and add a pqMessages line containing "West
                        // Bank". That text is what the later waterway block looks for.
                        infoBox.Update(browser.SafehWnd(), "Setting property located East of the West Bank of the Inter-Coastal Waterway", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BldgProtection[0].GeographicalAreaCd.SrcCd", "N");
                        pqMessages += "Property located East of the West Bank of the Inter-Coastal Waterway set to No\r\n";
                    }
                    else
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Is the property located East of the West Bank of the Inter-Coastal Waterway?", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Is the property located East of the West Bank of the Inter-Coastal Waterway?";
                        CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                        CB.lblEntry.Text = "";
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        // The attended combo maps "Yes" to "Y" and anything else to "N". The
                        // pqMessages line is appended whatever the answer, so the later waterway
                        // block skips attended runs that reached this prompt.
                        var InterCoastalWWWestBank = CB.cboComboBox.Text == "Yes" ? "Y" : "N";
                        infoBox.Update(browser.SafehWnd(), "Setting property located East of the West Bank of the Inter-Coastal Waterway", LogFileName);
                        ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BldgProtection[0].GeographicalAreaCd.SrcCd", InterCoastalWWWestBank);
                        pqMessages += "Property located East of the West Bank of the Inter-Coastal Waterway to No\r\n";
                        CB = null;
                    }
                }
                //ROOF YEAR
                if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].Construction.YearRoofInstalled") && browser.TextBoxByIdGetValue("QuoteOrPolicy.Dwell[0].Construction.YearRoofInstalled") != ho.UpdateRoofYear)
                {
                    // The roof year is written only when the box's current value differs from
                    // ho.UpdateRoofYear. The same check repeats near the end of the guarded block.
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year Installed", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].Construction.YearRoofInstalled", ho.UpdateRoofYear, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //WITHIN CITY LIMITS
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Location[0].Addr.InsideCityLimitInd"))
                {
                    var cityLimit = ho.WithinCityLimits.ToString().ToLower();
                    infoBox.Update(browser.SafehWnd(), "Setting Within City Limits", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.Location[0].Addr.InsideCityLimitInd", cityLimit);
                }

                // A "Launch Estimator" button selects the estimator path, which derives Coverage
                // A. Its absence selects the branch that fills construction details directly.
                if (browser.ButtonByTextExists("Launch Estimator"))
                {
                    //CONDITION OF HOME
                    if (browser.SelectListByIdExists("ConditionCd.SrcCd", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Condition of Home", LogFileName);
                        // Condition of home is always "Satisfactory", and year built is taken from
                        // ho.YearBuilt, both before the estimator is launched.
                        if (browser.SelectListByIdSetBySelection("ConditionCd.SrcCd", "Satisfactory", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    //YEAR BUILT
                    if (browser.TextBoxByIdExists("Construction.YearBuilt", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                        if (browser.TextBoxByIdSetValue("Construction.YearBuilt", ho.YearBuilt, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    // QRGlobals.RCEValue is cleared just before the estimator runs, so an empty
                    // value afterwards means this run produced none.
                    if (browser.ButtonByTextClick("Launch Estimator") == "NoPage")
                        return "Closed Unexpectedly";
                    //Run the RCE
                    QRGlobals.RCEValue = "";
                    // The estimator object is built from this quote's browser, client and ho and
                    // disposed by the using block. An exception from StartRCE is logged to two
                    // logs and does not stop the page fill.
                    using (var allstateRCE = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType))
                    {
                        try
                        {
                            allstateRCE.StartRCE();
                        }
                        catch (Exception ex)
                        {
                            Logging.writeLog("Error occurred in " + allstateRCE.CarrierName + " and recorded to the " + allstateRCE.LogFileName + " Log File", "BelmeRo");
                            Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, allstateRCE.LogFileName);
                        }
                    }
                    // The browser wrapper is attached back to the quoting page by its title after
                    // the estimator work is done.
                    browser.AttachToPageByTitle("Allstate Advisor Pro", 2, false);
                    // Coverage A comes from the estimator value when present, otherwise from
                    // ho.CoverageA, rounded through CF.RoundUp with 1000. A result of "0" falls
                    // back to the digits of the "ReplCost" div.
                    if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue))
                        coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                    else
                        coverageA = CF.RoundUp(ho.CoverageA, 1000);
                    if (coverageA == "0")
                        coverageA = CF.GetNumbersOnly(browser.DivByIdGetText("ReplCost"));
                    // For Florida HO-3 forms Coverage B is raised to at least 2% of Coverage A.
                    // For example, with A of 250000 and B of 4000 the ratio 0.016 is below 0.02,
                    // so B becomes the result of CF.RoundUpToNextWholeNumber for "5000".
                    if (ho.State == "FL" && ho.FormType.Contains("HO-3") && CF.ConvertStringToDouble(coverageB) / CF.ConvertStringToDouble(coverageA) < 0.02)
                        coverageB = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * 0.02).ToString());
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].DwellCoverageAmt.Amt", coverageA, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else //NON ADVISOR PRO
                {
                    // Without the estimator, the spinner is awaited before year built, families,
                    // condo type, policy type, construction, bathrooms, roof and coverage are
                    // filled directly.
                    WaitForSpinner();
                    //YEAR BUILT
                    if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].Construction.YearBuilt"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                        if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].Construction.YearBuilt", ho.YearBuilt, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    //NUMBER OF FAMILIES
                    if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].NumFamilies"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName);
                        if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].NumFamilies", ho.Families, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    //CONDOMINIUM TYPE
                    if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].DwellOccupancy.ResidenceTypeCd.SrcCd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Condominium Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].DwellOccupancy.ResidenceTypeCd.SrcCd", condoType, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    //REPLACEMENT COST
                    if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.PolicyTypeCd.SrcCd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost or Actual Cash Value to Replacement Cost", LogFileName);
                        // The policy type is fixed to "Replacement Cost".
                        if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.PolicyTypeCd.SrcCd", "Replacement Cost", "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    //CONSTUCTION TYPE
                    if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].Construction.ConstructionCd[0].SrcCd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].Construction.ConstructionCd[0].SrcCd", constructionType, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    //TOTAL BATHROOMS
                    if (browser.SelectListByIdExists("NumBathrooms"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Total Bathrooms", LogFileName);
                        // Bathrooms go to "NumBathrooms" when present, and otherwise to the
                        // inspection-valuation list matched by regex. totalBathroomQuantity is
                        // used for both.
                        if (browser.SelectListByIdSetBySelection("NumBathrooms", totalBathroomQuantity, "Highlight", "UseRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    //TOTAL BATHROOMS
                    else if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].DwellInspectionValuation[0].BathroomInfo", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Total Bathrooms", LogFileName);
                        if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].DwellInspectionValuation[0].BathroomInfo", totalBathroomQuantity, "Highlight", "UseRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    //ROOF GEOMETRY
                    if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].Construction.RoofGeometryTypeCd.SrcCd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Geometry", LogFileName);
                        if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].Construction.RoofGeometryTypeCd.SrcCd", roofGeometry, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    //SQ FEET
                    if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].TotalFinishedLivingArea.NumUnits"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Sq Ft.", LogFileName);
                        if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].TotalFinishedLivingArea.NumUnits", ho.SquareFeet, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    //ROOF TYPE
                    if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].Construction.RoofingMaterial[0].RoofMaterialCd.SrcCd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].Construction.RoofingMaterial[0].RoofMaterialCd.SrcCd", roofType, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    //PERSONAL PROPERTY AMOUNT
                    if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].DwellCoverageAmt.Amt"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Prop Amount", LogFileName);
                        if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].DwellCoverageAmt.Amt", coverageC, "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                }






                //Construction Type
                if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].Construction.ConstructionCd[0].SrcCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    // Construction type is set again after both branches with
                    // GetConstructionType(ho.ConstructionType, true). This replaces the
                    // constructionType value set in the non-estimator branch.
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].Construction.ConstructionCd[0].SrcCd", GetConstructionType(ho.ConstructionType, true), "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }

                try
                {
                    // The hydrant distance is set only while the list still shows "Select One", so
                    // a prefilled distance is kept. Exceptions here are ignored.
                    if (browser.SelectListByIdExists("DistanceToHydrant.NumUnits", "UseRegEx") && browser.SelectListByIdGetSelection("DistanceToHydrant.NumUnits", "UseRegEx").Contains("Select One"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Distance to Closest Fire Hydrant", LogFileName);
                        if (browser.SelectListByIdSetBySelection("DistanceToHydrant.NumUnits", hydrantDistance, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";

                    }
                }
                catch { }
                //NUMBER OF ROOMS
                infoBox.Update(browser.SafehWnd(), "Setting Number of Rooms", LogFileName);
                // The number of rooms is always "5" and is written without an existence check.
                if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].DwellInspectionValuation[0].NumRooms", "5", "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                //BUILDING CONSTRUCTION
                if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].Construction.InsurerConstructionClassCd.SrcCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Construction", LogFileName);
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].Construction.InsurerConstructionClassCd.SrcCd", buildingConstruction, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //If the Wind Mitigation Ratin is Select, there are more questions
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Policy.UserSelectionInfo[0].WindstormLossMitigationRatingPlanInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm Loss Mitigation Rating Plan", LogFileName);
                    // The windstorm rating-plan radio gets "true" only when windmitRating is
                    // exactly "Yes".
                    ClickRadioButton("id", "QuoteOrPolicy.Policy.UserSelectionInfo[0].WindstormLossMitigationRatingPlanInd", windmitRating == "Yes" ? "true" : "false");
                }
                //WIND MITIGATION VERIFICATION PROCESS
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].WindstormLossMitigation.VerificationProcessCd.SrcCd", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm Loss Mitigation Verification Process", LogFileName);
                   // Only the first character of windMitVerification is sent, as a radio value or
                   // a list value. Substring(0,1) throws on an empty string, and neither call is
                   // inside a try.
                   ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].WindstormLossMitigation.VerificationProcessCd.SrcCd", windMitVerification.Substring(0,1));
                }
                else if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].WindstormLossMitigation.VerificationProcessCd.SrcCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm Loss Mitigation Verification Process", LogFileName);
                    if (browser.SelectListByIdSetByValue("QuoteOrPolicy.Dwell[0].WindstormLossMitigation.VerificationProcessCd.SrcCd", windMitVerification.Substring(0, 1), "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //INSPECTION DATE
                if (browser.TextBoxByIdExists("InspectionInfo[0].InspectionDt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Inspection Date", LogFileName);
                    // The inspection date is written to whichever of the two ids is present, short
                    // form first.
                    if (browser.TextBoxByIdSetValue("InspectionInfo[0].InspectionDt", ho.WindMitigationInspectionDate, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].InspectionInfo[0].InspectionDt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Inspection Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].InspectionInfo[0].InspectionDt", ho.WindMitigationInspectionDate, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                //ROOF DECK TYPE
                if (browser.RadioButtonByIdExists("RoofingMaterial[0].RoofDeckMaterialCd.SrcCd"))
                {
                    // The roof deck value is "1" when either the roof covering or the deck
                    // attachment equals "Reinf Concrete Roof Deck", and "2" otherwise. Each of the
                    // three element forms computes it the same way.
                    var roofDeck = ho.RoofCovering == "Reinf Concrete Roof Deck" || ho.RoofDeckAttachment == "Reinf Concrete Roof Deck" ? "1" : "2";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Type", LogFileName);
                    ClickRadioButton("id", "RoofingMaterial[0].RoofDeckMaterialCd.SrcCd", roofDeck);
                }
                else if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].Construction.RoofingMaterial[0].RoofDeckMaterialCd.SrcCd"))
                {
                    var roofDeck = ho.RoofCovering == "Reinf Concrete Roof Deck" || ho.RoofDeckAttachment == "Reinf Concrete Roof Deck" ? "1" : "2";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Type", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].Construction.RoofingMaterial[0].RoofDeckMaterialCd.SrcCd", roofDeck);
                }
                else if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].Construction.RoofingMaterial[0].RoofDeckMaterialCd.SrcCd"))
                {
                    var roofDeck = ho.RoofCovering == "Reinf Concrete Roof Deck" || ho.RoofDeckAttachment == "Reinf Concrete Roof Deck" ? "1" : "2";
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Type", LogFileName);
                    if (browser.SelectListByIdSetByValue("QuoteOrPolicy.Dwell[0].Construction.RoofingMaterial[0].RoofDeckMaterialCd.SrcCd", roofDeck, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //ROOF GEOMETRY
                if (!browser.SelectListByIdIsDisabled("QuoteOrPolicy.Dwell[0].WindstormLossMitigation.RoofGeometryTypeCd.SrcCd"))
                {
                    // Roof shape is written whenever the list is not reported as disabled. The
                    // existence check used elsewhere is not applied here.
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].WindstormLossMitigation.RoofGeometryTypeCd.SrcCd", roofGeometry, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //TERRAIN EXPOSURE
                if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].WindstormLossMitigation.TerrainExposureCd.SrcCd"))
                {
                    // A terrain of exactly "Exposure C" selects "High Velocity Hurricane Zone",
                    // and every other terrain selects "Inland".
                    var terr = ho.Terrain == "Exposure C" ? "High Velocity Hurricane Zone" : "Inland";
                    infoBox.Update(browser.SafehWnd(), "Setting Terrain Exposure", LogFileName);
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].WindstormLossMitigation.TerrainExposureCd.SrcCd", terr, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //WIND SPEED
                if (browser.SelectListByIdExists("QuoteOrPolicy.Dwell[0].WindstormLossMitigation.WindGustSpeedOfLocationCd.SrcCd"))
                {
                    // The wind speed text is built from ho.WindSpeedDesign: "120" and "110" are
                    // kept, and every other value becomes "100". For example, "115" gives "Greater
                    // than or equal to 100 mph".
                    var temp = ho.WindSpeedDesign == "120" ? "120" : ho.WindSpeedDesign == "110" ? "110" : "100";
                    temp = "Greater than or equal to " + temp + " mph"; ;
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Speed", LogFileName);

                    if (browser.SelectListByIdSetBySelection("WindGustSpeedOfLocationCd", temp, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(2);
                    //get the 2nd available option from the speed
                    //this should be the selction we want to make
                    try
                    {
                        // After the pause, the second option text (index 1) of the gust-speed list
                        // is applied to both the location and design lists. If that list has fewer
                        // than two options, the index throws and the catch skips both.
                        temp = browser.SelectListByIdGetAllSelectionsReturnList("WindGustSpeedOfLocationCd", "UseRegEx")[1];
                        infoBox.Update(browser.SafehWnd(), "Setting Gust Wind Speed of Location", LogFileName);
                        if (browser.SelectListByIdSetBySelection("WindGustSpeedOfLocationCd", temp, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Gust Wind Speed of Design", LogFileName);
                        if (browser.SelectListByIdSetBySelection("WindGustSpeedOfDesignCd", temp, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(2);
                    }
                    catch
                    {
                        
                    }
                    
                }
                //INTERNAL PRESSURE
                infoBox.Update(browser.SafehWnd(), "Setting Internal Pressure", LogFileName);
                // Internal pressure is always "Enclosed", followed by CF.WaitUsingTicks(2) before
                // opening protection is set.
                if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].WindstormLossMitigation.InternalPressureCd.SrcCd", "Enclosed", "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                CF.WaitUsingTicks(2);
                //OPENING PROTECTION
                infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].WindstormLossMitigation.OpeningProtectionTypeCd.SrcCd", openingProtection, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                //SECONDARY WATER RESISTANCE
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].WindstormLossMitigation.SecondaryWaterResistanceCd.SrcCd"))
                {
                    // Secondary water resistance becomes "true" only for the exact value "Yes".
                    var wmp = ho.SecondaryWaterResistance == "Yes" ? "true" : "false";
                    infoBox.Update(browser.SafehWnd(), "Setting Does the residence have secondary water resistance?", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].WindstormLossMitigation.SecondaryWaterResistanceCd.SrcCd", wmp);
                }


                browser.WaitForComplete(10);
                //NUMBER OF MORTGAGES
                infoBox.Update(browser.SafehWnd(), "Setting Number of Mortgages", LogFileName);
                // The number of mortgages is forced by id, and the payer question is answered only
                // for exactly one mortgage.
                if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.HomeLineBusiness[0].NumMortgages", mortgage, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                    return "Closed Unexpectedly";
                //IF A MORTGAGE IS AFFECTED
                if (mortgage == "1")
                {
                    //WILL THE INSURED BE PAYING THE PREMIUM
                    if (ho.BillTo == "Mortgage Billed")
                    {
                        infoBox.Update(browser.SafehWnd(), "Will the applicant be paying the new business premium?", LogFileName);
                        // A "Mortgage Billed" bill-to answers "false" to whether the applicant
                        // pays the new-business premium. Any other value leaves the radio alone.
                        ClickRadioButton("name", "QuoteOrPolicy.AdditionalInterest[0].AdditionalInterestInfo.PayingNBPremiumInd", "false");
                    }
                }
                //WILL THE RENEWAL PREMIUM BE PAID BY THE APPLICANT
                if (browser.RadioButtonByIdExists("RenewalPremiumSentInd", "UseRegEx"))
                {
                    // The renewal-notice radio is looked for under the short regex id first, and
                    // then under the full additional-interest id.
                    infoBox.Update(browser.SafehWnd(), "Will the renewal premium notices be sent to the applicant?", LogFileName);
                    ClickRadioButton("id", "RenewalPremiumSentInd","true");
                }
                else if (browser.RadioButtonByIdExists("QuoteOrPolicy.AdditionalInterest[0].AdditionalInterestInfo.RenewalPremiumSentInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Will the renewal premium notices be sent to the applicant?", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.AdditionalInterest[0].AdditionalInterestInfo.RenewalPremiumSentInd", "true");
                }
                //CONTINUOUS COVERAGE
                if (ho.NewPurchase == "Yes")
                    continuousCoverage = "None";

                // For a new purchase, continuousCoverage has just been replaced with "None". That
                // value decides both the coverage list and the prior-insurance branch below.
                if (browser.SelectListByIdExists("LengthTimeWithPreviousInsurer.NumUnits", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Length of Continuous Coverage ", LogFileName);
                    if (browser.SelectListByIdSetBySelection("LengthTimeWithPreviousInsurer.NumUnits", continuousCoverage, "Highlight", "UseRegEx", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";

                }
                else if (browser.SelectListByIdExists("NumYearsPriorContinuousInsurance", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Length of Continuous Coverage ", LogFileName);
                    if (browser.SelectListByIdSetBySelection("NumYearsPriorContinuousInsurance", continuousCoverage, "Highlight", "UseRegEx", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                }

               // No prior coverage answers "false" to the no-need question. Any other coverage
               // value runs the prior-carrier search instead.
               if(continuousCoverage == "None" && browser.RadioButtonByIdExists("QuoteOrPolicy.Policy.PriorInsuranceNoNeedInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Was there a Need for Insurance?", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.Policy.PriorInsuranceNoNeedInd", "false");
                }
                else
                {
                    // The catch covers the whole prior-carrier search. A timeout or missing
                    // element there skips the remaining search steps but not the lines after this
                    // block.
                    try
                    {
                        //Allstate Only
                        if (browser.ButtonByTextExists("Company Search"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Searching for company", LogFileName);
                            if (browser.ButtonByTextClick("Company Search", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        if (browser.TextBoxByIdExists("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].InsurerNameSearchText"))
                        {
                            // The search box is filled with currentInsuranceCompany, using the
                            // "FireJQChg" option.
                            if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].InsurerNameSearchText", currentInsuranceCompany, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        if (browser.ButtonByTextExists("Search"))
                        {
                            if (browser.ButtonByTextClick("Search", "Highlight", "NoRegEx") == "NoPage")
                                return "Closed Unexpectedly";
                            if (browser is Automation.AutomateEdge)
                            {
                                var edge = browser as Automation.AutomateEdge;
                                // After clicking Search, up to 5 seconds are spent waiting for a
                                // "Select" link. A timeout throws WebDriverTimeoutException into
                                // the outer catch, which skips the Select click, expiration date
                                // and same-property answer.
                                var wait = new WebDriverWait(edge._driver, TimeSpan.FromSeconds(5));
                                wait.Until(ExpectedConditions.ElementExists(By.LinkText("Select")));
                            }
                            else if (browser is Automation.AutomateChrome)
                            {
                                var chrome = browser as Automation.AutomateChrome;
                                var wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(5));
                                wait.Until(ExpectedConditions.ElementExists(By.LinkText("Select")));
                            }
                        }
                        if (browser.LinkByTextExists("Select"))
                        {
                            if (browser.LinkByTextClick("Select", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        //Set the Expiration Date
                        if (browser.TextBoxByIdExists("ContractTerm.ExpirationDt"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Expiration Date", LogFileName);
                            // The expiration date setter's result isn't checked. The label-based
                            // entry at the end of this block types currentPolicyExpirationDate
                            // again.
                            browser.TextBoxByIdSetValue("ContractTerm.ExpirationDt", currentPolicyExpirationDate, "Highlight");
                        }
                        if (browser.RadioButtonByIdExists("PolicyInsuresSamePropertyInd", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Policy to insure same property?", LogFileName);
                            ClickRadioButton("id", "PolicyInsuresSamePropertyInd", "true");
                        }
                    }
                    catch { }
                }

                if (browser.TextBoxByIdExists("PolicyNumber"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Current Policy Number", LogFileName);
                    // The current policy number is written when a "PolicyNumber" box exists. The
                    // re-apply section writes it again through the policy-number label.
                    browser.TextBoxByIdSetValue("PolicyNumber", policyNumber, "Highlight");
                }
                //PRIOR POLICY FOR HOME INSURANCE
                //Allstate Only
                if (browser.RadioButtonByIdExists("QuoteOrPolicy.HomeLineBusiness[0].PriorFiveYearsPropertyAppRejectedInd", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any Application Rejected, Canceled, or non-renewed", LogFileName);
                    // The rejected-or-cancelled radio gets ho.underwriting.InsuranceCanceled as
                    // lower-case text.
                    ClickRadioButton("id", "QuoteOrPolicy.HomeLineBusiness[0].PriorFiveYearsPropertyAppRejectedInd", ho.underwriting.InsuranceCanceled.ToString().ToLower());
                }
                //Allstate Only
                if (browser.ElementByTextExists("No property has been confirmed yet."))
                {
                    // When the page shows "No property has been confirmed yet.", "Add to quote" is
                    // clicked. Edge then waits up to 10 seconds for the waterway radio to be
                    // visible, and a timeout is ignored.
                    browser.LinkByTextClick("Add to quote");
                    if (browser is Automation.AutomateEdge)
                    {
                        try
                        {
                            var edge = (Automation.AutomateEdge)browser;
                            var wait = new WebDriverWait(edge._driver, TimeSpan.FromSeconds(10));
                            wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(XPathBuilder.Create("QuoteOrPolicy.Dwell[0].BldgProtection[0].GeographicalAreaCd.SrcCd", LogFileName))));
                        }
                        catch
                        {
                            //I don't need to do anything here
                        }
                    }
                }
                //ROOF YEAR
                if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].Construction.YearRoofInstalled") && browser.TextBoxByIdGetValue("QuoteOrPolicy.Dwell[0].Construction.YearRoofInstalled") != ho.UpdateRoofYear)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year Installed", LogFileName);
                    if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].Construction.YearRoofInstalled", ho.UpdateRoofYear, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                //Intercoasted waterway question
                // An attended run sets it here only when the agent was not asked above.
                if ((handsFree || !pqMessages.Contains("West Bank")) && browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].BldgProtection[0].GeographicalAreaCd.SrcCd", "UseRegEx"))
                {
                    // The waterway radio is set to "N". The pqMessages line is added only when no
                    // "West Bank" line is there yet, so the text is never recorded twice.
                    infoBox.Update(browser.SafehWnd(), "Setting Located East of West Bank", LogFileName);
                    ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].BldgProtection[0].GeographicalAreaCd.SrcCd", "N");
                    if (!pqMessages.Contains("West Bank"))
                    {
                        pqMessages += "Property located East of the West Bank of the Inter-Coastal Waterway to No\r\n";
                    }
                }
                if (!browser.SelectListByIdIsDisabled("QuoteOrPolicy.Dwell[0].Construction.BldgCodeEffectivenessGradeCd.SrcCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName);
                    // BCEG is set again whenever its list is not disabled, this time with the
                    // "ForceChangeById" and regex options.
                    if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Dwell[0].Construction.BldgCodeEffectivenessGradeCd.SrcCd", bceg, "Highlight", "ForceChangeById", "UseRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (browser is Automation.AutomateEdge)
                {
                    try
                    {
                        var edge = (Automation.AutomateEdge)browser;
                        // The expiration date box is found through the for attribute of the label
                        // containing "Expiration Date", and currentPolicyExpirationDate is typed
                        // into it. A page without that label throws, and the catch skips it.
                        var expirationlabel = edge._driver.FindElement(By.XPath("//label[contains(text(), 'Expiration Date')]"));
                        var expirationid = expirationlabel.GetAttribute("for");
                        edge._driver.FindElement(By.Id(expirationid)).SendKeys(currentPolicyExpirationDate);
                    }
                    catch
                    {
                        //Carriers that do not need this field
                    }
                }
                if (browser is Automation.AutomateChrome)
                {
                    try
                    {
                        var chrome = (Automation.AutomateChrome)browser;
                        var expirationlabel = chrome._driver.FindElement(By.XPath("//label[contains(text(), 'Expiration Date')]"));
                        var expirationid = expirationlabel.GetAttribute("for");
                        chrome._driver.FindElement(By.Id(expirationid)).SendKeys(currentPolicyExpirationDate);
                    }
                    catch
                    {
                        //Carriers that do not need this field
                    }
                }
            }
            //The whole property page needs to validate before these are clicked and entered, but these are often required.
            //Willl reset everytime they validate property so will attempt after every validate is clicked
            if (browser.RadioButtonByIdExists("QuoteOrPolicy.Location[0].Addr.InsideCityLimitInd", "UseRegEx"))
            {
                // From here on the code runs on every call, because these fields are cleared when
                // the page validates. The city-limits radio is clicked without a value argument.
                browser.RadioButtonByIdClick("QuoteOrPolicy.Location[0].Addr.InsideCityLimitInd", "UseRegEx", "Highlight", "ForceChangeByID");
            }

            //ROOF TYPE
            if (browser.SelectListByIdExists("HO_Property_Roof_type"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
                // The roof type is written by id "HO_Property_Roof_type" with the
                // "ForceChangeById" option on each call where that list exists.
                if (browser.SelectListByIdSetBySelection("HO_Property_Roof_type", roofType, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage")
                    return "Closed Unexpectedly";
            }
            //PRIMARY RESIDENCE
            if (browser.RadioButtonByIdExists("QuoteOrPolicy.Dwell[0].PrimaryResidenceInd"))
            {

                // This re-apply sends "true" only for the exact value "Yes", while the first pass
                // sent the lowered field text.
                infoBox.Update(browser.SafehWnd(), "Is this the Primary Residence?", LogFileName);
                // On every pass Primary Residence is set again from primaryResidence.
                ClickRadioButton("id", "QuoteOrPolicy.Dwell[0].PrimaryResidenceInd", (primaryResidence == "Yes").ToString().ToLower());
            }
            //UNITS BETWEEN FIREWALLS
            if (browser.TextBoxByIdExists("QuoteOrPolicy.Dwell[0].NumUnitsBetweenFirewalls"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Number of Units Between Firewalls", LogFileName);
                // When firewalls are shown as a text box instead of a list, unitsInFirewall is
                // typed into it on each call.
                if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Dwell[0].NumUnitsBetweenFirewalls", unitsInFirewall, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            //WILL THE RENEWAL PREMIUM BE PAID BY THE APPLICANT    Renasant/Horace
            if (browser.RadioButtonByIdExists("QuoteOrPolicy.AdditionalInterest[1].AdditionalInterestInfo.RenewalPremiumSentInd"))
            {
                infoBox.Update(browser.SafehWnd(), "Will the renewal premium notices be sent to the applicant?", LogFileName);
                // The renewal-notice radio of the second additional interest,
                // AdditionalInterest[1], is answered "true" on each call where it exists.
                ClickRadioButton("id", "QuoteOrPolicy.AdditionalInterest[1].AdditionalInterestInfo.RenewalPremiumSentInd", "true");
            }
            if (browser is Automation.AutomateChrome)
            {
                try
                {
                    var chrome = (Automation.AutomateChrome)browser;
                    infoBox.Update(browser.SafehWnd(), "Policy to insure same property?", LogFileName);
                    // The policy number box is found through its label's for attribute. The box is
                    // cleared before SendKeys, since this block runs on every call.
                    var currentlabel = chrome._driver.FindElement(By.XPath("//label[contains(text(), 'Current Policy Number')]"));
                    // The label's for attribute gives the id of the policy number box. The box is
                    // cleared and then receives policyNumber, so repeated calls don't pile up
                    // text.
                    var currentlabelid = currentlabel.GetAttribute("for");
                    chrome._driver.FindElement(By.Id(currentlabelid)).Clear();
                    chrome._driver.FindElement(By.Id(currentlabelid)).SendKeys(policyNumber);

                    var radioelements = chrome._driver.FindElements(By.TagName("radio"));
                    var radLabel = chrome._driver.FindElement(By.XPath("//label[contains(text(), 'Policy to insure same property?')]"));
                    var radLabelLocation = chrome.Parent(radLabel, 1);
                    var allRadioSelectingDivs = chrome.Parent(radLabelLocation, 1);
                    // The radio group container is the result of calling Parent three times from
                    // the "Policy to insure same property?" label. Index [1] of its li elements
                    // throws when there are fewer than two, and the empty catch then leaves the
                    // question unanswered.
                    var radio = chrome.Parent(allRadioSelectingDivs, 1);
                    //The  2nd Yes Box
                    var yesbox = radio.FindElements(By.TagName("li"))[1];
                    if (yesbox.FindElements(By.TagName("input")).Count > 0)
                    {
                        yesbox.FindElements(By.TagName("input"))[0].Click();
                    }
                }
                catch
                {

                }
            }
            else if (browser is Automation.AutomateEdge edge)
            {
                try
                {
                    infoBox.Update(browser.SafehWnd(), "Policy to insure same property?", LogFileName);
                    // This is the Edge version of the same label-driven steps: the box is cleared
                    // and refilled with policyNumber, then the first input of the container's
                    // second li is clicked.
                    var currentlabel = edge._driver.FindElement(By.XPath("//label[contains(text(), 'Current Policy Number')]"));
                    var currentlabelid = currentlabel.GetAttribute("for");
                    edge._driver.FindElement(By.Id(currentlabelid)).Clear();
                    edge._driver.FindElement(By.Id(currentlabelid)).SendKeys(policyNumber);

                    var radioelements = edge._driver.FindElements(By.TagName("radio"));
                    var radLabel = edge._driver.FindElement(By.XPath("//label[contains(text(), 'Policy to insure same property?')]"));
                    var radLabelLocation = edge.Parent(radLabel, 1);
                    var allRadioSelectingDivs = edge.Parent(radLabelLocation, 1);
                    var radio = edge.Parent(allRadioSelectingDivs, 1);
                    //The  2nd Yes Box
                    var yesbox = radio.FindElements(By.TagName("li"))[1];
                    if (yesbox.FindElements(By.TagName("input")).Count > 0)
                    {
                        yesbox.FindElements(By.TagName("input"))[0].Click();
                    }
                }
                catch
                {

                }
            }
            // This id string contains a predicate on the prior policy's code. It is passed as an
            // element id to both the existence check and ClickRadioButton.
            var xpathexp = "QuoteOrPolicy.Policy.OtherOrPriorPolicy[@PolicyCd.SrcCd =\"Prior\"].PolicyInsuresSamePropertyInd";
            if (browser.RadioButtonByIdExists(xpathexp))
            {
                infoBox.Update(browser.SafehWnd(), "Policy to insure same property?", LogFileName);
                ClickRadioButton("id", xpathexp, "true");
            }
            if (browser.TextBoxByIdExists("QuoteOrPolicy.Policy.OtherOrPriorPolicy[@PolicyCd.SrcCd =\"Prior\"].PolicyNumber"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Current Policy Number", LogFileName);
                // The prior policy's number box, located by the same kind of predicate-bearing id,
                // gets policyNumber, and the setter result is ignored.
                browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.OtherOrPriorPolicy[@PolicyCd.SrcCd =\"Prior\"].PolicyNumber", policyNumber, "Highlight");
            }
            //If no Co-APP was entered and LN Populated or Client Entered a CO-app, then we are missing that person
            if (browser.DivByTextExists("Spouse needs to be added"))
            {
                // The missing-spouse prompt is handled only when the client record has both a
                // first and a last co-applicant name. Otherwise the message is left for the
                // validation loop.
                if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
                {

                    if (browser.ButtonByValueExists("Add Spouse"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Add Spouse Button", LogFileName);
                        // The Add Spouse button is matched by its value attribute, not its text,
                        // and CF.WaitUsingTicks(2) follows before the options are inspected.
                        if (browser.ButtonByValueClick("Add Spouse", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(2);
                        //check if there are radio buttons in 'undefined-content'
                        if (browser.DivByIdExists("undefined-content", "Highlight"))
                        {
                            if (browser is Automation.AutomateChrome)
                            {
                                var chrome = browser as Automation.AutomateChrome;
                                try
                                {
                                    var undefinecontent = chrome._driver.FindElement(By.Id("undefined-content"));
                                    // The window search runs only in Chrome, and only when the
                                    // "undefined-content" container holds more than one radio
                                    // input and the driver has more than one window open.
                                    if (undefinecontent.FindElements(By.CssSelector("input[type='radio']")).Count > 1)
                                    {
                                        var winCount = chrome._driver.WindowHandles.Count;
                                        if (winCount > 1)
                                        {
                                            for(int i=0; i < chrome._driver.WindowHandles.Count; i++)
                                            {
                                                // Each window handle is switched to in turn. The
                                                // driver is left on whichever window the loop stops
                                                // at, and no switch back follows.
                                                chrome._driver.SwitchTo().Window(chrome._driver.WindowHandles[i]);
                                                if(chrome._driver.FindElements(By.ClassName("c-option")).Count > 0)
                                                {
                                                    var spouseProfileOptions = chrome._driver.FindElements(By.ClassName("c-option"));
                                                    for (int j = 0; j < spouseProfileOptions.Count; j++)
                                                    {
                                                        // Each "c-option" whose text contains both the
                                                        // upper-cased first and last co-applicant names is
                                                        // highlighted and clicked. Every match is clicked,
                                                        // not only the first.
                                                        if (spouseProfileOptions[j].Text.Contains(client.CoApplicantNameFirst.ToUpper()) && spouseProfileOptions[j].Text.Contains(client.CoApplicantNameLast.ToUpper()))
                                                        {
                                                            chrome.HighlightElement(spouseProfileOptions[j]);
                                                            spouseProfileOptions[j].Click();
                                                        }
                                                    }
                                                }
                                                // The search stops at the first window that has more
                                                // than one radio input, after any clicks on that
                                                // window's options.
                                                if (chrome._driver.FindElements(By.CssSelector("input[type='radio']")).Count > 1)
                                                {
                                                    break;
                                                }
                                                
                                            }
                                        }
                                    }
                                    
                                }
                                catch { }
                            }
                        }
                    }

                }
            }

            if (handsFree)
            {
                // Unattended runs click "Continue to Coverages" when it exists, and otherwise
                // "Validate & Continue to Coverages", followed by CF.WaitUsingTicks(4).
                infoBox.Update(browser.SafehWnd(), "Clicking Validate & Continue to Coverages", LogFileName);
                if (browser.ButtonByTextExists("Continue to Coverages"))
                {
                    browser.ButtonByTextClick("Continue to Coverages", "Highlight");
                    CF.WaitUsingTicks(4);
                }
                else
                {
                    browser.ButtonByTextClick("Validate & Continue to Coverages", "Highlight");
                    CF.WaitUsingTicks(4);
                }
            }
            else
            {
                // Attended runs only show a status asking the user to check the entries and click
                // the validate button themselves. The loop below then waits for that.
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Validate & Continue to Coverages.", LogFileName, true);
            }


            var startTick = DateTime.Now;
            // The loop runs while either continue button is still on the page. QRGlobals.NextSite
            // or QRGlobals.CancelQuoting ends it early. There is no time limit, so an attended run
            // waits here until the user acts.
            while ((browser.ButtonByTextExists("Validate & Continue to Coverages") || browser.ButtonByTextExists("Continue to Coverages")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // startTick is never reset, so once the 30-second mark passes, an unattended run
                // clicks a continue button on every pass of the loop.
                if (handsFree && CF.ElapsedTime(startTick) > 30)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Validate & Continue to Coverages Again", LogFileName);

                    if (browser.ButtonByTextExists("Continue to Coverages"))
                    {
                        browser.ButtonByTextClick("Continue to Coverages", "Highlight");
                    }
                    else
                    {
                        browser.ButtonByTextClick("Validate & Continue to Coverages", "Highlight");
                    }
                }

                // CheckForError runs on every pass, before the page's alert box is examined.
                CheckForError();


                if (browser.DivByClassExists("c-alert__bd"))
                {
                    var alertMessage = browser.DivByClassGetText("c-alert__bd");
                    // An empty alert and the exact "Convert to New Business" notice are both
                    // ignored. Any other alert text is handled below.
                    if (!string.IsNullOrWhiteSpace(alertMessage) && alertMessage != "To continue, please first Convert to New Business.")
                    {
                        // A missing credit alert calls SetAdvisorProCredit, then clicks the
                        // continue button twice, with CF.WaitUsingTicks(3) after each click,
                        // before the loop checks again.
                        if (alertMessage.Contains("Property Credit Information is required"))
                        {
                            //credit issue
                            SetAdvisorProCredit();
                            infoBox.Update(browser.SafehWnd(), "Clicking Validate & Continue to Coverages Again", LogFileName);
                            if (browser.ButtonByTextExists("Continue to Coverages"))
                            {
                                browser.ButtonByTextClick("Continue to Coverages", "Highlight");
                            }
                            else
                            {
                                browser.ButtonByTextClick("Validate & Continue to Coverages", "Highlight");
                            }

                            CF.WaitUsingTicks(3);

                            //CLICK VALIDATE AGAIN
                            infoBox.Update(browser.SafehWnd(), "Clicking Validate & Continue to Coverages Again", LogFileName);

                            if (browser.ButtonByTextExists("Continue to Coverages"))
                            {
                                browser.ButtonByTextClick("Continue to Coverages", "Highlight");
                            }
                            else
                            {
                                browser.ButtonByTextClick("Validate & Continue to Coverages", "Highlight");
                            }
                            CF.WaitUsingTicks(3);

                        }
                        else
                        {
                            // Any other alert on an unattended run creates a zero quote from the
                            // alert text, sets result to "Invalid Logins" and valid to false, and
                            // force-closes the browser. Attended runs only show a status asking
                            // the user to resolve the errors.
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Creating zero quote", LogFileName);
                                CreateZeroQuote(alertMessage);
                                result = "Invalid Logins";
                                valid = false;
                                browser.ForceClose();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Resolve errors and click Validate & Continue", LogFileName);
                            }
                        }
                    }
                }
            }
            // The method reaches this point after the continue buttons are gone or quoting was
            // moved on or cancelled, and it returns "" in every such case.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            Logging.writeLog("Method: AdvisorProProperty End", LogFileName);
            return "";
        }
    }
}
