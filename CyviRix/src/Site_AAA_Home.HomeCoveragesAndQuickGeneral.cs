/*
 * Automates four pages of a web insurance quoting flow through the shared browser wrapper: home
 * coverages, umbrella, premium and the general applicant page. Each page method posts progress to
 * infoBox and fills fields by element id. It returns "NoPage" as soon as a setter or click it
 * checks reports "NoPage", and "" otherwise. HomeCoverageVisited and GeneralVisited make field
 * entry run only on the first call for a page; later calls skip to the prompts and waits. Each
 * method ends by polling once per tick until a marker element of its page disappears or
 * QRGlobals.NextSite or QRGlobals.CancelQuoting is set, so control returns to the caller only
 * after the user or the site leaves the page.
 */
using CyviRix.Automation;
using OpenQA.Selenium;
using System;
using System.Collections.Generic;

namespace CyviRix
{
    public sealed partial class Site_AAA_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the coverages page in a fixed order: coverage A, then the optional B and C
        /// increases, then every select list, a Save click, and finally the coverage-list Add
        /// buttons. Any setter that returns "NoPage" stops the fill at that field and the method
        /// returns "NoPage" at once.
        /// </summary>
        private string HomeCoverages()
        {
            infoBox.Update(browser.SafehWnd(), "Home Coverages Page", LogFileName, false);
            if (HomeCoverageVisited == false)
            {
                // The flag is set before any field is written. A call that returned "NoPage" part
                // way through will therefore not refill the page on a later call; it goes straight
                // to the wait loop.
                HomeCoverageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting A - Dwelling", LogFileName, false);
                // Coverage A is always written, even when coverageA is empty. B and C below are
                // written only when they have a value, so an empty value leaves whatever the site
                // shows.
                if (browser.TextBoxByIdSetValue("Building.CovALimit", coverageA, new string[] { "Highlight", "Change" }) == "NoPage")
                    return "NoPage";
                // The text boxes pass "Change" along with "Highlight"; the select lists below pass
                // only "Highlight".
                if (!string.IsNullOrEmpty(coverageB))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Increased Other Structures", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Building.CovBLimitIncrease", coverageB, new string[] { "Highlight", "Change" }) == "NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrEmpty(coverageC))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Increased Personal Property", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Building.CovCLimitIncrease", coverageC, new string[] { "Highlight", "Change" }) == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Coverage E - Liability", LogFileName, false);
                // Liability, medical, the two deductibles and the remaining indicators are all set
                // unconditionally from the values this class holds, whether or not they are empty.
                if (browser.SelectListByIdSetBySelection("Building.CovELimit", coverageE, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Coverage F - Medical", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.CovFLimit", coverageF, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting All Peril Deductible", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.AllPerilDed", aopDeductible, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.HurrDed", hurricaneDeductible, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Coverage", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.SinkholeEligibilityInd", sinkhole, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost on Dwelling", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.ERCDInd", increaseReplacementCostOnDwelling, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.PPRCInd", personalPropertyReplacementCost, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.OrdAndLaw", ordinanceOrLaw, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                // Identity theft comes from the ho flag rather than a string field, and the list
                // is set to the literal "Yes" only when the flag is true. Otherwise the site's
                // current choice is left untouched.
                if (ho.IdentityTheft)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Identity Theft", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Building.IDFRAUDInd", "Yes", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.ANIMALLIA", dogLiability, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.PERSINJLimit", personalInjury, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.LOSSASMTLimit", lossAssessment, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure Coverage", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.ScreenedEnclCoverage", screenedCoverage, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Water and Sewer Backup", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Building.SEWERInd", waterBackup, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";

                // The result of this Save click is not checked, so a "NoPage" here does not stop
                // the method. The Add buttons for mold and the HO-6 coverage are clicked only
                // after this save.
                browser.LinkByIdClick("Save", new string[] { "Highlight" });

                // Clicking Add brings up a question whose limit list has the id
                // Ques_CoverageLimit. The one-tick wait gives it time to appear before it is set,
                // and the Save afterwards stores the mold limit.
                if (!string.IsNullOrEmpty(fungusMold))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Add for Increase Mold Limit", LogFileName, false);
                    if (browser.LinkByIdClick("CoverageList_MOLD_Add") == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Increased Mold Limit", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Ques_CoverageLimit", fungusMold, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                    browser.LinkByIdClick("Save", new string[] { "Highlight" });
                    CF.WaitUsingTicks(1);
                }
                // This is a substring test on FormType, so any form type containing "HO-6"
                // matches. Only the Add button is clicked; no fields of that coverage are filled
                // here.
                if (ho.FormType.Contains("HO-6"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Add for Unit-owners Special Coverage", LogFileName, false);
                    if (browser.LinkByIdClick("CoverageList_UOSC_Add") == "NoPage")
                        return "NoPage";
                    CF.WaitUsingTicks(1);
                }
            }
            // The true flag marks the prompts that ask the user to act. The loop lasts while the
            // coverage A box is still on the page. Each tick calls GetCurrentCoverages, so edits
            // the user makes before moving on are read again.
            infoBox.Update(browser.SafehWnd(), "Home Coverages page complete. Verify Entries and Click Next Page", LogFileName, true);
            while (browser.TextBoxByIdExists("Building.CovALimit") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                GetCurrentCoverages();
            }
            return "";
        }

        /// <summary>
        /// Sets nothing on the umbrella page. It prompts the user, then waits until the
        /// Line.UmbrellaInd box is gone or a global flag ends the wait.
        /// </summary>
        private string Umbrella()
        {
            infoBox.Update(browser.SafehWnd(), "Umbrella page. Verify Entries and Click Continue", LogFileName, true);
            while (browser.TextBoxByIdExists("Line.UmbrellaInd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// Reads the quote number and the premium with taxes and fees as text from the summary
        /// table. It saves and records a quote only when a premium is shown, then holds on the page
        /// while the pay-plan radio button exists.
        /// </summary>
        private string Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName, false);
            string premiumAmt = "";
            string quote = "";
            // addDesc is assigned before the table is read, so it holds this text whether or not a
            // quote is created below.
            addDesc = "Quote includes Homeowners and Vehicle coverage";
            quote = browser.TableCellByIdGetText("QuoteAppSummary_QuoteAppNumber");
            premiumAmt = browser.TableCellByIdGetText("QuoteAppSummary_PremWithTaxesFeesAmt");
            // An empty cell or the exact text "0" counts as no premium. Any other text, for
            // example "1,234.00", is stored in PQ.PremiumText as it stands, without being parsed.
            if (!string.IsNullOrEmpty(premiumAmt) && premiumAmt != "0")
            {
                PQ.PolicyId = quote;
                PQ.PremiumText = premiumAmt;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                // The Save click's result is ignored. CreateQuote runs after it, and the prompt
                // before CreateQuote asks the user to adjust the description and add the entry.
                browser.LinkByIdClick("Save", new string[] { "Highlight" });
                infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                CreateQuote();
                infoBox.Update(browser.SafehWnd(), "Close AAA site to continue with next quote", LogFileName, true);
            }
            else
                infoBox.Update(browser.SafehWnd(), "Fix errors or Close AAA site to continue with next quote", LogFileName, true);
            // This wait runs in both branches. It ends when the pay-plan radio button
            // InsuredOnlyBillingEntityPayPlanCd_1 is gone or a global flag is set.
            while (browser.RadioButtonByIdExists("InsuredOnlyBillingEntityPayPlanCd_1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// On the first call, fills applicant, co-applicant, contact and address fields and
        /// verifies the address. On every call, it handles the Policy Pre-Fill button and the
        /// Populate Information dialog, moves on or prompts, and watches for a site service error
        /// until the page changes.
        /// </summary>
        private string QuickGeneral()
        {
            infoBox.Update(browser.SafehWnd(), "General Page", LogFileName, false);
            if (GeneralVisited == false)
            {
                GeneralVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredName.GivenName", client.NameFirst, new string[] { "Highlight", "Blur" }) == "NoPage")
                    return "NoPage";
                if (!string.IsNullOrEmpty(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    // Only the first character of the middle name is typed, so "Lee" becomes "L".
                    // The co-applicant middle name below is cut the same way.
                    if (browser.TextBoxByIdSetValue("InsuredName.OtherGivenName", client.NameMiddle.Substring(0, 1), new string[] { "Highlight", "Blur" }) == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                // The last name passes through CF.RemoveSpecialCharacters before it is typed,
                // while the first name is typed as given.
                if (browser.TextBoxByIdSetValue("InsuredName.Surname", CF.RemoveSpecialCharacters(client.NameLast), new string[] { "Highlight", "Blur" }) == "NoPage")
                    return "NoPage";
                if (!string.IsNullOrEmpty(client.DateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredPersonal.BirthDt", client.DateOfBirth, new string[] { "Highlight", "Blur" }) == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Order Insurance Score", LogFileName, false);
                // Permission to order the insurance score is always set from creditPermission. The
                // co-applicant's choice is set only when it is not blank.
                if (browser.SelectListByIdSetBySelection("BasicPolicy.DenyNCFOrderIndApplicant", creditPermission, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";

                if (!string.IsNullOrEmpty(coAppFirstName))
                {
                    // coAppEntered becomes true only when a co-applicant first name exists. A
                    // co-applicant given only a last name or birth date leaves the flag unchanged.
                    coAppEntered = true;
                    infoBox.Update(browser.SafehWnd(), "Setting Co-applicant First Name", LogFileName, false);
                    // The co-applicant name boxes pass only "Highlight". The co-applicant birth
                    // date, like the applicant fields, also passes "Blur".
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.GivenName", coAppFirstName, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrEmpty(coAppMiddleName))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Middle Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.OtherGivenName", coAppMiddleName.Substring(0, 1), new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrEmpty(coAppLastName))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Last Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.Surname", CF.RemoveSpecialCharacters(coAppLastName), new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrEmpty(coAppDOB))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Date of Birth", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredPersonalJoint.BirthDt", coAppDOB, new string[] { "Highlight", "Blur" }) == "NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrWhiteSpace(coAppCreditPermission))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Score for Co App", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.DenyNCFOrderIndCoApplicant", coAppCreditPermission, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrEmpty(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredEmail.EmailAddr", client.EmailAddress, new string[] { "Highlight" })=="NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrEmpty(primaryPhoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Phone Type", LogFileName, false);
                    // When a primary phone number exists, the phone type is always set to the
                    // literal "Home" before the number is typed.
                    if (browser.SelectListByIdSetBySelection("InsuredPhonePrimary.PhoneName", "Home", new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredPhonePrimary.PhoneNumber", primaryPhoneNumber, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                if (string.IsNullOrWhiteSpace(client.EmailAddress))
                {
                    // The opt-out box is checked when the email is null, empty or whitespace. The
                    // checkbox call's result is not examined.
                    browser.CheckBoxByIdCheck("InsuredEmail.EmailOptOut");
                }
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredResidentAddr.Addr1", ho.Address, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                if (!string.IsNullOrEmpty(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredResidentAddr.Addr2", ho.Address2, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredResidentAddr.City", ho.City, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredResidentAddr.PostalCode", ho.Zip, new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";
                // County is set here only when the county list is already on the page after the
                // zip is entered. It is checked again after address verification.
                if (browser.SelectListByIdExists("InsuredResidentAddr.County"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("InsuredResidentAddr.County", ho.County, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName, false);
                // Clicking the verify image and then waiting two ticks gives the site time to
                // respond before CheckAddressValidation inspects the result.
                if (browser.ImageByIdClick("InsuredResidentAddr.addrVerifyImg", new string[] { "Highlight" }) == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(2);
                CheckAddressValidation();

                if (!string.IsNullOrEmpty(yearsAtAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Years at Current Address", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Insured.YearsAtCurrentAddress", yearsAtAddress, new string[] { "Highlight" }) == "NoPage")
                        return "NoPage";
                }
                // After verification the active county list may not show ho.County. The selection
                // is compared with ho.County exactly, and a blank or different value leads to
                // another attempt.
                if (browser.SelectListByIdExists("InsuredResidentAddr.County", new string[] { "NoRegEx" }))
                {
                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("InsuredResidentAddr.County"))
                        || browser.SelectListByIdGetSelection("InsuredResidentAddr.County") != ho.County)
                    {
                        //we can get out of sync on what the active county list is
                        infoBox.Update(browser.SafehWnd(), "Setting County Again", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("InsuredResidentAddr.County", ho.County, new string[] { "Highlight" }) == "NoPage")
                            return "NoPage";

                        if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("InsuredResidentAddr.County"))
                            || browser.SelectListByIdGetSelection("InsuredResidentAddr.County") != ho.County)
                        {
                            //three tries at this
                            try
                            {
                                // The last resort reads every option and selects items[2], the
                                // third entry, when the list has more than one. That index needs
                                // at least three entries. Any exception from reading or selecting
                                // is swallowed by the empty catch, and the county is left as it
                                // is.
                                List<string> items = browser.SelectListByIdGetAllSelectionsReturnList("InsuredResidentAddr.County");
                                if (items.Count > 1)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting County Again", LogFileName, false);
                                    if (browser.SelectListByIdSetBySelection("InsuredResidentAddr.County", items[2], new string[] { "Highlight" }) == "NoPage")
                                        return "NoPage";
                                }
                            }
                            catch
                            {
                                //Ignore
                            }
                        }
                    }
                }
            }

            // This block sits outside the GeneralVisited check, so the Pre-Fill button is looked
            // for and clicked on every call to this method.
            if (browser.ButtonByValueExists("Policy Pre-Fill"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Policy Pre-Fill", LogFileName, false);
                if (browser.ButtonByValueClick("Policy Pre-Fill", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "NoPage";

                // After a three-tick wait the code polls the message paragraph until it has text,
                // the PopulateInformation link exists, or CF.ElapsedTime for the start time
                // reaches 15. Only a displayed message carrying that exact text sets
                // noPreFillInfoReturned. A browser that is not an AutomateChrome skips this check.
                CF.WaitUsingTicks(3);
                try
                {
                    //this is return when no pre-fill information is available, continue on like nothing happened as we don't need to close out any dialog box
                    AutomateChrome ac = browser as CyviRix.Automation.AutomateChrome;
                    if (ac != null)
                    {
                        try
                        {
                            IWebElement noPreFill = ac.FindElementByXPath("//p[@id=\"CVMessageText\"]");
                            DateTime dt = DateTime.Now;
                            while (string.IsNullOrWhiteSpace(noPreFill.Text) && !browser.LinkByIdExists("PopulateInformation") && CF.ElapsedTime(dt) < 15)
                                CF.WaitUsingTicks(1);
                            if (noPreFill.Displayed && noPreFill.Text.Contains("Policy Pre-Fill information is not available for this QQ"))
                                noPreFillInfoReturned = true;
                        }
                        catch { }
                    }
                }
                catch
                { }
            }
            // active stays false unless the browser is an AutomateChrome and the
            // PopulateInformation link is found and displayed. Any exception while finding it also
            // leaves active false.
            try
            {
                bool active = false;
                AutomateChrome ac = browser as CyviRix.Automation.AutomateChrome;
                if (ac != null)
                {
                    try
                    {
                        IWebElement populateInformation = ac.FindElementByXPath("//a[@id=\"PopulateInformation\"]");
                        active = populateInformation.Displayed;
                    }
                    catch { }
                }
                if (active)
                {
                    // The prefill dialog is showing, so any earlier "not available" result is
                    // cleared.
                    noPreFillInfoReturned = false;
                    // In hands-free mode the dialog is submitted automatically. Otherwise the user
                    // is prompted and the method waits until the link is gone or a global flag is
                    // set.
                    if (handsFree)
                    {
                        if (browser.CheckBoxByIdExists("PBILimit_Checkbox")
                            && browser.CheckBoxByIdChecked("PBILimit_Checkbox"))
                        {
                            //this indicates we are in a space where we didn't get the correct driver information
                            //and defaults have been populated and combined single limits are checked
                            //we will blank out the auto information and wait for the second prefill dialog box
                            SetAutoPolicyCoveragesToBlank();
                        }
                        infoBox.Update(browser.SafehWnd(), "Clicked Populate Information", LogFileName, false);
                        if (browser.LinkByIdClick("PopulateInformation", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select the Data you would like to Pre-Fill and click Populate Information", LogFileName, true);
                        while (browser.LinkByIdExists("PopulateInformation") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }
            }
            catch { }

            // In hands-free mode Next Page is clicked and a "NoPage" result ends the method.
            // Otherwise the user is asked to click it.
            CF.WaitUsingTicks(1);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Page", LogFileName, false);
                if (browser.LinkByIdClick("NextPage", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "General page complete. Verify Entries and Click Next Page", LogFileName, true);
            }
            // The state list marks the general page. Each tick runs CheckForErrors and
            // CheckForMissingInfo, then reads the ServiceError div to catch an "Unable to Process
            // Request" failure from the site.
            while (browser.SelectListByIdExists("InsuredResidentAddr.StateProvCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors();
                CheckForMissingInfo("General Information tab");
                string errorMessage = browser.DivByIdGetText("ServiceError");
                if (!string.IsNullOrWhiteSpace(errorMessage) && errorMessage.Contains("Unable to Process Request"))
                {
                    //closeOut dialog will auto close and cause a lack of synchronization if quoting large batches
                    //we don't want to interfere with overnights running
                    if (handsFree)
                    {
                        // In hands-free mode the failure is recorded with CreateZeroQuote and
                        // valid is set to false. The session is then signed out without waiting, a
                        // "Message from webpage" dialog is closed if one appears, and the browser
                        // is closed before returning "".
                        CreateZeroQuote(errorMessage);
                        valid = false;
                        browser.LinkByIdClick("SignOut", new string[] { "NoWait" });
                        if (browser.DialogBoxExist("Message from webpage"))
                            browser.CloseDialogNoTitle();
                        browser.Close();
                        return "";
                    }
                    else
                    {
                        // When attended, a zero quote is recorded once and the user is told to
                        // close the site. The method then polls the error div until the message
                        // clears or a global flag is set, and returns "" without going back to the
                        // outer loop.
                        CreateZeroQuote(errorMessage);
                        infoBox.Update(browser.SafehWnd(), "Error on the site. Close site to continue with next quote.", LogFileName, true);
                        errorMessage = browser.DivByIdGetText("ServiceError");
                        while (!string.IsNullOrWhiteSpace(errorMessage) && errorMessage.Contains("Unable to Process Request") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                            errorMessage = browser.DivByIdGetText("ServiceError");
                        }
                        return "";
                    }
                }
            }
            // Reached when the state list is gone, meaning the site has left the general page, or
            // when a global flag ended the wait.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
    }
}
