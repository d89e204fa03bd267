/*
 * Turns a stored property lead (the `ho`, `client` and flood records) into the exact option
 * strings a carrier's quoting site expects, and fills that site's supplemental page through
 * `browser`. `GetDefaults` reads per-user carrier settings first. `CarrierSpecificTranslator` then
 * sets the shared string fields: form type, coverages, roof, wind, heat, underwriting answers,
 * pool and flood values. It calls `SetAopHurricaneDeductible` once coverage A and C exist.
 * `Supplemental` later reads several of those fields (`numberOccupied`, `daycare`, `poolType`, the
 * pool answers, `lengthOfLease`), so the translator must have run before the page is filled.
 */
using System;
using System.Linq;
using CyviRix.Automation;
using States = CyviRix.Automation.StringAction;
using CyviRix.EllaNia;
using static CyviRix.QRGlobals;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : WebSitePropertyCarrier
    {

        #region Supplemental

        /// <summary>
        /// Returns "" once the page is done, or "Closed Unexpectedly" as soon as any set call
        /// reports `States.NoPage`. Every value it writes comes from fields prepared by
        /// `CarrierSpecificTranslator`.
        /// </summary>
        private string Supplemental()
        {
            infoBox.Update(browser.SafehWnd(), "Supplemental Page", LogFileName);

            // The answers are written only on the first visit. Later calls skip straight to the
            // wait loop below, so answers edited by hand on the page are not overwritten.
            if (!supplementalVisited)
            {
                // Reaching this page also marks the login, home and workbench steps as visited.
                LoginVisited = true;
                HomeVisited = true;
                WorkbenchVisited = true;
                supplementalVisited = true;

                // Each select list is read first and set only when its current selection differs,
                // which avoids re-triggering the page's change handling for values already
                // correct.
                if (numberOccupied != browser.SelectListByIdGetSelection("q2iForm:eligibility_sup-application-content_unrelatedOccupants"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Three of more unrelated individuals", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_sup-application-content_unrelatedOccupants", numberOccupied, "Highlight", "NoRegEx", "Change") == States.NoPage)
                        return "Closed Unexpectedly";
                }

                if (daycare != browser.SelectListByIdGetSelection("q2iForm:eligibility_sup-application-content_hasDayCare"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Daycare on Premises", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_sup-application-content_hasDayCare", daycare, "Highlight", "NoRegEx", "Change") == States.NoPage)
                        return "Closed Unexpectedly";
                }

                // Pool Questions
                if(formType.Contains("DP3"))
                {
                    // DP3 forms ask the pool question through a different select list id than the
                    // other forms.
                    if (poolType != browser.SelectListByIdGetSelection("q2iForm:supAppPoolCombo"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:supAppPoolCombo", poolType, "Highlight", "NoRegEx", "Change") == States.NoPage)
                            return "Closed Unexpectedly";
                    }
                }
                else
                {
                    // Same pool-type check as the DP3 branch, using the select list id for the
                    // other forms.
                    if (poolType != browser.SelectListByIdGetSelection("q2iForm:eligibility_sup-application-content_strSwimPool"))
                {
                        infoBox.Update(browser.SafehWnd(), "Setting Pool Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_sup-application-content_strSwimPool", poolType, "Highlight", "NoRegEx", "Change") == States.NoPage)
                        return "Closed Unexpectedly";
                }
                }

                // The diving board, slide, water and fence questions are answered only when a pool
                // exists. Their source fields are set in the translator only in that same case.
                if (poolType != "None")
                {

                    infoBox.Update(browser.SafehWnd(), "Setting Diving Board", LogFileName);
                    // Diving board and slide share the single `poolDivingboardSlide` answer.
                    if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_sup-application-content_swimPoolHasDivingBoard", poolDivingboardSlide, "Highlight", "NoRegEx", "Change") == States.NoPage)
                        return "Closed Unexpectedly";

                    // The slide list id is chosen per form type here, with DP3 using the
                    // eligibility-prefixed id and the other forms using the combo id.
                    if (formType.Contains("DP3"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Slide", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_sup-application-content_poolSlide", poolDivingboardSlide, "Highlight", "NoRegEx", "Change") == States.NoPage)
                            return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Slide", LogFileName);
                        if (browser.SelectListByIdSetBySelection("q2iForm:supAppPoolSlideCombo", poolDivingboardSlide, "Highlight", "NoRegEx", "Change") == States.NoPage)
                            return "Closed Unexpectedly";
                    }

                    // `fullOfWater` is always "Yes" whenever a pool exists, as set in the
                    // translator.
                    infoBox.Update(browser.SafehWnd(), "Setting Full of Water", LogFileName);
                    if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_sup-application-content_swimPoolFull", fullOfWater, "Highlight", "NoRegEx", "Change") == States.NoPage)
                        return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Fence information", LogFileName);
                    // The one `poolFence` answer goes to all three fence questions. It is "Yes"
                    // when the lead has either a fence or a screened enclosure.
                    if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_sup-application-content_swimPoolFencePermAndLockable", poolFence, "Highlight", "NoRegEx", "Change") == States.NoPage)
                        return "Closed Unexpectedly";

                    if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_sup-application-content_swimPoolHasCompleteFence", poolFence, "Highlight", "NoRegEx", "Change") == States.NoPage)
                        return "Closed Unexpectedly";

                    if (browser.SelectListByIdSetBySelection("q2iForm:eligibility_sup-application-content_swimPoolFenceOverFourFeet", poolFence, "Highlight", "NoRegEx", "Change") == States.NoPage)
                        return "Closed Unexpectedly";

                }

                // `lengthOfLease` is filled only for rental usage in the translator, so for other
                // usages the lease text box is left untouched.
                if (!string.IsNullOrWhiteSpace(lengthOfLease))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Length of Lease", LogFileName);
                    if (browser.TextBoxByIdSetValue("q2iForm:eligibility_sup-application-content_rentLeaseTerm", lengthOfLease, "Highlight", "NoRegEx") == States.NoPage)
                        return "Closed Unexpectedly";
                }
            }

            // Shows a prompt and then polls one tick at a time until the unrelated-occupants list
            // no longer exists, meaning the page has been left or closed. There is no time limit,
            // so the method blocks until that happens.
            infoBox.Update(browser.SafehWnd(), "Close site to continue", LogFileName, true);
            while (browser.SelectListByIdExists("q2iForm:eligibility_sup-application-content_unrelatedOccupants"))
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "", LogFileName);
            return "";
        }
        #endregion

        #region Get Carrier Defaults

        /// <summary>
        /// Loads this user's defaults for the carrier and looks each one up by name. A missing
        /// entry yields null through `?.`, and `bool.TryParse` of null or non-boolean text yields
        /// false.
        /// </summary>
        protected override void GetDefaults()
        {
            CarrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), Carrier_Id.ToString());
            EIFS = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SouthernOakEIFS")?.DefaultValue;
            lawsuit = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SouthernOakLawsuit")?.DefaultValue;
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SouthernOakPackage")?.DefaultValue;
            // `fillApplication` ends up false unless the stored default parses as a boolean true.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SouthernOakFillApplication")?.DefaultValue, out fillApplication);
            // While this stays true, the package-clearing branch in `CarrierSpecificTranslator` is
            // skipped even for hands-free HO-3 quotes.
            onePackageOnly = true;

            // This can only switch `stagingEnv` on. A false or missing default leaves whatever
            // value it already had.
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "SouthernOakQuoteDuckCreekUAT")?.DefaultValue, out bool duckCreetUat);
            if (duckCreetUat) stagingEnv = true;
        }

        #endregion

        #region Carrier Specific Translator

        /// <summary>
        /// Fills the site-ready fields in dependency order. `formType` comes before the pool,
        /// sinkhole and roof steps; `coverageA` before coverage B, C, the deductibles and the flood
        /// fallbacks; `stories` before roof shape; `yearBuilt` before the roof covering and
        /// connection steps; terrain before wind design. Every path that finishes returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // An excluded all-other-perils deductible means the quote is treated as wind only.
            if (ho.AllOtherPerilsDeductible == "Excluded") windOnly = true;

            // Clears the package and runs with package only for hands-free HO-3 quotes when
            // `onePackageOnly` is false.
            if (handsFree && ho.FormType.Contains("HO-3") && !onePackageOnly)
            {
                package = "";
                runWithPackage = true;
            }

            // ––––– Set the Form Type –––––
            formType = GetFormType(ho.FormType);

            // ––––– Set the Form Type Length –––––
            formSpan = GetFormSpan(ho.FormType);

            // ––––– Set the Policy Effective Date –––––
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // Caps the effective date at 45 days from today. For example, a date 60 days out
            // becomes today plus 45, formatted MM/dd/yyyy.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 45) policyEffectiveDate = DateTime.Now.AddDays(45).ToString("MM/dd/yyyy");

            if (!string.IsNullOrWhiteSpace(client.EmailAddress) && client.EmailAddress.Contains(".") && client.EmailAddress.Contains("@"))
            {
                string[] splitEmail = client.EmailAddress.Split('@');
                if (splitEmail.Length == 2)
                {
                    string[] splitEmailExtension = splitEmail[1].Split('.');
                    if (splitEmailExtension.Length == 2 && (splitEmailExtension[1].Length == 2 || splitEmailExtension[1].Length == 3)) emailAddress = client.EmailAddress.Replace(" ", "");
                }
            }

            // A missing distance to coast is computed, saved back to the lead, and shown on the
            // form when not running hands-free, so later steps and later runs see the same value.
            if (string.IsNullOrWhiteSpace(ho.MilesToCoast))
            {
                ho.MilesToCoast = CF.GetMilesToCoast(ho);
                QRFrontDoorClient.UpdateMilesToCoast(ho.Id, ho.MilesToCoast);
                if (!handsFree) quoteRush.txtMilesToCoast.Text = ho.MilesToCoast;
            }

            // Depends on `ho.MilesToCoast`, which is guaranteed filled by the step above.
            tidalWater = GetWithin700Feet(ho.MilesToCoast);

            if (formType == "HO3 Mobilehome")
            {
                // Mobile home details are fetched only for the mobile home form. A null result
                // leaves `approvedParkOrSubdivision` unchanged.
                mh = QRFrontDoorClient.GetMobileHomeDetails(agency.DatabaseName, QRGlobals.client.Id.ToString());
                if (mh != null)
                {
                    approvedParkOrSubdivision = GetMobileHomePark(mh.Location);
                }
            }

            // Claims Questions
            claimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(agency.QRId, client.Id);
            // With no claims, the 3-year answer is the count "0" while the 5-year answer is "No",
            // because the two questions take different formats.
            if (ho.Claims == "Yes") lossesInLast3Years = GetClaims3Years(claimsList);
            else lossesInLast3Years = "0";
            if (ho.Claims == "Yes") lossesInLast5Years = GetClaims5Years(claimsList);
            else lossesInLast5Years = "No";

            // Underwriting Questions
            if (ho.underwriting != null)
            {
                // `felony` becomes "1" on a conviction. Otherwise it is defaulted to "0" below
                // only if still blank, so a non-blank earlier value survives.
                if (ho.underwriting.Conviction) felony = "1";
            }
            if (string.IsNullOrWhiteSpace(felony)) felony = "0";

            // Coverages
            try { if (string.IsNullOrWhiteSpace(ho.CoverageA)) coverageA = Convert.ToString(CF.ConvertStringToInteger(ho.SquareFeet) * 120); else coverageA = ho.CoverageA; coverageAInt = CF.ConvertStringToInteger(coverageA); if (ho.FormType.Contains("HO-3") && coverageAInt < 100000) coverageA = "100000"; else if (ho.FormType.Contains("HO-6") && coverageAInt < 35000) coverageA = "35000"; } catch { ; }
            // Uses `coverageA` from the line above, which is square feet × 120 when blank (1,500
            // sq ft gives 180000) and raised to 100000 for HO-3 or 35000 for HO-6. A "Custom" or
            // blank B percent is derived from coverage A and the entered coverage B dollar amount.
            if (ho.CoverageBPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageBPercent)) covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB); else covBPct = ho.CoverageBPercent;
            coverageBPct = GetCoverageBPct(covBPct);
            // An entered coverage B dollar amount wins; otherwise the amount is computed from the
            // percent just chosen.
            if (!string.IsNullOrWhiteSpace(ho.CoverageB)) coverageB = CF.GetNumbersOnly(ho.CoverageB); else coverageB = CF.GetNumbersOnly(CF.GetCoverageBFromPercent(coverageA, covBPct));
            string covCPct;
            // Coverage C follows the same pattern as B: derive the percent when "Custom" or blank,
            // then prefer the entered dollar amount. The result is passed through `CF.RoundUp`
            // with 10.
            if (ho.CoverageCPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageCPercent)) covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC); else covCPct = ho.CoverageCPercent;
            coverageCPct = GetCoverageCPct(covCPct);
            if (!string.IsNullOrWhiteSpace(ho.CoverageC)) coverageC = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageC), 10); else coverageC = CF.RoundUp(CF.GetNumbersOnly(CF.GetCoverageCByPercent(coverageA, covCPct)), 10);

            // Property Information
            anyUpdates = "No";
            // The roof year defaults to the year built. `anyUpdates` turns "Yes" when the roof,
            // electrical, heating or plumbing update year is present and differs from the year
            // built.
            if (string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
            {
                roofYear = ho.YearBuilt;
            }
            else
            {
                roofYear = ho.UpdateRoofYear;
                if (roofYear != ho.YearBuilt)
                {
                    anyUpdates = "Yes";
                }
            }

            // Electrical, heating and plumbing years are assigned only when they differ from the
            // year built; otherwise those fields keep their prior values.
            if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) && ho.UpdateElectricalYear != ho.YearBuilt)
            {
                electricalYear = ho.UpdateElectricalYear;
                anyUpdates = "Yes";
            }

            if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) && ho.UpdateHeatingYear != ho.YearBuilt)
            {
                heatingYear = ho.UpdateHeatingYear;
                anyUpdates = "Yes";
            }

            if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) && ho.UpdatePlumbingYear != ho.YearBuilt)
            {
                plumbingYear = ho.UpdatePlumbingYear;
                anyUpdates = "Yes";
            }

            plumbingMaterial = GetPlumbing(ho.PlumbingType);
            // Only fuses or knob-and-tube wiring answer "No" to circuit breakers. Any other value,
            // including blank, answers "Yes".
            if (ho.ElectricalType == "Fuses" || ho.ElectricalType == "Knob and Tube") circuitBreaker = "No"; else circuitBreaker = "Yes";
            foundation = GetFoundation(ho.FoundationType);
            constructionType = GetConstructionType(ho.Construction);
            fireHydrantDistance = GetHydrantDistance(ho.FireHydrant);
            fireStationDistance = GetFireStationDistance(ho.FireStation);
            if (ho.OptionalPersonalPropertyReplacementCost) personalPropertyReplacementCost = "Yes"; else personalPropertyReplacementCost = "No";
            if (ho.IncreaseReplacementCostOnDwelling) increasedReplacementCost = "Yes"; else increasedReplacementCost = "No";

            // Deductibles
            SetAopHurricaneDeductible(false);
            // The same source values feed two translators each: `CoverageE` gives both `coverageE`
            // and `coverageL`, and `CoverageF` gives both `coverageF` and `coverageM`.
            coverageE = GetCoverageE(ho.CoverageE);
            coverageF = GetCoverageF(ho.CoverageF);
            coverageL = GetCoverageL(ho.CoverageE);
            coverageM = GetCoverageM(ho.CoverageF);

            // Occupant and Contact Information
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            // Home phone prefers the alternate number and work phone prefers the main number, so
            // when only one number exists both fields receive it.
            cellPhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneCell);
            if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt)) homePhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt);
            else { if (!string.IsNullOrWhiteSpace(client.PhoneNumber)) homePhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber); }
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber)) workPhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber);
            else { if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt)) workPhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt); }
            // Long numbers are cut to their first 10 digits. For example, "15551234567" becomes
            // "1555123456".
            if (!string.IsNullOrWhiteSpace(homePhone) && homePhone.Length > 10) homePhone = homePhone.Substring(0, 10);
            if (!string.IsNullOrWhiteSpace(workPhone) && workPhone.Length > 10) workPhone = workPhone.Substring(0, 10);
            if (!string.IsNullOrWhiteSpace(client.Occupation)) occupation = client.Occupation;
            else { if (!string.IsNullOrWhiteSpace(client.Industry)) occupation = client.Industry; }
            if (!string.IsNullOrWhiteSpace(client.CoApplicantOccupation)) coAppOccupation = client.CoApplicantOccupation;
            else { if (!string.IsNullOrWhiteSpace(client.CoApplicantIndustry)) coAppOccupation = client.CoApplicantIndustry; }
            // Case-insensitive exact comparison. Any difference in spacing or abbreviation answers
            // "No".
            if (client.Address.ToLower() == ho.Address.ToLower()) addressSame = "Yes"; else addressSame = "No";
            if (client.International) mailingState = "FOREIGN"; else mailingState = client.State.ToUpper();
            // A co-applicant is reported only when both first and last names are present.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast)) { coApplicant = "Yes"; coApplicantName = client.CoApplicantNameFirst + " " + client.CoApplicantNameLast; } else coApplicant = "No";
            coApplicantMaritalStatus = GetMaritalStatus(client.CoApplicantMaritalStatus);

            // Additional Coverages
            ordinanceOrLaw = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance);
            if (ho.DogLiability) animalLiability = "Yes"; else animalLiability = "No";
            // DP3 takes a Yes/No water backup answer. Other forms take a limit of "5,000", or "0"
            // when not chosen or when the form is HO-4 or HO-6.
            if (formType.Contains("DP3"))
            {
                if (ho.WaterBackup) waterBackup = "Yes"; else waterBackup = "No";
            }
            else
            {
                if (ho.WaterBackup && !ho.FormType.Contains("HO-4") && !ho.FormType.Contains("HO-6")) waterBackup = "5,000"; else waterBackup = "0";
            }
            // Identity theft is either a fixed 25,000 limit or "0".
            if (ho.IdentityTheft) iDTheft = "25,000"; else iDTheft = "0";
            personalInjury = SetTrueFalseToYesOrNo(ho.PersonalInjuryCoverage);
            // Water damage is set only for HO-6 and HO-3. An exclusion wins first. HO-6 gets
            // "Full", as does any home 40 years old or younger. An older home, such as one 41
            // years old, gets "Limited", and a note is appended to `addDesc`.
            if (ho.FormType.Contains("HO-6") || ho.FormType.Contains("HO-3")) 
            {
                if (ho.WaterDamageExclusion)
                {
                    waterDamage = "Excluded";
                }
                else if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) <= 40 || ho.FormType.Contains("HO-6"))
                {
                    waterDamage = "Full";
                }
                else
                {
                    addDesc += " Water Damage set to Limited based on age of home.";
                    waterDamage = "Limited";
                }
            }
            
            // The sinkhole wording differs by form: HO3 uses Included/Excluded and DP3 uses
            // Yes/No. Other forms leave `sinkHole` unchanged.
            if (formType.Contains("HO3"))
            {
                if (ho.SinkholeCoverage) sinkHole = "Included"; else sinkHole = "Excluded";
            }
            if (formType.Contains("DP3"))
            {
                if (ho.SinkholeCoverage) sinkHole = "Yes"; else sinkHole = "No";
            }
            screenedCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));

            // Occupancy Information
            rental = GetRentalTerm(ho.UsageType, ho.underwriting?.RentalTerm);
            // Only rentals get a lease length, which `Supplemental` types into the lease term box.
            if (ho.UsageType == "Rental")
            {
                lengthOfLease = GetLengthOfLease(ho.underwriting?.RentalTerm);
            }
            fungusMold = GetFungusMold(ho.FungusMold);
            // Loss assessment is skipped for any DP form, checked on the raw form type.
            if (!ho.FormType.Contains("DP")) lossAssessment = GetLossAssessment(ho.LossAssessment);
            homeUsage = GetUsageType(ho.UsageType);
            homeOccupancy = GetOccupany(ho.UsageType);

            // HO-6 always reports a condo structure regardless of the entered structure type.
            if (ho.FormType.Contains("HO-6")) structureType = "Condo"; else structureType = GetStructureType(ho.StructureType);
            numberOfFamilies = GetNumberOfFamilies(ho.Families);
            monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied);
            unitsInFirewall = GetUnitsInFirewall(ho.UnitsInFirewall);
            if (ho.WithinCityLimits) cityLimits = "Yes"; else cityLimits = "No";
            roofMaterial = GetRoofMaterial(ho.RoofMaterial, formType);
            stories = GetStories(ho.Stories);
            unitsInBuilding = GetUnits(ho.UnitsInBuilding, ho.StructureType, stories);
            assumedCreditScore = GetCreditScore(client.AssumedCreditScore);
            // Condos with 4 or more stories answer "N/A" for roof shape, so `structureType` and
            // `stories` must be set before this line.
            if (structureType == "Condo" && CF.ConvertStringToInteger(stories) >= 4) roofShape = "N/A"; else roofShape = GetRoofShape(ho.RoofShape);
            // `yearBuilt` must be assigned before the roof covering and roof-wall connection
            // translators, which take it as input.
            yearBuilt = Convert.ToInt16(ho.YearBuilt);
            roofCovering = GetRoofCovering(ho.RoofCovering, formType, yearBuilt);
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection, yearBuilt);
            secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            // If either the roof covering or the deck attachment maps to reinforced concrete deck,
            // both are forced to that value. Secondary water resistance and roof-wall connection
            // are then answered "N/A".
            if (roofCovering == "Reinforced Concrete Roof Deck" || roofDeckAttachment == "Reinforced Concrete Roof Deck")
            {
                if (roofCovering != roofDeckAttachment)
                {
                    roofCovering = "Reinforced Concrete Roof Deck";
                    roofDeckAttachment = "Reinforced Concrete Roof Deck";
                }
                secondaryWaterResistance = "N/A";
                roofWallConnection = "N/A";
            }
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            // A computed terrain is prefixed with "Exposure " so it has the same shape as an
            // entered terrain before `GetTerrain` maps it.
            if (string.IsNullOrWhiteSpace(ho.Terrain))
            {
                terrain = CF.TerrainCalculation(ho.County, ho.MilesToCoast);
                terrain = "Exposure " + terrain;
            }
            else
            {
                terrain = ho.Terrain;
            }
            terrain = GetTerrain(terrain);

            if (!string.IsNullOrWhiteSpace(ho.WindSpeedDesign))
            {
                windDesign = ho.WindSpeedDesign + " mph";
            }
            else
            {
                // Without an entered design speed, a mapped terrain containing "B -" gives 100 mph
                // and anything else gives 120 mph.
                if (terrain.Contains("B -")) windDesign = "100 mph"; else windDesign = "120 mph";
            }

            // Homes built before 1989 drop 120 to 110. For example, a 1985 home with no entered
            // speed and a non-B terrain goes from "120 mph" to "110 mph". Because this runs after
            // the branch above, an entered 120 is reduced the same way.
            if (CF.ConvertStringToInteger(ho.YearBuilt) < 1989 && windDesign.Contains("120"))
            {
                windDesign = windDesign.Replace("120", "110");
            }
            windSpeed = windDesign;
            floor = ho.Floor;
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);

            // Heating
            if (ho.CentralHeatAndAir == "Yes")
            {
                heatSource = "Electric - Central";
            }
            else
            {
                heatSource = GetPrimaryHeatSource(ho.PrimaryHeatSource);
                if (heatSource == "None")
                {
                    if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                    {
                        heatSource = "Wood Stove";
                    }
                    else
                    {
                        heatSource = "EC";
                    }
                }
            }

            // A wood stove is reported as secondary heat only when it is not already the primary
            // source.
            if (heatSource != "Wood Stove")
            {
                if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                {
                    secondaryHeatSource = "Wood Stove";
                }
            }

            // A blank or "No" business answer gives "No"; any other value, including "Daycare",
            // gives "Yes".
            if (string.IsNullOrWhiteSpace(ho.BusinessOnPremises) || ho.BusinessOnPremises == "No") businessOnPremises = "No"; else businessOnPremises = "Yes";
            // `canceledNonRenwed` here and `declinedCoverage` below both come from
            // `InsuranceCanceled`. The `== true` form makes a null underwriting record answer
            // "No".
            canceledNonRenwed = SetTrueFalseToYesOrNo(ho.underwriting?.InsuranceCanceled == true);
            vacant = SetTrueFalseToYesOrNo(ho.UsageType == "Vacant");
            woodShingle = SetTrueFalseToYesOrNo(ho.RoofMaterial == "Wood Shingle");
            overWater = SetTrueFalseToYesOrNo(ho.underwriting?.OverWater == true);
            smoker = SetTrueFalseToYesOrNo(ho.Smokers);
            roomers = SetTrueFalseToYesOrNo(ho.underwriting?.RoommatesBoarders == true);
            employees = SetTrueFalseToYesOrNo(ho.underwriting?.DomesticEmployee == true);
            declinedCoverage = SetTrueFalseToYesOrNo(ho.underwriting?.InsuranceCanceled == true);
            bankruptcy = SetTrueFalseToYesOrNo(ho.underwriting?.Bankruptcy == true);
            moreThan5Acres = SetTrueFalseToYesOrNo(ho.underwriting?.MoreThan5Acres == true);
            // Either farm animals or exotic animals answers "Yes".
            exoticAnimals = SetTrueFalseToYesOrNo(ho.underwriting?.FarmAnimals == true || ho.underwriting?.ExoticAnimals == true);
            codeViolations = SetTrueFalseToYesOrNo(ho.underwriting?.FireViolations == true);
            underConstruction = SetTrueFalseToYesOrNo(ho.UnderConstruction || ho.UnderRenovation);
            forSale = SetTrueFalseToYesOrNo(ho.underwriting?.ForSale == true);
            nearCommercial = SetTrueFalseToYesOrNo(ho.underwriting?.NearIndustrial == true);
            trampoline = SetTrueFalseToYesOrNo(ho.underwriting?.Trampoline == true);
            converted = SetTrueFalseToYesOrNo(ho.underwriting?.PropertyConverted == true);
            // `daycare` and `numberOccupied` are read by `Supplemental`. Only 1 or 2 families
            // answer "No" to three or more unrelated occupants, so a blank or any other count
            // answers "Yes".
            daycare = SetTrueFalseToYesOrNo(ho.BusinessOnPremises == "Daycare");
            if (ho.Families == "1" || ho.Families == "2") numberOccupied = "No";
            else numberOccupied = "Yes";

            // The pool follow-up fields are set only when a pool exists, matching the condition
            // `Supplemental` uses before writing them.
            poolType = GetPoolType(ho.Pool);
            if (poolType != "None")
            {
                fullOfWater = "Yes";
                poolDivingboardSlide = SetTrueFalseToYesOrNo(ho.PoolDivingboardSlide);
                poolFence = SetTrueFalseToYesOrNo(ho.PoolFence || ho.PoolScreenedEnclosure);
            }

            accreditedBuilder = SetTrueFalseToYesOrNo(ho.AccreditedBuilder);

            securedCommunity = GetSecuredCommunity(ho.GatedCommunity);
            // A blank protection class defaults to "10".
            if (string.IsNullOrWhiteSpace(ho.ProtectionClass)) protectionClass = "10"; else protectionClass = ho.ProtectionClass;
            
            // Flood
            activeFloodPolicy = SetTrueFalseToYesOrNo(ho.FloodPolicy);
            // Flood values are built only with the flood endorsement. Building and contents
            // coverage fall back to `coverageA` and `coverageC`, which is why those are computed
            // earlier. `barrierIsland` and `basement` are only ever set to "Yes" here. Prior flood
            // loss counts from either the claims list or the flood record. The elevation
            // difference is set only when a certificate exists.
            if (ho.FloodEndorsement)
            {

                flood = QRFrontDoorClient.GetFloodById(client.Id);

                floodDeductible = GetFloodDeductible(flood.FloodDeductible);
                // The zone is upper-cased before mapping, and `?.` keeps a null zone null so
                // `GetFloodZone` takes its blank branch.
                floodzone = GetFloodZone(flood.FloodZone?.ToUpper());


                if (!string.IsNullOrWhiteSpace(flood.BuildingCoverage)) { buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage); }
                else { buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(coverageA); }

                if (!string.IsNullOrWhiteSpace(flood.ContentsCoverage)) { contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage); }
                else { contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(coverageC); }

                if (!string.IsNullOrWhiteSpace(ho.SiteAccess) && ho.SiteAccess.Contains("Island")) { barrierIsland = "Yes"; }


                if (ho.FoundationType == "Basement") { basement = "Yes"; }

                floodLoss = SetTrueFalseToYesOrNo(CF.PriorFloodLoss(claimsList) || flood.PriorFloodLoss == "Yes");
                elevationCertificate = SetTrueFalseToYesOrNo(flood.HaveFloodElevationCert);
                if (flood.HaveFloodElevationCert) { elevationDifference = GetElevationDifference(flood.ElevationDifference); }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Maps the entered deductibles, then, unless either one is excluded, replaces them with
        /// the pair chosen by `CF.GetBestAOPWindCombo` from the site's option lists. When either is
        /// excluded, the mapped values are kept as they are. HO-4 and HO-6 use coverage C instead
        /// of coverage A as the basis. `CarrierSpecificTranslator` calls this with `Premier` false.
        /// </summary>
        private void SetAopHurricaneDeductible(bool Premier)
        {
            AOPDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, Premier);
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible, Premier);

            string bestComboCoverageA = coverageA;
            if (ho.FormType.Contains("HO-4") || ho.FormType.Contains("HO-6"))
            {
                bestComboCoverageA = coverageC;
            }

            if (ho.HurricaneDeductible != "Excluded" && ho.AllOtherPerilsDeductible != "Excluded")
            {
                var bestCombo = CF.GetBestAOPWindCombo(SiteAOP, SiteHurr, bestComboCoverageA, AOPDeductible, hurricaneDeductible);
                AOPDeductible = bestCombo.Item1;
                hurricaneDeductible = bestCombo.Item2;

                if (Premier) { AOPDeductible = CF.GetFormattedDollarAmount(AOPDeductible); }

                // Short values without a percent sign get one: "2" becomes "2%". A value of
                // exactly three characters, such as "10%" or "500", is left as is. Only with
                // `Premier` and a value longer than 3 is it reformatted as dollars, with the "$"
                // removed for HO-3 and kept for HO-6.
                if (hurricaneDeductible.Length < 3 && !hurricaneDeductible.Contains("%")) { hurricaneDeductible += "%"; }
                else if (Premier && hurricaneDeductible.Length > 3)
                {
                    if (ho.FormType.Contains("HO-3"))
                    {
                        hurricaneDeductible = CF.GetFormattedDollarAmount(hurricaneDeductible);
                        hurricaneDeductible = hurricaneDeductible.Replace("$", "");
                    }
                    else if (ho.FormType.Contains("HO-6"))
                    {
                        hurricaneDeductible = CF.GetFormattedDollarAmount(hurricaneDeductible);
                    }
                }
            }
        }



        #region General Translators

        private string SetTrueFalseToYesOrNo(bool Submitted)
        {
            if (Submitted) return "Yes"; else return "No";
        }

        /// <summary>
        /// "+2" and "3 or more" share the site's top option. Unknown or null input returns "0", the
        /// same as an entered "0".
        /// </summary>
        private string GetElevationDifference(string Submitted)
        {
            switch (Submitted)
            {
                case "Below 0":
                    return "-1";
                case "0":
                    return "0";
                case "+1":
                    return "+1";
                case "+2":
                case "3 or more":
                    return "+2 or More";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// A blank zone becomes "X" with a note when hands-free, and stays blank otherwise. AR and
        /// A99 become "A". Any zone containing V other than plain "V", such as "VE", becomes "V",
        /// and `addDesc` records that the quote has no flood endorsement. Every other zone is
        /// passed through with a note. Each non-blank case and the hands-free blank case add a line
        /// to `pqMessages`.
        /// </summary>
        private string GetFloodZone(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted))
            {
                if (handsFree)
                {
                    pqMessages += "Flood zone not entered in QuoteRush. Quoted as X." + Environment.NewLine;
                    return "X";
                }
                else
                {
                    return "";
                }
            }
            else if (Submitted == "AR")
            {
                pqMessages += "Flood zone AR not available on site. Quoted as A." + Environment.NewLine;
                return "A";
            }
            else if (Submitted == "A99")
            {
                pqMessages += "Flood zone A99 not available on site. Quoted as A." + Environment.NewLine;
                return "A";
            }
            else if (Submitted != "V" && Submitted.Contains("V"))
            {
                addDesc += "No Flood Endorsement on quote.";
                pqMessages += "Flood Endorsement not available for Flood zone " + Submitted + ". Quoted with NO Flood Endorsement." + Environment.NewLine;
                return "V";
            }
            else
            {
                pqMessages += "Flood zone " + Submitted + "." + Environment.NewLine;
                return Submitted;
            }
        }

        /// <summary>
        /// Amounts are rounded up to the site's tiers: 1000 stays "$1,000", 1250 to 2500 become
        /// "$2,500", and 3000 to 5000 become "$5,000". Anything else, including larger amounts,
        /// returns "".
        /// </summary>
        private string GetFloodDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "1000":
                    return "$1,000";
                case "1250":
                case "1500":
                case "2000":
                case "2500":
                    return "$2,500";
                case "3000":
                case "3500":
                case "4000":
                case "4500":
                case "5000":
                    return "$5,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unknown or null answers map to "None", the same as "No".
        /// </summary>
        private string GetSecuredCommunity(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "None";
                case "Single Entry":
                    return "Single entry leads to subdivision";
                case "24 hr Security":
                    return "24 hour security patrol";
                case "24 hr Manned Gate":
                    return "24 hour manned gates to all entrances";
                case "Passkey Gate":
                    return "Passkey gates to all entrances";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// A null location matches no case, and it and any unlisted value fall through to "No".
        /// </summary>
        private string GetMobileHomePark(string Submitted)
        {
            switch (Submitted)
            {
                case "Park":
                    return "Approved Park";
                case "Subdivision":
                    return "Qualified Subdivision";
                case "None":
                    return "No";
            }
            return "No";
        }
        #endregion
    }
}
