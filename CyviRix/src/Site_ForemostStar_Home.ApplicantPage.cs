/*
 * Fills in the applicant page of a web quoting form. It finds each field by its visible label or
 * span text, or by a field reference, and writes values from the client record and from fields of
 * this partial class through the browser automation wrapper. Applicant fills the fields only once
 * per quote, then either clicks Continue and Save itself or asks the user to, and polls until the
 * active tab is no longer "Applicant". Both methods reuse the shared fieldId field, and
 * FillMailingAddres clicks its country radio button with whatever fieldId holds when it is called.
 * Every checked browser step that reports "NoPage" makes the method return "NoPage" at once.
 */
namespace CyviRix
{
    using OpenQA.Selenium;
    using OpenQA.Selenium.Chrome;
    using OpenQA.Selenium.Interactions;
    using OpenQA.Selenium.Remote;
    using OpenQA.Selenium.Support.Extensions;
    using OpenQA.Selenium.Support.UI;
    using CyviRix.Automation;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using static CyviRix.QRGlobals;

    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "NoPage" as soon as a checked browser call reports it. Otherwise it returns ""
        /// once the active tab changes or NextSite or CancelQuoting is set. Steps that go through
        /// TextBoxSetValue or TextBoxSetLiItemValue are not checked and do not affect the result.
        /// </summary>
        string Applicant()
        {
            // The last argument is true only on messages that ask the user to do something, such
            // as the auto-policy question and the final "Verify Entries" prompt; plain progress
            // messages pass false.
            infoBox.Update(browser.SafehWnd(), "Applicant Information", LogFileName, false);
            // Window placement is best effort. The empty catch lets the form filling go on even if
            // maximizing or raising the browser throws.
            try
            {
                browser.Maximize();
                browser.BringToFront();
            }
            catch { }

            // The flag is set before any field is touched, so a later call skips all filling and
            // goes straight to the continue-and-wait part. This holds even when an earlier call
            // left early with "NoPage".
            if (!ApplicantALVisited)
            {
                ApplicantALVisited = true;
                // Each lookup returns an empty or blank id when the label is not on the page, and
                // that field is then skipped. The page's layout decides which questions get
                // answered.
                fieldId = GetTextFieldIDBySpan("Entity Type:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Entity Type", entityType, entityType, 1, "Highlight", "NoRegEx");
                }
                // The comparison is exact and case-sensitive. Only the value "Individual" skips
                // the entity name; any other value, including an empty one, fills it.
                if (entityType != "Individual")
                {
                    fieldId = GetTextFieldIDByLabelFor("Entity that appears on the title or deed:",false);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Entity Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, client.EntityName, "Highlight", "Focus-Click-Fill-Blur", "NoRegEx", "KeyPress") == "NoPage") return "NoPage";
                    }
                }
                fieldId = GetTextFieldIDBySpan("First Name:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetValue(fieldId, "Setting First Name", client.NameFirst, "Highlight", "NoRegEx");
                }
                fieldId = GetTextFieldIDBySpan("Middle Name:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetValue(fieldId, "Setting Middle Name", client.NameMiddle, "Highlight", "NoRegEx");
                }
                fieldId = GetTextFieldIDBySpan("Last Name:");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetValue(fieldId, "Setting Last Name", client.NameLast, "Highlight", "NoRegEx");
                }
                // Short pauses separate fields whose answers may change the page before the next
                // lookup.
                CF.WaitUsingTicks(1);
                fieldId = GetTextFieldIDByLabelFor("Date of Birth:", false);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetValue(fieldId, "Setting Date of Birth", client.DateOfBirth, "Highlight", "NoRegEx");
                }
                CF.WaitUsingTicks(1);
                // The title and residence questions are always answered with a literal "Yes",
                // whatever the client data holds.
                fieldId = GetTextFieldIDByLabelFor("Is the primary applicant on the deed or title for the dwelling?",false);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Title Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId, "Yes", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                }
                CF.WaitUsingTicks(1);
                fieldId = GetTextFieldIDByLabelFor("Does the primary applicant reside in the dwelling?",false);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary applicant reside in the dwelling", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId, "Yes", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                }
                CF.WaitUsingTicks(1);
                // Only an exact "Yes" takes this branch. After the yes/no answer it waits four
                // ticks and for the loading window, and only then looks up the follow-up questions
                // about the second applicant.
                if (secondaryApplicant == "Yes")
                {
                    fieldId = GetTextFieldIDByLabelFor("Is there a secondary applicant?",false);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        TextBoxSetLiItemValue(fieldId, "Setting Is there a secondary applicant", secondaryApplicant, secondaryApplicant, 1, "Highlight", "NoRegEx");
                    }
                    CF.WaitUsingTicks(4);
                    WaitForLoadingWindow();
                    fieldId = GetTextFieldIDByLabelFor("Is the secondary applicant a family member related to the primary applicant?",false);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is Second Applicant a Family Member", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, secondaryApplicantAFamilyMember, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    }
                    fieldId = GetTextFieldIDByLabelFor("Does the Second Named Insured reside in the dwelling?",false);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Second Insured Reside in the dwelling", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, "Yes", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    }
                }
                else
                {
                    // This branch sends whatever secondaryApplicant holds, even though the status
                    // text says "No". A second, literal "No" answer is sent again further down
                    // when there is no secondary applicant.
                    fieldId = GetTextFieldIDByLabelFor("Is there a secondary applicant?",false);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        TextBoxSetLiItemValue(fieldId, "Setting Is there a secondary applicant to No", secondaryApplicant, secondaryApplicant, 1, "Highlight", "NoRegEx");
                    }
                }
                fieldId = GetTextFieldIDBySpan("Primary Phone:"); ;
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId, phoneNumber, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                }
                fieldId = GetTextFieldIDBySpan("Email Address:");;
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId, client.EmailAddress, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                }
                // The checkbox is found by label first. If that lookup is blank, it is found by
                // its field reference. The id stays in fieldId and is used by the branch below and
                // by FillMailingAddres.
                fieldId = GetCheckBoxIDByLabelFor("Same as location");
                if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetCheckBoxIDByFieldRef("AccountMailingAddressInput.SameAsLocation");;
                // The address is typed in by hand when the property and client addresses differ
                // ignoring case, when the form type contains "HO-4", or when HO6 is set. Otherwise
                // the same-as-location box is ticked if it is not already ticked.
                if ((ho.Address.ToUpper() != client.Address.ToUpper() || ho.FormType.Contains("HO-4")) || HO6)
                {
                    if (FillMailingAddres() == "NoPage") return "NoPage";
                }
                else if (!browser.CheckBoxByIdChecked(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Mailing Address same as Location", LogFileName, false);
                    SetCheckBoxToChecked(fieldId);
                    CF.WaitUsingTicks(2);
                    // If the box still reads unchecked two ticks after being set, the mailing
                    // address is filled by hand instead.
                    if (!browser.CheckBoxByIdChecked(fieldId))
                    {
                        if (FillMailingAddres() == "NoPage") return "NoPage";
                    }
                }

                // The browser is brought forward and the loading window is waited out on both
                // sides, before the pay-in-full dropdown is read in the retry loop below.
                browser.BringToFront();
                CF.WaitUsingTicks(2);
                WaitForLoadingWindow();
                CF.WaitUsingTicks(2);
                fieldId = GetTextFieldIDByLabelFor("Does the applicant intend to pay the entire annual premium at this time?", false);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // The dropdown can ignore a single attempt and still read "Select", so the
                    // value is re-sent until it changes; the loop also ends on "NoPage", next site
                    // or cancel.
                    while (browser.TextBoxByIdGetValue(fieldId) == "Select" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        if (browser.TextBoxByIdSetValue(fieldId, payInFull, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    }
                }
                CF.WaitUsingTicks(1);
                // Two wordings of the auto-policy question are tried. The second is used only when
                // the first lookup comes back null or empty.
                fieldId = GetTextFieldIDBySpan("Does the applicant have an auto policy through your agency?");
                if (string.IsNullOrEmpty(fieldId))
                {
                    fieldId = GetTextFieldIDBySpan("Does the applicant also have an auto policy with the agency?");
                }
                if (!string.IsNullOrEmpty(fieldId))
                {
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        string autoPol;
                        // In hands-free mode the answer is forced to "No" and a note is added to
                        // pqMessages. Otherwise a modal dialog asks the user.
                        if (handsFree)
                        {
                            autoPol = "No";
                            pqMessages += "To complete quoting, the response to the question 'Does the applicant also have an auto policy with the agency' was set to No.\r\n";
                        }
                        else
                        {
                            // SetCoordinates sets xCoordinate and yCoordinate, which position the
                            // dialog. The dialog offers blank, Yes and No with blank selected, and
                            // ShowDialog blocks until it is closed. The chosen text is then read
                            // and the CB reference cleared.
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Does the applicant also have an auto policy with the agency?", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Does the applicant also have an auto policy with the agency?";
                            CB.cboComboBox.DataSource = new List<string>() { "", "Yes", "No" };
                            CB.lblEntry.Text = "Auto Policy";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            autoPol = CB.cboComboBox.Text;
                            CB = null;
                        }
                        // Same retry as the pay-in-full question. If the user left the dialog
                        // blank, autoPol is empty and nothing is sent, so the field is left for the
                        // user; the loop also ends on "NoPage", next site or cancel.
                        while (!string.IsNullOrEmpty(autoPol) && browser.TextBoxByIdGetValue(fieldId) == "Select" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            if (browser.TextBoxByIdSetValue(fieldId, autoPol, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                        }
                    }
                }
                fieldId = GetTextFieldIDByLabelFor("Does the applicant or anyone residing in the home smoke?",false);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Does anyone residing in the home smoke", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId, smoker, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                }
                // These questions are found by field reference rather than by visible text, with
                // true passed as the second argument.
                fieldId = GetTextFieldIDByFieldRef("IsThePropertyCurrentlyInsured.Question", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Currently Insured", currentlyInsured, currentlyInsured, 1, "Highlight", "NoRegEx");
                }
                CF.WaitUsingTicks(1);
                // Carrier questions are handled only when currentlyInsured is exactly "Yes". The
                // waits and WaitForComplete(10) come before the carrier field lookup, so the
                // lookup runs after the page has had time to update for the "Yes" answer.
                if (currentlyInsured == "Yes")
                {
                    CF.WaitUsingTicks(3);
                    browser.WaitForComplete(10);
                    CF.WaitUsingTicks(1);
                    fieldId = GetTextFieldIDByLabelFor("What is the name of the applicant’s current insurance carrier?", false);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        // The list returned for the carrier select is joined with commas and
                        // upper-cased, then searched for the upper-cased currentCarrier as a
                        // substring. For example, entries "Alpha Mutual" and "Other Carrier" give
                        // "ALPHA MUTUAL,OTHER CARRIER". A currentCarrier of "alpha" matches, so it
                        // is sent as the value, while "Beta" does not, so "Other Carrier" is
                        // chosen.
                        List<string> selectedItems = browser.SelectListByIdGetAllSelectionsReturnList(fieldId);
                        string carriers = String.Join(",", selectedItems).ToUpper();

                        if (!carriers.Contains(currentCarrier.ToUpper()))
                        {
                            TextBoxSetLiItemValue(fieldId, "Setting Current Carrier to Other Carrier", "Other Carrier", "Other Carrier", 1, "Highlight", "NoRegEx");
                        }
                        else
                        {
                            TextBoxSetLiItemValue(fieldId, "Setting Current Carrier to " + currentCarrier, currentCarrier, currentCarrier, 2, "Highlight", "NoRegEx");
                        }
                    }
                    // The free-text carrier name is filled only when currentCarrier itself equals
                    // "Other Carrier", not when the substring check above fell back to "Other
                    // Carrier".
                    if (currentCarrier == "Other Carrier")
                    {
                        CF.WaitUsingTicks(1);
                        fieldId = GetTextFieldIDByLabelFor("Carrier Name:", false);
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            TextBoxSetValue(fieldId, "Setting Current Carrier Name for Other Carrier", currentCarrierOther, "Highlight", "NoRegEx");
                        }
                    }
                }
                fieldId = GetTextFieldIDByFieldRef("HasAnyApplicantBeenCanceledDeclinedOrNonRenewed.Question", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Has Insurance Been Canceled", declinedInsurance, declinedInsurance, 2, "Highlight", "NoRegEx");
                }
                // The other personal lines policy and employee questions are always answered with
                // a literal "No".
                fieldId = GetTextFieldIDByFieldRef("DoesApplicantHaveOtherPersonalLinesPolicy.Question", true);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Does the applicant have other Personal Lines", "No", "No", 2, "Highlight", "NoRegEx");
                }
                fieldId = GetTextFieldIDBySpan("Is the applicant an employee of Foremost Insurance Group or any of its affiliates?"); 
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the applicant an employee of Foremost", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId, "No", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                }
                // With a secondary applicant, the page is searched for a label holding the
                // secondary-applicant notice. The label search runs only when browser is an
                // AutomateChrome. If the notice is found, the 4-tick wait is skipped; for any
                // other browser, or when the notice is missing, the wait always happens.
                if (secondaryApplicant == "Yes")
                {
                    var loadingFound = false;
                    var chormeBrowser = browser as AutomateChrome;
                    if (chormeBrowser != null)
                    {
                        var labels = chormeBrowser._driver.FindElements(By.TagName("label"));
                        for (var i = 0; i < labels.Count; i++)
                        {
                            if (labels[i].Text.Contains("A secondary applicant should have an insurable"))
                            {
                                loadingFound = true;
                                break;
                            }
                        }
                    }
                    if (!loadingFound) CF.WaitUsingTicks(4);
                    // The second applicant's first name is looked up by span with index 1, and by
                    // label if that is blank. If both fail, the method waits five ticks and for
                    // the loading window, then tries both lookups once more.
                    fieldId = GetTextFieldIDBySpanAndIndex("First Name:",1);
                    if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetTextFieldIDByLabelFor("First Name:", false);
                    if (string.IsNullOrWhiteSpace(fieldId))
                    {
                        CF.WaitUsingTicks(5);
                        WaitForLoadingWindow();
                        fieldId = GetTextFieldIDBySpanAndIndex("First Name:",1);
                        if (string.IsNullOrWhiteSpace(fieldId)) fieldId = GetTextFieldIDByLabelFor("First Name:", false);
                    }
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Applicant First Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, client.CoApplicantNameFirst, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    }
                    // The middle name is written only when the client has a non-blank co-applicant
                    // middle name, so an empty value never overwrites the field.
                    fieldId = GetTextFieldIDByLabelFor("Middle Name:", 1);
                    if (!string.IsNullOrWhiteSpace(fieldId) && !string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Applicant Middle Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, client.CoApplicantNameMiddle, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    }
                    fieldId = GetTextFieldIDByLabelFor("Last Name:",false);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Applicant Last Name", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, client.CoApplicantNameLast, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    }
                }
                else
                {
                    // Without a secondary applicant, the question gets a literal "No" again. This
                    // call passes the extra "UseJavacript" option, and unlike the earlier
                    // TextBoxSetLiItemValue call its "NoPage" result is checked.
                    fieldId = GetTextFieldIDByLabelFor("Is there a secondary applicant?",false);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is there a secondary applicant to No", LogFileName, false);
                        if (browser.TextBoxByIdSetValue(fieldId, "No", "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab","UseJavacript") == "NoPage") return "NoPage";
                    }
                }
                fieldId = GetTextFieldIDBySpan("Is the applicant a Farmers employee?");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the applicant a Farmers employee", LogFileName, false);
                    // This question adds the "DownAndEnter" option to the usual set of input
                    // options.
                    if (browser.TextBoxByIdSetValue(fieldId, "No","Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress","PressTab","DownAndEnter") == "NoPage") return "NoPage";
                }
                CF.WaitUsingTicks(1);
                // anyLosses is sent as given. This is the last field of the once-only fill.
                fieldId = GetTextFieldIDBySpan("Have there been any losses at any location owned or occupied by any insured in the past 5 years?");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Has there been any losses in the past 5 Years.", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId, anyLosses, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                }
            }
            // Hands-free runs submit the page themselves. Otherwise the user is asked to check the
            // entries and press the button, and the loop below waits for that.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue and Save", LogFileName, false);
                if (browser.SpanByTextClick("Continue and Save", "Highlight") == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Applicant Page Completed. Verify Entries And Click Continue and Save", LogFileName, true);
            }
            // The loop polls until GetActiveTab no longer returns "Applicant" or the run is moved
            // on or cancelled. On each pass it runs CheckForErrors, waits one tick, handles the
            // premium warning and refreshes activeTab.
            while (activeTab == "Applicant" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
                // In hands-free mode the warning text is copied into pqMessages and the window is
                // closed by clicking "Close Window". Otherwise the user is prompted, and the code
                // waits while a div with "Fire Protection Class Selection" text exists.
                if (browser.DivByTextExists("Premium will be subject to change when Effective Date is greater than 30 days from today."))
                {
                    if (handsFree)
                    {
                        pqMessages += "\n Premium will be subject to change when Effective Date is greater than 30 days from today.\r\n\r\n";
                        infoBox.Update(browser.SafehWnd(), "Closing Warning Message/", LogFileName, false);
                        if (browser.SpanByTextClick("Close Window", "Highlight") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Check Warning and Close Window to continue.", LogFileName, true);
                        while (browser.DivByTextExists("Fire Protection Class Selection") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                    }
                }
                activeTab = GetActiveTab();
            }
            return "";
        }
        /// <summary>
        /// Fills the mailing address fields from the client record. It returns "NoPage" when a
        /// checked browser call reports it, and "Success" otherwise; the caller only tests for
        /// "NoPage". Fields whose labels are not found are skipped, and the TextBoxSetValue and
        /// TextBoxSetLiItemValue results are not checked.
        /// </summary>
        string FillMailingAddres()
        {
            // The country stays "" for non-international clients, which sends them down the State
            // path below.
            string country="";
            // For example, "United States of America" upper-cases to a string containing "UNITED
            // STATES" and maps to "USA". A country that CF.FirstLetterUpperCase turns into
            // "Canada" maps to "CANADA", and anything else maps to "Other".
            if (client.International)
            {
                if (client.Country == "USA" || client.Country.ToUpper().Contains("UNITED STATES"))
                    country = "USA";
                else if (CF.FirstLetterUpperCase(client.Country) == "Canada")
                    country = "CANADA";
                else
                    country = "Other";
                infoBox.Update(browser.SafehWnd(), "Selecting Country", LogFileName, false);
                // The radio button is clicked through the current fieldId. When called from
                // Applicant, that is the id of the same-as-location checkbox left there by the
                // lookup before the call.
                if (browser.RadioButtonByValueClick(fieldId, country, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                // For "Other", the country picker gets the client's country name in upper case.
                if (country == "Other")
                {
                    fieldId = GetTextFieldIDByLabelFor("Select Country:",false);
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        if (browser.TextBoxByIdSetValue(fieldId, client.Country.ToUpper() , "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                    }
                }

            }

            // Each lookup below overwrites fieldId before it is used, so the radio click above is
            // the only step that depends on the value left there by the caller.
            fieldId = GetTextFieldIDByLabelFor("Address:",false);
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                TextBoxSetValue(fieldId, "Setting Mailing Address", client.Address, "Highlight", "NoRegEx");
            }
            fieldId = GetTextFieldIDByLabelFor("Unit Number:", false);
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Mailing Address 2", LogFileName, false);
                if (browser.TextBoxByIdSetValue(fieldId, client.Address2, "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
            }
            fieldId = GetTextFieldIDByLabelFor("City:", false);
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                TextBoxSetValue(fieldId, "Setting Mailing City", client.City, "Highlight", "NoRegEx");
            }
         
            // The province is written only when the country was mapped to "CANADA". USA, "Other"
            // and non-international clients all fill State instead.
            if (country == "CANADA")
            {
                fieldId = GetTextFieldIDByLabelFor("Province:",false);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Province", LogFileName, false);
                    if (browser.TextBoxByIdSetValue(fieldId, CF.FirstLetterUpperCase(client.Province), "Highlight", "NoRegEx", "Focus-Click-Fill-Blur", "KeyPress", "PressTab") == "NoPage") return "NoPage";
                }
            }
            else
            {
                // When the plain label lookup is blank, the overload taking the number 1 is tried.
                // The state abbreviation is turned into the name passed to the list item via
                // CF.GetStateFromAbrev.
                fieldId = GetTextFieldIDByLabelFor("State:", false);
                if(string.IsNullOrWhiteSpace(fieldId)) fieldId = GetTextFieldIDByLabelFor("State:",1);
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    TextBoxSetLiItemValue(fieldId, "Setting Mailing State", CF.GetStateFromAbrev(client.State), CF.GetStateFromAbrev(client.State), 1, "Highlight", "NoRegEx");
                }
            }
            // "Postal Code:" is tried when there is no "ZIP Code:" label, and either field
            // receives client.Zip.
            fieldId = GetTextFieldIDByLabelFor("ZIP Code:",false);
            if(string.IsNullOrWhiteSpace(fieldId)) fieldId = GetTextFieldIDByLabelFor("Postal Code:",false);
            if (!string.IsNullOrWhiteSpace(fieldId))
            {
                TextBoxSetValue(fieldId, "Setting Mailing Zip", client.Zip, "Highlight", "NoRegEx");
            }

            return "Success";
        }
    }
}
