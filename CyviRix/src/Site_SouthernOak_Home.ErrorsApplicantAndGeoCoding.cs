/*
 * Drives three steps of a home-insurance quote on the carrier's web site through the shared
 * browser wrapper: spotting rejection or validation messages, filling the applicant page and
 * moving past the geo-coding page. CheckForErrors finds the first known message among the page's
 * table cells, maps it to a short reason and records a zero quote. In hands-free mode it also sets
 * result and closes the application and browser. Applicant and GeoCoding fill their fields only on
 * the first visit, guarded by ApplicantVisited and GeoCodingVisited, and then either click onward
 * or ask the user to. Each then waits until a field of its own page disappears, returning "Closed
 * Unexpectedly" if a set call reports "NoPage" and an empty string otherwise.
 */
using OpenQA.Selenium;
using System;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : CyviRix.Automation.WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns true when a known rejection message was found and a zero quote was created, and
        /// false when none matched. pqMessages may still have been extended in the false case.
        /// </summary>
        bool CheckForErrors()
        {
            // str stays empty when no message matches, and the IsNullOrWhiteSpace test below then
            // makes the method return false.
            string str = "";
            // This is an else-if chain, so only the first matching message sets str and the rest
            // are skipped. Some messages are shortened on the way: the R01 text drops its
            // "capacity" clause, so below it yields "Validation Error", while the M01 text keeps
            // it and yields "No Capacity".
            if (browser.TableCellByTextExists("we do not have capacity to write HO3 policies in this area"))
                str = "At this time we do not have capacity to write HO3 policies in this area.";
            else if (browser.TableCellByTextExists("At this time we do not have capacity to write HO3 policies in this area. Thank you for your request.-Z01"))
                str = "At this time we do not have capacity to write HO3 policies in this area.";
            else if (browser.TableCellByTextExists("we do not have capacity to write DP3 policies in this area"))
                str = "At this time we do not have capacity to write DP3 policies in this area.";
            else if (browser.TableCellByTextExists("At this time we do not have capacity to write HW2 policies in this area. Thank you for your request.-T02"))
                str = "At this time we do not have capacity to write HW2 policies in this area.";
            else if (browser.TableCellByTextExists("At this time we do not have capacity to write HO4 policies in this area. Thank you for your request.-Z01"))
                str = "At this time we do not have capacity to write HO4 policies in this area.";
            else if (browser.TableCellByTextExists("There is capacity in this zip code; however, this risk does not meet current portfolio eligibility. -M01"))
                str = "There is capacity in this zip code; however, this risk does not meet current portfolio eligibility. -M01";
            else if (browser.TableCellByTextExists("There is capacity in this zip code. However this risk does not meet current portfolio eligibility. Thank you for your request.-R01"))
                str = "This risk does not meet current portfolio eligibility. -R01";
            else if (browser.TableCellByTextExists("At this time we do not have capacity to write HO6 policies in this area. Thank you for your request.-Z01"))
                str = "At this time we do not have capacity to write HO6 policies in this area.";
            else if (browser.TableCellByTextExists("The selected All Perils Deductible is not valid with the Coverage C amount."))
                str = "The selected All Perils Deductible is invalid with the Coverage C amount.";
            else if (browser.TableCellByTextExists("Information has been submitted that makes risk ineligible: Risk located within 700 ft of Tidal water."))
                str = "Risk Ineligible: Risk located within 700 ft of Tidal water.";
            else if (browser.TableCellByTextExists("Please note the risk is not located in the Windpool and therefore not eligible for wind-only coverage."))
                str = "The risk is not located in the Windpool and therefore not eligible for wind-only coverage.";
            else if (browser.TableCellByTextExists("The Roof Deck Attachment value can only be A - 6d @ 6'' / 12'', B - 8d @ 6'' / 12'', C - 8d @ 6'' / 6'' or Reinforced Concrete Roof Deck for townhouses, rowhouses, structures with less than 5 units and Type I structures."))
                str = "The Roof Deck attachment is invalid for this structure type.";
            else if (browser.TableCellByTextExists("The Roof-Wall Connection value must be Clips, Single Wraps, Double Wraps or Toe Nails for townhouses, rowhouses, structures with less than 5 units and Type I structures that do not have a reinforced concrete roof deck and were built before 2002."))
                str = "The Roof Wall connection is invalid for this structure type.";
            else if (browser.TableCellByTextExists("According to this carrier's underwriting guidelines, risks which have experienced any prior losses, other than one Act of God loss, within the last 3 years are ineligible."))
                str = "Risks which have experienced any prior losses, other than one Act of God loss, within the last 3 years are ineligible.";
            else if (browser.TableCellByTextExists("The selected Hurricane Deductible is not valid with the Coverage A amount."))
                str = "The selected Hurricane Deductible is not valid with the Coverage A amount.";
            else if (browser.TableCellByTextExists("Agency is not authorized to write new business for Voluntary HO4."))
                str = "Agency is not authorized to write new business for Voluntary HO4.";
            else if (browser.TableCellByTextExists("Agency is not authorized to write new business for Standard DP3."))
                str = "Agency is not authorized to write new business for Standard DP3.";
            else if (browser.TableCellByTextExists("Risk is not eligible when Protection Class is 10 or 10W and dwelling is 5 or more years of age."))
                str = "Risk is not eligible when Protection Class is 10 or 10W and dwelling is 5 or more years of age.";
            else if (browser.TableCellByTextExists("Mobile Homes located outside of an Approved Park or Qualified Subdivision are not eligible for coverage."))
                str = "Mobile Homes located outside of an Approved Park or Qualified Subdivision are not eligible for coverage.";
            // This check sits outside the chain and never sets str, so this message alone never
            // causes a zero quote; it only adds a note to pqMessages.
            if (browser.TableCellByTextExists("This risk is not in the Wind Pool, and cannot have a Hurricane Deductible value of Ex Wind unless the proper form has been completed by the Policyholder to exclude Wind/Hurricane coverage. Please contact Underwriting for assistance."))
            {
                // The Contains test on the message's opening words keeps the note from being
                // appended again when CheckForErrors runs more than once on the same page. The
                // note is appended with no separator after any earlier text.
                if (string.IsNullOrWhiteSpace(pqMessages) || !pqMessages.Contains("This risk is not in the Wind Pool, and cannot have a Hurricane Deductible value"))
                    pqMessages += "This risk is not in the Wind Pool, and cannot have a Hurricane Deductible value of Ex Wind unless the proper form has been completed by the Policyholder to exclude Wind/Hurricane coverage. Please contact Underwriting for assistance.";
            }
            if (!string.IsNullOrWhiteSpace(str))
            {
                // The matched reason is shown with the suffix " - Creating 0 quote", for example
                // "Risk Ineligible: Risk located within 700 ft of Tidal water. - Creating 0
                // quote".
                infoBox.Update(browser.SafehWnd(), str + " - Creating 0 quote", LogFileName, false);
                string comments = string.Empty;
                // zeroQuoteCreated is set before the mode branch, so it is true in both hands-free
                // and attended runs.
                zeroQuoteCreated = true;
                // In hands-free mode the result comes from a keyword test on str. "At this time we
                // do not have capacity to write HO4 policies in this area." contains "capacity"
                // and gives "No Capacity". "The Roof Deck attachment is invalid for this structure
                // type." does not, and gives "Validation Error".
                if (handsFree)
                {
                    CreateZeroQuote(str, comments, "");
                    if (str.Contains("capacity"))
                        result = "No Capacity";
                    else
                        result = "Validation Error";
                    // The application is closed and saved, then the browser is closed. After a
                    // one-tick wait, the wrapper reattaches to the page at baseUrl and closes that
                    // as well. The infoBox is then cleared.
                    browser.SpanByTextClick("Close Application");
                    browser.LinkByIdClick("q2iForm:saveAndCloseButton");
                    if (browser.Exists) browser.Close();
                    CF.WaitUsingTicks(1);
                    browser.AttachToPageByURL(baseUrl, AttachToPageTimeoutLength, true);
                    if (browser.Exists) browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                }
                else
                {
                    // In attended mode the zero quote is still created, but the browser is left
                    // open and the user is told what to do next.
                    CreateZeroQuote(str, comments, "");
                    // Only reasons containing "invalid" get the update-or-close prompt: the All
                    // Perils deductible, roof deck and roof-wall texts. The Hurricane Deductible
                    // reason says "not valid", so it gets the close-only prompt.
                    if (str.Contains("invalid"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Update information or Close Southern Oak to continue with next quote.", LogFileName, true);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Close Southern Oak to continue with next quote.", LogFileName, true);
                    }
                }
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Fills the applicant page on the first visit, then either clicks "Geo Coding" itself or
        /// waits for the user, and returns "" once the page is left. It returns "Closed
        /// Unexpectedly" as soon as any set call reports "NoPage", leaving the remaining fields
        /// unfilled.
        /// </summary>
        string Applicant()
        {
            infoBox.Update(browser.SafehWnd(), "Applicant Page", LogFileName);
            // Because the flag is set before any field is filled, a later call skips all filling
            // even if the first one returned early. Values the user changed on a return visit are
            // therefore not overwritten.
            if (!ApplicantVisited)
            {
                ApplicantVisited = true;
                infoBox.Update(browser.SafehWnd(), "Applicant Information Started", LogFileName);
                // Each optional field is written only when its source value is not blank, so empty
                // inputs leave whatever the page already holds.
                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Applicant e-mail addresses", LogFileName);
                    // The same address goes into both the e-mail box and the re-enter confirmation
                    // box.
                    if (browser.TextBoxByIdSetValue("q2iForm:general_applicant-content_strEMailAddress", emailAddress, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("q2iForm:general_applicant-content_strReEnterEMailAddress", emailAddress, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(workPhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Work Phone #", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_applicant-content_strPhoneWork", workPhone, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(client.DateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Settings Date of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_applicant-content_strInsuredDOBInputDate", client.DateOfBirth, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }                
                if (!string.IsNullOrWhiteSpace(occupation))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupation", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_applicant-content_strInsuredOccupation", occupation, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(maritalStatus))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:genAppMarStatusCombo", maritalStatus, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(homePhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Phone #", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_applicant-content_strPhoneHome", homePhone, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(cellPhone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cell Phone", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:general_applicant-content_strPhoneCell", cellPhone, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                // The mailing-address block runs only when addressSame is exactly "No"; any other
                // value leaves the mailing fields untouched.
                if (addressSame == "No")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address different than Property address", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:general_applicant-content_strMailAddrSame", addressSame, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                    // After the "No" selection the spinner is waited on before the mailing boxes
                    // are filled.
                    SpinnerWait(2);
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Line 1", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:genMailAddr1Val", client.Address, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                    if (client.Address2 != "")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Line 2", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:genMailAddr2Val", client.Address2, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:genMailCityVal", client.City, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                    // The state list is changed only when it exists and its current selection
                    // differs from mailingState. A matching state therefore causes no change and
                    // no spinner wait.
                    if (browser.SelectListByIdExists("q2iForm:general_applicant-content_genMailStateCombo") && mailingState != browser.SelectListByIdGetSelection("q2iForm:general_applicant-content_genMailStateCombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:general_applicant-content_genMailStateCombo", mailingState, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                        SpinnerWait(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:genMailZipVal", client.Zip, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait(1);
                }
                // The co-applicant question is set only when the page's current answer differs
                // from coApplicant.
                if (coApplicant != browser.SelectListByIdGetSelection("q2iForm:genCoAppExistsCombo"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is there a Co-Applicant", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:genCoAppExistsCombo", coApplicant, new[] { "Highlight", "NoRegEx", "Change" }) == "NoPage") return "Closed Unexpectedly";
                }
                // The co-applicant details are filled only when coApplicant is exactly "Yes".
                if (coApplicant == "Yes")
                {
                    // Form types containing "DP" use a different text box for the co-applicant
                    // name, so controlId is chosen here before the shared set call.
                    if (ho.FormType.Contains("DP"))
                        controlId = "q2iForm:genCoAppFNameVal";
                    else
                        controlId = "q2iForm:general_applicant-content_strCoInsuredName";
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Name", LogFileName);
                    if (browser.TextBoxByIdSetValue(controlId, coApplicantName, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    // The co-applicant occupation box is checked for existence first, so forms
                    // without it are skipped instead of failing the set call.
                    if (browser.TextBoxByIdExists("q2iForm:general_applicant-content_genCoAppOccVal") && !string.IsNullOrWhiteSpace(coAppOccupation))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Occupation", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:general_applicant-content_genCoAppOccVal", coAppOccupation, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    if (!string.IsNullOrWhiteSpace(coApplicantMaritalStatus))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Marital Status", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:genCoAppMarStatusCombo", coApplicantMaritalStatus, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth))
                    {
                        infoBox.Update(browser.SafehWnd(), "Settings Co-Applicant Date of Birth", LogFileName);
                        if (browser.TextBoxByIdSetValue("q2iForm:general_applicant-content_strCoInsuredDOBInputDate", client.CoApplicantDateOfBirth, new[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }
            // Hands-free runs wait for the spinner and click the "Geo Coding" cell; attended runs
            // prompt the user to verify the entries and click Next.
            if (handsFree)
            {
                SpinnerWait(2);
                infoBox.Update(browser.SafehWnd(), "Applicant page Complete - Clicked Geo Coding", LogFileName);
                browser.TableCellByTextClick("Geo Coding", new[] { "Highlight", "NoRegEx" });
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Applicant Page Complete.  Verify Entries and Click Next at bottom right", LogFileName, true);
            }
            // Polls once per tick for as long as the e-mail box is still present, calling
            // CheckForEmailError on each pass. The loop ends only when the applicant page has been
            // left.
            while (browser.TextBoxByIdExists("q2iForm:general_applicant-content_strEMailAddress"))
            {
                CF.WaitUsingTicks(1);
                CheckForEmailError();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
        /// <summary>
        /// Sets the protection class on the first visit when the page has none chosen, then
        /// advances to coverages or prompts the user. Returns "" once the geo page is left or
        /// quoting is cancelled, or "Closed Unexpectedly" on "NoPage".
        /// </summary>
        string GeoCoding()
        {
            if (!GeoCodingVisited)
            {
                GeoCodingVisited = true;
                // The protection class is set only while the list still reads "Select One", so a
                // value the site or the user already chose is kept.
                if (browser.SelectListByIdGetSelection("q2iForm:general_geo-content_strProtectionClass", new[] { "NoRegEx" }) == "Select One")
                {
                    if (browser.SelectListByIdSetBySelection("q2iForm:general_geo-content_strProtectionClass", protectionClass, new[] { "NoRegEx", "Highlight" }) == "NoPage") return "Closed Unexpectedly";
                    SpinnerWait(2);
                }
            }
            // In hands-free mode the spinner is waited on and the Next link to coverages is
            // clicked with the "RealClick" option. Otherwise the user is asked to verify the data
            // and click Next.
            if (handsFree)
            {
                SpinnerWait(2);
                infoBox.Update(browser.SafehWnd(), "Geo Page complete - Clicked Next", LogFileName);
                browser.LinkByIdClick("q2iForm:goToCoverages", new[] { "Highlight", "RealClick" });
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify GEO Information and Click Next to continue", LogFileName, true);
            }
            while (browser.TextBoxByIdExists("q2iForm:general_geo-content_intTerritory") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite) CF.WaitUsingTicks(1);
            // Execution reaches this point once the territory box is gone or
            // QRGlobals.CancelQuoting or QRGlobals.NextSite is set. A cancel therefore ends the
            // wait even when the page never changes.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
