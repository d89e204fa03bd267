using OpenQA.Selenium;
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using CyviRix;

namespace CyviRix
{
    public sealed partial class Site_AAA_Home : WebSitePropertyCarrier
    {
        private string NewQuotePage()
        {
            // Works through the new-quote page in three stages: it fills the account-holder fields
            // once per run, then clicks Search (hands-free) or hands control to the user, then
            // polls until the existing-account search area goes away. It returns "NoPage" as soon
            // as any browser call whose result it checks reports that, and "" otherwise.
            infoBox.Update(browser.SafehWnd(), "New Quote Page", LogFileName, false);
            string fieldId;
            if (!NewQuotePageVisited)
            {
                // The flag is set before any field is filled, so a later call skips straight to
                // the Search/wait stage even if this pass stopped early with "NoPage".
                NewQuotePageVisited = true;
                // fieldId is looked up again for each field and reused; GetFieldIdByLabelText's
                // result is not checked before use.
                fieldId = GetFieldIdByLabelText("First Name");
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                // Results from this class's own TextBoxByIdSetValue wrapper are ignored, unlike
                // the browser.TextBoxByIdSetValue calls below, whose "NoPage" result ends the
                // method.
                TextBoxByIdSetValue(fieldId, client.NameFirst);
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    fieldId = GetFieldIdByLabelText("Middle Initial");
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName, false);
                    // The IsNullOrWhiteSpace guard means the middle name has at least one
                    // character, so Substring(0, 1) cannot run past the end; for example, "Marie"
                    // sends "M".
                    TextBoxByIdSetValue(fieldId, client.NameMiddle.Substring(0, 1));
                }
                fieldId = GetFieldIdByLabelText("Last Name");
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                // Only the last name goes through CF.RemoveSpecialCharacters; first and middle
                // names are sent as stored.
                TextBoxByIdSetValue(fieldId, CF.RemoveSpecialCharacters(client.NameLast));
                if (!string.IsNullOrWhiteSpace(suffix))
                {
                    fieldId = GetFieldIdByLabelText("Suffix");
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(fieldId, suffix, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                }
                fieldId = GetFieldIdByLabelText("Street Address");
                infoBox.Update(browser.SafehWnd(), "Setting Street Address", LogFileName, false);
                TextBoxByIdSetValue(fieldId, ho.Address);
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    fieldId = GetFieldIdByLabelText("Extended Address ( Apt, Ste, Unit etc.) ");
                    infoBox.Update(browser.SafehWnd(), "Setting Extended Address ( Apt, Ste, Unit etc.) ", LogFileName, false);
                    TextBoxByIdSetValue(fieldId, ho.Address2);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName, false);
                // Zip and City are addressed by fixed ids rather than by label lookup, and their
                // results are checked for "NoPage".
                if (browser.TextBoxByIdSetValue("Zip", ho.Zip, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("City", ho.City, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                // ho.State passes through CF.GetStateFromAbrev before the state list is set.
                SelectListByHTMLSetBySelection("address.state.value", CF.GetStateFromAbrev(ho.State));
                infoBox.Update(browser.SafehWnd(), "Setting Primary Phone", LogFileName, false);
                // The primary phone type is always selected, while each of the three numbers below
                // is entered only when it is not blank.
                SelectListByHTMLSetBySelection("accountHolderView.primaryPhoneType.value", phoneType);
                if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Work Phone", LogFileName, false);
                    TextBoxByNgModelSetValue("accountHolderView.workNumber.value", client.PhoneNumberAlt);
                }
                if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
                { 
                    infoBox.Update(browser.SafehWnd(), "Setting Home Phone", LogFileName, false);
                    TextBoxByNgModelSetValue("accountHolderView.homeNumber.value", client.PhoneNumber);
                }
                if (!string.IsNullOrWhiteSpace(client.PhoneCell))
                { 
                    infoBox.Update(browser.SafehWnd(), "Setting Cell", LogFileName, false);
                    TextBoxByNgModelSetValue("accountHolderView.cellNumber.value", client.PhoneCell);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName, false);
                // The email address decides the Yes/No radio. The Email Address field is looked up
                // only after Yes is clicked and one wait tick has passed.
                if (CF.IsValidEMail(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Yes", LogFileName, false);
                    if (browser.RadioButtonByIdClick("binaryinputctrlx0Left", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                    fieldId = GetFieldIdByLabelText("Email Address");
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName, false);
                    TextBoxByIdSetValue(fieldId, client.EmailAddress);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked No", LogFileName, false);
                    if (browser.RadioButtonByIdClick("binaryinputctrlx0Right", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                if (browser.TextBoxByIdSetValue("localDateChooser", client.DateOfBirth, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Education Level", LogFileName, false);
                SelectListByHTMLSetBySelection("accountHolderView.educationalLevel.value", homeEducationLevel);
                infoBox.Update(browser.SafehWnd(), "Setting Education Level", LogFileName, false);
                try
                {
                    // Collects the Producer Code options and drops the placeholder entry, so Count
                    // reflects only real codes.
                    List<string> Options = browser.SelectListByNameGetAllSelectionsReturnList("ProducerCode", new string[] { "NoRegEx" });
                    Options.Remove("-- Choose Producer Code --");
                    // Exactly one real code wins even over a producerCode already set. With
                    // several codes and a producerCode already set, the stored value is kept
                    // unchanged.
                    if (Options.Count == 1)
                        producerCode = Options[0];
                    else if (string.IsNullOrWhiteSpace(producerCode))
                    {
                        // In hands-free mode, the first code is taken and a note is appended to
                        // pqMessages. If the list is empty, Options[0] throws, the empty catch
                        // swallows it, and producerCode stays blank.
                        if (handsFree)
                        {
                            producerCode = Options[0];
                            pqMessages = pqMessages + "Default Producer not found. Producer code set to " + producerCode + " for quote." + Environment.NewLine + "Run a standard quote on quoting PC to choose and save correct Producer Code.";
                        }
                        else
                        {
                            // SetCoordinates runs first so that xCoordinate and yCoordinate are
                            // set before the dialog is built at that position.
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Producer Code", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Select Producer Code";
                            CB.cboComboBox.DataSource = Options;
                            CB.lblEntry.Text = "Producer Code";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            // With "always use" checked, an "AAAProducerCode" carrier default is
                            // saved. Its Id reuses the existing default's Id when one exists, and
                            // is 0 otherwise.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<QRFrontDoor.CarrierDefault> cds = new List<QRFrontDoor.CarrierDefault>();
                                cds.Add(new QRFrontDoor.CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "AAAProducerCode", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AAAProducerCode")?.Id ?? 0 });
                                QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }
                            // The saved default and producerCode both come from the combo box
                            // text, so they match.
                            producerCode = CB.cboComboBox.Text;
                        }
                    }
                }
                catch { }
                // The selection is attempted whatever path ran above, including when producerCode
                // is still blank.
                if (browser.SelectListByNameSetBySelection("ProducerCode", producerCode, new string[] { "NoRegEx", "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
                if (browser.ButtonByTextAndByIndexClick("Next", 0, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
                if (browser.ButtonByTextClick("Search", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
            }
            else infoBox.Update(browser.SafehWnd(), "Account Search page complete. Verify Entries and Click Continue", LogFileName, true);
            // The loop ends when the search div disappears or the global NextSite or CancelQuoting
            // flag is set. On each tick, it clicks "Continue as a New Customer" whenever that
            // button is present.
            while (browser.DivByIdExists("existing-account-search") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.ButtonByTextExists("Continue as a New Customer"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue as a New Customer", LogFileName, false);
                    if (browser.ButtonByTextClick("Continue as a New Customer", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Handles the product-selection page. On the first visit it maximizes the window once,
        /// fills the effective date, state and program, and for quick quotes screens the risk. It
        /// then continues (hands-free) or waits for the user, and polls for business errors until
        /// the state list leaves the page. Ineligible or errored risks get a zero quote, and the
        /// method returns "".
        /// </summary>
        private string ProductSelection()
        {
            infoBox.Update(browser.SafehWnd(), "Product Selection Page", LogFileName, false);
            if (!ProductSelectionVisited)
            {
                ProductSelectionVisited = true;
                // ProductSiteMaxed is separate from ProductSelectionVisited. Maximize and
                // BringToFront run at most once, and any exception from them is ignored.
                if (!ProductSiteMaxed)
                {
                    ProductSiteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch { }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName, false);
                // The effective date uses the Blur option instead of DispatchChange, unlike the
                // fields on the new-quote page.
                if (browser.TextBoxByIdSetValue("BasicPolicy.EffectiveDt", policyEffectiveDate, new string[] { "Highlight", "Blur" }) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("BasicPolicy.ControllingStateCd", state, new string[] { "Highlight" }) == "NoPage") return "NoPage";
                // The program list is filled only when the page shows it.
                if (browser.SelectListByIdExists("BasicPolicy.ProgramCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Program", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.ProgramCd", formType, new string[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                if (quickQuote == "Yes")
                {
                    // CheckIfIneligible recomputes riskIneligible from the home and driver data
                    // before it is read here.
                    CheckIfIneligible();
                    if (riskIneligible)
                    {
                        // In hands-free mode, an ineligible risk is recorded as a zero quote and
                        // valid is cleared. The site then signs out without waiting, closes the
                        // "Message from webpage" dialog if it appears, clears the info box and
                        // closes the browser. The result is "", not "NoPage".
                        if (handsFree)
                        {
                            CreateZeroQuote("Risk Ineligible");
                            valid = false;
                            browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                            if (browser.DialogBoxExist("Message from webpage"))
                                browser.CloseDialogNoTitle();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            browser.Close();
                            return "";
                        }
                        // With a user present, the zero quote is still created, but the browser is
                        // left open until the state list disappears or a global flag stops
                        // quoting.
                        CreateZeroQuote("The Risk is ineligible and it cannot be quoted.");
                        infoBox.Update(browser.SafehWnd(), "The Risk is ineligible and it cannot be quoted. Close site to continue with next quote.", LogFileName, true);
                        while (browser.SelectListByIdExists("BasicPolicy.ControllingStateCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        return "";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Program", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("allgood") == "NoPage") return "NoPage";
                }
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                // A "NoPage" result from the Continue click ends the method; in attended mode,
                // nothing is clicked and the user continues by hand.
                if (browser.LinkByIdClick("Continue", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
            }
            else infoBox.Update(browser.SafehWnd(), "Product Selection page complete. Verify Entries and Click Continue", LogFileName, true);
            // Polls until the state list leaves the page. On each tick, a visible
            // GenericBusinessError div with non-blank text ends the page with a zero quote that
            // carries that text.
            while (browser.SelectListByIdExists("BasicPolicy.ControllingStateCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.DivByIdExists("GenericBusinessError") && browser.DivByIdIsVisible("GenericBusinessError"))
                {
                    string errors = browser.DivByIdGetText("GenericBusinessError");
                    if (!string.IsNullOrWhiteSpace(errors))
                    {
                        // The hands-free path mirrors the ineligible case above: zero quote, valid
                        // = false, sign out, optional dialog close, then close the browser.
                        if (handsFree)
                        {
                            CreateZeroQuote(errors); 
                            valid = false;
                            browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                            if (browser.DialogBoxExist("Message from webpage"))
                                browser.CloseDialogNoTitle();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            browser.Close();
                            return "";
                        }
                        // In attended mode, the error text is shown and recorded, then the method
                        // waits as in the ineligible case until the user resolves the errors or
                        // closes the site.
                        infoBox.Update(browser.SafehWnd(), errors, LogFileName, true);
                        CreateZeroQuote(errors);
                        infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve issues or close site to continue with the next quote.", LogFileName, true);
                        while (browser.SelectListByIdExists("BasicPolicy.ControllingStateCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        return "";
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
        /// <summary>
        /// Resets riskIneligible and then only ever sets it to true, so any single matching
        /// condition makes the whole risk ineligible.
        /// </summary>
        private void CheckIfIneligible()
        {
            riskIneligible = false;
            if (ho.underwriting.Trampoline || ho.underwriting.Foreclosure || ho.underwriting.InsuranceCanceled) riskIneligible = true;
            // A pool counts only when ho.Pool is non-blank and not "None", and then only without a
            // fence. For example, Pool "In Ground" with PoolFence false is ineligible, while Pool
            // "None" is ignored.
            if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None") if (!ho.PoolFence) riskIneligible = true;
            for (int j = 0; j < driversList.Count; j++)
            {
                // Every driver is checked, and the status must exactly match one of the four
                // listed strings; any other value, including a different letter case, leaves the
                // flag unchanged.
                if (driversList[j].LicenseStatus == "Expired" || driversList[j].LicenseStatus == "Suspended" || driversList[j].LicenseStatus == "Cancelled" || driversList[j].LicenseStatus == "Permanently Revoked") riskIneligible = true;
            }

        }
    }
}
