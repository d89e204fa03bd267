/*
 * Fills a carrier's web quoting pages through the shared browser wrapper, one page per method: a
 * homeowners portal entry form, a dwelling information step, and a named insured page. Each method
 * reports progress through infoBox and fills fields from client, ho and the class's own fields. It
 * then either clicks the page's next control itself when handsFree is set or asks the user to, and
 * polls until a marker element of that page is gone. Visit flags such as homeOwnersQuotingVisited
 * and namedInsuredPageVisited limit field filling to the first call, so later calls only navigate
 * and wait. HomeownersQuoting also hands rating to a second site object, then closes or hands back
 * its own browser window.
 */
namespace CyviRix
{
    using OpenQA.Selenium;
    using CyviRix.Automation;
    using System;
    using System.Linq;

    public sealed partial class Site_Progressive_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Every path returns an empty string, whether the form was finished, a setter found no
        /// page, a stop flag was raised or the agent-not-active message appeared. The last case is
        /// signalled instead by setting valid to false and, in hands-free mode, result to "Error".
        /// </summary>
        private string HomeownersQuoting()
        {

            this.infoBox.Update(browser.SafehWnd(), "Homeowners Page", LogFileName, false);

            #region Homeowners Quoting
            // The flag is set before any field is written, so a "NoPage" return part way through
            // still counts as a visit. A later call then skips all filling and goes straight to
            // the wait loop at the end.
            if (!homeOwnersQuotingVisited)
            {
                homeOwnersQuotingVisited = true;

                #region Try to Maximize and BringToFront 
                // Errors from maximizing or raising the window are swallowed, so window placement
                // failing never stops the form from being filled.
                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch { }
                #endregion

                this.infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                // A "NoPage" result from a setter makes the method return at once, leaving every
                // later field unset; nearly every field write below follows this pattern.
                if (browser.TextBoxByIdSetValue("pol_eff_dt", policyEffectiveDate, new string[] { "Highlight" }) == @"NoPage") { return @""; }

                this.infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("DRV.0.drvr_frst_nam", client.NameFirst, new string[] { "Highlight" }) == @"NoPage") { return @""; }
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    this.infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName, false);
                    // Only the first character of the middle name is sent, so "Xyz" becomes "X".
                    // The whitespace check above guarantees at least one character, so
                    // Substring(0, 1) cannot throw here.
                    if (browser.TextBoxByIdSetValue("DRV.0.drvr_mid_nam", client.NameMiddle.Substring(0, 1), new string[] { "Highlight" }) == @"NoPage") { return @""; }
                }
                this.infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("DRV.0.drvr_lst_nam", client.NameLast, new string[] { "Highlight" }) == @"NoPage") { return @""; }
                if (!string.IsNullOrWhiteSpace(nameSuffix))
                {
                    this.infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("DRV.0.drvr_sfx_nam", nameSuffix, new string[] { "Highlight" }) == @"NoPage") { return @""; }
                }
                this.infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("DRV.0.drvr_sex", client.Gender, new string[] { "Highlight" }) == @"NoPage") { return @""; }
                this.infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                // From date of birth on, the text fields pass "Blur" and "Change" along with
                // "Highlight", which the name fields above do not.
                if (browser.TextBoxByIdSetValue("DRV.0.drvr_dob", dateOfBirth, new string[] { "Highlight", "Blur", "Change" }) == @"NoPage") { return @""; }

                if (!string.IsNullOrWhiteSpace(phoneNumber))
                {
                    this.infoBox.Update(browser.SafehWnd(), "Setting Home Phone ", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("INSDPHONE.0.insd_phn_nbr", phoneNumber, new string[] { "Highlight", "Blur", "Change" }) == @"NoPage") { return @""; }
                }
                this.infoBox.Update(browser.SafehWnd(), "Setting e-mail Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue("email_adr", emailAddress, new string[] { "Highlight", "Blur", "Change" }) == @"NoPage") { return @""; }
                // The mailing address block only runs for non-international clients; an
                // international client gets no address entered on this form.
                if (client.International)
                {
                }
                else
                {
                    this.infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("insd_str", client.Address, new string[] { "Highlight", "Blur", "Change" }) == @"NoPage") { return @""; }
                    this.infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("insd_city_cd", client.City, new string[] { "Highlight", "Blur", "Change" }) == @"NoPage") { return @""; }
                    this.infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    // The mailing state is uppercased and chosen by option value, so "ca" matches
                    // the value "CA". The residence state further down is instead passed through
                    // CF.GetStateFromAbrev and chosen by selection text.
                    if (browser.SelectListByIdSetByValue("insd_st_cd", client.State.ToUpper(), new string[] { "Highlight", "Blur", "Change" }) == @"NoPage") { return @""; }
                    this.infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("insd_zip_cd", client.Zip, new string[] { "Highlight", "Blur", "Change" }) == @"NoPage") { return @""; }
                }
                this.infoBox.Update(browser.SafehWnd(), "Clicked Begin Homeowners Quote", LogFileName, false);
                // The same image id is polled by the loop at the end of the method, which waits
                // until it is gone.
                if (browser.ImageByIdClick("HomeownerQuotingButton", new string[] { "Highlight" }) == @"NoPage") { return @""; }

                CF.WaitUsingTicks(1);

                // The quote type is worked out from ho's StructureType by GetQuoteType and kept in
                // a field before it is used as the selection text below.
                homeQuoteType = GetQuoteType(ho.StructureType);

                this.infoBox.Update(browser.SafehWnd(), "Setting Type of Quote", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("DwellingInfo~HomeownerPortal.0.hp_quote_typ", homeQuoteType, new string[] { "Highlight" }) == @"NoPage") { return @""; }

                this.infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue("hp_residence_str", ho.Address, new string[] { "Highlight" }) == @"NoPage") { return @""; }
                if (browser.TextBoxByIdSetValue("hp_residence_str2", ho.Address2, new string[] { "Highlight" }) == @"NoPage") { return @""; }
                this.infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("hp_residence_city", ho.City, new string[] { "Highlight" }) == @"NoPage") { return @""; }
                this.infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("hp_residence_st", CF.GetStateFromAbrev(ho.State), new string[] { "Highlight" }) == @"NoPage") { return @""; }
                this.infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("residence_zip_cd", ho.Zip, new string[] { "Highlight" }) == @"NoPage") { return @""; }
                this.infoBox.Update(browser.SafehWnd(), "Setting Disclosure to Yes", LogFileName, false);
                // The disclosure question on this form is always answered "Yes"; no client data is
                // consulted.
                if (browser.SelectListByIdSetBySelection("DwellingInfo~HomeownerPortal.0.hp_disclosure_qstn", "Yes", new string[] { "Highlight" }) == @"NoPage") { return @""; }
                // In hands-free mode the dialog's own Continue image is clicked by id when it
                // exists. Otherwise the fallback is the image whose source is
                // "Images/btn_continue.gif" at index 1.
                if (handsFree)
                {
                    this.infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                    if (browser.ImageByIdExists("ctl00_ContentPlaceHolder1_DwellingInfoDialog_DwellingInfo_btnDialogContinue", new string[] { }))
                    {
                        if (browser.ImageByIdClick("ctl00_ContentPlaceHolder1_DwellingInfoDialog_DwellingInfo_btnDialogContinue", new string[] { "Highlight" }) == @"NoPage") { return @""; }
                    }
                    else
                    {
                        if (browser.ImageBySrcAndByIndexClick("Images/btn_continue.gif", 1, new string[] { "Highlight" }) == @"NoPage") { return @""; }
                    }
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    // Passing true as the last argument is the pattern used for every message in
                    // these methods that asks the user to act.
                    this.infoBox.Update(browser.SafehWnd(), "Click Continue to Begin Home Quote", LogFileName, true);
                }

                while ((browser.SelectListByIdExists("DwellingInfo~HomeownerPortal.0.hp_quote_typ", new string[] { }) || browser.SelectListByIdExists("DwellingInfo~HomeownerPortal.0.hp_residence_st", new string[] { })) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                // The loop above runs while either the quote-type list or the residence-state list
                // is still on the page and no stop flag is set. This check tells those two exits
                // apart and abandons the method when QRGlobals.NextSite or CancelQuoting caused
                // the exit.
                if (QRGlobals.NextSite || QRGlobals.CancelQuoting) { return @""; }

                CF.WaitUsingTicks(1);
                // After the dialog closes, the portal may show a message in this span. Only the
                // exact text "Agent not active in policy state." is handled; any other message, or
                // no span at all, goes on to rating.
                if (browser.SpanByIdExists("HomeownerPortal.0.hp_quote_msg_span", new string[] { }))
                {
                    string HomePortalQuoteMsg = browser.SpanByIdGetText("HomeownerPortal.0.hp_quote_msg_span", new string[] { });
                    if (HomePortalQuoteMsg == "Agent not active in policy state.")
                    {
                        // there was an error agent not active in policy state.
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Logins cannot quote " + ho.State, LogFileName, false);
                            // The zero quote records the reason with the state appended, so a
                            // state of "TX" gives "Agent not active in policy state. (TX)".
                            CreateZeroQuote("Agent not active in policy state. (" + ho.State + ")");
                            result = "Error";
                            // The save-link click, Close and the info box clear ignore their
                            // results; the method ends with valid set to false either way.
                            browser.LinkByIdClick("ctl00_HeaderLinksControl_SaveLink", new string[] { });
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            valid = false;
                            return "";
                        }
                        else
                        {
                            // The user is told to close the window, and the zero quote is recorded
                            // at once instead of after the wait.
                            infoBox.Update(browser.SafehWnd(), "Logins cannot quote " + ho.State + ". Close Progressive to continue with next quote", LogFileName, true);
                            CreateZeroQuote("Agent not active in policy state. (" + ho.State + ")");
                            // Waits until the message span no longer exists or a stop flag is set,
                            // then marks the run invalid without closing anything itself.
                            while (browser.SpanByIdExists("HomeownerPortal.0.hp_quote_msg_span", new string[] { }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            {
                                CF.WaitUsingTicks(1);
                            }
                            valid = false;
                            return "";
                        }
                    }
                }
                #region Start Quote
                infoBox.Update(browser.SafehWnd(), "Starting Quote", LogFileName, false);
                quoteRush.txtQRStatus.Text = "Starting Progressive";
                // The info box is closed before rating begins; it is only recreated further down
                // if the browser window is still open after the hand-off.
                infoBox.Close();

                CF.WaitUsingTicks(4);
                // Rating is handed to another site class, built with the same quoteRush, client,
                // ho, handsFree and browserType. The using block disposes it as soon as StartQuote
                // returns.
                using (var preRating = new Site_AmericanStrategic_Home(quoteRush,
                                                                    client,
                                                                    ho,
                                                                    Site_AmericanStrategic_Home.Company.AmericanStrategic,
                                                                    handsFree, null, false, true, browserType))
                {
                    var quoteResult = preRating.StartQuote();

                }
                quoteRush.txtQRStatus.Text = "Quote Complete";
                CF.WaitUsingTicks(1);
                // After rating, the wrapper reattaches to this carrier's window by URL text,
                // within AttachToPageTimeoutLength, before trying to close it.
                browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength, true);
                if (browser.Exists)
                {
                    browser.Close();
                    try
                    {
                        CF.WaitUsingTicks(1);
                        // If the window still exists after a first Close and a pause, hands-free
                        // mode reattaches and closes it again. Otherwise a fresh FormSiteInfoHome
                        // asks the user to close it. Any exception in this follow-up is swallowed.
                        if (handsFree && browser.Exists)
                        {
                            // close 
                            browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength, true);
                            browser.Close();
                        }
                        else if (browser.Exists)
                        {
                            infoBox = new FormSiteInfoHome(quoteRush, LogFileName);
                            infoBox.Update(browser.SafehWnd(), "Close Progressive to continue with Next Quote", LogFileName, true);

                        }
                    }
                    catch
                    {
                        //fine close it, problem is on their side not qr
                    }
                }
                #endregion
            }
            #endregion



            // This wait runs on every call, including repeat calls that skipped the block above.
            // Its only exit condition is the HomeownerQuotingButton image no longer existing; no
            // stop flag is checked here.
            while (browser.ImageByIdExists("HomeownerQuotingButton", new string[] { }))
            {
                CF.WaitUsingTicks(1);
            }
            return @"";
        }


        /// <summary>
        /// Returns "NoPage" only when the hands-free Next click finds no page, and an empty string
        /// otherwise; no fields are filled on this page.
        /// </summary>
        private string DwellingInformation()
        {
            this.infoBox.Update(browser.SafehWnd(), "Dwelling Information Page", LogFileName, false);

            #region DwellingInformation

            // DwellingInfo is only ever set to true here and gates nothing in this method.
            if (!DwellingInfo)
            {
                DwellingInfo = true;
            }

            if (handsFree)
            {

                this.infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName, false);
                // The Next click happens only in hands-free mode; otherwise the user is prompted
                // and the same wait below covers both cases.
                if (browser.ButtonByIdClick("buttonIdGoesHere", new string[] { "NoRegEx", "Highlight" }) == @"NoPage") { return "NoPage"; }
            }
            else
            {
                this.infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next", LogFileName, true);
            }

            // Waits while the disclosure_qstn list is still found and no stop flag is set. This
            // lookup passes "UseRegEx" where most others pass "NoRegEx" or no options.
            while (browser.SelectListByIdExists("disclosure_qstn", new string[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            this.infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);




            #endregion

            return @"";
        }

        /// <summary>
        /// Returns "Closed Unexpectedly" only when clicking PRODUCTS reports "NoPage". Any other
        /// "NoPage" result, a stop flag or a normal finish all return an empty string.
        /// </summary>
        private string NamedInsured()
        {

            this.infoBox.Update(browser.SafehWnd(), "Named Insured Page", LogFileName, false);
            #region Named Insured

            // policySiteMaxed is separate from the page visit flag, so the window is maximized
            // once, even if filling is cut short by an early return.
            if (!policySiteMaxed)
            {
                policySiteMaxed = true;
                try
                {
                    browser.Maximize();
                    browser.BringToFront();
                }
                catch { }
            }
	
			// CheckForPopups runs once before filling and again on every pass of the wait loop at
			// the end.
			CheckForPopups();
			
            if (!namedInsuredPageVisited)
            {
                // Clearing firstRun happens only on the first visit to this page, alongside
                // setting the visit flag.
                firstRun = false;

                namedInsuredPageVisited = true;

		// The hidden field step only runs when the browser wrapper is an AutomateChrome; other
		// browser types skip it and go straight to the visible fields.
		var hcbrowser = browser as AutomateChrome;
 
			if (hcbrowser != null)
			{ 
				var hcid = "NamedInsured_Embedded_Questions_List_QuoteOrigin";
				try
				{
 		
					var hcelement = hcbrowser.FindElementById("input", hcid, new string[] { "NoRegEx" });
					// The script sets the value and then dispatches a bubbling, cancelable
					// "change" event (initEvent with true, true), because assigning a value from
					// script does not fire change on its own. A missing element is turned into an
					// exception so that both failure kinds reach the same log line.
					if (hcelement != null)
					{
						string hcscript = "var el = document.getElementById('NamedInsured_Embedded_Questions_List_QuoteOrigin'); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.value = 'QRH'; el.dispatchEvent(e);";
						browser.RunScript(hcscript);

					}
					else throw new NullReferenceException($"Hidden field with Id {hcid} was not found."); 
				}
				catch (Exception ex)
				{
					// Any failure here is only logged, and filling continues with the first name.
					Logging.writeLog($"There was an issue populating the hidden field with Id {hcid} - {ex.Message}", LogFileName);
				}
			}		
	 
                this.infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_FirstName", nameFirst, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                // First and middle name get a separate ElementByIdDispatchInput call after being
                // set; the last name does not.
                browser.ElementByIdDispatchInput("NamedInsured_Embedded_Questions_List_FirstName");
                this.infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                if (!string.IsNullOrWhiteSpace(nameMiddle))
                {
                    this.infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    // The full nameMiddle value is sent here, unlike the homeowners form, which
                    // trims client.NameMiddle to one character.
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_MiddleInitial", nameMiddle, new string[] { "NoRegEx", "Highlight", "Blur", "Change" }) == @"NoPage") { return @""; }
                    browser.ElementByIdDispatchInput("NamedInsured_Embedded_Questions_List_MiddleInitial");
                }
                this.infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_LastName", nameLast, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                if (!string.IsNullOrWhiteSpace(nameSuffix))
                {
                    this.infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_Suffix", nameSuffix, new string[] { "NoRegEx", "Highlight", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                }
                this.infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_DateOfBirth", dateOfBirth, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                this.infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_Gender", gender, new string[] { "NoRegEx", "Highlight", "Change", "DispatchChange" }) == @"NoPage") { return @""; }

                this.infoBox.Update(browser.SafehWnd(), "Setting e-mail Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_PrimaryEmailAddress", emailAddress, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                // Phone rows are filled by index, with ids built from i, so i = 1 gives
                // "NamedInsured_PhoneNumbers_List_1_Embedded_Questions_List_PhoneType". Every row
                // after the first is created by clicking "Add Phone Number". phoneTypesList is
                // read in parallel, so if it is shorter than phoneNumbersList the index error is
                // caught by the empty catch and the remaining phones are skipped.
                if (phoneNumbersList.Count > 0)
                {
                    try
                    {
                        for (int i = 0; i < phoneNumbersList.Count; i++)
                        {
                            if (i > 0)
                            {
                                browser.SpanByTextClick("Add Phone Number");
                                CF.WaitUsingTicks(1);
                            }
                            this.infoBox.Update(browser.SafehWnd(), "Setting Phone Type", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection($"NamedInsured_PhoneNumbers_List_{i}_Embedded_Questions_List_PhoneType", phoneTypesList[i], new string[] { "NoRegEx", "Highlight", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                            CF.WaitUsingTicks(1);
                            this.infoBox.Update(browser.SafehWnd(), "Setting Phone", LogFileName, false);
                            if (browser.TextBoxByIdSetValue($"NamedInsured_PhoneNumbers_List_{i}_Embedded_Questions_List_PhoneNumber", phoneNumbersList[i], new string[] { "NoRegEx", "Highlight" }) == @"NoPage") { return @""; }
                        }
                    }
                    catch { }
                }


                if (client.International)
                {
                    this.infoBox.Update(browser.SafehWnd(), "Checking International Address", LogFileName, false);
                    // The international box is checked first, and the pause lets the page switch
                    // to the international fields before they are written.
                    if (browser.CheckBoxByIdCheck("NamedInsured_Embedded_Questions_List_HasInternationalAddress", new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                    CF.WaitUsingTicks(1);

                    this.infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Line 1", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_InternationalMailingAddress1", client.Address, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                    if (!String.IsNullOrEmpty(client.Address2))
                    {
                        this.infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Line 2", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_InternationalMailingAddress2", client.Address2, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                    }
                    this.infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_InternationalCity", client.City, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                    this.infoBox.Update(browser.SafehWnd(), "Setting State/Province/Region", LogFileName, false);
                    // client.Province goes into the state/province text box, and its options leave
                    // out "Change".
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_InternationalState", client.Province, new string[] { "NoRegEx", "Highlight", "Blur", "DispatchChange" }) == @"NoPage") { return @""; }
                    // Errors while choosing the country by value from mailingCountry are
                    // swallowed, so the postal code is still written even if that list fails.
                    try
                    {
                        this.infoBox.Update(browser.SafehWnd(), "Setting Coutry", LogFileName, false);
                        if (browser.SelectListByIdSetByValue("NamedInsured_Embedded_Questions_List_InternationalCountry", mailingCountry, new string[] { "NoRegEx", "Highlight", "Blur", "Change" }) == @"NoPage") { return @""; }
                        browser.ElementByIdDispatchChange("NamedInsured_Embedded_Questions_List_InternationalCountry");
                    }
                    catch { }
                    this.infoBox.Update(browser.SafehWnd(), "Setting Postal Code / Zip Code", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_InternationalZipCode", client.Zip, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                }
                else
                {
                    CF.WaitUsingTicks(1);
                    this.infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_MailingAddress", client.Address, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                    CF.WaitUsingTicks(1);
                    // The second address line is only written when the client has one and the page
                    // actually shows the ApartmentUnit box.
                    if (!String.IsNullOrWhiteSpace(client.Address2) && browser.TextBoxByIdExists("NamedInsured_Embedded_Questions_List_ApartmentUnit", new string[] { }))
                    {
                        this.infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_ApartmentUnit", client.Address2, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                    }
                    this.infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_City", client.City, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                    this.infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    // The state is uppercased and chosen by option value, then a separate change
                    // is dispatched on the list.
                    if (browser.SelectListByIdSetByValue("NamedInsured_Embedded_Questions_List_State", client.State.ToUpper(), new string[] { "NoRegEx", "Highlight", "Blur", "Change" }) == @"NoPage") { return @""; }
                    browser.ElementByIdDispatchChange("NamedInsured_Embedded_Questions_List_State");
                    this.infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_ZipCode", client.Zip, new string[] { "NoRegEx", "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                }

                if (browser.SelectListByIdExists("NamedInsured_Embedded_Questions_List_RecentlyMoved", new string[] { }))
                {
                    this.infoBox.Update(browser.SafehWnd(), "Setting has the insured moved in the last 2 months" , LogFileName, false);
                    // Answers "Yes" only when a previous address has both month and year and the
                    // months between day 1 of that month and now are at most 1. For example, a
                    // last month of 3 and a last year of 2020 give the date "3/1/2020". Otherwise,
                    // including when prevAddr is null, the answer is "No".
                    if (prevAddr != null && !string.IsNullOrEmpty(prevAddr.LastMonth) && !string.IsNullOrEmpty(prevAddr.LastYear) && CF.GetMonthsDifferenceFromDate(prevAddr.LastMonth + "/1/" + prevAddr.LastYear) <= 1)
                    {
                        // Neither the "Yes" nor the "No" selection checks for "NoPage". The
                        // two-tick pause lets the prior-address fields appear before they are
                        // filled.
                        browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_RecentlyMoved", "Yes");
                        CF.WaitUsingTicks(2);
                        this.infoBox.Update(browser.SafehWnd(), "Setting Prior Mailing Address", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_PriorAddress", preAddress, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                        this.infoBox.Update(browser.SafehWnd(), "Setting Prior City", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_PriorCity", preCity, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                        this.infoBox.Update(browser.SafehWnd(), "Setting Prior State", LogFileName, false);
                        // The prior state goes through CF.GetStateFromAbrev and is chosen by
                        // selection text. The prior-address fields pass no "NoRegEx" option,
                        // unlike the rest of this page.
                        if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_PriorState", CF.GetStateFromAbrev(preState), new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                        this.infoBox.Update(browser.SafehWnd(), "Setting Prior ZIP Code", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("NamedInsured_Embedded_Questions_List_PriorZipCode", preZip, new string[] { "Highlight", "Blur", "Change", "DispatchChange" }) == @"NoPage") { return @""; }
                    }
                    else
                    {
                        browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_RecentlyMoved", "No");
                    }
                }

                if (browser.SelectListByIdExists("NamedInsured_Embedded_Questions_List_DisclosureProvided", new string[] { }))
                {
                    // Whenever the disclosure list is present it is answered "Yes", and that
                    // answer is also stored in the disclosure field.
                    disclosure = "Yes";
                    
                    CF.WaitUsingTicks(1);
                    this.infoBox.Update(browser.SafehWnd(), "Setting Disclosure Statement", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_DisclosureProvided", disclosure, new string[] { "NoRegEx", "Highlight", "Change", "Blur", "DispatchChange" }) == @"NoPage") { return @""; }
                    browser.ElementByIdDispatchBlur("NamedInsured_Embedded_Questions_List_DisclosureProvided");
                }
                if (browser.SelectListByIdExists("NamedInsured_Embedded_Questions_List_CurrentResidence", new string[] { }))
                {
                    this.infoBox.Update(browser.SafehWnd(), "Setting how long has the insured lived at their current address?", LogFileName, false);
                    // howLongAtCurrentAddress is used as the selection text, so it has to match
                    // one of the list's visible options.
                    if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_CurrentResidence", howLongAtCurrentAddress, new string[] { "Highlight", "NoRegEx" }) == @"NoPage") { return @""; }
                }
            }


            // The navigation below runs on every call, including repeat visits that skipped all
            // field filling.
            if (handsFree)
            {
                this.infoBox.Update(browser.SafehWnd(), "Clicked Products", LogFileName, false);
                if (browser.SpanByTextClick("PRODUCTS", new string[] { "NoRegEx", "Highlight" }) == @"NoPage") { return "Closed Unexpectedly"; }
            }
            else
            {
                this.infoBox.Update(browser.SafehWnd(), "Named Insured Page Complete.  Verify Entries and Click Products", LogFileName, true);
            }
            // Waits while the first name box still exists and no stop flag is set. Each pass
            // checks for popups and errors. If the disclosure list reads back with an empty
            // selection, the pass answers "Yes", blurs it and clicks PRODUCTS again. That also
            // happens in manual mode when the user moves on without answering.
            while (browser.TextBoxByIdExists("NamedInsured_Embedded_Questions_List_FirstName", new string[] { }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForPopups();
                if (browser.SelectListByIdExists("NamedInsured_Embedded_Questions_List_DisclosureProvided") && browser.SelectListByIdGetSelection("NamedInsured_Embedded_Questions_List_DisclosureProvided") == "")
                {
                    if (browser.SelectListByIdSetBySelection("NamedInsured_Embedded_Questions_List_DisclosureProvided", "Yes", new string[] {"NoRegEx", "Highlight", "Change", "Blur", "DispatchChange"}) == @"NoPage") { return @""; }
                    browser.ElementByIdDispatchBlur("NamedInsured_Embedded_Questions_List_DisclosureProvided");
                    if (browser.SpanByTextClick("PRODUCTS", new string[] { "NoRegEx", "Highlight" }) == @"NoPage") { return "Closed Unexpectedly"; }
                }
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            #endregion

            return @"";
        }
    }
}
