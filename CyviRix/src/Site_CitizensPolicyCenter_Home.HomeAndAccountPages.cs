/*
 * Drives a web policy center through its account steps: opening New Account from the home page,
 * searching for the client, filling the create-account form, handling address standardization, and
 * starting a new submission from the account summary. Each page method runs its setup only on
 * first entry, guarded by a per-page Visited flag, so later entries skip straight to that page's
 * wait. It then polls until that page's title bar or menu disappears, or until NextSite or
 * CancelQuoting is set. The browser helpers return "NoPage" when a page is gone, which every
 * method passes up as "Closed Unexpectedly"; a normal finish returns an empty string. With
 * handsFree set, the code clicks through and records a zero quote with LogOut on failure;
 * otherwise it prompts the user through infoBox and waits for them to act.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using static CyviRix.EllaNia.QRFrontDoorClient;
using static CyviRix.QRGlobals;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    //Home namespace for policy center 
    public sealed partial class Site_CitizensPolicyCenter_Home : WebSitePropertyCarrier
    { 
        //Home Page Responsibilities - Policy Center
        //1. Click New Account
        //2. Verify Authority to Create New Account
        private string PolicyCenterHomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Center Home Page");

            // The flag is set before any click, so if this method runs again, even after an early
            // "Closed Unexpectedly" return, it skips the menu sequence and only waits for the home
            // page menu links to go away.
            if (!PolicyCenterHomePageVisited)
            {
                PolicyCenterHomePageVisited = true;
                // The page load wait plus three extra ticks lets the desktop menu render before
                // the Actions div is clicked; clicking too early finds no target.
                browser.WaitForComplete(); CF.WaitUsingTicks(3);

                infoBox.Update(browser.SafehWnd(), "Clicked Actions");
                // Every helper call in this file is compared with "NoPage"; on that value the
                // method stops at once and returns "Closed Unexpectedly" so the caller can end
                // this site.
                if (browser.DivByIdClick("Desktop-DesktopMenuActions", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                //After Click, menu should appear, with options for New Account, New Policy, New Submission
                if (browser.DivByIdExists("DesktopMenuActions_NewAccount", new[] { "UseRegEx" }))
                {
                    // Normal route: the Actions click has opened a drop-down that contains the New
                    // Account item, which is clicked by its id.
                    infoBox.Update(browser.SafehWnd(), "Clicked New Account");
                    if (browser.DivByIdClick("DesktopMenuActions_NewAccount", new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                else //If Menu doesn't appear, we need new procedure, as the below menu will have moved to icon
                         if (browser.DivByIdExists("TabBar-AccountTab", new[] { "NoRegEx" }))
                {
                    // Fallback route, taken when the New Account item did not appear but the
                    // account tab exists. After a two-tick pause Actions is clicked again before
                    // the tab's own menu is used.
                    CF.WaitUsingTicks(2);
                    infoBox.Update(browser.SafehWnd(), "Clicked Actions");
                    if (browser.DivByIdClick("Desktop-DesktopMenuActions", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";

                    // This route needs raw Selenium element access, so it runs only when the
                    // browser is an AutomateChrome. Any other browser type skips it and goes
                    // straight to the title-bar check below.
                    if (browser is AutomateChrome automateChrome)
                    {
                        //Find the account menu below click - This is the above acion item menu in a list form
                        browser.WaitForComplete();
                        infoBox.Update(browser.SafehWnd(), "Clicked Account");
                        var accountTabAction = automateChrome.FindElementByXPath("//div[@id=\"TabBar-AccountTab\"]");
                        
                        // The expand button is located inside the account tab div by its class, so
                        // it is the button that belongs to that tab; highlighting happens before
                        // the click so the user can see the target.
                        var accountListMenu = accountTabAction.FindElement(By.ClassName("gw-action--expand-button"));
                        automateChrome.HighlightElement(accountListMenu);
                        automateChrome.ClickElement(accountListMenu);
                        infoBox.Update(browser.SafehWnd(), "Clicked New Account");
                        // In the expanded list the item is matched by its visible text "New
                        // Account", not by id.
                        if (browser.DivByTextClick("New Account", new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                        browser.WaitForComplete();
                    }
                }

                //Verify we made it
                try
                {
                    // Gives the New Account screen up to five seconds to show its title bar.
                    // WebDriverWait throws a timeout exception when that expires, and the empty
                    // catch absorbs it so that the existence check below makes the decision.
                    if (browser is AutomateChrome automateChrome)
                    {
                        infoBox.Update(browser.SafehWnd(), "Page Loading");
                        var wait = new WebDriverWait(automateChrome._driver, TimeSpan.FromSeconds(5));
                        wait.Until(ExpectedConditions.ElementIsVisible(By.Id(@"NewAccountScreen-ttlBar")));
                    }
                }
                catch { }


                // A missing New Account title bar after both routes is treated as the login having
                // no right to create accounts.
                if (!browser.DivByIdExists("NewAccountScreen-ttlBar", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(),
                        "Login credentials do not have access to create a New Account");
                    // Hands-free path: records a zero quote with the reason, marks the run invalid
                    // with result "No New Account", logs out and returns that text so the caller
                    // stops quoting on this site.
                    if (handsFree)
                    {
                        CreateZeroQuote("Login credentials do not have access to create a New Account");
                        result = "No New Account";
                        valid = false;
                        LogOut(true);
                        return "No New Account";
                    }

                    // Manual path: the zero quote is still recorded. The user is then asked to log
                    // out, and the loop below polls every tick while the browser URL still holds
                    // the site's domain, ending early on NextSite or CancelQuoting. The method
                    // then continues to the final wait and returns an empty string, not "No New
                    // Account".
                    CreateZeroQuote("Login credentials do not have access to create a New Account");

                    infoBox.Update(browser.SafehWnd(),
                        "LOGOUT and Close Citizens site to continue with next quote", LogFileName, true);
                    while (browser.GETURL().ToLower().Contains("citizensfla.com") && !NextSite && !CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
            }

            //Sometimes the wait command isn't waiting in this process -> Drilldown to account page may also 
            while (browser.DivByIdExists("Desktop-MenuLinks", new[] { "UseRegEx" }) && !NextSite && !CancelQuoting) CF.WaitUsingTicks(1);
            
            // Reached once the desktop menu links are gone or the user moved on or cancelled; the
            // empty return means "continue to the next page".
            infoBox.Update(browser.SafehWnd(), "Page Loading...");
            return "";
        }

        //Account search Page - Here we search for existing account, or create a new account
        //Can be a new name, or an email update - match to city is not available
        private string AccountSearchPage()
        {
            infoBox.Update(browser.SafehWnd(), "Account Search Page");
            // First entry fills the search criteria and clicks Search once; later entries skip to
            // the results wait and the account choice.
            if (!AccountSearchPageVisited)
            {
                AccountSearchPageVisited = true;
                CF.WaitUsingTicks();
                browser.WaitForComplete();

                //==================================================
                //Set fields on page - this created default new account page
                if (accountType == "Person")
                {
                    //WORKS for TextBox
                    infoBox.Update(browser.SafehWnd(), "Setting First Name");
                    // Only an accountType of exactly "Person" (case-sensitive) gets the first and
                    // last name boxes; any other value, such as "Company", takes the company name
                    // branch.
                    if (browser.TextBoxByNameSetValue("FirstName", client.NameFirst,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();

                    //WORKS for TextBox
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name");
                    if (browser.TextBoxByNameSetValue("LastName", client.NameLast,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Company Name");
                    // The company name box is addressed by its full name with NoRegEx, unlike the
                    // short names used for the person fields.
                    if (browser.TextBoxByNameSetValue("NewAccount-NewAccountScreen-NewAccountSearchDV-GlobalContactNameInputSet-Name"
                            , client.EntityName,
                            new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                // International clients get the country selected first, then zip, the prefill
                // icon, and city. City is typed after the prefill click, so the client's city is
                // the last value written to that box.
                if (client.International)
                {
                    //WORKS for SelectList
                    infoBox.Update(browser.SafehWnd(), "Setting Country");
                    if (browser.SelectListByNameSetBySelection("Country", client.Country,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();

                    //WORKS for TextBox
                    infoBox.Update(browser.SafehWnd(), "Setting Zip");
                    if (browser.TextBoxByNameSetValue("PostalCode", client.Zip,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();

                    infoBox.Update(browser.SafehWnd(), "Clicked Prefill");
                    if (browser.DivByIdClick("PostalCode-AutoFillIcon",
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();

                    //WORKS for TextBox,
                    infoBox.Update(browser.SafehWnd(), "Setting City");
                    if (browser.TextBoxByNameSetValue("City", client.City,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();

                    // ToUpper makes the check case-insensitive, so "Canada" and "canada" both take
                    // the province select list named "State"; every other country has
                    // client.Province typed into a County text box.
                    if (client.Country.ToUpper() == "CANADA")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Province");
                        if (browser.SelectListByNameSetBySelection("State", client.Province,
                                new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting County");
                        if (browser.TextBoxByNameSetValue("County", client.Province,
                                new[] { "Highlight", "UseRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(); 
                }
                else
                {
                    //WORKS for TextBox
                    infoBox.Update(browser.SafehWnd(), "Setting Zip");
                    // Domestic clients use the same zip, prefill and city order without the
                    // country and province steps.
                    if (browser.TextBoxByNameSetValue("PostalCode", client.Zip,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();

                    infoBox.Update(browser.SafehWnd(), "Clicked Prefill");
                    if (browser.DivByIdClick("PostalCode-AutoFillIcon",
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();

                    //WORKS for TextBox,
                    infoBox.Update(browser.SafehWnd(), "Setting City");
                    if (browser.TextBoxByNameSetValue("City", client.City,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                //==================================================
                //Actions/Checks to complete page Search, Edit, Create New

                //Click Search
                infoBox.Update(browser.SafehWnd(), "Clicked Search");
                // Search is clicked with only the Highlight option passed, unlike the other clicks
                // here, which also pass a regex option.
                if (browser.DivByIdClick(
                        "NewAccount-NewAccountScreen-NewAccountSearchDV-SearchAndResetInputSet-SearchLinksInputSet-Search",
                        new[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                browser.WaitForComplete();
                CF.WaitUsingTicks();
            }
            //=======================
            //Check for Existing Account, or Create New Account COMPLETION
            //=======================
            var st = DateTime.Now;
            // Polls up to 20 seconds for either the results header or the zero-results message,
            // stopping early on NextSite or CancelQuoting; on timeout the method continues anyway.
            while (!browser.DivByTextExists("Search Results", new[] { "NoRegEx" }) && !browser.DivByTextExists("The search returned zero results.") && CF.ElapsedTime(st) < 20 && !NextSite && !CancelQuoting)
                CF.WaitUsingTicks();

            // In hands-free mode the account choice is made here; in manual mode the user makes
            // it, and the loop at the end waits for them either way.
            if (handsFree)
            {
                // Without an AutomateChrome browser nothing is clicked even in hands-free mode,
                // and the closing loop simply waits for the page to change.
                if (browser is AutomateChrome automateChrome)
                {
                    // Collects every div whose id matches AccountNumber_button. If any exist, the
                    // last one in document order is opened; for example, with three result rows
                    // the element at index 2 is clicked.
                    var accountNumberElements = automateChrome.FindElements("div", "id", "AccountNumber_button", new [] {"UseRegEx"});
                    if (accountNumberElements.Count > 0)
                    {
                        // The element's id is read back so that the generic DivByIdClick helper,
                        // which highlights its target, can do the click.
                        var idValue = accountNumberElements[accountNumberElements.Count - 1].GetAttribute("id");
                        CF.WaitUsingTicks();
                        infoBox.Update(browser.SafehWnd(), "Clicked on Existing Account");
                        if (browser.DivByIdClick(idValue,
                                new[] { "Highlight"}) == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        //Click create new account, with correct type
                        infoBox.Update(browser.SafehWnd(), "Clicked Create New Account (" + accountType + ")");
                        // No existing account in the results, so New Account is opened and the
                        // type sub-item is clicked. Its id is built from accountType, giving
                        // NewAccount_Person or NewAccount_Company.
                        if (browser.DivByIdClick("NewAccount-NewAccountScreen-NewAccountButton",
                                new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                        browser.WaitForComplete();
                        CF.WaitUsingTicks();

                        //NewAccount_Person
                        //NewAccount_Company
                        if (browser.DivByIdClick("NewAccount_" + accountType, new[] { "UseRegEx", "Highlight", "Highlight" }) ==
                            "NoPage") return "Closed Unexpectedly";
                    }
                }
            }
            else
            {
                // Manual mode: the user must pick an existing account number or create the right
                // account type; the loop below waits until the search screen's title bar is gone.
                infoBox.Update(browser.SafehWnd(),
                    "Click Create New Account (" + accountType + ") or Click Account number if it already Exists",
                    LogFileName, true);
            }

            while (browser.DivByIdExists("NewAccountScreen-ttlBar", new[] { "UseRegEx" }) && !NextSite && !CancelQuoting) CF.WaitUsingTicks();
            infoBox.Update(browser.SafehWnd(), "Page Loading...");
            return "";
        }

        //Create Account Page
        private string CreateAccountPage()
        {
            //Setting Zip Code can close up some filds here, below shows what happens if an address doesn't 
            //    exist in zipcode, and everything must be setup again.
            // <select name="OrgTypeCD" id="CompanyDetailsScreen" multiple="">
            //    (:catt: <none>)                                 <-- may be <none> due to setting Zip Code above
            // </select>

            infoBox.Update(browser.SafehWnd(), "Create Account Page");

            // The field-filling block runs once. Later entries go straight to the Update step and
            // the error-check loop, which is how a user-corrected page is resubmitted or watched.
            if (!CreateAccountPageVisited)
            {
                CreateAccountPageVisited = true;

                #region PreSend HandsFree Logic
                //#3A setting up salutation... //Needed out for Company names too - Outside of IF client logic
                if (!string.IsNullOrWhiteSpace(clientPrefix))
                {
                    // Prefix is set only for a non-blank clientPrefix; a blank value leaves the
                    // page's default selection.
                    infoBox.Update(browser.SafehWnd(), "Setting Prefix");
                    if (browser.SelectListByNameSetBySelection("Prefix", clientPrefix,
                        new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete(); CF.WaitUsingTicks();
                }

                // Names are typed only when the box is empty. Values carried over from the search
                // page stay as they are; a blank FirstName box gets client.NameFirst.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("FirstName", new[] {"UseRegEx"})))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting First Name");
                    if (browser.TextBoxByNameSetValue("FirstName", client.NameFirst,
                        new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete(); CF.WaitUsingTicks();
                }

                if (string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("LastName", new[] { "UseRegEx" })))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name");
                    if (browser.TextBoxByNameSetValue("LastName", client.NameLast,
                        new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete(); CF.WaitUsingTicks();
                }
                
                // Suffix follows the same rule as the prefix: it is set only when clientSuffix is
                // non-blank.
                if (!string.IsNullOrWhiteSpace(clientSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix");
                    if (browser.SelectListByNameSetBySelection("Suffix", clientSuffix,
                        new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete(); CF.WaitUsingTicks();
                }

                // The phone type and each phone number below are optional; each is written only
                // when its value is neither null nor empty, and a missing one leaves the page's
                // box untouched.
                if (!string.IsNullOrEmpty(primaryPhoneType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Phone");
                    if (browser.SelectListByNameSetBySelection("PrimaryPhone", primaryPhoneType,
                            new[] { "Highlight", "UseRegEx" })
                        == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                if (!string.IsNullOrEmpty(phoneHome))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Phone Number");
                    if (browser.TextBoxByNameSetValue("HomePhone", phoneHome,
                            new[] { "Highlight", "UseRegEx" })
                        == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                if (!string.IsNullOrEmpty(phoneWork))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Work Phone Number");
                    if (browser.TextBoxByNameSetValue("WorkPhone", phoneWork,
                            new[] { "Highlight", "UseRegEx" })
                        == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                if (!string.IsNullOrEmpty(phoneCell))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cell Phone Number");
                    if (browser.TextBoxByNameSetValue("CellPhone", phoneCell,
                            new[] { "Highlight", "UseRegEx" })
                        == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }

                // Both email boxes follow the same optional rule, filled only from a non-empty
                // emailAddress or secondaryEmailAddress.
                if (!string.IsNullOrEmpty(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address");
                    if (browser.TextBoxByNameSetValue("EmailAddress1", emailAddress,
                        new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete(); CF.WaitUsingTicks();
                }
                
                if (!string.IsNullOrEmpty(secondaryEmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Email Address");
                    if (browser.TextBoxByNameSetValue("EmailAddress2", secondaryEmailAddress,
                        new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete(); CF.WaitUsingTicks();
                }

                infoBox.Update(browser.SafehWnd(), "Setting Address");
                // The first address line is always written, even when client.Address is empty; the
                // second line is written only when present.
                if (browser.TextBoxByNameSetValue("AddressLine1", client.Address,
                        new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                browser.WaitForComplete();
                CF.WaitUsingTicks();

                if (!string.IsNullOrEmpty(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address 2");
                    if (browser.TextBoxByNameSetValue("AddressLine2", client.Address2,
                        new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete(); CF.WaitUsingTicks();
                }

                // Zip and the prefill click happen only if the postal code box is still empty.
                // When the search page already carried the zip over, prefill is not triggered a
                // second time.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("PostalCode", new[] {"UseRegEx"})))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip");
                    if (browser.TextBoxByNameSetValue("PostalCode", client.Zip,
                        new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete(); CF.WaitUsingTicks();

                    infoBox.Update(browser.SafehWnd(), "Clicked Prefill");
                    if (browser.DivByIdClick("PostalCode-AutoFillIcon",
                        new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                }

                // City is typed only if it is still empty after any prefill, so a city filled in
                // by the site stays in place.
                if(string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("City", new[] { "UseRegEx" })))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City");
                    if (browser.TextBoxByNameSetValue("City", client.City,
                        new[] {"Highlight", "UseRegEx"}) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete(); CF.WaitUsingTicks();
                }

                infoBox.Update(browser.SafehWnd(), "Standardizing Address");
                // Choosing "Standardize" in the address operation selector starts the site's
                // lookup; the extra five ticks give it time before polling starts.
                if (browser.SelectListByNameSetBySelection(
                        "AddressInputSet-globalAddressContainer-GlobalAddressInputSet-opselector", "Standardize",
                        new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                browser.WaitForComplete();
                
                CF.WaitUsingTicks(5); //Standardize Address Cool thing, but takes a while to update

                // Polls up to 30 seconds for one of two outcomes: the address validation screen,
                // or the exact standardization error text matched with NoRegEx. It also stops on
                // cancel or next site.
                var sd = DateTime.Now;
                while (!browser.DivByIdExists("AddressValidationSelectScreen-ttlBar", new[] { "UseRegEx" }) 
                       && !browser.DivByTextExists("An error has occurred while standardizing this address Success!.", new[] { "NoRegEx" })
                       && CF.ElapsedTime(sd) < 30 && !CancelQuoting && !NextSite)
                    CF.WaitUsingTicks();
                //If error occurs on canada Address, must change to override which changes drop down to manual - failed lookup
                if (browser.DivByTextExists("An error has occurred while standardizing this address Success!.", new[] { "NoRegEx" })) {
                    // On the standardization error, the same selector is switched to "Override",
                    // so the address entered is kept as typed.
                    infoBox.Update(browser.SafehWnd(), "Standardizing Address");
                    if (browser.SelectListByNameSetBySelection(
                            "AddressInputSet-globalAddressContainer-GlobalAddressInputSet-opselector", "Override",
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks();
                }
                else if (browser.DivByIdExists("AddressValidationSelectScreen-ttlBar", new[] { "UseRegEx" }))
                {
                    // The validation screen opened, so StandardizeAddressPage picks accept or
                    // override. Its return value is not checked here, so filling continues after
                    // it returns.
                    StandardizeAddressPage();
                }

                // The OrgType list exists only on the company form. When present, entityType is
                // selected and client.EntityType is typed as the business description, each
                // followed by a five-tick wait.
                if (browser.SelectListByNameExists("OrgType", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Entity Type");
                    if (browser.SelectListByNameSetBySelection("OrgType", entityType,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(5);
      
                    infoBox.Update(browser.SafehWnd(), "Setting Description of Business");
                    if (browser.TextBoxByNameSetValue("DescriptionOfBusiness", client.EntityType,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(5);
                }

                // A PersonType list, when shown, gets personType selected.
                if (browser.SelectListByNameExists("PersonType", new[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Person Type");
                    if (browser.SelectListByNameSetBySelection("PersonType", personType,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(5);
                }    
                
                List<string> sColl;
                if (browser.SelectListByNameGetSelection("ProducerCode", new[] { "UseRegEx" }) == "<none>")
                {
                    sColl = browser.SelectListByNameGetAllSelectionsReturnList("ProducerCode", new[] { "UseRegEx" });
                    if (sColl.Contains("<none>")) sColl.Remove("<none>");

                    // With exactly one code, it is used whatever agentCode held before. Otherwise
                    // a preset agentCode is matched by substring and the first match wins; for
                    // example, "123" against "A-1234" and "B-123" picks "A-1234". With no match
                    // agentCode is cleared.
                    if (sColl.Count() == 1)
                    {
                        agentCode = sColl[0];
                    }
                    else if (!string.IsNullOrWhiteSpace(agentCode))
                    {
                        if (sColl.Any(x => x.Contains(agentCode))) agentCode = sColl.First(x => x.Contains(agentCode));
                        else agentCode = string.Empty;
                    }

                    // An empty agentCode at this point means no usable choice. Hands-free mode
                    // takes the first listed code and appends a note to pqMessages explaining the
                    // choice.
                    if (string.IsNullOrWhiteSpace(agentCode))
                    {
                       if (handsFree)
                       {
                            agentCode = sColl[0];
                            pqMessages +=
                                "\r\nAgent Code set to " + agentCode + " in order to complete quote" +
                                Environment.NewLine +
                                "If you have a preferred Agent Code, you can set that in site manager for future quotes to use.\r\n";
                        }
                       else
                       {
                            // Manual mode shows a modal, top-most combo box positioned by
                            // SetCoordinates; ShowDialog blocks until the user closes it, and the
                            // combo's text becomes agentCode.
                            infoBox.Update(browser.SafehWnd(),
                                "Please Select Agent Code",
                                LogFileName, true);

                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                                {
                                    txtMessage =
                                    {
                                        Text = "Please select Agent Code to use"
                                    },
                                    cboComboBox =
                                    {
                                        DataSource = sColl
                                    },
                                    lblEntry =
                                        {
                                            Text = @"Agent Code"
                                        },
                                    TopMost = true
                                };
                            CB.ShowDialog();

                            //Add Functionality to Save Default Agent Code for Citizens Site
                            agentCode = CB.cboComboBox.Text;
                            // When "always use" is ticked, the choice is saved as the
                            // CitizensAgentCode carrier default. The Id comes from any existing
                            // default of that name in CarrierDefaults, or is 0 when none exists.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var updateCarrierDefault = new List<CarrierDefault>()
                                {
                                    new CarrierDefault()
                                    {
                                        AgencyUser_Id = User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "CitizensAgentCode",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => 
                                            x.DefaultName == "CitizensAgentCode")?.Id ?? 0
                                    }
                                };

                                SaveCarrierDefaults(updateCarrierDefault);
                            }
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Agent Code");
                    // Whichever code was decided is selected in the ProducerCode list, with a
                    // five-tick wait afterwards.
                    if (browser.SelectListByNameSetBySelection("ProducerCode", agentCode,
                            new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    browser.WaitForComplete();
                    CF.WaitUsingTicks(5);
                }
                #endregion
            }

            //CLICK UPDATE - to submit Create Account
            #region Click UPDATE -To Submit Create Account, Validate / Correct
            if (handsFree)
            {
                // Hands-free mode submits by clicking ForceDupCheckUpdate; manual mode asks the
                // user to check the form and click Update themselves.
                infoBox.Update(browser.SafehWnd(), "Clicked Update");
                if (browser.DivByIdClick("ForceDupCheckUpdate", new[] { "Highlight", "UseRegEx" })
                    == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(),
                "Verify Information and Click Update", LogFileName, true);
            }

            browser.WaitForComplete();
            #endregion

            //CHECKS AND CORRECTIONS - Screen idles until we get to account summary pqge
            //Helps with address validation, because we can update here
            #region CHECKS AND CORRECTIONS
            var bErrors = false;
            // Polls while the create-account screen stays open. The bErrors latch means errors are
            // read only until the first batch is handled; after that the loop just waits for the
            // user's correction to move the page on.
            while (browser.DivByIdExists("CreateAccountScreen-ttlBar", new[] { "UseRegEx" })
                   && !NextSite && !CancelQuoting)
            {
                CF.WaitUsingTicks();
                if (bErrors) continue;

                // CheckForErrors returns the page's error messages; an empty list means no errors
                // yet, so polling continues.
                var sColl = CheckForErrors();
                if (sColl.Count < 1) continue;

                bErrors = true;
                string pqMessage = "Multiple Errors on Page";
                //Random Fixes for Canada - The Auto Prefil Form Things can cause these errors, which means start over
                if (sColl.Any(s => s.Contains("All address fields must be populated before starting Address Standardization. Please fill in all fields and try again.")) 
                    && client.International)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Update Again");
                    if (browser.DivByIdClick("ForceDupCheckUpdate", new[] { "Highlight", "UseRegEx" })
                        == "NoPage") return "Closed Unexpectedly";
                    bErrors = false;
                }
                else
                {
                    // A single error becomes the message itself; two or more keep the "Multiple
                    // Errors on Page" text.
                    if (sColl.Count == 1) pqMessage = sColl[0];
                    if (handsFree)
                    {
                        // Hands-free mode appends all messages, one per line, to pqMessages when
                        // there are several. It then records a zero quote, marks the run invalid,
                        // logs out and returns the message.
                        if (sColl.Count > 1) pqMessages += string.Join(Environment.NewLine ?? "", sColl);
                        CreateZeroQuote(pqMessage, "", pqMessages);
                        valid = false;
                        LogOut(true);
                        return pqMessage;
                    }
                    else
                        infoBox.Update(browser.SafehWnd(), pqMessage + ". Correct to continue with quote.",
                            LogFileName, true);
                }
            }
            #endregion

            infoBox.Update(browser.SafehWnd(), "Page Loading...");
            return "";
        }

        //Standardize Address Page - Chosen Standarize Address
        private string StandardizeAddressPage()
        {
            infoBox.Update(browser.SafehWnd(), "Standardize Address Page");

            // Accept is the default. It is replaced by override only when the accept button
            // reports aria-disabled "true"; the check needs raw Selenium, so it is skipped for
            // other browser types.
            var standardizeIsDisabled = false;
            if (browser is AutomateChrome automateChrome)
            {
                try
                {
                    // FindElements returns an empty collection instead of throwing when nothing
                    // matches. The catch covers any other driver error and leaves the flag false.
                    var acceptStandardizedElements = automateChrome._driver.FindElements(By.XPath(
                        "//div[contains(@id,'AddressValidationSelectScreen-saveStd')]"));
                    if (acceptStandardizedElements.Count > 0)
                        standardizeIsDisabled = acceptStandardizedElements[0].GetAttribute("aria-disabled") == "true";
                }
                catch { }
            }

            // A disabled accept button means no standardized address can be taken, so the entered
            // address is overridden; otherwise the standardized one is accepted.
            if (standardizeIsDisabled)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Override");
                if (browser.DivByIdClick("AddressValidationSelectScreen-overrideStd", new[] { "Highlight", "UseRegEx" })
                    == "NoPage") return "Closed Unexpectedly";
                browser.WaitForComplete();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Accept Standardized");
                if (browser.DivByIdClick("AddressValidationSelectScreen-saveStd", new[] { "Highlight", "UseRegEx" })
                    == "NoPage") return "Closed Unexpectedly";
                browser.WaitForComplete();
            }

            // Waits until the validation screen closes, then pauses two ticks so the
            // create-account form can redraw before CreateAccountPage goes on.
            while (browser.DivByIdExists("AddressValidationSelectScreen-ttlBar", new[] { "UseRegEx" })
                   && !NextSite && !CancelQuoting) CF.WaitUsingTicks();

            infoBox.Update(browser.SafehWnd(), "Page Loading...");
            CF.WaitUsingTicks(2);

            return "";
        }

        //Account Summary Page - This confirms account is ready
        private string AccountSummaryPage()
        {
            infoBox.Update(browser.SafehWnd(), "Account Summary Page");

            // First entry opens the account's Actions menu and chooses New Submission; later
            // entries only wait.
            if (!AccountSummaryPageVisited)
            {
                AccountSummaryPageVisited = true;

                //Create New Submission
                infoBox.Update(browser.SafehWnd(), "Clicked Actions");
                if (browser.DivByIdClick("AccountFile-AccountFileMenuActions",
                        new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Clicked New Submission");
                if (browser.DivByIdClick("AccountFileMenuActions_NewSubmission",
                        new[] { "Highlight", "UseRegEx" }) == "NoPage") return "Closed Unexpectedly";
            }

            //Sometimes the wait command isn't waiting in this process, but after initialized it is
            while (browser.DivByIdExists("AccountFile_SummaryScreen-ttlBar", new[] { "UseRegEx" }) && !NextSite && !CancelQuoting) CF.WaitUsingTicks();
            
            // The loop above has waited until the summary title bar is gone, meaning the
            // submission page replaced it or the user moved on or cancelled.
            infoBox.Update(browser.SafehWnd(), "Page Loading...");
            return "";
        }
    }
}
