/*
 * Drives the carrier's homeowners quoting site in a Selenium-controlled Chrome session, turning
 * one client record and one property record into form entries and, in the end, a saved quote or a
 * zero quote. CarrierSpecificTranslator runs first and converts the records into the private
 * string fields, using the Get… lookup methods at the bottom of the class. ScanForPage works out
 * which page is showing by probing for marker elements and returns the matching handler. The
 * handlers read the translated fields and change a few of them, such as coverage amounts after a
 * replacement cost estimate or a chosen producer. Each handler fills its page once, behind its
 * Visited flag, then clicks Continue in hands-free mode or waits for the user, and polls
 * CheckErrors until the page marker goes away. Page errors, MFA failures and rejected logins end
 * the run with a zero quote, and PremiumPage saves a quote each time the displayed premium
 * changes.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
// ReSharper disable All

namespace CyviRix
{
    using Automation;
    using EllaNia;
    using OpenQA.Selenium;
    using OpenQA.Selenium.Chrome;
 	using OpenQA.Selenium.Support.UI;
	using System.Data.SqlTypes;
    using System.Windows.Forms;
	using CyviRix.MFA;

	/// <summary>
	/// One instance carries a single client (C) and property (H) through one quoting run. The
	/// visited flags, the translated strings, the retry counter and the inherited wo premium all
	/// live on the instance and persist between handler calls. A handler can therefore be entered a
	/// second time for the same page, and it must rely on its own flag, not on the page, to know
	/// whether it has already filled anything.
	/// </summary>
	public sealed class Site_AutoOwners_Home : WebSitePropertyCarrier
    {
        // ReSharper disable PossibleLossOfFraction
        // ReSharper disable InconsistentNaming
        // ReSharper disable EmptyNamespace
        #region Instance Variables
        // ReSharper disable NotAccessedField.Local
        private bool HomePageVisited = false;
        /// <summary>
        /// Each page handler sets its flag the first time it runs and fills its fields only then.
        /// When the same page is detected again, for example after the user edits something or
        /// after a wait loop returns, the handler skips straight to its Continue and wait steps, so
        /// values the user corrected on the page are not overwritten. The home page flag above
        /// follows the same rule.
        /// </summary>
        private bool FairCreditPageVisited = false;
        private bool ApplicantPageVisited = false;
        private bool InsuredPageVisited = false;
        private bool InsuranceScorePageVisited = false;
        private bool HomeLocationPageVisited = false;
        private bool CoveragePageVisited = false;
        private bool HomeDetailsPageVisited = false;
        private bool AdditionalCoveragePageVisited = false;
        private bool PolicyQuesstionsPageVisited = false;
        private bool LocationQuestionsPageVisited = false;

        /// <summary>
        /// Set the first time ScanForPage finds an attached window, so the maximize and
        /// bring-to-front calls happen once per run rather than on every scan. A failure in those
        /// calls is swallowed and the flag stays set.
        /// </summary>
        private bool siteMaxed = false;

        /// <summary>
        /// The strings below are filled by CarrierSpecificTranslator in the exact text the site's
        /// lists and boxes expect. Most stay null until it runs, and some stay null afterwards when
        /// their condition is not met, for example the update years when no later year is given, or
        /// waterBackupLimit when water backup is not requested. Handlers test for blank before
        /// using the conditional ones.
        /// </summary>
        private string coverageA = null;
        private string coverageC = null;
        private string coverageD = null;
        private string entityType = null;
        private string gender = null;
        private string coAppGender = null;
        private string coAppSuffix = null;
        private string formType = null;
        private string usageType = null;
        private string milesToCoast = null;
        private string stories = null;
        private string wallConstruction = null;
        private string foundation = null;
        private string roofShapeDiscount = null;
        private string roofMaterial = null;
        /// <summary>
        /// Holds exactly ten digits or an empty string. ApplicantPage slices it into three parts of
        /// 3, 3 and 4 characters for the area code, exchange and line number boxes, which is why
        /// any other length is cleared in the translator.
        /// </summary>
        private string phoneNumberPrimary = null;

        private string coverageE = null;
        private string coverageF = null;
        /// <summary>
        /// AOP deductible text such as "1,000". GetWindHail strips it to digits to decide whether a
        /// dollar wind or hail amount adds anything beyond it, and the NC and FL composite
        /// deductible texts are built from it.
        /// </summary>
        private string allOtherPerils = null;
        private string windHail = null;
        /// <summary>
        /// Either a percent text such as "2%" or a dollar text. In Florida the composite deductible
        /// includes it only when it contains a percent sign; for excluded wind it holds the
        /// combined "250 AOP / Wind Excluded" text.
        /// </summary>
        private string hurricaneDeductible = null;
        /// <summary>
        /// The electrical, heating and plumbing update years stay null unless the record gives a
        /// year that CF.GetYearsDifferenceBetweenYears reports as later than YearBuilt, and the
        /// coverage page skips blank ones.
        /// </summary>
        private string electricalYear = null;
        private string roofACV = null;
        private string townhouseOrRowhouse = null;
        private string heatingYear = null;
        private string plumbingYear = null;
        private string mortgage = null;
        private string basement = null;
        /// <summary>
        /// Fortified-home answer in the site's wording. Any value other than "No" marks a fortified
        /// designation, which makes the translator build windMitDate and makes HomeDetailsPage fill
        /// the certificate date.
        /// </summary>
        private string IBHS = null;
        private string protectiveDevices = null;
        private string centralStationAlarm = null;
        private string swimmingPool = null;
        private string screenedEnclosure = null;
        private string screenedCoverage = null;
        private string waterBackupLimit = null;
        private string basementType = null;
        private string ordinanceLaw = null;
        private string earthquakeCoverage = null;
        private string newPurchase = null;
        /// <summary>
        /// Digits of the wind mitigation inspection date, or "0101" followed by the current year
        /// when the record has none. HomeDetailsPage types the whole string into the certificate
        /// month box.
        /// </summary>
        private string windMitDate = null;
        private string previousClaims = null;
        private string roofCovering = null;
        private string roofDeckAttachment = null;
        private string roofWallConnection = null;
        private string windSpeed = null;
        /// <summary>
        /// Stored as "TRUE" or "FALSE" because FairCreditPage matches it against radio button
        /// values, not against visible list text.
        /// </summary>
        private string creditPermission = null;
        private string acceptTerms = null;
        private string maritalStatus = null;
        private string phoneNumber = null;
        /// <summary>
        /// Id of the additional-name text box that is still free after ApplicantPage has placed an
        /// entity name: the second box for entities, the first box for individuals.
        /// </summary>
        private string additionalNameId = null;
        private string agentName = null;
        /// <summary>
        /// Digits of the earlier of the two applicants' birth dates, used for the mature applicant
        /// date question. It stays null when the comparison throws, and only hands-free runs then
        /// fill it from the client's date.
        /// </summary>
        private string oldestDOB = null;
        /// <summary>
        /// Composite deductible text, built only for NC and FL. CoveragePage uses it when the page
        /// has one combined deductible list instead of a separate AOP list. In other states it
        /// stays null.
        /// </summary>
        private string deductible = null;
        /// <summary>
        /// Can come from a saved carrier default, from a prompt on the details page, or be set to
        /// "None" or "Solid Fuel". The wood and coal heating answer on the same page is derived
        /// from it.
        /// </summary>
        private string fireplaceType = null;
        private string woodCoalHeating = null;
        /// <summary>
        /// Rental days entered on the location page for non HO-3 forms: 365 or 180, depending on
        /// the raw usage type.
        /// </summary>
        private string daysRented = null;
        private string dayCare = null;
        private string business = null;
        private string renovation = null;
        /// <summary>
        /// Body of water named for the coastal question, chosen from the property county by
        /// GetNearestSaltWater.
        /// </summary>
        private string nearestSaltWater = null;
        /// <summary>
        /// Yes or No derived from the zone code. When it is Yes, the raw zone code is still typed
        /// separately into the map zone box.
        /// </summary>
        private string floodZone = null;
        /// <summary>
        /// Yes when the record marks the property as wind-only eligible. It answers both the
        /// windstorm question on the location page and the wind pool question on the details page.
        /// </summary>
        private string windOnlyEligible = null;
        /// <summary>
        /// Reset to "No" by the translator just before GetHurricaneDeductible runs, which switches
        /// it to "Yes" when wind is excluded. It answers the wind exclusion list on the details
        /// page.
        /// </summary>
        private string excludeWind = null;
        private string canceledDeclined = null;
        private string clientSuffix = null;
        private string lossAssessment = null;
        /// <summary>
        /// Co-applicant relationship in the site's wording. It is only set when the co-applicant
        /// has both a first and a last name.
        /// </summary>
        private string relationshipToInsured = null;
        /// <summary>
        /// Digits only. Wherever the site splits a date into three boxes, it is read by position:
        /// characters 0 to 1 are the month, 2 to 3 the day and 4 to 7 the four-digit year.
        /// </summary>
        private string effectiveDate = null;
        private string coAppDateOfBirth = null;
        private string clientDateOfBirth = null;
        /// <summary>
        /// Prior policy expiration digits. They are kept only at exactly eight characters, and
        /// hands-free runs fall back to the effective date when they are blank.
        /// </summary>
        private string expDate = null;
        /// <summary>
        /// Miles to the fire department as text. Only NC produces a number; every other state
        /// leaves it empty.
        /// </summary>
        private string distanceToStation = null;
        /// <summary>
        /// Starts as the property's city for a partial match on the fire department list, and is
        /// replaced by the option actually chosen when that match fails.
        /// </summary>
        private string respondingFireDepartment = null;
        /// <summary>
        /// The site's label for the prior carrier, or "Other". "Other" makes PolicyQuesstionsPage
        /// open the free-text carrier box and type the record's own carrier name.
        /// </summary>
        private string currentCarrier = null;
        /// <summary>
        /// First and last name joined by a space, typed into the insured name box on the
        /// start-proposal form.
        /// </summary>
        private string namedInsured = null;
        /// <summary>
        /// Counts rejected MFA codes. The first rejection asks for a new code; a second rejection
        /// ends the run.
        /// </summary>
        private int mfaCodeRetries = 0;
        #endregion

        /// <summary>
        /// Cleared again after a rejected code, so the recursive retry in
        /// MultiFactorAuthenticationPage runs the full entry sequence a second time instead of
        /// falling straight through.
        /// </summary>
        private bool MultiFactorAuthenticationPageVisited = false;
        #region Carrier Properties

        /// <summary>
        /// Used in prompts and log lines, and passed to the credential check and the replacement
        /// cost helpers.
        /// </summary>
        public override string CarrierName { get { return "Auto Owners"; } }
        /// <summary>
        /// Fixed identifier that ties saved carrier defaults and the MFA pass-through request to
        /// this carrier. A new Guid is parsed from the same text on each read, so every read gives
        /// an equal value.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fed187-33b1-11ea-b9f6-000d3a7ae61a");
        #endregion

        /// <summary>
        /// All setup is done by the base constructor. This type adds none, so every translated
        /// field stays unset until CarrierSpecificTranslator runs.
        /// </summary>
        public Site_AutoOwners_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        #region Carrier Specific Methods

        /// <summary>
        /// Auto-Owners Version of OpenPolicy.  Typical BelmeRo solution for opening a policy will find the search box, type a Policy ID, then perform a search.
        ///    Upon arrival, we look for the first link that has /ose/customer/customer-dashboard/#/proposal-dashboard/proposal/ in the url.
        ///    If the policy ID entered is found, then that should be the first link and is clicked to open the policy.
        /// </summary>
        /// <param name="PolicyID">Given policy ID to open</param>
        protected override void OpenPolicy(string PolicyID)
        {
            // Polls for about 10 seconds for the search box. If it never appears the method still
            // carries on with the entry steps, and those steps then find nothing to fill.
            DateTime StartTime = System.DateTime.Now;
            while (!browser.TextBoxByNameExists("searchOption", "NoRegEx") && CF.ElapsedTime(StartTime) < 10)
                CF.WaitUsingTicks(1);

            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Setting Policy ID", LogFileName);
            try
            {
                // The policy ID is typed only in a Chrome session. Any exception from the entry is
                // swallowed, so a failed entry still falls through to the search click.
                if (this.browser is AutomateChrome)
                {
                    if (browser.TextBoxByNameSetValue("searchOption", PolicyID) == "NoPage")
                        return;
                }
            }
            catch { }

            // Short pauses around the search give the page time to settle before the next lookup.
            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Search", LogFileName);
            // A "NoPage" result means the window is gone, so there is nothing left to search or
            // open.
            if (browser.ButtonByIdClick("searchSubmitButton", "NoRegEx") == "NoPage")
                return;

            CF.WaitUsingTicks(1);
            try
            {
                // The result link is found with raw Selenium calls, so this step does nothing
                // outside Chrome.
                if (this.browser is AutomateChrome chrome)
                {
                    // Takes the first anchor whose href contains the proposal dashboard path,
                    // which relies on the search having put the matching proposal first. Any
                    // exception from the lookup or the click is swallowed, so an empty result list
                    // simply leaves the page as it is.
                    IWebElement link = chrome.FindElementByXPath("//a[contains(@href, \"/ose/customer/customer-dashboard/#/proposal-dashboard/proposal/\")]");
                    infoBox.Update(browser.SafehWnd(), "Clicking Policy Link", LogFileName);
                    chrome.ClickElement(link);
                }
            }
            catch { }
        }

        /// <summary>
        /// Typical location for parameters that do not apply to Home Solution.  These parameters would need to be added, 
        /// and requires programming to utilize in the site.
        /// </summary>
        protected override void GetDefaults()
        {
            // FirstOrDefault combined with ?. leaves agentName null when no saved default exists.
            // ApplicantPage then takes the first producer option in hands-free mode or asks the
            // user.
            agentName = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersAgentName")?.DefaultValue;
            // A null fireplaceType likewise makes HomeDetailsPage choose or ask for a fireplace
            // type when the property has fireplaces.
            fireplaceType = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersFirePlaceType")?.DefaultValue;
        }

        /// <summary>
        /// Converts the client and property records into the site-ready strings held in the fields,
        /// and returns true on every path it reaches. Order matters in several places: coverageA is
        /// set before GetWindHail, which reads that field; excludeWind is reset before
        /// GetHurricaneDeductible can change it; the hands-free fallbacks run last so they see the
        /// final values. An exception here propagates to the caller, except in the birth date
        /// comparison, which has its own catch.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // The effective date goes through CF.DateSetPolicyEffectiveDate before only its digits
            // are kept. Later code slices these digits as month, day and four-digit year.
            effectiveDate = CF.GetNumbersOnly(CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName));
            expDate = CF.GetNumbersOnly(ho.PropertyCurrentPolicyExpDate);
            // The expiration date is kept only when it has exactly 8 digits. Any other length is
            // blanked so the prior-carrier date boxes are skipped.
            if (expDate.Length != 8)
                expDate = "";

            // The form program text depends on the state. An unsupported form gives an empty
            // string, which CoveragePage still passes to the program list.
            formType = GetFormType(ho.FormType);

            namedInsured = client.NameFirst + " " + client.NameLast;
            // Entity type, suffix, marital status and gender are mapped to the site's list text;
            // the lookup methods show what blank or unknown input turns into.
            entityType = GetEntityType(client.EntityType);
            clientSuffix = GetSuffix(client.NameSuffix);
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            gender = GetGender(client.Gender);
            // Client birth date kept as digits. AddInsuredPage slices it as month, day and year,
            // and hands-free runs fill a fixed value when it is blank.
            clientDateOfBirth = CF.GetNumbersOnly(client.DateOfBirth);
            // Co-applicant values are converted only when both first and last names exist.
            // Otherwise they stay null, and AddInsuredPage adds no household member.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                coAppSuffix = GetSuffix(client.CoApplicantNameSuffix);
                relationshipToInsured = GetRelationship(client.CoApplicantRelationship);
                coAppDateOfBirth = CF.GetNumbersOnly(client.CoApplicantDateOfBirth);
                coAppGender = GetGender(client.CoApplicantGender);
            }
            try
            {
                // Keeps the earlier birth date: Compare greater than zero means the client was
                // born after the co-applicant, so the co-applicant's digits are used. With no
                // co-applicant date, the client's date is used. An unparsable date throws into the
                // empty catch and leaves oldestDOB null.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth) && DateTime.Compare(Convert.ToDateTime(client.DateOfBirth), Convert.ToDateTime(client.CoApplicantDateOfBirth)) > 0)
                    oldestDOB = CF.GetNumbersOnly(client.CoApplicantDateOfBirth);
                else
                    oldestDOB = CF.GetNumbersOnly(client.DateOfBirth);
            }
            catch { }
            
            // Only the exact text "Yes" grants permission; blank, null or any other wording
            // becomes "FALSE".
            if (client.CreditPermission == "Yes")
                creditPermission = "TRUE";
            else
                creditPermission = "FALSE";

            // Takes the first non-blank of the main, cell and alternate phone numbers, or an empty
            // string when all three are blank.
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
                phoneNumber = client.PhoneNumber;
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
                phoneNumber = client.PhoneCell;
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                phoneNumber = client.PhoneNumberAlt;
            else
                phoneNumber = "";

            // A number that does not reduce to exactly ten digits is dropped, so the three phone
            // boxes stay untouched. For example, a number written with a leading country code of 1
            // reduces to eleven digits and is cleared.
            phoneNumberPrimary = CF.GetNumbersOnly(phoneNumber);
            if (phoneNumberPrimary.Length != 10)
                phoneNumberPrimary = "";

            // Usage maps Rental to Primary for the occupancy list. LocationQuestionsPage and
            // AdditionalCoveragePage still read the raw UsageType for their rental decisions.
            usageType = GetUsageType(ho.UsageType);

            // When miles to coast is missing it is computed, written back to the record through
            // the service, and shown on the main form unless the run is hands-free, so later runs
            // can reuse the stored value.
            if (string.IsNullOrWhiteSpace(ho.MilesToCoast))
            {
                ho.MilesToCoast = CF.GetMilesToCoast(ho);
                QRFrontDoorClient.UpdateMilesToCoast(ho.Id, ho.MilesToCoast);
                if (!handsFree)
                    belmeRo.txtMilesToCoast.Text = ho.MilesToCoast;
            }
            // Converted to "Yes" below 2 miles. The raw number in ho.MilesToCoast is still used
            // later for the distance box on the location page.
            milesToCoast = GetMilesToCoast(ho.MilesToCoast);
            nearestSaltWater = GetNearestSaltWater(ho.County);
            // Zone codes X, B and C, and a blank zone, count as no flood zone; every other code
            // counts as Yes.
            floodZone = GetFloodZone(ho.FloodZone);
            // Yes and No strings are built through GetYesNoFromBool so every answer matches the
            // lists' option text exactly.
            windOnlyEligible = GetYesNoFromBool(ho.WindOnlyEligible == "Yes");
            renovation = GetYesNoFromBool(ho.UnderRenovation);
            // Stories are mapped to the site's story labels, with 3 and 4 both becoming "3+
            // Story".
            stories = GetStories(ho.Stories);
            // Basement finish and basement type only apply when the foundation is a basement;
            // otherwise both become "None". basementType is always "Block" for a basement and
            // feeds the water backup form, while basement holds the finish level for the coverage
            // page.
            if (ho.FoundationType == "Basement")
                basement = GetBasementPercentFinished(ho.BasementPercentFinished);
            else
                basement = "None";
            // Foundation text for the coverage page, in which a basement counts as Open (see
            // GetFoundation).
            foundation = GetFoundation(ho.FoundationType);
            if (ho.FoundationType == "Basement")
                basementType = "Block";
            else
                basementType = "None";
            // Wall construction may recurse into the frame or masonry sub-field for mixed
            // constructions (see GetConstruction).
            wallConstruction = GetConstruction(ho.Construction);
            // Mortgage is Yes only for the exact text "Yes".
            mortgage = GetYesNoFromBool(ho.Mortgage == "Yes");
            // Roof actual cash value is answered Yes exactly when personal property replacement
            // cost is not requested, which ties the two answers together.
            roofACV = GetYesNoFromBool(!ho.OptionalPersonalPropertyReplacementCost);
            townhouseOrRowhouse = GetYesNoFromBool(ho.StructureType.Contains("Townhouse") || ho.StructureType.Contains("Rowhouse"));
            // A hip roof shape drives the roof shape discount answer used in the Florida wind
            // mitigation section.
            roofShapeDiscount = GetYesNoFromBool(ho.RoofShape == "Hip");
			// Roof material text depends on whether the roof is rated impact resistant (see
			// GetRoofMaterial).
			roofMaterial = GetRoofMaterial(ho.RoofMaterial);
			// Pool answer combines the pool type and whether it is fenced; no pool gives an empty
			// string, which skips the pool list.
			swimmingPool = GetSwimmingPool(ho.Pool, ho.PoolFence);
            // An update year is kept only when CF.GetYearsDifferenceBetweenYears reports a
            // positive gap from YearBuilt, so an update given in the build year leaves the field
            // null and its box empty. The same rule is applied to heating and plumbing below.
            if (!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) && CF.GetYearsDifferenceBetweenYears(ho.UpdateElectricalYear, ho.YearBuilt) > 0)
            {
               electricalYear = ho.UpdateElectricalYear;
            }
            if (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) && CF.GetYearsDifferenceBetweenYears(ho.UpdateHeatingYear, ho.YearBuilt) > 0)
            {
                heatingYear = ho.UpdateHeatingYear;
            }
            if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) && CF.GetYearsDifferenceBetweenYears(ho.UpdatePlumbingYear, ho.YearBuilt) > 0)
            {
                plumbingYear = ho.UpdatePlumbingYear;
            }

            // Miles to the fire department come from the fire station answer, and only NC produces
            // a value.
            distanceToStation = GetMilesToFireDepartment(ho.FireStation);

            // Coverage A is passed through CF.RoundUp with a step of 100. GetWindHail and
            // SetCoverageD below both read coverageA, so it must be set first.
            coverageA = CF.RoundUp(ho.CoverageA, 100);

            // Coverage C gets the same rounding and is then reduced to digits so it can be
            // compared as a number.
            coverageC = CF.GetNumbersOnly(CF.RoundUp(ho.CoverageC, 100));
            // Renters forms get a floor on Coverage C: an amount of 4,500 is raised to 6000, and
            // the change is added to the quote description.
            if (ho.FormType.Contains("HO-4"))
            {
                if (CF.ConvertStringToInteger(coverageC) < 6000)
                {
                    addDesc = addDesc + "Coverage C increased to minimum of 6,000.";

                    coverageC = "6000";
                }
            }

            // SetCoverageD raises D to a state minimum relative to A or C before the result is
            // rounded to a step of 100; the percentages are in SetCoverageD.
            coverageD = CF.RoundUp(SetCoverageD(coverageA, coverageC, ho.CoverageD), 100);

            // Coverage E and F are snapped to limits the site's lists offer; see their lookups for
            // which amounts move up or down.
            coverageE = GetCoverageE(ho.CoverageE);

            coverageF = GetCoverageF(ho.CoverageF);

            // Reset before the hurricane deductible lookup, which may switch it to "Yes" for
            // excluded wind.
            excludeWind = "No";

			// AOP deductible text depends on the state and, in NC, on the form.
			allOtherPerils = GetAOP(ho.AllOtherPerilsDeductible);
            // Wind and hail text depends on the AOP just computed. Outside NC it may be "Included
            // in AOP" or a higher dollar step.
            windHail = GetWindHail(allOtherPerils, ho.WindHailDeductible);
            // Florida reads the separate hurricane field; every other state derives the hurricane
            // value from the wind and hail field.
            if (ho.State == "FL")
                hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            else
                hurricaneDeductible = GetHurricaneDeductible(ho.WindHailDeductible);
            // NC composite deductible. A percent wind value is labelled Wind/Hail on HO-3 forms
            // and Named Storm otherwise. A dollar wind value no larger than AOP, or any HO-6 form,
            // collapses to one All Perils amount. For example, AOP "1,000" with wind "2,000" on
            // HO-3 gives "1,000 AOP / 2,000 Windstorm Or Hail", while wind "1,000" gives "1,000
            // All Perils".
            if (ho.State == "NC")
            {
                if (windHail.Contains("%"))
                {
                    if (ho.FormType.Contains("HO-3"))
                        deductible = allOtherPerils + " AOP / " + windHail + " Wind/Hail";
                    else
                        deductible = allOtherPerils + " AOP / " + windHail + " Named Storm";
                }
                else
                {
                    if (CF.ConvertStringToInteger(CF.GetNumbersOnly(windHail)) <= CF.ConvertStringToInteger(CF.GetNumbersOnly(allOtherPerils)) || ho.FormType.Contains("HO-6"))
                    {
                        deductible = allOtherPerils + " All Perils";
                    }
                    else
                    {
                        deductible = allOtherPerils + " AOP / " + windHail + " Windstorm Or Hail";
                    }
                }
            }
            else if (ho.State == "FL")
            {
                if (hurricaneDeductible.Contains("%"))
                {
                    deductible = allOtherPerils + " AOP / " + hurricaneDeductible + " Hurricane";
                }
                else
                {
                    deductible = allOtherPerils + " All Perils";
                }
            }
            // waterBackupLimit stays null when water backup is not requested, and
            // AdditionalCoveragePage only reads it when water backup is requested.
            if (ho.WaterBackup)
                waterBackupLimit = GetWaterBackupAmount(ho.WaterBackupAmount);
            
            // Blank results from these three lookups mean the matching optional coverage is
            // skipped on the additional coverage page.
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            ordinanceLaw = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            earthquakeCoverage = GetEarthquakeDeductible(ho.EarthquakeDeductible);

            // Prior claims are read from the service only when the record says Yes. Even then the
            // answer is Yes only if a claim is dated within five years (see GetClaims).
            if (ho.Claims == "Yes")
                previousClaims = GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id));
            else
                previousClaims = "No";

            IBHS = GetIBHS(ho.IBHS);
            // An inspection date is needed whenever a fortified level is claimed. Without one, the
            // first day of the current year is used in the same month, day, year digit layout.
            if (IBHS != "No")
            {
                if (!string.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate))
                    windMitDate = CF.GetNumbersOnly(ho.WindMitigationInspectionDate);
                else
                    windMitDate = "0101" + DateTime.Today.Year;
            }

			// Protective devices is Yes only when deadbolts, a fire extinguisher and some fire
			// alarm are all present.
			protectiveDevices = GetYesNoFromBool(ho.underwriting.Deadbolts && ho.underwriting.FireExtinguisher && ho.FireAlarm != "None");
			// Both alarms reporting to a central station give "Both", one alone gives its own
			// name, and neither gives an empty string, which makes HomeDetailsPage skip that list.
			if (ho.FireAlarm == "Rep to Central Station" && ho.BurglarAlarm == "Rep to Central Station")
                centralStationAlarm = "Both";
            else if (ho.FireAlarm == "Rep to Central Station")
                centralStationAlarm = "Fire";
            else if (ho.BurglarAlarm == "Rep to Central Station")
                centralStationAlarm = "Burglary";
            else
                centralStationAlarm = "";

            // The screened enclosure answer is Yes for any square footage whose digits are
            // anything but "0".
            screenedEnclosure = GetYesNoFromBool(CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet) != "0");
            // The enclosure amount from the CF helper is mapped to a plain number, with "0" for
            // any amount the list does not contain.
            screenedCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
            // Roof covering comes back as "No" or as "Yes-" plus a code year. HomeDetailsPage
            // splits it on the hyphen.
            roofCovering = GetRoofCovering(ho.RoofCovering);
            // Wind mitigation roof details become the site's wording, or an empty string when
            // unknown, and empty values skip their lists.
            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
            windSpeed = GetWindSpeed(ho.WindSpeedDesign);
            // Canceled or declined comes straight from the underwriting flag.
            canceledDeclined = GetYesNoFromBool(ho.underwriting.InsuranceCanceled);
            // Prior carrier label; see GetCurrentCarrier for how free text is matched.
            currentCarrier = GetCurrentCarrier(ho.CurrentCarrier);
            // Day care also counts as a business, so business is Yes for either a day care or a
            // business on the premises.
            dayCare = GetYesNoFromBool(ho.BusinessOnPremises == "DayCare");
            business = GetYesNoFromBool(dayCare == "Yes" || ho.BusinessOnPremises == "Business");
            // New purchase is Yes only for the exact text "Yes", and it drives both the location
            // questions and the prior carrier choice.
            newPurchase = GetYesNoFromBool(ho.NewPurchase == "Yes");

            // Hands-free runs cannot prompt, so missing dates get fallbacks after every other
            // conversion: the expiration date falls back to the effective date, missing birth
            // dates to the fixed digits shown, and oldestDOB to the client's date.
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(expDate))
                    expDate = effectiveDate;
                if (string.IsNullOrWhiteSpace(clientDateOfBirth))
                    clientDateOfBirth = "01011970";
                if (string.IsNullOrWhiteSpace(coAppDateOfBirth))
                    coAppDateOfBirth = "01011970";
                if (string.IsNullOrWhiteSpace(oldestDOB))
                    oldestDOB = clientDateOfBirth;
            }

            // Always true; this method has no failure result of its own.
            return true;
       }


        /// <summary>
        /// Auto-Owners does not have a static url, and the customer portion of the site and Agent portion are on the same url.
        /// A instance of the site can be opened to either customer or agent portion based on URL it is opened from.
        /// Home Solution opens carrier sites from agent portion, so the instance can be opened as soon as it is detected.
        /// From here, a call back method to a login, home, or apps page can be returned.
        /// </summary>
        /// <returns>Pagecallback method</returns>
        protected override PageCallback ScanForPage()
        {
			// pageFound records whether this scan matched anything, and every branch below sets
			// it.
			pageFound = false;

			// Attach attempts go from the most specific carrier path to the broadest, and each
			// later attempt runs only while no window has been attached.
			browser.AttachToPageByURL("aoins.com/V5/CommonRating");
			if (!browser.Exists)
				browser.AttachToPageByURL("aoins.com");
			if (!browser.Exists)
				browser.AttachToPageByURL("aoins.com/V5/AgencyPortal");

			// On the first scan an already-open session is dealt with before quoting: hands-free
			// closes it, and an interactive user chooses between reusing it and closing it.
			if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);

                    if (!browser.Exists)
                    {
                        try
                        {
                            if (!browser.Exists)
                                browser.AttachToPageByURL("https://www.aoins.com/ose");
                            if (this.browser is AutomateChrome chrome)
                            {
                                IWebElement link = chrome.FindElementByXPath("//button[@class='user-menu_button ']");
                                chrome.actions.MoveToElement(link);
                            }
                        }
                        catch { }
                         
                        browser.LinkByTextClick("Logout");
                        CF.WaitUsingTicks(1);
                        browser.Close();
                    }
                    else
                    {
                        // Exits the site and closes the window, then CloseHomePage reattaches,
                        // logs out and closes again, so the next scan starts from a fresh session.
                        browser.LinkByTextClick("Exit");
                        browser.Close();
                        CF.WaitUsingTicks(1);
                        CloseHomePage();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);

                    // A TopMost owner form keeps the question above the browser window. Answering
                    // No closes the session; Yes leaves it open for the page handlers to fill.
                    if (System.Windows.Forms.MessageBox.Show(new Form { TopMost = true },
                            $"BelmeRo has detected that you already have {CarrierName} open.{Environment.NewLine}{Environment.NewLine}" +
                            "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)",
                            $"{CarrierName} Already Open", System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByTextClick("Exit");
                        browser.Close();
                        CF.WaitUsingTicks(1);
                        CloseHomePage();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                }
            }

            // When no window is attached: on the first scan CreateSite is returned so a new
            // session gets opened; on later scans null is returned because the site is gone.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    pageFound = false;
                    return null;
                }
            }
            else
            {
                // Maximizing is attempted once per run, and failures are ignored.
                if (!siteMaxed)
                {
                    siteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }                    
                    catch { }
                }

                // Any attached window counts as found, even when no page marker matches further
                // down and null is returned.
                pageFound = true;
                firstRun = false;

                // The login page is checked before the session test below, so a fresh login page
                // is never mistaken for an old session.
                if (browser.TextBoxByNameExists("username"))
                {
                    // Log In Page
                    return LoginPage;
                }
                else
                {
                    // Hands-free must start from its own login. Landing past the login without
                    // having visited it means an earlier session is still alive, so it logs out,
                    // and ends with a zero quote if no login box follows.
                    if (!LoginVisited && handsFree)
                    {
                        browser.LinkByTextClick("Logout", LogFileName);
                        CF.WaitUsingTicks(1);
                        if (!browser.TextBoxByIdExists("username", LogFileName))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;
                        }
                    }

                    // Page markers are tested in order and the first hit wins, so a page carrying
                    // several markers resolves to the earliest check. The start page is chosen
                    // only while wo is empty, that is before any premium has been captured, so a
                    // quote that has already been priced is not started over.
                    if (browser.FormByIdExists("verificationForm", "NoRegEx"))
                        return MultiFactorAuthenticationPage;
                    else if ((browser.LinkByTextExists("Start Proposal") || browser.ButtonByIdExists("startProposal")) && string.IsNullOrWhiteSpace(wo))
                        return HomePage;
                    else if (browser.RadioButtonByNameExists("acceptTermsIndicator"))
                        return FairCreditPage;
                    else if(browser.SelectListByIdExists("typeOfInsuredCode"))
                        return ApplicantPage;
                    else if (browser.SelectListByIdExists("relationship"))
                        return AddInsuredPage;
                    else if (browser.SelectListByIdExists("selectedOption"))
                        return InsuranceScorePage;
                    else if (browser.SelectListByIdExists("occupancy"))
                        return HomeLocationPage;
                    else if (browser.SelectListByIdExists("formAndProgram"))
                        return CoveragePage;
                    else if (browser.SelectListByIdExists("fortifiedHomeInd"))
                        return HomeDetailsPage;
                    else if (browser.ButtonByValueExists("Inland Marine"))
                        return AdditionalCoveragePage;
                    else if (browser.DivByIdExists("priorCarrierContainer"))
                        return PolicyQuesstionsPage;
                    else if (browser.SelectListByIdExists("rentedDwellingInd"))
                        return LocationQuestionsPage;
                    else if (browser.TableCellByTextExists("Total Policy Premium:"))
                        return PremiumPage;
                    else if (browser.DivByClassExists("errorBox"))
                        return ErrorPage;
                    else if (browser.ElementByTextExists("Oops, something is broken", "UseRegEx") || browser.ElementByTextExists("Sorry, something went wrong.", "UseRegEx"))
                        return SiteErrorPage;
                    else
                    {
                        // Unable to determine Page
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Records the errors listed on the page. When running hands free, a zero quote is created and the site is closed;
        /// otherwise waits for the user to resolve the errors.
        /// </summary>
        /// <returns></returns>
        private string ErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName);

            try
            {
                // Error items are read with raw Selenium calls, so outside Chrome nothing is
                // collected and the method returns an empty string.
                if (this.browser is AutomateChrome chrome)
                {
                    // Only the first errorBox div is read. Each of its list items is appended to
                    // errors with no separator, and to pqMessages on its own line.
                    System.Collections.ObjectModel.ReadOnlyCollection<IWebElement> errorsDiv = chrome.FindElementsByXPath("//div[@class='errorBox']");
                    if (errorsDiv.Count > 0)
                    {
                        foreach (IWebElement el in errorsDiv[0].FindElements(By.TagName("li")))
                        {
                            errors = errors + el.Text;
                            pqMessages = pqMessages + " " + el.Text + "\n";
                        }
                    }
                }
                // When nothing was collected the method returns an empty string and leaves the
                // page as it is.
                if (!string.IsNullOrWhiteSpace(errors))
                {
                    // Hands-free ends the run: a zero quote with the proposal ID, result Error
                    // Quoting, valid false, then the window is closed and the session logged out.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), errors, LogFileName);
                        CreateZeroQuote(errors, GetPolicyId());
                        result = "Error Quoting";
                        valid = false;
                        browser.Close();
                        CloseHomePage();
                        return result;
                    }
                    else
                    {
                        // Interactive runs also record the zero quote right away, then leave the
                        // page open for the user.
                        CreateZeroQuote(errors, GetPolicyId());
                        infoBox.Update(browser.SafehWnd(), errors, LogFileName, true);
                        infoBox.Update(browser.SafehWnd(), "Errors on the page, resolve issues or close site to continue with the next quote.", LogFileName, true);
                        // Waits until the error box goes away or the user skips or cancels
                        // quoting; the zero quote has already been recorded either way.
                        while (browser.DivByClassExists("errorBox") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                else
                {
                    return "";
                }
            }
            catch { }

            return "";
        }

        /// <summary>
        /// Fills the location and occupancy questions once, then continues or waits until the
        /// rented-dwelling list disappears. It returns "NoPage" or "Closed Unexpectedly" when the
        /// window vanishes mid-fill, "Error Quoting" when CheckErrors has ended the run, and an
        /// empty string otherwise.
        /// </summary>
        private string LocationQuestionsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Location Questions Page", LogFileName);
            // All entries sit behind the visited flag; a second visit only repeats the Continue
            // step and the wait.
            if (!LocationQuestionsPageVisited)
            {
                LocationQuestionsPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Dwelling rented", LogFileName);
                // HO-3 forms are answered as not rented; every other form is entered as a monthly
                // rental with a count of rental days.
                if (ho.FormType.Contains("HO-3"))
                {
                    if (browser.SelectListByIdSetBySelection("rentedDwellingInd", "No", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    if (browser.SelectListByIdSetBySelection("rentedDwellingInd", "Yes", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                    if (browser.SelectListByIdSetBySelection("rentalType", "Monthly", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                    // Rental days: 365 for Primary or Rental usage, 180 for any other usage, such
                    // as Secondary or Seasonal.
                    if (ho.UsageType != "Primary" && ho.UsageType != "Rental")
                        daysRented = "180";
                    else
                        daysRented = "365";
                    if (browser.TextBoxByIdSetValue("rentalDays", daysRented, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Home for Sale", LogFileName);
                if (browser.SelectListByIdSetBySelection("houseForSaleInd", "No", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";

                // New purchase questions appear only on some proposals, so they are filled only
                // when the list exists.
                if (browser.SelectListByIdExists("newPurchaseInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName);
                    if (browser.SelectListByIdSetBySelection("newPurchaseInd", newPurchase, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";

                    // A new purchase reuses Coverage A as the purchase price and the effective
                    // date as the occupancy date, split into characters 0 to 1, 2 to 3 and 4 to 7
                    // of its digits.
                    if (newPurchase == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName);
                        if (browser.TextBoxByIdSetValue("purchasePrice", coverageA, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                            return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Occupancy Date", LogFileName);
                        if (browser.TextBoxByIdSetValue("occupancyDateMonth", effectiveDate.Substring(0, 2), "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("occupancyDateDay", effectiveDate.Substring(2, 2), "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("occupancyDateYear", effectiveDate.Substring(4, 4), "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                    else if (newPurchase == "No")
                    {
                        // Only a Vacant usage answers dwelling-occupied with No, and that answer
                        // needs an explanation and an occupancy date as well.
                        string rentedValue;
                        if (ho.UsageType == "Vacant")
                            rentedValue = "No";
                        else
                            rentedValue = "Yes";
                        infoBox.Update(browser.SafehWnd(), "Setting Dwelling Occupied", LogFileName);
                        if (browser.SelectListByIdSetBySelection("dwellingOccupiedInd", rentedValue, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                            return "NoPage";
                        if (rentedValue == "No")
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Explanation", LogFileName);
                            if (browser.TextBoxByIdSetValue("dwellingOccupiedExp", "Vacant", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                                return "NoPage";
                            infoBox.Update(browser.SafehWnd(), "Setting Occupancy Date", LogFileName);
                            if (browser.TextBoxByIdSetValue("occupancyDateMonth", effectiveDate.Substring(0, 2), "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            if (browser.TextBoxByIdSetValue("occupancyDateDay", effectiveDate.Substring(2, 2), "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            if (browser.TextBoxByIdSetValue("occupancyDateYear", effectiveDate.Substring(4, 4), "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Daycare", LogFileName);
                if (browser.SelectListByIdSetBySelection("daycareInd", dayCare, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";
                // Day care needs a child count: hands-free enters 2, and an interactive user types
                // a required number.
                if (dayCare == "Yes")
                {
                    string kidsCared;
                    if (handsFree)
                    {
                        kidsCared = "2";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "how many children are cared for? (Excluding household members)", LogFileName, true);
                        // The entry form is created as numeric and required, and its text is read
                        // back after ShowDialog returns.
                        FormFixEntry entry = new FormFixEntry("Numeric", "Required");
                        entry.txtMessage.Text = "Please Enter how many children are cared for" ;
                        entry.txtEntry.Text = "";
                        entry.lblEntry.Text = "How many Childrens?";
                        entry.TopMost = true;
                        entry.ShowDialog();
                        kidsCared = entry.txtEntry.Text;
                        entry = null;
                    }
                    
                    if (browser.TextBoxByIdSetValue("numberOfChildren", kidsCared, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Farm", LogFileName);
                if (browser.SelectListByIdSetBySelection("farmingInd", "No", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Other Business", LogFileName);
                if (browser.SelectListByIdSetBySelection("otherBusinessInd", business, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";
                // A business needs a description: hands-free enters the fixed text in the code,
                // and an interactive user types one.
                if (business == "Yes")
                {
                    string businessType;
                    if (handsFree)
                    {
                        businessType = "Self Employeed";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Describe Business", LogFileName, true);
                        FormFixEntry entry = new FormFixEntry("Required");
                        entry.txtMessage.Text = "Describe Business";
                        entry.txtEntry.Text = "";
                        entry.lblEntry.Text = "Describe Business";
                        entry.TopMost = true;
                        entry.ShowDialog();
                        businessType = entry.txtEntry.Text;
                        entry = null;
                    }
                    
                    if (browser.TextBoxByIdSetValue("typeOfBusinessExplanation", businessType, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Renovation", LogFileName);
                if (browser.SelectListByIdSetBySelection("renovationInd", renovation, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";
                // Renovation needs an occupancy answer and an extent. Hands-free answers occupied
                // with a fixed extent, while the user gets a Yes/No list that defaults to No and a
                // required text box.
                if (renovation == "Yes")
                {
                    string occupied;
                    string extent;
                    if (handsFree)
                    {
                        occupied = "Yes";
                        extent = "Remodeling";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Is anyone living in at the home during renovation?", LogFileName, true);
                        SetCoordinates();
                        // Using new Form Fix Combobox - OA organized list off boolean
                        FormFixComboBox he2 = new FormFixComboBox(xCoordinate, yCoordinate);
                        he2.txtMessage.Text = "Is anyone living in at the home during renovation?";
                        he2.cboComboBox.DataSource = yesNoList;
                        he2.cboComboBox.SelectedItem = "No";
                        he2.lblEntry.Text = "Is anyone living in at the home during renovation?";
                        he2.TopMost = true;
                        he2.ShowDialog();
                        occupied = he2.cboComboBox.Text;
                        he2 = null;
                        infoBox.Update(browser.SafehWnd(), "Describe Renovation", LogFileName, true);
                        FormFixEntry entry = new FormFixEntry("Required");
                        entry.txtMessage.Text =  "Describe Renovation";
                        entry.txtEntry.Text = "";
                        entry.lblEntry.Text = "Describe Renovation";
                        entry.TopMost = true;
                        entry.ShowDialog();
                        extent = entry.txtEntry.Text;
                        entry = null;
                    }
                    
                    if (browser.SelectListByIdSetBySelection("homeOccupiedInd", occupied, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                    if (browser.TextBoxByIdSetValue("extentOfOccupancy", extent, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                // The ownership and residence lists appear only on some forms, so each is filled
                // only when present, with fixed answers.
                if (browser.SelectListByIdExists("applHasOwnershipInDwlgInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ownership", LogFileName);
                    if (browser.SelectListByIdSetBySelection("applHasOwnershipInDwlgInd", "Yes", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdExists("othrHasOwnershipInDwlgInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ownership", LogFileName);
                    if (browser.SelectListByIdSetBySelection("othrHasOwnershipInDwlgInd", "No", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdExists("applResideAtPremisesInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Does the applicant currently reside at the premises?", LogFileName);
                    if (browser.SelectListByIdSetBySelection("applResideAtPremisesInd", "Yes", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }

                // Answered with the Yes/No derived from miles to coast, where under 2 miles is
                // Yes.
                infoBox.Update(browser.SafehWnd(), "Setting Within 2 miles of Coast", LogFileName);
                if (browser.SelectListByIdSetBySelection("within2Miles", milesToCoast, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";
                // The saltwater name box appears only for coastal properties, and it is filled
                // through the keyboard typing helper.
                if (browser.TextBoxByIdExists("coastalCountyName"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Name of Nearest Saltwater Body", LogFileName);
                    if (browser.TextBoxByIdTypeUsingKeyboard("coastalCountyName", nearestSaltWater, .1, "NoRegEx", "Hihglight") == "NoPage")
                        return "NoPage";
                }
                if (browser.TextBoxByIdExists("coastalCountyDistance"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Coast", LogFileName);
                    // The distance box receives the raw miles passed through
                    // CF.RoundUpToNextWholeNumber, not the Yes/No answer.
                    if (browser.TextBoxByIdSetValue("coastalCountyDistance", CF.RoundUpToNextWholeNumber(ho.MilesToCoast), "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdExists("floodZoneInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Zone", LogFileName);
                    if (browser.SelectListByIdSetBySelection("floodZoneInd", floodZone, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                // Map zone and flood carrier are entered only for zones that GetFloodZone counted
                // as flood zones. The carrier text is None without a flood policy and Unknown with
                // one.
                if (browser.TextBoxByIdExists("mapZone"))
                {
                    if (floodZone == "Yes")
                    {
                        if (browser.TextBoxByIdSetValue("mapZone", ho.FloodZone, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                            return "NoPage";
                        string floodCarrier;
                        if (!ho.FloodPolicy)
                            floodCarrier = "None";
                        else
                            floodCarrier = "Unknown";
                        if (browser.TextBoxByIdSetValue("floodCarrier", floodCarrier, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                            return "NoPage";
                    }
                }
                // Windstorm eligibility uses the same Yes/No as the wind pool question on the
                // details page.
                if (browser.SelectListByIdExists("windstormInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Eligibility", LogFileName);
                    if (browser.SelectListByIdSetBySelection("windstormInd", windOnlyEligible, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
            }

            // Hands-free clicks Continue once. Interactive runs only show a prompt and leave the
            // click to the user.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                    return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and click continue", LogFileName, true);
            }

            // Waits while the page's marker list is still shown. CheckErrors runs on each pass,
            // and a true result means the run has already been ended and the window closed.
            while (browser.SelectListByIdExists("rentedDwellingInd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (CheckErrors())
                    return "Error Quoting";
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the prior carrier, expiration date and history questions once, then continues or
        /// waits until the prior carrier box disappears. The return values follow the same pattern
        /// as the other page handlers.
        /// </summary>
        private string PolicyQuesstionsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Questions Page", LogFileName);
            if (!PolicyQuesstionsPageVisited)
            {
                PolicyQuesstionsPageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                // A prior carrier is entered only for a named carrier that is not "n/a" and only
                // when the purchase is not new. Otherwise the no-prior-carrier box is checked and
                // an explanation typed.
                if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier) && ho.CurrentCarrier != "n/a" && ho.NewPurchase != "Yes" && ho.CurrentCarrier != "")
                {
                    if (this.browser is AutomateChrome chrome)
                    {
                        // The carrier field is a custom combobox: clicking the span opens it, and
                        // the text is then typed into the input inside its container.
                        if (chrome.SpanByIdClick("select_input_box", "Highlight", "NoRegEx") == "NoPage")
                            return "NoPage";
                        try
                        {
                            IWebElement priorCarrierBox = chrome.FindElementByXPath("//div[@id = \"priorCarrierContainer\"]//input");
                            // Known labels are typed and confirmed with Enter. "Other" is typed
                            // without Enter, the Other option is clicked, and the record's carrier
                            // text goes into the free-text box.
                            if (currentCarrier != "Other")
                            {
                                if (chrome.TextBoxByElementTypeUsingKeyboard(priorCarrierBox, currentCarrier, .01, "Highlight", "NoTab", "NoBlur", "PressEnter") == "NoPage")
                                    return "NoPage";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Other Carrier Name", LogFileName);
                                if (chrome.TextBoxByElementTypeUsingKeyboard(priorCarrierBox, currentCarrier, .01, "Highlight", "NoTab", "NoBlur") == "NoPage")
                                    return "NoPage";
                                IWebElement newCarrier = chrome.FindElementByXPath("//div[@id =\"priorCarrierContainer\"]//span[text() = \"Other\"]");
                                chrome.ClickElement(newCarrier);
                                CF.WaitUsingTicks(1);
                                // The free-text box gets the record's original carrier text, not
                                // the mapped label.
                                if (browser.TextBoxByIdSetValue("otherPriorCarrier", ho.CurrentCarrier, "Highlight", "DispatchChange") == "NoPage")
                                    return "Closed Unexpectedly";
                            }
                        }
                        catch (Exception ex)
                        {
                            // A lookup failure is only logged, so the expiration date is still
                            // attempted afterwards.
                            Logging.writeLog("Unable to find element: " + ex.Message, LogFileName);
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Expiration Date", LogFileName);
                    // Skipped when the expiration date was blanked for not having 8 digits.
                    if (!string.IsNullOrWhiteSpace(expDate))
                    {
                        // Characters 0 to 1, 2 to 3 and 4 to 7 of the digits go into the month,
                        // day and year boxes.
                        if (browser.TextBoxByIdSetValue("priorCarrierExpDateMonth", expDate.Substring(0, 2), "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("priorCarrierExpDateDay", expDate.Substring(2, 2), "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("priorCarrierExpDateYear", expDate.Substring(4, 4), "Highlight") == "NoPage")
                            return "Closed Unexpectedly";
                    }
                }
                else
                {
                    // The no-prior-carrier path needs both the check box and a text explanation.
                    if (browser.CheckBoxByIdCheck("carrierNone", "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";

                    string priorCarrierExplain;
                    // The explanation is "New Purchase" only when a carrier was named and the
                    // purchase is new; every other case gives "Unknown".
                    if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier) && ho.NewPurchase == "Yes")
                        priorCarrierExplain = "New Purchase";
                    else
                        priorCarrierExplain = "Unknown";
                    if (browser.TextBoxByIdSetValue("priorCarrierExplanation", priorCarrierExplain, "NoRegEx", "Highlight") == "NoPage")
                       return "NoPage";
                }

                // The canceled-or-declined answer comes from the underwriting flag through the
                // translator.
                infoBox.Update(browser.SafehWnd(), "Setting Canceled, Refused to write, or declined", LogFileName);
                if (browser.SelectListByIdSetBySelection("noRenewalInd", canceledDeclined, "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";
                // Prior insurance with the carrier's group over the last five years is not in the
                // record. An interactive user answers it from a Yes/No list that defaults to No,
                // while hands-free enters No.
                if(!handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Has the applicant had insurance with any Auto-Owners Group Company within the past 5 years?", LogFileName, true);
                    SetCoordinates();
                    // Using new Form Fix Combobox - OA organized list off boolean
                    FormFixComboBox he2 = new FormFixComboBox(xCoordinate, yCoordinate);
                    he2.txtMessage.Text = "Please Select if applicant had insurance with any Auto-Owners Group Company within the past 5 years";
                    he2.cboComboBox.DataSource = yesNoList;
                    he2.cboComboBox.SelectedItem = "No";
                    he2.lblEntry.Text = "Auto-Owners within the past 5 years";
                    he2.TopMost = true;
                    he2.ShowDialog();
                    infoBox.Update(browser.SafehWnd(), "Setting if applicant had insurance with any Auto-Owners Group Company within the past 5 years", LogFileName);
                    if (browser.SelectListByIdSetBySelection("insuredWithin5YearsInd", he2.cboComboBox.Text, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                    he2 = null;
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Canceled, Refused to write, or declined", LogFileName);
                    if (browser.SelectListByIdSetBySelection("insuredWithin5YearsInd", "No", "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                    return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and click continue", LogFileName, true);
            }

            // The wait watches the priorCarrier box rather than the container that ScanForPage
            // uses to detect this page.
            while (browser.TextBoxByIdExists("priorCarrier") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (CheckErrors())
                    return "Error Quoting";
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Optional coverages are list items that toggle on click. Each one is clicked only when
        /// the record asks for it and the item exists, and those that carry a limit get their list
        /// set and Apply clicked. Hands-free then clicks Continue twice to leave the page.
        /// </summary>
        private string AdditionalCoveragePage()
        {
            infoBox.Update(browser.SafehWnd(), "Additional Coverage Page", LogFileName);
            if (!AdditionalCoveragePageVisited)
            {
                AdditionalCoveragePageVisited = true;

                // The label wording differs between NC and other states, so the variable holds the
                // state's wording before the lookup.
                string personalPropertyReplacementCost;
                if (ho.State == "NC")
                    personalPropertyReplacementCost = "Personal Property Replacement Cost Loss Settlement";
                else
                    personalPropertyReplacementCost = "Personal Property Replacement Cost";

				// The span's class reads "applied" when the coverage is already on, and a click
				// toggles it. So the item is clicked only when the wanted state differs: wanted on
				// with any other class means click, wanted off with class "applied" means click,
				// and every other case leaves it. Outside Chrome the class stays empty.
				string existingReplacementCost = "";
				if (this.browser is AutomateChrome chrome)
				{
					System.Collections.ObjectModel.ReadOnlyCollection<IWebElement> spanCost = chrome.FindElementsByText("span", personalPropertyReplacementCost);
					if (spanCost.Count > 0)
						existingReplacementCost = spanCost[0].GetAttribute("class");
				}

				if ((ho.OptionalPersonalPropertyReplacementCost && existingReplacementCost != "applied") ||
					(!ho.OptionalPersonalPropertyReplacementCost && existingReplacementCost == "applied"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
					browser.ListItemByTextClick(personalPropertyReplacementCost, "NoRegEx", "Highlight");
				}

                // The same variable is reused to hold the water backup label for the state.
                if (ho.State == "NC")
                    personalPropertyReplacementCost = "Water Back Up and Sump Discharge or Overflow";
                else
                    personalPropertyReplacementCost = "Water Backup of Sewers or Drains";

                // Water backup opens a form with a limit list filled from waterBackupLimit, an
                // optional basement construction list filled from basementType, and an Apply
                // button.
                if (ho.WaterBackup && browser.ListItemByTextExists(personalPropertyReplacementCost))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup of Sewers or Drains", LogFileName);
                    browser.ListItemByTextClick(personalPropertyReplacementCost, "NoRegEx", "Highlight");

                    CF.WaitUsingTicks(1); // Wait for drop down to load
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup Limit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("amountSelect", waterBackupLimit, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                    if (browser.SelectListByIdExists("basementCode"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Basement Construction Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("basementCode", basementType, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Clicked Apply", LogFileName);
                    if (browser.ButtonByIdClick("applyButton", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                // Identity theft has no limit to set, so only the item is clicked.
                if (ho.IdentityTheft && browser.ListItemByTextExists("Identity Theft Expense Coverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Identity Theft Expense Coverage", LogFileName);
                    browser.ListItemByTextClick("Identity Theft Expense Coverage", "NoRegEx", "Highlight");
                    CF.WaitUsingTicks(1); // Wait for drop down to load
                }
                // Ordinance or law needs a non-blank record field. The limit list gets the mapped
                // percentage text, trailing space included.
                if (!string.IsNullOrWhiteSpace(ho.AdditionalLawOrdinance) && browser.ListItemByTextExists("Ordinance or Law Coverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law Coverage", LogFileName);
                    browser.ListItemByTextClick("Ordinance or Law Coverage", "NoRegEx", "Highlight");
                    CF.WaitUsingTicks(1); // Wait for drop down to load
                    if (browser.SelectListByIdExists("coverageCodeSelection"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage Limit", LogFileName);
                        if (browser.SelectListByIdSetBySelection("coverageCodeSelection", ordinanceLaw, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    if (browser.ButtonByIdExists("applyButton"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Apply", LogFileName);
                        if (browser.ButtonByIdClick("applyButton", "NoRegEx") == "NoPage")
                            return "NoPage";
                    }
                }

                // Rental usage adds whichever rental endorsement the form offers. The checks are
                // chained with else, so at most one item is clicked.
                if (ho.UsageType == "Rental")
                {
                    if (browser.ListItemByTextExists("Incidental Rental - Personal Property"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Incidental Rental - Personal Property", LogFileName);
                        browser.ListItemByTextClick("Incidental Rental - Personal Property", "NoRegEx", "Highlight");
                        CF.WaitUsingTicks(1); // Wait for drop down to load
                    }
                    else if (browser.ListItemByTextExists("Unit-Owners Rental to Others"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Unit-Owners Rental to Others", LogFileName);
                        browser.ListItemByTextClick("Unit-Owners Rental to Others", "NoRegEx", "Highlight");
                        CF.WaitUsingTicks(1); // Wait for drop down to load
                    }
                }
				// Equipment breakdown also clicks service line coverage, and sets a 10,000 limit
				// when a limit list appears.
				if (ho.EquipmentBreakdown && browser.ListItemByTextExists("Equipment Breakdown Coverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown Coverage", LogFileName);
                    browser.ListItemByTextClick("Equipment Breakdown Coverage", "NoRegEx", "Highlight");
                    CF.WaitUsingTicks(1); // Wait for drop down to load
                    infoBox.Update(browser.SafehWnd(), "Setting Service Line Coverage", LogFileName);
                    browser.ListItemByTextClick("Service Line Coverage", "NoRegEx", "Highlight");
                    CF.WaitUsingTicks(1); // Wait for drop down to load
                    if (browser.SelectListByIdExists("amountSelect"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Coverage Limit", LogFileName);
                        if (browser.SelectListByIdSetBySelection("amountSelect", "10,000", "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    if (browser.ButtonByIdExists("applyButton"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Apply", LogFileName);
						if (browser.ButtonByIdClick("applyButton", "NoRegEx") == "NoPage")
							return "NoPage";
					}
                }

                // Loss assessment is skipped when GetLossAssessment gave a blank, which happens
                // for 1,000 or less.
                if (!string.IsNullOrWhiteSpace(lossAssessment) && browser.ListItemByTextExists("Loss Assessment Coverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Coverage", LogFileName);
                    browser.ListItemByTextClick("Loss Assessment Coverage", "NoRegEx", "Highlight");
                    CF.WaitUsingTicks(1); // Wait for drop down to load
                    infoBox.Update(browser.SafehWnd(), "Setting Revised Limit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("amountSelect", lossAssessment, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Clicked Apply", LogFileName);
					if (browser.ButtonByIdClick("applyButton", "NoRegEx") == "NoPage")
						return "NoPage";
				}

				// Fungi coverage is added whenever the digits of FungusMold are anything but "0".
				if (CF.GetNumbersOnly(ho.FungusMold) != "0" && browser.ListItemByTextExists("Increased Limitation for Fungi, Rot and Bacteria"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Increased Limitation for Fungi, Rot and Bacteria", LogFileName);
					browser.ListItemByTextClick("Increased Limitation for Fungi, Rot and Bacteria", "NoRegEx", "Highlight");
					CF.WaitUsingTicks(1); // Wait for drop down to load
                    infoBox.Update(browser.SafehWnd(), "Clicked Apply", LogFileName);
					if (browser.ButtonByIdClick("applyButton", "NoRegEx") == "NoPage")
						return "NoPage";
				}
                // Earthquake is added only for a 5, 10 or 15 percent result from
                // GetEarthquakeDeductible; any other input gives a blank.
                if (!string.IsNullOrWhiteSpace(earthquakeCoverage) && browser.ListItemByTextExists("Earthquake Coverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Earthquake Coverage", LogFileName);
                    browser.ListItemByTextClick("Earthquake Coverage", "NoRegEx", "Highlight");
                    CF.WaitUsingTicks(1); // Wait for drop down to load
                    infoBox.Update(browser.SafehWnd(), "Setting Deductible Percentage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("deductiblePercentage", earthquakeCoverage, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Clicked Apply", LogFileName);
                    if (browser.ButtonByIdClick("applyButton", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                // Sinkhole wording differs by form, so the longer label is tried first and the
                // shorter one only when it is absent.
                if (ho.SinkholeCoverage)
                {
                    if (browser.ListItemByTextExists("Sinkhole Collapse Coverage"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Collapse Coverage", LogFileName);
                        browser.ListItemByTextClick("Sinkhole Collapse Coverage", "NoRegEx", "Highlight");
						CF.WaitUsingTicks(1); // Wait for drop down to load
					}
                    else if (browser.ListItemByTextExists("Sinkhole Collapse"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Sinkhole Collapse", LogFileName);
                        browser.ListItemByTextClick("Sinkhole Collapse", "NoRegEx", "Highlight");
						CF.WaitUsingTicks(1); // Wait for drop down to load
					}
                }
                // Refrigerated property has no limit, so only the item is clicked.
                if (ho.RefrigeratedContents && browser.ListItemByTextExists("Refrigerated Property Coverage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Refrigerated Property Coverage", LogFileName);
                    browser.ListItemByTextClick("Refrigerated Property Coverage", "NoRegEx", "Highlight");
                    CF.WaitUsingTicks(1); // Wait for drop down to load
                }
            }

            // Hands-free clicks Continue twice, two ticks apart, to leave this page.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(2);
                infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                    return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and click Continue, and then continue again", LogFileName, true);
            }

            // Waits while the Inland Marine button, which ScanForPage also uses to detect this
            // page, is still shown.
            while (browser.ButtonByValueExists("Inland Marine") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (CheckErrors())
                    return "Error Quoting";
            }
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

        /// <summary>
        /// Fills the protection, heating, pool, wind and alarm questions once, then continues or
        /// waits until the fortified-home list disappears. Most lists here vary by state and form,
        /// so nearly every entry is guarded by a visibility check.
        /// </summary>
        private string HomeDetailsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Details Page", LogFileName);
            if (!HomeDetailsPageVisited)
            {
                HomeDetailsPageVisited = true;

                // The fortified list is checked for presence, while the later lists are checked
                // with SelectListByIdIsVisible, which also requires them to be displayed.
                if (browser.SelectListByIdExists("fortifiedHomeInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fortified Home", LogFileName);
                    if (browser.SelectListByIdSetBySelection("fortifiedHomeInd", IBHS, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // The certificate month box receives the full windMitDate digits, and only when a
                // fortified level was claimed.
                if (IBHS != "No" && browser.TextBoxByIdExists("dateCertifiedMonth"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting IBHS Certificate Date", LogFileName);
                    if (browser.TextBoxByIdTypeUsingKeyboard("dateCertifiedMonth", windMitDate, .1, "NoRegEx", "Hihglight") == "NoPage")
                        return "NoPage";
                }
                if (SelectListByIdIsVisible("protectiveDevicesInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Protective Devices", LogFileName);
                    if (browser.SelectListByIdSetBySelection("protectiveDevicesInd", protectiveDevices, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // An empty central station answer skips this list even when it is visible.
                if (SelectListByIdIsVisible("centralStationAlarmInd") && !string.IsNullOrWhiteSpace(centralStationAlarm))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Station Alarm", LogFileName);
                    if (browser.SelectListByIdSetBySelection("centralStationAlarmInd", centralStationAlarm, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // Deadbolts are always answered Yes when the list is visible, whatever the record
                // says.
                if (SelectListByIdIsVisible("deadboltLocksInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deadbolts", LogFileName);
                    if (browser.SelectListByIdSetBySelection("deadboltLocksInd", "Yes", "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // The smoke detector list name varies, so only the first visible one of the two is
                // set, and only when a fire alarm other than None is recorded.
                if (!string.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm != "None")
                {
                    if (SelectListByIdIsVisible("smokeDetectorInd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Smoke Detector", LogFileName);
                        if (browser.SelectListByIdSetBySelection("smokeDetectorInd", "Yes", "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    else if (SelectListByIdIsVisible("automtSmokeDetectorsInd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Smoke Detector", LogFileName);
                        if (browser.SelectListByIdSetBySelection("automtSmokeDetectorsInd", "Yes", "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                }
                // Fire extinguisher is always answered Yes when the list is visible.
                if (SelectListByIdIsVisible("fireExtinguisherInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName);
                    if (browser.SelectListByIdSetBySelection("fireExtinguisherInd", "Yes", "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // Sprinkler text is passed straight from the record, so it must match the site's
                // option text.
                if (SelectListByIdIsVisible("sprinklerDiscountCode") && !string.IsNullOrWhiteSpace(ho.Sprinklers) && ho.Sprinklers != "None")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName);
                    if (browser.SelectListByIdSetBySelection("sprinklerDiscountCode", ho.Sprinklers, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                if (SelectListByIdIsVisible("alarmSystemCode") && (!string.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm.Contains("Central")) || (!string.IsNullOrWhiteSpace(ho.BurglarAlarm) && ho.BurglarAlarm.Contains("Central")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Alarm System", LogFileName);
                    if (browser.SelectListByIdSetBySelection("alarmSystemCode", "Central Station Alarm", "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // Fireplace type is resolved as follows: no fireplaces gives None; otherwise a
                // saved default wins, hands-free uses Solid Fuel, and an interactive user picks
                // from the page's own options.
                if (!string.IsNullOrWhiteSpace(ho.Fireplaces) && ho.Fireplaces != "None")
                {
                    if (string.IsNullOrWhiteSpace(fireplaceType))
                    {
                        if (handsFree)
                        {
                            fireplaceType = "Solid Fuel";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Fireplace Type", LogFileName, true);
                            SetCoordinates();
                            // Using new Form Fix Combobox
                            List<string> fireplaceTypes = new List<string>();
                            try
                            {
                                // Options are read from the page's fireplace list; a failure
                                // leaves the prompt list empty.
                                fireplaceTypes = browser.SelectListByIdGetAllSelectionsReturnList("fireplace", "NoRegEx");
                            }
                            catch { }
                            FormFixComboBox he2 = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            he2.txtMessage.Text = "Please Select Fireplace Type";
                            he2.cboComboBox.DataSource = fireplaceTypes;
                            he2.cboComboBox.SelectedItem = "";
                            he2.lblEntry.Text = "Fireplace Type";
                            he2.TopMost = true;
                            he2.ShowDialog();
                            fireplaceType = he2.cboComboBox.Text;
                            // Always-use saves the choice as a carrier default for this user. It
                            // passes the Id of the existing default of the same name when there is
                            // one, or 0 when there is none.
                            if (he2.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> FirePlace = new List<CarrierDefault>
                                {
                                     new CarrierDefault
                                     {
                                     AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                     Carrier_Id = Carrier_Id,
                                     DefaultName = "AutoOwnersFirePlaceType",
                                     DefaultValue = he2.cboComboBox.Text,
                                     Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersFirePlaceType")?.Id ?? 0
                                    }
                                };

                                QRFrontDoorClient.SaveCarrierDefaults(FirePlace);
                            }
                        }
                    }
                }
                else
                {
                    fireplaceType = "None";
                }
                // The fireplace list is set from whichever fireplace type was resolved above.
                if (SelectListByIdIsVisible("fireplace"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fireplace", LogFileName);
                    if (browser.SelectListByIdSetBySelection("fireplace", fireplaceType, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // Any gated community value other than exactly "No" is answered Yes, blank
                // included.
                if (SelectListByIdIsVisible("gatedCommunityUndQuestionInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName);
                    if (ho.GatedCommunity != "No")
                    {
                        if (browser.SelectListByIdSetBySelection("gatedCommunityUndQuestionInd", "Yes", "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    else
                    {
                        if (browser.SelectListByIdSetBySelection("gatedCommunityUndQuestionInd", "No", "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                }

                // Solid fuel applies when the fireplace is solid fuel, or when there is a wood
                // stove and the stove count's digits are not "0" (&& binds before ||). The Alabama
                // list uses Yes and No, while other states use Dwelling and None.
                if (SelectListByIdIsVisible("solidFuelInd"))
                {
                    if (fireplaceType == "Solid Fuel" || ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                        if (ho.State != "AL")
                            woodCoalHeating = "Dwelling";
                        else
                            woodCoalHeating = "Yes";
                    else
                        if (ho.State != "AL")
                        woodCoalHeating = "None";
                    else
                        woodCoalHeating = "No";
                    infoBox.Update(browser.SafehWnd(), "Setting Wood/Coal Heating", LogFileName);
                    if (browser.SelectListByIdSetBySelection("solidFuelInd", woodCoalHeating, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                    // Alabama also asks where and how many: the dwelling box is checked and the
                    // stove count entered, with 1 used when the count's digits are "0".
                    if (ho.State == "AL" && woodCoalHeating == "Yes")
                    {
                        if (browser.CheckBoxByIdCheck("solidFuelDwelling", "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                        string solidFuelCount;
                        if (CF.GetNumbersOnly(ho.Stoves) != "0")
                            solidFuelCount = CF.GetNumbersOnly(ho.Stoves);
                        else
                            solidFuelCount = "1";
                        if (browser.TextBoxByIdSetValue("solidFuelQuantity", solidFuelCount, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                }
                // No pool gives an empty answer and skips the list.
                if (SelectListByIdIsVisible("swimmingPoolCode") && !string.IsNullOrWhiteSpace(swimmingPool))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                    if (browser.SelectListByIdSetBySelection("swimmingPoolCode", swimmingPool, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // Screened enclosure: attached is answered Yes whenever an enclosure exists, and
                // the replacement cost box is filled in both cases, with "0" for amounts that
                // GetScreenCoverage does not list.
                if (SelectListByIdIsVisible("screenEnclosure1Ind"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure", LogFileName);
                    if (browser.SelectListByIdSetBySelection("screenEnclosure1Ind", screenedEnclosure, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                    if (screenedEnclosure == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosure Attached", LogFileName);
                        if (browser.SelectListByIdSetBySelection("screenAttached1Ind", "Yes", "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    if (browser.TextBoxByIdSetValue("screenReplacementCost1Amt", screenedCoverage, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // Wind pool reuses the wind-only eligibility answer.
                if (SelectListByIdIsVisible("windPoolAreaInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Pool", LogFileName);
                    if (browser.SelectListByIdSetBySelection("windPoolAreaInd", windOnlyEligible, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // The wind exclusion answer was set to Yes by GetHurricaneDeductible only for an
                // excluded wind deductible.
                if (SelectListByIdIsVisible("excludeWindOrHailInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Exclusion", LogFileName);
                    if (browser.SelectListByIdSetBySelection("excludeWindOrHailInd", excludeWind, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // Florida building code and wind mitigation credits are filled when a wind
                // mitigation form exists or when the page has no code answer yet, so an answer
                // already on the page is otherwise kept.
                if (ho.State == "FL")
                {
                    string existing = browser.SelectListByIdGetSelection("floridaBuildingCode2001Ind");
                    if (ho.HaveWindMitForm || string.IsNullOrWhiteSpace(existing))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting FBC Credits", LogFileName);
                        // roofCovering "Yes-2001" splits into "Yes" and "2001", so both the code
                        // question and the roof covering discount get Yes. "Yes-1994" gives Yes
                        // for the code question and No for the discount. "No" goes into both lists
                        // unchanged.
                        if (roofCovering.Contains("Yes"))
                        {
                            string[] windmitRoof = roofCovering.Split('-');
                            if (browser.SelectListByIdSetBySelection("floridaBuildingCode2001Ind", windmitRoof[0], "NoRegEx", "Highlight") == "NoPage")
                                return "NoPage";
                            string roofDiscQuestion;
                            if (windmitRoof[1] == "2001")
                                roofDiscQuestion = windmitRoof[0];
                            else
                                roofDiscQuestion = "No";
                            if (browser.SelectListByIdSetBySelection("roofCoveringDiscountInd", roofDiscQuestion, "NoRegEx", "Highlight") == "NoPage")
                                return "NoPage";
                        }
                        else
                        {
                            if (browser.SelectListByIdSetBySelection("floridaBuildingCode2001Ind", roofCovering, "NoRegEx", "Highlight") == "NoPage")
                                return "NoPage";
                            if (browser.SelectListByIdSetBySelection("roofCoveringDiscountInd", roofCovering, "NoRegEx", "Highlight") == "NoPage")
                                return "NoPage";
                        }
                        // Roof details need a real inspection date, and "01/01/0001" counts as
                        // none. A date that fails to convert throws into the empty catch, which
                        // skips the remaining roof items but not the wind speed.
                        try
                        {
                            DateTime? dt = null;
                            if (!string.IsNullOrWhiteSpace(ho.WindMitigationInspectionDate) && ho.WindMitigationInspectionDate != "01/01/0001")
                            {
                                dt = Convert.ToDateTime(ho.WindMitigationInspectionDate);
                                infoBox.Update(browser.SafehWnd(), "Setting Hip Roof", LogFileName);
                                if (browser.SelectListByIdSetBySelection("roofShapeDiscountInd", roofShapeDiscount, "NoRegEx", "Highlight") == "NoPage")
                                    return "NoPage";
                                if ( roofShapeDiscount == "Yes")
                                {
                                    // Every inspection year box gets the year of the inspection
                                    // date.
                                    if (browser.TextBoxByIdSetValue("roofPhotoYear", Convert.ToString(dt.Value.Year), "NoRegEx", "Highlight") == "NoPage")
                                        return "NoPage";
                                }
                                // Secondary water resistance text is used as is, and a Yes answer
                                // also asks for the inspection year.
                                if (!string.IsNullOrWhiteSpace(ho.SecondaryWaterResistance))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Reistance", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("secondWaterResistDiscInd", ho.SecondaryWaterResistance, "NoRegEx", "Highlight") == "NoPage")
                                        return "NoPage";
                                    if (ho.SecondaryWaterResistance == "Yes")
                                    {
                                        if (browser.TextBoxByIdSetValue("secondWaterInspectYear", Convert.ToString(dt.Value.Year), "NoRegEx", "Highlight") == "NoPage")
                                            return "NoPage";
                                    }
                                }
                                if(!string.IsNullOrWhiteSpace(roofWallConnection))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("roofToWallConnectionCode", roofWallConnection, "NoRegEx", "Highlight") == "NoPage")
                                        return "NoPage";
                                    if (browser.TextBoxByIdSetValue("roofToWallInspectionYear", Convert.ToString(dt.Value.Year), "NoRegEx", "Highlight") == "NoPage")
                                        return "NoPage";
                                }
                                if (!string.IsNullOrWhiteSpace(roofDeckAttachment))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("roofDeckAttachmentCode", roofDeckAttachment, "NoRegEx", "Highlight") == "NoPage")
                                        return "NoPage";
                                    if (browser.TextBoxByIdSetValue("roofDeckInspectionYear", Convert.ToString(dt.Value.Year), "NoRegEx", "Highlight") == "NoPage")
                                        return "NoPage";
                                }
                            }
                        }
                        catch { }
                        // Wind speed is set outside the try, so it is entered even when the roof
                        // details fail; blank values are skipped.
                        if (!string.IsNullOrWhiteSpace(windSpeed))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Wind Speed", LogFileName);
                            if (browser.SelectListByIdSetBySelection("fbcWindSpeedCode", windSpeed, "NoRegEx", "Highlight") == "NoPage")
                                return "NoPage";
                        }
                    }
                }

                // The alarm Yes/No lists are answered from the exact alarm text: only "Rep to
                // Central Station" counts as central station, and only the local alarm texts count
                // as local.
                if (SelectListByIdIsVisible("centralStationFireInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Station Fire Alarm System", LogFileName);
                    if (browser.SelectListByIdSetBySelection("centralStationFireInd", GetYesNoFromBool(ho.FireAlarm == "Rep to Central Station"), "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                if (SelectListByIdIsVisible("centralStationBurglarInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Central Station Burglar Alarm System", LogFileName);
                    if (browser.SelectListByIdSetBySelection("centralStationBurglarInd", GetYesNoFromBool(ho.BurglarAlarm == "Rep to Central Station"), "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                if (SelectListByIdIsVisible("localFireAlarmSystemInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Local Fire Alarm System", LogFileName);
                    if (browser.SelectListByIdSetBySelection("localFireAlarmSystemInd", GetYesNoFromBool(ho.FireAlarm == "Local Fire Alarm"), "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                if (SelectListByIdIsVisible("localBurglarAlarmSysInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Local Burglar Alarm System", LogFileName);
                    if (browser.SelectListByIdSetBySelection("localBurglarAlarmSysInd", GetYesNoFromBool(ho.BurglarAlarm == "Local Burglar Alarm"), "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // The automatic smoke detector answer depends on the protective devices answer
                // read back from the page: when that answer is No, it is Yes only for a plain
                // smoke alarm; otherwise it is No.
                if (SelectListByIdIsVisible("automtSmokeDetectorsInd"))
                {
                    string protection = browser.SelectListByIdGetSelection("protectiveDevicesInd");
                    if (protection == "No")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Automatic Smoke Detectors", LogFileName);
                        if (browser.SelectListByIdSetBySelection("automtSmokeDetectorsInd", GetYesNoFromBool(ho.FireAlarm == "Smoke Alarm"), "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Automatic Smoke Detectors", LogFileName);
                        if (browser.SelectListByIdSetBySelection("automtSmokeDetectorsInd", "No", "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                    return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and click continue", LogFileName, true);
            }

            // Hands-free repeats the Continue click whenever more than 5 seconds pass with the
            // page still shown; the timer restarts after each click.
            DateTime lastClickAttempt = System.DateTime.Now;

            while (browser.SelectListByIdExists("fortifiedHomeInd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (CheckErrors())
                    return "Error Quoting";

                if (handsFree && CF.ElapsedTime(lastClickAttempt) > 5)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                    if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                        return "NoPage";

                    lastClickAttempt = System.DateTime.Now;
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
		}

        /// <summary>
        /// Fills the program, coverage amounts, deductibles and dwelling details once, optionally
        /// replacing Coverage A with a replacement cost estimate, then continues or waits until the
        /// program list disappears.
        /// </summary>
        private string CoveragePage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverage Page", LogFileName);

            if (!CoveragePageVisited)
            {
                CoveragePageVisited = true;

                // The program is set only when the list exists and is enabled.
                if (!browser.SelectListByIdIsDisabled("formAndProgram") && browser.SelectListByIdExists("formAndProgram"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Program", LogFileName);
                    if (browser.SelectListByIdSetBySelection("formAndProgram", formType, "NoRegEx", "Highlight", "PressTab", "NoWait", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                // A page alert may appear after the program change. It is closed now, or after a
                // further 3-tick wait.
                if (CF.DialogBoxExist("Message from webpage"))
                    DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                else
                {
                    CF.WaitUsingTicks(3);
                    if (CF.DialogBoxExist("Message from webpage"))
                        DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                }
                // With a replacement cost estimate requested and the Edit RCE button present,
                // Coverage A is replaced by the estimate. An amount already held by QRGlobals is
                // used directly; otherwise the estimator runs in the carrier's window and its
                // result is read from QRGlobals.RCEValue. In both cases A is rounded to a step of
                // 1000, and C and D are rebuilt from the record's percentages unless those are
                // blank or Custom.
                if (ho.RCE && browser.ButtonByValueExists("Edit RCE"))
                {
                    string RCEEST = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);
                    if (string.IsNullOrWhiteSpace(RCEEST))
                    {
                        // Cleared first, so a value left over from an earlier estimate is not
                        // taken as this run's result.
                        QRGlobals.RCEValue = "";
                        CF.WaitUsingTicks(1);
                        infoBox.Update(browser.SafehWnd(), "Clicked Edit RCE", LogFileName);
                        if (browser.ButtonByValueClick("Edit RCE", "Highlight", "RealClick") == "NoPage")
                            return "";

                        CF.WaitUsingTicks(3);
                        // The estimator shares this browser. The using block disposes it, and its
                        // exceptions are logged to its own log file so the coverage page can carry
                        // on.
                        using (Site_MSB_RCE msbRCE = new Site_MSB_RCE(belmeRo, browser, CarrierName, LogFileName, client, ho, handsFree, browserType))
                        {
                            try
                            {
                                msbRCE.StartRCE();
                            }
                            catch (Exception ex)
                            {
                                Logging.writeLog("Error occurred in " + msbRCE.CarrierName + " and recorded to the " + msbRCE.LogFileName + " Log File", "BelmeRo");
                                Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, msbRCE.LogFileName);
                            }
                        }
                        // The estimator popup is closed with a real click before the amounts are
                        // rebuilt.
                        if (browser.ButtonByValueClick("Close", "Highlight", "RealClick") == "NoPage")
                            return "";
                        if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue))
                            coverageA = CF.RoundUp(QRGlobals.RCEValue, 1000);
                    }
                    else
                    {
                        coverageA = CF.RoundUp(RCEEST, 1000);
                    }

                    // A percentage-based C is computed from the new A; Custom or a blank
                    // percentage keeps the record's amount.
                    if (!string.IsNullOrWhiteSpace(ho.CoverageCPercent) && ho.CoverageCPercent != "Custom")
                        coverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent);
                    else
                        coverageC = ho.CoverageC;
                    coverageC = CF.GetNumbersOnly(CF.RoundUp(coverageC, 100));
                    if (!string.IsNullOrWhiteSpace(ho.CoverageDPercent) && ho.CoverageDPercent != "Custom")
                        coverageD = CF.GetCoverageDFromPercent(coverageA, ho.CoverageDPercent);
                    else
                        coverageD = ho.CoverageD;
                    // The D minimum from SetCoverageD is applied again before D is rounded to a
                    // step of 100 and reduced to digits.
                    coverageD = SetCoverageD(coverageA, ho.CoverageC, coverageD);
                    coverageD = CF.GetNumbersOnly(CF.RoundUp(coverageD, 100));
                }

                if (browser.TextBoxByIdExists("coverageAAmount"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                    if (browser.TextBoxByIdSetValue("coverageAAmount", coverageA, "NoRegEx", "Highlight", "PressTab", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                if (browser.TextBoxByIdSetValue("coverageCAmount", coverageC, "NoRegEx", "Highlight", "PressTab", "FireJQChg") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName);
                if (browser.TextBoxByIdSetValue("coverageDAmount", coverageD, "NoRegEx", "Highlight", "PressTab", "FireJQChg") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName);
                if (browser.SelectListByIdSetBySelection("coverageESelection", coverageE, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName);
                if (browser.SelectListByIdSetBySelection("coverageFAmount", coverageF, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";
                // Pages with a separate AOP list take allOtherPerils. The others have one combined
                // list, which gets the composite deductible from the translator.
                if (browser.SelectListByIdExists("aopDeductible"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting AOP Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("aopDeductible", allOtherPerils, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("deductibleID", deductible, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                // The wind/hail and hurricane lists appear only in some states, so each is filled
                // only when visible.
                if (SelectListByIdIsVisible("windHailDeductible"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("windHailDeductible", windHail, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                if (SelectListByIdIsVisible("hurricaneDeductiblePct"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("hurricaneDeductiblePct", hurricaneDeductible, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Construction", LogFileName);
                if (browser.SelectListByIdSetBySelection("construction", wallConstruction, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                // Year built comes straight from the record.
                if (browser.TextBoxByIdSetValue("constructionYear", ho.YearBuilt, "NoRegEx", "Highlight", "Change") == "NoPage")
                    return "NoPage";
                // An update year box is filled only when the box exists and the translator kept a
                // later year.
                if (browser.TextBoxByIdExists("wiringUpgradeYear"))
                {
                    if (!string.IsNullOrWhiteSpace(electricalYear))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Electrical Update Year", LogFileName);
                        if (browser.TextBoxByIdSetValue("wiringUpgradeYear", electricalYear, "NoRegEx", "Highlight", "Change") == "NoPage")
                            return "NoPage";
                    }
                }
                // The roof update year comes straight from the record and may be blank.
                if (browser.TextBoxByIdExists("roofUpgradeYear"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Update Year", LogFileName);
                    if (browser.TextBoxByIdSetValue("roofUpgradeYear", ho.UpdateRoofYear, "NoRegEx", "Highlight", "Change") == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdExists("roofingMaterial") )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                    if (browser.SelectListByIdSetBySelection("roofingMaterial", roofMaterial, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdExists("roofACV") )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Actual Cash Value", LogFileName);
                    if (browser.SelectListByIdSetBySelection("roofACV", roofACV, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                if (browser.TextBoxByIdSetValue("squareFeet", ho.SquareFeet, "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";
                // Market value reuses Coverage A.
                if (browser.TextBoxByIdExists("marketValue") )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Market Value", LogFileName);
                    if (browser.TextBoxByIdSetValue("marketValue", coverageA, "NoRegEx", "Highlight", "Change") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName);
                if (browser.TextBoxByIdSetValue("numberOfFamilies", ho.Families, "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";
                if (browser.SelectListByIdExists("townhouseRowhouse") )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Townhouse/Rowhouse", LogFileName);
                    if (browser.SelectListByIdSetBySelection("townhouseRowhouse", townhouseOrRowhouse, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                if (browser.TextBoxByIdExists("numberOfApartments") )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Units", LogFileName);
                    if (browser.TextBoxByIdSetValue("numberOfApartments", ho.UnitsInFirewall, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // Visible from other dwellings is always answered Yes.
                infoBox.Update(browser.SafehWnd(), "Setting Visible from other dwellings", LogFileName);
                if (browser.SelectListByIdSetBySelection("visibleFromOtherDwellings", "Yes", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";
                if (browser.SelectListByIdExists("foundation") )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation", LogFileName);
                    if (browser.SelectListByIdSetBySelection("foundation", foundation, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                if (browser.TextBoxByIdExists("heatingUpgradeYear") && !string.IsNullOrWhiteSpace(heatingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Heating Update Year", LogFileName);
                    if (browser.TextBoxByIdSetValue("heatingUpgradeYear", heatingYear, "NoRegEx", "Highlight", "Change") == "NoPage")
                        return "NoPage";
                }
                if (browser.TextBoxByIdExists("plumbingUpgradeYear") && !string.IsNullOrWhiteSpace(plumbingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Update Year", LogFileName);
                    if (browser.TextBoxByIdSetValue("plumbingUpgradeYear", plumbingYear, "NoRegEx", "Highlight", "Change") == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdExists("mortgageApplies"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mortgage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("mortgageApplies", mortgage, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                if (browser.SelectListByIdSetBySelection("numberStories", stories, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";
                if (browser.SelectListByIdExists("asbestos") )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Asbestos", LogFileName);
                    if (browser.SelectListByIdSetBySelection("asbestos", "No", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                // Bath counts are entered only when they are numeric, which leaves the site's
                // value in place otherwise.
                if (!string.IsNullOrWhiteSpace(ho.FullBathCount) && CF.IsNumeric(ho.FullBathCount))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Full Bathrooms", LogFileName);
                    if (browser.TextBoxByIdSetValue("numberBathroomsFull", ho.FullBathCount, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                if (!string.IsNullOrWhiteSpace(ho.HalfBathCount) && CF.IsNumeric(ho.HalfBathCount))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Half Bathrooms", LogFileName);
                    if (browser.TextBoxByIdSetValue("numberBathroomsHalf", ho.HalfBathCount, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // basement here is the finish level, unlike basementType, which is used on the
                // water backup form.
                if (browser.SelectListByIdExists("basementCode") )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Basement", LogFileName);
                    if (browser.SelectListByIdSetBySelection("basementCode", basement, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                // Enabled state, not presence, decides whether the city limits and hydrant
                // questions are answered.
                if (!browser.SelectListByIdIsDisabled("isLocationWithinACity") )
                {
                    string withinLimits = "No";
                    if (ho.WithinCityLimits)
                        withinLimits = "Yes";
                    infoBox.Update(browser.SafehWnd(), "Setting Within City Limits", LogFileName);
                    if (browser.SelectListByIdSetBySelection("isLocationWithinACity", withinLimits, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                if (!browser.SelectListByIdIsDisabled("within1000FeetOfHydrant") )
                {
                    string withinHydrant = "No";
                    // The hydrant answer is Yes only for the exact text "Within 1000 Feet".
                    if (ho.FireHydrant == "Within 1000 Feet")
                        withinHydrant = "Yes";
                    infoBox.Update(browser.SafehWnd(), "Setting Within 1000 Feet of Fire Hydrant", LogFileName);
                    if (browser.SelectListByIdSetBySelection("within1000FeetOfHydrant", withinHydrant, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                // The island and dog questions need both presence and an enabled list. The island
                // answer is always No.
                if (browser.SelectListByIdExists("islandInd") && !browser.SelectListByIdIsDisabled("islandInd") )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is the property located on an island", LogFileName);
                    if (browser.SelectListByIdSetBySelection("islandInd", "No", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdExists("dogOnPremises") && !browser.SelectListByIdIsDisabled("dogOnPremises") )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any dogs on premises", LogFileName);
                    if (!ho.DogLiability)
                    {
                        if (browser.SelectListByIdSetBySelection("dogOnPremises", "No", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                            return "NoPage";
                    }
                    else
                    {
                        if (browser.SelectListByIdSetBySelection("dogOnPremises", "Yes", "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                            return "NoPage";
                    }
                }

                // The miles box is filled with whatever distanceToStation holds, which is empty
                // outside NC.
                if (browser.TextBoxByIdExists("milesToFireDepartment") )
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Miles to Fire Department", LogFileName);
                    if (browser.TextBoxByIdSetValue("milesToFireDepartment", distanceToStation, "NoRegEx", "Highlight", "DispatchChange") == "NoPage")
                        return "NoPage";
                }

                // The fire department list is matched by partial text against the property's city.
                // When that fails, hands-free takes the first listed option and notes it in the
                // messages, while an interactive user picks from all the options.
                if (browser.SelectListByIdExists("respondingFireDepartment"))
                {
                    // Set the Responding Fire Department based on the city of the policy
                    respondingFireDepartment = ho.City;
                    infoBox.Update(browser.SafehWnd(), "Setting Responding Fire Department...this may take a few seconds", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("respondingFireDepartment", respondingFireDepartment, "NoRegEx", "Highlight", "DispatchChange") == "Success")
                    {
                        pqMessages = pqMessages + "Responding Fire Department set to " + respondingFireDepartment;
                    }
                    else
                    {
                        List<string> respondingFireDepartments = browser.SelectListByIdGetAllSelections2("respondingFireDepartment");
                        
                        if (handsFree == true)
                        {
                            respondingFireDepartment = respondingFireDepartments[0];
                            infoBox.Update(browser.SafehWnd(), "Setting Responding Fire Department to " + respondingFireDepartment, LogFileName);
                            if (browser.SelectListByIdSetBySelection("respondingFireDepartment", respondingFireDepartment, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                                return "NoPage";

                            pqMessages = pqMessages + "Responding Fire Department set to " + respondingFireDepartment;
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Set Responding Fire Department to continue", LogFileName, true);
                            SetCoordinates();
                            FormFixComboBox he2 = new FormFixComboBox(xCoordinate, yCoordinate);
                            he2.txtMessage.Text = "Please Select Responding Fire Department";
                            he2.cboComboBox.DataSource = respondingFireDepartments;
                            he2.lblEntry.Text = "Responding Fire Department";
                            he2.TopMost = true;
                            he2.ShowDialog();
                            respondingFireDepartment = he2.cboComboBox.Text;
                            he2 = null;
                            if (browser.SelectListByIdSetBySelection("respondingFireDepartment", respondingFireDepartment, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                                return "NoPage";
                        }
                    }
                }
            }

            // After the one-time fill, hands-free clicks Continue and interactive runs show a
            // prompt.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                    return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and click continue", LogFileName, true);
            }

            
            while (browser.SelectListByIdExists("formAndProgram") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (CheckErrors())
                    return "Error Quoting";
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
		}

        /// <summary>
        /// Sets occupancy and the property address once, saves it and waits for the address change
        /// to finish. It then continues or waits until the occupancy list disappears, re-clicking
        /// Continue every 5 seconds in hands-free mode.
        /// </summary>
        private string HomeLocationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Location Page", LogFileName);

            if (!HomeLocationPageVisited)
            {
                HomeLocationPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                // Occupancy uses the mapped usage, in which Rental counts as Primary.
                if (browser.SelectListByIdSetBySelection("occupancy", usageType, "NoRegEx") == "NoPage")
                    return "NoPage";

                // Addresses are compared case-insensitively. Equal ones use the same-as-mailing
                // box instead of typing the address again.
                if (client.Address.ToLower() == ho.Address.ToLower())
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked 'Same as mailing address'", LogFileName);
                    if (browser.CheckBoxByIdCheck("sameAsMailingAddress", "NoRegEx") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("addressLine1", ho.Address, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                    if (!string.IsNullOrWhiteSpace(ho.Address2))
                    {
                        if (browser.TextBoxByIdSetValue("addressLine2", ho.Address2, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                            return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("city", ho.City, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                    if (browser.TextBoxByIdSetValue("zipCode1To5", ho.Zip, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                if (browser.ButtonByIdClick("saveOrUpdateButton", "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";

                // After Save, any alert is closed, and then a 5-second WebDriverWait watches for
                // the "Address changing" text to stop being displayed. A timeout or any other
                // exception from the wait is only logged.
                CF.WaitUsingTicks(2); // Wait for modal to load       
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Closing Alert...", LogFileName);
                    browser.CloseDialogNoTitle();
                }

                if (this.browser is AutomateChrome)
                {
                    AutomateChrome autoChrome = ( AutomateChrome)this.browser;
                    string textVal = "Address changing, please wait...";
                    string xpath = XPathBuilder.Create(textVal, LogFileName, "*", "text()");
                    try
                    {
                        WebDriverWait addChangeWait = new WebDriverWait(autoChrome._driver, TimeSpan.FromSeconds(5));
                        addChangeWait.Until(d => !d.FindElement(By.XPath(xpath)).Displayed);
                    }
                    catch (Exception)
                    {
                        Logging.writeLog("Could not find address changing element", LogFileName);
                    }
				}
			}

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                    return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and click continue", LogFileName, true);
            }

            // The Continue retry timer starts after the first click.
            DateTime lastClickAttempt = System.DateTime.Now;

            while (browser.SelectListByIdExists("occupancy") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (CheckErrors())
                    return "Error Quoting";

                if (handsFree && CF.ElapsedTime(lastClickAttempt) > 5)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                    if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                        return "NoPage";

                    lastClickAttempt = System.DateTime.Now;
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
		}

        /// <summary>
        /// Orders an insurance score for the primary insured once, then continues or waits until
        /// the score option list disappears.
        /// </summary>
        private string InsuranceScorePage()
        {
            infoBox.Update(browser.SafehWnd(), "Insurance Score Page", LogFileName);

            if (!InsuranceScorePageVisited)
            {
                InsuranceScorePageVisited = true;

                // Hands-free selects the primary insured's row by name. An interactive user
                // chooses instead, and the method waits while the score message is shown.
                if (handsFree)
                    ClickPrimaryInsuredCreditReport();
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Please select the lead you want to run a score on, then hit continue.", LogFileName, true);

                    while (browser.DivByClassExists("insuranceScoreMessage"))
                    {
                        CF.WaitUsingTicks(1);
                    }
                }

                // Each step checks visibility first, because the option list, the order button and
                // the assign list appear in stages.
                if (browser.SelectListByIdIsVisible("selectedOption"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Score Option", LogFileName);
                    if (browser.SelectListByIdSetBySelection("selectedOption", "Order insurance score for a named insured", "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdIsVisible("selectedOrderMember"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Name", LogFileName);
                    // Member value "1" selects an option by its value attribute, not by its text.
                    if (browser.SelectListByIdSetByValue("selectedOrderMember", "1", "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                if (browser.ButtonByIdVisible("orderScoreButton"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Order Insurance Score", LogFileName);
                    if (browser.ButtonByIdClick("orderScoreButton", "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // Short waits let the ordered score and the assign list load before the save.
                CF.WaitUsingTicks(2);
                if (browser.SelectListByIdIsVisible("assignScore"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Assign Score", LogFileName);
                    if (browser.SelectListByIdSetBySelection("assignScore", "Yes", "Highlight", "NoRegEx", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                if (browser.ButtonByIdVisible("saveOrUpdateButton"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                    if (browser.ButtonByIdClick("saveOrUpdateButton", "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                CF.WaitUsingTicks(2);
            }

            // Continue is clicked only when the button is present; otherwise the prompt is shown,
            // even in hands-free mode.
            if (handsFree && browser.ButtonByValueExists("Continue"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                    return "NoPage";
            }
            else
            { 
                infoBox.Update(browser.SafehWnd(), "Verify entries, Order Insurance Score if desired, and click continue", LogFileName, true);
            }

            while (browser.SelectListByIdExists("selectedOption") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (CheckErrors())
                    return "Error Quoting";
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Completes the primary insured's birth date, gender and marital status and saves them,
        /// then, for a co-applicant with both names, adds a household member with their details. It
        /// continues or waits until the relationship list disappears, re-clicking Continue every 5
        /// seconds in hands-free mode.
        /// </summary>
        private string AddInsuredPage()
        {
            infoBox.Update(browser.SafehWnd(), "Insured Score Page", LogFileName);

            if (!InsuredPageVisited)
            {
                InsuredPageVisited = true;

                // Birth date entry is skipped when the digits are blank. Otherwise characters 0 to
                // 1, 2 to 3 and 4 to 7 fill the month, day and year boxes.
                if (!string.IsNullOrWhiteSpace(clientDateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("dateOfBirthMonth", clientDateOfBirth.Substring(0, 2), "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("dateOfBirthDay", clientDateOfBirth.Substring(2, 2), "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("dateOfBirthYear", clientDateOfBirth.Substring(4, 4), "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                if (browser.SelectListByIdSetBySelection("gender", gender, "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                if (browser.SelectListByIdSetBySelection("maritalStatus", maritalStatus, "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                // Each Save is followed by a wait for the modal, so the next entry finds its
                // boxes.
                if (browser.ButtonByValueClick("Save", "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";

                CF.WaitUsingTicks(2); // Wait for Modal to Load
                // The household member form is opened only for a co-applicant with both names, the
                // same condition the translator used.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Add Househould Member", LogFileName);
                    if (browser.ButtonByValueClick("Add Household Member", "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && !string.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("firstName", client.CoApplicantNameFirst, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("lastName", client.CoApplicantNameLast, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                        if (!string.IsNullOrWhiteSpace(coAppSuffix))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                            if (browser.SelectListByIdSetBySelection("nameSuffix", coAppSuffix, "NoRegEx", "Highlight") == "NoPage")
                                return "NoPage";
                        }
                        if (!string.IsNullOrWhiteSpace(coAppDateOfBirth))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                            if (browser.TextBoxByIdSetValue("dateOfBirthMonth", coAppDateOfBirth.Substring(0, 2), "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            if (browser.TextBoxByIdSetValue("dateOfBirthDay", coAppDateOfBirth.Substring(2, 2), "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                            if (browser.TextBoxByIdSetValue("dateOfBirthYear", coAppDateOfBirth.Substring(4, 4), "Highlight") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                        if (browser.SelectListByIdSetBySelection("gender", coAppGender, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Relationship to Insured", LogFileName);
                        if (browser.SelectListByIdSetBySelection("relationship", relationshipToInsured, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                        // The co-applicant gets the primary insured's marital status.
                        if (browser.SelectListByIdSetBySelection("maritalStatus", maritalStatus, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                        if (browser.ButtonByValueClick("Save", "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                        CF.WaitUsingTicks(2); // Wait for Modal to Load
                    }
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
            }

            DateTime lastClickAttempt = System.DateTime.Now;

            // Unlike most handlers, this one shows no loading message before it returns.
            while (browser.SelectListByIdExists("relationship") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (CheckErrors())
                    return "Error Quoting";

                if (handsFree && CF.ElapsedTime(lastClickAttempt) > 5)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                    if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                        return "NoPage";

                    lastClickAttempt = System.DateTime.Now;
                }
            }

            return "";
		}

        /// <summary>
        /// Fills the applicant's identity, address, contact, producer and history once, then
        /// continues or waits until the type-of-insured list disappears, re-clicking Continue every
        /// 5 seconds in hands-free mode.
        /// </summary>
        private string ApplicantPage()
        {
            infoBox.Update(browser.SafehWnd(), "Applicant Page", LogFileName);

            if (!ApplicantPageVisited)
            {
                ApplicantPageVisited = true;

                // A blank entityType, which corporations, INC and LLC produce, leaves the site's
                // own type selection.
                if (!string.IsNullOrWhiteSpace(entityType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Type Insured", LogFileName);
                    if (browser.SelectListByIdSetBySelection("typeOfInsuredCode", entityType, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("firstName", client.NameFirst, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";
                if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("middleName", client.NameMiddle, "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                        return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                // The last name is passed through CF.GetValidName before entry; the first and
                // middle names are typed as given.
                if (browser.TextBoxByIdSetValue("lastName", CF.GetValidName(client.NameLast), "NoRegEx", "Highlight", "FireJQChg") == "NoPage")
                    return "NoPage";
                if (!string.IsNullOrWhiteSpace(clientSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                    if (browser.SelectListByIdSetBySelection("nameSuffix", clientSuffix, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // Marital status is entered only when the list exists on this form.
                if (!string.IsNullOrWhiteSpace(maritalStatus) && browser.SelectListByIdExists("maritalStatus"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                    if (browser.SelectListByIdSetBySelection("maritalStatus", maritalStatus, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }

                // Non-individual insureds put the entity name into the first additional-name box,
                // and the second box is recorded as the next free one.
                if (!string.IsNullOrWhiteSpace(entityType) && entityType != "Individual")
                {
                    infoBox.Update(browser.SafehWnd(), "Entity Names", LogFileName);
                    if (browser.TextBoxByIdSetValue("additionalName1", client.EntityName, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                    additionalNameId = "additionalName2";
                }
                else
                    additionalNameId = "additionalName1";

                // International addresses: Mexico and Canada are matched in the country list by
                // partial text, and any other country becomes Other Alien Countries plus a
                // free-text name. The city and postal code go into the international boxes.
                if (client.International)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Country", LogFileName);
                    if (client.Country.ToLower() != "mexico" && client.Country.ToLower() != "canada")
                    {
                        if (browser.SelectListByIdSetBySelection("country", "Other Alien Countries", "NoRegEx", "Highlight", "Change") == "NoPage")
                            return "NoPage";
                        if (browser.TextBoxByIdSetValue("otherCountry", client.Country, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    else
                    {
                        if (browser.SelectListByIdSetBySelectionPartialMatch("country", client.Country, "NoRegEx", "Highlight", "Change") == "NoPage")
                            return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("addressLine1", client.Address, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("cityProvince", client.City, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Postal Code", LogFileName);
                    if (browser.TextBoxByIdSetValue("postalCode", client.Zip, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("addressLine1", client.Address, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                    if (!string.IsNullOrWhiteSpace(client.Address2))
                    {
                        if (browser.TextBoxByIdSetValue("addressLine2", client.Address2, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("city", client.City, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("state", client.State, "NoRegEx", "Highlight", "Change") == "NoPage")
                        return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                    if (browser.TextBoxByIdSetValue("zipCode1To5", client.Zip, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // A previous address is entered only when one exists with an end month and year.
                // The end date is built as the first day of that month, and the block runs only
                // when CF.GetYearsDifferenceFromDate gives less than 2. Exceptions from the
                // service or the date are swallowed.
                try
                {
                    PreviousAddress Prev = new PreviousAddress();
                    Prev = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString());
                    if (Prev != null)
                    {
                        if (!string.IsNullOrWhiteSpace(Prev.Address))
                        {
                            if (!string.IsNullOrWhiteSpace(Prev.LastMonth) && !string.IsNullOrWhiteSpace(Prev.LastYear))
                            {
                                string fromDate = Prev.LastMonth + "/01/" + Prev.LastYear;

                                if (CF.GetYearsDifferenceFromDate(fromDate, false, false) < 2)
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Prevous Address", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("previousAddressInd", "Yes", "NoRegEx", "Highlight", "Change") == "NoPage")
                                        return "NoPage";
                                    if (browser.TextBoxByIdSetValue("previousAddressLine1", Prev.Address, "NoRegEx", "Highlight") == "NoPage")
                                        return "NoPage";
                                    if (browser.TextBoxByIdSetValue("previousCity", Prev.City, "NoRegEx", "Highlight") == "NoPage")
                                        return "NoPage";
                                    if (browser.TextBoxByIdSetValue("previousState", Prev.State, "NoRegEx", "Highlight") == "NoPage")
                                        return "NoPage";
                                    if (browser.TextBoxByIdSetValue("previousZipCode1To5", Prev.Zip, "NoRegEx", "Highlight") == "NoPage")
                                        return "NoPage";
                                }
                            }
                        }
                    }
                }
                catch { }
                // The phone boxes are filled only when a ten-digit number was kept.
                if (!string.IsNullOrWhiteSpace(phoneNumberPrimary))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Telephone Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("phoneNumberAreaCode", phoneNumberPrimary.Substring(0, 3), "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("phoneNumberExchange", phoneNumberPrimary.Substring(3, 3), "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                    if (browser.TextBoxByIdSetValue("phoneNumberLineNumber", phoneNumberPrimary.Substring(6, 4), "Highlight") == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (!string.IsNullOrWhiteSpace(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
                    if (browser.TextBoxByIdSetValue("emailAddress", client.EmailAddress, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }

                // Producer: a saved default is used when present. Otherwise hands-free takes the
                // first non-blank option and notes it in the description, and an interactive user
                // picks one and may save it as the default.
                if (browser.SelectListByIdExists("producerKey"))
                {
                    List<string> aos = browser.SelectListByIdGetAllSelectionsReturnList("producerKey", "NoRegEx");
                    if (string.IsNullOrWhiteSpace(agentName))
                    {
                        if (handsFree)
                        {
                            foreach (string Selection in aos)
                            {
                                if (!string.IsNullOrWhiteSpace(Selection))
                                {
                                    agentName = Selection;
                                    break;
                                }
                            }
                            addDesc = addDesc + " Agent Name set to " + agentName + ". To set default, run a standard Quote.";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Agent/Producer Name", LogFileName, true);
                            SetCoordinates();
                            // Using new Form Fix Combobox
                            FormFixComboBox he2 = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            he2.txtMessage.Text = "Please Select Agent/Producer Name";
                            he2.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("producerKey", "NoRegEx");
                            he2.cboComboBox.SelectedItem = "";
                            he2.lblEntry.Text = "Agent/Producer Name";
                            he2.TopMost = true;
                            he2.ShowDialog();
                            agentName = he2.cboComboBox.Text;
                            if (he2.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> agent = new List<CarrierDefault>
                                {
                                     new CarrierDefault
                                     {
                                     AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                     Carrier_Id = Carrier_Id,
                                     DefaultName = "AutoOwnersAgentName",
                                     DefaultValue = he2.cboComboBox.Text,
                                     Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersAgentName")?.Id ?? 0
                                    }
                                };

                                QRFrontDoorClient.SaveCarrierDefaults(agent);
                            }
                        }
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Agent Name", LogFileName);
                    if (browser.SelectListByIdSetBySelection("producerKey", agentName, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";

                    // If the chosen producer did not stick, hands-free falls back to the first
                    // non-blank option and sets it again, noting this in the description.
                    if (string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("producerKey")))
                    {
                        if (handsFree)
                        {
                            foreach (string Selection in aos)
                            {
                                if (!string.IsNullOrWhiteSpace(Selection))
                                {
                                    agentName = Selection;
                                    break;
                                }
                            }

                            addDesc = addDesc + " Agent Name set to " + agentName + ". To set default, run a standard Quote.";
                            infoBox.Update(browser.SafehWnd(), "Setting Agent Again", LogFileName, false);
                            if (browser.SelectListByIdSetBySelection("producerKey", agentName, "Highlight", "Change") == "NoPage")
                                return "Closed Unexpectedly";
                        }
                    }
                }
                // The mature applicant date uses the older of the two applicants, typed through
                // the keyboard helper.
                if (browser.TextBoxByIdExists("matureDateOfBirthMonth"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                    if (browser.TextBoxByIdTypeUsingKeyboard("matureDateOfBirthMonth", oldestDOB, .1, "NoRegEx", "Highlight") == "NoPage")
                        return "NoPage";
                }
                // Prior losses come from the recent-claims check in the translator.
                infoBox.Update(browser.SafehWnd(), "Setting Prior Losses", LogFileName);
                if (browser.SelectListByIdSetBySelection("lossesForFiveYearsInd", previousClaims, "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";

                // The multi-policy discounts are not in the record, so only interactive runs
                // answer them, each from a Yes/No list defaulting to No. Hands-free leaves the
                // site's defaults.
                if (!handsFree)
                {
                        infoBox.Update(browser.SafehWnd(), "Does this qualify for Home/Auto Multi-Policy Discount?", LogFileName, true);
                        SetCoordinates();
                        // Using new Form Fix Combobox - OA organized list off boolean
                        FormFixComboBox he2 = new FormFixComboBox(xCoordinate, yCoordinate);
                        he2.txtMessage.Text = "Please Select if qualifies for Home/Auto Multi-Policy Discount";
                        he2.cboComboBox.DataSource = yesNoList;
                        he2.cboComboBox.SelectedItem = "No";
                        he2.lblEntry.Text = "Home/Auto Multi-Policy Discount";
                        he2.TopMost = true;
                        he2.ShowDialog();
                        infoBox.Update(browser.SafehWnd(), "Setting Home/Auto Discount", LogFileName);
                        if (browser.SelectListByIdSetBySelection("multiPolicyDiscInd", he2.cboComboBox.Text, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                        he2 = null;
                        infoBox.Update(browser.SafehWnd(), "Does this qualify for Home/Life Multi-Policy Discount?", LogFileName, true);
                        SetCoordinates();
                        // Using new Form Fix Combobox - OA organized list off boolean
                        he2 = new FormFixComboBox(xCoordinate, yCoordinate);
                        he2.txtMessage.Text = "Please Select if qualifies for Home/Life Multi-Policy Discount";
                        he2.cboComboBox.DataSource = yesNoList;
                        he2.cboComboBox.SelectedItem = "No";
                        he2.lblEntry.Text = "Home/Life Multi-Policy Discount";
                        he2.TopMost = true;
                        he2.ShowDialog();
                        infoBox.Update(browser.SafehWnd(), "Setting Home/Life Discount", LogFileName);
                        if (browser.SelectListByIdSetBySelection("lifeMultiPolicyDiscInd", he2.cboComboBox.Text, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                        he2 = null;
                    if (browser.SelectListByIdExists("umbrellaMultiPolicyDiscInd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Does this qualify for Home/Umbrella Multi-Policy Discount?", LogFileName, true);
                        SetCoordinates();
                        // Using new Form Fix Combobox - OA organized list off boolean
                        he2 = new FormFixComboBox(xCoordinate, yCoordinate);
                        he2.txtMessage.Text = "Please Select if qualifies for Home/Umbrella Multi-Policy Discount";
                        he2.cboComboBox.DataSource = yesNoList;
                        he2.cboComboBox.SelectedItem = "No";
                        he2.lblEntry.Text = "Home/Umbrella Multi-Policy Discount";
                        he2.TopMost = true;
                        he2.ShowDialog();
                        infoBox.Update(browser.SafehWnd(), "Setting Home/Umbrella Discount", LogFileName);
                        if (browser.SelectListByIdSetBySelection("umbrellaMultiPolicyDiscInd", he2.cboComboBox.Text, "NoRegEx", "Highlight") == "NoPage")
                            return "NoPage";
                        he2 = null;
                    }
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByValueClick("Continue", "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify entries and click continue", LogFileName, true);
            }

            DateTime lastClickAttempt = System.DateTime.Now;

            while (browser.SelectListByIdExists("typeOfInsuredCode") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (CheckErrors())
                    return "Error Quoting";

                if (handsFree && CF.ElapsedTime(lastClickAttempt) > 5)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                    if (browser.ButtonByValueClick("Continue", "NoRegEx") == "NoPage")
                        return "NoPage";

                    lastClickAttempt = System.DateTime.Now;
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
		}

        /// <summary>
        /// Answers the credit reporting terms and the credit permission once, then continues and
        /// watches for the two errors the site shows when either answer is refused.
        /// </summary>
        private string FairCreditPage()
        {
            infoBox.Update(browser.SafehWnd(), "Fair Credit Page", LogFileName);

            if (!FairCreditPageVisited)
            {
                FairCreditPageVisited = true;
                // Hands-free accepts the terms every time and records that in the quote
                // description.
                if (handsFree)
                {
                    acceptTerms = "TRUE";
                    addDesc = addDesc + " Accepted Terms of FCRA in order to complete quote.";
                }
                else
                {
                    // The user's answer defaults to Yes, and anything other than yes, ignoring
                    // case, is entered as FALSE.
                    infoBox.Update(browser.SafehWnd(), "Do you accept the terms of the Fair Credit Reporting Act?", LogFileName, true);
                    SetCoordinates();
                    // Using new Form Fix Combobox - OA organized list off boolean
                    FormFixComboBox he2 = new FormFixComboBox(xCoordinate, yCoordinate);
                    he2.txtMessage.Text = "Please Select if accept the terms of the fair credit reporting act";
                    he2.cboComboBox.DataSource = yesNoList;
                    he2.cboComboBox.SelectedItem = "Yes";
                    he2.lblEntry.Text = "Do you understand and accept the terms?";
                    he2.TopMost = true;
                    he2.ShowDialog();
                    if (he2.cboComboBox.Text.ToLower() == "yes")
                        acceptTerms = "TRUE";
                    else
                        acceptTerms = "FALSE";
                    he2 = null;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Fair Credit Terms", LogFileName);
                // Radio buttons are matched by name and value, with the strings TRUE and FALSE as
                // values.
                if (browser.RadioButtonByNameAndValueClick("acceptTermsIndicator", acceptTerms, "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";

                infoBox.Update(browser.SafehWnd(), "Setting Credit Permission", LogFileName);
                // Credit permission follows the translator's rule that only "Yes" gives TRUE.
                if (browser.RadioButtonByNameAndValueClick("disclosureViewedIndicator", creditPermission, "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";
            }
            else
            { 
                infoBox.Update(browser.SafehWnd(), "Verify entries and click continue", LogFileName, true);
            }

            // While the terms radio is still shown, the errors div is scanned for the two known
            // messages. A match records a zero quote, and then either ends the run in hands-free
            // mode or waits for the user to resolve it.
            while (browser.RadioButtonByNameExists("acceptTermsIndicator") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.DivByIdExists("errors", "UseRegEx"))
                {
                    string foundMessage = null;
                    if (this.browser is AutomateChrome autoChrome)
                    {
                        System.Collections.ObjectModel.ReadOnlyCollection<IWebElement> eles = autoChrome.FindElementsById("div", "errors");
                        if (eles.Count > 0)
                        {
                            foreach (IWebElement el in eles[0].FindElements(By.TagName("li")))
                            {
                                // Matching uses the exact text fragments in the code, so the
                                // messages must contain them as written.
                                if (el.Text.Contains("You must provide the disclosure information"))
                                {
                                    foundMessage = "Credit Permission is required to recieve a quote.";
                                    break;
                                }
                                else if (el.Text.Contains("You must understand and acceot"))
                                {
                                    foundMessage = "You must understand the accept the terms of the Fair Credit Reporting Act.";
                                    break;
                                }
                            }
                        }
                    }
                    if (!string.IsNullOrWhiteSpace(foundMessage))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), foundMessage, LogFileName, false);
                            CreateZeroQuote(foundMessage);
                            result = "Error Quoting";
                            valid = false;
                            browser.Close();
                            CloseHomePage();
                        }
                        else
                        {
                            CreateZeroQuote(foundMessage);
                            infoBox.Update(browser.SafehWnd(), foundMessage, LogFileName, true);
                            while (browser.RadioButtonByNameExists("acceptTermsIndicator") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
		}

		/// <summary>
		/// Handles the carrier's verification code step once per attempt. Hands-free fetches the
		/// code through the MFA pass-through and enters it, allowing one retry after a rejection;
		/// interactive runs wait up to 180 seconds for the user. Every path returns an empty
		/// string, and failures are reported through result, valid and a zero quote.
		/// </summary>
		private string MultiFactorAuthenticationPage()
		{
			if (!MultiFactorAuthenticationPageVisited)
			{
				MultiFactorAuthenticationPageVisited = true;

				// Hands-free needs a phone number or email address on the quoting user for the
				// pass-through to receive a code; without one the run ends.
				if (handsFree)
				{
					// Ensure MFA is supported on the local agency user profile
					if (!CF.GetQuotingAgencyUser().IsMfaReady())
					{
						infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
						CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
						result = "MFA Requires Phone/Email";
						valid = false;
						browser.Close();
						return String.Empty;
					}

					// Launch MultiFactorPassThrough code to get mfa code from SMS or email
					infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);
					// The pass-through is asked for a code for this carrier and client, and a
					// blank result ends the run with a zero quote.
					MultiFactorPassThrough passThrough = new MultiFactorPassThrough(LogFileName);
					string mfaCode = passThrough.StartPassThrough(Carrier_Id, client.Id);

					if (string.IsNullOrWhiteSpace(mfaCode))
					{
						infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
						CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
						valid = false;
						browser.Close();
						return String.Empty;
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Entered MFA Code", LogFileName);
						// The code box is cleared through the keyboard before entry.
						if (browser.TextBoxByIdSetValue("code", mfaCode, "NoRegEx", "Highlight", "ClearUsingKeyboard") == "NoPage") return String.Empty;
					
						// The remember-device box is checked only when the page shows it.
						if (browser.CheckBoxByIdExists("rememberDeviceConsent", "NoRegEx"))
						{
							infoBox.Update(browser.SafehWnd(), "Clicked Remember this device for 14 days", LogFileName);
							if (browser.CheckBoxByIdCheck("rememberDeviceConsent", "NoRegEx") == "NoPage") return String.Empty;
						}

						infoBox.Update(browser.SafehWnd(), "Clicked Sign In", LogFileName);
						if (browser.ButtonByTextClick("Sign In", "NoRegEx", "Highlight") == "NoPage") return String.Empty;

						//If no error appears, we will not know. Watch for code to disappear.
						browser.WaitForComplete(10);// Wait for Page to Reload
						CF.WaitUsingTicks(2);
						//Extended value in this case due to the limitation of ability to request a new code every 1 minute
						DateTime waitTimeMfa = System.DateTime.Now;
						// Waits up to 10 seconds for the code box to vanish or hide, or for the
						// user to skip or cancel.
						while (browser.TextBoxByIdExists("code", "NoRegEx") && browser.TextBoxByIdIsVisible("code", "NoRegEx") && CF.ElapsedTime(waitTimeMfa) < 10 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
							CF.WaitUsingTicks(1);

						// Check for server side incorrect code provided
						if (browser.SpanByClassExists("ao-error", "UseRegEx"))
						{
							// An ao-error span after Sign In means the code was rejected, and its
							// text is logged.
							Logging.writeLog("MFA Error: " + browser.SpanByClassGetText("ao-error", "UseRegEx"), LogFileName);

							// One retry only: the visited flag is cleared and the method calls
							// itself, which asks for a fresh code. A second rejection ends the
							// run.
							if((mfaCodeRetries >= 1))
							{
								infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
								CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
								valid = false;
								browser.Close();
								return String.Empty;
							}
							else
							{
								mfaCodeRetries += 1;
								MultiFactorAuthenticationPageVisited = false;
								infoBox.Update(browser.SafehWnd(), "Unable to complete MFA. Resending code request.", LogFileName);
								return MultiFactorAuthenticationPage();
							}
						}

					}
				}
				else
				{
					// Wait for user to manually enter the code and click Sign In
					if (browser.CheckBoxByIdExists("rememberDeviceConsent", "NoRegEx"))
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Remember this device for 14 days", LogFileName);
						if (browser.CheckBoxByIdCheck("rememberDeviceConsent", "NoRegEx") == "NoPage") return String.Empty;
					}

					// Interactive runs check remember-device, then wait for the user to enter the
					// code and sign in.
					infoBox.Update(browser.SafehWnd(), "Enter the verification code sent to you via text and click Sign in", LogFileName, true);

					DateTime waitTimeMfa = System.DateTime.Now;
					// The wait ends when the code box hides, after 180 seconds, or when the user
					// skips or cancels.
					while (browser.TextBoxByIdExists("code", "NoRegEx") && browser.TextBoxByIdIsVisible("code", "NoRegEx") && CF.ElapsedTime(waitTimeMfa) < 180 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
						CF.WaitUsingTicks(1);
				}
			}

			return String.Empty;
		}

		/// <summary>
		/// Starts a new homeowners proposal from the agent home page once: state, line of business,
		/// effective date, insured name and entity type, then the disclosure. It waits until the
		/// start button is gone or the address box appears.
		/// </summary>
		private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            // The flag keeps a second detection of this page from starting another proposal.
            if (!HomePageVisited)
            {
                HomePageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Clicked Start Proposal", LogFileName);
                if (browser.ButtonByIdClick("startProposal") == "NoPage")
                    return "";

				//Set correct state if needed
				if(browser.SelectListByIdGetSelection("startProposalBusinessState") != CF.GetStateFromAbrev(ho.State))
				{
					// The state list is driven with arrow keys and compared against the full state
					// name derived from the abbreviation.
					infoBox.Update(browser.SafehWnd(), "Setting Business State", LogFileName);
					SetSelectionByIdWithArrows("startProposalBusinessState", CF.GetStateFromAbrev(ho.State));
					CF.WaitUsingTicks(1);
				}

				infoBox.Update(browser.SafehWnd(), "Setting Line of Business", LogFileName);
				// The line-of-business list is set through a focus, click, fill and blur sequence.
				if (browser.SelectListByIdSetBySelection("startProposalProductCode", "Homeowners", "NoRegEx", "Highlight", "DispatchChange", "Focus-Click-Fill-Blur") == "NoPage")
                    return "NoPage";
                // Make sure that combo box behaves properly    
                CF.WaitUsingTicks(1);
                // If the entity type list has not appeared, the line of business is clicked again
                // as a list item, and the activity list gets a focus and blur through JavaScript.
                if (!browser.SelectListByIdExists("startProposalEntityType"))
                {
                    browser.ListItemByTextClick("Homeowners");
                // Adding additional Activity focus, AO service is not accepting quote requests retrieved with the non-focused Activity Type
                try
                {
                    if (this.browser is AutomateChrome Chrome)
                    {
                        if (Chrome._driver.FindElements(By.Id("startProposalActivityType")).Count > 0)
                        {
                                IWebElement eleActivity = Chrome.FindElementById("select", "startProposalActivityType");
                                Chrome.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", eleActivity);
                        }
                    }
                }
                catch { }
                }
                // The effective date is sent as keystrokes to the first input inside the date
                // container, and only in Chrome.
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (this.browser is AutomateChrome)
                {
                    AutomateChrome autoChrome = (AutomateChrome)this.browser;
                    if (autoChrome._driver.FindElements(By.Id("startProposalEffectiveDate")).Count > 0)
                    {
                        IWebElement eleDate = autoChrome._driver.FindElements(By.Id("startProposalEffectiveDate"))[0];
                        if (eleDate.FindElements(By.TagName("input")).Count > 0)
                        {
                            eleDate.FindElements(By.TagName("input"))[0].SendKeys(effectiveDate);
                        }
                    }
                }
                // Insured name and entity type are filled only when those fields are present.
                if (browser.TextBoxByNameExists("insuredName"))
                {
                    infoBox.Update(browser.SafehWnd(), "Entered Insured Name", LogFileName);
                    if (browser.TextBoxByNameSetValue("insuredName", namedInsured) == "NoPage")
                        return "NoPage";
                }
                if (browser.SelectListByIdExists("startProposalEntityType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Entity Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("startProposalEntityType", entityType) == "NoPage")
                        return "NoPage";
                }

                CF.WaitUsingTicks(1);
                
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                // New-business Continue, then the disclosure box, then a second Continue. The last
                // two return "Closed Unexpectedly" when the window is gone.
                if (browser.ButtonByIdClick("startProposalComboButton_newBusiness", "NoRegEx", "Highlight") == "NoPage")
                    return "NoPage";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Disclosure", LogFileName);
                if (browser.CheckBoxByIdCheck("accepted", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.ButtonByTextClick("Continue", "NoRegEx", "Highlight") == "NoPage")
                    return "Closed Unexpectedly";
                // After the disclosure the current window is closed and the driver is switched to
                // the first remaining window handle. The loop breaks on its first pass, so only
                // index 0 is used.
                browser.Close();
                if (this.browser is AutomateChrome)
                {
                    AutomateChrome Chrome = (AutomateChrome)this.browser;
                    int Windows = Chrome._driver.WindowHandles.Count;
                    if (Windows > 0)
                    {
                        for (int x = 0; x < Chrome._driver.WindowHandles.Count; x++)
                        {
                            Chrome._driver.SwitchTo().Window(Chrome._driver.WindowHandles[x]);
                            break;
                        }
                    }
                }
                // Waits while the start button is still present and the address box has not
                // appeared, checking for errors on each pass.
                while (browser.ButtonByIdExists("startProposal") && !browser.TextBoxByIdExists("addressLine1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    if (CheckErrors())
                        return "Error Quoting";
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
		}

        /// <summary>
        /// Returns true when a known warning is shown, adding its text to the quote messages. The
        /// two underwriting notices only need acknowledgement. The roof actual cash value error is
        /// answered by setting roofACV to Yes when that list is visible. The errors argument is the
        /// error text collected so far.
        /// </summary>
        private bool CheckWarnings(string errors)
        {
            if (browser.ListItemByTextExists("The Fortified - Bronze Level Discount requires Underwriting verification and approval prior to issuance."))
            {
                pqMessages = pqMessages + "The Fortified - Bronze Level Discount requires Underwriting verification and approval prior to issuance.";
                return true;
            }
            else if (browser.ListItemByTextExists("Verification of roof type is required prior to issuance."))
            {
                pqMessages = pqMessages + "Verification of roof type is required prior to issuance.";
                return true;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(errors))
                {
                    // The roof actual cash value case returns true only when the list is visible
                    // to change; otherwise the method falls through to false.
                    if (errors.Contains("Roof Actual Cash Value loss settlement must be chosen"))
                    {
                        pqMessages = pqMessages + "Roof Actual Cash Value was set to Yes, it was required to get a quote.";
                        if (browser.SelectListByIdIsVisible("roofACV"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Roof to Actual Cash Value", LogFileName);
                            browser.SelectListByIdSetBySelection("roofACV", "Yes", "NoRegEx", "Highlight", "FireJQChg");
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Polls the page for errors and warnings during the handlers' wait loops. Visible error
        /// items end the run and return true. Warnings alone click Continue and return false, so
        /// the caller keeps waiting. Outside Chrome it always returns false.
        /// </summary>
        private bool CheckErrors()
        {
            if (this.browser is AutomateChrome chrome)
            {
                string xPathText;
                string errorMessageText = "";
                bool errorsOccurred = false;
                bool warningsOccurred = false;
                bool RecordMemo = false;
                ReadOnlyCollection<IWebElement> errorCollection = null;

                // Only a visible error section is read, and only its first matching element.
                if (browser.DivByIdIsVisible("errorSection"))
                {
                    xPathText = XPathBuilder.Create("errorSection", LogFileName, "div", "@id");
                    Logging.writeLog($"Searching for ERROR ELEMENTS with an XPATH of: {xPathText}", LogFileName);
                    errorCollection = chrome._driver.FindElements(By.XPath(xPathText));

                    if (errorCollection.Count > 0)
                    {
                        Logging.writeLog($"{errorCollection.Count} ERROR ELEMENTS were found.", LogFileName);
                        Logging.writeLog("Searching for ERROR LIST ITEMS.", LogFileName);
                        ReadOnlyCollection<IWebElement> liErrorElements = errorCollection[0].FindElements(By.TagName("li"));

                        if (liErrorElements.Count > 0)
                        {
                            Logging.writeLog($"{liErrorElements.Count} ERROR LIST ITEMS were found.", LogFileName);
                            // With two or more items, each enabled and displayed one is appended
                            // and numbered, for example "ERROR 1: …" on its own line, and the zero
                            // quote then refers to the messages. A single item replaces errors
                            // outright.
                            if (liErrorElements.Count >= 2)
                            {
                                for (int i = 0; i < liErrorElements.Count; i++)
                                {
                                    errorMessageText = liErrorElements[i].Text;

                                    if (liErrorElements[i].Enabled == true && liErrorElements[i].Displayed == true)
                                    {
                                        Logging.writeLog($"ERROR MESSAGE: {errorMessageText}", LogFileName);
                                        errors = errors + String.Format("ERROR {0}: {1}\r\n", i + 1, errorMessageText);
                                    }
                                }
                                RecordMemo = true;
                            }
                            else
                            {
                                errorMessageText = liErrorElements[0].Text;
                                Logging.writeLog($"ERROR MESSAGE: {errorMessageText}", LogFileName);
                                errors = errorMessageText;
                            }
                            errorsOccurred = true;
                        }
                    }
                }

                // Warnings are checked after the errors are gathered, so the roof case can see the
                // error text; errors still take precedence below.
                warningsOccurred = CheckWarnings(errors);

                // Errors produce a zero quote carrying the proposal ID; multiple errors go into
                // the quote's messages under a short summary.
                if (errorsOccurred == true)
                {
                    if (RecordMemo == true)
                        CreateZeroQuote("There are multiple errors on the page. Please review in messages.", GetPolicyId(), errors);
                    else
                        CreateZeroQuote(errors, GetPolicyId());

                    if (handsFree == true)
                    {
                       infoBox.Update(browser.SafehWnd(), "Errors found, exiting...", LogFileName);
                    }
                    else
                    { 
                        infoBox.Update(browser.SafehWnd(), "Please review the errors on the page then log out.", LogFileName, true);

                        // Interactive runs wait until the error section is hidden before the run
                        // is closed.
                        while (browser.DivByIdIsVisible("errorSection"))
                        {
                            CF.WaitUsingTicks(1);
                        }
                    }
                    // Both modes end here with Error Quoting, valid set to false, and the session
                    // logged out and closed.
                    result = "Error Quoting";
                    valid = false;
                    browser.Close();
                    CloseHomePage();
                    return true;
                }
                else if (warningsOccurred == true && browser.ButtonByValueExists("Continue"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    browser.ButtonByValueClick("Continue", "NoRegEx");
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Logout on a best-effort basis: it reattaches to the agent portal if needed, moves to the
        /// user menu, clicks Logout or Sign Out, and closes the window. Any exception is ignored.
        /// </summary>
        private void CloseHomePage()
        {
            try
            {
                if (!browser.Exists)
                    browser.AttachToPageByURL("https://www.aoins.com/ose");
                if (this.browser is AutomateChrome chrome)
                {
                    IWebElement link = chrome.FindElementByXPath("//button[@class='user-menu__button ']");
                    chrome.actions.MoveToElement(link);
                }
                if (browser.LinkByTextExists("Logout"))
                {
                    browser.LinkByTextClick("Logout");
                }
                else if (browser.LinkByTextExists("Sign Out"))
                {
                    browser.LinkByTextClick("Sign Out");
                }
                CF.WaitUsingTicks(1);
                browser.Close();
            }
            catch { }
        }

        /// <summary>
        /// Copies the coverage summary shown on the premium page into PQ, then formats the
        /// deductibles.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            if (this.browser is AutomateChrome chrome)
            {
                // Every table with the summaryData class is read, row by row.
                ReadOnlyCollection<IWebElement> SummaryData = chrome._driver.FindElements(By.ClassName("summaryData"));
                if (SummaryData.Count > 0)
                {
                    foreach (IWebElement sumtable in SummaryData)
                    {
                        foreach (IWebElement row in sumtable.FindElements(By.TagName("tr")))
                        {
                            ReadOnlyCollection<IWebElement> cells = row.FindElements(By.TagName("td"));
                            // Rows need at least three cells: the label is in the second cell and
                            // the value in the third.
                            if (cells.Count > 2)
                            {
                                string Label = cells[1].Text;
                                string Value = cells[2].Text;

                                if (!string.IsNullOrWhiteSpace(Label) && !string.IsNullOrWhiteSpace(Value))
                                {
                                    // Labels are tested in order with Contains; the first match
                                    // sets one PQ field and the rest are skipped.
                                    if (Label.Contains("Effective Date"))
                                    {
                                        PQ.EffectiveDate = Value;
                                    }
                                    else if (Label.Contains("Coverage C"))
                                    {
                                        PQ.CoverageC = CF.GetNumbersOnly(Value);
                                    }
                                    else if (Label.Contains("Coverage D"))
                                    {
                                        PQ.CoverageD = CF.GetNumbersOnly(Value);
                                    }
                                    else if (Label.Contains("Coverage E"))
                                    {
                                        PQ.CoverageE = CF.GetNumbersOnly(Value);
                                    }
                                    else if (Label.Contains("Coverage F"))
                                    {
                                        PQ.CoverageF = CF.GetNumbersOnly(Value);
                                    }
                                    else if (Label.Contains("All Perils"))
                                    {
                                        // The All Perils amount is taken from the label's own
                                        // digits, not from the value cell.
                                        PQ.AllOtherPerils = CF.GetNumbersOnly(Label);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The wind mitigation flag comes from the record, not from the page.
            PQ.HaveWindMit = ho.HaveWindMitForm;
            // DeductibleFormatter is applied to both deductible strings through string.Format.
            DeductibleFormatter df = new DeductibleFormatter();
            PQ.AllOtherPerils = string.Format(df, "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(df, "{0}", PQ.HurricaneDeductible);
        }

        /// <summary>
        /// Submits the login once, then stays until the username box goes away. It handles a
        /// rejected login by ending a hands-free run, or by offering an interactive user one chance
        /// to update the credentials.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

            // The credentials are filled only on the first visit; later visits only wait.
            if (!LoginVisited)
            {
                LoginVisited = true;

                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            bool invalidLoginFound = false;

            // Each pass looks for the rejected-credentials message.
            while (browser.TextBoxByNameExists("username") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // Hands-free treats rejected credentials as final and ends the run with a zero
                // quote.
                if (browser.ElementByTextExists("Incorrect username or password. Try again."))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!invalidLoginFound)
                        {
                            invalidLoginFound = true;

                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

                            // The credentials are checked once and refilled only when the username
                            // or password has actually changed.
                            CarrierLoginInfo CurrentLogins = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();

                            bool newLogins = false;
                            if (CurrentLogins.Username != CLI.Username || CurrentLogins.Password != CLI.Password)
                                newLogins = true;
                            if (newLogins)
                                FillLogin();
                        }
                    }

                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
		}

        /// <summary>
        /// Two-step login: username and Continue first, then password and Sign In. A "NoPage"
        /// result at any step stops the sequence.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByNameSetValue("username", CLI.Username, "Highlight", "NoRegEx") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
            if (browser.ButtonByValueClick("Continue", "Highlight", "NoRegEx") == "NoPage")
                return;
            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            if (browser.TextBoxByNameSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
                return;
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Sign In Button", LogFileName);
            if (browser.ButtonByValueClick("Sign In", "Highlight", "NoRegEx") == "NoPage")
                return;
        }

        /// <summary>
        /// Saves a quote when a new non-zero premium appears, then stays until the premium changes
        /// or the page goes away.
        /// </summary>
        private string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

            // First cell with the premium display class, reduced to digits and decimal point, so
            // "$1,234.56" becomes "1234.56".
            string myTotalPremium = browser.TableCellByClassAndByIndexGetText("amount premium premiumDisplay", 0);
            myTotalPremium = CF.GetNumbersAndDecimalOnly(myTotalPremium);
            // wo holds the last saved premium, so each new non-zero amount is saved exactly once.
            // A non-empty wo also keeps ScanForPage from choosing the start page again.
            if (myTotalPremium != "0" && myTotalPremium != wo)
            {
                wo = myTotalPremium;
                GetCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                PQ.PolicyId = GetPolicyId();
                PQ.PremiumText = wo;
                // Hands-free saves, logs off, closes any alert and closes the window.
                if (handsFree)
                {
                    this.CreateQuote();
                    browser.LinkByTextClick("Logoff", "HighLight", "NoRegEx", "NoWait");

                    if (CF.DialogBoxExist("Message from webpage"))
                        DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());

                    CF.WaitUsingTicks(1);
                    if (browser.Exists)
                        browser.Close();
                }
                else
                {
                    // Interactive runs let the user adjust the description in the quote entry,
                    // then log out themselves.
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    this.CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }

            // Waits for the amount to change to another non-zero value. Returning then lets the
            // next scan reach this page again and save the new premium; for example, a change from
            // 1234.56 to 1300.00 ends the wait.
            while (browser.TableCellByTextExists("Total Policy Premium:") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string myNewTotalPremium = browser.TableCellByClassAndByIndexGetText("amount premium premiumDisplay", 0);
                myNewTotalPremium = CF.GetNumbersAndDecimalOnly(myNewTotalPremium);
                if (myNewTotalPremium != wo && myNewTotalPremium != "0")
                {
                    // Results changed
                    break;
                }
            }
            return "";
        }

        /// <summary>
        /// Selects the primary insured's row in the member table and clicks the score radio button.
        /// It does nothing when the table is absent or no matching row is found.
        /// </summary>
        private void ClickPrimaryInsuredCreditReport()
        {
            if (browser.TableByIdExists("memberList"))
            {
                if (this.browser is IAutomateSelenium selenium)
                {
                    // The name includes the middle name when one exists. The row text must contain
                    // it in upper case, because Contains is case-sensitive.
                    string insuredName = client.NameFirst + " " + client.NameLast;
                    if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                        insuredName = client.NameFirst + " " + client.NameMiddle + " " + client.NameLast;

                    infoBox.Update(browser.SafehWnd(), "Ordering score for primary insured: " + insuredName, this.LogFileName);

                    IWebElement cell = null;

                    if (this.browser is AutomateChrome Chrome)
                    {
                        Logging.writeLog("Looking for table rows based on TABLE ID: memberList", this.LogFileName);
                        ReadOnlyCollection<IWebElement> rows = Chrome.TableByIdGetRows("memberList");

                        IWebElement customerRow = null;
                        if (rows.Count > 0)
                        {
                            Logging.writeLog($"Found table rows, searching for row with matching name of insured: {insuredName}", this.LogFileName);
                            foreach (IWebElement row in rows)
                            {
                                string txt = row.Text;
                                // Only displayed and enabled rows are considered, and the first
                                // match is used.
                                if (row.Displayed && row.Enabled && txt.Contains(insuredName.ToUpper()))
                                {
                                    Logging.writeLog("Row match found!", this.LogFileName);
                                    customerRow = row;
                                    break;
                                }
                            }
                        }

                        // The row's applyScoreCol cell acts only as a gate: when it is found, the
                        // first input with id appliedScore on the page is clicked.
                        if (customerRow != null)
                        {
                            Logging.writeLog("Looking for table cells based on TABLE ROW", this.LogFileName);
                            ReadOnlyCollection<IWebElement> cells = Chrome.TableRowGetCells(customerRow);
                            if (cells.Count > 0)
                            {
                                Logging.writeLog("Found table cells, searching for cell with matching CLASS NAME: applyScoreCol", this.LogFileName);
                                foreach (IWebElement cellEl in cells)
                                {
                                    string className = cellEl.GetAttribute("class");
                                    if (cellEl.Displayed && cellEl.Enabled && className.Contains("applyScoreCol"))
                                    {
                                        Logging.writeLog("Cell match found!", this.LogFileName);
                                        cell = cellEl;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (cell != null)
                    {
                        string appliedScore = XPathBuilder.Create("appliedScore", this.LogFileName, "input", "@id");
                        IWebElement radio = selenium.GetElementByxPath(appliedScore, 0);
                        radio.Click();
                        Logging.writeLog("CLICKED on insured radio button", this.LogFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Proposal ID read from the page header. It is attached to zero quotes and saved quotes.
        /// </summary>
        private string GetPolicyId()
        {
            return browser.SpanByIdGetText("header-proposalID");
        }

        /// <summary>
        /// Records a zero quote for a site failure in both modes. Hands-free then closes the
        /// window, while interactive runs wait for the error text to go away.
        /// </summary>
        private string SiteErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            CreateZeroQuote("Auto Owners Website Error, if problem persists, contact Tech Support.");
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Site Technical Error", LogFileName);
                result = "Error Quoting";
                valid = false;
                browser.Close();
                return result;
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Site Error, resolve or close site to continue", LogFileName, true);
                // Both error texts are checked, and the wait also ends when the user skips or
                // cancels.
                while ((browser.ElementByTextExists("Oops, something is broken", "UseRegEx") || 
                    browser.ElementByTextExists("Sorry, something went wrong.", "UseRegEx")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                }
            }
            return "";
        }

        #endregion

        #region Carrier Entry Conversions
        /// <summary>
        /// NC offers Premier versions of forms 3 and 6 only. Other states map HO-3, HO-4 and HO-6
        /// to Form 3, Form 4 and Form 6. Every other input, including HO-8 and the dwelling fire
        /// forms, returns an empty string.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "HO-3: Home Owners Policy":
                            return "Premier (HO 00 03)";
                        case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                            return "";
                        case "HO-6: Condo Owners Policy":
                            return "Premier (HO 00 06)";
                        case "HO-8: Actual Cash Value":
                            return "";
                        case "DP-1: Dwelling Fire (Basic)":
                            return "";
                        case "DP-3 Dwelling Fire/Renters":
                            return "";
                        default:
                            return "";
                    }

                default:
                    switch (Submitted)
                    {
                        case "HO-3: Home Owners Policy":
                            return "Form 3";
                        case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                            return "Form 4";
                        case "HO-6: Condo Owners Policy":
                            return "Form 6";
                        case "HO-8: Actual Cash Value":
                            return "";
                        case "DP-1: Dwelling Fire (Basic)":
                            return "";
                        case "DP-3 Dwelling Fire/Renters":
                            return "";
                        default:
                            return "";
                    }
            }
        }
        /// <summary>
        /// The mapping is the same in every state: Individual and Trust pass through, Entity and
        /// Estate become Estate, and Corporation, INC and LLC become an empty string, which makes
        /// ApplicantPage leave the type list alone. Anything else, blank included, becomes
        /// Individual.
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "Individual":
                            return "Individual";
                        case "Corporation":
                            return "";
                        case "Entity":
                        case "Estate":
                            return "Estate";
                        case "INC":
                        case "LLC":
                            return "";
                        case "Trust":
                            return "Trust";
                        default:
                            return "Individual";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "Individual":
                            return "Individual";
                        case "Corporation":
                            return "";
                        case "Entity":
                        case "Estate":
                            return "Estate";
                        case "INC":
                        case "LLC":
                            return "";
                        case "Trust":
                            return "Trust";
                        default:
                            return "Individual";
                    }

                default:
                    switch (Submitted)
                    {
                        case "Individual":
                            return "Individual";
                        case "Corporation":
                            return "";
                        case "Entity":
                        case "Estate":
                            return "Estate";
                        case "INC":
                        case "LLC":
                            return "";
                        case "Trust":
                            return "Trust";
                        default:
                            return "Individual";
                    }
            }
        }

        /// <summary>
        /// Keeps II through IV, turns Sr. and Jr. into SR and JR, and turns I, professional
        /// suffixes and unknown values into an empty string, which skips the suffix list.
        /// </summary>
        private string GetSuffix(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "I":
                            return "";
                        case "II":
                        case "III":
                        case "IV":
                            return Submitted;
                        case "Sr.":
                            return "SR";
                        case "Jr.":
                            return "JR";
                        case "Esq.":
                        case "D.D.S.":
                        case "M.D.":
                        case "Ph.D.":
                        default:
                            return "";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "I":
                            return "";
                        case "II":
                        case "III":
                        case "IV":
                            return Submitted;
                        case "Sr.":
                            return "SR";
                        case "Jr.":
                            return "JR";
                        case "Esq.":
                        case "D.D.S.":
                        case "M.D.":
                        case "Ph.D.":
                        default:
                            return "";
                    }

                default:
                    switch (Submitted)
                    {
                        case "I":
                            return "";
                        case "II":
                        case "III":
                        case "IV":
                            return Submitted;
                        case "Sr.":
                            return "SR";
                        case "Jr.":
                            return "JR";
                        case "Esq.":
                            return "";
                        case "D.D.S.":
                            return "";
                        case "M.D.":
                            return "";
                        case "Ph.D.":
                            return "";
                        default:
                            return "";
                    }
            }
        }
        /// <summary>
        /// Separated is entered as Married, and any unlisted value, blank included, as Single. All
        /// states share the same mapping.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "Single":
                            return "Single";
                        case "Married":
                            return "Married";
                        case "Widowed":
                            return "Widowed";
                        case "Divorced":
                            return "Divorced";
                        case "Separated":
                            return "Married";
                        default:
                            return "Single";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "Single":
                            return "Single";
                        case "Married":
                            return "Married";
                        case "Widowed":
                            return "Widowed";
                        case "Divorced":
                            return "Divorced";
                        case "Separated":
                            return "Married";
                        default:
                            return "Single";
                    }

                default:
                    switch (Submitted)
                    {
                        case "Single":
                            return "Single";
                        case "Married":
                            return "Married";
                        case "Widowed":
                            return "Widowed";
                        case "Divorced":
                            return "Divorced";
                        case "Separated":
                            return "Married";
                        default:
                            return "Single";
                    }
            }
        }

        /// <summary>
        /// Anything other than Female, blank included, is entered as Male.
        /// </summary>
        private string GetGender(string Submitted)
        {
            switch (Submitted)
            {
                case "Male":
                    return "Male";
                case "Female":
                    return "Female";
                default:
                    return "Male";
            }
        }

        /// <summary>
        /// Spouse and Child pass through; parents, grandchildren, grandparents and other relatives
        /// become Resident Relative; roommates, partners, blank and unknown values become Other.
        /// </summary>
        private string GetRelationship(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "":
                            return "Other";
                        case "Spouse":
                            return "Spouse";
                        case "Child":
                            return "Child";
                        case "Parent":
                        case "Grandchild":
                        case "Grandparent":
                        case "Other Relative":
                            return "Resident Relative";
                        case "Roommate":
                        case "Domestic Partner":
                            return "Other";
                        default:
                            return "Other";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "":
                            return "Other";
                        case "Spouse":
                            return "Spouse";
                        case "Child":
                            return "Child";
                        case "Parent":
                        case "Grandchild":
                        case "Grandparent":
                        case "Other Relative":
                            return "Resident Relative";
                        case "Roommate":
                        case "Domestic Partner":
                            return "Other";
                        default:
                            return "Other";
                    }

                default:
                    switch (Submitted)
                    {
                        case "":
                            return "Other";
                        case "Spouse":
                            return "Spouse";
                        case "Child":
                            return "Child";
                        case "Parent":
                        case "Grandchild":
                        case "Grandparent":
                        case "Other Relative":
                            return "Resident Relative";
                        case "Roommate":
                        case "Domestic Partner":
                            return "Other";
                        default:
                            return "Other";
                    }
            }
        }

        /// <summary>
        /// Rental is entered as Primary, and unknown or blank usage also defaults to Primary; the
        /// states agree.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "Primary":
                            return "Primary";
                        case "Secondary":
                            return "Secondary";
                        case "Seasonal":
                            return "Seasonal";
                        case "Rental":
                            return "Primary";
                        default:
                            return "Primary";
                    }

                case "AL":
                    switch (Submitted)
                    {
                        case "Primary":
                            return "Primary";
                        case "Secondary":
                            return "Secondary";
                        case "Seasonal":
                            return "Seasonal";
                        case "Rental":
                            return "Primary";
                        default:
                            return "Primary";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "Primary":
                            return "Primary";
                        case "Secondary":
                            return "Secondary";
                        case "Seasonal":
                            return "Seasonal";
                        case "Rental":
                            return "Primary";
                        default:
                            return "Primary";
                    }

                default:
                    switch (Submitted)
                    {
                        case "Primary":
                            return "Primary";
                        case "Secondary":
                            return "Secondary";
                        case "Seasonal":
                            return "Seasonal";
                        case "Rental":
                            return "Primary";
                        default:
                            return "Primary";
                    }
            }
        }

        /// <summary>
        /// Raises Coverage D to a state minimum and returns it as text, before the caller rounds
        /// it. AL and NC compare D with A, or with C on HO-6 forms; every other state adjusts only
        /// renters forms, against C.
        /// </summary>
        private string SetCoverageD(string CovA, string CovC, string CovD)
        {
            string Submitted;

            switch (ho.State)
            {
                case "AL":
                case "NC":
                    try
                    {
                        if(ho.FormType.Contains("HO-6"))
                       {
                            // HO-6 minimum is 40% of C. For example, C 50,000 with D 15,000 gives
                            // 30%, so D becomes 0.4 × 50,000 = 20,000, passed through
                            // RoundUpToNextWholeNumber.
                            double percentage = Convert.ToDouble(CF.GetNumbersOnly(CovD)) / Convert.ToDouble(CF.GetNumbersOnly(CovC)) * 100;
                            if (percentage < 40)
                            {
                                double dAmount = CF.ConvertStringToDouble(CovC) * .4;
                                Submitted = CF.RoundUpToNextWholeNumber(dAmount.ToString());
                            }
                            else
                                Submitted = CovD;
                        }
                        else
                        {
                            // Other forms need at least 20% of A. For example, A 250,000 with D
                            // 40,000 gives 16%, so D becomes 50,000.
                            double Percentage = Convert.ToDouble(CF.GetNumbersOnly(CovD)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;
                            if (Percentage < 20)
                            {
                                double dAmount = CF.ConvertStringToDouble(CovA) * .2;
                                Submitted = CF.RoundUpToNextWholeNumber(dAmount.ToString());
                            }
                            else
                                Submitted = CovD;
                        }
                        
                    }
                    catch { Submitted = CovD; }
                    break;

                case "FL":
                default:
                    // Renters minimum is 30% of C. For example, C 30,000 with D 6,000 gives 20%,
                    // so D becomes 9,000. This branch has no try, so a value that cannot be read
                    // throws to the caller.
                    if (ho.FormType.Contains("HO-4"))
                    {
                        double Percentage = Convert.ToDouble(CF.GetNumbersOnly(CovD)) / Convert.ToDouble(CF.GetNumbersOnly(CovC)) * 100;
                        if (Percentage < 30)
                        {
                            double dAmount = CF.ConvertStringToDouble(CovC) * .3;
                            Submitted = CF.RoundUpToNextWholeNumber(dAmount.ToString());
                        }
                        else
                            Submitted = CovD;
                    }
                    else
                        Submitted = CovD;
                    break;
            }
            return Submitted;
        }

        /// <summary>
        /// Snaps liability to the list: $0 and $100,000 give 100,000, $400,000 rounds up to
        /// 500,000, and any unlisted value defaults to 300,000. All states agree.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "$0":
                            return "100,000";
                        case "$100,000":
                            return "100,000";
                        case "$200,000":
                            return "200,000";
                        case "$300,000":
                            return "300,000";
                        case "$400,000":
                            return "500,000";
                        case "$500,000":
                            return "500,000";
                        case "$1,000,000":
                            return "1,000,000";
                        default:
                            return "300,000";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "$0":
                            return "100,000";
                        case "$100,000":
                            return "100,000";
                        case "$200,000":
                            return "200,000";
                        case "$300,000":
                            return "300,000";
                        case "$400,000":
                            return "500,000";
                        case "$500,000":
                            return "500,000";
                        case "$1,000,000":
                            return "1,000,000";
                        default:
                            return "300,000";
                    }

                default:
                    switch (Submitted)
                    {
                        case "$0":
                            return "100,000";
                        case "$100,000":
                            return "100,000";
                        case "$200,000":
                            return "200,000";
                        case "$300,000":
                            return "300,000";
                        case "$400,000":
                            return "500,000";
                        case "$500,000":
                            return "500,000";
                        case "$1,000,000":
                            return "1,000,000";
                        default:
                            return "300,000";
                    }
            }
        }

        /// <summary>
        /// NC keeps 1,000 through 5,000 as given and caps $10,000 at 5,000. Florida and the other
        /// states only offer 1,000 or 5,000, so $2,000 to $10,000 all become 5,000. $0 and unknown
        /// values give 1,000.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "$0":
                            return "1,000";
                        case "$1,000":
                            return "1,000";
                        case "$2,000":
                            return "2,000";
                        case "$3,000":
                            return "3,000";
                        case "$4,000":
                            return "4,000";
                        case "$5,000":
                            return "5,000";
                        case "$10,000":
                            return "5,000";
                        default:
                            return "1,000";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "$0":
                            return "1,000";
                        case "$1,000":
                            return "1,000";
                        case "$2,000":
                            return "5,000";
                        case "$3,000":
                            return "5,000";
                        case "$4,000":
                            return "5,000";
                        case "$5,000":
                            return "5,000";
                        case "$10,000":
                            return "5,000";
                        default:
                            return "1,000";
                    }

                default:
                    switch (Submitted)
                    {
                        case "$0":
                            return "1,000";
                        case "$1,000":
                            return "1,000";
                        case "$2,000":
                            return "5,000";
                        case "$3,000":
                            return "5,000";
                        case "$4,000":
                            return "5,000";
                        case "$5,000":
                            return "5,000";
                        case "$10,000":
                            return "5,000";
                        default:
                            return "1,000";
                    }
            }
        }

        /// <summary>
        /// AL and the default states have no 500 step, so $500 becomes 1,000. NC forms other than
        /// HO-3 top out at 2,500, so $5,000 becomes 2,500. Florida keeps each listed value.
        /// Excluded and unknown values give 1,000 wherever they are handled.
        /// </summary>
        private string GetAOP(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                    switch (Submitted)
                    {
                        case "$500":
                            return "1,000";
                        case "$1,000":
                            return "1,000";
                        case "$2,500":
                            return "2,500";
                        case "$5,000":
                            return "5,000";
                        default:
                            return "1,000";
                    }

                case "NC":
                    if (ho.FormType.Contains("HO-3"))
                    {
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "1,000";
                            case "$500":
                                return "500";
                            case "$1,000":
                                return "1,000";
                            case "$2,500":
                                return "2,500";
                            case "$5,000":
                                return "5,000";
                            default:
                                return "1,000";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "1,000";
                            case "$500":
                                return "500";
                            case "$1,000":
                                return "1,000";
                            case "$2,500":
                            case "$5,000":
                                return "2,500";
                            default:
                                return "1,000";
                        }
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "$500":
                            return "500";
                        case "$1,000":
                            return "1,000";
                        case "$2,500":
                            return "2,500";
                        case "$5,000":
                            return "5,000";
                        default:
                            return "1,000";
                    }

                default:
                    switch (Submitted)
                    {
                        case "$500":
                            return "1,000";
                        case "$1,000":
                            return "1,000";
                        case "$2,500":
                            return "2,500";
                        case "$5,000":
                            return "5,000";
                        default:
                            return "1,000";
                    }
            }
        }

        /// <summary>
        /// NC returns a dollar or percent step: HO-3 keeps 5,000 but folds $2,500 to 2,000, while
        /// other forms fold 2,000 to 5,000 into 2,500. Excluded becomes 5%. Elsewhere the result is
        /// a step above AOP or "Included in AOP".
        /// </summary>
        private string GetWindHail(string aop, string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    if (ho.FormType.Contains("HO-3"))
                    {
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "5%";
                            case "$500":
                                return "500";
                            case "$1,000":
                                return "1,000";
                            case "$2,000":
                            case "$2,500":
                                return "2,000";
                            case "$5,000":
                                return "5,000";
                            case "1%":
                                return "1%";
                            case "2%":
                            case "3%":
                            case "4%":
                                return "2%";
                            case "5%":
                            case "10%":
                                return "5%";
                            default:
                                return "1,000";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "5%";
                            case "$500":
                                return "500";
                            case "$1,000":
                                return "1,000";
                            case "$2,000":
                            case "$2,500":
                            case "$5,000":
                                return "2,500";
                            case "1%":
                            case "2%":
                            case "3%":
                            case "4%":
                                return "2%";
                            case "5%":
                            case "10%":
                                return "5%";
                            default:
                                return "1,000";
                        }
                    }

                case "FL":
                default:
                    // The AOP digits, for example 2500 from "2,500", decide whether a dollar wind
                    // deductible exceeds it.
                    double aopNum = CF.ConvertStringToDouble(CF.GetNumbersOnly(aop));

                    switch (Submitted)
                    {
                        case "Excluded":
                            return "N/A - Excluded";
                        case "$500":
                        case "$1,000":
                            return "Included in AOP";
                        case "$2,000":
                        case "$2,500":
                            if (aopNum < 2000) return "2,000";
                            else return "Included in AOP";
                        case "$5,000":
                            if (aopNum < 5000) return "5,000";
                            else return "Included in AOP";
                        case "1%":
                        case "2%":
                        case "3%":
                        case "4%":
                        case "5%":
                        case "10%":
                            // Percent deductibles are turned into dollars against the coverageA
                            // field. A 300,000 at 2% is 6,000, which is 5,000 or more, so the
                            // result is "5,000" when AOP is under 5,000 and "Included in AOP"
                            // otherwise. A 80,000 at 2% is 1,600, which is under 2,000, so
                            // Included in AOP.
                            double dpercentage = CF.ConvertStringToDouble(coverageA) * (CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted)) / 100);

                            if (dpercentage < 2000)
                            {
                                return "Included in AOP";
                            }
                            else if (dpercentage < 5000)
                            {
                                if (aopNum < 2000) return "2,000";
                                else return "Included in AOP";
                            }
                            else
                            {
                                if (aopNum < 5000) return "5,000";
                                else return "Included in AOP";
                            }
                        default:
                            return "Included in AOP";
                    }
            }
        }

        /// <summary>
        /// AL folds everything into 2% or 5%. The other states keep dollar and percent steps,
        /// folding 1% and 3% into 2%. Excluded also sets excludeWind to Yes and adds a note to the
        /// description, which is why the translator resets excludeWind before calling this.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                    switch (Submitted)
                    {
                        case "Excluded":
                        case "$500":
                        case "$1,000":
                        case "1%":
                        case "2%":
                        case "3%":
                            return "2%";
                        case "5%":
                        case "10%":
                            return "5%";
                        default:
                            return "2%";
                    }
                case "NC":
               // follows FL
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "Excluded":
                            excludeWind = "Yes";
                            addDesc = addDesc + " Highest avaliable AOP with X-Wind is 250.";
                            return "250 AOP / Wind Excluded";
                        case "$500":
                            return "500";
                        case "$1,000":
                            return "1,000";
                        case "1%":
                        case "2%":
                        case "3%":
                            return "2%";
                        case "5%":
                            return "5%";
                        case "10%":
                            return "10%";
                        default:
                            return "2%";
                    }
            }
        }

        /// <summary>
        /// Numeric miles under 2 give Yes, so "1.5" is Yes and "2" is No. Blank or non-numeric
        /// input gives No.
        /// </summary>
        private string GetMilesToCoast(string Submitted)
        {
            if (!string.IsNullOrWhiteSpace(Submitted) && CF.IsNumeric(Submitted))
            {
                double miles = Convert.ToDouble(Submitted);

                if (miles < 2)
                    return "Yes";
                else
                    return "No";
            }
            else
                return "No";
        }

        /// <summary>
        /// Counties in this list are answered with the Atlantic; every other county, blank or
        /// misspelled ones included, gets the default body of water. Matching is exact and
        /// case-sensitive, so "Miami-dade" must be written exactly that way.
        /// </summary>
        private string GetNearestSaltWater(string Submitted)
        {
            switch (Submitted)
            {
                case "Nassau":
                case "Duval":
                case "Baker":
                case "Union":
                case "Bradford":
                case "Clay":
                case "Putnam":
                case "Saint Johns":
                case "Flagler":
                case "Volusia":
                case "Orange":
                case "Seminole":
                case "Brevard":
                case "Osceola":
                case "Indian River":
                case "Okeechobee":
                case "Saint Lucie":
                case "Martin":
                case "Palm Beach":
                case "Broward":
                case "Miami-dade":
                    return "Atlantic Ocean";
                default:
                    return "Gulf of Mexico";
            }
        }

        /// <summary>
        /// For example, "AE" gives Yes, while "X", "B", "C" or a blank gives No.
        /// </summary>
        private string GetFloodZone(string Submitted)
        {
            if (!string.IsNullOrWhiteSpace(Submitted) && Submitted != "X" && Submitted != "B" && Submitted != "C")
                return "Yes";
            else
                return "No";
        }

        /// <summary>
        /// Half stories and split levels pass through with the site's suffix, while 3 and 4 both
        /// become "3+ Story". Unknown values give "1 Story" in every state.
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "1":
                            return "1 Story";
                        case "1.5":
                            return "1.5 Story";
                        case "2":
                            return "2 Story";
                        case "2.5":
                            return "2.5 Story";
                        case "3":
                        case "4":
                            return "3+ Story";
                        case "Bi-Level":
                            return "Bi-Level";
                        case "Tri-Level":
                            return "Tri-Level";
                        default:
                            return "1 Story";
                    }

                case "AL":
                    switch (Submitted)
                    {
                        case "1":
                            return "1 Story";
                        case "1.5":
                            return "1.5 Story";
                        case "2":
                            return "2 Story";
                        case "2.5":
                            return "2.5 Story";
                        case "3":
                        case "4":
                            return "3+ Story";
                        case "Bi-Level":
                            return "Bi-Level";
                        case "Tri-Level":
                            return "Tri-Level";
                        default:
                            return "1 Story";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "1":
                            return "1 Story";
                        case "1.5":
                            return "1.5 Story";
                        case "2":
                            return "2 Story";
                        case "2.5":
                            return "2.5 Story";
                        case "3":
                        case "4":
                            return "3+ Story";
                        case "Bi-Level":
                            return "Bi-Level";
                        case "Tri-Level":
                            return "Tri-Level";
                        default:
                            return "1 Story";
                    }

                default:
                    switch (Submitted)
                    {
                        case "1":
                            return "1 Story";
                        case "1.5":
                            return "1.5 Story";
                        case "2":
                            return "2 Story";
                        case "2.5":
                            return "2.5 Story";
                        case "3":
                        case "4":
                            return "3+ Story";
                        case "Bi-Level":
                            return "Bi-Level";
                        case "Tri-Level":
                            return "Tri-Level";
                        default:
                            return "1 Story";
                    }
            }
        }

        /// <summary>
        /// Masonry-type walls become Masonry, siding and frame walls become Frame, veneers become
        /// Masonry Veneer and logs become Log. Blank and unknown values give Masonry. The state
        /// cases are identical.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "Concrete Block":
                        case "Concrete Block - Stucco":
                        case "Solid Brick":
                        case "Solid Stone":
                        case "Superior":
                            return "Masonry";
                        case "Frame":
                        case "Frame - Stucco":
                        case "Aluminum Siding":
                        case "Vinyl Siding":
                        case "Wood Siding":
                        case "Hardiplank Siding":
                            return "Frame";
                        case "Masonry Veneer":
                        case "Brick Veneer":
                        case "Stone Veneer":
                            return "Masonry Veneer";
                        case "Logs":
                            return "Log";
                        case "Asbestos":
                            return "Frame";
                        case "Masonry 50% - Frame 50%":
                        case "Masonry 67% - Frame 33%":
                            // Mixed walls are resolved by converting the sub-field: 50/50 and
                            // 67/33 use the frame sub-field, while 75/25 uses the masonry
                            // sub-field.
                            return GetConstruction(ho.FrameConstruction);
                        case "Masonry 75% - Frame 25%":
                            return GetConstruction(ho.MasonryConstruction);
                        default:
                            return "Masonry";
                    }

                case "AL":
                    switch (Submitted)
                    {
                        case "Concrete Block":
                        case "Concrete Block - Stucco":
                        case "Solid Brick":
                        case "Solid Stone":
                        case "Superior":
                            return "Masonry";
                        case "Frame":
                        case "Frame - Stucco":
                        case "Aluminum Siding":
                        case "Vinyl Siding":
                        case "Wood Siding":
                        case "Hardiplank Siding":
                            return "Frame";
                        case "Masonry Veneer":
                        case "Brick Veneer":
                        case "Stone Veneer":
                            return "Masonry Veneer";
                        case "Logs":
                            return "Log";
                        case "Asbestos":
                            return "Frame";
                        case "Masonry 50% - Frame 50%":
                        case "Masonry 67% - Frame 33%":
                            return GetConstruction(ho.FrameConstruction);
                        case "Masonry 75% - Frame 25%":
                            return GetConstruction(ho.MasonryConstruction);
                        default:
                            return "Masonry";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "Concrete Block":
                        case "Concrete Block - Stucco":
                        case "Solid Brick":
                        case "Solid Stone":
                        case "Superior":
                            return "Masonry";
                        case "Frame":
                        case "Frame - Stucco":
                        case "Aluminum Siding":
                        case "Vinyl Siding":
                        case "Wood Siding":
                        case "Hardiplank Siding":
                            return "Frame";
                        case "Masonry Veneer":
                        case "Brick Veneer":
                        case "Stone Veneer":
                            return "Masonry Veneer";
                        case "Logs":
                            return "Log";
                        case "Asbestos":
                            return "Frame";
                        case "Masonry 50% - Frame 50%":
                        case "Masonry 67% - Frame 33%":
                            return GetConstruction(ho.FrameConstruction);
                        case "Masonry 75% - Frame 25%":
                            return GetConstruction(ho.MasonryConstruction);
                        default:
                            return "Masonry";
                    }

                default:
                    switch (Submitted)
                    {
                        case "Concrete Block":
                        case "Concrete Block - Stucco":
                        case "Solid Brick":
                        case "Solid Stone":
                        case "Superior":
                            return "Masonry";
                        case "Frame":
                        case "Frame - Stucco":
                        case "Aluminum Siding":
                        case "Vinyl Siding":
                        case "Wood Siding":
                        case "Hardiplank Siding":
                            return "Frame";
                        case "Masonry Veneer":
                        case "Brick Veneer":
                        case "Stone Veneer":
                            return "Masonry Veneer";
                        case "Logs":
                            return "Log";
                        case "Asbestos":
                            return "Frame";
                        case "Masonry 50% - Frame 50%":
                        case "Masonry 67% - Frame 33%":
                            return GetConstruction(ho.FrameConstruction);
                        case "Masonry 75% - Frame 25%":
                            return GetConstruction(ho.MasonryConstruction);
                        default:
                            return "Masonry";
                    }
            }
        }

        /// <summary>
        /// An ImpactResistantRoof value containing "Class" selects the hail-resistive labels.
        /// There, tile and concrete keep their own labels and the rest becomes Other - Hail
        /// Resistive. Without it, only asphalt-type and metal roofs keep their own labels.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    if (ho.ImpactResistantRoof.Contains("Class"))
                    {
                        switch (Submitted)
                        {
                            case "Asphalt Shingle":
                            case "Composite Shingle":
                            case "Architectural Shingles":
                                return "Asphalt - Hail Resistive";
                            case "Superior Construction w/Poured Concrete":
                            case "Poured Concrete":
                                return "Concrete";
                            case "Barrel Tile":
                            case "Flat Tile":
                            case "Tile":
                            case "Tile-Concrete":
                                return "Tile";
                            case "Metal":
                                return "Metal - Hail Resistive";
                            case "Wood Shingle":
                            case "Tar and Gravel":
                            case "Rubber":
                            case "Other":
                            default:
                                return "Other - Hail Resistive";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "Asphalt Shingle":
                            case "Composite Shingle":
                            case "Architectural Shingles":
                                return "Asphalt - Non-Hail Resistive";
                            case "Metal":
                                return "Metal - Non-Hail Resistive";
                            case "Superior Construction w/Poured Concrete":
                            case "Wood Shingle":
                            case "Barrel Tile":
                            case "Flat Tile":
                            case "Tile":
                            case "Tile-Concrete":
                            case "Tar and Gravel":
                            case "Poured Concrete":
                            case "Rubber":
                            case "Other":
                            default:
                                return "Other - Non-Hail Resistive";
                        }
                    }

                case "AL":
                    if (ho.ImpactResistantRoof.Contains("Class"))
                    {
                        switch (Submitted)
                        {
                            case "Asphalt Shingle":
                            case "Composite Shingle":
                            case "Architectural Shingles":
                                return "Asphalt - Hail Resistive";
                            case "Superior Construction w/Poured Concrete":
                            case "Poured Concrete":
                                return "Concrete";
                            case "Barrel Tile":
                            case "Flat Tile":
                            case "Tile":
                            case "Tile-Concrete":
                                return "Tile";
                            case "Metal":
                                return "Metal - Hail Resistive";
                            case "Wood Shingle":
                            case "Tar and Gravel":
                            case "Rubber":
                            case "Other":
                            default:
                                return "Other - Hail Resistive";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "Asphalt Shingle":
                            case "Composite Shingle":
                            case "Architectural Shingles":
                                return "Asphalt - Non-Hail Resistive";
                            case "Metal":
                                return "Metal - Non-Hail Resistive";
                            case "Superior Construction w/Poured Concrete":
                            case "Wood Shingle":
                            case "Barrel Tile":
                            case "Flat Tile":
                            case "Tile":
                            case "Tile-Concrete":
                            case "Tar and Gravel":
                            case "Poured Concrete":
                            case "Rubber":
                            case "Other":
                            default:
                                return "Other - Non-Hail Resistive";
                        }
                    }

                case "FL":
                    if (ho.ImpactResistantRoof.Contains("Class"))
                    {
                        switch (Submitted)
                        {
                            case "Asphalt Shingle":
                            case "Composite Shingle":
                            case "Architectural Shingles":
                                return "Asphalt - Hail Resistive";
                            case "Superior Construction w/Poured Concrete":
                            case "Poured Concrete":
                                return "Concrete";
                            case "Barrel Tile":
                            case "Flat Tile":
                            case "Tile":
                            case "Tile-Concrete":
                                return "Tile";
                            case "Metal":
                                return "Metal - Hail Resistive";
                            case "Wood Shingle":
                            case "Tar and Gravel":
                            case "Rubber":
                            case "Other":
                            default:
                                return "Other - Hail Resistive";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "Asphalt Shingle":
                            case "Composite Shingle":
                            case "Architectural Shingles":
                                return "Asphalt - Non-Hail Resistive";
                            case "Metal":
                                return "Metal - Non-Hail Resistive";
                            case "Superior Construction w/Poured Concrete":
                            case "Wood Shingle":
                            case "Barrel Tile":
                            case "Flat Tile":
                            case "Tile":
                            case "Tile-Concrete":
                            case "Tar and Gravel":
                            case "Poured Concrete":
                            case "Rubber":
                            case "Other":
                            default:
                                return "Other - Non-Hail Resistive";
                        }
                    }

                default:
                    if (ho.ImpactResistantRoof.Contains("Class"))
                    {
                        switch (Submitted)
                        {
                            case "Asphalt Shingle":
                            case "Composite Shingle":
                            case "Architectural Shingles":
                                return "Asphalt - Hail Resistive";
                            case "Superior Construction w/Poured Concrete":
                            case "Poured Concrete":
                                return "Concrete";
                            case "Barrel Tile":
                            case "Flat Tile":
                            case "Tile":
                            case "Tile-Concrete":
                                return "Tile";
                            case "Metal":
                                return "Metal - Hail Resistive";
                            case "Wood Shingle":
                            case "Tar and Gravel":
                            case "Rubber":
                            case "Other":
                            default:
                                return "Other - Hail Resistive";
                        }
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            case "Asphalt Shingle":
                            case "Composite Shingle":
                            case "Architectural Shingles":
                                return "Asphalt - Non-Hail Resistive";
                            case "Metal":
                                return "Metal - Non-Hail Resistive";
                            case "Superior Construction w/Poured Concrete":
                            case "Wood Shingle":
                            case "Barrel Tile":
                            case "Flat Tile":
                            case "Tile":
                            case "Tile-Concrete":
                            case "Tar and Gravel":
                            case "Poured Concrete":
                            case "Rubber":
                            case "Other":
                            default:
                                return "Other - Non-Hail Resistive";
                        }
                    }
            }
        }

        /// <summary>
        /// Yes when any claim with a date is under five years old according to
        /// CF.GetYearsDifferenceFromDate. Undated claims are ignored, and an empty list gives No.
        /// </summary>
        private string GetClaims(List<Claim> lstClaims)
        {
            foreach (Claim claimPrevious in lstClaims)
            {
                if (!string.IsNullOrWhiteSpace(claimPrevious.Date))
                { 
                    if (CF.GetYearsDifferenceFromDate(claimPrevious.Date) < 5)
                    {
                        return "Yes";
                    }
                }
            }
            return "No";
        }

        /// <summary>
        /// Dollar texts become plain numbers for the replacement cost box, so "$15,000" gives
        /// "15000". Any amount not listed gives "0".
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "$5,000":
                    return "5000";
                case "$10,000":
                    return "10000";
                case "$15,000":
                    return "15000";
                case "$20,000":
                    return "20000";
                case "$25,000":
                    return "25000";
                case "$30,000":
                    return "30000";
                case "$40,000":
                    return "40000";
                case "$50,000":
                    return "50000";
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Results use a "Yes-year" form that HomeDetailsPage splits on the hyphen. Unknown and
        /// Non-FBC give No, a reinforced concrete deck counts as 2001, and unlisted values default
        /// to the 1994 form.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "No";
                case "Non-FBC":
                    return "No";
                case "Meets FBC 2001":
                    return "Yes-2001";
                case "Meets FBC 1994":
                    return "Yes-1994";
                case "Reinf Concrete Roof Deck":
                    return "Yes-2001";
                default:
                    return "Yes-1994";
            }
        }
        /// <summary>
        /// Nail levels map to the site's nail and spacing labels, and both spellings of the
        /// concrete deck map to one label. Unknown, metal decks and unlisted values give an empty
        /// string, which skips the list.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "Unknown":
                            return "";
                        case "Level A":
                            return "6D Nails-6 In/12 In Spacing";
                        case "Level B":
                            return "8D Nails-6 In/12 In Spacing";
                        case "Level C":
                            return "8D Nails-6 In/6 In Spacing";
                        case "Reinf Concrete Roof Deck":
                        case "Reinforced Concrete Roof Deck":
                            return "Reinforced Concrete Roof";
                        case "Metal Deck - Type II or III":
                            return "";
                        case "Wood Deck - Type II only":
                            return "8D Nails-6 In/6 In Spacing-Dimensional Lumber Deck";
                        default:
                            return "";
                    }
                default:
                    switch (Submitted)
                    {
                        case "Unknown":
                            return "";
                        case "Level A":
                            return "6D Nails-6 In/12 In Spacing";
                        case "Level B":
                            return "8D Nails-6 In/12 In Spacing";
                        case "Level C":
                            return "8D Nails-6 In/6 In Spacing";
                        case "Reinf Concrete Roof Deck":
                        case "Reinforced Concrete Roof Deck":
                            return "Reinforced Concrete Roof";
                        case "Metal Deck - Type II or III":
                            return "";
                        case "Wood Deck - Type II only":
                            return "8D Nails-6 In/6 In Spacing-Dimensional Lumber Deck";
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// Wraps are entered as Straps; for example, "Double Wraps" gives "Double Straps". Unknown,
        /// N/A, Structural and unlisted values give an empty string.
        /// </summary>
        private string GetRoofWallConnection(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "Unknown":
                            return "";
                        case "Toe Nails":
                            return "Toe Nails";
                        case "Clips":
                            return "Clips";
                        case "Single Wraps":
                            return "Single Straps";
                        case "Double Wraps":
                            return "Double Straps";
                        case "N/A":
                        case "Structural":
                        default:
                            return "";
                    }
                default:
                    switch (Submitted)
                    {
                        case "Unknown":
                            return "";
                        case "Toe Nails":
                            return "Toe Nails";
                        case "Clips":
                            return "Clips";
                        case "Single Wraps":
                            return "Single Straps";
                        case "Double Wraps":
                            return "Double Straps";
                        case "N/A":
                        case "Structural":
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// Only 100, 110 and 120 get a label; for example, "110" gives "110 Mph". Anything else
        /// gives an empty string and skips the list.
        /// </summary>
        private string GetWindSpeed(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "100":
                            return "100 Mph";
                        case "110":
                            return "110 Mph";
                        case "120":
                            return "120 Mph";
                        default:
                            return "";
                    }
                default:
                    switch (Submitted)
                    {
                        case "100":
                            return "100 Mph";
                        case "110":
                            return "110 Mph";
                        case "120":
                            return "120 Mph";
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// Slab and crawl spaces count as Continuous, while open foundations, piers and basements
        /// count as Open. Unknown values give Continuous.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                    switch (Submitted)
                    {
                        case "Slab":
                        case "Crawl Space (25%)":
                        case "Crawl Space (50%)":
                        case "Crawl Space (100%)":
                            return "Continuous";
                        case "Open Foundation":
                        case "Piers (elevated)":
                        case "Basement":
                            return "Open";
                        default:
                            return "Continuous";
                    }

                case "NC":
                    switch (Submitted)
                    {
                        case "Slab":
                        case "Crawl Space (25%)":
                        case "Crawl Space (50%)":
                        case "Crawl Space (100%)":
                            return "Continuous";
                        case "Open Foundation":
                        case "Piers (elevated)":
                        case "Basement":
                            return "Open";
                        default:
                            return "Continuous";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "Slab":
                        case "Crawl Space (25%)":
                        case "Crawl Space (50%)":
                        case "Crawl Space (100%)":
                            return "Continuous";
                        case "Open Foundation":
                        case "Piers (elevated)":
                        case "Basement":
                            return "Open";
                        default:
                            return "Continuous";
                    }

                default:
                    switch (Submitted)
                    {
                        case "Slab":
                        case "Crawl Space (25%)":
                        case "Crawl Space (50%)":
                        case "Crawl Space (100%)":
                            return "Continuous";
                        case "Open Foundation":
                        case "Piers (elevated)":
                        case "Basement":
                            return "Open";
                        default:
                            return "Continuous";
                    }
            }
        }

        /// <summary>
        /// 0% and 25% finished count as Unfinished; 50% and up, and unknown values, count as
        /// Finished.
        /// </summary>
        private string GetBasementPercentFinished(string Submitted)
        {
            switch (ho.State)
            {
                case "AL":
                    switch (Submitted)
                    {
                        case "0%":
                        case "25%":
                            return "Unfinished";
                        case "50%":
                        case "75%":
                        case "100%":
                            return "Finished";
                        default:
                            return "Finished";
                    }

                case "NC":
                    switch (Submitted)
                    {
                        case "0%":
                        case "25%":
                            return "Unfinished";
                        case "50%":
                        case "75%":
                        case "100%":
                            return "Finished";
                        default:
                            return "Finished";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "0%":
                        case "25%":
                            return "Unfinished";
                        case "50%":
                        case "75%":
                        case "100%":
                            return "Finished";
                        default:
                            return "Finished";
                    }

                default:
                    switch (Submitted)
                    {
                        case "0%":
                        case "25%":
                            return "Unfinished";
                        case "50%":
                        case "75%":
                        case "100%":
                            return "Finished";
                        default:
                            return "Finished";
                    }
            }
        }

        /// <summary>
        /// NC uses retrofit labels for the three levels, while other states use the fortified level
        /// labels. Blank, None and unknown values give No, which turns off the certificate date.
        /// </summary>
        private string GetIBHS(string Submitted)
        {

            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "":
                        case "None":
                            return "No";
                        case "Bronze":
                            return "Retrofit - Bronze 1";
                        case "Silver":
                            return "Retrofit - Silver 1";
                        case "Gold":
                            return "Retrofit - Gold 1";
                        case "Fortified":
                            return "Fortified for Safer Living";
                        default:
                            return "No";
                    }
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "None":
                            return "No";
                        case "Bronze":
                            return "Fortified - Bronze Level";
                        case "Silver":
                            return "Fortified - Silver Level";
                        case "Gold":
                            return "Fortified - Gold Level";
                        case "Fortified":
                            return "Fortified for Safer Living";
                        default:
                            return "No";
                    }
            }
        }

        /// <summary>
        /// Any in-ground size, attached or detached, maps to one in-ground label, split only by
        /// whether a fence exists. No pool or an unknown pool gives an empty string.
        /// </summary>
        private string GetSwimmingPool(string pool, bool poolFence)
        {
            switch (pool)
            {
                case "":
                case "None":
                    return "";
                case "Inground - small < 300 sq. ft.":
                case "Inground - 300 - 600 sq. ft.":
                case "Inground - large > 600 sq. ft.":
                case "Inground - small < 300 sq. ft. - Detached":
                case "Inground - 300 - 600 sq. ft. - Detached":
                case "Inground - large > 600 sq. ft. - Detached":
                    if (poolFence)
                        return "Inground - Fenced";
                    return "Inground - No Fence";
                case "Above Ground - Detached":
                    if (poolFence)
                        return "Above Ground - Fenced";
                    return "Above Ground - No Fence";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Limits snap to the list: blank, $2,000 and $5,000 give 5,000; $20,000 to $50,000 give
        /// 25,000; unknown values give 5,000. All states agree.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "":
                        case "$2,000":
                        case "$5,000":
                            return "5,000";
                        case "$10,000":
                            return "10,000";
                        case "$15,000":
                            return "15,000";
                        case "$20,000":
                        case "$25,000":
                        case "$30,000":
                        case "$50,000":
                            return "25,000";
                        default:
                            return "5,000";
                    }

                case "AL":
                    switch (Submitted)
                    {
                        case "":
                        case "$2,000":
                        case "$5,000":
                            return "5,000";
                        case "$10,000":
                            return "10,000";
                        case "$15,000":
                            return "15,000";
                        case "$20,000":
                        case "$25,000":
                        case "$30,000":
                        case "$50,000":
                            return "25,000";
                        default:
                            return "5,000";
                    }

                case "FL":
                    switch (Submitted)
                    {
                        case "":
                        case "$2,000":
                        case "$5,000":
                            return "5,000";
                        case "$10,000":
                            return "10,000";
                        case "$15,000":
                            return "15,000";
                        case "$20,000":
                        case "$25,000":
                        case "$30,000":
                        case "$50,000":
                            return "25,000";
                        default:
                            return "5,000";
                    }

                default:
                    switch (Submitted)
                    {
                        case "":
                        case "$2,000":
                        case "$5,000":
                            return "5,000";
                        case "$10,000":
                            return "10,000";
                        case "$15,000":
                            return "15,000";
                        case "$20,000":
                        case "$25,000":
                        case "$30,000":
                        case "$50,000":
                            return "25,000";
                        default:
                            return "5,000";
                    }
            }
        }

        /// <summary>
        /// The NC switch returns in every case, so the second switch serves only other states; both
        /// fold 20% and 25% into 15%. Anything else gives an empty string, which skips earthquake
        /// coverage.
        /// </summary>
        private string GetEarthquakeDeductible(string Submitted)
        {
            switch (ho.State)
            {
                case "NC":
                    switch (Submitted)
                    {
                        case "5%":
                            return "5%";
                        case "10%":
                            return "10%";
                        case "15%":
                        case "20%":
                        case "25%":
                            return "15%";
                        default:
                            return "";
                    }
            }
            switch (Submitted)
            {
                case "5%":
                    return "5%";
                case "10%":
                    return "10%";
                case "15%":
                case "20%":
                case "25%":
                    return "15%";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Amounts of 1,000 or less, and blank, give an empty string, which skips the coverage.
        /// $2,000 to $5,000 give 5,000, and $15,000 to $25,000 give 25,000.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "$0":
                case "$1,000":
                    return "";
                case "$2,000":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                    return "5,000";
                case "$10,000":
                    return "10,000";
                case "$15,000":
                case "$20,000":
                case "$25,000":
                    return "25,000";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 10% passes through and 25% or 50% become 100%. Each result carries the trailing space
        /// shown and is passed to the limit list unchanged. Other values give an empty string.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    switch (Submitted)
                    {
                        case "10%":
                            return "10% ";
                        case "25%":
                        case "50%":
                            return "100% ";
                        default:
                            return "";
                    }
                default:
                    switch (Submitted)
                    {
                        case "10%":
                            return "10% ";
                        case "25%":
                        case "50%":
                            return "100% ";
                        default:
                            return "";
                    }
            }
        }

        /// <summary>
        /// Central source of the "Yes" and "No" strings, so every boolean answer matches the lists'
        /// option text.
        /// </summary>
        private string GetYesNoFromBool(bool Submitted)
        {
            if (Submitted)
                return "Yes";
            else
                return "No";
        }
        /// <summary>
        /// True only when the first select with this id is displayed, so lists that are present but
        /// hidden count as absent. Exceptions are logged and give false, and any session other than
        /// Chrome also gives false.
        /// </summary>
        private bool SelectListByIdIsVisible(string ID)
        {
            try
            {
                if (this.browser is AutomateChrome chrome)
                {
                    ReadOnlyCollection<IWebElement> eles = chrome.FindElementsById("select", ID);
                    if (eles.Count > 0)
                    {
                        if (eles[0].Displayed)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex) { Logging.writeLog("Error checking if SelectList by ID of " + ID + " is visible, - " + ex.Message, this.LogFileName); }
            return false;
        }

        /// <summary>
        /// Sets the selection using the UP arrow keys first, and then down arrows depending on position in list.
        /// Use when option to be selected has the same value as another option and the ordering is conventient.
        /// Otherwise, SetSelectionById should do the trick!
        /// </summary>
        /// <param name="ID"> The Id for the select list </param>
        /// <param name="value"> The visible text to be set </param>
        /// <returns></returns>
        private string SetSelectionByIdWithArrows(string ID, string value, string args = "")
        {
            // Driven through the keyboard, so the browser is brought to the front and the list
            // focused before any arrow keys are pressed.
            if (this.browser is AutomateChrome chrome)
            {
                IWebElement selectList;
                try
                {
                    selectList = chrome.FindElementById("select", ID);
                    SelectElement chgElement = new SelectElement(selectList);
                    Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + ID + " to " + value, this.LogFileName);
                    if (selectList.Displayed)
                    {
                        try
                        {
                            // A disabled attribute equal to "true" stops the method with an empty
                            // string, before any key is pressed.
                            string disabled = selectList.GetAttribute("disabled");
                            if (disabled != null && disabled.ToLower() == "true")
                            {
                                Logging.writeLog("SELECTION of a SELECTLIST with an ID of " + ID + " is disabled", this.LogFileName);
                                return "";
                            }
                        }
                        catch (Exception ex) { Logging.writeLog(ex.Message, this.LogFileName); }

                        // The option is matched by exact text. For example, with five options and
                        // the target at index 3, five Up presses reach the top, three Down presses
                        // land on the target, and Enter commits it.
                        IWebElement optionFound = chgElement.Options.FirstOrDefault(o => o.Text.Equals(value));
                        if (optionFound != null)
                        {
                            this.browser.BringToFront();
                            chrome.HighlightElement(selectList);
                            chrome.js.ExecuteScript("arguments[0].focus(); arguments[0].focus(); return true", selectList);
                            CF.WaitUsingTicks(.5);
                            for (int y = 0; y < chgElement.Options.Count; y++)
                            {
                                Keyboard.PressArrowUp();
                            }
                            for (int x = 0; x < chgElement.Options.IndexOf(optionFound); x++)
                            {
                                Keyboard.PressArrowDown();
                            }
                            Keyboard.PressEnter();
                        }
                        else
                        {
                            Logging.writeLog("SelectList with an ID of " + ID + " does not contain the option " + value, this.LogFileName);
                            Logging.writeLog("******************************************  ERROR SelectList Option not found ***************************************** ", this.LogFileName);
                            StringBuilder SelectOptions = new StringBuilder();
                            SelectOptions.AppendLine("SelectList Options found on Page");
                            foreach (IWebElement OptionElement in chgElement.Options)
                            {
                                SelectOptions.AppendLine(OptionElement.Text);
                            }
                            Logging.writeLog(SelectOptions.ToString(), this.LogFileName);
                            return "";
                        }
                    }
                    else
                    {
                        // When the list is not displayed, the ids of the page's select lists are
                        // logged; if a list with the same id turns up, it is set directly by text
                        // before the loop stops.
                        Logging.writeLog("SelectList not found with an ID of " + ID, this.LogFileName);
                        Logging.writeLog("******************************************  ERROR SelectList not found ***************************************** ", this.LogFileName);
                        StringBuilder SelectIDs = new StringBuilder();
                        SelectIDs.AppendLine("SelectList Id's found on Page");

                        foreach (IWebElement SelectFound in chrome._driver.FindElements(By.TagName("select")))
                        {
                            if (!string.IsNullOrWhiteSpace(SelectFound.GetAttribute("id")))
                            {
                                if (SelectFound.GetAttribute("id") == ID)
                                {
                                    SelectElement FoundSelect = new SelectElement(SelectFound);
                                    FoundSelect.SelectByText(value);
                                    break;
                                }
                                SelectIDs.AppendLine(SelectFound.GetAttribute("id"));
                            }
                        }
                        Logging.writeLog(SelectIDs.ToString(), this.LogFileName);
                        return "";
                    }
                }
                catch (Exception e)
                {
                    // Error mapping: the disconnection messages and a null domContainer mean the
                    // window is gone and give "NoPage"; any other exception gives "Failed".
                    Logging.writeLog("ERROR " + e.Message, this.LogFileName);

                    if (e.Message.ToLower().Contains("interface is unknown")
                        || e.Message.ToLower().Contains("rpc server is unavailable")
                        || e.Message.ToLower().Contains("object invoked has disconnected"))
                    {
                        return "NoPage";
                    }

                    else if (e.Message.Contains("Value cannot be null.") && e.Message.Contains("Parameter name: domContainer"))
                    {
                        return "NoPage";
                    }

                    return "Failed";
                }
            }
            // Sessions other than Chrome do nothing and return an empty string.
            return "";
        }

        /// <summary>
        /// Only NC uses this, with 5 for within five miles and 6 for farther. Every other state
        /// gets an empty string.
        /// </summary>
        private string GetMilesToFireDepartment(string submitted)
        {
            if (ho.State == "NC")
            {
                switch (submitted)
                {
                    case "Within 5 Miles":
                        return "5";
                    case "More than 5 Miles":
                        return "6";
                    default:
                        return "5";
                }
            }
            return "";
        }

        /// <summary>
        /// Maps a free-text prior carrier name to the site's label. A currently insured client with
        /// no carrier name gives Other.
        /// </summary>
        private string GetCurrentCarrier(string submitted)
        {
            switch (ho.State)
            {
                case "NC":
                default:
                    if (ho.CurrentlyInsured == "Yes" && string.IsNullOrEmpty(submitted))
                    {
                        return "Other";
                    }
                    else
                    {
                        // The name is lower-cased, spaces are removed and special characters
                        // stripped before matching, so differences in spacing or punctuation do
                        // not matter.
                        string carr = CF.RemoveSpecialCharacters(submitted.ToLower().Replace(" ", ""));

                        // Fragments are tested in order and the first hit wins, so a short
                        // fragment tested early catches any name that contains it. Names that
                        // match nothing give Other.
                        if (carr.Contains("ace"))
                            return "ACE Amer Ins Co";
                        else if (carr.Contains("allstate"))
                            return "Allstate Indemn Co";
                        else if (carr.Contains("americanmodern"))
                            return "Amer Modern Home Ins";
                        else if (carr.Contains("amica"))
                            return "Amica Mut Ins Co";
                        else if (carr.Contains("asi") || carr.Contains("american strategic"))
                            return "Amer Strategic Ins";
                        else if (carr.Contains("chubb"))
                            return "Chubb Indem Ins Co";
                        else if (carr.Contains("clearblue"))
                            return "Clear Blue Ins Co";
                        else if (carr.Contains("foremost"))
                            return "Foremost Ins Co";
                        else if (carr.Contains("geovera"))
                            return "GeoVera Spec Ins Co";
                        else if (carr.Contains("homeownersofamerica"))
                            return "Homeowners of Amer I";
                        else if (carr.Contains("libertymutual"))
                            return "Liberty Mut Ins Co";
                        else if (carr.Contains("nationwide"))
                            return "Nationwide Ins of Am";
                        else if (carr.Contains("qbe"))
                            return "QBE Ins Corp";
                        else if (carr.Contains("statefarm"))
                            return "State Farm General";
                        else if (carr.Contains("statenational"))
                            return "State Natl Ins Co";
                        else if (carr.Contains("usaa"))
                            return "USAA General Indemn";
                        else
                            return "Other";
                    }
            }
        }
        #endregion
        // ReSharper restore PossibleLossOfFraction
        // ReSharper restore InconsistentNaming
        // ReSharper restore EmptyNamespace
    }
}
#pragma warning restore 1591
