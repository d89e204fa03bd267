/*
 * Drives the carrier site through starting a homeowners quote and entering the property address,
 * as part of a partial site class. QuoteStart handles the agency check, opens a new quote and
 * picks product and agency. PropertyAddress fills the address form, then polls through the
 * correction, suggestion and error screens that follow. VerifyAddress handles the
 * standardized-address page. Each method returns "Closed Unexpectedly" when a browser helper
 * reports "NoPage" and an empty string otherwise. Hands-free runs click through, or on a blocking
 * error record a zero quote, set result and valid, log out and close; attended runs prompt and
 * poll.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using OpenQA.Selenium;
using CyviRix.EllaNia;

#endregion

namespace CyviRix
{
    public sealed partial class Site_GeoVera_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// The first-visit work runs only once, guarded by StartQuoteVisited, so a later call skips
        /// straight to the final loop that polls until the Start New Quote link is gone. Every exit
        /// except a "NoPage" click, including the hands-free error exits, returns an empty string
        /// and leaves the outcome in result and valid.
        /// </summary>
        private string QuoteStart()
        {
            infoBox.Update(browser.SafehWnd(), "Start Quote Page", LogFileName, false);

            if (!StartQuoteVisited)
            {
                // The flag is set before any page work, so even an early return from this block
                // leaves it set and a later call will not repeat the dialogs.
                StartQuoteVisited = true;
                // The verifyAccounts div is an agency-information check shown before quoting;
                // hands-free runs get past it with two button clicks, and attended runs wait for
                // the user to clear it.
                if (browser.DivByIdExists("verifyAccounts"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Save & Continue", LogFileName, false);
                        if (browser.ButtonByValueClick("Save & Continue", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        // The notice is appended with +=, so text already gathered in addDesc is
                        // kept and this message follows it.
                        addDesc += "GeoVera requested verification of your agency information. Please log in to GeoVera and verify all agency information is up-to-date.";
                        CF.WaitUsingTicks(5);
                        infoBox.Update(browser.SafehWnd(), "Clicking Submit & Continue to myGeoSource", LogFileName, false);
                        if (browser.ButtonByValueClick("Submit & Continue to myGeoSource", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Agency Info and click Save & Continue", LogFileName, true);
                        // Attended runs poll with no timeout until the div is gone or the NextSite
                        // or CancelQuoting flag is set.
                        while (browser.DivByIdExists("verifyAccounts") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }

                    CF.WaitUsingTicks(1);
                }

                // Only the AutomateChrome wrapper exposes the Selenium driver used here; with any
                // other browser type no Start New Quote click is made in this block.
                if (browser is AutomateChrome _browser)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Start New Quote", LogFileName, false);
                    
                    try
                    {
                        // The XPath matches every anchor whose onclick mentions
                        // StartNewQuoteDialog, and First with Displayed clicks the first visible
                        // one; if none is visible, First throws and the empty catch ignores it.
                        var buttons = _browser._driver.FindElements(By.XPath("//a[contains(@onclick, \"StartNewQuoteDialog\")]"));
                        var quotebutton = buttons.First(x => x.Displayed);
                        quotebutton.Click();
                    }
                    catch
                    {
                    }
                }

                // Waits for the new quote page to load, or until quoting moves on or is cancelled.
                while (browser.GETURL() == "about:blank" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                }
                
                // ProductDialog lists the products these logins can quote; when it is absent only
                // the coastal company is handled, in the else-if branch below, and other companies
                // continue with no product check.
                if (browser.DivByIdExists("ProductDialog"))
                {
                    if (browser is AutomateChrome chrome)
                    {
                        if (browser.DivByIdIsVisible("ProductDialog"))
                        {
                            var ProductTypeContainer = chrome._driver.FindElements(By.XPath("//li[@id=\"optionHomeowners\"]"))[0];
                            // Keeps only the li items whose grandparent is the optionHomeowners
                            // li, which are the product entries, not the agency li items nested
                            // deeper under each product; each product name is the text of the
                            // item's first span.
                            List<string> products = ProductTypeContainer.FindElements(By.XPath(".//li")).Where(x => x.FindElement(By.XPath(".//../..")).GetAttribute("id") == "optionHomeowners").Select(x => x.FindElements(By.XPath(".//span"))[0].Text).ToList();
                            if (products.Count > 0)
                            {
                                // With exactly one product listed, that product is taken; with
                                // several, product keeps whatever value it already held before
                                // this method.
                                if (products.Count == 1)
                                    product = products[0];

                                // The coastal company needs its own product name in the list, and
                                // every other company needs the surplus-lines product name; a
                                // missing name is handled the same way in both branches.
                                if (company == Company.CoastalSelect)
                                {
                                    if (!products.Contains("Coastal Select Insurance Company"))
                                    {
                                        // Each missing-product case records a zero quote first.
                                        // Hands-free runs then set result to "Error" and valid to
                                        // false, log out through the close-window link, close the
                                        // browser, clear the info box and return; attended runs
                                        // get a prompt and poll while the dialog stays visible.
                                        CreateZeroQuote("Coastal Select product not available for these logins.");
                                        if (handsFree)
                                        {
                                            result = "Error";
                                            valid = false;

                                            browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                                            browser.Close();
                                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                                            return "";
                                        }

                                        infoBox.Update(browser.SafehWnd(), "Coastal Select product not available for these logins. Verify products available, close site to continue with next quote.", LogFileName, true);
                                        while (browser.DivByIdExists("ProductDialog") && browser.DivByIdIsVisible("ProductDialog") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                            CF.WaitUsingTicks(1);
                                    }
                                }
                                else
                                {
                                    if (!products.Contains("GeoVera Specialty Insurance Company - surplus lines"))
                                    {
                                        CreateZeroQuote("GeoVera Specialty product not available for these logins.");
                                        if (handsFree)
                                        {
                                            result = "Error";
                                            valid = false;

                                            browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                                            browser.Close();
                                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                                            return "";
                                        }

                                        infoBox.Update(browser.SafehWnd(), "GeoVera Specialty product not available for these logins. Verify products available, close site to continue with next quote.", LogFileName, true);
                                        while (browser.DivByIdExists("ProductDialog") && browser.DivByIdIsVisible("ProductDialog") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                            CF.WaitUsingTicks(1);
                                    }
                                }
                            }
                            else
                            {
                                // An empty product list follows the same zero-quote pattern; the
                                // message asks the user to check the logins.
                                CreateZeroQuote("GeoVera Products not found, verify logins and try again.");
                                if (handsFree)
                                {
                                    result = "Error";
                                    valid = false;

                                    browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                                    browser.Close();
                                    infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                                    return "";
                                }

                                infoBox.Update(browser.SafehWnd(), "GeoVera Products not found. Verify products available, close site to continue with next quote.", LogFileName, true);
                                while (browser.DivByIdExists("ProductDialog") && browser.DivByIdIsVisible("ProductDialog") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }

                            // The agency list is read only after this product click and the short
                            // wait that follows it.
                            infoBox.Update(browser.SafehWnd(), "Clicked " + product, LogFileName, false);
                            if (browser.SpanByTextClick(product, "Highlight", "Change", "Blur") == "NoPage") return "Closed Unexpectedly";
                            CF.WaitUsingTicks(1);

                            try
                            {
                                // Finds the product li whose first span text equals product, then
                                // takes the first span text of every li nested inside it as the
                                // agency names. If no product li matches, First throws and the
                                // outer empty catch skips agency selection, so OK is still clicked
                                // below.
                                List<string> agencies = ProductTypeContainer.FindElements(By.XPath(".//li")).Where(x => x.FindElements(By.XPath(".//span"))[0].Text == product).First().FindElements(By.XPath(".//li")).Select(x => x.FindElements(By.XPath(".//span"))[0].Text).ToList();
                                if (agencies.Count() > 0)
                                {
                                    // A stored agency is kept only if it is one of the listed
                                    // names. For example, agency "North" with listed names
                                    // ["East", "West"] is replaced: hands-free takes "East", and
                                    // attended runs choose from the dialog.
                                    if ((string.IsNullOrWhiteSpace(agency) || !agencies.Contains(agency)))
                                    {
                                        if (handsFree)
                                        {
                                            agency = agencies[0];
                                        }
                                        else
                                        {
                                            // The combo-box dialog is placed at xCoordinate and
                                            // yCoordinate from SetCoordinates and shown modally,
                                            // so the code stops at ShowDialog until the user
                                            // closes it; the combo text then becomes agency.
                                            SetCoordinates();
                                            infoBox.Update(browser.SafehWnd(), "Select Agency", LogFileName, true);
                                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                            CB.txtMessage.Text = "Select Agency";
                                            CB.cboComboBox.DataSource = agencies;
                                            CB.lblEntry.Text = "Agency";
                                            CB.cboComboBox.SelectedItem = "";
                                            CB.TopMost = true;
                                            CB.ShowDialog();

                                            agency = CB.cboComboBox.Text;
                                            // With the always-use box checked, the choice is saved
                                            // as a carrier default for the current agency user and
                                            // carrier. It reuses the Id of an existing default
                                            // with the same DefaultName, or 0 when CarrierDefaults
                                            // has none.
                                            if (CB.chkbxAlwaysUse.Checked)
                                            {
                                                List<CarrierDefault> carrierDefaults = new List<CarrierDefault>();
                                                carrierDefaults.Add(new CarrierDefault() { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "GeoVeraAgency", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "GeoVeraAgency")?.Id ?? default(int) });
                                                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                                            }

                                            CB = null;
                                        }
                                    }

                                    infoBox.Update(browser.SafehWnd(), "Selecting Agency", LogFileName, false);
                                    try
                                    {
                                        // The radio is the input before the label whose text
                                        // contains the agency name, so a partial label match also
                                        // succeeds.
                                        var agencyRadio = chrome._driver.FindElement(By.XPath("//label[contains(text(), \"" + agency + "\")]/preceding-sibling::input"));
                                        agencyRadio.Click();
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            // Fallback when the label text is not found: inserts a
                                            // space just before the first hyphen, so a
                                            // stored name like "Acme- Agency" is tried as "Acme -
                                            // Agency". If the agency has no hyphen, IndexOf
                                            // returns -1, Insert gets -1 and throws, which the
                                            // inner catch logs.
                                            agency = agency.Insert(agency.IndexOf('-'), " ");
                                            var agencyRadio = chrome._driver.FindElement(By.XPath("//label[contains(text(), \"" + agency + "\")]/preceding-sibling::input"));
                                            agencyRadio.Click();
                                        }
                                        catch (Exception e)
                                        {
                                            Logging.writeLog("Error selecting agency " + e.Message, LogFileName);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }

                            infoBox.Update(browser.SafehWnd(), "Click OK", LogFileName, false);
                            // OK is clicked whether or not agency selection worked, since the try
                            // blocks above swallow any agency errors.
                            if (browser.SpanByTextAndIndexClick("OK", 1, "Highlight", "NoRegEx", "NoWait") == "NoPage") return "Closed Unexpectedly";

                            // Coastal field values are derived from ho only after the product
                            // dialog has been confirmed.
                            if (company == Company.CoastalSelect) SetCoastalInsuranceFields();
                        }
                    }
                }
                else if (company == Company.CoastalSelect)
                {
                    // Without a product dialog, the coastal company cannot be quoted and gets the
                    // same zero-quote handling as the missing-product cases.
                    CreateZeroQuote("Coastal Select product not available for these logins.");
                    if (handsFree)
                    {
                        result = "Error";
                        valid = false;

                        browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                        browser.Close();
                        // This exit also attaches by URL to another open page of the site and
                        // closes it, along with the window closed above; attended runs get only
                        // the prompt and go on to the wait loop.
                        browser.AttachToPageByURL("mygeosource.com", AttachToPageTimeoutLength, true);
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                        return "";
                    }

                    infoBox.Update(browser.SafehWnd(), "Coastal Select product not available for these logins. Verify products available, close site to continue with next quote.", LogFileName, true);
                }
            }

            // Polls while the Start New Quote link is found. Each pass clicks "Do not show again"
            // inside the modal frame when that frame exists, then looks for the homeowners quoting
            // page.
            while (browser.LinkByTextExists("Start New Quote") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.CheckFrameExistsById("ug-modal-frame"))
                {
                    browser.FrameAttachById("ug-modal-frame");
                    browser.DivByTextClick("Do not show again");
                }
                // Each quoting-page attach uses a timeout of 1, which keeps the poll short; the
                // second path is tried only when the first leaves browser.Exists false.
                browser.AttachToPageByURL("mygeosource.com/RHQ/QuotingHO", 1, true);
                if (!browser.Exists) browser.AttachToPageByURL("mygeosource.com/CS/QuotingHO", 1, true);
                // Finding a page whose URL contains QuotingHO means the new quote is open, so the
                // dashboard page is attached to and closed.
                if (browser.GETURL().Contains("QuotingHO"))
                {
                    browser.AttachToPageByURL("mygeosource.com/Dashboard", AttachToPageTimeoutLength, true);
                    browser.Close();
                }
                browser.AttachToPageByURL("mygeosource.com/Dashboard", AttachToPageTimeoutLength, true);
            }
            return "";
        }

        /// <summary>
        /// Maps the homeowner data into the site's coastal field values. gableEndBracing depends
        /// only on UpdateRoofYear: "2006" gives 2006 &gt;= 2006 and so "Yes", while "2005" gives
        /// "No".
        /// </summary>
        private void SetCoastalInsuranceFields()
        {
            // At its one call in this file, inside the coastal branch, the company flag passed to
            // each Get helper is true.
            constructionType = GetConstructionType(ho.Construction, company == Company.CoastalSelect);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial, company == Company.CoastalSelect);
            IBHS = GetIBHS(ho.IBHS, company == Company.CoastalSelect);
            gableEndBracing = CF.ConvertStringToInteger(ho.UpdateRoofYear) >= 2006 ? "Yes" : "No";
            hurricaneShutters = GetHurricaneShuttersSC(ho.OpeningProtection);
        }

        /// <summary>
        /// The form is filled only on the first visit, guarded by PropertyAddressVisited. The Next
        /// click or prompt and the polling loop run on every call.
        /// </summary>
        private string PropertyAddress()
        {
            infoBox.Update(browser.SafehWnd(), "Property Address Page", LogFileName, false);

            if (!PropertyAddressVisited)
            {
                PropertyAddressVisited = true;

                // propertySiteMaxed is set before the attempt, so a failed maximize is not
                // retried; exceptions from Maximize or BringToFront are ignored.
                if (!propertySiteMaxed)
                {
                    propertySiteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch
                    {
                    }
                }

                // When the autocomplete box is shown, the edit link is clicked before the separate
                // street, city, state and zip boxes below are filled.
                if (browser.TextBoxByIdExists("RadAutoCompleteBoxGeo_Input"))
                {
                    browser.LinkByTextClick("click here to edit the address below");
                }

                // The effective date is written only when that box exists, with Tab pressed after
                // the value is entered.
                if (browser.TextBoxByIdExists("_txtEffectiveDate", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Binder Effective Date", LogFileName, false);
                    browser.TextBoxByIdSetValue("_txtEffectiveDate", policyEffectiveDate, "NoRegEx", "Highlight", "PressTab");
                }

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue("txtStreet", propertyAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("txtCity", ho.City, "Highlight") == "NoPage") return "Closed Unexpectedly";

                // The state is set only when the current selection differs from the upper-cased
                // ho.State; for example "sc" is compared and set as "SC".
                if (browser.SelectListByIdGetSelection("ddlState") != ho.State.ToUpper())
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ddlState", ho.State.ToUpper(), "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue("txtZip", propertyZip, "Highlight") == "NoPage") return "Closed Unexpectedly";

                // When a zip+4 is present, it is written into its own txtZip4 box, next to the
                // 5-digit value.
                if (!string.IsNullOrWhiteSpace(propertyZip4))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip4", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("txtZip4", propertyZip4, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ddlLevels", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Levels", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ddlLevels", stories, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ddlPropertyRecentlyPurchased", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Purchased within 60 days.", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ddlPropertyRecentlyPurchased", propertyPurchasedWithin60Days, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // Residence is set to "Yes" unless ho.State is exactly "SC". This comparison is
                // case-sensitive, unlike the upper-cased state match above, so "sc" still sets it.
                if (browser.SelectListByIdExists("ddlPropertyResidence", "UseRegEx") && ho.State != "SC")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ddlPropertyResidence", "Yes", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }
            }

            // Hands-free runs press Next at once; attended runs get a prompt, and the user's own
            // Next click lets the loop below see the following screens.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Property Address Page Completed.  Clicked Next", LogFileName, false);
                if (browser.ButtonByIdClick("_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else infoBox.Update(browser.SafehWnd(), "Property Address Page Completed.   Verify entries and Click Next", LogFileName, true);
            CF.WaitUsingTicks(1);

            // setYear and suggestedAddress make the year-built entry and the resubmit click happen
            // at most once per call; startDate times the ineligible-location check.
            bool setYear = false;
            bool suggestedAddress = false;
            var startDate = DateTime.Now;
            // The address form stays in this loop while any zip box is shown. The cancel and
            // next-site flags end the loop in every case, including a zip box that never
            // disappears.
            while (((browser.TextBoxByIdExists("txtZip", "UseRegEx") || browser.TextBoxByIdExists("txtResubmitZip", "UseRegEx")) || browser.RadioButtonByIdExists("rdoOriginal")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The whole pass sits inside a try with an empty catch, so an exception from any
                // helper ends only that pass and the loop polls again.
                CF.WaitUsingTicks(1);
                
                try
                {
                    if (browser.RadioButtonByIdExists("rdoOriginal"))
                    {
                        // The ineligible-location message counts only after ElapsedTime since
                        // startDate passes 15, and then takes the zero-quote path; hands-free runs
                        // report it as "Bad Address".
                        if (CF.ElapsedTime(startDate) > 15 && browser.ListItemByTextExists("Property ineligible due to its location.", "UseRegEx"))
                        {
                            CreateZeroQuote("Property ineligible due to its location");
                            if (handsFree)
                            {
                                result = "Bad Address";
                                valid = false;

                                browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                                return "";
                            }
                            infoBox.Update(browser.SafehWnd(), "Resolved errors or close site to continue with the next quote.", LogFileName, true);

                            while (browser.ListItemByTextExists("Property ineligible due to its location.", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }

                        // After that check, hands-free runs choose the original-address radio and
                        // press Next; attended runs get the prompt again on each pass while the
                        // radio is shown.
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue with application using the address you entered.", LogFileName, false);
                            if (browser.RadioButtonByIdClick("rdoOriginal", "Highlight") == "NoPage") return "Closed Unexpectedly";
                            infoBox.Update(browser.SafehWnd(), "Clicked Next to Resubmit the Address", LogFileName, false);
                            if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Address is not able to be verified. Select an option and click Next to continue with quote.", LogFileName, true);
                        }
                    }
                    else if (browser.RadioButtonByIdExists("rptSuggestedAddresses_rdoSuggestedAddress", "UseRegEx"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue with application using the address you entered.", LogFileName, false);
                            if (browser.RadioButtonByIdClick("rptSuggestedAddresses_rdoSuggestedAddress", "Highlight", "UseRegEx") == "NoPage") return "Closed Unexpectedly";
                            infoBox.Update(browser.SafehWnd(), "Clicked Next to Resubmit the Address", LogFileName, false);
                            if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Address is not able to be verified. Select an option and click Next to continue with quote.", LogFileName, true);
                        }

                        // Stays here until the suggestions disappear, calling CheckForError on
                        // each poll so a system message shown meanwhile is still handled.
                        while (browser.RadioButtonByIdExists("rptSuggestedAddresses_rdoSuggestedAddress", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                            CheckForError();
                        }
                    }
                    else if (browser.SpanByTextExists("Cannot Quote; Your Quoting Permission has been Disabled."))
                    {
                        // A disabled quoting permission is treated like the other blocking errors;
                        // hands-free runs report "No Quoting Permission." and attended runs poll
                        // until the message is gone.
                        CreateZeroQuote("Cannot Quote; Your Quoting Permission has been Disabled.");
                        if (handsFree)
                        {
                            result = "No Quoting Permission.";
                            valid = false;

                            browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            return "";
                        }

                        infoBox.Update(browser.SafehWnd(), "Resolve errors or close site to continue with the next quote.", LogFileName, true);
                        while (browser.SpanByTextExists("Cannot Quote; Your Quoting Permission has been Disabled.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        // When no special screen matches, buttonVal gets the value of the visible
                        // Next button through Selenium. It stays empty if the button is hidden or
                        // missing, or if the browser is not AutomateChrome.
                        string buttonVal = "";
                        var _browser = browser as AutomateChrome;
                        if (_browser != null)
                        {
                            try
                            {
                                var button = _browser._driver.FindElement(By.XPath("//*[@id=\"ctl00_ContentPlaceHolder1_btnNext\"]"));
                                if (button.Displayed) buttonVal = button.GetAttribute("value");
                            }
                            catch
                            {
                            }
                        }

                        // In hands-free runs, a Next button labelled "Next -->" leads to one
                        // resubmit: the resubmit radio is chosen if present, then Next is pressed.
                        // suggestedAddress stops this from repeating on later passes.
                        if (handsFree && buttonVal == "Next -->" && !suggestedAddress)
                        {
                            suggestedAddress = true;
                            if (browser.RadioButtonByIdExists("_rbResubmitAddress")) browser.RadioButtonByIdClick("_rbResubmitAddress");
                            CF.WaitUsingTicks(.5);
                            infoBox.Update(browser.SafehWnd(), "Clicked Next to Resubmit the Address", LogFileName, false);
                            if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            // On later passes, a system message that CheckForError turns into
                            // Close ends the method with "Closed Unexpectedly".
                            if (CheckForError() == QRGlobals.QuoteAction.Close) return "Closed Unexpectedly";

                            // When the year-built box appears, year built and living area are
                            // entered once per call, guarded by setYear, then Next is pressed or
                            // the user is prompted.
                            if (browser.TextBoxByIdExists("ctl00_ContentPlaceHolder1_ctl03_txtYearBuilt", "NoRegEx") && !setYear)
                            {
                                setYear = true;
                                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("ctl00_ContentPlaceHolder1_ctl03_txtYearBuilt", ho.YearBuilt, "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
                                infoBox.Update(browser.SafehWnd(), "Setting Living Area", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("ctl00_ContentPlaceHolder1_ctl03_txtLivingArea", ho.SquareFeet, "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";

                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Property Address Page Completed.  Clicked Next", LogFileName, false);
                                    if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Property Address Page Completed.   Verify entries and Click Next", LogFileName, true);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            return "";
        }

        /// <summary>
        /// Presses Next (shown as Resubmit Address) or prompts the user, then polls while the
        /// standardized-address radio is shown.
        /// </summary>
        private string VerifyAddress()
        {
            infoBox.Update(browser.SafehWnd(), "Property Address Verification Page", LogFileName, false);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Standardized Address selected.  Clicked Resubmit Address", LogFileName, false);
                if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Property Address Verification Page.   Verify address and Click Resubmit Address", LogFileName, true);
            }

            // getCheckError makes the sysmsg read stop after the first message that is not blank.
            // From then on the loop only polls: hands-free runs have already returned, and
            // attended runs are prompted once.
            bool getCheckError = false;
            while (browser.RadioButtonByIdExists("ctl00_ContentPlaceHolder1_ctl03_rbStandardizedAddress") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                if (!getCheckError)
                {
                    string message = browser.DivByClassGetText("sysmsg");
                    if (!string.IsNullOrWhiteSpace(message))
                    {
                        getCheckError = true;
                        if (handsFree)
                        {
                            CreateZeroQuote(message);
                            result = "Bad Address";
                            valid = false;

                            browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            return "";
                        }

                        infoBox.Update(browser.SafehWnd(), "Choose correct Address and click next or Close GeoVera to continue with next quote", LogFileName, true);
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// Reads the site's system message. A hands-free run records it as a zero quote, logs out
        /// and closes the site, and returns Close; an attended run asks the user to resolve it and
        /// returns Continue.
        /// </summary>
        private QRGlobals.QuoteAction CheckForError()
        {
            string message = browser.DivByClassGetText("sysmsg");
            // With a blank or whitespace message it returns Continue before any zero quote or page
            // action, so callers can run it on every poll.
            if (string.IsNullOrWhiteSpace(message)) return QRGlobals.QuoteAction.Continue;

            if (handsFree)
            {
                CreateZeroQuote(message);
                result = "Error";
                valid = false;

                browser.LinkByIdClick("ctl00_ucLogout_lnkCloseWindow");
                browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                return QRGlobals.QuoteAction.Close;
            }

            infoBox.Update(browser.SafehWnd(), "Resolve errors or close site to continue with the next quote.", LogFileName, true);
            return QRGlobals.QuoteAction.Continue;
        }
    }
}
