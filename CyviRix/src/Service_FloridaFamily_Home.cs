/*
 * Builds a homeowners quote request for one carrier's REST API, sends it with RestSharp, and turns
 * the JSON reply into a quote or a zero quote. CarrierSpecificTranslator first maps the client and
 * ho values into the string fields, choosing defaults and adding agent notes along the way.
 * PerformWebService then gets an agency code through GetToken, builds the body in
 * CreateRequestObject from GetCoverages, GetCredit and GetWindMitigation, and passes the reply to
 * ParseForCarrierResults. The fields are the shared state between these steps: the translator
 * writes them, the builders only read them, and the parser overwrites some of them. When the
 * parser sets recompany, PerformWebService builds and sends the request once more, using the FFIC
 * variants of the option mappings.
 */
using RestSharp;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Newtonsoft.Json;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium;
using System.Web.Services.Description;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Carrier adapter whose state lives entirely in instance fields. No field is reset between
    /// runs, so a second run on the same instance would start with the flags, messages and carrier
    /// values left by the first.
    /// </summary>
    class Service_FloridaFamily_Home : Automation.ServicePropertyCarrier
    {

        FormFixComboBox CB;
        /// <summary>
        /// Created in CreateRequestObject and kept as a field because GetLoggableRequest masks and
        /// restores the credentials on this same object. CreateRequestObject must run before
        /// GetLoggableRequest, or there is no object to mask.
        /// </summary>
        private FloridaFamily.Request quoteRequest;
        /// <summary>
        /// Assigned by both GetCredit and GetWindMitigation. In the request initializer, GetCredit
        /// runs before GetWindMitigation, so the field ends up holding the instance that
        /// GetWindMitigation returns, which is the one placed in the request.
        /// </summary>
        FloridaFamily.WindMitigation WindMitigation;
        /// <summary>
        /// Only GetToken builds and uses this. It carries the same credentials and key as the quote
        /// request.
        /// </summary>
        private FloridaFamily.CodeRequest agencycodeRequest;
        /// <summary>
        /// Set only by CarrierSpecificTranslator. Until the translator runs it is false, so both
        /// URL getters return the production endpoints.
        /// </summary>
        bool testAPI = false;
        /// <summary>
        /// Becomes true only when ho.AccreditedBuilder is set and the age check passes. GetCredit
        /// reads it to add the ACBLD credit.
        /// </summary>
        bool accreditedBuilder = false;
        bool requoteCov = false;
        bool requoteFD = false;
        /// <summary>
        /// Set true in ParseForCarrierResults when the first reply comes from the affiliated
        /// company. PerformWebService checks it to send one more request. The parser also uses it
        /// to allow only one such requote and to decide when the roof deductible note is shown.
        /// </summary>
        bool recompany = false;
        /// <summary>
        /// These form flags start false, and only GetFormType sets one of them true. HO3 feeds the
        /// Coverage A minimum and DP3 feeds the Coverage B cap, so both are valid only after
        /// GetFormType has run.
        /// </summary>
        bool HO3 = false;
        bool HO4 = false;
        bool HO6 = false;
        bool DP3 = false;
        /// <summary>
        /// Set by GetToken when the agency lookup reply contains "Not Authorized".
        /// PerformWebService checks it before the missing-code case.
        /// </summary>
        bool notAuthorized = false;
        /// <summary>
        /// Counts qualifying claims only when ho.Claims is "Yes". Otherwise it stays 0 and
        /// nonWeatherClaims is set to "0" directly.
        /// </summary>
        int nonWeatherClaimsCount = 0;
        /// <summary>
        /// The unmasked JSON that CreateRequestObject returns for sending. The log file and
        /// Log.RequestBody get the masked copy instead.
        /// </summary>
        string requestObjectString;
        /// <summary>
        /// Translator outputs and parser results. A field left unassigned on a given path stays
        /// null. For example, territory stays null when ho.Territory is longer than 3 characters,
        /// and the electrical and plumbing fields stay null for a home 25 to 35 years old with no
        /// update year. coverageB, coverageC and coverageD are filled only from the carrier reply.
        /// </summary>
        string secretKey, formType, effectiveDate, insuredType, namePrefix, nameSuffix, constructionType, structureType,
               stories, roofMaterial, roofShape, stormShutters, roofUpdateType, roofYear, electricalUpdateType, electricalYear,
               plumbingUpdateType, plumbingYear, bceg, unitsInFirewall, usageType, insuranceScore, nonWeatherClaims, county,
               milesToCoast, fireStation, fireHydrant, protectionClass, burglarAlarm, coverageA, territory, windPool, fireAlarm,
               sprinklers, covBPct, coverageBPct, coverageCPct, covCPct, covDPct, coverageDPct, coverageE, coverageF, aopDeductible,
               hurricaneDeductible, floridaFamilyPackage, inflationGuard, windExcluded, animalLiability, ordinanceLaw, fungusMold,
               lossAssessment, personalInjury, increaseReplacementCostOnDwelling, screenedAndCarport, waterBackup, accreditedBuilderName,
               securedCommunity, retired, buildingcode, roofCoveringFBC, roofDeckAttachment, roofWallAttachment, roofGeometry, swr,
               openingProtection,
               pid,
               theQuote, coverageB, coverageC, coverageD, quoteText, fireDistrict, respCoverageF, acResponseText, agencyCode,
               company, roofACV, roofDeductible;

        public override string CarrierName { get { return "Florida Family"; } }
        /// <summary>
        /// Each access builds a new Guid from the same literal, so every call returns an equal
        /// value.
        /// </summary>
        public override Guid Carrier_Id => new Guid("a0fec287-33b1-11ea-b9f6-000d3a7ae61a");

        public override Guid Endpoint_Id => new Guid("6145ccd7-0c99-4020-a2fe-afc9ccb266d8");

        /// <summary>
        /// The choice depends on testAPI, which the translator sets, so this getter gives the final
        /// endpoint only after CarrierSpecificTranslator has run.
        /// </summary>
        protected override string GetSubmitURL()
        {
            if (testAPI) return "https://ven-wwwpartnerapi3.floridafamily.com/api/Quote/CreateQuote";
            else return "https://partnerapi.floridafamily.com/Api/Quote/CreateQuote";
        }

        /// <summary>
        /// Uses the same testAPI switch as GetSubmitURL, so the agency lookup and the quote always
        /// go to the same environment.
        /// </summary>
        protected string GetTokenURL()
        {
            if (testAPI) return "https://ven-wwwpartnerapi3.floridafamily.com/api/Agency/GetAgenciesForUser";
            else return "https://partnerapi.floridafamily.com/Api/Agency/GetAgenciesForUser";
        }

        public override Automation.ServiceFormat GetServiceFormat()
        {
            return Automation.ServiceFormat.JSON;
        }

        /// <summary>
        /// No carrier state is set here. Every field is filled by CarrierSpecificTranslator or
        /// later steps.
        /// </summary>
        public Service_FloridaFamily_Home(Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null) : base(C, H, HandsFree, TreeNode)
        {

        }

        /// <summary>
        /// Returns false only for an ineligible county, after a zero quote has been created. Every
        /// other path returns true. Some steps must keep their order: GetFormType sets HO3 before
        /// the Coverage A minimum, coverageCPct is computed before the burglar alarm check reads
        /// it, and coverageE is set before personalInjury copies it.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Only a 4-character agency id is used. Anything else leaves agencyCode empty so
            // GetToken looks it up.
            if (!string.IsNullOrEmpty(CLI?.AgencyId) && CLI.AgencyId.Length == 4)
            {
                agencyCode = CLI.AgencyId;
            }
            // Only these test logins combined with a matching company id switch to the test
            // endpoints and the test key.
            if ((CLI.Username == "test.user1@mail.example" || CLI.Username == "test.user2@mail.example" || CLI.Username == "testuser03" || CLI.Username == "testuser04" || CLI.Username == "testuser05") && (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR60790275877")))
            {
                testAPI = true;
                secretKey = "YOUR_TEST_SECRET_KEY";
            }
            else
            {
                testAPI = false;
                secretKey = "YOUR_SECRET_KEY";
            }

            formType = GetFormType(ho.FormType);

            //Check for eligible counties for ADS account. 
            if (!Site_FloridaFamily_Home.CountyEligibleForAgency(ho, out string ErrorMessage))
            {
                // Ineligible counties end with a zero quote whose reason is the helper's message,
                // and no request is made.
                CreateZeroQuote(ErrorMessage, "", "", "");
                return false;
            }

            effectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // Dates more than 120 days ahead are clamped to today plus 120. For example, a date
            // 150 days out is sent as 120 days out.
            if (CF.GetDaysDifferenceFromDate(effectiveDate) > 120)
            {
                effectiveDate = DateTime.Now.AddDays(120).ToString("MM/dd/yyyy");
            }
            // The carrier expects dashes, so 03/15/2025 becomes 03-15-2025.
            effectiveDate = effectiveDate.Replace("/", "-");

            // Always "Personal". CreateRequestObject sends CommercialName as an empty string to
            // match.
            insuredType = "Personal";
            // Each mapping helper below turns the stored text into the carrier's wording and falls
            // back to a default when the input matches none of its cases, so unexpected input
            // changes the quote instead of stopping it.
            namePrefix = GetNamePrefix(client.NamePrefix);
            nameSuffix = GetNameSuffix(client.NameSuffix);
            constructionType = GetConstruction(ho.Construction);
            structureType = GetStructureType(ho.StructureType);
            stories = GetStories(ho.Stories);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            roofShape = GetRoofShape(ho.RoofShape);
            // Reads the same ho.OpeningProtection value that GetOpeningProtection maps for the
            // wind mitigation block, but sends it in a shorter shutter wording.
            stormShutters = GetStormShutters(ho.OpeningProtection);

            //QR-7912 Per Production, if roof has never been updated, send roof type Original (and roof year home year built), otherwise send Full(or other type selected) and roof year with updated roof year selected
            if (ho.YearBuilt == ho.UpdateRoofYear)
            {
                // The comparison is plain string equality. A 1998 home with UpdateRoofYear "1998"
                // is sent as Original. If both values are blank they also match, which gives
                // Original too. A 2015 update year with a blank UpdateRoofType is sent as Full.
                roofUpdateType = "Original";
            }
            else if (!string.IsNullOrWhiteSpace(ho.UpdateRoofType))
            {
                roofUpdateType = ho.UpdateRoofType;
            }
            else
            {
                roofUpdateType = "Full";
            }
            roofYear = ho.UpdateRoofYear;
            if (string.IsNullOrWhiteSpace(roofYear))
            {
                // When no update year is stored, the build year is sent as the roof year. Together
                // with the Original type above, this describes a roof that was never replaced.
                roofYear = ho.YearBuilt;
            }

            //Updated as per QR-4649. update made for QR-3519,
            if (ho.YearBuilt != ho.UpdateElectricalYear && !string.IsNullOrWhiteSpace(ho.UpdateElectricalYear))
            {
                // A stored update year that differs from the build year wins, whatever the home's
                // age. For example, a 1970 home with an electrical update in 2012 sends Full and
                // 2012.
                electricalUpdateType = "Full";
                electricalYear = ho.UpdateElectricalYear;
            }
            else if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) <= 24)
            {
                electricalUpdateType = "Original";
                electricalYear = ho.YearBuilt;
            }
            else if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 35)
            {
                electricalUpdateType = "Full";
                // The year is set 24 years back so that the system counts as updated within the
                // Original band. A quote made in 2025 sends 2001, and the agent is told to correct
                // it before binding.
                electricalYear = (DateTime.Now.Year - 24).ToString();
                pqMessages += "Per Carrier, Electrical Update set to Full for quote. Set accurate Electrical Update before binding." + Environment.NewLine;
            }

            // Same age bands as electrical. For example, a 1980 home quoted in 2025 (45 years old)
            // is sent as Full with plumbing year 2001.
            if (ho.YearBuilt != ho.UpdatePlumbingYear && !string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear))
            {
                plumbingUpdateType = "Full";
                plumbingYear = ho.UpdatePlumbingYear;
            }
            else if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) <= 24)
            {
                plumbingUpdateType = "Original";
                plumbingYear = ho.YearBuilt;
            }
            else if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 35)
            {
                plumbingUpdateType = "Full";
                plumbingYear = (DateTime.Now.Year - 24).ToString();
                pqMessages += "Per Carrier, Plumbing Update set to Full for quote. Set accurate Plumbing Update before binding." + Environment.NewLine;
            }
            // The two-digit grade codes lose their leading zero, so "03" is sent as "3". See
            // GetBCEG.
            bceg = GetBCEG(ho.BCEG);
            unitsInFirewall = GetUnitsInFirewall(ho.UnitsInFirewall);
            usageType = GetUsageType(ho.UsageType);
            // GetInsuranceScore can append a note to pqMessages when the stored score is unknown.
            insuranceScore = GetInsuranceScore(client.AssumedCreditScore);

            // Non-Weather Related Claims increase Threshold QR-5486
            if (ho.Claims == "Yes")
            {
                // Claims are fetched only when ho.Claims is exactly "Yes". Any other text,
                // including blank, skips the lookup and sends "0".
                List<Claim> claims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);

                // Only claims that are not weather related and are within 3 years are counted. Two
                // or more are sent as "2+".
                nonWeatherClaimsCount = claims.Count(x => !CF.IsClaimWeatherRelated(x) //QR-299
                                                      && CF.GetYearsDifferenceFromDate(x.Date) <= 3);//QR-1074

                // For example, a count of 0 or 1 is sent as "0" or "1", and a count of 3 is sent
                // as "2+".
                if (nonWeatherClaimsCount > 1)
                    nonWeatherClaims = "2+";
                else nonWeatherClaims = nonWeatherClaimsCount.ToString();
            }
            else nonWeatherClaims = "0";

            //QR-335, QR-4622
            county = ho.County.Replace("De Soto", "DeSoto").Replace("Miami-dade", "Miami-Dade").Replace("Saint", "St.");
            // Zero distance is sent blank rather than as "0.00".
            milesToCoast = ho.MilesToCoast == "0.00" ? "" : ho.MilesToCoast;
            // Only the two stored distance labels are mapped. Blank or unknown values count as the
            // nearer band. See GetFireStation and GetFireHydrant.
            fireStation = GetFireStation(ho.FireStation);
            fireHydrant = GetFireHydrant(ho.FireHydrant);
            protectionClass = GetProtectionClass(ho.ProtectionClass);
            // Territory codes longer than 3 characters are dropped and the field is left unset.
            if (!string.IsNullOrWhiteSpace(ho.Territory) && ho.Territory.Length <= 3)
            {
                territory = ho.Territory;
            }

            // The test ho.HurricaneDeductible == "Excluded" also drives windExcluded, the blank
            // hurricane deductible, the mold tier, screen coverage, the 25 percent SAACA value and
            // the skipping of the age-60 retiree rule. All of these must change together.
            if (ho.HurricaneDeductible == "Excluded") windPool = "X-Wind";
            else windPool = "Wind";

            // Coverage A is rounded up to the hundred, so 187,450 becomes 187,500. HO3 then
            // enforces the 150000 floor.
            coverageA = CF.RoundUp(ho.CoverageA, 100); //Round coverage A to nearest hunderd. QR-2580
            if (HO3)
            {
                coverageA = GetMinimumCoverageA(coverageA);
            }
            // A blank or "Custom" percentage is derived from the dollar amount and Coverage A
            // before being mapped to an allowed value.
            if (string.IsNullOrWhiteSpace(ho.CoverageBPercent) || ho.CoverageBPercent == "Custom") covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
            else covBPct = ho.CoverageBPercent;
            // covBPct is kept in a field so ParseForCarrierResults can map it again with FFIC true
            // for the requote. A value missing from the mapping list, such as "25%", falls to the
            // default of 2.
            coverageBPct = GetCoverageBPct(covBPct);
            if (string.IsNullOrWhiteSpace(ho.CoverageCPercent) || ho.CoverageCPercent == "Custom") covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
            else covCPct = ho.CoverageCPercent;
            // For example, "20%" has no case in the standard list and is sent as 50, while the
            // FFIC variant sends it as 40.
            coverageCPct = GetCoverageCPct(covCPct);
            if (string.IsNullOrWhiteSpace(ho.CoverageDPercent) || ho.CoverageDPercent == "Custom") covDPct = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
            else covDPct = ho.CoverageDPercent;
            // Coverage D also keeps its raw percentage in covDPct for the FFIC remap.
            coverageDPct = GetCoverageDPct(covDPct);
            // ParseForCarrierResults overwrites coverageE with the carrier's PL limit.
            // GetCurrentCoverages then reports the carrier's value rather than this mapped one.
            coverageE = GetCoverageE(ho.CoverageE);
            // The carrier's MEDPM limit is stored in respCoverageF, not here. GetCurrentCoverages
            // therefore reports the requested Coverage F.
            coverageF = GetCoverageF(ho.CoverageF);
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            // When wind is excluded this is blank, and the WINDX coverage built from windExcluded
            // carries the exclusion instead.
            hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);

            //QR-5068
            if (ho.HurricaneDeductible == "Excluded") windExcluded = "true";
            else windExcluded = "false";

            // The burglar alarm value is computed before the check below, so the check can clear
            // it. coverageCPct must already hold its mapped value at this point.
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            // The burglar alarm credit is dropped when Coverage C is below 40%, and the agent is
            // told.
            if (CF.ConvertStringToInteger(coverageCPct) < 40) //QR-614 Quoted at Cov C Limits greater than 40% that produced no carrier result
            {
                if (!string.IsNullOrWhiteSpace(burglarAlarm))
                {
                    burglarAlarm = "";
                    pqMessages += "Burglar Alarm credit is unavailable at the selected Coverage C limit of " + coverageCPct + "%.\r\n";
                }
            }
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);
            // Dog liability is sent as a fixed 25000 limit or as "Excluded". There is no other
            // limit.
            if (ho.DogLiability) animalLiability = "25000";
            else animalLiability = "Excluded";
            // The ordinance value never comes back blank, because the helper falls back to "10".
            // The BOLAW coverage always has a limit.
            ordinanceLaw = GetOrdinanceLaw(ho.AdditionalLawOrdinance);
            fungusMold = GetFungusMold(ho.FungusMold);
            lossAssessment = GetLossAssessment(ho.LossAssessment);

            // Personal injury uses the same limit as Coverage E.
            if (ho.PersonalInjuryCoverage)
            {
                personalInjury = coverageE;
            }
            if (ho.IncreaseReplacementCostOnDwelling)
            {
                // Wind-excluded policies get 25%, others 20%. The requote forces 20.
                if (ho.HurricaneDeductible == "Excluded") increaseReplacementCostOnDwelling = "25";
                else increaseReplacementCostOnDwelling = "20";
            }
            else
            {
                // The literal string "false" goes into the SAACA coverage when the option is off.
                // When it is on, SAACA gets a percentage.
                increaseReplacementCostOnDwelling = "false";
            }
            //Per Carrrier, we should always send Screen coverage. 
            if (ho.HurricaneDeductible == "Excluded") screenedAndCarport = "Excluded";
            else screenedAndCarport = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));

            // Sewer backup is either a fixed 5000 limit or "Excluded".
            if (ho.WaterBackup) waterBackup = "5000"; else waterBackup = "Excluded";

            if (ho.AccreditedBuilder)
            {
                // The credit applies only to homes 6 years old or newer. Older homes get a message
                // instead.
                if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) <= 6)
                {
                    // This is the only place that sets accreditedBuilder. accreditedBuilderName is
                    // mapped only in this branch, so it stays null whenever the credit is not
                    // sent.
                    accreditedBuilder = true;
                    accreditedBuilderName = GetAccreditedBuilder(ho.AccreditedBuilderName);
                }
                else
                {
                    pqMessages += "Accredited Builder credit is only available on homes less than 6 years old.\r\n";
                }
            }
            // Only the single-entry and gate cases give a non-blank value. GetCredit adds GCOMC
            // only when this is non-blank.
            securedCommunity = GetSecuredCommunity(ho.GatedCommunity);

            // The retiree credit at 55 needs a retired applicant. With a co-applicant, both must
            // be 55 or older and either one retired.
            if (CF.GetYearsDifferenceFromDate(client.DateOfBirth, false) >= 55)//QR-2563
            {
                // A blank co-applicant last name means a single applicant, so only that
                // applicant's retirement status counts.
                if (string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                {
                    if (client.Occupation == "Retired" || client.Industry == "Retired")
                    {
                        retired = "True";
                    }
                }
                else if (CF.GetYearsDifferenceFromDate(client.CoApplicantDateOfBirth, false) >= 55)
                {
                    if (client.Occupation == "Retired" || client.Industry == "Retired"
                                                       || client.CoApplicantOccupation == "Retired" || client.CoApplicantIndustry == "Retired")
                    {
                        retired = "True";
                    }
                }
            }
            // Blanket for 60, if not already declared
            if (retired != "True" && ho.HurricaneDeductible != "Excluded")
            {
                // For example, an applicant aged 62 who is not retired gets the credit when wind
                // is included. The same applicant gets no credit when wind is excluded.
                if (CF.GetYearsDifferenceFromDate(client.DateOfBirth, false) >= 60)
                {
                    retired = "True";
                }
                else if (!string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && CF.GetYearsDifferenceFromDate(client.CoApplicantDateOfBirth, false) >= 60)
                {
                    retired = "True";
                }
            }


            // Without a wind mitigation form these fields stay null. GetWindMitigation then sends
            // only the report flag, set to "false".
            if (ho.HaveWindMitForm)
            {
                buildingcode = GetBuildingCode(ho.BuildingCode);
                roofCoveringFBC = GetRoofCovering(ho.RoofCovering);
                roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
                roofWallAttachment = GetRoofWallAttachment(ho.RoofWallConnection);
                roofGeometry = GetRoofGeometry(ho.RoofShape);
                swr = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                openingProtection = GetOpeningProtection(ho.OpeningProtection);
            }
            return true;
        }

        /// <summary>
        /// This county rule applies only to the listed agencies on HO-3. The allowed counties
        /// depend on whether wind is excluded.
        /// </summary>
        bool CountyEligibleForAgency()
        {
            // Both lists use the stored spellings "Miami-dade" and "Saint Lucie". They must match
            // the raw ho.County, not the renamed county field.
            List<string> HO3Counties = new List<string>() { "Indian River", "Martin", "Palm Beach", "Saint Lucie" };
            List<string> WindExcludedCounties = new List<string>() { "Broward", "Indian River", "Miami-dade", "Monroe", "Palm Beach", "Saint Lucie" };


            // Agencies whose QRId is not in ObsaBexQRIDs, and forms other than HO-3, always pass.
            // For example, Broward passes with wind excluded but gets a zero quote with wind
            // included.
            if (QRGlobals.ObsaBexQRIDs.Contains(QRGlobals.agency.QRId))
            {
                if (ho.FormType.Contains("HO-3"))
                {
                    if (ho.HurricaneDeductible == "Excluded")
                    {
                        if (!WindExcludedCounties.Contains(ho.County))
                        {
                            CreateZeroQuote(ho.County + " county is closed for quoting for your Agency with wind Excluded.", "", "", "");
                            return false;
                        }
                    }
                    else
                    {
                        if (!HO3Counties.Contains(ho.County))
                        {
                            CreateZeroQuote(ho.County + " county is closed for quoting for your Agency with wind.", "", "", "");
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// A non-numeric value leaves Coverage A unchanged. Otherwise it is raised to the minimum,
        /// 150000 or 125000 for FFIC.
        /// </summary>
        private string GetMinimumCoverageA(string CovA, bool FFIC = false)
        {
            // For example, "120000" is raised to "150000" and "187500" is returned unchanged. With
            // FFIC true, "130000" is kept because the minimum is 125000. A number beyond the int
            // range makes Convert.ToInt32 throw OverflowException, which is caught, and the value
            // is returned unchanged.
            int minCovA = 150000;
            if (FFIC)
            {
                minCovA = 125000;
            }
            try
            {
                int convertedCovA = Convert.ToInt32(CF.GetNumbersOnly(CovA));
                if (convertedCovA < minCovA)
                    return minCovA.ToString();
            }
            catch (Exception)
            { }
            return CovA;
        }
        /// <summary>
        /// Unknown input and "Unknown or None" give the same unprotected wording, so a missing
        /// value is never sent as protected.
        /// </summary>
        private string GetOpeningProtection(string Submitted)
        {

            switch (Submitted)
            {
                case "Unknown or None":
                    return "None or Some Glazed Openings"; //Not exterior openings protection.
                case "Basic":
                    return "Exterior Openings Protection - Cyclic Pressure and 4-8 lb Large Missile";
                case "Hurricane Protection":
                    return "Exterior Openings Protection - Cyclic Pressure and 9 lb Large Missile";
                default:
                    return "None or Some Glazed Openings";
            }
        }

        /// <summary>
        /// Any value other than "Yes" or "No", including blank, is sent as unknown.
        /// </summary>
        private string GetSecondaryWaterResistance(string Submitted)
        {
            switch (Submitted)
            {
                case "Yes": return "SWR";
                case "No": return "No SWR";
                default: return "Unknown or Undetermined";
            }
        }

        /// <summary>
        /// Only "Hip" gets its own value. Every other shape, known or not, is sent as the non-hip
        /// wording.
        /// </summary>
        private string GetRoofGeometry(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip Roof";
                case "Flat": case "Gable": case "N/A":
                    return "Other or Non-Hip Roof";
                default:
                    return "Other or Non-Hip Roof";
            }
        }
        /// <summary>
        /// The stored labels mostly pass through as they are. "Unknown", "N/A" and anything else
        /// become the unknown wording.
        /// </summary>
        private string GetRoofWallAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return "Unknown or Unidentified";
                case "Toe Nails": return "Toe Nails";
                case "Clips": return "Clips";
                case "Single Wraps": return "Single Wraps";
                case "Double Wraps": return "Double Wraps";
                case "N/A": return "Unknown or Unidentified";
                case "Structural": return "Structural";
                default: return "Unknown or Unidentified";
            }
        }

        /// <summary>
        /// The Level A, B and C labels map to the carrier's nail and spacing descriptions. Both
        /// spellings of the concrete deck label map to the same value.
        /// </summary>
        private string GetRoofDeckAttachment(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown":
                    return "Unknown or Undetermined";
                case "Level A":
                    return "6d Nails at 6\"/12\" spacing";
                case "Level B":
                    return "8d Nails at 6\"/12\" spacing";
                case "Level C":
                    return "8d Nails at 6\"/6\" spacing";
                case "Reinf Concrete Roof Deck": case "Reinforced Concrete Roof Deck":
                    return "Reinforced Concrete Roof Deck";
                case "Metal Deck - Type II or III": case "Wood Deck - Type II only":
                    return "Other";
                default: 
                    return "Unknown or Undetermined";
            }
        }
        /// <summary>
        /// A concrete roof deck counts as meeting the building code. "Non-FBC" is the only label
        /// that maps to the "does not meet" wording.
        /// </summary>
        private string GetRoofCovering(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown": return "No Roof Coverings Meet Minimum Requirements or Unknown";
                case "Non-FBC":
                    return "Does not meet minimum requirements";
                case "Meets FBC 2001": case "Meets FBC 1994": case "Reinf Concrete Roof Deck": case "Reinforced Concrete Roof Deck":
                    return "2001 Florida Building Code/1994 South Florida Building Code"; 
                default:
                    return "No Roof Coverings Meet Minimum Requirements or Unknown";
            }
        }
        /// <summary>
        /// Only codes "A" and "B" are recognized. Blank and all other values are sent as not
        /// meeting requirements.
        /// </summary>
        private string GetBuildingCode(string Submitted)      // QR-3750
        {
            switch (Submitted)
            {
                case "A":
                    return "2001 Florida Building Code";
                case "B":
                    return "1994 South Florida Building Code";
                default:
                    return "Unknown or Does Not Meet Requirements"; //QR-3750
            }
        }
        /// <summary>
        /// "24 hr Security" and "No" both give blank, so neither adds the secured community credit.
        /// Only the gate and single-entry labels do.
        /// </summary>
        private string GetSecuredCommunity(string Submited)
        {
            switch (Submited)
            {
                case "No": return "";
                case "Single Entry": return "Single Entry Sub-Division";
                case "24 hr Security": return "";
                case "24 hr Manned Gate": case "Passkey Gate": return "Gated Community";
                default: return "";
            }
        }
        /// <summary>
        /// The keys are the stored builder names and the values are the carrier's spellings, which
        /// sometimes differ from the key. Changes must keep the returned text exactly as the
        /// carrier expects. Several keys share a value, and any unlisted builder is still sent as
        /// "Other", so the credit is still requested.
        /// </summary>
        private string GetAccreditedBuilder(string Submitted)
        {
            switch (Submitted)
            {
                case "Aburton Homes": return "Aburton Homes";
                case "Adams Homes": return "Adams Homes of Northwest Florida, Inc";
                case "All American Homes of Gainesville Inc": return "All American Homes of Gainesville";
                case "Armstrong Homes": return "Armstrong Homes";
                case "Arthur Rutenberg Homes": return "Arthur Rutenberg Homes";
                case "Atlantic Homes": return "Atlantic Homes";
                case "Bayview Construction Corp": return "Bayview Construction Corp";
                case "Beazer Homes": return "Beazer Homes";
                case "Bellagio Custom Homes": return "Bellagio Custom Homes";
                case "Bryan-Co Services, Inc": return "Bryan-Co Services, Inc";
                case "Carlton Construction, Inc": return "Carlton Construction, Inc";
                case "Carlton Naumann Construction Inc": return "Carlton Nauman Construction, Inc";
                case "Center State Construction, Inc": return "Center State Construction, Inc";
                case "Centex Homes": return "Centex Homes";
                case "Coachman Homes Inc": return "Coachman Homes, Inc";
                case "Collins Builders LLC": return "Collins Builders";
                case "D.R. Horton": return "D.R.Horton";
                case "David Weekley Homes": return "David Weekley Homes";
                case "Dell Webb": return "Dell Webb";
                case "Divosta Homes": return "Divosta Homes";
                case "Dream Finder Homes, LLC": return "Dream Finder Homes, LLC";
                case "Drees Homes": return "Drees Home";
                case "Fabian Dinkins Construction, Inc": return "Fabian Dinkins Construction, Inc";
                case "Five Star Builders, Inc": return "Five Star Builders, Inc";
                case "Gallery Houses of Deland, Inc": return "Gallery Houses of Deland, Inc";
                case "GL Homes": return "GL Homes";
                case "GW Robinson Builders": return "GW Robinson Builders";
                case "Harbor Hills Development L.P.": return "Harbor Hills Development L.P.";
                case "Heartland Homes": return "Heartland Homes";
                case "Hibiscus Homes of Florida": return "Hibiscus Homes of Florida";
                case "Highland Homes": return "Highland Homes";
                case "Holder Johnson Homes": return "Holder Johnson Homes";
                case "Holiday Builders": return "Holiday Builders";
                case "ICI Homes": return "ICI Homes";
                case "Inland Homes": return "Inland Homes";
                case "Jeffrey M. Wilde, Builder Inc": return "Jeffrey M. Wilde Builders, Inc";
                case "John Cannon Homes Inc": return "John Cannon Homes, Inc";
                case "KB Homes": return "KB Homes";
                case "K Hovnanian Homes": return "K. Hovanian Homes";
                case "Kolter Homes": return "Kolter Homes. LLC";
                case "Lennar/US Home Corp": return "Lennar/US Home Corp";
                case "Lenner Homes": return "Lenner Homes";
                case "LGI Homes, LTD": return "LGI Homes, LTD";
                case "M/I Homes": return "M/l Homes";
                case "Marco Polo Builders Inc": return "Marco Polo Builders, Inc";
                case "Maronda Homes": return "Maronda Homes";
                case "Mattamy Homes": return "Mattamy Homes";
                case "Medallion Homes": return "Medallion Homes";
                case "Mercedes Homes": return "Mercedes Homes";
                case "Meritage Homes": return "Meritage Homes";
                case "MI Homes": return "M/l Homes";
                case "Midas Construction Group": return "Midas Construction Group";
                case "Minto Communities LLC": return "Minto Communities LLC";
                case "Morrison Homes": return "Morrison Homes";
                case "Muprhy Kaufman Builders, Inc": return "Murphy Kaufman Builders, Inc";
                case "Neal Community": return "Neal Community";
                case "Nelson Homes Inc / Arthur Rutenberg Homes": return "Nelson Homes INC/ Arthur Rutenberg Homes";
                case "Newmark Homes": return "Newmark Homes";
                case "Olsen Custom Homes": return "Olsen Custom Homes";
                case "Paragon Homes": return "Paragon Homes";
                case "Peterson Homes Inc": return "Peterson Homes";
                case "PGI Group Inc": return "PGl Group, Inc";
                case "Pioneer Homes": return "Pioneer Homes";
                case "Plantation Housing Corp": return "Plantation Housing Corp";
                case "Plymel Homes Inc": return "Plymel Homes, Inc";
                case "Pulte Homes": return "Pulte Homes";
                case "Reed Homes": return "Reed Homes";
                case "Residential Development Corp": return "Residential Development Corp/dba Walker Homes Inc";
                case "Richmond American Homes": return "Richmond American Homes";
                case "Round Hill Development": return "Round Hill Development";
                case "Ryman Construction": return "Ryman Construction";
                case "Schmidt Brothers Homes Inc": return "Schmidt Brothers Homes, Inc";
                case "SeaGate Homes": return "Seagate Homes";
                case "Shea Homes": return "Shea Homes";
                case "Spain & Cooper Construction": return "Spain &Cooper Construction";
                case "SPO Construction": return "SPO Construction";
                case "Standard Pacific Homes": return "tandard Pacific Homes";
                case "Stanley Homes, Inc": return "Stanley Homes, Inc";
                case "Taylor Morrison Homes": return "Taylor Morrison Homes";
                case "The Johnson Group": return "The Johnson Group";
                case "The Villages of Lake Sumter": return "The Villages of Lake Sumter";
                case "Thomas W. Hunt": return "Thomas W. Hunt";
                case "Toll Brothers": return "Toll Brothers";
                case "Tommy Waters Custom Homes Inc": return "Tommy Waters Custom Homes";
                case "Tommy Williams Homes": return "Tommy Williams Homes";
                case "Trophy Homes": return "Tropical Homes";
                case "Tropical Homes": return "Tropical Homes";
                case "US Homes": return "US Homes";
                case "Vintage Estate Homes": return "Vintage Estate Homes";
                case "Windjammer Home Builders": return "Windjammer Home Builders";
                case "Woodland Custom Homes": return "Woodland Custom Homes";
                case "Woodside Home Builders": return "Woodside Home Builders";
                case "Woodside Homes of Southeast": return "Woodside Homes of Southeast Florida, LLC";
                case "Zurich": return "Zurich";
                default: return "Other";
            }
        }
        /// <summary>
        /// "$5,000" is raised to the lowest offered limit of 10000. Any unlisted amount, including
        /// "$0" or blank, gives "Excluded".
        /// </summary>
        private string GetScreenCoverage(string Submitted)
        {
            switch (Submitted)
            {
                case "$5,000": case "$10,000":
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
                default: return "Excluded";
            }
        }
        /// <summary>
        /// FFIC allows 1000 or 5000. Requests for 2000 or 3000 are lowered to 1000 with a note, and
        /// 4000 or higher is sent as 5000, which needs approval to bind.
        /// </summary>
        private string GetLossAssessment(string Submitted, bool FFIC = false)
        {
            if (FFIC)
            {
                switch (Submitted)
                {
                    // Under FFIC, blank, unknown and "$0" all give the minimum of 1000.
                    case "": case "$0": case "$1,000":
                        return "1000";
                    case "$2,000": case "$3,000":
                        pqMessages += "Loss Assessment of $5000 requires underwriting approval. Quoted with Loss Assessment of $1000.\r\n\r\n";
                        return "1000";
                    case "$4,000": case "$5,000": case "$10,000": case "$15,000": case "$20,000": case "$25,000":
                        pqMessages += "Loss Assessment of $5000 requires underwriting approval to bind.\r\n\r\n";
                        return "5000";
                    default:
                        return "1000";
                }
            }
            // The standard mapping rounds up to the tiers 2000, 5000 and 10000. For example,
            // "$3,000" is sent as 5000 and blank is sent as 2000.
            switch (Submitted)
            {
                case "": case "$0": case "$1,000": case "$2,000":
                    return "2000";
                case "$3,000": case "$4,000": case "$5,000":
                    return "5000";
                case "$10,000": case "$15,000": case "$20,000": case "$25,000":
                    return "10000";
                default:
                    return "2000";
            }
        }
        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case "$0": case "$10,000":
                    // With wind excluded, the default tier becomes 10/20/50.
                    if (ho.HurricaneDeductible == "Excluded") return "10/20/50";
                    else
                        return "10/10/50";
                case "$25,000":
                    return "25/50/50";
                case "$50,000":
                    return "50/50/50";
            }
            // Values that match none of the cases fall out of the switch to the same
            // wind-dependent default as "$0", so the MOLD coverage always has a tier.
            if (ho.HurricaneDeductible == "Excluded") return "10/20/50"; //QR-2124
            else
                return "10/10/50";
        }

        /// <summary>
        /// GetCurrentCoverages adds a percent sign to this result, so "25" is reported as "25%".
        /// </summary>
        private string GetOrdinanceLaw(string Submitted)
        {
            switch (Submitted)
            {
                case "10%":
                    return "10";
                case "25%":
                    return "25";
                case "50%":
                    return "50";
                default:
                    return "10";//QR-1076 The API expects a value when extended coverages are selected. The lowest amount ("10") will be sent.
            }
        }
        /// <summary>
        /// "$500" is raised to the 1000 flat deductible. Unknown input falls back to 2 percent.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "Excluded":
                    // Wind-excluded policies send a blank hurricane deductible and rely on the
                    // WINDX coverage instead.
                    return "";           //QR-5068
                case "$500": case "$1,000":
                    // The two lowest flat amounts share one tier because 1000 is the smallest flat
                    // deductible sent.
                    return "1000";
                case "1%":
                    return "1";
                case "2%":
                    return "2";
                // 3% is rounded up to the next offered tier, 5.
                case "3%": case "5%":
                    return "5";
                case "10%":
                    return "10";
                default:
                    return "2";
            }
        }
        /// <summary>
        /// "Excluded" is sent as 5000, the largest amount listed here. Under FFIC, "$5,000" is
        /// lowered to 2500. Unknown input gives 1000.
        /// </summary>
        private string GetAOPDeductible(string Submitted, bool FFIC = false)
        {
            switch (Submitted)
            {
                case "Excluded":
                    return "5000";
                case "$500":
                    return "500";
                case "$1,000":
                    return "1000";
                case "$2,500":
                    return "2500";
                case "$5,000":
                    if (FFIC)
                        return "2500";
                    return "5000";
                default:
                    return "1000";
            }
        }
        /// <summary>
        /// The FFIC list has no 1 or 15 percent tier. For example, "1%" is sent as 2, and "15%" is
        /// sent as 20, or 10 for DP3.
        /// </summary>
        private string GetCoverageBPct(string Submitted, bool FFIC = false)
        {
            if (FFIC)
            {
                switch (Submitted)
                {
                    case "0% - Excluded": return "0";
                    case "1%": case "2%": return "2";
                    case "5%": return "5";
                    case "10%": return "10";
                    case "15%": case "20%":
                        // DP3 caps Coverage B at 10%.
                        if (DP3)
                            return "10";
                        return "20";
                    default: return "2";
                }
            }
            switch (Submitted)
            {
                case "0% - Excluded": return "0";
                case "1%": return "1";
                case "2%": return "2";
                case "5%": return "5";
                case "10%": return "10";
                case "15%":
                    if (DP3) return "10"; //QR-1040
                    return "15";
                case "20%":
                    if (DP3) return "10"; //QR-1040
                    return "20";
                default: return "2";
            }
        }
        /// <summary>
        /// The FFIC variant rounds up to the tiers 40, 50, 70 and 75. For example, "35%" is sent as
        /// 40 and "55%" as 70. Unknown input gives 50 in both variants.
        /// </summary>
        private string GetCoverageCPct(string Submitted, bool FFIC = false)
        {
            if (FFIC)
            {
                switch (Submitted)
                {
                    case "0% - Excluded": return "0";
                    case "20%": case "25%": case "30%": case "35%": case "40%":
                        return "40";
                    case "45%": case "50%":
                        return "50";
                    case "55%": case "60%": case "65%": case "70%":
                        return "70";
                    case "75%":
                        return "75";
                    default: return "50";
                }
            }
            switch (Submitted)
            {
                case "0% - Excluded": return "0";
                case "25%": return "25";
                case "30%": return "30";
                case "35%": return "35";
                case "40%": return "40";
                case "45%": return "45";
                case "50%": return "50";
                case "55%": return "55";
                case "60%": return "60";
                case "65%": return "65";
                case "70%": return "70";
                case "75%": return "75";
                default: return "50";
            }
        }
        /// <summary>
        /// "0% - Excluded" is sent as 10, so Coverage D always goes out with at least 10 percent.
        /// </summary>
        private string GetCoverageDPct(string Submitted, bool FFIC = false)
        {
            switch (Submitted)
            {
                case "0% - Excluded": case "10%":
                    return "10";
                case "20%":
                    return "20";
                case "25%": case "30%":
                    if (FFIC) return "30";
                    // 25% and 30% are sent as 20% for the standard company. FFIC accepts 30.
                    return "20"; //DOI approved 20% instead of 25%. 
                default:
                    return "10";
            }
        }

        /// <summary>
        /// Larger limits are capped at 500000. For example, "$1,000,000" is sent as 500000.
        /// Personal injury, when selected, copies this result.
        /// </summary>
        private string GetCoverageE(string Submitted, bool FFIC = false)
        {
            switch (Submitted)
            {
                case "$0": case "$100,000":
                    return "100000";
                case "$200,000":
                    if (FFIC) return "200000";
                    // The standard company has no 200000 tier, so 300000 is sent.
                    return "300000";
                case "$300,000":
                    return "300000";
                case "$400,000": case "$500,000": case "$1,000,000":
                    return "500000";
                default:
                    return "100000";
            }
        }
        /// <summary>
        /// In the standard variant "$2,000" is raised to 2500, and anything from "$3,000" up is
        /// sent as 5000.
        /// </summary>
        private string GetCoverageF(string Submitted, bool FFIC = false)
        {
            if (FFIC)
            {
                switch (Submitted)
                {
                    case "$0": case "$1,000":
                        return "1000";
                    case "$2,000":
                        return "2000";
                    case "$3,000":
                        return "3000";
                    case "$4,000":
                        return "4000";
                    case "$5,000": case "$10,000":
                        return "5000";
                    default:
                        return "1000";
                }
            }
            switch (Submitted)
            {
                case "$0": case "$1,000":
                    return "1000";
                case "$2,000":
                    return "2500";
                case "$3,000": case "$4,000": case "$5,000": case "$10,000":
                    return "5000";
                default:
                    return "1000";
            }
        }

        /// <summary>
        /// A blank result means no burglar credit. The translator also blanks this when Coverage C
        /// is under 40 percent.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                    return "";
                case "Rep to Central Station":
                    return "Central";
                case "Local Burglar Alarm":
                    return "Local";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Only a central-station alarm earns the standard value. A local alarm counts only in the
        /// FFIC variant used on the requote.
        /// </summary>
        private string GetFireAlarm(string Submitted, bool FFIC = false)
        {
            switch (Submitted)
            {
                case "None": return "";
                case "Smoke Alarm": return "";
                case "Rep to Central Station": return "Central";
                case "Local Fire Alarm":
                    if (FFIC) return "Local";
                    return "";
                default: return "";
            }
        }
        /// <summary>
        /// Partial sprinklers are dropped for the standard company and kept in the FFIC variant,
        /// which runs on the requote.
        /// </summary>
        private string GetSprinklers(string Submitted, bool FFIC = false)
        {
            switch (Submitted)
            {
                case "None": return "";
                case "Partial":
                    if (FFIC)
                        return "Partial";
                    return "";
                case "Full":
                    return "Full";
                default: return "";
            }
        }

        /// <summary>
        /// The values "1" through "10" pass through unchanged. Anything else, including blank, is
        /// sent as class 1.
        /// </summary>
        private string GetProtectionClass(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "1";
                case "2": return "2";
                case "3": return "3";
                case "4": return "4";
                case "5": return "5";
                case "6": return "6";
                case "7": return "7";
                case "8": return "8";
                case "9": return "9";
                case "10": return "10";
                default: return "1";
            }
        }
        /// <summary>
        /// Blank is handled like "Within 1000 Feet", so a missing answer is sent as the nearer
        /// band.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "": case "Within 1000 Feet":
                    return "1,000 Feet or Less";
                case "More than 1000 Feet":
                    return "Over 1,000 Feet";
                default:
                    return "1,000 Feet or Less";
            }
        }
        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "Within 5 Miles": return "Less than 5 miles";
                // Over 5 miles is reported as under 16 miles.
                case "More than 5 Miles": return "Less than 16 miles";
                default: return "Less than 5 miles";
            }
        }
        /// <summary>
        /// "Poor" is merged into "Below Average", the lowest score sent.
        /// </summary>
        private string GetInsuranceScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent": return "Excellent";
                case "Very Good": return "Very Good";
                case "Average": return "Average";
                case "Below Average": case "Poor":
                    return "Below Average";
                default:
                    // An unknown score is quoted as Very Good, and the agent is told.
                    pqMessages += "Per carrier, Insurance Score set to Very Good.\r\n";
                    return "Very Good";
            }
        }
        /// <summary>
        /// Rental and vacant homes are sent as Primary, because this mapping offers only the three
        /// occupancy values.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary": return "Primary";
                case "Secondary": return "Secondary";
                case "Seasonal": return "Seasonal";
                case "Rental": case "Vacant":
                    return "Primary";
                default: return "Primary";
            }

        }

        /// <summary>
        /// Values "8" and "9+" both become 8. Unknown values become 1.
        /// </summary>
        private string GetUnitsInFirewall(string Submitted)
        {
            switch (Submitted)
            {
                case "1": return "1";
                case "2": return "2";
                case "3": return "3";
                case "4": return "4";
                case "5": return "5";
                case "6": return "6";
                case "7": return "7";
                case "8": case "9+": return "8";
                default: return "1";
            }
        }

        /// <summary>
        /// "98" is kept as it is, while "99" and any unknown value give "99/Ungraded".
        /// </summary>
        private string GetBCEG(string Submitted)
        {
            switch (Submitted)
            {
                case "01": return "1";
                case "02": return "2";
                case "03": return "3";
                case "04": return "4";
                case "05": return "5";
                case "06": return "6";
                case "07": return "7";
                case "08": return "8";
                case "09": return "9";
                case "10": return "10";
                case "98": return "98"; //QR-6295
                case "99": return "99/Ungraded";
                default: return "99/Ungraded";
            }
        }

        /// <summary>
        /// These labels are the same ones GetOpeningProtection reads, mapped to a shorter wording.
        /// </summary>
        private string GetStormShutters(string Submitted)
        {
            switch (Submitted)
            {
                case "Unknown or None":
                    return "None";
                case "Basic":
                    return "Basic";
                case "Hurricane Protection":
                    return "Hurricane";
                default: return "None";
            }
        }

        /// <summary>
        /// Any title not listed, and blank, are sent as an empty prefix.
        /// </summary>
        private string GetNamePrefix(string Submitted)
        {
            switch (Submitted)
            {
                case "Mr.":
                    return "Mr.";
                case "Mrs.":
                    return "Mrs.";
                case "Ms.":
                    return "Ms.";
                case "Miss":
                    return "Miss";
                case "Dr.":
                    return "Dr.";
                case "Prof.":
                    return "Prof.";
                case "Hon.":
                    return "Hon.";
                case "Rev.":
                    return "Rev.";
                case "Father":
                    return "Father";
                default:
                    return "";
            }
        }

        /// <summary>
        /// "D.D.S" without the final period is sent in the dotted form. Any unlisted suffix is sent
        /// blank.
        /// </summary>
        private string GetNameSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                    return "I";
                case "II":
                    return "II";
                case "III":
                    return "III";
                case "IV":
                    return "IV";
                case "Sr.":
                    return "Sr.";
                case "Jr.":
                    return "Jr.";
                case "Esq.":
                    return ""; // No Esq.
                case "D.D.S": case "D.D.S.":
                    return "D.D.S.";
                case "M.D.":
                    return "M.D.";
                case "Ph.D.":
                    return "Ph.D.";
                default:
                    return "";

            }
        }

        /// <summary>
        /// For example, "Masonry 67% - Frame 33%" with ho.FrameConstruction set to "Vinyl Siding"
        /// is sent as "Frame". A blank or unlisted sub-type falls to the default of Masonry.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block": case "Concrete Block - Stucco": case "Solid Brick": case "Solid Stone":
                    return "Masonry";
                case "Frame":  case "Frame - Stucco": case "Aluminum Siding": case "Vinyl Siding": case "Wood Siding":
                    return "Frame";
                case "Hardiplank Siding": 
                    return "Hardiplank Siding";
                case "Masonry Veneer": case "Brick Veneer": case "Stone Veneer":
                    return "Masonry Veneer";
                case "EIFS": case "Logs": case "Asbestos":
                    return "Frame";
                case "Superior":
                    return "Superior Construction";
                case "Masonry 50% - Frame 50%": case "Masonry 67% - Frame 33%":
                    // Mixed construction is mapped using the specific sub-type field.
                    return GetConstruction(ho.FrameConstruction);
                case "Masonry 75% - Frame 25%":
                    return GetConstruction(ho.MasonryConstruction);



                default:
                    return "Masonry";
            }
        }

        /// <summary>
        /// Only townhouse, rowhouse and duplex values differ. Every other structure, including
        /// condos and mobile homes, is sent as Dwelling.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                    return "Dwelling";
                case "Townhouse (End Unit)": case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)": case "Rowhouse(Center Unit)":
                    return "Townhouse";
                case "Duplex":
                    return "Duplex";
                case "Triplex": case "Quadplex": case "Condo": case "Apartment": case "Mobile Home":
                    return "Dwelling";
                default:
                    return "Dwelling";

            }
        }

        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5":
                    return "1.5";
                case "2":
                    return "2";
                case "2.5":
                    return "2.5";
                case "3":
                    return "3";
                case "Bi-Level":
                    return "1.5"; // Per Hartford's recommendation, bi-level > 1 story = 1.5.
                case "Tri-Level":
                    return "2.5"; // Per Hartford's recommendation, tri-level > 1.75 story = 2.5
                default:
                    // Unlisted story values above 1 are sent as "Other"; everything else becomes
                    // 1.
                    if (CF.ConvertStringToInteger(Submitted) > 1) return "Other";
                    else
                        return "1";
            }
        }

        /// <summary>
        /// Stored materials are reduced to the carrier's few roof categories. Poured concrete and
        /// rubber count as Tile, and rolled roofing and tar and gravel count as Flat.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Architectural Shingle";
                case "Superior Construction w/Poured Concrete":
                    return "Tile";
                case "Wood Shingle":
                    return "Shingle";
                case "Composite Shingle":
                    return "Architectural Shingle";
                case "Architectural Shingles":
                    return "Architectural Shingle";
                case "Clay Tile": case "Barrel Tile": case "Flat Tile": case "Tile": case "Tile-Concrete":
                    return "Tile";
                case "Metal":
                    return "Metal";
                case "Tar and Gravel":
                    return "Flat";
                case "Poured Concrete":
                    return "Tile";
                case "Rolled Roofing":
                    return "Flat";
                case "Rubber":
                    return "Tile";
                case "Other":
                    return "Architectural Shingle"; //Other not supported by the API - Architectural Shingle is sent
                default:
                    return "Architectural Shingle";
            }
        }

        private string GetRoofShape(string Submitted)
        {
            //"Flat", "Gable", "Hip", "N/A"
            switch (Submitted)
            {
                case "Hip":
                    return "Hip";
                case "Flat": case "Gable": case "N/A":
                    return "Other";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// This method only reads fields and does no mapping. That is why calling it again after
        /// ParseForCarrierResults picks up the FFIC values. The initializer calls GetCoverages,
        /// then GetCredit, then GetWindMitigation, and GetCoverages may change addDesc.
        /// </summary>
        protected override string CreateRequestObject()
        {
            // First, middle and last names are cut to 40 characters by Truncate. Address and year
            // fields are copied from ho without change.
            quoteRequest = new FloridaFamily.Request()
            {
                Username = CLI.Username,
                Password = CLI.Password,
                SecretKey = secretKey,
                AgencyCode = agencyCode, //QR-3555
                Data = new FloridaFamily.Data()
                {
                    PolicyTypeCd = formType,
                    EffectiveDt = effectiveDate, //QR-1052
                    InsuredName = new FloridaFamily.InsuredName()
                    {
                        Type = insuredType,
                        Prefix = namePrefix,
                        First = Truncate(client.NameFirst, 40), //QR-6120
                        Middle = Truncate(client.NameMiddle, 40), //QR-6120
                        Last = Truncate(client.NameLast, 40), //QR-1079
                        Suffix = nameSuffix,
                        CommercialName = ""
                    },
                    Property = new FloridaFamily.Property()
                    {
                        LocationAddress = new FloridaFamily.LocationAddress()
                        {
                            Street = ho.Address,
                            City = ho.City,
                            State = ho.State,
                            Zip = ho.Zip
                        },
                        Construction = new FloridaFamily.Construction()
                        {
                            YearBuilt = ho.YearBuilt,
                            StructureType = structureType,
                            NumStories = stories,
                            RoofMaterial = roofMaterial,
                            ConstructionType = constructionType,
                            DwellingSquareFootage = ho.SquareFeet,
                            RoofShape = roofShape,
                            StormShutters = stormShutters,
                            RoofUpdateType = roofUpdateType,
                            RoofUpdateYear = roofYear,
                            PlumbingUpdateType = plumbingUpdateType,
                            PlumbingUpdateYear = plumbingYear,
                            ElectricUpdateType = electricalUpdateType,
                            ElectricUpdateYear = electricalYear,
                            BuildingEffectivenessGradeType = bceg
                        },
                        LocationUnderwriting = new FloridaFamily.LocationUnderwriting()
                        {
                            NumUnitsInFireDivisions = unitsInFirewall,
                            DwellingUse = usageType,
                            InsuranceScoreEst = insuranceScore,
                            NonWeatherClaims = nonWeatherClaims,
                            RebuildCost = coverageA,
                            CityLimitsType = ho.WithinCityLimits.ToString().ToLower(),
                            County = county,
                            DistanceToShore = milesToCoast,
                            DistanceToFireStation = fireStation,
                            DistanceToHydrant = fireHydrant,
                            FireDistrict = fireDistrict,
                            ProtectionClassGradeCd = protectionClass,
                            TerritoryCd = territory,
                            WindPool = windPool
                        },
                        ProtectionBurglar = burglarAlarm,
                        ProtectionDeviceFire = fireAlarm,
                        ProtectionSprinkler = sprinklers
                    },
                    Coverage = GetCoverages(),
                    Credit = new FloridaFamily.Credits()
                    {
                        CreditList = GetCredit(),
                        WindMitigation = GetWindMitigation()
                    }
                }
            };
            // The string sent to the carrier keeps the real credentials. Only the file copy is
            // masked.
            requestObjectString = JsonConvert.SerializeObject(quoteRequest);
            // File.WriteAllText replaces the file, so after a requote requestFileName holds only
            // the second request.
            File.WriteAllText(requestFileName, GetLoggableRequest());
            return requestObjectString;
        }

        /// <summary>
        /// Masks the credentials, serializes, then restores them on the shared request object. The
        /// restore must happen before the object is serialized again for sending.
        /// </summary>
        private string GetLoggableRequest()
        {
            string password = quoteRequest.Password;
            string key = quoteRequest.SecretKey;
            quoteRequest.Password = "***";
            quoteRequest.SecretKey = "***";
            string loggable = JsonConvert.SerializeObject(quoteRequest);
            quoteRequest.Password = password;
            quoteRequest.SecretKey = key;
            return loggable;
        }

        /// <summary>
        /// The report flag is sent as the string "true" or "false". Without a form, all the other
        /// wind fields are left unset.
        /// </summary>
        private FloridaFamily.WindMitigation GetWindMitigation()
        {
            if (ho.HaveWindMitForm)
            {

                WindMitigation = new FloridaFamily.WindMitigation()
                {
                    WindMitigationInpectionReport = "true",
                    BuildingCode = buildingcode,
                    RoofCovering = roofCoveringFBC,
                    RoofDeckAttachment = roofDeckAttachment,
                    RooftoWallAttachment = roofWallAttachment,
                    RoofGeometry = roofGeometry,
                    SecondaryWaterResistance = swr,
                    OpeningProtection = openingProtection
                };
                return WindMitigation;
            }
            else
            {
                WindMitigation = new FloridaFamily.WindMitigation()
                {
                    WindMitigationInpectionReport = "false",
                };
                return WindMitigation;
            }
        }

        /// <summary>
        /// GetCredit also sets WindMitigation when the form exists, but the request uses the object
        /// returned by GetWindMitigation.
        /// </summary>
        private List<FloridaFamily.Credit> GetCredit()
        {
            // Credits are added in a fixed order: ACBLD, GCOMC, then RETIR. If none apply, an
            // empty list is sent rather than null.
            List<FloridaFamily.Credit> creditList = new List<FloridaFamily.Credit>();
            FloridaFamily.Credit credit;
            if (accreditedBuilder)
            {
                credit = new FloridaFamily.Credit();
                credit.CrCode = "ACBLD";
                credit.CrLimit = "True";
                credit.OptionData1 = accreditedBuilderName;
                creditList.Add(credit);
            }
            if (!string.IsNullOrWhiteSpace(securedCommunity))
            {
                credit = new FloridaFamily.Credit();
                credit.CrCode = "GCOMC";
                credit.CrLimit = "True";
                credit.OptionData1 = securedCommunity;
                creditList.Add(credit);
            }
            // retired is only ever "True" or unset, so this test and the CrLimit value both depend
            // on that exact capitalized string.
            if (retired == "True")
            {
                credit = new FloridaFamily.Credit();
                credit.CrCode = "RETIR";
                // CrLimit must be non-empty. A blank value caused an HTTP 500.
                credit.CrLimit = retired; //Hardcoding blank for CrLimit caused a server HTTP 500 status error.
                credit.OptionData1 = "";
                creditList.Add(credit);

            }
            if (ho.HaveWindMitForm)//QR-4246
            {
                WindMitigation = new FloridaFamily.WindMitigation()
                {
                    WindMitigationInpectionReport = "true",
                    BuildingCode = buildingcode,
                    RoofCovering = roofCoveringFBC,
                    RoofDeckAttachment = roofDeckAttachment,
                    RooftoWallAttachment = roofWallAttachment,
                    RoofGeometry = roofGeometry,
                    SecondaryWaterResistance = swr
                };
            }
            return creditList;
        }

        private List<FloridaFamily.Coverage> GetCoverages()
        {
            // Eight base coverages are always sent, DWELL through HURRA. PMPKG or FPLUS, INFGD and
            // PIHOM are added only when their conditions hold. Every limit is a string.
            List<FloridaFamily.Coverage> coverageList = new List<FloridaFamily.Coverage>();
            FloridaFamily.Coverage coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "DWELL";
            coverage.CovLimit = coverageA;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "OS";
            coverage.CovLimit = coverageBPct;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "PP";
            coverage.CovLimit = coverageCPct;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "LOU";
            coverage.CovLimit = coverageDPct;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "PL";
            coverage.CovLimit = coverageE;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "MEDPM";
            coverage.CovLimit = coverageF;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "ALLOTH";
            coverage.CovLimit = aopDeductible;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "HURRA";
            coverage.CovLimit = hurricaneDeductible;
            coverageList.Add(coverage);

            // New Package for Florida Family 
            #region Florida Family Premier

            if (floridaFamilyPackage == "Premier")
            {
                // company is empty on the first request and set to the responding company before
                // the requote. That means the Premier endorsement (PMPKG) goes out first, and the
                // requote swaps in FPLUS and rewrites the description text added earlier.
                if (string.IsNullOrWhiteSpace(company))//QR-4974
                {
                    addDesc += " Quote Includes Florida Family Premier Endorsement.";
                    coverage = new FloridaFamily.Coverage();
                    coverage.CovCode = "PMPKG";
                    coverage.CovLimit = "true";
                    coverageList.Add(coverage);
                }
                else
                {
                    // This Replace only matches if the earlier pass appended the exact Premier
                    // sentence, so the two strings must stay identical.
                    addDesc = addDesc.Replace(" Quote Includes Florida Family Premier Endorsement.", " Quote Includes Florida Family Plus Endorsement.");
                    coverage = new FloridaFamily.Coverage();
                    coverage.CovCode = "FPLUS";
                    coverage.CovLimit = "true";
                    coverageList.Add(coverage);
                }

            }

            #endregion    

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "ANIML";
            coverage.CovLimit = animalLiability;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "BOLAW";
            coverage.CovLimit = ordinanceLaw;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "FREEZ";
            // bool.ToString gives "True" or "False", and ToLower turns that into the "true" or
            // "false" the carrier expects.
            coverage.CovLimit = ho.RefrigeratedContents.ToString().ToLower();
            coverageList.Add(coverage);

            // INFGD is only sent when a default is configured.
            if (!string.IsNullOrEmpty(inflationGuard))//QR-1140
            {
                coverage = new FloridaFamily.Coverage();
                coverage.CovCode = "INFGD";
                coverage.CovLimit = CF.GetNumbersOnlyOrReturnEmpty(inflationGuard);
                coverageList.Add(coverage);
            }

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "MOLD";
            coverage.CovLimit = fungusMold;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "LAC";
            coverage.CovLimit = lossAssessment;
            coverageList.Add(coverage);

            if (ho.PersonalInjuryCoverage)
            {
                coverage = new FloridaFamily.Coverage();
                coverage.CovCode = "PIHOM";
                // personalInjury was copied from coverageE in the translator. The FFIC remap and
                // the carrier's PL value change coverageE later but not this limit.
                coverage.CovLimit = personalInjury;
                coverageList.Add(coverage);
            }

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "PPREP";
            coverage.CovLimit = ho.OptionalPersonalPropertyReplacementCost.ToString().ToLower();
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "SAACA";
            // Holds "false", "20" or "25". An FFIC requote sets "20" whenever the option is on.
            coverage.CovLimit = increaseReplacementCostOnDwelling;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "SCREEN";
            coverage.CovLimit = screenedAndCarport;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "SEWER";
            coverage.CovLimit = waterBackup;
            coverageList.Add(coverage);

            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "SINK";
            coverage.CovLimit = ho.SinkholeCoverage.ToString().ToLower();
            coverageList.Add(coverage);

            // QR-5068
            coverage = new FloridaFamily.Coverage();
            coverage.CovCode = "WINDX";
            coverage.CovLimit = windExcluded;
            coverageList.Add(coverage);

            return coverageList;
        }

        /// <summary>
        /// For example, a 45-character name is cut to its first 40 characters, and a shorter name
        /// is returned unchanged.
        /// </summary>
        private string Truncate(string Submitted, int MaxLength)
        {
            // Assumes a non-null name. A null value throws here.
            if (Submitted.Length > MaxLength)
            {
                Submitted = Submitted.Substring(0, MaxLength);
            }
            return Submitted;
        }

        /// <summary>
        /// Returns agencyCode and also stores it in the field that CreateRequestObject reads. The
        /// return value itself is not needed, because PerformWebService checks the field.
        /// </summary>
        protected override string GetToken()
        {
            // A 4-character AgencyId from the carrier login, set in CarrierSpecificTranslator,
            // skips this lookup entirely.
            if (string.IsNullOrEmpty(agencyCode))
            {
                // Fetching Agency Code if not submitted in Site Manager or Carrier Login. **Not returned as header by Florida Family and must be included in each request as agencyCode field.** QR-1234
                agencycodeRequest = new FloridaFamily.CodeRequest
                {
                    Username = CLI.Username,
                    Password = CLI.Password,
                    SecretKey = secretKey
                };
                // The lookup uses the same credentials and the same key that the translator chose
                // for the quote.
                string jsonRequest = JsonConvert.SerializeObject(agencycodeRequest);

                //process web service
                RestClient client = new RestClient(GetTokenURL());
                // -1 turns off the client-side timeout, so this call waits as long as the server
                // takes.
                client.Timeout = -1;
                RestRequest restRequest = new RestRequest(Method.POST);
                restRequest.AddHeader("Content-Type", "application/json");
                restRequest.AddParameter("application/json", jsonRequest, ParameterType.RequestBody);
                // Execute is a blocking call, so the quote run waits for this lookup before going
                // on.
                IRestResponse response = client.Execute(restRequest);

                //Workaround for the API.  Without this wait, the API will return an HTTP Status 500 error.
                CF.WaitUsingTicks(1);

                // An empty body leaves agencyCode empty and notAuthorized false, which ends in the
                // missing-code zero quote.
                if (!string.IsNullOrWhiteSpace(response.Content))
                {
                    // This is recorded before parsing so the unauthorized case is reported even if
                    // the body does not deserialize.
                    if (response.Content.Contains("Not Authorized"))
                    {
                        notAuthorized = true;
                    }
                    try
                    {
                        FloridaFamily.CodeResponse[] dStatus = FloridaFamily.CodeResponse.FromJson(response.Content);
                        //Using the first agency code returned that is set to primary.

                        if (dStatus != null && dStatus.Length > 0) //Additional checks against IndexOutOfBounds using dStatus[0]
                        {
                            // With more than one code, an attended run lets the agent choose.
                            // Hands-free runs, and attended runs where the choice is not a
                            // 4-character code, fall through to the code marked primary.
                            if (!handsFree && dStatus?.Length > 1) //QR-5877                                              
                            {
                                // Trims the codes because the later check requires exactly 4
                                // characters.
                                List<string> codes = dStatus?.Select(x => x.Code.Trim())?.ToList();
                                // The "Select" placeholder at index 0 fails the length check, so
                                // leaving it selected falls back to the primary code.
                                codes.Insert(0, "Select");
                                CB = new FormFixComboBox(0, 0, true);
                                CB.txtMessage.Text = "Multiple Agency Codes were found";
                                CB.cboComboBox.DataSource = codes;
                                CB.cboComboBox.SelectedItem = "1";
                                CB.lblEntry.Text = "Please select the code you want to quote under:";
                                CB.chkbxAlwaysUse.Text = "Save in Site Manager";

                                CB.TopMost = true;
                                CB.ShowDialog();
                                // The same 4-character rule the translator uses for CLI.AgencyId
                                // applies here, so a code saved from this choice is used directly
                                // on later runs and the lookup is skipped.
                                if (!string.IsNullOrEmpty(CB.cboComboBox.Text) && CB.cboComboBox.Text.Length == 4)
                                { 
                                    agencyCode = CB.cboComboBox.Text; 
                                    if (CB.chkbxAlwaysUse.Checked)
                                    {
                                        CLI.AgencyId = agencyCode;
                                        // The login is saved only for a stored record with
                                        // credentials. Otherwise the code is kept for this run
                                        // only and the agent is told it was not saved.
                                        if (CLI.Id != 0 && !string.IsNullOrEmpty(CLI.Username) && !string.IsNullOrEmpty(CLI.Password))
                                        {
                                            pqMessages += "\r\nAgency code " + agencyCode + " was saved in Site Manager.\r\n\r\n";
                                            QRFrontDoorClient.UpdateCarrierLogin(QRGlobals.agency.ManagedSitesDatabaseName, CLI);
                                        }
                                        else pqMessages += "\r\nAgency code " + agencyCode + " was not saved in Site Manager. If this is an error please contact Support.\r\n\r\n";                                        
                                    }
                                    // Returning here skips the primary-code fallback below, so the
                                    // agent's choice wins over the primary flag.
                                    return agencyCode; //QR-5329
                                }
                            }
                            // If no entry is marked primary, agencyCode becomes null and
                            // PerformWebService reports that an agency code is required.
                            agencyCode = dStatus?.FirstOrDefault(x => x.Primary == "true")?.Code; 
                        }
                    }
                    catch (Exception ex)// seen an exception in production sometime
                    {
                        Logging.writeLog("Error Getting Agency Code: " + ex.Message, LogFileName);
                    }


                }

            }
            return agencyCode;
        }

        /// <summary>
        /// Order matters here: GetToken sets agencyCode and notAuthorized, the request is built
        /// only after a code exists, and the requote reuses the same client and runs at most once.
        /// </summary>
        protected override void PerformWebService()
        {
            //Obtaining the Agency Code for use in our formed Quote Requests.
            string responseResult = GetToken();


            // notAuthorized is checked first so that case gets its own message rather than the
            // generic missing-code one.
            if (notAuthorized)
            {
                CreateZeroQuote("Agency not authorized to get Agency code that is required to quote. ", "", pqMessages, "");
            }
            else if (string.IsNullOrWhiteSpace(agencyCode))
            {
                CreateZeroQuote("Agency code required to quote. No agency code returned from API or in Site Manager.", "", pqMessages, "");
            }
            else
            {
                // This call builds quoteRequest, which GetLoggableRequest on the next line needs.
                // The returned string carries the real credentials.
                string requestObject = CreateRequestObject();
                Log.RequestBody = GetLoggableRequest(); //QR-1334
                RestRequest restRequest = CreateRestRequest(requestObject);
                Log.RequestSent = DateTime.UtcNow; //QR-1334
                RestClient client = CreateRestClient();
                IRestResponse response = SendRequestObject(client, restRequest);
                LogResponseFile(response.Content);
                ParseForStandardErrors(response, false);//QR-3777
                // The carrier reply is parsed only when valid is true after
                // ParseForStandardErrors. Otherwise no quote or zero quote is made here.
                if (valid) ParseForCarrierResults(response.Content);
                QRFrontDoorClient.AddApiLog(Log); //QR-1334

                // Runs a second round trip only when the first response set a requote flag.
                // CreateRequestObject is called again so the request picks up the options that
                // ParseForCarrierResults changed. requoteFD is never set in this class, so in
                // practice only recompany triggers this.
                if (requoteFD || recompany)
                {
                    //reset for requotes
                    requestObject = CreateRequestObject();
                    Log.RequestBody = GetLoggableRequest(); //QR-1334
                    restRequest = CreateRestRequest(requestObject);
                    Log.RequestSent = DateTime.UtcNow; //QR-1334
                    response = SendRequestObject(client, restRequest);
                    LogResponseFile(response.Content);
                    ParseForStandardErrors(response, false);//QR-3777
                    if (valid) ParseForCarrierResults(response.Content);
                    QRFrontDoorClient.AddApiLog(Log); //QR-1334
                }

            }
        }

        protected override RestClient CreateRestClient()
        {
            RestClient client = new RestClient(GetSubmitURL());
            return client;
        }

        /// <summary>
        /// The body is sent as JSON in UTF-8. CreateRestClient supplies the URL.
        /// </summary>
        protected override RestRequest CreateRestRequest(string requestObject)
        {
            RestRequest request = new RestRequest();
            request.Method = Method.POST;
            request.AddHeader("Content-Type", "application/json");
            request.AddParameter("application/json; charset=utf-8", requestObject, ParameterType.RequestBody);
            return request;
        }

        /// <summary>
        /// B, C and D come from the carrier response, since the request only sent percentages.
        /// </summary>
        protected override void GetCurrentCoverages()
        {
            PQ.CoverageA = coverageA;
            PQ.CoverageB = coverageB;
            PQ.CoverageC = coverageC;
            PQ.CoverageD = coverageD;
            PQ.CoverageE = CF.GetFormattedDollarAmount(coverageE);
            PQ.CoverageF = CF.GetFormattedDollarAmount(coverageF);

            //QR-6140 - Hurricane Deductible was returning as 0.00 with ho.HurricaneDeductible = Excluded
            if (ho.HurricaneDeductible == "Excluded")
            {
                PQ.HurricaneDeductible = "Excluded";
            }
            else
            {
                // A wind-included policy reports the mapped deductible, so "3%" in ho is reported
                // from "5".
                PQ.HurricaneDeductible = CF.GetNumbersOnly(hurricaneDeductible);
            }

            PQ.AllOtherPerils = aopDeductible;
            // For example, ordinanceLaw "25" is reported as "25%".
            PQ.AdditionalLawOrdinance = ordinanceLaw + "%";
            PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

            // These are formatted in Petport, this formats again for .xml. 
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }

        protected override void GetDefaults()
        {
            // Each value is null when its default is missing. Only the exact value "Premier" adds
            // the package coverage, and a null inflation guard leaves out INFGD.
            floridaFamilyPackage = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FloridaFamilyPlus")?.DefaultValue;
            inflationGuard = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "FloridaFamilyInflationGuard")?.DefaultValue;
        }

        protected override void ParseForCarrierResults(string rContent)
        {
            if (!string.IsNullOrEmpty(rContent))
            {
                
                try
                {
                    FloridaFamily.QuoteResponse response = FloridaFamily.QuoteResponse.FromJson(rContent);
                    // Cleared for each reply so that a roof deductible from the first reply is not
                    // reported again after the requote.
                    roofDeductible = "";

                    // If the reply has no Coverage list, the loop throws, the catch logs the raw
                    // reply, and a zero quote follows.
                    foreach (var x in response.Coverage)
                    {
                        if(!string.IsNullOrWhiteSpace(x.Code) && !string.IsNullOrWhiteSpace(x.Limit))
                        {
                            // These response values overwrite the fields used to build the
                            // request. A requote that does not reassign them (coverageA does, for
                            // example) sends the carrier's values back.
                            if (x.Code == "DWELL") coverageA = CF.GetNumbersOnlyOrReturnEmpty(x.Limit);
                            else if (x.Code == "OS") coverageB = CF.GetNumbersOnlyOrReturnEmpty(x.Limit);
                            else if (x.Code == "PP") coverageC = CF.GetNumbersOnlyOrReturnEmpty(x.Limit);
                            else if (x.Code == "LOU") coverageD = CF.GetNumbersOnlyOrReturnEmpty(x.Limit);
                            else if (x.Code == "PL") coverageE = CF.GetNumbersOnlyOrReturnEmpty(x.Limit);
                            else if (x.Code == "MEDPM") respCoverageF = CF.GetNumbersOnlyOrReturnEmpty(x.Limit);
                            else if (x.Code == "ALLOTH") aopDeductible = CF.GetNumbersOnlyOrReturnEmpty(x.Limit);//QR-179
                            else if (x.Code == "RFDED") roofDeductible = CF.GetNumbersOnlyOrReturnEmpty(x.Limit);//QR-1180
                        }        
                    }
                    // roofDeductible is only set when an RFDED coverage with a non-blank limit was
                    // returned, so the FirstOrDefault lookups below find an entry.
                    if(!string.IsNullOrWhiteSpace(roofDeductible) && !(response.Company == "Florida Family Insurance" && !recompany))//QR-5534
                    {
                        addDesc += "Per carrier, quoted with Roof Deductible of " + response.Coverage.Where(x => x.Code == "RFDED").FirstOrDefault().Limit;
                        pqMessages += "Per carrier, quoted with Roof Deductible of " + response.Coverage.Where(x => x.Code == "RFDED").FirstOrDefault().Limit + ".\r\n";//QR-2341
                    }

                    //QR-3480
                    company = response.Company;
                    // When the affiliated company answers, the FFIC variants of the option
                    // mappings are applied and the method returns before any premium is recorded.
                    // The caller then requotes with those values. The !recompany check allows
                    // only one requote, so a second Florida Family Insurance answer is reported as
                    // a normal quote.
                    if (company == "Florida Family Insurance" && !recompany)
                    {
                        Logging.writeLog("Quoted as Florida Family Insurance - Requote sent with updated options.", LogFileName);
                        recompany = true;
                    
                        // Only the mappings that have an FFIC variant are redone here. The other
                        // fields keep their translator values or the values the carrier returned.
                        fireAlarm = GetFireAlarm(ho.FireAlarm, true);
                        sprinklers = GetSprinklers(ho.Sprinklers, true);
                        // Coverage A is rebuilt from the client value here. The earlier value may
                        // already have been overwritten by the carrier's DWELL limit, and the FFIC
                        // minimum of 125000 replaces the 150000 minimum.
                        coverageA = CF.RoundUp(ho.CoverageA, 100); //Round coverage A to nearest hunderd. QR-2580
                        if (HO3)
                        {
                            coverageA = GetMinimumCoverageA(coverageA, true);
                        }
                        coverageBPct = GetCoverageBPct(covBPct, true);
                        coverageCPct = GetCoverageCPct(covCPct, true);
                        coverageDPct = GetCoverageDPct(covDPct, true);
                        coverageE = GetCoverageE(ho.CoverageE, true);
                        coverageF = GetCoverageF(ho.CoverageF, true);
                        aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, true);
                        lossAssessment = GetLossAssessment(ho.LossAssessment, true);

                        if (ho.IncreaseReplacementCostOnDwelling)
                        {    increaseReplacementCostOnDwelling = "20";}

                        // Returning here skips CreateQuote and CreateZeroQuote for the first
                        // response, so no quote is recorded for that response. The requote in
                        // PerformWebService is what produces the result.
                        return; //Stop this function so it starts over to get all new code.
                    }
                    else
                    {
                        pqMessages += "Quoted as " + company + ".\r\n\r\n";
                    }

                    // pid is also passed to CreateZeroQuote, so a blocked quote still carries the
                    // carrier's policy number when one was returned.
                    pid = response.PolicyNumber;
                    Logging.writeLog("Policy Id: " + pid, LogFileName);

                    // The raw premium text is kept here. PQ.PremiumText later keeps only the
                    // digits and the decimal point.
                    theQuote = response.CurrentTermAmt;
                    Logging.writeLog("Premium: " + theQuote, LogFileName);

                    //QR-800 API was not returning messaging.
                    foreach (var x in response.Credit)
                    {
                        // The carrier may apply the wind exclusion on its own. This note tells the
                        // agent, even when no exclusion was requested.
                        if (x.CrCode == "WINDX" && x.CrPremium == "Included")//This indicates the carrier included Wind Excl.
                        {
                            addDesc += " Wind Excluded by Carrier. ";
                        }
                    }

                    foreach (var x in response.Messages)
                    {
                        if (!string.IsNullOrWhiteSpace(x.Detail))
                        {
                            // These messages mean the risk cannot be quoted. The premium is
                            // cleared so a zero quote is produced with the message as its reason.
                            if (x.Detail.Contains("The area is closed due to exposure management.") ||
                                x.Detail.Contains("Coverage A does not meet the minimum per square foot guidelines.") ||
                                x.Detail.Contains("Coverage A is above the maximum offered.") ||
                                x.Detail.Contains("Coverage A is outside the minimum or maximum offered.") ||
                                x.Detail.Contains("Coverage A limit does not meet guidelines.") ||
                                x.Detail.Contains("Coverage A limit exceeds guidelines.") || //QR-5421
                                x.Detail.Contains("Coverage A limit exceeds minimum guidelines.") || //QR-5421
                                x.Detail.Contains("Wind property addresses are not applicable for this county") ||
                                x.Detail.Contains("X-Wind property addresses are not applicable for this county"))
                            {
                                // Blocking messages are joined with no separator. The first one
                                // also stops later roof warnings from going into the description.
                                quoteText += x.Detail;
                                theQuote = "";
                            }
                            else
                            {
                                // Any non-informational message marks the quote as possibly
                                // ineligible. The Contains check keeps the prefix from being added
                                // more than once.
                                if (x.Type != "Informational" && (string.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains("RISK MAY NOT BE ELIGIBLE.")))
                                    addDesc = "RISK MAY NOT BE ELIGIBLE. " + addDesc;
                                // A roof warning goes into the description only while no blocking
                                // message has been collected. Otherwise it goes to the messages.
                                if (x.Type == "Warning" && string.IsNullOrEmpty(quoteText) && x.Detail.ToLower().Contains("roof"))
                                    addDesc += " " + x.Detail + " ";                                    
                                else
                                    pqMessages += x.Detail + "\r\n\r\n";                                
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    Logging.writeLog("Error Parsing response: " + ex.Message, LogFileName);
                    // The agency-code error is recognized from the raw text because that response
                    // does not parse as a quote.
                    if (!string.IsNullOrWhiteSpace(rContent) && rContent.Contains("There is an issue with the AgencyCode provided"))
                    {
                        // Added to quoteText so the zero quote reason names the agency code
                        // problem instead of the generic no-premium text.
                        quoteText += " There is an issue with the AgencyCode provided. Please verify the AgencyCode in Site Manager and try again. ";
                    }
                    pqMessages += "Response from carrier API:\r\n" + rContent + "\r\n\r\n";
                }
                // theQuote is empty after a blocking message, when no premium came back, or after
                // a parse failure. Each of those cases ends in a zero quote.
                if (!string.IsNullOrEmpty(theQuote))
                {
                    // GetCurrentCoverages depends on coverageB, coverageC and coverageD from this
                    // reply. If the reply had no OS, PP or LOU entry, they keep their earlier
                    // value, which is null on a first run.
                    GetCurrentCoverages();
                    PQ.PolicyId = pid;
                    PQ.PremiumText = CF.GetNumbersAndDecimalOnly(theQuote);
                    CreateQuote();
                    result = theQuote;

                }
                else
                {
                    if (string.IsNullOrEmpty(quoteText))
                    {
                        quoteText = " No premium returned from carrier's API. Check messages for API response. ";
                    }
                    // When quoteText is blank, the reason becomes the generic no-premium text set
                    // just above.
                    CreateZeroQuote(quoteText, pid, pqMessages, "");
                }
            }
        }

        /// <summary>
        /// The flags set here drive later rules: HO3 for the Coverage A floor and DP3 for the
        /// Coverage B cap. Unsupported forms send an empty policy type.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            // Only exact labels are matched. HO-5, HO-8, DP-1 and the mobile home forms, like any
            // unknown label, set no flag and send an empty policy type.
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    HO3 = true;
                    return "HO3";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    HO4 = true;
                    return "HO4";
                case "HO-5: Comprehensive Home Owners Policy":
                    return "";
                case "HO-6: Condo Owners Policy":
                    HO6 = true;
                    return "HO6";
                case "HO-8: Actual Cash Value":
                    return "";
                case "DP-1: Dwelling Fire (Basic)":
                    return "";
                case "DP-3 Dwelling Fire/Renters":
                    DP3 = true;
                    return "DP3";
                case "MHO: Mobile Home Owners Policy":
                    return "";
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "";
                default:
                    return "";
            }
        }
    }
}
