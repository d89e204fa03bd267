/*
 * Automates two consecutive pages of the Premier flow for Southern Oak: the WLM page and the
 * Application page, each driven by one method that returns "" when it finishes or "Closed
 * Unexpectedly" when a field setter reports "NoPage". Each method logs progress to infoBox. Only
 * on its first call, guarded by a visited flag, it fills the page's fields in a fixed order from
 * the shared ho record and from class fields such as roofShape or heatSource, calling
 * WaitForPremierSpinner after most steps. It then either clicks onward itself (handsFree) or tells
 * the user to continue. Finally it loops until the page's div disappears or
 * QRGlobals.CancelQuoting or QRGlobals.NextSite is set, using the shared dtNow field as a timer to
 * re-click in hands-free mode.
 */
using System;
using System.Windows.Forms;
using CyviRix.Automation;
using static CyviRix.CommonFunctions;


namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : WebSitePropertyCarrier, IDisposable
    {
        #region WLM Page

        /// <summary>
        /// Fills the WLM page. The wind-mitigation fields are entered only when a wind mit form
        /// exists and the hurricane deductible is not excluded. The page then advances either to
        /// the eligibility tab (fillApplication) or by Save followed by repeated PremierGetQuote
        /// calls. Every early return is the string "Closed Unexpectedly", raised the moment any
        /// setter answers "NoPage". The remaining fields may then be left half-filled.
        /// </summary>
        private string PremierWLMPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premier WLM Page", LogFileName, false);

            // The flag is set before any field is written, so a later call skips all filling and
            // goes straight to the advance-and-wait logic. This holds even if this pass returned
            // early with "Closed Unexpectedly".
            if (!PremierWLMPageVisited)
            {
                PremierWLMPageVisited = true;

                // set roof shape
                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName, false);

                // Roof shape is always entered, whether or not the wind-mitigation block below
                // runs. "NoRegEx", "Highlight" and "DispatchChange" are mode strings passed
                // through to the browser helper unchanged.
                if (browser.SelectListByIdSetBySelection("Rating.WLM.roofShape", roofShape,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                WaitForPremierSpinner(1);

                // Both conditions must hold, and the deductible is compared to "Excluded" exactly
                // and case-sensitively. For example, HaveWindMitForm true with HurricaneDeductible
                // "Excluded" skips all six roof and opening selections and the inspection date,
                // but roof shape above was still set.
                if (ho.HaveWindMitForm && ho.HurricaneDeductible != "Excluded")
                {
                    // set roof cover
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName, false);

                    // Roof cover, deck attachment, roof-to-wall, secondary water resistance and
                    // opening protection follow in this order. Each is followed by
                    // WaitForPremierSpinner(1) before the next selection is made.
                    if (browser.SelectListByIdSetBySelection("Rating.WLM.roofCover", roofCovering,
                        "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForPremierSpinner(1);

                    // set roof deck attachment
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);

                    if (browser.SelectListByIdSetBySelection("Rating.WLM.roofDeckAttachment", roofDeckAttachment,
                        "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForPremierSpinner(1);

                    // set roof to wall attachment
                    infoBox.Update(browser.SafehWnd(), "Setting Roof to Wall Attachment", LogFileName, false);

                    if (browser.SelectListByIdSetBySelection("Rating.WLM.roofToWallAttachment", roofWallConnection,
                        "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForPremierSpinner(1);

                    // set sec water resistance
                    infoBox.Update(browser.SafehWnd(), "Setting SWR", LogFileName, false);

                    if (browser.SelectListByIdSetBySelection("Rating.WLM.secWaterResistance", secondaryWaterResistance,
                        "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForPremierSpinner(1);

                    // set opening protection
                    infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);

                    if (browser.SelectListByIdSetBySelection("Rating.WLM.openingProtection", openingProtection,
                        "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    WaitForPremierSpinner(1);

                    // set inspection date
                    if (!String.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate))
                    {
                        // The inspection date is entered only when it has non-whitespace text. A
                        // blank or null date leaves the page's field as it was, and no spinner
                        // wait is done for it.
                        infoBox.Update(browser.SafehWnd(), "Setting Wind Mit Inspection Date", LogFileName, false);

                        // For text boxes the setter is asked to dispatch a change event. The two
                        // calls below then also fire input and blur on the same element, and this
                        // triple is used for every text field in this file.
                        if (browser.TextBoxByIdSetValue("Rating.WLM.wlmInspectionCompletedDate", ho.WindMitigationInspectionDate,
                            "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";

                        browser.ElementByIdDispatchInput("Rating.WLM.wlmInspectionCompletedDate");
                        browser.ElementByIdDispatchBlur("Rating.WLM.wlmInspectionCompletedDate");

                        WaitForPremierSpinner(1);
                    }
                }

                // set number of stories
                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName, false);

                // Stories and units are outside the wind-mitigation block, so they are written for
                // every first visit, from the stories and unitsInBuilding fields as they stand.
                if (browser.TextBoxByIdSetValue("Rating.WLM.numberOfStories", stories,
                    "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                browser.ElementByIdDispatchInput("Rating.WLM.numberOfStories");
                browser.ElementByIdDispatchBlur("Rating.WLM.numberOfStories");

                WaitForPremierSpinner(1);

                // Units go into the element with id numberOfApartments. The value comes from
                // unitsInBuilding unchanged.
                infoBox.Update(browser.SafehWnd(), "Setting Number of Units", LogFileName, false);

                if (browser.TextBoxByIdSetValue("Rating.WLM.numberOfApartments", unitsInBuilding,
                    "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                browser.ElementByIdDispatchInput("Rating.WLM.numberOfApartments");
                browser.ElementByIdDispatchBlur("Rating.WLM.numberOfApartments");

                WaitForPremierSpinner(1);

                // set fire
                fireAlarm = GetFireAlarm(ho.FireAlarm, true);

                // fireAlarm was overwritten just above from ho.FireAlarm through GetFireAlarm with
                // true. Whatever that field held before this call is replaced before the selection
                // is made.
                infoBox.Update(browser.SafehWnd(), "Setting Central Fire Alarm", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Rating.WLM.protectionDeviceFire", fireAlarm,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                WaitForPremierSpinner(1);

                // set burglar
                burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm, true);

                // Same pattern as the fire alarm: burglarAlarm is recomputed from ho.BurglarAlarm
                // via GetBurglarAlarm(…, true) immediately before being selected.
                infoBox.Update(browser.SafehWnd(), "Setting Central Burglar Alarm", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Rating.WLM.protectionDeviceBurglar", burglarAlarm,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                WaitForPremierSpinner(1);

                //set springuler
                sprinklers = GetSprinklers(ho.Sprinklers, true);

                // sprinklers is likewise rebuilt from ho.Sprinklers via GetSprinklers(…, true)
                // right before use, so the class field reflects this page's value afterwards.
                infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Rating.WLM.fireSprinkler", sprinklers,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                WaitForPremierSpinner(1);

                // set secured community
                infoBox.Update(browser.SafehWnd(), "Setting Secured Community Discount", LogFileName, false);

                // securedCommunity is used as already held in the field; unlike the alarm values
                // it is not recomputed here.
                if (browser.SelectListByIdSetBySelection("Rating.WLM.securedCommunityDiscount", securedCommunity,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                WaitForPremierSpinner(1);

                // set accredited builder
                if (browser.SelectListByIdExists("Rating.WLM.accreditedBuilder"))
                {
                    // This block runs only when the page shows an accreditedBuilder list, checked
                    // just above. When the list is absent, the builder name and subdivision are
                    // skipped as well.
                    infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder", LogFileName, false);

                    if (browser.SelectListByIdSetBySelection("Rating.WLM.accreditedBuilder", accreditedBuilder,
                        "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    // The name and community fields are filled only when accreditedBuilder is
                    // exactly "Yes". For any other value the spinner wait after the selection is
                    // also skipped.
                    if (accreditedBuilder == "Yes")
                    {
                        WaitForPremierSpinner(1);

                        // set accredited builder name
                        infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder Name", LogFileName, false);

                        // The builder name is written without a blank check, so an empty
                        // AccreditedBuilderName is sent as is. The subdivision below is only
                        // written when it has text.
                        if (browser.TextBoxByIdSetValue("Rating.WLM.accreditedBuilderName", ho.AccreditedBuilderName,
                            "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";

                        browser.ElementByIdDispatchInput("Rating.WLM.accreditedBuilderName");
                        browser.ElementByIdDispatchBlur("Rating.WLM.accreditedBuilderName");

                        WaitForPremierSpinner(1);

                        // set accredited builder community name
                        if (!String.IsNullOrWhiteSpace(ho.Subdivision))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Subdivision Name", LogFileName, false);

                            // The subdivision goes into the accreditedBuilderCommunity box. It is
                            // followed by the same input and blur dispatch as the other text
                            // fields.
                            if (browser.TextBoxByIdSetValue("Rating.WLM.accreditedBuilderCommunity", ho.Subdivision,
                            "Highlight", "DispatchChange") == "NoPage")
                                return "Closed Unexpectedly";

                            browser.ElementByIdDispatchInput("Rating.WLM.accreditedBuilderCommunity");
                            browser.ElementByIdDispatchBlur("Rating.WLM.accreditedBuilderCommunity");

                            WaitForPremierSpinner(1);
                        }
                    }
                }
            }

            // This runs on every call, including revisits that skipped the filling. In hands-free
            // mode fillApplication chooses between moving on to the eligibility tab and saving the
            // page for a quote.
            if (handsFree)
            {
                WaitForPremierSpinner(1);

                if (fillApplication)
                {
                    infoBox.Update(browser.SafehWnd(), "Premier WLM Page Complete - Clicked Eligibility", LogFileName, false);
                    browser.LinkByIdClick("tab_eligibility", "Highlight");
                }
                else
                {
                    // In quote-only mode the page is saved rather than advanced. The wait loop
                    // below then drives PremierGetQuote.
                    browser.ButtonByTextClick("Save");

                    WaitForPremierSpinner(1);
                }
            }
            else
            {
                // Without handsFree nothing is clicked; the user is only prompted. These prompts
                // are the only infoBox.Update calls in the method whose final argument is true.
                if (fillApplication)
                {
                    infoBox.Update(browser.SafehWnd(), "Premier WLM Page Complete. Verify Entries and Click Eligibility to continue", LogFileName, true);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Premier WLM Page Complete.", LogFileName, true);
                }
            }

            // dtNow marks the start of the wait. In hands-free application mode it is reset after
            // each retry click, so clicks repeat once ElapsedTime(dtNow) exceeds 10.
            dtNow = DateTime.Now;

            // The div id is matched with "UseRegEx" against "Wind Loss Mitigation_". The loop ends
            // when no such div remains or when the user cancels or skips to the next site. All
            // three exits fall through to the same "" return.
            while (browser.DivByIdExists("Wind Loss Mitigation_", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite )
            {
                WaitUsingTicks(1);

                if (fillApplication)
                {
                    // The retry click happens only in hands-free application mode. In manual
                    // application mode the loop just waits for the user to leave the page.
                    if (handsFree && ElapsedTime(dtNow) > 10)
                    {
                        browser.LinkByIdClick("tab_eligibility", "Highlight");

                        dtNow = DateTime.Now;
                    }
                }
                else
                {
                    // In quote-only mode PremierGetQuote is called once per loop pass, whether or
                    // not handsFree is set, until the WLM div is gone or a global stop flag is
                    // raised.
                    PremierGetQuote();
                }
            }

            // The loading message is shown only in application mode; the quote-only path skips it
            // but still waits on the spinner.
            if (fillApplication)
            {
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            }

            WaitForPremierSpinner(1);

            // An empty string signals the caller to continue. It is returned for a normal page
            // change and for cancel or next-site exits alike.
            return "";
        }

        #endregion

        #region Application Page

        /// <summary>
        /// Fills the Application page with property, renovation, prior-insurance and eligibility
        /// answers, then clicks Next or asks the user to. It shares the WLM method's contract:
        /// "Closed Unexpectedly" on any "NoPage", otherwise "". Filling happens only on the first
        /// call.
        /// </summary>
        private string PremierApplicationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premier Application Page", LogFileName, false);

            if (!PremierApplicationPageVisited)
            {
                // As on the WLM page, the flag is set before filling, so a failed or interrupted
                // pass is not repeated on the next call.
                PremierApplicationPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName, false);

                // The purchase date is always written from ho.PurchaseDate, with no blank check.
                if (browser.TextBoxByIdSetValue("Eligibility.Application.datePurchasedOrLeased", ho.PurchaseDate,
                    "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                browser.ElementByIdDispatchInput("Eligibility.Application.datePurchasedOrLeased");
                browser.ElementByIdDispatchBlur("Eligibility.Application.datePurchasedOrLeased");

                WaitForPremierSpinner(1);

                // set any updates
                infoBox.Update(browser.SafehWnd(), "Setting Any Updates", LogFileName, false);

                // No spinner wait follows this selection; the purchase price is typed immediately
                // after.
                if (browser.SelectListByIdSetBySelection("Eligibility.Application.anyUpdates", anyUpdates,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                // set purchase price

                infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName, false);

                if (browser.TextBoxByIdSetValue("Eligibility.Application.purchasePrice", ho.PurchasePrice,
                    "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                browser.ElementByIdDispatchInput("Eligibility.Application.purchasePrice");
                browser.ElementByIdDispatchBlur("Eligibility.Application.purchasePrice");

                WaitForPremierSpinner(1);

                // The renovation years for wiring, plumbing and heating are each written only when
                // their field has non-whitespace text. The roof year below is written
                // unconditionally.
                if (!String.IsNullOrWhiteSpace(electricalYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wiring Year", LogFileName, false);

                    if (browser.TextBoxByIdSetValue("Eligibility.Application.renovationWiringYears", electricalYear,
                        "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    browser.ElementByIdDispatchInput("Eligibility.Application.renovationWiringYears");
                    browser.ElementByIdDispatchBlur("Eligibility.Application.renovationWiringYears");

                    WaitForPremierSpinner(1);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Market Value", LogFileName, false);

                // The market value box is filled from ho.PurchasePrice, the same source used for
                // the purchase price above, so both fields receive identical text.
                if (browser.TextBoxByIdSetValue("Eligibility.Application.marketValue", ho.PurchasePrice,
                    "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                browser.ElementByIdDispatchInput("Eligibility.Application.marketValue");
                browser.ElementByIdDispatchBlur("Eligibility.Application.marketValue");

                WaitForPremierSpinner(1);

                if (!String.IsNullOrWhiteSpace(plumbingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Year", LogFileName, false);

                    if (browser.TextBoxByIdSetValue("Eligibility.Application.renovationPlumbingYears", plumbingYear,
                        "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    browser.ElementByIdDispatchInput("Eligibility.Application.renovationPlumbingYears");
                    browser.ElementByIdDispatchBlur("Eligibility.Application.renovationPlumbingYears");

                    WaitForPremierSpinner(1);
                }

                // set heat source
                infoBox.Update(browser.SafehWnd(), "Setting Primary Heat Source", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Eligibility.Application.primaryHeatSource", heatSource,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                // set roof year

                infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName, false);

                // roofYear is sent even if empty, unlike the other renovation years.
                if (browser.TextBoxByIdSetValue("Eligibility.Application.renovationRoofYears", roofYear,
                    "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                browser.ElementByIdDispatchInput("Eligibility.Application.renovationRoofYears");
                browser.ElementByIdDispatchBlur("Eligibility.Application.renovationRoofYears");

                WaitForPremierSpinner(1);

                if (!String.IsNullOrWhiteSpace(heatingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Heating Year", LogFileName, false);

                    if (browser.TextBoxByIdSetValue("Eligibility.Application.renovationHeatingYears", heatingYear,
                        "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    browser.ElementByIdDispatchInput("Eligibility.Application.renovationHeatingYears");
                    browser.ElementByIdDispatchBlur("Eligibility.Application.renovationHeatingYears");

                    WaitForPremierSpinner(1);
                }

                // ElectricAmps is reduced to digits by GetNumbersOnlyOrReturnEmpty. The
                // null-conditional passes null when underwriting is missing. The field is written
                // only if the result is non-blank, and the same call is repeated to produce the
                // value.
                if (!String.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(ho.underwriting?.ElectricAmps)))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Amps", LogFileName, false);

                    if (browser.TextBoxByIdSetValue("Eligibility.Application.numberOfAmps", CF.GetNumbersOnlyOrReturnEmpty(ho.underwriting?.ElectricAmps),
                        "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    browser.ElementByIdDispatchInput("Eligibility.Application.numberOfAmps");
                    browser.ElementByIdDispatchBlur("Eligibility.Application.numberOfAmps");

                    WaitForPremierSpinner(1);
                }

                // set plumbing material
                infoBox.Update(browser.SafehWnd(), "Setting Plumbing Material", LogFileName, false);

                // Plumbing material, circuit breakers and foundation are selected back to back
                // with no spinner waits between them.
                if (browser.SelectListByIdSetBySelection("Eligibility.Application.plumbingMaterial", plumbingMaterial,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";


                // set Circuit Breakers
                infoBox.Update(browser.SafehWnd(), "Setting Circuit Breakers", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Eligibility.Application.circuitBreakers", circuitBreaker,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                // set foundation
                infoBox.Update(browser.SafehWnd(), "Setting Foundation", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Eligibility.Application.foundation", foundation,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";


                // set current carrier 
                if (ho.NewPurchase != "Yes")
                {
                    // The prior-insurance fields run only when NewPurchase is anything other than
                    // exactly "Yes", including null. Inside, the carrier and policy number are
                    // skipped when blank.
                    if (!String.IsNullOrWhiteSpace(ho.CurrentCarrier))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName, false);

                        if (browser.TextBoxByIdSetValue("Eligibility.Application.priorCarrier", ho.CurrentCarrier,
                            "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";

                        browser.ElementByIdDispatchInput("Eligibility.Application.priorCarrier");
                        browser.ElementByIdDispatchBlur("Eligibility.Application.priorCarrier");

                        WaitForPremierSpinner(1);
                    }

                    // set current policy number
                    if (!String.IsNullOrWhiteSpace(ho.CurrentPolicyNumber))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Number", LogFileName, false);

                        if (browser.TextBoxByIdSetValue("Eligibility.Application.priorPolicyNumber", ho.CurrentPolicyNumber,
                            "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";

                        browser.ElementByIdDispatchInput("Eligibility.Application.priorPolicyNumber");
                        browser.ElementByIdDispatchBlur("Eligibility.Application.priorPolicyNumber");

                        WaitForPremierSpinner(1);
                    }

                    // set current policy exp date
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Expiration Date", LogFileName, false);

                    // Within the prior-insurance block the expiration date is always written, even
                    // when the carrier and policy number were skipped.
                    if (browser.TextBoxByIdSetValue("Eligibility.Application.priorPolicyExpDate", ho.PropertyCurrentPolicyExpDate,
                        "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    browser.ElementByIdDispatchInput("Eligibility.Application.priorPolicyExpDate");
                    browser.ElementByIdDispatchBlur("Eligibility.Application.priorPolicyExpDate");

                    WaitForPremierSpinner(1);
                }

                // canceled or non-renewed
                infoBox.Update(browser.SafehWnd(), "Setting Canceled/Non-renwed", LogFileName, false);

                // From here the eligibility selections take their values from class fields as
                // already prepared. Spinner waits follow only the business-on-premises and smoker
                // selections.
                if (browser.SelectListByIdSetBySelection("Eligibility.Application.applicantCancelled", canceledNonRenwed,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                // vacant or unoccupied
                infoBox.Update(browser.SafehWnd(), "Setting Vacant/Unoccupied", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Eligibility.Application.vacantOrUnoccupied", vacant,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                // under consturction or renovation
                infoBox.Update(browser.SafehWnd(), "Setting Under Constriction/Rennovation", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Eligibility.Application.renovationOrReconstruction", underConstruction,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                // building wood shingles
                infoBox.Update(browser.SafehWnd(), "Setting Wood Shingles", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Eligibility.Application.roofCoveringWoodShingle", woodShingle,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                // building over water
                infoBox.Update(browser.SafehWnd(), "Setting Over Water", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Eligibility.Application.structureOverWater", overWater,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                // building more than 5 acres
                infoBox.Update(browser.SafehWnd(), "Setting More Than 5 Acres", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Eligibility.Application.moreThanFiveAcres", moreThan5Acres,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                // business on premises
                infoBox.Update(browser.SafehWnd(), "Setting Business On Premises", LogFileName, false);

                // This selection, and the smoker one after it, are each followed by a spinner
                // wait.
                if (browser.SelectListByIdSetBySelection("Eligibility.Application.otherBusinessConducted", businessOnPremises,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                WaitForPremierSpinner(1);

                // smokers on premises
                infoBox.Update(browser.SafehWnd(), "Setting Smokers", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Eligibility.Application.smoker", smoker,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                
                WaitForPremierSpinner(1);

                // trampoline
                infoBox.Update(browser.SafehWnd(), "Setting Trmpoline", LogFileName, false);

                if (browser.SelectListByIdSetBySelection("Eligibility.Application.trampolineOnPremises", trampoline,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";


                infoBox.Update(browser.SafehWnd(), "Setting Pool On Property", LogFileName, false);

                // The pool answer is derived from poolType alone. poolType "None" gives false,
                // while any other value, including empty or null, gives true and also triggers the
                // fence and diving-board selections below.
                if (browser.SelectListByIdSetBySelection("Eligibility.Application.swimmingPoolHotTub", SetTrueFalseToYesOrNo(poolType != "None"),
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";

                if (poolType != "None")
                {
                    // The fence selection reuses the "Setting Pool On Property" message. It takes
                    // its value from poolFence as already set.
                    infoBox.Update(browser.SafehWnd(), "Setting Pool On Property", LogFileName, false);

                    if (browser.SelectListByIdSetBySelection("Eligibility.Application.poolHasCompleteFenceWallOrScreen", poolFence,
                        "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";

                    // diving board or slide
                    infoBox.Update(browser.SafehWnd(), "Setting Diving Board Slide", LogFileName, false);

                    // The diving board or slide answer is converted from ho.PoolDivingboardSlide
                    // by the same SetTrueFalseToYesOrNo helper used for the pool question.
                    if (browser.SelectListByIdSetBySelection("Eligibility.Application.divingBoard", SetTrueFalseToYesOrNo(ho.PoolDivingboardSlide),
                        "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Roomer/Boarders", LogFileName, false);

                // Roomers is the last field and runs for every first visit, whether or not a pool
                // was answered.
                if (browser.SelectListByIdSetBySelection("Eligibility.Application.roomingBedBreakfast", roomers,
                    "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
            }

            // After filling, or immediately on a revisit, hands-free mode clicks Next. Otherwise
            // the user is prompted with the final argument set to true.
            if (handsFree)
            {
                WaitForPremierSpinner(1);

                infoBox.Update(browser.SafehWnd(), "Premier Application Page Complete - Clicked Next", LogFileName, false);
                browser.ButtonByTextClick("Next", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Premier Application Page Complete. Verify Entries and Click Next to continue", LogFileName, true);
            }

            dtNow = DateTime.Now;

            // The loop waits for the div matched by "Application_" to disappear, or for a global
            // cancel or next-site flag. In hands-free mode Next is clicked again each time
            // ElapsedTime(dtNow) exceeds 10, and dtNow is reset after each click.
            while (browser.DivByIdExists("Application_", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite )
            {
                WaitUsingTicks(1);

                // see if we need to click Next when hands free

                if (handsFree && ElapsedTime(dtNow) > 10)
                {
                    browser.ButtonByTextClick("Next", "Highlight");

                    dtNow = DateTime.Now;
                }
            }

            // Unlike the WLM page, the loading message is always shown here, before the final
            // spinner wait.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

            WaitForPremierSpinner(1);

            // "" is returned for every loop exit, so the caller cannot tell a page change from a
            // cancel by this value.
            return "";
        }

        #endregion

    }
}
