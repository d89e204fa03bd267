/*
 * Drives the vehicle-history, underwriting and coverages pages of a carrier's auto-quoting web
 * site through the shared browser wrapper. Select lists are filled from the quote's stored values,
 * and the user is asked through CustomPromptBox when a list is empty or still at a placeholder or
 * default. Each page method uses its own visited flag, so fields are filled only on the first
 * entry. After filling, it either clicks Continue or Rate in hands-free mode or asks the user to
 * verify. It then polls until a marker control leaves the page or the global NextSite or
 * CancelQuoting flag is set. Methods return "" on normal completion and "NoPage" or "Closed
 * Unexpectedly" when a browser call reports the page gone.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Configuration;
using System.Xml.XPath;
using System.Net.Http;
using RestSharp;
using System.Web.Services.Protocols;
using CyviRix.Automation;
using OpenQA.Selenium;
using OpenQA.Selenium.Support;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : WebSiteAutoCarrier
    {

        /// <summary>
        /// Completes vehicle block x on the vehicle page, where x is 1-based and is built into
        /// every control id. It first clicks Verify VIN. It then tries to match the page's vehicle
        /// label against autosList by year and model words, and on a match it hands the rest to
        /// FillRestOfCarInfo and returns "". Otherwise it prompts for each drop-down still empty or
        /// at a placeholder or default. A set call that reports "NoPage" ends the method early:
        /// "Closed Unexpectedly" for model and style, "NoPage" for the later fields.
        /// </summary>
        string CheckAddedVehicles(int x)
        {
            // Every control of this vehicle shares this prefix. For example, x = 2 gives
            // "ctl00_MainContent_AutoControl2_", so the model list is
            // "ctl00_MainContent_AutoControl2_ddlModel".
            string xId = string.Format("ctl00_MainContent_AutoControl{0}_", x);

            // For any vehicle after the first, the Add Auto link is checked and, if found, queried
            // again with the Highlight option. A two-tick pause follows before VIN verification.
            if (x > 1)
            {
                if (browser.LinkByIdExists("ctl00_MainContent_InsuredAutoLabel1_btnAddAuto")) browser.LinkByIdExists("ctl00_MainContent_InsuredAutoLabel1_btnAddAuto", "Highlight");
                CF.WaitUsingTicks(2);
            }

            // Verify VIN fills in the vehicle label and drop-downs that the matching and the
            // checks below read. The one-tick wait gives the page time to update before they are
            // read.
            browser.LinkByIdClick(xId + "btnVerifyVIN", "RealClick");
            CF.WaitUsingTicks(1);


            foreach (Auto car in autosList)
            {
                // The label is re-read for every stored auto. When it is empty, the inner loop
                // breaks at once and that auto is not matched.
                String vehicleName = browser.SpanByIdGetText(xId + "lblVehicleName");

                Auto auto = new Auto();
                try
                {
                    auto = car;
                }
                catch
                {
                    break;
                }
                // Matching needs the auto's year in the label and then any space-separated word of
                // its model, upper-cased, in the label. For example, model "Camry LE" against
                // label "2018 TOYOTA CAMRY" matches on "CAMRY".
                for (int i = 1; i < 6; i++)
                {
                    if (!string.IsNullOrWhiteSpace(vehicleName))
                    {
                        try
                        {
                            if (vehicleName.Contains(auto.Year.ToString()))
                            {
                                // autosOrder is the list that CoveragesPage later walks by index,
                                // calling SetVehicleCoverages for each non-null entry.
                                autosOrder.Add(autosList[i]);
                                var names = auto.Model.Split(' ');
                                foreach (var s in names)
                                {
                                    if (vehicleName.Contains(s.ToUpper()))
                                    {
                                        // A matched vehicle is finished by FillRestOfCarInfo
                                        // followed by CheckForErrors. The method returns here, so
                                        // none of the prompts below run for it.
                                        FillRestOfCarInfo(x, auto);

                                        CheckForErrors();
                                        return "";
                                    }
                                }

                            }
                        }
                        catch
                        {
                            // If the matching above throws, a stricter test is used instead. Year
                            // and the whole upper-cased model must both appear in the label, and a
                            // match returns "" without filling anything further.
                            if (vehicleName.Contains(auto.Year.ToString()) && vehicleName.Contains(auto.Model.ToUpper()))
                            {
                                return "";
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }


            }

            // Reached only when no stored auto matched. Model counts as unset when its selection
            // is empty or "Select an item", and the user then picks from the list's current
            // options.
            if (browser.SelectListByIdGetSelection(xId + "ddlModel") == "Select an item" || string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(xId + "ddlModel")))
            {
                string model = CustomPromptBox("Select Vehicle Model for " + browser.SpanByIdGetText(xId + "lblVehicleName"), "Please Select Vehicle Model:", browser.SelectListByIdGetAllSelections2(xId + "ddlModel"), "");

                infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(xId + "ddlModel", model, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                // The two-tick pause after setting the model gives the page time to settle before
                // the style list is read.
                CF.WaitUsingTicks(2);
            }

            if (browser.SelectListByIdGetSelection(xId + "ddlStyle") == "Select an item" || string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(xId + "ddlStyle")))
            {
                string style = CustomPromptBox("Select Vehicle Style for " + browser.SpanByIdGetText(xId + "lblVehicleName"), "Please Select Vehicle Style:", browser.SelectListByIdGetAllSelections2(xId + "ddlStyle"), "");

                infoBox.Update(browser.SafehWnd(), "Setting Style", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(xId + "ddlStyle", style, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
            }

            // Usage counts as unset when it is empty or still at "Pleasure/Commute". The prompt
            // preselects "Pleasure/Commute", so the user either confirms it or chooses another
            // option.
            if (string.IsNullOrWhiteSpace(
                browser.SelectListByIdGetSelection(xId + "ddlPrimaryUse")) || browser.SelectListByIdGetSelection(xId + "ddlPrimaryUse") == "Pleasure/Commute")
            {
                string usage = CustomPromptBox("Vehicle Usage", "Please Select Vehicle Usage for the " + browser.SpanByIdGetText(xId + "lblVehicleName", LogFileName), browser.SelectListByIdGetAllSelections2(xId + "ddlPrimaryUse"), "Pleasure/Commute");
                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Usage", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(xId + "ddlPrimaryUse", usage, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";

            }

            // Anti-theft is prompted when it is empty or shows "None". The prompt has no
            // preselected value.
            if (string.IsNullOrWhiteSpace(
                browser.SelectListByIdGetSelection(xId + "ddlAntiTheft")) || browser.SelectListByIdGetSelection(xId + "ddlAntiTheft") == "None")
            {
                string anti = CustomPromptBox("Anti Theft", "Please select Anti Theft for the " + browser.SpanByIdGetText(xId + "lblVehicleName", LogFileName), browser.SelectListByIdGetAllSelections2(xId + "ddlAntiTheft"), "");
                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Anti Theft", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(xId + "ddlAntiTheft", anti, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";

            }

            // The placeholder text compared here is "Select an Item". Because == is
            // case-sensitive, an empty selection is the other case that triggers the prompt.
            if (browser.SelectListByIdGetSelection(xId + "ddlOwnershipStatus") == "Select an Item" || string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(xId + "ddlOwnershipStatus")))
            {
                string ownership = CustomPromptBox("Ownership Status", "Please Select Ownership Status for the " + browser.SpanByIdGetText(xId + "lblVehicleName"), browser.SelectListByIdGetAllSelections2(xId + "ddlOwnershipStatus"), "");
                infoBox.Update(browser.SafehWnd(), "Setting Ownership Status", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(xId + "ddlOwnershipStatus", ownership, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
            }

            // The vehicle-description list is checked for existence before it is read. Its value
            // is set by partial match, so the prompt answer only needs to be contained in an
            // option.
            if (browser.SelectListByIdExists(xId + "ddlNotFoundVehDescription"))
            {
                if (browser.SelectListByIdGetSelection(xId + "ddlNotFoundVehDescription") == "Select an item" || string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(xId + "ddlNotFoundVehDescription")))
                {
                    string description = CustomPromptBox("Vehicle Description", "Please Select Vehicle Description:", browser.SelectListByIdGetAllSelections2(xId + "ddlNotFoundVehDescription"), "");
                    infoBox.Update(browser.SafehWnd(), "Setting Vehicle Description", LogFileName, false);
                    if (browser.SelectListByIdSetBySelectionPartialMatch(xId + "ddlNotFoundVehDescription", description, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
                }

            }

            // Original owner is prompted when it is empty or "No". The prompt offers yesNoList
            // with "Yes" preselected.
            if (browser.SelectListByIdGetSelection(xId + "ddlOriginalOwner") == "No" || string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection(xId + "ddlOriginalOwner")))
            {
                string ownership = CustomPromptBox("Select if Original Owner", "Original Owner of the " + browser.SpanByIdGetText(xId + "lblVehicleName") + "?", yesNoList, "Yes");
                infoBox.Update(browser.SafehWnd(), "Setting Original Owner", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(xId + "ddlOriginalOwner", ownership, "Highlight", "Change", "ForceChangeById") == "NoPage") return "NoPage";
            }
            return "";
        }
        /// <summary>
        /// Fills vehicle history on the first visit only, then clicks Continue in hands-free mode
        /// or tells the user to verify. It then waits one tick at a time while the title-length
        /// drop-down, found by regex, stays on the page and the user has neither moved to the next
        /// site nor cancelled.
        /// </summary>
        string VehicleHistoryPage()
        {
            infoBox.Update(browser.SafehWnd(), "Vehicle History Page", LogFileName, false);

            if (!VehicleHistoryPageVisited)
            {
                VehicleHistoryPageVisited = true;

                try
                {
                    // The scan runs only for the AutomateChrome wrapper, because it needs raw
                    // Selenium elements. Other browsers skip straight to the Continue step.
                    if (browser is AutomateChrome)
                    {
                        var bw = browser as AutomateChrome;
                        var content = bw.FindElementById("div", "ctl00_MainContent_pnlPlaceHolders");
                        // Only the first row of the first table in the placeholder panel is
                        // scanned, and each column holds one vehicle. Indexing [0] throws when
                        // nothing is found, and the outer catch then ends the whole scan silently.
                        var table = content.FindElements(By.XPath(".//table"))[0];
                        var row = table.FindElements(By.XPath(".//tr"))[0];
                        var columns = row.FindElements(By.XPath(".//td"));
                        foreach (IWebElement element in columns)
                        {
                            var selectList = element.FindElements(By.XPath(".//select"));

                            //if vehicle history has some values already, it is readonly.
                            if (selectList[0].Enabled)
                            {
                                // Each stored auto is tried against the column in order, and the
                                // break makes the first match win. A match needs the year in the
                                // column's first div and then either the model's first word or the
                                // make.
                                for (int i = 0; i < autosList.Count; i++)
                                {
                                    // Exceptions for one auto or column are swallowed, so the
                                    // remaining autos are still tried.
                                    try
                                    {
                                        var div = element.FindElements(By.XPath(".//div"));
                                        if (div[0].Text.Contains(autosList[i].Year.ToString()))
                                        {
                                            string model = autosList[i].Model.ToUpper();
                                            // Only the first word of the upper-cased model is
                                            // kept. For example, "F-150 XL" becomes "F-150". The
                                            // make is compared as stored, without upper-casing.
                                            if (model.Contains(" ")) model = model.Substring(0, model.IndexOf(" "));
                                            if (div[0].Text.Contains(model) ||
                                            (div[0].Text.Contains(autosList[i].Year.ToString()) && div[0].Text.Contains(autosList[i].Make)))
                                            {
                                                // The index passed is offset by totalVehiclesAdded,
                                                // not the position of the page column.
                                                SetVehicleHistory(i + totalVehiclesAdded, autosList[i]);
                                                break;
                                            }
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }


                        }
                    }

                }
                catch
                {

                }
            }
            // Hands-free mode clicks Continue itself. Otherwise the message is shown with its
            // final flag set to true and the user clicks Continue.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.LinkByIdClick("btnContinue", "Highlight") == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Vehicle History page complete. Verify Entries and Click Continue.", LogFileName, true);
            }



            while (browser.SelectListByIdExists("ctl00_MainContent_ctl00_ddlTitleLength", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            return "";
        }
        /// <summary>
        /// On the first visit, fills prior insurance, residence, multi-policy and the yes/no
        /// underwriting questions from stored values. It then clicks Continue in hands-free mode or
        /// asks the user to verify. Afterwards it waits one tick at a time while the
        /// current-carrier list is present, running CheckForErrors on each tick so page errors are
        /// still handled while waiting.
        /// </summary>
        string UnderwritingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName, false);

            if (!UnderwritingPageVisited)
            {
                UnderwritingPageVisited = true;

                // When the page shows the message that six months of continuous coverage could not
                // be confirmed, the prior-policy fields are left as they are.
                if (!browser.SpanByIdGetText("ctl00_MainContent_lblError").Contains("We are unable to confirm that there has been 6 months of continuous coverage"))
                {
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Insurance Co.", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PriorPolicy_ddlCurrentCarrier", priorInsurance, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";

                        // Prior BI limit and expiration date apply only when a prior carrier was
                        // chosen. "No Prior" skips both. The one-tick wait gives the page time to
                        // react to the carrier change first.
                        if (priorInsurance != "No Prior")
                        {

                            CF.WaitUsingTicks(1);

                            infoBox.Update(browser.SafehWnd(), "Setting Prior BI Coverage", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("ctl00_MainContent_PriorPolicy_ddlBICoverage", priorBI, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Expiration Date", LogFileName, false);
                            if (browser.TextBoxByIdSetValue("ctl00_MainContent_PriorPolicy_txtExpDateOld", autoPolicy.CurrentExpirationDate, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

                        }

                    }
                }
                // These questions are located by their visible label text, not a fixed id. An
                // empty result means the label was not found, and the field is then skipped.
                string c = SpanByTextGetTextFieldID("Primary Residence", false);
                if (!string.IsNullOrWhiteSpace(c))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Status", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(c, residence, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                c = SpanByTextGetTextFieldID("Multi-policy Discount", true);
                if (!string.IsNullOrWhiteSpace(c))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do you have any of these other active policy types?", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(c, package, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                // The prohibited-risk list is found by a regex on part of its id and is always
                // answered "No".
                if (browser.SelectListByIdExists("ddlProhibitedRisk", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Do any of the prohibited risk scenarios apply? ", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ddlProhibitedRisk", "No", "Highlight", "ForceChangeById", "UseRegEx") == "NoPage") return "Closed Unexpectedly";
                }
                // The stored rideshare answer is used both here and for the commercial-use
                // question below. The "regular operator" question is always answered "No" and the
                // household-listing question "Yes".
                c = SpanByTextGetSelectListId("Are any listed drivers or vehicles used to drive for a Transportation Network Company?", false);
                if (browser.SelectListByIdExists(c))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting any vehicles use to drive for a Transportation Network Company", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(c, rideshare, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                c = SpanByTextGetSelectListId("Is any vehicle available to a “regular operator” who has not been disclosed?", false);
                if (browser.SelectListByIdExists(c))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting any vehicle available to a “regular operator” who has not been disclosed?", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(c, "No", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                c = SpanByTextGetSelectListId("Have all persons living in your household who are of eligible driving age or permit age been listed", true);
                if (browser.SelectListByIdExists(c))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Have all persons living in your household who are of eligible driving age or permit age been listed?", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(c, "Yes", "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
                c = SpanByTextGetSelectListId("Is any vehicle used for commercial, emergency, racing, livery, ridesharing such as Uber or Lyft", true);
                if (browser.SelectListByIdExists(c))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is any vehicle used for commercial, emergency, racing, livery, ridesharing such as Uber or Lyft", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(c, rideshare, "Highlight", "NoRegEx", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }
            }
            // Hands-free mode clicks Continue itself. Otherwise the user verifies the entries and
            // clicks.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
                if (browser.LinkByIdClick("ctl00_MainContent_btnContinue", "Highlight") == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Underwriting page complete. Verify Entries and Click Continue.", LogFileName, true);
            }

            while (browser.SelectListByIdExists("ctl00_MainContent_PriorPolicy_ddlCurrentCarrier", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }

            return "";
        }

        /// <summary>
        /// Finds the span whose text matches the given label, with regex matching when requested,
        /// and turns its id into the answer drop-down's id. For example, "..._lblQuestion" becomes
        /// "..._ddlAnswer". Returns "" for a non-Chrome browser, a span that isn't found, or any
        /// exception.
        /// </summary>
        string SpanByTextGetTextFieldID(string text, bool UseRegEx = false)
        {
            string id = "";
            try
            {
                if (browser is AutomateChrome)
                {
                    var bw = browser as AutomateChrome;
                    // When regex is off, an empty string is passed as the option instead of
                    // "UseRegEx".
                    var element = bw.FindElementByText("span", text, new[] { UseRegEx ? "UseRegEx" : "" });
                    id = element.GetAttribute("id");

                }
            }
            catch
            {

            }
            if (!string.IsNullOrWhiteSpace(id)) id = id.Replace("lblQuestion", "ddlAnswer");
            return id;
        }
        /// <summary>
        /// Converts label text to a control id in the same way as SpanByTextGetTextFieldID. It also
        /// serves coverage rows, whose ids have no "lblQuestion", so they pass through unchanged,
        /// and callers then replace "lblCoverageName" with "ddlLimits". The "UseRegEx" option is
        /// passed only when requested, and any failure yields "".
        /// </summary>
        string SpanByTextGetSelectListId(string text, bool UseRegEx = false)
        {
            string id = "";
            try
            {
                if (browser is AutomateChrome)
                {
                    var bw = browser as AutomateChrome;
                    var element = UseRegEx ? bw.FindElementByText("span", text, "UseRegEx") : bw.FindElementByText("span", text);
                    id = element.GetAttribute("id");
                }
            }
            catch
            {

            }
            if (!string.IsNullOrWhiteSpace(id)) id = id.Replace("lblQuestion", "ddlAnswer");
            return id;
        }

        /// <summary>
        /// On the first visit, sets policy term, pay plan, the policy-level coverage limits and
        /// each vehicle's coverages. On every visit it then clicks Rate and polls until a premium
        /// appears; in hands-free mode, after 30 seconds with the messages panel shown, it records
        /// a zero quote and closes the browser. It runs PremiumPage if the quote is still valid,
        /// then waits while the coverage controls remain on the page.
        /// </summary>
        string CoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);

            if (!CoveragesPageVisited)
            {
                CoveragesPageVisited = true;

                //check for policy page Errors?
                CheckForErrors();

                if (browser.SelectListByIdExists("ctl00_MainContent_ctl00_ddlTermInMonths"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Policy Term", LogFileName, false);
                    // The option text is formed by appending "s" to CurrentPolicyTerm and is
                    // matched against the term list.
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ctl00_ddlTermInMonths", autoPolicy.CurrentPolicyTerm + "s", "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                // When the premium shows "Unrated" on a 12-month term, the term is switched to 6
                // by value and the pay plan is set by value to "5999". A note goes into
                // aqMessages, and a second note is added if a premium then appears.
                if (browser.SpanByIdGetText("ctl00_MainContent_ctl01_lblRatePremium").Contains("Unrated"))
                {
                    if (browser.SelectListByIdGetSelectionValue("ctl00_MainContent_ctl00_ddlTermInMonths") == "12")
                    {
                        infoBox.Update(browser.SafehWnd(), "No Premium was available for a 12 month policy... checking for a 6 month policy", LogFileName, false);
                        aqMessages += "12 Month Policy was NOT available \n\r";
                        browser.SelectListByIdSetByValue("ctl00_MainContent_ctl00_ddlTermInMonths", "6", "Highlight");
                        browser.SelectListByIdSetByValue("ctl00_MainContent_ctl00_ddlPayPlan", "5999", "Highlight");
                        CF.WaitUsingTicks(2);
                        if (!browser.SpanByIdGetText("ctl00_MainContent_ctl01_lblRatePremium").Contains("Unrated"))
                        {
                            aqMessages += "A 6 Month Policy was the only available option with a Paid In Full Pay Plan \n\r";
                        }
                    }
                }

                // Whenever the pay plan list exists, it is set to "Pay in Full" by text, and a
                // note about the premium impact is added to aqMessages.
                if (browser.SelectListByIdExists("ctl00_MainContent_ctl00_ddlPayPlan"))//temp pay in full
                {
                    aqMessages += "Pay Plan set to Pay in Full. Changing the Pay Plan will impact the premium.\r\n";
                    infoBox.Update(browser.SafehWnd(), "Setting Pay Plan", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ctl00_ddlPayPlan", "Pay in Full", "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                //BI -
                string id = SpanByTextGetSelectListId("Bodily Injury", false).Replace("lblCoverageName", "ddlLimits");
                // Coverage rows are found by their label span; replacing "lblCoverageName" with
                // "ddlLimits" gives the limits drop-down. Bodily injury is set only if that list
                // exists.
                infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName, false);
                if (browser.SelectListByIdExists(id))
                {
                    if (browser.SelectListByIdSetBySelection(id, bodilyInjury, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                //PD -
                infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName, false);
                id = SpanByTextGetSelectListId("Property Damage", false).Replace("lblCoverageName", "ddlLimits");
                // Property damage is set without an existence check, using regex matching.
                if (browser.SelectListByIdSetBySelection(id, propertyDamage, "Highlight", "ForceChangeById", "UseRegEx") == "NoPage") return "Closed Unexpectedly";
                // If the shown selection still differs from propertyDamage, a script sets the
                // value of the fixed PD element id directly. propertyDamage is joined into the
                // script as-is, without quotes.
                if (browser.SelectListByIdGetSelection(id) != propertyDamage)
                {
                    var scriptPD = "document.getElementById(\"ctl00_MainContent_ctl04_ucSingleDDL_PD_ddlLimits\").value = " + propertyDamage;
                    browser.RunScript(scriptPD);
                }

                //Medical Payments - 
                id = SpanByTextGetSelectListId("Medical Payments", false).Replace("lblCoverageName", "ddlLimits");
                infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName, false);
                if (browser.SelectListByIdSetBySelection(id, medicalPayments, "Highlight", "ForceChangeById", "UseRegEx") == "NoPage") return "Closed Unexpectedly";

                //UMBINon - can be stacked or non stacked
                if (!browser.SelectListByIdExists("ctl00_MainContent_ctl04_ucSingleDDL_UMBINon_ddlLimits"))
                {
                    // This block runs only when the ctl04 UMBINon list is absent, and it targets
                    // the ctl06 lists instead. StackedCoverage chooses between the stacked and
                    // non-stacked list and value.
                    infoBox.Update(browser.SafehWnd(), "Setting UMBI", LogFileName, false);
                    if (autoPolicy.StackedCoverage)
                    {
                        if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ctl06_ucSingleDDL_UMBIST_ddlLimits", UMBIStacked, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ctl06_ucSingleDDL_UMBINon_ddlLimits", UMBINonStacked, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                //Separate UM/UI coverages
                if (state == "TX")
                {
                    //UM Select
                    id = SpanByTextGetSelectListId("Uninsured/Underinsured BI", false).Replace("lblCoverageName", "ddlLimits");
                    // In Texas, UMBI is also set through the list found by its label, again
                    // choosing the stacked or non-stacked value.
                    if (browser.SelectListByIdExists(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting UMBI", LogFileName, false);
                        if (autoPolicy.StackedCoverage)
                        {
                            if (browser.SelectListByIdSetBySelection(id, UMBIStacked, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        }
                        else
                        {
                            if (browser.SelectListByIdSetBySelection(id, UMBINonStacked, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        }
                    }

                    //UMPD = TX ONLY!
                    id = SpanByTextGetSelectListId("Uninsured/Underinsured PD", false).Replace("lblCoverageName", "ddlLimits");
                    // UMPD is set only inside the Texas branch, and only when its list exists.
                    if (browser.SelectListByIdExists(id))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting UMPD", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection(id, UMPD, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                //PIP
                id = SpanByTextGetSelectListId("Personal Injury Protection", false).Replace("lblCoverageName", "ddlLimits").Replace("lblPIPReg", "ddlPIPReg");
                // Besides the usual mapping, the PIP id also maps "lblPIPReg" to "ddlPIPReg".
                if (browser.SelectListByIdExists(id))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Protection", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(id, PIPCoverage, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                //Work Loss Exclusion - 
                if (browser.SelectListByIdExists("ctl00_MainContent_ctl06_ctl05_ddlWorkLossExclusion"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Work Loss Exclusion", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ctl06_ctl05_ddlWorkLossExclusion", workLossExclusion, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                //PIP Deductible - 
                if (browser.SelectListByIdExists("ctl00_MainContent_ctl06_ctl05_ddlPIPDeductible"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Pip Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ctl06_ctl05_ddlPIPDeductible", PIPDeductible, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                //ADD
                id = SpanByTextGetSelectListId("AD&D", false).Replace("lblCoverageName", "ddlLimits");
                if (browser.SelectListByIdExists(id))
                {
                    // The user is asked only outside hands-free mode and only when no value is
                    // stored yet. The answer is kept in accidentalDeath and used for the
                    // selection.
                    if (!handsFree && string.IsNullOrWhiteSpace(accidentalDeath))
                    {
                        accidentalDeath = CustomPromptBox("Please Select Accidental Death and Dismemberment", "AD&D:", browser.SelectListByIdGetAllSelections2("ucSingleDDL_ADD_ddlLimits"), true, "ADD", "No Coverage");
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting AD&D", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection(id, accidentalDeath, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                //DiminishingDed - 
                if (browser.SelectListByIdExists("ucDiminishingDeductible_Vehicle1_DimDed_ddlDimDed", "UseRegEx"))
                {
                    // Same rule as AD&D: prompt only outside hands-free mode when diminishingDed
                    // is empty. The list is found by a regex on its id.
                    if (!handsFree && string.IsNullOrWhiteSpace(diminishingDed))
                    {
                        diminishingDed = CustomPromptBox("Please Select Diminishing Deductible", "Diminishing Deductible", browser.SelectListByIdGetAllSelections2("ucDiminishingDeductible_Vehicle1_DimDed_ddlDimDed", "UseRegEx"), true, "DiminishingDed", "No Coverage");
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Diminishing Deductible", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("ucDiminishingDeductible_Vehicle1_DimDed_ddlDimDed", diminishingDed, "UseRegEx", "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                }

                // Per-vehicle coverages are applied by index into autosOrder for totalVehicles
                // entries, and null entries are skipped. Any exception, such as an index past the
                // list's end, silently ends the loop.
                try
                {
                    for (int i = 0; i < totalVehicles; i++)
                    {
                        if (autosOrder[i] != null) SetVehicleCoverages(i, autosOrder);
                    }
                }
                catch { }


            }

            // Rate is clicked on every call, including revisits after the fill-in above has been
            // skipped.
            infoBox.Update(browser.SafehWnd(), "Clicked Rate", LogFileName, false);
            browser.LinkByIdClick("btnRate", "UseRegEx");

            CF.WaitUsingTicks(2);



            CheckForErrors();

            // The premium is polled until neither label shows "Unrated". In hands-free mode, after
            // 10 seconds Rate is clicked once more by link text. After 30 seconds, if the messages
            // panel exists, its list items are added to aqMessages, a zero quote is created, the
            // user is logged out, valid is cleared, result is set to "Error" and the browser is
            // closed.
            DateTime ts = DateTime.Now;
            bool RateClickedAgain = false;
            while (browser.SpanByIdGetText("lblRatePremium") == "Unrated" || browser.SpanByIdGetText("lblPIFAmount") == "Unrated")
            {
                CheckForErrors();
                if (!RateClickedAgain && handsFree && CF.ElapsedTime(ts) > 10)
                {
                    RateClickedAgain = true;
                    infoBox.Update(browser.SafehWnd(), "Clicked Rate Again", LogFileName, false);
                    browser.LinkByTextClick("Rate");
                }
                if (handsFree && CF.ElapsedTime(ts) > 30)
                {
                    if (browser.DivByIdExists("pnlScreenMessages"))
                    {
                        if (browser is AutomateChrome)
                        {
                            var bw = browser as AutomateChrome;
                            var content = bw.FindElementById("div", "pnlScreenMessages");
                            var ul = content.FindElements(By.XPath(".//li"));
                            foreach (var o in ul)
                            {
                                aqMessages += o.Text + Environment.NewLine;
                            }

                        }
                        infoBox.Update(browser.SafehWnd(), "Error getting premium.", LogFileName, false);
                        CreateZeroQuote("Error getting premium, check quote messages for details.", browser.SpanByIdGetText("ctl00_lblHeaderPageTitleTop"), aqMessages);
                        infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName, false);
                        browser.LinkByIdClick("lblLogOut");
                        CF.WaitUsingTicks(1);
                        valid = false;
                        result = "Error";
                        browser.Close();
                    }
                }
            }

            // PremiumPage runs only if the timeout path above did not clear valid.
            if (valid) PremiumPage();

            // The method then waits one tick at a time, running CheckForErrors, while either BI
            // list is still present and the user has neither moved to the next site nor cancelled.
            while ((browser.SelectListByIdExists("_ucSingleDDL_BI_ddlLimits", "UseRegEx") || browser.SelectListByIdExists("ctl00_MainContent_PriorPolicy_ddlBICoverage")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForErrors();
                CF.WaitUsingTicks(1);
            }
            CF.WaitUsingTicks(1);
            return "";
        }
    }
}
