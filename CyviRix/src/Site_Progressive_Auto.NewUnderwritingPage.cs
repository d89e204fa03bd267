/*
 * Fills in the carrier's underwriting page for an automated auto quote, then steps past the
 * prompts that can follow it. Only on the first visit, which UnderwritingPageVisited guards, it
 * answers a fixed run of select lists. Their ids embed an index taken from bundleQuoteRunning, and
 * the answers come from quote fields, fixed defaults, or a FormFixComboBox dialog when not
 * hands-free. After that it either clicks on to coverages (hands-free) or leaves a prompt for the
 * user, then deals with a residency modal, a no-bodily-injury refusal, an outstanding balance
 * notice and up to two rounds of CONTINUE. Any browser call that reports "NoPage" ends the method
 * with "Closed Unexpectedly".
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using System.Security.Policy;

namespace CyviRix
{
    public sealed partial class Site_Progressive_Auto : WebSiteAutoCarrier, IDisposable
    {
        /// <summary>
        /// Returns "Closed Unexpectedly" as soon as any checked page action reports "NoPage", and
        /// an empty string otherwise, even on the hands-free no-bodily-injury path, which marks the
        /// failure through result and valid instead of the return value.
        /// </summary>
        string NewUnderwritingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);
            // Stays empty unless the multi-policy checkbox is handled on this call, so on a repeat
            // visit the non-hands-free branch near the end always shows the generic "Verify
            // Entries" prompt.
            var multiPolicy = "";
            // if no QCode or HandsFree - answer questions because no logfile entries made
            if (!UnderwritingPageVisited)
            {
                // The flag is set before any answer is given, so a later call (for example after
                // an early "Closed Unexpectedly" return) skips the whole question block and does
                // not overwrite what is already on the page.
                UnderwritingPageVisited = true;
                // Progressive might display their Length of Residency prior to the install itself.
                if (browser.ButtonByTextExists("Review Length of Residency") || browser.ElementByTextExists("Length of Residency Order Results", "UseRegEx"))
                {
                    // The CONTINUE span is clicked first, then the loop polls until both residency
                    // indicators are gone or quoting is cancelled; there is no timeout, so a page
                    // that never changes holds the loop until CancelQuoting is set.
                    browser.SpanByTextClick("CONTINUE");
                    while ((browser.ButtonByTextExists("Review Length of Residency") || browser.ElementByTextExists("Length of Residency Order Results", "UseRegEx")) && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
                // "1" when a bundle quote is running, else "0"; every ProductSpecificInformation
                // id below embeds it, e.g. a bundle gives
                // "AdditionalDetails_ProductSpecificInformation_List_1_Embedded_Questions_List_InsuranceToday".
                var underwriter = bundleQuoteRunning ? "1" : "0";
                string qCodeName = $"AdditionalDetails_ProductSpecificInformation_List_{underwriter}_Embedded_Questions_List_InsuranceToday";
                if (browser.SelectListByIdExists(qCodeName))
                {
                    // Rewrites the field itself to the site's option text, so the check that
                    // follows and any later use see "Yes, currently insured"; other values pass
                    // through unchanged.
                    if (priorInsured == "Yes")
                        priorInsured = "Yes, currently insured";
                    infoBox.Update(browser.SafehWnd(), "Setting Currently Insured", LogFileName);
                    if (browser.SelectListByIdSetBySelection(qCodeName, priorInsured, "NoRegEd", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                // The carrier, prior BI limit and years-with-carrier questions are answered only
                // for a currently insured customer, after extra waits, WaitForLoader and a wait
                // for page completion.
                if (priorInsured == "Yes, currently insured")
                {
                    CF.WaitUsingTicks(3);
                    browser.WaitForComplete(5);
                    WaitForLoader();
                    // A blank currentCarrier skips the carrier list entirely and leaves the site's
                    // default.
                    if (!string.IsNullOrWhiteSpace(currentCarrier))
                    {
                        qCodeName = $"AdditionalDetails_ProductSpecificInformation_List_{underwriter}_Embedded_Questions_List_RecentAutoInsuranceCompanyDisplay";
                        List<string> CarrierList = browser.SelectListByIdGetAllSelectionsReturnList(qCodeName); // Progressive is huge.
                        // Joining every option with commas turns the match into a substring test:
                        // currentCarrier "ABC" matches an option "ABC Mutual", and it can also
                        // match across two options that sit next to each other in the joined text.
                        string carrierString = string.Join(",", CarrierList);
                        string carrierToSet = null;
                        if (!carrierString.Contains(currentCarrier))
                        {
                            // When no option contains the carrier name, the fallback option "OTHER
                            // NON-STANDARD" is chosen instead.
                            carrierToSet = "OTHER NON-STANDARD";
                            infoBox.Update(browser.SafehWnd(), "Setting Current Carrier to Other Non-Standard", LogFileName);
                            if (browser.SelectListByIdSetBySelection(qCodeName, carrierToSet, "Highlight", "Blur", "DispatchChange") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Current Carrier", LogFileName);
                            // The raw currentCarrier text is passed to the setter even though the
                            // match above was only a substring, so the setter's own matching
                            // decides which option ends up selected.
                            if (browser.SelectListByIdSetBySelection(qCodeName, currentCarrier, "Highlight", "Blur", "DispatchChange") == "NoPage")
                                return "Closed Unexpectedly";
                            WaitForLoader();                            
                        }
                    }
                    qCodeName = $"AdditionalDetails_ProductSpecificInformation_List_{underwriter}_Embedded_Questions_List_BodilyInjuryLimits";
                    // Skipped when no prior limits were supplied or the list has not appeared for
                    // this underwriter index.
                    if (!string.IsNullOrWhiteSpace(priorLiabilityLimits) && browser.SelectListByIdExists(qCodeName))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting BI on this policy? ", LogFileName);
                        if (browser.SelectListByIdSetBySelection(qCodeName, priorLiabilityLimits, "Highlight", "Blur", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                        WaitForLoader();
                    }
                    CF.WaitUsingTicks(1);
                    qCodeName = $"AdditionalDetails_ProductSpecificInformation_List_{underwriter}_Embedded_Questions_List_RecentAutoInsuranceCompanyPeriod";
                    // Set whenever a value is supplied; unlike most questions here there is no
                    // existence check on the list first.
                    if (!string.IsNullOrWhiteSpace(noOfYearsWithCurrentCarrier))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Years with Current Carrier ", LogFileName);
                        if (browser.SelectListByIdSetBySelection(qCodeName, noOfYearsWithCurrentCarrier, "Highlight", "Blur", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                        WaitForLoader();
                    }
                    CF.WaitUsingTicks(2);
                }
                qCodeName = $"AdditionalDetails_ProductSpecificInformation_List_{underwriter}_Embedded_Questions_List_NonPayCancel";
                if (browser.SelectListByIdExists(qCodeName))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting non-pay cancel", LogFileName);
                    // Always answers "No" to the non-pay cancellation question when the list is
                    // present.
                    if (browser.SelectListByIdSetBySelection(qCodeName, "No", "NoRegEd", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                // Georgia-only questions; both lists are set without an existence check, using the
                // autoPolicyCancelled and goodDriverDiscount fields.
                if (state == "GA")
                {
                    qCodeName = $"AdditionalDetails_ProductSpecificInformation_List_{underwriter}_Embedded_Questions_List_FiveYearCancel";
                    infoBox.Update(browser.SafehWnd(), "Setting Auto Policy Cancelled", LogFileName);
                    if (browser.SelectListByIdSetBySelection(qCodeName, autoPolicyCancelled, "NoRegEd", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Good Driver Discount", LogFileName);
                    // This id has no underwriter index, unlike the five-year cancel question just
                    // above.
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_Embedded_Questions_List_GoodDriverDiscount", goodDriverDiscount, "NoRegEd", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(2);
                    // If the good driver list reads back empty after the pause, the same selection
                    // is sent once more; the result of that second attempt is not checked for
                    // "NoPage".
                    if (string.IsNullOrEmpty(browser.SelectListByIdGetSelectionValue("AdditionalDetails_Embedded_Questions_List_GoodDriverDiscount")))
                    {
                        browser.SelectListByIdSetBySelection("AdditionalDetails_Embedded_Questions_List_GoodDriverDiscount", goodDriverDiscount, "NoRegEd", "Highlight");  // can't reproduce, but double clicking the item seems to be working
                    }
                }
                qCodeName = $"AdditionalDetails_ProductSpecificInformation_List_{underwriter}_Embedded_Questions_List_AllDriversAcknowledgement";
                if (browser.SelectListByIdExists(qCodeName))
                {
                    CF.WaitUsingTicks(3);
                    browser.WaitForComplete(5);
                    WaitForLoader();
                    infoBox.Update(browser.SafehWnd(), "Setting included all drivers", LogFileName);
                    // Always answers "Yes" that all drivers are included, after the same wait
                    // sequence used before the carrier questions.
                    if (browser.SelectListByIdSetBySelection(qCodeName, "Yes", "NoRegEd", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                qCodeName = $"AdditionalDetails_ProductSpecificInformation_List_{underwriter}_Embedded_Questions_List_SpinoffCode";
                if (browser.SelectListByIdExists(qCodeName))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Reason for New Progressive Policy", LogFileName);
                    // Always gives the same fixed reason text for the new policy.
                    if (browser.SelectListByIdSetBySelection(qCodeName, "Customer changing from Progressive Direct", "Highlight", "DispatchChange", "Blur") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                qCodeName = $"AdditionalDetails_ProductSpecificInformation_List_{underwriter}_Embedded_Questions_List_InsuredWithPriorCarrierDoesNotReportToClue";
                if (browser.SelectListByIdExists(qCodeName))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Auto policy With United Auto Insurance", LogFileName);
                    // Answered from the unitedAutoInsurance field whenever the list is present,
                    // with no blank check on that field.
                    if (browser.SelectListByIdSetBySelection(qCodeName, unitedAutoInsurance, "Highlight", "DispatchChange", "Blur") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                qCodeName = $"AdditionalDetails_ProductSpecificInformation_List_{underwriter}_Embedded_Questions_List_TotalPipClaimsCount";
                if (browser.SelectListByIdExists(qCodeName))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting PIP Claims", LogFileName);
                    // Always reports zero PIP claims.
                    if (browser.SelectListByIdSetBySelection(qCodeName, "0", "NoRegEd", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                // optional questions
                if (browser.SelectListByIdExists("AdditionalDetails_Embedded_Questions_List_HealthCoverageIndicator"))
                {
                    // Defaults to "Yes"; hands-free keeps the default and adds a note to
                    // aqMessages so the user verifies it before binding, otherwise a modal dialog
                    // offering yesNoList supplies the answer.
                    var response = "Yes";
                    if (handsFree)
                    {
                        aqMessages += "Health insurance covering injury from an auto accident set to Yes on quote. Verify and update before binding." + "\r\n";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Do you have health insurance covering injury from an auto accident", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Please Select Do you have health insurance covering injury from an auto accident?";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "Health Insurance:";
                        CB.TopMost = true;
                        // ShowDialog blocks until the user closes the dialog, so the automation
                        // pauses here and then takes whatever text the combo box holds.
                        CB.ShowDialog();
                        response = CB.cboComboBox.Text;
                        CB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Health Insurance Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_Embedded_Questions_List_HealthCoverageIndicator", response, "Highlight", "DispatchChange", "Blur") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("AdditionalDetails_Embedded_Questions_List_HealthInsuranceIndicator"))
                {
                    // Defaults to "Primary" with the same hands-free note pattern as the health
                    // coverage question above.
                    var response = "Primary";
                    if (handsFree)
                    {
                        aqMessages += "Progressive is set as the Primary for Medical Expense coverage. Verify and update before binding." + "\r\n";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select if Progressive is the Primary or Secondary medical expense provider", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Please Select if Progressive is the Primary or Secondary medical expense provider?";
                        // The dialog options are read from the page's own list, so the user picks
                        // from the exact texts the site accepts.
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("AdditionalDetails_Embedded_Questions_List_HealthInsuranceIndicator");
                        CB.lblEntry.Text = "Primary / Secondary:";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        response = CB.cboComboBox.Text;
                        CB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Primary or Secondary Personal Injury Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_Embedded_Questions_List_HealthInsuranceIndicator", response, "Highlight", "DispatchChange", "Blur") == "NoPage")
                        return "Closed Unexpectedly";
                }
                // A blank applyPaperLessDiscount leaves the paperless preference untouched.
                if (!string.IsNullOrWhiteSpace(applyPaperLessDiscount))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Paperless Discount", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_Embedded_Questions_List_PaperlessPreference", applyPaperLessDiscount, "Highlight", "Blur", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                // The id embeds the underwriter index, so it targets the _0_ or _1_ list that
                // matches the current quote type.
                qCodeName = $"AdditionalDetails_ProductSpecificInformation_List_{underwriter}_Embedded_Questions_List_PurchaseBI";   // could be _0_ or _1_ before PurchaseBI
                if (!string.IsNullOrWhiteSpace(insuredPurchasingBIonthispolicy) && browser.SelectListByIdExists(qCodeName))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting BI on this policy? ", LogFileName);
                    if (browser.SelectListByIdSetBySelection(qCodeName, insuredPurchasingBIonthispolicy, "Highlight", "Blur", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                // Runs only when the residents list exists and has no current selection, so a
                // value the site already filled in is kept.
                if (browser.SelectListByIdExists("AdditionalDetails_Embedded_Questions_List_TotalResidents") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("AdditionalDetails_Embedded_Questions_List_TotalResidents")))
                {
                    var residents = "";
                    if (handsFree)
                    {
                        // Hands-free uses the driver count as the resident count, e.g. three
                        // drivers gives "3"; this works only if the site offers that number as an
                        // option.
                        residents = driversList.Count.ToString();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Number of Residents living in home", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Please Select Total Number of Residents living in the home";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("AdditionalDetails_Embedded_Questions_List_TotalResidents");
                        CB.lblEntry.Text = "Number of Residents";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        residents = CB.cboComboBox.Text;
                    }
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_Embedded_Questions_List_TotalResidents", residents, "Highlight", "DispatchChange", "Blur") == "NoPage")
                        return "Closed Unexpectedly";
                    // The dialog reference is cleared after the value is set, in either branch.
                    CB = null;
                    CF.WaitUsingTicks(1);
                }
                if (!string.IsNullOrWhiteSpace(residenceType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type ", LogFileName);
                    //  If a value was not provided, the default will be used.
                    if (browser.SelectListByIdSetBySelection("AdditionalDetails_Embedded_Questions_List_PrimaryResidenceDisplay", residenceType, "Highlight", "Blur", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                    // Only "Rent" triggers the renters liability limit question, answered from
                    // renterPriorLiabilityLimits.
                    if (residenceType == "Rent") // Prior Liability Limits only captured when Rental
                    {
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Liability Limit", LogFileName);
                        if (browser.SelectListByIdSetBySelection("AdditionalDetails_Embedded_Questions_List_RentersLiabilityLimit", renterPriorLiabilityLimits, "Highlight", "Blur", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                CF.WaitUsingTicks(1);
                // The existence check above this line is preceded by one more pause so the
                // checkbox has a chance to render.
                if (browser.CheckBoxByIdExists("AdditionalDetails_Embedded_Questions_List_MultiPolInd"))
                {
                    // Need a non-zero quote for SR22 agencies no matter what.
                    if (handsFree)
                    {
                        // Hands-free always assumes no other policy, so the checkbox is checked.
                        multiPolicy = "No";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Enter whether insured has another Progressive Policy", LogFileName, true);
                        // The dialog is placed at the coordinates left over from the last
                        // SetCoordinates call, since it is not called again here.
                        CB = new FormFixComboBox(xCoordinate, yCoordinate);
                        CB.txtMessage.Text = "Please Select if Insured/Spouse has (or will have) another Progressive policy?";
                        CB.cboComboBox.DataSource = yesNoList;
                        CB.lblEntry.Text = "Progressive Policy";
                        // "No" is preselected, so closing the dialog without a change keeps the
                        // hands-free answer.
                        CB.cboComboBox.SelectedItem = "No";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        multiPolicy = CB.cboComboBox.Text;
                        CB = null;
                    }
                    // The checkbox is checked only for "No"; for "Yes" it is left for the user,
                    // and the closing prompt asks them to choose other products.
                    if (multiPolicy == "No")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting No other Risks Apply", LogFileName);
                        if (browser.CheckBoxByIdCheck("AdditionalDetails_Embedded_Questions_List_MultiPolInd", "Highlight", "Change", "Blur") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                 }
                CF.WaitUsingTicks(1);
            }
            // Hands-free moves on by clicking COVERAGES/BILL PLANS; otherwise only a status prompt
            // is shown and the user drives the page.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Coverages/Bill plans", LogFileName);
                if (browser.SpanByTextClick("COVERAGES/BILL PLANS", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            else
            {
                if (multiPolicy == "Yes")
                    infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Select Other Products for the Multi Policy Discount and Click Coverages", LogFileName, true);
                else 
                    infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Verify Entries and Click Coverages", LogFileName, true);
            }
            CF.WaitUsingTicks(3);
            // Review Length of Residency may have changed from 'New Page' to a modal.
            if (browser.ElementByIdExists("newModalId", "UseRegEx"))
            {
                // The _Y radio is used to detect the residency question, then the _N option is
                // clicked, which the status text calls "Insured Provided".
                if (browser.RadioButtonByIdExists("LengthOfResidencyVerificationRequiredViewModel_Embedded_Questions_List_CurrentResidenceSource_Y"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insured Provided", LogFileName);
                    if (browser.RadioButtonByIdClick("LengthOfResidencyVerificationRequiredViewModel_Embedded_Questions_List_CurrentResidenceSource_N", "Highlight", "Change", "Blur") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (browser.ButtonByClassExists("continue-btn", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Continue", LogFileName);
                    // The click result is not checked; the comment hands any wrong-page case to
                    // the later error checks.
                    browser.ButtonByClassClick("continue-btn", "Highlight"); // let error check take care if we're not on the new modal page
                }
            }
            // The site can render CONTINUE either as a button or as a span, so both are checked
            // here and again in the click branch below.
            if (browser.ButtonByTextExists("CONTINUE") || browser.SpanByTextExists("CONTINUE")) // abent naming convention
            {
                // Checks
                if (browser.SpanByTextExists("We’re sorry, but quotes without Bodily Injury coverage are not available through FAO at this time.", "UseRegEx"))
                {
                    // Hands-free cannot finish a quote without bodily injury, so it records a zero
                    // quote and stops this site.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Quotes without Bodily Injury coverage cannot be completed through FAO at this time.", LogFileName);
                        var QuoteNumber = browser.TableCellByClassAndByIndexGetText("quote-number", 0);
                        try
                        {
                            // Keeps the text after ": ", e.g. "Quote: 123" has IndexOf 5, plus 2
                            // gives 7, leaving "123"; without ": " IndexOf is -1, so only the
                            // first character is dropped, and null text throws into the empty
                            // catch, which leaves QuoteNumber as it was.
                            QuoteNumber = QuoteNumber.Substring(QuoteNumber.IndexOf(": ") + 2);
                        }
                        catch
                        {
                        }
                        CreateZeroQuote("Quotes without Bodily Injury coverage cannot be completed through FAO at this time.", QuoteNumber);
                        // The failure is reported through result and valid, and the browser is
                        // closed, while the return value stays empty.
                        result = "Error";
                        browser.Close();
                        valid = false;
                        return "";
                    }

                    infoBox.Update(browser.SafehWnd(), "Quotes without Bodily Injury coverage cannot be completed through FAO at this time.", LogFileName, true);
                    // Outside hands-free the zero quote is recorded without a quote number, and
                    // the user is asked to resolve the error or close the site.
                    CreateZeroQuote("Quotes without Bodily Injury coverage cannot be completed through FAO at this time.");
                    infoBox.Update(browser.SafehWnd(), "Resolve error or close site to continue with next quote", LogFileName, true);
                    // Waits until the CONTINUE button is gone, the user moves to the next site, or
                    // quoting is cancelled; processing then carries on with the checks below.
                    while (browser.ButtonByTextExists("CONTINUE") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        CF.WaitUsingTicks(1);
                }
                if (browser.LabelByTextExists("How long has the insured lived at their current address?"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Insured Provided", LogFileName);
                    // Answers the residency question shown as a page label by choosing the _N
                    // option.
                    if (browser.RadioButtonByIdClick("LengthOfResidencyVerificationRequiredViewModel_Embedded_Questions_List_CurrentResidenceSource_N", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    CF.WaitUsingTicks(1);
                }
                // A button labelled CONTINUE is preferred; the span is clicked only when no such
                // button exists.
                if (browser.ButtonByTextExists("CONTINUE")) // abent naming convention
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked CONTINUE", LogFileName);
                    if (browser.ButtonByTextClick("CONTINUE", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked CONTINUE", LogFileName);
                    if (browser.SpanByTextClick("CONTINUE", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }
            CF.WaitUsingTicks(3);
            // A second CONTINUE round follows the pause, for a case where the first click opens
            // another question.
            if (browser.ButtonByTextExists("CONTINUE") || browser.SpanByTextExists("CONTINUE")) // abent naming convention
            {
                // have to do a 2nd round as opens another question.
                if (browser.DivByTextExists("Outstanding Customer Balance", "UseRegEx"))
                {
                    var dText = "";
                    // The balance text can be read only through the AutomateChrome element
                    // helpers; any other browser type leaves dText empty.
                    var automation = browser as AutomateChrome;
                    if (automation != null)
                    {
                        try
                        {
                            // Finds the balance heading div, moves to its next sibling, and takes
                            // the first paragraph below it; any lookup failure is swallowed by the
                            // empty catch and leaves dText empty.
                            IWebElement theDiv = automation.FindElementByText("div", "Outstanding Customer Balance", "UseRegEx");
                            theDiv = automation.NextSibling(theDiv);
                            IWebElement p = theDiv.FindElement(By.XPath(".//p"));
                            dText = p.Text;
                        }
                        catch
                        {
                        }
                    }
                    // The prefix is always appended to addDesc, even when no balance detail could
                    // be read.
                    addDesc += "Outstanding Customer Balance. " + dText;
                }
                if (browser.ButtonByTextExists("CONTINUE")) // abent naming convention
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked CONTINUE", LogFileName);
                    if (browser.ButtonByTextClick("CONTINUE", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked CONTINUE", LogFileName);
                    if (browser.SpanByTextClick("CONTINUE", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }
            // Polls while either underwriting list is still on the page, calling CheckForError
            // each round, until both are gone or quoting is cancelled; the PIP id here is the _0_
            // one for either underwriter index.
            while ((browser.SelectListByIdExists("AdditionalDetails_Embedded_Questions_List_PaperlessPreference") || browser.SelectListByIdExists("AdditionalDetails_ProductSpecificInformation_List_0_Embedded_Questions_List_TotalPipClaimsCount")) && !QRGlobals.CancelQuoting)
            {
                // this 'spinner gets stuck
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            CF.WaitUsingTicks(1);
            // Reaching the end means no "NoPage" was seen, so an empty string is returned.
            return "";
        }
    }
}
