/*
 * Fills several pages of a carrier's quoting site through the shared browser wrapper: the credit
 * and claims section, the violations and accidents questions, a prior-address form and the product
 * selection page. Page methods return "Closed Unexpectedly" as soon as a helper reports "NoPage"
 * and "" otherwise; the address method returns false instead. Their values come from fields shared
 * across the partial class, such as the claims list, prior address parts, state, effective date,
 * handsFree and the violation and accident answers. Visited flags make the product pages fill
 * their fields only on the first visit, and ClickRadioButton backs the radio choices made by the
 * credit and address steps.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Opens the credit section, fills the credit select and any claims, answers the violation
        /// and accident radios, then clicks whichever back link the page offers. The entry control
        /// is clicked first because the fields after it are addressed only once the section is
        /// reached. Returns "Closed Unexpectedly" on any "NoPage" result and "" when every step
        /// runs, including when no back link is found.
        /// </summary>
        private string SetAdvisorProCredit()
        {
            // Only the first of these three entry controls that exists is clicked; if none exists
            // the method goes straight on to the credit tile.
            if (browser.ButtonByIdExists("addoreditmanualentry"))
            {
                var result = browser.ButtonByIdClick("addoreditmanualentry");

                if (result == "NoPage") return "Closed Unexpectedly";
            }
            else if (browser.SpanByTextExists("Add / Edit Manually"))
            {
                var result = browser.SpanByTextClick("Add / Edit Manually");
                if (result == "NoPage") return "Closed Unexpectedly";
            }
            else if (browser.LinkByIdExists("goto_consumer_reports"))
            {
                var result = browser.LinkByIdClick("goto_consumer_reports");
                if (result == "NoPage") return "Closed Unexpectedly";
            }

            // The credit select list is looked for first, and the tile header button, found by its
            // data-uid, is clicked only when the list is missing. Any exception from the lookup or
            // click is swallowed, so a missing header doesn't stop the method; the select step
            // below then reports its own result.
            if (browser is AutomateChrome)
            {
                var chromeDriver = browser as AutomateChrome;
                try
                {
                    if (!browser.SelectListByIdExists("QuoteOrPolicy.Policy.CreditScoreInfo[0].IFSGroupCd.SrcCd"))
                    {
                        var creditExpanderClick = chromeDriver.FindElementByXPath("//button[@data-uid=\"CREDIT_TILE_header_content\"]");
                        chromeDriver.ClickElement(creditExpanderClick);
                    }
                }
                catch { }
            }
            else if (browser is AutomateEdge)
            {
                // Same expansion as the Chrome branch, through the Edge wrapper's
                // FindElementByXPath and ClickElement. A browser of neither type skips the
                // expansion entirely.
                var edgeDriver = browser as AutomateEdge;
                try
                {
                    if (!browser.SelectListByIdExists("QuoteOrPolicy.Policy.CreditScoreInfo[0].IFSGroupCd.SrcCd"))
                    {
                        var creditExpanderClick = edgeDriver.FindElementByXPath("//button[@data-uid=\"CREDIT_TILE_header_content\"]");
                        edgeDriver.ClickElement(creditExpanderClick);
                    }
                }
                catch { }
            }

            // The option value "3" is chosen whether or not the expansion above worked, and a
            // "NoPage" result ends the method here.
            if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.CreditScoreInfo[0].IFSGroupCd.SrcCd", "3") == "NoPage") return "Closed Unexpectedly";

            // numberOfClaims is compared as a string, so only the exact text "0" skips the loop;
            // any other value, including empty, iterates clList, and an empty clList adds nothing.
            if (numberOfClaims != "0")
            {
                // Each claim repeats one sequence: open a claim row with "Add Claim/Loss", fill
                // the fields under the Loss[0] ids, then click the reports button. Every claim
                // addresses index 0, so each pass writes into whichever row the page exposes under
                // those ids.
                foreach (var claim in clList)
                {
                    var result = browser.ElementByTextClick("Add Claim/Loss");
                    if (result == "NoPage") return "Closed Unexpectedly";

                    CF.WaitUsingTicks(3);

                    // ClaimDetail feeds both the loss-cause select here and the description box
                    // below.
                    result = browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.Loss[0].InsurerLossCauseCd.SrcCd", claim.ClaimDetail, new[] { "Highlight", "NoRegEx" });
                    if (result == "NoPage") return "Closed Unexpectedly";

                    result = browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.Loss[0].LossDt", claim.Date, new[] { "Highlight", "NoRegEx" });
                    if (result == "NoPage") return "Closed Unexpectedly";

                    result = browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.Loss[0].LossDesc", claim.ClaimDetail, new[] { "Highlight", "NoRegEx" });
                    if (result == "NoPage") return "Closed Unexpectedly";

                    // This select is set to "No" for every claim, whatever the claim data holds.
                    result = browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.Loss[0].AllstateLossInd", "No", new[] { "Highlight", "NoRegEx" });
                    if (result == "NoPage") return "Closed Unexpectedly";

                    result = browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.Loss[0].LossAmt.Amt", claim.Amount, new[] { "Highlight", "NoRegEx" });
                    if (result == "NoPage") return "Closed Unexpectedly";

                    var priorResidence = claim.PriorResidence;
                    // PriorResidence true selects "Previous Risk Address"; false selects "Current
                    // Risk Address".
                    result = browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.Loss[0].LossLocationCd.SrcCd", claim.PriorResidence ? "Previous Risk Address" : "Current Risk Address", new[] { "Highlight", "NoRegEx" });
                    if (result == "NoPage") return "Closed Unexpectedly";

                    // This click ends each claim's pass, and a "NoPage" result stops the remaining
                    // claims from being entered.
                    result = browser.ButtonByIdClick("rp-home-reports-btn", new[] { "Highlight", "NoRegEx" });
                    if (result == "NoPage") return "Closed Unexpectedly";
                }
            }

            // The violations radio is handled only when an element with its id is on the page. A
            // blank anyViolations is filled by prompting the user, or by a default in hands-free
            // mode; a value already held is applied directly.
            if (browser is AutomateChrome)
            {
                var chromeDriver = browser as AutomateChrome;
                if (chromeDriver._driver.FindElements(By.Id("QuoteOrPolicy.Occupant[0].OccupantInfo.ViolationInd")).Count > 0)
                {
                    //we need to ask for any violations
                    if (string.IsNullOrWhiteSpace(anyViolations))
                    {
                        if (!handsFree)
                        {
                            // SetCoordinates runs before CB is set to a new FormFixComboBox built
                            // at xCoordinate and yCoordinate. The form is kept on top with "No"
                            // preselected, and ShowDialog blocks until the user closes it.
                            infoBox.Update(browser.SafehWnd(), "Please select Any Violations in last 3 years?", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "select Any Violations in last 3 years?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.lblEntry.Text = "Any Violations in last 3 years?";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();

                            // Only the exact text "No" maps to "false"; any other text, such as
                            // "Yes" or an empty combo, maps to "true". ClickRadioButton later
                            // compares these strings against the radio value attributes.
                            anyViolations = CB.cboComboBox.Text;
                            if (anyViolations == "No")
                                anyViolations = "false";
                            else
                            {
                                anyViolations = "true";
                            }

                            // When the always-use box is ticked, the raw combo text, not the
                            // mapped "true"/"false", is saved as a carrier default under the name
                            // shown. The Id of an existing default with that name in
                            // this.CarrierDefaults is reused, or 0 when there is none; the local
                            // list shadows the member, hence the this. prefix.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var CarrierDefaults = new List<CarrierDefault>();
                                CarrierDefaults.Add(new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "AllstateAnyViolations", DefaultValue = CB.cboComboBox.Text, Id = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateAnyViolations")?.Id ?? 0 });
                                QRFrontDoorClient.SaveCarrierDefaults(CarrierDefaults);
                            }
                        }
                        else
                        {
                            // In hands-free mode no prompt appears: the answer becomes "false" and
                            // a note is appended to pqMessages.
                            anyViolations = "false";
                            pqMessages += "Violations were set to a Count of 0\r\n";
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Any Violations", LogFileName, false);
                    if (chromeDriver._driver.FindElements(By.Id("QuoteOrPolicy.Occupant[0].OccupantInfo.ViolationInd")).Count > 0)
                    {
                        var yesRadio = chromeDriver._driver.FindElements(By.Id("QuoteOrPolicy.Occupant[0].OccupantInfo.ViolationInd"));
                        ClickRadioButton("id", "QuoteOrPolicy.Occupant[0].OccupantInfo.ViolationInd", anyViolations);
                    }
                }
            }
            else if (browser is AutomateEdge)
            {
                // Edge branch of the same violations flow, with identical prompt, mapping, saved
                // default and radio click.
                var edgeDriver = browser as AutomateEdge;
                if (edgeDriver._driver.FindElements(By.Id("QuoteOrPolicy.Occupant[0].OccupantInfo.ViolationInd")).Count > 0)
                {
                    //we need to ask for any violations
                    if (string.IsNullOrWhiteSpace(anyViolations))
                    {
                        if (!handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Please select Any Violations in last 3 years?", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "select Any Violations in last 3 years?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.lblEntry.Text = "Any Violations in last 3 years?";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();

                            anyViolations = CB.cboComboBox.Text;
                            if (anyViolations == "No")
                                anyViolations = "false";
                            else
                            {
                                anyViolations = "true";
                            }

                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var CarrierDefaults = new List<CarrierDefault>();
                                CarrierDefaults.Add(new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "AllstateAnyViolations", DefaultValue = CB.cboComboBox.Text, Id = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateAnyViolations")?.Id ?? 0 });
                                QRFrontDoorClient.SaveCarrierDefaults(CarrierDefaults);
                            }
                        }
                        else
                        {
                            anyViolations = "false";
                            pqMessages += "Violations were set to a Count of 0\r\n";
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Any Violations", LogFileName, false);
                    if (edgeDriver._driver.FindElements(By.Id("QuoteOrPolicy.Occupant[0].OccupantInfo.ViolationInd")).Count > 0)
                    {
                        ClickRadioButton("id", "QuoteOrPolicy.Occupant[0].OccupantInfo.ViolationInd", anyViolations);
                    }
                }
            }

            // Accidents are handled differently from violations: the page is touched only when
            // anyAccidents is blank and the accident radio exists. An answer already held leaves
            // the radio as the page has it.
            if (browser is AutomateChrome)
            {
                var chromeDriver = browser as AutomateChrome;
                //we need to ask for any accidents
                if (string.IsNullOrWhiteSpace(anyAccidents))
                {
                    if (chromeDriver._driver.FindElements(By.Id("QuoteOrPolicy.Occupant[0].OccupantInfo.AccidentViolationInd")).Count > 0)
                    {
                        if (!handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Please select Any Accidents in last 5 years?", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "select Any Accidents in last 5 years?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.lblEntry.Text = "Any Accidents in last 5 years?";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();

                            // The combo text is mapped to the radio's "true"/"false" values as done
                            // for violations: only "No" becomes "false", and any other choice
                            // becomes "true".
                            anyAccidents = CB.cboComboBox.Text == "No" ? "false" : "true";
                            // Saves the raw combo text under the accidents default name, reusing
                            // the Id of an existing default with that name or 0.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var CarrierDefaults = new List<CarrierDefault>();
                                CarrierDefaults.Add(new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "AllstateAnyAccidents", DefaultValue = CB.cboComboBox.Text, Id = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateAnyAccidents")?.Id ?? 0 });
                                QRFrontDoorClient.SaveCarrierDefaults(CarrierDefaults);
                            }
                        }
                        else
                        {
                            // Hands-free runs take "false" without asking and record the choice in
                            // pqMessages.
                            anyAccidents = "false";
                            pqMessages += "Accidents were set to a Count of 0\r\n";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Any Accidents", LogFileName, false);
                        // The radio is clicked with the mapped "true"/"false" value, and
                        // ClickRadioButton's bool result is not checked here.
                        ClickRadioButton("id", "QuoteOrPolicy.Occupant[0].OccupantInfo.AccidentViolationInd", anyAccidents);
                    }
                }
            }
            else if (browser is AutomateEdge)
            {
                // Edge branch of the same accidents flow; a browser of neither type leaves both
                // radios untouched.
                var edgeDriver = browser as AutomateEdge;
                //we need to ask for any accidents
                if (string.IsNullOrWhiteSpace(anyAccidents))
                {
                    if (edgeDriver._driver.FindElements(By.Id("QuoteOrPolicy.Occupant[0].OccupantInfo.AccidentViolationInd")).Count > 0)
                    {
                        if (!handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Please select Any Accidents in last 5 years?", LogFileName, true);
                            SetCoordinates();
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "select Any Accidents in last 5 years?";
                            CB.cboComboBox.DataSource = yesNoList;
                            CB.lblEntry.Text = "Any Accidents in last 5 years?";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();

                            anyAccidents = CB.cboComboBox.Text == "No" ? "false" : "true";
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var CarrierDefaults = new List<CarrierDefault>();
                                CarrierDefaults.Add(new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "AllstateAnyAccidents", DefaultValue = CB.cboComboBox.Text, Id = this.CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AllstateAnyAccidents")?.Id ?? 0 });
                                QRFrontDoorClient.SaveCarrierDefaults(CarrierDefaults);
                            }
                        }
                        else
                        {
                            anyAccidents = "false";
                            pqMessages += "Accidents were set to a Count of 0\r\n";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Any Accidents", LogFileName, false);
                        ClickRadioButton("id", "QuoteOrPolicy.Occupant[0].OccupantInfo.AccidentViolationInd", anyAccidents);
                    }
                }
            }

            // Only the first back link or element found is clicked, tried in this order; "Back to
            // Landlords" is matched with UseRegEx, while the others use plain ids or text. If none
            // exists, nothing is clicked and the method still returns "".
            if (browser.LinkByIdExists("back_To_Home"))
            {
                var result = browser.LinkByIdClick("back_To_Home", new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return "Closed Unexpectedly";
            }
            else if (browser.LinkByIdExists("backToHome"))
            {
                var result = browser.LinkByIdClick("backToHome", new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return "Closed Unexpectedly";
            }
            else if (browser.LinkByIdExists("back_To_Condo"))
            {
                var result = browser.LinkByIdClick("back_To_Condo", new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return "Closed Unexpectedly";
            }
            else if (browser.ElementByTextExists("Back to Renters"))
            {
                var result = browser.ElementByTextClick("Back to Renters", new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return "Closed Unexpectedly";
            }
            else if (browser.ElementByTextExists("Back to Landlords", new[] { "UseRegEx" }))
            {
                var result = browser.ElementByTextClick("Back to Landlords", new[] { "Highlight", "UseRegEx" });
                if (result == "NoPage")
                    return "Closed Unexpectedly";
            }

            return "";
        }


        /// <summary>
        /// Marked obsolete, so the compiler warns at each call. Finds every element matching the id
        /// or name and selects the first whose value attribute equals radioValue, returning true;
        /// it returns false when nothing matches or an exception occurs. Example: radios valued
        /// "true" and "false" with radioValue "false" select the second one. An attribute other
        /// than "name" or "id", or a browser of neither wrapper type, leaves the list null, so
        /// reading Count throws and the catch logs and returns false.
        /// </summary>
        [Obsolete("Replace this with a browser element method")]
        private bool ClickRadioButton(string attribute, string identifier, string radioValue)
        {
            try
            {
                IList<IWebElement> radioElements = null;
                var chromeDriver = browser as AutomateChrome;

                if (chromeDriver != null)
                {
                    if (attribute == "name")
                    {
                        radioElements = chromeDriver._driver.FindElements(By.Name(identifier));
                    }
                    else if (attribute == "id")
                    {
                        radioElements = chromeDriver._driver.FindElements(By.Id(identifier));
                    }
                }
                else
                {
                    var edgeDriver = browser as AutomateEdge;
                    if (edgeDriver != null)
                    {
                        if (attribute == "name")
                        {
                            radioElements = edgeDriver._driver.FindElements(By.Name(identifier));
                        }
                        else if (attribute == "id")
                        {
                            radioElements = edgeDriver._driver.FindElements(By.Id(identifier));
                        }
                    }
                }

                // The first block tests visible, enabled elements and the second tests any
                // element, so a matching radio is selected even when hidden; the first match in
                // document order wins.
                for (var i = 0; i < radioElements.Count; i++)
                {
                    if (radioElements[i].Displayed == true && radioElements[i].Enabled == true)
                    {
                        if (radioElements[i].GetAttribute("value") == radioValue)
                        {
                            if (attribute == "id")
                            {
                                // For id lookups, a script sets the checked attribute on the
                                // element getElementById returns, which is the first in the page
                                // with that id.
                                var jsTrue = "document.getElementById('" + identifier + "').setAttribute('checked', '');";
                                browser.RunScript(jsTrue);
                            }
                            //Selects the radio button if it is not already selecetd
                            if (String.IsNullOrEmpty(radioElements[i].GetAttribute("checked")))
                            {
                                radioElements[i].Click();
                            }
                            return true;
                        }
                    }
                    if (radioElements[i].GetAttribute("value") == radioValue)
                    {
                        if (attribute == "id")
                        {
                            var jsTrue = "document.getElementById('" + identifier + "').setAttribute('checked', '');";
                            browser.RunScript(jsTrue);
                        }
                        //Selects the radio button if it is not already selecetd
                        if (String.IsNullOrEmpty(radioElements[i].GetAttribute("checked")))
                        {
                            radioElements[i].Click();
                        }
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from the lookup, an attribute read, the script or the click ends
                // the search here, with its message written to the log file.
                Logging.writeLog("Error while trying to click a radio button: " + e.Message, LogFileName);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Adds a prior address: opens the add form, fills street, optional second line, city,
        /// state and zip from the previous* fields, and clicks Add. It then handles the
        /// suggested-address modal, the 25-character error and the duplicate warning. Returns false
        /// on "NoPage", on the hands-free length error or on a duplicate; otherwise true, including
        /// after the user clears the length error or NextSite or CancelQuoting ends the wait.
        /// </summary>
        private bool AdvisorProAddPriorAddress()
        {
            try
            {
                // Looks for an element whose text is exactly "Add Address", falling back to "Add
                // address", and clicks the last match. Any failure here is swallowed, and the
                // field entry below still runs.
                if (browser is AutomateChrome)
                {
                    var driver = browser as AutomateChrome;
                    var ll = driver.FindElementsByXPath("//*[text()=\"Add Address\"]");
                    if (ll.Count == 0)
                        ll = driver.FindElementsByXPath("//*[text()=\"Add address\"]");

                    if (ll.Count > 0)
                        driver.ClickElement(ll.Last());
                }
                else if (browser is AutomateEdge)
                {
                    var driver = browser as AutomateEdge;
                    var ll = driver.FindElementsByXPath("//*[text()=\"Add Address\"]");
                    if (ll.Count == 0)
                        ll = driver.FindElementsByXPath("//*[text()=\"Add address\"]");

                    // The Edge branch clicks the element directly rather than through a wrapper
                    // click method.
                    if (ll.Count > 0)
                        ll.Last().Click();
                }
            }
            catch { }

            this.WaitForSpinner();

            infoBox.Update(browser.SafehWnd(), "Setting Prior Address", LogFileName, false);
            var result = browser.TextBoxByIdSetValue("CommonComponent.Address[0].Addr1", previousAddress, new[] { "Highlight", "NoRegEx" });
            if (result == "NoPage") return false;

            // The second address line is entered only when previousAddress2 has text and the Show
            // Additional Details button is present to reveal its field; otherwise it is skipped
            // without notice.
            if (!string.IsNullOrWhiteSpace(previousAddress2) && browser.ButtonByTextExists("Show Additional Details"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Show Additional Details", LogFileName, false);
                result = browser.ButtonByTextClick("Show Additional Details", new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return false;

                infoBox.Update(browser.SafehWnd(), "Setting Prior Address 2", LogFileName, false);
                result = browser.TextBoxByIdSetValue("CommonComponent.Address[0].AdditionalAddressFields.Apartment", previousAddress2, new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return false;
            }
            infoBox.Update(browser.SafehWnd(), "Setting Prior City", LogFileName, false);
            result = browser.TextBoxByIdSetValue("CommonComponent.Address[0].City", previousCity, new[] { "Highlight", "NoRegEx" });
            if (result == "NoPage") return false;

            infoBox.Update(browser.SafehWnd(), "Setting Prior State", LogFileName, false);
            result = browser.SelectListByIdSetBySelection("CommonComponent.Address[0].StateProvCd.SrcCd", previousState, new[] { "Highlight", "NoRegEx" });
            if (result == "NoPage") return false;

            infoBox.Update(browser.SafehWnd(), "Setting Prior Zip", LogFileName, false);
            result = browser.TextBoxByIdSetValue("CommonComponent.Address[0].PostalCode", previousZip, new[] { "Highlight", "NoRegEx" });
            if (result == "NoPage") return false;

            infoBox.Update(browser.SafehWnd(), "Clicking Add", LogFileName, false);
            result = browser.ButtonByTextClick("Add", new[] { "Highlight", "NoRegEx" });
            if (result == "NoPage")
                return false;

            // The checks below for the modal, the length error and the duplicate warning run only
            // after WaitForComplete and CF.WaitUsingTicks return.
            browser.WaitForComplete(1);
            CF.WaitUsingTicks(3);

            // When the suggested-address modal appears, the "corrected" option is chosen by name
            // and confirmed; ClickRadioButton's result is not checked.
            if (browser.RadioButtonByNameExists("addressChangeSnaDetailOption"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Suggested Address", LogFileName, false);
                ClickRadioButton("name", "addressChangeSnaDetailOption", "corrected");

                infoBox.Update(browser.SafehWnd(), "Clicked Confirm Selection", LogFileName, false);
                result = browser.ButtonByIdClick("addressChangeSNAModalConfirmChanges", new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return false;
                browser.WaitForComplete(1);
                CF.WaitUsingTicks(3);
            }

            // An address longer than the site accepts records a zero quote with that reason.
            // Hands-free runs log out, confirm, force-close the browser and return false.
            // Otherwise the user is told, and the loop repeats until the error text disappears or
            // NextSite or CancelQuoting is raised, after which the method continues.
            if (browser.DivByTextExists("Please edit Address to be 25 characters or less", new[] { "NoRegEx" }))
            {
                CreateZeroQuote("Carrier does not accept an address with more than 25 characters");
                if (handsFree)
                {
                    browser.LinkByTextClick("Logout");
                    browser.ButtonByTextClick("OK");
                    browser.ForceClose();
                    return false;
                }

                infoBox.Update(browser.SafehWnd(), "Carrier does not accept an address with more than 25 characters, resolve errors or close page to continue quoting.", LogFileName, true);
                while (browser.DivByTextExists("Please edit Address to be 25 characters or less", new[] { "NoRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(.1);
                }
            }

            // A duplicate-address warning cancels the form and returns false.
            if (browser.ListItemByTextExists("This mailing address already exists in the household"))
            {
                browser.ButtonByIdClick("cancelButtonAddressComponent_0", new[] { "Highlight", "NoRegEx" });
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills the product selection fields once per quote, guarded by the dashboard-visited
        /// flag, then clicks Continue in hands-free mode or asks the user to. Blocks until the
        /// product select list leaves the page or NextSite or CancelQuoting is set, running
        /// CheckForError on each pass. Returns "Closed Unexpectedly" only on "NoPage" during the
        /// first-visit fill, otherwise "", even when the wait ended by cancellation.
        /// </summary>
        private string AdvisorProDashboard()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName, false);
            if (!advisorProDashboardVisited)
            {
                // The flag is set before the fields are filled, so a "NoPage" partway through
                // still marks the page visited, and a later call skips straight to Continue.
                advisorProDashboardVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicking Add Additional Line", LogFileName, false);
                var result = browser.SpanByIdClick("addProductSpan", new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return "Closed Unexpectedly";

                CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                result = browser.SelectListByIdSetBySelection("SelectProduct.RatingState", ho.State, new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName, false);
                // GetProduct(ho.FormType, true) supplies the option chosen in the product list.
                result = browser.SelectListByIdSetBySelection("SelectProduct.Product", GetProduct(ho.FormType, true), new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                result = browser.TextBoxByIdSetValue("SelectProduct.EffectiveDate", policyEffectiveDate, new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName, false);
                // The Continue click's result is ignored; the loop below is what detects the page
                // change.
                browser.ButtonByIdClick("selectProductContinue");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
            }

            // The page counts as left once the product select disappears, so a page that keeps it
            // showing holds this loop until a global flag is set.
            while (browser.SelectListByIdExists("SelectProduct.Product") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Same fill-then-continue flow as the dashboard, reached without the add-product click and
        /// guarded by its own visited flag. The first visit also clears the home-visited flag. Its
        /// wait loop runs without CheckForError and is followed by CF.WaitUsingTicks(2) before
        /// returning "".
        /// </summary>
        private string AdvisorProProductPage()
        {
            infoBox.Update(browser.SafehWnd(), "Product Page", LogFileName, false);
            if (!AdvisorProProductPageVisited)
            {
                AdvisorProProductPageVisited = true;

                // Clearing this flag on the first visit means advisorProHomeVisited reads false
                // again once the product page has been filled.
                advisorProHomeVisited = false;

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                var result = browser.SelectListByIdSetBySelection("SelectProduct.RatingState", ho.State, new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName, false);
                result = browser.SelectListByIdSetBySelection("SelectProduct.Product", GetProduct(ho.FormType, true), new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                result = browser.TextBoxByIdSetValue("SelectProduct.EffectiveDate", policyEffectiveDate, new[] { "Highlight", "NoRegEx" });
                if (result == "NoPage") return "Closed Unexpectedly";
            }
            // handsFree decides only who presses Continue; the fields above are filled only on the
            // first visit either way.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName, false);
                browser.ButtonByIdClick("selectProductContinue");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
            }

            while (browser.SelectListByIdExists("SelectProduct.Product") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";

        }
    }
}
