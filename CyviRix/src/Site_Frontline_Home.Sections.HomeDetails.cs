/*
 * Fills the Home Details page of the Frontline quote site, field by field and in page order, from
 * values in ho and in fields of this partial class. The filling runs only on the first call,
 * guarded by HomeDetailsVisited. Most steps set a control through the browser helpers, then wait
 * for the page's spinner before the next step, because later controls depend on earlier choices.
 * When a value is missing, hands-free runs either pick a default and record it in pqMessages or
 * end the quote, while interactive runs show a FormFixComboBox dialog. Any helper result of
 * "NoPage" ends the method at once. The method then waits until the user or the automation leaves
 * the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using CyviRix.Automation;
using CyviRix.EllaNia;
using static System.Linq.Enumerable;
using static CyviRix.QRGlobals;

namespace CyviRix
{
    public sealed partial class Site_Frontline_Home : WebSitePropertyCarrier
    {
        private void HomeDetailsSection()
        {
            // Select Policy Writer
            infoBox.Update(browser.SafehWnd(), "Home Details Section", LogFileName, false);
            // The flag is set before any field is touched, so a later call to this section skips
            // the whole filling block and only repeats the wind-mitigation prompt and the wait
            // loop at the end.
            if (!HomeDetailsVisited)
            {
                HomeDetailsVisited = true;
                if (browser.SelectListByIdExists("PolicyWriter", "NoRegEx"))
                {
                    // The page's placeholder option is removed right after reading the list. The
                    // count of real writers that remains then chooses the path: exactly one is
                    // used without asking, none leaves selectedText empty so nothing is set, and
                    // more than one needs the saved or chosen writer.
                    List<string> pwList = browser.SelectListByIdGetAllSelectionsReturnList("PolicyWriter", "NoRegEx");
                    { pwList.Remove("Choose Policy Writer"); }
                    string selectedText = "";
                    if (pwList.Count == 1)
                    {
                        selectedText = pwList[0];
                    }
                    else if (pwList.Count > 1)
                    {
                        // The saved policyWriter is used only if it is still one of the page's
                        // options. Otherwise hands-free runs just add an explanatory message and
                        // leave selectedText empty, which skips setting the list, while
                        // interactive runs ask the user.
                        if (string.IsNullOrWhiteSpace(policyWriter) || !pwList.Contains(policyWriter))
                        {
                            if (handsFree)
                            {
                                if (string.IsNullOrWhiteSpace(policyWriter))
                                    pqMessages += "Policy Writer not set for quote." + Environment.NewLine + "Run a standard quote on quoting PC to choose Policy Writer to be set automatically on future quotes." + Environment.NewLine;
                                else
                                    pqMessages += "Previous Policy Writer saved in defaults is no longer a valid option." + Environment.NewLine + "Delete default on quoting PC and run a new standard quote to choose valid Policy Writer." + Environment.NewLine;
                            }
                            else
                            {
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Select Policy Writer", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Select Policy Writer";
                                CB.cboComboBox.DataSource = pwList;
                                CB.lblEntry.Text = "Policy Writer";
                                CB.cboComboBox.SelectedItem = "";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                selectedText = CB.cboComboBox.Text;
                                // Ticking Always Use saves the chosen writer as the
                                // "FrontlinePolicyWriter" carrier default for this agency user and
                                // carrier.
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    var carrierDefaults = new List<CarrierDefault>();
                                    carrierDefaults.Add(new CarrierDefault
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "FrontlinePolicyWriter",
                                        DefaultValue = CB.cboComboBox.Text
                                    });

                                    // The new entry takes the Id of any default with the same name
                                    // already in CarrierDefaults, or 0 when there is none, before
                                    // the list is sent to SaveCarrierDefaults.
                                    carrierDefaults.First(x => x.DefaultName == "FrontlinePolicyWriter").Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlinePolicyWriter")?.Id ?? 0;
                                    QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                                }
                            }
                        }
                        else
                        {
                            selectedText = policyWriter;
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(selectedText))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Policy Writer", LogFileName, false);
                        // "FireJQChg" is passed so the page reacts to the new writer; the spinner
                        // wait that follows lets dependent controls refresh before the next field
                        // is set.
                        if (browser.SelectListByIdSetBySelection("PolicyWriter", selectedText, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                            return;

                        CF.WaitUsingTicks(1);
                        WaitForSpinner();
                    }
                }

                // Replacement Cost Information
                if (ho.RCE && !ho.FormType.Contains("HO-6"))
                {
                    // An RCE amount is looked up first. Only an empty result starts the slower MSB
                    // path through the page's msb.jpg link.
                    string msbRCEValue = GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);
                    if (String.IsNullOrEmpty(msbRCEValue))
                    {
                        // The global RCEValue is cleared before the MSB run, so the check after it
                        // only sees a value produced during this run.
                        QRGlobals.RCEValue = "";
                        if (browser.ImageBySrcClick("msb.jpg") == "NoPage")
                            return;

                        CF.WaitUsingTicks(2);
                        WaitForSpinner();
                        // The MSB helper is created inside a using block, so it is disposed even
                        // when StartRCE throws.
                        using (var msb = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType))
                        {
                            // Login
                            try
                            {
                                msb.StartRCE();
                            }
                            catch (Exception ex)
                            {
                                // Failures in the MSB run are logged, both to the general log and
                                // to the MSB log file, and then swallowed. The quote continues,
                                // and coverageA keeps its earlier value if no RCE value arrived.
                                Logging.writeLog("Error occurred in " + msb.CarrierName + " and recorded to the " + msb.LogFileName + " Log File", "BelmeRo");
                                Logging.writeLog("ERROR - " + ex.Message + System.Environment.NewLine + ex.StackTrace, msb.LogFileName);
                            }
                        }

                        // The page's Retrieve RCE button is pressed when present, after the MSB
                        // run, so the page picks up the result.
                        if (browser.ButtonByTextExists("Retrieve RCE", "UseRegEx"))
                        {
                            browser.ButtonByTextClick("Retrieve RCE", "UseRegEx");
                            CF.WaitUsingTicks(1);
                            WaitForSpinner();
                        }

                        if (!string.IsNullOrEmpty(QRGlobals.RCEValue))
                            coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                    }
                    else
                    {
                        coverageA = CF.RoundUp(msbRCEValue, 1000);
                    }

                    // Coverage B and D percentages are worked out again from the new coverageA
                    // only when ho gives no percentage or marks it "Custom". A fixed percentage
                    // from ho is kept as it is.
                    if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom")
                        coverageBPct = GetCoverageBPct(CF.GetCoverageBPercent(coverageA, ho.CoverageB));
                    // When ho has no Coverage C amount, it is derived from coverageA and the
                    // Coverage C percent. A result of "0" marks Coverage C as excluded, and any
                    // other result marks it as not excluded.
                    if (string.IsNullOrWhiteSpace(ho.CoverageC))
                    {
                        coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                        if (coverageC == "0")
                            coverageCExcluded = "Yes";
                        else
                            coverageCExcluded = "No";
                    }

                    if (string.IsNullOrWhiteSpace(ho.CoverageDPercent) || ho.CoverageDPercent == "Custom")
                        coverageDPct = GetCoverageDPct(CF.GetCoverageDPercent(coverageA, ho.CoverageD));
                }

                // HO-4 forms skip both the dwelling limit and the personal property limit. HO-6
                // forms set the dwelling limit when the field exists and also set Personal
                // Property from coverageC.
                if (!ho.FormType.Contains("HO-4"))
                {
                    // Dwelling Limit
                    if (browser.ElementByIdExists("DwellingLimit"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dwelling Limit", LogFileName, false);
                        if (browser.ElementByIdSetByValueWithAngularJS("DwellingLimit", coverageA, "Highlight") == "NoPage")
                            return;

                        WaitForSpinner();
                    }

                    if (ho.FormType.Contains("HO-6"))
                    {
                        if (browser.ElementByIdExists(GetIdBySpan("Personal Property")))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal Property Limit", LogFileName, false);
                            if (browser.ElementByIdSetByValueWithAngularJS(GetIdBySpan("Personal Property"), coverageC, "Highlight") == "NoPage")
                                return;

                            WaitForSpinner();
                        }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                // Year Built is set through jQuery with Click and Blur, and followed by longer
                // waits, giving the page time to rebuild the fields that come after it.
                if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Year Built"), ho.YearBuilt, "NoRegEx", "Highlight", "Click", "Blur") == "NoPage")
                    return;

                WaitForSpinner(2);
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                // A "NoPage" result here ends the section only for MHO forms. For other forms the
                // method goes on to the next field.
                if (browser.SelectListByIdSetBySelection(GetIdBySpan("Construction Type"), constructionType, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    if (ho.FormType.Contains("MHO")) return;

                WaitForSpinner(2);
                CF.WaitUsingTicks(2);

                // Exterior siding is set only when the page shows that select list and a siding
                // value exists. Otherwise the step, including its waits, is skipped.
                string sidingId = GetIdBySpan("Exterior Siding of the Home");
                if (browser.SelectListByIdExists(sidingId) && !String.IsNullOrWhiteSpace(exteriorSiding))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Exterior Siding", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(sidingId, exteriorSiding, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return;

                    WaitForSpinner(2);
                    CF.WaitUsingTicks(2);
                }

                // The hydrant radio button is found from the label matching distanceToFireHydrant.
                // If no id is found, nothing is clicked, but the wait below still runs.
                customID = GetRadioButtonIdByLabelFor(distanceToFireHydrant);
                if (!string.IsNullOrWhiteSpace(customID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName, false);
                    if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                        return;
                }

                WaitForSpinner(3);
                CF.WaitUsingTicks(3);

                // MHO forms get two extra prompts. The mobile home park prompt appears only when
                // the park list can be found, and its options are read from the page. The skirting
                // question is always asked, with "Yes" preselected.
                if (ho.FormType.Contains("MHO"))
                {
                    customID = SetSelectListIdByLabel("Mobile home park", "mhPark", true);
                    if (!string.IsNullOrWhiteSpace(customID) && browser.SelectListByIdExists("mhPark"))
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Select Mobile Home Park", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Select Mobile Home Park";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("mhPark");
                        CB.lblEntry.Text = "Mobile Home Park";
                        CB.cboComboBox.SelectedItem = "";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        string selectedText = CB.cboComboBox.Text;

                        infoBox.Update(browser.SafehWnd(), "Setting Mobile home park", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("mhPark", selectedText, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return;

                        CF.WaitUsingTicks(1);
                        WaitForSpinner(0);
                    }

                    string v_ManMade = "";
                    int v_ManMadeIndex;
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Select Is the home fully skirted?   ", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate);
                    CB.txtMessage.Text = "Select Is the home fully skirted?   ";
                    CB.cboComboBox.DataSource = new List<string> { "Yes", "No" };
                    CB.lblEntry.Text = "Is the home fully skirted?   ";
                    CB.cboComboBox.SelectedItem = "Yes";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    v_ManMade = CB.cboComboBox.Text;
                    // The dialog text is turned into the radio index to click: "Yes" gives 0, and
                    // any other text, including "No", gives 1.
                    if (v_ManMade == "Yes") v_ManMadeIndex = 0; else v_ManMadeIndex = 1;

                    customID = GetRadioButtonIdByLabel("Is the home fully skirted?", v_ManMadeIndex);
                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is the home fully skirted?", LogFileName, false);
                        if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage")
                            return;

                        WaitForSpinner();
                        CF.WaitUsingTicks(1);
                    }
                }

                // Protection Class
                if (!ho.FormType.Contains("MHO"))
                {
                    // The protection class is set only while the page still shows the "Select"
                    // placeholder, so a value already on the page is kept. In hands-free runs an
                    // empty protection class becomes "7" and a note is added to pqMessages.
                    if (browser.SelectListByIdGetSelection(GetIdBySpan("Protection Class")).Trim() == "Select")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName, false);
                        if (string.IsNullOrWhiteSpace(protectionClass))
                        {
                            if (handsFree)
                            {
                                protectionClass = "7";
                                pqMessages += "Protection class set to 7 to complete quote" + Environment.NewLine;
                            }
                        }

                        if (browser.SelectListByIdSetBySelectionPartialMatch(GetIdBySpan("Protection Class"), protectionClass, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return;
                    }

                    // Territory Code
                    customID = SetSelectListIdByLabel("Territory Code", "qrTerritoryCocd", false);
                    // If the first lookup for the territory list returns no id, it is tried again
                    // with the last argument set to true. With no id at all, the territory step is
                    // skipped.
                    if (string.IsNullOrWhiteSpace(customID))
                        customID = SetSelectListIdByLabel("Territory Code", "qrTerritoryCocd", true);
                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        if (browser.SelectListByIdGetSelection(customID).Trim() == "Select")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName, false);
                            // The territory is first matched against the county name. Only if the
                            // list still reads "Select" afterwards is territoryCode used, or
                            // chosen.
                            if (browser.SelectListByIdSetBySelectionPartialMatch(customID, ho.County, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                                return;

                            if (browser.SelectListByIdGetSelection(customID).Trim() == "Select")
                            {
                                if (string.IsNullOrWhiteSpace(territoryCode))
                                {
                                    List<string> tcList = browser.SelectListByIdGetAllSelectionsReturnList(customID);

                                    if (handsFree)
                                    {
                                        // In hands-free runs the first option whose upper-cased
                                        // text contains the upper-cased county is taken. For
                                        // example, county "Lee" matches "LEE COUNTY 12".
                                        // Exceptions raised for a single item are swallowed, and
                                        // the scan moves on to the next item.
                                        foreach (var item in tcList)
                                        {
                                            try
                                            {
                                                if (item.ToUpper().Contains(ho.County.ToUpper()))
                                                {
                                                    territoryCode = item;
                                                    break;
                                                }
                                            }
                                            catch { }
                                        }

                                        // If no territory matched, the quote cannot go on. The
                                        // available options are appended to PQ.Messages, a zero
                                        // quote is created with result "Territory Code", the site
                                        // is exited and logged out, the browser is closed, and
                                        // valid is set to false before returning.
                                        if (string.IsNullOrWhiteSpace(territoryCode))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Territory Code was not automatically determined.", LogFileName, false);
                                            foreach (var item in tcList)
                                                PQ.Messages += Environment.NewLine + item;

                                            CreateZeroQuote("Territory code required to complete quote. Set Territory Code and run quote again. The available territory list is displayed in the Messages.");
                                            result = "Territory Code";

                                            if (browser.LinkByTextExists("Frontline Pro Quotes & Policies"))
                                            {
                                                browser.LinkByTextClick("Frontline Pro Quotes & Policies");
                                                CF.WaitUsingTicks(1);
                                            }

                                            if (browser.ButtonByTextExists("Exit Quote"))
                                            {
                                                browser.ButtonByTextClick("Exit Quote");
                                                WaitForSpinner(0);
                                            }

                                            browser.LinkByTextClick("Log out");
                                            browser.Close();
                                            valid = false;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        // In interactive runs the user picks from the page's
                                        // territory options. Whatever text the dialog holds
                                        // becomes territoryCode and is applied below with a
                                        // partial match.
                                        SetCoordinates();
                                        infoBox.Update(browser.SafehWnd(), "Select Territory", LogFileName, true);
                                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                                        CB.txtMessage.Text = "Please Select Territory";
                                        CB.cboComboBox.DataSource = tcList;
                                        CB.lblEntry.Text = "Territory";
                                        CB.TopMost = true;
                                        CB.ShowDialog();
                                        territoryCode = CB.cboComboBox.Text;
                                    }
                                }

                                if (!string.IsNullOrWhiteSpace(territoryCode))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName, false);
                                    if (browser.SelectListByIdSetBySelectionPartialMatch(customID, territoryCode, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                                        return;
                                }
                            }
                        }
                    }

                    // BCEG
                    if (browser.SelectListByIdGetSelection(GetIdBySpan("BCEG")) == "Select")
                    {
                        if (string.IsNullOrWhiteSpace(bceg))
                        {
                            if (handsFree)
                            {
                                bceg = "07";
                                pqMessages += "BCEG set to 07 to complete quote" + Environment.NewLine;
                            }
                            else
                            {
                                var bcegList = browser.SelectListByIdGetAllSelectionsReturnList(GetIdBySpan("BCEG"));
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Select BCEG", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate);
                                CB.txtMessage.Text = "Please Select BCEG";
                                CB.cboComboBox.DataSource = bcegList;
                                CB.lblEntry.Text = "BCEG";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                bceg = CB.cboComboBox.Text;
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(bceg))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName, false);
                            if (browser.SelectListByIdSetBySelectionPartialMatch(GetIdBySpan("BCEG"), bceg, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                                return;
                        }
                    }
                }

                // Residence type is skipped for HO-4 forms.
                if (!ho.FormType.Contains("HO-4"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetIdBySpan("Residence Type"), residenceType, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return;

                    CF.WaitUsingTicks(1);
                }

                DateTime batnowUsgType = DateTime.Now;
                infoBox.Update(browser.SafehWnd(), "Setting Usage Type", LogFileName, false);
                // Usage Type is set and a change event is dispatched at least once. The pair is
                // repeated until the list reads usageType, the helper reports "NoPage", or the
                // elapsed-time check exceeds 15. A page that resets the first attempt is therefore
                // retried rather than left wrong.
                do
                {
                    browser.SelectListByIdSetBySelection(GetIdBySpan("Usage Type?"), usageType);
                    browser.ElementByIdDispatchChange(GetIdBySpan("Usage Type?"));
                }
                while (browser.SelectListByIdGetSelection(GetIdBySpan("Usage Type?")) != usageType
                    && browser.SelectListByIdGetSelection(GetIdBySpan("Usage Type?")) != "NoPage"
                    && CF.ElapsedTime(batnowUsgType) <= 15);
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(GetIdBySpan("How is dwelling occupied?"), occupancyType, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return;

                WaitForSpinner();
                CF.WaitUsingTicks(1);

                // Some occupancy choices make the page show a tenant-occupied notice. The notice
                // is added to pqMessages and its dialog is closed with OK, so the following fields
                // can be reached.
                if (browser.ElementByTextExists("Only Premises Liability is available when the unit is tenant occupied.", "UseRegEx"))
                {
                    if (!pqMessages.Contains("Only Premises Liability is available when the unit is tenant occupied."))
                        pqMessages += "Only Premises Liability is available when the unit is tenant occupied" + Environment.NewLine;
                    if (browser.ButtonByTextClick("OK") == "NoPage")
                        return;
                }

                string numOfStoriesID = GetIdBySpan("Number of Stories");
                if (browser.TextBoxByIdExists(numOfStoriesID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(numOfStoriesID, stories.ToString(), "NoRegEx", "Highlight", "Click", "Blur") == "NoPage")
                        return;

                    WaitForSpinner(2);
                    CF.WaitUsingTicks(2);
                }

                // Square Footage
                string squareFootageID = GetIdBySpan("Square Footage");
                if (browser.TextBoxByIdExists(squareFootageID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(squareFootageID, ho.SquareFeet, "NoRegEx", "Highlight", "Click", "Blur") == "NoPage")
                        return;

                    WaitForSpinner(2);
                    CF.WaitUsingTicks(2);
                }

                // When HO6 is set, Units in Fire Walls is always set. For other forms it is set
                // only if the list exists on the page.
                if (HO6)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Units in Fire Walls", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetIdBySpan("Units in Fire Walls"), unitsInFirewall, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return;

                    WaitForSpinner();
                    CF.WaitUsingTicks(1);
                }
                else if (browser.SelectListByIdExists(GetIdBySpan("Units in Fire Walls"), "NoRegEx", "Highlight"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Units in Fire Walls", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetIdBySpan("Units in Fire Walls"), unitsInFirewall, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return;

                    WaitForSpinner();
                    CF.WaitUsingTicks(1);
                }

                // Water Heater Year
                string waterHeaterYearID = GetIdBySpan("Water Heater year");
                if (browser.TextBoxByIdExists(waterHeaterYearID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Heater year", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(waterHeaterYearID, waterHeaterYear, "NoRegEx", "Highlight", "Click", "Blur") == "NoPage")
                        return;

                    WaitForSpinner(2);
                    CF.WaitUsingTicks(2);
                }

                // The water heater type and location lists are set only when visible, since the
                // page may hide them depending on earlier answers.
                if (browser.SelectListByIdIsVisible(GetIdBySpan("Water Heater Type?"), LogFileName, "NoRegEx", "Highlight"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Heater Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(GetIdBySpan("Water Heater Type?"), waterHeaterType, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return;

                    WaitForSpinner();
                    CF.WaitUsingTicks(1);
                }

                var waterHeaterLocID = GetIdBySpan("Water Heater Location?");
                if (browser.SelectListByIdIsVisible(waterHeaterLocID, LogFileName, "NoRegEx", "Highlight"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Heater Location", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(waterHeaterLocID, waterHeaterLocation, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return;

                    WaitForSpinner();
                    CF.WaitUsingTicks(1);
                }
            }

            // In hands-free runs, and only when the browser is Chrome, the Wind Mitigation heading
            // is clicked by XPath to move on. A failed lookup or click is ignored. Interactive
            // runs instead tell the user which section to open, which is Dwelling Protection and
            // Discounts for MHO forms.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Wind Mitigation Info", LogFileName, false);
                if (browser is AutomateChrome automateChrome)
                {
                    try
                    {
                        automateChrome.ClickElement(automateChrome.FindElementByXPath("//h3[contains(text(), \"Wind Mitigation\")]"));
                    }
                    catch { }
                }
                WaitForSpinner(2, 3);
            }
            else
            {
                if (ho.FormType.Contains("MHO"))
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Dwelling Protection and Discounts", LogFileName, true);
                else
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Wind Mitigation", LogFileName, true);
            }

            // The method blocks while the page still shows the Year Built label or the
            // PolicyWriter list, which means Home Details has not been left yet. CheckForErrors
            // runs on each pass, and the global NextSite or CancelQuoting flags end the wait
            // early.
            while ((browser.SpanByTextExists("Year Built", "UseRegEx") || browser.SelectListByIdExists("PolicyWriter"))
                 && !QRGlobals.NextSite
                 && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            WaitForSpinner(1, 3);
        }

    }
}
