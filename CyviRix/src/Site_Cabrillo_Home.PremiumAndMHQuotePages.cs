/*
 * Walks a mobile home and homeowners quote through the carrier's web pages, one method per page,
 * and records the resulting premium. Each page method fills its fields only on the first visit,
 * guarded by a per-page Visited flag, finding controls by label and sometimes asking the user
 * through a modal combo box. It then either clicks on by itself (hands-free) or prompts the user,
 * and polls once per tick until a marker for that page disappears or QRGlobals.NextSite or
 * QRGlobals.CancelQuoting is set. When a browser call reports "NoPage", most steps return "NoPage"
 * at once; otherwise the methods return an empty string. Shared fields carry choices forward:
 * formType from the quote type page decides which coverage fields are filled, and location,
 * MHLandOwner, addDesc, pqMessages and savedQuote pass values between pages and into the recorded
 * quote.
 */
using System;
using System.Windows.Forms;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Cabrillo_Home : CyviRix.Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Answers the lawsuit question in radio group uw35_1. lawsuit is reset to false on the
        /// first visit, and only an interactive "Yes" sets it to true, so a hands-free run always
        /// answers false.
        /// </summary>
        private string UnderwritingLawsuit()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Lawsuit Page", LogFileName);
            // The visited flag means the answer is set only once. A later visit goes straight to
            // the Next or wait step, so a change the user made by hand is not overwritten.
            if (!UnderwritingLSVisited)
            {
                UnderwritingLSVisited = true;
                lawsuit = false;
                if (handsFree == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Please Select if applicant has ever been involved in a first-party personal lines lawsuit against an insurance company?", LogFileName, true);
                    SetCoordinates();
                    // The dialog opens at the coordinates stored by SetCoordinates. ShowDialog
                    // blocks until it is closed, and only then is the combo text read.
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Has any applicant ever been involved in a first-party personal lines lawsuit against an Auto or Homeowners insurance company?";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "Insurance Lawsuit:";
                    CB.cboComboBox.SelectedItem = "No"; CB.TopMost = true;
                    CB.ShowDialog();
                    string ci = CB.cboComboBox.Text;
                    CB = null;
                    // The test ignores case through ToLower. Any other text, including a blank
                    // from a closed dialog, leaves lawsuit false.
                    if (ci.ToLower() == "yes")
                    {
                        lawsuit = true;
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Insurance Lawsuit", LogFileName);
                // bool.ToString gives "True" or "False", and it is lowered to match radio values
                // "true" and "false".
                if (browser.RadioButtonByNameAndValueClick("uw35_1", lawsuit.ToString().ToLower(), "Highlight") == "NoPage") return "";
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Underwriting page complete.  Clicked Next", LogFileName);
                // The Next control may be a link or a span. The link is tried first, and if
                // neither exists nothing is clicked and the wait loop below decides when the
                // method ends.
                if (browser.LinkByTextExists("NEXT"))
                {
                    if (browser.LinkByTextClick("NEXT", "Highlight") == "NoPage") return "NoPage";
                }
                else if (browser.SpanByTextExists("NEXT"))
                {
                    if (browser.SpanByTextClick("NEXT", "Highlight") == "NoPage") return "NoPage";
                }
                CF.WaitUsingTicks(1);
            }
            else
            {
                // In both modes the method then polls once per tick while the uw35_1 radio group
                // is still on the page, so it does not return until the page changes or a global
                // stop flag is set.
                infoBox.Update(browser.SafehWnd(), "Underwriting Lawsuit page complete. Verify Entries and Click Next", LogFileName, true);
            }
            while (browser.RadioButtonByNameExists("uw35_1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // This line runs after the page changes or after a cancel or next-site request. The
            // return value is empty in every one of these cases.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Handles the multi-rate choice page. Hands-free clicks the "continue with selection"
        /// span; otherwise the user is prompted. Either way the method polls until the
        /// multirate-container div is gone or a global flag is set, and it returns "NoPage" only
        /// when that click finds no page.
        /// </summary>
        private string RateSelection()
        {
            infoBox.Update(browser.SafehWnd(), "Rate Selection Page", LogFileName);
            if (handsFree == true)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue with Selection", LogFileName);
                if (browser.SpanByTextClick("continue with selection", "Highlight") == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Confirm Selection then click Continue with Selection", LogFileName, true);
            }
            while (browser.DivByClassExists("multirate-container") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
            return "";
        }
        /// <summary>
        /// Reads the annual premium and records it as a quote, or records a zero quote when the
        /// carrier declines. A premium that equals savedQuote is not recorded again, and the
        /// closing loop keeps the method on the page until that premium changes.
        /// </summary>
        private string Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            // theQuote is cleared first, so the decline branch below leaves it empty.
            theQuote = "";
            // policyId stays empty in this method and is stored as-is in PQ.PolicyId.
            string policyId = "";
            // The decline notice is matched as literal text (NoRegEx). A zero quote carrying the
            // note is recorded in both modes.
            if (browser.DivByTextExists("We regret that we are unable to provide a premium quote for this applicant.", "NoRegEx"))
            {
                infoBox.Update(browser.SafehWnd(), "Unable to provide a premium quote.", LogFileName);
                string note = "Unable to provide a premium quote. Login to carrier to view details";
                // Hands-free: records the zero quote, sets result to "Risk Ineligible", logs out,
                // waits a tick and closes the browser before returning.
                if (handsFree == true)
                {
                    CreateZeroQuote(note);
                    result = "Risk Ineligible";
                    browser.SpanByTextClick("Logout");
                    CF.WaitUsingTicks(1);
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    return "";
                }
                CreateZeroQuote(note);
                // Interactive: once the zero quote is recorded, the method waits while the decline
                // text is still shown, so closing the site or setting a global flag ends it.
                infoBox.Update(browser.SafehWnd(), "Close Cabrillo site to continue with next quote", LogFileName, true);
                while (browser.DivByTextExists("We regret that we are unable to provide a premium quote for this applicant.", "NoRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                return "";
            }
            // On the flood-endorsement notice the premium is still read below; only the message
            // and description texts are adjusted.
            if (browser.DivByTextExists("We are sorry but we are unable to provide you a quote with the Flood Coverage Endorsement. Analysis of this risk has determined that the flood exposure, in relation to premium, is not adequate for Flood Coverage. Premium below reflects HO3 quote without the Flood Coverage endorsement.", "NoRegEx"))
            {
                // These changes happen only when pqMessages already has content: the flood
                // elevation note is removed and the flood explanation is appended. An empty
                // pqMessages stays empty.
                if (!string.IsNullOrEmpty(pqMessages))
                {
                    pqMessages = pqMessages.Replace("Flood Elevation value from C2a set to 0 in Hands Free quote.  Verify and update before binding.", "");
                    pqMessages += "\r\nCabrillo is unable to provide you a quote with the Flood Coverage Endorsement. Analysis of this risk has determined that the flood exposure, in relation to premium, is not adequate for Flood Coverage. Premium reflects HO3 quote without the Flood Coverage endorsement.\r\n";
                }
                // Replaces the flood sentence in addDesc. Nothing happens if addDesc is empty or
                // lacks that exact sentence.
                if (!string.IsNullOrEmpty(addDesc))
                {
                    addDesc = addDesc.Replace("Quote includes Flood Endorsement.", "Risk is not eligible for Flood Coverage.");
                }
            }
            // The premium comes from a div with both classes. If that read is empty, any div with
            // the annual-premium class is used.
            theQuote = browser.DivByClassGetText("insured-item annual-premium");
            if (string.IsNullOrEmpty(theQuote))
            {
                theQuote = browser.DivByClassGetText("annual-premium");
            }
            // ".00" is stripped before only digits and the decimal point are kept. For example,
            // "$1,234.00" becomes "$1,234" first, while "$1,234.50" keeps its ".50".
            theQuote = theQuote.Replace(".00", "");
            theQuote = CF.GetNumbersAndDecimalOnly(theQuote);
            UpdatePQ();
            // Save rule: the premium is non-empty, not "0", and differs from savedQuote unless
            // harborMasterExistsAndAdded is true. Example: with savedQuote "1234", a page showing
            // 1234 again is skipped; after a coverage change to 1300 it is saved and savedQuote
            // becomes "1300".
            if ((!string.IsNullOrEmpty(theQuote)) && theQuote != "0" && (theQuote != savedQuote || harborMasterExistsAndAdded == true))
            {
                Logging.writeLog("Saving Quote started - theQuote = " + theQuote + "  Saved Quote = " + savedQuote, LogFileName);
                // savedQuote is updated before the quote is created, so the wait loop below treats
                // this premium as already recorded.
                savedQuote = theQuote;
                PQ.PolicyId = policyId;
                PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                // The surplus-lines note is added only once, because addDesc is checked for
                // "Surplus". A null addDesc concatenates as empty. With TX set, only the note is
                // added; otherwise companyName also changes.
                if (browser.SpanByTextExists("QUOTE (Surplus Lines)"))
                {
                    if (string.IsNullOrEmpty(addDesc) || addDesc.Contains("Surplus") == false)
                    {
                        if (TX == true)
                        {
                            addDesc = addDesc + " Quoted as Surplus Lines.";
                        }
                        else
                        {
                            companyName = "Cabrillo - Surplus";
                            addDesc = addDesc + " Standard Carrier not Avaliable. Quoted through Surplus Lines.";
                        }
                    }
                }
                // Hands-free: records the quote, sets result to the premium, logs out and closes
                // the browser. It then polls until the browser URL no longer contains the carrier
                // site's host.
                if (handsFree == true)
                {
                    infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                    CreateQuote();
                    result = theQuote;
                    browser.SpanByTextClick("Logout");
                    CF.WaitUsingTicks(1);
                    browser.Close();
                    while (browser.GETURL().ToLower().Contains("www.cabgen.com")) CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                }
                else
                {
                    // Interactive mode records the quote but leaves the site open. The loop below
                    // keeps the method here while the premium is unchanged.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Close Cabrillo site to continue with next quote", LogFileName, true);
                }
            }
            while ((browser.LinkByTextExists("Print Quote Summary") || browser.DivByClassExists("annual-premium")) && (!string.IsNullOrEmpty(theQuote) && theQuote == savedQuote && !QRGlobals.CancelQuoting) && !QRGlobals.NextSite)
            {
                // Each tick re-reads the premium with the same fallback and cleanup as above. The
                // loop ends when the page loses its premium markers, the premium differs from
                // savedQuote (for example after the user edits a coverage), or a global flag is
                // set. If theQuote was empty or unsaved on entry, the loop does not run at all.
                CF.WaitUsingTicks(1);
                theQuote = browser.DivByClassGetText("insured-item annual-premium");
                if (string.IsNullOrEmpty(theQuote))
                {
                    theQuote = browser.DivByClassGetText("annual-premium");
                }
                theQuote = theQuote.Replace(".00", "");
                theQuote = CF.GetNumbersAndDecimalOnly(theQuote);
            }
            return "";
        }
        /// <summary>
        /// Handles the mobile home quote type page. On the first visit it picks the policy form
        /// whose option text matches formType, the state and company, and stops with a zero quote
        /// when none matches. It then sets the form, effective date and zip, and waits for the user
        /// to leave the page.
        /// </summary>
        private string MHQuoteType()
        {
            infoBox.Update(browser.SafehWnd(), "Mobile Home - Quote Type Page", LogFileName);
            if (!MHQuoteTypeVisited)
            {
                MHQuoteTypeVisited = true;
                // formTypeMatch starts false on each first visit and becomes true only when a
                // dropdown option matches.
                formTypeMatch = false;
                // An empty id means the Policy Form list was not found. In that case the whole
                // form block, including the ineligible exit, is skipped and the method goes on to
                // the date and zip fields.
                controlId = SetSelectListIdByLabel("Policy Form", "PolicyFormSelect");
                if (!string.IsNullOrEmpty(controlId))
                {
                    // Options are read through the Selenium driver only when the browser wrapper
                    // is AutomateChrome. With any other wrapper no option is examined,
                    // formTypeMatch stays false, and the ineligible path below is taken.
                    if (browser is AutomateChrome _automationChrome)
                    {
                        System.Collections.ObjectModel.ReadOnlyCollection<OpenQA.Selenium.IWebElement> ddForms = _automationChrome._driver.FindElements(OpenQA.Selenium.By.Id(controlId));
                        if (ddForms.Count > 0)
                        {
                            OpenQA.Selenium.Support.UI.SelectElement selectElement = new OpenQA.Selenium.Support.UI.SelectElement(ddForms[0]);
                            // The list must have more than one option. A list holding a single
                            // entry yields no match.
                            if (selectElement.Options.Count > 1) 
                            { 
                                foreach (OpenQA.Selenium.IWebElement option in selectElement.Options) 
                                { 
                                    // An option matches when its text is non-empty and contains
                                    // both formType and ho.State, using case-sensitive Contains.
                                    if (string.IsNullOrEmpty(option.Text) == false && option.Text.Contains(formType) && option.Text.Contains(ho.State)) 
                                    {
                                        // When company is set, its text with every "PC" removed
                                        // must also appear. The first match wins, and formType
                                        // becomes the full option text, which MHCoverages later
                                        // tests for "MDP".
                                        if (string.IsNullOrWhiteSpace(company) || option.Text.Contains(company.Replace("PC", "")))
                                        {
                                            formTypeMatch = true; formType = option.Text; break;
                                        }
                                    } 
                                } 
                            } 
                        }
                    }
                    // With no match, a zero quote is recorded. Hands-free sets result to "Carrier
                    // Ineligible", logs out and closes the browser; interactive mode waits while
                    // "Select Product" text is still on the page.
                    if (formTypeMatch == false)
                    {
                        string note = "Carrier Form type selected is not available to quote.";
                        if (handsFree == true)
                        {
                            CreateZeroQuote(note);
                            result = "Carrier Ineligible";
                            browser.SpanByTextClick("Logout");
                            CF.WaitUsingTicks(1);
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName);
                            return "";
                        }
                        infoBox.Update(browser.SafehWnd(), note, LogFileName, true);
                        CreateZeroQuote(note);
                        infoBox.Update(browser.SafehWnd(), "Close Cabrillo to continnue with next quote.", LogFileName, true);
                        while (browser.DivByTextExists("Select Product", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
                        return "";
                    }
                    // The company name is the second dash-separated piece of the chosen option,
                    // trimmed. Example: "A - B - C" splits into "A ", " B " and " C", so
                    // companyName is "B" and addDesc starts with " Quoted as B. ".
                    if (string.IsNullOrEmpty(formType) == false && formType.Contains("-"))
                    {
                        string[] parts = formType.Split('-');
                        if (parts.Length >= 2)
                        {
                            companyName = parts[1].Trim();
                            addDesc = " Quoted as " + companyName + ". " + addDesc;
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Form", LogFileName);
                    // The form is selected by its full option text, and a jQuery change event is
                    // fired ("FireJQChg"). The method then waits one tick before the next field.
                    if (browser.SelectListByIdSetBySelection(controlId, formType, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                controlId = SetTextboxIdByLabel("Requested Effective Date", "EffectiveDate");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                    // The effective date is typed key by key, with .01 passed as the typing delay.
                    // The zip below is set by value through jQuery instead.
                    if (browser.TextBoxByIdTypeUsingKeyboard(controlId, policyEffectiveDate, .01, "Highlight") == "NoPage") return "NoPage";
                }
                controlId = SetTextboxIdByLabel("Zip Code", "ZipCode");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, zip, "Highlight") == "NoPage") return "NoPage";
                }
            }
            // The prompt is shown on every visit, and no Next click is made here even in
            // hands-free mode. The method returns only after the "Policy Form" text leaves the
            // page or a global flag is set.
            infoBox.Update(browser.SafehWnd(), "Quote Page Complete.  Verify Entries and Click Next", LogFileName, true);
            while (browser.DivByTextExists("Policy Form", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Fills the mobile home pre-qualify page once per session: dates, perils, wind exclusion,
        /// year, construction, occupancy, address, county and purchase details. It then polls,
        /// refreshing knockOut, until the page changes.
        /// </summary>
        private string MHPreQualify()
        {
            infoBox.Update(browser.SafehWnd(), "Mobile Home - PreQualify Page", LogFileName);
            if (!MHPreQualifyVisited)
            {
                MHPreQualifyVisited = true;
                controlId = SetTextboxIdByLabel("Requested Effective Date", "EffectiveDate");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                    if (browser.TextBoxByIdTypeUsingKeyboard(controlId, policyEffectiveDate, .01, "Highlight") == "NoPage") return "NoPage";
                }
                controlId = SetSelectListIdByLabel("Perils Insured Against", "PerilsAgainst");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Perils", LogFileName);
                    // Perils is set to the fixed value "FIRECVM" whatever the input data holds.
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, "FIRECVM", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Exclude Wind", LogFileName);
                // The exclude-wind radio group is clicked with excludeWind without first checking
                // that it exists, unlike the purchase radios below.
                if (browser.RadioButtonByNameAndValueClick("xwind_1", excludeWind, "Highlight") == "NoPage") return "NoPage";
                controlId = SetTextboxIdByLabel("Model Year", "YearBuilt");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.YearBuilt, "Highlight") == "NoPage") return "NoPage";
                }
                // Construction type options are read from the page into a dialog, with
                // "Mobile/Manufactured" preselected. The dialog opens whether or not handsFree is
                // set, and the chosen text is applied by partial match.
                controlId = SetSelectListIdByLabel("Construction Type", "constructionType");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Please Select Mobile Home Construction Type", LogFileName, true);
                    SetCoordinates();
                    var mhcType = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Mobile Home Construction Type";
                    CB.cboComboBox.DataSource = mhcType;
                    CB.lblEntry.Text = "Construction Type";
                    CB.cboComboBox.SelectedItem = "Mobile/Manufactured"; CB.TopMost = true;
                    CB.ShowDialog();
                    construction = CB.cboComboBox.Text;
                    CB = null;
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, construction, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "NoPage";
                }
                // Two label wordings for months occupied are tried, the longer one first.
                controlId = SetTextboxIdByLabel("Number of continuous months home is occupied by owner each year?", "MonthsOccupied");
                if (String.IsNullOrWhiteSpace(controlId)) controlId = SetTextboxIdByLabel("Number of months occupied by owner?", "MonthsOccupied");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Occupied", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, mthsOccupiedByOwner, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                controlId = SetSelectListIdByLabel("Number of times rented in one calendar year?", "rentedPerYear");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of times rented per year", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, rentedPerYear, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                controlId = SetSelectListIdByLabel("Occupancy Type", "Occupancy");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, occupancy, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                controlId = SetTextboxIdByLabel("Street Address", "Address");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, mhAddress, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                // The lot field is looked up and filled only when mhLot has a value.
                if (string.IsNullOrEmpty(mhLot) == false)
                {
                    controlId = SetTextboxIdByLabel("Space or Lot #", "Unit");
                    if (string.IsNullOrEmpty(controlId) == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, mhLot, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                }
                controlId = SetTextboxIdByLabel("City", "City");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.City, "Highlight") == "NoPage") return "NoPage";
                }
                controlId = SetSelectListIdByLabel("County", "County");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    // County is written only when the current selection text contains "Select", so
                    // a county the page filled in itself is kept. The name is upper-cased before
                    // it is set by value.
                    string countyStatus = browser.SelectListByIdGetSelection(controlId);
                    if (string.IsNullOrEmpty(countyStatus) == false && countyStatus.Contains("Select"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.County.ToUpper(), "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                }
                // The new-purchase answer goes to whichever of the two radio group names exists,
                // trying purch60_1 first.
                if (browser.RadioButtonByNameExists("purch60_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("purch60_1", newPurchase, "Highlight") == "NoPage") return "NoPage";
                }
                else if (browser.RadioButtonByNameExists("purch602_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("purch602_1", newPurchase, "Highlight") == "NoPage") return "NoPage";
                }
                // The purchase date is typed only when one was supplied.
                if (string.IsNullOrEmpty(purchaseDate) == false)
                {
                    controlId = SetTextboxIdByLabel("Purchase Date", "PurchaseDate");
                    if (string.IsNullOrEmpty(controlId) == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                        if (browser.TextBoxByIdTypeUsingKeyboard(controlId, purchaseDate, .01, "Highlight") == "NoPage") return "NoPage";
                    }
                }
            }
            // While "Model Year" is still shown, KnockOutMessage is polled each tick, and knockOut
            // keeps the last value read before the page changed.
            infoBox.Update(browser.SafehWnd(), "PreQualify Page Complete.  Verify Entries and Click Next", LogFileName, true);
            while (browser.DivByTextExists("Model Year", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                knockOut = KnockOutMessage();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Fills the mobile home coverages page once per session, and uses formType to choose
        /// between the MDP and other coverage layouts. Location and land-ownership answers, partly
        /// asked of the user, can switch liability off. Afterwards the method polls, refreshing
        /// knockout and coverage values, until the page changes.
        /// </summary>
        private string MHCoverages()
        {
            infoBox.Update(browser.SafehWnd(), "Mobile Home - Coverages Page", LogFileName);
            if (!MHCoveragesVisited)
            {
                MHCoveragesVisited = true;
                // Length and width are entered only when the mobile home record has non-blank
                // values.
                if (!string.IsNullOrWhiteSpace(mh.Length))
                {
                    controlId = SetTextboxIdByLabel("Length", "mhLength");
                    if (string.IsNullOrEmpty(controlId) == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Length", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, mh.Length, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                }
                if (!string.IsNullOrWhiteSpace(mh.Width))
                {
                    controlId = SetTextboxIdByLabel("Width", "mhWidth");
                    if (string.IsNullOrEmpty(controlId) == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Width", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, mh.Width, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                }
                controlId = SetSelectListIdByLabel("Foundation Type", "foundation");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                    // Foundation is set by value, then one tick passes before the location list is
                    // read.
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, foundationTypeValue, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                controlId = SetSelectListIdByLabel("Location/Level", "location");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    // The park or subdivision name must be an exact entry in the option list to be
                    // auto-selected. Once it is, it is applied upper-cased by partial match.
                    var locationLevel = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                    if (locationLevel.Contains(mh.ParkSubdivision))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Location/Level", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, mh.ParkSubdivision.ToUpper(), "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(1);
                    }                   
                    // If the list still shows the exact placeholder " -- Select A Location -- ",
                    // the user picks. "Park" and "Subdivision" preselect the matching "Not In This
                    // List" entry and set MHLandOwner to "No". "None" leaves no preselection and
                    // sets MHLandOwner to "Yes".
                    if (browser.SelectListByIdGetSelection(controlId) == " -- Select A Location -- ")
                    {
                        infoBox.Update(browser.SafehWnd(), "Please Select Mobile Home Location/Level", LogFileName, true);
                        SetCoordinates();
                        // location is cleared so a value from an earlier quote does not become the
                        // preselected choice.
                        location = "";
                        if (mh.Location == "Park")
                        {
                            location = "Not In This List - Park";
                            MHLandOwner = "No";
                        }
                        else if (mh.Location == "Subdivision")
                        {
                            location = "Not In This List - Subdivision";
                            MHLandOwner = "No";
                        }
                        else if (mh.Location == "None")
                        {
                            MHLandOwner = "Yes";
                        }
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = " Mobile Home Location/Level";
                        CB.cboComboBox.DataSource = locationLevel;
                        CB.lblEntry.Text = "Location/Level";
                        CB.cboComboBox.SelectedItem = location; CB.TopMost = true;
                        CB.ShowDialog();
                        location = CB.cboComboBox.Text;
                        CB = null;
                        infoBox.Update(browser.SafehWnd(), "Setting Location/Level", LogFileName);
                        // The user's choice is applied by exact text, unlike the partial match
                        // used for the automatic case above.
                        if (browser.SelectListByIdSetBySelection(controlId, location, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "NoPage";
                    }
                }
                controlId = SetTextboxIdByLabel("Park/Subdivision Name", "subdivisionName");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    // The name field gets the park or subdivision name, or "Other" when there is
                    // none.
                    if (!string.IsNullOrWhiteSpace(mh.ParkSubdivision))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Subdivision Name", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, mh.ParkSubdivision, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, "Other", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                }
                controlId = SetSelectListIdByLabel("Dwelling Loss Settlement Type", "LossSettlement");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    // Whenever the loss settlement list is found, a note is appended to pqMessages
                    // and the value is forced to "RCV".
                    pqMessages += "Loss Settlement set to Replacement Cost.\r\n";
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Settlement Type", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, "RCV", "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                controlId = SetTextboxIdByLabel("Prior Insurance Carrier", "PriorCarrier");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, priorCarrier, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                // Two label wordings for the prior policy's end date are tried.
                controlId = SetTextboxIdByLabel("Last Coverage Date of the Prior Policy", "PriorExpDate");
                if (string.IsNullOrEmpty(controlId))
                {
                    controlId = SetTextboxIdByLabel("Date Coverage Expired or Canceled", "PriorExpDate");
                }
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage Expired or Canceled", LogFileName);
                    if (browser.TextBoxByIdTypeUsingKeyboard(controlId, priorExpDate, .01, "Highlight") == "NoPage") return "NoPage";
                }
                // Coverage control ids are kept in their own fields rather than in controlId,
                // which is reused for each lookup.
                controlIdCovA = SetTextboxIdByLabel("Coverage A - Dwelling", "CoverageA");
                if (string.IsNullOrEmpty(controlIdCovA) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov A - Dwelling", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovA, coverageA, "Highlight") == "NoPage") return "NoPage";
                }
                controlId = SetTextboxIdByLabel("Attached Structures", "attachedStructres");
                if (string.IsNullOrEmpty(controlId) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Attached Structures", LogFileName);
                    // Attached structures is always entered as 1000 when the field exists.
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, "1000", "Highlight") == "NoPage") return "NoPage";
                }
                // A formType containing "MDP" skips Coverage B here. The MDP layout also uses one
                // combined liability and med pay list, set from coverageEF with a click; other
                // forms set Liability from coverageE.
                if (formType.Contains("MDP") == false)
                {
                    controlIdCovB = SetTextboxIdByLabel("Coverage B - Unattached Structures", "CoverageB");
                    if (string.IsNullOrEmpty(controlIdCovB) == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage B - Unattached Structures", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovB, coverageB, "Highlight") == "NoPage") return "NoPage";
                    }
                }
                controlIdCovC = SetTextboxIdByLabel("Coverage C - Personal Property", "CoverageC");
                if (string.IsNullOrEmpty(controlIdCovC) == false)
                {
                    // coverageC is recalculated from its current value and coverageA before entry.
                    // The field keeps the new value after this page.
                    coverageC = GetCoverageCForMobileHome(coverageC, coverageA);
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Property", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovC, coverageC, "Highlight") == "NoPage") return "NoPage";
                }
                if (formType.Contains("MDP"))
                {
                    controlIdCovE = SetSelectListIdByLabel("Liability and Med Pay", "CoverageE");
                    if (string.IsNullOrEmpty(controlIdCovE) == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Cov E and F - Liability and Med Pay", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovE, coverageEF, "Highlight", "Click") == "NoPage") return "NoPage";
                    }
                }
                else
                {
                    controlIdCovE = SetSelectListIdByLabel("Liability", "CoverageE");
                    if (string.IsNullOrEmpty(controlIdCovE) == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Cov E - Liability", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovE, coverageE, "Highlight") == "NoPage") return "NoPage";
                    }
                }
                // Medical payments is looked up for both layouts and filled only if the page has
                // that label.
                controlIdCovF = SetSelectListIdByLabel("Medical Payments", "CoverageF");
                if (string.IsNullOrEmpty(controlIdCovF) == false)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov F - Medical Payments", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovF, coverageF, "Highlight") == "NoPage") return "NoPage";
                }
                // MHLandOwner is cleared, so the dialog opens without the Yes or No set in the
                // location step. "Yes" becomes "true"; any other answer, including a blank,
                // becomes "false" to match the radio values.
                if (browser.RadioButtonByNameExists("ownland_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Please Select does the insured own the land", LogFileName, true);
                    SetCoordinates();
                    MHLandOwner = "";
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Does the insured own the land?";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "Land ownership:";
                    CB.cboComboBox.SelectedItem = MHLandOwner; CB.TopMost = true;
                    CB.ShowDialog();
                    MHLandOwner = CB.cboComboBox.Text;
                    CB = null;
                    if (MHLandOwner == "Yes")
                    {
                        MHLandOwner = "true";
                    }
                    else
                    {
                        MHLandOwner = "false";
                        // When the insured does not own the land and location contains PRIVATE or
                        // SUBDIVISION (ignoring case), liability is set to "NC" through
                        // controlIdCovE and a note is added. The result of that call is not
                        // checked.
                        if (!string.IsNullOrEmpty(location) && (location.ToUpper().Contains("PRIVATE") || location.ToUpper().Contains("SUBDIVISION")))
                        {
                            pqMessages += "Liability and Med Pay excluded based on carrier requirements.\r\n";
                            browser.ControlByIdSetByValueUsingJQuery(controlIdCovE, "NC", "Highlight");
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting does the insured own the land", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("ownland_1", MHLandOwner, "Highlight") == "NoPage") return "NoPage";
                }
            }
            // While "Park/Subdivision Name" is still shown, each tick refreshes knockOut and calls
            // GetCurrentCoverages. The last values read before the page changes are the ones left
            // in place.
            infoBox.Update(browser.SafehWnd(), "Coverages Page Complete.  Verify Entries and Click Next", LogFileName, true);
            while (browser.DivByTextExists("Park/Subdivision Name", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                knockOut = KnockOutMessage();
                GetCurrentCoverages();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
