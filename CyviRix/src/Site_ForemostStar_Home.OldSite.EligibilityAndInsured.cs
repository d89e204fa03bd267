/*
 * Drives a browser through a run of quoting form pages (eligibility, eligibility detail, postal
 * address, underwriting edits, insured information and consumer reports), filling each field from
 * quote values held on the class, the client and ho. Each page method follows one pattern: it
 * shows a status message, fills fields only on the first visit as recorded by that page's Visited
 * flag, then either clicks the page's continue control when handsFree is set or asks the user to
 * click it. It then polls once per tick until a field unique to that page disappears or the global
 * NextSite or CancelQuoting flag is set. Most methods return "NoPage" as soon as a browser action
 * reports that string, and an empty string otherwise. The eligibility page can open a replacement
 * cost estimator, run it, reattach to the quote page and overwrite coverageA before the insurance
 * amount fields are written.
 */
using System;
using System.Linq;
using CyviRix.Automation;
using System.IO;
using RestSharp;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier
    {
        #region Quoting
        /// <summary>
        /// Fills the eligibility page: construction, dwelling, heating, purchase and value fields,
        /// then a series of yes/no questions that are each located by their question text. The
        /// first field setter that reports "NoPage" ends the method with that value, and any fields
        /// after it stay unset. On a repeat call the filling is skipped and only the continue and
        /// wait steps run.
        /// </summary>
        private string Eligibility()
        {
            infoBox.Update(browser.SafehWnd(), "Eligibility", LogFileName, false);
            CheckForError();
            // The flag is set before any field is filled. If a setter returns "NoPage" partway
            // through, a later call does not refill the rest and goes straight to the continue
            // step.
            if (!EligibilityVisited)
            {
                EligibilityVisited = true;
                infoBox.Update(browser.SafehWnd(), "Selecting Pre-Qualified Estimate", LogFileName, false);
                if (browser.RadioButtonByNameAndValueClick("estimate", "Y", LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Selecting Construction Type", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("constructionType", constructionType, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                // The dwelling classification is only chosen when the list has no current
                // selection, so a value the page already shows is kept rather than overwritten.
                if (string.IsNullOrWhiteSpace(browser.SelectListByNameGetSelection("dwellingClass", LogFileName, "NoRegEx")))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Dwelling Classification", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("dwellingClass", dwellingClassification, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Selecting Foundation", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("foundationType", foundation, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting No. of Families", LogFileName, false);
                if (browser.TextBoxByNameSetValue("noOfFamilies", ho.Families, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting No. of residential dwellings on same premises", LogFileName, false);
                if (browser.TextBoxByNameSetValue("totalDwelling", numberOfUnits, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Selecting Primary Heat Source", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("primaryHeat", primaryHeatSource, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Selecting Auxiliary  Heat Source", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("auxHeat", secondaryHeatSource, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName, false);
                if (browser.TextBoxByNameSetValue("purchaseDate", purchaseDate, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Current Market Value or ACV", LogFileName, false);
                // Market value is written with coverageA as it stands here, before the replacement
                // cost branch below can change it. Amount of insurance and replacement cost are
                // written afterwards, so they can end up with a different figure than market
                // value.
                if (browser.TextBoxByNameSetValue("marketValue", coverageA, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                // Only when ho.RCE is set does coverageA get a chance to be replaced. It takes
                // either an amount that QRGlobals.GetRCEAmountAll already returns, or the result
                // of running the estimator in the same browser.
                if (ho.RCE)
                {
                    string rce;
                    rce = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);
                    // An empty or null amount from the lookup is the signal to run the estimator.
                    // Any non-empty string is taken as is in the else branch.
                    if (string.IsNullOrEmpty(rce))
                    {
                        // RCEValue is cleared before the estimator runs, so that the check after
                        // it only sees a value this run produced and not one left over from an
                        // earlier quote.
                        QRGlobals.RCEValue = "";
                        infoBox.Update(browser.SafehWnd(), "Clicked Replacement Cost Estimator", LogFileName, false);
                        browser.SpanByTextClick("Estimate RC Value?", LogFileName, "Highlight");
                        // The current quote page URL is saved here so the browser can reattach to
                        // it once the estimator, which is reached by URL below, has finished.
                        string rceWindow = browser.GETURL();
                        browser.AttachToPageByURL("https://www.foremoststar.com/nssWeb/pages/replacementCostEstimator.xhtml", AttachToPageTimeoutLength);
                        browser.LinkByIdClick("costReplacementForm:MSBOKBtn");
                        CF.WaitUsingTicks(2);
                        // The estimator gets the same browser, client and ho objects, and the
                        // using block disposes it even when StartRCE throws. A thrown exception is
                        // written to two logs and not rethrown, so quoting carries on with
                        // RCEValue still empty.
                        using (Site_MSB_RCE site = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false, false))
                        {
                            try
                            {
                                site.StartRCE();
                            }
                            catch (Exception ex)
                            {
                                Logging.writeLog("Error occurred in " + site.CarrierName + " and recorded to the " + site.LogFileName + " Log File", "BelmeRo");
                                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, site.LogFileName);
                            }
                        }
                        browser.AttachToPageByURL(rceWindow, AttachToPageTimeoutLength);
                        // coverageA is replaced only when the estimator left a value in
                        // QRGlobals.RCEValue. If the estimator failed or produced nothing, the
                        // earlier coverageA is kept for the two amount fields below.
                        if (!string.IsNullOrEmpty(QRGlobals.RCEValue)) coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                    }
                    else
                    {
                        // An amount already known from the lookup is used directly, without
                        // rounding and without opening the estimator.
                        coverageA = rce;
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Amount of Insurance", LogFileName, false);
                if (browser.TextBoxByNameSetValue("amountInsurance", coverageA, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost", LogFileName, false);
                if (browser.TextBoxByNameSetValue("replacementCost", coverageA, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                // fieldId is a class field reused for every question. GetSelectListNameByTableCell
                // returns the list name tied to a question's text, and an empty result means the
                // question is not on this page, so that answer is skipped.
                fieldId = GetSelectListNameByTableCell("Is there a swimming pool with a depth of more than 2.5 feet on premises?");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering swimming pool question. . .", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, hasPool, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }

                fieldId = GetSelectListNameByTableCell("Is the dwelling currently vacant?");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering dwelling vacancy question. . .", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, dwellingVacant, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                fieldId = GetSelectListNameByTableCell("Does the Insured have any Roomers or Boarders?");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering boarders question. . .", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, roomersBoarders, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                // When the business question text is not found, the fixed name "uwqa3" is used
                // instead. The following non-empty check therefore always passes, and this
                // question is always answered.
                fieldId = GetSelectListNameByTableCell("Is there any Business, including Farm or Ranch, conducted on premises?");
                if (string.IsNullOrEmpty(fieldId))
                {
                    fieldId = "uwqa3";
                }
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering Is there any Business, including Farm or Ranch, conducted on premises?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, businessOnPremises, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    // This question is followed by a one-tick pause, as are several of the later
                    // ones, before the next question is looked up.
                    CF.WaitUsingTicks(1);
                }
                fieldId = GetSelectListNameByTableCell("Is there existing damage or needed repairs to Roof, Dwelling, Chimney, Foundation, Premises or Out Building?");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering Is there existing damage or needed repairs to Roof, Dwelling, Chimney, Foundation, Premises or Out Building?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, existingDamage, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                fieldId = GetSelectListNameByTableCell("Is the dwelling under construction or renovation?");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering Is the dwelling under construction or renovation? ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, underConstruction, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }

                // Two wordings of the animal question are tried in turn, and "uwqa6" is used when
                // neither is found, so this answer is always attempted.
                fieldId = GetSelectListNameByTableCell("Does the applicant or anyone residing in the dwelling own,keep,or shelter an unacceptable dog?");
                if (string.IsNullOrEmpty(fieldId))
                {
                    fieldId = GetSelectListNameByTableCell("Do you or any person residing in the dwelling own, keep or shelter any animal that has caused harm; or an unacceptable dog?Use Search in the upper right corner for a list of unacceptable dogs.");
                }
                if (string.IsNullOrEmpty(fieldId))
                {
                    fieldId = "uwqa6";
                }
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering Do you or any person residing in the dwelling own, keep or shelter any animal that has caused harm; or an unacceptable dog?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, unacceptableDog, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }

                fieldId = GetSelectListNameByTableCell("Do you or any person residing in the dwelling own, keep or shelter any exotic or unusual animal that may increase liability concerns?");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering Do you or any person residing in the dwelling own, keep or shelter any exotic or unusual animal that may increase liability concerns? ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, exoticAnimal, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                fieldId = GetSelectListNameByTableCell("Is the property currently uninsured? If the property is uninsured because it is a new purchase answer this question No.");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering Is the property currently uninsured? If the property is uninsured because it is a new purchase answer this question No.", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, currentlyUninsured, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                fieldId = GetSelectListNameByTableCell("Have you been canceled, declined or non-renewed, including for non-payment, within the past 5 years?");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering Have you been canceled, declined or non-renewed, including for non-payment, within the past 5 years?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, declinedInsurance, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }

                // The electrical service question is answered with a fixed "No" rather than a
                // value taken from the quote.
                fieldId = GetSelectListNameByTableCell("Is the electrical service less than 100 AMP?");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering Is the electrical service less than 100 AMP?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, "No", LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                fieldId = GetSelectListNameByTableCell("Is there a trampoline on premises?");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering Is there a trampoline on premises?", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, trampoline, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                // The exclusion follow-up is only looked for when trampoline is exactly "Yes", and
                // it is then always answered "Yes". For any other trampoline value that list is
                // left alone even if the page shows it.
                if (trampoline == "Yes")
                {
                    fieldId = GetSelectListNameByTableCell("If Yes and Liability will be included on the policy, does the Insured accept the Trampoline Liability Exclusion?");
                    if (!string.IsNullOrEmpty(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Answering If Yes and Liability will be included on the policy, does the Insured accept the Trampoline Liability Exclusion? ", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection(fieldId, "Yes", LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                }
                fieldId = GetSelectListNameByTableCell("Any garage or outbuilding with wood/solid fuel burning or portable kerosene heating device?");
                if (!string.IsNullOrEmpty(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Answering Any garage or outbuilding with wood/solid fuel burning or portable kerosene heating device? ", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection(fieldId, outdoorHeating, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
            }
            // This runs on every call, including repeat visits where the fields were not refilled.
            // In manual mode the true flag on the status update marks the message for the user to
            // act on.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.LinkByTextClick("Continue and Save", "Highlight") == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Eligibility Page Completed. Verify Entries And Click Continue", LogFileName, true);
            }
            // dtNow is a class field that times the wait below, so that a continue click which had
            // no effect can be retried.
            dtNow = DateTime.Now;
            // The primaryHeat list acts as the marker that the eligibility page is still showing.
            // In handsFree mode, once CF.ElapsedTime(dtNow) exceeds 10 the link is clicked again
            // and dtNow is reset, so clicks repeat at that interval until the page changes or a
            // global flag stops the loop.
            while (browser.SelectListByNameExists("primaryHeat", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (handsFree && CF.ElapsedTime(dtNow) > 10)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName, false);
                    if (browser.LinkByTextClick("Continue and Save", "Highlight") == "NoPage") return "NoPage"; dtNow = DateTime.Now;
                }
            }

            // The status message is cleared before returning the empty string that marks the page
            // as done.
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false); return "";
        }

        /// <summary>
        /// Fills the eligibility detail page in two passes. Unlike the other page methods, both
        /// continue steps and both waits sit inside the first-visit branch, so a repeat call only
        /// updates the status and returns an empty string. A "NoPage" from SetUWQuestions is not
        /// seen here, because that method returns nothing.
        /// </summary>
        private string EligibilityDetail()
        {
            infoBox.Update(browser.SafehWnd(), "Eligibility Detail", LogFileName, false);
            CheckForError();
            if (!EligibilityDetailVisited)
            {
                EligibilityDetailVisited = true;
                // First pass: SetUWQuestions answers whichever follow-up lists the eligibility
                // answers caused to appear.
                SetUWQuestions();
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue...", LogFileName, false);
                    if (browser.SpanByTextClick("CONTINUE", "Highlight") == "NoPage") return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Eligibility Detail Page Completed. Verify Entries And Click Continue", LogFileName, true);
                }
                while (browser.SelectListByNameExists("vacancyRequirement", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

                // The browser is reattached to the frame named "top" after the page changed,
                // before checking for the uninsured-detail prompt.
                browser.FrameAttachByName("top");
                // When the prompt about the uninsured answer is shown, SetUWQuestions runs again
                // and fills whatever lists are present on this second screen. Lists it already set
                // are set to the same values again.
                if (browser.TableCellByTextExists("Property uninsured question is answered \"YES\", please provide detail below.", LogFileName)) SetUWQuestions();

                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue...", LogFileName, false);
                    // The second continue uses ClickContinue rather than the "CONTINUE" span click
                    // used in the first pass.
                    ClickContinue();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Eligibility Detail Page Completed. Verify Entries And Click Continue", LogFileName, true);
                }
                while (browser.SelectListByNameExists("vacancyRequirement", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                // The status is cleared inside the first-visit branch, so a repeat call leaves
                // "Eligibility Detail" showing.
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            }
            return "";
        }
        /// <summary>
        /// Checks a fixed set of optional controls by name and fills only those on the current
        /// page, mostly with fixed answers such as "Other (describe below)" or "Yes". Any setter
        /// that reports "NoPage" ends the method quietly and skips every control after it. Because
        /// the method returns void, its caller cannot tell that this happened.
        /// </summary>
        private void SetUWQuestions()
        {
            if (browser.SelectListByNameExists("vacancyRequirement", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Vacancy Questions", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("vacancyRequirement", "Yes", LogFileName, "Highlight", "NoRegEx") == "NoPage") return;
                if (browser.SelectListByNameSetBySelection("vacancyReason", vacancyReason, LogFileName, "Highlight", "NoRegEx") == "NoPage") return;
                // The chosen reason is read back from the page, and the describe text box is
                // filled only when the selection that took effect is the "Other (describe below)"
                // entry.
                if (browser.SelectListByNameGetSelection("vacancyReason", LogFileName) == "Other (describe below)")
                {
                    if (browser.TextBoxByNameSetValue("otherVacancy", "Other", LogFileName, "Highlight", "NoRegEx") == "NoPage") return;
                }
            }
            if (browser.SelectListByNameExists("poolClassification", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Pool Fence", LogFileName, false);
                // Either a pool fence or a screened enclosure leads to the 4 ft fenced choice.
                // Only when both are false is the pool treated as unfenced.
                if (ho.PoolFence || ho.PoolScreenedEnclosure)
                {
                    if (browser.SelectListByNameSetBySelection("poolClassification", "Fence/Pool Hgt 4ft or Higher", LogFileName) == "NoPage") return;
                }
                else
                {
                    if (browser.SelectListByNameSetBySelection("poolClassification", "Unfenced or Not Fully Enclosed", LogFileName) == "NoPage") return;
                }
            }
            if (browser.SelectListByNameExists("studentHousing", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Housing Description", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("studentHousing", "Other", LogFileName) == "NoPage") return;
            }
            if (browser.SelectListByNameExists("typeBusinessFarmRanch", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Type of Business, Farm or Ranch", LogFileName, false);
                // When ho.underwriting.FarmAnimals is set, the type list is given an empty
                // selection string and incidentalUse is not touched. Otherwise the type is
                // "Business - Day Care" when BusinessOnPremises is exactly "Daycare" and "Business
                // - Other" for any other value, and incidentalUse is then set to "Yes".
                if (ho.underwriting.FarmAnimals)
                {
                    if (browser.SelectListByNameSetBySelection("typeBusinessFarmRanch", "", LogFileName) == "NoPage") return;
                }
                else
                {
                    if (ho.BusinessOnPremises == "Daycare")
                    {
                        if (browser.SelectListByNameSetBySelection("typeBusinessFarmRanch", "Business - Day Care", LogFileName) == "NoPage") return;
                    }
                    else
                    {
                        if (browser.SelectListByNameSetBySelection("typeBusinessFarmRanch", "Business - Other", LogFileName) == "NoPage") return;
                    }
                    if (browser.SelectListByNameSetBySelection("incidentalUse", "Yes", LogFileName) == "NoPage") return;
                }
            }
            if (browser.SelectListByNameExists("premisesDamage", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting damage or maintenance needed ", LogFileName, false);
                // Damage is always reported as the "Other" choice, with the fixed text "Other" in
                // the description box.
                if (browser.SelectListByNameSetBySelection("premisesDamage", "Other (describe below)", LogFileName) == "NoPage") return;
                if (browser.TextBoxByNameSetValue("otherDamageDesc", "Other", LogFileName) == "NoPage") return;
            }
            if (browser.SelectListByNameExists("renovationType", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Type of Renovation", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("renovationType", "Other", LogFileName) == "NoPage") return;
            }
            if (browser.SelectListByNameExists("licensedContractor", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Work Done by Licensed Contractor:", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("licensedContractor", "Yes", LogFileName) == "NoPage") return;
            }
            if (browser.SelectListByNameExists("animalType", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Type of Animal", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("animalType", "Other (describe below)", LogFileName) == "NoPage") return;
            }
            if (browser.SelectListByNameExists("animalLiabilityExclusion", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Animal Liability Exclusion", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("animalLiabilityExclusion", "Yes", LogFileName) == "NoPage") return;
            }
            if (browser.SelectListByNameExists("cancelDeclinedNonRenewalReason", LogFileName))
            {
                infoBox.Update(browser.SafehWnd(), "Selecting Reason Cancelled, Declined, or Non-Renewed", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("cancelDeclinedNonRenewalReason", "Other (describe below)", LogFileName) == "NoPage") return;
            }
            if (browser.TextBoxByNameExists("lastInsuranceDate", LogFileName))
            {
                string date;
                // The current policy expiry date is used when it is not blank. Otherwise today's
                // date is written in the current culture's short format, so the text depends on
                // the machine's regional settings.
                if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate)) date = ho.PropertyCurrentPolicyExpDate;
                else date = DateTime.Now.ToShortDateString();
                infoBox.Update(browser.SafehWnd(), "Setting Last Date of Insurance", LogFileName, false);
                if (browser.TextBoxByNameSetValue("lastInsuranceDate", date, LogFileName) == "NoPage") return;
            }
            if (browser.SelectListByNameExists("noInsuranceClass", LogFileName))
            {
                string option;
                // Only an AnyLapses value of exactly "Yes" gives "Policy Lapsed". Any other value,
                // including null or "yes", gives "Never Insured".
                if (ho.AnyLapses == "Yes") option = "Policy Lapsed";
                else option = "Never Insured";
                infoBox.Update(browser.SafehWnd(), "Selecting Reason Cancelled, Declined, or Non-Renewed", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("noInsuranceClass", option, LogFileName) == "NoPage") return;
            }
        }

        /// <summary>
        /// Fills the eligibility page of the DP flow. On the first visit the three Set helpers run
        /// in order, then pool classification and the tenant6 check box are set. The continue and
        /// wait steps run on every call, and the page is treated as left once the propertyManaged
        /// list disappears.
        /// </summary>
        private string EligibilityDP()
        {
            infoBox.Update(browser.SafehWnd(), "Eligibility", LogFileName, false);
            if (!EligibilityDPVisited)
            {
                EligibilityDPVisited = true;
                SetNumberOfProperties();
                SetManagementCompany();
                SetLandlord();
                // The pool choice uses the same fence or enclosure rule as SetUWQuestions. A
                // "NoPage" here returns an empty string, which skips the tenant6 check box and the
                // continue step.
                if (browser.SelectListByNameExists("poolClassification", LogFileName))
                {
                    if (ho.PoolFence || ho.PoolScreenedEnclosure)
                    {
                        if (browser.SelectListByNameSetBySelection("poolClassification", "Fence/Pool Hgt 4ft or Higher", LogFileName) == "NoPage") return "";
                    }
                    else
                    {
                        if (browser.SelectListByNameSetBySelection("poolClassification", "Unfenced or Not Fully Enclosed", LogFileName) == "NoPage") return "";
                    }
                }
                // The check box result is not examined, so a failure here does not stop the
                // continue step.
                browser.CheckBoxByNameCheck("tenant6", "Highlight", "NoRegEx");
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue...", LogFileName, false);
                if (browser.SpanByTextClick("CONTINUE", "Highlight") == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Eligibility Page Completed. Verify Entries And Click Continue", LogFileName, true);
            }

            while (browser.SelectListByNameExists("propertyManaged", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Accepts the verified postal address and county code when their lists are present. The
        /// continue click happens only on the first visit, whatever handsFree is set to, and the
        /// wait ends when replaceAddress disappears or a global flag is set.
        /// </summary>
        private string PostalAddress()
        {
            infoBox.Update(browser.SafehWnd(), "Postal Address Verification", LogFileName, false);
            if (!PostalAddressVisited)
            {
                PostalAddressVisited = true;
                if (browser.SelectListByNameExists("replaceAddress", LogFileName))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting 'Yes' To use Verified Postal Address", LogFileName, false);
                    // A "NoPage" from either list returns an empty string rather than "NoPage",
                    // and the continue click is skipped.
                    if (browser.SelectListByNameSetBySelection("replaceAddress", "Yes", LogFileName) == "NoPage") return "";
                }
                if (browser.SelectListByNameExists("replaceCountyCode", LogFileName))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting 'Yes' To use Verified Postal Address", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("replaceCountyCode", "Yes", LogFileName) == "NoPage") return "";
                }
                if (browser.SpanByTextClick("CONTINUE", "Highlight") == "NoPage") return "NoPage";
            }
            while (browser.SelectListByNameExists("replaceAddress", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Answers approval0 with "Yes" and continues, both only on the first visit. The wait then
        /// runs on every call until approval0 is gone or a global flag is set.
        /// </summary>
        private string Underwriting()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Edits Verification", LogFileName, false);
            if (!UnderwritingVisited)
            {
                UnderwritingVisited = true;
                infoBox.Update(browser.SafehWnd(), "Selecting 'Yes' To use Verified Credit Report.", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("approval0", "Yes", LogFileName) == "NoPage") return "";
                if (browser.SpanByTextClick("CONTINUE", "Highlight") == "NoPage") return "NoPage";
            }
            while (browser.SelectListByNameExists("approval0", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
            return "";
        }


        /// <summary>
        /// Covers two screens. On the first visit it fills the deed answer, applicant names and
        /// date of birth, continues, attaches to the "top" frame and answers one question on the
        /// screen that follows. The final continue runs on every call, and the wait ends once the
        /// lastName box is gone.
        /// </summary>
        private string InsuredInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Insured Information", LogFileName, false);
            CheckForError();
            if (!InsuredInformationVisited)
            {
                InsuredInformationVisited = true;
                infoBox.Update(browser.SafehWnd(), "Selecting dwelling deeded ", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("isDeededQuestionField1", "No", LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                if (browser.TextBoxByNameSetValue("lastName", client.NameLast, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByNameSetValue("firstName", client.NameFirst, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                // The date of birth setter gets an extra "Change" argument that the other text box
                // calls in this method do not pass.
                if (browser.TextBoxByNameSetValue("dateOfBirth", client.DateOfBirth, LogFileName, "Highlight", "NoRegEx", "Change") == "NoPage") return "NoPage";


                // The second individual is entered only when both the co-applicant first and last
                // names are non-blank. A single name on its own is not written.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Second Individual Last Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("lastName2", client.CoApplicantNameLast, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                    infoBox.Update(browser.SafehWnd(), "Setting Second Individual First Name", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("firstName2", client.CoApplicantNameFirst, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Continue...", LogFileName, false);
                // This continue moves from the name screen to the question screen, and the short
                // wait before the frame attach gives that screen a tick to load.
                ClickContinue();
                CF.WaitUsingTicks(1);
                browser.FrameAttachByName("top");
                infoBox.Update(browser.SafehWnd(), "Selecting Personal Lines question", LogFileName, false);
                // uwqa11 is used when FormType contains "HO", when programType contains "1" and
                // UsageType is exactly "Primary", or when MA is true; uwqa6 is used otherwise.
                // Example: FormType "DP3", programType "1", UsageType "Secondary" and MA false
                // gives uwqa6, and the same with UsageType "Primary" gives uwqa11. Contains is
                // case-sensitive, so "ho3" does not match.
                if ((ho.FormType.Contains("HO") || (programType.Contains("1") && (ho.UsageType == "Primary"))) || MA)
                {
                    if (browser.SelectListByNameSetBySelection("uwqa11", "No", LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                else
                {
                    if (browser.SelectListByNameSetBySelection("uwqa6", "No", LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
            }
            // On a repeat call nothing is refilled, and in handsFree mode continue is clicked
            // again straight away.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue...", LogFileName, false);
                ClickContinue();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Insured Information Page Completed. Verify Entries And Click Continue", LogFileName, true);
            }
            while (browser.TextBoxByNameExists("lastName", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            return "";
        }

        /// <summary>
        /// Enters the client's street, city, state and zip on the first visit, then continues or
        /// prompts on every call. The wait stops as soon as the primaryStreet1 box is gone or the
        /// uwqa0 list appears, so a next page that still shows an address box alongside uwqa0 also
        /// ends the wait.
        /// </summary>
        private string ConsumerReports()
        {
            infoBox.Update(browser.SafehWnd(), "Start New Quote", LogFileName, false);
            CheckForError();
            if (!ConsumerReportsVisited)
            {
                ConsumerReportsVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Client Address", LogFileName, false);
                if (browser.TextBoxByNameSetValue("primaryStreet1", client.Address, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                if (!string.IsNullOrEmpty(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Client Address 2", LogFileName, false);
                    if (browser.TextBoxByNameSetValue("primaryStreet2", client.Address2, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Client City", LogFileName, false);
                if (browser.TextBoxByNameSetValue("primaryCityTown", client.City, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Client State", LogFileName, false);
                // The state goes into a text box as a free-text value rather than being chosen
                // from a list.
                if (browser.TextBoxByNameSetValue("primaryState", client.State, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Client Zip", LogFileName, false);
                if (browser.TextBoxByNameSetValue("primaryZip", client.Zip, LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
            }
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue...", LogFileName, false);
                if (browser.SpanByTextClick("CONTINUE", "Highlight") == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Consumer Reports Page Completed. Verify Entries And Click Continue", LogFileName, true);
            }

            while (browser.TextBoxByNameExists("primaryStreet1") && !browser.SelectListByNameExists("uwqa0") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // Reached once the wait ends for any reason, including a cancel, and the empty string
            // is returned in every case.
            return "";
        }
        #endregion
    }
}
