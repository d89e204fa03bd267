/*
 * Fills the discounts and surcharges page of a homeowners quoting site in a Selenium-driven
 * browser. It uses the quote data held on the shared partial class, such as ho, client, claimFree,
 * fireAlarm and handsFree. DiscountsPage works down the page: it sets the first section's answers
 * and clicks Continue, then sets prior insurance, claim history, protective devices and
 * state-specific discounts. Several of these open popovers that need their own Continue or Cancel
 * click. Most helper results that come back as "NoPage" end the method with that value, while
 * direct Selenium label clicks run inside empty catch blocks so a missing option is skipped. The
 * discountsVisited flag limits the filling to the first call; every call then continues, or asks
 * the user to, and waits until the page's own fields are gone.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Bankers_Home : WebSitePropertyCarrier
    {
        // Rating functions

        private string DiscountsPage()
        {
            // Status text goes to the info box tied to the browser window handle and to
            // LogFileName; each step below reports itself the same way before acting.
            infoBox.Update(browser.SafehWnd(), "Discounts/Surcharges Page", LogFileName);
            //The page may not be displayed in 2 calls with Javascript "update" type functions on the page (this is not pop-up script).
            // Known type "update" functions:
            //      "prior Home Owners Ins" (newHomeY - newHome)
            //      "ho.State == nc" (HasMortgageOnProperty - outstandingBD)
            //      "fireTheftProtection" (fireTheftProtection - priorLiabilityLimitOption)
            //      "continue" should be the last thing done on this site
            //Use discountsVisited to reuse the page when it is called 2nd time
            if (!discountsVisited)
            {
                // Set before any field is touched, so a second call skips the whole filling block,
                // even when the first call returned "NoPage" partway through.
                discountsVisited = true;
                // The radio id is built from newHomePurchase, so with "Y" the id is newHomeY, the
                // same element the wait loop at the end watches to tell that the page is still
                // showing.
                if (browser.RadioButtonByIdExists("newHome" + newHomePurchase))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Home Purchase", LogFileName);
                    // A "NoPage" result from the helper ends the method at once with "NoPage"; the
                    // same pattern repeats for most checked steps below.
                    if (browser.RadioButtonByIdClick("newHome" + newHomePurchase, "Highlight") == "NoPage") return "NoPage";
                    // The purchase date box is filled only when the page shows it.
                    if (browser.TextBoxByIdExists("newHomePurchaseDate"))
                    {
                        if (browser.TextBoxByIdSetValue("newHomePurchaseDate", purchaseDate, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                    }
                }
                // Only Texas fills the mortgage flag and the applicant's date of birth here; other
                // states skip both.
                if (ho.State == "TX")
                {
                    if (ho.Mortgage == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mortgage", LogFileName);
                        if (browser.CheckBoxByIdCheck("hasMortgageOnProperty", "Highlight") == "NoPage") return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    // client.DateOfBirth is passed as stored, with no reformatting in this method.
                    if (browser.TextBoxByIdSetValue("applicantDateOfBirth", client.DateOfBirth, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                }
                if (browser.CheckBoxByIdExists("metalSteelAluminumSiding"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roofing or siding is metal, steel, or aluminum", LogFileName);
                    // Lowercasing makes the match case-insensitive, so "Metal" or "METAL" also
                    // checks the box; any other roof material leaves it unchecked, though the step
                    // is still logged.
                    if (roofMaterial.ToLower() == "metal")
                    {
                        browser.CheckBoxByIdCheck("metalSteelAluminumSiding");
                    }
                }
                // Both the checkbox and the coveredPorchDifferent flag must hold; the check call's
                // result is not tested, so a lost page does not stop the method here.
                if (browser.CheckBoxByIdExists("coveredPorchMaterialDifferent") && coveredPorchDifferent)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Covered Porch different material", LogFileName);
                    browser.CheckBoxByIdCheck("coveredPorchMaterialDifferent");
                }
                infoBox.Update(browser.SafehWnd(), "Setting Credible Year Round WaterSource", LogFileName);
                // Unlike the boxes above, this one is checked for every quote without first
                // testing that it exists.
                if (browser.CheckBoxByIdCheck("credibleWaterSource", "Highlight") == "NoPage") return "NoPage";
                // One tick of wait gives the water source options time to appear before the label
                // search below.
                CF.WaitUsingTicks(1);
                try
                {
                    if(browser is AutomateChrome _chrome)
                    {
                        // Picks the first label whose visible text equals waterSource exactly;
                        // non-Chrome browsers skip the click, and any exception from the lookup or
                        // click is dropped by the empty catch.
                        _chrome.ClickElement(_chrome._driver.FindElements(By.TagName("label")).FirstOrDefault(x => x.Text == waterSource));
                    }
                }
                catch { }
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                // Index 0 targets the first Continue button, moving past the first section; its
                // result is not checked.
                browser.ButtonByTextAndByIndexClick("Continue", 0);

                // Prior insurance is skipped when formType is "HO4".
                if (formType != "HO4")
                {
                    // The id is "priorInsurance" plus priorHomeownersIns, e.g. "priorInsuranceY";
                    // the carrier text box is filled only for "Y".
                    if (browser.RadioButtonByIdExists("priorInsurance" + priorHomeownersIns))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Insurance", LogFileName);
                        if (browser.RadioButtonByIdClick("priorInsurance" + priorHomeownersIns, "Highlight") == "NoPage") return "NoPage";
                        if (priorHomeownersIns == "Y")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Insurance Carrier", LogFileName);
                            if (browser.TextBoxByIdSetValue("priorCarrier", currentCarrier, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                        }
                    }
                }
                if (browser.SelectListByIdExists("priorLiabilityLimitOption"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Liability Limit", LogFileName);
                    // priorLiability is chosen by selection with a change event dispatched; the
                    // result is not checked.
                    browser.SelectListByIdSetBySelection("priorLiabilityLimitOption", priorLiability, "DispatchChange");
                }

                // this is the claimFree Question
                if (browser.RadioButtonByIdExists("popoverClaim free for the past 5 years? (Weather related excluded)" + "Y"))
                {
                    // These radios use the question text itself as the id. Three variants are
                    // tried in order: 5-year question, 7-year question, then lossFree. Existence
                    // is tested with the "Y" suffix, but the click appends claimFree, so an "N"
                    // answer clicks the matching "N" radio. Only the first variant found is set.
                    infoBox.Update(browser.SafehWnd(), "Setting Claim Free for the past 5 years?", LogFileName);
                    if (browser.RadioButtonByIdClick("popoverClaim free for the past 5 years? (Weather related excluded)" + claimFree, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                else if (browser.RadioButtonByIdExists("popoverClaim free for the past 7 years?" + "Y"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Claim Free for the past 5 years?", LogFileName);
                    if (browser.RadioButtonByIdClick("popoverClaim free for the past 7 years?" + claimFree, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                else if (browser.RadioButtonByIdExists("lossFree" + claimFree))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Claim Free", LogFileName);
                    // The lossFree variant is found by its claimFree suffix directly.
                    if (browser.RadioButtonByIdClick("lossFree" + claimFree, "Highlight") == "NoPage") return "NoPage";
                }
                //This page might have a bad Y/N (HTML) radio for prior coverage, AND 5 or 7 Y/N. 
                //When this happens we will see both of the is display because the HTML (for some reason) has not totally hid it, AND ONLY ONE will "work".
                //regardless, we can work around this set mess by just clicking the "work"  element.


                if (claimFree == "N")
                {
                    // When "+ Add Item" is present, claims fetched for the agency and client are
                    // entered row by row in a popover; otherwise the page takes two dollar totals,
                    // weather related and other.
                    if (browser.LinkByTextExists("+ Add Item"))
                    {

                        //get claims
                        claims = CyviRix.EllaNia.QRFrontDoorClient.GetPropertyClaimsByLeadId(CyviRix.QRGlobals.agency.QRId, client.Id);

                        //loop through dropdowns
                        for (int i = 0; i < claims.Count; i++)
                        {
                            // Each row runs in its own try, so a failing claim (missing element,
                            // index past the end, unmatched loss type) is dropped and the loop
                            // moves on to the next claim.
                            try
                            {



                                // The popover starts with one empty row, so claim 0 uses it and
                                // each later claim first adds a row; with three claims, "+ Add
                                // Item" is clicked twice.
                                if (i != 0 && i < claims.Count)
                                {
                                    //new entry
                                    //we already have one row loaded, click the "+ Add Item" to make a new row
                                    infoBox.Update(browser.SafehWnd(), "Clicked Add Item", LogFileName);
                                    browser.LinkByTextClick("+ Add Item");
                                }

                                if (browser is AutomateChrome cd)
                                {
                                    // All lookups are scoped to the first element with both
                                    // popover classes, so inputs elsewhere on the page are not
                                    // counted.
                                    var div = cd._driver.FindElement(By.XPath("//div[@class=\"popover-content popover-body\"]"));
                                    var select = new SelectElement(div.FindElements(By.TagName("select"))[i]);
                                    // Each row holds one select and two text inputs, so row i uses
                                    // select i, date input 2i and amount input 2i+1; for i = 2
                                    // that is select 2 and inputs 4 and 5. Elements are re-queried
                                    // for each claim because rows are added as the loop runs.
                                    var date = div.FindElements(By.XPath(".//input[@type='text']"))[i * 2];
                                    var amount = div.FindElements(By.XPath(".//input[@type='text']"))[i * 2 + 1];
                                    // GetLossType turns the claim's ClaimDetail into an option
                                    // value; SelectByValue throws when no option has that value,
                                    // which skips the rest of this row.
                                    var value = GetLossType(claims[i].ClaimDetail);

                                    infoBox.Update(browser.SafehWnd(), "Setting Type", LogFileName);
                                    select.SelectByValue(value);
                                    infoBox.Update(browser.SafehWnd(), "Setting Date Of Loss", LogFileName);
                                    // SendKeys types into the input without clearing it first,
                                    // using Date and Amount as stored on the claim.
                                    date.SendKeys(claims[i].Date);
                                    infoBox.Update(browser.SafehWnd(), "Setting Amount Paid", LogFileName);
                                    amount.SendKeys(claims[i].Amount);
                                }
                            }
                            catch
                            {

                            }
                        }
                        // Index 1 targets the second Continue button, closing the claims popover;
                        // it runs even if every row failed.
                        browser.ButtonByTextAndByIndexClick("Continue", 1);



                    }
                    else
                    {


                        // These two text boxes use their label text as the id, and each is filled
                        // only if present.
                        if (browser.ElementByIdExists("Weather related (including Acts of God)"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Weather related Claims", LogFileName);
                            if (browser.TextBoxByIdSetValue("Weather related (including Acts of God)", weatherRelatedClaimsAmount, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";

                        }
                        if (browser.ElementByIdExists("Other (Non weather related)"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Claims", LogFileName);
                            if (browser.TextBoxByIdSetValue("Other (Non weather related)", otherClaimsAmount, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage") return "NoPage";
                        }
                    }
                }

                // The stove box needs the WoodBurningStove flag and a stove count whose digits are
                // not "0".
                if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0" && browser.CheckBoxByIdExists("hasWoodCoalPelletStove"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wood Burning Stove", LogFileName);
                    if (browser.CheckBoxByIdCheck("hasWoodCoalPelletStove", "Highlight") == "NoPage") return "NoPage";
                }
                if (ho.Smokers && browser.CheckBoxByIdExists("smoker"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any person a smoker", LogFileName);
                    if (browser.CheckBoxByIdCheck("smoker", "Highlight") == "NoPage") return "NoPage";
                }
                // Water leak detection is always left unchecked: if the page has it checked, it is
                // cleared.
                if (browser.CheckBoxByIdExists("waterLeakDetection") && browser.CheckBoxByIdChecked("waterLeakDetection"))
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Water Leak Detection", LogFileName);
                    if (browser.CheckBoxByIdUnCheck("waterLeakDetection", "Highlight") == "NoPage") return "NoPage";
                }
                // Florida and South Carolina use checkbox ids and several popovers for protective
                // devices; every other state goes to the else branch, which picks device labels in
                // one popover and closes it with Continue or Cancel.
                if (ho.State == "FL" || ho.State == "SC")
                {
                    if (fireBurglarAlarmProtection)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fire/Burglar Alarm Protection", LogFileName);
                        if (browser.CheckBoxByIdCheck("fireTheftProtection", "Highlight") == "NoPage") return "NoPage";
                        // Two ticks give the alarm options time to appear after the protection box
                        // is checked.
                        CF.WaitUsingTicks(2);
                        if (!string.IsNullOrWhiteSpace(fireAlarm))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                            try
                            {
                                if (browser is AutomateChrome _chrome)
                                {
                                    // The ?. skips the click when no label text equals fireAlarm;
                                    // non-Chrome browsers skip it entirely.
                                    _chrome._driver.FindElements(By.TagName("label")).FirstOrDefault(x => x.Text == fireAlarm)?.Click();
                                }
                            }
                            catch { }
                        }
                        if (!string.IsNullOrWhiteSpace(burglarAlarm))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                            try
                            {
                                if (browser is AutomateChrome _chrome)
                                {
                                    // The second label with text burglarAlarm is clicked (index 1
                                    // of the matches); with fewer than two matches the indexer
                                    // throws and the empty catch drops the step.
                                    _chrome._driver.FindElements(By.TagName("label")).Where(x => x.Text == burglarAlarm).ToList()[1].Click();
                                }
                            }
                            catch { }
                        }


                        // Only when a Continue button exists: in Chrome, the first btn-success
                        // button inside the first popover-footer is clicked; with no footer or no
                        // such button, nothing is clicked.
                        if (browser.ButtonByTextExists("Continue"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);

                            if (browser is AutomateChrome chrome)
                            {
                                ReadOnlyCollection<IWebElement> popOvers = chrome._driver.FindElements(By.ClassName("popover-footer"));
                                if (popOvers.Count > 0)
                                {
                                    var xpath = "//button[text()='continue']";
                                    popOvers = popOvers[0].FindElements(By.ClassName("btn-success"));
                                    if (popOvers.Count > 0)
                                        popOvers[0].Click();
                                }
                            }
                        }
                    }
                    // Any value other than empty or "None" counts; "Partial" picks the partial
                    // option and every other value is treated as full.
                    if (ho.Sprinklers != "" && ho.Sprinklers != "None")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Sprinkler Protection", LogFileName);
                        if (browser.CheckBoxByIdCheck("sprinklerProtection", "Highlight") == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(1);
                        if (ho.State == "FL")
                        {
                            // The Florida option ids vary, so the first existing one of
                            // automaticSprinkler_23, _24 or _25 is the partial id and the next
                            // number is full. Example: when _24 exists, Partial checks _24 and
                            // Full checks _25. With none found, idNum stays 0 and nothing is
                            // checked.
                            int idNum = 0;
                            if (browser.CheckBoxByIdExists("automaticSprinkler_23")) idNum = 23;
                            else if (browser.CheckBoxByIdExists("automaticSprinkler_24")) idNum = 24;
                            else if (browser.CheckBoxByIdExists("automaticSprinkler_25")) idNum = 25;
                            if (idNum != 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Automatic Sprinklers", LogFileName);
                                //PARTIAL
                                if (ho.Sprinklers == "Partial")
                                {
                                    if (browser.CheckBoxByIdCheck("automaticSprinkler_" + idNum, "Highlight") == "NoPage") return "NoPage";
                                }
                                ////FULL
                                else
                                {
                                    if (browser.CheckBoxByIdCheck("automaticSprinkler_" + (idNum + 1), "Highlight") == "NoPage") return "NoPage";
                                }
                            }
                        }
                        else
                        {
                            // Outside Florida, which in this branch means South Carolina, fixed
                            // ids are used: 185 for partial and 180 for full.
                            infoBox.Update(browser.SafehWnd(), "Setting Automatic Sprinklers", LogFileName);
                            //PARTIAL
                            if (ho.Sprinklers == "Partial")
                            {
                                if (browser.CheckBoxByIdCheck("automaticSprinkler_185", "Highlight") == "NoPage") return "NoPage";
                            }
                            ////FULL
                            else
                            {
                                if (browser.CheckBoxByIdCheck("automaticSprinkler_180", "Highlight") == "NoPage") return "NoPage";
                            }
                        }

                        if (browser.ButtonByTextExists("Continue"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                            // Index 1 targets the second Continue button, closing the sprinkler
                            // popover.
                            browser.ButtonByTextAndByIndexClick("Continue", 1);
                        }
                    }
                    // Needs both the AccreditedBuilder flag and the checkbox on the page.
                    if (ho.AccreditedBuilder && browser.CheckBoxByIdExists("preferredBuilder"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Preferred Builder", LogFileName);
                        if (browser.CheckBoxByIdCheck("preferredBuilder", "Highlight") == "NoPage") return "NoPage";
                        if (browser.TextBoxByIdExists("Preferred Builder Name"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Preferred Builder Name", LogFileName);
                            // Dots are removed and then CF.RemoveSpecialCharacters runs before the
                            // name is typed.
                            if (browser.TextBoxByIdSetValue("Preferred Builder Name", CF.RemoveSpecialCharacters(ho.AccreditedBuilderName.Replace(".", "")), "Highlight", "DispatchInput") == "NoPage") return "NoPage";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Preferred Builder Name", LogFileName);
                            // When the name field is a select list rather than a text box, a
                            // partial text match picks the option.
                            if (browser.SelectListByIdSetBySelectionPartialMatch("Preferred Builder Name", ho.AccreditedBuilderName, "Highlight", "DispatchInput") == "NoPage") return "NoPage";
                            // An empty selection means no option matched, so the discount box is
                            // unchecked again and a note asking for manual entry is appended to
                            // addDesc.
                            if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Preferred Builder Name")))
                            {
                                infoBox.Update(browser.SafehWnd(), "Preferred Builder Match not found", LogFileName);
                                if (browser.CheckBoxByIdUnCheck("preferredBuilder", "Highlight") == "NoPage") return "NoPage";
                                addDesc += "Preferred Builder Match not found, please add manually to get discount.";
                            }
                        }
                    }
                    // GatedCommunity must be non-empty, not "No", and contain "Gate" (a
                    // case-sensitive Contains).
                    if (ho.GatedCommunity != "" && ho.GatedCommunity != "No" && ho.GatedCommunity.Contains("Gate"))
                    {
                        if (browser.CheckBoxByIdExists("securedCommunity"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Secured Community/Building", LogFileName);
                            if (browser.CheckBoxByIdCheck("securedCommunity", "Highlight") == "NoPage") return "NoPage";
                            CF.WaitUsingTicks(2);

                            int idNum = 0;
                            // The option ids vary between pages, so the first existing id from
                            // securedCommunity_23 up to _30 becomes the base, and the box checked
                            // is that base combined with gatedCommunity. With no base found, idNum
                            // stays 0 and no option is checked, but Continue is still clicked if
                            // present.
                            if (browser.CheckBoxByIdExists("securedCommunity_23")) idNum = 23;
                            else if (browser.CheckBoxByIdExists("securedCommunity_24")) idNum = 24;
                            else if (browser.CheckBoxByIdExists("securedCommunity_25")) idNum = 25;
                            else if (browser.CheckBoxByIdExists("securedCommunity_26")) idNum = 26;
                            else if (browser.CheckBoxByIdExists("securedCommunity_27")) idNum = 27;
                            else if (browser.CheckBoxByIdExists("securedCommunity_28")) idNum = 28;
                            else if (browser.CheckBoxByIdExists("securedCommunity_29")) idNum = 29;
                            else if (browser.CheckBoxByIdExists("securedCommunity_30")) idNum = 30;
                            if (idNum != 0)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName);
                                if (browser.CheckBoxByIdCheck("securedCommunity_" + (idNum + gatedCommunity), "Highlight") == "NoPage") return "NoPage";
                            }
                            if (browser.ButtonByTextExists("Continue"))
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                                browser.ButtonByTextAndByIndexClick("Continue", 1);
                            }
                        }
                        // South Carolina also has a separate gatedCommunity checkbox, checked
                        // without testing the result.
                        if (ho.State == "SC" && browser.CheckBoxByIdExists("gatedCommunity"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName);
                            browser.CheckBoxByIdCheck("gatedCommunity", "Highlight");
                        }
                    }
                    // Only "Insured Full Pay" or "Mortgage Billed" qualify; each then checks its
                    // own sub-option, paidInFull_210 or paidInFull_215, and calls
                    // ClickContinueButton when that sub-option exists.
                    if (browser.CheckBoxByIdExists("paidInFull") && (ho.BillTo == "Insured Full Pay" || ho.BillTo == "Mortgage Billed"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Policy to be Paid in Fill", LogFileName);
                        browser.CheckBoxByIdCheck("paidInFull", "Highlight");
                        if (ho.BillTo == "Insured Full Pay" && browser.CheckBoxByIdExists("paidInFull_210"))
                        {
                            browser.CheckBoxByIdCheck("paidInFull_210", "Highlight");
                            ClickContinueButton();
                        }

                        if (ho.BillTo == "Mortgage Billed" && browser.CheckBoxByIdExists("paidInFull_215"))
                        {
                            browser.CheckBoxByIdCheck("paidInFull_215", "Highlight");
                            ClickContinueButton();
                        }
                    }
                }
                else
                {
                    // Records whether any device option was chosen, which decides below between
                    // Continue and Cancel on the popover.
                    bool needToClickContinue = false;
                    infoBox.Update(browser.SafehWnd(), "Setting Fire/Theft Protection", LogFileName);
                    // Every state in this branch checks fireTheftProtection, which opens the
                    // device popover the label clicks below work in.
                    if (browser.CheckBoxByIdCheck("fireTheftProtection", "Highlight") == "NoPage") return "NoPage";
                    if (ho.underwriting.FireExtinguisher)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName);
                        try
                        {
                            if (browser is AutomateChrome _chrome)
                            {
                                // Labels are matched by exact visible text; a missing label is
                                // skipped by ?., and any exception falls into the empty catch.
                                _chrome._driver.FindElements(By.TagName("label")).FirstOrDefault(x => x.Text == "Fire Extinguisher")?.Click();
                                needToClickContinue = true;
                            }
                        }
                        catch { }
                    }
                    if (smokeAlarm)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Smoke Alarm", LogFileName);
                        try
                        {
                            if (browser is AutomateChrome _chrome)
                            {
                                _chrome._driver.FindElements(By.TagName("label")).FirstOrDefault(x => x.Text == "Smoke Alarm")?.Click();
                                needToClickContinue = true;
                            }
                        }
                        catch { }
                    }
                    if (!string.IsNullOrWhiteSpace(fireAlarm))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                        try
                        {
                            if (browser is AutomateChrome _chrome)
                            {
                                _chrome._driver.FindElements(By.TagName("label")).FirstOrDefault(x => x.Text == fireAlarm)?.Click();
                                needToClickContinue = true;
                            }
                        }
                        catch { }
                    }
                    // In this branch sprinklers are a label in the same popover, not separate
                    // checkboxes: "Partial Sprinkler System" for "Partial" and "Full Sprinkler
                    // System" for every other value.
                    if (ho.Sprinklers != "" && ho.Sprinklers != "None")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Sprinkler Protection", LogFileName);
                        try
                        {
                            if (ho.Sprinklers == "Partial")
                            {
                                if (browser is AutomateChrome _chrome)
                                {
                                    _chrome._driver.FindElements(By.TagName("label")).FirstOrDefault(x => x.Text == "Partial Sprinkler System")?.Click();
                                }
                            }
                            else
                            {
                                if (browser is AutomateChrome _chrome)
                                {
                                    _chrome._driver.FindElements(By.TagName("label")).FirstOrDefault(x => x.Text == "Full Sprinkler System")?.Click();
                                }
                            }
                            // Here the flag is set after the browser check, so it becomes true
                            // even when no label was clicked; an exception before this line leaves
                            // it unchanged.
                            needToClickContinue = true;
                        }
                        catch { }
                    }
                    if (ho.underwriting.Deadbolts)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dead Bolts", LogFileName);
                        try
                        {
                            if (browser is AutomateChrome _chrome)
                            {
                                _chrome._driver.FindElements(By.TagName("label")).FirstOrDefault(x => x.Text == "Dead Bolt")?.Click();
                            }
                            needToClickContinue = true;
                        }
                        catch
                        { }
                    }
                    if (!string.IsNullOrWhiteSpace(burglarAlarm))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Theft Alarm Type", LogFileName);
                        try
                        {
                            if (browser is AutomateChrome _chrome)
                            {
                                // As in the Florida branch, the second label matching burglarAlarm
                                // is clicked, and fewer than two matches end the step in the empty
                                // catch.
                                _chrome._driver.FindElements(By.TagName("label")).Where(x => x.Text == burglarAlarm).ToList()[1].Click();
                            }
                            needToClickContinue = true;
                        }
                        catch { }
                    }
                    // This test is looser than the Florida and South Carolina one: any value other
                    // than empty or "No" counts, with no "Gate" requirement.
                    if (ho.GatedCommunity != "" && ho.GatedCommunity != "No")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName);
                        try
                        {
                            // A value containing "24 hr" picks the security guard label; any other
                            // qualifying value picks the self-enclosed gated label.
                            if (ho.GatedCommunity.Contains("24 hr"))
                            {
                                if (browser is AutomateChrome _chrome)
                                {
                                    _chrome._driver.FindElements(By.TagName("label")).FirstOrDefault(x => x.Text == "24-Hour Security Guard (Limited Access)")?.Click();
                                }
                                needToClickContinue = true;
                            }
                            else
                            {
                                if (browser is AutomateChrome _chrome)
                                {
                                    _chrome._driver.FindElements(By.TagName("label")).FirstOrDefault(x => x.Text == "Gated Community (Self Enclosed)")?.Click();
                                }
                                needToClickContinue = true;
                            }
                        }
                        catch { }
                    }

                    // With any option chosen, the second Continue saves the popover; otherwise
                    // Cancel closes it empty. A "NoPage" here returns "" rather than "NoPage".
                    if (needToClickContinue)
                    {
                        if (browser.ButtonByTextAndByIndexClick("Continue", 1) == "NoPage") return "";
                    }
                    else
                    {
                        if (browser.ButtonByTextClick("Cancel") == "NoPage") return "";
                    }
                }
                // IBHS must be non-empty and not "None"; the same test feeds the Texas wind
                // mitigation branch below.
                if (!string.IsNullOrWhiteSpace(ho.IBHS) && ho.IBHS != "None" && browser.CheckBoxByIdExists("ibhsCertification"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting IBHS Fortified Home", LogFileName);
                    if (browser.CheckBoxByIdCheck("ibhsCertification", "Highlight") == "NoPage") return "NoPage";
                }
                if (client.Industry == "Retired")
                {
                    // Only Retired clients qualify, and only when CF.GetYearsDifferenceFromDate on
                    // the birth date yields 55 or more.
                    if (CF.GetYearsDifferenceFromDate(client.DateOfBirth) >= 55)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mature Homeowner", LogFileName);
                        //Give discount for retiree
                        if (browser.CheckBoxByIdCheck("matureHomeowner", "Highlight") == "NoPage") return "NoPage";
                    }
                }
                if (ho.WaterDamageExclusion && browser.CheckBoxByIdExists("waterDamageExclusion"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Damage Exclusion", LogFileName);
                    if (browser.CheckBoxByIdCheck("waterDamageExclusion", "Highlight") == "NoPage") return "NoPage";
                }

                if (ho.State == "TX")
                {
                    // Texas wind mitigation is set when windExcluded is false and at least one of
                    // these holds: HaveWindMitForm, an IBHS value other than "None", or an
                    // OpeningProtection other than "Unknown or None". Sub-option 39 follows IBHS
                    // and 40 follows opening protection; with only the form flag, neither is
                    // checked before Continue.
                    if ((ho.HaveWindMitForm || (ho.IBHS != "None" && !string.IsNullOrWhiteSpace(ho.IBHS)) || (!string.IsNullOrWhiteSpace(ho.OpeningProtection) && ho.OpeningProtection != "Unknown or None")) && windExcluded == false)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Mitigation Discount", LogFileName);
                        if (browser.CheckBoxByIdCheck("hasWindMitigationDiscount", "Highlight") == "NoPage") return "NoPage";
                        if (ho.IBHS != "None" && !string.IsNullOrWhiteSpace(ho.IBHS))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Fortified for Safer Living Discount", LogFileName);
                            if (browser.CheckBoxByIdCheck("windMitigationDiscounts_39", "Highlight") == "NoPage") return "NoPage";
                        }
                        if (!string.IsNullOrWhiteSpace(ho.OpeningProtection) && ho.OpeningProtection != "Unknown or None")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Other", LogFileName);
                            if (browser.CheckBoxByIdCheck("windMitigationDiscounts_40", "Highlight") == "NoPage") return "NoPage";
                        }
                        browser.ButtonByTextAndByIndexClick("Continue", 1);
                    }
                }
            }
            // Runs on every call, including repeat calls that skipped the filling. In handsFree
            // mode the button with id "continue" is clicked; otherwise the info box message, with
            // its extra true argument, asks the user to check the entries and continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                // A "NoPage" from this click returns "" and skips the wait loop.
                if (browser.ButtonByIdClick("continue") == "NoPage") return "";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
            }
            // Polls while either first-section field (newHomeY or credibleWaterSource, matched
            // with "Contains") is still found, so the method returns only after the page has moved
            // on or the global NextSite or CancelQuoting flag is set; CheckForError runs on each
            // pass.
            while ((browser.RadioButtonByIdExists("newHomeY", "Contains") || browser.CheckBoxByIdExists("credibleWaterSource", "Contains")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);


            // Normal completion returns an empty string; callers see "NoPage" only from the early
            // exits above.
            return "";
        }


    }
}
