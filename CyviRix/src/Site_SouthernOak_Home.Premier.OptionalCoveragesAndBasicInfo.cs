/*
 * Drives a browser through two pages of a quoting site: the Premier optional coverages page and
 * the basic information page. Each method fills its page's fields only on its first call, tracked
 * by a visited flag on the class. After each change it waits for the site's spinner. It returns
 * "Closed Unexpectedly" as soon as any set call reports "NoPage", and otherwise returns an empty
 * string. After filling, hands-free mode clicks on to the next tab itself, while interactive mode
 * leaves that step to the user. Both methods then poll until the page's marker div disappears or a
 * global cancel or next-site flag is raised. They share class fields such as addDesc, package,
 * dtNow and the hands-free settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : CyviRix.Automation.WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns an empty string on success, or "Closed Unexpectedly" when the page disappears
        /// while a field is being set. The navigation and waiting at the end run on every call, not
        /// only the first.
        /// </summary>
        private string PremierOptionalCoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premier Optional Coverage Page", LogFileName, false);
            // The flag is set before any field is touched. Any later call for this page therefore
            // skips all field entry and goes straight to the navigation and wait logic below.
            if (!PremierOptionalCoveragesVisited)
            {
                PremierOptionalCoveragesVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName, false);
                // Every set call below follows the same pattern. A "NoPage" result ends the method
                // at once, so the fields after it stay unset.
                if (browser.SelectListByIdSetBySelection("Coverages.Optional.personalPropertyReplacementCost", personalPropertyReplacementCost, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                // After each dispatched change the code waits for the site's spinner, so the next
                // field is set only after the page finishes reacting to the previous one.
                WaitForPremierSpinner(1);
                infoBox.Update(browser.SafehWnd(), "Setting Fungi and Mold", LogFileName, false);
                // The list options carry a dollar sign, so the value is prefixed with "$". For
                // example, a fungusMold of "10000" is sent as "$10000".
                if (browser.SelectListByIdSetBySelection("Coverages.Optional.limitedFungiCoverage", "$" + fungusMold, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                WaitForPremierSpinner(1);
                // ordinanceOrLaw is recomputed from the home record right before it is used. The
                // class field is therefore overwritten on the first visit.
                ordinanceOrLaw = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance, true);
                infoBox.Update(browser.SafehWnd(), "Setting Ordinance and Law", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Coverages.Optional.ordinanceOrLaw", ordinanceOrLaw, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                WaitForPremierSpinner(1);
                // lossAssessment is likewise rebuilt from the home record before selection.
                lossAssessment = GetLossAssessment(ho.LossAssessment, true);
                infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Coverages.Optional.lossAssessmentCoverage", lossAssessment, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                WaitForPremierSpinner(1);
                infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Coverage", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Coverages.Optional.optPersonalInjury", personalInjury, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                WaitForPremierSpinner(1);
                // The current water damage selection is read first. If the site already shows
                // "Limited" and "Full" was requested, the field is left alone and a note is
                // appended to addDesc. Every other combination sets waterDamage normally.
                var selection = browser.SelectListByIdGetSelection("Coverages.Optional.waterDamageEnd", "NoRegEx");
                if (selection == "Limited" && waterDamage == "Full")
                {
                    addDesc += " Water Damage set to Limited by Carrier. ";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Damage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.waterDamageEnd", waterDamage, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForPremierSpinner(1);
                }
                // Form types containing "HO-6" get the rented-to-others field instead of sinkhole
                // and screened enclosure. The same test later decides whether increased
                // replacement cost on the dwelling is set.
                if (!ho.FormType.Contains("HO-6"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Coverage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.sinkhole", sinkHole, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForPremierSpinner(1);
                    // The screened enclosure amount is taken from the home record through
                    // CF.GetScreenedEnclosureAmount, then converted to the list's option text by
                    // GetScreenCoverage.
                    screenedCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho), true);
                    infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure Coverage", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.screenedEnclosureCoverage", screenedCoverage, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForPremierSpinner(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit-Owners Rental to Others", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.rented", rental, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForPremierSpinner(1);
                }
                // The flood block runs only when the record asks for a flood endorsement.
                // Selecting "Yes" first makes the site show the flood fields that the steps below
                // fill.
                if (ho.FloodEndorsement)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Endorsement", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.floodCoverage", "Yes", "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForPremierSpinner(1);
                    // Limit text boxes are written only when the wanted value differs from what
                    // the page shows. After writing, input and blur events are dispatched in
                    // addition to the change event, followed by a spinner wait.
                    if (buildingCoverage != browser.TextBoxByIdGetValue("Coverages.Optional.floodPolicyBuildingLimit"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Flood Building Coverage", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("Coverages.Optional.floodPolicyBuildingLimit", buildingCoverage, "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                        browser.ElementByIdDispatchInput("Coverages.Optional.floodPolicyBuildingLimit");
                        browser.ElementByIdDispatchBlur("Coverages.Optional.floodPolicyBuildingLimit");
                        WaitForPremierSpinner(1);
                    }
                    // The contents limit follows the same compare, write, dispatch and wait
                    // sequence as the building limit.
                    if (contentsCoverage != browser.TextBoxByIdGetValue("Coverages.Optional.floodPolicyContentsLimit"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Flood Contents Coverage", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("Coverages.Optional.floodPolicyContentsLimit", contentsCoverage, "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                        browser.ElementByIdDispatchInput("Coverages.Optional.floodPolicyContentsLimit");
                        browser.ElementByIdDispatchBlur("Coverages.Optional.floodPolicyContentsLimit");
                        WaitForPremierSpinner(1);
                    }
                    // The deductible, barrier island and basement selections are skipped when
                    // blank. The flood zone, elevation certificate and prior loss selections are
                    // always sent.
                    if (!string.IsNullOrWhiteSpace(floodDeductible))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Flood Deductible", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Coverages.Optional.floodDeductible", floodDeductible, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                        WaitForPremierSpinner(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Zone", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.floodZoneDetail", floodzone, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForPremierSpinner(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Elevation Certificate", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.hasFloodElevationCertificate", elevationCertificate, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForPremierSpinner(1);
                    // This test uses IsNullOrEmpty rather than IsNullOrWhiteSpace, so a
                    // whitespace-only elevationDifference is still sent to the list.
                    if (!string.IsNullOrEmpty(elevationDifference))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Elevation Difference", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Coverages.Optional.floodElevationDifference", elevationDifference, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                        WaitForPremierSpinner(1);
                    }
                    if (!string.IsNullOrWhiteSpace(barrierIsland))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Property on Barrier Island", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Coverages.Optional.isBarrierIsland", barrierIsland, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                        WaitForPremierSpinner(1);
                    }
                    if (!string.IsNullOrWhiteSpace(basement))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Property has a Basement", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Coverages.Optional.basement", basement, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                        WaitForPremierSpinner(1);
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Flood Loss", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.hasFloodLosses", floodLoss, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForPremierSpinner(1);
                }
                // Only in interactive mode, and only when no package was chosen earlier, is the
                // user asked. A modal combo box dialog placed by SetCoordinates lists
                // premiumPackages, and its text becomes package, which may be empty if nothing was
                // picked.
                if (!handsFree)
                {
                    if (string.IsNullOrWhiteSpace(package))
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Premium Package Endorsement", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                        CB.txtMessage.Text = "Please select Premium Package Endorsement";
                        CB.cboComboBox.DataSource = premiumPackages;
                        CB.cboComboBox.SelectedItem = "";
                        CB.lblEntry.Text = "Premium Package Endorsement";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        package = CB.cboComboBox.Text;
                        // With "always use" ticked, the choice is saved as a carrier default for
                        // the current agency user. The record reuses the Id of an existing default
                        // with the same name, or 0 when none exists.
                        if (CB.chkbxAlwaysUse.Checked)
                        {
                            var carrierDefaultList = new List<QRFrontDoor.CarrierDefault>();
                            carrierDefaultList.Add(new QRFrontDoor.CarrierDefault()
                            {
                                AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                Carrier_Id = Carrier_Id,
                                DefaultName = "SouthernOakPackage",
                                DefaultValue = CB.cboComboBox.Text,
                                Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SouthernOakPackage")?.Id ?? 0
                            });
                            QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(carrierDefaultList);
                        }
                        // The dialog reference is dropped once its values have been read.
                        CB = null;
                    }
                }
                // Any package other than "None" that lacks "Plus" gets " Plus" appended, so "Gold"
                // becomes "Gold Plus" while "Gold Plus" stays as is. "None" skips both the
                // selection and the description note.
                if (!string.IsNullOrWhiteSpace(package))
                {
                    if (package != "None" && !package.Contains("Plus"))
                        package += " Plus";
                    if (package != "None")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Packages", LogFileName, false);
                        if (browser.SelectListByIdSetBySelection("Coverages.Optional.premiumPackage", package, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    // The package name is appended to addDesc, which is built up across this page
                    // along with the water damage note above.
                    if (package != "None")
                        addDesc = addDesc + "Quote Includes " + package + " Package.";
                }
                // Increased replacement cost applies only to forms that are not "HO-6", matching
                // the sinkhole branch above.
                if (!ho.FormType.Contains("HO-6"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost on Dwelling", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.increasedDwelling", increasedReplacementCost, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    WaitForPremierSpinner(1);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Coverages.Optional.dogLiability", animalLiability, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                WaitForPremierSpinner(1);
            }
            // Hands-free with runWithPackage and a real package: the package is selected again and
            // the current coverages are read. The code then opens the applicant tab when
            // fillApplication is set, or the rating tab followed by WLM otherwise, and returns at
            // once, skipping the polling loop.
            if (handsFree)
            {
                if (runWithPackage & !string.IsNullOrWhiteSpace(package) && package != "None")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Packages", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Coverages.Optional.premiumPackage", package, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    // Both spinner waits run here, the Premier one and the general one, before
                    // coverages are read.
                    WaitForPremierSpinner(1);
                    SpinnerWait(1);
                    GetPremierCurrentCoverages();
                    if (fillApplication)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Applicant", LogFileName, false);
                        browser.LinkByIdClick("tab_applicant", "Highlight");
                        SpinnerWait(1);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Rating", LogFileName, false);
                        browser.LinkByIdClick("tab_rating", "Highlight");
                        SpinnerWait(1);
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Clicked WLM", LogFileName, false);
                        browser.LinkByIdClick("rating.wlm", "Highlight");
                        SpinnerWait(1);
                    }
                    return "";
                }
                else
                {
                    // Hands-free without a package: coverages are read and the rating tab is
                    // clicked, then control falls through to the polling loop below.
                    WaitForPremierSpinner(1);
                    GetPremierCurrentCoverages();
                    infoBox.Update(browser.SafehWnd(), "Premier Optional Coverage Page Complete - Clicked Rating", LogFileName, false);
                    browser.LinkByIdClick("tab_rating", "Highlight");
                }
            }
            else
            {
                // In interactive mode the message is shown with the final argument true, unlike
                // the progress updates. Next is then clicked twice, with a two-tick wait after
                // each click.
                infoBox.Update(browser.SafehWnd(), "Premier Optional Coverage Page Complete.", LogFileName, true);
                WaitForPremierSpinner(1);
                infoBox.Update(browser.SafehWnd(), "Premier Optional Coverage Page Complete - Clicked Next", LogFileName, false);
                browser.ButtonByTextClick("Next", "Highlight");
                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName, false);
                browser.ButtonByTextClick("Next", "Highlight");
                CF.WaitUsingTicks(2);
            }
            // The loop polls while a div whose id matches "Optional Coverage_" as a regex exists,
            // and stops when the global cancel or next-site flag is raised. Each pass re-reads the
            // current coverages. In hands-free mode the rating tab is clicked again once more than
            // 10 seconds have elapsed, and the timer restarts. Interactive mode has no time limit.
            dtNow = DateTime.Now;
            while (browser.DivByIdExists("Optional Coverage_", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                GetPremierCurrentCoverages();
                if (handsFree && CF.ElapsedTime(dtNow) > 10.0)
                {
                    browser.LinkByIdClick("tab_rating", "Highlight");
                    dtNow = DateTime.Now;
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            WaitForPremierSpinner(1);
            return "";
        }

        /// <summary>
        /// Fills the basic rating fields on the first call, then moves to the WLM / other credits
        /// tab or waits for the user. It uses the same return values as the optional coverages
        /// page.
        /// </summary>
        private string PremierBasicInformationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premier Basic Information Page", LogFileName, false);
            if (!PremierBasicInformationPageVisited)
            {
                PremierBasicInformationPageVisited = true;
                // Year built is compared as a string with the text box and written only when
                // different. Input and blur are then dispatched, followed by a spinner wait.
                if (ho.YearBuilt != browser.TextBoxByIdGetValue("Rating.Basic.yearBuilt"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Rating.Basic.yearBuilt", ho.YearBuilt, "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Rating.Basic.yearBuilt");
                    browser.ElementByIdDispatchBlur("Rating.Basic.yearBuilt");
                    WaitForPremierSpinner(1);
                }
                // Because && binds tighter than ||, this is true for "Hardiplank Siding"
                // construction, or for mixed masonry-frame with hardiplank frame construction. In
                // those cases constructionType becomes "Hardiplank"; otherwise its earlier value
                // is kept.
                if (ho.Construction == "Hardiplank Siding" || ho.ConstructionType == "Mixed Masonry-Frame" && ho.FrameConstruction == "Hardiplank Siding")
                    constructionType = "Hardiplank";
                infoBox.Update(browser.SafehWnd(), "Setting Construction", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Rating.Basic.construction", constructionType, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                WaitForPremierSpinner(1);
                // Protection class is set only when the site shows nothing or "Select One", so a
                // value the site has already filled is kept. Single-digit classes are zero-padded,
                // so "3" becomes "03".
                if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("Rating.Basic.protectionClassification", "NoRegEx")) || browser.SelectListByIdGetSelection("Rating.Basic.protectionClassification", "NoRegEx") == "Select One")
                {
                    if (protectionClass.Length == 1)
                        protectionClass = "0" + protectionClass;
                    infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Rating.Basic.protectionClassification", protectionClass, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Usage Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Rating.Basic.usageType", homeUsage, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                // BCEG is set only when the site shows "Ungraded(99)" and the record holds a
                // non-blank grade other than "99".
                if (browser.SelectListByIdGetSelection("Rating.Basic.buildingCodeGrade", "NoRegEx") == "Ungraded(99)" && !string.IsNullOrWhiteSpace(ho.BCEG) && ho.BCEG != "99")
                {
                    var s = ho.BCEG;
                    // Every value except "10" has all its "0" characters removed, so "05" becomes
                    // "5" and "10" stays "10". "98" is mapped to the option's full text.
                    if (s != "10")
                    {
                        s = s.Replace("0", "");
                    }
                    if (s == "98")
                        s = "Not Participating(98)";
                    infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Rating.Basic.buildingCodeGrade", s, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Rating.Basic.occupancy", homeOccupancy, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                // The fire hydrant distance uses the same compare-then-write text box pattern as
                // year built.
                if (fireHydrantDistance != browser.TextBoxByIdGetValue("Rating.Basic.distanceToFireHydrant"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant Distance", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Rating.Basic.distanceToFireHydrant", fireHydrantDistance, "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Rating.Basic.distanceToFireHydrant");
                    browser.ElementByIdDispatchBlur("Rating.Basic.distanceToFireHydrant");
                    WaitForPremierSpinner(1);
                }
                infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Rating.Basic.structureType", structureType, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                // The fire station distance uses the same pattern.
                if (fireStationDistance != browser.TextBoxByIdGetValue("Rating.Basic.distanceToFireStation"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Station Distance", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Rating.Basic.distanceToFireStation", fireStationDistance, "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Rating.Basic.distanceToFireStation");
                    browser.ElementByIdDispatchBlur("Rating.Basic.distanceToFireStation");
                    WaitForPremierSpinner(1);
                }
                // "5" is mapped to the option text "5 or more", and other counts are sent
                // unchanged.
                if (numberOfFamilies == "5")
                    numberOfFamilies = "5 or more";
                infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Rating.Basic.numFamilies", numberOfFamilies, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Month Occupied", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Rating.Basic.monthsOccupied", monthsOccupied, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Units in Fire Division", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Rating.Basic.unitsFireDivision", unitsInFirewall, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting City Limits", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Rating.Basic.withinCityLimits", cityLimits, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                // Here the flood zone is skipped when blank, whereas the optional coverages page
                // always sends it when flood is endorsed.
                if (!string.IsNullOrWhiteSpace(floodzone))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Zone", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Rating.Basic.floodZoneDetail", floodzone, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Flood Policy in Force", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Rating.Basic.floodPolicyInForce", activeFloodPolicy, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
                // The record's square footage is compared with the box value after passing it
                // through CF.GetNumbersOnly, and is written only when they differ.
                if (ho.SquareFeet != CF.GetNumbersOnly(browser.TextBoxByIdGetValue("Rating.Basic.squareFootage")) )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Rating.Basic.squareFootage", ho.SquareFeet, "Highlight", "DispatchChange") == "NoPage")
                        return "Closed Unexpectedly";
                    browser.ElementByIdDispatchInput("Rating.Basic.squareFootage");
                    browser.ElementByIdDispatchBlur("Rating.Basic.squareFootage");
                    WaitForPremierSpinner(1);
                }
                // Roof material is derived from the record's roof material and form type before
                // selection.
                roofMaterial = GetRoofMaterial(ho.RoofMaterial, ho.FormType, true);
                infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Rating.Basic.roofMaterial", roofMaterial, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                    return "Closed Unexpectedly";
            }
            // Hands-free mode clicks the WLM link itself. Interactive mode only shows a prompt,
            // with the final argument true, asking the user to verify entries and continue.
            if (handsFree)
            {
                WaitForPremierSpinner(1);
                infoBox.Update(browser.SafehWnd(), "Premier Basic Information Page Complete - Clicked WLM / Other Credits", LogFileName, false);
                browser.LinkByIdClick("rating.wlm", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Premier Basic Information Page Complete. Verify Entries and Click WLM / Other Credits to continue", LogFileName, true);
            }
            dtNow = DateTime.Now;
            // The loop waits while a div matching "Basic_" exists, and stops on the cancel or
            // next-site flag. In hands-free mode it clicks "tab_rating_wlm" every 10 seconds or
            // more, which is a different id from the "rating.wlm" link clicked above.
            while (browser.DivByIdExists("Basic_", "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                if (handsFree && CF.ElapsedTime(dtNow) > 10.0)
                {
                    browser.LinkByIdClick("tab_rating_wlm", "Highlight");
                    dtNow = DateTime.Now;
                }
            }
            // Once the page is gone, the method waits for the spinner so the next page has loaded
            // before returning an empty string.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            WaitForPremierSpinner(1);
            return "";
        }
    }
}
