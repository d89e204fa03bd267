/*
 * Fills in the mitigation page of a web quote form through the browser automation wrapper, then
 * either clicks Next or waits for the user to move on. Mitigation fills the fields only on its
 * first call, as MitigationVisited records. States other than "FL" set each field only if its
 * control exists, is enabled and (mostly) its table row shows. The Florida path sets several lists
 * without those checks. Any browser call that returns "NoPage" aborts with "Closed Unexpectedly".
 * GetBuildingCodeType and TableRowByIdVisible are helpers that supply a list value and a
 * row-visibility test.
 */
using System;
using System.Management;
using System.Runtime.CompilerServices;

namespace CyviRix
{
    public sealed partial class Site_GeoVera_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "" once the page is finished with and "Closed Unexpectedly" as soon as any
        /// browser call reports "NoPage". A later call skips every field step and goes straight to
        /// the Next or wait step, so values already on the page are left as they are.
        /// </summary>
        private string Mitigation()
        {
            infoBox.Update(browser.SafehWnd(), @"Mitigation Page", LogFileName);
            if (!MitigationVisited)
            {
                // The flag is set before any field is touched, so an early "Closed Unexpectedly"
                // return still counts the page as visited.
                MitigationVisited = true;
                // Any state other than exactly "FL" takes this guarded path, which checks
                // existence and enabled state before each set.
                if (ho.State != "FL")
                {
                    // The certificate type and date are only looked at inside this block, after
                    // the certificate-present list has been set, so they are skipped whenever that
                    // list is absent or disabled.
                    if (browser.SelectListByIdExists("ddlIBHSCertificatePresent") && !browser.SelectListByIdIsDisabled("ddlIBHSCertificatePresent"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting IBHS Certificate", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlIBHSCertificatePresent", ibhsCertificate, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                        if (browser.SelectListByIdExists("ddlIBHSCertificateType") && !browser.SelectListByIdIsDisabled("ddlIBHSCertificateType") && TableRowByIdVisible("rowlIBHSCertificateType"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting IBHS Certificate Type", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddlIBHSCertificateType", IBHS, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                        }

                        if (browser.TextBoxByIdExists("txtIBHSCertificateCCRDate") && !browser.TextBoxByIdIsDisabled("txtIBHSCertificateCCRDate") && TableRowByIdVisible("rowIBHSCertificateCCRDate"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting IBHS Certificate Date", LogFileName);
                            // The certificate date is filled from inspectionDate, not from the
                            // homeowner's wind mitigation date used further down.
                            if (browser.TextBoxByIdSetValue("txtIBHSCertificateCCRDate", inspectionDate, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                    }

                    if (browser.SelectListByIdExists("ddlIRCBuildingCodes", "UseRegEx") && !browser.SelectListByIdIsDisabled("ddlIRCBuildingCodes") && TableRowByIdVisible("rowIRCBuildingCodes"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting 2006 IRC code", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlIRCBuildingCodes", buildingCodeDiscount, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByIdExists("ddlBuildingCodeType", "UseRegEx") && !browser.SelectListByIdIsDisabled("ddlBuildingCodeType") && TableRowByIdVisible("rowBuildingCodeType"))
                    {
                        // The list value comes from the year built, e.g. "2010" gives "2009
                        // International Residential Code".
                        var code = GetBuildingCodeType(ho.YearBuilt);
                        infoBox.Update(browser.SafehWnd(), "Setting Building Code Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlBuildingCodeType", code, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByIdExists("ddlHurricaneStraps", "UseRegEx") && !browser.SelectListByIdIsDisabled("ddlHurricaneStraps") && TableRowByIdVisible("rowHurricaneStraps"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane Straps", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlHurricaneStraps", hurricaneStraps, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    }
                    if (browser.SelectListByIdExists("ddlHurricaneStraps", "UseRegEx") && !browser.SelectListByIdIsDisabled("ddlHurricaneStraps") && TableRowByIdVisible("rowHurricaneStraps"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Hurricane Straps", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlHurricaneStraps", hurricaneStraps, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    }
                    // Unlike the lists above, gable bracing has no row-visibility test, only
                    // existence and enabled state.
                    if (browser.SelectListByIdExists("ddlGableBracing", "UseRegEx") && !browser.SelectListByIdIsDisabled("ddlGableBracing"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Gable Bracing", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlGableBracing", gableEndBracing, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                    }
                    // The shutter list is set if either of two row ids is visible, since
                    // TableRowByIdVisible is asked about both.
                    if (browser.SelectListByIdExists("ddlStormShutterType", "UseRegEx") && !browser.SelectListByIdIsDisabled("ddlStormShutterType")
                        && (TableRowByIdVisible("rowOpeningProtection") || TableRowByIdVisible("rowHurricaneShutters")))
                    {
                        // For CoastalSelect a follow-up list picked by the shutter value receives
                        // buildingCodeDiscount. Any shutter value other than the two shown sets
                        // only the shutter type.
                        if (company == Company.CoastalSelect)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddlStormShutterType", hurricaneShutters, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            if (hurricaneShutters == "Impact Resistant Glass")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Impact Resistant Glass complies with 2006 IRC", LogFileName);
                                if (browser.SelectListByIdSetBySelection("ddlImpactResistantGlass", buildingCodeDiscount, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            }
                            else if (hurricaneShutters == "Hurricane shutters")
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Hurricane Shutters comply with 2006 IRC", LogFileName);
                                if (browser.SelectListByIdSetBySelection("ddlIRCHurricaneShutters", buildingCodeDiscount, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            }
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Hurricane Shutters", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddlStormShutterType", hurricaneShutters, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    if (browser.SelectListByIdExists("ddlWindMitigationVerificationInspection", "UseRegEx") && !browser.SelectListByIdIsDisabled("ddlWindMitigationVerificationInspection"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Mitigation Verification Inspection", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlWindMitigationVerificationInspection", windMitInspectionWithin5Years, "Highlight", "DispatchChange") == "NoPage") return "Closed Unexpectedly";
                        // A short wait follows the inspection selection before the date boxes are
                        // checked.
                        CF.WaitUsingTicks(1);
                    }
                    // The date boxes are filled only when the homeowner has a non-empty wind
                    // mitigation date, whether or not the inspection list above was set.
                    if (browser.TextBoxByIdExists("txtWindMitigationVerificationInspectionMonth", "UseRegEx") && !string.IsNullOrEmpty(ho.WindMitigationInspectionDate))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Mitigation Date", LogFileName);
                        // The date is cut at fixed positions (month 0–1, day 3–4, year 6–9), so
                        // "04/15/2021" gives "04", "15" and "2021". A string shorter than ten
                        // characters makes Substring throw ArgumentOutOfRangeException.
                        if (browser.TextBoxByIdSetValue("txtWindMitigationVerificationInspectionMonth", ho.WindMitigationInspectionDate.Substring(0, 2), "Highlight") == "NoPage") return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("txtWindMitigationVerificationInspectionDay", ho.WindMitigationInspectionDate.Substring(3, 2), "Highlight") == "NoPage") return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("txtWindMitigationVerificationInspectionYear", ho.WindMitigationInspectionDate.Substring(6, 4), "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                else // Florida
                {
                    // Gable end bracing is only set when the roof shape is exactly "Gable".
                    if (ho.RoofShape == "Gable")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Gable End Bracing", LogFileName);
                        // On this path the lists are set without checking that they exist or are
                        // enabled, and without the "DispatchChange" argument used on the other
                        // path.
                        if (browser.SelectListByIdSetBySelection("ddlGableBracing", gableEndBracing, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Straps", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlHurricaneStraps", hurricaneStraps, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    if (browser.SelectListByIdExists("ddlImpactResistantGlass", "NoRegEx"))
                    {
                        // An empty impactGlass is resolved before setting: hands-free runs default
                        // to "No", and otherwise the user is asked. The answer is kept in the
                        // field, so later runs reuse it without asking again.
                        if (string.IsNullOrWhiteSpace(impactGlass))
                        {
                            if (handsFree)
                            {
                                impactGlass = "No";
                            }
                            else
                            {
                                // SetCoordinates is called just before the dialog is built from
                                // xCoordinate and yCoordinate.
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Select Impact Resistant Glass", LogFileName, true);
                                // The dialog's choices are read from the page's own
                                // ddlImpactResistantGlass options, so the user can only pick
                                // values the list offers.
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false)
                                {
                                    txtMessage =
                                    {
                                        Text = "Please Select Impact Resistant Glass"
                                    },
                                    cboComboBox =
                                    {
                                        DataSource = browser.SelectListByIdGetAllSelectionsReturnList("ddlImpactResistantGlass", "UseRegEx")
                                    },
                                    lblEntry =
                                    {
                                        Text = ""
                                    }
                                };
                                // "No" is preselected, matching the hands-free default.
                                CB.cboComboBox.SelectedItem = "No";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                // The combo box text is read however the dialog was closed, so
                                // closing it without a change keeps "No" or whatever text was
                                // showing.
                                impactGlass = CB.cboComboBox.Text;
                                // The form reference is dropped once its value has been read.
                                CB = null;
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Impact resistant Glass", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlImpactResistantGlass", impactGlass, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Shutters", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlStormShutterType", hurricaneShutters, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    if (browser.SelectListByIdExists("ddlWindMitigationVerificationInspection", "UseRegEx") && !browser.SelectListByIdIsDisabled("ddlWindMitigationVerificationInspection"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Mitigation Verification Inspection", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlWindMitigationVerificationInspection", windMitInspectionWithin5Years, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }
            }

            // Hands-free runs click Next themselves. Otherwise a message asks the user to check
            // the entries and click Next.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Mitigation Page Completed.  Clicked Next", LogFileName);
                if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Mitigation Page Completed.   Verify entries and Click Next", LogFileName, true);
            }

            while ((browser.SelectListByIdExists("ddlHurricaneStraps", "UseRegEx") || browser.SelectListByIdExists("ddlIRCBuildingCodes", "UseRegEx")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            // Reached only after the polling loop ends: neither ddlHurricaneStraps nor
            // ddlIRCBuildingCodes is on the page any more, or QRGlobals.NextSite or
            // QRGlobals.CancelQuoting is set. "" is returned in all three cases.
            return "";
        }

        /// <summary>
        /// Maps the year built to one of three building-code list texts.
        /// </summary>
        private string GetBuildingCodeType(string yearBuilt)
        {
            var res = CF.ConvertStringToInteger(yearBuilt);
            // Years before 2009, e.g. 2008, give the 2006 code. 2009 to 2011 give the 2009 code,
            // and 2012 or later give the 2012 code.
            if (res < 2009)
                return "2006 International Residential Code";
            if (res < 2012)
                return "2009 International Residential Code";
            return "2012 International Residential Code";
        }

        /// <summary>
        /// Reports whether the table row with this id is displayed. The check only runs when the
        /// browser is an AutomateChrome. For any other browser it returns true.
        /// </summary>
        private bool TableRowByIdVisible(string id)
        {
            try
            {
                var chrome = browser as Automation.AutomateChrome;
                if (chrome != null)
                {
                    // The id is placed inside double quotes in an XPath query through the Selenium
                    // driver, and only the first match is used.
                    var element = chrome._driver.FindElements(OpenQA.Selenium.By.XPath($@"//tr[@id=""{id}""]"))[0];
                    return element.Displayed;
                }
            }
            catch
            {
                // ignored
            }

            return true;
        }
    }
}
