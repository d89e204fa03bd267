/*
 * Fills the vehicle page of an auto quote through the shared browser wrapper, in two page layouts
 * that use different element ids. Each entry method first opens the schedule row whose VIN matches
 * the Auto record, or clicks Add once the last row has failed to match. It then types the VIN,
 * runs the vehicle lookup when year, make, model or style is still missing, and answers the
 * found/not-found screen before handing off to an additional-info method. SetVehicleAdditionalInfo
 * fills model, style, usage, safety equipment, garaging address, ownership and cost, then saves.
 * Most steps check the wrapper's "NoPage" result and return a failure string at once, and the
 * handsFree flag decides whether missing choices are picked automatically or asked of the user.
 */
#region Using directives

using OpenQA.Selenium;
using OpenQA.Selenium.Firefox;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Automation;
using Point = System.Drawing.Point;
using Application = System.Windows.Forms.Application;
using CyviRix.Automation;
#endregion

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Fills the vehicle page of a quote. Returns "Closed Unexpectedly" when a step reports
        /// "NoPage" or SetVehicleAdditionalInfo returns a failure, otherwise an empty string.
        /// </summary>
        private string SetVehicleInfo(int x, Auto auto)
        {
            // The two-tick wait comes before the schedule table is checked. The table search and
            // the whole General section act only when browser is an AutomateChrome, so with any
            // other browser the method just waits and returns an empty string.
            CF.WaitUsingTicks(2);
            #region Start Vehicle
            if (browser.TableByIdExists("tabVehicleSchedule"))
            {

                if (browser is AutomateChrome)
                {
                    AutomateChrome aG = (AutomateChrome)browser;
                    IWebElement weIdTabVehicleSchedule = aG._driver.FindElement(By.Id("tabVehicleSchedule"));
                    // Row 0 is skipped, and the rows are fetched again on each pass. With rows 0
                    // to 3, rows 1 and 2 that do not match just continue, and row 3 either opens
                    // its View/Edit link or clicks Add. A table holding only row 0 runs no pass,
                    // so neither Edit nor Add is clicked.
                    for (int i = 1; i < weIdTabVehicleSchedule.FindElements(By.TagName("tr")).Count; i++)
                    {
                        IWebElement weTr = weIdTabVehicleSchedule.FindElements(By.TagName("tr"))[i];
                        // The XPath begins with ".//", so it searches only this row.
                        string sVin = weTr.FindElements(By.XPath(".//td[contains(@id,\"VIN\")]")).FirstOrDefault()?.Text;
                        // Add is clicked only after the last row has been checked without a match.
                        if (weTr.FindElements(By.LinkText("View/Edit")).Count > 0 && auto.VIN == sVin)
                        {
                            // Button exists and the VIN matches (auto.VIN)
                            weTr.FindElements(By.LinkText("View/Edit"))[0].Click();
                            CF.WaitUsingTicks(1);
                            break;
                        }
                        else
                        {
                            // No matching vehicle
                            if (i < weIdTabVehicleSchedule.FindElements(By.TagName("tr")).Count - 1)
                                continue;
                            infoBox.Update(browser.SafehWnd(), "Clicking Add", LogFileName);
                            // A "NoPage" result from the Add click ends the method with the
                            // failure string. Any other result breaks out of the loop and falls
                            // through to the General section.
                            if (browser.LinkByIdClick("ctl00_MainContent_ucInsuredAutoSchedule_btnAddVehicle", "NoRegEx") == "NoPage")//NoPage
                                return "Closed Unexpectedly";
                            break;
                        }
                    }
                }
            }
            #endregion
            #region General
            CF.WaitUsingTicks(2);
            if (browser is AutomateChrome)
            {
                AutomateChrome aG = (AutomateChrome)browser;
                // Count == 1 requires exactly one VIN box, so zero or duplicate matches skip VIN
                // entry. The VIN is typed only when auto.VIN is not blank and the box is still
                // empty, so a vehicle opened through View/Edit that already shows a VIN keeps it.
                if (aG._driver.FindElements(By.Id("ctl00_MainContent_ucInsuredAuto_txtVIN")).Count == 1)
                {
                    if (!string.IsNullOrWhiteSpace(auto.VIN))
                        if (browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredAuto_txtVIN"))
                        {
                            if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredAuto_txtVIN")))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting VIN", LogFileName);
                                // Only the set call's "NoPage" ends the method. The result of the
                                // following Verify VIN click is ignored.
                                if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredAuto_txtVIN", auto.VIN, "Highlight", "Change", "FireChange") == "NoPage")
                                    return "Closed Unexpectedly";
                                if (browser.LinkByIdExists("ctl00_MainContent_ucInsuredAuto_btnVerifyVIN"))
                                    browser.LinkByIdClick("ctl00_MainContent_ucInsuredAuto_btnVerifyVIN", "Highlight", "RealClick");
                                CF.WaitUsingTicks(2);
                            }
                        }
                }
                // The flag turns on when the Auto record lacks a value and the page shows the
                // matching control. For the year, auto.Year's text must be blank and the year box
                // empty both by its value attribute and by the wrapper read. For make and body
                // style, the list only has to exist. For the model, the list must exist and have a
                // blank selection.
                bool fMakeVehicle = false;
                if (string.IsNullOrWhiteSpace(auto.Year.ToString()))
                    if (aG._driver.FindElements(By.Id("ctl00_MainContent_ucInsuredAuto_txtModelYear")).Count > 0)
                        if (string.IsNullOrEmpty(aG._driver.FindElements(By.Id("ctl00_MainContent_ucInsuredAuto_txtModelYear"))[0].GetAttribute("value")))
                            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredAuto_txtModelYear")))
                                fMakeVehicle = true;
                if (string.IsNullOrWhiteSpace(auto.Make))
                    if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlMake"))
                    {
                        fMakeVehicle = true;
                    }
                if (string.IsNullOrWhiteSpace(auto.Model))
                    if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlModel"))
                    {
                        if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlModel")))
                            fMakeVehicle = true;
                    }
                if (string.IsNullOrWhiteSpace(auto.BodyStyle))
                    if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlStyle"))
                    {
                        fMakeVehicle = true;
                    }
                // When the flag is set, Verify VIN is clicked, and after two ticks it is clicked
                // again if still present; only that second click can return the failure. The
                // result screen is then answered with the not-found button, whose id is matched as
                // a regular expression, in preference to the "Vehicle Found" link.
                if (fMakeVehicle)
                {
                    if (browser.LinkByIdExists("ctl00_MainContent_ucInsuredAuto_btnVerifyVIN"))
                        browser.LinkByIdClick("ctl00_MainContent_ucInsuredAuto_btnVerifyVIN", "Highlight", "RealClick");
                    CF.WaitUsingTicks(2);
                    if (browser.LinkByIdExists("ctl00_MainContent_ucInsuredAuto_btnVerifyVIN"))
                    {
                        if (browser.LinkByIdClick("ctl00_MainContent_ucInsuredAuto_btnVerifyVIN", "Highlight", "RealClick") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    if (browser.LinkByIdExists("btnNotFound", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Vehicle Not Found", LogFileName);
                        // A "NoPage" from the not-found click only adds a one-tick wait and does
                        // not end the method, unlike the "Vehicle Found" branch below.
                        if (browser.LinkByIdClick("btnNotFound", "RealClick", "UseRegEx") == "NoPage") CF.WaitUsingTicks(1);
                    }
                    else if (browser.LinkByTextExists("Vehicle Found"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Vehicle Found", LogFileName);
                        if (browser.LinkByTextClick("Vehicle Found") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }
                // The make, model and style lists are read only to compare each current selection
                // against its options with IsVehicleOptionInList. A miss writes a status line to
                // infoBox.
                List<string> SelectMakeList = browser.SelectListByIdGetAllSelectionsReturnList("ctl00_MainContent_ucInsuredAuto_ddlMake");
                string SelectMakeCurrent = browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlMake");
                if (!IsVehicleOptionInList(SelectMakeList, SelectMakeCurrent))
                    infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);

                List<string> SelectModelList = browser.SelectListByIdGetAllSelectionsReturnList("ctl00_MainContent_ucInsuredAuto_ddlModel");
                string SelectModelCurrent = browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlModel");
                if (!IsVehicleOptionInList(SelectModelList, SelectModelCurrent))
                    infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);

                List<string> SelectStyleList = browser.SelectListByIdGetAllSelectionsReturnList("ctl00_MainContent_ucInsuredAuto_ddlStyle");
                string SelectStyleCurrent = browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlStyle");
                if (!IsVehicleOptionInList(SelectStyleList, SelectStyleCurrent))
                    infoBox.Update(browser.SafehWnd(), "Setting Style", LogFileName);
                // SetVehicleAdditionalInfo can return "Closed Unexpectedly" or "NoPage", and
                // either non-empty result is passed on as "Closed Unexpectedly".
                if (SetVehicleAdditionalInfo(x, auto) != "")
                    return "Closed Unexpectedly";

            }
            #endregion
            // Reaching here means no checked step reported "NoPage", and the empty string is the
            // success value.
            return "";
        }

        /// <summary>
        /// Follows the same flow as SetVehicleInfo for a layout whose ids start with MainContent_.
        /// The schedule is the second element with class basicTable (index 1), so rows are searched
        /// only when more than one such element exists. The lookup control is driven through the
        /// ElementById calls, and the remaining fields go to SetVehicleAdditionalInfoCustom360.
        /// </summary>
        private string SetVehicleInfoCustom360(int x, Auto auto)
        {
            CF.WaitUsingTicks(2);
            #region Start Vehicle
            if (browser is AutomateChrome)
            {
                // Any exception thrown while finding the table or scanning rows is swallowed, and
                // the method goes on to the General section. A "NoPage" from the Add click still
                // returns the failure string, because a return inside try is not an exception.
                try
                {
                    AutomateChrome aG = (AutomateChrome)browser;
                    ReadOnlyCollection<IWebElement> weClassNameBasicTable = aG._driver.FindElements(By.ClassName("basicTable"));
                    if (weClassNameBasicTable.Count > 1)
                    {
                        IWebElement weIdTabVehicleSchedule = weClassNameBasicTable[1];
                        // The row walk matches SetVehicleInfo's: row 0 is skipped, a row with
                        // View/Edit and the same VIN is opened, and Add is clicked only when the
                        // last row does not match.
                        for (int i = 1; i < weIdTabVehicleSchedule.FindElements(By.TagName("tr")).Count; i++)
                        {
                            IWebElement weTr = weIdTabVehicleSchedule.FindElements(By.TagName("tr"))[i];
                            string sVin = weTr.FindElements(By.XPath(".//td[contains(@id,\"VIN\")]")).FirstOrDefault()?.Text;
                            if (weTr.FindElements(By.LinkText("View/Edit")).Count > 0 && auto.VIN == sVin)
                            {
                                // Button exists and the VIN matches (auto.VIN)
                                weTr.FindElements(By.LinkText("View/Edit"))[0].Click();
                                CF.WaitUsingTicks(1);
                                break;
                            }
                            else
                            {
                                // No matching vehicle
                                if (i < weIdTabVehicleSchedule.FindElements(By.TagName("tr")).Count - 1)
                                    continue;
                                infoBox.Update(browser.SafehWnd(), "Clicking Add", LogFileName);
                                if (browser.LinkByIdClick("MainContent_btnAddVehicle", "NoRegEx") == "NoPage")//NoPage
                                    return "Closed Unexpectedly";
                                break;
                            }
                        }
                    }
                }
                catch { }
            }
            #endregion
            #region General
            CF.WaitUsingTicks(2);
            if (browser is AutomateChrome)
            {
                AutomateChrome aG = (AutomateChrome)browser;
                // VIN entry follows the same rule as the other layout: exactly one VIN box, a
                // non-blank auto.VIN and an empty box.
                if (aG._driver.FindElements(By.Id("MainContent_ucVehicleInfo_txtVin")).Count == 1)
                {
                    if (!string.IsNullOrWhiteSpace(auto.VIN))
                        if (browser.TextBoxByIdExists("MainContent_ucVehicleInfo_txtVin"))
                        {
                            if (string.IsNullOrEmpty(browser.TextBoxByIdGetValue("MainContent_ucVehicleInfo_txtVin")))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting VIN", LogFileName);
                                if (browser.TextBoxByIdSetValue("MainContent_ucVehicleInfo_txtVin", auto.VIN, "Highlight", "Change", "FireChange") == "NoPage")
                                    return "Closed Unexpectedly";
                                if (browser.ElementByIdExists("MainContent_ucVehicleInfo_btnVinLookup"))
                                    browser.ElementByIdClick("MainContent_ucVehicleInfo_btnVinLookup", "Highlight", "RealClick");
                                CF.WaitUsingTicks(2);
                            }
                        }
                }
                // Only year, make and model can set the flag in this layout, so a blank
                // auto.BodyStyle does not trigger the lookup here.
                bool fMakeVehicle = false;
                if (string.IsNullOrWhiteSpace(auto.Year.ToString()))
                    if (aG._driver.FindElements(By.Id("MainContent_ucVehicleInfo_txtYear")).Count > 0)
                        if (string.IsNullOrEmpty(aG._driver.FindElements(By.Id("MainContent_ucVehicleInfo_txtYear"))[0].GetAttribute("value")))
                            if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("MainContent_ucVehicleInfo_txtYear")))
                                fMakeVehicle = true;
                if (string.IsNullOrWhiteSpace(auto.Make))
                    if (browser.SelectListByIdExists("MainContent_ucVehicleInfo_ddlMake"))
                    {
                        fMakeVehicle = true;
                    }
                if (string.IsNullOrWhiteSpace(auto.Model))
                    if (browser.SelectListByIdExists("MainContent_ucVehicleInfo_ddlModel"))
                    {
                        if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("MainContent_ucVehicleInfo_ddlModel")))
                            fMakeVehicle = true;
                    }
                if (fMakeVehicle)
                {
                    if (browser.ElementByIdExists("MainContent_ucVehicleInfo_btnVinLookup"))
                        browser.ElementByIdClick("MainContent_ucVehicleInfo_btnVinLookup", "Highlight", "RealClick");
                    // As in the other layout, the lookup is clicked, then clicked again after two
                    // ticks if the control is still there, and only the second click's "NoPage"
                    // returns the failure.
                    CF.WaitUsingTicks(2);
                    if (browser.ElementByIdExists("MainContent_ucVehicleInfo_btnVinLookup"))
                    {
                        if (browser.ElementByIdClick("MainContent_ucVehicleInfo_btnVinLookup", "Highlight", "RealClick") == "NoPage")
                            return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                    if (browser.LinkByIdExists("btnNotFound", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Vehicle Not Found", LogFileName);
                        if (browser.LinkByIdClick("btnNotFound", "RealClick", "UseRegEx") == "NoPage") CF.WaitUsingTicks(1);
                    }
                    else if (browser.LinkByTextExists("Vehicle Found"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Vehicle Found", LogFileName);
                        if (browser.LinkByTextClick("Vehicle Found") == "NoPage") return "Closed Unexpectedly";
                        CF.WaitUsingTicks(1);
                    }
                }
                // Only make and model are compared in this layout; there is no style list check.
                List<string> SelectMakeList = browser.SelectListByIdGetAllSelectionsReturnList("MainContent_ucVehicleInfo_ddlMake");
                string SelectMakeCurrent = browser.SelectListByIdGetSelection("MainContent_ucVehicleInfo_ddlMake");
                if (!IsVehicleOptionInList(SelectMakeList, SelectMakeCurrent))
                    infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);

                List<string> SelectModelList = browser.SelectListByIdGetAllSelectionsReturnList("MainContent_ucVehicleInfo_ddlModel");
                string SelectModelCurrent = browser.SelectListByIdGetSelection("MainContent_ucVehicleInfo_ddlModel");
                if (!IsVehicleOptionInList(SelectModelList, SelectModelCurrent))
                    infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                // Any non-empty result from SetVehicleAdditionalInfoCustom360 is reported as
                // "Closed Unexpectedly".
                if (SetVehicleAdditionalInfoCustom360(x, auto) != "")
                    return "Closed Unexpectedly";
            }
            #endregion
            return "";
        }

        /// <summary>
        /// Uses a case-insensitive substring search over all options joined by commas, not a
        /// per-option equality test. For example, "Select an item", "Ford" and "Honda" join to
        /// "SELECT AN ITEM,FORD,HONDA", so "honda" returns true, and so do "ON" and "FORD,H". An
        /// empty itemToConfirm always matches, a null one throws on ToUpper, and a null list throws
        /// in string.Join.
        /// </summary>
        private bool IsVehicleOptionInList(List<string> optionsList, string itemToConfirm)
        {
            string joinedList = string.Join(",", optionsList);
            if (joinedList.ToUpper().Contains(itemToConfirm.ToUpper()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the fields after the lookup, then saves when the make text box exists. It returns
        /// "" on success. Failures in text-box, model, style and the first anti-lock brakes steps
        /// return "Closed Unexpectedly". Most other select-list failures return "NoPage". Either
        /// failure string skips all remaining steps.
        /// </summary>
        private string SetVehicleAdditionalInfo(int x, Auto auto)
        {
            #region Model
            // Model and style are handled only while the model list still shows "Select an item".
            // When the lookup has already chosen a model, this whole region is skipped, including
            // the style steps.
            if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlModel"))
                if (browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlModel") == "Select an item")
                {
                    #region Details
                    // auto.Model is uppercased for the partial match, so a null Model throws here.
                    string modelstr = auto.Model.ToUpper();
                    infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("ctl00_MainContent_ucInsuredAuto_ddlModel", modelstr, "Highlight", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                    #endregion
                    // When the partial match leaves the model unselected, hands-free mode clicks
                    // the not-found button first. In both modes the make, model and style are then
                    // typed into the free-text boxes. Interactive mode also asks the user to pick
                    // a model from the list's options and sets that exact selection.
                    if (browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlModel") == "Select an item") // No model selected
                    {
                        #region Vehicle Not Found
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Vehicle Not Found", LogFileName);
                            // The not-found click's result is ignored here, unlike the text
                            // entries that follow.
                            browser.LinkByIdClick("btnNotFound", "RealClick");
                            CF.WaitUsingTicks(1);
                        }
                        #endregion
                        #region Set Make, Model and Style properly
                        infoBox.Update(browser.SafehWnd(), "Setting Make", LogFileName);
                        if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredAuto_txtMake", auto.Make, "Highlight", "FireChange") == "NoPage") return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                        if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredAuto_txtModel", auto.Model, "Highlight", "FireChange") == "NoPage") return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Setting Style", LogFileName);
                        if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredAuto_txtStyle", auto.BodyStyle, "Highlight", "FireChange") == "NoPage") return "Closed Unexpectedly";
                        #endregion
                        #region Manual Debugging
                        if (!handsFree)
                        {
                            modelstr = CustomPromptBox(
                                $"Select Vehicle Model ({auto.Model} set in BelmeRo.)",
                                "Please Select Vehicle Model:",
                                browser.SelectListByIdGetAllSelections2("ctl00_MainContent_ucInsuredAuto_ddlModel"));
                            infoBox.Update(browser.SafehWnd(), "Setting Model", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlModel", modelstr, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        }
                        #endregion
                    }
                    // Style is set only while the style list is visible. After two ticks, the loop
                    // polls once per tick until the options include "Select an item" or
                    // CF.ElapsedTime reports 20 since styleWaitStart. On timeout the partial-match
                    // set still runs.
                    if (browser.SelectListByIdIsVisible("ctl00_MainContent_ucInsuredAuto_ddlStyle"))
                    {
                        #region Wait for Entries to be Read In
                        CF.WaitUsingTicks(2);
                        DateTime styleWaitStart = DateTime.Now;
                        while (!browser.SelectListByIdGetAllSelections2("ctl00_MainContent_ucInsuredAuto_ddlStyle").Contains("Select an item") && CF.ElapsedTime(styleWaitStart) < 20)
                            CF.WaitUsingTicks(1);
                        #endregion
                        #region Set
                        infoBox.Update(browser.SafehWnd(), "Setting Style", LogFileName);
                        if (browser.SelectListByIdSetBySelectionPartialMatch("ctl00_MainContent_ucInsuredAuto_ddlStyle", auto.BodyStyle, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                        #endregion
                    }
                    // If style is still unselected, hands-free mode takes the second option (index
                    // 1), or the only option when the list has one, or an empty string when it has
                    // none. For example, options "Select an item", "Sedan" and "Coupe" give
                    // "Sedan". Interactive mode asks the user instead.
                    if (browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlStyle") == "Select an item") // No style found
                    {
                        string StyleSelectstr = "";
                        if (handsFree)
                        {
                            List<string> StyleSelectList = browser.SelectListByIdGetAllSelectionsReturnList("ctl00_MainContent_ucInsuredAuto_ddlStyle");
                            if (StyleSelectList.Count > 1)
                            {
                                StyleSelectstr = StyleSelectList[1];
                            }
                            else if (StyleSelectList.Count > 0)
                            {
                                StyleSelectstr = StyleSelectList[0];
                            }
                        }
                        else
                        {
                            StyleSelectstr = CustomPromptBox(
                                $"Select Vehicle Style for {auto.Year} {auto.Model}",
                                "Please Select Vehicle Style:",
                                browser.SelectListByIdGetAllSelections2("ctl00_MainContent_ucInsuredAuto_ddlStyle"));
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Style", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlStyle", StyleSelectstr, "Highlight", "ForceChangeById") == "NoPage") return "Closed Unexpectedly";
                    }
                }
            #endregion


            #region Vehicle Usage
            // GetVehicleUse maps the record's use type to the option text, and the list is set
            // with no existence check first.
            string sVehicleUsage = GetVehicleUse(auto.UseType);
            infoBox.Update(browser.SafehWnd(), "Setting Vehicle Usage", LogFileName);
            if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlPrimaryUse", sVehicleUsage, "Highlight", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";
            #endregion
            #region Anti-Theft
            // Anti-theft is set only when GetAntiTheft yields non-blank text; otherwise the list
            // is left as it is.
            string antitheftvalue = GetAntiTheft(auto.AntiTheft);
            if (!string.IsNullOrWhiteSpace(antitheftvalue))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Anti Theft", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlAntiTheft", antitheftvalue, "Highlight", "Change", "ForceChangeById") == "NoPage")
                    return "NoPage";
            }
            // Anti-lock brakes are set here from the raw auto.AntiLockBrakes text and set again in
            // the Airbags region from GetABS. When both sets succeed, the mapped value is the one
            // left on the page.
            if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlAntiLockBrakes"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting AntiLock Brakes", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlAntiLockBrakes", auto.AntiLockBrakes, "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            // Mileage is written only when the box exists, with just the "Highlight" option.
            if (browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredAuto_txtAnnualMileage"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Annual Mileage", LogFileName);
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredAuto_txtAnnualMileage", auto.AnnualMileage, "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            #endregion
            #region Airbags
            // SetAirBags turns PassiveRestraints into the airbag option text, which is set with no
            // existence check first.
            string airbagsvalue = SetAirBags(auto.PassiveRestraints);
            infoBox.Update(browser.SafehWnd(), "Setting Airbags", LogFileName);
            if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlAirbags", airbagsvalue, "Highlight", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";
            if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlAntiLockBrakes"))
            {
                string absbrakesvalue = GetABS(auto.AntiLockBrakes);
                infoBox.Update(browser.SafehWnd(), "Setting Anti Lock Brakes", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlAntiLockBrakes", absbrakesvalue, "Highlight", "Change", "ForceChangeById") == "NoPage")
                    return "NoPage";
            }
            #endregion
            #region Garaging Address
            // The garaging address is built from the Auto record together with client and ho.
            // State is compared before each set, so the second, identical block acts only when the
            // first set did not leave the list showing address.State.
            Address address = auto.GetGarageAddress(client, ho);
            if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlState") && browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlState") != address.State)
            {
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlState", address.State, "Highlight", "Change", "ForceChangeById") == "NoPage")
                    return "NoPage";
            }
            if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlState") && browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlState") != address.State)
            {
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlState", address.State, "Highlight", "Change", "ForceChangeById") == "NoPage")
                    return "NoPage";
            }
            // Zip is compared as text and rewritten only when it differs.
            if (browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredAuto_txtGaragingZip1") && browser.TextBoxByIdGetValue("ctl00_MainContent_ucInsuredAuto_txtGaragingZip1") != address.Zip)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Garaging Zip Code", LogFileName);
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredAuto_txtGaragingZip1", address.Zip, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            // County is filled only when its list is enabled, exists and still shows "Select an
            // item", so a county already chosen is kept.
            if (!browser.SelectListByIdIsDisabled("ctl00_MainContent_ucInsuredAuto_ddlCounty"))
            {
                if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlCounty") && browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlCounty") == "Select an item")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlCounty", address.County, "Highlight", "Change", "ForceChangeById") == "NoPage")
                        return "NoPage";
                }
            }
            // Sets state and zip again whenever both controls exist, whatever they show. The zip
            // is entered first with "FireChange" and "ForceChangeById", then plainly. Exceptions
            // are swallowed, but a "NoPage" result still returns, since a return leaves the try
            // normally.
            try
            {
                if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlState") && browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredAuto_txtGaragingZip1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlState", address.State, "Highlight", "Change", "ForceChangeById") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Garaging Zip Code", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredAuto_txtGaragingZip1", address.Zip, "Highlight", "FireChange", "ForceChangeById") == "NoPage")
                        return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredAuto_txtGaragingZip1", address.Zip, "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
            }
            catch { }
            // The county check repeats after the forced state and zip entries, this time finding
            // the list with "UseRegEx". It acts whenever the county reads "Select an item" at this
            // point.
            if (!browser.SelectListByIdIsDisabled("ctl00_MainContent_ucInsuredAuto_ddlCounty"))
            {
                if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlCounty", "UseRegEx") && browser.SelectListByIdGetSelection("ctl00_MainContent_ucInsuredAuto_ddlCounty") == "Select an item")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlCounty", address.County, "Highlight", "Change", "ForceChangeById") == "NoPage")
                        return "NoPage";
                }
            }
            #endregion
            #region State Details
            // Ownership status comes from GetOwnershipStatus and is set with no existence check.
            string ostatusvalue = GetOwnershipStatus(auto.OwnershipStatus);
            infoBox.Update(browser.SafehWnd(), "Setting Ownership Status", LogFileName);
            if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlOwnershipStatus", ostatusvalue, "Highlight", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";
            // Description is set only when the list exists. Hands-free mode uses the fixed text
            // "Midsize Car", and interactive mode prompts with the options read from id
            // "ddlVehicleDescription". The value is set twice, first as an exact selection and
            // then by partial match with change events, and a "NoPage" from either stops the
            // method.
            if (browser.SelectListByIdExists("ctl00_MainContent_ucInsuredAuto_ddlVehicleDescription", "UseRegEx"))
            {
                string Vehicle_Description_Value = string.Empty;
                if (handsFree)
                {
                    Vehicle_Description_Value = "Midsize Car";
                }
                else
                {
                    Vehicle_Description_Value = CustomPromptBox(
                        "Vehicle Description",
                        "Please Select Vehicle Description:",
                        browser.SelectListByIdGetAllSelections2("ddlVehicleDescription"));
                }
                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Description", LogFileName);
                if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlVehicleDescription", Vehicle_Description_Value) == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Vehicle Description", LogFileName);
                if (browser.SelectListByIdSetBySelectionPartialMatch("ctl00_MainContent_ucInsuredAuto_ddlVehicleDescription", Vehicle_Description_Value, "Highlight", "Change", "ForceChangeById") == "NoPage")
                    return "NoPage";
            }
            // The OriginalOwner flag becomes the option text "Yes" or "No".
            string origowner = auto.OriginalOwner ? "Yes" : "No";
            infoBox.Update(browser.SafehWnd(), "Setting Original Owner", LogFileName);
            if (browser.SelectListByIdSetBySelection("ctl00_MainContent_ucInsuredAuto_ddlOriginalOwner", origowner, "Highlight", "Change", "ForceChangeById") == "NoPage")
                return "NoPage";
            if (browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredAuto_txtOriginalCostNew"))
            {
                // Only a result of exactly "0" is replaced by 25000; any other result, including
                // an empty one, is typed as it is.
                string costNew = CF.GetNumbersOnly(auto.CostNewValue);
                if (costNew == "0") costNew = "25000";
                infoBox.Update(browser.SafehWnd(), "Setting Original Cost New", LogFileName);
                if (browser.TextBoxByIdSetValue("ctl00_MainContent_ucInsuredAuto_txtOriginalCostNew", costNew, "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
            }
            #endregion
            #region Additional Details
            // Saving happens only when the free-text make box exists; otherwise the method returns
            // "" without saving. ClickSaveButton's result is not checked.
            if (browser.TextBoxByIdExists("ctl00_MainContent_ucInsuredAuto_txtMake"))
            {
                ClickSaveButton(false);
            }
            #endregion
            return "";
        }
    }
}
