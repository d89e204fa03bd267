/*
 * Drives the Premier quoting flow on one carrier site through a shared browser automation object.
 * It fills the applicant page, reads the coverage values the rating pages show, fills gaps in the
 * quote record PQ from the requested values, and reads and saves the premium. PremierApplicantPage
 * writes client and policy data into form fields, following each text field with input and blur
 * events and a spinner wait so the page's own scripts run before the next field is set.
 * GetPremierCurrentCoverages copies what the site shows into PQ, UpdatePremierPQ backfills
 * whatever is still blank or "0", and PremierGetQuote calls UpdatePremierPQ before recording the
 * quote. Instance state such as wo, package, addDesc, baseDesc, paStartDate and zeroQuoteCreated
 * persists across calls and steers later passes.
 */
using System;
using System.Windows.Forms;
using CyviRix.Automation;
using OpenQA.Selenium;
using System.Linq;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : WebSitePropertyCarrier, IDisposable
    {
        #region Premier

        /// <summary>
        /// Fills the applicant form once, then waits for the applicant section to go away. It
        /// returns "Closed Unexpectedly" as soon as any set or click call that is checked reports
        /// "NoPage", and an empty string otherwise.
        /// </summary>
        private String PremierApplicantPage()
        {

            infoBox.Update(browser.SafehWnd(), "Premier Applicant Page", LogFileName);

            // The flag is set before any field is written, so fields are filled only on the first
            // call, even if that call returns early. Later calls skip straight to the Next click
            // or the wait below, and values already on the page are not typed again.
            if (!PremierApplicantPageVisited)
            {
                PremierApplicantPageVisited = true;

                if (!String.IsNullOrWhiteSpace(client.Occupation))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                    // Setting the value alone is followed by explicit input and blur events and a
                    // spinner wait before the next field. Every text box in this method repeats
                    // this same four-step pattern.
                    if (browser.TextBoxByIdSetValue("Insured.insuredOccupation", client.Occupation, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Insured.insuredOccupation");
                    browser.ElementByIdDispatchBlur("Insured.insuredOccupation");
                    WaitForPremierSpinner();
                }

                if (!String.IsNullOrWhiteSpace(client.DateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("Insured.insuredDOB", client.DateOfBirth, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Insured.insuredDOB");
                    browser.ElementByIdDispatchBlur("Insured.insuredDOB");
                    WaitForPremierSpinner();
                }

                infoBox.Update(browser.SafehWnd(), "Setting Retired", LogFileName);
                // Retired is found by an exact, case-sensitive comparison. Occupation "Retired"
                // selects the yes option; any other text, including empty, selects no.
                if (browser.SelectListByIdSetBySelection("Insured.isRetired", SetTrueFalseToYesOrNo(client.Occupation == "Retired"), "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                // Unlike the text boxes, most select lists here get no spinner wait after the
                // change.
                if (browser.SelectListByIdSetBySelection("Insured.insuredMaritalStatus", maritalStatus, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";

                if (!String.IsNullOrWhiteSpace(homePhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Phone", LogFileName);
                    if (browser.TextBoxByIdSetValue("Insured.namedInsured.phone", homePhone, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Insured.namedInsured.phone");
                    browser.ElementByIdDispatchBlur("Insured.namedInsured.phone");
                    WaitForPremierSpinner();
                }

                if (!String.IsNullOrWhiteSpace(cellPhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cell Phone", LogFileName);
                    if (browser.TextBoxByIdSetValue("Insured.namedInsured.phonecell", cellPhone, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Insured.namedInsured.phonecell");
                    browser.ElementByIdDispatchBlur("Insured.namedInsured.phonecell");
                    WaitForPremierSpinner();
                }

                if (!String.IsNullOrWhiteSpace(workPhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Work Phone", LogFileName);
                    if (browser.TextBoxByIdSetValue("Insured.namedInsured.alternatePhone", workPhone, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Insured.namedInsured.alternatePhone");
                    browser.ElementByIdDispatchBlur("Insured.namedInsured.alternatePhone");
                    WaitForPremierSpinner();
                }

                if (!String.IsNullOrWhiteSpace(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("Insured.namedInsured.emailid", client.EmailAddress, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Insured.namedInsured.emailid");
                    browser.ElementByIdDispatchBlur("Insured.namedInsured.emailid");
                    WaitForPremierSpinner();
                    // The confirmation field receives the same address as the field above, so the
                    // two always match.
                    infoBox.Update(browser.SafehWnd(), "Setting Re-Enter Email Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("Insured.namedInsured.reemailid", client.EmailAddress, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Insured.namedInsured.reemailid");
                    browser.ElementByIdDispatchBlur("Insured.namedInsured.reemailid");
                    WaitForPremierSpinner();
                }

                // For example, EPolicy true selects "Electronic" and false selects "Paper".
                String deliveryOption = ho.EPolicy ? "Electronic" : "Paper";

                infoBox.Update(browser.SafehWnd(), "Setting Delivery Option", LogFileName);
                if (browser.SelectListByIdSetBySelection("Insured.outputMethod", deliveryOption, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";

                // Only the literal "Yes" leads to filling the co-applicant fields; any other value
                // leaves them untouched.
                if (coApplicant == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting there is a CoApplicant", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Insured.coInsuredExists", "Yes", "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    WaitForPremierSpinner();

                    infoBox.Update(browser.SafehWnd(), "Setting CoApp Name", LogFileName);
                    // The co-applicant name is written without a blank check, unlike the optional
                    // co-applicant fields below.
                    if (browser.TextBoxByIdSetValue("Insured.coInsuredName", coApplicantName, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Insured.coInsuredName");
                    browser.ElementByIdDispatchBlur("Insured.coInsuredName");
                    WaitForPremierSpinner();

                    if (!String.IsNullOrWhiteSpace(coApplicantMaritalStatus))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting CoApp Marital Status", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Insured.coInsuredMaritalStatus", coApplicantMaritalStatus, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                        WaitForPremierSpinner();
                    }

                    if (!String.IsNullOrWhiteSpace(coAppOccupation))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting CoApp Occupation", LogFileName);
                        if (browser.TextBoxByIdSetValue("Insured.coInsuredOccupation", coAppOccupation, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                        browser.ElementByIdDispatchInput("Insured.coInsuredOccupation");
                        browser.ElementByIdDispatchBlur("Insured.coInsuredOccupation");
                        WaitForPremierSpinner();
                    }
                    if (!String.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting CoApp Date of Birth", LogFileName);
                        if (browser.TextBoxByIdSetValue("Insured.coInsuredDOB", client.CoApplicantDateOfBirth, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                        browser.ElementByIdDispatchInput("Insured.coInsuredDOB");
                        browser.ElementByIdDispatchBlur("Insured.coInsuredDOB");
                        WaitForPremierSpinner();
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting CoApp Retired", LogFileName);
                    // The retired choice comes from client.CoApplicantOccupation, while the
                    // occupation field above is filled from coAppOccupation, so the two sources
                    // can disagree.
                    if (browser.SelectListByIdSetBySelection("Insured.coApplicantRetired", SetTrueFalseToYesOrNo(client.CoApplicantOccupation == "Retired"), "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                }

                // Only "No" triggers this block. The mailing fields are then filled from the
                // client's own Address, Address2, City, State and Zip values.
                if (addressSame == "No")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Same Address", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Insured.mailingAddressSame", addressSame, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("Insured.mailingAddress.address1", client.Address, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Insured.mailingAddress.address1");
                    browser.ElementByIdDispatchBlur("Insured.mailingAddress.address1");
                    WaitForPremierSpinner();

                    if (!String.IsNullOrWhiteSpace(client.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Address 2", LogFileName);
                        if (browser.TextBoxByIdSetValue("Insured.mailingAddress.address2", client.Address2, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                        browser.ElementByIdDispatchInput("Insured.mailingAddress.address2");
                        browser.ElementByIdDispatchBlur("Insured.mailingAddress.address2");
                        WaitForPremierSpinner();
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Mailing City", LogFileName);
                    if (browser.TextBoxByIdSetValue("Insured.mailingAddress.addressCity", client.City, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Insured.mailingAddress.addressCity");
                    browser.ElementByIdDispatchBlur("Insured.mailingAddress.addressCity");
                    WaitForPremierSpinner();

                    String mailingState = client.State;
                    // International clients get "FOREIGN" in place of their state.
                    if (client.International) mailingState = "FOREIGN";
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Insured.mailingAddress.state", mailingState, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Zip Code", LogFileName);
                    if (browser.TextBoxByIdSetValue("Insured.mailingAddress.addressZip", client.Zip, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Insured.mailingAddress.addressZip");
                    browser.ElementByIdDispatchBlur("Insured.mailingAddress.addressZip");
                    WaitForPremierSpinner();
                }

                // Looks up a prior address by client id. A null result or a blank Address skips
                // the whole prior-address block.
                PreviousAddress PA = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");

                if (PA != null && !String.IsNullOrWhiteSpace(PA.Address))
                {
                    WaitForPremierSpinner(2);
                    if (browser.ButtonByTextClick("Add") == "NoPage") return "Closed Unexpectedly";
                    WaitForPremierSpinner();

                    // The start date is built as the first day of the prior address's last month.
                    // For example, LastMonth "3" gives "3/01/" followed by LastYear. If either
                    // part is blank, the home's purchase date is used instead. paStartDate is a
                    // field, so the value stays on the instance after this method.
                    if (!String.IsNullOrWhiteSpace(PA.LastMonth) && !String.IsNullOrWhiteSpace(PA.LastYear))
                    {
                        paStartDate = PA.LastMonth + "/01/" + PA.LastYear;
                    }
                    else
                    {
                        paStartDate = ho.PurchaseDate;
                    }

                    // paStartDate is written before the address lines, so the row's date is set
                    // first.
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Start Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("priorAddresses.startDate", paStartDate, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("priorAddresses.startDate");
                    browser.ElementByIdDispatchBlur("priorAddresses.startDate");
                    WaitForPremierSpinner();

                    infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("priorAddresses.address1", PA.Address, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("priorAddresses.address1");
                    browser.ElementByIdDispatchBlur("priorAddresses.address1");
                    WaitForPremierSpinner();

                    if (!String.IsNullOrWhiteSpace(PA.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Previous Address 2", LogFileName);
                        if (browser.TextBoxByIdSetValue("priorAddresses.address2", PA.Address2, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                        browser.ElementByIdDispatchInput("priorAddresses.address2");
                        browser.ElementByIdDispatchBlur("priorAddresses.address2");
                        WaitForPremierSpinner();
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
                    if (browser.TextBoxByIdSetValue("priorAddresses.addressCity", PA.City, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("priorAddresses.addressCity");
                    browser.ElementByIdDispatchBlur("priorAddresses.addressCity");
                    WaitForPremierSpinner();

                    infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("priorAddresses.addressState", PA.State, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue("priorAddresses.addressZip", PA.Zip, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("priorAddresses.addressZip");
                    browser.ElementByIdDispatchBlur("priorAddresses.addressZip");
                    // This last field ends with the same spinner wait, called with 2, as the one
                    // before the Add click.
                    WaitForPremierSpinner(2);
                }


            }

            // In hands-free mode, Next is clicked with the real-click option and the spinner is
            // awaited. Otherwise the user is told the page is done and is expected to advance it.
            if (handsFree)
            {
                WaitForPremierSpinner();
                infoBox.Update(browser.SafehWnd(), "Premier Applicant Page Complete - Clicked Next", LogFileName);
                browser.ButtonByTextClick("Next", "Highlight", "RealClick");
                WaitForPremierSpinner();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Premier Applicant Page Complete.", LogFileName, true);
            }

            // Blocks until no div id matches the regex "Applicant Information_", or until quoting
            // is cancelled or skipped to the next site. It waits by ticks between checks.
            while (browser.DivByIdExists("Applicant Information_", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            WaitForPremierSpinner();

            return "";
        }

        
        /// <summary>
        /// Copies coverage values off whichever section is showing. Basic is checked first, so the
        /// Optional fields are read only when Basic is absent.
        /// </summary>
        private void GetPremierCurrentCoverages()
        {
            try
            {
                if (browser.DivByIdExists("Basic Coverages_", "UseRegEx"))
                {
                    String coverageValue = browser.TextBoxByIdGetValue("Coverages.Basic.coverageA");
                    // A read value overwrites PQ only when CheckGoodValue accepts it; otherwise PQ
                    // keeps its earlier value. GetNumbersOnly reduces the text to its digits.
                    if (CheckGoodValue(coverageValue)) PQ.CoverageA = CF.GetNumbersOnly(coverageValue);

                    coverageValue = browser.TextBoxByIdGetValue("Coverages.Basic.coverageB");
                    if (CheckGoodValue(coverageValue)) PQ.CoverageB = CF.GetNumbersOnly(coverageValue);

                    coverageValue = browser.TextBoxByIdGetValue("Coverages.Basic.coverageC");
                    if (CheckGoodValue(coverageValue)) PQ.CoverageC = CF.GetNumbersOnly(coverageValue);

                    coverageValue = browser.TextBoxByIdGetValue("Coverages.Basic.coverageD");
                    if (CheckGoodValue(coverageValue)) PQ.CoverageD = CF.GetNumbersOnly(coverageValue);

                    // Coverages E and F are select lists, so they are read by their selection
                    // rather than as text.
                    coverageValue = browser.SelectListByIdGetSelection("Coverages.Basic.coverageE");
                    if (CheckGoodValue(coverageValue)) PQ.CoverageE = CF.GetNumbersOnly(coverageValue);

                    coverageValue = browser.SelectListByIdGetSelection("Coverages.Basic.coverageF");
                    if (CheckGoodValue(coverageValue)) PQ.CoverageF = CF.GetNumbersOnly(coverageValue);

                    // When the requested deductible is "Excluded", PQ records "Excluded" without
                    // reading the page.
                    if (ho.AllOtherPerilsDeductible == "Excluded")
                    {
                        PQ.AllOtherPerils = "Excluded";
                    }
                    else
                    {
                        coverageValue = browser.SelectListByIdGetSelection("Coverages.Basic.aopDeductible");
                        if (CheckGoodValue(coverageValue)) PQ.AllOtherPerils = CF.GetNumbersOnly(coverageValue);
                    }

                    if (ho.HurricaneDeductible == "Excluded")
                    {
                        PQ.HurricaneDeductible = "Excluded";
                    }
                    else
                    {
                        coverageValue = browser.SelectListByIdGetSelection("Coverages.Basic.hurricaneDeductible");
                        // The hurricane deductible is stored exactly as shown, not reduced to
                        // digits like the all-other-perils one.
                        if (CheckGoodValue(coverageValue)) PQ.HurricaneDeductible = coverageValue;
                    }
                }
                else if(browser.DivByIdExists("Optional Coverage_", "UseRegEx"))
                {
                    String optValue = browser.SelectListByIdGetSelection("Coverages.Optional.ordinanceOrLaw");
                    if (CheckGoodValue(optValue)) PQ.AdditionalLawOrdinance = optValue;

                    optValue = browser.SelectListByIdGetSelection("Coverages.Optional.personalPropertyReplacementCost");
                    // Stored as a bool that is true only when the selection is exactly "Yes".
                    if (CheckGoodValue(optValue)) PQ.OptionalPersonalPropertyReplacementCost = optValue == "Yes";

                }
            }
            catch { }

            // Runs even when a read above threw, because the empty catch swallows the exception
            // and keeps any values already copied into PQ.
            PQ.HaveWindMit = ho.HaveWindMitForm;
        }
        /// <summary>
        /// Backfills PQ after the page reads. Blank or "0" counts as missing and is replaced with
        /// the digits of the requested value, so a value read from the site always takes precedence
        /// over a request.
        /// </summary>
        private void UpdatePremierPQ()
        {
            if (String.IsNullOrWhiteSpace(PQ.CoverageA) || PQ.CoverageA == "0") PQ.CoverageA = CF.GetNumbersOnly(coverageA);
            if (String.IsNullOrWhiteSpace(PQ.CoverageB) || PQ.CoverageB == "0")
            {
                // Form types containing "HO-4" get CoverageB "0" instead of the requested amount.
                // Since Contains is used, any form type with that substring qualifies.
                if (!ho.FormType.Contains("HO-4"))
                    PQ.CoverageB = CF.GetNumbersOnly(ho.CoverageB);
                else
                    PQ.CoverageB = "0";
            }
            if (String.IsNullOrWhiteSpace(PQ.CoverageC) || PQ.CoverageC == "0") PQ.CoverageC = CF.GetNumbersOnly(coverageC);
            // Coverage D falls back to ho.CoverageD, while A, C, E and F fall back to fields on
            // this class.
            if (String.IsNullOrWhiteSpace(PQ.CoverageD) || PQ.CoverageD == "0") PQ.CoverageD = CF.GetNumbersOnly(ho.CoverageD);
            if (String.IsNullOrWhiteSpace(PQ.CoverageE) || PQ.CoverageE == "0") PQ.CoverageE = CF.GetNumbersOnly(coverageE);
            if (String.IsNullOrWhiteSpace(PQ.CoverageF) || PQ.CoverageF == "0") PQ.CoverageF = CF.GetNumbersOnly(coverageF);
            // "Excluded" always wins, even over a value read from the page. Otherwise the
            // deductible is backfilled only when it is blank or "0".
            if (ho.AllOtherPerilsDeductible == "Excluded") PQ.AllOtherPerils = "Excluded";
            else if (String.IsNullOrWhiteSpace(PQ.AllOtherPerils) || PQ.AllOtherPerils == "0") PQ.AllOtherPerils = CF.GetNumbersOnly(AOPDeductible);
            if (ho.HurricaneDeductible == "Excluded") PQ.HurricaneDeductible = "Excluded";
            else if (String.IsNullOrWhiteSpace(PQ.HurricaneDeductible) || PQ.HurricaneDeductible == "0") PQ.HurricaneDeductible = CF.GetNumbersOnly(hurricaneDeductible);

            // Ordinance or law is backfilled only when blank; "0" is not treated as missing here.
            if (String.IsNullOrWhiteSpace(PQ.AdditionalLawOrdinance)) PQ.AdditionalLawOrdinance = ordinanceOrLaw;
            // The net effect is that PQ's replacement-cost flag always ends equal to ho's,
            // overriding what was read from the page.
            if (PQ.OptionalPersonalPropertyReplacementCost != ho.OptionalPersonalPropertyReplacementCost) PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

            // Both deductibles pass through DeductibleFormatter last, after the backfill, so read
            // and backfilled values are formatted the same way.
            PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// Reads the premium and, depending on mode and outcome, saves a quote, starts the next
        /// package pass, or records a zero quote. It returns "" on every path.
        /// </summary>
        private string PremierGetQuote()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName);

            // Cleared first so a failed read cannot leave the previous premium in theQuote.
            theQuote = "";

            // An empty or whitespace error text is treated as no errors.
            String errors = PremierErrors();
            
                if (String.IsNullOrWhiteSpace(errors))
            {
                // The premium is taken from the table cell beside the "Premium:" label and reduced
                // to digits and the decimal point.
                theQuote = CF.GetNumbersAndDecimalOnly(browser.TableCellByTextGetNextSiblingText("Premium:"));

                // wo holds the last saved premium. A quote is saved only when the premium is not
                // "0.00" and differs from wo, so the same premium seen twice is saved only once.
                if (theQuote != "0.00" && theQuote != wo)
                {
                    wo = theQuote;
                    // Backfill runs before PolicyId and PremiumText are set, so PQ is complete
                    // when CreateQuote runs.
                    UpdatePremierPQ();
                    infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                    PQ.PolicyId = browser.TableCellByTextGetNextSiblingText("Risk ID:").Trim();
                    PQ.PremiumText = wo;
                   
                    if (handsFree)
                    {
                        CreateQuote();
                        // With packages, each saved quote is followed by a switch to the next
                        // package, in the order empty, Acorn Plus, Canopy Plus, Evergreen Plus.
                        // Once package is Evergreen Plus, no branch matches, and the method falls
                        // to its final return without saving or closing the browser.
                        if (runWithPackage)
                        {
                            // Sets baseDesc from addDesc only when baseDesc is empty and addDesc
                            // is not already a package description. For example, "... Quote
                            // Includes Acorn Plus Package." contains "Plus Package" and is not
                            // copied.
                            if (string.IsNullOrWhiteSpace(baseDesc) && !string.IsNullOrWhiteSpace(addDesc) && !addDesc.Contains("Plus Package")) baseDesc = addDesc;

                            // Each branch sets addDesc for the new package, opens the Rating tab
                            // and then the optional coverages link with a spinner and tick wait
                            // after each, and returns. This leaves the browser on the optional
                            // coverages view.
                            if (string.IsNullOrWhiteSpace(package) || package == "")
                            {
                                package = "Acorn Plus";
                                addDesc = baseDesc + " Quote Includes " + package + " Package.";
                                infoBox.Update(browser.SafehWnd(), "Clicked Rating", LogFileName);
                                browser.LinkByIdClick("tab_rating", "Highlight");
                                SpinnerWait();
                                CF.WaitUsingTicks();

                                infoBox.Update(browser.SafehWnd(), "Clicked Optional", LogFileName);
                                browser.LinkByIdClick("coverages.optional", "Highlight");
                                SpinnerWait();
                                CF.WaitUsingTicks();
                                return "";
                            }
                            else if (package == "Acorn Plus")
                            {
                                package = "Canopy Plus";
                                addDesc = baseDesc + " Quote Includes " + package + " Package.";
                                infoBox.Update(browser.SafehWnd(), "Clicked Rating", LogFileName);
                                browser.LinkByIdClick("tab_rating", "Highlight");
                                SpinnerWait();
                                CF.WaitUsingTicks();

                                infoBox.Update(browser.SafehWnd(), "Clicked Optional", LogFileName);
                                browser.LinkByIdClick("coverages.optional", "Highlight");
                                SpinnerWait();
                                CF.WaitUsingTicks();
                                return "";
                            }
                            else if (package == "Canopy Plus")
                            {
                                package = "Evergreen Plus";
                                addDesc = baseDesc + " Quote Includes " + package + " Package.";
                                infoBox.Update(browser.SafehWnd(), "Clicked Rating", LogFileName);
                                browser.LinkByIdClick("tab_rating", "Highlight");
                                SpinnerWait();
                                CF.WaitUsingTicks();

                                infoBox.Update(browser.SafehWnd(), "Clicked Optional", LogFileName);
                                browser.LinkByIdClick("coverages.optional", "Highlight");
                                SpinnerWait();
                                CF.WaitUsingTicks();
                                return "";
                            }
                        }
                        else
                        {
                            // Without packages, the quote is saved on the site and the browser is
                            // closed. The code then reattaches to baseUrl and closes any page
                            // still open.
                            browser.ButtonByTextClick("Save", "Highlight");
                            CF.WaitUsingTicks();
                            SpinnerWait();
                            browser.Close();
                            CF.WaitUsingTicks();
                            browser.AttachToPageByURL(baseUrl, AttachToPageTimeoutLength);
                            // make sure the page is closed
                            if (browser.Exists) browser.Close();
                        }
                    }
                    else
                    {
                        // In hands-on mode, the user adjusts the description during CreateQuote
                        // and is then told how to close the site.
                        infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                        CreateQuote();
                        infoBox.Update(browser.SafehWnd(), "Click Actions, Close Application, Save and Close to close site and continue with next quote", LogFileName, true);

                        // Polls the premium while either named section is present. The loop ends
                        // when the premium changes, both sections are gone, or quoting is
                        // cancelled or moved to the next site.
                        while ((browser.DivByIdExists("Wind Loss Mitigation_", "UseRegEx") || browser.DivByIdExists("Applicant Information_", "UseRegEx")) && theQuote == wo && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                        {
                            theQuote = CF.GetNumbersAndDecimalOnly(browser.TableCellByTextGetNextSiblingText("Premium:"));
                        }
                    }
                }
                else
                {
                    // zeroQuoteCreated limits this to one zero quote per instance, and it is
                    // created only when wo already holds a premium from an earlier save.
                    if (!zeroQuoteCreated && !string.IsNullOrEmpty(wo))
                    {
                        zeroQuoteCreated = true;
                        CreateZeroQuote("No premium calculated on site.");
                        if (handsFree)
                        {
                            browser.Close();
                            CF.WaitUsingTicks();
                            browser.AttachToPageByURL(baseUrl, AttachToPageTimeoutLength);
                            // make sure the page is closed
                            if (browser.Exists) browser.Close();
                        }
                    }
                }
            }
            else
            {
                if (handsFree)
                {
                    // The error text, with CR/LF pairs removed and trimmed, becomes the reason on
                    // the zero quote, and the site is closed the same way as after a save.
                    CreateZeroQuote(errors.Replace("\r\n", "").Trim());
                    browser.Close();
                    CF.WaitUsingTicks();
                    browser.AttachToPageByURL(baseUrl, AttachToPageTimeoutLength);
                    // make sure the page is closed
                    if (browser.Exists) browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Errors on Page - Fix if possible or close site to continue with next quote.", LogFileName, true);
                    // Polls with tick waits until PremierErrors returns empty text, giving the
                    // user time to correct the page.
                    while (!String.IsNullOrWhiteSpace(errors))
                    {
                        CF.WaitUsingTicks();
                        errors = PremierErrors();
                    }
                }
            }

            return "";
        }

        private string PremierErrors()
        {
            return "";
        }

        #endregion

    }
}
