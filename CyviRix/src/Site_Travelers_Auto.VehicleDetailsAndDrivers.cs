/*
 * Fills one vehicle's detail fields and then handles the drivers list on a carrier quoting site,
 * copying values from the client's Auto and Driver records into form controls. Controls are found
 * by label text plus a zero-based slot index, and each looked-up id is stored in the shared
 * controlId field just before it is used. DriversPage first matches drivers already on the site to
 * client drivers by name and birth year, asking the user when only the names agree, and removes
 * named site drivers that are left unmatched. It then updates the matched slots, adds the
 * remaining client drivers into free slots through AddDriver, and waits on the page until the tab
 * changes, handling two known overlays along the way. A browser call that returns "NoPage" ends
 * the current method at once.
 */
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using CyviRix.Automation;
using System;
using System.Linq;
using System.Net.Http;
using System.Reflection.Emit;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : WebSiteAutoCarrier
    {

        /// <summary>
        /// Fills the controls for vehicle number x, counted from zero. Vehicles from index 4 up sit
        /// in a part of the form that has to be scrolled into view with arrow images, and the flags
        /// clickRightArrow and clickLeftArrow carry the scroll state between calls. Each field is
        /// set and then followed by CF.WaitUsingTicks(1) so the page can react. Optional fields are
        /// skipped when the label lookup returns a blank id or the source value is blank.
        /// </summary>
        private void FillVehicleDetails(Auto auto, int x)
        {
            //Need to click the arrow buttons to get the remaining controls to appear in position
            if (x >= 4 && clickRightArrow)
            {
                // Four clicks of the right arrow bring the columns for vehicle index 4 and up into
                // place. Setting clickLeftArrow afterwards lets a later call for an index below 4
                // scroll back.
                infoBox.Update(browser.SafehWnd(), "Clicking right arrow.", LogFileName);

                for (int i = 0; i < 4; i++)
                {
                    browser.ImageBySrcClick("https://plagt.travelers.com/TravelersPIStrategicUIWeb/Content/img/rightBtn.png?c=1472307191", new[] { "Highlight", "NoRegEx" });
                }

                clickLeftArrow = true;
            }

            else if (x < 4 && clickLeftArrow)
            {
                // This is the reverse move: four left-arrow clicks for an index below 4 after the
                // view was moved right. Setting clickRightArrow lets the next high index scroll
                // right again.
                infoBox.Update(browser.SafehWnd(), "Clicking left arrow.", LogFileName);

                for (int i = 0; i < 4; i++)
                {
                    browser.ImageBySrcClick("https://plagt.travelers.com/TravelersPIStrategicUIWeb/Content/img/leftBtn.png?c=1472307191", new[] { "Highlight", "NoRegEx" });
                }

                clickRightArrow = true;
            }

            controlId = GetControlIdForSelectList("*Vehicle Use", x);
            var autoUses = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
            // Vehicle Use is chosen by option value, taken from auto.UseType through
            // GetVehicleUse. ForceChange is added to the usual options only for this list.
            var vehicleUse = GetVehicleUse(auto.UseType);
            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Use", LogFileName);
            if (browser.SelectListByIdSetByValue(controlId, vehicleUse, new[] { "Highlight", "Change", "NoRegEx", "FireJQChg", "ForceChange" }) == "NoPage") return;
            CF.WaitUsingTicks(1);

            // Annual Mileage has no blank check on either the id or the value, so it is written on
            // every call.
            controlId = GetControlIdForTextBox("*Annual Mileage", x);
            infoBox.Update(browser.SafehWnd(), "Setting Annual Mileage", LogFileName);
            if (browser.TextBoxByIdSetValue(controlId, auto.AnnualMileage, new[] { "Highlight", "Change", "NoRegEx", "FireJQChg" }) == "NoPage") return;
            CF.WaitUsingTicks(1);

            // Both odometer fields are touched only when a reading is on file. The reading date is
            // then filled with today's date as two-digit month, two-digit day and four-digit year,
            // separated by slashes.
            if (!string.IsNullOrWhiteSpace(auto.OdometerReading))
            {
                controlId = GetControlIdForTextBox("*Current Odometer Reading", x);
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Current Odometer Reading", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlId, auto.OdometerReading, new[] { "Highlight", "Change", "NoRegEx", "FireJQChg" }) == "NoPage") return;
                    CF.WaitUsingTicks(1);
                }

                controlId = GetControlIdForTextBox("*Odometer Reading Date", x);
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Odometer Reading Date", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlId, DateTime.Today.ToString("MM/dd/yyyy"), new[] { "Highlight", "Change", "NoRegEx", "FireJQChg" }) == "NoPage") return;
                    CF.WaitUsingTicks(1);
                }
            }

            // The purchase radio group is looked up by name, not by id, and clicked by value
            // through JavaScript.
            controlId = GetControlNameForRadioButton("*Purchased New or Used", x);

            if (!string.IsNullOrWhiteSpace(controlId))
            {
                // OriginalOwner true picks the radio whose value is "N", and false picks "U".
                var purchasedNew = auto.OriginalOwner ? "N" : "U";
                infoBox.Update(browser.SafehWnd(), "Setting Purchased new or used", LogFileName);
                if (browser.RadioButtonByNameAndValueClick(controlId, purchasedNew, new[] { "Highlight", "NoRegEx", "UseJavaScript" }) == "NoPage") return;
                CF.WaitUsingTicks(1);
            }

            // Length of Ownership is chosen by its visible selection text, not by option value. It
            // is set only when GetLengthOfOwnership yields text and the data-label lookup finds
            // the list.
            var lengthOfOwnership = GetLengthOfOwnership(auto.LengthOfOwnership);
            controlId = GetSelectListIDByDataLabel("Length of Ownership", x);

            if (!string.IsNullOrWhiteSpace(lengthOfOwnership) && !string.IsNullOrWhiteSpace(controlId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Length Of Ownership", LogFileName);
                if (browser.SelectListByIdSetBySelection(controlId, lengthOfOwnership, new[] { "Highlight", "Change", "NoRegEx", "FireJQChg" }) == "NoPage") return;
                CF.WaitUsingTicks(1);
            }


            var ownershipStatus = GetOwnershipStatus(auto.OwnershipStatus);
            // Ownership Status has no blank check on the id or on the mapped text, so it is
            // attempted on every call.
            controlId = GetControlIdForSelectList("*Ownership Status", x);
            infoBox.Update(browser.SafehWnd(), "Setting Ownership status", LogFileName);
            if (browser.SelectListByIdSetBySelection(controlId, ownershipStatus, new[] { "Highlight", "Change", "NoRegEx", "FireJQChg" }) == "NoPage") return;
            CF.WaitUsingTicks(1);

            //Garage address differs from the primary address
            var GaragingAddress = auto.GetGarageAddress(client, ho);

            // Only the first address line is compared with ho.Address, so a matching street line
            // with a different city or ZIP counts as the same address. When the lines differ,
            // clicking the radio opens the address block that SetGaragingAddress fills next.
            if (GaragingAddress.Line1 != ho.Address)
            {
                controlId = GetControlIdForRadioButton("*Garaged at Different Address", x);
                infoBox.Update(browser.SafehWnd(), "Setting Garage at Different Address", LogFileName);
                if (browser.RadioButtonByIdClick(controlId, new[] { "Highlight", "Change", "NoRegEx", "UseJavaScript" }) == "NoPage") return;
                CF.WaitUsingTicks(1);

                SetGaragingAddress(GaragingAddress);
            }

            // When the Registrant Match group exists, it is always answered with the radio whose
            // value is "1".
            controlId = GetControlNameForRadioButton("*Registrant Match Listed Driver", x);
            

            if (!string.IsNullOrWhiteSpace(controlId))
            {

                infoBox.Update(browser.SafehWnd(), "Setting Registrant Match Listed Driver", LogFileName);
                if (browser.RadioButtonByNameAndValueClick(controlId, "1", new[] { "Highlight", "NoRegEx", "UseJavaScript" }) == "NoPage") return;
                CF.WaitUsingTicks(1);
            }

            // Cost New is written only when its text is longer than three characters. For example,
            // "950" is skipped and "18500" is written.
            if (!string.IsNullOrWhiteSpace(auto.CostNewValue) && auto.CostNewValue.Length > 3)
            {
                controlId = GetControlIdForTextBox("*Cost New", x);
                infoBox.Update(browser.SafehWnd(), "Setting Cost New", LogFileName);
                if (browser.TextBoxByIdSetValue(controlId, auto.CostNewValue, new[] { "Highlight", "Change", "NoRegEx", "FireJQChg" }) == "NoPage") return;
                CF.WaitUsingTicks(1);
            }

        }

        /// <summary>
        /// Fills the garaging address block that opens below the vehicle once "Garaged at
        /// Different Address" is clicked; the newest block is the last one on the page with these
        /// labels. A field that is not found is skipped.
        /// </summary>
        private void SetGaragingAddress(Address garagingAddress)
        {
            // Each field is found with a "last by data label" lookup, which reaches the block that
            // the radio click has just opened.
            controlId = GetLastTextFieldIDByDataLabel("*Address");
            if (!string.IsNullOrWhiteSpace(controlId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Garaging Address", LogFileName);
                if (browser.TextBoxByIdSetValue(controlId, garagingAddress.Line1, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return;
            }

            // The unit field is looked for only when Line2 holds a value.
            if (!string.IsNullOrWhiteSpace(garagingAddress.Line2))
            {
                controlId = GetLastTextFieldIDByDataLabel("Apt #");
                if (!string.IsNullOrWhiteSpace(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Garaging Unit #", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlId, garagingAddress.Line2, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return;
                }
            }

            controlId = GetLastTextFieldIDByDataLabel("*City");
            if (!string.IsNullOrWhiteSpace(controlId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Garaging City", LogFileName);
                if (browser.TextBoxByIdSetValue(controlId, garagingAddress.City, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return;
            }

            controlId = GetLastSelectListIDByDataLabel("*State");
            // The state is skipped when none is on file. Otherwise it is picked by option value in
            // upper case, so "ny" selects "NY".
            if (!string.IsNullOrWhiteSpace(controlId) && !string.IsNullOrWhiteSpace(garagingAddress.State))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Garaging State", LogFileName);
                if (browser.SelectListByIdSetByValue(controlId, garagingAddress.State.ToUpper(), "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return;
            }

            controlId = GetLastTextFieldIDByDataLabel("*ZIP Code");
            if (!string.IsNullOrWhiteSpace(controlId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Garaging Zip", LogFileName);
                if (browser.TextBoxByIdSetValue(controlId, garagingAddress.Zip, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return;
            }
            // There is one wait after all the fields, and a NoPage return earlier in the method
            // skips it.
            CF.WaitUsingTicks(1);
        }
        /// <summary>
        /// Works the drivers page and returns "" when a browser call reports NoPage. It returns
        /// null once the page is left or quoting is cancelled or moved on. The matching and filling
        /// run only while DriversPageVisited is false, and this method leaves that flag false.
        /// </summary>
        string DriversPage()
        {

            infoBox.Update(browser.SafehWnd(), "Drivers Page", LogFileName);

            if (DriversPageVisited == false)
            {
                DriversPageVisited = false;

                // siteDriverIndexList maps each site slot, by its position in the array, to the
                // index of the client driver placed in that slot. A value of -1 marks a free slot.
                // The six entries cap the number of slots handled.
                var siteDriverIndexList = new int[] { -1, -1, -1, -1, -1, -1 };

                // Six is kept when the browser is not AutomateChrome or when the table lookup
                // below throws.
                int numberofDriversOnSite = 6;

                var autChr = browser as AutomateChrome;

                if (autChr != null)
                {
                    try
                    {
                        // The slot count is the number of td cells in the second row of the
                        // container's first table. For example, three cells means three site slots
                        // are scanned.
                        var driverContainer = autChr.FindElementByXPath("//div[@id=\"driverdriversContainer\"]");
                        var driverTable = driverContainer.FindElements(By.XPath(".//table"))[0];
                        var headerTr = driverTable.FindElements(By.XPath(".//tr"))[1];
                        var headerOptionsCount = headerTr.FindElements(By.XPath(".//td")).Count;
                        numberofDriversOnSite = headerOptionsCount;
                        CF.WaitUsingTicks(1);
                    }
                    catch
                    {
                    }
                }

                Driver foundDriver = null;
                int driverControl = -1;
                // This is the first pass over site slots. sitedriveridx indexes
                // siteDriverIndexList and the remove link, while driverControl indexes the form
                // controls. driverControl steps back after a removal because the later drivers
                // move up one position.
                for (int sitedriveridx = 0; sitedriveridx < siteDriverIndexList.Length && sitedriveridx < numberofDriversOnSite; sitedriveridx++)
                {
                    infoBox.Update(browser.SafehWnd(), "Searching for Drivers...", LogFileName);
                    var siteFirstName = "";
                    var siteLastName = "";
                    var siteDoB = "";
                    var siteBirthYear = "";
                    var qrBirthYear = "";

                    var driverFound = false;
                    driverControl++;
                    try
                    {
                        //First Name
                        controlId = GetControlIdForTextBox("*First Name", driverControl);
                        // Both names must be non-blank for a slot to be examined, so an empty slot
                        // is neither matched nor removed.
                        siteFirstName = browser.TextBoxByIdGetValue(controlId);

                        //Last Name
                        controlId = GetControlIdForTextBox("*Last Name", driverControl);
                        siteLastName = browser.TextBoxByIdGetValue(controlId);

                        if (!string.IsNullOrWhiteSpace(siteFirstName) && !string.IsNullOrWhiteSpace(siteLastName))
                        {
                            // In hands-free mode no matching is tried, so driverFound stays false
                            // and a named site driver with a remove link is removed.
                            if (!handsFree)
                            {
                                for (int driverIndex = 0; driverIndex < driversList.Count; driverIndex++)
                                {
                                    // Names are compared after trimming and upper-casing, so " ann
                                    // " on the site matches "Ann" in the record.
                                    if (siteFirstName.Trim().ToUpper() == driversList[driverIndex].NameFirst.Trim().ToUpper() &&
                                        siteLastName.Trim().ToUpper() == driversList[driverIndex].NameLast.Trim().ToUpper())
                                    {

                                        controlId = GetControlIdForTextBox("*Date of Birth", driverControl);
                                        siteDoB = browser.TextBoxByIdGetValue(controlId);

                                        if (!string.IsNullOrWhiteSpace(driversList[driverIndex].DateOfBirth))
                                        {
                                            // The birth year is the third part of a slash-split
                                            // date, so "04/12/1980" gives "1980". Any other shape
                                            // leaves the year blank, which sends the case to the
                                            // user prompt.
                                            var split = driversList[driverIndex].DateOfBirth.Split('/');
                                            if(split.Length == 3)
                                                qrBirthYear = split[2] ;
                                        }

                                        if (!string.IsNullOrWhiteSpace(siteDoB))
                                        {
                                            var split = siteDoB.Split('/');
                                            if (split.Length == 3)
                                                siteBirthYear = split[2];
                                        }


                                        if (!string.IsNullOrWhiteSpace(siteBirthYear) && !string.IsNullOrWhiteSpace(qrBirthYear) && siteBirthYear == qrBirthYear)
                                        {
                                            // A client driver already placed in another slot is
                                            // skipped, so no client driver fills two slots.
                                            if (siteDriverIndexList.Contains(driverIndex))
                                                continue;

                                            siteDriverIndexList[sitedriveridx] = driverIndex;

                                            foundDriver = driversList[driverIndex];

                                            driverFound = true;

                                            break;

                                        }
                                        else
                                        {
                                            if (siteDriverIndexList.Contains(driverIndex))
                                                continue;

                                            // When the names match but a birth year is missing or
                                            // different, the user decides in a modal dialog.
                                            // Answering No moves on to the next client driver with
                                            // the same name.
                                            infoBox.Update(browser.SafehWnd(), "First and Last name for Driver on site match the driver in BelmeRo but DOB Year was not entered or does not match", LogFileName, true);

                                            SetCoordinates();

                                            var messageBox = new FormDialog(xCoordinate, yCoordinate, "Yes", "No", "");

                                            messageBox.Text = "Include Driver";

                                            messageBox.txtmessage.Text = "Driver , " + driversList[driverIndex].NameFirst + " " + driversList[driverIndex].NameLast + ", " +
                                             "on site matches a driver in BelmeRo but DOB Year was not entered or does not match." + Environment.NewLine + Environment.NewLine + "Is this the same Driver?" +
                                             Environment.NewLine + "Birth Year from Site: " + siteBirthYear + Environment.NewLine +
                                             "Birth Year from BelmeRo: " + qrBirthYear;

                                            // The text box and the form each grow by 70 to fit the
                                            // longer message, and the buttons are anchored to the
                                            // bottom so they move down with them.
                                            messageBox.btn1.Anchor = AnchorStyles.Bottom;
                                            messageBox.btn2.Anchor = AnchorStyles.Bottom;
                                            messageBox.txtmessage.Height = messageBox.txtmessage.Height + 70;
                                            messageBox.Height = messageBox.Height + 70;
                                            var answer = messageBox.ShowDialog();

                                            messageBox = null;

                                            if (answer == DialogResult.Yes)
                                            {

                                                    siteDriverIndexList[sitedriveridx] = driverIndex;

                                                    foundDriver = driversList[driverIndex];

                                                    driverFound = true;
                                                    break;
                                                        
                                            }

                                        }
                                    }
                                }
                            }

                            if (!driverFound)
                            {
                                // The remove link id uses the one-based slot number, so slot 0
                                // looks for "remove-Drv1".
                                controlId = string.Format("remove-Drv{0}", sitedriveridx + 1);
                                if (browser.LinkByIdExists(controlId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Removing Driver " + siteFirstName + " " + siteLastName + " from site.  Driver not in BelmeRo.", LogFileName);
                                    if (browser.LinkByIdClick(controlId, new[] { "Highlight" }) == "NoPage") return "";
                                    Logging.writeLog("Removing Driver " + siteFirstName + " " + siteLastName + " from site.  Driver not in BelmeRo.",LogFileName);
                                    // Stepping driverControl back means the next iteration reads
                                    // the same control position, which now holds the driver that
                                    // moved up.
                                    driverControl--;
                                }

                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Updating Driver details for " + siteFirstName + " " + siteLastName, LogFileName);
                                // A matched driver is updated at its current control position,
                                // driverControl.
                                UpdateDriver(foundDriver, driverControl);
                            }

                        }
                    }
                    catch
                    {

                    }

                    // A cancel or next-site request stops the scan, and the second pass checks the
                    // same flags before each driver.
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                    {
                        break;
                    }
                }

                // In this second pass every client driver either updates the slot it was matched
                // to or, when it has none, takes the first free slot and is added there.
                for (int driverIndex = 0; driverIndex < driversList.Count; driverIndex++)
                {
                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                    {
                        break;
                    }

                    try
                    {
                        // mappedSlot is -1 for a client driver that was not matched. A matched
                        // driver reaches x == mappedSlot and is updated there, which is its second
                        // UpdateDriver call. For example, with the list {1, -1, ...}, client
                        // driver 0 is unmapped and goes to slot 1. When all six slots are taken,
                        // an unmapped driver is neither added nor updated.
                        int mappedSlot = Array.IndexOf(siteDriverIndexList, driverIndex);
                        for (int x = 0; x < siteDriverIndexList.Length; x++)
                        {
                            if (x == mappedSlot)
                            {
                                UpdateDriver(driversList[driverIndex], x);
                                break;
                            }
                            else if (mappedSlot == -1 && siteDriverIndexList[x] == -1)
                            {
                                siteDriverIndexList[x] = driverIndex;

                                AddDriver(driversList[driverIndex], x);

                                break;
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }


            // In hands-free mode Continue is clicked here. Otherwise the user is asked to check
            // the entries and click it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("dynamicContinueButton", new[] { "Highlight" }) == "NoPage") return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Driver page complete. Verify Entries and Click Continue", LogFileName, true);


            }
            // Polls once per tick while the active tab reads "DRIVERS", the URL still belongs to
            // the carrier site and neither cancel flag is set. This is how the method waits for
            // Continue to take effect, whoever clicked it.
            while ("DRIVERS" == GetActiveTabText() && browser.GETURL().Contains("travelers") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                CheckForError();

                // The married-driver note is appended to addDesc each time the warning shows, and
                // then the overlay's OK is clicked.
                if (browser.ParaByTextExists("Please verify, married driver but no spouse listed."))
                {
                    addDesc += "Please verify, married driver but no spouse listed.";
                    infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                    if (browser.ButtonByIdClick("overlayButton-oneMarriedDriver-OK", new[] { "Highlight" }) == "NoPage") return "";
                }

                // This branch handles the report-reorder message. When the overlay title is
                // "Insurance Score", the loop below waits until that title changes before going
                // on.
                if (browser.ListItemByTextExists("Please verify the information and reorder the report", new[] { "UseRegEx" }))
                {
                    var idoverlay = browser.ElementbyTagAndIdGetText("h4", "overlayTitle");
                    if (idoverlay == "Insurance Score")
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Insurance Score No Hit, clicked Continue", LogFileName);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Insurance Score No Hit, click Continue", LogFileName, true);
                        }
                        // This wait is the same in both modes, since hands-free mode only logs
                        // here and clicks nothing.
                        while ("Insurance Score" == (browser.ElementbyTagAndIdGetText("h4", "overlayTitle")) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                        {
                            CF.WaitUsingTicks(1);
                        }
                    }
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Insurance Score No Hit, clicked Continue again", LogFileName);
                        // In hands-free mode the overlay's Continue is clicked once the title has
                        // changed.
                        if (browser.ButtonByIdClick("overlayButton-insuranceScoreOverlay-dynamicContinue", new[] { "Highlight" }) == "NoPage") return "";
                        CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Driver page complete. Verify Entries and Click Continue", LogFileName, true);
                    }
                    // Waits until the reorder message is gone before the outer loop checks the tab
                    // again.
                    while (browser.ListItemByTextExists("Please verify the information and reorder the report", new[] { "UseRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Places a client driver in site slot x, creating the slot first when needed. It sets the
        /// identity fields and then hands the rest to UpdateDriver.
        /// </summary>
        private void AddDriver(Driver driver, int x)
        {
            var divText = browser.DivByIdGetText("driverdriversContainer");
            // The slot is treated as existing when the container text contains "{x+1} of". For x =
            // 2 the text searched for is "3 of", and if that text is missing Add Driver is
            // clicked. A blank container text leads to no click.
            var searchText = (x + 1).ToString() + " of";

            if (!string.IsNullOrWhiteSpace(divText) && !divText.Contains(searchText))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Add Driver", LogFileName);

                browser.ButtonByIdClick("add-driver_drivers");
            }

            controlId = GetControlIdForTextBox("*First Name", x);
            // Names are written in upper case, and only when the field does not already hold that
            // upper-case value.
            if (browser.TextBoxByIdGetValue(controlId) != driver.NameFirst.ToUpper())
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver First Name", LogFileName);
                if (browser.TextBoxByIdSetValue(controlId, driver.NameFirst.ToUpper(), new[] { "Highlight", "FireJQChg" }) == "NoPage") return;
            }

            controlId = GetControlIdForTextBox("*Middle Initial", x);
            // Only the first character of the middle name is written, and only when a middle name
            // exists.
            if (!string.IsNullOrWhiteSpace(driver.NameMiddle))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue(controlId, driver.NameMiddle.Substring(0,1).ToUpper(), new[] { "Highlight", "FireJQChg" }) == "NoPage") return;
            }

            controlId = GetControlIdForTextBox("*Last Name", x);
            if (browser.TextBoxByIdGetValue(controlId) != driver.NameLast.ToUpper())
            {
                infoBox.Update(browser.SafehWnd(), "Setting Driver Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue(controlId, driver.NameLast.ToUpper(), new[] { "Highlight", "FireJQChg" }) == "NoPage") return;
            }

            controlId = GetControlIdForTextBox("*Date of Birth", x);
            infoBox.Update(browser.SafehWnd(), "Setting Driver Date of Birth ", LogFileName);
            // The date of birth is always entered, using the typing call rather than
            // TextBoxByIdSetValue.
            if (browser.TextBoxByIdTypeText(controlId, driver.DateOfBirth, new[] { "Highlight", "FireJQChg" }) == "NoPage") return;

            // UpdateDriver fills the slot's remaining fields once the identity fields are in
            // place.
            UpdateDriver(driver,x);
            return;
        }
    }
}
