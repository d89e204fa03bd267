/*
 * Fills in the applicant interview page of a carrier quote site through the shared browser
 * wrapper, then waits for the site to move past that page. InterviewApplicantPage runs its
 * field-filling block only on the first call, guarded by InterviewApplicantPageVisited. Each step
 * follows the same pattern: check that the control exists, post a status line to infoBox, then
 * write a value taken from client or from fields on this class. A helper result of "NoPage", or a
 * non-empty error string from the dropdown, radio and yes/no helpers, ends the method early with a
 * failure string. InterviewResultsLoadPage only waits while the results page shows its
 * do-not-refresh notice.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Math;
using DocumentFormat.OpenXml.Bibliography;
using DocumentFormat.OpenXml.Office2019.Presentation;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Events;
using RestSharp;
using System;

using System.Drawing;

using System.Linq;
using System.Management;
using System.Net.Http;
using System.Net.Mail;

using System.Security.Policy;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml.Schema;
using Application = System.Windows.Forms.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using ListBox = System.Windows.Forms.ListBox;
using MessageBox = System.Windows.Forms.MessageBox;
using Point = System.Drawing.Point;
using CyviRix.Automation;


namespace CyviRix
{
    partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns an empty string when the page was handled, skipped or abandoned. Returns "Close
        /// Unexpectedly" or "Closed Unexpectedly" as soon as a helper reports that the page is
        /// gone. Callers should also read valid and result, because the hands-free missing
        /// co-applicant path sets those fields and still returns "".
        /// </summary>
        private string InterviewApplicantPage()
        {
            // Every status message carries the browser window handle and LogFileName, so it
            // appears next to the browser window and is also written to the log.
            infoBox.Update(browser.SafehWnd(), "Interview Policy Page", LogFileName);

            // Only an AutomateChrome browser gets the page filled in. Any other browser type goes
            // straight to the final "Page Loading..." update and returns "". The chrome variable
            // is needed later for the raw XPath lookup of the mailing state input.
            if (browser is AutomateChrome chrome)
            {
                // The catch at the end is empty, so an exception at any step ends the fill and
                // wait sequence quietly. The method then posts "Page Loading..." and returns "",
                // just as if it had finished.
                try
                {
                    // This page only loads once before being used
                    if (!InterviewApplicantPageVisited)
                    {
                        // The flag is set before any field is touched. If a step throws or returns
                        // early, a later call therefore skips the whole fill block and goes
                        // straight to the Next/wait section below.
                        InterviewApplicantPageVisited = true;

                        // name holds the current field identifier. Each block below reassigns it
                        // just before its existence check, so the order of the assignments
                        // matters.
                        string name = "PolicyData.DateOfBirth";
                        if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Verifying Date of birth", LogFileName);

                            // The date of birth can be masked behind an icon span. Clicking the
                            // first pii-icon match (index 0) and then waiting out the loading mask
                            // reveals the real value, so the read below compares against unmasked
                            // text.
                            if (browser.SpanByClassExists("pii-icon", new string[] { "UseRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicking View Date of Birth Button", LogFileName);
                                if (browser.SpanByClassAndByIndexClick("pii-icon", 0, new string[] { "UseRegEx", "Highlight", "WaitForLoading" }) == "NoPage") { return "Close Unexpectedly"; }

                                WaitForLoadingMask();
                            }

                            // The value is compared to client.DateOfBirth as a plain string. Any
                            // difference in formatting therefore counts as a mismatch and causes a
                            // rewrite, while an exact match leaves the field alone.
                            string birthDate = InputByParentNameGetValue("date-input", name, new string[] { "NoRegEx" });
                            if (String.IsNullOrEmpty(birthDate) || birthDate != client.DateOfBirth)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Date of birth", LogFileName);
                                // The input setters report a lost page by returning "NoPage". Any
                                // other return value is ignored here, so the method carries on.
                                if (InputByParentNameAndIndexSetValue("date-input", name, client.DateOfBirth, 0, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }

                            }
                        }

                        name = "PolicyData.MaritalStatus";

                        if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Marital status", LogFileName);
                            // The custom dropdown helper signals failure differently from the
                            // input setters: any non-empty return string aborts the method.
                            if (!String.IsNullOrEmpty(InputSetValueByCustomDropdownName(name, maritalStatus, new string[] { "Highlight", "NoRegEx" }))) { return "Closed Unexpectedly"; }

                        }

                        name = "PolicyData.Email";
                        // The email is read before its existence is checked. The existence check
                        // and the write happen only when the value on the page is empty or differs
                        // from client.EmailAddress.
                        string email = InputByParentNameGetValue("unmasked-input", name, new string[] { "NoRegEx" });

                        if (String.IsNullOrEmpty(email) || email != client.EmailAddress)
                        { 
                            if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
                                if (InputByParentNameAndIndexSetValue("unmasked-input", name, client.EmailAddress, 0, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                            }
                        }

                        // Picks one phone number from up to three stored phone sets. The first set
                        // with a non-empty area code wins, and its three parts are joined with no
                        // separators. For example, an empty primary area code and a secondary set
                        // of "555", "123", "4567" give "5551234567". Only the area code is tested;
                        // the other two parts are joined as they are.
                        string phoneNumber = String.Empty;

                        if (!String.IsNullOrEmpty(primaryPhoneAreaCode)) { phoneNumber = primaryPhoneAreaCode + primaryPhoneFirstThree + primaryPhoneLastFour; }
                        else if (!String.IsNullOrEmpty(secondaryPhoneAreaCode)) { phoneNumber = secondaryPhoneAreaCode + secondaryPhoneFirstThree + secondaryPhoneLastFour; }
                        else if (!String.IsNullOrEmpty(thirdPhoneAreaCode)) { phoneNumber = thirdPhoneAreaCode + thirdPhoneFirstThree + thirdPhoneLastFour; }

                        name = "PolicyData.PrimaryPhoneNumber";
                        // When none of the three sets has an area code, phoneNumber stays empty
                        // and the primary phone field is not touched at all.
                        if (!String.IsNullOrEmpty(phoneNumber))
                        {
                            if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Primary phone number", LogFileName);
                                // The number goes into a masked-input component, unlike email and
                                // the address fields, which use unmasked-input. The page supplies
                                // any formatting.
                                if (InputByParentNameAndIndexSetValue("masked-input", name, phoneNumber, 0, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                            }
                        }

                        name = "PolicyData.EmploymentIndustry";
                        if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Employment industry", LogFileName);
                            // WaitForLoadingMask runs before the occupation step. This way the
                            // occupation dropdown is set only after any loading overlay raised by
                            // the industry change has cleared.
                            if (!String.IsNullOrEmpty(InputSetValueByCustomDropdownName(name, employmentIndustry, new string[] { "Highlight", "NoRegEx", "WaitForLoading" }))) { return "Closed Unexpectedly"; }

                            WaitForLoadingMask();
                        }


                        name = "PolicyData.OccupationStr";
                        if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                            // Occupation comes from interviewOccupation and is set only when the
                            // OccupationStr control is present.
                            if (!String.IsNullOrEmpty(InputSetValueByCustomDropdownName(name, interviewOccupation, new string[] { "Highlight", "NoRegEx" }))) { return "Closed Unexpectedly"; }

                        }

                        name = "PolicyData.YearsAtAddress";
                        if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting How many years have you owned or lived at this property?", LogFileName);
                            // Years and months at the address are separate inputs. Both are filled
                            // from the stored strings without any conversion.
                            if (InputByParentNameAndIndexSetValue("unmasked-input", name, yearsOwnedOrLivedAtProperty, 0, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                        }

                        name = "PolicyData.MonthsAtAddress";
                        if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting How many years have you owned or lived at this property?", LogFileName);
                            if (InputByParentNameAndIndexSetValue("unmasked-input", name, monthsOwnedOrLivedAtProperty, 0, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }

                            // A fixed pause of three ticks comes after the months field and before
                            // the previous-address controls are searched for.
                            CF.WaitUsingTicks(3);
                        }

                        // The previous-address controls have no name attribute to match on, so
                        // they are found by their placeholder text instead. The "Address"
                        // placeholder is filled again after the second Next click further down.
                        name = "Address";
                        if (browser.TextBoxByAttributeExists("placeholder", name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName);
                            if (browser.TextBoxByAttributeSetValue("placeholder", name, preAddress, new string[] { "Highlight", "NoBlur", "DownAndEnter", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                        }

                        name = "Unit";
                        // The unit box is filled only when ho.Address2 is non-empty. The value
                        // written is preAddress2.
                        if (browser.TextBoxByAttributeExists("placeholder", name, new string[] { "NoRegEx" }) && !String.IsNullOrEmpty(ho.Address2))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Unit", LogFileName);
                            if (browser.TextBoxByAttributeSetValue("placeholder", name, preAddress2, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                        }

                        // A pause before the previous-residence duration field is looked up.
                        CF.WaitUsingTicks(3);

                        name = "PolicyData.PreviousAddress.YearsAtAddress";
                        if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting How long have you lived at your previous residence?", LogFileName);
                            // The time at the previous residence comes from yearsAtResidence and
                            // is written to the first matching unmasked-input.
                            if (InputByParentNameAndIndexSetValue("unmasked-input", name, yearsAtResidence, 0, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                        }

                        name = "PolicyData.IsMailAddress";
                        // The whole mailing-address block runs only when differentMailingAddress
                        // is true and the IsMailAddress control exists. It always clicks YES, and
                        // the fields below appear only after the loading mask clears.
                        if (differentMailingAddress && browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Is mailing address different than property address?", LogFileName);
                            if (!String.IsNullOrEmpty(YesNoButtonByNameClickSpan(name, "YES"))) { return "Close Unexpectedly"; }

                            WaitForLoadingMask();

                            // The mailing address is first entered into a single-line-address
                            // component as mailingFullAddress. After Next is clicked, split fields
                            // are filled, so whichever layout the page shows gets populated.
                            name = "PolicyData.MailingAddress.singleline";
                            if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName);
                                if (InputByParentNameAndIndexSetValue("single-line-address", name, mailingFullAddress, 0, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                            }

                            // name still holds the single-line field here, so the unit goes into
                            // index 1 of that same single-line-address component; index 0 holds
                            // the full address.
                            if (!String.IsNullOrEmpty(client.Address2) && browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Unit", LogFileName);
                                if (InputByParentNameAndIndexSetValue("single-line-address", name, client.Address2, 1, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                            }

                            // This Next click moves from the single-line entry to the separate
                            // address fields. The three-tick wait after it gives those fields time
                            // to render.
                            if (browser.SpanByTextExists("Next", new string[] { "NoRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicking Next Button", LogFileName);
                                if (browser.SpanByTextClick("Next", new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                            }

                            CF.WaitUsingTicks(3);

                            name = "PolicyData.MailingAddress.AddressLine1";
                            if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Property Address", LogFileName);
                                // The split mailing fields are filled from the client's own
                                // address, city and zip. These are not the values behind
                                // mailingFullAddress.
                                if (InputByParentNameSetValue("unmasked-input", name, client.Address, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                            }

                            name = "PolicyData.MailingAddress.ZipCode";
                            if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting ZIP Code", LogFileName);
                                if (InputByParentNameSetValue("unmasked-input", name, client.Zip, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                            }

                            name = "PolicyData.MailingAddress.AddressLine2";
                            if (!String.IsNullOrEmpty(client.Address2) && browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Apt./Unit#", LogFileName);
                                if (InputByParentNameSetValue("unmasked-input", name, client.Address2, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                            }

                            name = "PolicyData.MailingAddress.City";
                            if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                                // City is a custom dropdown rather than a text input, so a failure
                                // shows up as a non-empty return string.
                                if (!String.IsNullOrEmpty(InputSetValueByCustomDropdownName(name, client.City, new string[] { "Highlight", "NoRegEx" }))) { return "Closed Unexpectedly"; }
                            }

                            name = "PolicyData.MailingAddress.State";
                            try
                            {
                                // The state input is fetched directly by XPath so that its Enabled
                                // flag can be checked. A disabled input is left alone. Selenium's
                                // FindElement throws when nothing matches, and the empty catch
                                // then skips the state step without ending the method.
                                IWebElement stateInput = chrome.FindElementByXPath("//unmasked-input[@name = \"" + name + "\"]//input");
                                if (stateInput != null && stateInput.Enabled)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                                    if (InputByParentNameSetValue("unmasked-input", name, client.State, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                                }
                            }
                            catch { }
                        }

                        name = "PolicyData.AnyAdditionalInsured";
                        // The co-applicant section runs only when addCoApplicant is exactly "YES".
                        // Any other value, including different casing, skips the section.
                        if (addCoApplicant == "YES")
                        {
                            // CoApplicantInfoIsComplete decides between filling the co-applicant
                            // fields and the missing-information branch below.
                            if (CoApplicantInfoIsComplete())
                            {
                                if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Would you like to add a co-applicant?", LogFileName);
                                    // addCoApplicant, which is "YES" at this point, doubles as the
                                    // label of the button to click. The two-tick wait after the
                                    // click gives the co-applicant inputs time to appear before
                                    // they are searched for.
                                    if (!String.IsNullOrEmpty(YesNoButtonByNameClickSpan(name, addCoApplicant, new string[] { "WaitForLoading" }))) { return "Close Unexpectedly"; }

                                    CF.WaitUsingTicks(2);

                                    name = "PolicyData.CoFirstName";
                                    if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Co-applicant First Name", LogFileName);
                                        if (InputByParentNameAndIndexSetValue("unmasked-input", name, client.CoApplicantNameFirst, 0, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                                    }

                                    name = "PolicyData.CoMiddleName";
                                    // Middle name is the only co-applicant field skipped when its
                                    // value is empty. The others are written whenever their
                                    // control exists.
                                    if (!String.IsNullOrEmpty(client.CoApplicantNameMiddle) && browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Middle Name", LogFileName);
                                        if (InputByParentNameAndIndexSetValue("unmasked-input", name, client.CoApplicantNameMiddle, 0, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                                    }

                                    name = "PolicyData.CoLastName";
                                    if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Last Name", LogFileName);
                                        if (InputByParentNameAndIndexSetValue("unmasked-input", name, client.CoApplicantNameLast, 0, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                                    }

                                    name = "PolicyData.CoPersonalLineGender";
                                    if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                                        // Gender is a radio group chosen by its parent name. Like
                                        // the dropdowns, failure comes back as a non-empty string.
                                        if (!String.IsNullOrEmpty(RadioButtonClickByParentName(name, coAppGender, new string[] { "UseRegEx", "WaitForLoading" }))) { return "Closed Unexpectedly"; }
                                    }

                                    name = "PolicyData.CoMaritalStatus";
                                    if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Marital Status", LogFileName);
                                        if (!String.IsNullOrEmpty(InputSetValueByCustomDropdownName(name, coAppMaritalStatus, new string[] { "Highlight", "NoRegEx" }))) { return "Closed Unexpectedly"; }
                                    }

                                    name = "PolicyData.SelectRelationshipToClient";
                                    if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Relationship to Insured", LogFileName);
                                        if (!String.IsNullOrEmpty(InputSetValueByCustomDropdownName(name, relationshipToInsured, new string[] { "Highlight", "NoRegEx" }))) { return "Closed Unexpectedly"; }
                                    }

                                    name = "PolicyData.CoDateOfBirth";
                                    if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Date of birth", LogFileName);
                                        // The co-applicant birth date is written without reading
                                        // the current value first, unlike the applicant's date of
                                        // birth at the top.
                                        if (InputByParentNameAndIndexSetValue("date-input", name, client.CoApplicantDateOfBirth, 0, new string[] { "Highlight", "UseRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                                    }

                                    name = "PolicyData.CoEmploymentIndustry";
                                    if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Employment industry", LogFileName);
                                        // WaitForLoading is passed for industry, but no explicit
                                        // WaitForLoadingMask follows before the occupation step,
                                        // unlike the applicant section.
                                        if (!String.IsNullOrEmpty(InputSetValueByCustomDropdownName(name, coEmploymentIndustry, new string[] { "Highlight", "NoRegEx", "WaitForLoading" }))) { return "Closed Unexpectedly"; }
                                    }

                                    name = "PolicyData.CoOccupationStr";
                                    if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }))
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Occupation", LogFileName);
                                        if (!String.IsNullOrEmpty(InputSetValueByCustomDropdownName(name, coOccupation, new string[] { "Highlight", "NoRegEx" }))) { return "Closed Unexpectedly"; }
                                    }
                                }
                            }
                            else
                            {
                                // The message lists the fields the carrier requires. It is stored
                                // with the zero quote in both branches below.
                                string missingInfoMessage = "CoApplicant information is missing, please make sure the following information is complete: First Name, Last Name, Marital Status, Relationship to Insured, Date of Birth, Industry and Occupation.";

                                // In hands-free mode the run is abandoned: a zero quote is
                                // recorded, valid and result are set, and the browser is closed.
                                // The method returns "", so callers must check valid and result to
                                // see the outcome.
                                if (handsFree)
                                {
                                    infoBox.Update(browser.SafehWnd(), "The carrier site requires the CoApplicant information to be completed", LogFileName);
                                    CreateZeroQuote(missingInfoMessage);
                                    valid = false;
                                    result = "CoApplicant information missing";
                                    browser.Close();
                                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                                    return "";
                                }

                                // With a user present, the message is shown and a zero quote is
                                // still recorded. The loop then polls once per tick until the
                                // "Applicant" text leaves the page or quoting is cancelled or
                                // moved to the next site. After that the method continues with the
                                // questions below.
                                infoBox.Update(browser.SafehWnd(), "The carrier site requires the CoApplicant information to be completed, please close the browser, fill the information in BelmeRo and try again", LogFileName, true);
                                CreateZeroQuote(missingInfoMessage);

                                while (browser.ElementByTextExists("Applicant", new string[] { "NoRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) { CheckForError(); CF.WaitUsingTicks(1); }
                            }
                        }

                        // The three yes/no questions are answered without an existence check. If a
                        // control is missing, the helper's non-empty return ends the method.
                        name = "PolicyData.CreditCheckPermission";
                        infoBox.Update(browser.SafehWnd(), "Setting Do you grant permission to order your credit information?", LogFileName);
                        if (!String.IsNullOrEmpty(YesNoButtonByNameClickSpan(name, creditPermission, new string[] { "WaitForLoading" }))) { return "Close Unexpectedly"; }

                        name = "PolicyData.ForeclosureOrRepossessionOrBankruptcy";
                        infoBox.Update(browser.SafehWnd(), "Setting foreclosure, repossession or bankruptcy", LogFileName);
                        if (!String.IsNullOrEmpty(YesNoButtonByNameClickSpan(name, foreclosure, new string[] { "WaitForLoading" }))) { return "Close Unexpectedly"; }

                        name = "PolicyData.InsuranceFraud";
                        infoBox.Update(browser.SafehWnd(), "Setting During the last ten years, has any applicant been convicted of insurance fraud?", LogFileName);
                        if (!String.IsNullOrEmpty(YesNoButtonByNameClickSpan(name, insuranceFraud, new string[] { "WaitForLoading" }))) { return "Close Unexpectedly"; }

                        // This Next click leads to the previous-address details. The two-tick
                        // pause lets that view render before its placeholders are searched for.
                        if (browser.SpanByTextExists("Next", new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicking Next Button", LogFileName);
                            if (browser.SpanByTextClick("Next", new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                        }

                        CF.WaitUsingTicks(2);

                        name = "Address";
                        if (browser.TextBoxByAttributeExists("placeholder", name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName);
                            // The second "Address" entry omits the NoBlur option that the first
                            // one passed.
                            if (browser.TextBoxByAttributeSetValue("placeholder", name, preAddress, new string[] { "Highlight", "DownAndEnter", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                        }

                        name = "Zip code";
                        if (browser.TextBoxByAttributeExists("placeholder", name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Zip Code", LogFileName);
                            if (browser.TextBoxByAttributeSetValue("placeholder", name, preZip, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                        }

                        name = "Apt./Unit#";
                        // The previous unit is written only when preAddress2 has a value and the
                        // "Apt./Unit#" placeholder is shown.
                        if (!String.IsNullOrEmpty(preAddress2) && browser.TextBoxByAttributeExists("placeholder", name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous Unit", LogFileName);
                            if (browser.TextBoxByAttributeSetValue("placeholder", name, preAddress2, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                        }

                        name = "PolicyData.PreviousAddress.City";
                        // The previous city is set only when the control exists and is not
                        // disabled. A disabled control is skipped. The value is uppercased before
                        // selection, so "Springfield" is chosen as "SPRINGFIELD".
                        if (browser.ElementByNameExists(name, new string[] { "NoRegEx" }) && !browser.ElementByNameIsDisabled(name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                            if (!String.IsNullOrEmpty(InputSetValueByCustomDropdownName(name, preCity.ToUpper(), new string[] { "Highlight", "NoRegEx" }))) { return "Closed Unexpectedly"; }
                        }

                        name = "State";
                        if (browser.TextBoxByAttributeExists("placeholder", name, new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                            // The previous state is entered as plain text into the box with the
                            // "State" placeholder.
                            if (browser.TextBoxByAttributeSetValue("placeholder", name, preState, new string[] { "Highlight", "NoRegEx" }) == "NoPage") { return "Close Unexpectedly"; }
                        }
                    }
                    // This runs on every call, including later calls where the fill block was
                    // skipped. In hands-free mode Next is clicked; otherwise the user is asked to
                    // check the entries and click it.
                    if (handsFree)
                    {
                        if (browser.SpanByTextExists("Next", new string[] { "NoRegEx" }))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicking Next Button", LogFileName);
                            if (browser.SpanByTextClick("Next", new string[] {"NoRegEx", "Highlight" }) == "NoPage") { return "Close Unexpectedly"; }
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
                    }

                    // Blocks while the "Applicant" text is still on the page. It stops only when
                    // the page moves on or when QRGlobals.CancelQuoting or QRGlobals.NextSite is
                    // set, and it runs CheckForError on every one-tick pass.
                    while (browser.ElementByTextExists("Applicant", new string[] { "NoRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) { CheckForError(); CF.WaitUsingTicks(1); }

                    infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
                }
                catch { }
            }

            // Also reached for non-Chrome browsers and after a swallowed exception, so the status
            // always ends on "Page Loading...".
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Polls once per tick for as long as the do-not-refresh notice is visible. It does not
        /// check the cancel or next-site flags, so it waits until the notice disappears, and it
        /// always returns "".
        /// </summary>
        private string InterviewResultsLoadPage()
        {
            infoBox.Update(browser.SafehWnd(), "Results Loading...", LogFileName);
            while (browser.ElementByTextExists("Please do not refresh the page or hit the back button", new string[] { "NoRegEx" })) CF.WaitUsingTicks(1);

            return "";
        }
    }
}
