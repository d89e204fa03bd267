/*
 * Fills in the Estimated Premium page of the Site_Slide2_Home quoting site through the shared
 * browser automation object, and returns "Closed Unexpectedly" as soon as any browser action
 * reports "NoPage". On the first visit it enters the insured's name and the property address,
 * answers the address verification popup, gets coordinates, and requests an estimate. It then
 * fills the rating fields, requests the estimate again, and sets coverages and deductibles. On
 * every visit it finally moves on to the quote, either by itself or by waiting for the user. It
 * relies on class state kept between fields and visits: fieldId, radioButtonValue, errorFound,
 * EstimatedPremiumPageVisited, and the quote values prepared elsewhere in the class.
 */
using System;
using System.Collections.Generic;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Slide2_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Drives the Estimated Premium page and returns "" when the page has been handled or left,
        /// or "Closed Unexpectedly" when a browser call returns "NoPage". Most fields follow one
        /// pattern: look up the id that a label's "for" points to, skip the field if no label was
        /// found, write the value into fieldId + fieldIdSuffix, and wait for the loading mask where
        /// the page reacts to the entry. A second call skips all data entry and goes straight to
        /// the step that proceeds to the quote.
        /// </summary>
        private string EstimatedPremiumPage()
        {
            // Shows the current step in the status box tied to the browser window, and logs it to
            // LogFileName, as every later infoBox.Update call does.
            infoBox.Update(browser.SafehWnd(), "Estimated Premium Page", LogFileName);
            // The flag is set before any field is filled. If an early return such as "Closed
            // Unexpectedly" follows, a later call does not fill the form again and only runs the
            // proceed step at the end.
            if (!EstimatedPremiumPageVisited)
            {
                EstimatedPremiumPageVisited = true;

                //***************************************************************************************************////
                //*************************************************NAME INSURED**************************************////
                //***************************************************************************************************////

                #region Name

                fieldId = browser.LabelByTextGetFor("Effective Date");
                // An empty or whitespace id means the label is not on the page for this product,
                // so the field is skipped rather than written to a nonexistent element.
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                    // A "NoPage" result means the browser page is gone, so the method stops at
                    // once and reports it; other results are ignored and entry goes on.
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, effectiveDate, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
                // The effective date can make the page recalculate, so the mask wait keeps the
                // name fields from being typed while it is still loading.
                WaitForPageLoadingMask();

                fieldId = browser.LabelByTextGetFor("First Name");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.NameFirst, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Optional name parts are looked up only when the client has a value, so an empty
                // middle name leaves the page's field untouched.
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    fieldId = browser.LabelByTextGetFor("Middle Name");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.NameMiddle, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                fieldId = browser.LabelByTextGetFor("Last Name");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.NameLast, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // The suffix comes from the class-level clientSuffix value, not from client, and
                // is likewise skipped when blank.
                if (!string.IsNullOrWhiteSpace(clientSuffix))
                {
                    fieldId = browser.LabelByTextGetFor("Suffix");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, clientSuffix, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                fieldId = browser.LabelByTextGetFor("Date of Birth");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    // Date of birth is the only name field written with the "UseJavaScript"
                    // option. The wait that follows lets any page update triggered by the date
                    // finish.
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, dateOfBirth, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Primary Phone");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, client.PhoneNumber, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                #endregion

                //***************************************************************************************************////
                //********************************************PROPERTY ADDRESS**************************************////
                //***************************************************************************************************////

                #region Property Address

                fieldId = browser.LabelByTextGetFor("Address");
                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName);
                if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, ho.Address, "Highlight") == "NoPage") return "Closed Unexpectedly";

                // The second address line is entered only when ho.Address2 has text and the
                // "Apt#/Unit#" label exists.
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    fieldId = browser.LabelByTextGetFor("Apt#/Unit#");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Apt/Unit #", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, ho.Address2, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                fieldId = browser.LabelByTextGetFor("City");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property City", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, ho.City, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                fieldId = browser.LabelByTextGetFor("State");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property State", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, ho.State, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                fieldId = browser.LabelByTextGetFor("ZIP Code");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Zip Code", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, ho.Zip, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Occupancy and the condo question are handled only for DP3 quotes.
                if (DP3) // they didn't have this label for HO3 or HO6
                {
                    fieldId = browser.LabelByTextGetFor("Occupancy");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, occupancyType, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Is this a Condo");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        // The radio button ids end in _1 for yes and _0 for no. For example, if
                        // the condo label points to Q and isCondo is true, the element clicked is
                        // Q_1 followed by fieldIdSuffix.
                        radioButtonValue = isCondo ? "1" : "0";
                        infoBox.Update(browser.SafehWnd(), "Setting Is this a Condo", LogFileName);
                        if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                #endregion

                // The address must be verified before the estimate; clicking this span opens the
                // verification popup handled below.
                infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName);
                if (browser.SpanByTextClick("Verify Address", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                WaitForPageLoadingMask();
                // An extra fixed wait after the mask gives the popup time to appear before the
                // frame is looked up.
                CF.WaitUsingTicks(3);

                // The main page URL is saved first, because the next line attaches to the popup
                // frame and the code must attach back to the main page afterwards.
                string tempURL = browser.GETURL();
                browser.FrameAttachByName("dctPopup", "UseRegEx");
                // The popup can offer the verified address, offer only the entered address, or
                // show an "Address Verification" page with just an OK button. The branches are
                // tried in that order, and if none matches, nothing is clicked and the code goes
                // back to the main page.
                if (browser.SpanByTextExists("Proceed with Verified Address"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Proceed with Verified Address", LogFileName);
                    if (browser.SpanByTextClick("Proceed with Verified Address", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.SpanByTextExists("Proceed with Entered Address"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Proceed with Entered Address", LogFileName);
                    if (browser.SpanByTextClick("Proceed with Entered Address", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.DivByIdGetText("pageTitle") == "Address Verification")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                    if (browser.SpanByTextClick("OK", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                // Waits for the popup to close, then reattaches to the saved URL so later label
                // lookups search the main form instead of the popup frame.
                WaitForPageLoadingMask();
                browser.AttachToPageByURL(tempURL, AttachToPageTimeoutLength);
                WaitForPageLoadingMask();

                fieldId = browser.LabelByTextGetFor("Latitude");
                // Coordinates are fetched only when the page asks for a Latitude; the Longitude
                // field is handled inside this block as well.
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // Builds the coordinate lookup from the property address and the quoting
                    // agency. new Guid throws a FormatException if CF.GetQuotingAgencyUserId does
                    // not return a string in GUID format.
                    LatLongRequest latLongRequest = new LatLongRequest
                    {
                        Address = new QRFrontDoor.Address
                        {
                            Line1 = ho.Address,
                            Line2 = ho.Address2,
                            City = ho.City,
                            County = ho.County,
                            State = ho.State,
                            Zip = ho.Zip
                        },
                        AgencyUser_Id = new Guid(CF.GetQuotingAgencyUserId()),
                        Agency_Id = QRGlobals.agency.Agency_Id,
                        PropertyId = ho.Id
                    };
                    // The QRFrontDoor service is asked first; when it reports no success, the
                    // Google helper fills latitude and longitude through its out parameters
                    // instead.
                    LatLongResponse latLongResponse = QRFrontDoorClient.GetAttomDataLatLong(latLongRequest);
                    // Both start empty, so whatever the lookup leaves unset is written as an empty
                    // string.
                    string latitude = "";
                    string longitude = "";
                    if (!latLongResponse.Success)
                    {
                        GetLatitudeLongitude_Using_Google.GetLatLong(browser, infoBox, LogFileName, ho, out latitude, out longitude);
                    }
                    else
                    {
                        latitude = latLongResponse.Latitude;
                        longitude = latLongResponse.Longitude;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Latitude", LogFileName);
                    // Latitude is written into the id found before the lookup; fieldId is then
                    // replaced with the Longitude label's id.
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, latitude, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    fieldId = browser.LabelByTextGetFor("Longitude");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Longitude", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, longitude, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Same yes or no radio button id scheme as the condo question, driven by
                // screenedEnclosure.
                fieldId = browser.LabelByTextGetFor("Attached Screen Enclosure?");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    radioButtonValue = screenedEnclosure ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Screen Enclosure", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";

                    // The enclosure value is entered only after answering yes, and it is looked up
                    // by the generic label "Value".
                    if (screenedEnclosure)
                    {
                        fieldId = browser.LabelByTextGetFor("Value");
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Screen Enclsoure Value", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, screenEnclosureCoverage, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                }

                // The label must match the page's full question text exactly for the lookup to
                // find it.
                fieldId = browser.LabelByTextGetFor("Number of losses other than lightning, tornado, hail, or hurricane, whether or not paid by insurance during the last 3 years at this, or any other location?");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Claims Count", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, nonStormClaims3years, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                #region Coverages

                // For HO6, Coverage C is also entered before the first estimate request.
                if (HO6) // they only have this label for HO6
                {
                    fieldId = browser.LabelByTextGetFor("Coverage C:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageC, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                #endregion

                // This first estimate request makes the page show either a MISSING INFORMATION
                // section or the COVERAGE INFORMATION section; the rating fields below are filled
                // in either case.
                infoBox.Update(browser.SafehWnd(), "Clicked Get Estimated Premium", LogFileName);
                if (browser.SpanByTextClick("Get Estimated Premium", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                WaitForPageLoadingMask();

                // Cleared so the wait loop checks for page errors again on this pass.
                errorFound = false;
                DateTime loadingTime = DateTime.Now;
                // Polls once per CF.WaitUsingTicks(1) until either section heading appears,
                // CF.ElapsedTime since loadingTime reaches 25, or the user skips the site or
                // cancels quoting.
                while (!(browser.ElementByTextExists("MISSING INFORMATION") || browser.ElementByTextExists("COVERAGE INFORMATION")) && CF.ElapsedTime(loadingTime) < 25 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    // Once CheckForErrors returns true, errorFound stays true and it is not called
                    // again during this wait.
                    if (!errorFound) errorFound = CheckForErrors("Estimated Premium");
                    // If the page title is no longer "Estimated Premium", the site has moved on,
                    // so the method returns "" and skips the rest of the entry.
                    if (browser.DivByIdGetText("pageTitle") != "Estimated Premium") return "";
                }

                // The fields from here to the second estimate request are the rating details the
                // page can report as missing; each one is written only if its label is present.
                fieldId = browser.LabelByTextGetFor("County");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, county, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // Territory Code is chosen from the page's own options: clicking the field opens
                // its list so the items can be read.
                fieldId = browser.LabelByTextGetFor("Territory Code");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    if (browser.ElementByIdClick(fieldId) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    // Reads the item texts from the list element whose id is fieldId +
                    // unorderedListIdSuffix.
                    List<string> territoryDropDown = browser.UnorderedListByGetListItemsText(fieldId + unorderedListIdSuffix);
                    // The "(Select)" placeholder is removed so it is never chosen. For example,
                    // ["(Select)", "T1", "T2"] becomes ["T1", "T2"], and "T1" is entered.
                    if (territoryDropDown.Contains("(Select)")) territoryDropDown.Remove("(Select)");
                    // With no real options left, the field is left as it is and no message is
                    // added.
                    if (territoryDropDown.Count >= 1)
                    {
                        // A note goes into pqMessages so the quote results show that the territory
                        // was picked automatically.
                        pqMessages += " Territory Code set to " + territoryDropDown[0] + " in order to complete quote.";
                        infoBox.Update(browser.SafehWnd(), "Setting Territory Code", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, territoryDropDown[0], "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // Each rating field waits for the loading mask after entry because the page may
                // redraw between fields.
                fieldId = browser.LabelByTextGetFor("Protection Class");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, protectionClass, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Building Code Effectiveness Grade");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Code Effectiveness Grade", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, bceg, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // Year Built comes from the property record ho, while most other rating values are
                // class-level fields.
                fieldId = browser.LabelByTextGetFor("Year Built");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, ho.YearBuilt, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Distance To Coast");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance To Coast", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, distanceToCoast, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Roof Year");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, roofYear, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Roof Material");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, roofMaterial, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Roof Shape");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, roofShape, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Construction Type");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, construction, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Distance to Fire Hydrant");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, distanceToFireHydrant, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Number of Stories");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, stories, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                //**** estimated replacement cost
                fieldId = browser.LabelByTextGetFor("Estimated Replacement Cost");
                // The replacement cost is filled with the coverageA value, which is entered again
                // later as Coverage A.
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Estimated Replacement Cost", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageA, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // The second estimate request, made after the missing rating fields are filled,
                // should bring up the COVERAGE INFORMATION section.
                infoBox.Update(browser.SafehWnd(), "Clicked Get Estimated Premium", LogFileName);
                if (browser.SpanByTextClick("Get Estimated Premium", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                WaitForPageLoadingMask();

                // Reset so page errors are checked again during this wait.
                errorFound = false;
                // This wait has no time limit. It ends when COVERAGE INFORMATION appears, the user
                // skips the site or cancels quoting, or the page title changes, in which case the
                // method returns "".
                while (!browser.ElementByTextExists("COVERAGE INFORMATION") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                    if (!errorFound) errorFound = CheckForErrors("Estimated Premium");
                    if (browser.DivByIdGetText("pageTitle") != "Estimated Premium") return "";

                    // When a "Proceed to Quote" span shows up while waiting, the Chrome driver
                    // clicks it directly; other browser types only keep polling.
                    if (browser.SpanByTextExists("Proceed to Quote"))
                    {
                        if (browser is AutomateChrome)
                        {
                            if (browser is AutomateChrome ap)
                            {
                                // Finds the span with Selenium's own driver. FindElement throws if
                                // no match exists, but the span was just found by
                                // SpanByTextExists.
                                OpenQA.Selenium.IWebElement element = ap._driver.FindElement(OpenQA.Selenium.By.XPath("//span[contains(text(), 'Proceed to Quote')]"));
                                // The click goes to the element ap.Parent returns for the span
                                // with a level of 1, not to the span itself.
                                OpenQA.Selenium.IWebElement element2 = ap.Parent(element, 1);
                                ap.HighlightElement(element2);
                                element2.Click();
                            }
                        }
                    }
                }

                #region Coverages

                // The coverage fields below belong to the COVERAGE INFORMATION section that the
                // second estimate request brings up.
                fieldId = browser.LabelByTextGetFor("Coverage A:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageA, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // For DP3, Coverage B is entered as a percentage into the fixed field reference
                // CoverageBOtherStructuresInput.Limit. The label lookup only confirms that the
                // field is present.
                if (DP3) // they don't have this label for HO3 or HO6
                {
                    fieldId = browser.LabelByTextGetFor("Coverage B:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                        if (browser.TextBoxByFieldRefSetValue("CoverageBOtherStructuresInput.Limit", coverageBPct, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // For HO3 the percentage in coverageCPct goes into the fixed field reference; for
                // the other products the coverageC amount goes into the label's id field.
                if (HO3) // they have this label for HO3 but different than the id for coverageC with different formula as well
                {
                    fieldId = browser.LabelByTextGetFor("Coverage C:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                        if (browser.TextBoxByFieldRefSetValue("CoverageCPersonalPropertyHO3Input.Limit", coverageCPct, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }
                else
                {
                    // For HO6 this enters coverageC a second time, now in the coverage section.
                    fieldId = browser.LabelByTextGetFor("Coverage C:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageC, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // Coverage D is looked up only for HO6.
                if (HO6) // they only have this label for HO6
                {
                    fieldId = browser.LabelByTextGetFor("Coverage D:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageD, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // Non-DP3 quotes use Coverage E and F, and DP3 quotes use Coverage L and M. Both
                // pairs take the same coverageE and coverageF values.
                if (!DP3) // they don't have this label for DP3
                {
                    fieldId = browser.LabelByTextGetFor("Coverage E:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageE, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Coverage F:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageF, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }
                else
                {
                    fieldId = browser.LabelByTextGetFor("Coverage L:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage L", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageE, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Coverage M:");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage M", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coverageF, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                #endregion

                #region Deductibles

                // Deductible fields are looked up the same way for every product; a missing label
                // skips the field.
                fieldId = browser.LabelByTextGetFor("All Other Perils:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, aopDeductible, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // The hurricane deductible is written in whatever form hurricaneDeductible holds;
                // no conversion is done here.
                fieldId = browser.LabelByTextGetFor("Hurricane:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, hurricaneDeductible, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                #endregion

                // Roof Year is looked up again in the coverage stage; if the label is found, the
                // same roofYear value is written once more.
                fieldId = browser.LabelByTextGetFor("Roof Year");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, roofYear, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // A short pause and a final mask wait let the last entry settle before the page is
                // submitted.
                CF.WaitUsingTicks(1);
                WaitForPageLoadingMask();
            }

            // In hands-free mode the quote is started automatically; otherwise the status box asks
            // the user to check the entries and click the button.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Proceed to Quote", LogFileName);
                if (browser.SpanByTextClick("Proceed to Quote", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            else infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Proceed to Quote Button", LogFileName, true);

            // Reset so errors are checked again while leaving the page.
            errorFound = false;
            // Waits with no time limit while the title is still "Estimated Premium", so in manual
            // mode control stays here until the user proceeds or the site is skipped or cancelled.
            while (browser.DivByIdGetText("pageTitle") == "Estimated Premium" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!errorFound) errorFound = CheckForErrors("Estimated Premium");
            }
            // The wait for the next page's loading mask finishes before the status box reports
            // that the page is loading.
            WaitForPageLoadingMask();
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // An empty string tells the caller the page is done, whether the next page loaded or
            // quoting was skipped or cancelled.
            return "";
        }
    }
}
