/*
 * Carrier site driver for Monarch that logs the agent in and opens an existing policy by search.
 * Translation, defaults and coverages do nothing. The constructor flags test agencies, and
 * GetCreateSiteURL sends those agencies' test usernames to a staging login page. ScanForPage
 * attaches to an open Monarch tab, asks the base to create the site on the first run when none is
 * found, and routes to LoginPage while the username box shows. OpenPolicy opens the quotes and
 * policies list, types the ID into its autocomplete search and opens the match.
 */
using System;
using System.Linq;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed class Site_Monarch_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Set after the first successful attach, so the window is maximized and raised only once.
        /// </summary>
        bool siteMaxed;
        bool testingEnv = false;

        public Site_Monarch_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, CyviRix.TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
            // testingEnv is fixed for the object's life. GetCreateSiteURL also needs one of two
            // test usernames before it uses the staging page.
            if (QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId) || "QR112883135341".Contains(QRGlobals.agency.QRId))
                testingEnv = true;
        }
        public override string CarrierName { get { return "Monarch"; } }
        public override Guid Carrier_Id => new Guid("1A21AB43-8A6F-4260-9C60-29072A5828B9");

        protected override bool CarrierSpecificTranslator()
        {
            return true;
        }

        protected override void FillLogin()
        {
            // Nothing is filled unless the username box is on the page.
            if (browser.TextBoxByIdExists("login-username"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Username", LogFileName);
                if (browser.TextBoxByIdSetValue("login-username", CLI.Username, "Highlight", "DispatchChange") == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByIdSetValue("login-password", CLI.Password, "Highlight", "Password", "DispatchChange") == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Clicking Login Button", LogFileName);
                if (browser.ButtonByTextClick("Login", "Highlight") == "NoPage")
                    return;

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

                // If the invalid-credentials text shows after the click, the user is prompted and
                // the method waits until that text is gone, with no time limit.
                if(browser.DivByTextExists("Invalid Username or Password", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Invalid login credentials, please verify username and password and try again. Remember to update your login information in BelmeRo Site Manager.", LogFileName, true);
                    while (browser.DivByTextExists("Invalid Username or Password", "UseRegEx"))
                        CF.WaitUsingTicks(1);
                }
                    

            }




        }

        protected override string GetCreateSiteURL()
        {
            // Staging is used only when testingEnv is set and CLI's username is one of the two
            // listed. Every other case gets the base address.
            if (testingEnv && (CLI.Username == "f00008t" || CLI.Username == "f00001t"))
                return "https://stage-hpmanaging-agents.ica360.com/login.html";
            else
                return base.GetCreateSiteURL();
        }

        protected override void GetCurrentCoverages()
        {

        }

        protected override void GetDefaults()
        {

        }

        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            if (!LoginVisited)
            {
                try
                {
                    // LoginVisited is set before FillLogin, so a login that throws is not retried
                    // on a later visit. The exception is caught and LoginPage still returns an
                    // empty string.
                    LoginVisited = true;
                    FillLogin();
                }
                catch { }
            }


            return "";

        }

        protected override void OpenPolicy(string PolicyID)
        {
            infoBox.Update(browser.SafehWnd(), $"Searching for {PolicyID}", LogFileName);

            string fPolicyNumber = PolicyID;

            // A null or empty PolicyID skips all navigation.
            if (!String.IsNullOrEmpty(fPolicyNumber))
            {
                CF.WaitUsingTicks(4);
                DateTime LinkStart = DateTime.Now;
                // Waits for the Quotes & Policies link, bounded at 15 by CF.ElapsedTime, then
                // clicks it whether or not it appeared. A "NoPage" ends the method.
                while (!browser.LinkByTextExists("Quotes & Policies") && CF.ElapsedTime(LinkStart) < 15)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicking Quotes and Policies", LogFileName);
                if (browser.LinkByTextClick("Quotes & Policies") == "NoPage")
                    return;

                CF.WaitUsingTicks(2.5);

                // The search needs AutomateChrome's XPath and SetAttribute helpers, so other
                // browser types stop after opening the list.
                if (browser is AutomateChrome chrome)
                {

                    try
                    {
                        var thing = (browser as AutomateChrome);

                        // The search input is found by its aria-controls attribute and given the
                        // id SearchBox, so the id-based helpers can type into it.
                        var things = thing.FindElementsByXPath("//input[@aria-controls=\"react-autowhatever-1\"]");

                        if (things.Count > 0)
                        {
                            thing.SetAttribute(things[0], "id", "SearchBox");

                            infoBox.Update(browser.SafehWnd(), $"Setting Policy ID", LogFileName);

                            if (browser.TextBoxByIdSetValue("SearchBox", fPolicyNumber, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                                return;

                            infoBox.Update(browser.SafehWnd(), $"Clicking Search button", LogFileName);
                            // The search button is matched by its full class string.
                            if (browser.ButtonByClassClick("btn btn-lg btn-default", "NoRegEx", "Highlight") == "NoPage")
                                return;

                            CF.WaitUsingTicks(2.5);
                        }

                        // If no div shows the policy number, the user is told to search manually.
                        // The method then waits, with no limit, until SearchBox leaves the page.
                        if (browser.DivByTextExists(fPolicyNumber))
                        {
                            infoBox.Update(browser.SafehWnd(), $"Clicking Policy Id", LogFileName);
                            if (browser.DivByTextClick(fPolicyNumber, "NoRegEx", "Highlight") == "NoPage")
                                return;
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Policy not found, please verify manually", LogFileName, true);
                            while (browser.TextBoxByIdExists("SearchBox"))
                                CF.WaitUsingTicks(1);
                        }


                    }
                    catch { }
                }
            }


        }

        #region Page Scanning
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            // pageFound is reset on every scan. It becomes true only when a page is recognized or
            // the site is to be created.
            pageFound = false;

            // Attaches to a tab whose URL holds the given host fragment, waiting up to
            // AttachToPageTimeoutLength.
            browser.AttachToPageByURL("monarchnational-agents.ica360", AttachToPageTimeoutLength);

            if (!browser.Exists)
            { //What we need to do to initialize website.
                // With no matching tab, the first scan returns CreateSite so the site gets opened.
                // Later scans return null and report no page.
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    pageFound = false;
                    return null;
                }
            }
            else
            {
                if (!siteMaxed)
                {
                    siteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch { }
                }

                pageFound = true;
                firstRun = false;

                // Once attached, a login-username box selects LoginPage. Any other page yields
                // null, so the login page is the only one ScanForPage automates.
                if (browser.TextBoxByIdExists("login-username"))
                    return LoginPage;

                else
                {
                    return null;
                }
            }
        }



        #endregion

    }
}
