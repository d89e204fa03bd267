/*
 * Reads the deductible and coverage selections from a carrier quoting site, checks each page for
 * warning and error messages, refills Policy-page fields that the site marks as missing, and
 * drives the premium page until a premium amount shows. CheckForErrors is the hub: it collects a
 * message from several page locations and either ignores it, retries once through
 * FillPolicyPageMissingFields and a Next Page click, or records a zero quote and closes. State
 * shared across calls lives in class fields: warning, closed, fieldFilledAgain and PremiumVisited
 * only ever go from false to true in this code, so each gated step runs at most once. In handsFree
 * mode a failure saves, signs out and closes the browser, while otherwise the user gets a prompt
 * to finish by hand.
 */
using System;
using System.Linq;
using CyviRix.Automation;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;


namespace CyviRix
{
    public sealed partial class Site_AmericanIntegrity_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Copies the hurricane deductible, all-peril deductible, personal property replacement
        /// cost and ordinance-or-law choice from the page into the site* fields. Each value is
        /// written only when CheckGoodValue accepts it, so a rejected or missing control leaves the
        /// earlier value in place. Any exception ends the method silently, and the remaining reads
        /// are skipped.
        /// </summary>
        void GetDeductibles()
        {
            try
            {
                string s = "";
                // The empty options array asks the helper for its default behaviour, unlike the
                // ordinance read below, which passes "NoRegEx".
                s = browser.SelectListByIdGetSelection("Building.HurricaneDeductible", new string[] { });
                if (CheckGoodValue(s))
                {
                    // A "Not Applicable" hurricane deductible is stored as the literal "X-Wind"
                    // rather than being run through CF.GetNumbersOnly.
                    if (s == "Not Applicable")
                        siteHurricaneDeductible = "X-Wind";
                    else
                    {
                        siteHurricaneDeductible = CF.GetNumbersOnly(s);
                        // Short results are taken as percentages. A one- or two-character result
                        // gets "%" appended, so a result of length 2 becomes three characters
                        // ending in "%". A result of three or more characters is kept as returned.
                        if (siteHurricaneDeductible.Length<3)
                            siteHurricaneDeductible += "%";
                    }
                }

                // The same variable s is reused here. Because CheckGoodValue rejects "0", a zero
                // all-peril selection never overwrites siteAOP.
                s = browser.SelectListByIdGetSelection("Building.AllPerilDed", new string[] { });
                if (CheckGoodValue(s))
                    siteAOP = CF.GetNumbersOnly(s);
                
                // The existence check runs first so that the checked-state read only happens when
                // the checkbox is on the page. siteReplacementCost is only ever set to true here
                // and never cleared, so an unchecked box keeps whatever value it already had.
                if (browser.CheckBoxByNameExists("Building.PPReplacementCostInd", new string[] { }))
                {
                    Boolean cb = browser.CheckBoxByNameChecked("Building.PPReplacementCostInd", new string[] { });
                    if (cb)
                        siteReplacementCost = true;
                }

                if (browser.SelectListByIdExists("Building.OrdinanceOrLawInd", new string[] { }))
                {
                    // The ordinance read is guarded by an existence check and passes "NoRegEx".
                    // Its text is stored as shown, with no number extraction, because it is kept
                    // as a text choice.
                    s = browser.SelectListByIdGetSelection("Building.OrdinanceOrLawInd", new string[] { "NoRegEx" });
                    if (CheckGoodValue(s))
                        siteOrdinanceLaw = s;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Accepts a page value only when it is non-blank and is none of "0", "NoPage" or "Failed".
        /// The last two are the result strings this file compares the browser helpers' returns
        /// against elsewhere. For example, "500" passes, while "   ", "0" and "Failed" are all
        /// rejected.
        /// </summary>
        private bool CheckGoodValue(string test)
        {
            if (!string.IsNullOrWhiteSpace(test) && test != "0" && test != "NoPage" && test != "Failed")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Collects the page's warning and error text and decides whether the quote goes on,
        /// retries after filling a missing field, or is closed with a zero quote. Page selects the
        /// Policy-page filter; any other value, including the default empty string, skips it.
        /// Exceptions in either the warning part or the error part are swallowed, so a failed read
        /// acts like "no message".
        /// </summary>
        private void CheckForErrors(string Page = "")
        {

            // Starts every call with no error, so a message left over from a previous page can't
            // trigger a close.
            errorMsg = "";
            // Once a warning has been seen, warning stays true and later calls skip the warning
            // cell entirely, so the same warning is not appended to addDesc twice.
            if (!warning)
            {
                try
                {
                    if (browser.TableCellByIdExists("WarningIssues"))
                    {
                        warningMsg = browser.TableCellByIdGetText("WarningIssues");
                        // "Failed" is treated as no text, the same way the error cell's result is
                        // handled further down.
                        if (!string.IsNullOrWhiteSpace(warningMsg) && warningMsg != "Failed")
                        {
                            warning = true;
                            // Both spellings are matched, and either makes the warning the error
                            // message, so the error path below closes the quote. Any other warning
                            // is appended to addDesc with every "fix..." removed, and the quote
                            // goes on.
                            if (warningMsg.Contains("ineligible for coverage") || warningMsg.Contains("inelegible for coverage"))
                                errorMsg = warningMsg;
                            else
                                addDesc += warningMsg.Replace("fix...", "");
                        }
                    }
                }
                catch
                {
                }
            }
            // After the quote has been closed, no further error handling happens on later calls.
            if (!closed)
            {
                try
                {
                    // An ineligibility message taken from the warning keeps its priority; the
                    // error cell is read only when errorMsg is still blank.
                    if (string.IsNullOrWhiteSpace(errorMsg))
                        errorMsg = browser.TableCellByIdGetText("ErrorIssues");
                    if (errorMsg == "Failed")
                        errorMsg = "";
                    // The generic "Confirm Selections" text is treated as weak, so a more specific
                    // message in the error_content_right div replaces it. The MissingFieldError
                    // div below can then replace that in turn under the same rule.
                    if (browser.DivByClassExists("error_content_right") && (string.IsNullOrWhiteSpace(errorMsg) || errorMsg.Contains("Confirm Selections")))
                        errorMsg = browser.DivByClassGetText("error_content_right");
                    if (browser.DivByIdExists("MissingFieldError") && (string.IsNullOrWhiteSpace(errorMsg) || errorMsg.Contains("Confirm Selections")))
                        errorMsg= browser.DivByIdGetText("MissingFieldError");
                    // On the Policy page, the method continues only for a non-blank message that
                    // contains "limited catastrophic capacity" or "Zip Code is Closed". Every
                    // other message, or no message, returns here without changing state.
                    if (Page=="Policy")
                    {
                        if (string.IsNullOrWhiteSpace(errorMsg)|| !(errorMsg.Contains("limited catastrophic capacity") ||errorMsg.Contains("Zip Code is Closed")))
                            return;
                    }
                    // Because of the Policy-page return above, this exact message is handled here
                    // only on calls where Page is not "Policy".
                    if(errorMsg== "Missing Required Information")
                    {
                        string s = "";
                        // The flagged label can only be found with the AutomateChrome driver. For
                        // any other browser, s stays empty, so no field is refilled and the
                        // message falls through to the closing path.
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome ac = browser as AutomateChrome;
                            try
                            {
                                ReadOnlyCollection<IWebElement> elements = ac._driver.FindElements(By.XPath("//label"));
                                if (elements.Count > 0)
                                {
                                    foreach (IWebElement item in elements)
                                    {
                                        if (item.Displayed)
                                        {
                                            string attrValue1 = item.GetCssValue("color");

                                            // The first displayed label whose computed colour is
                                            // exactly rgba(255, 0, 0, 1) is taken as the missing
                                            // field, and the loop stops there. Its text, such as
                                            // "DOB*", becomes s.
                                            if (attrValue1 == "rgba(255, 0, 0, 1)")
                                            {
                                                // Prior-address labels get the "Previous Address "
                                                // prefix. That prefixed text matches none of the
                                                // FillPolicyPageMissingFields cases, so for those
                                                // fields the switch falls to default and sets
                                                // nothing.
                                                if (item.GetAttribute("for").Contains("InsuredPriorAddr"))
                                                    s = "Previous Address ";
                                                s += item.Text;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The field label is added to the message so that the zero quote, if one
                        // is created below, names what was missing. With s empty, the message ends
                        // in ": ".
                        errorMsg += ": " + s;
                        // One refill attempt per run: fieldFilledAgain is set after the first
                        // attempt and is never reset here, so a second "Missing Required
                        // Information" goes straight to the closing path.
                        if (!fieldFilledAgain)
                        {
                            if (!string.IsNullOrWhiteSpace(s))
                            {
                                FillPolicyPageMissingFields(s);
                                fieldFilledAgain = true;
                            }
                            if (fieldFilledAgain)
                            {
                                infoBox.Update(browser.SafehWnd(), "Missing Fields filled again. Clicked Next Page Again", LogFileName);
                                // Both outcomes of the Next Page click return, so after a refill
                                // the error is not recorded. Whether the retry worked is left to
                                // the next CheckForErrors call.
                                if (browser.LinkByIdClick("NextPage", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                    return;
                                return;
                            }
                        }
                    }
                    // A roof-age message on the Policy page ends the check without closing the
                    // quote.
                    if(!string.IsNullOrWhiteSpace(errorMsg)&&errorMsg.Contains("Age of Roof Maximum which exceeds" )&& Page == "Policy")
                    {
                        return;
                    }
                    // Only messages that are non-blank, are not "Failed" and contain none of the
                    // four listed phrases close the quote. Those phrases are left for the
                    // surrounding flow to resolve and produce no zero quote.
                    if (!string.IsNullOrWhiteSpace(errorMsg) && errorMsg != "Failed" && !errorMsg.Contains("Dwelling Limit is required") && !errorMsg.Contains("Confirm Selections") && !errorMsg.Contains("Insurance Score must be requested")&& !errorMsg.Contains("Recalculate RCE and Save Required"))
                    {
                        // This message gets a fixed error text and a separate pqMessages note in
                        // place of the site's raw text. Both are passed to CreateZeroQuote.
                        if (errorMsg.Contains("Certificate Date is required when selecting Water Loss Prevention"))
                        {
                            errorMsg = "Issue with American Integrity's ISO data, check messages for details.";
                            pqMessages = "American Integrity's ISO Data set Water Loss Prevention to Yes but was not able to provide Certificate Date.";
                            infoBox.Update(browser.SafehWnd(), errorMsg, LogFileName);
                            closed = true;
                            CreateZeroQuote(errorMsg, Messages: pqMessages);
                        }
                        else
                        {

                            // Each CRLF is turned into ". ", so a multi-line site message is
                            // stored as one sentence-like line. For example, "A\r\nB" becomes "A.
                            // B".
                            errorMsg = errorMsg.Replace("\r\n", ". ");
                            // closed is set before CreateZeroQuote, so any later CheckForErrors
                            // call skips the whole error section.
                            closed = true;
                            infoBox.Update(browser.SafehWnd(), errorMsg, LogFileName);
                            CreateZeroQuote(errorMsg);
                        }
                       
                        // valid and result are set only in handsFree mode. In attended mode the
                        // quote stays open for the user.
                        if (handsFree)
                        {
                            valid = false;
                            // Any message without "No licensed product" is reported as "Capacity
                            // closed". That includes the Water Loss Prevention case, whose
                            // errorMsg was replaced above.
                            if (errorMsg.Contains("No licensed product"))
                                result = "Producer not licensed";
                            else
                                result = "Capacity closed";
                            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                            // The order of steps is save, sign out, dismiss a possible "Message
                            // from webpage" dialog, then close. The dialog is dismissed before
                            // Close so that it can't block closing the browser.
                            browser.LinkByIdClick("Save", new string[] { "Highlight", "NoRegEx", "RealClick" });
                            CF.WaitUsingTicks(3);
                            browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                            CF.WaitUsingTicks(1);
                            if (browser.DialogBoxExist("Message from webpage"))
                                browser.CloseDialogNoTitle(new string[] { });
                            CF.WaitUsingTicks(1);
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        }
                        else
                        {
                            // The final true argument is passed only on prompts that ask the user
                            // to act. The CF.WaitUsingTicks call that follows pauses before
                            // control returns to the caller.
                            infoBox.Update(browser.SafehWnd(), "Verify and update information or Close American Integrity site to continue with next quote", LogFileName, true);
                            CF.WaitUsingTicks(8);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets the Policy-page control or controls behind one flagged label, using the client and
        /// property data held in class fields. The label must match a case exactly, including the
        /// trailing "*", and any other text does nothing. Nearly every browser step returns early
        /// when the helper reports "NoPage", which leaves the later fields in that case unset.
        /// </summary>
        private void FillPolicyPageMissingFields(string FieldLabel)
        {
            //Fills the fields on the Policy Page that are listed in the errors returned from the site

            switch (FieldLabel)
            {
                case "Product*":                  
                    infoBox.Update(browser.SafehWnd(), "Setting Product / Form Type", LogFileName);
                    // Unlike the other cases, this call's result is not checked for "NoPage".
                    browser.SelectListByIdSetBySelection("RewriteToProductVersionIdRef", formType, new string[] { "Highlight", "NoRegEx", "Change" });
                    break;
                case "Prior Carrier*": //BasicPolicy.PreviousCarrierCd
                    // The carrier is chosen only while the list still shows "Select...". Otherwise
                    // the code skips to the second set call below and reapplies the existing
                    // currentCarrier.
                    if (browser.SelectListByIdGetSelection("BasicPolicy.PreviousCarrierCd") == "Select...")
                    {
                        if (handsFree)
                        {
                            // In handsFree mode no one can answer a dialog, so "Other" is used.
                            currentCarrier = "Other";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Prior Insurance Carrier", LogFileName, true);
                            SetCoordinates();
                            // The modal combo box is filled with the site's own carrier options,
                            // so whatever the user picks can be set back into that same list.
                            // "Other" is preselected, and the chosen text becomes currentCarrier.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate,false);
                            CB.txtMessage.Text = "Please Select Prior Insurance Carrier";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("BasicPolicy.PreviousCarrierCd");
                            CB.lblEntry.Text = "Prior Carrier";
                            CB.cboComboBox.SelectedItem = "Other";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            currentCarrier = CB.cboComboBox.Text;
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                        // A partial match is used, so the text in currentCarrier only needs to
                        // appear within one option rather than equal it.
                        if (browser.SelectListByIdSetBySelectionPartialMatch("BasicPolicy.PreviousCarrierCd", currentCarrier, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                            return;
                        // The expiration date is filled only when the field is empty, so a date
                        // already on the page is kept.
                        if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("BasicPolicy.PreviousExpirationDt")))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Expiration Date", LogFileName);
                            if (browser.TextBoxByIdSetValue("BasicPolicy.PreviousExpirationDt", propertyCurrentPolicyExpDate, new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage")
                                return;
                        }
                    }
                    // This runs in both branches. When the list was "Select...", the carrier is
                    // therefore set twice; otherwise this is the only set call.
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("BasicPolicy.PreviousCarrierCd", currentCarrier, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return;
                    break;
                case "Prior Policy Expiration Date*":
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Expiration Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("BasicPolicy.PreviousExpirationDt", propertyCurrentPolicyExpDate, new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage")
                        return;
                    break;
                case "Entity Type*":
                    infoBox.Update(browser.SafehWnd(), "Setting Entity Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Insured.EntityTypeCd", entityType, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return;
                    break;
                case "First*":
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                    // Changing the first or last name also rewrites CommercialName with fullName,
                    // so the search name stays in line with the edited name parts.
                    if (browser.TextBoxByIdSetValue("InsuredName.GivenName", client.NameFirst, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    infoBox.Update(browser.SafehWnd(), "Setting Full Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredName.CommercialName", fullName, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    break;
                case "Last*":
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredName.Surname", client.NameLast, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    infoBox.Update(browser.SafehWnd(), "Setting Full Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredName.CommercialName", fullName, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    break;
                case "Search Name*":
                    infoBox.Update(browser.SafehWnd(), "Setting Full Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredName.CommercialName", fullName, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    break;
                case "DOB*":
                    infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredPersonal.BirthDt", dateOfBirth, new string[] { "Highlight", "NoRegEx", "Blur" }) == "NoPage")
                        return;
                    break;
                case "Construction Type*":
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ConstructionCd", construction, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    break;
                // Any one flagged address label makes the code rewrite the whole resident address
                // and then verify it again, because the site checks the address as a unit.
                case "Number*":
                case "Street*":
                case "City*":
                case "County*":
                case "State*":
                case "Zip*":
                    infoBox.Update(browser.SafehWnd(), "Setting Street Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredResidentAddr.PrimaryNumber", strAddress.StreetNumber, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    // Optional parts such as the directions and the street type are set only when
                    // present, so the page's blank default is left alone otherwise.
                    if (!string.IsNullOrWhiteSpace(strAddress.PreStreetDirection))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Pre Street Direction", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredResidentAddr.PreDirectional", strAddress.PreStreetDirection, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredResidentAddr.StreetName", strAddress.StreetName, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    if (!string.IsNullOrWhiteSpace(strAddress.StreetType))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Street Suffix", LogFileName);
                        // The street type is passed through CF.MakeFirstLetterCapital before being
                        // matched against the Suffix list.
                        if (browser.SelectListByIdSetBySelection("InsuredResidentAddr.Suffix", CF.MakeFirstLetterCapital(strAddress.StreetType), new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                    }
                    if (!string.IsNullOrWhiteSpace(strAddress.PostStreetDirection))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Post Street Direction", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredResidentAddr.PostDirectional", strAddress.PostStreetDirection, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                    }
                    // A second address line is always entered as designator "Unit" plus the
                    // Address2 text.
                    if (!string.IsNullOrWhiteSpace(ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("InsuredResidentAddr.SecondaryDesignator", "Unit", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                        infoBox.Update(browser.SafehWnd(), "Setting Unit", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredResidentAddr.SecondaryNumber", ho.Address2, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredResidentAddr.City", ho.City, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredResidentAddr.County", ho.County, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("InsuredResidentAddr.StateProvCd", state, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredResidentAddr.PostalCode", ho.Zip, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    // Clicking the verify image starts the site's address check. The status image
                    // it produces is what the loop below waits for.
                    infoBox.Update(browser.SafehWnd(), "Verifying Address", LogFileName);
                    if (browser.ElementByIdClick("InsuredResidentAddr.addrVerifyImg", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    CF.WaitUsingTicks(2);
                    DateTime startTime = System.DateTime.Now;
                    Boolean addressVerified = false;
                    // The loop waits until the status image appears, or until CF.ElapsedTime
                    // reaches 15, or until the browser has left the two carrier domains, or until
                    // the global NextSite or CancelQuoting flag is raised. Any of these ends the
                    // wait.
                    while ((browser.GETURL().Contains("iscs.com")||browser.GETURL().Contains("aiiflorida.com")) && !browser.ImageByIdExists("InsuredResidentAddr.verifyStatusImg") && CF.ElapsedTime(startTime) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }
                    //check to see if valid by checking for warning icon
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome ac = browser as AutomateChrome;
                        try
                        {
                            // The XPath finds the status image by its id. Only its src is checked,
                            // and only the first match is used.
                            string script = "//img[@id=\"InsuredResidentAddr.verifyStatusImg\"]";
                            ReadOnlyCollection<IWebElement> elements = ac._driver.FindElements(By.XPath(script));
                            if (elements.Count > 0)
                            {
                                // A src containing "img/escalated-exclamation.gif" sets
                                // addressVerified to true. With this name, true means the warning
                                // icon is showing, not that the address passed.
                                if (((IWebElement)elements[0]).GetAttribute("src").Contains("img/escalated-exclamation.gif"))
                                    addressVerified = true;
                            }
                        }
                        catch
                        {
                        }
                    }
                    //Validate address
                    if (addressVerified)
                    {
                        // When the warning icon is showing, a zero quote is recorded with the
                        // validation message. Only handsFree mode also saves, signs out and
                        // closes; otherwise the user is asked to fix the address.
                        infoBox.Update(browser.SafehWnd(), "Carrier unable to Validate Address", LogFileName);
                        CreateZeroQuote("Carrier unable to Validate Address");
                        if (handsFree)
                        {
                            valid = false;
                            result = "Address Validation Error";
                            CF.WaitUsingTicks(1);
                            // Any open dialog is dismissed before Save is clicked, because it
                            // would otherwise sit in front of the Save link.
                            if (browser.DialogBoxExist("Message from webpage"))
                                browser.CloseDialogNoTitle(new string[] { });
                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                            browser.LinkByIdClick("Save", new string[] { "Highlight", "NoRegEx", "RealClick" });
                            CF.WaitUsingTicks(3);
                            browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                            CF.WaitUsingTicks(1);
                            if (browser.DialogBoxExist("Message from webpage"))
                                browser.CloseDialogNoTitle(new string[] { });
                            CF.WaitUsingTicks(1);
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Verify and update Address or Close American Integrity site to continue with next quote", LogFileName, true);
                            CF.WaitUsingTicks(5);
                        }
                    }
                    break;
                case "Occupancy*":
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                    if (browser.SelectListByIdSetBySelection("OccupancyCd", occupancy, new string[] { "Highlight", "NoRegEx", "Change" }) == "NoPage")
                        return;
                    break;
                case "Months Occupied*":
                    infoBox.Update(browser.SafehWnd(), "Setting Months Occupied", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MonthsOccupied", monthsOccupied, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    break;
                case "Has the Insured resided at the risk address for less than 2 years?*":
                    infoBox.Update(browser.SafehWnd(), "Setting resided at the risk address for less than 2 years", LogFileName);
                    // The indicator is set through jQuery by value, using the stored
                    // atAddressLessThan2Years text. Its return value is not checked for "NoPage".
                    browser.ControlByIdSetByValueUsingJQuery("Insured.PriorAddressInd", atAddressLessThan2Years, new string[] { "Highlight", "NoRegEx" });

                    // The prior address is filled only when priorAddress is present and the answer
                    // is exactly "Yes". Any other answer, or a null priorAddress, leaves only the
                    // indicator set.
                    if (priorAddress != null && atAddressLessThan2Years == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Street Number", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredPriorAddr.PrimaryNumber", preStrAddress.StreetNumber, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                        if (!string.IsNullOrWhiteSpace(preStrAddress.PreStreetDirection))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Pre Street Direction", LogFileName);
                            if (browser.TextBoxByIdSetValue("InsuredPriorAddr.PreDirectional", preStrAddress.PreStreetDirection, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return;
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredPriorAddr.StreetName", preStrAddress.StreetName, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                        if (!string.IsNullOrWhiteSpace(preStrAddress.StreetType))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Street Suffix", LogFileName);
                            if (browser.SelectListByIdSetBySelection("InsuredPriorAddr.Suffix", CF.MakeFirstLetterCapital(preStrAddress.StreetType), new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return;
                        }
                        if (!string.IsNullOrWhiteSpace(preStrAddress.PostStreetDirection))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Post Street Direction", LogFileName);
                            if (browser.TextBoxByIdSetValue("InsuredPriorAddr.PostDirectional", preStrAddress.PostStreetDirection, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return;
                        }
                        // The prior-address branch follows the same pattern as the resident
                        // address, but takes its values from preStrAddress and the prior* fields.
                        // It also has no county field.
                        if (!string.IsNullOrWhiteSpace(priorAddress2))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Type", LogFileName);
                            if (browser.SelectListByIdSetBySelection("InsuredPriorAddr.SecondaryDesignator", "Unit", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return;
                            infoBox.Update(browser.SafehWnd(), "Setting Unit", LogFileName);
                            if (browser.TextBoxByIdSetValue("InsuredPriorAddr.SecondaryNumber", priorAddress2, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return;
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredPriorAddr.City", priorCity, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                        if (browser.SelectListByIdSetBySelection("InsuredPriorAddr.StateProvCd", priorState, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                        infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredPriorAddr.PostalCode", priorZip, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                        infoBox.Update(browser.SafehWnd(), "Verifying Address", LogFileName);
                        if (browser.ElementByIdClick("InsuredPriorAddr.addrVerifyImg", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return;
                        CF.WaitUsingTicks(2);
                        DateTime priorStartTime = System.DateTime.Now;
                        Boolean priorAddressVerified = false;
                        // This wait uses the same exit rules as the resident-address wait, with
                        // its own start time, so the two waits don't share a time budget.
                        while ((browser.GETURL().Contains("iscs.com") || browser.GETURL().Contains("aiiflorida.com")) && !browser.ImageByIdExists("InsuredPriorAddr.verifyStatusImg") && CF.ElapsedTime(priorStartTime) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                        }
                        //check to see if valid by checking for warning icon
                        if (browser is AutomateChrome)
                        {
                            AutomateChrome ac = browser as AutomateChrome;
                            try
                            {
                                string script = "//img[@id=\"InsuredPriorAddr.verifyStatusImg\"]";
                                ReadOnlyCollection<IWebElement> elements = ac._driver.FindElements(By.XPath(script));
                                if (elements.Count > 0)
                                {
                                    // The same exclamation-icon test is applied to the prior
                                    // address's status image.
                                    if (((IWebElement)elements[0]).GetAttribute("src").Contains("img/escalated-exclamation.gif"))
                                        priorAddressVerified = true;
                                }
                            }
                            catch
                            {
                            }
                        }
                        //Validate address
                        if (priorAddressVerified)
                        {
                            // The failure message names the previous address so that the zero
                            // quote tells the two validation failures apart.
                            infoBox.Update(browser.SafehWnd(), "Carrier unable to Validate Previous Address", LogFileName);
                            CreateZeroQuote("Carrier unable to Validate Previous Address");
                            if (handsFree)
                            {
                                valid = false;
                                result = "Address Validation Error";
                                CF.WaitUsingTicks(1);
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle(new string[] { });
                                CF.WaitUsingTicks(1);
                                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                                browser.LinkByIdClick("Save", new string[] { "Highlight", "NoRegEx", "RealClick" });
                                CF.WaitUsingTicks(3);
                                browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                                CF.WaitUsingTicks(1);
                                if (browser.DialogBoxExist("Message from webpage"))
                                    browser.CloseDialogNoTitle(new string[] { });
                                CF.WaitUsingTicks(1);
                                browser.Close();
                                infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Verify and update Previous Address or Close American Integrity site to continue with next quote", LogFileName, true);
                                CF.WaitUsingTicks(5);
                            }
                        }
                    }

                    break;
                // Labels that match no case, including those with the "Previous Address " prefix,
                // leave the page unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Completes the premium page and returns result. Before that, it may order the insurance
        /// score and save, it calls SaveQuote, and in handsFree mode it signs out or runs packages.
        /// It then waits for a nonzero premium total. "Closed Unexpectedly" is returned when any
        /// first-visit step reports "NoPage", and an empty string is returned after the package
        /// branch.
        /// </summary>
        private string Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            // PremiumVisited is set before the steps run, so a second call skips ordering the
            // score and saving even if the first call returned early.
            if (!PremiumVisited)
            {
                PremiumVisited = true;
                if (browser.SelectListByIdExists("BasicPolicy.NCFDisclosureResponseInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Order Insurance Score", LogFileName);
                    // The disclosure list is set from creditPermission, while the decision to
                    // order below reads client.CreditPermission. The order link is clicked only
                    // when that value is exactly "Yes".
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.NCFDisclosureResponseInd", creditPermission, new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                    if (client.CreditPermission == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Order Insurance Score", LogFileName);
                        if (browser.LinkByIdClick("InsuranceScoreOrder", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Clicked Yes to Order Insurance Score Now", LogFileName);
                        // The confirmation "Yes" is clicked as a span when one exists and
                        // otherwise as a button, which covers both forms the dialog can take.
                        if (browser.SpanByTextExists("Yes", new string[] { "Highlight", "NoRegEx" }))
                        {
                            if (browser.SpanByTextClick("Yes", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else
                        {
                            if (browser.ButtonByTextClick("Yes", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        CF.WaitUsingTicks(1);
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                // Saving after the score order keeps the order on the quote before SaveQuote runs.
                if (browser.LinkByIdClick("Save", new string[] { "Highlight", "NoRegEx", "RealClick" }) == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(3);
            }
            // SaveQuote runs on every call, including later ones that skip the first-visit block.
            SaveQuote();

            if (handsFree)
            {
                // Packages run only when runWithPackage is true and ho.FormType contains neither
                // "DP" nor "HO-4". For example, runWithPackage true with "HO-3" goes to
                // RunPackages, while "HO-4" or any "DP" form saves and signs out here.
                if (!(runWithPackage && !ho.FormType.Contains("DP")) || ho.FormType.Contains("HO-4"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                    browser.LinkByIdClick("Save", new string[] { "Highlight", "NoRegEx", "RealClick" });
                    CF.WaitUsingTicks(3);
                    browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                    CF.WaitUsingTicks(1);
                    if (browser.DialogBoxExist("Message from webpage"))
                       browser.CloseDialogNoTitle(new string[] { });
                    CF.WaitUsingTicks(1);
                    browser.Close();
                }
                else
                {
                    // After RunPackages the browser is signed out and closed, and valid is
                    // cleared. The empty return skips the premium wait below.
                    RunPackages();
                    browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                    CF.WaitUsingTicks(1);
                    if (browser.DialogBoxExist("Message from webpage"))
                        browser.CloseDialogNoTitle(new string[] { });
                    CF.WaitUsingTicks(1);
                    browser.Close();
                    valid = false;
                    return "";
                }
                // This waits until the browser's URL, in lower case, no longer contains "ics.com",
                // so the method doesn't go on while the site is still open.
                while (browser.GETURL().ToLower().Contains("ics.com"))
                {
                    CF.WaitUsingTicks(1);
                }
            }

            System.DateTime startTime = System.DateTime.Now;
            // The loop runs while the pay-plan filter list exists and neither global cancel flag
            // is raised. It breaks early once the premium cell holds a real amount.
            while (browser.SelectListByIdExists("BasicPolicy.PayPlanFilterTypeCd")&&!QRGlobals.CancelQuoting&&!QRGlobals.NextSite)
            {
                 CF.WaitUsingTicks(1);
                // In handsFree mode, once CF.ElapsedTime passes 20, the browser is closed. Any
                // error from Close is ignored, and the loop condition is checked again.
                if (handsFree && CF.ElapsedTime(startTime)>20)
                {
                    try
                    {
                        browser.Close();
                    }
                    catch
                    {

                    }
                }
                string y = browser.TableCellByIdGetText("QuoteAppSummary_PremWithTaxesFeesAmt");
                y = CF.GetNumbersAndDecimalOnly(y);
                // An amount is accepted when it differs from wo and is neither "0" nor "0.00". For
                // example, "1234.56" breaks the loop, while "0.00" keeps it waiting.
                if (y != wo && y != "0" && y != "0.00")
                {
                    // premium page has loaded so grab the quote
                    break;
                }
            }
            // result is whatever other code, or an earlier error path, set. The premium text read
            // in the loop is not returned from here.
            return result;
        }

    }
}
