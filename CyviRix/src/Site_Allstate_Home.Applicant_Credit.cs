/*
 * Fills in the applicant page of a home insurance quote through a browser automation wrapper, then
 * steps past the pages that follow it. On the first call it enters the name, birth date and
 * current address, using either the international or the domestic layout. It adds a previous
 * address when the client has lived at the current one for under five years, and a separate
 * insured property address when that differs from the client's address. On every call it then
 * clicks Continue (hands-free) or asks the user to continue, and waits for the page to change.
 * After that it picks an entry on a customer selection page if one appears, and answers a consumer
 * report prompt according to runCredit. A helper result of "NoPage" ends the method early, and an
 * empty string means it reached the end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : WebSitePropertyCarrier
    {
        #region Setup

        // ============================== Applicant Page =====================================================================        
        private string ApplicantInfo()
        {
            // Each step shows a status message in infoBox and logs to LogFileName, so the last
            // message seen tells which field a run stopped on.
            infoBox.Update(browser.SafehWnd(), "Applicant Page", LogFileName);
            Logging.writeLog("Method: ApplicantInfo Start", LogFileName);

            // The visited flag is set before any field is filled, so a later call skips all field
            // entry and goes straight to the Continue and wait steps, even if this first pass
            // returned early.
            if (!ApplicantInfoPageVisited)
            {
                // Set only on the first visit, together with the visited flag.
                allianceSite = true;

                ApplicantInfoPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                // A "NoPage" result means the browser page is gone, and field entry then returns
                // "Closed Unexpectedly". First name is the only field here given the "Change"
                // option.
                if (browser.TextBoxByIdSetValue("firstName", firstName, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";

                // The middle initial is optional. Any exception while setting it is swallowed, so
                // a missing "mi" box does not stop the run.
                if (!string.IsNullOrWhiteSpace(middleInitial))
                {
                    try
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                        if (browser.TextBoxByIdSetValue("mi", middleInitial, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    catch
                    {

                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("lastName", lastName, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth", LogFileName);

                try
                {
                    // DateOfBirth is sliced by fixed positions, which assumes a form like
                    // "07/14/1985" giving "07", "14" and "1985". A shorter string throws inside
                    // the try, and the catch leaves the remaining parts blank. These three calls
                    // do not check for "NoPage".
                    browser.TextBoxByIdSetValue("dobMM", client.DateOfBirth.Substring(0, 2), new string[] { "Highlight" });
                    browser.TextBoxByIdSetValue("dobDD", client.DateOfBirth.Substring(3, 2), new string[] { "Highlight" });
                    browser.TextBoxByIdSetValue("dobYYYY", client.DateOfBirth.Substring(6, 4), new string[] { "Highlight" });
                }
                catch
                {

                }


                // The client and property addresses are compared as exact strings, so a difference
                // only in case or spacing gives "No". The question is set only when its select
                // exists and is visible, and it is answered again after the address fields.
                if (client.Address == ho.Address
                    && browser.SelectListByNameExists("household.isCurrentAddressIsPropertyAddress")
                    && browser.SelectListByNameIsVisible("household.isCurrentAddressIsPropertyAddress"))
                {



                    if (browser.SelectListByNameSetBySelection("household.isCurrentAddressIsPropertyAddress", "Yes", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    if (browser.SelectListByNameExists("household.isCurrentAddressIsPropertyAddress")
                        && browser.SelectListByNameIsVisible("household.isCurrentAddressIsPropertyAddress"))
                    {


                        if (browser.SelectListByNameSetBySelection("household.isCurrentAddressIsPropertyAddress", "No", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }


                // International clients use the other-country fields. The country select is set to
                // the option value "OC" before the street, city and code boxes are filled.
                if (client.International)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Country", LogFileName);
                    if (browser.SelectListByNameSetBySelection("household.currentAddressCountryShadow", "OC", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    // Joins both lines with a space when Address2 has text, e.g. "12 Main St" and
                    // "Apt 4" become "12 Main St Apt 4", which is then cut to 25 characters.
                    var clientFullAddress = (!string.IsNullOrWhiteSpace(client.Address2)) ? client.Address + " " + client.Address2 : client.Address;

                    infoBox.Update(browser.SafehWnd(), "Setting Street", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.currentAddress.street", CF.Truncate(clientFullAddress, 25), new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting City, Province", LogFileName);
                    // City and province share one box, joined by a single space.
                    if (browser.TextBoxByNameSetValue("household.currentAddress.ocCity", client.City + " " + client.Province, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Country", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.currentAddress.country", client.Country, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Street Mailing Code", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.currentAddress.ocMailingCode", client.Zip, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 1", LogFileName);
                    // Special characters are removed before truncation, so the 25-character limit
                    // counts the cleaned text.
                    if (browser.TextBoxByNameSetValue("household.currentAddress.addrLine1", CF.Truncate(CF.RemoveSpecialCharacters(client.Address), 25), new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    // Address2 is tested after cleaning, so a value made only of removed
                    // characters is skipped and the apt box stays empty.
                    if (!string.IsNullOrWhiteSpace(CF.RemoveSpecialCharacters(client.Address2)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                        if (browser.TextBoxByNameSetValue("household.currentAddress.apt", CF.RemoveSpecialCharacters(client.Address2), new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.currentAddress.city", client.City, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    // The state select is filled only when it is both present and visible.
                    if (browser.SelectListByNameExists("household.currentAddressStateShadow") && browser.SelectListByNameIsVisible("household.currentAddressStateShadow"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                        if (browser.SelectListByNameSetBySelection("household.currentAddressStateShadow", client.State, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting ZIP", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.currentAddress.zipCode", client.Zip, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Years at Current Address", LogFileName);
                // yearsAtAddress is chosen as an option, so its text must match one of the list's
                // entries.
                if (browser.SelectListByNameSetBySelection("household.yearsAtCurrentAddress", yearsAtAddress, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                // Only these two exact option strings bring up the previous address fields. Any
                // other value, including a spelling variant, skips them.
                if (yearsAtAddress == "Less than 2 Years" || yearsAtAddress == "Between 2 and 5 Years")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Address Line 1", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.previousAddress.addrLine1", CF.RemoveSpecialCharacters(previousAddress), new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                    // The previous state is set before the previous city and ZIP, and is the only
                    // select here given the "ForceChangeById" option.
                    if (browser.SelectListByNameSetBySelection("household.previousAddress.state", previousState, new string[] { "Highlight", "NoRegEx", "ForceChangeById" }) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.previousAddress.city", previousCity, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Previous ZIP", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.previousAddress.zipCode", previousZip, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                }


                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName);

                // The same question is answered again after the address entry. The else branch
                // also runs when the addresses match but the select is missing or hidden, so in
                // that case the property fields are still filled from ho.
                if (client.Address == ho.Address
                    && browser.SelectListByNameExists("household.isCurrentAddressIsPropertyAddress")
                    && browser.SelectListByNameIsVisible("household.isCurrentAddressIsPropertyAddress"))
                {
                    if (browser.SelectListByNameSetBySelection("household.isCurrentAddressIsPropertyAddress", "Yes", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    if (browser.SelectListByNameExists("household.isCurrentAddressIsPropertyAddress")
                        && browser.SelectListByNameIsVisible("household.isCurrentAddressIsPropertyAddress"))
                    {
                        if (browser.SelectListByNameSetBySelection("household.isCurrentAddressIsPropertyAddress", "No", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    // Waits one tick after the "No" answer before the state select is looked up
                    // again.
                    CF.WaitUsingTicks(1);

                    if (browser.SelectListByNameExists("household.currentAddressStateShadow") && browser.SelectListByNameIsVisible("household.currentAddressStateShadow"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                        // The current address state is set again with client.State, this time
                        // after the property question has been answered.
                        if (browser.SelectListByNameSetBySelection("household.currentAddressStateShadow", client.State, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Insured Property Address's Line 1", LogFileName);
                    // Property address fields come from ho, cleaned like the client's address but
                    // not truncated. The ZIP is entered before the city.
                    if (browser.TextBoxByNameSetValue("household.propertyAddress.addrLine1", CF.RemoveSpecialCharacters(ho.Address), new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    if (!string.IsNullOrWhiteSpace(CF.RemoveSpecialCharacters(ho.Address2)))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Insured Property's Address Line 2", LogFileName);
                        if (browser.TextBoxByNameSetValue("household.propertyAddress.apt", CF.RemoveSpecialCharacters(ho.Address2), new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Insured Property's ZIP", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.propertyAddress.zipCode", ho.Zip, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Insured Property's City", LogFileName);
                    if (browser.TextBoxByNameSetValue("household.propertyAddress.city", ho.City, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";



                }

                // The quote type radio button is clicked by the value in easyQuoteId, and only
                // when the group exists and is visible.
                if (browser.RadioButtonByNameExists("alliance.easyQuoteTransactionTypeCd") && browser.RadioButtonByNameIsVisible("alliance.easyQuoteTransactionTypeCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Quote Type", LogFileName);
                    ClickRadioButton("name", "alliance.easyQuoteTransactionTypeCd", easyQuoteId);


                }
            }

            // In hands-free mode Continue is clicked. Otherwise the status message is shown with
            // its extra flag set and the user is left to check the entries and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            // The firstName box still being present means the applicant page has not moved on.
            // Each tick runs CheckForError. The loop ends only when the page changes or a global
            // skip or cancel flag is set, so a page that never submits keeps it waiting.
            while (browser.TextBoxByIdExists("firstName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            // A short pause once the applicant page has gone, before checking what page came next.
            CF.WaitUsingTicks(2);

            // A "clientRadio" element marks the customer selection page. This first pass tries one
            // selection before the confirmation loop below.
            if (browser.RadioButtonByIdExists("clientRadio"))
            {




                try
                {



                    // Chrome and Edge get the same steps through their own wrapper types, since
                    // the element lookup needs each wrapper's driver and actions.
                    if (browser is AutomateChrome cME)
                    {

                        try
                        {

                            // Goes from the clientRadio input up one parent, then to its
                            // containing table row and that row's parent. The radio inputs under
                            // that parent are the choices.
                            var kkk = cME.Parent(cME._driver.FindElement(By.Id("clientRadio")), 1, "*");

                            var rowData = cME.Parent(cME.ContainingTableRow(kkk), 1, "*");

                            var checkBoxes = rowData.FindElements(By.CssSelector("input[type='radio']"));

                            // With more than one choice, selectExistingCustomer picks the first
                            // radio and otherwise the last. With three radios, for example, index
                            // 0 or index 2 is clicked. The status text reads "Selecting Customer
                            // Not Listed" in both cases.
                            if (checkBoxes.Count > 1)
                            {
                                if (handsFree)
                                {
                                    if (selectExistingCustomer)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Selecting Customer Not Listed", LogFileName);

                                        cME.actions.MoveToElement(checkBoxes[0]);
                                        // Any failure in the lookup or click is swallowed by the
                                        // catch, and the run falls through to the waiting loop
                                        // below.
                                        checkBoxes[0].Click();
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Selecting Customer Not Listed", LogFileName);

                                        cME.actions.MoveToElement(checkBoxes[checkBoxes.Count - 1]);
                                        checkBoxes[checkBoxes.Count - 1].Click();
                                    }
                                    if (browser.ButtonByValueClick("Select", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                                }
                                else
                                {
                                    // In manual mode the user is asked to choose, and the loop
                                    // below waits for the page to change.
                                    infoBox.Update(browser.SafehWnd(), "Select an existing customer or 'Customer Not Listed' to create a new application. **Selecting an existing customer may override existing contact info.", LogFileName, true);
                                }
                            }

                        }

                        catch
                        {

                        }
                    }
                    else if (browser is AutomateEdge cMEe)
                        {

                            try
                            {

                                // Same traversal as the Chrome branch, done through the Edge
                                // wrapper's driver.
                                var kkk = cMEe.Parent(cMEe._driver.FindElement(By.Id("clientRadio")), 1, "*");

                                var rowData = cMEe.Parent(cMEe.ContainingTableRow(kkk), 1, "*");

                                var checkBoxes = rowData.FindElements(By.CssSelector("input[type='radio']"));

                            // Same rule as in Chrome: the first radio for an existing customer,
                            // otherwise the last one.
                            if (checkBoxes.Count > 1)
                            {
                                if (handsFree)
                                {
                                    if (selectExistingCustomer)
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Selecting Customer Not Listed", LogFileName);

                                        cMEe.actions.MoveToElement(checkBoxes[0]);
                                        checkBoxes[0].Click();
                                    }
                                    else
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Selecting Customer Not Listed", LogFileName);

                                        cMEe.actions.MoveToElement(checkBoxes[checkBoxes.Count - 1]);
                                        checkBoxes[checkBoxes.Count - 1].Click();
                                    }

                                    // A "NoPage" result here returns "NoPage" rather than "Closed
                                    // Unexpectedly".
                                    if (browser.ButtonByValueClick("Select", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Select an existing customer or 'Customer Not Listed' to create a new application. **Selecting an existing customer may override existing contact info.", LogFileName, true);
                                }

                            }
                        }

                            catch
                            {

                            }
                        }

                }
                catch
                {

                }

                try
                {
                    // Waits up to 10 for the page to finish loading. Exceptions are ignored, so a
                    // timeout just moves on to the loop.
                    browser.WaitForComplete(10);
                }
                catch
                {

                }

                // This loop runs until the customer selection page is gone. It does nothing unless
                // the confirmation text is shown. It also ends when quoting is skipped or
                // cancelled.
                while (browser.RadioButtonByIdExists("clientRadio") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);

                    // Nothing is clicked until this confirmation text appears in a table cell.
                    // Until then the loop only waits.
                    if (browser.TableCellByTextExists("Please confirm the named insured"))
                    {

                        try
                        {


                            if (browser is AutomateChrome cuu)
                            {
                                var kkk = cuu.Parent(cuu._driver.FindElement(By.Id("clientRadio")), 1, "*");

                                var rowData = cuu.Parent(cuu.ContainingTableRow(kkk), 1, "*");

                                var checkBoxes = rowData.FindElements(By.CssSelector("input[type='radio']"));

                                // Each pass looks up the radios again, so a page redrawn after a
                                // click is handled on the next tick.
                                if (checkBoxes.Count > 1)
                                {
                                    if (handsFree)
                                    {
                                        if (selectExistingCustomer)
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Selecting Customer Not Listed", LogFileName);

                                            cuu.actions.MoveToElement(checkBoxes[0]);
                                            checkBoxes[0].Click();
                                        }
                                        else
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Selecting Customer Not Listed", LogFileName);

                                            cuu.actions.MoveToElement(checkBoxes[checkBoxes.Count - 1]);
                                            checkBoxes[checkBoxes.Count - 1].Click();
                                        }

                                        if (browser.ButtonByValueClick("Select", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                                    }
                                    else
                                    {
                                        // In manual mode this prompt is shown again on every tick
                                        // while the confirmation text stays on the page.
                                        infoBox.Update(browser.SafehWnd(), "Select an existing customer or 'Customer Not Listed' to create a new application. **Selecting an existing customer may override existing contact info.", LogFileName, true);
                                    }
                                }
                                else if (checkBoxes.Count == 1)
                                {
                                    // With a single radio it is clicked and Select is pressed
                                    // without checking handsFree, so manual mode also moves on
                                    // automatically here.
                                    checkBoxes[0].Click();
                                    infoBox.Update(browser.SafehWnd(), "Selecting 'New Customer'", LogFileName);
                                    if (browser.ButtonByValueClick("Select", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                                }
                            }
                            else if (browser is AutomateEdge cattu)
                                {
                                    try
                                    {
                                        // Edge version of the confirmation handling, with its own
                                        // try so a failed lookup just retries on the next tick.
                                        var kkk = cattu.Parent(cattu._driver.FindElement(By.Id("clientRadio")), 1, "*");

                                        var rowData = cattu.Parent(cattu.ContainingTableRow(kkk), 1, "*");

                                        var checkBoxes = rowData.FindElements(By.CssSelector("input[type='radio']"));

                                    // Same choice rules as the Chrome branch: more than one radio
                                    // uses selectExistingCustomer, and a single radio is clicked
                                    // directly.
                                    if (checkBoxes.Count > 1)
                                    {
                                        if (handsFree)
                                        {
                                            if (selectExistingCustomer)
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Selecting Customer Not Listed", LogFileName);

                                                cattu.actions.MoveToElement(checkBoxes[0]);
                                                checkBoxes[0].Click();
                                            }
                                            else
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Selecting Customer Not Listed", LogFileName);

                                                cattu.actions.MoveToElement(checkBoxes[checkBoxes.Count - 1]);
                                                checkBoxes[checkBoxes.Count - 1].Click();
                                            }

                                            if (browser.ButtonByValueClick("Select", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                                        }
                                        else
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Select an existing customer or 'Customer Not Listed' to create a new application. **Selecting an existing customer may override existing contact info.", LogFileName, true);
                                        }
                                    }
                                    else if (checkBoxes.Count == 1)
                                    {
                                        checkBoxes[0].Click();
                                        infoBox.Update(browser.SafehWnd(), "Selecting 'New Customer'", LogFileName);
                                        if (browser.ButtonByValueClick("Select", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";
                                    }
                                }
                                        catch
                                        {

                                        }
                                    }

                        }

                        catch
                        {

                        }
                    }
                }
            }

            try
            {
                // Runs whether or not a customer selection page appeared. Load errors are ignored.
                browser.WaitForComplete(10);
            }
            catch
            {

            }

            // A fixed pause before looking for the consumer report prompt.
            CF.WaitUsingTicks(3);

            // The "ordercr_1" group appears only on some runs. When it is present, runCredit
            // decides between the "Y" and "N" radio values.
            if (browser.RadioButtonByNameExists("ordercr_1"))
            {
                infoBox.Update(browser.SafehWnd(), "Order Consumer Reports Confirmation ", LogFileName);

                infoBox.Update(browser.SafehWnd(), "Selecting Order Consumer Reports", LogFileName);
                if (runCredit)
                {
                    ClickRadioButton("name", "ordercr_1", "Y");
                }
                else
                {
                    ClickRadioButton("name", "ordercr_1", "N");
                }
                // After OK is clicked, the unnumbered loop that follows waits in steps of 0.1 tick
                // until the prompt disappears or a global skip or cancel flag is set.
                if (browser.ButtonByNameClick("OK", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "NoPage";

                while (browser.RadioButtonByNameExists("ordercr_1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(.1);


            }


            Logging.writeLog("Method: ApplicantInfo End", LogFileName);
            // An empty string means success. The early exits return "Closed Unexpectedly" or
            // "NoPage" instead.
            return "";
        }
        #endregion
    }
}
