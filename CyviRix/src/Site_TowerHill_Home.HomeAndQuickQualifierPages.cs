/*
 * Drives the first two pages of a quote on a carrier web portal through the shared browser
 * wrapper. HomePage opens a new quote from the landing page, and QuickQualifierPage fills the
 * qualifier form and then waits for the site to move past it. Each method uses a visited flag so
 * its form work runs only on the first call; later calls only wait. They share browser, infoBox
 * status messages, the ho/client quote data, the handsFree mode and the global
 * NextSite/CancelQuoting flags that end every wait loop. When a quote cannot continue,
 * CreateZeroQuote records it, and hands-free mode then logs out and closes the browser.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;
using System.Linq;


namespace CyviRix
{
    public sealed partial class Site_TowerHill_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// On the first call it waits for the loading overlay, closes the message dialog, and
        /// clicks a link that starts a quote. On every call it then waits until the home page's
        /// quote-list filter button is gone. It returns null on every path, so callers cannot read
        /// a result from it.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(),"Home Page", LogFileName, false);
            // HomePageVisited stops a repeat call from clicking the start link again, and
            // homePageVisitedCount is raised only here.
            if (!this.HomePageVisited)
            {
                homePageVisitedCount++;
                this.HomePageVisited = true;
                try
                {
                    DateTime CreateTime = System.DateTime.Now;
                    infoBox.Update(browser.SafehWnd(),"Waiting for page to finish loading...", LogFileName, false);
                    // The loop ends when the "loading" div disappears or when CF.ElapsedTime
                    // reaches 25, so the method goes on even if the overlay never clears.
                    while (browser.DivByClassExists("loading", "NoRegEx") && CF.ElapsedTime(CreateTime) < 25)
                        CF.WaitUsingTicks(1);

                    // The dialog is closed before looking for links because it can sit over them.
                    if (browser.ButtonByIdExists("motd-dialog-close"))
                    {
                        infoBox.Update(browser.SafehWnd(),"Clicked Close", LogFileName, false);
                        browser.ButtonByIdClick("motd-dialog-close");
                    }

                    // Links are tried in a set order: the exact formType text, then the state name
                    // from ho.State, then a regex match on formType. The first match wins.
                    if (browser.LinkByTextExists(this.formType))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Quote", LogFileName, false);
                        browser.LinkByTextClick(this.formType);
                    }
                    else if (browser.LinkByTextExists(ho.State))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked State for new Quote", LogFileName, false);
                        browser.LinkByTextClick(ho.State);
                    }
                    else if (browser.LinkByTextExists(this.formType, "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Quote", LogFileName, false);
                        browser.LinkByTextClick(this.formType, "UseRegEx");
                    }
                    else
                    {
                        // No start link was found, so a zero quote is recorded. Hands-free mode
                        // logs out and closes the browser; manual mode leaves the session open and
                        // asks the user to log out.
                        if (this.handsFree)
                        {
                            CreateZeroQuote("Logins do not have access to " + this.formType + " Link to begin Quote.");
                            this.result = "Quote Unavailable";
                            infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                            browser.ImageByAltClick("Log Out");
                            CF.WaitUsingTicks(2);
                            browser.Close();
                        }
                        else
                        {
                            CreateZeroQuote("Logins do not have access to " + this.formType + " Link to begin Quote.");
                            infoBox.Update(browser.SafehWnd(), "LOG OUT and Close Tower Hill to continue with next quote", LogFileName, true);
                        }
                    }
                }
                catch { }
            }

            // This wait runs on every call, even when the first-visit block was skipped. It ends
            // when the filter button disappears or when either global flag is set.
            DateTime HomePageWaitTime = System.DateTime.Now;
            while (browser.ButtonByIdExists("quote-list-filter-submit", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // The re-click fires only while homePageVisitedCount is below 1 and more than 10
                // have passed. HomePageWaitTime is never reset, so once past 10 it clicks on every
                // pass of the loop.
                if (homePageVisitedCount < 1 && CF.ElapsedTime(HomePageWaitTime) > 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Quote", LogFileName, false);
                    browser.LinkByTextClick(this.formType);
                }
                    
            }

            return null;
        }

        /// <summary>
        /// On the first call it fills the quick qualifier form, or skips it when coverageA is
        /// empty. It then waits while the form is still on screen: it handles an ineligible-risk
        /// message and, in hands-free mode, moves from re-validating to skipping to giving up. It
        /// returns "" on every path. An early "" comes back when any browser call reports "NoPage".
        /// </summary>
        private string QuickQualifierPage()
        {
            infoBox.Update(browser.SafehWnd(), "Quick Qualifier Page", LogFileName, false);
            bool SetMonoline = false;
            if (!this.QuickQualifierPageVisited)
            {
                this.QuickQualifierPageVisited = true;

                // A replacement-cost value is fetched only for a manual (not hands-free) run with
                // ho.RCE set and coverageA empty or "0". For example, "$250,000" becomes "250000"
                // once "$" and "," are stripped.
                if (ho.RCE && !this.handsFree && (string.IsNullOrEmpty(this.coverageA) || this.coverageA == "0"))
                {
                    string RCECoverageA = QRGlobals.GetRCEAmount(this.CarrierName, "360Value");
                    if (!string.IsNullOrEmpty(RCECoverageA))
                    {
                        this.coverageA = RCECoverageA.Replace("$", "").Replace(",", "");
                    }
                }

                // An empty coverageA, even after the lookup, sends the method to the skip button
                // below. A value of "0" is not empty, so it still goes through the full form fill.
                if (!string.IsNullOrEmpty(this.coverageA))
                {
                    while (!browser.TextBoxByNameExists("policyTerm|location|constructionYear") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

                    // Name and street fields are written only when the page shows them empty, so
                    // values the site already holds are kept.
                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|primaryInsured|firstName")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|firstName", this.client.NameFirst, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "";
                    }

                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|primaryInsured|lastName")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|lastName", this.client.NameLast, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "";
                    }

                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|address|street")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|location|address|street", this.ho.Address, new[] { "Highlight", "NoRegEx", "FireChange" }) == "NoPage")
                            return "";
                    }

                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|address|street2")) && !string.IsNullOrEmpty(this.ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|location|address|street2", this.ho.Address2, new[] { "Highlight", "NoRegEx", "FireChange" }) == "NoPage")
                            return "";
                    }

                    // The emptiness test reads ho.City, but the value written is this.city.
                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|address|city")) && !string.IsNullOrEmpty(this.ho.City))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|location|address|city", this.city, new[] { "Highlight", "NoRegEx", "FireChange" }) == "NoPage")
                            return "";
                    }

                    if (string.IsNullOrEmpty(browser.TextBoxByNameGetValue("policyTerm|location|address|zipCode")) && !string.IsNullOrEmpty(this.ho.Zip))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Zip code", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|location|address|zipCode", this.ho.Zip, new[] { "Highlight", "NoRegEx", "FireChange" }) == "NoPage")
                            return "";
                    }

                    // Unlike the fields above, date of birth is written whenever the box exists,
                    // even if it already holds a value.
                    if (browser.TextBoxByNameExists("policyTerm|primaryInsured|dateOfBirth"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|primaryInsured|dateOfBirth", this.dateOfBirth, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "";
                    }

                    // Hands-free mode uses "SELECT" as the program. Manual mode shows a
                    // FormFixComboBox filled with the page's options, and ShowDialog blocks until
                    // the user closes it. The chosen text is read before CB is cleared.
                    if (browser.SelectListByNameExists("policyTerm|mobileHomeProgram"))
                    {
                        if (this.handsFree)
                        {
                            this.mhProgram = "SELECT";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Please selcet Mobile Home Program", LogFileName, true);
                            SetCoordinates();
                            this.CB = new FormFixComboBox(this.xCoordinate, this.yCoordinate, false);
                            this.CB.txtMessage.Text = "Please select Mobile Home Program";
                            this.CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|mobileHomeProgram");
                            this.CB.cboComboBox.SelectedItem = "1";
                            this.CB.lblEntry.Text = "SELECT";
                            this.CB.TopMost = true;
                            this.CB.ShowDialog();
                            this.mhProgram = CB.cboComboBox.Text;
                            this.CB = null;
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Program", LogFileName, false);
                        // The FireJQChg option is passed for these selects, and a short wait
                        // follows so that a page update from the change can settle.
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|mobileHomeProgram", this.mhProgram, new[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            return "";
                        CF.WaitUsingTicks(1);
                    }

                    // The park dialog lists the parkName select's options, but the choice is
                    // written to the subdivision select. In hands-free mode the choice is an empty
                    // string.
                    if (browser.SelectListByNameExists("policyTerm|location|parkName"))
                    {
                        string MartinisSubName = "";
                        if (this.handsFree)
                        {
                            MartinisSubName = "";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Mobile Home Park", LogFileName, true);
                            this.CB = new FormFixComboBox(this.xCoordinate, this.yCoordinate, false);
                            this.CB.txtMessage.Text = "Please Select Mobile Home Park";
                            this.CB.cboComboBox.DataSource = browser.SelectListByNameGetAllSelectionsReturnList("policyTerm|location|parkName");
                            this.CB.cboComboBox.SelectedItem = "";
                            this.CB.lblEntry.Text = "Mobile Home Park";
                            this.CB.TopMost = true;
                            this.CB.ShowDialog();
                            MartinisSubName = CB.cboComboBox.Text;
                            this.CB = null;
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Subdivision", LogFileName, false);
                        if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|subdivision", MartinisSubName, new[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            return "";
                    }

                    // Construction year, roof year and roof material are written unconditionally,
                    // overwriting any value already on the page.
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Year", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|location|constructionYear", this.ho.YearBuilt, new[] { "Highlight", "NoRegEx", "FireChange" }) == "NoPage")
                        return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("policyTerm|location|roofYear", this.ho.UpdateRoofYear, new[] { "Highlight", "NoRegEx", "FireChange" }) == "NoPage")
                        return "";

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName, false);
                    if (browser.SelectListByNameSetBySelectionTowerHill2("policyTerm|location|roofingMaterial", this.roofMaterial, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "";

                    // Coverage A is not entered when HO4 is set, even though a non-empty coverageA
                    // was needed to reach this point.
                    if (!this.HO4)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|coverages|coverageA", this.coverageA, new[] { "Highlight", "NoRegEx", "FireChange" }) == "NoPage")
                            return "";
                    }

                    CF.WaitUsingTicks(1);
                    // Only the exact string "0" skips coverage C; a null or empty coverageC is
                    // still passed to the setter.
                    if (this.coverageC != "0")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName, false);
                        if (browser.TextBoxByNameSetValue("policyTerm|coverages|coverageC", this.coverageC, new[] { "Highlight", "NoRegEx", "FireChange" }) == "NoPage")
                            return "";
                    }

                    // The wind-exclusion radio is "Y" only when HurricaneDeductible is exactly
                    // "Excluded", and "N" for any other value, including null.
                    if(this.ho.HurricaneDeductible == "Excluded")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Exclude Wind - Yes", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick("policyTerm|windCoverageExcluded", "Y", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Exclude Wind - No", LogFileName, false);
                        if (browser.RadioButtonByNameAndValueClick("policyTerm|windCoverageExcluded", "N", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "";
                    }

                    // Only hands-free mode clicks address validation itself. Manual mode leaves
                    // validation, address selection and Continue to the user and only shows
                    // instructions.
                    if (this.handsFree)
                    {
                        CF.WaitUsingTicks(2);
                        infoBox.Update(browser.SafehWnd(), "Clicked Validate", LogFileName, false);
                        if (browser.ButtonByIdClick("validate-address-button", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Click Validate Then Click Select Address", LogFileName, true);
                        CF.WaitUsingTicks(2);
                        if (SetMonoline)
                            infoBox.Update(browser.SafehWnd(), "Quick Qualifier page complete.  Enter Mobile Home Park information and Click Continue", LogFileName, true);
                        else
                            infoBox.Update(browser.SafehWnd(), "Quick Qualifier page complete.  Verify Entries and Click Continue", LogFileName, true);
                    }
                }
                else
                {
                    // Without a coverage amount the form is not filled; the qualifier is skipped.
                    infoBox.Update(browser.SafehWnd(), "Clicked Skip Quick Qualifier", LogFileName, false);
                    if (browser.ButtonByIdClick("skip-qualification-button", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "";
                }

            }

            // These flags make each escalation step and the ineligibility handling happen at most
            // once per call. QQWaitTime is the timer that the steps reset.
            bool HigherMinPremium = false;
            bool TriedValidateAgain = false;
            bool SkippedInstead = false;
            DateTime QQWaitTime = System.DateTime.Now;
            // The last-name box marks the qualifier form as still displayed; the loop ends once
            // the site navigates away or either global flag is set.
            while (browser.TextBoxByNameExists("policyTerm|primaryInsured|lastName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                try
                {
                    // HigherMinPremium ensures the ineligibility message leads to only one zero
                    // quote, however many passes see it.
                    if (browser.ListItemByTextExists("This risk is ineligible for all Tower Hill markets") && !HigherMinPremium)
                    {
                        HigherMinPremium = true;
                        string HigherMinPremiumComment = "This risk is ineligible for all Tower Hill markets";
                        infoBox.Update(browser.SafehWnd(), "Risk is ineligible - Creating 0 Quote", LogFileName, false);
                        if (this.handsFree)
                        {
                            CreateZeroQuote(HigherMinPremiumComment);
                            this.result = "Risk ineligible";
                            infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                            // The Exit control may be a button or a span, so both are tried before
                            // logging out.
                            if (browser.ButtonByTextExists("Exit"))
                            {
                                if (browser.ButtonByTextClick("Exit") == "NoPage")
                                    return "";
                            }
                            else if (browser.SpanByTextExists("Exit"))
                            {
                                if (browser.SpanByTextClick("Exit") == "NoPage")
                                    return "";
                            }
                            CF.WaitUsingTicks(2);
                            browser.ImageByAltClick("Log Out");
                            CF.WaitUsingTicks(2);
                            browser.Close();
                        }
                        else
                        {
                            CreateZeroQuote(HigherMinPremiumComment);
                            infoBox.Update(browser.SafehWnd(), "LOG OUT and Close Tower Hill to continue with next quote", LogFileName, true);
                            // In manual mode the method blocks here until the coverage A box
                            // disappears, which is when the user has left the form.
                            while (browser.TextBoxByNameExists("policyTerm|coverages|coverageA") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
                catch { }

                // Escalation applies only in hands-free mode. When 10 pass with no progress, it
                // first clicks the qualification check again and restarts the timer. After another
                // 10 it clicks skip and restarts the timer. After a third 10 it records a failed
                // zero quote and closes the session.
                if (CF.ElapsedTime(QQWaitTime) > 10 && this.handsFree)
                {
                    if (!TriedValidateAgain)
                    {
                        QQWaitTime = System.DateTime.Now;
                        TriedValidateAgain = true;

                        infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName, false);
                        if (browser.ButtonByIdClick("check-qualification-button",new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "";
                    }
                    else
                    {
                        if (!SkippedInstead)
                        {
                            QQWaitTime = System.DateTime.Now;
                            SkippedInstead = true;

                            infoBox.Update(browser.SafehWnd(), "Clicked Skip Instead", LogFileName, false);
                            if (browser.ButtonByIdClick("skip-qualification-button",new[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "";
                        }
                        else
                        {
                            // This last step does not reset QQWaitTime, so if the form is still
                            // detected it repeats on later passes.
                            if (this.handsFree)
                            {
                                CreateZeroQuote("Quote Failed on Quick Qualifier Page. Verify Zip Code and Coverages, then try again.");
                                this.result = "Quote Failed";
                                infoBox.Update(browser.SafehWnd(), "Clicked Logout", LogFileName, false);
                                if (browser.ButtonByTextExists("Exit"))
                                {
                                    if (browser.ButtonByTextClick("Exit") == "NoPage")
                                        return "";
                                }
                                else if (browser.SpanByTextExists("Exit"))
                                {
                                    if (browser.SpanByTextClick("Exit") == "NoPage")
                                        return "";
                                }
                                CF.WaitUsingTicks(2);
                                browser.ImageByAltClick("Log Out");
                                CF.WaitUsingTicks(2);
                                browser.Close();
                            }
                        }
                    }
                }
            }
            // The "Page Loading..." status is shown only when the loop did not end on the
            // ineligibility path.
            if (!HigherMinPremium)
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            return "";
        }

    }
}
