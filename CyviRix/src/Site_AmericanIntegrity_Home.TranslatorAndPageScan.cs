/*
 * Converts the ho and client records of a quote request into the option text the carrier's site
 * expects, and works out which site page the browser is showing. CarrierSpecificTranslator reads
 * those records and writes its results into fields shared across the partial class. Along the way
 * it applies carrier rules such as forced mediation, alarm credits, deductible pairing,
 * opening-protection credits and water-damage limits. Each rule it applies is explained in
 * pqMessages and sometimes addDesc. The private Get… mappers below turn submitted option text into
 * site option text. ScanForPage attaches to an open session or asks for a new one, then returns
 * the callback for the page it recognizes, or null when nothing matches.
 */
namespace CyviRix
{
#pragma warning disable alxt0001
#pragma warning disable CS0168 // Variable is declared but never used
#pragma warning disable IDE0301 // Simplify collection initialization
#pragma warning disable CS0168 // Variable is declared but never used
#pragma warning disable IDE0029
#pragma warning disable IDE0300 // Collection initialization can be simplified

    using System;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Mime;
    using System.Data.SqlClient;
    using System.Runtime;
    using System.Text.Json;
    using System.Web.UI;
    using System.Web;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Security.Policy;
    using System.Linq.Expressions;
    using System.ServiceModel;
    using System.Windows.Forms;

    using CyviRix;
    using CyviRix.EllaNia;

    using RestSharp;
    using Newtonsoft.Json;
    using WebDriverManager;


    public sealed partial class Site_AmericanIntegrity_Home : Automation.WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the translator fields in one pass and always returns true. Order matters within
        /// the pass because later steps read earlier results. FL/SC gate many rules, formType
        /// drives packages, and aopDeductible and hurricaneDeductible are overwritten by the
        /// best-combo step. Notes are appended to pqMessages and never cleared here.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Start the CarriersSpecificTranslator  
            #region carrierspecifictranslator

            if (ho.State == "FL") FL = true;
            else if (ho.State == "SC") SC = true;

            
            formType = GetFormType(ho.FormType);
            formTypeLink = GetFormTypeLink(ho.FormType);
            
            // Package ids are chosen only for Florida quotes, and DP-3 forms use their own lookup.
            if (FL)
            {
                if (ho.FormType.Contains("DP-3")) packageId = GetPackageDP3(packageDP3);
                else packageId = GetPackage(package);
            }
            


            int ageHome;

            // Age in whole calendar years from YearBuilt, for example 12 for a home built twelve
            // years ago. A non-numeric year yields whatever ConvertStringToInteger returns.
            ageHome = DateTime.Now.Year - CF.ConvertStringToInteger(ho.YearBuilt);
            roofSettlement = GetRoofSettlement(ho.RoofLossSettlement);
            if (FL)
            {
                // For HO-3, homes aged 0 to 5 keep the requested mediation choice and homes aged 6
                // to 75 are forced to Yes with a note. Ages above 75 or negative ages leave
                // mediationArbitration unchanged.
                if (HO3)
                {
                    if (ageHome >= 0 && ageHome <= 5) mediationArbitration = ho.MediationArbitration ? "Yes" : "No";
                    else if (ageHome >= 6 && ageHome <= 75)
                    {
                        addDesc += " Carrier added Mandatory Mediation Arbitration to quote. ";
                        pqMessages += "** Carrier added Mandatory Mediation Arbitration to quote. **" + "\r\n" + "\r\n";
                        mediationArbitration = "Yes";
                    }
                }
                // DP-1, DP-3 and HO-6 Florida quotes always get mediation set to Yes, with the
                // same note added to both message strings.
                if (DP1 || DP3 || HO6)
                {
                    addDesc += " Carrier added Mandatory Mediation Arbitration to quote. ";
                    pqMessages += "** Carrier added Mandatory Mediation Arbitration to quote. **" + "\r\n" + "\r\n";
                    mediationArbitration = "Yes";
                }
            }
            

            if (ho.StructureType == "Mobile Home")
            {
                // Mobile-home details are fetched only for that structure type. The park value
                // stays unset when the lookup returns null.
                mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRGlobals.client.Id.ToString());
                if (mh != null)
                {
                    mobileHomePark = GetMobileHomePark(mh.Location);
                }
            }

            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            // An effective date more than 60 days ahead is pulled back to exactly 60 days from
            // today. Nearer or past dates are kept as returned by DateSetPolicyEffectiveDate.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 60) policyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");

            // The prior policy's expiration date is taken from the record when present. Otherwise
            // it equals the new effective date for new purchases or for continuously insured
            // clients. In any other case it stays unset.
            if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate)) propertyCurrentPolicyExpDate = ho.PropertyCurrentPolicyExpDate;
            else if (ho.NewPurchase == "Yes") propertyCurrentPolicyExpDate = policyEffectiveDate;
            else if (ho.CurrentlyInsured == "Yes" && ho.AnyLapses == "No") propertyCurrentPolicyExpDate = policyEffectiveDate;

            // New purchase takes priority over the insured flag, so a new purchase is always
            // reported as such even if CurrentlyInsured is No.
            if (ho.NewPurchase == "Yes") currentCarrier = "New Purchase";
            else if (ho.CurrentlyInsured == "No") currentCarrier = "None";
            else currentCarrier = ho.CurrentCarrier;
            
            if (ho.FormType.Contains("HO-3"))
            {
                // A co-applicant counts only when first name, last name and birth date are all
                // present; missing any one of them keeps the entity Individual.
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && !string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth)) entityType = "Joint";
                else entityType = "Individual";
            }
            else
            {
                // For forms other than HO-3 the mapped entity type is kept unless it is Individual
                // and a complete co-applicant exists, in which case it becomes Joint.
                entityType = GetEntityType(client.EntityType);
                if (entityType == "Individual")
                {
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && !string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth)) entityType = "Joint";
                }
            }

            // The middle name is inserted only when it is not blank, so no double space appears
            // between first and last names.
            if (!string.IsNullOrWhiteSpace(client.NameMiddle)) fullName = client.NameFirst + " " + client.NameMiddle + " " + client.NameLast;
            else fullName = client.NameFirst + " " + client.NameLast;
            insuranceScore = GetInsuranceScore(client.AssumedCreditScore);
            if (client.CreditPermission == "Yes") creditPermission = "Yes";
            else creditPermission = "No";

            emailAddress = CF.GetValidEMail(client.EmailAddress);

            // Phone sources are tried in order: primary, alternate, cell. Only the cell number
            // changes the type to Mobile. With all three blank, phoneNumber is left untouched and
            // the type stays Other.
            phoneType = "Other";
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
            {
                phoneNumber = client.PhoneNumber;
            }
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
            {
                phoneNumber = client.PhoneNumberAlt;
            }
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
            {
                phoneNumber = client.PhoneCell;
                phoneType = "Mobile";
            }


            smokers = SetTrueFalseToYesNo(ho.Smokers);
            strAddress = CF.ParseAddress(ho.Address);
            state = CF.GetStateFromAbrev(ho.State);

            // Prior-address logic is skipped for Mobile Home form types.
            if (!ho.FormType.Contains("Mobile Home"))
            {

                // The two-year residency flag starts at No and becomes Yes by purchase date, new
                // purchase, or home age, in that order of preference.
                atAddressLessThan2Years = "No";

                if (!string.IsNullOrWhiteSpace(ho.PurchaseDate))
                {
                    // Months between purchase and effective date. For example, a purchase 18
                    // months before the effective date gives 18, which is under 24, so the flag
                    // becomes Yes.
                    int monthDiff = CF.GetMonthsDifferenceBetweenDates(ho.PolicyEffectiveDate, ho.PurchaseDate);
                    if (monthDiff < 24) atAddressLessThan2Years = "Yes";
                }
                else if (ho.NewPurchase == "Yes")
                {
                    atAddressLessThan2Years = "Yes";
                }
                else
                {
                    // With no purchase date and no new purchase, a home built within the last two
                    // years is taken to mean recent residency.
                    int homeAge = CF.GetYearsDifferenceFromYear(ho.YearBuilt);
                    if (homeAge < 2) atAddressLessThan2Years = "Yes";
                }

                if (atAddressLessThan2Years == "Yes")
                {
                    // A stored previous address is preferred; its street line is split by
                    // ParseAddress for the site's separate street fields.
                    PreviousAddress prev = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
                    if (prev != null && !string.IsNullOrWhiteSpace(prev.Address))
                    {
                        priorAddress = prev.Address;
                        priorAddress2 = prev.Address2;
                        priorCity = prev.City;
                        priorCounty = prev.County;
                        priorState = CF.GetStateFromAbrev(prev.State);
                        priorZip = prev.Zip;
                        lastMonth = prev.LastMonth;
                        lastYear = prev.LastYear;
                        preStrAddress = CF.ParseAddress(prev.Address);
                    }
                    else
                    {
                        // Falls back to the client's mailing address only when its digits differ
                        // from the insured property's digits, so "12 Oak St" against "45 Pine Rd"
                        // compares "12" with "45". When the digits match or the client is
                        // international, no prior address exists and the flag is reset to No.
                        if (CF.GetNumbersOnly(client.Address) != CF.GetNumbersOnly(ho.Address) && !client.International)
                        {
                            priorAddress = client.Address;
                            priorAddress2 = client.Address2;
                            priorCity = client.City;
                            priorCounty = client.County;
                            priorState = CF.GetStateFromAbrev(client.State);
                            priorZip = client.Zip;
                            preStrAddress = CF.ParseAddress(priorAddress);
                           
                        }
                        else { atAddressLessThan2Years = "No"; }
                    }

                }
            }

            lossAssessment = GetLossAssessment(ho.LossAssessment);
            // A $1,000 loss assessment is raised to $2,000 for DP-3 and HO-6. DP-1 is forced to
            // None regardless of what was submitted.
            if (lossAssessment == "$1,000" && (ho.FormType.Contains("DP-3") || ho.FormType.Contains("HO-6"))) lossAssessment = "$2,000";
            if (ho.FormType.Contains("DP-1")) lossAssessment = "None";
            
            lawAndOrd = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            construction = GetConstruction(ho.Construction);
            exteriorWalls = GetExteriorWalls(ho.Construction);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);

            // Defaults before inspection. A Fireplaces value that is neither None nor a number
            // other than 0, such as "0" or text without digits, leaves fireplace as Unknown.
            fireplace = "Unknown";
            poolSpa = "No";
            if (ho.Fireplaces == "None")
            {
                fireplace = "No";
            }
            else if (CF.GetNumbersOnly(ho.Fireplaces) != "0")
            {
                fireplace = "Yes";
            }
            woodBurningStove = SetTrueFalseToYesNo(ho.WoodBurningStove);
            // Hot tub or jacuzzi counts as pool/spa even when Pool is None.
            if (ho.HotTub || ho.Jacuzzi)
            {
                poolSpa = "Yes";
            }
            else if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
            {
                poolSpa = "Yes";
            }


            // Rental usage and every HO-4 form are tenant occupied, whatever the usage type says.
            if (ho.UsageType == "Rental" || ho.FormType.Contains("HO-4")) occupancy = "Tenant Occupied";
            else if (ho.UsageType == "Vacant") occupancy = "Vacant";
            else occupancy = "Owner Occupied";

            monthsOccupied = GetMonthsOccupied(ho.MonthsOwnerOccupied, ho.UsageType);



            // "10" is kept whole because removing zeros would turn it into "1". Codes 98 and 99
            // become Ungraded. Any other code has every zero stripped, so "03" becomes "3".
            if (ho.BCEG == "10") bceg = ho.BCEG;
            else if (ho.BCEG == "98" || ho.BCEG == "99") bceg = "Ungraded";
            else bceg = ho.BCEG.Replace("0", "");


            if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
            {
                roofYear = ho.UpdateRoofYear;
                // An update year equal to the current year, and different from the build year,
                // marks the roof year for on-site handling. Without an update year the build year
                // stands in as the roof year.
                if (roofYear == DateTime.Now.Year.ToString() && roofYear != ho.YearBuilt)
                {
                    updateRoofYearOnSite = true;
                }
            }
            else
            {
                roofYear = ho.YearBuilt;
            }
            fireHydrant = GetFireHydrant(ho.FireHydrant);
            protectionClass = ho.ProtectionClass;
            // Single-digit protection classes are zero-padded, so "4" becomes "04".
            if (protectionClass.Length == 1) protectionClass = "0" + protectionClass;
            distanceToCoast = GetDistanceToCoast(ho.MilesToCoast);
            qualityGrade = ho.QualityGrade;

            // The year is digit-filtered before conversion so stray characters do not prevent
            // parsing. age2002OrNewer and related flags below are based on this value.
            yearBuiltInt = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.YearBuilt));
            ageOfHome = CF.GetYearsDifferenceFromYear(ho.YearBuilt);

            dwellingType = GetDwellingType(ho.StructureType);

            // Coverage A is reduced to digits, then possibly raised by GetIncreasedCoverageA,
            // before SetCoverages runs, so the derived coverages see the adjusted amount.
            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            coverageA = GetIncreasedCoverageA(coverageA);
            SetCoverages();
            coverageE = GetCoverageE(ho.CoverageE);

            coverageF = GetCoverageF(ho.CoverageF);
            // The base amount for wind deductibles is coverage C for HO-4 and HO-6 and coverage A
            // for every other form. It must be read after SetCoverages has set coverageC.
            var coverageForWind = ho.FormType.Contains("HO-4") || ho.FormType.Contains("HO-6") ? coverageC : coverageA;
            // If hurricaneDeductible already holds Excluded at this point, it is not remapped, and
            // the combo step below is skipped as well.
            if (hurricaneDeductible != "Excluded")
            {
                if (ho.FormType.Contains("HO-6")) hurricaneDeductible = GetHurricaneDeductibleHO6(ho.HurricaneDeductible, coverageC, coverageA);
                else if (ho.FormType.Contains("HO-4")) hurricaneDeductible = GetHurricaneDeductibleHO4(ho.HurricaneDeductible);
                else hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
            }
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);
            if (ho.HurricaneDeductible != "Excluded" && hurricaneDeductible != "Excluded")
            {
                // Candidate lists differ by form and are passed in this order to
                // GetBestAOPWindCombo. HO-4 offers small dollar steps. DP forms mix a dollar value
                // (500) with small values (2, 5, 10), and HO-3 and other forms offer only small
                // values for the second list.
                double[] windsOpts, aopOpts;

                if (ho.FormType.Contains("HO-4"))
                {
                    windsOpts = new double[] { 250, 500, 1000 };
                    aopOpts = new double[] { 250, 500, 1000 };
                }
                else
                {
                    windsOpts = new double[] { 500, 1000, 2500, 5000 };
                    if (ho.FormType.Contains("HO-3"))
                    {
                        aopOpts = new double[] { 2, 3, 4, 5, 10 };
                    }
                    else if (ho.FormType.Contains("HO-6"))
                    {
                        aopOpts = new double[] { 500, 1000, 2500, 5000 };
                    }
                    else if (ho.FormType.Contains("DP"))
                    {
                        aopOpts = new double[] { 500, 2, 5, 10 };
                    }
                    else
                    {
                        aopOpts = new double[] { 2, 3, 4, 5, 10 };
                    }
                }

                // Item1 is taken as the AOP amount and formatted as dollars; Item2 replaces the
                // hurricane deductible text and is normalized just below.
                var windAopCombo = CF.GetBestAOPWindCombo(windsOpts, aopOpts, coverageForWind, aopDeductible, hurricaneDeductible);

                aopDeductible = CF.GetFormattedDollarAmount(windAopCombo.Item1);
                hurricaneDeductible = windAopCombo.Item2;

                if (!string.IsNullOrEmpty(hurricaneDeductible))
                {
                    // Results shorter than three characters without a percent sign are treated as
                    // percentages, so "2" becomes "2%". Longer results are dollar amounts: HO-6
                    // goes through the dollar formatter, and other forms just get a leading "$",
                    // so "500" becomes "$500".
                    if (hurricaneDeductible.Length < 3 && !hurricaneDeductible.Contains("%"))
                    {
                        if (!hurricaneDeductible.Contains("%"))
                            hurricaneDeductible += "%";
                    }
                    else
                    {
                        if (ho.FormType.Contains("HO-6"))
                        {
                            hurricaneDeductible = CF.GetFormattedDollarAmount(hurricaneDeductible);
                        }
                        else
                        {
                            if (!hurricaneDeductible.Contains("$"))
                                hurricaneDeductible = "$" + hurricaneDeductible;
                        }
                    }
                }
            }



            screenCoverage = GetScreenCoverage(CF.GetScreenedEnclosureAmount(ho));
            fungusMold = GetFungusMold(ho.FungusMold);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            // A missing fire alarm is replaced by Local Alarm, with an explanatory note.
            if (fireAlarm == "None")
            {
                fireAlarm = "Local Alarm";
                pqMessages = pqMessages + "Per carrier, All homes get local fire alarm credit, even if they have no alarm." + Environment.NewLine;
            }
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            // DP-3 quotes with coverage C below 5000 lose any burglar alarm credit. In that case a
            // None alarm stays None, because the else branch that grants Local Alarm is not
            // reached.
            if (ho.FormType.Contains("DP-3") && CF.ConvertStringToInteger(coverageC) < 5000)
            {
                if (burglarAlarm != "None")
                {
                    burglarAlarm = "None";
                    pqMessages += "Coverage C must be at least $5000 to get the Burglar Alarm discount. Burglar Alarm set to None.\r\n";
                }

            }
            else if (burglarAlarm == "None")
            {
                burglarAlarm = "Local Alarm";
                pqMessages = pqMessages + "Per carrier, All homes get local burglar alarm credit, even if they have no alarm." + Environment.NewLine;
            }
            sprinklers = GetSprinklers(ho.Sprinklers);

            gatedCommunity = GetGatedCommunity(ho.GatedCommunity);

            // The water loss prevention option is Yes only for homes less than one year old.
            if (CF.GetYearsDifferenceFromDate(ho.YearBuilt, false, false) < 1) waterLossPrevention = "Yes";
            else waterLossPrevention = "No";

            military = "No";
            // Military applies only to the Government/Military industry, through either the
            // occupation check or either applicant's discount flag.
            if (client.Industry == "Government/Military")
            {
                if (Service_AmericanIntegrity_Home.GetMilitaryDiscount(client.Occupation)) military = "Yes";
                else if (client.MilitaryDiscount || client.CoApplicantMilitaryDiscount)
                {
                    military = "Yes";
                }
            }

            roofShape = GetRoofShape(ho.RoofShape);

            // The thresholds are cumulative: a home built in 2008 sets the 2002 and 2007 flags but
            // not the 2010 or 2012 flags.
            try
            {
                if (yearBuiltInt >= 2002) age2002OrNewer = true;
                if (yearBuiltInt >= 2007) age2007OrNewer = true;
                if (yearBuiltInt >= 2010) age2010OrNewer = true;
                if (yearBuiltInt >= 2012) age2012OrNewer = true;
            }
            catch
            {
                //no message needed.
            }

            // South Carolina starts from No opening protection; the age-based credits below may
            // still overwrite it.
            if (SC)
            {
                openingProtection = "No";
            }




            // Homes built 2002 or later without a wind mitigation form get credits inferred from
            // county lists, with each newer list able to override the older one. With a form, the
            // form's values are mapped first and county upgrades are applied afterward.
            if (age2002OrNewer)
            {
                if (!ho.HaveWindMitForm)
                {
                    // Each list match overwrites the previous one, so a home built in 2012 or
                    // later in a county on the 2012 list ends with Hurricane Impact, even if it is
                    // also on a Basic list.
                    if (county2002BasicOpeningProtectionList.Contains(ho.County)) { openingProtection = "B-Basic Impact"; }
                    if (age2007OrNewer)
                    {
                        if (county2007BasicOpeningProtectionList.Contains(ho.County)) { openingProtection = "B-Basic Impact"; }
                        if (age2012OrNewer)
                        {
                            if (county2012HurricaneOpeningProtectionList.Contains(ho.County)) { openingProtection = "A-Hurricane Impact"; }
                        }
                    }
                    // The secondary water resistance credit is granted without a form for Florida
                    // HO-3 homes built 2010 or later.
                    if (age2010OrNewer && ho.FormType.Contains("HO-3") && FL)
                    {
                        secondaryWaterResistance = GetSecondaryWaterResistance("Yes");
                        pqMessages += "Per carrier, quote includes SWR credit." + Environment.NewLine;
                    }
                    if (!ho.FormType.Contains("Mobile Home"))
                    {
                        // This note depends only on openingProtection being non-blank; a value
                        // carried over from the SC default also triggers it.
                        if (!string.IsNullOrWhiteSpace(openingProtection)) pqMessages += "Per Carrier, qualfiying WindMit credits found and applied." + Environment.NewLine;
                    }

                }
                else
                {
                    // Wind mitigation form answers replace the inferred values; the roof deck
                    // mapping also takes the build year.
                    roofCovering = GetRoofCovering(ho.RoofCovering);
                    openingProtection = GetOpeningProtection(ho.OpeningProtection);
                    roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment, ho.YearBuilt);
                    roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                    // For Florida HO-3 homes built 2010 or later, SWR is forced to Yes, and the
                    // note is added only when the form said No. Other homes use the form's own
                    // answer.
                    if (age2010OrNewer && ho.FormType.Contains("HO-3") && FL)
                    {
                        secondaryWaterResistance = GetSecondaryWaterResistance("Yes");
                        if (ho.SecondaryWaterResistance == "No") pqMessages += "Per carrier, quote includes SWR credit." + Environment.NewLine;
                    }
                    else secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);


                    // With a wind mitigation form, the county-based upgrade is applied only when
                    // PreferCreditsInBelmeRo is false, and only when the form did not already
                    // give Hurricane Impact.
                    if (!PreferCreditsInBelmeRo)
                    {
                        if (openingProtection != "A-Hurricane Impact")
                        {
                            if (age2012OrNewer && county2012HurricaneOpeningProtectionList.Contains(ho.County))
                            {
                                openingProtection = "A-Hurricane Impact";
                                pqMessages += "Per Carrier, Opening Protection set to Hurricane Impact based on county and age of home." + Environment.NewLine;
                            }
                            // The county-based Basic upgrade applies only when the form gave None,
                            // and the note is added only when it actually changed.
                            if (openingProtection == "None")
                            {
                                if (county2002BasicOpeningProtectionList.Contains(ho.County)) openingProtection = "B-Basic Impact";
                                else if (age2007OrNewer && county2007BasicOpeningProtectionList.Contains(ho.County)) openingProtection = "B-Basic Impact";
                                if (openingProtection == "B-Basic Impact") pqMessages += "Per Carrier, Opening Protection set to Basic Impact based on county and age of home." + Environment.NewLine;
                            }
                        }
                    }
                }
            }

            else
            {
                // Homes built before 2002 get credits only from a wind mitigation form; without
                // one, opening protection is explicitly None.
                if (ho.HaveWindMitForm)
                {
                    roofCovering = GetRoofCovering(ho.RoofCovering);
                    roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment, ho.YearBuilt);
                    roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                    openingProtection = GetOpeningProtection(ho.OpeningProtection);
                    secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
                }
                else
                {
                    openingProtection = "None";

                }
            }
            // Forms other than DP and HO-6 use a different option text for Hurricane Impact. The
            // replacement string must stay exactly as written because the site's options are
            // matched as text.
            if (openingProtection == "A-Hurricane Impact" && !ho.FormType.Contains("DP") && !ho.FormType.Contains("HO-6")) openingProtection = "A-Hurricance Impact";


            roofShape = GetRoofShape(ho.RoofShape);
            // An excluded hurricane deductible, whether requested or produced by mapping, clears
            // the package id, turns off package runs and removes screen coverage.
            if (ho.HurricaneDeductible == "Excluded" || hurricaneDeductible == "Excluded")
            {
                packageId = "";
                if (runWithPackage) runWithPackage = false;
                screenCoverage = "None";
            }
            if (ho.underwriting != null)
            {
                // Any non-blank rental term that does not mention Annual marks a short-term
                // rental. All other cases default to No below.
                if (!string.IsNullOrWhiteSpace(ho.underwriting.RentalTerm) && !ho.underwriting.RentalTerm.Contains("Annual")) shortTermRental = "Yes";
            }
            if (string.IsNullOrWhiteSpace(shortTermRental)) shortTermRental = "No";
            dateOfBirth = client.DateOfBirth;
            dateOfBirthCoApp = client.CoApplicantDateOfBirth;
            
            stories = GetStories(ho.Stories);
            floor = GetFloors(ho.Floor);
            if (HO6)
            {
                // Stories and floor are parsed from digits. When stories is under 3 or floor is
                // under 2, the notice is added to pqMessages and addDesc; the stories and floor
                // fields themselves are not changed here.
                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.Stories)) < 3 || CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.Floor)) < 2)
                {
                    var message = "Per carrier, Number of Stories was changed to 3 and Floor the Unit is on was changed to 2. Please validate Number of Stories and Unit Floor on site as it may effect eligibility.";
                    pqMessages = pqMessages + message + Environment.NewLine + Environment.NewLine;
                    addDesc = addDesc + message + ", ";
                }
            }


            openFoundation = GetFoundation(ho.FoundationType);


            // HO-4 forms leave sinkhole coverage unset; other forms get either the 10% option or
            // Not Applicable.
            if (!ho.FormType.Contains("HO-4"))
            {
                if (ho.SinkholeCoverage) sinkholeCoverage = "10% Ded of Cov A";
                else sinkholeCoverage = "Not Applicable";
            }

            // Basement finish percentage is mapped only for South Carolina.
            if (SC)
            {
                finishedBasementPct = GetBasementPercentFinished(ho.BasementPercentFinished);
            }
            // Service line coverage is either a fixed $10,000 or None.
            if (ho.ServiceLine) serviceLine = "$10,000";
            else serviceLine = "None";


            // Flood

            if (ho.FloodEndorsement)
            {
                // The flood record is fetched only when the flood endorsement is requested, and
                // its fields are read without a null check.
                flood = QRFrontDoorClient.GetFloodById(client.Id);
                floodDeductible = GetFloodDeductible(flood.FloodDeductible);
                foundationType = GetFoundationType(ho.FoundationType);
                floodZone = flood.FloodZone.ToUpper();
                if (flood.HaveFloodElevationCert) elevationDocumentation = "Elevation Certificate";
                else elevationDocumentation = "None";

                // Building and contents amounts fall back to coverage A and the submitted coverage
                // C when the flood record leaves them blank, reduced to digits or empty.
                if (!string.IsNullOrWhiteSpace(flood.BuildingCoverage)) buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.BuildingCoverage);
                else buildingCoverage = CF.GetNumbersOnlyOrReturnEmpty(coverageA);
                if (!string.IsNullOrWhiteSpace(flood.ContentsCoverage)) contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(flood.ContentsCoverage);
                else contentsCoverage = CF.GetNumbersOnlyOrReturnEmpty(ho.CoverageC);

                elevationDifference = GetElevationDifference(flood.ElevationDifference);
            }

            waterDamageExclusion = ho.WaterDamageExclusion;
            // Water backup starts from the mapped amount; an empty string means no backup. The
            // rules below may clear it.
            if (ho.WaterBackup) waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);
            else waterBackup = "";

            // Only the exact HO-6 form text forces the water damage exclusion with limited water
            // damage.
            if (ho.FormType == "HO-6: Condo Owners Policy")
            {
                if (!ho.WaterDamageExclusion)
                {
                    waterDamageExclusion = true;
                    limitedWaterDamage = true;
                    pqMessages += "Per carrier request, Water Damage Excluded on HO6 quotes  Quoted with Limited Water Damage included." + Environment.NewLine;
                }
            }
            else if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 30)
            {
                // For homes more than 30 years old, a missing exclusion is added with limited
                // water damage. If the exclusion was already requested, a $5,000 backup is cleared
                // instead.
                if (!waterDamageExclusion)
                {
                    pqMessages += "Water Damage Excluded due to age of home.  Limited Water Damage included." + Environment.NewLine;
                    waterDamageExclusion = true;
                    limitedWaterDamage = true;
                }
                else if (waterBackup == "$5,000")
                {
                    pqMessages += "When Water Damage is Excluded for homes older than 30 years old, Water Backup and Sump Overflow must be set to None." + Environment.NewLine;
                    waterBackup = "";
                }

            }
            else
            {
                // Homes 30 years old or newer keep the request, but an exclusion combined with
                // $5,000 backup clears the backup.
                if (waterDamageExclusion && waterBackup == "$5,000")
                {
                    pqMessages += "When Water Damage is Excluded for homes less than 30 years old, Water Backup and Sump Overflow must be set to None." + Environment.NewLine;
                    waterBackup = "";
                }
            }
            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            // The adult count rises to 2 when the co-applicant has both names, even without a
            // birth date, unlike the entity-type check above.
            numberOfAdults = "1";
            numberOfChildren = "0";
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
            {
                numberOfAdults = "2";
                coAppMaritalStatus = GetMaritalStatus(client.MaritalStatus);
            }

            // Coverage D percentage and prior liability limits are mapped only for South Carolina.
            if (SC)
            {
                coverageD = GetCoverageDPct(ho.CoverageD);
                priorLiabilityLimits = GetPriorLiabilityLimits(ho.PriorLiabilityLimits);
            }

            // In hands-free runs, blank or default (year 0001) birth dates and a blank protection
            // class get fixed fill-in values so the site's required fields are not empty.
            if (handsFree)
            {
                if (string.IsNullOrWhiteSpace(dateOfBirth) || dateOfBirth.Contains("0001")) dateOfBirth = "01/01/1970";
                if (string.IsNullOrWhiteSpace(dateOfBirthCoApp) || dateOfBirthCoApp.Contains("0001")) dateOfBirthCoApp = "01/01/1970";
                if (string.IsNullOrWhiteSpace(protectionClass)) protectionClass = "04";
            }

            // Any value other than Yes, including null, is normalized to No.
            if (requiredHO4Policy != "Yes") requiredHO4Policy = "No";
            #endregion
            // End the CarriersSpecificTranslator 
            return true;
        }


        /// <summary>
        /// Florida always gets $5,000. Elsewhere, $2,000 and blank map up to $5,000, $10,000 is
        /// kept, and $15,000 through $50,000 map to $25,000, so "$20,000" becomes "$25,000".
        /// Unlisted values fall through to $5,000.
        /// </summary>
        private string GetWaterBackupAmount(string Submitted)
        {
            if (FL)
            {
                return "$5,000";
            }
            else
            {
                switch (Submitted)
                {
                    case "":
                    case "$2,000":
                    case "$5,000":
                        return "$5,000";

                    case "$10,000":
                        return "$10,000";

                    case "$15,000":
                    case "$20,000":
                    case "$25,000":
                    case "$30,000":
                    case "$50,000":
                        return "$25,000";
                }
            }
            return "$5,000";
        }

        /// <summary>
        /// "0% - Excluded", 5% and 10% map to 10%; 20% to 30% map to 20%; any other value also
        /// gives 20%.
        /// </summary>
        private string GetCoverageDPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded":
                case "5%":
                case "10%":
                    return "10%";

                case "20%":
                case "25%":
                case "30%":
                    return "20%";

            }
            return "20%";
        }

        /// <summary>
        /// Requested limits are grouped around $300,000; "$200,000" gives "Less than $300,000". A
        /// missing prior limit maps to the lapse option, and unlisted values return an empty
        /// string.
        /// </summary>
        private string GetPriorLiabilityLimits(string Submitted)
        {
            switch (Submitted)
            {
                case "$100,000":
                case "$200,000":
                    return "Less than $300,000";

                case "$300,000":
                    return "$300,000";

                case "$400,000":
                case "$500,000":
                    return "Greater than $300,000";

                case "First Time Home Buyer":
                    return "First Time Home Buyer";

                case "No Prior Liability Limit":
                    return "Lapse >= 30 days";
            }
            return "";
        }

        /// <summary>
        /// The six listed statuses pass through unchanged, and anything else, including null,
        /// becomes Single.
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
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
                    return "Separated";
                case "Domestic Partner":
                    return "Domestic Partner";
            }
            return "Single";
        }
        /// <summary>
        /// Reads the update years from ho rather than from its parameter.
        /// </summary>
        private string GetProofOfUpdates(string updateRoofYear)
        {
            // No roof update within 10 years gives None.
            if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear) && CF.GetYearsDifferenceFromYear(ho.UpdateRoofYear) <= 10)
            {
                // All Systems needs a roof within 5 years, plumbing, heating and electrical each
                // within 5 years, and a home at least 15 years old. A roof updated 7 years ago
                // meets the 10-year test but not the 5-year one, so it gives Roof Only.
                if (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) && CF.GetYearsDifferenceFromYear(ho.UpdatePlumbingYear) <= 5
                    && !string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) && CF.GetYearsDifferenceFromYear(ho.UpdateHeatingYear) <= 5
                    && !string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) && CF.GetYearsDifferenceFromYear(ho.UpdateElectricalYear) <= 5
                    && CF.GetYearsDifferenceFromYear(ho.UpdateRoofYear) <= 5 && CF.GetYearsDifferenceFromYear(ho.YearBuilt) >= 15)
                {
                    return "All Systems";
                }
                else
                {
                    return "Roof Only";
                }
            }
            else
            {
                return "None";
            }
        }
        /// <summary>
        /// Finds the current site page and returns its callback. CreateSite is returned only on the
        /// first scan when no browser is attached, and null is returned when no page is recognized
        /// or the session has to be abandoned. pageFound and firstRun are updated as side effects.
        /// </summary>
        protected override Automation.WebSiteCarrier.PageCallback ScanForPage()
        {
            // Reset on each scan so a stale true from the last call cannot signal a page that is
            // no longer there.
            pageFound = false;

            // A leftover browser alert is dismissed before attaching, because an open dialog can
            // block page access.
            if (browser.Exists)
            {
                CF.WaitUsingTicks(1);
                if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
            }
            browser.AttachToPageByURL("iscs.com", AttachToPageTimeoutLength, true); // We need WaitForPage to be true in case we cannot attach and need to create a new browser.
            // If no window matches the first host, the second host is tried.
            if (!browser.Exists)
            {
                browser.AttachToPageByURL("spin-pprd-ext.aiiflorida.com", AttachToPageTimeoutLength, true);
            }
            // An already open session found on the first scan is closed in hands-free mode.
            // Otherwise the user chooses whether to reuse it; answering No signs out and closes
            // it.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName);
                    // Sign-out uses NoWait, then a possible confirmation dialog is dismissed
                    // before closing the window.
                    browser.LinkByIdClick("SignOut", "NoWait");
                    CF.WaitUsingTicks(1);
                    if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(1);
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    if (MessageBox.Show(new Form { TopMost = true },
                        "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine +
                        "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine +
                        "(No will close window and start a new session)", CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.LinkByIdClick("SignOut", "NoWait");
                        CF.WaitUsingTicks(1);
                        if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                        CF.WaitUsingTicks(1);
                        browser.Close();
                    }
                }
            }
            // With no browser, the first scan returns CreateSite and clears firstRun, so later
            // scans that find no browser return null instead of opening another one.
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
                // Maximizing happens once per run; failures are ignored so page detection still
                // proceeds.
                if (!siteMaxed)
                {
                    siteMaxed = true;
                    try
                    {
                        browser.Maximize();
                        browser.BringToFront();
                    }
                    catch
                    {
                        // no message needed.
                    }
                }

                pageFound = true;
                firstRun = false;


                // Checks are ordered: DNS error page, then the login box, then site pages
                // identified by unique element ids, then a 400 response text. The first match
                // wins.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                {
                    return DNSErrorPage;
                }
                else if (browser.TextBoxByIdExists("j_username"))
                {
                    return LoginPage;
                }
                else
                {
                    if (!LoginVisited && handsFree)
                    {
                        //We are in a session, but haven't visited this login page for the test, so we need to log out befor doing any other checks.
                        browser.LinkByIdClick("SignOut");
                        CF.WaitUsingTicks(1);
                        // If sign-out does not lead to the login box, a zero quote is recorded,
                        // the browser is closed and null is returned, ending the scan.
                        if (!browser.TextBoxByIdExists("j_username"))
                        {
                            CreateZeroQuote("Carrier did not prompt to log in.Unable to log out or verify current session before quoting.");
                            browser.Close();
                            return null;

                        }
                    }
                    // The home page is recognized by either the new quote or inbox link.
                    if (browser.LinkByIdExists("NewQuote") || browser.LinkByIdExists("MyInboxViews"))
                    {
                        return Home;
                    }
                    else if (browser.SelectListByIdExists("BasicPolicy.CarrierGroupCd"))
                    {
                        return ProductSelection;
                    }
                    else if (browser.SelectListByIdExists("Insured.EntityTypeCd"))
                    {
                        return Policy;
                    }
                    else if (browser.SelectListByIdExists("Building.ProtectionClass") || browser.TextBoxByIdExists("Building.CovALimit"))
                    {
                        return Dwelling;
                    }
                    else if (browser.SelectListByIdExists("BasicPolicy.PayPlanFilterTypeCd"))
                    {
                        return Premium;
                    }
                    else if (!string.IsNullOrWhiteSpace(browser.GetDocumentText()) && (browser.GetDocumentText().Contains("The request sent by the client was syntactically incorrect.") || browser.GetDocumentText().Contains("HTTP 400")))
                    {
                        return FourHundredError;
                    }
                    else return null;
                }
            }

        }
    }

}
