/*
 * Fills the home details page of a carrier web portal through the shared browser wrapper, using
 * quote data in ho and values held on this partial class. Each field goes through the same cycle:
 * a status line in infoBox, a browser set call whose "NoPage" result ends the method at once, then
 * spinner and tick waits so the page can react before the next field. Where data is missing,
 * hands-free runs fall back to fixed defaults and notes in pqMessages, while attended runs ask the
 * user through modal FormFixComboBox dialogs. Fields are filled only on the first call, tracked by
 * HomeDetailsVisited, and every call then waits until the page is left, quoting moves on, or
 * quoting is cancelled.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using CyviRix.Automation;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
namespace CyviRix
{
    public sealed partial class Site_Frontline_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "NoPage" as soon as a guarded browser call reports that the page is gone, and an
        /// empty string otherwise. The empty string also comes back when the hands-free territory
        /// lookup fails; in that case valid is set to false and result holds "Territory Code", so
        /// callers must check valid rather than the return value to tell the two outcomes apart.
        /// </summary>
        string HomeDetailsPage()
        {
            // In this method, true is passed as the last argument to infoBox.Update only where the
            // user is asked to choose a value or to act on the page.
            infoBox.Update(browser.SafehWnd(), "Home Details Section", LogFileName);
            if(HomeDetailsVisited == false)
            {
                // The flag is set before any field is touched, so an early "NoPage" return still
                // counts as a visit, and a later call goes straight to the wait loop at the end.
                HomeDetailsVisited = true;
                
                // Policy writer handling applies only when the page has the PolicyWriter select,
                // and the options are read with the placeholder dropped so that the count reflects
                // real choices.
                if (browser.SelectListByIdExists("PolicyWriter", new string[] { "NoRegEx" }))
                {
                    var values = browser.SelectListByIdGetAllSelectionsReturnList("PolicyWriter", new string[] { "NoRegEx" });
                    // Remove drops only the first entry equal to the placeholder text, and it
                    // leaves the list unchanged when that text is absent.
                    values.Remove("Choose Policy Writer");
                    var pw = "";
                    // With exactly one option it is used without asking. With none, pw stays empty
                    // and the select is left alone. With several, a saved policyWriter that is
                    // still listed wins; otherwise hands-free runs record a message and attended
                    // runs ask the user.
                    if(values.Count == 1)
                    {
                        pw = values[0];
                    }
                    else if (values.Count > 1)
                    {
                       
                        if(string.IsNullOrWhiteSpace(policyWriter) || !values.Contains(policyWriter))
                        {
                            // Hands-free runs cannot prompt, so pw stays empty and the field
                            // remains unset on the page. The message says whether the default was
                            // never saved or is no longer offered.
                            if (handsFree)
                            {
                                if (string.IsNullOrWhiteSpace(policyWriter))
                                    pqMessages += $"Policy Writer not set for quote.{Environment.NewLine}Run a standard quote on quoting PC to choose Policy Writer to be set automatically on future quotes.{Environment.NewLine}";
                                else
                                    pqMessages += $"Previous Policy Writer saved in defaults is no longer a valid option.{Environment.NewLine}Delete default on quoting PC and run a new standard quote to choose valid Policy Writer.{Environment.NewLine}";
                            }
                            else
                            {
                                // SetCoordinates fills xCoordinate and yCoordinate, which place
                                // the dialog. ShowDialog is modal, so automation halts until the
                                // user closes it, and the combo text at that moment becomes pw; it
                                // may be empty if nothing was chosen.
                                this.SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Select Policy Writer", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Select Policy Writer";
                                CB.cboComboBox.DataSource = values;
                                CB.lblEntry.Text = "Policy Writer";
                                CB.cboComboBox.SelectedItem = "";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                pw = CB.cboComboBox.Text;
                                // When the always-use box is ticked, the choice is saved as the
                                // FrontlinePolicyWriter carrier default for this agency user. The
                                // Id of an existing default with that name is reused, or 0 is used
                                // when CarrierDefaults has none, which lets later runs pick up the
                                // value through policyWriter.
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    var cdList = new List<CarrierDefault>();
                                    cdList.Add(new CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "FrontlinePolicyWriter", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FrontlinePolicyWriter")?.Id ?? 0 });
                                    QRFrontDoorClient.SaveCarrierDefaults(cdList);
                                }
                            }
                        }
                        else
                        {
                            pw = policyWriter;
                        }
                    }
                    // The writer is set only when one of the paths above produced a value. The
                    // FireJQChg option and the waits that follow give the page time to react
                    // before the coverage fields are touched.
                    if(!string.IsNullOrWhiteSpace(pw))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Policy Writer", LogFileName);
                        if (browser.SelectListByIdSetBySelection("PolicyWriter", pw, new string[] { "NoRegEx", "Highlight", "FireJQChg" }) == "NoPage")
                        {
                            return "NoPage";
                        }

                        CF.WaitUsingTicks(1);
                        WaitForSpinner(1, 1);
                    }
                }
                // Replacement cost is fetched only when the quote asks for it and the form is not
                // HO-6. A non-empty amount from GetRCEAmountAll is used directly; an empty one
                // sends the run through the estimator reached by clicking msb.jpg.
                if(ho.RCE && !ho.FormType.Contains("HO-6"))
                {
                    var rceAmount = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);
                    if(string.IsNullOrEmpty(rceAmount))
                    {
                        // RCEValue is cleared first so that a value left over from an earlier
                        // quote cannot be mistaken for this estimator's result, which is checked
                        // below.
                        QRGlobals.RCEValue = "";
                        if (browser.ImageBySrcClick("msb.jpg") == "NoPage")
                        {
                            return "NoPage";
                        }
                        CF.WaitUsingTicks(2);
                        WaitForSpinner(1, 1);
                        // The estimator object is disposed by the using block. An exception from
                        // StartRCE is written to the general log and to the estimator's log file
                        // and then swallowed, so a failed estimate does not stop the quote, and
                        // the code continues with whatever RCEValue holds.
                        using (Site_MSB_RCE MSBRCE = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName,  client, ho, handsFree, browserType, false, false))
                        {
                            try
                            {
                                MSBRCE.StartRCE();
                            }
                            catch (Exception ex)
                            {
                                Logging.writeLog($"Error occurred in {MSBRCE.CarrierName} and recorded to the {MSBRCE.LogFileName} Log File", "BelmeRo");
                                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, MSBRCE.LogFileName);
                            }
                        }
                        // When the page offers a Retrieve RCE button, it is clicked to bring the
                        // estimate back in. If RCEValue is still empty after that, coverageA keeps
                        // its previous value.
                        if (browser.ButtonByTextExists("Retrieve RCE", new string[] { "UseRegEx" }))
                        {
                            browser.ButtonByTextClick("Retrieve RCE", new string[] { "UseRegEx" });
                            CF.WaitUsingTicks(1);
                            WaitForSpinner(1, 1);
                        }
                        if (!string.IsNullOrEmpty(QRGlobals.RCEValue))
                            coverageA = CF.RoundUp(QRGlobals.RCEValue,1000);
                    }
                    else
                    {
                        // Both paths pass the amount to CF.RoundUp with 1000 before it becomes
                        // coverageA.
                        coverageA = CF.RoundUp(rceAmount, 1000);
                    }
                    // The coverage B and D percentages and the coverage C minimum are recomputed
                    // from coverageA so they follow the estimate. This also runs when the estimate
                    // came back empty, in which case the earlier coverageA is used.
                    coverageBPct = GetCoverageBPct(coverageA);
                    coverageC = GetMinimumCoverageC(coverageA, ho.CoverageC, constructionType);
                    coverageDPct = GetCoverageDPct(coverageA);
                }
                // HO-4 forms skip the dwelling limit entirely. The limit is written only when the
                // DwellingLimit element exists, and an AngularJS-aware setter is used so the
                // page's model sees the value.
                if(!ho.FormType.Contains("HO-4"))
                {
                    if (browser.ElementByIdExists("DwellingLimit"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dwelling Limit", LogFileName);
                        if (browser.ElementByIdSetByValueWithAngularJS("DwellingLimit", coverageA, new string[] { "Highlight" }) == "NoPage")
                        {
                            return "NoPage";
                        }
                        WaitForSpinner(1, 1);
                    }
                    // For HO-6 the personal property limit comes from coverageC. Its element id is
                    // found through GetIdBySpan from the visible label text, so if the label text
                    // on the page differs, the lookup misses and the field is skipped.
                    if(ho.FormType.Contains("HO-6"))
                    {
                        if (browser.ElementByIdExists(GetIdBySpan("Personal Property")))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Personal Property Limit", LogFileName);
                            if(browser.ElementByIdSetByValueWithAngularJS(GetIdBySpan("Personal Property"), coverageC, new string[] { "Highlight" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                            WaitForSpinner(1, 1);
                        }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                // Year built is written through jQuery with the click and blur options, so the
                // page's handlers run as if the value were typed. The longer waits that follow let
                // dependent fields update before the construction type is chosen.
                if(browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Year Built"), ho.YearBuilt, new string[] { "NoRegEx", "Highlight", "Click", "Blur" }) == "NoPage")
                {
                    return "NoPage";
                }
                WaitForSpinner(2, 1);
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                if (browser.SelectListByIdSetBySelection(GetIdBySpan("Construction Type"), constructionType, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
				if (ho.FormType.Contains("MHO"))
				{
					return "NoPage";
				}
				WaitForSpinner(2, 1);
                CF.WaitUsingTicks(2);

                // Exterior siding is set only when the select exists and a value is known;
                // otherwise the page keeps its current choice.
                var eStr = GetIdBySpan("Exterior Siding of the Home");
                if (browser.SelectListByIdExists(eStr) && !string.IsNullOrWhiteSpace(exteriorSiding))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Exterior Siding", LogFileName);
                    if (browser.SelectListByIdSetBySelection(eStr, exteriorSiding, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    WaitForSpinner(2, 1);
                    CF.WaitUsingTicks(2);
                }

                // The radio for the fire hydrant distance is located by its label text. An empty
                // id means no matching label was found and the click is skipped, but the waits
                // after it always run.
                customID = GetRadioButtonIdByLabelFor(distanceToFireHydrant);
                if (!string.IsNullOrWhiteSpace(customID))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
                    if (browser.RadioButtonByIdClick(customID, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                WaitForSpinner(3, 1);
                CF.WaitUsingTicks(3);

                // Mobile home forms take a separate branch that asks about the park and the
                // skirting. All other forms fill protection class, territory and BCEG instead.
                if(ho.FormType.Contains("MHO"))
				{
                    // Mobile Home Park
                    customID = SetSelectListIdByLabel("Mobile home park", "mhPark", true);
                    if(!string.IsNullOrWhiteSpace(customID))
					{
                        // Park options are copied from the page into a modal dialog, and whatever
                        // text the dialog holds when it closes is sent back to the mhPark select.
                        // The dialog is shown whenever that select exists.
                        if (browser.SelectListByIdExists("mhPark"))
                        {
                            this.SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Mobile Home Park", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Select Mobile Home Park";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("mhPark");
                            CB.lblEntry.Text = "Mobile Home Park";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            var name = CB.cboComboBox.Text;

                            infoBox.Update(browser.SafehWnd(), "Setting Mobile home park", LogFileName);
                            if (browser.SelectListByIdSetBySelection("mhPark", name, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                            CF.WaitUsingTicks(1);
                            WaitForSpinner(0, 1);
                        }
                    }

                    // Is the home fully skirted?   
                    this.SetCoordinates();
                    // Skirting is always asked through a modal dialog that is preset to Yes.
                    infoBox.Update(browser.SafehWnd(), "Select Is the home fully skirted?   ", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Select Is the home fully skirted?   ";
                    CB.cboComboBox.DataSource = new List<string> { "Yes", "No" };
                    CB.lblEntry.Text = "Is the home fully skirted?   ";
                    CB.cboComboBox.SelectedItem = "Yes";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    var selection = CB.cboComboBox.Text;
                    // The answer becomes a position for GetRadioButtonIdByLabel: 0 for Yes and 1
                    // for anything else, so both No and an empty text pick the second radio.
                    int fulSkirt = selection == "Yes" ? 0 : 1;
                    customID = GetRadioButtonIdByLabel("Is the home fully skirted?", fulSkirt);
                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is the home fully skirted?", LogFileName);
                        if (browser.RadioButtonByIdClick(customID, new string[] { "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg" }) == "NoPage")
                        {
                            return "NoPage";
                        }
                        WaitForSpinner(1, 1);
                        CF.WaitUsingTicks(1);
                    }
                }
                else
				{
                    // Protection class is touched only while the select still shows Select, so a
                    // value the page filled in itself is kept. Hands-free runs with no class fall
                    // back to 7 and note that in pqMessages, and the value is applied by partial
                    // match.
                    if (browser.SelectListByIdGetSelection(GetIdBySpan("Protection Class")).Trim() == "Select")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                        if (string.IsNullOrWhiteSpace(protectionClass) && handsFree)
                        {
                            protectionClass = "7";
                            pqMessages += $"Protection class set to 7 to complete quote{Environment.NewLine}";
                        }
                        if (browser.SelectListByIdSetBySelectionPartialMatch(GetIdBySpan("Protection Class"), protectionClass, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                        {
                            return "NoPage";
                        }
                    }
                    // The territory select id is looked up first with false as the last argument
                    // and, if that yields nothing, again with true. An empty id after both
                    // attempts skips the whole territory step.
                    customID = SetSelectListIdByLabel("Territory Code", "qrTerritoryCocd", false);
                    if (string.IsNullOrWhiteSpace(customID))
                        customID = SetSelectListIdByLabel("Territory Code", "qrTerritoryCocd", true);

                    if (!string.IsNullOrWhiteSpace(customID))
                    {
                        // Territory is filled only while the select shows Select. It is set first
                        // by partial match on the county name and, if the select still shows
                        // Select afterwards, by territoryCode.
                        if (browser.SelectListByIdGetSelection(customID).Trim() == "Select")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName);
                            if (browser.SelectListByIdSetBySelectionPartialMatch(customID, ho.County, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                            if (browser.SelectListByIdGetSelection(customID).Trim() == "Select")
                            {
                                // A territoryCode that is already held is used as is; only an
                                // empty one triggers the search or the prompt below.
                                if (string.IsNullOrWhiteSpace(territoryCode))
                                {
                                    var values = browser.SelectListByIdGetAllSelectionsReturnList(customID);
                                    if (handsFree)
                                    {
                                        // The hands-free search takes the first option whose
                                        // upper-cased text contains the upper-cased county; for
                                        // example, county Lake matches an option Lake North. The
                                        // catch skips an option when the comparison throws, such
                                        // as on a null item or a null county.
                                        foreach (string item in values)
                                        {
                                            try
                                            {
                                                if (item.ToUpper().Contains(ho.County.ToUpper()))
                                                {
                                                    territoryCode = item;
                                                    break;
                                                }
                                            }
                                            catch {}
                                        }
                                        // With no match the quote cannot be completed. Every
                                        // option is appended to pqMessages for the user, a zero
                                        // quote is created with the reason, and result is set for
                                        // the caller.
                                        if (string.IsNullOrWhiteSpace(territoryCode))
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Territory Code was not automatically determined.", LogFileName);
                                            foreach (string item in values)
                                            {
                                                pqMessages += Environment.NewLine + item;
                                            }
                                            CreateZeroQuote("Territory code required to complete quote. Set Territory Code and run quote again. The available territory list is displayed in the Messages.");
                                            result = "Territory Code";

                                            // need to log out to avoid issue
                                            if (browser.LinkByTextExists("Frontline Pro Quotes & Policies"))
                                            {
                                                browser.LinkByTextClick("Frontline Pro Quotes & Policies");
                                                CF.WaitUsingTicks(1);
                                            }
                                            // Exit Quote is clicked only when present, while Log
                                            // out is clicked unconditionally and the browser is
                                            // then closed, so nothing after this point in the
                                            // method may touch the page.
                                            if (browser.ButtonByTextExists("Exit Quote"))
                                                {
                                                    browser.ButtonByTextClick("Exit Quote");
                                                    WaitForSpinner(0, 1);
                                                }
                                                browser.LinkByTextClick("Log out");
                                                browser.Close();
                                                // Setting valid to false is what marks this failure,
                                                // because the empty return value is the same one
                                                // that signals success.
                                                valid = false;
                                                return string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        // Attended runs choose from the full option list, and the
                                        // chosen text is kept in territoryCode so the step below
                                        // applies it.
                                        this.SetCoordinates();
                                        infoBox.Update(browser.SafehWnd(), "Select Territory", LogFileName, true);
                                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                        CB.txtMessage.Text = "Please Select Territory";
                                        CB.cboComboBox.DataSource = values;
                                        CB.lblEntry.Text = "Territory";
                                        CB.TopMost = true;
                                        CB.ShowDialog();
                                        territoryCode = CB.cboComboBox.Text;
                                    }
                                }
                                // The held or chosen code is applied by partial match. An empty
                                // code, as when the dialog closes without a choice, leaves the
                                // select on Select.
                                if (!string.IsNullOrWhiteSpace(territoryCode))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Territory", LogFileName);
                                    if (browser.SelectListByIdSetBySelectionPartialMatch(customID, territoryCode, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                                    {
                                        return "NoPage";
                                    }
                                }
                            }
                        }
                    }

                    // BCEG follows the protection class pattern. It is filled only while the
                    // select reads Select, defaults to 07 with a note in hands-free runs, asks the
                    // user in attended runs, and is applied by partial match.
                    if (browser.SelectListByIdGetSelection(GetIdBySpan("BCEG")) == "Select")
                    {
                        if (string.IsNullOrWhiteSpace(bceg))
                        {
                            if (handsFree)
                            {
                                bceg = "07";
                                pqMessages += $"BCEG set to 07 to complete quote{Environment.NewLine}";
                            }
                            else
                            {
                                var values = browser.SelectListByIdGetAllSelectionsReturnList(GetIdBySpan("BCEG"));
                                this.SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Select BCEG", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                CB.txtMessage.Text = "Please Select BCEG";
                                CB.cboComboBox.DataSource = values;
                                CB.lblEntry.Text = "BCEG";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                bceg = CB.cboComboBox.Text;
                            }
                        }
                        if (!string.IsNullOrWhiteSpace(bceg))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName);
                            if (browser.SelectListByIdSetBySelectionPartialMatch(GetIdBySpan("BCEG"), bceg, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                        }
                    }
                }

                // Residence type is skipped for HO-4 forms, just as the dwelling limit is above.
                if(!ho.FormType.Contains("HO-4"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                    if(browser.SelectListByIdSetBySelection(GetIdBySpan("Residence Type"), residenceType, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    CF.WaitUsingTicks(1);
                }

                // Usage type is set in a retry loop that runs at least once. It repeats until the
                // select reads back exactly usageType, the read returns "NoPage", or
                // CF.ElapsedTime(start) passes 15. Each pass sets the value and then dispatches a
                // change event, and a "NoPage" read ends only the loop, not the method.
                var start = DateTime.Now;
                infoBox.Update(browser.SafehWnd(), "Setting Usage Type", LogFileName);
                do
                {
                    browser.SelectListByIdSetBySelection(GetIdBySpan("Usage Type?"), usageType);
                    browser.ElementByIdDispatchChange(GetIdBySpan("Usage Type?"));

                } while (browser.SelectListByIdGetSelection(GetIdBySpan("Usage Type?")) != usageType && browser.SelectListByIdGetSelection(GetIdBySpan("Usage Type?")) != "NoPage" && CF.ElapsedTime(start) <= 15);
                CF.WaitUsingTicks(1);


                infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
                // Occupancy is set before the weeks rented box. That box is filled only when it
                // exists, the occupancy is not Owner Occupied, and weeksRented is non-zero.
                if(browser.SelectListByIdSetBySelection(GetIdBySpan("How is dwelling occupied?"), occupancyType, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                {
                    return "NoPage";
                }
                WaitForSpinner(1, 1);
                CF.WaitUsingTicks(1);

                var txtId = GetIdBySpan("Weeks rented annually");
                if (browser.TextBoxByIdExists(txtId))
                {
                    if (occupancyType != "Owner Occupied")
                    {
                        if(weeksRented != 0)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Weeks Rented", LogFileName);
                            if (browser.ControlByIdSetByValueUsingJQuery(txtId, weeksRented.ToString(), new string[] { "NoRegEx", "Highlight", "Click", "Blur" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                            WaitForSpinner(2, 1);
                            CF.WaitUsingTicks(2);
                        }
                    }
                }

                // A tenant occupancy can bring up a notice about premises liability. Its text is
                // appended to pqMessages unless pqMessages already contains the notice text with
                // its final period, and the notice is then closed with OK.
                if(browser.ElementByTextExists("Only Premises Liability is available when the unit is tenant occupied.", new string[] { "UseRegEx" }))
                {
                    if(!pqMessages.Contains("Only Premises Liability is available when the unit is tenant occupied."))
                        pqMessages += $"Only Premises Liability is available when the unit is tenant occupied{Environment.NewLine}";
                    if (browser.ButtonByTextClick("OK") == "NoPage")
                    {
                        return "NoPage";
                    }
                }

                // Stories and square footage are written only when their text boxes are on the
                // page, using the same jQuery click-and-blur pattern as year built.
                txtId = GetIdBySpan("Number of Stories");
                if (browser.TextBoxByIdExists(txtId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(txtId, stories.ToString(), new string[] { "NoRegEx", "Highlight", "Click", "Blur" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    WaitForSpinner(2, 1);
                    CF.WaitUsingTicks(2);
                }

                txtId = GetIdBySpan("Square Footage");
                if (browser.TextBoxByIdExists(txtId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(txtId, ho.SquareFeet, new string[] { "NoRegEx", "Highlight", "Click", "Blur" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    WaitForSpinner(2, 1);
                    CF.WaitUsingTicks(2);
                }

                // When HO6 is true, the units-in-firewall select is set without checking that it
                // exists; otherwise it is set only when present.
                if(HO6)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Units in Fire Walls", LogFileName);
                    if (browser.SelectListByIdSetBySelection(GetIdBySpan("Units in Fire Walls"), unitsInFirewall, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    WaitForSpinner(1, 1);
                    CF.WaitUsingTicks(1);
                }
                else if (browser.SelectListByIdExists(GetIdBySpan("Units in Fire Walls"), new string[] { "NoRegEx", "Highlight" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Units in Fire Walls", LogFileName);
                    if (browser.SelectListByIdSetBySelection(GetIdBySpan("Units in Fire Walls"), unitsInFirewall, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    WaitForSpinner(1, 1);
                    CF.WaitUsingTicks(1);
                }

                // Water heater year is set only when its text box exists. Type and location are
                // set only when their selects are visible, which is a stricter test than mere
                // presence.
                txtId = GetIdBySpan("Water Heater year");
                if (browser.TextBoxByIdExists(txtId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Heater year", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(txtId, waterHeaterYear, new string[] { "NoRegEx", "Highlight", "Click", "Blur" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    WaitForSpinner(2, 1);
                    CF.WaitUsingTicks(2);
                }

                if (browser.SelectListByIdIsVisible(GetIdBySpan("Water Heater Type?"), new string[] { LogFileName, "NoRegEx", "Highlight" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Heater Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection(GetIdBySpan("Water Heater Type?"), waterHeaterType, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    WaitForSpinner(1, 1);
                    CF.WaitUsingTicks(1);
                }

                string LoacationId = GetIdBySpan("Water Heater Location?");
                if (browser.SelectListByIdIsVisible(LoacationId, new string[] { LogFileName, "NoRegEx", "Highlight" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Heater Location", LogFileName);
                    if (browser.SelectListByIdSetBySelection(LoacationId, waterHeaterLocation, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    WaitForSpinner(1, 1);
                    CF.WaitUsingTicks(1);
                }
            }

            // Hands-free runs move on by clicking the Wind Mitigation heading themselves. Attended
            // runs instead tell the user which section to verify and click, and for mobile home
            // forms that section is Dwelling Protection and Discounts.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Wind Mitigation Info", LogFileName);
                // The XPath click is attempted only with the Chrome wrapper, and any failure to
                // find or click the heading is ignored. The wait loop below keeps the method here
                // until the page changes.
                if(browser is AutomateChrome chrome)
                {
                    try
                    {
                        chrome.ClickElement(chrome.FindElementByXPath("//h3[contains(text(), \"Wind Mitigation\")]"));

                    }
                    catch
                    {
                        
                    }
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
            // The method stays here while the page still shows the Year Built label or the
            // PolicyWriter select, calling CheckForErrors on every tick. It leaves when both are
            // gone or when QRGlobals.NextSite or CancelQuoting is set, and this loop runs on every
            // call, not only the first.
            while ((browser.SpanByTextExists("Year Built", new string[] { "UseRegEx" }) ||
                    browser.SelectListByIdExists("PolicyWriter")) &&
                   QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
            }
               
            // The final spinner wait lets the next page load before control returns with the empty
            // success value.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            WaitForSpinner(1, 3);

            return "";

        }
    }
}
