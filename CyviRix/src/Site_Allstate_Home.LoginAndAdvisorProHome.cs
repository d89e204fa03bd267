/*
 * Page handlers for one carrier portal's login, prospect creation and policy lookup, each driving
 * the shared browser object by element ids, visible texts and names. Handlers return "" to let the
 * caller move on, or "Closed Unexpectedly" when a browser action reports "NoPage". Visited flags
 * such as advisorProHomeVisited, LoginVisited, AdvisorProRapportPageVisited and DriversVisited
 * limit a handler's one-time work to its first call; later calls for the same page only wait. Most
 * handlers then loop while an element of their page is still present and neither
 * QRGlobals.NextSite nor QRGlobals.CancelQuoting is set. handsFree chooses between acting
 * automatically and prompting the user through infoBox, and failure paths record the outcome
 * through CreateZeroQuote, result and valid.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : Automation.WebSitePropertyCarrier
    {
        #region Section: Methods

        /// <summary>
        /// Fills the new-prospect form on its first call, then submits it or asks the user to. It
        /// then stays on the page until the first-name box disappears, resolving address-suggestion
        /// and duplicate-prospect dialogs along the way. Returns "Closed Unexpectedly" as soon as
        /// any click or field set yields "NoPage", and "" otherwise.
        /// </summary>
        private string AdvisorProHome()
        {
            infoBox.Update(browser.SafehWnd(), "Advisor Pro Home Page", LogFileName);
            Logging.writeLog("Method: AdvisorProHome Start", LogFileName);

            // The flag is set before any field is filled. An early "Closed Unexpectedly" return
            // therefore still counts as a visit, and a repeat call goes straight to the submit and
            // wait steps without refilling.
            if (!advisorProHomeVisited)
            {
                advisorProHomeVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicking Quoting", LogFileName);
                if (browser.ButtonByTextClick("Quoting", "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                browser.WaitForComplete();
                // Each of these dialogs is optional and is checked only once, right after Quoting
                // loads. A dialog that shows up later is not dismissed here.
                if (browser.ElementByTagAndTextExists("h3", "NEEDS ANALYSIS TERMS OF SERVICE"))
                {
                    browser.ButtonByTextClick("I Agree");
                }
                if (browser.ElementByTagAndTextExists("h3", "New in Advisor Pro"))
                {
                    browser.ButtonByTextClick("Got It");
                }
                DateTime startWaitTime;
                // Polls for the Create New Prospect button until it exists or
                // CF.ElapsedTime(startWaitTime) reaches 30. On timeout nothing is raised: the
                // click below still runs, and its "NoPage" result alone decides whether the
                // handler stops.
                startWaitTime = DateTime.Now;
                while (!(browser.ButtonByTextExists("Create New Prospect")) && (CF.ElapsedTime(startWaitTime) < 30))
                    CF.WaitUsingTicks(1);
                WaitForSpinner();

                infoBox.Update(browser.SafehWnd(), "Clicking Create New Prospect", LogFileName);
                if (browser.ButtonByTextClick("Create New Prospect", "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                // The fields are filled in page order. An abort partway leaves the fields before
                // it set and the rest blank, and the visited flag above keeps a later call from
                // finishing them.
                if (browser.TextBoxByIdSetValue("ConsumerData.People[0].Name.GivenName", firstName, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                // Middle initial and the second address line are entered only when they hold
                // non-whitespace text. Otherwise the box is left as the page presented it.
                if (!string.IsNullOrWhiteSpace(middleInitial))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                    if (browser.TextBoxByIdSetValue("ConsumerData.People[0].Name.OtherGivenName", middleInitial, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("ConsumerData.People[0].Name.Surname", lastName, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("ConsumerData.People[0].Personal.BirthDt", client.DateOfBirth, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                if (browser.SelectListByIdSetBySelection("ConsumerData.People[0].Personal.GenderCd.SrcCd", client.Gender, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                // Only the typed value goes through CF.Truncate with 25. The address matching in
                // the suggestion loop below compares against the full ho.Address, not this value.
                if (browser.TextBoxByIdSetValue("ConsumerData.Assets.Properties[0].Addr.Addr1", CF.Truncate(ho.Address, 25), "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("ConsumerData.Assets.Properties[0].Addr.AdditionalAddressFields.Apartment", ho.Address2, "Highlight", "NoRegEx") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("ConsumerData.Assets.Properties[0].Addr.City", ho.City, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetBySelection("ConsumerData.Assets.Properties[0].Addr.StateProvCd.SrcCd", ho.State, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("ConsumerData.Assets.Properties[0].Addr.PostalCode", ho.Zip, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Phone Type", LogFileName);
                // The phone type is always selected as "Home", whatever number phoneNumber holds.
                if (browser.SelectListByIdSetBySelection("ConsumerData.People[0].Communications.PhoneTypeCd", "Home", "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Phone", LogFileName);
                if (browser.TextBoxByIdSetValue("ConsumerData.People[0].Communications.PhoneNumber", phoneNumber, "Highlight", "NoRegEx") == "NoPage")
                    return "Closed Unexpectedly";
            }
            // Hands-free mode clicks the continue button by its id. Manual mode shows a prompt
            // with the extra true argument and leaves the click to the user, and the loop below
            // then waits for the page to change either way.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Create New Prospect", LogFileName);
                browser.ButtonByIdClick("PrimaryApplicant-Continue-button");
                CF.WaitUsingTicks(1);

            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Create New Prospect", LogFileName, true);
            }

            // The first-name box vanishing is what marks the form as accepted, so this loop also
            // ends when the page moves on for any other reason. CheckForError runs both before and
            // after the pause, so an error that appears during the pause is seen before the
            // dialogs are examined.
            while (browser.TextBoxByIdExists("ConsumerData.People[0].Name.GivenName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks();
                CheckForError();
                // The address-suggestion dialog is recognised by its Continue with Selected
                // button. In hands-free mode a matching row is chosen, then Confirm and Continue
                // with Selected are clicked. In manual mode the user is prompted instead.
                if (browser.ButtonByValueExists("Continue with Selected"))
                {
                    if (handsFree)
                    {
                        bool found;
                        found = false;
                        string address;
                        // Both sides are upper-cased so the row comparison ignores case. For
                        // example, "12 Oak St" becomes "12 OAK ST".
                        address = ho.Address.ToUpper();
                        string lineOneOne;
                        string lineOneTwo;
                        lineOneOne = browser.SpanByIdGetText("snaLineOne_1").ToUpper();
                        lineOneTwo = browser.SpanByIdGetText("snaLineOne_2").ToUpper();
                        // Only the AutomateEdge driver scans the table rows. With any other
                        // browser no row is selected, yet Confirm and Continue with Selected are
                        // still clicked below.
                        if (browser is Automation.AutomateEdge edgeBrowser2)
                        {
                            ReadOnlyCollection<IWebElement> rows = edgeBrowser2._driver.FindElements(By.TagName("tr"));
                            infoBox.Update(browser.SafehWnd(), "Comparing Addresses...", LogFileName);
                            for (int i = 0; i < rows.Count; i++)
                            {
                                // The first row whose text contains the address wins. This is a
                                // substring test, so "12 OAK ST" also matches a row reading "12
                                // OAK ST APT 3". The cell whose text equals the address exactly is
                                // used only for highlighting, while the click goes to the row's
                                // sfmOption input. Any exception in this block is dropped and the
                                // scan moves on to the next row.
                                if (rows[i].Text.ToUpper().Contains(address))
                                {
                                    try
                                    {
                                        infoBox.Update(browser.SafehWnd(), "Clicking the best address match.... ", LogFileName);
                                        IWebElement wtf = rows[i].FindElements(By.TagName("td")).Where<IWebElement>(x => x.Text.ToUpper().Equals(address)).FirstOrDefault();
                                        edgeBrowser2.HighlightElement(wtf);
                                        IWebElement select = rows[i].FindElement(By.Name("sfmOption"));
                                        select.Click();
                                        found = true;
                                        break;
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Clicked Confirm", LogFileName);
                        if (browser.ButtonByIdClick("addressChangeSNAModalConfirmChanges", "Highlight", "NoRegEx") == "NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue with Selected", LogFileName);
                        browser.ButtonByTextClick("Continue with Selected");
                        CF.WaitUsingTicks(2);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Validated Address and Click Confirm", LogFileName, true);
                    }
                }
                else if (browser.ElementByTextExists("Postal Records indicate an alternative city and zip combination for the address entered", "UseRegEx"))
                {
                    if (browser is Automation.AutomateEdge edgeBrowser2)
                    {
                        try
                        {
                            Automation.AutomateEdge edgeBrowser = (Automation.AutomateEdge)browser;
                            // The XPath takes the first element whose text is exactly "Suggested",
                            // then the first radio input inside any div that follows it in
                            // document order.
                            IWebElement weSelect = edgeBrowser.FindElementByXPath("//*[text() = \"Suggested\"]/following::div//input[@type = \"radio\"]");
                            IWebElement thediv = edgeBrowser.FindElementByXPath("//*[text() = \"Suggested\"]/following::div");

                            edgeBrowser.HighlightElement(thediv);
                            edgeBrowser.ClickElement(weSelect);
                            infoBox.Update(browser.SafehWnd(), "Clicking Confirm Selection", LogFileName);
                            ClickElementByAttribute("data-uid", "addressChangeSNAModalConfirm", "button");
                            CF.WaitUsingTicks(3);
                        }
                        catch
                        {

                        }
                    }
                }

                // This check is a separate if, not an else branch. A duplicate-prospect dialog is
                // therefore handled in the same pass as either address dialog above.
                if (browser.ElementByTagAndTextExists("h3", "This Prospect May Already Exist") ||
                    browser.ElementByTagAndTextExists("h3", "This Prospect Already Exists"))
                {
                    bool selectFound;

                    selectFound = false;
                    // The Chrome and Edge branches do the same work through their own driver
                    // types. Any other browser type skips straight to the fallback below.
                    if (browser is Automation.AutomateChrome chromeBrowser)
                    {
                        try
                        {
                            ReadOnlyCollection<IWebElement> weOptions = chromeBrowser.FindElementsByXPath("//input[@name=\"sfmOption\"]");
                            foreach (IWebElement weOption in weOptions)
                            {
                                string labelText;
                                labelText = weOption.GetAttribute("label").ToUpper();
                                // Labels are compared upper-cased against "FIRST LAST" and "FIRST
                                // MIDDLE LAST". With NameFirst "Ann", NameMiddle "B" and NameLast
                                // "Lee", the labels "ANN LEE" and "ANN B LEE" match, while "ANN B.
                                // LEE" does not. An empty NameMiddle makes the second form "ANN
                                // LEE", with two spaces.
                                if (labelText == (client.NameFirst + " " + client.NameLast).ToUpper() ||
                                        labelText == (client.NameFirst + " " + client.NameMiddle + " " + client.NameLast).ToUpper())
                                {
                                    selectFound = true;
                                    chromeBrowser.ClickElement(weOption);
                                    break;
                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                    else if (browser is Automation.AutomateEdge edgeBrowser)
                    {
                        try
                        {
                            ReadOnlyCollection<IWebElement> weOptions = edgeBrowser.FindElementsByXPath("//input[@name=\"sfmOption\"]");
                            foreach (IWebElement weOption in weOptions)
                            {
                                string labelText;
                                // A missing label attribute makes ToUpper throw. The catch then
                                // ends the search with selectFound still false, and the fallback
                                // below applies.
                                labelText = weOption.GetAttribute("label").ToUpper();
                                if (labelText == (client.NameFirst + " " + client.NameLast).ToUpper() || 
                                    labelText == (client.NameFirst + " " + client.NameMiddle + " " + client.NameLast).ToUpper())
                                {
                                    selectFound = true;
                                    edgeBrowser.ClickElement(weOption);
                                    break;
                                }
                            }
                        }
                        catch
                        {

                        }

                    }
                    // When no label matched the client's name, the code falls back to clicking the
                    // sfmOption radio with value "0", but only if the page has such options.
                    if (!selectFound)
                    {
                        if (browser.RadioButtonByNameAndValueExists("sfmOption", "0"))
                            ClickRadioButton("name", "sfmOption", "0");
                        if (browser.RadioButtonByNameAndValueExists("sfmOption", "1"))
                            ClickRadioButton("name", "sfmOption", "0");
                    }
                    browser.ButtonByTextClick("Continue with Selected");
                    CF.WaitUsingTicks(2);

                }
            }

            // After the form page is left or quoting is stopped, the handler pauses, then reports
            // "Page Loading..." and returns "".
            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            Logging.writeLog("Method: AdvisorProHome End", LogFileName);
            return "";
        }

        /// <summary>
        /// Clicks the add-product span and returns. There is no visited flag, so every call for
        /// this page clicks it again.
        /// </summary>
        private string AdvisorProRelatePage()
        {
            infoBox.Update(browser.SafehWnd(), "Relate Page", LogFileName);
            Logging.writeLog("Method: AdvisorProRelatePage Start", LogFileName);

            infoBox.Update(browser.SafehWnd(), "Clicking Add Product", LogFileName);
            browser.SpanByIdClick("addProductSpan", "UseRegEx");
            CF.WaitUsingTicks(2);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            Logging.writeLog("Method: AdvisorProRelatePage End", LogFileName);
            return "";
        }

        /// <summary>
        /// Records a zero quote for the access-denied case on every call, since no flag guards it.
        /// Hands-free mode force-closes the browser. Manual mode asks the user to resolve the page,
        /// then waits while the denial text is shown.
        /// </summary>
        private string AdvisorProUnauthorizedUserPage()
        {
            infoBox.Update(browser.SafehWnd(), "Unauthorized User Page", LogFileName);
            CreateZeroQuote("Access Denied: You are not an authorized user for Allstate Advisor Pro");
            if (handsFree)
            {
                browser.ForceClose();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "There was an error in the page, solve errors or close page to continue quoting.", LogFileName, true);
            }
            while (browser.ElementByTextExists("You are not an authorized user for Allstate Advisor Pro", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            CF.WaitUsingTicks(.1);
            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// On the first call, clicks the START HERE button (the status text still reads "Clicking
        /// Quoting"). Every call then waits while the same first-name box id used by the prospect
        /// form exists, checking for errors once per pass.
        /// </summary>
        private string AdvisorProRapportPage()
        {
            infoBox.Update(browser.SafehWnd(), "Rapport Page", LogFileName);
            Logging.writeLog("Method: AdvisorProRapportPage Start", LogFileName);

            if (!AdvisorProRapportPageVisited)
            {

                AdvisorProRapportPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicking Quoting", LogFileName);
                if (browser.ButtonByTextClick("START HERE", "Highlight", "UseRegEx") == "NoPage")
                    return "Closed Unexpectedly";

            }
            while (browser.TextBoxByIdExists("ConsumerData.People[0].Name.GivenName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }


            CF.WaitUsingTicks(2);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            Logging.writeLog("Method: AdvisorProRapportPage End", LogFileName);
            return "";

        }

        /// <summary>
        /// Validates the client's names, fills the login once, then waits out the login screen and
        /// any password-expiry notice. After that it checks for expired, rejected or
        /// verification-required outcomes. Hands-free failures zero the quote, set result and
        /// valid, and close the browser. Manual failures prompt the user and may reload
        /// credentials.
        /// </summary>
        protected override string LoginPage()
        {
            // A name counts as present only if CF.GetLettersOnly returns a non-empty string. For
            // example, a first name made only of digits fails this test.
            if (string.IsNullOrEmpty(CF.GetLettersOnly(client.NameFirst)) || string.IsNullOrEmpty(CF.GetLettersOnly(client.NameLast)))
            {
                infoBox.Update(browser.SafehWnd(), "First and Last name fields must contain letters. Please check that both name fields have letters in them.", LogFileName);
                CreateZeroQuote("FIRST and LAST NAME Fields Must contain letters. Unable to quote at this time.");
                result = "Name fields can Not be empty";
                valid = false;
                browser.Close();
            }
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            Logging.writeLog("Method: LoginPage Start", LogFileName);


            // LoginVisited is cleared again on the hands-free timeout below. A later call to this
            // method then fills and submits the login a second time.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            bool warningCreated;
            warningCreated = false;
            DateTime startWaitTime;
            startWaitTime = DateTime.Now;
            // The loop lasts while the login image or a password-expiry notice is on screen. In
            // hands-free mode, once CF.ElapsedTime exceeds 30, it gives up and returns "" with
            // LoginVisited reset. Manual mode has no time limit here.
            while ((browser.ImageByNameExists("login") || 
                    browser.TableCellByTextExists("Password Approaching Expiration") ||
                    browser.ElementByTextExists("Password Approaching Expiration")) 
                    && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (handsFree)
                {
                    if (CF.ElapsedTime(startWaitTime) > 30)
                    {
                        LoginVisited = false;

                        return "";
                    }
                }

                CF.WaitUsingTicks(1);

                // The expiry text is taken from rows 1 and 2 of the first table on the page,
                // joined by a space. CR-LF pairs and double quotes are then removed. With fewer
                // than three rows, or no table, expireText stays "", and the manual prompt shows
                // whatever CF.GetNumbersOnly makes of it.
                if (browser.TableCellByTextExists("Password Approaching Expiration") ||
                    browser.ElementByTextExists("Password Approaching Expiration"))
                {
                    string expireText;
                    expireText= "";
                    if (browser is Automation.AutomateChrome chromeBrowser)
                    {
                        ReadOnlyCollection<IWebElement> tables = chromeBrowser._driver.FindElements(By.TagName("table"));
                        if (tables.Count > 0)
                        {
                            ReadOnlyCollection<IWebElement> rows = tables[0].FindElements(By.TagName("tr"));
                            if (rows.Count > 2)
                            {
                                expireText = rows[1].Text + " " + rows[2].Text;
                            }
                        }
                    }
                    else if (browser is Automation.AutomateEdge edgeBrowser)
                    {
                        ReadOnlyCollection<IWebElement> tables = edgeBrowser._driver.FindElements(By.TagName("table"));
                        if (tables.Count > 0)
                        {
                            ReadOnlyCollection<IWebElement> rows = tables[0].FindElements(By.TagName("tr"));
                            if (rows.Count > 2)
                            {
                                expireText = rows[1].Text + " " + rows[2].Text;
                            }
                        }
                    }
                    expireText = expireText.Replace("\r\n", "");
                    expireText = expireText.Replace("\"", "");
                    
                    
                    if (handsFree)
                    {
                        // In hands-free mode the notice is appended to addDesc and dismissed with
                        // OK. In manual mode the loop waits until the user clears the OK button.
                        addDesc += expireText;
                        infoBox.Update(browser.SafehWnd(), "Made note of password expiration and clicked OK.", LogFileName);
                        browser.ButtonByValueClick("OK");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "The password expires in " + CF.GetNumbersOnly(expireText) + " days. Click OK to continue with the quote.", LogFileName, true);
                        while (browser.ButtonByValueExists("OK")) CF.WaitUsingTicks(.1);
                    }
                }

                // A rejected login inside the wait loop is handled here. In hands-free mode the
                // quote is zeroed and the browser force-closed, and the loop condition is then
                // re-evaluated.
                if (browser.TableCellByTextExists("We cannot log you in with the information supplied."))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.ForceClose();
                    }
                    else
                    {
                        // warningCreated is shared by all three rejection checks in this method.
                        // The manual prompt and credential reload therefore happen at most once
                        // per LoginPage call, however many checks see the error.
                        if (!warningCreated)
                        {
                            warningCreated = true;
                            infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);

                            // FillLogin reruns only when the username or password in previousInfo
                            // differs from CLI after LoginCheck.CheckForCredentials and
                            // GetQuotingLogins have run.
                            QRFrontDoor.CarrierLoginInfo previousInfo = this.CLI;

                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();

                            bool loginInfoChange;
                            loginInfoChange = false;
                            if (previousInfo.Username != CLI.Username || previousInfo.Password != CLI.Password)
                                loginInfoChange = true;

                            if (loginInfoChange)
                                FillLogin();
                        }
                    }
                }

            }
            // An expired password is checked only after the wait loop ends. Hands-free mode stops
            // here with result "Expired Password". Manual mode waits while the samaccountname box
            // exists and neither global flag is set.
            if (browser.TableCellByTextExists("Your Password has expired. Please change it now."))
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Expired Login Credentials", LogFileName);
                    CreateZeroQuote("Password Expired. Log in manually and update password.");
                    result = "Expired Password";
                    browser.ForceClose();
                    valid = false;
                    return "";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Password Expired. Update Password and continue or close site to continue with next quote.", LogFileName, true);
                    while ((browser.TextBoxByNameExists("samaccountname", "NoRegEx") == true) && (QRGlobals.CancelQuoting == false) && (QRGlobals.NextSite == false)) CF.WaitUsingTicks(.1);

                }
            }

            // This repeats the in-loop rejection check for the case where the error shows only
            // after the loop exits. If the manual prompt was already shown, warningCreated
            // suppresses it.
            if (browser.TableCellByTextExists("We cannot log you in with the information supplied."))
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                    CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                    result = "Invalid Logins";
                    valid = false;
                    browser.ForceClose();
                }
                else
                {
                    if (!warningCreated)
                    {
                        warningCreated = true;
                        infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);

                        QRFrontDoor.CarrierLoginInfo previousInfo = this.CLI;

                        LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                        GetQuotingLogins();

                        bool loginInfoChange;
                        loginInfoChange = false;
                        if (previousInfo.Username != CLI.Username || previousInfo.Password != CLI.Password)
                            loginInfoChange = true;

                        if (loginInfoChange)
                            FillLogin();
                    }
                }
            }
            // A verification-required title ends the method at once with "". The error-div check
            // and the closing log lines are skipped.
            if (browser.DivByIdGetText("loginAGTitle") == "Verification required")
            {

                return "";
            }
            // A visible error div or error-message element is handled the same way as the
            // rejection text above, including the shared warningCreated guard.
            if (browser.DivByIdIsVisible("error") ||
                browser.DivByClassIsVisible("error-message"))
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                    CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                    result = "Invalid Logins";
                    valid = false;
                    browser.ForceClose();
                }
                else
                {
                    if (!warningCreated)
                    {
                        warningCreated = true;
                        infoBox.Update(browser.SafehWnd(), "INVALID LOGIN.  Update Login Credentials or close site to continue with next quote.", LogFileName, true);

                        QRFrontDoor.CarrierLoginInfo previousInfo = this.CLI;
                        LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                        GetQuotingLogins();

                        bool loginInfoChange;
                        loginInfoChange = false;
                        if (previousInfo.Username != CLI.Username || previousInfo.Password != CLI.Password)
                            loginInfoChange = true;

                        if (loginInfoChange)
                            FillLogin();
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            Logging.writeLog("Method: LoginPage End", LogFileName);
            return "";
        }


        /// <summary>
        /// Types the username and password by field name and clicks the login button. It stops
        /// silently if any step reports "NoPage". It then deals with an immediate rejection message
        /// and a password-expiry OK button.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByNameSetValue("username", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByNameSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.ButtonByIdClick("loginLeftBtn", "Highlight", "NoRegEx") == "NoPage") return;
            CF.WaitUsingTicks(3);
            // On rejection in hands-free mode, a zero quote is recorded and the browser closed. In
            // manual mode it waits while an error-message div remains, so that the user can
            // correct the credentials.
            if (browser.DivByTextExists("We cannot log you in", "UseRegEx"))
            {
                if (handsFree)
                {
                    CreateZeroQuote("Invalid login credentials.");
                    CF.WaitUsingTicks(1);
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Invalid login credentials, please enter again to continue. Remember to update in BelmeRo Site Manager.", LogFileName, true);
                    while (browser.DivByClassExists("error-message", "UseRegEx"))
                    {
                        CF.WaitUsingTicks();
                    }
                }
            }
            // An OK button after login is treated as the password-expiry notice. Hands-free mode
            // clicks it, and manual mode waits until the user does.
            if (browser.ButtonByValueExists("OK"))
            {
                if (handsFree)
                {
                    browser.ButtonByValueClick("OK", "Highlight");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Password is expiring soon. Click OK to continue..", LogFileName, true);
                    while (browser.ButtonByValueExists("OK")) CF.WaitUsingTicks();
                }
            }
        }

        /// <summary>
        /// Has no visited flag, so each call in hands-free mode records the zero quote and
        /// force-closes again. The wait ends when the not-authorized text is gone or either global
        /// flag is set.
        /// </summary>
        private string LoginErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName);
            if (handsFree)
            {
                CreateZeroQuote("You are not authorized to view this website.", "", "The URL you attempted to reach requires verified user credentials before proceeding. This application cannot verify your credentials.");
                browser.ForceClose();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "There was an error in the page, solve errors or close page to continue quoting.", LogFileName, true);
            }
            while (browser.DivByTextExists("You are not authorized to view this website.") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// The visited flag means only the first call builds messages and zeroes the quote.
        /// Hands-free mode appends the allsupportnumbers div text to pqMessages between newlines,
        /// passes it to CreateZeroQuote, and returns without waiting.
        /// </summary>
        private string AnErrorOccuredPage()
        {
            infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName);
            if (!AnErrorOccuredPageVisited)
            {
                AnErrorOccuredPageVisited = true;
                if (handsFree)
                {
                    pqMessages += System.Environment.NewLine + browser.DivByIdGetText("allsupportnumbers") + System.Environment.NewLine;
                    CreateZeroQuote("An error occured when logging in, please contact Allstate Support to resolve this issue. Allstate support information has been added to quote Messages in BelmeRo.", "", pqMessages);
                    valid = false;
                    result = "Error Page";
                    return "";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "An error occured when logging in, please contact Allstate Support to resolve this issue.", LogFileName, true);
                }
            }
            // Unlike the other waits in this class, this loop is ended only by the "An Error
            // Occurred" text leaving the page.
            while (browser.DivByTextExists("An Error Occurred", "UseRegEx"))
            {
                CF.WaitUsingTicks(1);
            }
            return "";
        }

        /// <summary>
        /// Dismisses any OK button, then opens a policy through one of three links. "Other Personal
        /// Lines" (index 1) and "Personal (Alliance)" (index 1) both lead to the policy-number
        /// search further down. "Personal (Advisor Pro)" (index 0) runs its own quoting search and
        /// returns early.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            if (browser.ButtonByValueExists("OK"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked OK", LogFileName);
                if (browser.ButtonByValueClick("OK", "Highlight", "NoRegEx") == "NoPage")
                    return;
            }

            infoBox.Update(browser.SafehWnd(), "Clicked Policy Link", LogFileName);
            if (browser.LinkByTextExists("Other Personal Lines"))
            {
                browser.LinkByTextAndIndexClick("Other Personal Lines", 1, "NoRegEx");
            }
            else
            {
                if (browser.LinkByTextExists("Personal (Advisor Pro)"))
                {
                    browser.LinkByTextAndIndexClick("Personal (Advisor Pro)", 0, "NoRegEx");
                    // The page is attached by host with AttachToPageTimeoutLength, then the code
                    // waits for load and pauses before clicking the Quoting button by id.
                    browser.AttachToPageByURL("iaadvisorpro.allstate.com", AttachToPageTimeoutLength, true);
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(3);

                    browser.ButtonByIdClick("group2_Quoting_button");
                    // A null or empty PolicyID switches the search to the client's surname and
                    // given name instead of the quote number.
                    if (!string.IsNullOrEmpty(PolicyID))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Policy Number", LogFileName);
                        browser.TextBoxByIdSetValue("SearchPreferences.SearchRequestDetails[0].TransactionMetadata.CompanyQuoteNumber", PolicyID, "NoRegEx", "Highlight");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Client Name and Last Name", LogFileName);
                        browser.TextBoxByIdSetValue("ConsumerData.People[0].Name.Surname", client.NameLast);
                        browser.TextBoxByIdSetValue("ConsumerData.People[0].Name.GivenName", client.NameFirst);

                    }
                    infoBox.Update(browser.SafehWnd(), "Clicking Search", LogFileName);
                    browser.ButtonByTextClick("Search", "Highlight", "UseRegEx");
                    return;
                }
                browser.LinkByTextAndIndexClick("Personal (Alliance)", 1, "NoRegEx");
            }

            CF.WaitUsingTicks(3);
            browser.AttachToPageByURL("allianceweb.allstate.com", 10, true);
            DateTime startWaitTime;
            startWaitTime = DateTime.Now;
            // Polls for the policyNumber box until it exists or CF.ElapsedTime reaches 15. The
            // number is typed and Search clicked even if the wait timed out.
            while (!(browser.TextBoxByNameExists("policyNumber")) && (CF.ElapsedTime(startWaitTime) < 15))
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Setting Control Number", LogFileName);
            browser.TextBoxByNameSetValue("policyNumber", PolicyID, "Highlight", "NoRegEx");
            infoBox.Update(browser.SafehWnd(), "Clicked Search button", LogFileName);
            browser.ButtonByNameClick("search");
        }

        /// <summary>
        /// Closes the current browser and resets firstRun, CreateSiteVisited, LoginVisited and
        /// HomePageVisited so that those steps run again. It then installs a new AutomateChrome and
        /// reapplies settings through SetBrowserSettings. Any exception is dropped, so browser
        /// keeps its last assigned instance if the constructor or the settings call fails.
        /// </summary>
        private void RestartQuoteInChrome()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Restarting Quote in Chrome", LogFileName);
                browser.Close();

                this.firstRun = true;
                this.CreateSiteVisited = false;
                this.LoginVisited = false;
                this.HomePageVisited = false;

                this.browser = new Automation.AutomateChrome(LogFileName);
                this.SetBrowserSettings();
            }
            catch
            { }

        }

        /// <summary>
        /// On the first call, clicks Continue. Every call then waits while the "Drivers &amp;
        /// Vehicles" span is shown and neither global flag is set, calling CheckForError on each
        /// pass.
        /// </summary>
        private string Drivers()
        {
            infoBox.Update(browser.SafehWnd(), "Drivers Page", LogFileName);

            if (!DriversVisited)
            {
                DriversVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Button", LogFileName);
                if (browser.ButtonByTextClick("Continue", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            while (browser.SpanByTextExists("Drivers & Vehicles") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(.1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        #endregion Section: Methods
    }
}
