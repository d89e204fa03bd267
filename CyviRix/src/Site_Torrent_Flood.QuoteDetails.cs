/*
 * Fills a flood quote details web page through browser automation, using stored client, property
 * and flood data and asking the user whenever the data cannot answer a question. A single method
 * walks the page from top to bottom: effective date, applicant and contact details, property
 * address, flood zone determination, construction, occupancy, foundation, building details and
 * elevation certificate, then private flood. Most steps check the browser helper's "NoPage" result
 * and return at once, so the caller gets a status string rather than an exception. The steps share
 * instance state: the visited flag, controlID, textEntry and dateEntry from the prompts, the site
 * flood values, stories, fqMessages and the mobile home warnings. After the first call, data entry
 * is skipped; only the error check, the user prompt, the prior coverage reset and the wait for the
 * page to move on run again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using WebDriverManager.Helpers;

namespace CyviRix
{
    internal partial class Site_Torrent_Flood : Automation.WebSiteFloodCarrier
    {
        /// <summary>
        /// Fills the quote details page in one pass, then waits for the user to review the entries
        /// and click Continue. Returns "NoPage" (or "Closed Unexpectedly", or "No" in one place)
        /// when the browser page goes away mid-step. Returns an empty string once the page moves
        /// past the effective date step or quoting is cancelled.
        /// </summary>
        private string QuoteDetails()
        {
            // The status line is updated on every call, before the visited check, so the user sees
            // the page name even on a revisit where nothing is entered.
            infoBox.Update(browser.SafehWnd(), $"Quote Details Page", LogFileName);
            // The visited flag is set before any field is touched, so a later call (for example
            // after a validation round trip) skips all data entry and goes straight to the error
            // check and the wait for Continue.
            if (!QuoteDetailsVisited)
            {
                // Because the flag is set before any field, a NoPage return partway through still
                // leaves it true, and a later call will not go back to the fields that were never
                // reached.
                QuoteDetailsVisited = true;

                // Set Effective Date
                infoBox.Update(browser.SafehWnd(), $"Setting Effective Date Type", LogFileName);
                // The effective date type is chosen first and fires the jQuery change handler,
                // because the site fills or enables the effective date box from this choice.
                if (browser.SelectListByIdSetBySelection("EffectiveDateLogic_PolicyEffectiveDateType", waitingPeriod, new string[] { "Highlight", "FireJQChg" }) == "NoPage") return "NoPage";

                // Gives the site time to populate the date box from the date type before it is
                // read back.
                CF.WaitUsingTicks(3);

                // A date the site already filled in is kept; a date is only computed and typed in
                // when the box comes back empty.
                effectiveDate = browser.TextBoxByIdGetValue(effectiveDateId);

                // effectiveDate is an instance field, so the value that ends up here, whether read
                // from the page or computed below, is what the rest of the quote works with.
                if (string.IsNullOrEmpty(effectiveDate))
                {
                    // This runs only when the read-back is null or empty. The stored policy
                    // effective date is turned into the text to type, and that text replaces
                    // effectiveDate as well.
                    effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

                    // Like the date type selection, the typed date is sent with FireJQChg, so the
                    // site's jQuery change handler also runs for the date.
                    infoBox.Update(browser.SafehWnd(), $"Setting Effective Date", LogFileName);
                    if (browser.TextBoxByIdSetValue(effectiveDateId, effectiveDate, new string[] { "Highlight", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                }

                // Set Entity Type
                if (!string.IsNullOrEmpty(entityType))
                {
                    // A non-empty entityType sends the flow down the business branch. None of the
                    // personal or co-applicant name fields are filled in that case, only the
                    // entity radio and the business name.
                    infoBox.Update(browser.SafehWnd(), $"Setting Entity Type", LogFileName);
                    // In this branch entityType holds the id of the radio button to click, and a
                    // business name replaces the personal name fields.
                    if (browser.RadioButtonByIdClick(entityType, new[] { "Highlight" }) == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), $"Setting Entity Name", LogFileName);
                    // The business name is read from client.EntityName with no emptiness test, so
                    // this box is always set in the business branch.
                    if (browser.TextBoxByIdSetValue("ApplicantInformation_BusinessName1", client.EntityName, new[] { "Highlight" }) == "NoPage")
                        return "NoPage";

                    // A half-tick pause follows each name entry in both branches, before the next
                    // box is touched.
                    CF.WaitUsingTicks(.5);
                }
                else
                {
                    // Only add Title if it's not empty
                    if (!string.IsNullOrWhiteSpace(client.NamePrefix))
                    {
                        // The title is tested with IsNullOrWhiteSpace, so a prefix made only of
                        // spaces is skipped, the same as an empty one.
                        infoBox.Update(browser.SafehWnd(), $"Setting Title", LogFileName);
                        if (browser.TextBoxByIdSetValue("ApplicantInformation_FirstInsured_Salutation", client.NamePrefix, new[] { "Highlight" }) == "NoPage")
                            return "NoPage";

                        CF.WaitUsingTicks(.5);
                    }

                    infoBox.Update(browser.SafehWnd(), $"Setting First Name", LogFileName);
                    // First and last names have no emptiness test in the personal branch and are
                    // always set. Title, middle name and suffix are set only when they hold text.
                    if (browser.TextBoxByIdSetValue("ApplicantInformation_FirstInsured_FirstName", client.NameFirst, new[] { "Highlight" }) == "NoPage")
                        return "NoPage";

                    CF.WaitUsingTicks(.5);

                    // Entry order in this branch is title, first, last, middle, then suffix. The
                    // co-applicant block below uses the same order.
                    infoBox.Update(browser.SafehWnd(), $"Setting Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("ApplicantInformation_FirstInsured_LastName", client.NameLast, new[] { "Highlight" }) == "NoPage")
                        return "NoPage";

                    CF.WaitUsingTicks(.5);

                    // The primary middle name uses IsNullOrWhiteSpace, so a middle name of only
                    // spaces is not typed.
                    if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Setting Middle Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("ApplicantInformation_FirstInsured_MiddleName", client.NameMiddle, new[] { "Highlight" }) == "NoPage") 
                            return "NoPage";

                        CF.WaitUsingTicks(.5);
                    }

                    // Only add Suffix if it's not empty
                    if (!string.IsNullOrWhiteSpace(client.NameSuffix))
                    {
                        // The suffix goes to its own box, separate from the last name, and only
                        // when it holds non-blank text.
                        infoBox.Update(browser.SafehWnd(), $"Setting Suffix", LogFileName);
                        if (browser.TextBoxByIdSetValue("ApplicantInformation_FirstInsured_Suffix", client.NameSuffix, new[] { "Highlight" }) == "NoPage")
                            return "NoPage";

                        CF.WaitUsingTicks(.5);
                    }
                    
                    // The co-applicant is only entered when both first and last names are present;
                    // a first name alone is ignored.
                    if (!string.IsNullOrEmpty(client.CoApplicantNameFirst) && !string.IsNullOrEmpty(client.CoApplicantNameLast))
                    {
                        // All co-applicant fields fill the SecondInsured boxes, which mirror the
                        // FirstInsured ids used for the primary applicant.
                        if (!string.IsNullOrWhiteSpace(client.CoApplicantNamePrefix))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Setting CoApplicant Title", LogFileName);
                            if (browser.TextBoxByIdSetValue("ApplicantInformation_SecondInsured_Salutation", client.CoApplicantNamePrefix, new[] { "Highlight" }) == "NoPage")
                                return "NoPage";

                            CF.WaitUsingTicks(.5);
                        }

                        infoBox.Update(browser.SafehWnd(), $"Setting CoApplicant First Name", LogFileName);
                        // The first and last names are typed without further checks because the
                        // outer condition has already required both to be non-empty.
                        if (browser.TextBoxByIdSetValue("ApplicantInformation_SecondInsured_FirstName", client.CoApplicantNameFirst, new[] { "Highlight" }) == "NoPage")
                            return "NoPage";

                        CF.WaitUsingTicks(.5);

                        infoBox.Update(browser.SafehWnd(), $"Setting CoApplicant Last Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("ApplicantInformation_SecondInsured_LastName", client.CoApplicantNameLast, new[] { "Highlight" }) == "NoPage")
                            return "NoPage";
                        
                        CF.WaitUsingTicks(.5);

                        // The co-applicant middle name uses IsNullOrEmpty rather than
                        // IsNullOrWhiteSpace, so a value made only of spaces is still typed here,
                        // unlike the primary applicant's middle name.
                        if (!string.IsNullOrEmpty(client.CoApplicantNameMiddle))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Setting CoApplicant Middle Name", LogFileName);
                            if (browser.TextBoxByIdSetValue("ApplicantInformation_SecondInsured_MiddleName", client.CoApplicantNameMiddle, new[] { "Highlight" }) == "NoPage")
                                return "NoPage";

                            CF.WaitUsingTicks(.5);
                        }

                        // Only add Suffix if it's not empty
                        if (!string.IsNullOrWhiteSpace(client.CoApplicantNameSuffix))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Setting CoApplicant Suffix", LogFileName);
                            if (browser.TextBoxByIdSetValue("ApplicantInformation_SecondInsured_Suffix", client.CoApplicantNameSuffix, new[] { "Highlight" }) == "NoPage")
                                return "NoPage";

                            CF.WaitUsingTicks(.5);
                        }
                    }
                }
                // This one-tick pause closes the name section in both branches, before the policy
                // number and contact steps.
                CF.WaitUsingTicks(1);

                // The other policy number box is only filled when the site shows it, and it
                // receives the QRPolicyNum value.
                if (browser.TextBoxByIdIsVisible("ApplicantInformation_OtherPolicyNumber"))
                {
                    // QRPolicyNum is an instance value. It is written only while the box is
                    // visible, and a hidden box is skipped without any wait.
                    infoBox.Update(browser.SafehWnd(), $"Setting BelmeRo ID", LogFileName);
                    if (browser.TextBoxByIdSetValue("ApplicantInformation_OtherPolicyNumber", QRPolicyNum, new[] { "Highlight" }) == "NoPage") return "NoPage";
                }

                // Set Phone Number
                if (!string.IsNullOrEmpty(client.PhoneNumber) && CF.GetNumbersOnly(client.PhoneNumber).Length == 10)
                {
                    // Only digits are typed, and only when exactly ten remain. For example "(555)
                    // 123-4567" becomes "5551234567", while "1-555-123-4567" leaves eleven digits
                    // and the step is skipped.
                    infoBox.Update(browser.SafehWnd(), $"Setting Primary Phone Number", LogFileName);
                    // PressTab moves focus out of the box so the site's own phone formatting runs.
                    if (browser.TextBoxByIdSetValue("MailingAddress_HomePhone", CF.GetNumbersOnly(client.PhoneNumber), new[] { "Highlight", "NoRegEx", "PressTab" }) == "NoPage")
                        return "NoPage";
                }
                // This pause runs whether or not the primary phone was entered, so the alternate
                // number step always starts after it.
                CF.WaitUsingTicks(1);

                // Set Alternate phone number
                if (!string.IsNullOrEmpty(client.PhoneNumberAlt) && CF.GetNumbersOnly(client.PhoneNumberAlt).Length == 10)
                {
                    // The alternate number goes to the work phone box and follows the same
                    // ten-digit rule as the primary number.
                    infoBox.Update(browser.SafehWnd(), $"Setting Alternate Phone Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("MailingAddress_WorkPhone", CF.GetNumbersOnly(client.PhoneNumberAlt), new[] { "Highlight", "NoRegEx", "PressTab" }) == "NoPage")
                        return "NoPage";
                }
                CF.WaitUsingTicks(1);

                // Set Cell Phone Number
                if (!string.IsNullOrEmpty(client.PhoneCell) && CF.GetNumbersOnly(client.PhoneCell).Length == 10)
                {
                    // The cell number follows the same ten-digit rule. No pause follows it; the
                    // next one comes after the email step.
                    infoBox.Update(browser.SafehWnd(), $"Setting Cell Phone Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("MailingAddress_CellPhone", CF.GetNumbersOnly(client.PhoneCell), new[] { "Highlight", "NoRegEx", "PressTab" }) == "NoPage")
                        return "NoPage";
                }

                // Set Email Address
                if (!string.IsNullOrEmpty(client.EmailAddress))
                {
                    // Only a null or empty address is skipped. No format check is made here, and
                    // the text is typed as stored.
                    infoBox.Update(browser.SafehWnd(), $"Setting Email address", LogFileName);
                    if (browser.TextBoxByIdSetValue("MailingAddress_EMail", client.EmailAddress, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }
                // A single pause separates the contact section from the property address section.
                CF.WaitUsingTicks(1);

                // Set Address
                infoBox.Update(browser.SafehWnd(), $"Setting Address", LogFileName);
                // The property address comes from ho, not from client. The client address is used
                // later, only when the two addresses differ.
                if (browser.TextBoxByIdSetValue("PropertyAddress_Address1", ho.Address, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "NoPage";
                
                // Address2 is typed only when it holds text. An empty stored value leaves whatever
                // the box already shows.
                if (!string.IsNullOrEmpty(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Address 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("PropertyAddress_Address2", ho.Address2, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                // City is typed with no emptiness test, like Address1 above.
                infoBox.Update(browser.SafehWnd(), $"Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("PropertyAddress_City", ho.City, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "NoPage";
                
                // ho.State must not be null here, because ToUpper is called on it directly.
                infoBox.Update(browser.SafehWnd(), $"Setting State", LogFileName);
                // The state is upper-cased so it matches the option text in the state list.
                if (browser.SelectListByIdSetBySelection("PropertyAddress_State", ho.State.ToUpper(), new[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), $"Setting Zip", LogFileName);
                // Tabbing out of the zip box triggers the site's address verification, which the
                // block below waits on.
                if (browser.TextBoxByIdSetValue("PropertyAddress_PostalCode", ho.Zip, new[] { "Highlight", "NoRegEx", "PressTab" }) == "NoPage")
                    return "NoPage";

                // Waiting on the address verification popup uses the Selenium driver directly, so
                // it only happens on the Chrome automation; other browsers go straight on.
                if (browser is Automation.AutomateChrome hWindow)
                {
                    // hWindow._driver is the Selenium driver held by the Chrome automation.
                    // WebDriverWait keeps calling the lambda until it returns true or the time
                    // runs out, and by default a missing element counts as not ready rather than
                    // as an error.
                    WebDriverWait wait = new WebDriverWait(hWindow._driver, TimeSpan.FromSeconds(30));
                    // Waits up to 30 seconds for the verification region. A timeout is swallowed
                    // because the site does not always show it.
                    try { wait.Until(d => d.FindElement(By.XPath("//div[@id=\"VerifyAddressScrubResultsRegion\"]")).Displayed); }
                    catch { }

                    // The final true argument is passed only on the updates that ask the user to
                    // act: this one, the modal dialog notice, the section type choice and the
                    // closing Continue prompts.
                    infoBox.Update(browser.SafehWnd(), $"Verify Address and Click OK", LogFileName, true);
                    // The value read here is not used afterwards.
                    string oldAddress = browser.TextBoxByIdGetValue("PropertyAddress_VerifyAddressScrubResults_Address1", new[] { "NoRegEx" });

                    // The user has to confirm the address by hand; the loop polls once per tick
                    // until the region is gone or hidden, or the user moves to the next site or
                    // cancels quoting.
                    while (browser.DivByIdExists("VerifyAddressScrubResultsRegion", new[] { "UseRegEx" }) && browser.DivByIdIsVisible("VerifyAddressScrubResultsRegion") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }

                // The loader wait runs on every browser after the address step, whether or not the
                // verification popup was handled above.
                WaitForLoader(0, 10);

                // Get Latitude / Longitude from FrontDoor service
                if (!browser.TextBoxByIdIsVisible("PropertyAddress_LatitudeRR2")) CF.WaitUsingTicks(2);
                // The coordinates come from the FrontDoor service by the stored property address,
                // not from the address the site verified.
                QRFrontDoor.LatLongResponse latLong = QRFrontDoor.QRFrontDoorClient.GetAttomDataLatLong(new QRFrontDoor.LatLongRequest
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
                    AgencyUser_Id = new Guid(CF.GetQuotingAgencyUserId()), Agency_Id = QRGlobals.agency.Agency_Id,
                    PropertyId = ho.Id
                });

                // Both coordinates start empty. Exactly one of the two branches below fills them.
                string latitude = "";
                string longitude = "";

                // There was an error so try other means
                if (!latLong.Success)
                {
                    // When the service reports failure, the fallback lookup gets the browser,
                    // status box, log name and stored property, and hands the pair back through
                    // out parameters.
                    GetLatitudeLongitude_Using_Google.GetLatLong(browser, infoBox, LogFileName, ho, out latitude, out longitude);
                }
                else
                {
                    // On success the service's latitude and longitude strings are taken as they
                    // are. The rounding below converts them.
                    latitude = latLong.Latitude;
                    longitude = latLong.Longitude;
                }

                // Rounds to six decimal places, so 40.71277634 becomes 40.712776.
                // Convert.ToDecimal turns a null value into 0 and throws on text that is not a
                // number, so after this line the strings are never empty and the emptiness check
                // below always passes.
                latitude = Math.Round(Convert.ToDecimal(latitude), 6).ToString();
                longitude = Math.Round(Convert.ToDecimal(longitude), 6).ToString();

                if (!string.IsNullOrEmpty(latitude) && !string.IsNullOrEmpty(longitude))
                {
                    // Latitude
                    if (browser.TextBoxByIdIsVisible("PropertyAddress_LatitudeRR2"))
                    {
                        // Latitude is written only when its box is visible. Unlike longitude, it
                        // gets no extra wait here, because the wait before the service call
                        // already covered it.
                        if (browser.TextBoxByIdSetValue("PropertyAddress_LatitudeRR2", latitude, new[] { "Highlight" }) == "NoPage") return "NoPage";
                    }
                    // Longitude
                    if (!browser.TextBoxByIdIsVisible("PropertyAddress_LongitudeRR2")) CF.WaitUsingTicks(2);
                    if (browser.TextBoxByIdIsVisible("PropertyAddress_LongitudeRR2"))
                    {
                        // A hidden longitude box after the second wait is skipped silently,
                        // leaving only latitude on the page.
                        if (browser.TextBoxByIdSetValue("PropertyAddress_LongitudeRR2", longitude, new[] { "Highlight" }) == "NoPage")  return "NoPage";
                    }
                }

                // Possible duplicate
                if (browser.RadioButtonByIdIsVisible("PropertyAddress_IsPotentialDuplicate_No") || browser.RadioButtonByIdIsVisible("PropertyAddress_IsPotentialDuplicate_Yes"))
                {
                    // PromptUserEntryRadio stores the chosen radio id in controlID, and the click
                    // on the next line uses that value. The same prompt-then-click pattern is used
                    // throughout the method.
                    PromptUserEntryRadio("Are you aware of any other NFIP policy containing building coverage for this structure?", "PropertyAddress_IsPotentialDuplicate");
                    // The status text is written after the prompt returns, so it records that the
                    // user answered before the click happens.
                    infoBox.Update(browser.SafehWnd(), $"Clicked Another Flood Policy", LogFileName);
                    if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // The determination button is only clicked while its wrapper lacks the clientHide
                // class. After clicking, the code waits for the loader and then up to 30 seconds
                // for the notification dialog.
                if (!browser.DivByClassExists("FloodZoneDeterminationButton clientHide"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked Flood Zone Determination", LogFileName);
                    // This step returns "No" rather than "NoPage" when the page is gone.
                    if (browser.ButtonByTextClick("Flood Zone Determination", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "No";
                    // The loader wait after this click gets a larger second argument than the one
                    // after address entry.
                    WaitForLoader(0, 30);
                    // waitStart is taken after the loader wait, so the 30-second limit on the
                    // dialog poll is counted from then, not from the click.
                    DateTime waitStart = DateTime.Now;
                    while (!browser.DivByIdExists("notificationModalDialog") && CF.ElapsedTime(waitStart) < 30) CF.WaitUsingTicks(1);
                }

                // If site gives warning message button ok
                if (browser.DivByIdExists("notificationModalDialog"))
                {
                    // This block also runs when the dialog is already open without the
                    // determination click above. The user closes it by hand, and after 10 seconds
                    // the code moves on even if it is still open.
                    infoBox.Update(browser.SafehWnd(), "Click Ok to continue", LogFileName, true);
                    DateTime waitStart = DateTime.Now;
                    while (browser.DivByIdExists("notificationModalDialog") && CF.ElapsedTime(waitStart) < 10) CF.WaitUsingTicks(1);
                }
                
                // Duplicate property address warning
                if (browser.DivByIdExists("DupePropAddrDialog") && browser.DivByIdGetText("DupePropAddrDialog").Contains("Another active policy or Uploaded Rollover Transfer has been found with this property address."))
                {
                    // The warning is acted on only when the dialog exists and its text holds the
                    // full sentence. The Ok button is found by its text anywhere on the page.
                    if (browser.ButtonByTextExists("Ok"))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Clicked Ok Button on Duplicate Warning", LogFileName);
                        // The click's return value is not compared with NoPage, so this step never
                        // ends the method.
                        browser.ButtonByTextClick("Ok");
                    }
                }

                // Set Newly Mapped
                controlID = "PriorCommunityView_HasPriorCommunityInformation_";
                // controlID is reset to the bare prefix before the check, so when the radio is
                // absent the shared value no longer holds the id picked in the duplicate prompt.
                if (browser.RadioButtonByIdExists("PriorCommunityView_HasPriorCommunityInformation_Yes"))
                {
                    // newlyMapped is expected to be the radio id suffix, for example "Yes" or
                    // "No".
                    if (!string.IsNullOrWhiteSpace(newlyMapped))
                    {
                        // For example, newlyMapped "No" gives
                        // PriorCommunityView_HasPriorCommunityInformation_No, which is clicked
                        // with no prompt.
                        controlID = "PriorCommunityView_HasPriorCommunityInformation_" + newlyMapped;
                        infoBox.Update(browser.SafehWnd(), $"Setting Has Property been newly mapped?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight" }) == "NoPage") return "NoPage";
                    }
                    else
                    {
                        // With no stored answer, the user chooses, and the prompt replaces the
                        // bare prefix in controlID with the chosen radio id before the click below
                        // reads it.
                        PromptUserEntryRadio("Has the property been Newly Mapped?", "PriorCommunityView_HasPriorCommunityInformation");
                        infoBox.Update(browser.SafehWnd(), $"Setting Has Property been newly mapped?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight" }) == "NoPage") return "NoPage";
                    }
                }
                
                // The community lookup and the flood zone selection are both nested under this
                // visibility check, so neither runs when the community box is hidden.
                if (browser.TextBoxByIdIsVisible("FloodZone_CommunityNumber"))
                {
                    // The community lookup is only tried when the site has not already filled the
                    // community number itself. The 5 second wait gives the lookup time to finish
                    // before the box is read again.
                    if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("FloodZone_CommunityNumber")))
                    {
                        // The lookup button is matched by both of its class names. Without it
                        // nothing is tried, and the box stays empty until the stored values are
                        // applied further down.
                        if (browser.ButtonByClassExists("floodZoneCommunityLookup button"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Clicked Community Lookup Button", LogFileName);
                            // This step returns "Closed Unexpectedly" instead of "NoPage".
                            if (browser.ButtonByClassClick("floodZoneCommunityLookup button") == "NoPage") return "Closed Unexpectedly";

                            CF.WaitUsingTicks(5);

                            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("FloodZone_CommunityNumber")))
                            {
                                // When the lookup still gives no community number, the user's
                                // answer is written to the prior community number box, not to the
                                // current one.
                                PromptUserEntryText("Prior Community Number?", new[] { "Optional" });
                                // textEntry is read right after the prompt, so the prompt's answer
                                // has to be there when this line runs. The same holds for every
                                // PromptUserEntryText call in the method.
                                infoBox.Update(browser.SafehWnd(), $"Setting Prior Community Number", LogFileName);
                                if (browser.TextBoxByIdSetValue("PriorCommunityView_CommunityNumber", textEntry, new[] { "Highlight", "NoRegEx", "Change", "PressTab" }) == "NoPage") return "NoPage";
                            }
                        }
                    }

                    // floodZone is set before the site's determination is read back below, so a
                    // value selected here becomes the siteFloodZone captured afterwards.
                    if (!string.IsNullOrWhiteSpace(floodZone))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Setting Flood zone", LogFileName);
                        if (browser.SelectListByIdSetBySelection("FloodZone_DisplayFloodZoneID", floodZone, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                }

                // Prior community number
                if (browser.TextBoxByIdIsVisible("PriorCommunityView_CommunityNumber") && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("PriorCommunityView_CommunityNumber")))
                {
                    // This block can ask for the prior community number a second time in the same
                    // pass. It runs whenever the box is visible and still empty, including after
                    // the user left the first optional answer blank.
                    PromptUserEntryText("Prior Community Number?", new[] { "Optional" });
                    infoBox.Update(browser.SafehWnd(), $"Setting Prior Community Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("PriorCommunityView_CommunityNumber", textEntry, new[] { "Highlight", "NoRegEx", "Change", "PressTab" }) == "NoPage") return "NoPage";
                }

                // Prior map panel
                if (browser.TextBoxByIdIsVisible("PriorCommunityView_MapPanel"))
                {
                    // The prior map panel is asked for whenever its box is visible, even if the
                    // site already filled it. The prior community number and suffix are asked for
                    // only when their boxes are empty.
                    PromptUserEntryText("Prior Map Panel?", new[] { "Optional" });
                    infoBox.Update(browser.SafehWnd(), $"Setting Prior Map Panel", LogFileName);
                    if (browser.TextBoxByIdSetValue("PriorCommunityView_MapPanel", textEntry, new[] { "Highlight", "NoRegEx", "Change", "PressTab" }) == "NoPage") return "NoPage";
                }

                // Prior suffix
                if (browser.TextBoxByIdIsVisible("PriorCommunityView_Suffix") && string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("PriorCommunityView_Suffix")))
                {
                    // The suffix prompt is optional like the two before it, and its answer is
                    // typed even when left blank.
                    PromptUserEntryText("Prior Suffix?", new[] { "Optional" });
                    infoBox.Update(browser.SafehWnd(), $"Setting Prior Suffix", LogFileName);
                    if (browser.TextBoxByIdSetValue("PriorCommunityView_Suffix", textEntry, new[] { "Highlight", "NoRegEx", "Change", "PressTab" }) == "NoPage") return "NoPage";
                }

                // The site's own determination results are captured after all lookups and reported
                // back before any stored values are used.
                siteFloodZone = browser.SelectListByIdGetSelection("FloodZone_DisplayFloodZoneID");
                // The community number is read after the lookup and the manual steps above, so it
                // holds whatever those steps produced.
                siteCommunityNumber = browser.TextBoxByIdGetValue("FloodZone_CommunityNumber");
                siteMapPanel = browser.TextBoxByIdGetValue("FloodZone_MapPanel");
                siteMapPanelSuffix = browser.TextBoxByIdGetValue("FloodZone_MapPanelSuffix");
                // The update call runs after all four site values are read and before any stored
                // flood value is typed, so it sees only what the site determined.
                UpdateFloodDetailsInQuoteRush();

                // Stored flood values only fill fields the site left blank; a value the site
                // determined is never overwritten.
                if (string.IsNullOrWhiteSpace(siteFloodZone) && !string.IsNullOrWhiteSpace(flood.FloodZone))
                {
                    // For example, if the site left the zone list with an empty selection and
                    // flood.FloodZone holds a zone, that zone is selected. If the site already
                    // picked a zone, the stored one is ignored.
                    infoBox.Update(browser.SafehWnd(), $"Setting Flood zone", LogFileName);
                    if (browser.SelectListByIdSetBySelection("FloodZone_DisplayFloodZoneID", flood.FloodZone, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                if (string.IsNullOrWhiteSpace(siteCommunityNumber) && !string.IsNullOrWhiteSpace(flood.CommunityNumber))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Community", LogFileName);
                    if (browser.TextBoxByIdSetValue("FloodZone_CommunityNumber", flood.CommunityNumber, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                if (string.IsNullOrWhiteSpace(siteMapPanel) && !string.IsNullOrWhiteSpace(flood.MapPanel))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Map Panel", LogFileName);
                    if (browser.TextBoxByIdSetValue("FloodZone_MapPanel", flood.MapPanel, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                // Community number, map panel and suffix follow the same fill-only-if-blank rule.
                // Each is judged against the value captured before any of them was typed.
                if (string.IsNullOrWhiteSpace(siteMapPanelSuffix) && !string.IsNullOrWhiteSpace(flood.MapPanelSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Map Panel Suffix", LogFileName);
                    if (browser.TextBoxByIdSetValue("FloodZone_MapPanelSuffix", flood.MapPanelSuffix, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                // The two-tick pause lets the flood fields settle before the first PRP check.
                CF.WaitUsingTicks(2);
                
                // The PRP check is repeated after each step that can change eligibility (flood
                // zone, construction, foundation, contents), since the message may appear after
                // any of them.
                CheckForPRPMessage();

                // priorFloodLossId is an instance value holding a radio id. It is clicked only
                // while that radio is visible.
                if (browser.RadioButtonByIdIsVisible(priorFloodLossId))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked Prior Flood Loss", LogFileName);
                    if (browser.RadioButtonByIdClick(priorFloodLossId, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                // Address Different
                StreetAddress holderStreetAddress = new StreetAddress(ho.Address);
                // Both address lines are wrapped in StreetAddress so their StreetNumber and
                // StreetName parts can be compared below.
                StreetAddress clientStreetAddress = new StreetAddress(client.Address);
                // This status text is shown before either radio is clicked, whatever the outcome
                // of the comparison.
                infoBox.Update(browser.SafehWnd(), $"Clicked Mailing Address Different", LogFileName);
                // Two addresses count as the same when the street number matches and the street
                // name matches ignoring case; unit, city and zip are not compared. A difference in
                // Address2 alone still counts as the same address.
                if (holderStreetAddress.StreetNumber == clientStreetAddress.StreetNumber && holderStreetAddress.StreetName.ToUpper() == clientStreetAddress.StreetName.ToUpper())
                {
                    // For example, if both lines give the same street number and street names that
                    // differ only in letter case, True is clicked and no mailing fields are typed.
                    if (browser.RadioButtonByIdClick("PropertyAddress_IsAddressSame_True", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }
                else
                {
                    // When the addresses differ, False is clicked first. Then the foreign-address
                    // answer and all mailing fields are entered from client.
                    if (browser.RadioButtonByIdClick("PropertyAddress_IsAddressSame_False", new[] {"Highlight", "NoRegEx"}) == "NoPage") return "NoPage";

                    // client.International alone picks the Yes or No foreign-address radio.
                    // Nothing about the address text is examined.
                    if (client.International)
                    {
                        infoBox.Update(browser.SafehWnd(), $"Clicked Yes for Foreign Address", LogFileName);
                        if (browser.RadioButtonByIdClick("MailingAddress_IsForeignAddress_Yes", new[] {"Highlight", "NoRegEx"}) == "NoPage") return "NoPage";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), $"Clicked No for Foreign Address", LogFileName);
                        if (browser.RadioButtonByIdClick("MailingAddress_IsForeignAddress_No", new[] {"Highlight", "NoRegEx"}) == "NoPage") return "NoPage";
                    }

                    infoBox.Update(browser.SafehWnd(), $"Setting Address", LogFileName);
                    // The mailing block mirrors the property address entry but reads every value
                    // from client. client.State must also be non-null for the ToUpper call below.
                    if (browser.TextBoxByIdSetValue("MailingAddress_Address1", client.Address, new[] { "Highlight", "NoRegEx" }) == "NoPage") 
                        return "NoPage";

                    if (!string.IsNullOrEmpty(client.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Setting Address 2", LogFileName);
                        if (browser.TextBoxByIdSetValue("MailingAddress_Address2", client.Address2, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                    
                    infoBox.Update(browser.SafehWnd(), $"Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("MailingAddress_City", client.City, new[] {"Highlight", "NoRegEx"}) == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), $"Setting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MailingAddress_State", client.State.ToUpper(), new[] {"Highlight", "NoRegEx"}) == "NoPage") return "NoPage";
                    
                    infoBox.Update(browser.SafehWnd(), $"Setting Zip", LogFileName);
                    // PressTab follows the mailing zip as it does the property zip, but no
                    // verification wait comes after it here.
                    if (browser.TextBoxByIdSetValue("MailingAddress_PostalCode", client.Zip, new[] {"Highlight", "NoRegEx", "PressTab"}) == "NoPage") return "NoPage";
                }
                CF.WaitUsingTicks(1);

                // Who is your billing/Mortgage Company
                infoBox.Update(browser.SafehWnd(), $"Setting Bill To for Renewal", LogFileName);
                // The bill-to choice fires jQuery change and is followed by a 5 second wait,
                // because it can reveal or reload the billing section of the form.
                if (browser.SelectListByIdSetBySelection("BillingInstructions_BillToType", billTo, new[] {"Highlight", "FireJQChg", "NoRegEx"}) == "NoPage") return "NoPage";

                CF.WaitUsingTicks(5);

                // Enter year of construction
                infoBox.Update(browser.SafehWnd(), $"Setting Date of Construction", LogFileName);
                // The construction date is typed as MMDD followed by the year, with a fixed
                // January 1. For example YearBuilt "1987" becomes "01011987".
                browser.TextBoxByIdTypeText("ConstructionInformation_DateOfConstruction", "0101"+ho.YearBuilt, new[] {"Highlight", "NoRegEx"});
                // The construction date is typed with TextBoxByIdTypeText, not set like the other
                // boxes, and its result is not compared with NoPage.
                CF.WaitUsingTicks(1);

                // No is chosen for substantial improvement only when neither answer is already
                // selected, so a choice the site or the user already made is kept.
                if (browser.RadioButtonByIdIsVisible("ConstructionInformation_IsSubstantiallyImproved_Yes") && !browser.RadioButtonByIdChecked("ConstructionInformation_IsSubstantiallyImproved_Yes", new[] {LogFileName}) && !browser.RadioButtonByIdChecked("ConstructionInformation_IsSubstantiallyImproved_No"))
                {
                    // The Yes check is given LogFileName as its option array, while the No check
                    // gets no options.
                    infoBox.Update(browser.SafehWnd(), $"Clicked CBRA Zone", LogFileName);
                    if (browser.RadioButtonByIdClick("ConstructionInformation_IsSubstantiallyImproved_No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // Is SI
                if (browser.RadioButtonByIdChecked("ConstructionInformation_IsSubstantiallyImproved_Yes") && browser.SelectListByIdIsVisible("ConstructionInformation_SubstantialImprovementType"))
                {
                    // The substantial improvement type is only asked for when Yes is selected,
                    // which with the code above can only come from the site or the user.
                    List<string> substantialTypes = browser.SelectListByIdGetAllSelections2("ConstructionInformation_SubstantialImprovementType");
                    // The choices shown to the user come from the page's own list, and the chosen
                    // string is then selected by text. Other select prompts in this method follow
                    // the same pattern.
                    string SIResponse = PromptUserEntrySelect("Please select the type of substantial improvement", substantialTypes);

                    infoBox.Update(browser.SafehWnd(), $"Selecting the substantial improvement type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ConstructionInformation_SubstantialImprovementType", SIResponse, new[] { "Highlight" }) == "NoPage") return "NoPage";

                    if (browser.TextBoxByIdIsVisible("ConstructionInformation_SubstantialImprovementDate"))
                    {
                        // dateEntry is read right after the prompt, so the prompt's answer has to
                        // be there when the next line runs.
                        PromptUserEntryDate("Enter the Substantial Improvement Date", "Substantial Improvement Date");
                        // An empty date answer falls back to today's date in the machine's short
                        // date format.
                        if (string.IsNullOrWhiteSpace(dateEntry)) dateEntry = DateTime.Now.ToShortDateString();
                        infoBox.Update(browser.SafehWnd(), $"Setting Substantial Improvement Date", LogFileName);
                        if (browser.TextBoxByIdSetValue("ConstructionInformation_SubstantialImprovementDate", dateEntry, new[] { "Highlight", "NoRegEx", "Change", "PressTab" }) == "NoPage") return "NoPage";
                    }
                }

                // Building in course of construction
                if (browser.RadioButtonByIdIsVisible(underConstructionId))
                {
                    // underConstructionId is an instance value. It is clicked only while its radio
                    // is visible, separate from the later step driven by ho.UnderConstruction.
                    infoBox.Update(browser.SafehWnd(), $"Clicked is Building in Course of Construction", LogFileName);
                    if (browser.RadioButtonByIdClick(underConstructionId, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // Date Of Construction Type
                if (browser.SelectListByIdIsVisible("ConstructionInformation_DateOfConstructionType"))
                {
                    // Only the DateOfConstructionType list is set here. The typed date itself was
                    // entered earlier, before the substantial improvement questions.
                    infoBox.Update(browser.SafehWnd(), $"Setting Date of Construction Type", LogFileName);
                    // The construction date type is always set to original construction, matching
                    // the 0101+year value entered above.
                    if (browser.SelectListByIdSetBySelection("ConstructionInformation_DateOfConstructionType", "Date of Original Construction", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                // Check for PRP Message
                CheckForPRPMessage();

                // Previously insured
                if (browser.RadioButtonByIdExists("PriorNFIPCoverageInformation_ApplicantRecentlyPurchasedBuilding_Yes"))
                {
                    // The Yes or No choice follows purchasedWithin365Days and is made only when
                    // the Yes radio exists.
                    infoBox.Update(browser.SafehWnd(), $"Setting Property Purchased Within 365 Days", LogFileName);
                    if (purchasedWithin365Days)
                    {
                        if (browser.RadioButtonByIdClick("PriorNFIPCoverageInformation_ApplicantRecentlyPurchasedBuilding_Yes", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                    else
                    {
                        if (browser.RadioButtonByIdClick("PriorNFIPCoverageInformation_ApplicantRecentlyPurchasedBuilding_No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                }

                // The prior owner fields use the same flag but are checked separately, so they are
                // filled whenever they are visible, even if the radio above was absent.
                if (purchasedWithin365Days)
                {
                    if (browser.TextBoxByIdIsVisible("PriorNFIPCoverageInformation_PriorOwnerPolicyNumber"))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Setting Prior Owner Policy Number", LogFileName);
                        // priorFloodPolicyId is typed with Change and PressTab, like the other
                        // manual and prior-coverage entries.
                        if (browser.TextBoxByIdSetValue("PriorNFIPCoverageInformation_PriorOwnerPolicyNumber", priorFloodPolicyId, new[] { "Highlight", "NoRegEx", "Change", "PressTab" }) == "NoPage") return "NoPage";
                    }

                    if (browser.TextBoxByIdIsVisible("PriorNFIPCoverageInformation_PriorOwnerWYOCompany"))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Setting NAIC Company Name", LogFileName);
                        // priorFloodPolicyCarrier goes to the prior owner company box. Later this
                        // box and the policy number box are cleared again if the site flags the
                        // prior coverage section.
                        if (browser.TextBoxByIdSetValue("PriorNFIPCoverageInformation_PriorOwnerWYOCompany", priorFloodPolicyCarrier, new[] { "Highlight", "NoRegEx", "Change", "PressTab" }) == "NoPage") return "NoPage";
                    }
                }

                // Did the applicant have a prior NFIP policy for the building that lapsed?
                if (browser.RadioButtonByIdIsVisible("PriorNFIPCoverageInformation_PriorNFIPLapsedPolicy_No"))
                {
                    // The lapsed-policy answer is asked of the user.
                    PromptUserEntryRadio("Did the applicant have a prior NFIP policy for the building that lapsed?", "PriorNFIPCoverageInformation_PriorNFIPLapsedPolicy");
                    // The prompt's answer is copied into a local before the click, so the click
                    // uses the id chosen in this prompt.
                    string priorNFIPCoverageSettingCtrlId = controlID;
                    infoBox.Update(browser.SafehWnd(), $"Setting did the applicant have a prior NFIP policy for the building that lapsed?", LogFileName);
                    if (browser.RadioButtonByIdClick(priorNFIPCoverageSettingCtrlId, new[] { "Highlight" }) == "NoPage") return "NoPage";
                }

                if (browser.SelectListByIdIsVisible("PriorNFIPCoverageInformation_PriorPolicyDiscountType"))
                {
                    // This select prompt passes no option array to the selection call, unlike the
                    // other select prompts that pass Highlight.
                    List<string> priorLapsedResponses = browser.SelectListByIdGetAllSelections2("PriorNFIPCoverageInformation_PriorPolicyDiscountType");
                    string priorLapsedResponse = PromptUserEntrySelect("Was the policy receiving a Pre-FIRM or Newly Mapped discount when it lapsed?", priorLapsedResponses);
                    
                    infoBox.Update(browser.SafehWnd(), $"Selecting prior NFIP lapsed option.", LogFileName);
                    if (browser.SelectListByIdSetBySelection("PriorNFIPCoverageInformation_PriorPolicyDiscountType", priorLapsedResponse) == "NoPage")
                        return "NoPage";
                }

                // Did the policy lapse for any of the following valid reason(s)?
                if (browser.RadioButtonByIdIsVisible("PriorNFIPCoverageInformation_LapsedForValidReason_No"))
                {
                    PromptUserEntryRadio("Did the policy lapse for any of the following valid reason(s)?", "PriorNFIPCoverageInformation_LapsedForValidReason");
                    infoBox.Update(browser.SafehWnd(), $"Clicking Did the policy lapse for any of the following valid reason(s)?", LogFileName);
                    // Clicks whichever valid-reason radio the user picked in the prompt.
                    if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight" }) == "NoPage") return "NoPage";
                }

                // Zone
                if (browser.SelectListByIdIsVisible("BuildingInformation_CBRSType"))
                {
                    // The CBRS answer comes only from flood.CBRAZone, never from a prompt. The
                    // option list is read before the choice is made.
                    infoBox.Update(browser.SafehWnd(), $"Selecting CBRA", LogFileName);
                    List<string> zones = browser.SelectListByIdGetAllSelections2("BuildingInformation_CBRSType");
                    
                    if (flood.CBRAZone)
                    {
                        // In the CBRS list, option value "3" is used when the property is in a
                        // CBRA zone and "1" when it is not. The OPA and buffer zone questions only
                        // apply in the CBRA case.
                        if (browser.SelectListByIdSetByValue("BuildingInformation_CBRSType", "3") == "NoPage") return "NoPage";

                        // With the CBRA value set, the designation date box may appear. The date
                        // is typed with no options.
                        if (browser.TextBoxByIdIsVisible("BuildingInformation_CBRADesignationDate"))
                        {
                            PromptUserEntryDate("What is the CBRS/OPA Designation Date?", "MM/DD/YYYY");
                            // dateEntry here is the answer to the prompt just above. No default is
                            // filled in when it is empty, unlike the substantial improvement date.
                            if (browser.TextBoxByIdSetValue("BuildingInformation_CBRADesignationDate", dateEntry) == "NoPage") return "NoPage";
                        }

                        if (browser.RadioButtonByIdIsVisible("BuildingInformation_BufferZone_No"))
                        {
                            // The prompt is given the full _No id as its base, unlike the other
                            // prompts, which pass the id without a Yes/No suffix.
                            PromptUserEntryRadio("If the building is in the buffer zone, did USFWS issue an official determination showing the building outside the system unit or OPA?", "BuildingInformation_BufferZone_No");
                            if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight" }) == "NoPage") return "NoPage";
                        }

                        if (browser.RadioButtonByIdIsVisible("BuildingInformation_OPABuildingUse_No"))
                        {
                            PromptUserEntryRadio("Is the building use consistent with the protected area purposes?", "BuildingInformation_OPABuildingUse_No");
                            // This prompt also gets the full _No id as its base, and the click
                            // uses whatever id the prompt leaves in controlID.
                            if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight" }) == "NoPage") return "NoPage";
                        }
                    }
                    else
                    {
                        // The result of this call is not checked for NoPage.
                        browser.SelectListByIdSetByValue("BuildingInformation_CBRSType", "1");
                    }
                }

                // Enter date of Purchase
                if (browser.TextBoxByIdIsVisible("PropertyOwnership_PropertyPurchaseDate"))
                {
                    // purchaseDate is typed with Change and PressTab and gets its own one-tick
                    // pause, before the general two-tick pause that follows.
                    infoBox.Update(browser.SafehWnd(), $"Setting Purchase Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("PropertyOwnership_PropertyPurchaseDate", purchaseDate, new[] { "Highlight", "NoRegEx", "Change", "PressTab" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                CF.WaitUsingTicks(2);

                // ownerTenantId is clicked with no visibility check, so this step always tries the
                // click and ends the method if the page is gone.
                infoBox.Update(browser.SafehWnd(), $"Clicked Owner or Tenant", LogFileName);
                if (browser.RadioButtonByIdClick(ownerTenantId, new[] {"Highlight", "NoRegEx"}) == "NoPage") return "NoPage";

                // Is this a non-profit entity
                controlID = string.Empty;
                // For example, isNonProfitEntity "Yes" gives
                // PropertyOwnership_NonProfitIndicator_Yes. A blank value skips the question and
                // leaves controlID empty.
                if (!string.IsNullOrWhiteSpace(isNonProfitEntity))
                {
                    controlID = "PropertyOwnership_NonProfitIndicator_" + isNonProfitEntity;
                    infoBox.Update(browser.SafehWnd(), $"Clicked non-profit entity", LogFileName);
                    if (browser.RadioButtonByIdClick(controlID, new[] {"Highlight", "NoRegEx"}) == "NoPage") return "NoPage";
                }

                // Is this a Small Business with 100 or fewer employees
                controlID = string.Empty;
                if (!string.IsNullOrWhiteSpace(smallBusinessOver100People))
                {
                    // The variable is named for "over 100", but its value is appended straight to
                    // the control for the "100 or fewer" question.
                    controlID = "PropertyOwnership_SmallBusinessIndicator_" + smallBusinessOver100People;
                    // The click id is the prefix plus the stored suffix, the same way the
                    // non-profit id is built above.
                    infoBox.Update(browser.SafehWnd(), $"Clicked Small Business", LogFileName);
                    if (browser.RadioButtonByIdClick(controlID, new[] {"Highlight", "NoRegEx"}) == "NoPage") return "NoPage";
                }

                // rentalId and condoId are instance values. Each is clicked only while its radio
                // is visible.
                if (browser.RadioButtonByIdIsVisible(rentalId))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked Rental Property", LogFileName);
                    if (browser.RadioButtonByIdClick(rentalId, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                if (browser.RadioButtonByIdIsVisible(condoId))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked condominium association", LogFileName);
                    if (browser.RadioButtonByIdClick(condoId, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }
                
                // Set Occupancy
                if (browser.SelectListByIdExists("Occupancy_OccupancyType", new[] { "UseRegEx" }))
                {
                    // occupancyTypeValue is selected by text. Which branch runs depends only on
                    // whether this list exists; the other branch answers occupancy with radio
                    // buttons.
                    infoBox.Update(browser.SafehWnd(), $"Setting Occupancy", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Occupancy_OccupancyType", occupancyTypeValue, new[] { "Highlight" }) == "NoPage") return "NoPage";

                    // Choosing an occupancy reloads dependent questions, so the code waits before
                    // checking which of them are visible.
                    CF.WaitUsingTicks(3); 

                    // The unit count box is checked after the pause, so its visibility reflects
                    // the occupancy just chosen.
                    if (browser.TextBoxByIdIsVisible("Occupancy_CondoNumUnits"))
                    {
                        PromptUserEntryText("Please enter the total number of units in the building", new[] { "Integer" });
                        // An empty answer is entered as "0" so the required unit count box is
                        // never left blank.
                        if (string.IsNullOrWhiteSpace(textEntry)) textEntry = "0";
                        infoBox.Update(browser.SafehWnd(), $"Setting total number of units in the building", LogFileName);
                        if (browser.TextBoxByIdSetValue("Occupancy_CondoNumUnits", textEntry, new[] { "Highlight" }) == "NoPage") return "NoPage";
                    }

                    // Occupied 50%
                    if (browser.RadioButtonByIdIsVisible(occupied50Pct))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Clicked Occupied > 50%", LogFileName);
                        // occupied50Pct holds the radio id to click. The same step appears in both
                        // occupancy branches.
                        if (browser.RadioButtonByIdClick(occupied50Pct, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }

                    // Building Description
                    if (browser.RadioButtonByIdIsVisible("Occupancy_BuildingDescription_MainDwelling"))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Clicked Building Description", LogFileName);
                        // MainDwelling is clicked whenever its radio is visible. Nothing stored is
                        // consulted.
                        if (browser.RadioButtonByIdClick("Occupancy_BuildingDescription_MainDwelling", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }

                    // Mobile Home Not on Permanent Foundation
                    if (browser.RadioButtonByIdIsVisible("Occupancy_OnPermanentFoundation_No"))
                    {
                        // The foundation answer is clicked first and the warning region is read
                        // afterwards, so any warning text reflects the answer just given.
                        PromptUserEntryRadio("Is on permanent foundation?", "Occupancy_OnPermanentFoundation");
                        infoBox.Update(browser.SafehWnd(), $"Clicked Permanent Foundation", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                        // Any warning the site shows about the foundation answer is kept so it can
                        // be reported later.
                        if (browser.DivByIdIsVisible("MobileHomeFoundationWarningRegion")) mhFoundationWarning = browser.DivByIdGetText("MobileHomeFoundationWarningRegion");
                    }

                    // Mobile Home Wheels not Removed
                    if (browser.RadioButtonByIdIsVisible("Occupancy_IsMobileHomeTiresWheelsOff_No"))
                    {
                        PromptUserEntryRadio("If the building is a travel trailer, have the wheels and tires been removed?", "Occupancy_IsMobileHomeTiresWheelsOff");
                        infoBox.Update(browser.SafehWnd(), $"Clicked Permanent Foundation", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                        // mhWheelsWarning is set only when the region is visible. Otherwise it
                        // keeps whatever value it already held.
                        if (browser.DivByIdIsVisible("MobileHomeWheelsOffWarningRegion")) mhWheelsWarning = browser.DivByIdGetText("MobileHomeWheelsOffWarningRegion");
                    }

                    // Select Residential
                    if (browser.DivByIdIsVisible("Occupancy_BuildingDescriptionRadioGroup") && browser.RadioButtonByIdIsVisible("Occupancy_BuildingDescription_ApartmentUnit"))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Checking the value that best describes the building", LogFileName);
                        // occupancyTypeDescription is clicked only when both the description group
                        // and the apartment unit radio are visible.
                        if (browser.RadioButtonByIdClick(occupancyTypeDescription, new[] { "Highlight" }) == "NoPage") return "NoPage";
                    }

                    if (browser.DivByIdIsVisible("MobileHomeRegion"))
                    {
                        PromptUserEntryRadio("Is the mobile home not anchored?", "Occupancy_IsMobileHomeNotAnchored");
                        // The anchoring answers are checkboxes on the site, so a Yes answer ticks
                        // the box and a No answer leaves it unticked.
                        if (controlID.Contains("_Yes"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Checked mobile home not anchored", LogFileName);
                            browser.CheckBoxByIdCheck("Occupancy_IsMobileHomeNotAnchored", new[] { "Highlight" });
                        }

                        // Each anchoring prompt overwrites controlID, and only its _Yes test
                        // decides the matching checkbox. For example, an answer ending in _No
                        // leaves that box as the page had it.
                        PromptUserEntryRadio("Is the mobile home in accordance with Manufacturer's Specifications?", "Occupancy_IsMobileHomeManufactureAnchored");
                        if (controlID.Contains("_Yes"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Checked mobile home not anchored", LogFileName);
                            if (browser.CheckBoxByIdCheck("Occupancy_IsMobileHomeManufactureAnchored", new[] {"Highlight"}) == "NoPage") return "NoPage";
                        }

                        // This prompt repeats the wording of the one before it, although it sets
                        // the community-anchored checkbox.
                        PromptUserEntryRadio("Is the mobile home in accordance with Manufacturer's Specifications?", "Occupancy_IsMobileHomeCommunityAnchored");
                        if (controlID.Contains("_Yes"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Checked mobile home not anchored", LogFileName);
                            if (browser.CheckBoxByIdCheck("Occupancy_IsMobileHomeCommunityAnchored", new[] {"Highlight"}) == "NoPage") return "NoPage";
                        }

                        PromptUserEntryRadio("Does the mobile home have over the top or frame ties to ground anchors?", "Occupancy_IsMobileHomeGroundAnchored");
                        if (controlID.Contains("_Yes"))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Checked mobile home not anchored", LogFileName);
                            if (browser.CheckBoxByIdCheck("Occupancy_IsMobileHomeGroundAnchored", new[] {"Highlight"}) == "NoPage") return "NoPage";
                        }

                        if (browser.TextBoxByIdIsVisible("Occupancy_MobileHomeSerialNumber"))
                        {
                            // The serial number prompt carries the Integer option, and textEntry
                            // is typed as returned.
                            PromptUserEntryText("Please enter the serial number:", new[] {"Integer"});
                            infoBox.Update(browser.SafehWnd(), $"Entered Serial Number", LogFileName);
                            if (browser.TextBoxByIdSetValue("Occupancy_MobileHomeSerialNumber", textEntry, new[] {"Highlight"}) == "NoPage") return "NoPage";
                        }
                    }

                    // mobileHomeId is clicked here at the end of the occupancy list branch. The
                    // radio branch below has the same step.
                    if (browser.RadioButtonByIdIsVisible(mobileHomeId))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Clicked Building a Mobile Home", LogFileName);
                        if (browser.RadioButtonByIdClick(mobileHomeId, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                }
                else
                {
                    // Occupancy
                    infoBox.Update(browser.SafehWnd(), $"Clicked Occupancy", LogFileName);
                    // Without the occupancy list, the purpose radio is always 100Residential,
                    // followed by a three-tick pause before the dependent radios are checked.
                    if (browser.RadioButtonByIdClick("Occupancy_BuildingPurposeType_100Residential", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";

                    CF.WaitUsingTicks(3);

                    // Occupancy Type
                    if (browser.RadioButtonByIdIsVisible(occupancyTypeId))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Clicked Occupancy Type", LogFileName);
                        // occupancyTypeId is an instance value, clicked only when its radio is
                        // visible after the pause.
                        if (browser.RadioButtonByIdClick(occupancyTypeId, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }

                    // Occupied 50%
                    if (browser.RadioButtonByIdIsVisible(occupied50Pct))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Clicked Occupied > 50%", LogFileName);
                        if (browser.RadioButtonByIdClick(occupied50Pct, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }

                    // Building Description
                    if (browser.RadioButtonByIdIsVisible("Occupancy_BuildingDescription_MainDwelling"))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Clicked Building Description", LogFileName);
                        if (browser.RadioButtonByIdClick("Occupancy_BuildingDescription_MainDwelling", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }

                    // Building a Mobile home
                    if (browser.RadioButtonByIdIsVisible(mobileHomeId))
                    {
                        infoBox.Update(browser.SafehWnd(), $"Clicked Building a Mobile Home", LogFileName);
                        if (browser.RadioButtonByIdClick(mobileHomeId, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                }


                infoBox.Update(browser.SafehWnd(), $"Setting Foundation", LogFileName);
                // The foundation is matched on partial text, so a stored value only needs to
                // appear in the option text.
                if (browser.SelectListByIdSetBySelectionPartialMatch("FoundationType", foundation, new[] { "UseRegEx"
                                                                                            , "Highlight", "Change", "FireJQChg" }) == "NoPage")
                    return "NoPage";

                // A one-tick pause lets the site react to the foundation change before the PRP
                // check.
                CF.WaitUsingTicks(1);


                // Do we need to check for messages from Foundation Type
                CheckForPRPMessage();


                // What message did it result in?
                // Crawlspace
                if (foundation.Contains("Crawlspace"))
                {
                    // For a one-story building the whole square footage is used as the crawlspace
                    // or enclosure area. For more floors, or when Stories is not a whole number,
                    // the user supplies the area.
                    if (browser.TextBoxByIdIsVisible("FoundationView_EnclosureSize"))
                    {
                        // Worked cases: empty Stories keeps 1. "2" parses to 2 and prompts the
                        // user. "1.5" fails TryParse, which sets the value to 0, so the user is
                        // prompted as well.
                        int howManyStories = 1;
                        if (!string.IsNullOrWhiteSpace(ho.Stories)) int.TryParse(ho.Stories, out howManyStories);
                        if (howManyStories == 1)
                        {
                            infoBox.Update(browser.SafehWnd(), $"Entering crawlspace area sq. feet", LogFileName);
                            // ho.SquareFeet is typed as stored, with no digit filtering, unlike
                            // the garage size.
                            if (browser.TextBoxByIdSetValue("FoundationView_EnclosureSize", ho.SquareFeet, new[] { "Highlight" }) == "NoPage") return "NoPage";
                        }
                        else
                        {
                            PromptUserEntryText("Please enter the size of the crawlspace area in sq. feet.", new[] { "Integer" });
                            infoBox.Update(browser.SafehWnd(), $"Entering crawlspace area sq. feet", LogFileName);
                            if (browser.TextBoxByIdSetValue("FoundationView_EnclosureSize", textEntry, new[] { "Highlight" }) == "NoPage") return "NoPage";
                        }
                    }

                    // Crawlspace high
                    if (browser.DivByTextExists("The building does not qualify for elevated on crawlspace rating. Please select 'Elevated Building' foundation type.", new[] { "NoRegEx" }))
                    {
                        
                        // When the site rejects the crawlspace rating, the foundation view list is
                        // moved to the elevated building option and the change is noted in
                        // fqMessages.
                        infoBox.Update(browser.SafehWnd(), $"Setting Foundation to acceptable value", LogFileName);
                        if (browser.SelectListByIdSetBySelection("FoundationView_FoundationViewType", "Elevated Building (excluding above grade crawlspace)", new[] { "Highlight", "NoRegEx"
                                                                                                    , "Change", "FireJQChg" }) == "NoPage") return "NoPage";
                        // Each note ends with CR LF, so several notes collect on separate lines.
                        fqMessages += "Foundation set to Elevated Building based on message on site. Elevated Means set to Piers, Posts or Piles.\r\n";
                        // This overwrites the stories value, which later drives the building type
                        // selection.
                        stories = "Two Floors";
                        infoBox.Update(browser.SafehWnd(), $"Setting Building Elevated by means of", LogFileName);
                        if (browser.SelectListByIdSetBySelection("FoundationView_ElevBldgElevationMeans", "Piers, Posts or Piles", new[] { "Highlight", "NoRegEx"
                                                                                                                , "Change", "FireJQChg" }) == "NoPage") return "NoPage";
                        // Have to set twice!
                        infoBox.Update(browser.SafehWnd(), $"Setting Building Elevated by means of", LogFileName);
                        // The site needs this selection made twice before it holds.
                        if (browser.SelectListByIdSetBySelection("FoundationView_ElevBldgElevationMeans", "Piers, Posts or Piles", new[] { "Highlight", "NoRegEx"
                                                                                                                , "Change", "FireJQChg" }) == "NoPage") return "NoPage";
                    }
                }
                
                // foundation itself is not changed by the override above, so whether this block
                // runs depends only on the stored foundation text.
                if (foundation.Contains("Elevated"))
                {
                    // Make sure upcoming value didn't change in Foundation Message
                    string selectedFoundation = browser.SelectListByIdGetSelectionValue("FoundationType");
                    // Only the two enclosure options lead to the area entry. The area rule is the
                    // same stories test used for crawlspaces.
                    if (selectedFoundation.Contains("Elevated with enclosure on posts, piles or piers") ||
                        selectedFoundation.Contains("Elevated with enclosure not posts, piles or piers (solid foundation walls)"))
                    {
                        if (browser.TextBoxByIdIsVisible("FoundationView_EnclosureSize"))
                        {
                            int howManyStories = 1;
                            if (!string.IsNullOrWhiteSpace(ho.Stories)) int.TryParse(ho.Stories, out howManyStories);
                            if (howManyStories == 1)
                            {
                                infoBox.Update(browser.SafehWnd(), $"Entering enclosed area sq. feet", LogFileName);
                                if (browser.TextBoxByIdSetValue("FoundationView_EnclosureSize", ho.SquareFeet, new[] { "Highlight" }) == "NoPage") return "NoPage";
                            }
                            else
                            {
                                PromptUserEntryText("Please enter the size of the enclosed area in sq. feet.", new[] { "Integer" });
                                infoBox.Update(browser.SafehWnd(), $"Entering enclosed area sq. feet", LogFileName);
                                if (browser.TextBoxByIdSetValue("FoundationView_EnclosureSize", textEntry, new[] { "Highlight" }) == "NoPage") return "NoPage";
                            }
                        }
                    }
                }

                // Is building on water?
                if (browser.SelectListByIdIsVisible("BuildingCharacteristics_BldgOverWaterType"))
                {
                    // The over-water choices are read from the page list and chosen by the user;
                    // nothing stored is consulted.
                    List<string> overWaterTypes = browser.SelectListByIdGetAllSelections2("BuildingCharacteristics_BldgOverWaterType");
                    string overWaterResponse = PromptUserEntrySelect("Select if the building is located over water", overWaterTypes);

                    infoBox.Update(browser.SafehWnd(), $"Selecting if building is over water", LogFileName);
                    if (browser.SelectListByIdSetBySelection("BuildingCharacteristics_BldgOverWaterType", overWaterResponse, new[] { "Highlight" }) == "NoPage") return "NoPage";
                }

                // Set Occupancy Construction
                infoBox.Update(browser.SafehWnd(), $"Setting Building Construction Type", LogFileName);
                // constructionType is selected with UseRegEx and FireJQChg and has no visibility
                // check, so this step always runs.
                if (browser.SelectListByIdSetBySelection("BuildingCharacteristics_ConstructionType", constructionType, new[] { "UseRegEx"
                                                                                            , "Highlight", "Change", "FireJQChg" }) == "NoPage") return "NoPage";

                // Set Square feet
                if (!string.IsNullOrWhiteSpace(ho.SquareFeet))
                {
                    // Square feet is skipped when blank. Otherwise it is typed with FireJQChg so
                    // the site's change handler runs.
                    infoBox.Update(browser.SafehWnd(), $"Setting Square Feet", LogFileName);
                    if (browser.TextBoxByIdSetValue("BuildingCharacteristics_BuildingArea", ho.SquareFeet, new[] { "UseRegEx", "Highlight"
                                                                                            , "Change", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                }

                // Set Number of Floors
                infoBox.Update(browser.SafehWnd(), $"Setting Floors", LogFileName);
                // The number of floors is always set, even when the value is empty.
                if (browser.TextBoxByIdSetValue("BuildingCharacteristics_TotalBuildingNumberOfFloors", floors, new[] { "UseRegEx", "Highlight"
                                                                                            , "Change", "FireJQChg" }) == "NoPage")
                    return "NoPage";

                // Set Number of Elevators
                if (browser.TextBoxByIdIsVisible("BuildingCharacteristics_NumberOfElevators"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Number of Elevators", LogFileName);
                    // The number of elevators is always entered as zero.
                    if (browser.TextBoxByIdSetValue("BuildingCharacteristics_NumberOfElevators", "0", new[] { "UseRegEx", "Highlight"
                                                                                            , "Change", "FireJQChg" }) == "NoPage")
                        return "NoPage";
                }

                // Detached Structures
                if (browser.TextBoxByIdExists("BuildingCharacteristics_NumberOfDetachedStructures"))
                {
                    // This test checks whether the box exists, not whether it is visible, so a
                    // hidden detached structures box is still written.
                    infoBox.Update(browser.SafehWnd(), $"Setting Detached Structures", LogFileName);
                    if (browser.TextBoxByIdSetValue("BuildingCharacteristics_NumberOfDetachedStructures", detachedStructures, new[] { "UseRegEx", "Highlight"
                                                                                            , "Change", "FireJQChg" }) == "NoPage") return "NoPage";
                }

                // Set Flood vents (if NA do nothing)
                if (browser.RadioButtonByIdIsVisible("VentingView_FoundationHasValidOpenings_No"))
                {
                    // The valid-openings question is asked whenever its No radio is visible, with
                    // no stored default.
                    PromptUserEntryRadio("Does the crawlspace/enclosure have valid flood openings?", "VentingView_FoundationHasValidOpenings");
                    infoBox.Update(browser.SafehWnd(), $"Setting valid flood openings", LogFileName);
                    if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                if (browser.TextBoxByIdIsVisible("VentingView_FoundationNumberOfOpenings"))
                {
                    // The count and area prompts depend only on their boxes being visible, not on
                    // the answer given to valid openings.
                    PromptUserEntryText("Number of Openings", new[] { "Integer" });
                    infoBox.Update(browser.SafehWnd(), $"Entering Number of Openings", LogFileName);
                    if (browser.TextBoxByIdSetValue("VentingView_FoundationNumberOfOpenings", textEntry, new[] { "Highlight" }) == "NoPage") return "NoPage";
                }

                if (browser.TextBoxByIdIsVisible("VentingView_FoundationTotalSquareInches"))
                {
                    PromptUserEntryText("Total Square Inches of Open Area", new[] { "Integer" });
                    infoBox.Update(browser.SafehWnd(), $"Entering total square inches of open area", LogFileName);
                    if (browser.TextBoxByIdSetValue("VentingView_FoundationTotalSquareInches", textEntry, new[] { "Highlight" }) == "NoPage") return "NoPage";
                }

                if (browser.RadioButtonByIdIsVisible("VentingView_FoundationHasCertifiedOpenings_No"))
                {
                    PromptUserEntryRadio("Were certified engineered openings used?", "VentingView_FoundationHasCertifiedOpenings");
                    infoBox.Update(browser.SafehWnd(), $"Setting certified engineered openings", LogFileName);
                    if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // Personal Property contents
                if (browser.RadioButtonByIdIsVisible("BuildingContents_IsPersonalPropertyHouseHoldContents_Yes"))
                {
                    // This household contents step appears twice in the method, here and after the
                    // building type. Each time, Yes is clicked and a PRP check follows when the
                    // Yes radio is visible.
                    infoBox.Update(browser.SafehWnd(), $"Clicked Personal Property House-hold contents", LogFileName);
                    if (browser.RadioButtonByIdClick("BuildingContents_IsPersonalPropertyHouseHoldContents_Yes", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";

                    CF.WaitUsingTicks(1);
                    CheckForPRPMessage();
                }

                // Building Contains Appliance indicator
                controlID = string.Empty;
                if (browser.RadioButtonByIdIsVisible("Machinery_BuildingContainsApplianceIndicator_Yes"))
                {
                    // areAppliancesInHouse supplies the suffix with no blank check, so a blank
                    // value gives the bare prefix as the click id.
                    controlID = "Machinery_BuildingContainsApplianceIndicator_" + areAppliancesInHouse;
                    
                    infoBox.Update(browser.SafehWnd(), $"Clicked Does the building contain appliances", LogFileName);
                    if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // Are appliances above first floor
                controlID = string.Empty;
                if (browser.RadioButtonByIdIsVisible("Machinery_AppliancesElevatedAboveFirstFloor_Yes"))
                {
                    // The appliance Yes answer is only used when there is more than one story;
                    // with one story, or text that is not a number, No is always clicked.
                    double numStories = CF.ConvertStringToDouble(floors);
                    if (!string.IsNullOrWhiteSpace(areAppliancesAboveFirstFloor))
                    {
                        // Worked cases: floors "2" with a stored Yes clicks Yes. Floors "1" with
                        // Yes still clicks No. Any stored value other than exactly "Yes" clicks
                        // No.
                        if (areAppliancesAboveFirstFloor == "Yes" && numStories > 1)
                        {
                            // The status text reports stories, the building type string, while the
                            // test above uses numStories taken from floors.
                            infoBox.Update(browser.SafehWnd(), $"House has a storyCount of {stories} and Clicked Yes for Are all appliances elevated above the first floor?", LogFileName);
                            controlID = "Machinery_AppliancesElevatedAboveFirstFloor_" + areAppliancesAboveFirstFloor;
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), $"House has a storyCount of {stories} and Clicked No for Are all appliances elevated above the first floor?", LogFileName);
                            controlID = "Machinery_AppliancesElevatedAboveFirstFloor_No";
                        }
                        
                        infoBox.Update(browser.SafehWnd(), $"Clicked Are all appliances elevated above the first floor?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                    else
                    {
                        // With no stored answer the user decides, and the one-story rule above is
                        // not applied to the choice.
                        PromptUserEntryRadio("Are all appliances elevated above the first floor?", "Machinery_AppliancesElevatedAboveFirstFloor");

                        infoBox.Update(browser.SafehWnd(), $"Clicked Are all appliances elevated above the first floor?", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                }
                
                // Building Contains Machinery
                controlID = string.Empty;
                if (browser.RadioButtonByIdIsVisible("Machinery_BuildingContainsMachineryIndicator_No"))
                {
                    if (!string.IsNullOrWhiteSpace(buildingContainsMachinery))
                    {
                        // The machinery answer is clicked only when a stored suffix exists. With
                        // no stored value the question is left unanswered, and no prompt is shown.
                        controlID = "Machinery_BuildingContainsMachineryIndicator_" + buildingContainsMachinery;

                        infoBox.Update(browser.SafehWnd(), $"Clicked Does the building contain machinery and equipment servicing the building", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                }

                // Is machinery elevated
                controlID = string.Empty;
                if (browser.RadioButtonByIdIsVisible("Machinery_MachineryElevatedAboveFirstFloor_No"))
                {
                    if (!string.IsNullOrWhiteSpace(machineryAboveTheFirstFloor))
                    {
                        // As with machinery presence, a blank stored value leaves this question
                        // untouched.
                        controlID = "Machinery_MachineryElevatedAboveFirstFloor_" + machineryAboveTheFirstFloor;
                        infoBox.Update(browser.SafehWnd(), $"Clicked Is all machinery and equipment servicing the building, located inside or outside the building, elevated above the first floor",
                            LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                }

                // Elevation Certificate
                if (browser.RadioButtonByIdIsVisible("ElevationInformation_HasElCert_No"))
                {
                    // The certificate answer follows the stored flag rather than prompting the
                    // user.
                    string hasElevationCtrlId = flood.HaveFloodElevationCert ? "ElevationInformation_HasElCert_Yes" : "ElevationInformation_HasElCert_No";
                    infoBox.Update(browser.SafehWnd(), $"Setting valid elevation certificate", LogFileName);
                    if (browser.RadioButtonByIdClick(hasElevationCtrlId, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // This tests the Yes radio's checked state after the click above, so the date is
                // entered only when Yes is actually selected.
                if (browser.RadioButtonByIdChecked("ElevationInformation_HasElCert_Yes") && browser.TextBoxByIdIsVisible("ElevationInformation_ElCertSignDate"))
                {
                    if (flood.HaveFloodElevationCert)
                    {
                        string certifiedDate = flood.ElevationCertDate;
                        // With no stored date, today's date is used only when dateEntry is also
                        // empty. Otherwise the certificate date is left empty.
                        if (string.IsNullOrWhiteSpace(certifiedDate))
                        {
                            if (string.IsNullOrWhiteSpace(dateEntry))
                                certifiedDate = DateTime.Now.ToShortDateString();
                        }
                        
                        infoBox.Update(browser.SafehWnd(), $"Setting Certificate Signature Date", LogFileName);
                        if (browser.TextBoxByIdSetValue("ElevationInformation_ElCertSignDate", certifiedDate, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                }

                if (browser.RadioButtonByIdIsVisible("ElevationInformation_ElCertSectionType_C"))
                {
                    // Section C or E is asked for in a dialog placed at the user's working
                    // coordinates, with Section C preselected, so closing the dialog without a
                    // change picks C.
                    var certificationSectionType = new List<string>() { "Section C", "Section E" };
                    string elevationType = "";
                    infoBox.Update(browser.SafehWnd(), "Please select Certification Section Type", LogFileName, true);
                    // xCoordinate and yCoordinate are passed to the dialog constructor on the next
                    // line.
                    SetCoordinates();
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please select Certification Section Type";
                    CB.cboComboBox.DataSource = certificationSectionType;
                    CB.cboComboBox.SelectedItem = "Section C";
                    CB.lblEntry.Text = "";
                    CB.TopMost = true;
                    // ShowDialog blocks this method until the dialog closes, so the test below
                    // reads the final selection.
                    CB.ShowDialog();
                    // Any text other than exactly Section C maps to section E, so the radio choice
                    // has only two outcomes.
                    if (CB.cboComboBox.Text == "Section C") elevationType = "ElevationInformation_ElCertSectionType_C";
                    else elevationType = "ElevationInformation_ElCertSectionType_E";

                    infoBox.Update(browser.SafehWnd(), $"Checking {CB.cboComboBox.Text}", LogFileName);
                    if (browser.RadioButtonByIdClick(elevationType, new[] { "Highlight" }) == "NoPage")
                    {
                        // The dialog reference is cleared on every exit path.
                        CB = null;
                        return "NoPage";
                    }

                    CB = null;
                }

                if (browser.SelectListByIdIsVisible("ElevationInformation_DiagramNumberId"))
                {
                    // The diagram number list is filled by the site, and the user's choice is
                    // selected by its text.
                    List<string> diagramNumbers = browser.SelectListByIdGetAllSelections2("ElevationInformation_DiagramNumberId");
                    string diagramNumberResponse = PromptUserEntrySelect("Please select the diagram", diagramNumbers);
                    
                    infoBox.Update(browser.SafehWnd(), $"Selecting diagram", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ElevationInformation_DiagramNumberId", diagramNumberResponse, new[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }

                if (browser.TextBoxByIdIsVisible("ElevationInformation_TopOfBottomFloor"))
                {
                    // Which of these elevation steps run depends on which boxes the site shows
                    // after the section choice. Each prompts only when its box is visible.
                    PromptUserEntryText("Please enter Top of Bottom Floor (C2a)", new[] { "Integer" });
                    infoBox.Update(browser.SafehWnd(), $"Entering Top of Bottom Floor", LogFileName);
                    if (browser.TextBoxByIdSetValue("ElevationInformation_TopOfBottomFloor", textEntry, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                if (browser.TextBoxByIdIsVisible("ElevationInformation_TopOfNextHigherFloor"))
                {
                    PromptUserEntryText("Please enter Top of Next Higher Floor (C2b)", new[] { "Integer" });
                    infoBox.Update(browser.SafehWnd(), $"Entering Top of Next Higher Floor", LogFileName);
                    if (browser.TextBoxByIdSetValue("ElevationInformation_TopOfNextHigherFloor", textEntry, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                if (browser.TextBoxByIdIsVisible("ElevationInformation_LowestAdjacentGrade"))
                {
                    PromptUserEntryText("Please enter Lowest adjacent (finished) grade next to building (C2f)", new[] { "Integer" });
                    infoBox.Update(browser.SafehWnd(), $"Entering LAG", LogFileName);
                    if (browser.TextBoxByIdSetValue("ElevationInformation_LowestAdjacentGrade", textEntry, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                if (browser.TextBoxByIdIsVisible("ElevationInformation_ElCertSectionE_TopOfBottomFloorLAG"))
                {
                    // The section E entries carry the Optional option, unlike the section C ones,
                    // and each is followed by a Yes or No prompt about the grade.
                    PromptUserEntryText("Please enter Top of Bottom Floor (E1b)", new[] { "Integer", "Optional" });
                    infoBox.Update(browser.SafehWnd(), $"Entering Top of Bottom Floor", LogFileName);
                    if (browser.TextBoxByIdSetValue("ElevationInformation_ElCertSectionE_TopOfBottomFloorLAG", textEntry, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    
                    PromptUserEntryRadio("Is this above the LAG?", "ElevationInformation_ElCertSectionE_IsTopOfBottomFloorAboveLAG");
                    infoBox.Update(browser.SafehWnd(), $"Checking LAG option", LogFileName);
                    if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight" }) == "NoPage") return "NoPage";
                }

                if (browser.TextBoxByIdIsVisible("ElevationInformation_ElCertSectionE_UITopOfNextHigherFloor"))
                {
                    PromptUserEntryText("Please enter the next higher floor of the building (E2)", new[] { "Integer", "Optional" });
                    infoBox.Update(browser.SafehWnd(), $"Entering next higher floor", LogFileName);
                    if (browser.TextBoxByIdSetValue("ElevationInformation_ElCertSectionE_UITopOfNextHigherFloor", textEntry, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    
                    PromptUserEntryRadio("Is this above the HAG?", "ElevationInformation_ElCertSectionE_IsTopOfTheNextHigherFloorAboveHAG");
                    infoBox.Update(browser.SafehWnd(), $"Checking HAG option", LogFileName);
                    if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight" }) == "NoPage") return "NoPage";
                }

                // Is Building located inside a CBRS or OPA
                if (flood.CBRAZone && browser.RadioButtonByIdIsVisible("BuildingInformation_IsCBRA_Yes"))
                {
                    // A CBRA Yes is clicked from the stored flag. The default-to-No step below
                    // then finds Yes checked and skips.
                    infoBox.Update(browser.SafehWnd(), $"Clicked CBRA Zone", LogFileName);
                    if (browser.RadioButtonByIdClick("BuildingInformation_IsCBRA_Yes", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // The CBRA, SRL, other-buildings, federal-land and attachments questions default
                // to No, and walled-and-roofed defaults to Yes, but only when neither answer is
                // already checked.
                if (!browser.RadioButtonByIdChecked("BuildingInformation_IsCBRA_Yes") && !browser.RadioButtonByIdChecked("BuildingInformation_IsCBRA_No") && browser.RadioButtonByIdIsVisible("BuildingInformation_IsCBRA_No"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked CBRA Zone", LogFileName);
                    if (browser.RadioButtonByIdClick("BuildingInformation_IsCBRA_No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // Is Building a SRL property
                if (!browser.RadioButtonByIdChecked("BuildingInformation_SRLProperty_Yes") && !browser.RadioButtonByIdChecked("BuildingInformation_SRLProperty_No"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked Severe Repetitive Loss", LogFileName);
                    if (browser.RadioButtonByIdClick("BuildingInformation_SRLProperty_No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // Does the insured have other buildings insured with NFIP
                if (!browser.RadioButtonByIdChecked("BuildingInformation_HasOtherBuildings_Yes") && !browser.RadioButtonByIdChecked("BuildingInformation_HasOtherBuildings_No"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked Other Buildings", LogFileName);
                    if (browser.RadioButtonByIdClick("BuildingInformation_HasOtherBuildings_No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // Is building located on federal land
                if (!browser.RadioButtonByIdChecked("BuildingInformation_IsOnFederalLeasedLand_Yes") && !browser.RadioButtonByIdChecked("BuildingInformation_IsOnFederalLeasedLand_No"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked On Federal Land", LogFileName);
                    if (browser.RadioButtonByIdClick("BuildingInformation_IsOnFederalLeasedLand_No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // Does building have attachments other than garage or entry to the building?
                if (!browser.RadioButtonByIdChecked("BuildingInformation_HasAttachments_Yes") && !browser.RadioButtonByIdChecked("BuildingInformation_HasAttachments_No"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked Attachments other than Garage", LogFileName);
                    if (browser.RadioButtonByIdClick("BuildingInformation_HasAttachments_No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // Is under Construction
                if (ho.UnderConstruction)
                {
                    // A stored under-construction flag clicks Yes with no visibility check. The
                    // default step below runs only while Yes is unchecked.
                    infoBox.Update(browser.SafehWnd(), $"Clicked Under Construction", LogFileName);
                    if (browser.RadioButtonByIdClick("BuildingInformation_IsInCourseOfConstruction_Yes", new[] {"Highlight", "NoRegEx"}) == "NoPage") return "NoPage";
                }

                // The Yes id is tested twice here and the No id is never checked.
                if (!browser.RadioButtonByIdChecked("BuildingInformation_IsInCourseOfConstruction_Yes") && !browser.RadioButtonByIdChecked("BuildingInformation_IsInCourseOfConstruction_Yes") && browser.RadioButtonByIdIsVisible("BuildingInformation_IsInCourseOfConstruction_No"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked Under Construction", LogFileName);
                    if (browser.RadioButtonByIdClick("BuildingInformation_IsInCourseOfConstruction_No", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // Is building walled and roofed
                if (!browser.RadioButtonByIdChecked("BuildingInformation_IsWalledAndRoofed_Yes") && !browser.RadioButtonByIdChecked("BuildingInformation_IsWalledAndRoofed_No"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked has Walls and Roof", LogFileName);
                    if (browser.RadioButtonByIdClick("BuildingInformation_IsWalledAndRoofed_Yes", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }

                // Replacement cost
                if (replacementCost != "0" && browser.TextBoxByIdIsVisible("BuildingInformation_ReplacementCost"))
                {
                    // Only the exact text "0" is skipped. Any other value, including an empty one,
                    // is typed when the box is visible.
                    infoBox.Update(browser.SafehWnd(), $"Setting Replacement Cost of Building", LogFileName);
                    if (browser.TextBoxByIdSetValue("BuildingInformation_ReplacementCost", replacementCost, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return "NoPage";
                }

                CF.WaitUsingTicks(1);

                // Garage
                if (browser.SelectListByIdIsVisible("Garage_GarageType"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Garage", LogFileName);
                    // garage is selected by text with FireJQChg, so the garage questions below can
                    // appear.
                    if (browser.SelectListByIdSetBySelection("Garage_GarageType", garage, new[] { "Highlight", "NoRegEx", "Change", "FireJQChg" }) == "NoPage") return "NoPage";
                }

                // Are there more then 20 linear feet of finished wall, paneling, etc
                if (garage != "No Garage/Addition/Extension")
                {
                    // The garage detail questions are skipped only for the exact no-garage text.
                    // Any other garage value, including an empty one, reaches the visibility
                    // checks.
                    if (browser.RadioButtonByIdIsVisible("Garage_HasMoreThen20LinearFeetFinished_No"))
                    {
                        PromptUserEntryRadio("Does the garage have more than 20 linear feet of finished wall, paneling, etc?", "Garage_HasMoreThen20LinearFeetFinished");
                        infoBox.Update(browser.SafehWnd(), $"Clicked Garage Linear Feet", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }

                    // Is garage used for another purpose other than building access, parking of vehicles, or storage?
                    if (browser.RadioButtonByIdIsVisible("Garage_HasOtherUses_No"))
                    {
                        PromptUserEntryRadio("Is the garage used for any purpose other than building access, parking of vehicles, or storage?", "Garage_HasOtherUses");
                        infoBox.Update(browser.SafehWnd(), $"Clicked Garage Other Purpose", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                }

                // Enter Garage SqFt
                if (browser.TextBoxByIdIsVisible("Garage_GarageArea") && !string.IsNullOrWhiteSpace(garageSqft))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Garage Square Feet", LogFileName);
                    // Only the digits of the garage size are entered, so "400 sq ft" becomes
                    // "400".
                    if (browser.TextBoxByIdSetValue("Garage_GarageArea", CF.GetNumbersOnly(garageSqft), new[] { "Highlight", "NoRegEx", "PressTab" }) == "NoPage")
                        return "NoPage";
                }

                // Check for PRP Message
                CheckForPRPMessage();

                // Occupancy Stories
                if (browser.SelectListByIdIsVisible("BuildingContents_BuildingType"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Setting Building Type / Stories", LogFileName);
                    // The stories value picks the building type, including the override made when
                    // the crawlspace rating was rejected.
                    if (browser.SelectListByIdSetBySelection("BuildingContents_BuildingType", stories, new[] { "Highlight", "NoRegEx", "NoWait", "NoWait" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }

                // Personal Property contents
                if (browser.RadioButtonByIdIsVisible("BuildingContents_IsPersonalPropertyHouseHoldContents_Yes"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Clicked Personal Property House-hold contents", LogFileName);
                    if (browser.RadioButtonByIdClick("BuildingContents_IsPersonalPropertyHouseHoldContents_Yes", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";

                    CF.WaitUsingTicks(1);
                    CheckForPRPMessage();
                }

                // Private Flood
                controlID = string.Empty;
                if (browser.RadioButtonByIdIsVisible("WantsPrivateFlood_No"))
                {
                    // Stored answers bypass the prompt. The prompt is used only when no private
                    // flood answer is stored.
                    if (!string.IsNullOrWhiteSpace(doYouWantPrivateFloodQuote))
                    {
                        // Any stored answer other than exactly "No" is treated as Yes.
                        if (doYouWantPrivateFloodQuote == "No")
                        {
                            controlID = "WantsPrivateFlood_No";
                        }
                        else
                            controlID = "WantsPrivateFlood_Yes";

                        infoBox.Update(browser.SafehWnd(), $"Clicked Do you want a private flood quote", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                    else
                    {
                        // Both paths end with a click of controlID, set either from the stored
                        // answer or by the prompt.
                        PromptUserEntryRadio("Do you want a private flood quote?", "WantsPrivateFlood");
                        infoBox.Update(browser.SafehWnd(), $"Clicked Do you want a private flood quote", LogFileName);
                        if (browser.RadioButtonByIdClick(controlID, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    }
                }
            }

            // From here on the code runs on every call, including revisits where data entry was
            // skipped.
            CheckForErrors();

            // The prompt tells the user which part still needs manual entry: the billing/mortgage
            // details when bill-to is Other or the policy type is MPPP, otherwise the garage when
            // an attached garage is shown.
            if (billTo == "Other" || policyTypeText.Contains("MPPP"))
                infoBox.Update(browser.SafehWnd(), $"Enter Billing/Mortgage Address and information, Verify Entries and Click Continue", LogFileName, true);
            else if (garage.Contains("Attach") && browser.SelectListByIdIsVisible("Garage_GarageType"))
                infoBox.Update(browser.SafehWnd(), $"Enter Garage, Verify Entries and Click Continue", LogFileName, true);
            else
                infoBox.Update(browser.SafehWnd(), $"Verify Entries and Click Continue", LogFileName, true);

            // When the site flags the prior coverage section, both prior owner fields are cleared
            // and the quote is rerated. Clearing the company box goes through Selenium, so it only
            // happens on Chrome.
            if (browser.ElementByIdExists("ValErrorMenu.PriorNFIPCoverageInformationUserControl"))
            {
                // A NoPage from clearing or rating returns Closed Unexpectedly rather than NoPage.
                infoBox.Update(browser.SafehWnd(), $"Clearing Policy Number TextBox", LogFileName);
                if (browser.TextBoxByIdSetValue("PriorNFIPCoverageInformation_PriorOwnerPolicyNumber", "") == "NoPage") return "Closed Unexpectedly";

                if (browser is Automation.AutomateChrome aWindow)
                {
                    infoBox.Update(browser.SafehWnd(), $"Clearing Owner Name for Prior Policy TextBox", LogFileName);
                    aWindow._driver.FindElement(By.Id("PriorNFIPCoverageInformation_PriorOwnerWYOCompany")).Clear();
                }
                
                // RateButton is clicked on every browser once the policy number is cleared; only
                // the company box clearing depends on Chrome.
                if (browser.ButtonByIdClick("RateButton") == "NoPage") return "Closed Unexpectedly";
            }

            while (browser.SelectListByIdExists("EffectiveDateLogic_PolicyEffectiveDateType") && !PremiumWaitSpanExists() && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // Page Loading is shown once the loop ends: when the effective date type list is gone,
            // the premium wait span appears, or the user moves on or cancels.
            infoBox.Update(browser.SafehWnd(), $"Page Loading...", LogFileName);

            // The empty string is returned on every path that reaches here, whatever ended the
            // wait.
            return "";
        }
    }
}
