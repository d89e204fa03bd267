/*
 * Automates three pages of the legacy carrier quoting site: location, dwelling and coverages. Each
 * page method fills its fields from client, ho and the page-level option fields only once, guarded
 * by its Visited flag. It then clicks Continue itself in handsFree mode or asks the user through
 * infoBox to verify and continue. Finally it polls until a field that marks the page disappears,
 * or until QRGlobals.NextSite or CancelQuoting is set. Any setter that returns "NoPage" makes the
 * method return "NoPage" at once, and "" otherwise. Coverages reads the premium into wo, saves the
 * quote and fills PQ.
 */
using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Only the first call fills the page. Every later call skips to the timed polling loop, so
        /// re-entering the page after an error only resubmits it.
        /// </summary>
        private string LocationInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Location Information", LogFileName, false);
            CheckForError();
            if (LocationInformationVisited == false)
            {
                LocationInformationVisited = true;
                infoBox.Update(browser.SafehWnd(), "Selecting Fire Hydrant", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("uwqa0", fireHydrant, LogFileName , "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Selecting Fire Station", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("uwqa1", fireStation, LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                // uwqa2 does not appear on every version of this page, so it is answered only when
                // it is present.
                if (browser.SelectListByNameExists("uwqa2", LogFileName, "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Within City limits", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("uwqa2", SetTrueFalseToYesNo(ho.WithinCityLimits), LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                // Address and Address2 are joined with a space and trimmed, so an empty Address2
                // leaves no trailing space: "12 Main St" + " " + "" becomes "12 Main St".
                if (browser.TextBoxByNameSetValue("street", (client.Address + " " + client.Address2).Trim(), LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByNameSetValue("cityTown", client.City, LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByNameSetValue("zipCode", client.Zip, LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Selecting County", LogFileName, false);
                // ho.County is upper-cased before selection, so ho.County must not be null here.
                if (browser.SelectListByNameSetBySelection("county", ho.County.ToUpper(), LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Selecting In City", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("inCity", "Yes", LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Primary Fire District", LogFileName, false);
                // The responding fire department is filled with the upper-cased city. The
                // respFireDept box is also the marker that the later wait loops watch to tell
                // whether this page is still shown.
                if (browser.TextBoxByNameSetValue("respFireDept", client.City.ToUpper(), LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";


                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue...", LogFileName, false);
                    ClickContinue();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Location Information Page Completed. Verify Entries And Click Continue", LogFileName);
                }
                while (browser.TextBoxByNameExists("respFireDept") && !browser.SelectListByNameExists("uwqa2", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1); // Do Not Permit Carier Site to display
                // The page may have reloaded after Continue. A short pause and a re-attach to the
                // top frame are needed before uwqa2 can be looked up again.
                CF.WaitUsingTicks(3);
                browser.AttachToPageByURL("legacy.foremoststar.com", AttachToPageTimeoutLength);
                browser.FrameAttachByName("top");
                if (browser.SelectListByNameExists("uwqa2", LogFileName))
                {
                    if (handsFree)
                    {
                        // In handsFree mode the question that appeared late is always answered
                        // "Yes", not from ho.WithinCityLimits. Continue is then clicked again, and
                        // a "Message from webpage" dialog that follows is closed.
                        if (browser.SelectListByNameSetBySelection("uwqa2", "Yes", LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                        ClickContinue();
                        CF.WaitUsingTicks(2);
                        if (browser.DialogBoxExist("Message from webpage"))
                        {
                            browser.CloseDialogNoTitle();
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Answer City question, Verify Entries And Click Continue", LogFileName);
                    }
                }
            }
            // dStart is set once per call and never reset. Once CF.ElapsedTime reports more than
            // 10, every later one-tick pass fills an empty uwqa2 and clicks Continue again until
            // respFireDept is gone.
            var dStart = DateTime.Now;
            while (browser.TextBoxByNameExists("respFireDept", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (CF.ElapsedTime(dStart) > 10)
                {
                    // uwqa2 is set only when it exists and its current selection is blank, so an
                    // answer the user already chose is kept.
                    if (browser.SelectListByNameExists("uwqa2", "NoRegEx") && String.IsNullOrWhiteSpace(browser.SelectListByNameGetSelection("uwqa2", "NoRegEx")))
                        {
                        infoBox.Update(browser.SafehWnd(), "Selecting Within City limits", LogFileName, false);
                        if (browser.SelectListByNameSetBySelection("uwqa2", SetTrueFalseToYesNo(ho.WithinCityLimits), LogFileName, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue...", LogFileName, false);
                    ClickContinue();
                }
                CF.WaitUsingTicks(1);
            }
            return "";
        }
        /// <summary>
        /// Attaches to the legacy page and its bottom frame, found by src, where the CONTINUE span
        /// lives. NoWait makes the click return without waiting for navigation, and the page-level
        /// re-attach runs only when the click did not report "NoPage". Callers attach the top frame
        /// themselves before they read fields again.
        /// </summary>
        private void ClickContinue()
        {
            browser.AttachToPageByURL("legacy.foremoststar.com", AttachToPageTimeoutLength);
            browser.FrameAttachBySrc("bottom");
            infoBox.Update(browser.SafehWnd(), "Clicked Continue...", LogFileName, false);
            if (browser.SpanByTextClick("CONTINUE", "Highlight", "NoWait") == "NoPage") return;
            browser.AttachToPageByURL("legacy.foremoststar.com", AttachToPageTimeoutLength);
        }
        /// <summary>
        /// Works like ClickContinue but clicks the "save" span. Coverages calls it once per new
        /// premium, before it reads the reference number.
        /// </summary>
        private void ClickSave()
        {
            browser.AttachToPageByURL("legacy.foremoststar.com", AttachToPageTimeoutLength);
            browser.FrameAttachBySrc("bottom");
            infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName, false);
            if (browser.SpanByTextClick("save", "Highlight", "NoWait") == "NoPage") return;
            browser.AttachToPageByURL("legacy.foremoststar.com", AttachToPageTimeoutLength);
        }
        /// <summary>
        /// Fills the dwelling page once, then either continues or prompts on every call, and waits
        /// until the yearBuilt box is gone.
        /// </summary>
        private string DwellingInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Dwelling Information", LogFileName, false);
            CheckForError();
            if (DwellingInformationVisited == false)
            {
                // setVIU counts the security checkboxes ticked below. For example, a burglar alarm
                // plus deadbolts gives 2. It feeds only the local-alarm condition.
                int setVIU = 0;
                DwellingInformationVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                if (browser.TextBoxByNameSetValue("yearBuilt", ho.YearBuilt, LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Answering RowHouse or Townhouse", LogFileName, false);
                // The row-house or town-house answer goes into uwqa0 when that list exists and
                // into uwqa1 otherwise.
                if (browser.SelectListByNameExists("uwqa0", LogFileName))
                {
                    if (browser.SelectListByNameSetBySelection("uwqa0", rowOrTown, LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                }
                else // Kansas has no UWQA0 and only UWQA1
                {
                    if (browser.SelectListByNameSetBySelection("uwqa1", rowOrTown, LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                }
                // uwqa1 is set to "No" whenever it exists. On a page without uwqa0 this runs after
                // uwqa1 has received rowOrTown.
                if (browser.SelectListByNameExists("uwqa1", LogFileName))
                {
                    if (browser.SelectListByNameSetBySelection("uwqa1", "No", LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Selecting Roof Type", LogFileName, false);
                if (browser.SelectListByNameSetBySelection("roofType", roofType, LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                if (browser.TextBoxByNameSetValue("yearBuilt", ho.YearBuilt, LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                // The hail-resistive roof list appears only on some pages, so it is filled only
                // when it is present.
                if (browser.SelectListByNameExists("hailResistiveRoofClass", LogFileName, "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Hail Resistive Rood Classification", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("hailResistiveRoofClass", hailClass, LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Total Chargeable Losses", LogFileName, false);
                if (browser.TextBoxByNameSetValue("totalChargeableLosses", totalLosses, LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                // The claims-free discount list is optional in the same way and takes
                // claimsDiscount only when it is present.
                if (browser.SelectListByNameExists("qualifiesForClaimsFree", LogFileName))
                {
                    infoBox.Update(browser.SafehWnd(), "Selecting Claims Free Discount", LogFileName, false);
                    if (browser.SelectListByNameSetBySelection("qualifiesForClaimsFree", claimsDiscount, LogFileName, "Highlight", "NoRegEx" ) == "NoPage") return "NoPage";
                }
                if (burglarAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm ", LogFileName, false);
                    browser.CheckBoxByNameCheck("securityType3", "Highlight", "NoRegEx");
                    setVIU += 1;
                }
                // The central fire alarm box is ticked only when no burglar alarm was ticked, so
                // at most one of securityType3 and securityType5 is checked.
                if (centralFireAlarm && !burglarAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Fire Alarm ", LogFileName, false);
                    browser.CheckBoxByNameCheck("securityType5", "Highlight", "NoRegEx");
                    setVIU += 1;
                }
                if (ho.underwriting.Deadbolts)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dead Bolt", LogFileName, false);
                    browser.CheckBoxByNameCheck("securityType7", "Highlight", "NoRegEx");
                    setVIU += 1;
                }
                if (hasSprinklers)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinkler System", LogFileName, false);
                    browser.CheckBoxByNameCheck("securityType8", "Highlight", "NoRegEx");
                    setVIU += 1;
                }
                // Only an exact match on "Smoke Alarm" ticks the smoke detector box.
                if (ho.FireAlarm == "Smoke Alarm")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Detector ", LogFileName, false);
                    browser.CheckBoxByNameCheck("securityType6", "Highlight", "NoRegEx");
                    setVIU += 1;
                }
                if (ho.underwriting.FireExtinguisher)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher ", LogFileName, false);
                    browser.CheckBoxByNameCheck("securityType9", "Highlight", "NoRegEx");
                    setVIU += 1;
                }
                // The local alarm box is ticked when either alarm description contains "Local" and
                // no burglar alarm was ticked. ho.BurglarAlarm and ho.FireAlarm must be non-null
                // for Contains.
                if ((ho.BurglarAlarm.Contains("Local") || ho.FireAlarm.Contains("Local")) && setVIU < 6 && !burglarAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Local Alarm", LogFileName, false);
                    browser.CheckBoxByNameCheck("securityType2", "Highlight", "NoRegEx");
                }
            }


            // Unlike the location page, the Continue click or the prompt happens on every call.
            // The click here goes through SpanByTextClick directly, without ClickContinue's frame
            // attach or NoWait.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue...", LogFileName, false);
                if (browser.SpanByTextClick("CONTINUE", "Highlight") == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Location Information Page Completed. Verify Entries And Click Continue", LogFileName);
            }

            while (browser.TextBoxByNameExists("yearBuilt", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1); // Do Not Permit Carier Site to display
            return "";
        }

        /// <summary>
        /// Fills the coverages once, then on every call reads the premium, saves it when it is new,
        /// and waits while the billing section is shown.
        /// </summary>
        private string Coverages()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName, false);
            CheckForError();
            if (CoveragesVisited == false)
            {
                CoveragesVisited = true;
                // CoveragesEndorsements always runs, and MACoverages runs for every state except
                // TX.
                CoveragesEndorsements();
                if (ho.State != "TX") MACoverages();
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Update Premium", LogFileName, false);
                    browser.SpanByTextClick("Update Premium", LogFileName);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Click Update Premium to get Quote", LogFileName);
                }
                while (browser.SpanByTextExists("Update Premium", LogFileName)) CF.WaitUsingTicks(1);
            }
            // After Update Premium the frames may have reloaded, so the method re-attaches to the
            // top frame and checks for an error before reading the premium.
            browser.AttachToPageByURL("legacy.foremoststar.com", AttachToPageTimeoutLength);
            browser.FrameAttachByName("top");
            CheckForError();
            infoBox.Update(browser.SafehWnd(), "Getting Premium", LogFileName, false);
            // The cell next to "Total Premium:" is reduced by CF.GetNumbersAndDecimalOnly and
            // compared as a string.
            string calcPremium = browser.TableCellByTextGetNextSiblingText("Total Premium:", LogFileName);
            calcPremium = CF.GetNumbersAndDecimalOnly(calcPremium);
            // The quote is saved only for a nonzero premium that differs from wo, the last premium
            // saved. A second call that sees the same premium does not save again.
            if (calcPremium != "0" && calcPremium != wo)
            {
                wo = calcPremium;
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName, false);
                // Current coverages are captured before ClickSave. After the save the top frame is
                // re-attached to read the "Reference Number:" cell into PQ.PolicyId.
                GetCurrentCoverages();
                ClickSave();
                browser.FrameAttachByName("top");
                PQ.PolicyId = browser.TableCellByTextGetNextSiblingText("Reference Number:", LogFileName).Trim();
                PQ.PremiumText = wo;
                if (handsFree)
                {
                    // In handsFree mode the quote is created and then every page matching
                    // "foremost" is closed until browser.Exists is false. Exceptions from
                    // attaching or closing are swallowed, so the loop keeps retrying each tick.
                    CreateQuote();
                    browser.Close();
                    browser.AttachToPageByURL("foremost", AttachToPageTimeoutLength);
                    browser.Close();
                    while (browser.Exists)
                    {
                        try
                        {
                            browser.AttachToPageByURL("foremost", AttachToPageTimeoutLength);
                            browser.Close();
                        }
                        catch
                        {
                        }
                        CF.WaitUsingTicks(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                }
                else
                {
                    // In manual mode CreateQuote runs between two prompts, and the carrier site
                    // stays open for the user to close.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Close carrier site to continue with next quote", LogFileName);
                }
            }
            // The loop polls while DivBillInfo is shown. If the user changes coverages and the
            // premium recalculates to a new nonzero value, the loop breaks and the method returns
            // without saving that premium.
            while (browser.DivByIdExists("DivBillInfo", LogFileName) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string recalcPremium = browser.TableCellByTextGetNextSiblingText("Total Premium:", LogFileName);
                recalcPremium = CF.GetNumbersAndDecimalOnly(recalcPremium);
                if (recalcPremium != wo && recalcPremium != "0")
                {
                    break;  // do not post
                }
            }
            return "";
        }
    }
}
