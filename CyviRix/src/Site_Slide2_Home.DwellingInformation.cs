/*
 * Fills in a quoting site's Dwelling Information page through a browser automation wrapper, then
 * waits for the site to move past it. Each field is found by its visible label text. The answer is
 * written to the element whose id is that label's target id plus fieldIdSuffix, using values
 * already prepared in the class's fields and in the ho record. Which questions are answered
 * depends on the DP3, HO6, pool, screened enclosure, water heater and wind mitigation flags, and
 * an RCE step may replace coverageA before UpdateCoverages runs. Any browser call that reports
 * "NoPage" ends the method with "Closed Unexpectedly"; otherwise it returns an empty string once
 * the page title changes or quoting is stopped.
 */
using System;
using System.Linq;
using System.IO;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Support.Extensions;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Runtime.InteropServices;
using OpenQA.Selenium.Interactions;
using System.Windows.Forms;
using static CyviRix.QRGlobals;

namespace CyviRix
{
    public sealed partial class Site_Slide2_Home
    {
        /// <summary>
        /// Returns "" when the page was handled and "Closed Unexpectedly" as soon as any field
        /// write, click or helper reports the browser page is gone. It works through shared class
        /// fields (fieldId, radioButtonValue, coverageA, pqMessages, errorFound), so the values
        /// left in them after this call are the ones later steps of the class will see.
        /// </summary>
        private string DwellingInformationPage()
        {
            #region Dwelling Information Page
            // Each step posts a status message to infoBox against the browser window handle and
            // passes LogFileName along with it, so the on-screen progress and the log follow the
            // same sequence.
            infoBox.Update(browser.SafehWnd(), "Dwelling Information Page", LogFileName);
            // The form is filled only on the first call. On any later call the whole block is
            // skipped and the method goes straight to the Next handling and the wait loop, so
            // answers already on the page are not written again.
            if (!DwellingInformationPageVisited)
            {
                // The flag is set before any field is touched. If an early "Closed Unexpectedly"
                // return happens partway through, a later call still will not try to fill the page
                // again.
                DwellingInformationPageVisited = true;

                // LabelByTextGetFor gives the id the label points to, or a blank value when no
                // such label is on the page. A blank result skips the field, so questions the site
                // does not show for this quote are passed over rather than failing. This
                // find-label, check, write and wait pattern repeats for every question below.
                fieldId = browser.LabelByTextGetFor("Previous Carrier");
                if(!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Carrier", LogFileName);
                    // A "NoPage" result from the write aborts the whole page. The loading-mask
                    // wait after a change lets the page settle before the next label is looked up,
                    // because later questions are located on the page as it stands after this
                    // answer.
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, previousCarrier, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // The prior-policy questions are answered only when previousCarrier is neither of
                // these two exact strings. For example, "New Purchase" skips premium, policy
                // number and expiration date entirely, while any other carrier name fills all
                // three when their labels are found.
                if (previousCarrier != "New Purchase" && previousCarrier != "No Prior Carrier")
                {
                    fieldId = browser.LabelByTextGetFor("Prior Premium");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Premium", LogFileName);
                        // No loading-mask wait follows the premium or the policy number. The group
                        // waits only once, after the expiration date is written.
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, priorPremium, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    fieldId = browser.LabelByTextGetFor("Prior Policy Number");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Number", LogFileName);
                        // The prior policy number is taken straight from ho.CurrentPolicyNumber,
                        // while the other prior-policy answers come from prepared class fields.
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, ho.CurrentPolicyNumber, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    fieldId = browser.LabelByTextGetFor("Prior Expiration Date");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Expiration Date", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, priorExpirationDate, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // For DP3 the occupancyType value goes into the "Occupancy" question here. For
                // every other form the same value goes into "Occupancy Type" further down, so it
                // is written to only one of the two labels.
                if (DP3)
                {
                    fieldId = browser.LabelByTextGetFor("Occupancy");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, occupancyType, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Structure Usage");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Structure Usage", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, structureUsage, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // HO6 quotes answer the unit and floor questions. Every other form answers the
                // pool and screened enclosure questions in the else branch instead.
                if (HO6)
                {
                    fieldId = browser.LabelByTextGetFor("Units Above Or Below");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Units Above Or Below", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, unitsAboveOrBelow, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("What floor is the Unit on?");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting floor Unit is on", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, unitFloor, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    // The floors-above question is filled only when unitsAboveOrBelow is exactly
                    // "Yes". The comparison is case-sensitive, so "yes" or "Y" skips it.
                    if(unitsAboveOrBelow == "Yes")
                    {
                        fieldId = browser.LabelByTextGetFor("Number Of Floors Above Unit");
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Number Of Floors Above Unit", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, numFloorsAboveUnit, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            WaitForPageLoadingMask();
                        }
                    }
                }
                else
                {
                    fieldId = browser.LabelByTextGetFor("Pool on Premises");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Pool on Premises", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, poolOnPremises, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    // The pool size is set by SetPoolSizeSelectList. Only its "Closed
                    // Unexpectedly" result aborts this page; any other result lets filling
                    // continue.
                    if(poolOnPremises == "Yes")
                    {
                        if(SetPoolSizeSelectList() == "Closed Unexpectedly") return "Closed Unexpectedly";
                    }

                    // The screened enclosure size, height and over-pool answers are written only
                    // when screenedEnclosure is true. Each of the three is still skipped on its
                    // own if its label is missing.
                    if (screenedEnclosure)
                    {
                        fieldId = browser.LabelByTextGetFor("Attached Size (SqFt)");
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Attached Size (SqFt)", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, screenedEnclosureSqFt, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            WaitForPageLoadingMask();
                        }

                        fieldId = browser.LabelByTextGetFor("Attached Height");
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Attached Height", LogFileName);
                            if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, screenedEnclosureHeight, "Highlight") == "NoPage") return "Closed Unexpectedly";
                            WaitForPageLoadingMask();
                        }

                        fieldId = browser.LabelByTextGetFor("Built Over Pool?");
                        if (!string.IsNullOrWhiteSpace(fieldId))
                        {
                            // Radio buttons are addressed as fieldId + "_" + value +
                            // fieldIdSuffix. With a value of "1", for example, the element clicked
                            // is fieldId_1 followed by the suffix. The click is made with the
                            // wrapper's JavaScript option.
                            radioButtonValue = screenOverPool;
                            infoBox.Update(browser.SafehWnd(), "Setting  Built Over Pool", LogFileName);
                            if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                            WaitForPageLoadingMask();

                            // When there is a pool, the pool size list is set again after the
                            // Built Over Pool answer is clicked. With both a pool and a screened
                            // enclosure, SetPoolSizeSelectList therefore runs twice on this page.
                            if (poolOnPremises == "Yes")
                            {
                                if (SetPoolSizeSelectList() == "Closed Unexpectedly") return "Closed Unexpectedly";
                            }
                        }
                    }
                }

                // Plumbing Type is answered for every form, after the form-specific questions
                // above.
                fieldId = browser.LabelByTextGetFor("Plumbing Type");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Type", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, plumbingType, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                if (HO6)
                {
                    fieldId = browser.LabelByTextGetFor("Is this a High Rise Construction? (7 stories or more)");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        // ho.Stories is converted to an integer and compared with 7 to choose the
                        // radio suffix. For example, "12" selects "_1" and "3" selects "_0".
                        radioButtonValue = CF.ConvertStringToInteger(ho.Stories) >= 7 ? "1" : "0";
                        infoBox.Update(browser.SafehWnd(), "Setting  Built Over Pool", LogFileName);
                        if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Forms other than DP3 get the single Occupancy Type question. DP3 gets months
                // occupied and secured community instead.
                if (!DP3)
                {
                    fieldId = browser.LabelByTextGetFor("Occupancy Type");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, occupancyType, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }
                else
                {
                    fieldId = browser.LabelByTextGetFor("Number of Months Occupied");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Months Occupied", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, monthOccupied, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Secured Community");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secured Community", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, securedCommunity, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // The fire alarm, sprinkler and burglar alarm questions are asked for all forms,
                // each filled only if its label appears.
                fieldId = browser.LabelByTextGetFor("Fire Alarm Type");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm Type", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, fireAlarm, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Sprinkler System Type");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinkler System Type", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, sprinkler, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Burglar Alarm Type");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm Type", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, burglarAlarm, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // The "UseRegEx" option matches this label as a pattern, so a fragment of the
                // longer question text is enough to find it.
                fieldId = browser.LabelByTextGetFor("coverage ever been rejected, canceled, non-renewed, or had a lapse in coverage or force-placed insurance", "UseRegEx");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Rejected, Canceled, or Non-Renewed", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, policyEverRejected, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // Whenever a "Reason" label is matched, it is answered with the fixed value
                // "Other", whatever policyEverRejected holds.
                fieldId = browser.LabelByTextGetFor("Reason", "UseRegEx");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Reason", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, "Other", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // When the follow-up "If Other" label is present, a fixed explanation text is
                // written. The status message reuses the "Setting Reason" wording.
                fieldId = browser.LabelByTextGetFor("If Other, please specify:", "UseRegEx");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Reason", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, "QuoteRUSH reason other", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // The RCE lookup runs only when the quote asks for RCE and the form is not HO6. It
                // ends by settling coverageA and calling UpdateCoverages.
                if (ho.RCE && !HO6) 
                {
                    #region RCE
                    // Connect to 360Value to get the Cost to Rebuild.
                    string GreatAmericanRCEAmount = QRGlobals.GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);
                    // A non-blank amount from GetRCEAmountAll is used directly in the else branch
                    // below. A blank one sends control through the site's own connect-and-estimate
                    // flow.
                    if (string.IsNullOrWhiteSpace(GreatAmericanRCEAmount))
                    {
                        // RCEValue is reset so that, after the estimator runs, an empty value
                        // reliably means no estimate was produced during this attempt.
                        QRGlobals.RCEValue = ""; // Initialize it so that it will be empty if we cannot get an estimate.
                        infoBox.Update(browser.SafehWnd(), "Clicked Connect to 360Value", LogFileName);
                        // Clicking this span starts the site's estimator connection. The RCE site
                        // object created next then drives that estimator in the same browser and
                        // carrier context.
                        if (browser.SpanByTextClick("Connect to 360Value", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Getting RCE", LogFileName);
                        // The using block disposes the estimator helper when it finishes,
                        // including when StartRCE throws.
                        using (var Site_360Value_RCE = new Site_360Value_RCE(quoteRush, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false))
                        {
                            // Exceptions from StartRCE are written to the general log and to the
                            // helper's own log file and are not rethrown. The page continues with
                            // whatever RCEValue holds at that point.
                            try
                            {
                                Site_360Value_RCE.StartRCE();
                            }
                            catch (Exception ex)
                            {
                                Logging.writeLog("Error occurred in " + Site_360Value_RCE.CarrierName + " and recorded to the " + Site_360Value_RCE.LogFileName + " Log File", "QuoteRush");
                                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, Site_360Value_RCE.LogFileName);
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Clicked Update Replacement Cost", LogFileName);
                        // Update Replacement Cost is clicked whether or not the estimator produced
                        // a value.
                        if (browser.SpanByTextClick("Update Replacement Cost", "Highlight") == "NoPage") return "Closed Unexpectedly";

                        // When no estimate came back, a note naming the coverageA value that stays
                        // in use is added to pqMessages. Otherwise coverageA is taken from
                        // RCEValue through CF.RoundUp with a step of 1000.
                        if(string.IsNullOrEmpty(QRGlobals.RCEValue)) pqMessages += "RCE skipped due to unresolved errors on the site. Coverage A value of: " + coverageA + " was used. " + Environment.NewLine;
                        else coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);

                        WaitForPageLoadingMask();
                    }
                    else
                    {
                        // A pre-fetched amount goes through the same CF.RoundUp step of 1000, so
                        // both routes produce coverageA the same way.
                        coverageA = CF.RoundUp(GreatAmericanRCEAmount, 1000);
                    }

                    // If coverageA is still blank after either route, it falls back to the numbers
                    // extracted from ho.CoverageA. UpdateCoverages runs only after this, so it
                    // always sees the final coverageA.
                    if (string.IsNullOrWhiteSpace(coverageA)) coverageA = CF.GetNumbersOnly(ho.CoverageA);
                    UpdateCoverages();

                    WaitForPageLoadingMask();
                    #endregion
                }

                // From here on, most text questions also require TextBoxByIdExists. A label whose
                // target text box is not on the page is skipped instead of attempting a write.
                fieldId = browser.LabelByTextGetFor("Protection Class");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, protectionClass, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }
    
                fieldId = browser.LabelByTextGetFor("Building Code Effectiveness Grade");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Code Effectiveness Grade", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, bceg, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Distance To Coast");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance To Coast", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, distanceToCoast, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Year Built");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, ho.YearBuilt, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // The historical register question is always answered with the fixed value "No"
                // when present.
                fieldId = browser.LabelByTextGetFor("Is the dwelling on any historical register?");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Historical Register", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, "No", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Construction Type");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, construction, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Is the Dwelling Under Construction?");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // ho.UnderConstruction selects the radio suffix: true gives "_1" and false
                    // gives "_0".
                    radioButtonValue = ho.UnderConstruction ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Under Construction", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Dwelling Type");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dwelling Type", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, dwellingType, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Rowhouse or Townhouse?");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    // String.Contains is case-sensitive here. "Townhouse" or "Rowhouse" selects
                    // "_1", while "House", a blank value or null selects "_0".
                    radioButtonValue = !string.IsNullOrWhiteSpace(ho.StructureType) && ho.StructureType.Contains("house") ? "1" : "0";
                    infoBox.Update(browser.SafehWnd(), "Setting Rowhouse or Townhouse?l", LogFileName);
                    if (browser.RadioButtonByIdClick(fieldId + "_" + radioButtonValue + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // The label text includes a trailing space, and it is matched exactly as written.
                fieldId = browser.LabelByTextGetFor("Number of Units ");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Units ", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, numberOfUnits, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Exterior Wall Finish");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Exterior Wall Finish", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, wallFinish, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Living Square Feet");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Living Square Feet", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, ho.SquareFeet, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Number Of Stories");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number Of Stories", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, stories, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Roof Shape");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, roofShape, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Roof Material");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, roofMaterial, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // The roof year already on the page is kept unless it converts to a smaller
                // integer than roofYear. For example, a page value of "2005" with roofYear "2018"
                // is overwritten, while a page value of "2019" is left as it is.
                fieldId = browser.LabelByTextGetFor("Roof Year");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    string RoofYear = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);
                    if (CF.ConvertStringToInteger(RoofYear) < CF.ConvertStringToInteger(roofYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, roofYear, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                fieldId = browser.LabelByTextGetFor("Foundation Type");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, foundationType, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }
                
                fieldId = browser.LabelByTextGetFor("Does the dwelling have an open foundation?");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Does the dwelling have an open foundation?", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, openFoundation, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }
                
                // The same keep-the-newer-year rule applies here. The cooling and heating
                // renovation questions are both compared against, and written with,
                // coolingHeatingYear.
                fieldId = browser.LabelByTextGetFor("Cooling Renovation Year");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    string currentCoolingYear = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);
                    if (CF.ConvertStringToInteger(currentCoolingYear) < CF.ConvertStringToInteger(coolingHeatingYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Cooling Renovation Year", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coolingHeatingYear, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // Plumbing renovation compares the page value with plumbingYear and writes it only
                // when the page holds an older year.
                fieldId = browser.LabelByTextGetFor("Plumbing Renovation Year");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    string currentPlumbingYear = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);
                    if (CF.ConvertStringToInteger(currentPlumbingYear) < CF.ConvertStringToInteger(plumbingYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Plumbing Renovation Year", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, plumbingYear, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }
                
                // Electrical renovation follows the same rule using electricalYear.
                fieldId = browser.LabelByTextGetFor("Electrical Renovation Year");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    string currentElectricalYear = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);
                    if (CF.ConvertStringToInteger(currentElectricalYear) < CF.ConvertStringToInteger(electricalYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Electrical Renovation Year", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, electricalYear, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                fieldId = browser.LabelByTextGetFor("Heating Renovation Year");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    string currentHeatingYear = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);
                    if (CF.ConvertStringToInteger(currentHeatingYear) < CF.ConvertStringToInteger(coolingHeatingYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Heating Renovation Year", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, coolingHeatingYear, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // The water heater year follows the same rule using waterHeaterYear.
                fieldId = browser.LabelByTextGetFor("Year Hot Water Heater Replaced");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    string currentWaterHeaterYear = browser.TextBoxByIdGetValue(fieldId + fieldIdSuffix);
                    if (CF.ConvertStringToInteger(currentWaterHeaterYear) < CF.ConvertStringToInteger(waterHeaterYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Year Hot Water Heater Replaced", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, waterHeaterYear, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // The Located in Garage checkbox is ticked only when waterHeaterInGarage is true.
                // Nothing here unticks it otherwise.
                if (waterHeaterInGarage)
                {
                    fieldId = browser.LabelByTextGetFor("Located in Garage");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Water Heater Located in Garage", LogFileName);
                        if (browser.CheckBoxByIdCheck(fieldId + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // DP3 and the other forms label this question differently, but both are filled
                // with the same distanceToFireHydrant value.
                if (!DP3) fieldId = browser.LabelByTextGetFor("Distance to Fire Hydrant");
                else fieldId = browser.LabelByTextGetFor("Distance To Hydrant");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, distanceToFireHydrant, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                fieldId = browser.LabelByTextGetFor("Distance to Fire Station");
                if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Station", LogFileName);
                    if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, distanceToFireStation, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }

                // The wind mitigation answers are written only when ho.HaveWindMitForm is true.
                // The discount checkbox is ticked first, and then each wind mitigation field is
                // filled if its label and text box are present.
                if (ho.HaveWindMitForm)
                {
                    fieldId = browser.LabelByTextGetFor("Wind Mitigation Discount");
                    if (!string.IsNullOrWhiteSpace(fieldId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking Wind Mitigation Discount", LogFileName);
                        if (browser.CheckBoxByIdCheck(fieldId + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Roof Cover");
                    if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, roofCover, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Opening Protection");
                    if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, openingProtection, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Secondary Water Resistance");
                    if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, secondaryWaterResistance, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Roof Deck Attachment");
                    if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, roofDeckAttachment, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Roof to Wall Connection");
                    if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof to Wall Connection", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, roofWallConnection, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    fieldId = browser.LabelByTextGetFor("Wind Mit Inspection Date");
                    if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Mit Inspection Date", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, windMitInspectionDate, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }

                    // Inside the wind mitigation block, roofMaterial is written to the Roof
                    // Material question again, after the wind mitigation answers.
                    fieldId = browser.LabelByTextGetFor("Roof Material");
                    if (!string.IsNullOrWhiteSpace(fieldId) && browser.TextBoxByIdExists(fieldId + fieldIdSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                        if (browser.TextBoxByIdSetValue(fieldId + fieldIdSuffix, roofMaterial, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        WaitForPageLoadingMask();
                    }
                }

                // The acknowledgement checkbox is ticked after every other answer on the page has
                // been written.
                fieldId = browser.LabelByTextGetFor("I acknowledge that I have reviewed and/or accurately answered all information on this screen.");
                if (!string.IsNullOrWhiteSpace(fieldId))
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Acknowledgement", LogFileName);
                    if (browser.CheckBoxByIdCheck(fieldId + fieldIdSuffix, "Highlight", "UseJavaScript") == "NoPage") return "Closed Unexpectedly";
                    WaitForPageLoadingMask();
                }
            }
            // In hands-free mode Next is clicked automatically. Otherwise the status message is
            // posted with the extra true argument and the user is left to click Next.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                browser.SpanByTextClick("Next", "Highlight");
                WaitForPageLoadingMask();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Click Next Button", LogFileName, true);
            }

            // errorFound is cleared before the wait loop so errors from an earlier page do not
            // carry over.
            errorFound = false;
            // The loop polls while the pageTitle div still reads "Dwelling Information" and
            // neither NextSite nor CancelQuoting is set. On each pass it waits with
            // CF.WaitUsingTicks(1) and calls CheckForErrors until that first returns true; after
            // that it only keeps waiting.
            while (browser.DivByIdGetText("pageTitle") == "Dwelling Information" && !NextSite && !CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (!errorFound) errorFound = CheckForErrors("Dwelling Information");
            }
            // After the title changes or a flag stops the loop, the method waits for the loading
            // mask once more before reporting that the next page is loading.
            WaitForPageLoadingMask();
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            #endregion


            // An empty string tells the caller the page was handled. It is returned both when the
            // site moved on and when NextSite or CancelQuoting ended the wait, since this method
            // does not tell those cases apart.
            return "";
        }

    }
}
