/*
 * Automates the login, introduction and action-item pages of one carrier's quoting site, and
 * translates the stored client and property record into the values that site's forms take.
 * CarrierSpecificTranslator fills the shared fields (package, deductibles, coverages, property
 * answers and pqMessages) that other parts of the class read when filling forms.
 * GetCurrentCoverages reads what the site finally shows back into PQ. The page methods each wait
 * in a loop until their page is gone or QRGlobals.NextSite or QRGlobals.CancelQuoting is set. They
 * report progress through infoBox and treat a "NoPage" result from the browser helpers as the
 * browser being gone.
 */
using AngleSharp.Common;
using DocumentFormat.OpenXml.EMMA;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Web;
using System.Windows.Forms;
using Cookie = OpenQA.Selenium.Cookie;
using Keys = OpenQA.Selenium.Keys;

namespace CyviRix
{
    public sealed partial class Site_AlliedTrust_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Site has very specific requirements the wind/hail deductible and the Named Storm Deductible not being excluded.
        /// Sometimes if others have been selected first. Yar.
        /// </summary>
        private void CheckWindHail()
        {
            // The wind/hail select being disabled only matters when the request itself asks to
            // exclude wind/hail; both must hold before any deductible is changed.
            if (browser.SelectListByIdIsDisabled("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_IsWindHailExcluded_0") && ho.WindHailDeductible == "Excluded")
            {
                // Only Louisiana dwelling-fire DP-3 requests get the AOP deductible moved to 2%;
                // every other state or form leaves the page as it is.
                if (ho.State == "LA" && ho.FormType.Contains("DP-3"))
                {
                    var guidingByte = "2%";
                    UpdateAOPDeductible(guidingByte);
                }
            }
        }

        /// <summary>
        /// Fills the login form once per run, then polls until the username box is gone. Along the
        /// way it refills a cleared form and handles the site's failed-login message. It always
        /// returns an empty string.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName, false);
            // LoginVisited keeps a return to this page from filling the form a second time
            // automatically; refills after that come only from the loop below.
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            // errMessage is local, so the credential prompt below is shown at most once per call
            // of this method, not once per polling pass.
            var errMessage = false;
            infoBox.Update(browser.SafehWnd(), "Login Page Completed.", LogFileName, false);
            //Wait until we've left the page

            while (browser.TextBoxByIdExists("AquantLogin_UserName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // An empty username while loginCompleted is still false means the page was
                // reloaded or cleared before login finished, so the fields are filled and
                // submitted again.
                if (String.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("AquantLogin_UserName")) && !loginCompleted)
                {
                    FillLogin();
                    CF.WaitUsingTicks(1);
                }

                // Errors while reading the login table are swallowed so one failed lookup does not
                // end the wait loop; the next pass simply tries again.
                try
                {
                    string tableText = "";
                    // The failure table is only read through AutomateChrome; with any other
                    // browser type tableText stays empty and no failed-login handling happens.
                    var automationChrome  = browser as AutomateChrome;

                    if (automationChrome != null)
                    {
                        ReadOnlyCollection<IWebElement> element = automationChrome.FindElementsById("table", "AquantLogin");
                        if (element.Count > 0)
                            tableText = element[0].Text;
                    }
                    if (!String.IsNullOrEmpty(tableText))
                    {
                        if (tableText.Contains("login attempt was not successful"))
                        {
                            // In hands-free mode nobody can correct the credentials, so the run
                            // records a zero quote with an explanatory message, marks itself
                            // invalid and closes the browser.
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName, false);
                                CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                                result = "Invalid Logins";
                                valid = false;
                                browser.Close();
                            }
                            else
                            {
                                if (errMessage == false)
                                {
                                    errMessage = true;
                                    infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                                    // The current credentials are kept so that, after the user is
                                    // asked for new ones and the logins are reloaded, the form is
                                    // only resubmitted if the username or password actually
                                    // changed.
                                    var oldLogin = CLI;
                                    LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                                    GetQuotingLogins(); //update the quoting logins
                                    bool isModified = false;
                                    if (oldLogin.Username != CLI.Username || oldLogin.Password != CLI.Password)
                                        isModified = true;
                                    if(isModified) FillLogin();    
                                    CF.WaitUsingTicks(1);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }

            //wait until the webpage loads
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            // Set once the username box is gone, which stops the empty-field refill in the loop on
            // later visits.
            loginCompleted = true;
            return "";
        }

        /// <summary>
        /// Types the username and password and clicks the login button in that order. Each step
        /// stops the method if the helper reports "NoPage", so a closed browser never gets later
        /// keystrokes.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName, false);
            if (browser.TextBoxByIdSetValue("AquantLogin_UserName", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName, false);
            // The "Password" argument is passed in the slot where the username step passes
            // "NoRegEx".
            if (browser.TextBoxByIdSetValue("AquantLogin_Password", CLI.Password, "Highlight", "Password") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName, false);
            if (browser.ButtonByIdClick("AquantLogin_LoginButton", "Highlight") == "NoPage")
            {
            }
        }

        /// <summary>
        /// Reads the coverages and deductibles the site finally shows back into PQ. It uses the DP3
        /// control ids when formType is "DP3" and the homeowner ids otherwise. A reading whose
        /// digits come out as "0" is skipped, so PQ keeps whatever value it already had for that
        /// field.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            string pg;

            if (formType == "DP3")
            {
                // A
                pg = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_DwellingCoverageLimit_0", "NoRegEx"));
                // Coverage A is read first because B and D are percent selections converted with
                // PQ.CoverageA; a skipped A makes those conversions use the earlier PQ value.
                if (pg != "0")
                    PQ.CoverageA = pg;
                // B
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_OtherStructureCoverageLimit_0"));
                if (pg != "0")
                    PQ.CoverageB = CF.GetCoverageBFromPercent(PQ.CoverageA, pg);
                // C
                pg = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_PersonalPropertyCoverageLimit_0"));
                if (pg != "0")
                    PQ.CoverageC = pg;
                // D
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_FairRentalAdditionLivingExpenseCoverageLimit_0"));
                if (pg != "0")
                    PQ.CoverageD = CF.GetCoverageDFromPercent(PQ.CoverageA, pg);
                // E
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_LiabilityCoverageLimit"));
                if (pg != "0")
                    PQ.CoverageE = pg;
                // F
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_MedicalCoverageLimit"));
                if (pg != "0")
                    PQ.CoverageF = pg;
                // AOP Deductible
                string aopSelection = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_DeductibleAllOtherPerils");
                pg = CF.GetNumbersOnly(aopSelection);
                // The full selection text is passed to the converter, not just the digits, so the
                // percent sign stays available.
                if (pg != "0")
                {
                    // Values shown with a percent sign, or below 100, are taken as a percentage of
                    // Coverage A and converted. Other values are already dollar amounts.
                    if (aopSelection.Contains("%") || int.Parse(pg) < 100)
                        PQ.AllOtherPerils = CF.GetCoverageDFromPercent(PQ.CoverageA, aopSelection);
                    else
                        PQ.AllOtherPerils = pg;
                }
                // Wind/Hail Deductible
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PolicyLevelDetailsPanel_DeductibleWindHail"));
                if (pg != "0")
                    PQ.WindHailDeductible = pg;
                // Additional Law/Ordinance
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_OrdinanceOrLawCoverageLimit_0"));
                // The ordinance limit is stored as a percent string, so digits "25" become "25%".
                if (pg != "0")
                    PQ.AdditionalLawOrdinance = pg.Trim() + "%";
                // Optional Replacement Cost Personal Property
                pg = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlAnyPersonalPropertyReplacementCvg");
                // Two possible controls hold this answer; the location-repeater control is only
                // read when the first gives an empty selection.
                if (String.IsNullOrEmpty(pg))
                    pg = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_HasPersonalPropertyReplacementCoverage_0");
                // Only an exact "Yes" counts; any other text, including an empty selection, stores
                // false.
                if (pg == "Yes")
                    PQ.OptionalPersonalPropertyReplacementCost = true;
                else
                    PQ.OptionalPersonalPropertyReplacementCost = false;
            }
            else // otherwise its a HO-3
            {
                // A
                pg = CF.GetNumbersOnly(browser.TextBoxByIdGetValue("ContentPlaceHolderBody_QuoteBody_txtDwellingCvg", "NoRegEx"));
                if (pg != "0")
                    PQ.CoverageA = pg;
                // B
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlCoverageBLimitCd"));
                if (pg != "0")
                    PQ.CoverageB = CF.GetCoverageBFromPercent(PQ.CoverageA, pg);
                // C
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlCoverageCLimitCd"));
                // Unlike the DP3 branch, where Coverage C is a typed dollar amount, here it is a
                // percent selection converted with Coverage A.
                if (pg != "0")
                    PQ.CoverageC = CF.GetCoverageCByPercent(PQ.CoverageA, pg);
                // D
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlLossOfUseCvgCd"));
                if (pg != "0")
                    PQ.CoverageD = CF.GetCoverageDFromPercent(PQ.CoverageA, pg);
                // E
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlLiabilityCvgCd"));
                if (pg != "0")
                    PQ.CoverageE = pg;
                // F
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlMedicalCvgCd"));
                if (pg != "0")
                    PQ.CoverageF = pg;
                // AOP Deductible
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlDeductibleAOPCd"));
                if (pg != "0")
                    PQ.AllOtherPerils = pg;
                // Wind/Hail Deductible
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlDeductibleWindHailCd"));
                if (pg != "0")
                    PQ.WindHailDeductible = pg.Replace("$", "").Replace(",", "");
                // Louisiana homeowner quotes also carry a named storm deductible. It is not stored
                // in PQ; it is only compared with the requested value so the quote can note that
                // the site changed it.
                if (ho.State == "LA")
                {
                    pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlDeductibleNamedStormCd")).Trim();
                    if (pg != "0")
                    {
                        // The message is added only when the site shows a non-empty, non-zero
                        // value whose digits differ from the digits of the requested deductible.
                        if (!String.IsNullOrEmpty(pg) && CF.GetNumbersOnly(ho.NamedStormDeductible) != pg)
                            pqMessages += "\r\nNamed Storm Deductible modified from requested value in order to complete quote.\r\n";
                    }
                }
                // Additional Law/Ordinance
                pg = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlLawCvgCd"));
                // The select is read a second time here; the digits are the same ones already in
                // pg, and they get a trailing percent sign.
                if (pg != "0")
                    PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlLawCvgCd")).Trim() + "%";
                // Optional Replacement Cost Personal Property
                pg = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_ddlAnyPersonalPropertyReplacementCvg");
                if (String.IsNullOrEmpty(pg))
                    pg = browser.SelectListByIdGetSelection("ContentPlaceHolderBody_QuoteBody_PropertyLocationRepeaterPanel_PropertyLocationRepeaterControl_HasPersonalPropertyReplacementCoverage_0");
                if (pg == "Yes")
                    PQ.OptionalPersonalPropertyReplacementCost = true;
                else
                    PQ.OptionalPersonalPropertyReplacementCost = false;
            }

            // Wind mitigation and hurricane deductible values are always cleared for this site,
            // whatever either branch found.
            PQ.HaveWindMit = false;
            PQ.HurricaneDeductible = "";
            // Formatting runs after both branches so AOP and wind/hail values are formatted the
            // same way whichever form type supplied them.
            PQ.AllOtherPerils = String.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.WindHailDeductible = String.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
        }

        /// <summary>
        /// Loads the carrier-level defaults. If the package-only default is missing or does not
        /// parse as a boolean, TryParse leaves onePackageOnly false.
        /// </summary>
        protected override void GetDefaults()
        {
            package = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AlliedTrustPackage")?.DefaultValue;
            bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AlliedTrustHFPackageOnly")?.DefaultValue, out onePackageOnly);
        }

        /// <summary>
        /// Turns the stored homeowner (ho) and client records into the field values and messages
        /// used while filling this site's pages. Several rules change the request and explain the
        /// change in pqMessages. It always returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // handled a special one for 906 as there are two none packages and the first one is not valid
            if (handsFree && !onePackageOnly)
            {
                package = "None (Std)";
                runPackage = true;
            }
            else if (package == "None")
                package = "None (Std)";


            formType = GetFormType(ho.FormType);
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // The effective date is capped at sixty days from today; anything further out is
            // replaced by today plus sixty days.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 60)
                policyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
            // Phone
            if (CF.GetNumbersOnly(client.PhoneNumber).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumber).Substring(0, 10);
            else if (CF.GetNumbersOnly(client.PhoneNumberAlt).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneNumberAlt).Substring(0, 10);
            else if (CF.GetNumbersOnly(client.PhoneCell).Length >= 10)
                phoneNumber = CF.GetNumbersOnly(client.PhoneCell).Substring(0, 10);

            //YearBuilt
            if (!String.IsNullOrEmpty(ho.UpdateRoofYear))
                roofYear = ho.UpdateRoofYear;
            else
                roofYear = ho.YearBuilt;
            #region v2.0 get previous residence if exists
            PreviousAddress result = new PreviousAddress();
            // The newly built PreviousAddress is replaced by the lookup result, and the
            // previous-address fields are only set when that lookup returns an object.
            result = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");

            if (result != null)
            {
                preAddress = result.Address;
                preAddress2 = result.Address2;
                preCity = result.City;
                preState = result.State;
                preZip = result.Zip;
            }
            #endregion v2.0

            #region For Personal Info Page

            dateOfBirth = client.DateOfBirth;
            maritalStatus = GetMaritalStatus(client.MaritalStatus);

            #endregion For Personal Info Page
            #region Property Data

            // Hydrant Within 1000'
            fireHydrant = GetFireHydrant(ho.FireHydrant);
            // Protection Class
            protectionClass = ho.ProtectionClass;
            // Purchase Year
            var purchaseArray = ho.PurchaseDate.Split('/');
            // Only a value with exactly two slashes yields a purchase year, the part after the
            // second slash; any other shape leaves purchaseYear as it was, which hands-free mode
            // fills later.
            if (purchaseArray.Length == 3)
                purchaseYear = purchaseArray[2];
            // Construction
            construction = GetConstruction(ho.Construction);
            // Foundation
            foundation = GetFoundation(ho.FoundationType);
            // Roof Shape
            roofShape = GetRoofShape(ho.RoofShape);
            // Roof Material
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            // Water Heater
            waterHeaterLocation = GetWaterHeaterLocation(ho.WaterHeaterLocation);
            // Stories
            stories = GetStories(ho.Stories);
            // Siding
            siding = GetSiding(ho.Construction);
            // Sprinklers
            if (ho.Sprinklers == "Full")
                fireAlarm = "Level 4 - Automatic Sprinkler System";
            else
                fireAlarm = GetFireAlarm(ho.FireAlarm);
            // Protective Devices
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            // Gated Community
            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);
            // Opening Protection
            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            // IBHS
            impactResistantRoof = GetImpactResistantRoof(ho.ImpactResistantRoof);
            IBHS = GetIBHS(ho.IBHS);

            #endregion Property Data

            #region Residential Usage
            // Usage Type
            usageType = GetUsageType(ho.UsageType);
            // Household Size
            householdSize = "1";
            // A co-applicant counts toward household size only when both first and last names are
            // present.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                householdSize = "2";
            }
            // Structure Type
            structureType = GetStructureType(ho.StructureType);
            // Occupancy
            occupancy = GetOccupancy(ho.UsageType);
            // Wood Burning Stove
            if (ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                woodBurningStove = "Yes";
            else
                woodBurningStove = "No";
            // Water Heater Age
            if (!String.IsNullOrEmpty(ho.WaterHeaterYear))
                waterHeaterYear = ho.WaterHeaterYear;
            else
                waterHeaterYear = ho.YearBuilt;

            #endregion Residential Usage
            #region Coverage Configuration

            // Coverage A is rounded up to a multiple of 1000 before SetCoverages runs and before
            // it is used for mold and deductible matching below.
            coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA), 1000);
            SetCoverages();

            // Liability
            coverageE = GetCoverageE(ho.CoverageE);
            // A $300,000 or $500,000 liability limit forces medical payments to $5,000, and the
            // message is added only if the request asked for something else.
            if (coverageE == "$300,000" || coverageE == "$500,000")
            {
                coverageF = "$5,000";
                if (ho.CoverageF != "$5,000")
                    pqMessages += "Medical Payments set to $5,000, carrier minimum based on Liability amount.\r\n";
            }
            else
            {
                coverageF = GetCoverageF(ho.CoverageF);
            }
            // Equipment Breakdown
            if (ho.EquipmentBreakdown)
                equipmentBreakdown = "Yes";
            else
                equipmentBreakdown = "No";
            // Refrigerated Contents
            if (ho.RefrigeratedContents)
                refrigeratedProperty = "Yes";
            else
                refrigeratedProperty = "No";
            // Water Backup
            if (ho.WaterBackup)
                waterBackupAmount = GetWaterBackupAmount(ho.WaterBackupAmount);
            else
                waterBackupAmount = "None";
            // Dog Liability
            if (ho.DogLiability)
                dogLiability = "$25,000";
            else
                dogLiability = "None";
            // Loss Assessment
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            // Mold & Fungus
            fungusMold = GetFungusMold(ho.FungusMold, coverageA);
            // Water Damage
            if (ho.WaterDamageExclusion)
            {
                limitedFoundation = "No";
            }
            else
            {
                if (foundation == "Slab on Ground") //v.2.10 
                {
                    limitedFoundation = "Yes";
                    pqMessages += "Includes Limited Water Damage Coverage including the Foundation\r\n";
                }
            }
            if (ho.WaterDamageFoundation)
                limitedWaterDamage = "Yes";
            else
                limitedWaterDamage = "No";
            // Replacement Cost Personal Property
            if (ho.OptionalPersonalPropertyReplacementCost)
                personalPropertyReplacementCost = "Yes";
            else
                personalPropertyReplacementCost = "No";
            // Additional Law/Ordinance
            lawOrdinance = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            // Personal Injury
            if (ho.PersonalInjuryCoverage)
            {
                // Personal injury is given only for primary homes; a request for any other usage
                // is turned down with a message.
                if (ho.UsageType == "Primary")
                {
                    personalInjury = "Yes";
                }
                else
                {
                    personalInjury = "No";
                    pqMessages += "Personal Injury coverage is not available for Secondary / Seasonal homes.\r\n";
                }
            }
            else
            {
                personalInjury = "No";
            }
            //Wind/Hail Deductible
            windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible);
            // In Texas a 1% or any dollar wind/hail deductible is raised to 2%, and the state name
            // in the message comes from the abbreviation.
            if (ho.State == "TX")
            {
                if(windHailDeductible == "1%" || windHailDeductible.Contains("$")) //mount override 1% not allowed
                {
                    windHailDeductible = "2%";
                    pqMessages += "A 2% or higher Wind/Hail Deductible is mandatory in " + CF.GetStateFromAbrev(ho.State) + ".\r\n";
                }
            }
            // Named Storm Deductible
            if (ho.State == "LA")
                namedStormDeductible = GetNamedStormDeductible(ho.NamedStormDeductible);
            // AOP Deductible
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);

            #region New Deductible Rating to use the best limit for each

            // Each state branch lists the deductibles the site offers, with values under 100 read
            // as percents of Coverage A and others as dollars, and asks GetBestAOPWindCombo for
            // the pair to use. A result under 100, such as 2, is shown as a percent with two
            // decimals; 2500 is shown as a dollar amount.
            if (ho.State == "TX")
            {
                //alliedTrust AOP
                siteAOPOptions = new double[] { 1000, 2500, 1.0, 1.5, 2, 5 };

                //alliedTrust Wind-Hail
                siteWindOptions = new double[] { 1000, 2500, 1.0, 1.5, 2, 3, 5 };

                var optimumDeductibleCombo = CF.GetBestAOPWindCombo(siteAOPOptions, siteWindOptions, coverageA, aopDeductible, windHailDeductible);
                if (Convert.ToDouble(optimumDeductibleCombo.Item1) < 100.0)
                    aopDeductible = FormatPercentage(optimumDeductibleCombo.Item1, "{0:0.00}", "%");
                else
                    aopDeductible = CF.GetFormattedDollarAmount(optimumDeductibleCombo.Item1.ToString());
                if (Convert.ToDouble(optimumDeductibleCombo.Item2) < 100.0)
                    windHailDeductible = FormatPercentage(optimumDeductibleCombo.Item2, "{0:0.00}", "%");
                else
                    windHailDeductible = CF.GetFormattedDollarAmount(optimumDeductibleCombo.Item2.ToString());
            }
            else if (ho.State == "LA")
            {
                // A Louisiana DP-3 carries wind or named storm but not both, so the wind/hail
                // field is matched, against percent-only wind options.
                if (ho.FormType.Contains("DP-3"))//has wind or named storm not both. so whatever is in wind hail deductible field
                {
                    siteAOPOptions = new double[] { 1000, 2500, 1.0, 2, 5 };

                    //alliedTrust Wind-Hail - all in %
                    siteWindOptions = new double[] { 1.0, 2, 3, 5 };

                    var optimumDeductibleCombo = CF.GetBestAOPWindCombo(siteAOPOptions, siteWindOptions, coverageA, aopDeductible, windHailDeductible);
                    if (Convert.ToDouble(optimumDeductibleCombo.Item1) < 100.0)
                        aopDeductible = FormatPercentage(optimumDeductibleCombo.Item1, "{0:0.00}", "%");
                    else
                        aopDeductible = CF.GetFormattedDollarAmount(optimumDeductibleCombo.Item1.ToString());
                    if (Convert.ToDouble(optimumDeductibleCombo.Item2) < 100.0)
                        windHailDeductible = FormatPercentage(optimumDeductibleCombo.Item2, "{0:0.00}", "%");
                    else
                        windHailDeductible = CF.GetFormattedDollarAmount(optimumDeductibleCombo.Item2.ToString());
                }
                else if (ho.FormType.Contains("HO-3"))//has wind and then namedStorm option has deductibles
                {
                    // A Louisiana HO-3 matches the AOP deductible against the named storm
                    // deductible instead of wind/hail. A Louisiana form of any other type gets no
                    // matching at all.
                    siteAOPOptions = new double[] { 2500, 1.0, 2, 3, 5 };

                    //alliedTrust Named Storm - all in %
                    siteNamedStormOptions = new double[] { 1, 2, 3, 5 };

                    var optimumDeductibleCombo = CF.GetBestAOPWindCombo(siteAOPOptions, siteNamedStormOptions, coverageA, aopDeductible, namedStormDeductible);
                    if (Convert.ToDouble(optimumDeductibleCombo.Item1) < 100.0)
                        aopDeductible = FormatPercentage(optimumDeductibleCombo.Item1, "{0:0.00}", "%");
                    else
                        aopDeductible = CF.GetFormattedDollarAmount(optimumDeductibleCombo.Item1.ToString());
                    if (Convert.ToDouble(optimumDeductibleCombo.Item2) < 100.0)
                        namedStormDeductible = FormatPercentage(optimumDeductibleCombo.Item2, "{0:0.00}", "%");
                    else
                        namedStormDeductible = CF.GetFormattedDollarAmount(optimumDeductibleCombo.Item2.ToString());
                }
            }
            else
            {
                //alliedTrust AOP
                siteAOPOptions = new double[] { 500, 1000, 1500, 2500, 5000, 10000, 0.5, 0.75, 1.0, 1.5, 2, 3, 5 };

                //alliedTrust Wind-Hail
                siteWindOptions = new double[] { 500, 1000, 1500, 2500, 5000, 10000, 0.5, 0.75, 1.0, 1.5, 2, 3, 5 };

                // Outside Texas and Louisiana the percent results carry the suffix "% of Coverage
                // A" rather than a bare "%".
                var optimumDeductibleCombo = CF.GetBestAOPWindCombo(siteAOPOptions, siteWindOptions, coverageA, aopDeductible, windHailDeductible);
                if (Convert.ToDouble(optimumDeductibleCombo.Item1) < 100.0)
                    aopDeductible = FormatPercentage(optimumDeductibleCombo.Item1, "{0:0.00}", "% of Coverage A");
                else
                    aopDeductible = CF.GetFormattedDollarAmount(optimumDeductibleCombo.Item1.ToString());
                if (Convert.ToDouble(optimumDeductibleCombo.Item2) < 100.0)
                    windHailDeductible = FormatPercentage(optimumDeductibleCombo.Item2, "{0:0.00}", "% of Coverage A");
                else
                    windHailDeductible = CF.GetFormattedDollarAmount(optimumDeductibleCombo.Item2.ToString());
            }

            #endregion New Deductible Rating to use the best limit for each

            // Hail Loss
            if (ho.RoofMaterial == "Metal" || ho.Construction == "Aluminum Siding") //v.2.0 added aluminum
                hailLoss = "Yes";
            else
                hailLoss = "No";

            //v2.0 new system for loans questions
            shortSaleForeclosure = GetShortSaleForeclosure();

            //billing plan, default of Monthly
            billPlan = GetBillPlan(ho.BillTo);
            billTo = GetBillTo(ho.BillTo);
            // Credit Permission
            if (client.CreditPermission == "Yes")
            {
                creditPermission = "No";
                pqMessages += "Credit score not run during quote. Credit score can be run before binding.\r\n";
            }
            else
            {
                creditPermission = "No";
            }
            // Credit Score
            creditScore = GetCreditScore(client.AssumedCreditScore);
            // Prior Losses
            if (ho.Claims == "Yes")
            {
                claimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
                //v2.6 build out property Claim for loss history.  Will not respond to ALL just having any losses as of yet.
                claimWithin3years = GetClaims(claimsList); //v2.6 providing more info than the HO only, can still use ho.HOLoss if required later
            }

            #endregion Coverage Configuration

            #region DP3 only
            if (formType == "DP3")
            {
                // Occupancy answers map to month counts: nine or more gives "12", four to eight
                // gives "8", and anything else gives "3".
                if (ho.MonthsOwnerOccupied == "9 Months or more")
                    monthsOccupied = "12";
                else if (ho.MonthsOwnerOccupied == "4 - 8 months")
                    monthsOccupied = "8";
                else
                    monthsOccupied = "3";

                // Rental terms map to months per term; any term not listed, including an empty
                // one, becomes "1".
                if (ho.underwriting.RentalTerm == "Annual")
                    rentalTerm = "12";
                else if (ho.underwriting.RentalTerm == "Semi-Annual")
                    rentalTerm = "6";
                else if (ho.underwriting.RentalTerm == "Quarterly")
                    rentalTerm = "3";
                else
                    rentalTerm = "1";

                // Firewall unit counts above four collapse into "5+"; other values pass through
                // unchanged.
                unitsInFirewall = CF.ConvertStringToInteger(ho.UnitsInFirewall) > 4 ? "5+" : ho.UnitsInFirewall;
                // Continuous coverage is the opposite of the lapse answer; an answer other than
                // Yes or No becomes "N/A".
                if (ho.AnyLapses == "Yes")
                    continousCoverage = "No";
                else if (ho.AnyLapses == "No")
                    continousCoverage = "Yes";
                else
                    continousCoverage = "N/A";
            }
            #endregion DP3 only
            #region Hands-free quoting

            // With no user to answer questions, empty water heater, purchase year and short-sale
            // answers are given fixed fallbacks.
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(waterHeaterLocation))
                {
                    waterHeaterLocation = "Interior - First Floor";
                }
                if (String.IsNullOrEmpty(purchaseYear))
                    purchaseYear = ho.YearBuilt;
                if (String.IsNullOrEmpty(shortSaleForeclosure))
                    shortSaleForeclosure = "No";
            }
            #endregion Hands-free quoting

            #region QuoteRush
            

            quoteRushCarrierValue = "6";

            #endregion QuoteRush
            return true;
        }

        /// <summary>
        /// Accepts the introduction page itself in hands-free mode, or asks the user to click
        /// Accept otherwise. It then waits while the Accept button is present. It returns "Closed
        /// Unexpectedly" if the click finds no page.
        /// </summary>
        private string Introduction()
        {
            infoBox.Update(browser.SafehWnd(), "Introduction Page", LogFileName, false);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Accept Button", LogFileName, false);
                if (browser.ButtonByIdClick("btnAccept", "Highlight") == "NoPage") return "Closed Unexpectedly";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Introduction Page.  Click Accept to continue with quote.", LogFileName, true);
            }

            while (browser.ButtonByIdExists("btnAccept") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            // Wait until we've left the page
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Clicks Quote on the action items page once per run, trying a link and then a span with
        /// that text. It then waits until the link is gone, the effective-date box of the next page
        /// appears, the run is skipped or cancelled, or the elapsed time reaches 15.
        /// </summary>
        private string ActionItems()
        {
            infoBox.Update(browser.SafehWnd(), "Action Items Page", LogFileName, false);
            // ActionVisited keeps a later return to this page from clicking Quote again; later
            // visits only wait.
            if (!ActionVisited)
            {
                ActionVisited = true;

                // Click Quote
                infoBox.Update(browser.SafehWnd(), "Clicked Quote", LogFileName, false);
                if (browser.LinkByTextExists("Quote", "NoRegEx"))
                {
                    browser.LinkByTextClick("Quote", "NoRegEx");
                }
                else if (browser.SpanByTextExists("Quote", "NoRegEx"))
                {
                    browser.SpanByTextClick("Quote", "NoRegEx");
                }
            }

            // Wait until we leave the page or short time limit reached
            DateTime beginTimer = DateTime.Now;
            // Seeing the effective-date box ends the wait even while a Quote link is still on
            // screen, and the time limit keeps the loop from waiting forever if the link never
            // disappears.
            while (browser.LinkByTextExists("Quote") && !browser.TextBoxByIdExists("ContentPlaceHolderBody_ApplicantPropertyLoc1_txtEffDate") && CF.ElapsedTime(beginTimer) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                CF.WaitUsingTicks(1);

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }
    }
}
