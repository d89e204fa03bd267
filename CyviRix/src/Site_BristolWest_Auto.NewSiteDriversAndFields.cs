using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Web;

namespace CyviRix
{
    public sealed partial class Site_BristolWest_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Fills row i of the driver page, where every control id ends in the zero-based index i
        /// (row 0 uses "firstname0", "lastname0" and so on), while the status label shows i + 1, so
        /// i = 0 reads "driver 1". Each field is written only when the page shows it empty or at
        /// its placeholder, so running this again on a partly filled row keeps what is already
        /// there. NameFirst, NameLast and DateOfBirth are trimmed before writing and therefore must
        /// not be null when their boxes are empty.
        /// </summary>
        void SetDriverPageInformation(int i, Driver driver)
        {            
            infoBox.Update(browser.SafehWnd(), string.Format("Setting fields for driver {0}", (1 + i)), LogFileName);

            // A text box counts as empty when its value is null, empty or only whitespace; a box
            // that already holds any text is left untouched.
            if(string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(String.Format("firstname{0}", i), new[] { Automation.StringAction.NoRegEx })))
            {
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                browser.TextBoxByIdSetValue(String.Format("firstname{0}", i), driver.NameFirst.Trim(), new[] { Automation.StringAction.Highlight, Automation.StringAction.NoRegEx });
            }

            // The middle name needs two things: an empty box on the page and a non-empty
            // NameMiddle on the driver, so a driver without one leaves the box as it is.
            if(string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(String.Format("middlename{0}", i), new[] { Automation.StringAction.NoRegEx })) && !String.IsNullOrEmpty(driver.NameMiddle))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                browser.TextBoxByIdSetValue(String.Format("middlename{0}", i), driver.NameMiddle.Trim(), new[] { Automation.StringAction.Highlight, Automation.StringAction.NoRegEx });
            }
            
            if(string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(String.Format("lastname{0}", i), new[] { Automation.StringAction.NoRegEx })))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                browser.TextBoxByIdSetValue(String.Format("lastname{0}", i), driver.NameLast.Trim(), new[] { Automation.StringAction.Highlight, Automation.StringAction.NoRegEx });
            }

            // GetComboBoxValue returns null when the combobox is not on the page, so each null
            // check here skips that field. The suffix is changed only while the page still shows
            // "None" and the driver has a suffix.
            string suffix = GetComboBoxValue(String.Format("suffix{0}", i));
            if (suffix != null && suffix.Contains("None") && !string.IsNullOrWhiteSpace(driver.NameSuffix))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                SetComboBoxValueById(String.Format("suffix{0}", i), driver.NameSuffix, 1, 2);
            }

            // Gender is written only while the combobox shows its "Please Select" placeholder, so
            // a gender already chosen on the page is kept.
            string gender = GetComboBoxValue(String.Format("gender{0}", i));
            if (gender != null && gender.Contains("Please Select"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                SetComboBoxValueById(String.Format("gender{0}", i), driver.Gender, 1, 2);
            }
            
            if(string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue(String.Format("birthdate{0}", i), new[] { Automation.StringAction.NoRegEx })))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                browser.TextBoxByIdSetValue(String.Format("birthdate{0}", i), driver.DateOfBirth.Trim(), new[] { Automation.StringAction.Highlight, Automation.StringAction.NoRegEx });
            }

            // The local maritalStatus holds the text the page shows now, while this.maritalStatus
            // holds the driver's value mapped by GetMaritalStatus; the two are compared below.
            string maritalStatus = GetComboBoxValue(string.Format("maritalStatus{0}", i));
            this.maritalStatus = GetMaritalStatus(driver.MaritalStatus);
            this.relationship = GetRelationship(driver.Relationship, i);
            // A driver whose relationship maps to "Domestic Partner" and whose status maps to
            // "Single" gets the status "Domestic Partner/Civil Union", which is written at once to
            // the combobox with index 0.
            if(this.relationship == "Domestic Partner" && this.maritalStatus == "Single")
            {
                this.maritalStatus = "Domestic Partner/Civil Union";
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                SetComboBoxValueById(String.Format("maritalStatus{0}", 0), this.maritalStatus, 1, 2);
            }
            // The combobox is written when it shows the placeholder, or otherwise when its text is
            // not exactly equal to the mapped status. Unlike the Contains checks elsewhere, this
            // is plain string equality, so any difference in the label text causes a rewrite.
            if (maritalStatus != null && maritalStatus.Contains("Please Select"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                SetComboBoxValueById(String.Format("maritalStatus{0}", i), this.maritalStatus, 1, 2);
            }
            else if(maritalStatus != this.maritalStatus)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                SetComboBoxValueById(String.Format("maritalStatus{0}", i), this.maritalStatus, 1, 2);
            }

            // Relationship follows the same pattern as marital status, with one exception: a row
            // whose combobox already shows exactly "Insured" is never overwritten.
            // this.relationship is mapped again from the driver before each write.
            string relationship = GetComboBoxValue(String.Format("relationship{0}", i));
            if(relationship != null && relationship.Contains("Please Select"))
            {
                this.relationship = GetRelationship(driver.Relationship, i);

                infoBox.Update(browser.SafehWnd(), "Setting Driver Relationship", LogFileName);
                SetComboBoxValueById(String.Format("relationship{0}", i), this.relationship, 1, 2);
            }
            else if (relationship != this.relationship && relationship != "Insured")
            {
                this.relationship = GetRelationship(driver.Relationship, i);

                infoBox.Update(browser.SafehWnd(), "Setting Driver Relationship", LogFileName);
                SetComboBoxValueById(String.Format("relationship{0}", i), this.relationship, 1, 2);
            }

            // An international license only sets the license type to the foreign option; the
            // license number and license state steps in the else branch are skipped for such a
            // driver.
            if (driver.LicenseState == "International")
            {
                infoBox.Update(browser.SafehWnd(), "Setting License Type", LogFileName);
                SetComboBoxValueById(String.Format("licenseType{0}", i), "Valid Foreign/International License", 1, 2);
            }
            else
            {
                // The mapped status is also kept in the licenseStatus field; the type combobox is
                // always written here, even when it already shows that value.
                licenseStatus = GetLicenseStatus(driver.LicenseStatus);
                infoBox.Update(browser.SafehWnd(), "Setting License Type", LogFileName);
                SetComboBoxValueById(String.Format("licenseType{0}", i), licenseStatus, 1, 2);

                // The license number is stored encrypted on the driver, so it is decrypted first
                // and its hyphens are removed (for example "A12-345-678" becomes "A12345678"). It
                // is written only when the result is not blank and its box is visible, followed by
                // a short tick wait.
                string licenseNumber = Encryption.DecryptIt(driver.LicenseNumber).Replace("-", "");
                if (!string.IsNullOrWhiteSpace(licenseNumber) && browser.TextBoxByIdIsVisible(String.Format("licenseNumber{0}", i)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting License Number", LogFileName);
                    browser.TextBoxByIdSetValue(String.Format("licenseNumber{0}", i), licenseNumber.Trim(), new[] { Automation.StringAction.Highlight, Automation.StringAction.NoRegEx });
                    CF.WaitUsingTicks(1);
                }

                // The license state combobox is read only when it is displayed. It is changed when
                // its text does not contain the driver's state, so a label that already includes
                // the state string is left alone.
                bool isVisible = IsComboBoxDisplayed(String.Format("licensestate{0}", i));
                if (isVisible)
                {
                    string state = GetComboBoxValue(String.Format("licensestate{0}", i));
                    if (state != null && !state.Contains(driver.LicenseState))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting License State", LogFileName);
                        SetComboBoxValueById(String.Format("licensestate{0}", i), driver.LicenseState, 1, 2);
                    }
                }

            }

            // ratedStatus is assigned whether or not the combobox exists. The combobox is written
            // when it shows the placeholder, or when neither the page text nor the mapped status
            // contains "Rated". For example, page "Excluded" with mapped "Excluded" is rewritten,
            // while page "Rated" is never changed by the second test.
            string rated = GetComboBoxValue(String.Format("rated{0}", i));
            ratedStatus = GetRatedStatus(driver.RatedDriver);
            if (rated != null)
            {
                if(rated.Contains("Please Select") ||
                    (!rated.Contains("Rated") && !ratedStatus.Contains("Rated")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rated Driver", LogFileName);
                    SetComboBoxValueById(String.Format("rated{0}", i), ratedStatus, 1, 2);
                }
            }

            // A filing is selected only when the mapped filing type does not contain "No";
            // otherwise the filing combobox keeps whatever it shows.
            filingType = GetFilingStatus(driver.SR22FR44);
            if (!filingType.Contains("No"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Filing Type", LogFileName);
                SetComboBoxValueById(String.Format("filingType{0}", i), filingType, 1, 2);
            }

            // This adds one new driver row after every row except the last. With three drivers:
            // row 0 clicks only if "firstname1" is not yet visible, row 1 clicks because 1 != 2,
            // and row 2 is last, so it does not click. With two drivers only row 0 can click,
            // because the first branch needs more than two drivers. The div with id "addDriver" is
            // preferred, and the "+ Add New Driver" link is the fallback.
            if (i >= 1 && driversList.Count > 2 && i != driversList.Count - 1)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Add New Driver", LogFileName);
                if (browser.DivByIdIsVisible("addDriver"))
                    browser.DivByIdClick("addDriver", new[] { Automation.StringAction.Highlight, Automation.StringAction.NoRegEx });
                else if (browser.LinkByTextExists("+ Add New Driver"))
                    browser.LinkByTextClick("+ Add New Driver", new[] { Automation.StringAction.Highlight, Automation.StringAction.NoRegEx });
            }
            else if (i == 0 && driversList.Count > 1 && !browser.TextBoxByIdIsVisible("firstname1"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Add New Driver", LogFileName);
                if (browser.DivByIdIsVisible("addDriver"))
                    browser.DivByIdClick("addDriver", new[] { Automation.StringAction.Highlight, Automation.StringAction.NoRegEx });
                else if (browser.LinkByTextExists("+ Add New Driver"))
                    browser.LinkByTextClick("+ Add New Driver", new[] { Automation.StringAction.Highlight, Automation.StringAction.NoRegEx });
            }
        }

        bool DivByFormArrayNameExists(string formArrayName)
        {
            if (browser is AutomateChrome chrome)
            {
                string xpath = XPathBuilder.Create(formArrayName, LogFileName, "div", "@formarrayname");
                Logging.writeLog("Checking DIV by FORM ARRAY NAME: " + formArrayName, LogFileName);
                try
                {
                    IWebElement div = chrome._driver.FindElement(By.XPath(xpath));
                    return true;
                }
                catch (Exception ex)
                {
                    Logging.writeLog("DIV does not exist by FORM ARRAY NAME: " + formArrayName + " - ERROR: " + ex.Message, LogFileName);
                }
            }
            return false;
        }
        
        /// <summary>
        /// Waits for a loading spinner in two stages. It first gives an element with class
        /// "center-spinner" up to 2 seconds to appear and, if it appears, waits up to maxTime
        /// seconds for it to disappear. If it never appeared or was still visible when the time ran
        /// out, the same two steps are repeated with the "mat-spinner" tag. With the default
        /// maxTime of 0 the disappearance check gets no waiting time. No failure escapes the
        /// method.
        /// </summary>
        void WaitForSpinner(float maxTime = 0)
        {
            IWebElement spinner = null;
            bool found = false;
            if (browser is AutomateChrome chrome)
            {
                Logging.writeLog("Waiting for the spinner to be visible by class: center-spinner", LogFileName);
                try
                {                    
                    WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(2));
                    // The timeout exception from Until is swallowed on purpose: a spinner that
                    // never shows leaves spinner null, and null is what sends control to the
                    // mat-spinner fallback below.
                    spinner = wait.Until<IWebElement>(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(By.ClassName("center-spinner")));

                }
                catch { }

                if (spinner != null)
                {
                    infoBox.Update(browser.SafehWnd(), "Waiting for spinner . . . ", LogFileName);
                    try
                    {
                        WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(maxTime));
                        wait.Until<bool>(SeleniumExtras.WaitHelpers.ExpectedConditions.InvisibilityOfElementLocated(By.ClassName("center-spinner")));

                    }
                    catch(Exception e)
                    {
                        Logging.writeLog("Error while waiting for spinner: " + e.Message, LogFileName);
                        // found records that the first spinner was still visible at timeout, which
                        // also routes control to the fallback stage.
                        found = true;
                    }
                }

                if (found || spinner == null)
                {
                    Logging.writeLog("The spinner is still active or could not be found, trying to wait by tag: mat-spinner", LogFileName);
                    // Clearing spinner here makes the fallback's own probe the only thing that
                    // decides whether the second invisibility wait runs.
                    if (spinner != null)
                        spinner = null;

                    try
                    {
                        WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(2));
                        spinner = wait.Until<IWebElement>(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(By.TagName("mat-spinner")));

                    }
                    catch { }

                    if (spinner != null)
                    {
                        infoBox.Update(browser.SafehWnd(), "Waiting for spinner again . . . ", LogFileName);
                        try
                        {
                            WebDriverWait wait = new WebDriverWait(chrome._driver, TimeSpan.FromSeconds(maxTime));
                            wait.Until<bool>(SeleniumExtras.WaitHelpers.ExpectedConditions.InvisibilityOfElementLocated(By.TagName("mat-spinner")));

                        }
                        catch (Exception e)
                        {
                            Logging.writeLog("Error while waiting for spinner: " + e.Message, LogFileName);
                            found = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects an option in an Angular Material mat-select. The steps run in order: an optional
        /// tick wait of minWait; finding the combobox, which waits up to maxWait seconds for it to
        /// be clickable when maxWait &gt; 0 and otherwise does one lookup; clicking it to open it;
        /// waiting again; and then searching the mat-option elements under the element whose id is
        /// id + "-panel" (for "gender0" that is "gender0-panel"). The first option whose text
        /// contains value is clicked. Failures are logged and never thrown, and the method returns
        /// quietly when nothing matches.
        /// </summary>
        void SetComboBoxValueById(string id, string value, int minWait = 0, float maxWait = 0f)
        {
            if (browser is AutomateChrome chrome)
            {
                IWebElement combobox = null;
                IWebElement option = null;
                // The same maxWait-second timeout is used both for the combobox wait and for the
                // option wait further down.
                TimeSpan wait = TimeSpan.FromSeconds(maxWait);

                if (minWait > 0)
                    CF.WaitUsingTicks(minWait);

                string cboxXpath = XPathBuilder.Create(id, LogFileName, "mat-select", "@id");
                if (maxWait > 0)
                {
                    try
                    {
                        WebDriverWait w8 = new WebDriverWait(chrome._driver, wait);
                        combobox = w8.Until<IWebElement>(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementToBeClickable(By.XPath(cboxXpath)));
                    }
                    catch(Exception e)
                    {
                        Logging.writeLog("Error waiting for COMBOBOX element: " + e.Message, LogFileName);
                        infoBox.Update(browser.SafehWnd(), "Combobox not found. Processing will continue.", LogFileName);
                        CF.WaitUsingTicks(maxWait); //Waits for the max time if the combobx is not found.
                        // When the combobox never becomes clickable, the method stops here, so no
                        // option is searched for or clicked.
                        return;
                    }
                        
                }
                else
                {
                    try
                    {
                        combobox = chrome._driver.FindElement(By.XPath(cboxXpath));
                    }
                    catch { }
                }

                // The combobox is clicked to open only when it was found and shows text. A
                // combobox with empty text is not opened, but the option search below still runs
                // and works only if the panel is already open.
                if (combobox != null && !String.IsNullOrEmpty(combobox.Text))
                {
                    string text = combobox.Text;
                    chrome.HighlightElement(combobox);
                    Logging.writeLog("CLICKING " + text + " COMBOBOX with an ID of: " + id, LogFileName);
                    try
                    {
                        combobox.Click();
                    }
                    catch(Exception e)
                    {
                        Logging.writeLog("Error clicking COMBOBOX: " + id + " - ERROR: " + e.Message, LogFileName);
                    }
                }

                if (minWait > 0)
                    CF.WaitUsingTicks(minWait);

                string moptionParent = XPathBuilder.Create(id + "-panel", LogFileName, "*", "@id");
                string moptionXpath = moptionParent + "//mat-option";

                // FindElements returns an empty collection instead of throwing when the panel is
                // absent, so a closed or missing panel just leaves option null and nothing is
                // clicked.
                ReadOnlyCollection<IWebElement> options = chrome._driver.FindElements(By.XPath(moptionXpath));

                string optionID = "";
                if (options.Count > 0)
                {
                    Logging.writeLog("Searching for MAT-OPTION by XPATH: " + moptionXpath, LogFileName);
                    foreach (IWebElement o in options)
                    {
                        string optionText = o.Text;
                        // Matching is a case-sensitive substring test and the first match wins
                        // through the break. If reading the id attribute throws, option has
                        // already been set but the loop goes on, so a later matching option can
                        // replace it.
                        if (optionText.Contains(value))
                        {
                            Logging.writeLog("Found a matching MAT-OPTION: [" + optionText + "] for submitted VALUE: [" + value + "]", LogFileName);
                            try
                            {
                                option = o;
                                optionID = o.GetAttribute("id");
                                chrome.HighlightElement(o);
                                break;
                            }
                            catch(Exception e) {
                                Logging.writeLog("Error finding MAT-OPTION ID: " + optionID + " - ERROR: " + e.Message, LogFileName);
                            }

                            
                        }
                    }
                }

                if(option != null)
                {
                    if (maxWait >0)
                    {
                        try
                        {
                            WebDriverWait w8 = new WebDriverWait(chrome._driver, wait);
                            Logging.writeLog("CLICKING MAT-OPTION: " + option.Text + " - ID: " + optionID, LogFileName);
                            // With a timeout, the option is found again by its id attribute and
                            // clicked once Selenium reports it clickable; without one, the element
                            // found in the loop is clicked directly.
                            w8.Until<IWebElement>(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementToBeClickable(By.Id(optionID))).Click();
                        }
                        catch(Exception e)
                        {
                            Logging.writeLog("ERROR waiting for MAT-OPTION: " + optionID + " - ERROR: " + e.Message, LogFileName);
                        }
                        
                    }
                    else
                    {
                        Logging.writeLog("CLICKING MAT-OPTION: " + option.Text + " - ID: " + optionID, LogFileName);
                        try
                        {
                            option.Click();
                        } catch(Exception e)
                        {
                            Logging.writeLog("Error clicking MAT-OPTION: " + option.Text + " -  ID: " + optionID + " - ERROR: " + e.Message, LogFileName);
                        }

                    }                    
                }                
            }
        }

        /// <summary>
        /// Returns the text of the first h5 element that contains an uppercase "Q" and is not
        /// exactly "Quote Number". The label heading is skipped and the next heading with a Q is
        /// returned. It returns "" when there are no h5 elements, when none match, or for
        /// non-Chrome browsers.
        /// </summary>
        string GetPID()
        {
            if (browser is AutomateChrome chrome)
            {
                string h5 = "//h5";
                ReadOnlyCollection<IWebElement> elements = chrome._driver.FindElements(By.XPath(h5));
                if (elements.Count > 0)
                {
                    foreach (IWebElement e in elements)
                    {
                        string text = e.Text;
                        if (text.Contains("Q") && text != "Quote Number")
                        {
                            return text;
                        }
                    }
                }
                else
                    return "";
            }
            return "";
        }

        /// <summary>
        /// Uses the same fallback as adding a driver: the "addVehicle" div when visible, otherwise
        /// the "+ Add New Vehicle" link, and neither is clicked when both are missing.
        /// </summary>
        void ClickAddNewVehicleButton()
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Add New Vehicle", LogFileName);
            if (browser.DivByIdIsVisible("addVehicle"))
                browser.DivByIdClick("addVehicle", new[] { Automation.StringAction.Highlight, Automation.StringAction.NoRegEx });
            else if (browser.LinkByTextExists("+ Add New Vehicle"))
                browser.LinkByTextClick("+ Add New Vehicle", new[] { Automation.StringAction.Highlight, Automation.StringAction.NoRegEx });
        }

        /// <summary>
        /// Counts 1 to 8 become their digit and 9 becomes "9 or more". Every other count, including
        /// 0, negatives and 10 or more, falls back to "1", so 12 gives "1", not "9 or more".
        /// </summary>
        string GetNumberOfHouseholdMembers(int submitted)
        {
            switch(submitted)
            {
                case 1: return "1";
                case 2: return "2";
                case 3: return "3";
                case 4: return "4";
                case 5: return "5";
                case 6: return "6";
                case 7: return "7";
                case 8: return "8";
                case 9: return "9 or more";
            }
            return "1";
        }

        /// <summary>
        /// Owned homes and condos become "Own Home/Condo", apartments and rentals become "Rent",
        /// and anything unlisted, including null, becomes "Other".
        /// </summary>
        string GetPrimaryResidence(string submitted)
        {
            switch (submitted)
            {
                case "Home (owned)":
                case "Condo (owned)": return "Own Home/Condo";
                case "Apartment":
                case "Rental Home/Condo": return "Rent";
                case "Mobile Home": return "Own Mobile Home";
                case "Other": return "Other";
            }
            return "Other";
        }
        
        /// <summary>
        /// The switch has only a default case, so every input, including null, yields "None".
        /// </summary>
        string GetMultiPolicyDiscount(string submitted)
        {
            switch(submitted)
            {
                default: return "None";
            }
        }

        /// <summary>
        /// The submitted value is ignored; every call returns "Checking/Savings".
        /// </summary>
        string GetPaymentMethod(string submitted)
        {
            return "Checking/Savings";
        }

        /// <summary>
        /// Maps prior liability limits into ranges. For example "15/30" and "50 CSL" both become
        /// "&gt;10/20 but &lt;50/100", and "300 CSL" becomes "&gt; = 100/300 including 100CSL". "No
        /// Coverage", "None Needed" and any unlisted value give "PIP/PD Only".
        /// </summary>
        string GetPriorPolicyLimits(string submitted)
        {
            switch (submitted)
            {
                case "No Coverage":
                case "None Needed": return "PIP/PD Only";
                case "10/20": return "State Minimum 10/20";
                case "25/50":
                case "50 CSL":
                case "15/30": return ">10/20 but <50/100";
                case "50/100": return "> = 50/100 but < 100/300";
                case "100/300":
                case "250/500":
                case "100 CSL":
                case "300 CSL":
                case "500 CSL": return "> = 100/300 including 100CSL";
            }

            return "PIP/PD Only";
        }
        
        /// <summary>
        /// Any non-blank value containing "Rel", such as "500 + Rel", covers resident relatives;
        /// everything else, including null, gives named insured only.
        /// </summary>
        string GetPIPInsured(string submitted)
        {
            if (!String.IsNullOrWhiteSpace(submitted) && submitted.Contains("Rel")) return "Named Insured and Resident Relatives";

            return "Named Insured Only";
        }

        /// <summary>
        /// Drops the " + Rel" suffix by listing both forms of each amount, so "250 + Rel" becomes
        /// "250". Unlisted amounts and null give "0".
        /// </summary>
        string GetNewPIPDeductible(string submitted)
        {
            switch(submitted)
            {
                case "0": return "0";
                case "250":
                case "250 + Rel": return "250";
                case "500":
                case "500 + Rel": return "500";
                case "1000":
                case "1000 + Rel": return "1000";                 
            }
            return "0";
        }

        /// <summary>
        /// Moves each submitted amount onto a smaller set of comma-grouped values: "2500" becomes
        /// "2,000", and every amount from "5000" to "100000" becomes "5,000". "None" and unlisted
        /// values give "No Coverage".
        /// </summary>
        string GetMedicalPayments(string submitted)
        {
            switch(submitted)
            {
                case "None": return "No Coverage";
                case "500": return "500";
                case "1000": return "1,000";
                case "2000":
                case "2500": return "2,000";
                case "5000":
                case "10000":
                case "15000":
                case "25000":
                case "50000":
                case "100000": return "5,000";
            }
            return "No Coverage";
        }

        /// <summary>
        /// Returns a radio button id rather than a label. Continuous coverage and any lapse of up
        /// to 30 days give "autoInsuranceYes"; the longer lapse and any unlisted value give
        /// "autoInsuranceNo". These are the two ids that ClickMatRadioButtonById's fallback
        /// switches between.
        /// </summary>
        string GetContinuousInsurance(string submitted)
        {
            switch(submitted)
            {
                case "Continuous Insurance - 6+ months":
                case "Lapse within last 30 days - 7 days or less":
                case "Lapse within last 30 days - 8 to 14 days":
                case "Lapse within last 30 days - 15 to 30 days":
                    return "autoInsuranceYes";
                case "More than 30 days lapse in last 6 months":
                    return "autoInsuranceNo";
            }

            return "autoInsuranceNo";
        }

        /// <summary>
        /// Returns whether the mat-radio-button found by id is displayed. A missing element is
        /// logged and reported as false, as is any non-Chrome browser.
        /// </summary>
        bool IsMatRadioButtonVisibleById(string id)
        {
            if (browser is AutomateChrome chrome)
            {
                string xpath = XPathBuilder.Create(id, LogFileName, "mat-radio-button", "@id");
                try
                {
                    return chrome._driver.FindElement(By.XPath(xpath)).Displayed;
                }catch(Exception e)
                {
                    Logging.writeLog("Could not find the Mat Radio Button element: " + e.Message, LogFileName);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Clicks the mat-radio-button found by id. If the click fails with a message containing
        /// "intercept", it falls back to JavaScript that moves the "mat-radio-checked" class from
        /// the paired button to this one. The pairing is fixed: an id containing "Yes" is paired
        /// with "autoInsuranceNo", and any other id with "autoInsuranceYes". The fallback only
        /// edits the class lists and sends no click event. Other click failures are only logged.
        /// </summary>
        void ClickMatRadioButtonById(string id)
        {
            if (browser is AutomateChrome chrome)
            {
                string xpath = XPathBuilder.Create(id, LogFileName, "mat-radio-button", "@id");
                try
                {
                    IWebElement element = chrome._driver.FindElement(By.XPath(xpath));
                    chrome.HighlightElement(element);
                    element.Click();
                }
                catch(Exception e)
                {
                    string otherID = "";
                    Logging.writeLog("Error clicking Mat Radio Button element: " + e.Message, LogFileName);
                    if (e.Message.ToString().Contains("intercept"))
                    {
                        try
                        {
                            if (id.Contains("Yes"))
                                otherID = "autoInsuranceNo";
                            else
                                otherID = "autoInsuranceYes";

                            //Remove the class from the other ID
                            string removeScript = "document.getElementById('" + otherID + "').classList.remove(\"mat-radio-checked\");";
                            chrome.RunScript(removeScript);

                            //Add the class to the ID
                            string addScript = "document.getElementById('" + id + "').classList.add(\"mat-radio-checked\");";
                            chrome.RunScript(addScript);
                        }
                        catch(Exception e2)
                        {
                            Logging.writeLog("Tried Secondary Method of using Javascript to Remove and Add Class to the elemenClick Element By Id has failed: " + e2.Message, LogFileName);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// "Excluded" and "Exclude Driver Only" give the excluded wage-loss option; every other
        /// value, including null, gives the included one.
        /// </summary>
        string GetNewPIP(string submitted)
        {
            switch(submitted)
            {
                case "Included": return "Basic Wage Loss Included";
                case "Exclude Driver Only":
                case "Excluded": return "Basic Wage Loss Excluded";
            }
            return "Basic Wage Loss Included";
        }

        /// <summary>
        /// Maps bodily injury limits onto split limits the form offers. Combined limits map to
        /// split pairs ("50 CSL" to "50/100", "100 CSL" and "300 CSL" to "100/300", "500 CSL" to
        /// "250/500"), and "15/30" drops to "10/20". Unlisted values give "No Coverage".
        /// </summary>
        string GetNewBodilyInjury(string submitted)
        {
            switch(submitted)
            {
                case "No Coverage": return "No Coverage";
                case "50/100": return "50/100";
                case "100/300": return "100/300";
                case "250/500": return "250/500";
                case "15/30":
                case "10/20": return "10/20";
                case "25/50": return "25/50";
                case "50 CSL": return "50/100";
                case "100 CSL": return "100/300";
                case "300 CSL": return "100/300";
                case "500 CSL": return "250/500";
                case "500/500": return "250/500";
            }
            return "No Coverage";
        }

        /// <summary>
        /// The result depends on the bodilyInjury field, so bodilyInjury must hold the mapped
        /// bodily injury value before this is called. For example, "50000" gives "100" when
        /// bodilyInjury is "250/500", "25" when it is "10/20", and "50" when it is "100/300".
        /// "10000" with "100/300" gives "25". Unlisted amounts give "10".
        /// </summary>
        string GetNewPropertyDamage(string submitted)
        {
            switch(submitted)
            {
                case "State Minimum":
                case "10000": return (new string[] { "None", "10/20", "25/50" }.Contains(bodilyInjury)) ? "10" : "25";                      
                case "15000":
                case "25000": return bodilyInjury == "250/500" ? "100" : "25";
                case "50000": return (bodilyInjury == "250/500") ? "100" : (new string[] { "None", "10/20" }.Contains(bodilyInjury)) ? "25" : "50";                        
                case "100000":
                case "250000":
                case "500000": return (new string[] { "10/20", "25/50" }.Contains(bodilyInjury)) ? "50" : "100";
            }
            return "10";
        }

        /// <summary>
        /// rideShare takes precedence over the submitted use. "Farming" maps to "Artisan", and
        /// commuting and any unlisted use map to "Pleasure/Commute".
        /// </summary>
        string GetAutoUseType(string submitted, bool rideShare = false)
        {
            if (rideShare) return "Ridesharing";

            switch (submitted)
            {
                case "Business": return "Business";
                case "Farming": return "Artisan";
                case "To Work": 
                case "To School": return "Pleasure/Commute";
            }

            return "Pleasure/Commute";
        }

        /// <summary>
        /// Rated and excluded answers, in either short or long form, map to the matching action;
        /// every other value becomes "Do Not Add".
        /// </summary>
        string GetPossibleDriverOption(string submitted)
        {
            switch(submitted)
            {
                case "Rated":
                case "Add as Rated Driver": return "Add as Rated Driver";
                case "Excluded":
                case "Add as Excluded Driver": return "Add as Excluded Driver";
            }

            return "Do Not Add";
        }

        /// <summary>
        /// Writes the action combobox for row index only when GetComboBoxValue finds it; the
        /// driver's rated status is translated by GetPossibleDriverOption first.
        /// </summary>
        void SetPossibleDriverOption(int index, string ratedDriverStatus)
        {
            string action = GetComboBoxValue(string.Format("action{0}", index));
            if (action != null)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Possible Driver", LogFileName);
                string rated = GetPossibleDriverOption(ratedDriverStatus);
                SetComboBoxValueById(String.Format("action{0}", index), rated, 1, 2);
            }
        }

        /// <summary>
        /// The five known explanations pass through unchanged, and any other value, including null,
        /// becomes "Unknown Person - Not in Household".
        /// </summary>
        string GetPossibleDriverExplanationOption(string submitted)
        {
            switch(submitted)
            {
                case "Driver Already Listed": return "Driver Already Listed";
                case "Moved Out of Household": return "Moved Out of Household";
                case "Unknown Person - Not in Household": return "Unknown Person - Not in Household";
                case "Known Person - Never lived in Household": return "Known Person - Never lived in Household";
                case "Deceased": return "Deceased";
            }

            return "Unknown Person - Not in Household";
        }

        /// <summary>
        /// Like SetPossibleDriverOption, this writes only when the explanation combobox for index
        /// exists, after mapping the explanation to one of the known options.
        /// </summary>
        void SetPossibleDriverExplanationOption(int index, string explanation)
        {
            string explanationProvided = GetComboBoxValue(string.Format("explanation{0}", index));
            if (explanationProvided != null)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Possible Driver Explanation", LogFileName);
                string result = GetPossibleDriverExplanationOption(explanation);
                SetComboBoxValueById(String.Format("explanation{0}", index), result, 1, 2);
            }
        }

        /// <summary>
        /// Selects listedDriver as the listed driver for row index, and only when that combobox is
        /// on the page.
        /// </summary>
        void SetListedDriver(int index, string listedDriver)
        {
            string driver = GetComboBoxValue(string.Format("listedDriver{0}", index));
            if (driver != null)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Listed Driver", LogFileName);
                SetComboBoxValueById(String.Format("listedDriver{0}", index), listedDriver, 1, 2);
            }
        }

        /// <summary>
        /// Targets the same listedDriver combobox as SetListedDriver and differs only in the status
        /// text shown while it writes.
        /// </summary>
        void SetPossibleListedDriver(int index, string fullDriverName)
        {
            string driver = GetComboBoxValue(string.Format("listedDriver{0}", index));
            if (driver != null)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Possible Driver", LogFileName);
                SetComboBoxValueById(String.Format("listedDriver{0}", index), fullDriverName, 1, 2);
            }
        }

        /// <summary>
        /// Fills the possible-driver rows for one explanation. When "action1" is displayed, it
        /// counts the action comboboxes and enters the loop. A matching explanation writes one row
        /// and breaks on the first pass, so only row 0 is written by the rated branch, while the
        /// "Do Not Add" branch writes row driverIndex; an explanation that matches neither branch
        /// writes nothing. That case returns false. Otherwise the row at driverIndex is filled
        /// directly and the method returns true. The rated branch reads driversList[driverIndex],
        /// so driverIndex must be a valid list index.
        /// </summary>
        bool SetPossibleListedDriverFields(string explanation, string fullDriverName, int driverIndex)
        {
            if (IsComboBoxDisplayed("action1"))
            {
                int totalDBoxes = GetNumberOfActionBoxes("action");
                if(totalDBoxes > 0)
                {
                    for (int pdi = 0; pdi < totalDBoxes; pdi++)
                    {
                        if (explanation == "Driver Already Listed" || explanation == "Add as Rated Driver")
                        {
                            SetPossibleDriverOption(pdi, driversList[driverIndex].RatedDriver);
                            SetPossibleDriverExplanationOption(pdi, explanation);
                            SetPossibleListedDriver(pdi, fullDriverName);
                            break;
                        }
                        else if (explanation == "Unknown Person - Not in Household" || explanation == "Do Not Add")
                        {
                            SetPossibleDriverOption(driverIndex, "Do Not Add");
                            SetPossibleDriverExplanationOption(driverIndex, explanation);
                            break;
                        }
                    }
                }
                return false;
            }
            else
            {
                if (explanation == "Driver Already Listed" || explanation == "Add as Rated Driver")
                {
                    SetPossibleDriverOption(driverIndex, driversList[driverIndex].RatedDriver);
                    SetPossibleDriverExplanationOption(driverIndex, explanation);
                    SetPossibleListedDriver(driverIndex, fullDriverName);
                }
                else if (explanation == "Unknown Person - Not in Household" || explanation == "Do Not Add")
                {
                    SetPossibleDriverOption(driverIndex, "Do Not Add");
                    SetPossibleDriverExplanationOption(driverIndex, explanation);
                }
                return true;
            }
        }

        /// <summary>
        /// Deductibles up to "250", including "0", become "250", and "2500" drops to "1000". "No
        /// Coverage" and unlisted values give "No Coverage".
        /// </summary>
        string GetAutoComprehensiveCoverage(string submitted)
        {
            switch(submitted)
            {
                case "No Coverage": return "No Coverage";
                case "0":
                case "50":
                case "100":
                case "200":
                case "250": return "250";
                case "500": return "500";
                case "1000":
                case "2500": return "1000";
            }

            return "No Coverage";
        }

        /// <summary>
        /// Same as comprehensive up to "1000", but this one keeps a "2500" option: both "2500" and
        /// "5000" map to it.
        /// </summary>
        string GetAutoCollisionCoverage(string submitted)
        {
            switch (submitted)
            {
                case "No Coverage": return "No Coverage";
                case "0":
                case "50":
                case "100":
                case "200":
                case "250": return "250";
                case "500": return "500";
                case "1000": return "1000";
                case "2500":
                case "5000": return "2500";
            }
            return "No Coverage";
        }

        /// <summary>
        /// Rental coverage pairs are reduced to their daily amount, with "20/600" rounded up to
        /// "30". Unlisted values, including null, give "No Coverage".
        /// </summary>
        string GetAutoRentalCoverage(string submitted)
        {
            switch(submitted)
            {
                case "20/600":
                case "30/900": return "30";
                case "40/1200": return "40";
                case "50/1500": return "50";                
            }

            return "No Coverage";
        }

        /// <summary>
        /// Towing is selected when there is a Yes Towing request
        /// </summary>
        string GetAutoTowing(string submitted, int index)
        {
            // Returns a radio button id with the row index appended. A blank value or one
            // containing "No Coverage" gives "RANo{index}", and anything else gives
            // "RAYes{index}"; for example "Roadside" with index 2 gives "RAYes2".
            if (string.IsNullOrWhiteSpace(submitted) || submitted.Contains("No Coverage")) return string.Format("RANo{0}", index);
            else return string.Format("RAYes{0}", index);
            
        }

        string GetAutoOwnershipStatus(string submitted, int index)
        {
            // Also returns a radio id. A blank value or one containing "Owned" gives
            // "ALLNo{index}", and any other value gives "ALLYes{index}"; for example "Leased" with
            // index 0 gives "ALLYes0".
            if (string.IsNullOrWhiteSpace(submitted) || submitted.Contains("Owned")) return string.Format("ALLNo{0}", index);
            else return string.Format("ALLYes{0}", index);            
        }

        /// <summary>
        /// Groups the submitted device types into four options. Etching and alarm-only count as
        /// "Passive", active systems as "Both", and unlisted values as "None".
        /// </summary>
        string GetAutoAntiTheftType(string submitted)
        {
            switch(submitted)
            {
                case "None": return "None";
                case "Active":
                case "Both Active and Passive": return "Both";
                case "Passive":
                case "Vin# Etching":
                case "Alarm Only": return "Passive";
                case "Vehicle Recovery System": return "Recovery";
            }


            return "None";
        }

        /// <summary>
        /// The garage zip comes from client.Zip, or from ho.Zip only for "Same As The Property
        /// Address". Every other value uses the client's zip, which is trimmed and so must not be
        /// null.
        /// </summary>
        string GetAutoGarageZip(string submitted)
        {
            switch(submitted)
            {
                case "Same As The Mailing Address": return client.Zip.Trim();
                case "Same As The Property Address": return ho.Zip.Trim();
            }

            return client.Zip.Trim();
        }

        /// <summary>
        /// Returns the visible text of the element found by id through XPathBuilder, with any tag
        /// accepted. It returns null when no element is found or the browser is not Chrome. Callers
        /// treat null as "control not on the page" and skip that field, while an existing element
        /// with no text returns "", not null.
        /// </summary>
        string GetComboBoxValue(string id)
        {
            
            if (browser is AutomateChrome chrome)
            {
                IWebElement element = null;
                string xpath = XPathBuilder.Create(id, LogFileName, "*", "@id");
                try
                {
                    element = chrome._driver.FindElement(By.XPath(xpath));
                }
                catch { }
                if (element != null)
                {
                    return element.Text;
                }
            }
            

            return null;
        }
    }
}
