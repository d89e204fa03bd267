/*
 * Drives a browser through the wind-only eligibility checker for one home record and turns the
 * scraped rating values into a key/value result set. PerformIntegration checks that credentials
 * exist, signs in through FillLogin (which includes a user-entered email verification code), then
 * calls HomePage, AddressSearchPage and ResultPage in that order, since each step expects the page
 * the previous one left open. ResultPage stores raw cell text in private fields and sets Success.
 * VendorSpecificPostTranslator later normalises those fields through the small Get* helpers into
 * Results. The address form relies on the user solving any captcha by hand while the code waits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Holds one lookup run: the home record supplies the address inputs, and the private string
    /// fields carry scraped text from ResultPage to VendorSpecificPostTranslator.
    /// </summary>
    internal class Site_CitizensWindPool : Automation.WebSiteIntegrationVendorImport
    {
        #region Private Properties

        /// <summary>
        /// Source of address, city, zip, year built and form type typed into the search form; it is
        /// set only by the constructor.
        /// </summary>
        private readonly HO ho;

        /// <summary>
        /// Raw text from the results table; each stays null unless a matching row with a usable
        /// value is found, and null or blank values are skipped when Results is built.
        /// </summary>
        private string windOnlyEligible;
        /// <summary>
        /// Filled from either territory row in the results table; when both rows qualify, the one
        /// later in the table wins.
        /// </summary>
        private string territory;
        private string protectionClass;
        private string bceg;
        private string terrain;
        private string floodZone;
        private string fbcWindSpeed;

        #endregion

        #region Public Properties  

        public override string IntegrationVendorName
        {
            get { return "Citizens Wind Pool"; }
        }

        public override Guid IntegrationVendor_Id
        {
            get { return new Guid("de3f79d6-9f6a-4d9f-af03-aa0d90fcea44"); }
        }

        /// <summary>
        /// Normalised output keyed by names such as "BCEG" and "FloodZone"; a key appears only when
        /// its scraped field had text.
        /// </summary>
        public Dictionary<string, string> Results { get; set; } = new Dictionary<string, string>();
        /// <summary>
        /// Turns true as soon as any one result row is captured, so it does not mean every field
        /// was found.
        /// </summary>
        public bool Success { get; set; } = false;
        #endregion

        public Site_CitizensWindPool(HO Ho, Automation.BrowserType BrowserType = Automation.BrowserType.Chrome)
            : base(BrowserType)
        {
            ho = Ho;
        }

        protected override string GetCreateSiteURL()
        {
            return "https://www.citizensfla.com/web/public/home";
        }

        protected override void GetLogins()
        {
            // Fills CLI, which PerformIntegration checks for a username and FillLogin uses for the
            // sign-in fields.
            CLI = QRFrontDoor.LoginToolBox.GetCarrierLogins("Citizens Policy Center", QRGlobals.User.EmailAddress, "FL", false, "");
        }

        /// <summary>
        /// Signs in through a multi-stage page: username and password, then a code sent by email
        /// that the user types into the browser. Each polling loop has its own limit, and a
        /// "NoPage" return from any browser helper ends the method early.
        /// </summary>
        protected override void FillLogin()
        {
            if (browser.LinkByTextClick("Login", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                return;
            browser.WaitForComplete();

            // An existing session is only reported here; the method still goes on to look for the
            // sign-in box.
            if (browser.DivByIdExists("userProfileModal"))
            {
                infoBox.Update(browser.SafehWnd(), "User is already logged in..", LogFileName, false);
            }
            var startTime = DateTime.Now;

            // Polls until the sign-in box appears or CF.ElapsedTime reaches 30 from startTime; the
            // next check decides whether credentials are entered at all.
            while (!browser.TextBoxByIdExists("signInName") && CF.ElapsedTime(startTime) < 30)
                CF.WaitUsingTicks(1);

            if (browser.TextBoxByIdExists("signInName"))
            {
                infoBox.Update(browser.SafehWnd(), "Entered Username...", LogFileName, false);
                if (browser.TextBoxByIdSetValue("signInName", CLI.Username) == "NoPage")
                    return;
                infoBox.Update(browser.SafehWnd(), "Entered Password...", LogFileName, false);
                if (browser.TextBoxByIdSetValue("password", CLI.Password) == "NoPage")
                    return;
                infoBox.Update(browser.SafehWnd(), "Clicked Sign in", LogFileName, false);
                if (browser.ButtonByIdClick("next") == "NoPage")
                    return;

                CF.WaitUsingTicks(4);

                // An unknown-account message is reported to the user, but the method does not
                // return and still goes on to the verification wait.
                if (browser.ParaByTextExists("We can't seem to find your account."))
                {
                    infoBox.Update(browser.SafehWnd(), "Credentials failed to login, please confirm they are up to date and then try again.", LogFileName, true);
                }

                startTime = DateTime.Now;

                // Waits, with the same limit of 30, for the email verification section before
                // trying to send the code.
                while (!browser.DivByIdExists("readOnlyEmail_intro") && CF.ElapsedTime(startTime) < 30)
                    CF.WaitUsingTicks(1);

                if (!browser.Exists)
                    return;


                infoBox.Update(browser.SafehWnd(), "Clicked the Send Verification Button.", LogFileName, false);

                if (browser.ButtonByIdClick("readOnlyEmail_ver_but_send") == "NoPage")
                    return;
                infoBox.Update(browser.SafehWnd(), "Clicked the Verification Button, please enter the code as soon as you receive it to continue.", LogFileName, true);
                startTime = DateTime.Now;

                // Countdown shown to the user; it drops by one per wait tick and is separate from
                // the 180 limit that actually ends the loop.
                var time = 180;
                // Keeps waiting while the code input is still shown, the success panel has not
                // appeared and the limit of 180 has not passed; the user enters the code in the
                // browser during this time.
                while (browser.TextBoxByIdExists("readOnlyEmail_ver_input") && CF.ElapsedTime(startTime) < 180 && !browser.DivByIdExists("readOnlyEmail_success"))
                {
                    infoBox.Update(browser.SafehWnd(), $"Please enter the code to continue. {time} Seconds Remaining.", LogFileName, true);
                    CF.WaitUsingTicks(1);
                    time--;
                }
                // If the input is still there without a success panel, the wait ran out, and the
                // user is told to start the run again.
                if (browser.TextBoxByIdExists("readOnlyEmail_ver_input") && !browser.DivByIdExists("readOnlyEmail_success"))
                {
                    MessageBox.Show("Time Up!! Please click the Wind Pool Button again to give it another try.");
                }
                else if (browser.DivByIdExists("readOnlyEmail_success") && browser.ButtonByIdExists("continue"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Button to proceed.", LogFileName, false);
                    if (browser.ButtonByIdClick("continue") == "NoPage")
                        return;
                }
            }
        }

        /// <summary>
        /// Runs the whole lookup in a fixed order: credential check, sign-in, post-login prompts,
        /// navigation, address entry and result scraping. Later steps do not check whether earlier
        /// ones reached their page.
        /// </summary>
        protected override void PerformIntegration()
        {
            // Stops before opening any login form when no username is stored, so the user is sent
            // to enter credentials first.
            if (string.IsNullOrWhiteSpace(CLI?.Username))
            {
                infoBox.Update(browser.SafehWnd(), "Citizens Policy Center Logins Required, Enter your logins in Site Manager and try again.", LogFileName, true);
                return;
            }

            FillLogin();

            // Treats the error text, or a still-visible "j_username" box, as a failed login and
            // stops before navigating.
            if (browser.ElementByTextExists("Username or password is incorrect.", new[] { "UseRegEx" }) || browser.TextBoxByIdExists("j_username"))
            {
                infoBox.Update(browser.SafehWnd(), "Not able to log in, verify logins are valid.", LogFileName, true);
                return;
            }

            // A password-expiry notice blocks the page, so its Continue button is clicked before
            // moving on.
            if (browser.ElementByTextExists("Your password expires in", new[] { "UseRegEx" }))
            {
                if (browser.ButtonByValueClick("Continue") == "NoPage")
                    return;
            }
            CF.WaitUsingTicks(3);
            HomePage();
            AddressSearchPage();
            ResultPage();
        }


        /// <summary>
        /// Goes straight to the eligibility checker page unless the current URL already contains
        /// its path, so a session already on that page is not reloaded.
        /// </summary>
        private void HomePage()
        {
            CF.WaitUsingTicks(3);

            if (!browser.GETURL().Contains("wind-only-eligibility"))
            {
                infoBox.Update(browser.SafehWnd(), "Navigating to Wind Pool Checker", LogFileName, false);
                browser.GoTo("https://www.citizensfla.com/group/agents/wind-only-eligibility");
                browser.WaitForComplete();
            }
            CF.WaitUsingTicks(4);
        }

        /// <summary>
        /// Fills the address search form from the home record and then waits for the user to get
        /// through the captcha. Nothing happens if the address box is missing, and a "NoPage"
        /// result from any field ends the method.
        /// </summary>
        private void AddressSearchPage()
        {
            if (browser.TextBoxByIdExists("address", new[] { "UseRegEx" }))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue("address", ho.Address, new[] { "UseRegEx", "Highlight" }) == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("city", ho.City, new[] { "UseRegEx", "Highlight" }) == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                if (browser.TextBoxByIdSetValue("zipcode", ho.Zip, new[] { "UseRegEx", "Highlight" }) == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                if (browser.TextBoxByIdSetValue("yearBuilt", ho.YearBuilt, new[] { "UseRegEx", "Highlight" }) == "NoPage")
                    return;

                // The form type becomes the suffix of a radio button id, giving "policyType_1" or
                // "policyType_3".
                var formType = GetFormTypeValue(ho.FormType);
                infoBox.Update(browser.SafehWnd(), "Setting Form Type", LogFileName, false);
                if (browser.RadioButtonByIdClick("policyType_" + formType, new[] { "UseRegEx", "Highlight" }) == "NoPage")
                    return;

                // If an image challenge is already showing, the code blocks with no time limit
                // until it disappears.
                if (browser.DivByClassExists("rc-imageselect-challenge"))
                {
                    infoBox.Update(browser.SafehWnd(), "Solve the Captcha Challenge by following the instructions on the screen.", LogFileName, true);
                    while (browser.DivByClassExists("rc-imageselect-challenge"))
                        CF.WaitUsingTicks(1);
                }

                // The checkbox captcha step needs the underlying Selenium driver, so browsers
                // other than the Chrome wrapper return here with the form filled but no captcha
                // handling.
                var driver = browser as Automation.AutomateChrome;
                if (driver == null)
                    return;
                // Saved so control can come back to the main page after the captcha frame is
                // attached.
                var windowHandle = driver._driver.CurrentWindowHandle;

                infoBox.Update(browser.SafehWnd(), "Click Captcha CheckBox and Solve Puzzle..", LogFileName, true);
                // Finds the captcha iframe by its title attribute and the iframe list is looked up
                // again on each pass; only the first matching frame is used.
                for (var i = 0; i < driver._driver.FindElements(OpenQA.Selenium.By.TagName("iframe")).Count; i++)
                {
                    string title = driver._driver.FindElements(OpenQA.Selenium.By.TagName("iframe"))[i].GetAttribute("title");
                    if (title == "reCAPTCHA")
                    {
                        string name = driver._driver.FindElements(OpenQA.Selenium.By.TagName("iframe"))[i].GetAttribute("name");
                        browser.FrameAttachByName(name);
                        // After attaching to the frame, waits with no time limit for as long as
                        // the anchor span is present, while the user clicks the checkbox and
                        // solves the puzzle.
                        while (browser.SpanByIdExists("recaptcha-anchor"))
                            CF.WaitUsingTicks(1);
                        break;
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Switching back to original window", LogFileName, false);
                driver._driver.SwitchTo().Window(windowHandle);
                CF.WaitUsingTicks(3);
            }
        }



        /// <summary>
        /// Reads the results panel row by row and copies the second cell of each recognised row
        /// into its field. A row is used only if it has at least two cells, its text starts with a
        /// known label and its value is not blank. Placeholder values "00" for territories and "No
        /// Match" for flood zone are skipped, so those fields stay empty.
        /// </summary>
        private void ResultPage()
        {
            if (browser.DivByClassExists("results-panel", new[] { "NoRegEx" }))
            {
                var driver = browser as Automation.AutomateChrome;

                if (driver != null)
                {
                    infoBox.Update(browser.SafehWnd(), "Getting Results", LogFileName, false);
                    // The XPath matches only a div whose class attribute is exactly
                    // "results-panel", which is narrower than the class check above.
                    var results = driver.FindElementsByXPath("//div[@class=\"results-panel\"]");
                    var startTime = DateTime.Now;

                    // Refreshes the page and searches again while no panel is found, until the
                    // limit of 30 is reached or the browser no longer reports a URL.
                    while (results.Count == 0 && CF.ElapsedTime(startTime) < 30 && !string.IsNullOrWhiteSpace(browser.GETURL()))
                    {
                        infoBox.Update(browser.SafehWnd(), "Refreshing website to resolve issue", LogFileName, false);
                        browser.Refresh();
                        browser.WaitForComplete();
                        CF.WaitUsingTicks(5);
                        results = driver.FindElementsByXPath("//div[@class=\"results-panel\"]");
                    }

                    if (results.Count > 0)
                    {
                        try
                        {
                            // Looks at every table row in the page, not only rows inside the
                            // panel; the label prefixes pick out the ones that matter.
                            var rows = driver._driver.FindElements(OpenQA.Selenium.By.TagName("tr"));
                            if (rows.Count > 0)
                            {
                                for (var i = 0; i < rows.Count; i++)
                                {
                                    var columns = rows[i].FindElements(OpenQA.Selenium.By.TagName("td"));
                                    if (columns.Count > 1)
                                    {
                                        // The label is matched against the row's full text, which
                                        // starts with the first cell; the value always comes from
                                        // the second cell.
                                        if (rows[i].Text.StartsWith("Personal Lines Wind-Only:") && !string.IsNullOrWhiteSpace(columns[1].Text))
                                        {
                                            try
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting Wind Only Eligible", LogFileName, false);
                                                // Each field has its own try block, so a failure on
                                                // one row is logged and the remaining rows are still
                                                // read.
                                                driver.HighlightElement(columns[1]);
                                                windOnlyEligible = columns[1].Text;
                                                Success = true;
                                            }
                                            catch (Exception exception)
                                            {
                                                Logging.writeLog("Error getting Personal Lines Wind-Only Eligibility Data: " + exception.Message, LogFileName);
                                            }
                                        }
                                        else if (rows[i].Text.StartsWith("Personal Lines Wind-Only Territory:") && !string.IsNullOrWhiteSpace(columns[1].Text) && columns[1].Text != "00")
                                        {
                                            try
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting Territory", LogFileName, false);
                                                driver.HighlightElement(columns[1]);
                                                territory = columns[1].Text;
                                                Success = true;
                                            }
                                            catch (Exception exception)
                                            {
                                                Logging.writeLog("Error getting Personal Lines Wind-Only Territory Data: " + exception.Message, LogFileName);
                                            }
                                        }
                                        else if (rows[i].Text.StartsWith("Personal Multiperil Territory:") && !string.IsNullOrWhiteSpace(columns[1].Text) && columns[1].Text != "00")
                                        {
                                            try
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting Territory", LogFileName, false);
                                                driver.HighlightElement(columns[1]);
                                                territory = columns[1].Text;
                                                Success = true;
                                            }
                                            catch (Exception exception)
                                            {
                                                Logging.writeLog("Error getting Personal Multiperil Territory Data: " + exception.Message, LogFileName);
                                            }
                                        }
                                        else if (rows[i].Text.StartsWith("Protection Class:") && !string.IsNullOrWhiteSpace(columns[1].Text))
                                        {
                                            try
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting Protection Class", LogFileName, false);
                                                driver.HighlightElement(columns[1]);
                                                protectionClass = columns[1].Text;
                                                Success = true;
                                            }
                                            catch (Exception exception)
                                            {
                                                Logging.writeLog("Error getting Protection Class Data: " + exception.Message, LogFileName);
                                            }
                                        }
                                        else if (rows[i].Text.StartsWith("Personal Lines BCEGS:") && !string.IsNullOrWhiteSpace(columns[1].Text))
                                        {
                                            try
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting BCEG", LogFileName, false);
                                                driver.HighlightElement(columns[1]);
                                                bceg = columns[1].Text;
                                                Success = true;
                                            }
                                            catch (Exception exception)
                                            {
                                                Logging.writeLog("Error getting Personal Lines BCEGS Data: " + exception.Message, LogFileName);
                                            }
                                        }
                                        else if (rows[i].Text.StartsWith("Terrain:") && !string.IsNullOrWhiteSpace(columns[1].Text))
                                        {
                                            try
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting Terrain", LogFileName, false);
                                                driver.HighlightElement(columns[1]);
                                                terrain = columns[1].Text;
                                                Success = true;
                                            }
                                            catch (Exception exception)
                                            {
                                                Logging.writeLog("Error getting Terrain Data: " + exception.Message, LogFileName);
                                            }
                                        }
                                        else if (rows[i].Text.StartsWith("Flood Zone:") && !string.IsNullOrWhiteSpace(columns[1].Text) && columns[1].Text != "No Match")
                                        {
                                            try
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting Flood Zone", LogFileName, false);
                                                driver.HighlightElement(columns[1]);
                                                floodZone = columns[1].Text;
                                                Success = true;
                                            }
                                            catch (Exception exception)
                                            {
                                                Logging.writeLog("Error getting Flood Zone Data: " + exception.Message, LogFileName);
                                            }
                                        }
                                        else if (rows[i].Text.StartsWith("FBC Wind Speed:") && !string.IsNullOrWhiteSpace(columns[1].Text))
                                        {
                                            try
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Getting FBC Wind Speed", LogFileName, false);
                                                driver.HighlightElement(columns[1]);
                                                fbcWindSpeed = columns[1].Text;
                                                Success = true;
                                            }
                                            catch (Exception exception)
                                            {
                                                Logging.writeLog("Error getting FBC Wind Speed Data: " + exception.Message, LogFileName);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            // An error outside the per-row blocks, such as while listing rows or
                            // cells, ends the scan; fields read before it keep their values.
                            Logging.writeLog("Error getting Wind pool Data: " + exception.Message, LogFileName);
                        }
                        infoBox.Update(browser.SafehWnd(), "Finished...Preparing Result for Import", LogFileName, false);
                    }
                }
            }
        }

        protected override void GetDefaults()
        {
        }

        /// <summary>
        /// Maps the home record's form type text to the radio suffix the site uses. Exact matches
        /// listed under "3" return "3"; every other value, including null or unrecognised text,
        /// returns "1".
        /// </summary>
        private string GetFormTypeValue(string formType)
        {
            switch (formType)
            {
                case "HO-3: Home Owners Policy":
                case "HO-8: Actual Cash Value":
                case "DP-1: Dwelling Fire (Basic)":
                    return "1";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                case "HO-5: Comprehensive Home Owners Policy":
                case "HO-6: Condo Owners Policy":
                case "DP-3 Dwelling Fire/Renters":
                case "MHO: Mobile Home Owners Policy":
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "3";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// Builds Results from whatever ResultPage captured, normalising each value. Keys are added
        /// with Add, so each key appears at most once per call, and fields left null or blank are
        /// omitted.
        /// </summary>
        protected override void VendorSpecificPostTranslator()
        {
            if (!string.IsNullOrWhiteSpace(bceg)) Results.Add("BCEG", CF.GetNumbersOnlyOrReturnEmpty(bceg));

            // Leading zeros are trimmed after the digits are extracted, so a territory of "041" is
            // stored as "41".
            if (!string.IsNullOrWhiteSpace(territory)) Results.Add("Territory", CF.GetNumbersOnlyOrReturnEmpty(territory).TrimStart('0'));

            if (!string.IsNullOrWhiteSpace(floodZone)) Results.Add("FloodZone", GetFloodZone(floodZone));

            if (!string.IsNullOrWhiteSpace(protectionClass)) Results.Add("ProtectionClass", GetProtectionClass(protectionClass));

            if (!string.IsNullOrWhiteSpace(windOnlyEligible)) Results.Add("WindOnlyEligible", GetWindOnlyEligible(windOnlyEligible));

            if (!string.IsNullOrWhiteSpace(terrain)) Results.Add("Terrain", GetTerrain(terrain));

            // Wind speed is stored as scraped, with no normalising.
            if (!string.IsNullOrWhiteSpace(fbcWindSpeed)) Results.Add("WindSpeedDesign", fbcWindSpeed);
        }

        /// <summary>
        /// Removes the "FloodZone" label and then maps special values: "0" gives empty and "X500"
        /// gives "X". Those two checks run before trimming; any other value is returned trimmed, so
        /// " AE" becomes "AE".
        /// </summary>
        private string GetFloodZone(string _floodZone)
        {
            _floodZone = _floodZone.Replace("FloodZone", "");
            if (_floodZone == "0") return "";
            else if (_floodZone == "X500") return "X";
            else return _floodZone.Trim();
        }

        /// <summary>
        /// Uses only the text before the first slash, reduced to digits by CF.GetNumbersOnly; if
        /// that gives "0", the class is treated as unknown and an empty string is returned.
        /// </summary>
        private string GetProtectionClass(string _protectionClass)
        {
            _protectionClass = CF.GetNumbersOnly(_protectionClass.Split('/')[0]);
            if (_protectionClass == "0") return "";
            else return _protectionClass;
        }

        /// <summary>
        /// Any value containing "Not" (case-sensitive) becomes "No"; every other non-blank value
        /// becomes "Yes".
        /// </summary>
        private string GetWindOnlyEligible(string _windOnlyEligible)
        {
            return _windOnlyEligible.Contains("Not") ? "No" : "Yes";

        }

        /// <summary>
        /// Removes the "Terrain" label and adds an "Exposure " prefix, so a cell of "C" becomes
        /// "Exposure C".
        /// </summary>
        private string GetTerrain(string _terrain)
        {
            return ("Exposure " + _terrain.Replace("Terrain", "")).Trim();
        }
    }
}
