using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.IO;

using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_BristolWest_Auto : WebSiteAutoCarrier
    {
        #region Constant/Ignore Warning
#pragma warning disable 0618
        #endregion

        #region Methods
        /// <summary>
        /// Reads the premium and term shown on the quote page, saves them once per distinct nonzero
        /// price, then blocks until the premium span disappears, quoting moves on or is cancelled,
        /// or the price changes. Always returns an empty string unless the exit link reports no
        /// page.
        /// </summary>
        private string PremiumPageAL()
        {
            //Update the message on the infobox
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            //Get the Prices
            var price = CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetText("ctl00_cphBWIQuote_lblTotalPremium").Trim()); //Quote Price - Current Term
            // Term is reduced to digits only, so a selection such as "6 Months" is stored as "6".
            var term = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ctl00_cphBWIQuote_cmbTerm"));

            //Does Quote have a price yet
            if (price != "0" && price != _lastQuotedPrice)
            {
                //Update the last quoted price
                _lastQuotedPrice = price;

                //Update the message on the infobox
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                //Save the Quote Values
                AQ.PolicyId = "";
                // PolicyId is cleared before saving because this page yields a price but no policy
                // number.
                AQ.Term = term;
                // The stored premium is the digits-and-decimal form of the span text, so
                // "$1,234.56" is saved as "1234.56".
                AQ.PremiumText = _lastQuotedPrice;

                //If in HandsFree Mode, then you save and exit the quote
                if (handsFree)
                {
                    //Save the Quote
                    CreateQuote();

                    //Update the message on the infobox
                    infoBox.Update(browser.SafehWnd(), "Quote Completed.  Clicked Save and Exit", LogFileName);

                    //Exit the quote
                    if (browser.LinkByIdClick("ctl00_btnExit", "Highlight", "NoRegEx", "NoWait") == "NoPage")
                        return "Closed Unexpectedly";

                    //Click any weird messages
                    CF.WaitUsingTicks(1);
                    // The short wait gives any dialog raised by the exit click time to appear
                    // before it is dismissed.
                    browser.CloseDialogNoTitle();
                }
                else
                {
                    //Update the message on the infobox
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    // In manual mode the quote is still saved, but the agent edits the description
                    // and adds the entry, so the site is left open rather than exited.
                    CreateQuote();

                    //Update the message on the infobox
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }
            //Wait until all quote methods are complete
            while (browser.SpanByIdExists("ctl00_cphBWIQuote_lblTotalPremium") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                //Wait one second
                CF.WaitUsingTicks(1);

                //Get the Prices
                var currentPrice = "";
                // Polling the same span as above means a recalculated premium ends the wait, and
                // the caller can run this method again to save the new price.
                currentPrice = CF.GetNumbersAndDecimalOnly(browser.SpanByIdGetText("ctl00_cphBWIQuote_lblTotalPremium").Trim());

                //Check for price change
                if (currentPrice != _lastQuotedPrice && currentPrice != "0")
                    break;
            }

            //return an empty string if completed bound policy with no issues
            return "";
        }

        /// <summary>
        /// Returns the value of the VIN box for the given vehicle row, or an empty string when the
        /// box is absent or reading it throws. The success log assumes a match but never compares
        /// the two VINs.
        /// </summary>
        private string GetSiteVin(int index, string autoVin)
        {
            var siteVin = "";

            if (browser.TextBoxByIdExists($"vin{index}"))
            {
                try
                {
                    siteVin = browser.TextBoxByIdGetValue($"vin{index}");
                    Logging.writeLog($"Site VIN ID: vin{index} field VALUE: {siteVin} MATCHES auto VIN: {autoVin}", LogFileName);
                }
                catch (Exception ex)
                {
                    Logging.writeLog($"The auto VIN: {autoVin} did not match the VIN FIELD ID: vin{index} - ERROR: {ex.Message}", LogFileName);
                }

                return siteVin;
            }
            else
                return siteVin;
        }

        /// <summary>
        /// Collects VINs in autosList order, keeping nulls and duplicates as they are.
        /// </summary>
        private List<string> GetAutoListVins()
        {
            var autoVins = new List<string>();

            foreach(var auto in autosList)
            {
                autoVins.Add(auto.VIN);
            }

            return autoVins;
        }
        
        /// <summary>
        /// Keeps only the VIN keys. Their order follows the dictionary enumeration, not the stored
        /// page indexes.
        /// </summary>
        private List<string> ExistingVehicleVinsToList(Dictionary<string, int> existingVehicles)
        {
            var existingVehiclesList = new List<string>();

            foreach(var kvp in existingVehicles)
            {
                existingVehiclesList.Add(kvp.Key);
            }

            return existingVehiclesList;
        }

        /// <summary>
        /// With no arguments, fills every vehicle row by list index and records each VIN's row in
        /// enteredVehicles. With a missing VIN and a positive row index, adds one new row at that
        /// index for the matching auto only.
        /// </summary>
        private void LoopThroughVehiclePageIndexes(string missingVehicleVin = "", int lastExistingVehicleIndex = 0)
        {
            for (int i = 0; i < autosList.Count; i++)
            {
                // The first mode applies only when both arguments keep their defaults. A positive
                // index without a VIN, or a VIN with index 0, fills nothing.
                if(lastExistingVehicleIndex == 0 && string.IsNullOrWhiteSpace(missingVehicleVin))
                {
                    // Row i on the page is assumed to belong to autosList[i].
                    SetVehiclePageInformation(i, autosList[i]); //set vehicle data
                    if (enteredVehicles != null && !enteredVehicles.ContainsKey(autosList[i].VIN))
                    {
                        // The first index recorded for a VIN is kept, so duplicate VINs map to
                        // their earliest row.
                        enteredVehicles.Add(autosList[i].VIN, i);
                    }
                }

                if (lastExistingVehicleIndex > 0 && !string.IsNullOrWhiteSpace(missingVehicleVin))
                {
                    if (missingVehicleVin == autosList[i].VIN)
                    {
                        // A new row must exist before its vin{n} fields can be filled.
                        ClickAddNewVehicleButton();
                        SetVehiclePageInformation(lastExistingVehicleIndex, autosList[i]); //set vehicle data
                        if(enteredVehicles != null && !enteredVehicles.ContainsKey(autosList[i].VIN))
                        {
                            enteredVehicles.Add(missingVehicleVin, lastExistingVehicleIndex);
                        }
                        continue; //lets go to the next VIN to check if it exists in the BelmeRo Vehicles page...
                    }
                }
                else
                {
                    // i never equals autosList.Count inside this loop, so only the second branch
                    // can add a row. It adds the second row while on the first vehicle, when more
                    // than one auto is listed and vin1 is not visible yet.
                    if (i == autosList.Count && i != autosList.Count - 1) //if we doing index 2 vehicle
                        ClickAddNewVehicleButton(); //add new vehicle to vehicles
                    else if(i == 0 && autosList.Count > 1 && !browser.TextBoxByIdIsVisible("vin1"))
                        ClickAddNewVehicleButton(); //add new vehicle to vehicles
                }
            }
        }

        /// <summary>
        /// Sets an action, and where needed an explanation and listed driver, for each possible
        /// driver the carrier shows under "driver-name". It matches each one against the quote's
        /// drivers by name plus license, then by date of birth plus license, then by the combined
        /// DOB and license string. The method does nothing unless the browser is AutomateChrome.
        /// </summary>
        private void SetPotentialDriverFields(int numberOfTimesThrough)
        {
            //Update the Infobox
            infoBox.Update(browser.SafehWnd(), "Setting Possible Drivers", LogFileName);

            //Cast the Browser to a Chrome Class
            AutomateChrome chrome = browser as AutomateChrome;
            
            if(chrome != null)
            {
                IWebElement element = null;
                // Not read below.
                var lastDriverIndex = driversList.Count - 1;
                var possibleDriverFullName = ""; //name on possible driver line
                var possibleDriversFirstName = "";
                var isMatch = false; //used to see if we get a match when going through club driver list
                // These defaults carry over from one possible driver to the next, because they are
                // only reset when a branch assigns them.
                var addOrExclusion = "Do Not Add"; //defaults to action as 'Do Not Add'
                var dispositionOption = "Unknown Person - Not in Household"; //defaults to disposition as 'Unknown Person - Not in Household'
                // Names the quote driver chosen in the listed-driver dropdown when the disposition
                // is "Driver Already Listed".
                var driverAlreadyListedName = ""; //if the driver has been added, then we need to set the action equal to Do Not Add, then set the disposition equal to 'Driver Already Listed' and for the dropdown we will set the driver to this existing...
                var firstName = "";
                var lastName = "";
                var driverName = "";
                var club2 = "";
                var club1 = "";
                var listedDriverName = "";
                var rated = "";
                var possibleDriversDOB = ""; //date of birth on possible driver line
                var possibleDriversLicenseNumber = "";

                // Entries take the form "DOB*License", with the same separator that club2 is
                // normalised to, so the strings can be compared directly.
                List<string> driversListOfDOB = new List<string>();

                #region Set a list of drivers and license numbers

                //Lets get any other unreported drivers from info on Club Drivers
                var listOfDrivers = chrome._driver.FindElements(By.ClassName("driver-name"));
                // Drivers whose license decrypts to null or empty are left out, so they can never
                // match by the combined string.
                for (int i = 0; i < driversList.Count; i++)
                {
                    //Get decrypted data
                    var currentDriversLicense = Encryption.DecryptIt(driversList[i].LicenseNumber); //Get license number
                    // An empty license would appear in every club2 string, so it is skipped here.
                    if (!string.IsNullOrEmpty(currentDriversLicense))
                    {
                        // A date of birth of "01/02/1990" with license "X123" becomes
                        // "01/02/1990*X123".
                        driversListOfDOB.Add(driversList[i].DateOfBirth + "*" + currentDriversLicense);
                    }
                }
                #endregion

                //Now lets loop through the BelmeRo driver list, trying to match them up with driver club list info possible additional drivers not put on the quote as regular drivers...
                Logging.writeLog($"Searching for missing possible additional drivers in BelmeRo", LogFileName);
                // The index i is also the suffix of that row's action{i} and related controls, so
                // the page order of "driver-name" elements must match the order of those controls.
                for (int i = 0; i < listOfDrivers.Count; i++)
                {
                    chrome.HighlightElement(listOfDrivers[i]); //highlight

                    // The sibling right after the name element holds the DOB and license text for
                    // this possible driver.
                    var narrowDriverPossibleName = chrome.NextSibling(listOfDrivers[i], 1, ""); //this represents a club driver's information with name
                    var club2z = (narrowDriverPossibleName);

                    //Get Possible Drivers DOB and DL number
                    club2 = (club2z).Text.ToString().Replace(driverName + "\r\n", "").Replace("FL ", "").Replace("- ", "").Replace("| ", "*").Replace(" ", "").Trim(); //club2 is now in the format of: MM/DD/YYYY*DL
                    // The name is read after club2 is built, so it does not feed into this row's
                    // cleanup.
                    driverName = listOfDrivers[i].Text.ToString(); //get the driver's last name
                    club1 = ((narrowDriverPossibleName)).Text.ToString();//this represents a club driver's information with DOB and license number...

                    //Get Just Possible Drivers DOB
                    if ((narrowDriverPossibleName.FindElements(By.TagName("span"))).Count > 0)
                    {
                        // Only the first span is used. Its text is read but not used afterwards,
                        // while its parent's text provides the DOB and license.
                        var driversDOBOnlyElement = (narrowDriverPossibleName.FindElements(By.TagName("span")))[0];
                        var driversDOBshortText = driversDOBOnlyElement.Text.ToString();

                        // The parent text is expected to read like "DOB | License". It is split on
                        // the "*" that replaces the "|".
                        var parentElement = chrome.Parent(driversDOBOnlyElement, 1, "*");
                        var dobAndLicenseNumberSplit = parentElement.Text.ToString().Replace("|", "*").Trim().Split('*');

                        // When no span is found, these keep the previous row's values.
                        possibleDriversDOB = dobAndLicenseNumberSplit[0].Trim();
                        // Throws IndexOutOfRange when the parent text has no "|". Nothing in this
                        // method catches that.
                        possibleDriversLicenseNumber = dobAndLicenseNumberSplit[1].Trim();
                    }

                    //If not found, look through the BelmeRo driver list and see if we can set the action based upon the data found by OUR OWN DRIVER LIST...
                    if (!isMatch)
                    {
                        // The first pass matches on first name, last name and license together.
                        // Name checks are substring checks on the upper-cased card text.
                        for (int j = 0; j < driversList.Count; j++)
                        {
                            // The loop variables stay set after it ends. Later branches read
                            // firstName, lastName, driverName and listedDriverName from the last
                            // quote driver tried, not necessarily the matched one.
                            firstName = driversList[j].NameFirst.ToUpper();
                            lastName = driversList[j].NameLast.ToUpper(); //get the driver's last name
                            // Uses two spaces between first and last name. This form is passed to
                            // SetPossibleListedDriver.
                            listedDriverName = driversList[j].NameFirst.Trim().ToUpper() + "  " + driversList[j].NameLast.Trim().ToUpper();
                            driverName = driversList[j].NameFirst.Trim().ToUpper() + " " + driversList[j].NameLast.Trim().ToUpper();
                            // Neither XPath is used below.
                            var driverLastNameRegex = XPathBuilder.Create(listedDriverName, LogFileName, "h4", "text()", 0, true, false);
                            var driverNameFirstAndLastNameRegex = XPathBuilder.Create(driverName, LogFileName, "h4", "text()", 0, true, false);
                            
                            rated = driversList[j].RatedDriver; //determines if rated or not
                            var DLNumber = Encryption.DecryptIt(driversList[j].LicenseNumber); //this gets the drivers DL number from our AQ array of drivers
                            // A failure for one quote driver is logged and the loop moves on to
                            // the next one.
                            try
                            {
                                Logging.writeLog($"Searching for driver by full name: {driverName}", LogFileName);
                                // This is a substring test, so "AL" matches inside "ALAN" or
                                // "HALL".
                                if (listOfDrivers[i].Text.ToUpper().Contains(firstName))
                                {
                                    if (listOfDrivers[i].Text.ToUpper().Contains(lastName))
                                    {
                                        //there is a driver match, make sure the license number matches too
                                        if (club2.Contains(DLNumber))
                                        {
                                            Logging.writeLog($"Found a Driver match by full name: {driverName}", LogFileName);

                                            element = listOfDrivers[i];
                                            addOrExclusion = "Do Not Add"; //the DL number matches this driver, DO NOT ADD cause already provided info in quote
                                            // Setting the action once and then reading it back
                                            // shows whether "Do Not Add" took effect. If the
                                            // dropdown still shows "Please Select", the row is set
                                            // to "Add as Rated Driver" instead.
                                            SetPossibleDriverOption(i, addOrExclusion);

                                            if (GetComboBoxValue($"action{i}") == "Please Select")
                                            {
                                                addOrExclusion = "Add as Rated Driver"; //set to 'Add as Rated Driver'
                                                SetPossibleDriverOption(i, addOrExclusion);
                                            }

                                            //determine if unknown driver, or already added
                                            var optionText = GetComboBoxValue($"action{i}");
                                            if (optionText == "Do Not Add")
                                            {
                                                //we need to see if this name is somewhere in the driver's list 
                                                dispositionOption = "Driver Already Listed";
                                                driverAlreadyListedName = driverName;
                                            }

                                            //is match'T'
                                            isMatch = true;
                                            // Stops at the first quote driver that matches, which
                                            // keeps the loop variables pointing at that driver.
                                            break;
                                        }
                                    }
                                }


                            }
                            catch (Exception ex)
                            {
                                Logging.writeLog($"Error in SetPotentialDriverFields Method: {ex.Message}", LogFileName);
                            }
                        }
                    }

                    //IF IT WAS NOT FOUND BY FIRST AND LAST NAME, LOOK FOR IT AS AN 'EXCLUSION DRIVER' BASED UPON THE DRIVERS DOB
                    if (!isMatch)
                    {
                        // The second pass tries to match on date of birth plus license, for names
                        // spelled differently.
                        for (int j = 0; j < driversList.Count; j++)
                        {
                            var aqDriverDOB = (driversList[j].DateOfBirth ?? "").Trim();
                            var aqDriverLastName = driversList[j].NameLast.Trim();
                            var aqDriverFirstName = driversList[j].NameFirst.Trim();
                            var aqDriverDL = Encryption.DecryptIt(driversList[j].LicenseNumber); //this gets the drivers DL number from our AQ array of drivers

                            if(!string.IsNullOrEmpty(possibleDriversDOB) && !string.IsNullOrEmpty(aqDriverDOB))
                            {
                                if (possibleDriversDOB.Trim().Equals(aqDriverDOB))
                                {
                                    //driver matched by DOB, but was not matched by first and last name...make sure license number maches, then can assume drivers name spelled wrong
                                    if (club2.Contains(aqDriverDL))
                                    {
                                        addOrExclusion = "Do Not Add"; //driver already on the quote, set to 'Do Not Add'
                                        dispositionOption = "Driver Already Listed";
                                        driverAlreadyListedName = driverName;
                                    }
                                }
                            }

                            // possibleDriversFirstName is only ever the empty string, so this
                            // block never runs.
                            if (element != null && !string.IsNullOrWhiteSpace(possibleDriversFirstName))
                            {
                                possibleDriverFullName = element.Text.Trim().ToUpper();
                                if (possibleDriverFullName.Contains(lastName) && possibleDriverFullName.Contains(firstName) || possibleDriversFirstName == aqDriverDOB)
                                {
                                    Logging.writeLog("Driver " + possibleDriverFullName + " is a match using Date Of Birth of " + aqDriverDOB, LogFileName);
                                    infoBox.Update(browser.SafehWnd(), $"Found a match! Setting Possible Additional Driver fields for " + possibleDriverFullName, LogFileName);

                                    //is match'T'
                                    isMatch = true;
                                    addOrExclusion = "Add as Rated Driver"; //set to 'Add as Rated Driver'
                                }
                            }
                        }
                    }

                    //IF NO MATCHED USING FIRST AND LAST NAME OR DOB, LOOK FOR IT USING LAST NAME AND THE DRIVERS LICENSE NUMBER
                    if (!isMatch)
                    {
                        // The third pass compares the whole club2 string with each stored value.
                        for (int j = 0; j < driversListOfDOBLicenseNumber.Count; j++)
                        {
                            if (driversListOfDOBLicenseNumber[j].ToString().Equals(club2))
                            {
                                isMatch = true;
                                // On the first row, "Do Not Add" is tried first. If the dropdown
                                // ignores it, the row falls back to "Add as Excluded Driver".
                                if (i == 0)
                                {
                                    addOrExclusion = "Do Not Add"; //set to 'Do Not Add'
                                    SetPossibleDriverOption(i, addOrExclusion);

                                    if (GetComboBoxValue($"action{i}") == "Please Select")
                                    {
                                        addOrExclusion = "Add as Excluded Driver"; //no matching driver, set to Add as Excluded Driver and include name of driver in the text field
                                        SetPossibleDriverOption(i, addOrExclusion);
                                    }

                                    //determine if unknown driver, or already added
                                    var optionText = GetComboBoxValue($"action{i}");
                                    if (optionText == "Do Not Add")
                                    {
                                        dispositionOption = "Driver Already Listed";
                                        driverAlreadyListedName = driverName;
                                    }
                                }
                                else if (i > 0)
                                {
                                    dispositionOption = "Driver Already Listed";
                                    SetPossibleDriverOption(i, addOrExclusion);
                                    driverAlreadyListedName = driverName;
                                    SetPossibleListedDriver(i, driverAlreadyListedName);
                                }
                                break; //break out of the for loop, a match has been found already...
                            }
                        }

                        //IF STILL NO MATCH
                        if (!isMatch)
                        {
                            // The first row goes through the same try-then-read-back sequence as
                            // in the other passes.
                            if (i == 0) //if first additional driver index and still no match, need to set to 'Do Not Add'
                            {
                                addOrExclusion = "Do Not Add"; //no matching driver, set to 'Do Not Add'
                                SetPossibleDriverOption(i, addOrExclusion);

                                if (GetComboBoxValue($"action{i}") == "Please Select")
                                {
                                    addOrExclusion = "Add as Excluded Driver"; //no matching driver, set to Add as Excluded Driver and include name of driver in the text field
                                    SetPossibleDriverOption(i, addOrExclusion);
                                }

                                //determine if unknown driver, or already added
                                var optionText = GetComboBoxValue($"action{i}");
                                if (optionText == "Do Not Add")
                                {
                                    dispositionOption = "Unknown Person - Not in Household";
                                    driverAlreadyListedName = driverName;
                                }
                                isMatch = true;
                            }
                            else if (i > 0) //subsequent possible additional drivers index and still no match found
                            {
                                isMatch = true;
                                addOrExclusion = "Do Not Add"; //no matching driver, set to 'Do Not Add'
                                dispositionOption = "Unknown Person - Not in Household"; //set disposition/explanation to reason 'Unknow Person - Not in Household'
                            }
                        }
                    }

                    //UPDATE POSSIBLE DRIVERS BASED UPON RESULTS OF MATCHING
                    if (isMatch)
                    {
                        // Actions are applied only while the first row's action control is
                        // visible. When it is hidden, no row is updated.
                        if (IsComboBoxDisplayed("action0"))
                        {
                            SetPossibleDriverOption(i, addOrExclusion); //set the option
                            // Resetting isMatch here is the only reset, so a row that is skipped
                            // because action0 is hidden leaves isMatch true for the next row.
                            isMatch = false; //set back to false...stops any subsequent drivers found already on quote as a regular driver from activating code...
                            if (addOrExclusion == "Add as Rated Driver" && !string.IsNullOrEmpty(rated))
                            {
                                // Only quote drivers with a non-empty RatedDriver value get a
                                // listed driver. The name uses the two-space form.
                                SetPossibleListedDriver(i, listedDriverName); //set the listed driver to the matching driver name
                            }
                            //set disposition/explanation option...
                            else if (addOrExclusion == "Do Not Add" && dispositionOption == "Unknown Person - Not in Household")
                            {
                                Logging.writeLog($"There are no matching drivers, setting the additional driver to action of 'Do Not Add' with an explanation of 'Unknown Person - Not in Household'", LogFileName);
                                infoBox.Update(browser.SafehWnd(), $"The additional driver did not exist in BelmeRo, setting as Do Not Add", LogFileName);

                                SetPossibleDriverExplanationOption(i, dispositionOption); //set explanation to  'Unknown Person - Not in Household'
                            }
                            else if (dispositionOption == "Driver Already Listed" && !string.IsNullOrEmpty(driverAlreadyListedName))
                            {
                                Logging.writeLog($"Driver has already been added, setting action of 'Do Not Add' with an explanation of 'Driver Already Listed'", LogFileName);

                                infoBox.Update(browser.SafehWnd(), $"Set additional driver to action of 'Do Not Add' with an explanation of 'Driver Already Listed'", LogFileName);

                                SetPossibleDriverExplanationOption(i, dispositionOption); //set explanation to 'Driver Already Listed'
                                SetPossibleListedDriver(i, driverAlreadyListedName); //set the driver to driver that matches the possible driver...
                            }
                        }
                    }
                    else if (!isMatch)
                    {
                        SetPossibleDriverOption(i, addOrExclusion); //set the option (check radio or select dropdown depending on what we have...'

                        if(addOrExclusion == "Add as Excluded Driver")
                        {
                            Logging.writeLog($"There are no matching drivers, setting the additional driver to action of 'Do Not Add' with an explanation of 'Unknown Person - Not in Household'", LogFileName);
                            infoBox.Update(browser.SafehWnd(), $"Set additional driver to action of 'Add as Excluded Driver'.", LogFileName);
                        }
                        else if (dispositionOption == "Driver Already Listed" && !string.IsNullOrEmpty(driverAlreadyListedName))
                        {
                            Logging.writeLog($"Driver has already been added, setting action of 'Do Not Add' with an explanation of 'Driver Already Listed'", LogFileName);

                            infoBox.Update(browser.SafehWnd(), $"Set additional driver to action of 'Do Not Add' with an explanation of 'Driver Already Listed'", LogFileName);

                            SetPossibleDriverExplanationOption(i, dispositionOption); //set explanation to 'Driver Already Listed'
                            SetPossibleListedDriver(i, driverAlreadyListedName); //set the driver to driver that matches the possible driver...
                        }
                        else if(addOrExclusion == "Do Not Add" && dispositionOption == "Unknown Person - Not in Household")
                        {
                            Logging.writeLog($"There are no matching drivers, setting the additional driver to action of 'Do Not Add' with an explanation of 'Unknown Person - Not in Household'", LogFileName);
                            infoBox.Update(browser.SafehWnd(), $"The additional driver did not exist in BelmeRo, setting as Do Not Add", LogFileName);

                            SetPossibleDriverExplanationOption(i, dispositionOption); //set explanation to  'Unknown Person - Not in Household'
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Fills the vehicle row at the given page index. Text boxes are filled only when they are
        /// empty on the page, and coverage dropdowns only while they show "No Coverage", so values
        /// already on the page are kept.
        /// </summary>
        private void SetVehiclePageInformation(int index, Auto auto)
        {
            infoBox.Update(browser.SafehWnd(), $"Setting values for {auto.Year} {auto.Make} {auto.Model} for Vehicle Number: {index}", LogFileName);

            // Entering the VIN can fill year, make, model and body from the site, so it comes
            // first, followed by a wait for the spinner.
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue($"vin{index}")) && !string.IsNullOrWhiteSpace(auto.VIN))
            {
                if (browser is AutomateChrome)
                {
                    //Wait for the VIN field to become clickable
                    AutomateChrome chrome = (AutomateChrome)browser;
                    try
                    {
                        WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(4.0));
                        // If the field does not become clickable within 4 seconds, the timeout is
                        // swallowed and the VIN is typed anyway.
                        wait.Until(ExpectedConditions.ElementToBeClickable(By.Id($"vin{index}")));
                    }
                    catch { }
                }

                infoBox.Update(browser.SafehWnd(), "Setting VIN", LogFileName);
                browser.TextBoxByIdSetValue($"vin{index}", auto.VIN.Trim(), "Highlight", "NoRegEx");
                WaitForSpinner(10);
            }

            // auto.Year.ToString() is never blank for a numeric year, so only the page value
            // decides this step.
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue($"year{index}")) && !string.IsNullOrWhiteSpace(auto.Year.ToString()))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Year", LogFileName);
                browser.TextBoxByIdSetValue($"year{index}", auto.Year.ToString().Trim(), "Highlight", "NoRegEx");
            }
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue($"make{index}")) && !string.IsNullOrWhiteSpace(auto.Make))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                browser.TextBoxByIdSetValue($"make{index}", auto.Make.Trim(), "Highlight", "NoRegEx");
            }
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue($"model{index}")) && !string.IsNullOrWhiteSpace(auto.Model))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                browser.TextBoxByIdSetValue($"model{index}", auto.Model.Trim(), "Highlight", "NoRegEx");
            }
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue($"bodyType{index}")) && !string.IsNullOrWhiteSpace(auto.BodyStyle))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Body Type", LogFileName);
                browser.TextBoxByIdSetValue($"bodyType{index}", auto.BodyStyle.Trim(), "Highlight", "NoRegEx");
            }

            // A null value means the dropdown was not found. Any other value is overwritten,
            // including one chosen by the site.
            var useType = GetComboBoxValue($"use{index}");
            if (useType != null && !string.IsNullOrWhiteSpace(auto.UseType))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Use Type", LogFileName);
                var useTypeOption = GetAutoUseType(auto.UseType, auto.RideShare); //there are some specific options with:  1. Rideshare, 2. Personal Car, 3. Special Equipment
                SetComboBoxValueById($"use{index}", useTypeOption);
            }

            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue($"odometer{index}")) && !string.IsNullOrWhiteSpace(auto.OdometerReading))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Odometer", LogFileName);
                browser.TextBoxByIdSetValue($"odometer{index}", auto.OdometerReading.Trim(), "Highlight", "NoRegEx");
            }
            
            var comprehensiveInit = GetComboBoxValue($"OTC{index}");
            if (comprehensiveInit != null && comprehensiveInit.Contains("No Coverage"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Comprehensive Coverage", LogFileName);
                // Throws when auto.Comprehensive is null. The same applies to Collision and Towing
                // below.
                var comprehensiveOption = GetAutoComprehensiveCoverage(auto.Comprehensive.Trim()); //result as ex: "Comprehensive $50"
                SetComboBoxValueById($"OTC{index}", comprehensiveOption);
            }

            var collisionInit = GetComboBoxValue($"COL{index}");
            if (collisionInit != null && collisionInit.Contains("No Coverage"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Collision Coverage", LogFileName);
                var collisionOption = GetAutoCollisionCoverage(auto.Collision.Trim());
                SetComboBoxValueById($"COL{index}", collisionOption);
            }

            var extraExpensesInit = GetComboBoxValue($"EXTR{index}");
            if (extraExpensesInit != null && extraExpensesInit.Contains("No Coverage"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Rental Coverage", LogFileName);
                var rentalOption = GetAutoRentalCoverage(auto.Rental);
                SetComboBoxValueById($"EXTR{index}", rentalOption);
            }
            
            // The helper returns a radio button id for this row. The button is clicked only when
            // it is visible.
            var ownershipStatus = GetAutoOwnershipStatus(auto.OwnershipStatus, index);
            if (IsMatRadioButtonVisibleById(ownershipStatus))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Loan/Lease", LogFileName);
                ClickMatRadioButtonById(ownershipStatus);
            }
            
            var towing = GetAutoTowing(auto.Towing.Trim(), index);
            if (IsMatRadioButtonVisibleById(towing))
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Towing", LogFileName);
                ClickMatRadioButtonById(towing);
            }

            // Anti-theft is always set whenever the dropdown exists, even if it already has a
            // value.
            var antitheft = GetComboBoxValue($"antiTheftCode{index}");
            if (antitheft != null)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Anti Theft", LogFileName);
                var antitheftOption = GetAntiTheft(auto.AntiTheft); //result as ex: "ANTI-THEFT DEVICE"
                SetComboBoxValueById($"antiTheftCode{index}", antitheftOption);
            }

            // The garage address comes from the auto together with the client and host.
            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue($"garageZipCode{index}")))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Garage Zip", LogFileName);

                var zipCode = AutoExtension.GetGarageAddress(auto, client, ho).Zip;
                browser.TextBoxByIdSetValue($"garageZipCode{index}", zipCode, "Highlight", "NoRegEx");
            }
        }

        /// <summary>
        /// Changes the agency's quoting state using the header menu. It opens the state menu,
        /// hovers over the entry for the given state, and clicks the first sibling that is
        /// non-empty and different. Any lookup failure is logged and leaves the current state as it
        /// is.
        /// </summary>
        private void SetDifferentQuotingState(string state)
        {
            //Cast the Browser to a Chrome Class
            AutomateChrome chrome = browser as AutomateChrome;

            //Check the Cast
            if (chrome != null)
            {
                //STRING VALUE FOR ELEMENT BASED UPON ID ENTERED
                IWebElement headerLine = null;
                // When the "FL (" span is not found, the code searches for the target state's span
                // only. It does not click that span, so nothing is switched on that path.
                IWebElement stateElement = null;

                //Not normal state locations specified...
                string headerLineID = "BWHeader1_BWPMenu";

                //Getting the Agency Element
                try
                {
                    Logging.writeLog($"Looking for the HEADER ELEMENT by ID: {headerLineID}", LogFileName);
                    headerLine = chrome._driver.FindElement(By.Id(headerLineID));
                }
                catch (Exception e)
                {
                    Logging.writeLog($"Error locating HEADER ELEMENT, defaulting to original state. Exception: {e.Message}", LogFileName);
                    // Returns early, because without the header neither search below can run.
                    return;
                }

                //Getting element to click to show other states options
                if (headerLine != null)
                {
                    //Set the XPATH
                    string stateXPath = XPathBuilder.Create("FL (", LogFileName, "span", "text()", 0, true, false);
                    // Matches a span whose text contains "FL (". A string built with these same
                    // parameters elsewhere is treated as a contains-style match.
                    Logging.writeLog($"Attempting to FIND an ELEMENT with the XPATH: {stateXPath}", LogFileName);

                    try
                    {
                        stateElement = headerLine.FindElement(By.XPath(stateXPath));
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog($"Error locating STATE ELEMENT: {e.Message}", LogFileName);
                    }
                }

                //Did we locate the state element
                if (stateElement == null)
                {
                    //Set the XPATH
                    string stateXPath = XPathBuilder.Create($"{state} (", LogFileName, "span", "text()", 0, true, false);
                    // This search is reached when the header was found but "FL (" was not.
                    Logging.writeLog($"Attempting to FIND an ELEMENT with the XPATH: {stateXPath}", LogFileName);

                    try
                    {
                        // Finding the element here has no further effect, because the switch
                        // happens only in the else branch below.
                        stateElement = headerLine.FindElement(By.XPath(stateXPath));
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog($"Error locating STATE ELEMENT, defaulting to original state. Exception: {e.Message}", LogFileName);
                        return;
                    }
                }
                else
                {
                    //Click the State
                    stateElement.Click();

                    //Wait the Page
                    CF.WaitUsingTicks(2);

                    //Set the new state
                    string agencyNameXPATH = XPathBuilder.Create($"{state}", LogFileName, "span", "text()", 0, false, false);

                    //Agency Name Element Reference
                    IWebElement agencyName = null;

                    //Getting the Agency Element
                    try
                    {
                        Logging.writeLog($"Attempting to FIND an ELEMENT with the XPATH: {agencyNameXPATH}", LogFileName);
                        // Gives the menu up to 4 seconds to show the state entry after the click.
                        WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(4.0));
                        agencyName = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(agencyNameXPATH)));
                    }
                    catch (Exception e)
                    {
                        Logging.writeLog($"Error locating AGENCY STATE ELEMENT, defaulting to original state. Exception: {e.Message}", LogFileName);
                        return;
                    }

                    //If we found the Agency/State Element
                    if (agencyName != null)
                    {
                        //Hover to the Agency/State Element
                        var actions = new Actions(chrome._driver);
                        // Hovering is needed to expand the submenu whose options are siblings
                        // under the grandparent.
                        actions.MoveToElement(agencyName).Perform();

                        //Wait the Page
                        CF.WaitUsingTicks(2);

                        //Get the Parent
                        IWebElement parent = null;
                        try
                        {
                            Logging.writeLog($"Attempting to FIND the PARENT ELEMENT of: {agencyNameXPATH}", LogFileName);
                            parent = agencyName.FindElement(By.XPath("./.."));
                        }
                        catch (Exception e)
                        {
                            Logging.writeLog($"Error locating PARENT ELEMENT, defaulting to original state. Exception: {e.Message}", LogFileName);
                            return;
                        }

                        //Get the Grand Parent
                        IWebElement grandParent = null;
                        try
                        {
                            Logging.writeLog($"Attempting to FIND the GRANDPARENT ELEMENT of: {agencyNameXPATH}", LogFileName);
                            grandParent = parent.FindElement(By.XPath("./.."));
                        }
                        catch (Exception e)
                        {
                            Logging.writeLog($"Error locating GRANDPARENT ELEMENT, defaulting to original state. Exception: {e.Message}", LogFileName);
                            return;
                        }

                        //Get the children of the GrandParent Element
                        Logging.writeLog($"Attempting to FIND a CHILD ELEMENT from the ELEMENT: {grandParent}", LogFileName);
                        // The loop takes the first child whose text is non-empty and differs from
                        // the state. That means the option picked depends on the order of the
                        // menu, not on a chosen target.
                        var siblings = grandParent.FindElements(By.XPath("./*"));
                        IWebElement siblingOption = null; //default null

                        if (siblings.Count > 0) //If we found the children
                        {
                            foreach (var sibling in siblings) //Loop through the children of the GrandParent element
                            {
                                //Check the Selection to see if it matches the original state passed in
                                if (sibling.Text == $"{state}" || string.IsNullOrWhiteSpace(sibling.Text))
                                    continue;

                                //We have a different state available
                                siblingOption = sibling;
                                break;
                            }
                        }

                        // If every child is blank or equal to the state, nothing is clicked and
                        // the state stays unchanged.
                        if (siblingOption != null)
                        {
                            //Click the state option
                            siblingOption.Click();

                            //Wait and then handle any potential alert messages on the page
                            browser.WaitForComplete();
                        }
                    }
                }
            }
        }
        #endregion
    }
}
