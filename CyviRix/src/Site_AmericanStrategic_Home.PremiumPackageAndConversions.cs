/*
 * Handles the premium step of a homeowner quote on the carrier site, plus the helpers that turn
 * submitted answers into the option text the site's forms expect. Premium reads the total premium
 * and records it with the carrier and policy id. In hands-free mode it sends the browser back
 * through SetPackage once for Home Shield and once for Home Shield Plus, so each package is quoted
 * again. In manual mode it can start a Progressive auto quote instead. The methods share class
 * state: wo (last premium), package, packageAdded, runPackages, addDesc and pqMessages. GetClaims
 * also sets the priorLiability, priorFloodClainm and twoOrMoreClaims flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
    public sealed partial class Site_AmericanStrategic_Home : WebSitePropertyCarrier
    {
        /// <summary>Returns the quote result after saving the quote and handling which quote should be created depending on hands free/bulk</summary>
        private string Premium()
        {
            // First step of every pass, including the passes that follow a package change made by
            // SetPackage.
            infoBox.Update(browser.SafehWnd(), "Premium Page - Getting Quote Amount", LogFileName);

            // The total premium is read as display text and reduced to digits and the decimal
            // point, so it can be compared as a plain string with wo and with "0".
            var str = browser.SpanByIdGetText("lblTotalPrem");

            //filter to numbers only
            str = CF.GetNumbersAndDecimalOnly(str);
            // The company name is appended to addDesc only when it is not already there, so
            // repeated passes through Premium do not duplicate it.
            companyName = browser.SpanByIdGetText("lblCompanyName");
            if (string.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains(companyName))
                addDesc += $" Quoted with {companyName}. ";
            // A premium is recorded only when it is nonzero and differs from the last recorded
            // value in wo. The exception is after a package has been set, when packageAdded lets
            // an equal premium through. Example: first pass with wo empty and str "1234.56"
            // records it; a later pass reading "1234.56" again is skipped unless packageAdded is
            // true.
            if (str != "0" && (str != wo || packageAdded))
            {
                // Saving the premium in wo is what the wait loop below compares against to detect
                // that the user changed coverages.
                wo = str;
                GetCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);

                // The actual cash value note is added at most once, checked against text already
                // in addDesc.
                if (browser.SpanByTextExists("This dwelling will be settled at actual cash value based on the age of home at policy issuance. (WS)") &&
                    (string.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains("settled at actual cash value")))
                    addDesc += "Dwelling to be settled at actual cash value based on the age of home. ";

                // The quote fields are filled before CreateQuote is called on either branch.
                PQ.SiteName = "Progressive";
                PQ.PolicyId = browser.SpanByIdGetText("lblPolicyID");
                PQ.PremiumText = wo;

                // Hands-free runs record the quote without user interaction and may then loop back
                // through the package options.
                if (handsFree)
                {
                    CreateQuote();
                    // Package cycle for HO-3 forms. First pass: package is empty, so Home Shield
                    // is applied and "" is returned. Second pass: package is Home Shield, so Plus
                    // is applied and runPackages is cleared. Third pass: the outer condition fails
                    // and the browser is closed.
                    if (ho.FormType.Contains("HO-3") && runPackages)
                    {
                        // Because of the OR, Home Shield is applied again whenever addDesc lacks
                        // its note, even if package is already set.
                        if (string.IsNullOrWhiteSpace(package) || !addDesc.Contains("Home Shield Package"))
                        {
                            // Setting packageAdded lets the next pass record the premium even if
                            // the package did not change the amount.
                            packageAdded = true;
                            package = "Home Shield Package";
                            // SetPackage moves the site back to the options page and then forward
                            // again, so the next pass through Premium sees the repriced premium.
                            SetPackage();
                            addDesc += " Quote includes Home Shield Package. ";
                            return "";
                        }
                        else if (package == "Home Shield Package")
                        {
                            packageAdded = true;
                            package = "Home Shield Plus Package";
                            SetPackage();
                            // Rewrites the earlier package note in place, so the description names
                            // only the Plus package and not both.
                            addDesc = addDesc.Replace("Shield Package", "Shield Plus Package");
                            // Clearing runPackages stops a third package round; the next pass
                            // falls to browser.Close instead.
                            runPackages = false;
                            return "";
                        }
                        else
                            browser.Close();
                    }
                    else
                        browser.Close();
                }
                else
                {
                    // auto progressive quote
                    if (fromProgressiveAuto)
                        addDesc = "Packaged with Progressive as Auto and Home quote";

                    // The user is asked to edit the description before CreateQuote records the
                    // entry.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);

                    CreateQuote();

                    infoBox.Update(browser.SafehWnd(), $"Logout and Close {CarrierName} site to continue with next quote", LogFileName, true);

                    // A Progressive auto quote is offered only when the site shows its begin
                    // button and this run did not itself come from a Progressive flow. That guard
                    // prevents the two flows from launching each other.
                    if (browser.ImageByIdExists("btnAutoQuoteBegin") && !fromProgressiveAuto && !fromProgressiveHome)
                    {
                        // An auto quote needs at least one driver and at least one vehicle.
                        if (driversList.Count > 0 && autosList.Count > 0)
                        {
                            // The user is asked only when quoteAuto is still empty; an answer
                            // already set, from earlier in the run or otherwise, is reused
                            // silently.
                            if (string.IsNullOrWhiteSpace(quoteAuto))
                            {
                                infoBox.Update(browser.SafehWnd(), "Please Select if you would like to Begin an Auto Quote with Progressive", LogFileName, true);

                                SetCoordinates();
                                // The dialog defaults to "No", so closing it without a choice
                                // declines the auto quote.
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                                {
                                    txtMessage = { Text = "Please Select if you like to Begin an Auto Quote with Progressive?" },
                                    cboComboBox = { DataSource = yesNoList, SelectedItem = "No" },
                                    lblEntry = { Text = "Auto Quote:" },
                                    TopMost = true
                                };
                                CB.ShowDialog();
                                quoteAuto = CB.cboComboBox.Text;

                                // When "always use" is ticked, the answer is saved as a carrier
                                // default. It reuses the Id of an existing ASIProgressiveQuoteAuto
                                // default, or 0 when none is loaded.
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    var defs = new List<CarrierDefault>();
                                    defs.Add(new CarrierDefault()
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        Carrier_Id = Carrier_Id,
                                        DefaultName = "ASIProgressiveQuoteAuto",
                                        DefaultValue = CB.cboComboBox.Text,
                                        Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "ASIProgressiveQuoteAuto")
                                            ?.Id ?? 0
                                    });
                                    QRFrontDoorClient.SaveCarrierDefaults(defs);
                                }

                                // The dialog reference is dropped once its values have been read.
                                CB = null;
                            }

                            // Only the exact text "Yes" starts the auto quote.
                            if (quoteAuto == "Yes")
                            {
                                browser.ImageByIdClick("btnAutoQuoteBegin");
                                infoBox.Update(browser.SafehWnd(), "Running Auto Quote with Progressive", LogFileName, true);
                                belmeRo.txtQRStatusAuto.Text = "Starting Progressive";

                                // The using declaration disposes the Progressive auto site object
                                // when this block is left, whether by return or after an
                                // exception.
                                using var prog = new Site_Progressive_Auto(belmeRo, client,
                                    ho, QRGlobals.autoPolicy, driversList, autosList, false, FromASI: true);
                                try
                                {
                                    // On success, Premium returns the auto quote's result directly
                                    // and skips the wait loop below.
                                    return prog.StartQuote();
                                }
                                catch (Exception exW)
                                {
                                    // A failure is logged both to the general hands-free log and
                                    // to the Progressive site's own log file. Execution then
                                    // continues to the status update and the wait loop.
                                    Logging.writeLog($"Error occurred in {prog.CarrierName} HF and recorded to the {prog.LogFileName} Log File", "HandsFree");
                                    Logging.writeLog("ERROR - " + exW.Message + Environment.NewLine + exW.StackTrace, prog.LogFileName);
                                }

                                belmeRo.txtQRStatusAuto.Text = "Progressive Complete";
                            }
                        }
                    }
                }
            }
            // Reached after recording, after skipping an unchanged premium, or after a failed auto
            // quote.
            CF.WaitUsingTicks(1);

            // Waits while the premium page or the auto-quote modify button is still shown. It
            // exits on cancel or next-site, or when the premium changes to a new nonzero value,
            // for example after the user edits coverages in manual mode.
            while (browser.SpanByIdExists("lblTotalPrem") || browser.ImageByIdExists("btnAutoQuoteModify"))
            {
                if (QRGlobals.CancelQuoting || QRGlobals.NextSite) break;
                // In manual mode, the user is reminded to log out while the modify button is
                // visible.
                if (browser.ImageByIdExists("btnAutoQuoteModify") && !handsFree)
                    infoBox.Update(browser.SafehWnd(), $"Logout and Close {CarrierName} site to continue with next quote", LogFileName, true);

                CF.WaitUsingTicks(1);
                // The no-logging read avoids writing a log entry on every polling tick.
                var strValue = browser.SpanByIdGetTextNoLogging("lblTotalPrem");
                //filter to numbers only
                strValue = CF.GetNumbersAndDecimalOnly(strValue);
                // A changed nonzero premium ends the wait with "". Example: wo "1234.56" and the
                // page now shows "1300.00", so the loop breaks.
                if (strValue != wo && strValue != "0")
                {
                    break;
                }
            }
            return "";
        }

        /// <summary> Sets policy to Package or Package Plus according to the package field </summary>
        private string SetPackage()
        {
            // back to options page
            infoBox.Update(browser.SafehWnd(), "Clicked Back to Set Package", LogFileName);
            // Every site action that reports "NoPage" makes the method return "Closed
            // Unexpectedly"; the browser page is then treated as gone.
            if (browser.ButtonByIdClick("btnBack", "Highlight") == "NoPage")
                return "Closed Unexpectedly";

            // Waits for the Home Shield checkbox Covg_33C, which marks the options page, until
            // CF.ElapsedTime reaches 10 or quoting is cancelled or skipped. It then pauses two
            // more ticks.
            var start = DateTime.Now;
            while (!browser.CheckBoxByIdExists("Covg_33C") && CF.ElapsedTime(start) < 10 &&
                   !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);

            CF.WaitUsingTicks(2);

            // Ordinance or Law (Covg_07) and Loss Assessment (Covg_46) are put back to base values
            // before a package is applied. Texas uses its own option texts.
            if (ho.State == "TX")
            {
                // In Texas, HO-6 forms use "10%" and other forms use "10% Cov A (Included)"; the
                // list is changed only when the current selection differs.
                var strValue = ho.FormType.Contains("HO-6") ? "10%" : "10% Cov A (Included)";
                if (browser.SelectListByIdGetSelection("Covg_07") != strValue)
                {
                    infoBox.Update(browser.SafehWnd(), "Resetting Ordinance or Law", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_07", strValue, "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // In Texas, HO-3 forms clear Covg_46 to the empty value, and other forms set
                // "$1000 Included".
                strValue = ho.FormType.Contains("HO-3") ? "" : "$1000 Included";
                if (strValue == "")
                {
                    if (!string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Covg_46")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Resetting Ordinance or Law", LogFileName);
                        if (browser.SelectListByIdSetByValue("Covg_46", "", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else
                {
                    if (browser.SelectListByIdGetSelection("Covg_46") != strValue)
                    {
                        infoBox.Update(browser.SafehWnd(), "Resetting Loss Assessment", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_46", strValue, "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
            }
            else
            {
                // reset Ordinance and Loss Assessment
                if (!string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Covg_07")))
                {
                    infoBox.Update(browser.SafehWnd(), "Resetting Ordinance or Law", LogFileName);
                    if (ho.State == "AL")
                    {
                        if (browser.SelectListByIdSetByValue("Covg_07", "0", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else if (ho.State == "SC")
                    {
                        if (browser.SelectListByIdSetBySelection("Covg_07", "None", "NoRegEx", "Highlight") ==
                            "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.SelectListByIdSetByValue("Covg_07", "", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                string strValue2;
                // HO-6 is tested first, so an HO-6 in AL or SC still gets "$2,000 (Included)".
                // DP-3 forms and any AL or SC policy get an empty selection, and all others get
                // "$1000 Included".
                if (ho.FormType.Contains("HO-6"))
                    strValue2 = "$2,000 (Included)";
                else if (ho.FormType.Contains("DP-3") || ho.State == "AL" || ho.State == "SC")
                    strValue2 = "";
                else
                    strValue2 = "$1000 Included";

                // An empty target clears the list only when it currently has a selection; a
                // nonempty target is set only when the current selection differs.
                if (strValue2 == "")
                {
                    if (!string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Covg_46")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Resetting Loss Assessment", LogFileName);
                        if (browser.SelectListByIdSetByValue("Covg_46", "", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else
                {
                    if (browser.SelectListByIdGetSelection("Covg_46") != strValue2)
                    {
                        infoBox.Update(browser.SafehWnd(), "Resetting Loss Assessment", LogFileName);
                        if (browser.SelectListByIdSetBySelection("Covg_46", strValue2, "NoRegEx", "Highlight") ==
                            "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
            }

            // Home Shield setup: personal property goes to the 50% option, limited water damage,
            // personal injury and personal property replacement cost are unchecked, and the
            // package box Covg_33C is checked.
            if (package == "Home Shield Package")
            {
                // reset Personal Property Amount of Insurance
                var strValue = browser.SelectListByIdGetSelection("Covg_04");
                // The personal property list is left alone when it is empty or already shows a 50%
                // option; otherwise the first option containing "50%" is selected.
                if (!string.IsNullOrWhiteSpace(strValue) && !strValue.Contains("50%"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Property", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("Covg_04", "50%", "NoRegEx", "Highlight") ==
                        "NoPage")
                        return "Closed Unexpectedly";
                }

                // Deselect Limited Water Damage option
                if ((browser.CheckBoxByIdExists("Covg_61") && !browser.CheckBoxByIdChecked("Covg_61")) ||
                    (browser.CheckBoxByIdExists("Covg_13") && !browser.CheckBoxByIdChecked("Covg_13", "NoRegEx")))
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Limited Water Damage", LogFileName);
                    if (browser.CheckBoxByIdUnCheck("Covg_13A") == "NoPage")
                        return "Closed Unexpectedly";
                }

                // Make sure Personal Injury isnt selected
                infoBox.Update(browser.SafehWnd(), "Unchecking Personal Injury", LogFileName);
                if (browser.CheckBoxByIdUnCheck("Covg_48") == "NoPage")
                    return "Closed Unexpectedly";

                // make sure Personal Prop RC isnt selected
                infoBox.Update(browser.SafehWnd(), "Unchecking Personal Property Replacement Cost", LogFileName);
                if (browser.CheckBoxByIdUnCheck("Covg_09") == "NoPage")
                    return "Closed Unexpectedly";

                // turn on Shield Package
                infoBox.Update(browser.SafehWnd(), "Checking Home Shield Package", LogFileName);
                if (browser.CheckBoxByIdCheck("Covg_33C", "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                // Increased replacement cost (Covg_10A) is cleared to "" in SC and set to value
                // "0" in AL; other states leave it as the site set it.
                if (browser.SelectListByIdExists("Covg_10A"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost", LogFileName);
                    if (ho.State == "SC")
                    {
                        if (browser.SelectListByIdSetByValue("Covg_10A", "", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (ho.State == "AL")
                            if (browser.SelectListByIdSetByValue("Covg_10A", "0", "NoRegEx", "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                    }
                }

            }
            else if (package == "Home Shield Plus Package")
            {
                // turn shield package off
                infoBox.Update(browser.SafehWnd(), "UnChecking Home Shield Package", LogFileName);
                // Home Shield is unchecked before Plus is checked, so both packages are never
                // selected at the same time.
                if (browser.CheckBoxByIdUnCheck("Covg_33C", "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                // The checkbox form of increased replacement cost (Covg_10) takes priority. The
                // select-list form is reset only in AL ("0") or SC ("").
                if (browser.CheckBoxByIdExists("Covg_10"))
                {
                    infoBox.Update(browser.SafehWnd(), "Unchecking Increased Replacement Cost On Dwelling", LogFileName);
                    if (browser.CheckBoxByIdUnCheck("Covg_10") == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.SelectListByIdExists("Covg_10A") && (ho.State == "AL" || ho.State == "SC"))
                {
                    if (ho.State == "SC")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost", LogFileName);
                        if (browser.SelectListByIdSetByValue("Covg_10A", "", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else if (ho.State == "AL")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost", LogFileName);
                        if (browser.SelectListByIdSetByValue("Covg_10A", "0", "NoRegEx", "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }

                // turn on shield plus package
                infoBox.Update(browser.SafehWnd(), "Checking Home Shield Plus Package", LogFileName);
                if (browser.CheckBoxByIdCheck("Covg_33D", "Highlight", "NoRegEx", "Change") == "NoPage")
                    return "Closed Unexpectedly";

                // For AL, Ordinance or Law is set to "None" after Plus is checked.
                if (ho.State == "AL" && browser.SelectListByIdExists("Covg_07"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance Or Law", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Covg_07", "None", "NoRegEx", "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }

            infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
            // The result of the Next click is not checked; the four-tick wait gives the premium
            // page time to load before Premium reads it.
            browser.ButtonByIdClick("btnNext");

            CF.WaitUsingTicks(4);
            return "";
        }

        /// <summary>
        /// Returns the hurricane deductible as the site expects it. The flat amounts 500, 1000,
        /// 2500 and 5000 are returned unchanged; any other amount becomes a whole percentage of
        /// Coverage A.
        /// </summary>
        private string ConvertHurricaneToPct(string CoveragA, string Hurricane)
        {
            if (Hurricane == "500") return "500";
            if (Hurricane == "1000") return "1000";
            if (Hurricane == "2500") return "2500";
            if (Hurricane == "5000") return "5000";

            try
            {
                // Non-numeric input throws here and is caught below, so the raw Hurricane string
                // is returned.
                var amountA = Convert.ToDecimal(CoveragA);
                var amountH = Convert.ToDecimal(Hurricane);
                if (amountA != 0 && amountH != 0)
                {
                    // Decimal division keeps a fractional scale, so the text usually contains a
                    // point and is truncated, not rounded. Example: Coverage A 250000 and
                    // hurricane 7500 give 3.00, and "3%" is returned; 5200 gives 2.08 and "2%".
                    var pct = (amountH / amountA) * 100;
                    if (pct.ToString().Contains("."))
                    {
                        var pcts = pct.ToString().Split('.');
                        if (pcts.Length > 0) return pcts[0] + "%";
                    }
                    else
                        return pct + "%";
                }
            }
            catch
            {
                //ignore
            }

            // A zero for either amount, a parse failure, or a non-flat amount with no result falls
            // back to the submitted Hurricane text.
            return Hurricane;
        }

        /// <summary>
        /// Returns true when the logins may quote this state. It returns false after recording a
        /// zero quote when the state list is missing, or when it holds a single state that does not
        /// match a TX or FL policy.
        /// </summary>
        private bool CheckIfLoginsCanQuoteState()
        {
            // check which states they can quote
            if (browser.SelectListByIdExists("ddlNewStateList"))
            {
                // Only a one-item list is checked. Lists with several states, a null list, or
                // policies outside TX and FL pass straight to true.
                var items = browser.SelectListByIdGetAllSelectionsReturnList("ddlNewStateList");
                if (items?.Count == 1)
                    if (ho.State == "TX" && items[0] != "Texas")
                    {
                        // The zero quote records the reason before the run is stopped or handed to
                        // the user.
                        CreateZeroQuote("The logins used do not have access to quoting in Texas.");
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "The logins used do not have access to quoting in Texas.",
                                LogFileName);
                            // In hands-free mode, the browser is closed and valid is cleared so
                            // the run moves on; in manual mode, the user is told to close the
                            // site.
                            result = "Ineligible Logins";
                            browser.Close();
                            valid = false;
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(),
                                "The logins used do not have access to quoting in Texas. Close site and try again using different logins.",
                                LogFileName, true);
                        }

                        // Blocks until the policy id box disappears, which happens when the site
                        // is closed, or until quoting is cancelled or skipped.
                        while (browser.TextBoxByIdExists("txtPolicyID") && !QRGlobals.NextSite &&
                               !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        return false;
                    }
                    else if (ho.State == "FL" && items[0] != "Florida")
                    {
                        CreateZeroQuote("The logins used do not have access to quoting in Florida.");
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(),
                                "The logins used do not have access to quoting in Florida.", LogFileName);
                            result = "Ineligible Logins";
                            browser.Close();
                            valid = false;
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(),
                                "The logins used do not have access to quoting in Florida. Close site and try again using different logins.",
                                LogFileName, true);
                        }

                        while (browser.TextBoxByIdExists("txtPolicyID") && !QRGlobals.NextSite &&
                               !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                        return false;
                    }
            }
            else
            {
                // No state list means these logins cannot start a new quote at all; the same
                // stop-and-wait sequence follows.
                CreateZeroQuote("The logins used do not have access to create a new quote.");
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "The logins used do not have access to create a new quote.",
                        LogFileName);
                    result = "Ineligible Logins";
                    browser.Close();
                    valid = false;
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(),
                        "The logins used do not have access to create a new quote. Close site and try again using different logins.",
                        LogFileName, true);
                }

                while (browser.TextBoxByIdExists("txtPolicyID") && !QRGlobals.NextSite &&
                       !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps the submitted loss assessment amount to an option text. Three rule sets are checked
        /// in order: FL HO-6, then DP-3, TX HO-3, AL or SC, then everything else. Example: FL HO-6
        /// "$3,000" returns "$5,000"; TX HO-3 "$3,000" returns "$5000".
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            if (ho.FormType.Contains("HO-6") && ho.State == "FL")
                switch (Submitted)
                {
                    case "$0" or "$1,000" or "$2,000":
                        return "$2,000 (Included)";
                    case "$3,000" or "$4,000" or "$5,000":
                        return "$5,000";
                    case "$10,000" or "$15,000" or "$20,000" or "$25,000":
                        return "$10,000";
                    default:
                        return "$2,000 (Included)";
                }

            // For these forms and states, "$0" and unknown amounts give the empty option and no
            // coverage is selected.
            if (ho.FormType.Contains("DP-3") || (ho.State == "TX" && ho.FormType.Contains("HO-3")) ||
                ho.State == "AL" || ho.State == "SC")
                switch (Submitted)
                {
                    case "$0":
                        return "";
                    case "$1,000" or "$2,000" or "$3,000" or "$4,000" or "$5,000":
                        return "$5000";
                    case "$10,000" or "$15,000" or "$20,000" or "$25,000":
                        return "$10,000";
                    default:
                        return "";
                }

            // Default rules: "$0", "$1,000" and unknown amounts give "$1000 Included".
            // "$2,000"–"$5,000" are raised to the 5000 option, whose text is "$5000" for HO-6 and
            // "$5,000" otherwise.
            switch (Submitted)
            {
                case "$0":
                    return "$1000 Included";
                case "$1,000":
                    return "$1000 Included";
                case "$2,000" or "$3,000" or "$4,000" or "$5,000":
                    return ho.FormType.Contains("HO-6") ? "$5000" : "$5,000";
                case "$10,000":
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "$10,000";
                default:
                    return "$1000 Included";
            }
        }

        /// <summary>
        /// Adds up the numeric part of each garage capacity and returns the total as text. Example:
        /// capacities "2 car" and "1 car" give "3"; an empty list gives "0".
        /// </summary>
        private string GetGarageSize(List<Garages> GarList)
        {
            double capacity = 0;
            foreach (var gar in GarList)
            {
                capacity += CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(gar.Capacity));
            }

            return capacity.ToString();
        }

        /// <summary>
        /// Counts floors above a unit as stories minus floor. Example: floor 3 of 5 gives 2, so "2
        /// Floors". A missing number, a difference of 0, or a negative difference gives "No Floors
        /// Above"; 3 or more gives "3 or more Floors".
        /// </summary>
        private string GetFloorsAboveUnit(string Floor, string Stories)
        {
            var intFloor = CF.ConvertStringToInteger(CF.GetNumbersOnly(Floor));
            var intStories = CF.ConvertStringToInteger(CF.GetNumbersOnly(Stories));
            if (intFloor == 0 || intStories == 0)
                return "No Floors Above";

            var intcal = intStories - intFloor;
            if (intcal == 1) return "1 Floor";
            if (intcal == 2) return "2 Floors";
            return intcal >= 3 ? "3 or more Floors" : "No Floors Above";
        }

        /// <summary>
        /// Converts the month and year the applicant moved in into an age band measured against the
        /// current date.
        /// </summary>
        private string GetYearsAtAddress(string lastMonth, string lastYear)
        {
            //if no value is submitted in lastMonth or lastYear they have lived in the home for 2 years or more
            if (string.IsNullOrWhiteSpace(lastMonth) || string.IsNullOrWhiteSpace(lastYear))
                return "2 or more years";

            try
            {
                // Non-numeric input leaves an empty string, which makes Convert.ToInt16 throw; the
                // catch then falls back to "2 or more years".
                var lMon = Convert.ToInt16(CF.GetNumbersOnly(lastMonth));
                var lYear = Convert.ToInt16(CF.GetNumbersOnly(lastYear));
                var nMon = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Month.ToString()));
                var nYear = Convert.ToInt16(CF.GetNumbersOnly(DateTime.Now.Year.ToString()));

                // Elapsed months. Example: moved in month 11 of the previous year, now month 3,
                // gives 12 + (3 - 11) = 4, so "0-11 Months". A date in the future gives a negative
                // count and also "0-11 Months".
                var ms = ((nYear - lYear) * 12) + (nMon - lMon);

                if (ms < 12)
                    return "0-11 Months";
                else if (ms < 24)
                    return "1 Year";
                else 
                    return "2 or more years";
            }
            catch { }
            return "2 or more years";
        }

        /// <summary>
        /// Only "Married" maps to Married; every other status, including unknown ones, maps to
        /// "Single".
        /// </summary>
        private string SetMaritalStatus(string maritalStatus)
        {
            switch (maritalStatus)
            {
                case "Single":
                    return "Single";
                case "Married":
                    return "Married";
                case "Widowed" or "Divorced" or "Separated":
                    return "Single";
                default:
                    return "Single";
            }
        }


        /// <summary>
        /// Maps the submitted occupation group to the site's industry list. Unmatched groups fall
        /// to "Other"; several groups also map there or share a target, as with the two technical
        /// groups.
        /// </summary>
        private string GetIndustry(string Submitted)
        {
            switch (Submitted)
            {
                case "Homemaker/House person":
                    return "Homemaker";
                case "Retired":
                    return "Retired";
                case "Disabled" or "Unemployed":
                    return "Unemployed";
                case "Farming/Forestry" or "Agriculture/Forestry/Fishing":
                    return "Farming/Forestry";
                case "Art/Design/Media":
                    return "Other";
                case "Banking/Finance/Real Estate":
                    return "Finance/Banking";
                case "Business/Sales/Office":
                    return "Office/Clerical Worker";
                case "Construction/Energy Trades":
                    return "Construction Mining";
                case "Education/Library":
                    return "Education";
                case "Engineer/Architect/Science/Math":
                    return "Technical/Engineer/Science/Research";
                case "Government/Military":
                    return "Military";
                case "Information Technology":
                    return "Technical/Engineer/Science/Research";
                case "Insurance":
                    return "Other";
                case "Legal/Law Enforcement/Security":
                    return "Legal";
                case "Maintenance/Repair/Housekeeping":
                    return "Maintenance Repair";
                case "Manufacturing/Production":
                    return "Manufacturing Worker";
                case "Medical/Social Services/Religion":
                    return "Healthcare";
                case "Personal Care/Service":
                    return "Personal Care/Service";
                case "Restaurant/Hotel Services":
                    return "Restaurant/Hotel Service";
                case "Sports/Recreation" or "Student":
                    return "Other";
                case "Travel/Transportation/Warehousing":
                    return "Transportation/Driver";
                case "Other":
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Raises the submitted flood deductible to the next option the site offers. Example:
        /// "$1,250" gives "$2,500" and "$3,500" gives "$5,000"; anything not listed gives "$1,000".
        /// </summary>
        private string GetFloodDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "$500":
                    return "$500";
                case "$1,000":
                    return "$1,000";
                case "$1,250" or "$1,500" or "$2,000" or "$2,500":
                    return "$2,500";
                case "$3,000" or "$3,500" or "$4,000" or "$4,500" or "$5,000":
                    return "$5,000";
                default:
                    return "$1,000";
            }
        }

        /// <summary>
        /// Counts non-weather claims from the last 3 years for the result and claims from the last
        /// 5 years for twoOrMoreClaims. It also sets the liability and flood flags. The flags are
        /// only ever set to true here, never cleared.
        /// </summary>
        private string GetClaims(List<Claim> lstClaims)
        {
            var amount = 0;
            var amountLast5 = 0;
            foreach (var claim in lstClaims)
            {
                if (!string.IsNullOrWhiteSpace(claim.Date))
                {
                    // Claims without a date add to neither count but still feed the liability and
                    // flood checks.
                    if (CF.GetYearsDifferenceFromDate(claim.Date) < 5)
                    {
                        if (CF.GetYearsDifferenceFromDate(claim.Date) < 3)
                        {
                            // Wind, hail, lightning and hurricane claims are left out of the
                            // 3-year count but still add to the 5-year count.
                            if (claim.ClaimDetail != "Wind" && claim.ClaimDetail != "Hail" &&
                                claim.ClaimDetail != "Lightning" && claim.ClaimDetail != "Hurricane")
                                amount++;
                        }

                        amountLast5++;
                    }
                }

                if (!priorLiability && CF.IsClaimPersonalLiability(claim))
                    priorLiability = true;

                if (claim.ClaimDetail == "Flood")
                    priorFloodClainm = true;

                // Checked inside the loop, so the flag is set as soon as the running 5-year count
                // reaches 2. Example: fire 1 year ago, hail 2 years ago, theft 4 years ago gives 1
                // and "1 Claim", and twoOrMoreClaims becomes true.
                if (!twoOrMoreClaims && amountLast5 >= 2)
                    twoOrMoreClaims = true;
            }

            if (amount >= 2)
                return "2 or More";
            if (amount == 1) return "1 Claim";
            return "0 Claims";
        }

        /// <summary>
        /// Accepts only two-digit grade codes "01" to "10"; any other input, such as "1", gives an
        /// empty string.
        /// </summary>
        private string GetBCEG(string Submitted)
        {
            switch (Submitted)
            {
                case "01":
                    return "Grade 1";
                case "02":
                    return "Grade 2";
                case "03":
                    return "Grade 3";
                case "04":
                    return "Grade 4";
                case "05":
                    return "Grade 5";
                case "06":
                    return "Grade 6";
                case "07":
                    return "Grade 7";
                case "08":
                    return "Grade 8";
                case "09":
                    return "Grade 9";
                case "10":
                    return "Grade 10";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Three or more units, including "9+", map to "3-4 units"; unknown input defaults to "1
        /// unit".
        /// </summary>
        private string GetUnitsInFirewall(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1 unit";
                case "2":
                    return "2 units";
                case "3" or "4" or "5" or "6" or "7" or "8" or "9+":
                    return "3-4 units";
                default:
                    return "1 unit";
            }
        }

        /// <summary>
        /// Screen coverage below $10,000 has no option, so $5,000 is raised to $10,000; amounts not
        /// listed give an empty string.
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "$5,000" or "$10,000":
                    return "$10,000"; // default to 10K for 5K quote
                case "$15,000":
                    return "$15,000";
                case "$20,000":
                    return "$20,000";
                case "$25,000":
                    return "$25,000";
                case "$30,000":
                    return "$30,000";
                case "$40,000":
                    return "$40,000";
                case "$50,000":
                    return "$50,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// In Texas, mold coverage is always "None". A requested $10,000, $25,000 or $50,000 adds
        /// an underwriting note to pqMessages.
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            if (ho.State == "TX")
            {
                switch (Submitted)
                {
                    case "$0":
                        return "None";
                    case "$10,000" or "$25,000" or "$50,000":
                        pqMessages = pqMessages +
                                     " Quoted without Mold Remediation. Underwriting approval needed." +
                                     Environment.NewLine;
                        return "None";
                    default:
                        return "None";
                }
            }

            // Outside Texas, $50,000 is lowered to the $25,000 / $50,000 option and a note is
            // added to pqMessages. "$0" and unknown amounts give an empty option.
            switch (Submitted)
            {
                case "$0":
                    return "";
                case "$10,000":
                    return "$10,000 (Included)";
                case "$25,000":
                    return "$25,000 / $50,000";
                case "$50,000":
                    pqMessages = pqMessages + "Underwriting approval required for $50,000 / $50,000 Fungi and Mold. " +
                                 "Quoted with $25,000 / $50,000." + Environment.NewLine;
                    return "$25,000 / $50,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// In the three named counties, Coverage A below 200000 is raised to "200000". County names
        /// must match exactly, including case. All other cases return the input text unchanged.
        /// </summary>
        private string GetIncreasedCoverageA(string coverageA)
        {
            if (ho.County == "Miami-dade" || ho.County == "Broward" || ho.County == "Palm Beach")
            {
                if (CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageA)) < 200000)
                    return "200000";
            }

            return coverageA;
        }

        /// <summary>
        /// Pool sizes are grouped onto the site's options: small inground pools map to the 300–600
        /// sq. ft. option, and detached pools map to their attached equivalents. An empty or
        /// unknown value gives "None".
        /// </summary>
        private string GetPool(string Submitted)
        {
            switch (Submitted)
            {
                case "" or "None":
                    return "None";
                case "Inground - small < 300 sq. ft." or "Inground - 300 - 600 sq. ft." or
                    "Inground - small < 300 sq. ft. - Detached" or "Inground - 300 - 600 sq. ft. - Detached":
                    return "Inground - 300 - 600 sq. ft.";
                case "Inground - large > 600 sq. ft." or "Inground - large > 600 sq. ft. - Detached":
                    return "Inground - large > 600 sq. ft.";
                case "Above Ground" or "Above Ground - Detached":
                    return "Above Ground";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the list of available plans.
        /// </summary>
        private bool IsPlanAvailable(string Submitted, List<string> availablePlans) =>
            availablePlans.Any(x => x == Submitted);
    }
}
