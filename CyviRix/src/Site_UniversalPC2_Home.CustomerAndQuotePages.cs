/*
 * Drives the customer and quote pages of one quoting site by filling their forms from the current
 * quote data and advancing through them. Each page method does its filling only on its first call,
 * guarded by its own visited flag, and then either clicks the page's forward button itself when
 * handsFree is set, or prompts the agent and polls until that button disappears or
 * QRGlobals.NextSite or QRGlobals.CancelQuoting is raised. Any browser helper that answers
 * "NoPage" makes the method return "Closed Unexpectedly"; otherwise it returns an empty string.
 * The new customer save wait calls CheckForErrors on each pass, and the policy type page clicks
 * its product radio through a private helper that can click it a second time.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using System.Xml.Serialization;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Events;
using OpenQA.Selenium.Support.UI;
using CyviRix;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_UniversalPC2_Home : WebSitePropertyCarrier
    {
        /// <summary> Fill Information Page</summary>
        string NewCustomer()
        {
            // Every field is written only when its source value is non-empty and its control
            // passes a visible or exists check. A control absent from this layout of the form is
            // skipped instead of failing the page.
            infoBox.Update(browser.SafehWnd(), "New Customer Page", LogFileName,false);
            if (NewCustomerPageVisited == false)
            {
                // The flag is set before any field is touched, so a later call for the same page
                // skips the whole form and goes straight to the save wait below. Values the agent
                // typed or corrected are then left in place.
                NewCustomerPageVisited = true;
                // Entity path: entityType must be anything but "Individual", entityName must be
                // non-empty, and the individual radio (_0) must exist. For example, entityType
                // "Trust" with entityName "Smith Trust" clicks _1 and types the name. An
                // "Individual" type or an empty name falls to the else branch, which selects _0.
                if (entityType != "Individual" && !String.IsNullOrEmpty(entityName) && browser.RadioButtonByIdExists("CustomerTypeRadioList_0"))
                {
                    // If the entity radio is already checked, nothing is clicked and the entity
                    // name box is not written.
                    if (browser.RadioButtonByIdChecked("CustomerTypeRadioList_1"))
                    {

                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Entity", LogFileName, false);
                        if (browser.RadioButtonByIdClick("CustomerTypeRadioList_1") == "NoPage")
                            return "Closed Unexpectedly";
                        // The two-tick pause gives the page time to show the entity name box after
                        // the click. If the box is still not visible, the name is not typed.
                        CF.WaitUsingTicks(2);
                        if (browser.TextBoxByIdIsVisible("EntityNameTextBox"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Entered Entity Name", LogFileName,false);
                            if (browser.TextBoxByIdSetValue("EntityNameTextBox", entityName, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }
                else
                {
                    // Individual is clicked only when it is not already checked, so the existing
                    // selection is not clicked again.
                    if (browser.RadioButtonByIdChecked("CustomerTypeRadioList_0"))
                    {

                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Individual", LogFileName, false);
                        if (browser.RadioButtonByIdClick("CustomerTypeRadioList_0") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
               
                // Prefix and suffix are matched by option value through SelectListByIdSetByValue.
                // The phone type and country lists further down are set through
                // SelectListByIdSetBySelection instead.
                if (!String.IsNullOrEmpty(prefix) && browser.SelectListByIdIsVisible("TitleDropDownList"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Prefix/Title", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("TitleDropDownList", prefix) == "NoPage")
                        return "Closed Unexpectedly";
                }


                // Name parts come from client rather than the prefix, suffix and contact fields
                // used around them. Each part is written independently, so a missing middle name
                // only skips its own box.
                if (String.IsNullOrEmpty(client.NameFirst) == false && browser.TextBoxByIdIsVisible("FirstNameTextBox"))
                {
                    infoBox.Update(browser.SafehWnd(), "Entered First Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("FirstNameTextBox", client.NameFirst, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (String.IsNullOrEmpty(client.NameMiddle) == false && browser.TextBoxByIdIsVisible("MiddleNameTextBox"))
                {
                    infoBox.Update(browser.SafehWnd(), "Entered Middle Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("MiddleNameTextBox", client.NameMiddle, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (String.IsNullOrEmpty(client.NameLast) == false && browser.TextBoxByIdIsVisible("LastNameTextBox"))
                {
                    infoBox.Update(browser.SafehWnd(), "Entered Last Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("LastNameTextBox", client.NameLast, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (!String.IsNullOrEmpty(suffix) && browser.SelectListByIdIsVisible("SuffixDropDownList"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Suffix Name", LogFileName, false);
                    if (browser.SelectListByIdSetByValue("SuffixDropDownList", suffix, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!String.IsNullOrEmpty(phoneNumber) && browser.TextBoxByIdIsVisible("HomePhoneTextBox"))
                {
                    infoBox.Update(browser.SafehWnd(), "Entered Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("HomePhoneTextBox", phoneNumber, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    // The one-tick pause sits between typing the number and choosing its type. The
                    // type list has no visibility check of its own; it is reached only when the
                    // phone number box was visible.
                    CF.WaitUsingTicks(1);
                    if (browser.SelectListByIdSetBySelection("HomePhoneTypeDropDownList", phoneType, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                if (!String.IsNullOrEmpty(workNumber) && browser.TextBoxByIdIsVisible("WorkPhoneTextBox"))
                {
                    infoBox.Update(browser.SafehWnd(), "Entered Work Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("WorkPhoneTextBox", workNumber, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    // The same pause and unchecked type-list step are used for the work number,
                    // with workPhoneType as the selection.
                    CF.WaitUsingTicks(1);
                    if (browser.SelectListByIdSetBySelection("WorkPhoneTypeDropDownList", workPhoneType, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (!String.IsNullOrEmpty(emailAddress) && browser.TextBoxByIdIsVisible("EmailTextBox"))
                {
                    infoBox.Update(browser.SafehWnd(), "Entered Email Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("EmailTextBox", emailAddress, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (client.International && browser.RadioButtonByIdExists("MailingAddress_AddressTypeRadioList_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked International", LogFileName, false);
                    if (browser.RadioButtonByIdClick("MailingAddress_AddressTypeRadioList_1", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (!String.IsNullOrEmpty(intlAddress1) && browser.TextBoxByIdIsVisible("MailingAddress_AddressLine1TextBox"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entered International Address Line 1", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("MailingAddress_AddressLine1TextBox", intlAddress1, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }

                    if (!String.IsNullOrEmpty(intlAddress2) && browser.TextBoxByIdIsVisible("MailingAddress_AddressLine2TextBox"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entered International Address Line 2", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("MailingAddress_AddressLine2TextBox", intlAddress2, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (!String.IsNullOrEmpty(intlAddress3) && browser.TextBoxByIdIsVisible("MailingAddress_AddressLine3TextBox"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entered International Address Line 3", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("MailingAddress_AddressLine3TextBox", intlAddress3, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (!String.IsNullOrEmpty(client.Country))
                    {
                        infoBox.Update(browser.SafehWnd(), "Selected International Country", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("MailingAddress_CountryDropDownList", client.Country, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else
                {
                    if (String.IsNullOrEmpty(ho.Address) == false && browser.TextBoxByIdIsVisible("MailingAddress_AddressLine1TextBox"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entered Street Address Line 1", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("MailingAddress_AddressLine1TextBox", client.Address, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (String.IsNullOrEmpty(ho.Address2) == false && browser.TextBoxByIdIsVisible("MailingAddress_AddressLine2TextBox"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entered Street Address Line 2", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("MailingAddress_AddressLine2TextBox", client.Address2, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (!String.IsNullOrEmpty(ho.Zip) && browser.TextBoxByIdIsVisible("MailingAddress_ZipCodeTextBox"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entered Zip Code", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("MailingAddress_ZipCodeTextBox", client.Zip, "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    // The city is passed through CF.FirstLetterUpperCase before being matched by
                    // value, so the list's option value must equal the converted text. State and
                    // county are matched as they are.
                    if (!String.IsNullOrEmpty(ho.City) && browser.SelectListByIdIsVisible("MailingAddress_CityDropDownList"))
                    {
                        string TCity = CF.FirstLetterUpperCase(client.City);
                        infoBox.Update(browser.SafehWnd(), "Selected City", LogFileName, false);
                        if (browser.SelectListByIdSetByValue("MailingAddress_CityDropDownList", TCity) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (!String.IsNullOrEmpty(ho.State) && browser.SelectListByIdIsVisible("MailingAddress_StateDropDownList"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Selected State", LogFileName, false);
                        if (browser.SelectListByIdSetByValue("MailingAddress_StateDropDownList", client.State) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    if (!String.IsNullOrEmpty(ho.County) && browser.SelectListByIdIsVisible("MailingAddress_CountyDropDownList"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Selected County", LogFileName, false);
                        if (browser.SelectListByIdSetByValue("MailingAddress_CountyDropDownList", client.County) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                

                // Hands-free clicks CustomerSaveButton when present, or else SaveButton. When
                // neither exists, nothing is clicked and the wait below is also skipped.
                if (handsFree == true)
                {
                    if (browser.ButtonByIdExists("CustomerSaveButton"))
                    {
						infoBox.Update(browser.SafehWnd(), "New Customer Page Complete. Clicked Save Button", LogFileName, false);
						if (browser.ButtonByIdClick("CustomerSaveButton") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else if (browser.ButtonByIdExists("SaveButton"))
                    {
						infoBox.Update(browser.SafehWnd(), "New Customer Page Complete. Clicked Save Button", LogFileName, false);
						if (browser.ButtonByIdClick("SaveButton") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else
                {
                     // Without hands-free the form is left filled for the agent, who must click
                     // save; the wait below then holds the method until the save completes.
                     infoBox.Update(browser.SafehWnd(), "New Customer Page Complete. Click Save Button to Proceed", LogFileName, true);
                }
            }
            // This wait runs on every call, visited or not. It checks the same button id that was
            // clicked and loops while that button is still on the page. Each pass goes through
            // CheckForErrors, which also supplies the one-tick delay, so the loop does not spin.
            if (browser.ButtonByIdExists("CustomerSaveButton"))
            { 
                // The loop ends when the save button is gone or either global flag is set. In
                // hands-free mode CheckForErrors can also close the browser when the site reports
                // errors.
                while (browser.ButtonByIdExists("CustomerSaveButton") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                {
                    CheckForErrors();
                }
            }
            else if (browser.ButtonByIdExists("SaveButton"))
            {
                while (browser.ButtonByIdExists("SaveButton") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                {
                    CheckForErrors();
                }
            }
            // Reaching here means the page was left normally. The empty string tells the caller to
            // look for the next page.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName,false);
            return "";
        }

        /// <summary> Quote Information Page</summary>
        string CreateQuotePage()
        {
            // Only the first call edits the customer and presses Create Quote. Later calls just
            // set "Page Loading..." and return an empty string.
            if (CreateQuotePageVisited == false)
            {
				infoBox.Update(browser.SafehWnd(), "Create Quote Page", LogFileName, false);
				CreateQuotePageVisited = true;
                // The entity correction runs only under the Chrome automation. It fires when an
                // entity is expected but the control group div's text is exactly "Individual",
                // which means the saved customer has the wrong type.
                if (browser is AutomateChrome)
                {
                    AutomateChrome ac = browser as AutomateChrome;
                    if (entityType != "Individual" && !String.IsNullOrEmpty(entityName) && browser.DivByIdGetText("CustomerTypeRadioList_ControlGroup") == "Individual")
                    {
                        infoBox.Update(browser.SafehWnd(), "Adjusting Entity Type", LogFileName, false);
                        // The correction runs in order: "Edit Customer", then the entity radio,
                        // then the name, then "Save". After Save, a ConfirmModal shown within two
                        // ticks is accepted through its primary button.
                        if (browser.ButtonByValueClick("Edit Customer") == "NoPage")
                            return "Closed Unexpectedly";

                        if (browser.RadioButtonByIdClick("CustomerTypeRadioList_1") == "NoPage")
                            return "Closed Unexpectedly";
                        // This check is stricter than the IsNullOrEmpty test above. A name of only
                        // spaces enters the correction and still clicks Save, but no name is
                        // typed.
                        if (!string.IsNullOrWhiteSpace(entityName))
                        {
                            infoBox.Update(browser.SafehWnd(), "Entering Entity Name", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("EntityNameTextBox", entityName, "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        if (browser.ButtonByValueClick("Save", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(2);
                        if (browser.DivByIdExists("ConfirmModal"))
                        {
                            if (browser.ButtonByIdClick("ConfirmModal_PrimaryButton") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }

                if (handsFree == true) {
					// The hands-free message is written even when no "Create Quote" button exists,
					// and in that case nothing is clicked.
					infoBox.Update(browser.SafehWnd(), "Create Quote Page Complete. Clicked Create Quote", LogFileName, false);
					if (browser.ButtonByValueExists("Create Quote")) {
                        if (browser.ButtonByValueClick("Create Quote", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
				} else{
				    if (browser.ButtonByValueExists("Create Quote"))
				    {
				        infoBox.Update(browser.SafehWnd(), "Create Quote Page Complete. Click Create Quote Button", LogFileName, true);
				        // The manual wait polls one tick at a time and also ends as soon as
				        // ConfirmModal_PrimaryButton appears. A confirmation dialog therefore
				        // releases the wait while "Create Quote" is still present.
				        while (browser.ButtonByValueExists("Create Quote") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false && !browser.ButtonByIdExists("ConfirmModal_PrimaryButton"))
                            CF.WaitUsingTicks(1);
                    }
                    
				}
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return "";
		}

        /// <summary> Quote Selection Page</summary>
        string SelectPolicyType()
        {
            
            // Only the field setting is guarded by the visited flag. The forward step after it
            // runs on every call, so each call clicks forward again or waits again.
            if (SelectPolicyTypePageVisited == false)
            {
				infoBox.Update(browser.SafehWnd(), "Select Policy Type Page", LogFileName, false);
				SelectPolicyTypePageVisited = true;
                // The state is set only when the licensed-state list is enabled, and it is
                // upper-cased before selection. For example, ho.State "tx" selects "TX".
                if (String.IsNullOrEmpty(ho.State) == false && browser.SelectListByIdIsDisabled("ctl00_cphMain_cboLicensedStates") == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ctl00_cphMain_cboLicensedStates", ho.State.ToUpper(), "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

				infoBox.Update(browser.SafehWnd(), "Setting Product Type", LogFileName, false);
				// This uses the private RadioButtonByIdClick below, not the browser's. If the
				// site's script leaves the product radio unchecked, it gets a second click through
				// the driver. productTypeAttribute supplies the radio id.
				if (RadioButtonByIdClick(productTypeAttribute) == "NoPage")
                    return "Closed Unexpectedly";

                // The property zip is written when its box exists, even if it is hidden, and
                // without the "Highlight" option the other fields use.
                if (!String.IsNullOrEmpty(ho.Zip) && browser.TextBoxByIdExists("ctl00_cphMain_txtPropertyZip"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("ctl00_cphMain_txtPropertyZip", ho.Zip) == "NoPage")
                        return "Closed Unexpectedly";
                }

			}
			if (handsFree == true){
				infoBox.Update(browser.SafehWnd(), "Select Policy Type Page Complete. Clicked Forward", LogFileName, false);
                // The hands-free forward click is not preceded by an exists check. Its result is
                // checked only for "NoPage".
                if (browser.ButtonByIdClick("ctl00_cphMain_cmdForward", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Select Policy Type Page Complete.  Verify entries and Click Continue", LogFileName, true);
                // This manual wait only sleeps one tick per pass. Unlike the new customer wait, it
                // does not read the site's error messages.
                while (browser.ButtonByIdExists("ctl00_cphMain_cmdForward") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                {
                    CF.WaitUsingTicks(1);
                }
            }
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return "";
		}

        /// <summary> Customer Claim Details Page</summary>
        string CustomerDetails()
        {
            // The whole page, clicking and waiting alike, happens only on the first call. A
            // repeated call only shows "Page Loading..." and returns an empty string.
            if (CustomerDetailsPageVisited == false)
            {
				infoBox.Update(browser.SafehWnd(), "Customer Details Page", LogFileName, false);
                CustomerDetailsPageVisited = true;
                if (handsFree == true)
                {
					infoBox.Update(browser.SafehWnd(), "Customer Details Page Complete. Clicked Create Quote Button", LogFileName, false);
					// CreateQuoteButton is tried first, then cmdCreateQuote. If neither exists,
					// nothing is clicked and the method returns.
					if (browser.ButtonByIdExists("CreateQuoteButton"))
                    {
                        browser.ButtonByIdClick("CreateQuoteButton");
                        CF.WaitUsingTicks(1);
                        // The confirmation check needs the Selenium driver, so it runs only when
                        // the browser is an AutomateChrome.
                        if (browser is AutomateChrome ac)
                        {
                            // FindElements is used as an existence test because Selenium's
                            // FindElement throws when nothing matches. The two FindElement calls
                            // after it run only when the header is present.
                            if (ac._driver.FindElements(By.Id("ConfirmModal_ModalHeaderText")).Count > 0)
                            {
                                var headertext = ac._driver.FindElement(By.Id("ConfirmModal_ModalHeaderText"));
                                var footer = ac._driver.FindElement(By.Id("ConfirmModal_ModalFooter"));
                                // Only a modal whose footer holds more than one button is treated
                                // as the customer choice. A single-button modal is left alone, and
                                // the method still returns an empty string.
                                if (footer.FindElements(By.TagName("button")).Count > 1)
                                {
                                    // A failed click on the span is logged with its stack trace
                                    // and swallowed. The page is then left as is, and the method
                                    // still reports success.
                                    try
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Clicked Continue Using This Customer Button", LogFileName, false);
                                        browser.SpanByTextClick("Continue using this customer");
                                    }
                                    catch (Exception ex)
                                    {
                                        Logging.writeLog("Error Clicking Modal Button:" + ex.Message + ex.StackTrace, LogFileName);
                                    }
                                }
                            }
                        }
                    }
                    else if (browser.ButtonByIdExists("cmdCreateQuote"))
                    {
                        // These are the same steps as the branch above, used when the page offers
                        // the cmdCreateQuote id instead.
                        browser.ButtonByIdClick("cmdCreateQuote");
                        CF.WaitUsingTicks(1);
                        if (browser is AutomateChrome ac)
                        {
                            if (ac._driver.FindElements(By.Id("ConfirmModal_ModalHeaderText")).Count > 0)
                            {
                                var headertext = ac._driver.FindElement(By.Id("ConfirmModal_ModalHeaderText"));
                                var footer = ac._driver.FindElement(By.Id("ConfirmModal_ModalFooter"));
                                if (footer.FindElements(By.TagName("button")).Count > 1)
                                {
                                    try
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Clicked Continue Using This Customer Button", LogFileName, false);
                                        browser.SpanByTextClick("Continue using this customer");
                                    }
                                    catch (Exception ex)
                                    {
                                        Logging.writeLog("Error Clicking Modal Button:" + ex.Message + ex.StackTrace, LogFileName);
                                    }
                                }
                            }
                        }
                    }
                }
				else {
					// Manual mode first waits for the agent to press the create quote button. It
					// then waits on the customer choice modal while its "Continue using this
					// customer" span exists.
					infoBox.Update(browser.SafehWnd(), "Customer Details Page Complete. Click Continue Using This customer Button or Create a New Quote For This Customer Button to Continue.", LogFileName, true);
                    if (browser.ButtonByIdExists("CreateQuoteButton"))
                    {
                        // Each wait polls one tick per pass and ends early when NextSite or
                        // CancelQuoting is set.
                        while (browser.ButtonByIdExists("CreateQuoteButton") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                            CF.WaitUsingTicks(1);
                        // The modal is checked only once, right after the button wait ends. If the
                        // header has not appeared yet, the span wait is skipped.
                        if (browser is AutomateChrome ac)
                        {
                            if (ac._driver.FindElements(By.Id("ConfirmModal_ModalHeaderText")).Count > 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Click Continue Using This Customer or Create a New Quote For This Customer Button", LogFileName, true);
                                while (browser.SpanByTextExists("Continue using this customer") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false) CF.WaitUsingTicks(1);
                            }
                        }
                    }
                    else if (browser.ButtonByIdExists("cmdCreateQuote"))
                    {
                        // The same two-stage wait is used for the cmdCreateQuote id.
                        while (browser.ButtonByIdExists("cmdCreateQuote") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false)
                            CF.WaitUsingTicks(1);
                        if (browser is AutomateChrome ac)
                        {
                            if (ac._driver.FindElements(By.Id("ConfirmModal_ModalHeaderText")).Count > 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Click Continue Using This Customer or Create a New Quote For This Customer Button", LogFileName, true);
                                while (browser.SpanByTextExists("Continue using this customer") && QRGlobals.NextSite == false && QRGlobals.CancelQuoting == false) CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
            }
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return "";
        }

        /// <summary>
        /// Clicks the radio button by id. When the site's script leaves it unchecked, it is clicked
        /// once more through the driver. "NoPage" when the browser is gone.
        /// </summary>
        private string RadioButtonByIdClick(string radioButtonId)
        {
            // "Highlight" and "NoRegEx" are passed through to the browser helper. Its answer is
            // what this method returns, whatever the second click does.
            string clicked = browser.RadioButtonByIdClick(radioButtonId, "Highlight", "NoRegEx");
            if (clicked == "NoPage") return clicked;
            // The checked state is read back after the first click. The fallback needs the
            // Selenium driver, so on other browsers an unchecked radio is left unchecked.
            if (!browser.RadioButtonByIdChecked(radioButtonId) && browser is AutomateChrome chrome)
            {
                try
                {
                    // The second click's failure is only logged. The caller still sees the first
                    // click's result.
                    chrome._driver.FindElement(By.Id(radioButtonId)).Click();
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Exception Error while Clicking Radiobutton with id of " + radioButtonId + "." + ex.Message, LogFileName);
                }
            }
            return clicked;
        }

        /// <summary>
        /// Called on each pass of the save and next waits: waits one tick, then reads the site's
        /// "notification-messages" lists. Hands-free records the messages as a zero quote and
        /// closes the site, which ends the caller's wait; otherwise they are shown in the info box
        /// for the agent to fix.
        /// </summary>
        private void CheckForErrors()
        {
            // The one-tick wait paces the callers' loops, which call this method on every pass. On
            // a browser other than AutomateChrome, the method returns after the wait without
            // reading anything.
            CF.WaitUsingTicks(1);
            if (!(browser is AutomateChrome ch)) return;
            try
            {
                // The XPath takes every li under any element whose class attribute contains
                // 'notification-messages', matched as a substring. Only displayed, non-blank items
                // are kept, each trimmed and joined with single spaces. For example, " Zip is
                // required " and "Phone invalid" become "Zip is required Phone invalid".
                var items = ch._driver.FindElements(By.XPath("//*[contains(@class, 'notification-messages')]//li"));
                string messages = string.Join(" ", items.Where(x => x.Displayed && !string.IsNullOrWhiteSpace(x.Text)).Select(x => x.Text.Trim()));
                // With no visible messages the method returns quietly and the caller keeps
                // polling.
                if (string.IsNullOrWhiteSpace(messages)) return;

                // Hands-free records the messages through CreateZeroQuote and sets result to
                // "Error" and valid to false before closing the browser. Otherwise the agent is
                // prompted, and the same messages are shown again on every pass until they clear.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Errors found. " + messages, LogFileName);
                    CreateZeroQuote("Errors found. " + messages);
                    result = "Error";
                    valid = false;
                    browser.Close();
                }
                else
                    infoBox.Update(browser.SafehWnd(), "Errors found. " + messages + " Fix errors or close site to continue with next quote", LogFileName, true);
            }
            catch (Exception ex)
            {
                // Any driver exception while reading the messages is logged and swallowed, so the
                // caller's loop keeps polling on the next pass.
                Logging.writeLog("Error reading site messages: " + ex.Message, LogFileName);
            }
        }

    }
}
