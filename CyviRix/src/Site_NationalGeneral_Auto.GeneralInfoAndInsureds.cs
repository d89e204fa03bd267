/*
 * Drives three pages of the carrier's web quote flow: the named-insured form, the insured's
 * information page with its driver and vehicle prefill grids, and address validation. Each page
 * method writes its data through the browser helpers and returns "NoPage" as soon as any helper
 * reports "NoPage". Otherwise it clicks Continue in hands-free mode, or asks the user to check and
 * continue. It then polls until a known element of the page is gone, or until QRGlobals.NextSite
 * or QRGlobals.CancelQuoting is set, and returns "". The three private helpers build comparable
 * year/make/model strings and choose a dropdown option inside a grid cell. State is shared through
 * class fields such as producer, movedWithin60Days, handsFree, client, driversList and autosList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using System.Collections.ObjectModel;
using System.Collections;



namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : WebSiteAutoCarrier
    {
        #region NationalGeneral Methods

        /// <summary>
        /// Fills the named-insured form and then waits for the page to be left. It returns "NoPage"
        /// when any field write or the Continue click reports it, and "" otherwise, including when
        /// the wait ends because NextSite or CancelQuoting was set.
        /// </summary>
        string GeneralInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Named Insured Page", LogFileName, false);

            // The form is written only on the first call while GeneralInfoPageVisited is false. A
            // later call skips straight to the Continue/wait part, so data typed by the user on a
            // revisit is not overwritten.
            if (!GeneralInfoPageVisited)
            {
                GeneralInfoPageVisited = true;
                // With no preset producer, the dropdown's options are read to choose one. A
                // two-entry list counts as a single producer, and index 1 is taken, so the entry
                // at index 0 is never chosen.
                if (string.IsNullOrWhiteSpace(producer))
                {
                    List<string> producerList = browser.SelectListByIdGetAllSelections2(@"ctl00_MainContent_InsuredNamed1_ddlProducers");
                    if (producerList.Count == 2)
                    {
                        infoBox.Update(browser.SafehWnd(), $"Only 1 Producer Available, going ahead and selecting the Producer", LogFileName, false);
                        producer = producerList[1];
                        if (browser.SelectListByIdSetBySelection(@"ctl00_MainContent_InsuredNamed1_ddlProducers", producer, @"Highlight") == "NoPage") { return "NoPage"; }

                    }
                    else
                    {
                        // In hands-free mode with more than two entries, the entry at index 1 is
                        // taken without asking. With fewer than two entries, producer keeps its
                        // blank value.
                        if (handsFree)
                        {
                            if (producerList.Count == 2)
                                producer = producerList[1];
                            else if (producerList.Count > 2)
                                producer = producerList[1];
                        }
                        else
                        {
                            // Otherwise the user picks from the full option list, and the answer
                            // is stored in the producer field.
                            producer = CustomPromptBox($"More than 1 Producer available. Please Select the Producer Name", $"Producer Name:", producerList, true, "Producer", "No");
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), $"Selecting Producer", LogFileName, false);
                    // Runs for every path that began with a blank producer, and forces the change
                    // event so the page reacts to the selection.
                    if (browser.SelectListByIdSetBySelection(@"ctl00_MainContent_InsuredNamed1_ddlProducers", producer, @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }
                }
                else
                {
                    // A producer that was set before this call is selected as is, without the
                    // forced change options used above.
                    if (browser.SelectListByIdSetBySelection(@"ctl00_MainContent_InsuredNamed1_ddlProducers", producer, @"Highlight") == "NoPage") { return "NoPage"; };
                }

                infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Date", LogFileName, false);
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_InsuredNamed1_txtDateEff", @effectiveDate, @"Highlight", "Change") == "NoPage") { return "NoPage"; }

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                // First, middle and last name and date of birth all come from driversList[0], so
                // the drivers list must hold at least one entry. An empty list throws here.
                if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtInsFirstName", driversList[0].NameFirst, @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; };

                // The field is written only when client.NameMiddle is non-blank, but the value
                // written is the first driver's middle name.
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtInsMiddleName", driversList[0].NameMiddle, @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtInsLastName", driversList[0].NameLast, @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }

                infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                // Suffix is selected on every first visit, whatever value the suffix field holds.
                if (browser.SelectListByIdSetBySelection(@"ctl00_MainContent_InsuredNamed1_ddlInsSuffix", suffix, @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }

                // PHONE NUMBERS - There are 3 textboxes for each PHONE field and a dropdown box called Phone Type that we need to select a phone type
                int i = 1;
                if (!string.IsNullOrWhiteSpace(client.PhoneNumber) && CF.IsValidPhone(client.PhoneNumber))
                {
                    // The digits are split 3/3/4 into the three boxes. Example: "(555) 123-4567"
                    // becomes "5551234567", then "555", "123" and "4567". Substring needs at least
                    // 10 digits, and digits after the tenth are dropped.
                    string phone = CF.GetNumbersOnly(client.PhoneNumber);

                    //HOME
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {i}", LogFileName, false);
                    if (browser.TextBoxByIdSetValue($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_txtPhone1", phone.Substring(0, 3), @"Highlight", "UseRegEx", "DispatchChange") == "NoPage") { return "NoPage"; }
                    if (browser.TextBoxByIdSetValue($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_txtPhone2", phone.Substring(3, 3), @"Highlight", "UseRegEx", "DispatchChange") == "NoPage") { return "NoPage"; }
                    if (browser.TextBoxByIdSetValue($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_txtPhone3", phone.Substring(6, 4), @"Highlight", "UseRegEx", "DispatchChange") == "NoPage") { return "NoPage"; }
                    // Pauses one tick after the three number boxes and before the phone type is
                    // chosen for this slot.
                    CF.WaitUsingTicks(1);
                    //select phone type
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {i} type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_ddlPhoneType", "Home", @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }
                    i += 1;
                }

                if (!string.IsNullOrWhiteSpace(client.PhoneCell) && CF.IsValidPhone(client.PhoneCell))
                {
                    string phone = CF.GetNumbersOnly(client.PhoneCell);

                    //CELL                                        
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {i}", LogFileName, false);
                    if (browser.TextBoxByIdSetValue($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_txtPhone1", phone.Substring(0, 3), @"Highlight", "UseRegEx", "DispatchChange") == "NoPage") { return "NoPage"; }
                    if (browser.TextBoxByIdSetValue($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_txtPhone2", phone.Substring(3, 3), @"Highlight", "UseRegEx", "DispatchChange") == "NoPage") { return "NoPage"; }
                    if (browser.TextBoxByIdSetValue($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_txtPhone3", phone.Substring(6, 4), @"Highlight", "UseRegEx", "DispatchChange") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(1);
                    //select phone type
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {i} type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_ddlPhoneType", "Cell", @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }
                    i += 1;
                }

                // The alternate number is written with type "Work". i is not advanced afterwards
                // because no later phone uses it.
                if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt) && CF.IsValidPhone(client.PhoneNumberAlt))
                {
                    string phone = CF.GetNumbersOnly(client.PhoneNumberAlt);
                    //WORK
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {i}", LogFileName, false);
                    if (browser.TextBoxByIdSetValue($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_txtPhone1", phone.Substring(0, 3), @"Highlight", "UseRegEx", "DispatchChange") == "NoPage") { return "NoPage"; }
                    if (browser.TextBoxByIdSetValue($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_txtPhone2", phone.Substring(3, 3), @"Highlight", "UseRegEx", "DispatchChange") == "NoPage") { return "NoPage"; }
                    if (browser.TextBoxByIdSetValue($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_txtPhone3", phone.Substring(6, 4), @"Highlight", "UseRegEx", "DispatchChange") == "NoPage") { return "NoPage"; }
                    CF.WaitUsingTicks(1);
                    //select phone type
                    infoBox.Update(browser.SafehWnd(), $"Setting Phone {i} type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection($"ctl00_MainContent_InsuredNamed1_ucPhonesV2_PhoneNumber{i}_ddlPhoneType", "Work", @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }
                }

                // Email is optional and is left untouched on the page when blank.
                if (!string.IsNullOrWhiteSpace(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtInsEmail", client.EmailAddress, @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtInsDOB", driversList[0].DateOfBirth, @"Highlight", "ForceChangeById") == "NoPage") { return "NoPage"; }

                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtInsAdr", client.Address, @"Highlight", "ForceChangeById") == "NoPage") { return "NoPage"; }

                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address 2", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtInsAdr2", client.Address2, @"Highlight", "ForceChangeById") == "NoPage") { return "NoPage"; }
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                // Periods are removed before CF.RemoveSpecialCharacters is applied to the city.
                // client.City must not be null, because Replace is called on it.
                if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtInsCity", CF.RemoveSpecialCharacters(client.City.Replace(".", "")), @"Highlight", "ForceChangeById") == "NoPage") { return "NoPage"; }

                infoBox.Update(browser.SafehWnd(), "Selecting State", LogFileName, false);
                // The dropdown is set by the value CF.GetStateFromAbrev returns for the stored
                // abbreviation, not by the abbreviation itself. The previous-state dropdown below
                // does the same.
                if (browser.SelectListByIdSetBySelection(@"ctl00_MainContent_InsuredNamed1_ddlInsState", CF.GetStateFromAbrev(client.State), @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }

                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtInsZip", client.Zip, @"Highlight", "ForceChangeById") == "NoPage") { return "NoPage"; }

                // "prompt" is a sentinel that asks the user Yes/No, with "No" as the default. The
                // answer replaces the field, so the "Yes" check below and the message choice after
                // the form both see the user's answer.
                if (movedWithin60Days == "prompt")
                {
                    movedWithin60Days = CustomPromptBox($"Moved in last 60 days?", $"Moved in last 60 days?:", yesNoList, "No");
                }
                infoBox.Update(browser.SafehWnd(), "Selecting Moved in last 60 days?", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(@"ctl00_MainContent_InsuredNamed1_ddlInsRecentMove60", movedWithin60Days, @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }

                // The prior-address block is filled only for an exact "Yes". Any other value
                // leaves those fields untouched.
                if (movedWithin60Days == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Mailing Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtPriorInsAdr", previousAddress, @"Highlight", "ForceChangeById") == "NoPage") { return "NoPage"; }

                    if (!string.IsNullOrWhiteSpace(previousAddress2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Mailing Address 2", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtPriorInsAdr2", previousAddress2, @"Highlight", "ForceChangeById") == "NoPage") { return "NoPage"; }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtPriorInsCity", previousCity, @"Highlight", "ForceChangeById") == "NoPage") { return "NoPage"; }

                    infoBox.Update(browser.SafehWnd(), "Selecting Previous State", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(@"ctl00_MainContent_InsuredNamed1_ddlPriorInsState", CF.GetStateFromAbrev(previousState), @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }

                    infoBox.Update(browser.SafehWnd(), "Setting Previous Zip Code", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(@"ctl00_MainContent_InsuredNamed1_txtPriorInsZip", previousZip, @"Highlight", "ForceChangeById") == "NoPage") { return "NoPage"; }
                }

            }

            // Hands-free runs click Continue themselves. Interactive runs only show a message and
            // leave the click to the user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.LinkByIdClick("ctl00_MainContent_btnContinue", "Highlight") == "NoPage") { return "NoPage"; }
            }
            else
            {
                // When a move was reported but no previous address is stored, the user is told to
                // enter it before continuing.
                if (movedWithin60Days == "Yes" && string.IsNullOrWhiteSpace(previousAddress))
                    infoBox.Update(browser.SafehWnd(), "Enter Previous Address and click Continue.", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Named Insured page complete. Verify entries and click Continue.", LogFileName, true);

            }
            // The state dropdown still being present means the page has not been left. The loop
            // polls once per tick and also stops when the run is moved to the next site or
            // cancelled.
            while (browser.SelectListByIdExists("ctl00_MainContent_InsuredNamed1_ddlInsState", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The error label is re-read on every pass, so a credit no-hit message that
                // appears after Continue is caught on a later pass.
                string errorMessage = browser.SpanByIdGetText("LblError");
                if (errorMessage.Contains("Credit was ordered, but we were unable to find any results. Please enter the Social Security Number and Reorder credit, or click Continue to proceed with a No Hit score."))
                {
                    // Hands-free runs click Continue again on a no-hit, going on with the no-hit
                    // score. Interactive runs repeat the notice on every pass until the user acts.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName, false);
                        if (browser.LinkByIdClick("ctl00_MainContent_btnContinue", "Highlight") == "NoPage") { return "NoPage"; }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "No Credit Reports were able to be found, Please enter the Social Security Number and Reorder credit, or click Continue to proceed with a No Hit score.", LogFileName, true);
                    }
                }

                CheckForErrors();
                CF.WaitUsingTicks(1);
            }
            return "";
        }



        /// <summary>
        /// Handles the prefill page. It first clicks reject-all, then on a Chrome browser sets each
        /// driver and vehicle grid row to Accept or Reject by matching against driversList and
        /// autosList, and then continues or waits. Returns "NoPage" only when the reject-all click
        /// or the Continue click reports it.
        /// </summary>
        string InsuredsInformationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Insured's Information Page", LogFileName, false);
            // Reject-all is clicked before the per-row matching below, so the row dropdowns set
            // afterwards are the last choices made on the page.
            if (browser.RadioButtonByIdClick("InsuredDriverSelectionGrid_rbtnRejectAll", @"Highlight", "Change", "ForceChangeById") == "NoPage") { return "NoPage"; }
            else
            {
                // Grid matching needs the underlying Selenium driver, so it runs only when the
                // browser is an AutomateChrome. Other browser types go straight to Continue
                // handling.
                if (browser is AutomateChrome)
                {
                    AutomateChrome driverBrowser = browser as AutomateChrome;
                    if (driverBrowser._driver.FindElements(By.Id("ctl00_MainContent_InsuredDriverSelectionGrid_gvDriverPrefill")).Count > 0)
                    {
                        IWebElement driversTable = driverBrowser._driver.FindElements(By.Id("ctl00_MainContent_InsuredDriverSelectionGrid_gvDriverPrefill"))[0];
                        ReadOnlyCollection<IWebElement> driversRows = driversTable.FindElements(By.TagName("tr"));
                        infoBox.Update(browser.SafehWnd(), "Attempting to Match drivers from BelmeRo to drivers on the website", LogFileName, false);
                        // Rows start at index 2, so the first two table rows are skipped. Rows
                        // with three or fewer cells are left alone, since the dropdown is read
                        // from cell index 2.
                        for (int i = 2; i < driversRows.Count; i++)
                        {
                            if (driversRows[i].FindElements(By.TagName("td")).Count > 2)
                            {
                                bool matched = false;
                                string driverName = driversRows[i].FindElements(By.TagName("td"))[0].Text.ToUpper();
                                for (int j = 0; j < driversList.Count; j++)
                                {
                                    // A row matches a driver when its uppercased first cell
                                    // contains both the driver's first and last name as
                                    // substrings. Example: "JOHN A SMITH" matches John Smith. The
                                    // test is a substring test, so "ANN" also matches inside
                                    // "JOANNE".
                                    if (driverName.Contains(driversList[j].NameFirst.ToUpper()))
                                    {
                                        if (driverName.Contains(driversList[j].NameLast.ToUpper()))
                                        {
                                            matched = true;
                                            IWebElement td = driversRows[i].FindElements(By.TagName("td"))[2];
                                            SelectOption(td, "Accept");

                                            break;
                                        }
                                    }
                                }
                                // Rows that match no driver get the not-in-household reject reason
                                // chosen in their dropdown.
                                if (!matched)
                                {
                                    IWebElement td = driversRows[i].FindElements(By.TagName("td"))[2];
                                    SelectOption(td, "Reject-Not in Household Nor Has Regular Access to Vehicles on Policy");
                                }
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Matching drivers has been completed.", LogFileName, false);
                    }

                    bool rejectAllVehicle = false;
                    bool vehicleMatched = false;
                    // The vehicle grid is handled only when the page source still contains the
                    // page title text.
                    if (driverBrowser._driver.PageSource.ToString().Contains("Insured's Information"))
                    {

                        // The vehicle grid counts as present only when the first data row's model
                        // label exists. Without it, no vehicle rows are touched.
                        if (driverBrowser._driver.FindElements(By.Id("ctl00_MainContent_InsuredAutoSelectionGrid_gvAutoPrefill_ctl02_lblAutoModel")).Count > 0)
                        {
                            try
                            {
                                infoBox.Update(browser.SafehWnd(), "Attempting to Match vehicles from BelmeRo to vehicles on the website", LogFileName, false);
                                IWebElement vehiclesTable = driverBrowser._driver.FindElement(By.Id("ctl00_MainContent_InsuredAutoSelectionGrid_gvAutoPrefill"));
                                ReadOnlyCollection<IWebElement> vehiclesRows = vehiclesTable.FindElements(By.TagName("tr"));
                                IList<IWebElement> cols = null;
                                // Vehicle rows start at index 1. Cell 3 is read as the VIN and
                                // cell 4 as the cell holding the Accept/Reject dropdown.
                                for (int i = 1; i < vehiclesRows.Count; i++)
                                {
                                    cols = vehiclesRows[i].FindElements(By.TagName("td"));
                                    string qReate = "";
                                    string site = "";
                                    rejectAllVehicle = false;
                                    vehicleMatched = false;

                                    // For each listed auto, an exact VIN match is tried first,
                                    // then a match on the year/make/model string, before moving to
                                    // the next auto. So an earlier auto that matches by
                                    // year/make/model wins over a later auto that would match by
                                    // VIN. Example: row "2018 TOYOTA CAMRY" matches an auto with
                                    // Year 2018, Make "Toyota" and Model "Camry".
                                    for (int j = 0; j < autosList.Count; j++)
                                    {
                                        string vin = cols[3].Text;
                                        if (autosList[j].VIN == vin)
                                        {
                                            vehicleMatched = true;
                                            SelectOption(cols[4], "Accept");
                                            break;
                                        }
                                        if (!vehicleMatched)
                                        {
                                            qReate = GetYearMakeModel(vehiclesRows[i]);
                                            site = GetQRYearMakeModel(autosList[j]);
                                            if (site == qReate)
                                            {
                                                vehicleMatched = true;
                                                SelectOption(cols[4], "Accept");
                                                break;
                                            }
                                        }
                                    }
                                    // A row that matches no auto, including every row when
                                    // autosList is empty, gets "Reject".
                                    if (!vehicleMatched && !rejectAllVehicle)
                                    {
                                        SelectOption(cols[4], "Reject");
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
                // The hands-free path clicks Continue and returns at once. The interactive path
                // waits below until the vehicle reject-all radio disappears or the run is moved on
                // or cancelled.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                    if (browser.LinkByIdClick("ctl00_MainContent_btnContinue", "Highlight") == "NoPage") { return "NoPage"; }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Insured's Information page complete. Verify entries and click Continue", LogFileName, true);
                    while (browser.RadioButtonByIdExists("ctl00_MainContent_InsuredAutoSelectionGrid_RejectAll", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
                infoBox.Update(browser.SafehWnd(), "Page Loading. . .", LogFileName, false);
                return "";
            }
        }

        /// <summary>
        /// Chooses the system-matched address when hands-free, or asks the user to choose. In both
        /// cases it polls until that radio button is gone or the run is moved on or cancelled.
        /// Returns "NoPage" only from the hands-free clicks.
        /// </summary>
        string AddressValidationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Address Validation Page", LogFileName, false);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Validated Address", LogFileName, false);
                if (browser.RadioButtonByIdClick("rbSysMatchedAddress", "Highlight") == "NoPage") { return "NoPage"; }
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.LinkByIdClick("btnContinue", "Highlight") == "NoPage") { return "NoPage"; }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Select Validated Address and Click Continue", LogFileName, true);
            }

            while (browser.RadioButtonByIdExists("rbSysMatchedAddress", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading. . .", LogFileName, false);
            return "";


        }

        /// <summary>
        /// Builds "YEAR MAKE MODEL" from a listed auto so it can be compared with
        /// GetYearMakeModel's output for a grid row. Example: 2018, "Toyota", "Camry" gives "2018
        /// TOYOTA CAMRY". A null or empty make or model, or any exception (logged), gives "".
        /// </summary>
        private string GetQRYearMakeModel(Auto auto)
        {
            try
            {
                // The year is only turned into a string and is never uppercased, so the two
                // strings compare equal only when the year text is the same on both sides.
                if (!String.IsNullOrEmpty(auto.Year.ToString()) && !String.IsNullOrEmpty(auto.Make) && !String.IsNullOrEmpty(auto.Model))
                {
                    return (auto.Year + " " + auto.Make.ToUpper() + " " + auto.Model.ToUpper());
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetQRYearMakeModel Method: " + ex.Message, LogFileName);
            }
            return "";

        }

        /// <summary>
        /// Builds the same "YEAR MAKE MODEL" shape from a grid row's first three cells, uppercasing
        /// make and model. A row with fewer than three cells throws inside the try, is logged, and
        /// gives "".
        /// </summary>
        private string GetYearMakeModel(IWebElement tr)
        {
            try
            {
                ReadOnlyCollection<IWebElement> tds = tr.FindElements(By.TagName("td"));
                if (!String.IsNullOrEmpty(tds[0].Text) && !String.IsNullOrEmpty(tds[1].Text)
                    && !String.IsNullOrEmpty(tds[2].Text))
                {
                    return (tds[0].Text + " " + tds[1].Text.ToUpper() + " " + tds[2].Text.ToUpper());
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetYearMakeModel Method: " + ex.Message, LogFileName);
            }
            return "";

        }

        /// <summary>
        /// Chooses the option whose visible text equals the given text in the first select inside
        /// the cell. The false argument turns off partial matching. A missing select or option is
        /// logged and not rethrown, so the grid loops go on to the next row.
        /// </summary>
        private void SelectOption(IWebElement td, string option)
        {
            try
            {
                IWebElement select = td.FindElements(By.TagName("select"))[0];
                SelectElement selectBox = new SelectElement(select);
                selectBox.SelectByText(option, false);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in SelectOption Method: " + ex.Message, LogFileName);
            }

        }
        #endregion
    }



}
