/*
 * Reconciles the quote's stored vehicles and drivers with the rows a carrier web site lists, then
 * fills in the site's vehicle page. VehicleAndDriverVerification walks the site's vehicle and
 * driver reconciliation tables. It matches rows to autosList and driversList by VIN prefix,
 * licence number, or name plus year and state, then sets each row's status dropdown, asking the
 * user through dialogs when not hands-free. VehiclesPage maps existing site VIN rows to autosList
 * entries and removes unmatched rows. It then calls FillVehicleDetails for placed vehicles and
 * AddVehicle for new ones; AddVehicle falls back to FillMakeModel when the site doesn't fill the
 * year. The methods share the controlId field and stop early when a browser call returns "NoPage".
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Text.RegularExpressions;
using CyviRix.Automation;
using OpenQA.Selenium;
using OpenQA.Selenium.Support;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using System.Collections.ObjectModel;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Does its work only when browser is an AutomateChrome; any other browser type falls
        /// straight through to the final loading message. The vehicle table is handled first, then
        /// the driver table. A "NoPage" result from any dropdown or button call returns at once,
        /// skipping every remaining row and the closing message.
        /// </summary>
        private void VehicleAndDriverVerification()
        {
            // VIN holds the site's VIN for the current vehicle row; blnMatchFound is reset for
            // each driver row further down.
            String VIN = "";
            Boolean blnMatchFound;
            AutomateChrome chromeBrowser = browser as AutomateChrome;
            if (chromeBrowser != null)
            {
                // The vehicle section runs only when the reconciliation div is on the page, and
                // only the first such div is scanned.
                ReadOnlyCollection<IWebElement> VehList = chromeBrowser.FindElementsByXPath("//div[@id=\"vehicleReconciliation\"]");
                if (VehList.Count > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Checking which Vehicles to include in the quote.", LogFileName);
                    // Every tr is visited, and only rows with exactly six cells are treated as
                    // vehicle rows. Any exception inside a row is swallowed by the empty catch, so
                    // one bad row doesn't stop the rest.
                    foreach (IWebElement Veh in VehList[0].FindElements(By.XPath(".//tr")))
                    {
                        try { 
                            if (Veh.FindElements(By.XPath(".//td")).Count == 6 )
                            {
                                // The fourth cell (index 3) holds the VIN shown by the site.
                                VIN = Veh.FindElements(By.XPath(".//td"))[3].Text;
                                Boolean boolMatchFound = false;
                                Boolean boolInclude = false;
                                // Rows start out excluded and are switched to include only by a
                                // match or by a Yes answer.
                                string strAction = "Exclude Vehicle";
                                string controlid;
                                foreach (var V in autosList)
                                {
                                    // Both VINs must be at least 10 characters after trimming.
                                    // Shorter ones never match, so that row takes the not-found
                                    // path.
                                    if (!string.IsNullOrWhiteSpace(VIN) && VIN.Trim().Length >= 10)
                                    {
                                        if (!string.IsNullOrWhiteSpace(V.VIN) && V.VIN.Trim().Length >= 10)
                                        {
                                            // Example: site "ABCDEFGHJK12345" and stored
                                            // "abcdefghjk99999" both reduce to "ABCDEFGHJK", so
                                            // they match whatever their trailing characters are.
                                            if (VIN.Trim().ToUpper().Substring(0, 10) == V.VIN.Trim().ToUpper().Substring(0, 10))
                                            {
                                                boolMatchFound = true;
                                                break;
                                            }
                                            Int32 strdif = 0;
                                            // The score is taken on the trimmed 10-character
                                            // prefixes, without the upper-casing used in the exact
                                            // test above.
                                            strdif = CF.CompareStringsByCharacter(VIN.Trim().Substring(0, 10), V.VIN.Trim().Substring(0, 10));
                                            // A score of exactly 9 is accepted without asking.
                                            // Because this test comes before the 7-or-more test, a
                                            // 9 never reaches the prompt.
                                            if (strdif == 9)
                                            {
                                                boolMatchFound = true;
                                                break;
                                            }
                                            // Any other score of 7 or more asks the user when
                                            // attended. In hands-free mode, or after a No, the
                                            // loop simply moves on to the next stored vehicle.
                                            if (strdif >= 7)
                                            {
                                                if (!handsFree)
                                                {
                                                    infoBox.Update(browser.SafehWnd(), "VIN for Vehicle on site is a close but not exact match for vehicle in BelmeRo", LogFileName, true);
                                                    SetCoordinates();
                                                    // The dialog is placed at the coordinates
                                                    // SetCoordinates computes and offers Yes and No
                                                    // buttons; only Yes counts as a match.
                                                    FormDialog frmDialog = new FormDialog(xCoordinate, yCoordinate, "Yes", "No");
                                                    frmDialog.Text = "Include Vehicle";
                                                    frmDialog.txtmessage.Text = "Vehicle with VIN number " + VIN + " is a close match for VIN " + V.VIN + " in BelmeRo. \r\n\r\nIs this the same vehicle?";
                                                    DialogResult dlgAns = frmDialog.ShowDialog();
                                                    frmDialog = null;
                                                    if (dlgAns == DialogResult.Yes)
                                                    {
                                                        boolMatchFound = true;
                                                        break;
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                                // For an unmatched vehicle, hands-free mode leaves boolInclude
                                // false, so the row is excluded; attended mode lets the user
                                // include it anyway.
                                if (!boolMatchFound)
                                { 
                                    if (!handsFree)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Vehicle on site not in BelmeRo.  Do you want to include it in the Quote?", LogFileName, true);
                                        SetCoordinates();
                                        FormDialog frmDialog = new FormDialog(xCoordinate, yCoordinate, "Yes", "No");
                                        frmDialog.Text = "Include Vehicle";
                                        frmDialog.txtmessage.Text = "Vehicle with Vin number " + VIN + " not found in BelmeRo.  \r\n\r\nDo you want to include this vehicle in the quote anyway?";
                                        DialogResult dlgAns = frmDialog.ShowDialog();
                                        frmDialog = null;
                                        if (dlgAns == DialogResult.Yes)
                                            boolInclude = true;
                                        else
                                            boolInclude = false;
                                    }
                                }
                                else
                                {
                                    boolInclude = true;
                                }
                                if (boolInclude)
                                    strAction = "Include Vehicle";
                                else
                                    strAction = "Exclude Vehicle";
                                // The fifth cell (index 4) holds the include/exclude select, and
                                // its id is read from the page rather than built.
                                controlid = Veh.FindElements(By.XPath(".//td"))[4].FindElements(By.XPath(".//select"))[0].GetAttribute("id");
                                // A "NoPage" here returns from the whole method, so the driver
                                // section is also skipped.
                                if (browser.SelectListByIdSetBySelection(controlid, strAction, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                    return;
                            }
                        }
                        catch { }
                    }
                }
                // VehList is reused for the driver reconciliation div.
                VehList = chromeBrowser.FindElementsByXPath("//div[@id=\"driverReconciliation\"]");
                if (VehList.Count > 0)
                {
                    // addedLookups collects the name text (first cell) of driver rows already
                    // handled. A later row whose name is already present is marked Duplicate. The
                    // very first eight-cell row is only recorded; it is neither matched nor given
                    // a status.
                    List<string> addedLookups = new List<string>();
                    
                    foreach (IWebElement Veh in VehList[0].FindElements(By.XPath(".//tr")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking which Drivers to include in the quote.", LogFileName);
                        // Only rows with exactly eight cells are driver rows. Per-row exceptions
                        // are swallowed by the catch below.
                        if (Veh.FindElements(By.XPath(".//td")).Count == 8)
                        {
                            try
                            {
                                string strFirstLast = Veh.FindElements(By.XPath(".//td"))[0].Text.Trim();
                                if (addedLookups.Count == 0)
                                {
                                    addedLookups.Add(strFirstLast);
                                }
                                else
                                {
                                    // For a duplicate name, the status select sits in the seventh
                                    // cell (index 6).
                                    if (addedLookups.Contains(strFirstLast))
                                    {
                                            // Dupe
                                            string selectid = Veh.FindElements(By.XPath(".//td"))[6].FindElements(By.XPath(".//select"))[0].GetAttribute("id");
                                            string driverstatus = "Duplicate";
                                            infoBox.Update(browser.SafehWnd(), "Setting " + strFirstLast + " to " + driverstatus, LogFileName);
                                            if (browser.SelectListByIdSetBySelection(selectid, driverstatus, "Highlight", "FireJQChg") == "NoPage")
                                                return;
                                    }
                                    else
                                    {
                                        // Site cells used for matching: index 2 is a date, index 3
                                        // the licence state, index 4 the licence number.
                                        string txtstate = null, txtlicensenumber = null, txtLicenseYear = "";
                                        if (!string.IsNullOrEmpty(Veh.FindElements(By.XPath(".//td"))[3].Text))
                                        {
                                            txtstate = Veh.FindElements(By.XPath(".//td"))[3].Text.Trim();
                                        }
                                        else
                                        {
                                            txtstate = "";
                                        }
                                        if (!string.IsNullOrEmpty(Veh.FindElements(By.XPath(".//td"))[4].Text))
                                        {
                                            // Asterisks are stripped from the displayed number, so
                                            // "12345****" becomes "12345".
                                            txtlicensenumber = Veh.FindElements(By.XPath(".//td"))[4].Text.Trim().Trim().Replace("*", "").Trim();
                                        }
                                        else
                                        {
                                            txtlicensenumber = "";
                                        }
                                        // The year is the last part of a slashed date:
                                        // "04/12/1985" gives "1985". Text without a slash is used
                                        // whole. A two-part value such as "04/1985" leaves the
                                        // year empty.
                                        if (Veh.FindElements(By.XPath(".//td"))[2].Text.Contains('/'))
                                        {
                                            string[] s = Veh.FindElements(By.XPath(".//td"))[2].Text.Trim().Split('/');
                                            if (s.Length == 3) txtLicenseYear = s[2];
                                            else if (s.Length == 1) txtLicenseYear = s[0];
                                        }
                                        else
                                        {
                                            txtLicenseYear = Veh.FindElements(By.XPath(".//td"))[2].Text.Trim();
                                        }
                                        // Reset per row so one row's match can't carry over to the
                                        // next.
                                        blnMatchFound = false;
                                        String dlstat = string.Empty;
                                        // Each stored driver is tried in turn until one matches.
                                        // dlstat ends up holding the last non-blank LicenseStatus
                                        // seen before the loop stops, which may belong to a driver
                                        // visited before the matched one.
                                        foreach (var driver in driversList)
                                        {
                                            if (!string.IsNullOrWhiteSpace(driver.LicenseStatus))
                                                dlstat = driver.LicenseStatus;
                                            // When both licence numbers are present, only the
                                            // licence test runs for that driver (else-if). The
                                            // name test is used only when either number is
                                            // missing.
                                            if (!string.IsNullOrEmpty(txtlicensenumber) && !string.IsNullOrEmpty(driver.LicenseNumber))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Checking License Number for a Match", LogFileName);
                                                // The stored licence number is kept encrypted and is
                                                // decrypted before comparing.
                                                string _driversLicenseNumber = Encryption.DecryptIt(driver.LicenseNumber);
                                                // Only site numbers exactly nine characters long are
                                                // compared, against the first nine characters of the
                                                // stored number. Other lengths give no match for
                                                // this driver.
                                                if(txtlicensenumber.Length.Equals(9))
                                                {
                                                     string CDV_DLN = $"{txtlicensenumber.Substring(0, 9)}";
                                                     string Q_DLN = $"{_driversLicenseNumber.Substring(0, 9)}";
                                                     if(CDV_DLN == Q_DLN)
                                                     {
                                                        infoBox.Update(browser.SafehWnd(), "Match Found ... Driver Confirmed", LogFileName);
                                                        blnMatchFound = true;
                                                        // Recording the name marks the row as handled, so a
                                                        // later row with the same name becomes Duplicate.
                                                        addedLookups.Add(strFirstLast);
                                                        break;
                                                     } 
                                                }
                                            }

                                            else if (!string.IsNullOrWhiteSpace(strFirstLast) && !string.IsNullOrWhiteSpace(driver.NameFirst) && !string.IsNullOrWhiteSpace(driver.NameLast))
                                            {
                                                // The site name must contain both the stored first
                                                // and last names, case-insensitively. For example,
                                                // "JANE Q DOE" matches first "Jane" and last "Doe".
                                                if (strFirstLast.Trim().ToUpper().Contains(driver.NameFirst.ToUpper().Trim().ToUpper()) && strFirstLast.Trim().ToUpper().Contains(driver.NameLast.Trim().ToUpper()))
                                                {
                                                    // The stored birth date is split on '/', and its
                                                    // third part is compared with the year taken from
                                                    // the site's date cell.
                                                    string[] tdob = driver.DateOfBirth.Split('/');
                                                    string qtydob = "";
                                                    if (tdob.Length == 3) qtydob = tdob[2];
                                                    // When the years agree, a match also needs a
                                                    // non-blank stored state equal to the site state,
                                                    // ignoring case. The break runs either way, so a
                                                    // year match with a wrong state ends the search for
                                                    // this row with no match.
                                                    if (!string.IsNullOrWhiteSpace(txtLicenseYear) && !string.IsNullOrWhiteSpace(qtydob) && txtLicenseYear == qtydob)
                                                    {
                                                        if (!string.IsNullOrWhiteSpace(driver.LicenseState))
                                                        {
                                                            if (driver.LicenseState.ToUpper() == txtstate.ToUpper())
                                                            {
                                                                blnMatchFound = true;
                                                                if (!addedLookups.Contains(strFirstLast))
                                                                    addedLookups.Add(strFirstLast);
                                                            }
                                                        }
                                                        break;
                                                    }
                                                    else if (!blnMatchFound && !string.IsNullOrEmpty(Encryption.DecryptIt(driver.LicenseNumber)))
                                                    {
                                                        // Fallback when years differ: a site number longer
                                                        // than 3 characters is compared with the decrypted
                                                        // stored number cut to one character fewer than the
                                                        // site number's length.
                                                        int slength = txtlicensenumber.Length;
                                                        if (slength > 3)
                                                        {
                                                            string lstring = Encryption.DecryptIt(driver.LicenseNumber).Substring(0, slength - 1);
                                                            if (txtlicensenumber == lstring)
                                                            {
                                                                blnMatchFound = true;
                                                                if (!addedLookups.Contains(strFirstLast))
                                                                    addedLookups.Add(strFirstLast);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    // If the site row shows no state, licence number or
                                                    // year, the name match alone is accepted.
                                                    if (!blnMatchFound && string.IsNullOrWhiteSpace(txtstate) && string.IsNullOrWhiteSpace(txtlicensenumber) && string.IsNullOrWhiteSpace(txtLicenseYear))
                                                    {
                                                        blnMatchFound = true;
                                                        if (!addedLookups.Contains(strFirstLast))
                                                            addedLookups.Add(strFirstLast);
                                                        break;
                                                    }

                                                }
                                            }
                                        }
                                        // On a match, the select updated is not in the current
                                        // row. It is the first tr with a select inside the second
                                        // li of the first ul in the driver div.
                                        if (blnMatchFound)
                                        {
                                            if (VehList[0].FindElements(By.TagName("ul")).Count > 0)
                                            {
                                                ReadOnlyCollection<IWebElement> ul = VehList[0].FindElements(By.TagName("ul"));
                                                if (ul[0].FindElements(By.TagName("li")).Count > 1)
                                                {
                                                    IWebElement li = ul[0].FindElements(By.TagName("li"))[1];
                                                    ReadOnlyCollection<IWebElement> drivers = li.FindElements(By.TagName("tr"));
                                                    for (int x = 0; x < drivers.Count; x++)
                                                    {
                                                        if (drivers[x].FindElements(By.TagName("select")).Count > 0)
                                                        {
                                                            string controlid = drivers[x].FindElements(By.TagName("select"))[0].GetAttribute("id");
                                                            List<string> selections = browser.SelectListByIdGetAllSelectionsReturnList(controlid);
                                                            // Status preference: "Use Admitted" if offered.
                                                            // Otherwise, when "Currently Licensed" is offered,
                                                            // the stored licence status is used if one was
                                                            // found, else "Currently Licensed".
                                                            if (selections.Contains("Use Admitted"))
                                                            {
                                                                infoBox.Update(browser.SafehWnd(), "Updating Driver to a Status of Use Admitted", LogFileName);
                                                                if (browser.SelectListByIdSetBySelection(controlid, "Use Admitted") == "NoPage")
                                                                    return;
                                                            }
                                                            else if(selections.Contains("Currently Licensed"))
                                                            {
                                                                if(!string.IsNullOrWhiteSpace(dlstat))
                                                                {
                                                                    infoBox.Update(browser.SafehWnd(), "Updating Driver to a Status of " + dlstat, LogFileName);
                                                                    if (browser.SelectListByIdSetBySelection(controlid, dlstat) == "NoPage")
                                                                        return;
                                                                }
                                                                else
                                                                {
                                                                    infoBox.Update(browser.SafehWnd(), "Updating Driver to a Status of Currently Licensed", LogFileName);
                                                                    if (browser.SelectListByIdSetBySelection(controlid, "Currently Licensed") == "NoPage")
                                                                        return;
                                                                }
                                                            }
                                                            // Only the first tr that has a select is updated.
                                                            break;
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                        // For an unmatched driver, the row's first select is set
                                        // to the first option present among Excluded, Unknown
                                        // Person and Use Admitted. If none is offered, the row is
                                        // left unchanged.
                                        if (!blnMatchFound)
                                        {
                                            string controlid = Veh.FindElements(By.TagName("select"))[0].GetAttribute("id");
                                            List<string> selections = browser.SelectListByIdGetAllSelectionsReturnList(controlid);
                                            if (selections.Contains("Excluded"))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Setting Status to Excluded", LogFileName);
                                                if (browser.SelectListByIdSetBySelection(controlid, "Excluded") == "NoPage")
                                                    return;
                                            }
                                            else if (selections.Contains("Unknown Person"))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Setting Status to Unknown Person", LogFileName);
                                                if (browser.SelectListByIdSetBySelection(controlid, "Unknown Person") == "NoPage")
                                                    return;
                                            }
                                            else if (selections.Contains("Use Admitted"))
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Setting Status to Use Admitted", LogFileName);
                                                if (browser.SelectListByIdSetBySelection(controlid, "Use Admitted", "Highlight", "FireJQChg") == "NoPage")
                                                    return;
                                            }
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                    // Hands-free mode presses the reconciliation Continue button; attended mode
                    // leaves the review and the click to the user.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName);
                        if (browser.ButtonByIdClick("overlayButton-driverVehicleReconciliation-megaRecon", "Highlight") == "NoPage")
                            return;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Please Review All Drivers and make sure that the right ones have been selected. Click Continue to proceed.", LogFileName, true);
                    }
                    
                    // Blocks until the "Vehicle and Driver Information" heading disappears or
                    // quoting is cancelled or moved to the next site.
                    while (browser.ElementByTagAndTextExists("h4", "Vehicle and Driver Information") && !(QRGlobals.CancelQuoting || QRGlobals.NextSite))
                        CF.WaitUsingTicks(1);
                }
            }
            // Also reached when neither reconciliation table was present or the browser isn't an
            // AutomateChrome.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
        }
        /// <summary>
        /// Returns null after the page has been left. It returns "" when a browser call reports
        /// "NoPage" and "Closed Unexpectedly" from the VIN-entry step. Row mapping and filling
        /// happen only on the first visit, guarded by VehiclesPageVisited; later visits only
        /// continue and wait.
        /// </summary>
        private string VehiclesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Vehicles Page", LogFileName);
            if (!VehiclesPageVisited)
            {
                Boolean blnexists;
                clickRightArrow = true;
                VehiclesPageVisited = true;
                // aindex is appended while scanning rows. A value of 0 or more names an autosList
                // index, and -1 marks a slot free for a new vehicle. The second loop passes each
                // entry's position on as the row index.
                List <int> aindex = new List<int> { };
                int x = 0;
                // One pass per autosList entry, reading the VIN box at row x, so the number of
                // site rows examined equals the number of stored vehicles.
                while (x < autosList.Count)
                {
                    try
                    {
                        blnexists = false;
                        string strvin2 = "";
                        // A blank control id means row x has no VIN box. strvin2 then stays empty,
                        // and the row becomes a free slot.
                        controlId = GetControlIdForTextBox("*VIN", x);
                        if (!string.IsNullOrWhiteSpace(controlId))
                            strvin2 = browser.TextBoxByIdGetValue(controlId);
                        if (!string.IsNullOrWhiteSpace(strvin2))
                        {
                            // VIN matching happens only when attended. In hands-free mode every
                            // row that already holds a VIN counts as unmatched and is removed.
                            if (!handsFree)
                            {
                                for (int y = 0; y < autosList.Count; y++)
                                {
                                    if (string.IsNullOrWhiteSpace(strvin2))
                                    {
                                        string customername = $"{autosList[y].Year.ToString()} {autosList[y].Make} {autosList[y].Model}";
                                        infoBox.Update(browser.SafehWnd(), "Entering VIN Number for Vehicle: " + customername, LogFileName);
                                        if (browser.TextBoxByIdSetValue(controlId, autosList[y].VIN) == "NoPage") return "Closed Unexpectedly";
                                    }
                                    // Both VINs must be longer than 10 characters. The first 10
                                    // are compared upper-cased, and if they differ, a similarity
                                    // score of 7 or more is accepted without asking.
                                    if (strvin2.Length > 10 && autosList[y].VIN.Length > 10)
                                    {
                                        if (strvin2.ToUpper().Substring(0, 10) == autosList[y].VIN.ToUpper().Substring(0, 10))
                                        {
                                            aindex.Add(y);
                                            blnexists = true;
                                            break;
                                        }
                                        else
                                        {
                                            Int32 strdif = 0;
                                            strdif = CF.CompareStringsByCharacter(strvin2.Trim().Substring(0, 10), autosList[y].VIN.Trim().Substring(0, 10));
                                            if (strdif >= 7)
                                            {
                                                aindex.Add(y);
                                                blnexists = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (!blnexists)
                            {
                                aindex.Add(-1);
                                // The remove link id uses the 1-based row number: row x = 0 gives
                                // "remove-Veh1".
                                controlId = "remove-Veh" + (x + 1);
                                if (browser.LinkByIdExists(controlId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Removing Vehicle from site.", LogFileName);
                                    if (browser.LinkByIdClick(controlId, "Highlight") == "NoPage")
                                        return "";
                                }
                            }
                            else
                            {
                                aindex.Add(x);
                            }
                        }
                        else
                        {
                            // A row with no VIN is left on the page as a free slot for a new
                            // vehicle.
                            aindex.Add(-1);
                        }
                    }
                    catch { }
                    // Cancel or next-site stops the scan; the fill loop below checks the same
                    // flags.
                    if ((QRGlobals.CancelQuoting || QRGlobals.NextSite))
                    {
                        break;
                    }

                    x = x + 1;
                }
                // For each stored vehicle i, the first aindex entry equal to i gets its details
                // refreshed at that position. Otherwise the first -1 before it is claimed (set to
                // i) and the vehicle is added there. Example: aindex [-1, -1] with two vehicles
                // puts vehicle 0 in slot 0 and vehicle 1 in slot 1. A vehicle that finds neither
                // is not placed.
                for (int i = 0; i < autosList.Count; i++)
                {
                    try
                    {
                        for (int y = 0; y < aindex.Count; y++)
                        {
                            if (aindex[y] == i)
                            {
                                FillVehicleDetails(autosList[i], y);
                                break;
                            }
                            else if (aindex[y] == -1)
                            {
                                aindex[y] = i;
                                AddVehicle(autosList[i], y);
                                break;
                            }
                        }
                    }
                    catch { }
                    if ((QRGlobals.CancelQuoting || QRGlobals.NextSite))
                    {
                        break;
                    }
                }
            }
            // Hands-free mode presses Continue using the KeyPress option; attended mode asks the
            // user to check and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Vehicles page complete. Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("Continue", "Highlight", "KeyPress") == "NoPage")
                    return "";
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Vehicle page complete. Verify Entries and Click Continue", LogFileName, true);
            }
            // Ensures InsuranceScore runs at most once per stay on the page, the first time the
            // assumed-score label appears.
            Boolean blnscorechecked = false;
            // Waits while the active tab reads "VEHICLES" and the URL still holds the site text,
            // checking for page errors on each pass, until cancel or next-site ends it.
            while ("VEHICLES" == GetActiveTabText() && browser.GETURL().Contains("travelers") && !(QRGlobals.CancelQuoting || QRGlobals.NextSite))
            {
                CF.WaitUsingTicks(1);
                CheckForError();
                if (browser.LabelByTextExists("*Quote with Assumed Score") && !blnscorechecked)
                {
                    blnscorechecked = true;
                    InsuranceScore();
                }

            }
            return null;
        }

        /// <summary>
        /// Fills stored vehicle auto into vehicle row x. When no VIN box exists for that row, it
        /// first clicks Add Vehicle and reads the new box's id. It always finishes with
        /// FillVehicleDetails.
        /// </summary>
        private void AddVehicle(Auto auto,int x)
        {
            CF.WaitUsingTicks(1);

            controlId = GetControlIdForTextBox("*VIN", x);
            string vinvalue = "";
            if (!string.IsNullOrWhiteSpace(controlId)) vinvalue = browser.TextBoxByIdGetValue(controlId);
            if (string.IsNullOrWhiteSpace(controlId))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Add Vehicle", LogFileName);
                browser.ButtonByIdClick("add-vehicle_vehicles");
                CF.WaitUsingTicks(1);
                controlId = GetControlIdForTextBox("*VIN", x);
                vinvalue = browser.TextBoxByIdGetValue(controlId);
                CF.WaitUsingTicks(1);
            }
            if (!string.IsNullOrWhiteSpace(auto.VIN))
            {
                // The VIN is typed only when the box doesn't already hold it. A vehicle-details
                // override overlay, if shown, is accepted with Yes.
                if (vinvalue != auto.VIN)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting VIN Number", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlId, auto.VIN, "Highlight", "NoRegEx", "DispatchChange", "DispatchBlur") == "NoPage")
                        return;
                    CF.WaitUsingTicks(2);
                    if (browser.ButtonByIdExists("overlayButton-vehicleDetailsOverride-Yes"))
                        browser.ButtonByIdClick("overlayButton-vehicleDetailsOverride-Yes");
                    // Polls the Year box until it is neither blank nor the "____" placeholder, or
                    // until the elapsed value reaches 5. If it is still empty, make and model are
                    // filled by FillMakeModel.
                    DateTime dt = DateTime.Now;
                    controlId = GetControlIdForTextBox("*Year", x);
                    while((String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(controlId))||browser.TextBoxByIdGetValue(controlId) == "____") && CF.ElapsedTime(dt) < 5)
                        CF.WaitUsingTicks(1);
                    if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(controlId)) || browser.TextBoxByIdGetValue(controlId) == "____")
                        FillMakeModel(auto, x);
                }
            }
            else
            {
                // Without a VIN, everything is entered by hand through FillMakeModel.
                FillMakeModel(auto, x);
            }
            FillVehicleDetails(auto, x);
        }

        /// <summary>
        /// Enters VIN, year, make, model and body style for row x. Each field except body style is
        /// written only when currently blank. When the model or body style can't be matched, it
        /// uses an OTHER option or the first option. Hands-free mode then writes a zero quote and
        /// closes the browser, and attended mode asks the user to pick.
        /// </summary>
        private void FillMakeModel(Auto auto, int x)
        {
            if (!string.IsNullOrWhiteSpace(auto.VIN))
            {
                controlId = GetControlIdForTextBox("*VIN", x);
                infoBox.Update(browser.SafehWnd(), "Setting VIN Number", LogFileName);
                // Typed key by key, with a tab afterwards, so that the page's own change handling
                // sees the VIN.
                if (browser.TextBoxByIdTypeUsingKeyboard(controlId, auto.VIN, .001, "Highlight", "NoRegEx", "Change", "PressTab") == "NoPage")
                    return;
                CF.WaitUsingTicks(2);
            }
            controlId = GetControlIdForTextBox("*Year", x);
            
            if (browser.TextBoxByIdExists(controlId))
            {
                // The year is written only when CF.GetNumbersOnly on the box's current value
                // returns "0".
                if (CF.GetNumbersOnly(browser.TextBoxByIdGetValue(controlId)) == "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlId, auto.Year.ToString(), "Highlight", "FireJQChg") == "NoPage")
                        return;
                }
            }
            controlId = GetControlIdForSelectList("*Make", x);
            if (browser.SelectListByIdExists(controlId))
            {
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(controlId)))
                {
                    // Makes are upper-cased; one hyphenated make is rewritten with a space before
                    // being matched against the dropdown.
                    string make = auto.Make.ToUpper();
                    if (make == "MERCEDES-BENZ")
                        make = "MERCEDES BENZ";
                    infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlId, make, "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage")
                        return;

                    CF.WaitUsingTicks(.5);
                }

            }
            controlId = GetControlIdForSelectList("*Model", x);
            if (browser.SelectListByIdExists(controlId))
            {
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(controlId)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                    // The model is chosen by partial match on the upper-cased stored model name.
                    if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, auto.Model.ToUpper(), "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage")
                        return;

                    CF.WaitUsingTicks(1);
                }
            }
            // controlId still refers to the Model select here. If it is still blank, the OTHER
            // option with a free-text model is tried.
            if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(controlId)))
            {
                List<string> namelist = new List<string>();
                namelist = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                try
                {
                    if (namelist.Any(a => a == "OTHER"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Model to Other", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, "OTHER", "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage")
                            return;
                        CF.WaitUsingTicks(  1);
                        controlId = GetControlIdForTextBox("*Input Model", x);
                        if (browser.TextBoxByIdExists(controlId))
                        {
                            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(controlId)))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Input Model", LogFileName);
                                if (browser.TextBoxByIdSetValue(controlId, auto.Model.ToUpper(), "Highlight", "FireJQChg") == "NoPage")
                                    return;
                            }

                        }


                    }
                }
                catch { }
                // The Model select id is looked up again because controlId was reassigned to the
                // Input Model box.
                controlId = GetControlIdForSelectList("*Model", x);
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(controlId)))
                {
                    // Hands-free mode gives up on this quote: it records a zero quote with the
                    // reason, sets valid false and result "Error", closes the browser and returns.
                    if (handsFree)
                    {
                        CreateZeroQuote($"Vehicle Model not validated - {auto.Year} {auto.Make} {auto.Model}");
                        valid = false;
                        result = "Error";
                        browser.Close();
                        return;
                    }
                    else
                    {
                        string message = "Select Vehicle Model";
                        if (!string.IsNullOrWhiteSpace(auto.Model))
                            message = $"{message} - Model in BelmeRo is {auto.Model}";
                        SetCoordinates();
                        // CB holds the combo-box dialog while it is shown. The user's pick is read
                        // from the combo's text after the modal dialog closes, and CB is cleared
                        // afterwards.
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = $"Please {message}";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                        CB.lblEntry.Text = "Vehicle Model";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        string strselection = CB.cboComboBox.Text;
                        infoBox.Update(browser.SafehWnd(), "Setting Vehicle Model", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, strselection, "Highlight", "FireJQChg") == "NoPage")
                            return;

                        CF.WaitUsingTicks(.5);
                        CB = null;
                    }
                }

            }
            // Body style is written unconditionally, unlike the other fields, then read back to
            // see whether the site accepted it.
            controlId = GetControlIdForSelectList("*Body Style", x);
            infoBox.Update(browser.SafehWnd(), "Setting Body Style", LogFileName);
            if (browser.SelectListByIdSetBySelection(controlId, auto.BodyStyle.ToUpper(), "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(controlId)))
            {
                List<string> namelist = new List<string>();
                namelist = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                if (namelist.Count > 0)
                {
                    // If the stored body style wasn't accepted, the first option listed is chosen
                    // as a default.
                    string strselection = namelist[0];
                    infoBox.Update(browser.SafehWnd(), "Setting Body Style to default value", LogFileName);
                    if (browser.SelectListByIdSetBySelection(controlId, strselection, "Highlight", "Change", "NoRegEx", "FireJQChg") == "NoPage")
                        return;

                }
                // The same hands-free zero quote or attended pick applies when even the default
                // leaves body style blank.
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(controlId)))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote($"Vehicle Body Style not validated - {auto.Year} {auto.Make} {auto.Model}");
                        valid = false;
                        result = "Error";
                        browser.Close();
                        return;
                    }
                    else
                    {
                        string message = "Select Vehicle Body Style";
                        if (!string.IsNullOrWhiteSpace(auto.BodyStyle))
                            message = $"{message} - Body Style in BelmeRo is {auto.BodyStyle}";
                        infoBox.Update(browser.SafehWnd(), "" + message, LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = $"Please {message}";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                        CB.lblEntry.Text = "Body Style";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        string strselection = CB.cboComboBox.Text;
                        infoBox.Update(browser.SafehWnd(), "Setting Vehicle Body Style", LogFileName);
                        if (browser.SelectListByIdSetBySelection(controlId, strselection, "Highlight", "FireJQChg") == "NoPage")
                            return;

                        CF.WaitUsingTicks(.5);
                        CB = null;
                    }
                }
            }

        }

    }

}
