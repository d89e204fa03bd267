/*
 * Drives the premium, package, named insured and vehicle pages of the carrier's quoting site
 * through the shared browser wrapper, finding and setting page elements by id and reporting each
 * step through infoBox. The named insured and vehicle methods fill fields only on their first
 * call, guarded by NamedInsuredVisited and VehiclePageVisited. After filling, each method either
 * moves on to the next page itself when handsFree is set or prompts the user to do it. It then
 * polls until an element it watches leaves the page, or until QRGlobals.CancelQuoting is set.
 * Where a browser call's result is checked, "NoPage" ends the method early, mostly with "Closed
 * Unexpectedly"; otherwise the methods return an empty string. PremiumPage stores the premium in
 * wo and the AQ record, and PackagePage passes the home quote to a separate home site object.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using OpenQA.Selenium;
using Image = System.Drawing.Image;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Progressive website automation
    /// </summary>
    public sealed partial class Site_Progressive_Auto : CyviRix.Automation.WebSiteAutoCarrier, System.IDisposable
    {
        #region Methods...

        /// <summary>
        /// Reads the premium and saves a quote only when the normalized amount is not "0" and
        /// differs from wo, the premium saved last. It then stays on the page while the term select
        /// list exists and neither QRGlobals.NextSite nor QRGlobals.CancelQuoting is set. It
        /// returns as soon as a different nonzero premium is shown.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            // addDesc is set on every visit, whether or not a quote ends up being saved below.
            addDesc = "Premium may change once reports are run.";
            string quoteAmount = "";
            try
            {
                quoteAmount = GetQuoteAmount();
            }
            catch (Exception ex)
            { Logging.writeLog("Error finding Premium. " + ex.Message, LogFileName); }

            // An asterisk, "0" or blank reading counts as no premium yet. In that case the
            // recalculate image is clicked if shown, the amount is read once more after a wait of
            // 2, and ErrorPage runs if the error div is present. There is no further retry, so a
            // second blank reading goes on to normalization as it is.
            if (quoteAmount == "*" || quoteAmount == "0" || string.IsNullOrWhiteSpace(quoteAmount))
            {
                if (browser.ImageByIdExists("ctl00_ContentPlaceHolder1_RecalcEnabledButton", new string[] { }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Recalculate Button", LogFileName);
                    browser.ImageByIdClick("ctl00_ContentPlaceHolder1_RecalcEnabledButton", new string[] { });
                }
                CF.WaitUsingTicks(2);
                try
                {
                    quoteAmount = GetQuoteAmount();
                }
                catch (Exception ex)
                { Logging.writeLog("Error finding Premium. " + ex.Message, LogFileName); }
                if (browser.DivByIdExists("ctl00_ContentPlaceHolder1_upErrors", new string[] { }))
                    ErrorPage();
            }

            // Normalization happens after the retry, so wo and the readings in the wait loop below
            // are always compared in the same normalized form.
            quoteAmount = CF.GetNumbersAndDecimalOnly(quoteAmount);

            // The term is the pol_term_cnt selection with only its digits kept; it is stored on AQ
            // next to the premium.
            string polTerm = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("pol_term_cnt", new string[] { }));
            
            // wo holds the premium of the last saved quote, so returning to this page with an
            // unchanged amount saves nothing. For example, if wo is "812.40" and the page still
            // shows that amount after normalization, this block is skipped and only the wait loop
            // runs.
            if (quoteAmount != "0" && quoteAmount != wo)
            {
                wo = quoteAmount;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                // The AQ record has its PolicyId cleared and its Term and PremiumText overwritten
                // before each CreateQuote call.
                AQ.PolicyId = "";
                AQ.Term = polTerm;
                AQ.PremiumText = wo;
                // Hands-free mode saves the quote, clicks the SaveLink link and closes the browser
                // itself. Otherwise CreateQuote runs between two user prompts, and closing the
                // site is left to the user.
                if (handsFree)
                {
                    CreateQuote();
                    browser.LinkByTextClick("SaveLink", new string[] { });
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);

                    CreateQuote();

                    infoBox.Update(browser.SafehWnd(), string.Format("Click Save and Exit to Close {0} site to continue with next quote", CarrierName), LogFileName, true);
                }
            }

            // Polls once per wait of 1 while the term list is on the page. A nonzero normalized
            // premium that differs from wo breaks the loop, so the method returns with the new
            // amount not yet saved.
            while (browser.SelectListByIdExists("pol_term_cnt", new string[] { }) &&
                      !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string tempPremTest = GetQuoteAmount();
                tempPremTest = CF.GetNumbersAndDecimalOnly(tempPremTest);
                if (tempPremTest != wo && tempPremTest != "0")
                {
                    break;
                }
            }
            return "";
        }

        /// <summary>
        /// Works only when browser is an AutomateChrome: it queries the underlying Selenium driver
        /// for p elements with id tot_pol_prem and returns the text of the first match. Any other
        /// browser type, no match, or an exception (which is logged) gives an empty string.
        /// PremiumPage treats that empty string as a missing premium.
        /// </summary>
        private string GetQuoteAmount()
        {
            try
            {
                AutomateChrome brows = browser as AutomateChrome;
                if (brows != null)
                {
                    // FindElements returns an empty collection instead of throwing when nothing
                    // matches, so a missing premium element falls through to the empty result.
                    ReadOnlyCollection<IWebElement> find = brows._driver.FindElements(By.XPath(@"//p[@id=""tot_pol_prem""]"));
                    if (find.Count > 0)
                        return find[0].Text;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error finding Premium. " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Clicks the homeowner quoting button, then picks the quote type from GetResidenceType
        /// using the auto policy's residence type and the home structure type. It answers the
        /// disclosure question "Yes" and waits for the user to continue before running the home
        /// site automation.
        /// </summary>
        private string PackagePage()
        {
            infoBox.Update(browser.SafehWnd(), "Package Page", LogFileName);

            infoBox.Update(browser.SafehWnd(), "Clicked Begin Homeowners Quote", LogFileName, true);
            if (browser.ImageByIdClick("HomeownerQuotingButton", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            CF.WaitUsingTicks(1);
            // homeQuoteType is a field, so the chosen type is kept on the instance and not only
            // used for this selection.
            homeQuoteType = GetResidenceType(autoPolicy.ResidenceType, this.ho.StructureType);
            infoBox.Update(browser.SafehWnd(), "Setting Type of Quote", LogFileName);
            if (browser.SelectListByIdSetBySelection("DwellingInfo~HomeownerPortal.0.hp_quote_typ", homeQuoteType, new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

            infoBox.Update(browser.SafehWnd(), "Setting OK to Continue", LogFileName);
            if (browser.SelectListByIdSetBySelection("DwellingInfo~HomeownerPortal.0.hp_disclosure_qstn", "Yes", new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue to Start Home Quote", LogFileName, true);

            // Polls with waits of 0.1 until the quote type list leaves the page, which happens
            // only after the user continues. This loop has no cancel check.
            while (browser.SelectListByIdExists("DwellingInfo~HomeownerPortal.0.hp_quote_typ", new string[] { }))
                CF.WaitUsingTicks(.1);

            infoBox.Update(browser.SafehWnd(), "Starting Home Quote", LogFileName);
            quoteRush.txtQRStatus.Text = "Starting ASI";
            // The home site object is built from the same quoteRush, client, ho and browserType.
            // The using block disposes it as soon as StartQuote returns, and only then does the
            // status read Quote Complete.
            using (Site_AmericanStrategic_Home AskASI = new Site_AmericanStrategic_Home(quoteRush, client, this.ho, Site_AmericanStrategic_Home.Company.AmericanStrategic, false, null, true, false, this.browserType))
            {
                AskASI.StartQuote();
            }
            quoteRush.txtQRStatus.Text = "Quote Complete";

            infoBox.Update(browser.SafehWnd(), "Close Progressive to continue with Next Quote", LogFileName, true);
            // Waits until the homeowner quoting button is gone, with no cancel check. new
            // string[0] and new string[] { } are the same empty option list.
            while (browser.ImageByIdExists("HomeownerQuotingButton", new string[0]))
                CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// On later visits the fill block is skipped, and the method goes straight to the loader
        /// wait, the disclosure question and the final poll.
        /// </summary>
        private string NewNamedInsuredPage()
        {
            infoBox.Update(browser.SafehWnd(), "Named Insured Page", LogFileName);

            if (!NamedInsuredVisited)
            {
                // The flag is set before any field is touched. If the method returns "Closed
                // Unexpectedly" partway through, a later call still does not refill the page.
                NamedInsuredVisited = true;
                CheckForPopups();
                AutomateChrome brows = browser as AutomateChrome;
                if (brows != null)
                {
                    string idName = "NamedInsured_Embedded_Questions_List_QuoteOrigin";

                    // If the hidden quote origin field is not found, an exception is thrown so
                    // that the catch below logs it; filling then continues either way. When the
                    // field is found, the script writes its value and dispatches a bubbling,
                    // cancelable change event on it.
                    try
                    {
                        IWebElement quoteOrigin = brows.FindElementById(@"input", idName, new string[] { "NoRegEx" });
                        if (quoteOrigin != null)
                        {
                            string script = @"var el = document.getElementById('NamedInsured_Embedded_Questions_List_QuoteOrigin'); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.value = 'QRH'; el.dispatchEvent(e);";

                            browser.RunScript(script);
                        }
                        else throw new System.NullReferenceException("Hidden field with Id " + idName + " was not found.");
                    }
                    catch (Exception ex)
                    { Logging.writeLog("There was an issue populating the hidden field with Id " + idName + " - " + ex.Message, LogFileName); }

                    // The popup id is matched with UseRegEx, and the popup is clicked only when it
                    // is visible.
                    if (browser.ButtonByIdVisible("walkme-balloon", new string[] { "UseRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing Info Popup", LogFileName);
                        if (browser.ButtonByIdClick("walkme-balloon", new string[] { "UseRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_FirstName", nameFirst, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchInput", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";

                // Middle name and suffix are optional and are set only when they are not blank.
                if (!string.IsNullOrWhiteSpace(nameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_MiddleInitial", nameMiddle, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchInput" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_LastName", nameLast, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                // Last name, date of birth, city and ZIP are each read back after being set. If
                // the box is still blank, the value is written once more, followed by a wait of 1;
                // there is only this one retry.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("NamedInsured_Embedded_Questions_List_LastName", new string[] { })))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name again", LogFileName);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_LastName", nameLast, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }

                if (!string.IsNullOrWhiteSpace(nameSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                    if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_Suffix", nameSuffix, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_DateOfBirth", dateOfBirth, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("NamedInsured_Embedded_Questions_List_DateOfBirth", new string[] { })))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth again", LogFileName);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_DateOfBirth", dateOfBirth, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                // GetGender turns client.Gender into the option text that is selected below.
                string gender = GetGender(client.Gender);
                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_Gender", gender, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting e-mail Address", LogFileName);
                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_PrimaryEmailAddress", emailAddress, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange", "DispatchInput" }) == "NoPage") return "Closed Unexpectedly";

                // phoneTypesList is indexed in step with phoneNumbersList, so it must have at
                // least as many entries. Row 0 gets no add click. Each further row i is added by
                // clicking Add Phone Number, and its ids embed i; for example, the second number
                // goes to NamedInsured_PhoneNumbers_List_1_Embedded_Questions_List_PhoneNumber.
                // Any exception ends the loop silently, and filling resumes with the address.
                if (phoneNumbersList.Count > 0)
                {
                    try
                    {
                        for (int i = 0; i < phoneNumbersList.Count; i++)
                        {
                            if (i > 0)
                            {
                                browser.SpanByTextClick("Add Phone Number", new string[] { });
                                CF.WaitUsingTicks(1);
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Phone Type", LogFileName);
                            if (browser.SelectListByIdSetBySelection("NamedInsured_PhoneNumbers_List_" + i + "_Embedded_Questions_List_PhoneType", phoneTypesList[i], new string[] { "NoRegEx", "Highlight", "Change", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            CF.WaitUsingTicks(2); // Wait 2 seconds for creating dropdown options.
                            infoBox.Update(browser.SafehWnd(), "Setting Phone", LogFileName);
                            if (browser.TextBoxByIdSetValue("NamedInsured_PhoneNumbers_List_" + i + "_Embedded_Questions_List_PhoneNumber", phoneNumbersList[i], new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            // An input event is dispatched after the number is written. The value
                            // is read back with NoRegEx, and a blank box gets the number and the
                            // input event once more.
                            browser.ElementByIdDispatchInput("NamedInsured_PhoneNumbers_List_" + i + "_Embedded_Questions_List_PhoneNumber", new string[] { });
                            CF.WaitUsingTicks(1);
                            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("NamedInsured_PhoneNumbers_List_" + i + "_Embedded_Questions_List_PhoneNumber", new string[] { "NoRegEx" })))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Phone Again", LogFileName);
                                if (browser.TextBoxByIdSetValue("NamedInsured_PhoneNumbers_List_" + i + "_Embedded_Questions_List_PhoneNumber", phoneNumbersList[i], new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                                browser.ElementByIdDispatchInput("NamedInsured_PhoneNumbers_List_" + i + "_Embedded_Questions_List_PhoneNumber", new string[] { });
                            }
                        }
                    }
                    catch
                    {
                        ;
                    }
                }
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_MailingAddress", client.Address, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_ApartmentUnit", client.Address2, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_City", client.City, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("NamedInsured_Embedded_Questions_List_City", new string[] { })))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City again", LogFileName);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_City", client.City, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                // The state is chosen by option value using the upper-cased client.State. The
                // prior state below is instead chosen by option text after passing through
                // CF.GetStateFromAbrev.
                if (browser.SelectListByIdSetByValue("NamedInsured_Embedded_Questions_List_State", client.State.ToUpper(), new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_ZipCode", client.Zip, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("NamedInsured_Embedded_Questions_List_ZipCode", new string[] { })))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip again", LogFileName);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_ZipCode", client.Zip, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }

                // A non-empty time at the current address other than "2 months or less" answers the
                // recently moved question with "No". Otherwise it is answered with "Yes".
                if (!string.IsNullOrWhiteSpace(currentAddress) && currentAddress != "2 months or less")
                {
                    // The residence length is selected exactly as stored in currentAddress, and
                    // the moved question is answered "No".
                    infoBox.Update(browser.SafehWnd(), "Setting How Long at current Address", LogFileName);
                    if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_CurrentResidence", currentAddress, new string[] { "NoRegEx", "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Answer for if the Insured has moved in the last 2 months", LogFileName);
                    if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_RecentlyMoved", "No", new string[] { "NoRegEx", "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                }
                else
                {
                    // The && short-circuits, so the residence length is selected only for "2
                    // months or less". A blank currentAddress skips that selection but still
                    // answers the moved question "Yes".
                    if (currentAddress == "2 months or less" && browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_CurrentResidence", currentAddress, new string[] { "NoRegEx", "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting Answer for if the Insured has moved in the last 2 months", LogFileName);
                    if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_RecentlyMoved", "Yes", new string[] { "NoRegEx", "Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";

                    if (currentAddress == "2 months or less")
                    {
                        // The prior address is fetched from QRFrontDoor by client id, and a null
                        // result leaves the prior fields untouched. Exceptions while filling them
                        // are swallowed, but a "NoPage" result still returns from inside the try.
                        PreviousAddress pa = QRFrontDoor.QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
                        try
                        {
                            if (pa != null)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Prior Mailing Address", LogFileName);
                                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_PriorAddress", pa.Address, new string[] { "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                                infoBox.Update(browser.SafehWnd(), "Setting Prior City", LogFileName);
                                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_PriorCity", pa.City, new string[] { "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                                infoBox.Update(browser.SafehWnd(), "Setting Prior State", LogFileName);
                                if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_PriorState", CF.GetStateFromAbrev(pa.State), new string[] { "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                                infoBox.Update(browser.SafehWnd(), "Setting Prior ZIP Code", LogFileName);
                                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_PriorZipCode", pa.Zip, new string[] { "Highlight", "Blur", "DispatchChange" }) == "NoPage") return "Closed Unexpectedly";
                            }
                        }
                        catch { ; }
                    }
                }
            }
            // These steps run on every visit: a wait, WaitForLoader, a further wait, and then the
            // disclosure question is answered "Yes" only if it is on the page.
            CF.WaitUsingTicks(1);
            WaitForLoader();
            CF.WaitUsingTicks(2);
            if (browser.SelectListByIdExists("NamedInsured_Embedded_Questions_List_DisclosureProvided", new string[0]))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Disclosure Statement", LogFileName);
                if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_DisclosureProvided", "Yes", new string[] { "NoRegEx", "Highlight", "DispatchChange", "Blur" }) == "NoPage") return "Closed Unexpectedly";
            }

            // Hands-free mode clicks PRODUCTS itself; otherwise the user is asked to verify the
            // entries and click it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Products", LogFileName);

                if (browser.SpanByTextClick("PRODUCTS", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Named Insured Page Complete.  Verify Entries and Click Products", LogFileName, true);
            }

            // The method returns only once the first name box is gone or quoting is cancelled, and
            // CheckForError runs on each pass.
            while (browser.TextBoxByIdExists("NamedInsured_Embedded_Questions_List_FirstName", new string[] { }) && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// On its first visit, guarded by VehiclePageVisited, the method fills the policy effective
        /// date and each autosList vehicle, then AddMissingVehicleInfo runs. It then copies VINs
        /// from duplicate vehicle entries and answers the two safety feature questions. Every visit
        /// then moves on to household members and handles the rate revision notice and any modal
        /// dialog.
        /// </summary>
        private string NewVehiclePage()
        {
            infoBox.Update(browser.SafehWnd(), "Vehicle Page", LogFileName);
            if (!VehiclePageVisited)
            {
                VehiclePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Policy Effective Date", LogFileName);
                // The effective date is sent with Enter, Tab, and extra blur and composition
                // events, followed by a wait of 3 before any vehicle is added.
                if (browser.TextBoxByIdSetValue("ProductsAA_Embedded_Questions_List_PolicyEffectiveDate", policyEffectiveDate, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange", "DispatchBlur", "PressEnter", "PressTab" }) == "NoPage") return "Closed Unexpectedly";
                browser.ElementByIdDispatchComposition("ProductsAA_Embedded_Questions_List_PolicyEffectiveDate", new string[] { });
                CF.WaitUsingTicks(3);

                // Page vehicle index i lines up with autosList[i]. Vehicle 0 needs no add click;
                // each further vehicle is added with ADD A NEW VEHICLE before NewFillAutoInfo(i)
                // fills it. A cancel or next-site flag stops adding vehicles, but the rest of the
                // first-visit steps still run.
                for (int i = 0; i < autosList.Count; i++)
                {
                    if (i > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Add A New Vehicle", LogFileName);
                        if (browser.SpanByTextClick("ADD A NEW VEHICLE", new string[] { "Highlight", "Blur", "Change", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(2);//Wait for new Vehicle Year element to finish evaluating elements and settindDot
                    }

                    NewFillAutoInfo(i);

                    if (QRGlobals.CancelQuoting || QRGlobals.NextSite)
                    {
                        break;
                    }

                }

                AddMissingVehicleInfo();

                // For each vehicle whose VIN box is still empty, its button is looked up in the
                // first ul whose class contains entities. A list item matches when its text
                // contains year, make and model, compared case-insensitively; for example, Year
                // 2018, Make "x", Model "y" matches an item containing "2018 X Y".
                for (int i = 0; i < autosList.Count; i++)
                {
                    string id = "ProductsAA_Vehicles_List_" + i + "_Embedded_Questions_List_Vin";
                    if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue(id, new string[] { })))
                    {
                        infoBox.Update(browser.SafehWnd(), "VIN Number is missing for one of the vehicles", LogFileName);
                        AutomateChrome brows = browser as AutomateChrome;
                        if (brows != null)
                        {
                            ReadOnlyCollection<IWebElement> vehicles = brows._driver.FindElements(By.XPath(@"//ul[contains(@class, 'entities')]"));
                            if (vehicles.Count > 0)
                            {
                                ReadOnlyCollection<IWebElement> li = vehicles[0].FindElements(By.TagName(@"li"));
                                CF.WaitUsingTicks(2);
                                for (int j = 0; j < li.Count; j++)
                                {
                                    string vehicleText = autosList[i].Year.ToString() + " " + autosList[i].Make + " " + autosList[i].Model;
                                    if (li[j].Text.ToString().ToUpper().Contains(vehicleText.ToUpper()))
                                    {
                                        try
                                        {
                                            infoBox.Update(browser.SafehWnd(), "Clicked Vehicle Button for " + vehicleText, LogFileName);

                                            li[j].FindElements(By.TagName(@"div"))[0].Click();
                                            CF.WaitUsingTicks(2);
                                            // The VIN is read from the slot at index
                                            // autosList.Count, one past the last vehicle. With two
                                            // autos and vehicle 1 blank, it is read from
                                            // ProductsAA_Vehicles_List_2_Embedded_Questions_List_Vin
                                            // and written to the List_1 box. Then
                                            // allProductRemovebtn2 is clicked, if present, to
                                            // remove that extra entry.
                                            int vehNo = autosList.Count; //The seq number that we are going to remove.
                                            id = "ProductsAA_Vehicles_List_" + vehNo + "_Embedded_Questions_List_Vin";
                                            if (!string.IsNullOrEmpty(browser.TextBoxByIdGetValue(id, new string[] { })))
                                            {
                                                string vinNo = browser.TextBoxByIdGetValue(id, new string[] { });
                                                id = "ProductsAA_Vehicles_List_" + i + "_Embedded_Questions_List_Vin";
                                                browser.TextBoxByIdSetValue(id, vinNo, new string[] { "Highlight" });
                                                CF.WaitUsingTicks(3);
                                                string removeId = "allProductRemovebtn" + vehNo;

                                                if (brows._driver.FindElements(By.Id(removeId)).Count > 0)
                                                {
                                                    brows._driver.FindElement(By.Id(removeId)).Click();
                                                    CF.WaitUsingTicks(2);
                                                    break; //Just in case that they had three instances of this unique vehicle.  We do not get an error until after we add the VIN.
                                                }
                                            }
                                        }
                                        catch { ; }
                                    }
                                }
                            }
                        }
                    }
                }

                for (int i = 0; i < autosList.Count; i++) //These all have to be looped independently every time an additional auto is "Added" via the household members page.
                {
                    // Emergency braking and blind spot warning are set to "No" through JavaScript
                    // only when their current selection is something else. Here "NoPage" returns
                    // an empty string instead of "Closed Unexpectedly".
                    string id = "ProductsAA_Vehicles_List_" + i + "_Embedded_Questions_List_AutomaticEmergencyBraking";
                    if (browser.SelectListByIdGetSelection(id, new string[] { }) != "No")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Automatic Emergency Braking", LogFileName);
                        if (browser.SelectListByIdSetBySelectionUsingJS(id, "No", new string[] { "Highlight" }) == "NoPage") return "";
                    }
                    id = "ProductsAA_Vehicles_List_" + i + "_Embedded_Questions_List_BlindSpotWarning";
                    if (browser.SelectListByIdGetSelection(id, new string[] { }) != "No")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Blind Spot Warning", LogFileName);
                        if (browser.SelectListByIdSetBySelectionUsingJS(id, "No", new string[] { "Highlight" }) == "NoPage") return "";
                    }
                }
            }
            // This runs on every visit: hands-free mode clicks HOUSEHOLD MEMBERS itself; otherwise
            // the user is prompted.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Household Members", LogFileName);
                if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Vehicle page complete. Verify Entries and Click Household Members", LogFileName, true);
            }
            // Polls once per wait of 1 until the effective date box is gone or quoting is
            // cancelled, calling CheckForError each pass. A Rate Revision Updated notice is
            // cleared with CONTINUE. After that, AddMissingVehicleInfo runs between two HOUSEHOLD
            // MEMBERS clicks.
            while (browser.TextBoxByIdExists("ProductsAA_Embedded_Questions_List_PolicyEffectiveDate", new string[] { }) && !QRGlobals.CancelQuoting)
            {
                if (browser.ElementByTextExists("Rate Revision Updated", new string[] { }))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    if (browser.SpanByTextClick("CONTINUE", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1); //That should be enough to clear the warning if at all?  Then we click Household members and fill in any missing VIN's.
                    infoBox.Update(browser.SafehWnd(), "Clicked Household Members Again", LogFileName);
                    if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    AddMissingVehicleInfo();
                    infoBox.Update(browser.SafehWnd(), "Clicked Household Members Again", LogFileName);
                    if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            // After the poll, if a modal-container div is present and the browser is an
            // AutomateChrome, the first button in it is clicked. Then hands-free mode clicks
            // HOUSEHOLD MEMBERS; otherwise the user is prompted, and the method waits until
            // vehicle 0's year list is gone or quoting is cancelled.
            if (browser.DivByClassExists("modal-container", new string[] { }))
            {
                AutomateChrome brows = browser as AutomateChrome;
                if (brows != null)
                {
                    IWebElement popup = brows._driver.FindElement(By.ClassName("modal-container"));
                    if (popup.FindElements(By.TagName("button")).Count > 0)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue on Pop Up Dialog", LogFileName);
                        popup.FindElements(By.TagName("button"))[0].Click();
                        CF.WaitUsingTicks(2);
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Household Members", LogFileName);
                            if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Vehicle page complete. Verify Entries and Click Household Members", LogFileName, true);
                            while (browser.SelectListByIdExists("ProductsAA_Vehicles_List_0_Embedded_Questions_List_Year", new string[] { }) && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            // The Rate Revision Updated notice is checked once more after the poll, using the same
            // CONTINUE and HOUSEHOLD MEMBERS sequence as inside the loop.
            if (browser.ElementByTextExists("Rate Revision Updated", new string[] { }))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.SpanByTextClick("CONTINUE", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1); //That should be enough to clear the warning if at all?  Then we click Household members and fill in any missing VIN's.
                infoBox.Update(browser.SafehWnd(), "Clicked Household Members Again", LogFileName);
                if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                AddMissingVehicleInfo();
                infoBox.Update(browser.SafehWnd(), "Clicked Household Members Again", LogFileName);
                if (browser.SpanByTextClick("HOUSEHOLD MEMBERS", new string[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
            }
            return "";
        }
        #endregion Methods
    }
}
