/*
 * Fills the Location step of a quote in the browser, then waits until the site moves past that
 * tab. Location fills fields only the first time it runs, guarded by LocationALVisited. It finds
 * each input by its label, its span text or its field reference, and writes values held in
 * instance fields such as ho, fullAddress, roofType and purchaseDate. It then clicks Continue and
 * Save when handsFree is set, or asks the user to click it, and polls in a loop that answers page
 * messages, a wind-and-hail question that shows up late, address suggestion buttons and iframe
 * pop-ups. Any "NoPage" result from a checked browser call ends the method with "NoPage";
 * otherwise it returns an empty string once activeTab is no longer "Location" or NextSite or
 * CancelQuoting is raised.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : Automation.WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "NoPage" as soon as a checked browser call reports it, otherwise "". The shared
        /// fieldId field is overwritten by every lookup, so each step must read it straight after
        /// its own lookup and before the next one.
        /// </summary>
        string Location()
        {
            infoBox.Update(browser.SafehWnd(), "Location Information", LogFileName);

            // Maximizing and bringing the window forward are best effort: any exception is
            // swallowed so the fill goes on even if the window can't be changed.
            try
            {
                browser.Maximize();
                browser.BringToFront();
            }
            catch { }

            // Records whether the wind-and-hail field was already answered during the first fill,
            // so the polling loop only answers it if it appears later.
            bool scw = false;

            if (!LocationALVisited)
            {
                // The flag is set before any field is touched, so a second call skips the whole
                // fill and goes straight to Continue and the polling loop, even if the first call
                // returned early with "NoPage".
                LocationALVisited = true;
                try
                {
                    // The eligibility questions are answered only for AutomateChrome, only when
                    // the page has at least one iframe, and only when ho.UsageType is exactly
                    // "Vacant".
                    if (browser is Automation.AutomateChrome chrome)
                    {
                        ReadOnlyCollection<IWebElement> eles = chrome.FindElementsByXPath("//iframe");

                        if (eles.Count > 0 && ho.UsageType == "Vacant")
                        {
                            // Selenium searches only the current browsing context, so the driver
                            // is moved into the first iframe before the eligibility fields are
                            // looked up.
                            chrome._driver.SwitchTo().Frame(eles[0]);

                            fieldId = GetTextFieldIDByFieldRefFrame("GeneralEligibilityInput.SellRentOrOccupy");
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Sell, Rent, or Occupy.", LogFileName);
                                if (browser.TextBoxByIdSetValue(fieldId, "Yes", "Highlight", "NoRegEx", "KeyPress", "PressTab") == "NoPage")
                                {
                                    return "NoPage";
                                }
                            }

                            fieldId = GetTextFieldIDByFieldRefFrame("GeneralEligibilityInput.DwellingSecured");
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Dwelling Secured", LogFileName);
                                if (browser.TextBoxByIdSetValue(fieldId, "Yes", "Highlight", "NoRegEx", "KeyPress", "PressTab") == "NoPage")
                                {
                                    return "NoPage";
                                }
                            }

                            // Unlike the two fixed "Yes" answers above, this field takes its value
                            // from currentlyInsured.
                            fieldId = GetTextFieldIDByFieldRefFrame("GeneralEligibilityInput.DwellingUninsuredLessThan12Months");
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Currently Insured", LogFileName);
                                if (browser.TextBoxByIdSetValue(fieldId, currentlyInsured, "Highlight", "NoRegEx", "KeyPress", "PressTab") == "NoPage")
                                {
                                    return "NoPage";
                                }
                            }

                            // Save is clicked only if a span with that text exists; after the wait
                            // the browser is reattached by URL using AttachToPageTimeoutLength
                            // before the main form is filled.
                            if (browser.SpanByTextExists("Save")) browser.SpanByTextClick("Save");

                            CF.WaitUsingTicks(2);

                            browser.AttachToPageByURL("foremoststar.com", AttachToPageTimeoutLength, true);
                        }
                    }
                }
                catch { }

                WaitForLoadingWindow();

                // The address span text includes a trailing space and must match exactly. The
                // address is written only for AutomateChrome, with NoTab and NoBlur instead of the
                // options the other fields use, and any exception here is ignored.
                fieldId = GetTextFieldIDBySpan("Address: ");
                try
                {
                    if (!string.IsNullOrEmpty(fieldId))
                    {
                        if (browser is Automation.AutomateChrome)
                        {
                            TextBoxSetValue(fieldId, "Setting Address", fullAddress, "Highlight", "NoTab", "NoBlur");
                        }
                    }
                }
                catch { }

                // In each field step, a blank id from the lookup skips that field with no message,
                // so fields missing from the form are not treated as errors.
                fieldId = GetTextFieldIDByLabelFor("City:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, ho.City, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "NoPage";
                    }
                }

                // The one-tick pause runs only when the ZIP field was found and set.
                fieldId = GetTextFieldIDByLabelFor("ZIP Code:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, ho.Zip, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "NoPage";
                    }

                    CF.WaitUsingTicks(1);
                }

                fieldId = GetTextFieldIDByLabelFor("County:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // The county is typed only while the field still reads exactly "Select", so a
                    // county the page already filled is left alone. ho.County is upper-cased
                    // before it is typed.
                    if (browser.TextBoxByIdGetValue(fieldId, "NoRegEx") == "Select")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId, ho.County.ToUpper(), "Highlight", "NoRegEx", "KeyPress", "PressTab", "Focus-Click-Fill-Blur") == "NoPage")
                        {
                            return "NoPage";
                        }

                        CF.WaitUsingTicks(1);

                        // If typing did not take (the value is still "Select" or blank), the
                        // fallback picks an entry from the county drop-down list instead.
                        if (browser.TextBoxByIdGetValue(fieldId) == "Select" || string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(fieldId)))
                        {
                            try
                            {
                                string ID;
                                IWebElement eleParentSelect;
                                IWebElement eleSelectSecondItem;

                                // The list container is found by the field reference
                                // "LocationInput.County", not by the text box id.
                                ID = GetDivIDByFieldRef("LocationInput.County");
                                if (browser is Automation.AutomateChrome chrome)
                                {
                                    eleParentSelect = chrome.FindElementById("div", ID);
                                    // Takes the combo item at index 1: for list items A, B, C this
                                    // enters B. With fewer than two items the indexer throws, the
                                    // catch swallows it, and the county is left as it was.
                                    eleSelectSecondItem = eleParentSelect.FindElements(By.XPath(".//div[@class=\"x-combo-list-item\"]"))[1];
                                    if (browser.TextBoxByIdSetValue(fieldId, eleSelectSecondItem.Text, "Highlight", "NoRegEx", "KeyPress", "PressTab", "Focus-Click-Fill-Blur") == "NoPage")
                                    {
                                        return "NoPage";
                                    }
                                }
                            }
                            catch { }
                        }
                    }

                    CF.WaitUsingTicks(1);
                }

                WaitForLoadingWindow();

                // The unit count is set with DispatchChange added to the usual key options.
                fieldId = GetTextFieldIDBySpan("Number of units in the building:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of units in the building:", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, unitsInBuilding, "Highlight", "NoRegEx", "KeyPress", "PressTab", "DispatchChange") == "NoPage")
                    {
                        return "NoPage";
                    }

                    CF.WaitUsingTicks(1);
                }

                WaitForLoadingWindow();

                fieldId = GetTextFieldIDBySpan("Year dwelling was built:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // TextBoxSetValue takes the status text as its second argument. Its result is
                    // not checked, so year built, square footage, purchase date and roof material
                    // never cause an early return.
                    TextBoxSetValue(fieldId, "Setting Year Built", ho.YearBuilt, "Highlight", "NoRegEx");
                    CF.WaitUsingTicks(1);
                }

                CF.WaitUsingTicks(1);

                WaitForLoadingWindow();

                fieldId = GetTextFieldIDBySpan("Total Square Footage:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetValue(fieldId, "Setting Square Footage", ho.SquareFeet, "Highlight", "NoRegEx");
                    CF.WaitUsingTicks(1);
                }

                WaitForLoadingWindow();

                // This step types the purchaseDate field. The correction made later in the loop
                // builds its value from ho.PurchaseDate instead.
                fieldId = GetTextFieldIDByLabelFor("Purchase Date:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetValue(fieldId, "Setting Purchase Date", purchaseDate, "Highlight", "NoRegEx");
                    CF.WaitUsingTicks(2);
                }

                WaitForLoadingWindow();
                CF.WaitUsingTicks(2);

                fieldId = GetTextFieldIDByLabelFor("Roof Material:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // roofType is passed as both value arguments, along with the number 1.
                    TextBoxSetLiItemValue(fieldId, "Setting Roof Material", roofType, roofType, 1, "Highlight", "NoRegEx");
                    CF.WaitUsingTicks(1);
                }

                WaitForLoadingWindow();

                fieldId = GetTextFieldIDByLabelFor("Is the dwelling located within 1000 ft from a fire hydrant?");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, fireHydrant, "Highlight", "NoRegEx", "KeyPress", "PressTab", "DispatchChange") == "NoPage")
                    {
                        return "NoPage";
                    }
                    CF.WaitUsingTicks(1);
                }

                WaitForLoadingWindow();

                fieldId = GetTextFieldIDByLabelFor("Is the primary responding fire department within 5 road miles from the dwelling?");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Department", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, fireStation, "Highlight", "NoRegEx", "KeyPress", "PressTab", "DispatchChange") == "NoPage")
                    {
                        return "NoPage";
                    }
                    CF.WaitUsingTicks(1);
                }

                WaitForLoadingWindow();

                fieldId = GetTextFieldIDByLabelFor("Is the home located east or south of Highway 146?");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the home located east or south of Highway 146?", LogFileName);
                    // The Highway 146 question is always answered "No" when its field is present.
                    if (browser.TextBoxByIdSetValue(fieldId, "No", "Highlight", "NoRegEx", "KeyPress", "PressTab", "DispatchChange") == "NoPage")
                    {
                        return "NoPage";
                    }
                    CF.WaitUsingTicks(1);
                }

                CF.WaitUsingTicks(2);

                // Two wordings of the wind-and-hail question are tried; the second is looked up
                // only when the first gives a blank id.
                fieldId = GetTextFieldIDByLabelFor("Does the applicant have South Carolina Wind & Hail Underwriting Association Policy on the dwelling?");
                if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetTextFieldIDByLabelFor("Is the Dwelling located in an area served by the South Carolina Wind & Hail Underwriting Association?");

                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // The value is settled only when SCWindHailPolicy is blank; a value it already
                    // holds is reused without asking.
                    if (string.IsNullOrWhiteSpace(SCWindHailPolicy))
                    {
                        if (handsFree)
                        {
                            // In hands-free mode the answer is forced to "Yes", and a note saying
                            // so is appended to pqMessages with a newline.
                            SCWindHailPolicy = "Yes";
                            pqMessages = pqMessages + "\"Does the applicant have South Carolina Wind & Hail Underwriting Association Policy on the dwelling?\" was set to Yes in order to get a valid quote." + Environment.NewLine;
                        }
                        else
                        {
                            // SetCoordinates runs first so the dialog opens at xCoordinate and
                            // yCoordinate. ShowDialog blocks until the dialog closes, and the
                            // combo box text is read afterwards.
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Does the applicant have South Carolina Wind & Hail Underwriting Association Policy on the dwelling?", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                            {
                                txtMessage = { Text = "South Carolina Wind & Hail Underwriting Association Policy" },
                                cboComboBox = { DataSource = yesNoList, SelectedItem = "Yes" },
                                lblEntry = { Text = "" },
                                TopMost = true
                            };
                            CB.ShowDialog();
                            SCWindHailPolicy = CB.cboComboBox.Text;
                            // When "always use" is checked, the answer is saved as a carrier
                            // default for the current agency user. It reuses the Id of any entry
                            // in CarrierDefaults with the same DefaultName, or 0 when there is
                            // none.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> defaults = new List<CarrierDefault>();

                                defaults.Add(new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "ForemostSCWindHail",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ForemostSCWindHail")?.Id ?? 0
                                });

                                QRFrontDoorClient.SaveCarrierDefaults(defaults);
                            }
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting SC Wind and Hail Underwriting Association", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId, SCWindHailPolicy, "Highlight", "NoRegEx", "KeyPress", "PressTab", "DispatchChange") == "NoPage")
                    {
                        return "NoPage";
                    }
                    // Marks the question as answered, so the loop's late check at the bottom does
                    // not prompt or type it again.
                    scw = true;
                }
            }

            // Hands-free mode clicks the "Continue and Save" span itself. Otherwise the user is
            // asked to check the page and click, and the loop below waits for the tab to change.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.SpanByTextClick("Continue and Save", "Highlight") == "NoPage")
                {
                    return "NoPage";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Location Page Completed. Verify Entries And Click Continue and Save", LogFileName, true);
            }

            // dtNow starts the timer that the loop uses to click Continue again when the page
            // stays on Location.
            dtNow = DateTime.Now;

            // Polls until the active tab leaves "Location" or the user moves to the next site or
            // cancels. Each pass answers known messages and dialogs, then refreshes activeTab at
            // the end.
            while (activeTab == "Location" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(5);

                if (browser is Automation.AutomateChrome chrome2)
                {
                    // Page messages are divs whose fieldRef attribute contains
                    // "PageRulePageMessagesForDisplay_". They are matched later by their exact
                    // text.
                    ReadOnlyCollection<IWebElement> eles = chrome2.FindElementsByXPath("//div[contains(@fieldRef, \"PageRulePageMessagesForDisplay_\")]");

                    if (eles.Count > 0)
                    {
                        List<string> sl = new List<string>();

                        foreach (IWebElement ele in eles)
                        {
                            // Hidden messages, and messages whose markup contains "ErrorNumber",
                            // are left out of the list.
                            if (!ele.GetAttribute("outerHTML").Contains("ErrorNumber") && ele.Displayed) sl.Add(ele.Text);
                        }

                        // When the page asks for the year built, it is typed again with
                        // DispatchChange both before and after the key presses, and Continue is
                        // clicked as a link, not a span.
                        if (sl.Contains("Enter Year dwelling was built"))
                        {
                            fieldId = GetTextFieldIDBySpan("Year dwelling was built:");
                            if (!string.IsNullOrWhiteSpace(fieldId))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                                if (browser.TextBoxByIdSetValue(fieldId, ho.YearBuilt, "Highlight", "NoRegEx", "DispatchChange", "KeyPress", "PressTab", "DispatchChange") == "NoPage")
                                {
                                    return "NoPage";
                                }
                            }

                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                            if (browser.LinkByTextClick("Continue and Save", "Highlight") == "NoPage")
                            {
                                return "NoPage";
                            }

                            // The old message is removed, then the page messages are found again
                            // after the reload. Texts that still show are added again, so the list
                            // may hold duplicates.
                            sl.Remove("Enter Year dwelling was built");

                            WaitForLoadingWindow();

                            eles = chrome2.FindElementsByXPath("//div[contains(@fieldRef, \"PageRulePageMessagesForDisplay_\")]");

                            foreach (IWebElement ele in eles)
                            {
                                if (!ele.GetAttribute("outerHTML").Contains("ErrorNumber") && ele.Displayed) sl.Add(ele.Text);
                            }

                            CF.WaitUsingTicks(5);
                        }

                        // In hands-free mode the purchase date is rewritten and noted in
                        // pqMessages; otherwise the user is only told about the conflict. The
                        // message is removed from the list either way.
                        if (sl.Contains("Purchase Date cannot be less than year built"))
                        {
                            if (handsFree)
                            {
                                fieldId = GetTextFieldIDByLabelFor("Purchase Date:");
                                if (!string.IsNullOrWhiteSpace(fieldId))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Date to Year Built", LogFileName);
                                    // Keeps the first two characters of ho.PurchaseDate and
                                    // appends ho.YearBuilt. For example, "06/15/2010" with year
                                    // built "2012" gives "06/2012". The value needs at least two
                                    // characters.
                                    if (browser.TextBoxByIdSetValue(fieldId, ho.PurchaseDate.Substring(0, 2) + "/" + ho.YearBuilt, "Highlight", "NoRegEx", "DispatchChange", "KeyPress", "PressTab", "DispatchChange") == "NoPage")
                                    {
                                        return "NoPage";
                                    }
                                }

                                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                                if (browser.LinkByTextClick("Continue and Save", "Highlight") == "NoPage")
                                {
                                    return "NoPage";
                                }

                                WaitForLoadingWindow();

                                // This note has no trailing newline, unlike the wind-and-hail
                                // note.
                                pqMessages = pqMessages + "To complete the quote, the purchase date was changed to " + ho.PurchaseDate.Substring(0, 2) + "/" + ho.YearBuilt + ".";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Purchase Date cannot be less than the year built", LogFileName, true);
                            }

                            sl.Remove("Purchase Date cannot be less than year built");

                            CF.WaitUsingTicks(5);
                        }
                    }
                }

                // Covers the case where the wind-and-hail question appears only after Continue. It
                // follows the same prompt-or-default rules as the first fill and then clicks
                // Continue again, or asks the user to. Because scw is set afterwards, this happens
                // at most once per call.
                if (!scw)
                {
                    string scwId;

                    scwId = GetTextFieldIDByLabelFor("Does the applicant have South Carolina Wind & Hail Underwriting Association Policy on the dwelling?");
                    if (string.IsNullOrWhiteSpace(scwId)) scwId = GetTextFieldIDByLabelFor("Is the Dwelling located in an area served by the South Carolina Wind & Hail Underwriting Association?");

                    if (!string.IsNullOrWhiteSpace(scwId))
                    {
                        if (string.IsNullOrWhiteSpace(SCWindHailPolicy))
                        {
                            if (handsFree)
                            {
                                SCWindHailPolicy = "Yes";
                                pqMessages = pqMessages + "\"Does the applicant have South Carolina Wind & Hail Underwriting Association Policy on the dwelling?\" was set to Yes in order to get a valid quote." + Environment.NewLine;
                            }
                            else
                            {
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Does the applicant have South Carolina Wind & Hail Underwriting Association Policy on the dwelling?", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                                {
                                    txtMessage = { Text = "South Carolina Wind & Hail Underwriting Association Policy" },
                                    cboComboBox = { DataSource = yesNoList, SelectedItem = "Yes" },
                                    lblEntry = { Text = "" },
                                    TopMost = true
                                };
                                CB.ShowDialog();
                                SCWindHailPolicy = CB.cboComboBox.Text;
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    List<CarrierDefault> defaults = new List<CarrierDefault>();

                                    defaults.Add(new CarrierDefault
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "ForemostSCWindHail",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ForemostSCWindHail")?.Id ?? 0
                                    });

                                    QRFrontDoorClient.SaveCarrierDefaults(defaults);
                                }
                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting SC Wind and Hail Underwriting Association", LogFileName);
                        if (browser.TextBoxByIdSetValue(scwId, SCWindHailPolicy, "Highlight", "NoRegEx", "KeyPress", "PressTab", "DispatchChange") == "NoPage")
                        {
                            return "NoPage";
                        }
                        scw = true;

                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                            if (browser.LinkByTextClick("Continue and Save", "Highlight") == "NoPage")
                            {
                                return "NoPage";
                            }
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Location Page Completed. Verify Entries And Click Continue Again", LogFileName, true);
                        }
                    }
                }

                // CheckForErrors runs on every pass of the loop.
                CheckForErrors();

                // In hands-free mode, if the page is still on Location once CF.ElapsedTime reports
                // more than 10 since dtNow, Continue is clicked again and the timer restarts. This
                // spaces the repeat clicks apart instead of clicking on every pass.
                if (handsFree && GetActiveTab() == "Location" && CF.ElapsedTime(dtNow) > 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                    if (browser.LinkByTextClick("Continue and Save", "Highlight") == "NoPage")
                    {
                        return "NoPage";
                    }
                    dtNow = DateTime.Now;
                }

                // Each address suggestion button is clicked only if a span with its text exists;
                // both are checked on every pass, in this order.
                if (browser.SpanByTextExists("Use Recommended")) browser.SpanByTextClick("Use Recommended");
                if (browser.SpanByTextExists("Use as Entered")) browser.SpanByTextClick("Use as Entered");

                try
                {
                    // Pop-ups are looked for inside the first iframe. The fire protection class
                    // choice takes priority, and the premium warning is checked only when that
                    // choice is absent.
                    if (browser is Automation.AutomateChrome chrome3)
                    {
                        ReadOnlyCollection<IWebElement> eles = chrome3.FindElementsByXPath("//iframe");

                        if (eles.Count > 0)
                        {
                            chrome3._driver.SwitchTo().Frame(eles[0]);

                            if (browser.DivByTextExists("Fire Protection Class Selection"))
                            {
                                if (handsFree)
                                {
                                    ReadOnlyCollection<IWebElement> eles2 = chrome3.FindElementsByXPath("//input[@type=\"radio\"]");
                                    // Hands-free mode picks the first radio button in the frame.
                                    // If there is none, the indexer throws and the catch below
                                    // swallows it.
                                    chrome3.ClickElement(eles2[0]);
                                    infoBox.Update(browser.SafehWnd(), "Selected Fire Protection Class", LogFileName);
                                    if (browser.SpanByTextClick("Continue", "Highlight") == "NoPage")
                                    {
                                        return "NoPage";
                                    }
                                }
                                else
                                {
                                    // Blocks until the selection text is gone, or until the user
                                    // moves to the next site or cancels.
                                    infoBox.Update(browser.SafehWnd(), "Select Fire Protection Class and click Continue", LogFileName, true);
                                    while (browser.DivByTextExists("Fire Protection Class Selection") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                                }
                            }
                            else if (browser.DivByTextExists("Premium will be subject to change when Effective Date is greater than 30 days from today."))
                            {
                                if (handsFree)
                                {
                                    // The warning text is added to pqMessages before the window is
                                    // closed.
                                    pqMessages = pqMessages + "\n Premium will be subject to change when Effective Date is greater than 30 days from today.\r\n\r\n";
                                    infoBox.Update(browser.SafehWnd(), "Closing Warning Message/", LogFileName);
                                    if (browser.SpanByTextClick("Close Window", "Highlight") == "NoPage")
                                    {
                                        return "NoPage";
                                    }
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Check Warning and Close Window to continue.", LogFileName, true);
                                    while (browser.DivByTextExists("Fire Protection Class Selection") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                                }
                            }
                        }
                    }
                }
                catch { }
                finally
                {
                    try
                    {
                        // The finally block always returns the driver to the top-level document,
                        // even after an exception, so the span and div lookups that follow search
                        // the main page rather than the iframe.
                        if (browser is Automation.AutomateChrome chrome4) chrome4._driver.SwitchTo().DefaultContent();
                    }
                    catch { }
                }

                // The same premium warning is also handled when it shows on the main page instead
                // of inside the frame.
                if (browser.DivByTextExists("Premium will be subject to change when Effective Date is greater than 30 days from today."))
                {
                    if (handsFree)
                    {
                        pqMessages = pqMessages + "\n Premium will be subject to change when Effective Date is greater than 30 days from today.\r\n\r\n";
                        infoBox.Update(browser.SafehWnd(), "Closing Warning Message/", LogFileName);
                        if (browser.SpanByTextClick("Close Window", "Highlight") == "NoPage")
                        {
                            return "NoPage";
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Check Warning and Close Window to continue.", LogFileName, true);
                        while (browser.DivByTextExists("Fire Protection Class Selection") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                }

                CF.WaitUsingTicks(1);

                // activeTab is refreshed from the page at the end of each pass, and the loop
                // condition tests this new value.
                activeTab = GetActiveTab();
            }

            // An empty string means the Location tab was left, or NextSite or CancelQuoting was
            // raised, without any "NoPage" result.
            return "";
        }
    }
}
