/*
 * Drives the browser through a carrier web site's older sign-in, multi-factor, quote-start and
 * policy-information pages for the property quote automation. Each page step fills fields through
 * the shared browser object and reports progress through infoBox. It then polls once per tick
 * until the page's identifying element is gone, or until NextSite or CancelQuoting is set. The
 * shared handsFree flag picks between two behaviours on a problem: unattended runs record a zero
 * quote, set result, set valid to false and close the browser, while attended runs show a message
 * and wait for the user. The visited flags make the field filling on a page happen only once, even
 * when a method is entered again for the same page. The fill methods return "NoPage" as soon as a
 * browser action reports the page gone, and "" otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix;
using CyviRix.Automation;
using CyviRix.EllaNia;
using static CyviRix.QRGlobals;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns "" on every path. The catch swallows any browser exception, so a failure while
        /// detecting or waiting just ends the method quietly.
        /// </summary>
        private string PasswordExpired()
        {
            try
            {
                // Both branches show the same message. Only the hands-free branch stops the quote
                // instead of waiting.
                if (handsFree == false)
                {
                    if (browser.ElementByTextExists("Your password has expired"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Password has expired, please update your password on the website and then update it in BelmeRo.", LogFileName);
                    }
                }
                else
                {
                    if (browser.ElementByTextExists("Your password has expired"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Password has expired, please update your password on the website and then update it in BelmeRo.", LogFileName);
                        // Hands-free runs record a zero quote, close the browser and return
                        // without waiting for the password to be changed.
                        CreateZeroQuote("Password has expired and needs to be updated in order to run a Quote");
                        browser.Close();
                        valid = false;
                        return "";
                    }
                }
                // Attended runs block here until the user has changed the password and the message
                // is gone, or the run moves on or is cancelled. Hands-free runs reach this loop
                // only when the earlier check found no message.
                while (browser.ElementByTextExists("Your password has expired") && NextSite == false && CancelQuoting == false)
                {
                    CF.WaitUsingTicks(1);
                }
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Reads any site error into the shared error field and handles it. The error field is
        /// cleared only on the attended path, so in hands-free runs the text stays set after the
        /// browser is closed.
        /// </summary>
        private void CheckForError()
        {
            try
            {
                // Reads the cell at index 1 among cells with that class, but only when some cell
                // contains "any error". If the lookup throws, error keeps whatever value it
                // already had.
                if (browser.TableCellByTextExists("any error", LogFileName)) error = browser.TableCellByClassAndByIndexGetText("errorMessageColor left top ", 1, LogFileName);
            }
            catch { }

            // A blank error means there is nothing to handle. Messages containing "Yes or No" are
            // also passed over and leave the quote running.
            if (!string.IsNullOrWhiteSpace(error) && !error.Contains("Yes or No"))
            {
                if (handsFree)
                {
                    CreateZeroQuote(error);
                    result = result = "Risk Ineligible";
                    browser.Close();
                    // A second attach-and-close picks up another window still open on the site.
                    // Its failure is ignored because no such window may exist.
                    try { browser.AttachToPageByURL("foremoststar.com", AttachToPageTimeoutLength); browser.Close(); } catch { }
                    valid = false;
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), error + "Fix error and continue this quote, or close Foremost Star site to continue with next Quote", LogFileName, true);
                    CreateZeroQuote(error);
                    // The CONTINUE and Proceed to New Business spans are looked for in the
                    // "bottom" frame, so the browser must be attached there before the wait loop.
                    browser.FrameAttachByName("bottom");
                    // Waits until the user moves off the error page, or the run skips to the next
                    // site or is cancelled.
                    while ((browser.SpanByTextExists("CONTINUE") || browser.SpanByTextExists("Proceed to New Business")) && NextSite == false && CancelQuoting == false)
                    {
                        CF.WaitUsingTicks(1);
                    }
                    // Reattaches to the top-level page after working inside a frame. Clearing
                    // error afterwards keeps the next call from showing the same message again.
                    browser.AttachToPageByURL("foremoststar.com", AttachToPageTimeoutLength);
                    error = "";
                }
            }
        }

        /// <summary>
        /// Opens the site and signs in with the saved credentials in CLI. The form may ask for the
        /// username and password together or one after the other, and the code handles both. If an
        /// email verification page follows, it hands off to the multi-factor step.
        /// </summary>
        private void OldFillLogin()
        {
            browser.AttachToPageByURL("https://www.foremoststar.com/", 30);
            var AttachStartTime = DateTime.Now;
            while (!browser.TextBoxByIdExists("okta-signin-username") && !browser.TextBoxByIdExists("userName") && CF.ElapsedTime(AttachStartTime) < 10) CF.WaitUsingTicks(1);
            string txtUserName = "", txtPassword = "";
            // Only the username box id differs between the two layouts. Both layouts use the same
            // password box id.
            if (browser.TextBoxByIdExists("okta-signin-username"))
            {
                txtUserName = "okta-signin-username";
                txtPassword = "okta-signin-password";
            }
            else
            {
                txtUserName = "userName";
                txtPassword = "okta-signin-password";
            }

            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if(browser.TextBoxByIdSetValue(txtUserName, CLI.Username,new[] {"Highlight", "NoRegEx", "DispatchChange" }) == "NoPage") return;
            // No password box yet means a username-first flow, so submitting here brings up the
            // password page. WaitForComplete(10) lets that page load before the password is typed.
            if(!browser.TextBoxByIdExists(txtPassword))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
                if(browser.ButtonByIdClick("okta-signin-submit",new[] {"Highlight", "NoRegEx","NoWait" }) == "NoPage") return;
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);
            }
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if(browser.TextBoxByIdSetValue(txtPassword, CLI.Password,new[] {"Highlight", "NoRegEx", "Password", "DispatchChange" }) == "NoPage") return;
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if(browser.ButtonByIdClick("okta-signin-submit",new[] {"Highlight", "NoRegEx","NoWait" }) == "NoPage") return;
            CF.WaitUsingTicks(1);

            // The return value of the multi-factor step is not used here. Its outcome shows only
            // through valid, result and the browser state.
            if (browser.ElementByTextExists("Verify with Email Authentication"))
                OldMultiFactorAuthenticationPage();
        }

        /// <summary>
        /// Handles the email verification page at most once per quote, guarded by
        /// MultiFactorAuthenticationPageVisited. Hands-free runs request the code and fetch it
        /// through the MFA pass-through service, keyed by Carrier_Id and client.Id, then type it in
        /// and verify. Attended runs request the code and leave entry to the user. Both paths then
        /// wait until the verification text is gone.
        /// </summary>
        private String OldMultiFactorAuthenticationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Multi Factor Authentication Page", LogFileName);
            if (MultiFactorAuthenticationPageVisited == false)
            {
                MultiFactorAuthenticationPageVisited = true;
                if (handsFree)
                {

                    // Unattended MFA needs the quoting agency user to pass IsMfaReady. Otherwise
                    // the quote is zeroed with result "MFA Requires Phone/Email" and the method
                    // returns at once.
                    if (!AgencyUserExtensions.IsMfaReady(CF.GetQuotingAgencyUser()))
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);

                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");

                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                        return "";
                    }


                    browser.ButtonByValueClick("Send me the code");//send Email to maintain security and step through MFA across each Carrier site
                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);
                    // The code string comes back from StartPassThrough. An empty or whitespace
                    // value is treated as a failed check.
                    var authCode = new MFA.MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                    if (string.IsNullOrWhiteSpace(authCode))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);

                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        valid = false;
                        browser.Close();
                    }

                    infoBox.Update(browser.SafehWnd(), "Entered Authorization Code", LogFileName);
                    // The three steps from typing the code to clicking Verify return "Closed
                    // Unexpectedly" as soon as any browser action reports "NoPage".
                    if (browser.TextBoxByNameSetValue("answer", authCode, new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Checked don't ask again on this device", LogFileName);
                    // Checks the rememberDevice box, shown to the user as "don't ask again on this
                    // device".
                    if (browser.CheckBoxByNameCheck("rememberDevice", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Clicked Verify Button", LogFileName);
                    if (browser.ButtonByValueClick("Verify", new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    // After Verify, the mismatch message is handled the same way as a missing
                    // code: a zero quote, valid set to false and the browser closed.
                    if (browser.ElementByTextExists("Your code doesn't match our records. Please try again."))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        valid = false;
                        browser.Close();
                    }
                }
                else
                {
                    browser.ButtonByValueClick("Send me the code"); //send Email to maintain security and step through MFA across each Carrier site
                    infoBox.Update(browser.SafehWnd(), "Enter Authentication Code and click Verify to continue.", LogFileName, true);
                }

                // Used by both paths. Waits until the verification text leaves the page, or the
                // run moves on or is cancelled.
                while (browser.ElementByTextExists("Verify with Email Authentication") && NextSite == false && CancelQuoting == false)
                {
                    CF.WaitUsingTicks(1);
                }
            }
            return "";
        }

        /// <summary>
        /// Polls while the password box is still shown, which means the sign-in has not been
        /// accepted yet. Hands-free runs record invalid logins and close. Attended runs reload the
        /// stored credentials and sign in again only if the username or password changed. After the
        /// loop, a forced password reset page is handled separately.
        /// </summary>
        private void OldLoginCheckForError()
        {
            var errorShown = false;
            while (browser.TextBoxByIdExists("okta-signin-password") && NextSite == false && CancelQuoting == false)
            {
                CF.WaitUsingTicks(1);
                // The failure text may appear in either a div or a paragraph, so both are checked.
                if (browser.DivByTextExists("Unable to sign in") || browser.ParaByTextExists("Unable to sign in"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        // CloseDialogNoTitle dismisses any open page dialog before the browser is
                        // closed.
                        result = "Invalid Logins"; browser.CloseDialogNoTitle(); valid = false; browser.Close();
                    }
                    else
                    {
                        // errorShown limits the message and the credential reload to once per
                        // call. Otherwise the user would be prompted again on every tick while the
                        // failure text stays on the page.
                        if (errorShown == false)
                        {
                            errorShown = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // oldLogin is captured before the reload so its Username and Password
                            // can be compared with CLI afterwards.
                            var oldLogin = CLI;

                            // The state is upper-cased before it is passed. After this check,
                            // GetQuotingLogins refreshes CLI with the logins now stored.
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false);
                            GetQuotingLogins();

                            var NewLogin = false;
                            if (oldLogin.Username != CLI.Username ||
                                oldLogin.Password != CLI.Password)
                                NewLogin = true;

                            // A new sign-in is tried only when the username or password differs.
                            // The page dialog titled "Message from webpage" is closed first so it
                            // does not block the form.
                            if (NewLogin)
                            {
                                if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                                FillLogin();
                            }
                            CF.WaitUsingTicks(1);
                        }

                    }
                }
            }

            // An oldPassword field after the loop means the site is forcing a password reset.
            if (browser.TextBoxByNameExists("oldPassword"))
            {
                if (handsFree)
                {
                    CreateZeroQuote("Password must be reset, log in manually.");
                    result = "Password Reset";
                    browser.Close();
                    valid = false;
                }
                else
                {
                    // Attended runs wait on the reset page until the user leaves it. No zero quote
                    // is recorded on this path.
                    infoBox.Update(browser.SafehWnd(), "Password must be reset. Reset passwordand click Continue. Update the logins in BelmeRo Site Manager.", LogFileName, false);
                    while (browser.TextBoxByNameExists("oldPassword") && NextSite == false && CancelQuoting == false)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
            }
        }

        /// <summary>
        /// Selects the product from formType, enters the zip and clicks Go, once per quote through
        /// StartNewQuoteVisited. It then waits until the product list disappears. The loop also
        /// stops early when the top frame shows the "county" list that PolicyInformation fills.
        /// </summary>
        private string StartNewQuote()
        {
            infoBox.Update(browser.SafehWnd(), "Start New Quote", LogFileName);
            if (StartNewQuoteVisited == false)
            {
                StartNewQuoteVisited = true;
                infoBox.Update(browser.SafehWnd(), "Selecting Product", LogFileName);
                if(browser.SelectListByIdSetBySelection("StartNewQuoteForm:cmbProduct", formType, new[] { "Highlight", "NoRegEx","KeyDown" }) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                if(browser.TextBoxByIdSetValue("StartNewQuoteForm:txtZipcode", ho.Zip, new[] { "Highlight", "NoRegEx"})== "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Clicked Go. . .", LogFileName);
                if(browser.LinkByIdClick("StartNewQuoteForm:btnStvGo", new[] { "Highlight","NoRegEx" })== "NoPage") return "NoPage";
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed.", LogFileName);
            // The log file name is passed inside the options array that SelectListByIdExists
            // takes.
            while (browser.SelectListByIdExists("StartNewQuoteForm:cmbProduct", new[] { LogFileName}) && NextSite == false && CancelQuoting == false)
            {

                // Checks the "top" frame for the county list, then reattaches to the page with a
                // 1-second timeout. This puts the product-list check back on the main page for the
                // next pass.
                browser.FrameAttachByName("top");
                if (browser.SelectListByIdExists("county"))
                {
                    break; // Skip this...already run the first one. 

                }
                CF.WaitUsingTicks(1);
                browser.AttachToPageByURL("foremoststar.com",1);

            }

            //Page Completed. . .  
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills a longer form once per quote. The steps are: producer code (free text or a list),
        /// applicant type, zip, state, effective date, dwelling classification and use, then Go.
        /// After that it waits for the next page. On the way it shows or handles producer-access
        /// errors, and it returns "" early where the state is rejected.
        /// </summary>
        private string StartNewQuoteTX()
        {
            infoBox.Update(browser.SafehWnd(), "Starting New Quote", LogFileName);
            if (StartNewQuoteVisited == false)
            {
                StartNewQuoteVisited = true;
                // A recent-activity popup can cover the form on first use. It is closed, then the
                // page gets up to 10 seconds to finish loading.
                if (browser.SpanByIdExists("StartNewQuoteForm:closeRecentActivityBtn"))
                { //Fixes First time Modal windows issue. 
                    browser.SpanByIdClick("StartNewQuoteForm:closeRecentActivityBtn");
                    CF.WaitUsingTicks(1);
                    browser.WaitForComplete(10);
                }

                // The producer code comes either as a text box or as a select list. The text box
                // is filled only when the site left it blank.
                if (browser.TextBoxByIdExists("StartNewQuoteForm:txtPropertyProducerCode"))
                {
                    if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("StartNewQuoteForm:txtPropertyProducerCode")))
                    {

                        // With no stored producer code, attended runs ask for one in a dialog and
                        // may save it as a carrier default. Hands-free runs cannot continue
                        // without it.
                        if (string.IsNullOrWhiteSpace(producerCode))
                        {
                            if (handsFree == false)
                            {
                                infoBox.Update(browser.SafehWnd(), "Enter the Producer Code:", LogFileName, true);
                                var entry = new FormFixEntry("");
                                entry.txtMessage.Text = "Producer Code\n(XX - XXXX - XXX) :";
                                entry.lblEntry.Text = "";
                                entry.TopMost = true;
                                entry.ShowDialog();
                                producerCode = entry.txtEntry.Text;
                                if (MessageBox.Show(belmeRo, "Would you like to save this Producer Code to the defaults?", "Producer Code", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    List<CarrierDefault> cd = new List<CarrierDefault>();
                                    // Id reuses the Id of the loaded default with the same name,
                                    // so the save targets that record. It is 0 when no such
                                    // default is loaded.
                                    cd.Add(new CarrierDefault
                                    {
                                        AgencyUser_Id = User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "ForemostProducer",
                                        DefaultValue = producerCode,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ForemostProducer")?.Id ?? 0
                                    });

                                    QRFrontDoorClient.SaveCarrierDefaults(cd);
                                }
                            }
                            else
                            {
                                CreateZeroQuote("Producer Code is required to get a quote, run it in Execute and save it to defaults when prompted.");
                                result = "Risk Ineligible";
                                browser.Close();
                                try { browser.AttachToPageByURL("foremoststar.com", AttachToPageTimeoutLength); browser.Close(); } catch { }
                                valid = false; return "";
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Producer Code", LogFileName);
                        // The entered code is passed through CF.GetNumbersOnly before it is typed.
                        // Tab is pressed at the end so the site registers the field change.
                        if(browser.TextBoxByIdSetValue("StartNewQuoteForm:txtPropertyProducerCode", CF.GetNumbersOnly(producerCode),new[] {"Highlight", "Focus-Click-Fill-Blur", "ClickAtEnd", "PressTab"}) == "NoPage") return "NoPage";
                    }
                }
                else if (browser.SelectListByIdExists("StartNewQuoteForm:cmbPropertyProducerCodes"))
                {
                    // A list with one entry or none is left untouched. Only a list offering more
                    // than one choice needs a producer code selected.
                    if (browser.SelectListByIdGetAllSelectionsReturnList("StartNewQuoteForm:cmbPropertyProducerCodes").Count > 1)
                    {
                        if (string.IsNullOrWhiteSpace(producerCode))
                        {
                            if (handsFree == false)
                            {
                                // The combo box dialog is placed at the coordinates SetCoordinates
                                // works out. It is filled with the same options the site's list
                                // shows.
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                                CB.txtMessage.Text = "Please Select Producer Code";
                                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("StartNewQuoteForm:cmbPropertyProducerCodes");
                                CB.lblEntry.Text = "";
                                CB.cboComboBox.SelectedItem = "";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                producerCode = CB.cboComboBox.Text;

                                // Ticking chkbxAlwaysUse saves the chosen code as the carrier
                                // default, in the same way as the text box path.
                                if (CB.chkbxAlwaysUse.Checked == true)
                                {
                                    List<CarrierDefault> cd = new List<CarrierDefault>();
                                    cd.Add(new CarrierDefault
                                    {
                                        AgencyUser_Id = User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "ForemostProducer",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ForemostProducer")?.Id ?? 0
                                    });

                                    QRFrontDoorClient.SaveCarrierDefaults(cd);
                                }
                            }
                            else
                            {
                                // Takes the first real option. For example, ["Select", "A", "B"]
                                // gives "A", and ["A", "B"] also gives "A". The code used is
                                // appended to addDesc so the quote description records it.
                                var tmp = browser.SelectListByIdGetAllSelectionsReturnList("StartNewQuoteForm:cmbPropertyProducerCodes");
                                if (tmp.Count > 1)
                                {
                                    if (tmp[0] != "Select")
                                        producerCode = tmp[0];
                                    else
                                        producerCode = tmp[1];
                                }

                                addDesc += " Producer code used is " + producerCode + ". Run a standard quote to set the default Producer Code.";
                            }
                        }

                        // Skipped when producerCode is still blank, for example when the attended
                        // dialog was closed without a choice.
                        if (!string.IsNullOrWhiteSpace(producerCode))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Producer Code", LogFileName);
                            if(browser.SelectListByIdSetBySelection("StartNewQuoteForm:cmbPropertyProducerCodes", producerCode, new[] {"Highlight","Focus-Click-Fill-Blur", "ClickAtEnd","PressTab"})== "NoPage") return "NoPage";
                        }
                    }
                }

                // For HO-4 forms when AL, SC or GA is set, the applicant type radio is set to
                // value "T".
                if ((AL || SC || GA) && ho.FormType.Contains("HO-4"))
                {//ForemostStar Only
                    infoBox.Update(browser.SafehWnd(), "Setting Applicant Type", LogFileName);
                    if(browser.RadioButtonByNameAndValueClick("StartNewQuoteForm:rbnPropertyRelatedQuestion", "T", new[] {"Highlight", "Focus-Click-Fill-Blur"})== "NoPage") return "NoPage";
                }

                CF.WaitUsingTicks(2);
                if (browser.TextBoxByIdExists("StartNewQuoteForm:txtLocationZipcode"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                    if(browser.TextBoxByIdSetValue("txtLocationZipcode", ho.Zip, new[] {"Highlight","Focus-Click-Fill-Blur"})== "NoPage") return "NoPage";
                }

                // The state is chosen by its full name from the abbreviation. If the list still
                // reads "Select" or blank after two ticks, the site did not offer that state.
                if (browser.SelectListByIdExists("StartNewQuoteForm:cmbPropertyStates"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if(browser.SelectListByIdSetBySelection("cmbPropertyStates", CF.GetStateFromAbrev(ho.State), new[] {"Highlight", "Focus-Click-Fill-Blur" })== "NoPage") return "NoPage";
                    CF.WaitUsingTicks(2);
                    var tmp = browser.SelectListByIdGetSelection("StartNewQuoteForm:cmbPropertyStates");
                    if (tmp == "Select" || string.IsNullOrWhiteSpace(tmp))
                    {
                        var e = "State " + ho.State + " not available for quoting. Verify producer code in defaults is authorized to quote.";
                        CreateZeroQuote(e);
                        // Hands-free runs close the browser. They then try to log off in any other
                        // open site window, dismiss the confirmation dialog and close that window,
                        // ignoring any failure.
                        if (handsFree)
                        {
                            result = "State No authorized"; browser.Close();
                            try
                            {
                                browser.AttachToPageByURL("foremost", 1);
                                if (browser.Exists)
                                {
                                    browser.LinkByTextClick("Log Off", "NoWait");
                                    CF.WaitUsingTicks(1);
                                    if (browser.DialogBoxExist("Message from webpage"))
                                    {
                                        browser.CloseDialogNoTitle();
                                        CF.WaitUsingTicks(2);
                                    }
                                }

                                browser.Close();
                            }
                            catch { }
                            valid = false;
                            return "";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), e + ". Resolve error and continue this quote, or close Foremost Star site to continue with next Quote", LogFileName, true);
                            // Attended runs wait while the support-services text is shown, then
                            // return "" without clicking Go. Because StartNewQuoteVisited is
                            // already true, a later call skips straight to the final wait.
                            while (browser.DivByTextExists("Please write down the quote or policy number listed in the text below and call Web Support Services at") && NextSite == false && CancelQuoting == false)
                            {
                                CF.WaitUsingTicks(1);
                            }

                            e = "";
                            return "";
                        }
                    }
                }

                // Waits up to 10 seconds for the page to load the dwelling classification options.
                // The list counts as not loaded while it still holds just the single "Select"
                // entry.
                var tmrWait = DateTime.Now;
                while (browser.SelectListByIdGetSelection("cmbDwellingClassification") == "Select" && browser.SelectListByIdGetAllSelectionsReturnList("cmbDwellingClassification", new[] { "UseRegEx" }).Count == 1 && CF.ElapsedTime(tmrWait) < 10)
                {//wait for ajax call to grab dwelling classification.. 
                    CF.WaitUsingTicks(1);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if(browser.TextBoxByIdSetValue("txtPropertyEffectiveDate", policyEffectiveDate, new[] {"Highlight", "Focus", "Blur"})== "NoPage") return "NoPage";

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Selecting Dwelling Classification", LogFileName);
                if(browser.SelectListByIdSetBySelection("cmbDwellingClassification", dwellingClass, new[] { "Highlight", "KeyDown", "Blur" })== "NoPage") return "NoPage";


                CF.WaitUsingTicks(1);
                if(browser.SelectListByIdExists("cmbDwellingUse", new[] { "UseRegEx" }))
                  {
                    infoBox.Update(browser.SafehWnd(), "Selecting Dwelling Use", LogFileName);
                    if(browser.SelectListByIdSetBySelection("cmbDwellingUse", dwellingUse, new[] { "Highlight", "KeyDown" })== "NoPage") return "NoPage";
                }
                
                // The recent-activity popup is closed again before Go, since it can reappear. Any
                // failure is ignored.
                try { if (browser.SpanByIdExists("StartNewQuoteForm:closeRecentActivityBtn")) { browser.SpanByIdClick("StartNewQuoteForm:closeRecentActivityBtn"); } } catch { }
                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Clicked Go. . .", LogFileName);
                if(browser.LinkByIdClick("StartNewQuoteForm:btnStvGo", new[] {"Highlight"})== "NoPage") return "NoPage";
            }

            // tmrError starts the clock for the 15-second limit used below before the close link
            // on the handler page counts as an error.
            var tmrError = DateTime.Now;
            //Page Completed. . . 
            infoBox.Update(browser.SafehWnd(), "Page Completed.", LogFileName);
            // Keeps waiting while the dwelling use list remains and
            // NewFrameWithSelectListByIdExistsAL does not find the newer page layout. Each pass
            // moves the attached page, so the loop reattaches to the site every time.
            while (browser.SelectListByIdExists("cmbDwellingUse", new[] { LogFileName, "UseRegEx" }) && NewFrameWithSelectListByIdExistsAL(LogFileName) == false && NextSite == false && CancelQuoting == false)
            {
                //ForemostStar changed a few things around. The page is in a frame at the top. 
                browser.FrameAttachByName("top");
                if (browser.SelectListByIdExists("county"))
                {
                    break; // Skip this...already run the first one. 

                }
                CF.WaitUsingTicks(1);
                browser.AttachToPageByURL("foremoststar.com",1);

                // Producer-access errors show on the focus URL handler page, so the browser
                // attaches there before checking.
                browser.AttachToPageByURL("https://www.foremoststar.com/nssWeb/pages/focusURLHandler", AttachToPageTimeoutLength);

                // An error is assumed when the "start the quote in DMS" message appears, or when
                // the handler's close link is still present after 15 seconds.
                if (browser.Exists && (browser.TableCellByTextExists("Producer with a business relationship must start the quote in DMS") || (CF.ElapsedTime(tmrError) > 15 && browser.LinkByIdExists("focusURLForm:lnkClose"))))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("Producer Code does not have access to quoting this FormType");

                        result = "Risk Ineligible";

                        browser.Close();
                        try
                        {
                            browser.Close();
                            browser.AttachToPageByURL("foremoststar.com", AttachToPageTimeoutLength);
                            browser.Close();
                        }
                        catch { }
                        valid = false;
                    }
                    else
                    {
                        // The message starts with the shared error text, which may be empty at
                        // this point.
                        infoBox.Update(browser.SafehWnd(), error + "Fix error and continue this quote, or close Foremost Star site to continue with next Quote", LogFileName, true);

                        CreateZeroQuote("Producer Code does not have access to quoting this FormType");

                        // Attended runs wait until the browser leaves the site's URL, then clear
                        // error.
                        while (browser.GETURL().Contains("foremost") && NextSite == false && CancelQuoting == false)
                        {
                            CF.WaitUsingTicks(1);
                        }
                        error = "";
                    }
                }
                CF.WaitUsingTicks(1);
            }

            //Page Completed. . .  
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }


        /// <summary>
        /// Attaches to the "dc." subdomain page and reports whether a "pageTop" div exists. Any
        /// exception gives false. The attach also changes which page the browser is on, which is
        /// why callers reattach afterwards.
        /// </summary>
        private bool NewFrameWithSelectListByIdExistsAL(string LogFileName)
        {

            try
            {
                browser.AttachToPageByURL("dc.foremoststar.com", this.AttachToPageTimeoutLength);
                if (browser.DivByIdExists("pageTop")) return true; else return false; 
            }
            catch { return false; }
        }

        /// <summary>
        /// Handles the page that says the username is already in use. Both paths record a zero
        /// quote. Hands-free runs also log off any other site window and close it. Attended runs
        /// wait for the user instead.
        /// </summary>
        private string LoggedInError()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Error Page", LogFileName);
            var ErrorMsg = "Username already logged into site. Unable to quote at this time.";
            if (handsFree)
            {
                CreateZeroQuote(ErrorMsg);
                result = "Logged In error";
                browser.Close();
                try
                {
                    browser.AttachToPageByURL("foremost", AttachToPageTimeoutLength);
                    if (browser.Exists)
                    {
                        browser.LinkByTextClick("Log Off");
                        CF.WaitUsingTicks(1);
                        if (browser.DialogBoxExist("Message from webpage"))
                        {
                            browser.CloseDialogNoTitle();
                            CF.WaitUsingTicks(2);
                        }
                    }

                    browser.Close();
                }
                catch { }
                valid = false;
                return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), ErrorMsg + ". Fix error and continue this quote, or close ForemostStar site to continue with next Quote", LogFileName, true);
                CreateZeroQuote(ErrorMsg);
                // Attended runs block until the in-use message is gone, or the run moves on or is
                // cancelled.
                while (browser.TableCellByTextExists("Your user name appears to be in use.  Please verify that you are not already logged in elsewhere.  If not, please call the ForemostSTAR help desk at 1-800-528-5995.", new[] { LogFileName }) && NextSite == false && CancelQuoting == false)
                {
                    CF.WaitUsingTicks(1);
                }
            }

            return "";
        }

        /// <summary>
        /// Runs CheckForError first, then fills county by value, occupancy and program, once
        /// through PolicyInformationVisited. Hands-free runs click CONTINUE; attended runs leave
        /// that to the user. Both then wait until the county list, looked up by name, is gone.
        /// </summary>
        private string PolicyInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Information", LogFileName);
            CheckForError();
            if (PolicyInformationVisited == false)
            {
                PolicyInformationVisited = true;
                infoBox.Update(browser.SafehWnd(), "Selecting County", LogFileName);
                // County is chosen by option value, while occupancy and program are chosen by
                // their visible selection text.
                if(browser.SelectListByIdSetByValue("county", county, new[] {  LogFileName, "Highlight", "NoRegEx" })== "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Dwelling Occupancy", LogFileName);
                if(browser.SelectListByIdSetBySelection("useLayer", usageType, new[] {LogFileName, "Highlight", "NoRegEx" })== "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Selecting Program", LogFileName);
                if(browser.SelectListByIdSetBySelection("programLayer", programType, new[] {LogFileName, "Highlight", "NoRegEx" })== "NoPage") return "NoPage";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if(browser.SpanByTextClick("CONTINUE", new[] {"Highlight", "NoRegEx" })== "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Policy Information Completed. Verify Entries and Click Continue", LogFileName, true);
            }
            // The wait looks up the county list by name, although it was filled by id above.
            while (browser.SelectListByNameExists("county", new[] { LogFileName }) && NextSite == false && CancelQuoting == false)
            {
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }
    }
}
