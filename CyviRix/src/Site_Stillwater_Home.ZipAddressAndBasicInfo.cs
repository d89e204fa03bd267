/*
 * Drives a browser through the opening pages of a home quote: the zip start page, the property
 * address page and the long basic-information page covering applicant, dwelling, location and
 * optional questions. Each method writes values from the quote data (ho, client and the prepared
 * fields) into form controls through the browser helpers and checks every helper result for
 * "NoPage", abandoning the rest of the page at once when it appears. All three methods return an
 * empty string on every path, so callers learn nothing from the return value. Address and
 * BasicInfo set their visited flag before filling, so a later call skips data entry and goes
 * straight to the Next click or user prompt. Each method ends by polling, one tick at a time,
 * until a control belonging to its own page disappears or QRGlobals.NextSite or
 * QRGlobals.CancelQuoting is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using CyviRix.Automation;
using WebDriverManager.Helpers;
using AngleSharp.Common;
using System.Collections.ObjectModel;
using OpenQA.Selenium;

namespace CyviRix {
    public sealed partial class Site_Stillwater_Home : WebSitePropertyCarrier {

        #region Site Pages
        /// <summary>
        /// Types the property zip into the start page and clicks Start Quote, then blocks until the
        /// zip box is gone. If the zip box cannot be set, the method returns before clicking, so no
        /// quote is started from this call.
        /// </summary>
        string Zip()
        {
            infoBox.Update(browser.SafehWnd(), "Zip Page", LogFileName, false);
            infoBox.Update(browser.SafehWnd(),"Setting State to Quote" , LogFileName, false);
            // A "NoPage" result is the helpers' signal that the target page is not there;
            // returning here skips both the button click and the wait loop below.
            if (browser.TextBoxByIdSetValue("zipCodeNew", ho.Zip) == "NoPage") return "";
            browser.ButtonByValueClick("Start Quote");
            infoBox.Update(browser.SafehWnd(), "Page Completed.", LogFileName, false);
            // The zip box vanishing is taken as the sign that the next page has replaced this one.
            // The loop has no time limit of its own, so it ends only when the box goes away or one
            // of the two global flags is raised.
            while (browser.TextBoxByIdExists("zipCodeNew") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading ...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Fills the property address page once and then either clicks Next itself or leaves the
        /// click to the user, waiting until the address box disappears.
        /// </summary>
        string Address()
        {
            infoBox.Update(browser.SafehWnd(), "Address Page", LogFileName, false);
            // Only the first call enters values; the flag is set before any field is written, so a
            // call that stopped early on "NoPage" is not refilled by a later call, which goes
            // directly to the Next handling below.
            if (!AddressVisited)
            {
                AddressVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue("address", ho.Address, new string[] { "Highlight" }) == "NoPage") return "";
                // The unit box is written only when Address2 holds non-whitespace text; otherwise
                // aptNo is left as the page presents it.
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Unit", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("aptNo", ho.Address2, new string[] { "Highlight" }) == "NoPage") return "";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("city", ho.City, new string[] { "Highlight" }) == "NoPage") return "";
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("zip", ho.Zip, new string[] { "Highlight" }) == "NoPage") return "";
            }

            // In handsFree mode the code clicks Next; otherwise it posts a message with the final
            // argument true, unlike the progress messages, and the user must click Next after
            // checking the entries.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Address Page Complete.  Clicked Next", LogFileName, false);
                if (browser.ButtonByIdClick("next", new string[] { "Highlight" }) == "NoPage") return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Address Page Complete.  Verify Entries and Click Next", LogFileName, true);
            }
            while (browser.TextBoxByIdExists("address") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // Reached once the address box is gone, meaning the next page has loaded, or when a
            // global flag asks to skip or cancel.
            infoBox.Update(browser.SafehWnd(), "Page Loading ...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Fills the basic-information page in two stages: the effective date and home type first,
        /// then, after a Next click that reveals the phone box areaCode, the applicant, dwelling,
        /// location and optional questions. A repeat call skips all entry and only repeats the
        /// final Next click or prompt and the closing wait loop, which also handles the report link
        /// and site dialogs.
        /// </summary>
        string BasicInfo()
        {
            infoBox.Update(browser.SafehWnd(), "Basic Info Page", LogFileName, false);
            if (!BasicInfoVisited)
            {

                BasicInfoVisited = true;
                // dtNow marks the start of a bounded wait: the loop polls for effmonth until it
                // appears, a global flag is set, or CF.ElapsedTime reports 20 or more since this
                // stamp.
                dtNow = DateTime.Now;
                while (!browser.TextBoxByIdExists("effmonth") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting && CF.ElapsedTime(dtNow) < 20) CF.WaitUsingTicks(1);
                // effectiveDate must hold exactly three parts, taken as month, day and year for
                // bindDateMM, bindDateDD and bindDateCCYY; any other length leaves the date lists
                // untouched. Month and year are chosen by option value, the day by its visible
                // selection text.
                if (effectiveDate.Length == 3)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                    if (browser.SelectListByNameSetByValue("bindDateMM", effectiveDate[0], new string[] { "Change", "Highlight" }) == "NoPage") return "";
                    if (browser.SelectListByNameSetBySelection("bindDateDD", effectiveDate[1], new string[] { "Change", "Highlight" }) == "NoPage") return "";
                    if (browser.SelectListByNameSetByValue("bindDateCCYY", effectiveDate[2], new string[] { "Change", "Highlight" }) == "NoPage") return "";
                }
                //Dwelling Page
                infoBox.Update(browser.SafehWnd(), "Setting Home Type", LogFileName, false);
                if (browser.SelectListByNameSetByValue("homeType", homeType, new string[] { "Change", "Highlight" }) == "NoPage") return "";
                //Check for Binding Suspension
                try
                {
                    // The suspension notice search uses FindElementsByText, which is reached
                    // through AutomateChrome, so other browser types skip this check. Both try
                    // blocks discard any exception, so a failed search never stops page entry.
                    AutomateChrome ieB = browser as AutomateChrome;
                    if (ieB != null)
                    {
                        try
                        {
                            // Searches every element ("*") with the regex option for the
                            // suspension sentence. When several elements match, the last one's
                            // text is used; with three matches, message[2] is read.
                            ReadOnlyCollection<IWebElement> message = ieB.FindElementsByText("*", "no application for new, or endorsement for increased coverage may be bound", new string[] { "UseRegEx" });
                            if (message.Count > 0)
                            {
                                var bindError = message[message.Count-1].Text;
                                // The notice is recorded in two places: a fixed note appended to
                                // addDesc, and the page's own text appended to pqMessages on a new
                                // line ending with a period.
                                addDesc += " Binding is currently Suspended, check messages for details.";
                                pqMessages = pqMessages + "\n " + bindError + ".\n";
                                // In manual mode the user is asked to read the notice and click
                                // Next, and the code waits for areaCode, the same control the next
                                // step uses to tell that the second stage of the page is showing.
                                // In handsFree mode there is no wait here and the click below
                                // advances the page.
                                if (!handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Binding Suspension message on the page, verify the message and click Next to continue quoting.", LogFileName, true);
                                    while (!browser.TextBoxByNameExists("areaCode") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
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
                // areaCode missing means the applicant and dwelling controls are not shown yet.
                // The code clicks next_but with NoWait, pauses two ticks, then polls up to 20
                // elapsed units for areaCode before checking for site messages.
                if (!browser.TextBoxByNameExists("areaCode"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                    if (browser.ButtonByNameClick("next_but", new string[] { "Highlight", "NoWait" }) == "NoPage") return "";
                    CF.WaitUsingTicks(2);
                    dtNow = DateTime.Now;
                    while (!browser.TextBoxByNameExists("areaCode") && CF.ElapsedTime(dtNow) < 20) CF.WaitUsingTicks(1);
                    CF.WaitUsingTicks(1);
                    // A false result from CheckForMessages ends the method with nothing more
                    // filled; since BasicInfoVisited is already true, later calls will not retry
                    // these fields.
                    valid = CheckForMessages();
                    if (!valid)
                    {
                        return "";
                    }
                }
                CF.WaitUsingTicks(1);
                // The ownership radio is clicked only if the page offers it, but the choice
                // between entity and personal names below depends on dwellingOwnedByBusiness
                // alone, whether or not the radio was present.
                if (browser.RadioButtonByNameExists("corporateOwned"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Owned By Business", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("corporateOwned", dwellingOwnedByBusiness, new string[] { "Highlight" }) == "NoPage") return "";
                }
                // For a business-owned dwelling the entity name goes into corporateName, falling
                // back to the client's last name when EntityName is blank; every name passes
                // through CF.GetValidName before typing.
                if (dwellingOwnedByBusiness == "Y" )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Entity Name", LogFileName, false);
                    if (!string.IsNullOrWhiteSpace(client.EntityName))
                    {
                        if (browser.TextBoxByNameSetValue("corporateName", CF.GetValidName(client.EntityName), new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    }
                    else
                    {
                        if (browser.TextBoxByNameSetValue("corporateName", CF.GetValidName(client.NameLast), new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    }
                }
                else
                {                    
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("clientFirstName", CF.GetValidName(client.NameFirst), new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    // The middle name box is written only when a middle name is present; first and
                    // last names are always written in this branch.
                    if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("clientMidName", CF.GetValidName(client.NameMiddle), new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("clientLastName", CF.GetValidName(client.NameLast), new string[] { "Highlight", "Change" }) == "NoPage") return "";
                }
                // phone must be split into exactly three parts: area code, prefix and line number.
                // Any other length leaves all three boxes untouched. NoRegEx is passed with each
                // value.
                if (phone.Length == 3)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("areaCode", phone[0], new string[] { "Highlight", "Change", "NoRegEx" }) == "NoPage") return "";
                    if (browser.TextBoxByNameSetValue("phonePrefix", phone[1], new string[] { "Highlight", "Change", "NoRegEx" }) == "NoPage") return "";
                    if (browser.TextBoxByNameSetValue("phoneNumber", phone[2], new string[] { "Highlight", "Change", "NoRegEx" }) == "NoPage") return "";
                }
                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("email", emailAddress, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                }
                // Date of birth needs both a value and the birthDateContainer box on the page;
                // either missing skips it.
                if (!string.IsNullOrWhiteSpace(dateOfBirth) && browser.TextBoxByIdExists("birthDateContainer"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("birthDateContainer", dateOfBirth, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                }
                //Dwelling
                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("constructionType", construction, new string[] { "Change", "Highlight" }) == "NoPage") return "";
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                if (browser.TextBoxByNameSetValue("yearBuilt", ho.YearBuilt, new string[] { "Highlight", "Change" }) == "NoPage") return "";

                if (!string.IsNullOrWhiteSpace(yearPurchased))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Purchased", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("yearAcquired", yearPurchased, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                }

                // squareFeet is replaced by the result of CheckSitesSquareFeet before typing, and
                // the adjusted value is stored back in the field, so any later use sees the
                // adjusted figure.
                squareFeet = CheckSitesSquareFeet(squareFeet);
                infoBox.Update(browser.SafehWnd(), "Setting Livable Square Footage", LogFileName, false);
                if (browser.TextBoxByNameSetValue("squareFootage", squareFeet, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                infoBox.Update(browser.SafehWnd(), "Setting Garage Stalls", LogFileName, false);
                // Garage stalls are set before the fireplaces, stories and roof lists; the garage
                // type further down depends on this same value.
                if (browser.SelectListByNameSetBySelection("garageStalls", garageCapacity, new string[] { "Change", "Highlight" }) == "NoPage") return "";
                infoBox.Update(browser.SafehWnd(), "Setting Number of Fireplaces", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("firePlaces", fireplaces, new string[] { "Highlight" }) == "NoPage") return "";
                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("stories", stories, new string[] { "Highlight" }) == "NoPage") return "";
                infoBox.Update(browser.SafehWnd(), "Setting Type of Roof", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("roofType", roofMaterial, new string[] { "Highlight" }) == "NoPage") return "";

                // The comparison is a string one: only the exact text "0" skips the garage type
                // list, so a value such as "00" would still set it.
                if (garageCapacity != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Garage Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("garageType", garageType, new string[] { "Highlight" }) == "NoPage") return "";
                }
                //Location
                infoBox.Update(browser.SafehWnd(), "Setting Basement", LogFileName, false);
                // The basement radio is always clicked. For "Y" the total size is fixed at the
                // "100%" option and only the finished share comes from basementPercentFinished.
                if (browser.RadioButtonByNameAndValueClick("hasBasement", hasBasement, new string[] { "Highlight" }) == "NoPage") return "";
                if (hasBasement == "Y")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Basement Total Percentage", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("basementSize", "100%", new string[] { "Highlight" }) == "NoPage") return "";
                    infoBox.Update(browser.SafehWnd(), "Setting Basement Percent Finished", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("percentFinished", basementPercentFinished, new string[] { "Highlight" }) == "NoPage") return "";
                }
                //Client Address & Client Dependent Questions
                if (client.Address.ToUpper() != ho.Address.ToUpper())
                {
                    // Reached when the client's mailing address differs from the property address,
                    // compared case-insensitively through ToUpper, so "12 Oak St" and "12 OAK ST"
                    // count as the same and take the "NO" branch.
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Different", LogFileName, false);
                    // Messages are checked right after choosing YES, before the mail fields are
                    // filled, and again after the mail zip; either check returning false ends the
                    // method.
                    if (browser.RadioButtonByNameAndValueClick("addressMailAddressUnique", "YES", new string[] { "Highlight" }) == "NoPage") return "";
                    valid = CheckForMessages();
                    if (!valid)
                    {
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting House Number", LogFileName, false);
                    // The mailing house number and street come from the prepared houseNumber and
                    // streetName fields rather than from client.Address; the unit and zip come
                    // straight from the client record.
                    if (browser.TextBoxByNameSetValue("mailHouseNumber", houseNumber, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("mailStreetName", streetName, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    if (!string.IsNullOrWhiteSpace(client.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Unit Number", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("mailAptNumber", client.Address2, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("mailZipCode", client.Zip, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    valid = CheckForMessages();
                    if (!valid)
                    {
                        return "";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Same", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("addressMailAddressUnique", "NO", new string[] { "Highlight" }) == "NoPage") return "";
                }
                // Prior address fields are filled only when atAddressLessThan2Years is set; the
                // unit is optional, and a two-tick pause follows the prior zip.
                if (atAddressLessThan2Years)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Address House Number", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("prevPropHouseNumber", priorHouseNumber, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Address Street Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("prevPropStreetName", priorStreetName, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    if (!string.IsNullOrWhiteSpace(priorAddress2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Address Unit Number", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("prevPropAddress2", priorAddress2, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Address Zip", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("prevPropZip", priorZip, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                    CF.WaitUsingTicks(2);
                }

                // The set of questions the page shows varies, so each of these radios is probed
                // with an Exists check first and skipped when absent instead of producing a
                // "NoPage" return.
                if (browser.RadioButtonByNameExists("seasonalHome"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unoccupied more than 6 months", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("seasonalHome", unoccupied6months, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("vacant"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unoccupied more than 3 months", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("vacant", unoccupied6months, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("primaryResidence"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Residence for the Insured", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("primaryResidence", primaryResidence, new string[] { "Highlight" }) == "NoPage") return "";
                }

                if (browser.RadioButtonByNameExists("hasSmokeAlarm"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Alarm", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("hasSmokeAlarm", smokeAlarmDiscount, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("hasFireAlarm"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire and Burglar Alarm or Secured area", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("hasFireAlarm", burglarFireAlarm, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("burglarAlarmTX"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("burglarAlarmTX", burglarAlarm, new string[] { "Highlight" }) == "NoPage") return "";
                }
                // Unlike the other probes, this existence check is also given the sprinklers value
                // before the selection is set.
                if (browser.SelectListByNameExists("sprinklerSystem", sprinklers) )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("sprinklerSystem", sprinklers, new string[] { "Highlight" }) == "NoPage") return "";
                }
                // handsFree mode picks the fixed option text "No Certificate of Installation". In
                // manual mode a modal combo box lists the page's current options with that same
                // text preselected, and the user's choice is read from the combo text after
                // ShowDialog returns. A blank choice leaves the list unchanged.
                if (browser.SelectListByNameExists("roofCertificate"))
                {
                    string arr;
                    if (handsFree)
                    {
                        arr = "No Certificate of Installation";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Please select Certificate of Installation for Roof Covering Credit?", LogFileName, true);
                        SetCoordinates();   // Stores X and Y screen coordinates in global variables for the load form to use.
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please select Certificate of Installation for Roof Covering Credit?";
                        CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("roofCertificate");
                        CB.cboComboBox.SelectedItem = "No Certificate of Installation";
                        CB.lblEntry.Text = "Roof Covering Credit:";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        arr = CB.cboComboBox.Text;
                    }
                    if (!string.IsNullOrWhiteSpace(arr))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Certificate", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("roofCertificate", arr, new string[] { "Highlight" }) == "NoPage") return "";
                    }
                }
                // The radio value is a single letter. handsFree mode uses "N"; manual mode offers
                // yesNoList with "No" preselected and keeps the first character of the choice, so
                // "Yes" becomes "Y". A blank choice falls back to "N".
                if (browser.RadioButtonByNameExists("propertyManagedByCompany"))
                {
                    string arr;
                    if (handsFree)
                    {
                        arr = "N";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Please select Is this property managed by a Property Management company?", LogFileName, true);
                        SetCoordinates();   // Stores X and Y screen coordinates in global variables for the load form to use.
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please select Is this property managed by a Property Management company certified by the National Association of Residential Property Managers?";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.cboComboBox.SelectedItem = "No";
                        CB.lblEntry.Text = "Property Managed By Company:";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        if (!string.IsNullOrWhiteSpace(CB.cboComboBox.Text)) arr = CB.cboComboBox.Text.Substring(0, 1); else arr = "N";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Property Managed By Company", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("propertyManagedByCompany", arr, new string[] { "Highlight" }) == "NoPage") return "";
                }

                // The deadbolt radio and the three optional lists below follow the same
                // probe-then-set pattern, each using its prepared field as the value.
                if (browser.RadioButtonByNameExists("deadboltTX"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deadbolts", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("deadboltTX", deadbolts, new string[] { "Highlight" }) == "NoPage") return "";
                }
                //Insured Attributes Questions

                if (browser.SelectListByNameExists("age50TX"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insured age 50 or older", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("age50TX", age50OrOlder, new string[] { "Highlight" }) == "NoPage") return "";
                }
                if (browser.SelectListByNameExists("numBathrooms"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Bathrooms", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("numBathrooms", bathrooms, new string[] { "Highlight", "Change", "NoRegEx"}) == "NoPage") return "";
                }
                if (browser.SelectListByNameExists("applianceGrade"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Kitchen Grade", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("applianceGrade", kitchenGrade, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "";
                }
            }
            // Runs on every call, including repeat calls that skipped entry. handsFree mode clicks
            // next_but with NoWait; manual mode prompts the user and mentions the Social Security
            // number when the clientSSNo box is on the page.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Basic Page Complete.  Clicked Next", LogFileName, false);
                if (browser.ButtonByNameClick("next_but", new string[] { "Highlight", "NoWait" }) == "NoPage") return "";
            }
            else
            {
                if (browser.TextBoxByNameExists("clientSSNo")) infoBox.Update(browser.SafehWnd(), "Enter Social Security number if required, verify Entries and Click Next", LogFileName, true); else infoBox.Update(browser.SafehWnd(), "Basic page Complete.  Verify Entries and Click Next", LogFileName, true);
            }

            // Local to this call, so the over-60-years site message is copied into pqMessages at
            // most once per call even if the dialog keeps reappearing.
            var olderHomeMsgSent = false;

            // bindDateMM belongs to this page, so the loop runs until the page is left or a global
            // flag is raised. Each pass waits one tick and then checks for the report link and, in
            // handsFree mode only, a site dialog.
            while (browser.SelectListByNameExists("bindDateMM") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // The report link ends quoting on this page: a zero quote with the reason is
                // created in both modes. handsFree mode also sets result, logs out and closes the
                // site; manual mode only prompts the user and returns, leaving the site open.
                if (browser.LinkByTextExists("NCF Report", new string[] { "NoRegEx" }))
                {
                    string reason = "Unable to continue quote - NCF Report is invalid";
                    CreateZeroQuote(reason);
                    if (handsFree)
                    {
                        result = "No Credit Permission";
                        LogoutAndCloseSite();
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Fix data or Close Stillwater to continue with next quote", LogFileName, true);
                    return "";
                }
                else if (handsFree && browser.DialogBoxExist("Message from webpage"))
                {   // Dealing with messages from the website
                    // The dialog text is looked up by the browser's current title and is then
                    // matched against two known messages; any other text is ignored apart from
                    // closing the dialog.
                    var msg = browser.GetDialogText(browser.Title);
                    if (msg.Contains("Any home over 60 years old cannot be bound") && !olderHomeMsgSent)
                    {   //Dealing with this message here eliminates a popup on the next run.
                        olderHomeMsgSent = true;
                        pqMessages += "Message from the site: " + msg;
                    }
                    else if (msg.Contains("Social Security number")) 
                    {
                        if (handsFree)
                        {   //Dealing with this message here eliminates a popup on the next run.
                            browser.CloseDialogNoTitle();
                            CF.WaitUsingTicks(2);
                            CreateZeroQuote("Social Security Number is required.");
                            result = "No Insurance Score";
                            LogoutAndCloseSite();
                        }
                        else
                        {
                            var ssn = PromptForSSN();
                            if (!string.IsNullOrWhiteSpace(ssn))
                            {
                                if (browser.TextBoxByNameSetValue("clientSSNo", ssn, new string[] { "Highlight", "Change" }) == "NoPage") return "";
                            }
                        }
                    }
                    // The dialog is closed after every message, recognised or not, followed by a
                    // two-tick pause before the loop checks the page again.
                    browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(2);
                }
            }
            // Reached once bindDateMM is gone or a global flag stops the wait; the early returns
            // above bypass this message.
            infoBox.Update(browser.SafehWnd(), "Page Loading ...", LogFileName, false);
            return "";
        }
        #endregion
    }
}
