/*
 * Automates the carrier's address validation page. It fills the named insured, enters and
 * validates the risk address, and sets location and building details. It then waits for the page
 * to move on to coverages. The work runs in two stages: a one-time fill-in block guarded by
 * AddressValidatorPageVisited, and a stage run on every call that confirms the address, supplies
 * latitude and longitude when they are empty, and watches for errors. Shared fields such as
 * setManualAddress, mhPark, pqMessages, addDesc and result carry state between calls. Hands-free
 * failures end in a zero quote and logout, while attended runs prompt the user and poll until they
 * act or NextSite or CancelQuoting is raised.
 */
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.ServiceModel.Channels;
using System.Text.Json;
using System.Xml.Schema;
using static System.Collections.Specialized.BitVector32;

namespace CyviRix
{
    public sealed partial class Site_TowerHill_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "NoPage" only from the three business-owner steps when a helper reports the page
        /// is gone. Every other exit returns an empty string, including early exits after a
        /// "NoPage" helper result. Callers therefore learn the outcome from page state and from
        /// fields such as result and valid, not from the return value.
        /// </summary>
        string AddressValidatorPage()
        {
            #region Args
            // Shows the current step in the info box and writes it to LogFileName; every later
            // status update follows the same pattern.
            infoBox.Update(browser.SafehWnd(), "Address Validator Page", LogFileName);
            #endregion Args
            // The fill-in block runs only while this flag is false. A repeat call skips straight
            // to the address confirmation stage. The reload branch below clears the flag so that
            // the next call repeats the whole fill-in in manual-address mode.
            if (!AddressValidatorPageVisited)
            {//Step one is to Validate the Address. The page doesn't enable toggle to Manual address until after certain conditions are met
                // Set before any field is touched. An early "NoPage" return inside the block still
                // leaves the page marked as visited, so the next call does not retype these
                // fields.
                AddressValidatorPageVisited = true;
                #region Set Named Insured if required by client type
                // Personal name fields are used unless this is a DP3 quote for a non-individual
                // client. Only that combination takes the business-owner branch.
                if (DP3 == false || client.EntityType == "Individual")
                {
                    // Each field is read first and written only when its current value differs. A
                    // repeated visit therefore leaves correct values alone instead of retyping
                    // them.
                    if (browser.TextBoxByNameGetValue("policyTerm|primaryInsured|firstName") != nameFirst)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|firstName", nameFirst, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                    }
                    // The middle name is trimmed and cut to its first character before comparison.
                    // For example, "  Ann " becomes "A". Whitespace-only middle names are skipped
                    // by the IsNullOrWhiteSpace guard, so Substring never sees an empty string.
                    if (!string.IsNullOrWhiteSpace(client.NameMiddle) && browser.TextBoxByNameGetValue("policyTerm|primaryInsured|middleName") != client.NameMiddle.Trim().Substring(0, 1))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting MiddleInitial", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|middleName", client.NameMiddle.Trim().Substring(0, 1), "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                    }
                    if (browser.TextBoxByNameGetValue("policyTerm|primaryInsured|lastName") != nameLast)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|lastName", nameLast, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                    }
                    // The comparison is an exact string match. A date whose format differs from
                    // what the page reports back will be written again on each visit.
                    if (browser.TextBoxByNameGetValue("policyTerm|primaryInsured|dateOfBirth") != dateOfBirth)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|dateOfBirth", dateOfBirth, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Business Owned", LogFileName);
                    // Answering "Y" to the business-policy question reveals the business name
                    // field, which the loop below waits for.
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|businessPolicy", "Y", "Highlight", "NoRegEx") == "NoPage")
                        return "NoPage";
                    // Holds the elapsed whole seconds since b_time2, taken from the TimeSpan's
                    // Seconds component.
                    int b_loopCntr = 0;
                    System.DateTime b_time2 = System.DateTime.Now;
                    // Polls every 0.1 second until the business name box appears, about 15 seconds
                    // pass, or the user cancels or skips the site. If the box never appears, the
                    // code still goes on to try setting it.
                    while (!browser.TextBoxByNameExists("policyTerm|primaryInsured|businessName", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite && b_loopCntr < 15)
                    {
                        CF.WaitUsingTicks(0.1);
                        b_loopCntr = (System.DateTime.Now - b_time2).Seconds;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Business Name", LogFileName);
                    if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|businessName", client.EntityName, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                        return "NoPage";
                    // Trusts also get the trust/LLC-owned question answered "Y". Other entity
                    // types leave it untouched.
                    if (client.EntityType == "Trust")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Trust", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("policyTerm|primaryInsured|trustLlcOwned", "Y", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                }
                #endregion Set Named Insured if required by client type
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                #region Set Address and validate)
                // On a normal pass the address is typed keystroke by keystroke and confirmed with
                // the "DownAndEnter" option on the type-ahead. After two seconds, if the search
                // box still holds text, the same value is set directly with the same option. In
                // manual mode (after a reload) the value is set once without that option.
                if (!setManualAddress)
                {//We Validate the address, it then pops original address up in a selector box
                    // The search text joins the risk address fields. For example, "12 Main St",
                    // "Tampa", "FL" and "33601" give "12 Main St Tampa, FL 33601".
                    if (browser.TextBoxByIdTypeUsingKeyboard("searchAddressField", ho.Address + " " + ho.City + ", " + ho.State + " " + ho.Zip, 0.1, "Highlight", "NoRegEx", "NoTab", "NoBlur", "DownAndEnter") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(2);
                    if (!string.IsNullOrEmpty(browser.TextBoxByIdGetValue("searchAddressField", "NoRegEx")))
                    {
                        if (browser.TextBoxByIdSetValue("searchAddressField", ho.Address + " " + ho.City + ", " + ho.State + " " + ho.Zip, "Highlight", "NoRegEx", "NoTab", "NoBlur", "DownAndEnter") == "NoPage")
                            return "";
                    }
                }
                else
                {
                    if (browser.TextBoxByIdSetValue("searchAddressField", ho.Address + " " + ho.City + ", " + ho.State + " " + ho.Zip, "Highlight", "NoRegEx", "NoTab", "NoBlur") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(2);
                }
                #endregion Set Address and validate)
                #region Check for Errors
                infoBox.Update(browser.SafehWnd(), "Checking for errors...", LogFileName);
                // The validate button is clicked only if present. After a two second wait, any
                // "OK" dialog the site raised is dismissed before the error text is checked.
                if (browser.ButtonByIdExists("validate-address-button", "NoRegEx"))
                    browser.ButtonByIdClick("validate-address-button", "NoRegEx");
                CF.WaitUsingTicks(2);
                if (browser.ButtonByTextExists("OK", "NoRegEx"))
                    browser.ButtonByTextClick("OK", "NoRegEx");
                // Either message is matched with the regex option. The code then refreshes the
                // browser, switches to manual address entry and clears the visited flag, so the
                // caller's next call fills the page again from scratch along the manual path.
                if (browser.ElementByTextExists("An error has occurred", "UseRegEx") || browser.ElementByTextExists("reload the page", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Reloading page to solve address issue...", LogFileName);
                    browser.Refresh();
                    setManualAddress = true;
                    AddressValidatorPageVisited = false;
                    return "";
                }
                // Exceptions from the Selenium lookups below are caught and logged, and the method
                // then carries on with the location fields as if the link had been handled.
                try
                {//Click Manual address
                    // An empty type-ahead box means the search did not resolve to an address. The
                    // code then looks for the manual-address link.
                    if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("addressTypeAhead", "NoRegEx")))
                    {
                        if (browser.DivByIdExists("manualAddress"))
                        {
                            // The link is clicked through the underlying Selenium driver, so this
                            // only happens when the browser wrapper is an AutomateChrome. Only the
                            // first anchor inside the div is clicked.
                            AutomateChrome myChrome = browser as AutomateChrome;
                            if (myChrome != null)
                            {
                                IWebElement element_div = myChrome._driver.FindElement(By.Id("manualAddress"));
                                if (element_div.FindElements(By.TagName("a")).Count > 0)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Clicking Manual Address Link...", LogFileName);
                                    element_div.FindElements(By.TagName("a"))[0].Click();
                                }
                            }
                        }
                        else
                        {
                            // No manual-address div means validation cannot continue. Hands-free
                            // runs record a zero quote, mark result and valid as failed, log out
                            // and close the browser. Attended runs prompt the user and poll once a
                            // second while the search box remains, unless a global flag is raised.
                            if (handsFree)
                            {
                                CreateZeroQuote("Address validation could not be completed, please try again");
                                result = "Address could not be validated";
                                valid = false;
                                infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName);
                                browser.ImageByAltClick("Log Out");
                                CF.WaitUsingTicks(2);
                                browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Address validation could not be completed, please close the browser and try again or continue with next quote", LogFileName, true);
                                while (browser.TextBoxByIdExists("searchAddressField") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)  //quit trying to validation and try changing address slightly
                                    CF.WaitUsingTicks(1);
                            }
                            // Clears the status text; both paths then end the method with an empty
                            // string.
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            return "";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logged only; no retry follows.
                    Logging.writeLog("Error Clicking Manual Address Link:" + ex.Message, LogFileName);
                }
                #endregion Check for Errors
                // Runs only after an error-triggered reload has switched on manual mode. Each
                // field is written only while it is empty, so values the site already kept are not
                // overwritten.
                if (setManualAddress)
                {
                    #region Set Manual Address
                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|address|street")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|location|address|street", ho.Address, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                    }
                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|address|street2")) && !string.IsNullOrEmpty(ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|location|address|street2", ho.Address2, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                    }
                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|address|city")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                        // The city comes from the class field city rather than ho.City, which the
                        // search string uses.
                        if (browser.TextBoxByNameSetValue("policyTerm|location|address|city", city, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                    }
                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|address|zipCode")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Zip code", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|location|address|zipCode", ho.Zip, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                    }
                    // Coordinates are filled by SetLatitudeAndLongitude only when both boxes are
                    // empty. One filled coordinate is enough to skip it.
                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|latitude"))
                        && string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|longitude")))
                        SetLatitudeAndLongitude();
                    #endregion Set Manual Address
                }
                #region Subdivision
                // Subdivision is set only when the page offers the list and the risk has a
                // subdivision. Matching is a case-insensitive substring test that takes the first
                // hit. For example, "oak" matches "Oak Ridge Estates".
                if (browser.SelectListByNameExists("policyTerm|location|subdivision", "NoRegEx") && !string.IsNullOrEmpty(ho.Subdivision))
                {
                    List<string> all_options = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|location|subdivision");
                    // Cleared first so that a value left from an earlier run is not used when no
                    // option matches this time.
                    subdivision = "";
                    for (int i = 0; i < all_options.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(all_options[i]) && all_options[i].ToLower().Contains(ho.Subdivision.ToLower()))
                        {
                            subdivision = all_options[i];
                            break;
                        }
                    }
                    if (!string.IsNullOrEmpty(subdivision))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Subdivision", LogFileName);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|subdivision", subdivision, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            return "";
                        CF.WaitUsingTicks(1);
                        // Selections can trigger a page reload. A one second pause is followed by
                        // LoadingWait whenever a "Loading ..." span is showing. Every dropdown
                        // below repeats this pause-and-wait pattern.
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                        // If the dropdown still shows "Select..." after loading, the option list
                        // is read again. The first option containing the chosen text is selected.
                        // This retry happens only once.
                        if (browser.SelectListByNameGetSelection("policyTerm|location|subdivision") == "Select...")
                        {
                            List<string> all_options_2 = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|location|subdivision");
                            foreach (string item in all_options_2)
                            {
                                if (!string.IsNullOrEmpty(item) && item.ToLower().Contains(subdivision.ToLower()))
                                {
                                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|subdivision", item, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                                        return "";
                                    CF.WaitUsingTicks(1);
                                    if (browser.SpanByTextExists("Loading ..."))
                                        LoadingWait(true);
                                    break;
                                }
                            }
                        }
                    }
                }
                #endregion Subdivision
                #region Set Accredited Builder
                // Set only when an accredited builder value exists, using the exact-selection
                // helper.
                if (!string.IsNullOrEmpty(accreditedBuilder))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder", LogFileName);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|homeBuilder", accreditedBuilder, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }
                #endregion Set Accredited Builder
                #region Location Type
                // The location-type, park and occupied-by lists are set only when the page renders
                // them, so properties without them skip these steps.
                if (browser.SelectListByNameExists("policyTerm|location|locationType", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Location Type", LogFileName);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|locationType", mhLocationType, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                    {
                        LoadingWait(true);
                    }
                }
                #endregion Location Type
                #region MH Park
                if (browser.SelectListByNameExists("policyTerm|location|parkName"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Park", LogFileName);
                    // The park uses the partial-match helper. If the list still reads "Select..."
                    // afterwards, mhPark is overwritten with "Park Not Listed" and selected
                    // instead. The overwritten value persists in the field for later code and
                    // later calls.
                    if (browser.SelectListByNameSetBySelectionPartialMatch("policyTerm|location|parkName", mhPark, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                    if (browser.SelectListByNameGetSelection("policyTerm|location|parkName") == "Select...")
                    {
                        mhPark = "Park Not Listed";
                        infoBox.Update(browser.SafehWnd(), "Setting Mobile Home Park", LogFileName);
                        if (browser.SelectListByNameSetBySelectionPartialMatch("policyTerm|location|parkName", mhPark, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            return "";
                        CF.WaitUsingTicks(1);
                        if (browser.SpanByTextExists("Loading ..."))
                            LoadingWait(true);
                    }
                }
                #endregion MH Park
                #region Occupied By
                if (browser.SelectListByNameExists("policyTerm|location|mobileHomeOccupiedBy", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupied By", LogFileName);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|mobileHomeOccupiedBy", occupiedBy, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }
                #endregion Occupied By
                #region Fire Hydrant
                // When the page has no hydrant question, a note is appended to pqMessages. That
                // text is later passed to CreateConditionalZeroQuote if the page reports an error.
                if (browser.RadioButtonByNameExists("policyTerm|location|nearFireHydrant"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant Distance", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|location|nearFireHydrant", hydrantDistance, "Highlight", "NoRegEx") == "NoPage")
                        return "";
                }
                else
                {
                    pqMessages += "Distance to Fire Hydrant is calculated by carrier. It can be updated on the site before binding.\r\n";
                }
                #endregion Fire Hydrant
                #region Occupancy
                if (browser.SelectListByNameExists("policyTerm|location|occupancy"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy ", LogFileName);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|occupancy", occupancy, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }
                #endregion Occupancy
                #region Validate Again
                //replaces all data on page
                infoBox.Update(browser.SafehWnd(), "Checking for errors...", LogFileName);
                // Clicked only if present. Unlike the first validation, no OK dialog or error-text
                // check follows, only a two second pause.
                if (browser.ButtonByIdExists("validate-address-button", "NoRegEx"))
                    browser.ButtonByIdClick("validate-address-button", "NoRegEx");
                CF.WaitUsingTicks(2);
                #endregion Validate Again
                #region Is Condo
                if (browser.RadioButtonByNameExists("policyTerm|location|condoOrCoop"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building is a Condo", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|location|condoOrCoop", isCondo, "Highlight", "NoRegEx") == "NoPage")
                        return "";
                }
                #endregion Is Condo
                #region Construction Year
                if (browser.TextBoxByNameExists("policyTerm|location|constructionYear"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByNameSetValue("policyTerm|location|constructionYear", ho.YearBuilt, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                }
                #endregion Construction Year
                #region Update Roof Year
                // Roof year is entered only when one is given and it differs from the year built.
                // For example, built "1998" with roof "2015" is set, while "1998" and "1998" is
                // skipped. The comparison is between strings.
                if (!string.IsNullOrEmpty(ho.UpdateRoofYear) && ho.YearBuilt != ho.UpdateRoofYear)
                {
                    if (browser.TextBoxByNameExists("policyTerm|location|roofYear"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Year Roof Replaced", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|location|roofYear", ho.UpdateRoofYear, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                        CF.WaitUsingTicks(1);
                    }
                }
                #endregion Update Roof Year
                #region Roof Matl
                if (browser.SelectListByNameExists("policyTerm|location|roofingMaterial"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|roofingMaterial", roofMaterial, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }
                #endregion Roof Matl
                #region Validate Again
                infoBox.Update(browser.SafehWnd(), "Clicked Validate", LogFileName);
                // The latitude/longitude validate button is clicked without an existence check,
                // and the loading wait runs right after a one second pause.
                browser.ButtonByIdClick("validate-latitude-longitude-button");
                CF.WaitUsingTicks(1);
                LoadingWait(true);
                #endregion Validate Again
            }
            // This stage runs on every call, including repeat calls that skipped the fill-in
            // block.
            if (handsFree)
            {
                CF.WaitUsingTicks(2);
                // "Select Address" can appear as a button or a span, so each is tried in turn. The
                // same button-then-span pattern is used for "Enter Lat/Long", "Use As Entered",
                // "Exit" and "Continue".
                if (browser.ButtonByTextExists("Select Address"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Select Address", LogFileName);
                    browser.ButtonByTextClick("Select Address");
                }
                else if (browser.SpanByTextExists("Select Address"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Select Address", LogFileName);
                    browser.SpanByTextClick("Select Address");
                }
                else
                {
                    // When no address choice is offered and both coordinate boxes are empty, the
                    // coordinates are looked up from the risk address instead.
                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|latitude"))
                        && string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|longitude")))
                    {
                        // The lookup request carries the risk address fields plus the quoting
                        // agency user, agency and property ids.
                        LatLongResponse propertyData = QRFrontDoorClient.GetAttomDataLatLong(new LatLongRequest()
                        {
                            Address = new CyviRix.EllaNia.Address()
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
                        });
                        string latitude = "";
                        string longitude = "";
                        // A failed lookup falls back to the Google helper, which returns the
                        // coordinates through out parameters. A successful one uses the response
                        // values directly.
                        if (!propertyData.Success)
                        {
                            GetLatitudeLongitude_Using_Google.GetLatLong(browser, infoBox, LogFileName, ho, out latitude, out longitude);
                        }
                        else
                        {
                            latitude = propertyData.Latitude;
                            longitude = propertyData.Longitude;
                        }
                        // Coordinates are entered only when both are present. Short pauses
                        // separate the latitude, longitude and validate steps so the page can
                        // react to each change event.
                        if (!string.IsNullOrEmpty(latitude) && !string.IsNullOrEmpty(longitude))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Enter Lat/Long", LogFileName);
                            if (browser.ButtonByTextExists("Enter Lat/Long"))
                            {
                                browser.ButtonByTextClick("Enter Lat/Long");
                            }
                            else if (browser.SpanByTextExists("Enter Lat/Long"))
                            {
                                browser.SpanByTextClick("Enter Lat/Long");
                            }
                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Clicked Entering Latitude", LogFileName);
                            if (browser.TextBoxByNameSetValue("policyTerm|location|latitude", latitude, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                return "";
                            CF.WaitUsingTicks(0.3);
                            infoBox.Update(browser.SafehWnd(), "Clicked Entering Longitude", LogFileName);
                            if (browser.TextBoxByNameSetValue("policyTerm|location|longitude", longitude, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                return "";
                            CF.WaitUsingTicks(0.3);
                            infoBox.Update(browser.SafehWnd(), "Clicked Validate", LogFileName);
                            browser.ButtonByIdClick("validate-latitude-longitude-button");
                            CF.WaitUsingTicks(1);
                            LoadingWait(true);
                        }
                        else
                        {
                            // Without coordinates the address is accepted as typed, and addDesc
                            // records that it could not be validated.
                            infoBox.Update(browser.SafehWnd(), "Clicked Use as Entered", LogFileName);
                            if (browser.ButtonByTextExists("Use As Entered"))
                            {
                                browser.ButtonByTextClick("Use As Entered");
                            }
                            else if (browser.SpanByTextExists("Use As Entered"))
                            {
                                browser.SpanByTextClick("Use As Entered");
                            }
                            addDesc += " Address could not be validated.";
                            LoadingWait(true);
                        }
                    }
                }
            }
            else
            {
                // Attended runs keep showing the prompt until neither a button nor a span labelled
                // "Select Address" remains.
                while (browser.ButtonByTextExists("Select Address") || browser.SpanByTextExists("Select Address"))
                {
                    infoBox.Update(browser.SafehWnd(), "Click Select Address", LogFileName, true);
                }
            }
            // t marks the start of the wait below and drives its eight second fallback. b1 ensures
            // that fallback click happens at most once.
            DateTime t = System.DateTime.Now;
            bool b1 = false;
            closed = false;
            //This page may have issues
            while (browser.TextBoxByNameExists("policyTerm|primaryInsured|dateOfBirth") && !browser.TextBoxByNameExists("policyTerm|coverages|coverageC") && !browser.TextBoxByNameExists("policyTerm|coverages|floodContentsLimit")
                && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // Polls once a second while the date-of-birth box is still shown and neither
                // coverage field (coverageC or floodContentsLimit) has appeared. The loop ends
                // when the page advances, an exit condition below is met, or a global flag is
                // raised.
                CF.WaitUsingTicks(1);
                // In hands-free mode, after more than eight seconds on this page, "Select Address"
                // is clicked once more in case the first click did not take.
                if (handsFree && b1 == false && CF.ElapsedTime(t) > 8)
                {
                    if (browser.ButtonByTextExists("Select Address"))
                    {
                        browser.ButtonByTextClick("Select Address");
                    }
                    else if (browser.SpanByTextExists("Select Address"))
                    {
                        browser.SpanByTextClick("Select Address");
                    }
                    b1 = true;
                }
                string errorMsg;
                // A detected error produces a conditional zero quote that includes pqMessages.
                // Hands-free runs return at once. Attended runs wait until the error alert and the
                // prequalify modal are both gone, then return.
                if (CheckForError(out errorMsg, 3))
                {
                    CreateConditionalZeroQuote(errorMsg, pid, pqMessages);
                    if (handsFree)
                        return "";
                    else
                    {
                        while ((browser.DivByClassExists("alert alert-block alert-error") || browser.DivByIdExists("prequalify-override-modal")) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                            CF.WaitUsingTicks(1);
                        return "";
                    }
                }
                else if (ho.State == "TX" ||
                    (ho.State == "GA" && browser.SelectListByNameExists("policyTerm|location|occupancy")))  //Occupancy for Secondary Residence is LMT/FDR enabled in GA
                {
                    // For TX the loop ends after its first error-free pass. For GA it ends only
                    // once the occupancy list has appeared.
                    break;
                }
            }
            // TX and GA show extra questions on this page, which are filled here before the page
            // is allowed to advance.
            if (ho.State == "TX" || ho.State == "GA")
            {
                #region Occupied By
                if (browser.SelectListByNameExists("policyTerm|location|occupancy"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy ", LogFileName);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|occupancy", occupancy, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Loading ..."))
                        LoadingWait(true);
                }
                #endregion Occupied By
                #region Construction Year
                if (browser.TextBoxByNameExists("policyTerm|location|constructionYear"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByNameSetValue("policyTerm|location|constructionYear", ho.YearBuilt, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                }
                #endregion Construction Year
                #region Set FormType
                // The policy form is chosen here, and the chosen formType is checked against the
                // list's options further down.
                if (browser.SelectListByNameExists("policyTerm|policyForm"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Form", LogFileName);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|policyForm", formType, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                    CF.WaitUsingTicks(1);
                }
                #endregion Set FormType
                #region Set Replacement Cost
                if (browser.SelectListByNameExists("policyTerm|location|dwellingLossSettlement"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Loss Settlement", LogFileName);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|dwellingLossSettlement", dwellingReplacementCost, "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "";
                }
                #endregion Set Replacement Cost
                #region Third Party Consent
                // The third-party consent box is checked whenever it is shown.
                if (browser.CheckBoxByNameExists("policyTerm|underwriting|consentToProceed"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Third Party Consent", LogFileName);
                    if (browser.CheckBoxByNameCheck("policyTerm|underwriting|consentToProceed") == "NoPage")
                        return "";
                }
                #endregion Third Party Consent
                #region Mailing Address
                if (browser.RadioButtonByNameExists("policyTerm|primaryInsured|mailingAddressToggle"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address the Same as Risk Address", LogFileName);
                    // The risk and client addresses are compared as exact strings. Any difference,
                    // even in case or spacing, answers "N" and fills the separate mailing address
                    // from the client's fields. Identical strings answer "Y".
                    if (ho.Address != client.Address)
                    {
                        if (browser.RadioButtonByNameAndValueClick("policyTerm|primaryInsured|mailingAddressToggle", "N") == "NoPage")
                            return "";
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|mailingAddress|addressLine1", client.Address, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                        if (!string.IsNullOrWhiteSpace(client.Address2))
                        {
                            if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|mailingAddress|addressLine2", client.Address2, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                return "";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing City", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|mailingAddress|locality", client.City, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing State", LogFileName);
                        // The state list is given the value returned by CF.GetStateFromAbrev for
                        // the client's state code rather than the code itself.
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|primaryInsured|mailingAddress|administrativeArea", CF.GetStateFromAbrev(client.State), "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            return "";
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Zip", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|mailingAddress|postalCode", client.Zip, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                    }
                    else
                    {
                        if (browser.RadioButtonByNameAndValueClick("policyTerm|primaryInsured|mailingAddressToggle", "Y", "Highlight", "NoRegEx") == "NoPage")
                            return "";
                    }
                }
                #endregion Mailing Address
                #region Has Applicant Moved
                if (browser.RadioButtonByNameExists("policyTerm|underwriting|hasApplicantMoved"))
                {
                    // More than 60 days since ho.PurchaseDate gives "Y" and 60 or fewer gives "N".
                    // For example, 90 days answers "Y" and exactly 60 answers "N".
                    string hasApplicantMoved = CF.GetDaysDifferenceFromDate(ho.PurchaseDate) > 60 ? "Y" : "N";
                    infoBox.Update(browser.SafehWnd(), "Setting Moved in Last 60 Days", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("policyTerm|underwriting|hasApplicantMoved", hasApplicantMoved, "Highlight", "NoRegEx") == "NoPage")
                        return "";
                    // A "Y" answer reveals the previous-address fields. After a one second pause
                    // they are filled from the client's address, city, state and zip.
                    if (hasApplicantMoved == "Y")
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|previousAddress|addressLine1", client.Address, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                        if (!string.IsNullOrWhiteSpace(client.Address2))
                        {
                            if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|previousAddress|addressLine2", client.Address2, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                                return "";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|previousAddress|locality", client.City, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                        infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|previousAddress|mailingAddress|administrativeArea", CF.GetStateFromAbrev(client.State), "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                            return "";
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|previousAddress|postalCode", client.Zip, "Highlight", "NoRegEx", "FireChange") == "NoPage")
                            return "";
                    }
                }
                #endregion Has Applicant Moved
                #region Validate formtype is available
                // List.Contains is an exact, case-sensitive match. A formType whose text differs
                // in any way from every option counts as unavailable for the chosen occupancy.
                List<string> formTypeSelections = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|policyForm");
                if (!formTypeSelections.Contains(formType))
                {
                    string errTemp = formType + " not available for Occupancy (" + occupancy + ").";
                    infoBox.Update(browser.SafehWnd(), errTemp, LogFileName);
                    // Hands-free runs record a zero quote, set result to "Error", leave through
                    // Exit (button or span), log out and close the browser.
                    if (handsFree)
                    {
                        CreateZeroQuote(errTemp);
                        result = "Error";
                        infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName);
                        if (browser.ButtonByTextExists("Exit"))
                        {
                            if (browser.ButtonByTextClick("Exit") == "NoPage")
                                return "";
                        }
                        else if (browser.SpanByTextExists("Exit"))
                        {
                            if (browser.SpanByTextClick("Exit") == "NoPage")
                                return "";
                        }
                        CF.WaitUsingTicks(2);
                        browser.ImageByAltClick("Log Out");
                        CF.WaitUsingTicks(2);
                        browser.Close();
                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), errTemp + " Logout and Close " + CarrierName + " site to continue with next quote.", LogFileName, true);
                        CreateZeroQuote(errTemp);
                        // Attended runs record the zero quote and wait while the first-name box is
                        // shown and neither the coverageD nor the flood compliance field has
                        // appeared.
                        while (browser.TextBoxByNameExists("policyTerm|primaryInsured|firstName") && !browser.TextBoxByNameExists("policyTerm|coverages|coverageD", LogFileName) && !browser.TextBoxByNameExists("policyTerm|coverages|floodIncrCostComplianceLimit"))
                            CF.WaitUsingTicks(1);
                    }
                }
                #endregion Validate formtype is available
                #region Click Continue
                // The Continue step is entered only when a span labelled "Continue" exists.
                // Hands-free runs then click a button first, or else the span. Attended runs ask
                // the user to click it.
                if (browser.SpanByTextExists("Continue"))  //LMT/FDR page select and click Continue button
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);
                        if (browser.ButtonByTextExists("Continue"))
                        {
                            browser.ButtonByTextClick("Continue");
                        }
                        else if (browser.SpanByTextExists("Continue"))
                        {
                            browser.SpanByTextClick("Continue");
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Continue", LogFileName, true);
                    }
                }
                #endregion Click Continue
                #region Error prequalify modal
                // The modal's text is searched with a case-sensitive substring test. The
                // ineligibility handling runs only under AutomateChrome, where the modal is
                // highlighted for the user.
                if (browser.DivByIdExists("prequalify-override-modal"))
                {
                    string t_exposure_check = browser.DivByIdGetText("prequalify-override-modal");
                    if (t_exposure_check.Contains("risk is Inelligible"))
                    {
                        AutomateChrome referenceToChrome = browser as AutomateChrome;
                        if (referenceToChrome != null)
                        {
                            IWebElement div1 = referenceToChrome._driver.FindElement(By.Id("prequalify-override-modal"));
                            referenceToChrome.HighlightElement(div1);
                            string errMsg = t_exposure_check;
                            // Hands-free runs record a zero quote, cancel the override if its
                            // button exists, exit, log out and close. Attended runs record the
                            // zero quote and wait until the modal is closed or a global flag is
                            // raised.
                            if (handsFree)
                            {
                                CreateZeroQuote(errMsg);
                                result = "Error";
                                if (browser.ButtonByIdExists("cancel-prequalify-override-button"))
                                    browser.ButtonByIdClick("cancel-prequalify-override-button", "Highlight");
                                infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName);
                                if (browser.ButtonByTextExists("Exit"))
                                {
                                    if (browser.ButtonByTextClick("Exit") == "NoPage")
                                        return "";
                                }
                                else if (browser.SpanByTextExists("Exit"))
                                {
                                    if (browser.SpanByTextClick("Exit") == "NoPage")
                                        return "";
                                }
                                CF.WaitUsingTicks(2);
                                browser.ImageByAltClick("Log Out");
                                CF.WaitUsingTicks(2);
                                browser.Close();
                                return "";
                            }
                            else
                            {
                                CreateZeroQuote(errMsg);
                                infoBox.Update(browser.SafehWnd(), "Risk is Ineligible for the program due to exposure management. Close site to continue.", LogFileName, true);
                                while (browser.DivByIdExists("prequalify-override-modal") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
                #endregion Error prequalify modal
                #region Required field check
                // Uses the same exit test as the earlier wait: poll once a second until a coverage
                // field appears or a global flag is raised. Each pass looks for the site's
                // validation banner.
                while (browser.TextBoxByNameExists("policyTerm|primaryInsured|dateOfBirth") && !browser.TextBoxByNameExists("policyTerm|coverages|coverageC", LogFileName) && !browser.TextBoxByNameExists("policyTerm|coverages|floodContentsLimit") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    if (browser.ListItemByTextExists("Please correct the validation errors shown in red."))  //required field missing, if only the A3 form
                    {
                        string errReq = "";
                        try
                        {
                            AutomateChrome referenceToChrome = browser as AutomateChrome;
                            if (referenceToChrome != null)
                                errReq = referenceToChrome.PreviousSibling(referenceToChrome.Parent(referenceToChrome.FindElementByXPath("//li[text()=\"This field is required.\"]"), 2), 1).Text;
                        }
                        catch { }
                        // With a label the message names it, for example "Required field is
                        // missing: Year Built". Otherwise it falls back to the generic text.
                        string errMsg = !string.IsNullOrWhiteSpace(errReq) ? "Required field is missing: " + errReq : "Required field is missing.";
                        if (handsFree)
                        {
                            // Same hands-free exit as the other errors: zero quote, result set to
                            // "Error", Exit, logout and close.
                            CreateZeroQuote(errMsg);
                            result = "Error";
                            infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName);
                            if (browser.ButtonByTextExists("Exit"))
                            {
                                if (browser.ButtonByTextClick("Exit") == "NoPage")
                                    return "";
                            }
                            else if (browser.SpanByTextExists("Exit"))
                            {
                                if (browser.SpanByTextClick("Exit") == "NoPage")
                                    return "";
                            }
                            CF.WaitUsingTicks(2);
                            browser.ImageByAltClick("Log Out");
                            CF.WaitUsingTicks(2);
                            browser.Close();
                            return "";
                        }
                        else
                        {
                            CreateZeroQuote(errMsg);
                            infoBox.Update(browser.SafehWnd(), "Error setting field on the site. Resolve error or close site to continue.", LogFileName, true);
                            // Attended runs wait until the banner is gone, after which the outer
                            // loop keeps polling for the page to advance.
                            while (browser.ListItemByTextExists("Please correct the validation errors shown in red.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                    CF.WaitUsingTicks(1);
                }
                #endregion Required field check
            }
            // Reached when the page has advanced, a global flag was raised, or the non-TX/GA path
            // finished. In each case the method returns an empty string.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
