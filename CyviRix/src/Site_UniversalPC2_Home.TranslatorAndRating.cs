using System;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_UniversalPC2_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Prepares the page values from the lead with the class's own translators.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            formType = GetFormType(ho.FormType);
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            policyEffectiveDateYMD = CF.CreateAcordDateTime(policyEffectiveDate, true);

            prefix = GetTitle(client.NamePrefix);
            suffix = GetSuffix(client.NameSuffix);
            emailAddress = CF.GetValidEMail(client.EmailAddress);
            coAppEmailAddress = CF.GetValidEMail(client.CoApplicantEmail);
            insuredRelationship = GetRelationshipToInsured(client.CoApplicantRelationship);
            phoneNumber = CF.GetNumbersOnly(client.PhoneNumber);
            phoneType = GetPhoneType("Home");
            city = client.City;
            country = "United States";
            // Case and surrounding spaces are ignored, so " 12 Main St" and "12 main st" count as
            // the same address. Trim is called on both addresses, so both must be non-null.
            isMailingSameAsProperty = client.Address.Trim().ToLower() == ho.Address.Trim().ToLower();

            usageType = GetUsageType(ho.UsageType);
            // Occupancy comes from the same UsageType input as usageType, so the two always change
            // together.
            occupancyType = GetOccupancyType(ho.UsageType);
            structureType = GetStructureType(ho.StructureType);
            construction = GetConstructionPC2(ho.Construction);
            stories = GetStories(ho.Stories);
            floor = ho.Floor;
            homeFoundation = GetFoundation(ho.FoundationType);
            heatSource = GetPrimaryHeatSource(ho.PrimaryHeatSource);
            homePurchaseDate = ho.PurchaseDate;
            homePurchasePrice = ho.PurchasePrice;
            // Non-digits are stripped before parsing. "2002" counts as 2002 or newer; "2001" does
            // not.
            age2002OrNewer = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.YearBuilt)) >= 2002;
            covAInt = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageA));

            roofCovering = GetRoofCovering(ho.RoofCovering);
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofWallAttachment = GetRoofWallConnection(ho.RoofWallConnection);
            roofShape = GetRoofShape(ho.RoofShape);
            roofShapeWindMit = GetRoofShapeWindMit(ho.RoofShape);
            roofType = GetRoofType(ho.RoofMaterial);
            // This needs age2002OrNewer from the year-built step above, so that step must stay
            // before this line. Example: YearBuilt "2005" gives 2005 >= 2002, so the 2002
            // opening-protection table is used.
            openingProtection = age2002OrNewer ? GetOpeningProtection2002(ho.OpeningProtection) : GetOpeningProtection(ho.OpeningProtection);
            swr = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
            IBHS = GetIBHS(ho.IBHS);
            bceg = ho.BCEG;
            firestationDistance = ho.FireStation;

            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);

            coverageF = GetCoverageF(ho.CoverageF);
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            extendLawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            // The amount is read only when water backup is chosen. Otherwise an empty string is
            // sent.
            waterBackup = ho.WaterBackup ? GetWaterBackupAmount(ho.WaterBackupAmount) : "";

            return true;
        }

        /// <summary>
        /// The rating page's controls are not known here: the agent rates the quote; unattended
        /// runs end the quote.
        /// </summary>
        private string Rating()
        {
            infoBox.Update(browser.SafehWnd(), "Rating Page", LogFileName, false);
            RatingPageVisited = true;
            return ContinueManually("Rate the quote", "rating.aspx");
        }

        /// <summary>
        /// The premium page's controls are not known here: the agent saves the quote from it;
        /// unattended runs end the quote.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName, false);
            return ContinueManually("Add the premium shown as a quote entry", "premium.aspx");
        }

        /// <summary>
        /// Hands-free runs record a zero quote, set the result to "Error", clear valid, close the
        /// browser and return at once. Attended runs hand the page to the agent and return only
        /// after the agent leaves it. Both paths return an empty string.
        /// </summary>
        private string ContinueManually(string task, string page)
        {
            if (handsFree)
            {
                string error = task + " could not be done automatically.";
                infoBox.Update(browser.SafehWnd(), error, LogFileName, false);
                CreateZeroQuote(error);
                result = "Error";
                valid = false;
                browser.Close();
                return "";
            }
            infoBox.Update(browser.SafehWnd(), task + ", please continue manually", LogFileName, true);
            // The browser URL is lowercased before the check, so page must be passed in lower
            // case. Otherwise the test never matches and the wait ends at once. The loop also ends
            // when the user moves to the next site or cancels quoting.
            while (browser.GETURL().ToLower().Contains(page) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
    }
}
