/*
 * Translates one homeowner lead (the ho record and its client) into the flat set of string fields
 * that the carrier quote steps read, and returns true once they are set. The work runs top to
 * bottom over shared instance state. State flags and form-type flags set early steer every later
 * block, and several fields are written more than once, so the last block that touches a field
 * decides its value. Most values are carrier codes or "yes"/"no" strings made by small Get... and
 * SetTrueFalseToYesOrNo helpers. Notes for the user pile up in pqMessages, and quote description
 * text in addDesc. QRFrontDoorClient supplies the claims, prior address, flood and mobile home
 * records, and one flood case can open a modal entry dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AngleSharp.Text;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp.Extensions;
using Action = System.Action;
using DataTable = System.Data.DataTable;
using Size = System.Drawing.Size;


namespace CyviRix
{
    partial class Service_Cabrillo_Home : ServicePropertyCarrier
    {
        /// <summary>
        /// Needs ho, ho.underwriting, client, carrier, rceValue and the HO3, HO6, DP3, MHO and MDP
        /// flags filled in beforehand, since they are read directly. The only return statement
        /// yields true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // pqMessages is only appended to and never reset here, so any text it already holds
            // stays ahead of this header.
            pqMessages += "VIP Carrier Quote.\r\n\r\n";

            // Only the matching flag is set to true, and none of the five is cleared here. A state
            // outside these five leaves them all as they were, which later sends the hurricane
            // deductible to the final else branch.
            if (ho.State == "FL") { FL = true; }
            else if (ho.State == "NC") { NC = true; }
            else if (ho.State == "NY") { NY = true; }
            else if (ho.State == "SC") { SC = true; }
            else if (ho.State == "TX") { TX = true; }

            //Phone
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber)) { phone = CF.GetNumbersOnly(client.PhoneNumber); }
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell)) { phone = CF.GetNumbersOnly(client.PhoneCell); }
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt)) { phone = CF.GetNumbersOnly(client.PhoneNumberAlt); }

            // The email is copied as is. The phone just above takes the first non-blank of the
            // home, cell and alternate numbers, stripped to digits, and keeps its prior value when
            // all three are blank.
            email = client.EmailAddress;

            formType = GetFormType(ho.FormType);
            // The package starts at "no". For FL with HO3 the request is refused with a note. For
            // FL HO6 or SC HO3 it becomes "yes".
            harborMasterPackage = "no";

            // Check for Harbor Master Package
            if (harborMaster == "Harbor Master Package")
            {
                if (FL == true && HO3 == true) { pqMessages += "Harbor Master Package Not available for FL HO3 By-Peril.  Quoted with no package.\r\n\r\n"; }
                else if ((FL == true && HO6 == true) || (SC == true && HO3 == true))
                {
                    harborMasterPackage = "yes";
                    // addDesc is assigned rather than appended, so any earlier description text is
                    // dropped here.
                    addDesc = " Quote Includes Harbor Master Package Endorsement.";
                }
            }
                                
            // The combined form type is expected to contain "20", which the carrier branches below
            // swap for their own code. If the text has no "20", Replace leaves it unchanged while
            // companyCd still changes.
            formTypeCombined = GetCombinedFormType(ho.FormType) + ho.State.ToUpper();  //3,4C,5C,6C

            // Fix carrier name and replace formtype
            companyCd = "20";
            // Branches are tested in order and only the first match applies: carrier name, then
            // NY, then TX, then a surplus carrier name. A TX lead whose carrier contains one of
            // the first three names keeps that code and is not marked surplus.
            if (carrier.Contains("Coastal")) 
            { 
                formTypeCombined = formTypeCombined.Replace("20", "11"); 
                companyCd = "11";
            }
            else if (carrier.Contains("Palomar")) 
            { 
                formTypeCombined = formTypeCombined.Replace("20", "35"); 
                companyCd = "35";
            }

            else if (carrier.Contains("Spinnaker")) 
            { 
                formTypeCombined = formTypeCombined.Replace("20", "30");
                companyCd = "30";
            }
            else if (ho.State == "NY")
            {
                formTypeCombined = formTypeCombined.Replace("20", "01"); 
                companyCd = "01";
            }
            else if (ho.State == "TX") 
            {
                // TX replaces the carrier name itself and marks the quote surplus even when the
                // carrier text did not say so.
                carrier = "Cabrillo Surplus";
                formTypeCombined = formTypeCombined.Replace("20", "44");
                companyCd = "44";
                surplus = true;
            }
            else if (carrier.Contains("Surplus"))
            {
                surplus = true;
                formTypeCombined = formTypeCombined.Replace("20", "11");  // company code for most macc programs
                companyCd = "11";
                
                // A surplus carrier cancels a package chosen above, clearing addDesc with a note.
                // This branch is reached only when none of the earlier carrier or state tests
                // matched.
                if (harborMasterPackage == "yes")
                {
                    addDesc = "";
                    pqMessages += "Harbor Master Package is not available for Surplus Carrier.\r\n";
                    
                }
                harborMasterPackage = "no";
            }

            // These are dwelling defaults. The mobile home block inside the FL section later
            // replaces lobcd and formNumber and clears companyCd.
            lobcd = "HOME";

            formNumber = "CABRILLO-WEB-QUOTE-DF";

            // Both are cleared here and refilled only for MHO in the FL mobile home block.
            lossSettlement = "";
            bookTransfer = "";

            // mobileHome covers both MHO and MDP and gates the lot splitting, entity type and roof
            // steps below.
            if (MHO || MDP) { mobileHome = true; }
            else { mobileHome = false; }

            purchaseDate = ho.PurchaseDate;

            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            if (!MHO)
            {
                // Acreage is left untouched for MHO. Example: overFiveAcres "12 acres" gives "12".
                // A value with no digits, or zero, falls back to "5", and leads not over five
                // acres get "1".
                if (ho.underwriting.MoreThan5Acres == true)
                {
                    if (CF.ConvertStringToInteger(CF.GetNumbersOnly(overFiveAcres)) > 0) { acreage = CF.GetNumbersOnly(overFiveAcres); }
                    else { acreage = "5"; }
                }
                else { acreage = "1"; }
            }

            // Claims are fetched only when the lead says "Yes". The count string comes from
            // GetClaims over the records for this agency and client.
            if (ho.Claims == "Yes") { numberOfLosses = GetClaims(QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id)); }
            else { numberOfLosses = "0"; }

            // Bill-to and the pay plan are both derived from the same BillTo answer.
            billTo = GetBillTo(ho.BillTo);
            payPlan = GetPaymentPlan(ho.BillTo);
            // Only the quote field gets the "St." form. ho.County keeps "Saint", and the county
            // list checks further down match against ho.County.
            county = ho.County.Replace("Saint", "St.");


            // FOR ALL OTHER PERILS - If not the current address of the insured, provide the address
            // Primary address is applicant/insureds. But if non-primary risk we must provide current address of insured
            // Usage Type here will tell us or Primary/Secondary
            if (ho.NewPurchase == "Yes" || (!string.IsNullOrEmpty(purchaseDate) && CF.GetDaysDifferenceFromDate(purchaseDate) >= -60))
            {
                // This branch is entered when the lead says new purchase, or when CF's day
                // difference for the purchase date is -60 or more. An empty purchase date
                // qualifies only through NewPurchase.
                if (HO6) { sameAsCurrentAddress = "N"; }
                newPurchase = "yes";

                // The prior address comes from the first usable source in this order: a stored
                // previous address with a non-empty street line, then the client's address when
                // the client is not international, otherwise the risk address itself.
                PreviousAddress pa = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");

                if (pa != null && !string.IsNullOrEmpty(pa.Address))
                {
                    priorAddress = pa.Address;
                    priorAddress2 = pa.Address2;
                    priorCity = pa.City;
                    priorState = pa.State;
                    priorZip = pa.Zip;
                }
                else if (client.International == false)
                {
                    //Previous address for insured 
                    priorAddress = client.Address;
                    priorAddress2 = client.Address2;
                    priorCity = client.City;
                    priorState = client.State;
                    priorZip = client.Zip;
                }
                else
                {
                    priorAddress = ho.Address;
                    priorAddress2 = ho.Address2;
                    priorCity = ho.City;
                    priorState = ho.State;
                    priorZip = ho.Zip;
                }
            }
            else
            {
                // When the purchase is not new, the prior address fields are not touched and keep
                // whatever they held before.
                newPurchase = "no";
            }

            // Mobile Home Fix
            if (mobileHome && !string.IsNullOrWhiteSpace(priorAddress) && priorAddress.ToUpper().Contains(" LOT "))
            {
                // Splits a street line on a " LOT " token. Example: "12 OAK RD LOT 7" becomes "12
                // OAK RD" with "7" as the second line. The text is upper-cased along the way. An
                // address with two tokens gives three parts and is left unchanged.
                string[] pd = priorAddress.ToUpper().Replace(" LOT ", "*").Split('*');
                if (pd.Length == 2)
                {
                    priorAddress = pd[0].Trim();
                    priorAddress2 = pd[1].Trim();
                }
            }

            // A rental HO6 whose client address differs from the risk address, compared without
            // case, is marked not the same as the current address. The new purchase branch above
            // can also set this.
            if (HO6 && ho.UsageType == "Rental" && client.Address.ToLower() != ho.Address.ToLower()) { sameAsCurrentAddress = "N"; }

            if (!mobileHome)
            {
                // Entity type is mapped only for non-mobile risks. For MHO and MDP, insuredType
                // keeps its prior value, and the SC and TX checks later read it.
                insuredType = GetEntityType(client.EntityType);
                if (insuredType == "LLC" || insuredType == "Corp") {
                    pqMessages += "Corporation / LLC engaged in Commerce set to No.  Verify and update before binding.\r\n\r\n";
                    // commerce is forced to "no" for LLC and Corp here. The SC block later
                    // replaces it with the business-on-premises answer.
                    commerce = "no"; }
            }

            if (mobileHome)
            {
                // For mobile homes, the risk address is split into street and lot. A non-blank
                // Address2 is taken as the lot. Otherwise a single " LOT " token in Address is
                // used, as in the prior address split.
                if (client.CreditPermission == "Yes") { orderCredit = "true"; }
                else { orderCredit = "false"; }

                mhAddress = ho.Address;
                if (!string.IsNullOrWhiteSpace(ho.Address2)) { mhLot = ho.Address2; }
                else if (!string.IsNullOrWhiteSpace(ho.Address) && ho.Address.ToUpper().Contains(" LOT "))
                {
                    string[] addr = ho.Address.ToUpper().Replace(" LOT ", "*").Split('*');
                    if (addr.Length == 2)
                    {
                        mhAddress = addr[0].Trim();
                        mhLot = addr[1].Trim();
                    }
                }
            }
            else { orderCredit = SetTrueFalseToYesOrNo(client.CreditPermission == "Yes"); }

            // Default to gather credit.  If don't have client permission to run credit, change to false.
            if (client.CreditPermission == "Yes") { orderCredit = "true"; }
            else { orderCredit = "false"; }

            // The note is added whenever permission is "Yes" and MHO is not set, so MDP is
            // included. orderCredit, set in both branches above, ends as "true" or "false" from
            // the permission check just before this line.
            if (client.CreditPermission == "Yes" && MHO == false) { pqMessages += "Per Carrier request, Insurance score was not run during quote and premium is based on estimated score. Insurance Score can be run on site before binding.\r\n\r\n"; }

            creditScore = GetCreditScore(client.AssumedCreditScore);

            stories = GetStories(ho.Stories);

            roofYear = ho.YearBuilt;
            // A roof update year replaces the year built unless it is empty or contains "0001".
            if (!string.IsNullOrEmpty(ho.UpdateRoofYear) && !ho.UpdateRoofYear.Contains("0001")) { roofYear = ho.UpdateRoofYear; }

            // Roof age is floored at zero. Example: a roofYear ahead of the current year gives a
            // negative difference and "0".
            roofage = (CF.GetYearsDifferenceFromYear(roofYear) < 0) ? "0" : CF.GetYearsDifferenceFromYear(roofYear).ToString();
            // Foundation is skipped for NC, which fills floodFoundation from the same answer in
            // its own block.
            if (!NC)
            {
                foundation = GetFoundation(ho.FoundationType);
            }
            construction = GetConstruction(ho.Construction);

            // Roof material and shape are set here only for dwellings. Mobile homes get
            // roofMaterial from GetRoofMaterialMH inside the FL block.
            if (!mobileHome)
            {
                roofMaterial = GetRoofMaterial(ho.RoofMaterial);
                roofShape = GetRoofShape(ho.RoofShape);
            }

            SetHeatSource();

            // Only supplying next value if water heater year is updated and fill out is required.
            if (!string.IsNullOrWhiteSpace(ho.WaterHeaterYear))
            {
                // Water heater type and location are filled only when a water heater year is
                // present. Otherwise both keep their earlier values.
                waterHeaterType = "TR";
                waterHeaterLocation = GetWaterHeaterLocation(ho.WaterHeaterLocation);
            }

            structureType = GetStructureType(ho.StructureType);
            fireStation = GetFireStation(ho.FireStation);
            fireHydrant = GetFireHydrant(ho.FireHydrant);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            sprinklers = GetSprinklers(ho.Sprinklers);
            numberOfFamilies = GetNumberOfFamilies(ho.Families);

            // occupancy is mapped from the usage type, but the rental, primary and months-occupied
            // steps below read ho.UsageType directly.
            occupancy = GetUsageType(ho.UsageType);

            // RCE wins when rceValue has any digits. Coverage A becomes rceValue rounded with a
            // step of 1000. ho.CoverageB, C and D are rewritten on the lead from their percentages
            // unless marked "Custom", so later steps read the recomputed amounts.
            if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(rceValue)))
            {
                coverageA = CF.RoundUp(rceValue, 1000);

                if (ho.CoverageBPercent != "Custom") { ho.CoverageB = CF.GetCoverageBFromPercent(coverageA, ho.CoverageBPercent); }
                if (ho.CoverageCPercent != "Custom") { ho.CoverageC = CF.GetCoverageCByPercent(coverageA, ho.CoverageCPercent); }
                if (ho.CoverageDPercent != "Custom") { ho.CoverageD = CF.GetCoverageDFromPercent(coverageA, ho.CoverageDPercent); }

                Logging.writeLog("RCE was run and amount is " + rceValue, LogFileName);
                pqMessages = pqMessages + "RCE was run and amount is " + rceValue + ".\r\n";
            }
            // If RCE is not run, grab the coverage amounts from the dwelling page as entered.
            else
            {
                // Without a usable RCE value, the Coverage A entered on the lead is used. The log
                // lines only record why, and only when an RCE was asked for.
                if (ho.RCE == true)
                {
                    pqMessages += "RCE was requested but no RCE value was returned.  Quoted with Coverage A from BelmeRo.\r\n";
                    Logging.writeLog("RCE was requested but no RCE value was returned.  Quoted with Coverage A from BelmeRo " + ho.CoverageA + ".", LogFileName );
                    Logging.writeLog("Coverages from BelmeRo - CoverageB: " + ho.CoverageB + ", CoverageBPct: " + ho.CoverageBPercent + ",  CoverageC: " + ho.CoverageC + ", CoverageCPct: " + ho.CoverageCPercent, LogFileName);
                }

                coverageA = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageA), 1000);
            }

            // Coverage B coverages added for FL & NC for minimum/maximum.
            double coverageAValue = CF.ConvertStringToDouble(coverageA);

            // Coverage B is sent as a percent for DP3 and MDP, where a custom amount is first
            // turned back into a percent. It is fixed at "10" for NY and sent as an amount
            // otherwise. coverageAValue, read once above, is not refreshed when the FL block
            // raises a DP3 coverageA.
            if (DP3 || MDP)
            {
                if (ho.CoverageBPercent == "Custom") { covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB); }
                else { covBPct = ho.CoverageBPercent; }

                coverageBPct = GetCoverageBPct(covBPct);
            }
            else if (NY)
            {
                coverageBPct = "10";
            }
            else
            {
                // On the amount path, the entered amount is rounded with a step of 100. Without an
                // amount, the lead's percentage is used, and "2" is passed as the percentage when
                // it is blank or "Custom".
                if (!string.IsNullOrEmpty(ho.CoverageB)) { coverageB = CF.RoundUp(CF.GetNumbersOnly(ho.CoverageB), 100); }
                else
                {
                    Logging.writeLog("Coverage B amount blank, set from Coverage B % " + ho.CoverageBPercent, LogFileName);
                    if (!string.IsNullOrEmpty(ho.CoverageBPercent) && ho.CoverageBPercent != "Custom")
                        coverageB = CF.RoundUp(CF.GetCoverageBFromPercent(coverageA, ho.CoverageBPercent), 100);
                    else
                        coverageB = CF.RoundUp(CF.GetCoverageBFromPercent(coverageA, "2"), 100);
                }
            }

            coverageC = CF.GetNumbersOnly(ho.CoverageC);
            // HO6 Coverage C is raised to 25000 when smaller. Example: "18000" becomes "25000".
            if (HO6 && (CF.ConvertStringToDouble(CF.GetNumbersOnly(coverageC)) < 25000)) coverageC = "25000";

            if (MDP) { coverageC = GetValidCoverageC(coverageC); }

            // NC keeps Coverage B between 10% and 20% of Coverage A, and Coverage C at or below
            // 70%, adding a note for each change. Example: Coverage A 200000 allows B from 20000
            // to 40000, so B 15000 becomes "20000", B 50000 becomes "40000", and C 150000 is cut
            // to "140000".
            if (NC == true)
            {
                int cbD = CF.ConvertStringToInteger(coverageB);
                double cbDMin = coverageAValue * 0.10;
                double cbDMax = coverageAValue * 0.20;

                if (cbD < cbDMin)
                {
                    coverageB = cbDMin.ToString();
                    pqMessages = pqMessages + "Other Structures - Coverage B updated to " + coverageB + " to meet carrier minimum.\r\n";
                }
                else if (cbD > cbDMax)
                {
                    coverageB = cbDMax.ToString();
                    pqMessages = pqMessages + "Other Structures - Coverage B updated to " + coverageB + " to meet carrier maximum.\r\n";
                }

                int ccD = CF.ConvertStringToInteger(coverageC);
                double ccDMax = coverageAValue * 0.70;

                if (ccD > ccDMax)
                {
                    coverageC = ccDMax.ToString();
                    pqMessages = pqMessages + "Personal Property - Coverage C updated to " + coverageC + " to meet carrier maximum.\r\n";
                }
            }

            // Two liability forms come from the same answer. DP3 and MDP use the EDP form for
            // coverageE and carry no Coverage F.
            coverageE = GetCoverageE(ho.CoverageE);
            coverageEF = GetCoverageEDP(ho.CoverageE);

            if (DP3 || MDP)
            {
                coverageF = "";
                coverageE = coverageEF;
            }
            else { coverageF = GetCoverageF(ho.CoverageF); }

            lossAssessment = GetLossAssessment(ho.LossAssessment);
            // yearBuiltInt feeds the wind mitigation year test and the later SC, NC and SC year
            // tests.
            yearBuiltInt = CF.ConvertStringToInteger(ho.YearBuilt);

            // Hurricane Deductible
            allOtherPerils = GetAllOtherPerils(ho.AllOtherPerilsDeductible);
            // HO6 Since HO6 must include AOP and Wind Separately
            if (HO6)
            {
                // HO6 offers these AOP amounts and hurricane percentages to the combo search. A
                // hurricane deductible already held in the field is kept rather than recomputed
                // from the lead.
                SiteAOP = new double[] { 1000.00, 2500.00, 5000.00 };
                SiteHurr = new double[] { 1.00, 2.00, 5.00, 10.00, 20.00, 500.00 };

                if (String.IsNullOrEmpty(hurricaneDeductible))
                {
                    // The HO6 mapping depends on coverageA as well as the lead answer. The result
                    // is logged both before and after the combo search.
                    hurricaneDeductible = GetHurricaneDeductibleHO6(ho.HurricaneDeductible, coverageA);
                    Logging.writeLog("Hurricane Deductible set to: " + hurricaneDeductible, LogFileName);
                }

                // Unless the deductible is "EXC", CF.GetBestAOPWindCombo picks a pair from the
                // site lists given the mapped AOP and hurricane values, and both fields take its
                // result.
                if (hurricaneDeductible != "EXC")
                {
                    Tuple<string, string> aopWindResult = CF.GetBestAOPWindCombo(SiteAOP, SiteHurr, coverageA, allOtherPerils, hurricaneDeductible);
                    allOtherPerils = aopWindResult.Item1;
                    hurricaneDeductible = aopWindResult.Item2;
                    Logging.writeLog("Hurricane Deductible set to: " + hurricaneDeductible, LogFileName);
                }
            }
            else if (NC == true)
            {
                // NC reads the wind/hail answer into hurricaneDeductible. A mapped value of "NC"
                // skips the combo search, and wind then copies the final deductible.
                SiteAOP = new double[] { 1000, 2500 };
                SiteHurr = new double[] { 1.00, 2.00, 5.00 };

                hurricaneDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
                Logging.writeLog("Hurricane Deductible set to: " + hurricaneDeductible, LogFileName);

                if (hurricaneDeductible != "NC")
                {
                    Tuple<string, string> aopWindResult = CF.GetBestAOPWindCombo(SiteAOP, SiteHurr, coverageA, allOtherPerils, hurricaneDeductible);
                    allOtherPerils = aopWindResult.Item1;
                    hurricaneDeductible = aopWindResult.Item2;
                    Logging.writeLog("Hurricane Deductible set to: " + hurricaneDeductible, LogFileName);
                }

                // For LIability Tab.  Wind Mit based on Wind Hail Deductible for NC
                wind = hurricaneDeductible;
                Logging.writeLog("Wind set to: " + wind, LogFileName);
            }
            else if (SC == true)
            {
                // SC works like NC, but wind is always "NC" here whatever deductible is chosen.
                SiteAOP = new double[] { 1000, 2500 };
                SiteHurr = new double[] { 1.00, 2.00, 5.00 };

                hurricaneDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
                Logging.writeLog("Hurricane Deductible set to: " + hurricaneDeductible, LogFileName);

                wind = "NC";
                Logging.writeLog("Wind set to: " + wind, LogFileName);

                if (hurricaneDeductible != "NC")
                {
                    Tuple<string, string> aopWindResult = CF.GetBestAOPWindCombo(SiteAOP, SiteHurr, coverageA, allOtherPerils, hurricaneDeductible);
                    allOtherPerils = aopWindResult.Item1;
                    hurricaneDeductible = aopWindResult.Item2;
                    Logging.writeLog("Hurricane Deductible set to: " + hurricaneDeductible, LogFileName);
                }
            }

            else if (TX == true)
            {
                // TX stores its result in windHailDeductible rather than hurricaneDeductible, and
                // uses wider AOP and percentage lists.
                SiteAOP = new double[] { 1000, 2500, 5000, 7500, 10000, 25000, 50000 };
                SiteHurr = new double[] { 1.00, 2.00, 3.00, 5.00, 10.00, 15.00, 25.00 };

                windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
                Logging.writeLog("Wind Hail Deductible set to: " + windHailDeductible, LogFileName);

                if (windHailDeductible != "NC")
                {
                    Tuple<string, string> aopWindResult = CF.GetBestAOPWindCombo(SiteAOP, SiteHurr, coverageA, allOtherPerils, windHailDeductible);
                    allOtherPerils = aopWindResult.Item1;
                    windHailDeductible = aopWindResult.Item2;
                    Logging.writeLog("Wind Hail Deductible set to: " + windHailDeductible, LogFileName);
                }

                // For Cabrillo TX, if allowable to request 1% W/H too, but must have a 2% minimum or match aop.  For counties list alter to 2% instead.
                if (windHailDeductible == "1" && TXMinimumWindHail2Pct.Contains(ho.County))
                {
                    // After the combo search, a 1 percent result in a county listed in
                    // TXMinimumWindHail2Pct is raised to 2 with a note. Counties are matched on
                    // the exact ho.County text.
                    windHailDeductible = "2";
                    pqMessages = pqMessages + "Wind Hail Deductible set to 2%, the minimum allowed for " + ho.County + " county.\r\n"; 
                    Logging.writeLog("Wind Hail Deductible set to: " + windHailDeductible, LogFileName);
                }
            }
            else 
            {
                // Any other state, NY included, maps the hurricane answer directly with no combo
                // search. allOtherPerils keeps the value from GetAllOtherPerils.
                hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
                Logging.writeLog("Hurricane Deductible set to: " + hurricaneDeductible, LogFileName);
            }

            ordinanceOrLaw = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance);
            personalInjuryCoverage = SetTrueFalseToYesOrNo(ho.PersonalInjuryCoverage);

            optionalPersonalPropertyReplacementCost = SetTrueFalseToYesOrNo(ho.OptionalPersonalPropertyReplacementCost);

            if (FL == true && HO3 == true)
            {
                // FL HO3 gets an early limited water value: "yes" for a home more than eight years
                // old in one of the named counties. The limited water rule in the FL block runs
                // for every HO3 and replaces this value. The note added here stays in pqMessages.
                increaseReplacementCostOnDwelling = SetTrueFalseToYesOrNo(ho.IncreaseReplacementCostOnDwelling);
                waterLimitVal = (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 8 && (ho.County == "Miami-dade" || ho.County == "Palm Beach" || ho.County == "Broward" || ho.County == "Oscela" || ho.County == "Orange" || ho.County == "Seminole")) ? "yes" : "no" ;
                if (waterLimitVal == "yes")
                {
                    pqMessages = pqMessages + "Based on age of home in " + ho.County + " county, only Limited Water Damage available.\r\n";
                }
            }
            else if (FL == true && HO6 == true)
            {
                waterLimitVal = "no";
            }
            else if (NC == true || SC == true)
            {
                // NC and SC use "25" or "None" for this answer instead of yes/no. TX sets it later
                // as yes/no.
                if (ho.IncreaseReplacementCostOnDwelling == true) { increaseReplacementCostOnDwelling = "25"; }
                else { increaseReplacementCostOnDwelling = "None"; }
            }

            // HO6 sends the digits of the entered screened amount. Other forms derive the amount
            // from the lead through CF first.
            if (HO6) { screenedCoverage = CF.GetNumbersOnlyOrReturnEmpty(ho.ScreenedCoverage); }
            else { screenedCoverage = GetScreenedCoverage(CF.GetScreenedEnclosureAmount(ho)); }

            dateOfBirth = client.DateOfBirth;
            // A missing birth date, or one containing "0001", is replaced by a fixed default so
            // the field is never blank.
            if (string.IsNullOrEmpty(dateOfBirth) || dateOfBirth.Contains("0001")) { dateOfBirth = "01/01/1970"; }

            // Current Carrier override. Where it will go to client current carrier page; overwrites or creates if new purchase and current carrier isn't provided
            currentCarrier = ho.CurrentCarrier;
            // With no current carrier given, the fallback order is: "New Purchase" for new
            // purchases, "Unknown" when any sign of current coverage exists (insured, no lapses,
            // or a policy number), else "None".
            if (string.IsNullOrEmpty(currentCarrier))
            {
                if (newPurchase == "yes") currentCarrier = "New Purchase";
                else if (ho.CurrentlyInsured == "Yes" || ho.AnyLapses == "No" || !string.IsNullOrEmpty(ho.CurrentPolicyNumber)) currentCarrier = "Unknown";
                else currentCarrier = "None";
            }

            currentPolicyExpDate = ho.PropertyCurrentPolicyExpDate;
            // The expiration date falls back to the effective date computed above.
            if (string.IsNullOrEmpty(currentPolicyExpDate)) currentPolicyExpDate = policyEffectiveDate;

            if (DP3)
            {
                // The DP3 water deductible "2500" is paired only with an AOP of "1000". The FL
                // limited water rule may later set it to "NC".
                if (allOtherPerils == "1000") { waterDeductible = "2500"; }
                else { waterDeductible = "NC"; }

                if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                {
                    dpPool = "yes";
                    dpPoolFenced = SetTrueFalseToYesOrNo(ho.PoolFence);
                    // The pool counts as screened when flagged or when any screened enclosure
                    // square footage is entered.
                    dpPoolScreened = SetTrueFalseToYesOrNo(ho.PoolScreenedEnclosure || !string.IsNullOrEmpty(ho.ScreenedEnclosureSquareFeet));
                    dpPoolDivingboardSlide = SetTrueFalseToYesOrNo(ho.PoolDivingboardSlide);
                }
                else { dpPool = "no"; }

                dpBusinessOnPremises = SetTrueFalseToYesOrNo(!string.IsNullOrEmpty(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No");
                dpTrampoline = SetTrueFalseToYesOrNo(ho.underwriting.Trampoline);

                barsOnWindows = "no";
            }

            // badDog starts at "no". A bite history or vicious flag sets "yes" directly. Otherwise
            // the '*'-separated breed list is scanned, and the first breed found in
            // dogBreedsIneligible sets "yes" and stops the scan. Empty entries are skipped.
            badDog = "no";
            if (ho.underwriting.DogWithBiteHistory || ho.underwriting.ViciousDog) 
            { badDog = "yes"; }
            else if (!string.IsNullOrEmpty(ho.underwriting.DogBreeds))
            {
                string[] dls = ho.underwriting.DogBreeds.Split('*');
                for (int i = 0; i < dls.Length; i++)
                {
                    if (!string.IsNullOrEmpty(dls[i]) && dogBreedsIneligible.Contains(dls[i]))
                    {
                        badDog = "yes";
                        break;
                    }
                }
            }

            // The result is copied to the dwelling field for DP3 and MDP, to the homeowner field
            // only for SC, and nowhere else.
            if (DP3 || MDP)
            {
                dpBadDog = badDog;
            }
            else if (SC == true)
            {
                hoBadDog = badDog;
            }

            if (FL == true)
            {
                // Water backup is set only for FL. In SC, the flood step below reads whatever
                // value waterBackup already held.
                waterBackup = SetTrueFalseToYesOrNo(ho.WaterBackup);
            }

            // HO3/HO6 Flood Extention and HO4 FLood Coverage
            if (FL == true || SC == true)
            {
                // FL and SC share the flood setup. The flood record is fetched for the client even
                // when no endorsement is requested, and the three flood flags start at "no".
                floodFoundation = GetFloodFoundation(ho.FoundationType);

                //Initial values
                floodCertificate = "no";
                floodSubgradeLivingArea = "no";
                floodOverWater = "no";
                flood = QRFrontDoorClient.GetFloodById(client.Id);

                // Only HO3, DP3 and MHO can take the flood endorsement. When they do, water backup
                // is dropped with a note, since the flood coverage includes it.
                if ((HO3 == true || DP3 == true || MHO == true) && ho.FloodEndorsement == true)
                {
                    addDesc += " Quote includes Flood Endorsement.";

                    // If Waterbackup was badged and now flood is added, need to change the water backup to no.
                    if (waterBackup == "yes")
                    {
                        waterBackup = "no";
                        pqMessages += "Water backup or sump overflow coverage is included in the Flood Coverage.\r\n\r\n";
                    }
                    // If there's a Elevation Certificate
                    if (flood.HaveFloodElevationCert == true)
                    {
                        floodCertificate = "yes";

                        // A flood elevation certificate calls for the C2a figure. In handsFree
                        // mode it is set to "0" with a note to verify. Otherwise a topmost modal
                        // FormFixEntry dialog is shown, the run waits until it closes, and the
                        // typed text is taken as is.
                        if (handsFree == true)
                        {
                            FloodC2AFeet = "0";
                            pqMessages += "Flood Elevation value from C2a set to 0.  Verify and update before binding.\r\n";
                        }
                        else
                        {
                            var manual = new FormFixEntry();
                            manual.txtMessage.Text = "For Cabrillo Flood endorsement, enter number of feet from C2a from the Flood Elevation Certificate.";
                            manual.txtEntry.Text = "";
                            manual.lblEntry.Text = "Value of C2a:";
                            manual.TopMost = true;
                            manual.ShowDialog();
                            FloodC2AFeet = manual.txtEntry.Text;
                        }
                    }
                    // The subgrade living area follows the flood record's "Below 0" elevation
                    // text. Over water comes from the underwriting flag.
                    if (flood.ElevationDifference == "Below 0") floodSubgradeLivingArea = "yes";
                    if (ho.underwriting.OverWater) floodOverWater = "yes";

                }
            }

            //Roof Loss Settlement.  "Actual Cash Value" requested for FL must be an endorsement based on carrier.  
            if (FL == true)
            {
                // FL HO3 and DP3 default roofLossACV to "no". A request for actual cash value
                // turns it on, with description and note text. If wind is excluded, by the lead
                // answer or by the computed deductible, only a note is added.
                if (HO3 == true || DP3 == true)
                {   roofLossACV = "no";
                    
                    if (ho.RoofLossSettlement == "Actual Cash Value" )
                    {
                        if (ho.HurricaneDeductible == "Excluded" || hurricaneDeductible == "EXC")
                        {
                            pqMessages = pqMessages + "Roof Surfaces Payment Schedule Endorsement not available when wind coverage is excluded." + Environment.NewLine;
                            Logging.writeLog("Roof Surface/Roof Loss was excluded.", LogFileName);
                        }
                        else {
                            roofLossACV = "yes";
                            addDesc += " Roof Surfaces Payment Schedule Endorsement included. ";
                            pqMessages = pqMessages + "Roof Surfaces Payment Schedule Endorsement included." + Environment.NewLine;
                        }
                    }
                    Logging.writeLog("Roof Loss ACV set to: (" + roofLossACV + ")", LogFileName);
                    
                }

                // Only for Dwelling Policy
                if (DP3 == true)
                {
                    // primary is blanked again for HO6 later, so it carries a value only for the
                    // other FL forms.
                    primary = SetTrueFalseToYesOrNo(ho.UsageType == "Primary");
                }

                // HO6 sends its own Coverage D digits. Other forms report 10% of Coverage A as
                // pqCoverageD. Example: Coverage A 250000 gives "25000".
                if (HO6)
                {   
                    coverageD = CF.GetNumbersOnlyOrReturnEmpty(ho.CoverageD);
                    pqCoverageD = coverageD;
                }
                else { pqCoverageD = (coverageAValue * 0.10).ToString(); }

                //HurricaneDeductible
                if (ho.HurricaneDeductible == "Excluded" || hurricaneDeductible == "EXC" || requoteWithoutWind == true)
                {
                    //includeWind for HO6 is "WIND", "WIND_HAIL" or NC
                    includeWind = "no";
                    // Wind is treated as excluded for any of three causes: an "Excluded" lead
                    // answer, a computed "EXC" deductible, or requoteWithoutWind. All three flags
                    // are set together in either branch.
                    excludeWind = "yes";
                    windHailExc = "yes";
                    Logging.writeLog("INCLUDE WIND: " + includeWind + " | EXCLUDE WIND: " + excludeWind + " | WINDHAILEXC: " + windHailExc, LogFileName);
                }
                else
                {
                    //includeWind for HO6 is "WIND", "WIND_HAIL" or NC
                    includeWind = "yes";
                    excludeWind = "no";
                    windHailExc = "no";
                    Logging.writeLog("INCLUDE WIND: " + includeWind + " | EXCLUDE WIND: " + excludeWind + " | WINDHAILEXC: " + windHailExc, LogFileName);
                }

                if (HO6)
                {
                    // HO6 condo details: floor defaults to "1", and the association fields get
                    // fixed placeholder values with a note to correct them on site.
                    if (String.IsNullOrEmpty(ho.Floor)) floor = "1";
                    else floor = ho.Floor;

                    hoa = "CA";
                    neighborhood = "Check Condo Association Address Options";
                    complex = "NONE";

                    pqMessages += "Verify and update Condo Association on site.\r\n";
                }

                // Rentals are recorded as zero owner-occupied months.
                if (ho.UsageType == "Rental") monthsOccupied = "0";
                else
                    monthsOccupied = GetMonthsOwnerOccupied(ho.MonthsOwnerOccupied);

                // Cement siding counts when the main construction is Hardiplank, or when a mixed
                // masonry-frame home uses it for the frame.
                cementSiding = SetTrueFalseToYesOrNo(ho.Construction == "Hardiplank Siding" || (ho.ConstructionType == "Mixed Masonry-Frame" && ho.FrameConstruction == "Hardiplank Siding"));

                if (HO3 == true)
                {
                    equipmentBreakdown = SetTrueFalseToYesOrNo(ho.EquipmentBreakdown);
                    serviceLine = SetTrueFalseToYesOrNo(ho.ServiceLine);

                    if (!string.IsNullOrEmpty(ho.PorchDeckPatio))
                    {
                        // The '*'-separated list is searched by substring, so one entry holding
                        // both words sets both flags. porch and patio are only ever set to true
                        // here, never cleared.
                        string[] ps = ho.PorchDeckPatio.Split('*');
                        foreach (var p in ps)
                        {
                            if (p.Contains("Porch")) porch = true;
                            if (p.Contains("Patio")) patio = true;
                        }
                    }

                    // If porch/patio is different than roof and none were sent in, we won't check anything.
                    coveredporch = "no";
                    // coveredporch is "yes" only when there is a porch or patio and its roof
                    // differs from the main roof.
                    if ((patio || porch) && ho.PorchRoofDifferent)
                    {
                        coveredporch = "yes";
                    }
                }

                //FUNGUS MOLD
                if (MDP)
                    fungusMold = GetFungusMoldMDP(ho.FungusMold);
                else
                    fungusMold = GetFungusMold(ho.FungusMold);
            
                // A DP3 Coverage A below 100000 is raised to "100000". This runs after Coverage B,
                // Coverage C and pqCoverageD were derived from the old amount.
                if (coverageAValue < 100000 && DP3) { coverageA = "100000"; }

                //ROOF WIND MIT
                if (mobileHome == false)
                {
                    // With a wind mitigation form, deck attachment and wall connection are mapped
                    // only for homes built before 2002. The roof covering goes to roofFBC for FL
                    // HO3 and to roofCover otherwise. Without a form, the pre-2002 fields and
                    // opening protection are "UNK".
                    if (ho.HaveWindMitForm)
                    {
                        if (yearBuiltInt < 2002)
                        {
                            roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment, yearBuiltInt);
                            roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
                        }
                        if (FL && HO3) roofFBC = GetRoofFBC(ho.RoofCovering);
                        else 
                            roofCover = GetRoofCovering(ho.RoofCovering);
                        
                        secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);

                        // Added in response to carrier URL request you only send A if no wind deductible
                        if (ho.HurricaneDeductible == "Excluded")
                        {
                            openingProtection = "A";
                        }
                        else
                        {
                            // With wind included, the lead's opening protection is mapped as
                            // answered.
                            openingProtection = GetOpeningProtection(ho.OpeningProtection);
                        }
                    }
                    else
                    {
                        if (yearBuiltInt < 2002)
                        {
                            roofDeckAttachment = "UNK";
                            roofWallConnection = "UNK";
                        }
                        openingProtection = "UNK";
                    }
                }

                identityTheft = SetTrueFalseToYesOrNo(ho.IdentityTheft);

                if (DP3)
                {
                    // DP3 theft is on unless Coverage C is exactly the text "0". An empty digits
                    // string still counts as on.
                    if (coverageC != "0") theft = "yes";
                    else theft = "no";
                }

                //FL & SC additional columns
                if (HO3 == true || DP3 == true)
                {
                    // A flat-roof DP3 skips the limited water rule and only passes through the
                    // water damage exclusion answer.
                    if (DP3 == true && ho.RoofShape == "Flat")
                    {
                        if (ho.WaterDamageExclusion == true)
                        {
                            waterDamageExclusion = "yes";
                        }
                    }
                    else { 
                        int fswaterPrevent = 30;
                        // The limited water age threshold is 30 years for DP3 and 40 for HO3.
                        // Homes in limitedWaterDamageCountyList get limited water at any age.
                        // Elsewhere a home older than the threshold does. Either way the water
                        // deductible becomes "NC".
                        if (HO3 == true) { fswaterPrevent = 40; }

                        // Limited Water Damage “50%” rule with the following Florida counties eligibility requirement of 30+ for DP and 40+ years for HO3:
                        // - Miami Dade
                        // - Palm Beach
                        // - Broward
                        // - Osceola
                        // - Orange
                        // - Seminole

                        if (limitedWaterDamageCountyList.Contains(ho.County))
                        {
                            waterLimitVal = "yes";
                            waterDeductible = "NC";
                            pqMessages = pqMessages + "For " + ho.County + " County, only Limited Water Damage is available.\r\n";
                        }
                        else
                        {
                            // The test is strictly greater than. Example: an HO3 built 45 years
                            // ago outside the listed counties gets "yes", while a DP3 exactly 30
                            // years old stays "no".
                            waterLimitVal = SetTrueFalseToYesOrNo((CF.GetYearsDifferenceFromYear(ho.YearBuilt) > fswaterPrevent));
                            if (waterLimitVal == "yes")
                            {
                                waterDeductible = "NC";
                                pqMessages += "Based on age of home, only Limited Water Damage available.\r\n";
                            }
                        }
                    }

                    sinkhole = SetTrueFalseToYesOrNo(ho.SinkholeCoverage);
                }
                else if (HO6)
                {
                    if (ho.WaterDamageExclusion == true)
                    {
                        waterDamageExclusion = "yes";
                    }
                }

                // Dog liability is yes/no for HO3, but an amount ("50000") or "NC" for HO6. Other
                // forms are untouched here.
                if (HO3) 
                { 
                    dogLiability = SetTrueFalseToYesOrNo(ho.DogLiability);
                }

                else if (HO6)
                {
                    if (ho.DogLiability) dogLiability = "50000";
                    else dogLiability = "NC";
                }

                //Mobile Home
                if (MHO || MDP)
                {
                    // Mobile home handling sits inside the FL block, so it runs only for FL. It
                    // switches the line and form number and clears companyCd, replacing the values
                    // chosen earlier.
                    lobcd = "MH";
                    formNumber = "CABRILLO-WEB-QUOTE-MH";

                    companyCd = "";
                    
                    if (MHO)
                    {
                        lossSettlement = "RCV";
                        bookTransfer = "no";
                        isCorp = GetIsCorp(client.EntityType);
                    }

                    // The mobile home record is fetched by agency database and client. The
                    // park/subdivision name falls back to the lead's subdivision and then to
                    // "Unknown", which steers the location choice below.
                    mh = QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, client.Id.ToString());
                    mhManufacturer = GetMhManufacturer(mh.Manufacturer);
                    mhParkSubdivision = mh.ParkSubdivision;

                    if (String.IsNullOrEmpty(mhParkSubdivision))
                    {
                        if (!String.IsNullOrEmpty(ho.Subdivision))
                        {
                            mhParkSubdivision = ho.Subdivision;
                        }
                        else
                        {
                            mhParkSubdivision = "Unknown";
                        }
                    }

                    // Added mhLocation and mhLandOwner for FL check by requiring it.
                    mhLocation = "";
                    // Location code and land ownership are chosen as follows. Park gives "PK", not
                    // owner. Subdivision gives "SV", owner only when the override reads "YES" in
                    // any case. None gives "PP", owner. Any other value gives "PP" as owner when
                    // the park name is "Unknown", else follows the Subdivision rule.
                    mhLandOwner = "no";
                    if (mh.Location == "Park")
                    {
                        mhLocation = "PK";
                        mhLandOwner = "no";
                    }
                    else if (mh.Location == "Subdivision") 
                    {
                        mhLocation = "SV";
                        if (mhoLandOwnerSubdivisionOverride?.ToUpper() == "YES") mhLandOwner = "yes";
                        else mhLandOwner = "no";
                    }
                    else if (mh.Location == "None")
                    { 
                        mhLocation = "PP";
                        mhLandOwner = "yes";
                    }
                    else
                    {
                        if (mhParkSubdivision == "Unknown") 
                        {
                            mhLocation = "PP";
                            mhLandOwner = "yes";
                        }
                        else
                        {
                            mhLocation = "SV";
                            if (mhoLandOwnerSubdivisionOverride?.ToUpper() == "YES") mhLandOwner = "yes";
                            else mhLandOwner = "no";
                        }
                    }

                    if (MHO)
                    {
                        // Storm shutters need both included wind and a wind mitigation form;
                        // otherwise they are "no".
                        if (ho.HurricaneDeductible == "Excluded" || !ho.HaveWindMitForm)
                        {
                            stormShutters = "no";
                        }
                        else
                        { 
                            stormShutters = GetStormShutters(ho.OpeningProtection); 
                        }


                        // The order of tests decides iwl. An AOP of "2500" gives "NC" first, even
                        // for an old home. Next, homes built before 1995 get "2500". Then rentals
                        // map AOP "500" to "1000" and "1000" to "2500", and leave iwl unchanged
                        // for any other AOP. All others get "NC". Example: a 2005 rental with AOP
                        // "500" gets "1000".
                        if (allOtherPerils == "2500")
                        {
                            iwl = "NC";
                        }
                        else if (CF.ConvertStringToInteger(ho.YearBuilt) < 1995)
                        {
                            iwl = "2500";
                        }
                        else if (ho.UsageType == "Rental")
                        {
                            if (allOtherPerils == "500") iwl = "1000";
                            else if (allOtherPerils == "1000") iwl = "2500";
                        }
                        else
                        {
                            iwl = "NC";
                        }

                        // Tie-down compliance goes to mhTieDown for MHO and to mhAnchored for MDP.
                        if (mh.TieDownCompliant) 
                        { 
                            mhTieDown = "yes";
                        }
                        else 
                        {
                            mhTieDown = "no";
                        }
                    }
                    else
                    {
                        if (mh.TieDownCompliant) mhAnchored = "yes"; 
                        else mhAnchored = "no";
                        
                    }

                    roofMaterial = GetRoofMaterialMH(ho.RoofMaterial);

                    if (MHO)
                    {
                        // MHO animal liability is "10000" or "EXC". Rental questions are answered
                        // only for rentals, and floorsLower is fixed at "no".
                        if (ho.DogLiability) animalLiability = "10000";
                        else animalLiability = "EXC";

                        if (ho.UsageType == "Rental")
                        {
                            writtenLease = "yes";
                            // Rented twelve months is "yes" only for an "Annual" rental term.
                            rented12Months = SetTrueFalseToYesOrNo(ho.underwriting.RentalTerm == "Annual");
                        }
                        floorsLower = "no";
                    }
                    else if (MDP)
                    {
                        // MDP clears length and width on the fetched mobile home object itself, so
                        // any later reader of mh sees them blank.
                        mh.Length = "";
                        mh.Width = "";
                        mdpBusiness = SetTrueFalseToYesOrNo(ho.BusinessOnPremises == "Business");
                        mdpAccess = "no";
                        mdpPool = SetTrueFalseToYesOrNo(!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None");

                        if (mdpPool == "yes")
                        {
                            mdpDivingBoard = SetTrueFalseToYesOrNo(ho.PoolDivingboardSlide);
                        }

                        dpTrampoline = SetTrueFalseToYesOrNo(ho.underwriting.Trampoline);
                        // The occupant count is "2" when the client has both a first and a last
                        // name, else "1".
                        if (!string.IsNullOrEmpty(client.NameFirst) && !string.IsNullOrEmpty(client.NameLast))
                        {
                            numberOfOccupants = "2";
                        }
                        else
                        {
                            numberOfOccupants = "1";
                        }
                        
                        farm = SetTrueFalseToYesOrNo(ho.underwriting.FarmAnimals);
                        
                        rentalFrequency = GetRentalFrequency(ho.underwriting.RentalTerm);
                    }

                    //Land Owner override
                    if (mhLandOwner == "no" && coverageEF != "NC" && (mhLocation == "PP" || mhLocation == "SV"))
                    { 
                        // A non-owner site keeps no liability or med pay. Since "PP" is always
                        // paired with land owner "yes", this fires only for "SV" without the
                        // override.
                        coverageEF = "NC";
                        pqMessages += "Liability and Med Pay excluded based on carrier requirements.\r\n";
                    }

                }  //ALL OTHER PERILS FOR MOBILE HOME RISKS OVER

                // For HO6, primary and rented are blanked as well. The rental block further down
                // runs for FL and sets rented again.
                if (HO6)
                {
                    // to not put into ds2 to tell nested form to use basic render
                    includeWind = "";
                    Logging.writeLog("INCLUDE WIND: " + includeWind, LogFileName);
                    primary = "";
                    rented = "";
                }
            }  //ALL OTHER PERILS FOR FL OVER

            // NC Specific
            if (NC == true)
            {
                // anyUpdates is "yes" when any of the electrical, plumbing or heating update years
                // is non-blank and differs from the year built.
                anyUpdates = SetTrueFalseToYesOrNo(!string.IsNullOrWhiteSpace(ho.UpdateElectricalYear) && ho.UpdateElectricalYear != ho.YearBuilt || (!string.IsNullOrWhiteSpace(ho.UpdatePlumbingYear) && ho.UpdatePlumbingYear != ho.YearBuilt) || (!string.IsNullOrWhiteSpace(ho.UpdateHeatingYear) && ho.UpdateHeatingYear != ho.YearBuilt));
                floodFoundation = GetFloodFoundation(ho.FoundationType);
                smokeDetector = SetTrueFalseToYesOrNo(ho.FireAlarm != "None");
                refrigeratedContents = SetTrueFalseToYesOrNo(ho.RefrigeratedContents);
                golfCart = "0";
                // added for NC: Animal Liability cannot be added if Liability coverage is only 100,000 to present policy.
            

                if (coverageE == "100000" && ho.DogLiability == true)
                {
                    // With liability at "100000" and dog liability wanted, the exclusion is forced
                    // to "yes" with a note. Otherwise the exclusion simply mirrors not wanting dog
                    // liability.
                    pqMessages += "Animal Liability is not available when Liability coverage is only $100,000. Animal Liability not included on quote.\r\n";
                    animalLiabilityExclude = "yes";
                }
                else
                {
                    animalLiabilityExclude = SetTrueFalseToYesOrNo(ho.DogLiability == false);
                }
            }

            // TX, SC & NY Updates
            if (NY)
            {
                // NY sends Coverage C as a percent. A custom amount is turned into a percent
                // against Coverage A and mapped, and the amount field is blanked so only the
                // percent goes out.
                if (ho.CoverageCPercent == "Custom") covCPct = CF.GetCoverageCPercent(coverageA.ToString(), ho.CoverageC); else covCPct = ho.CoverageCPercent;
                coverageCPct = GetCoverageCPct(covCPct);
                coverageC = "";
            }

            if (SC == true)
            {
                // SC does not send same-as-current address, which also clears any "N" set earlier
                // for HO6.
                sameAsCurrentAddress = "";
                specPP = "no";
                priorLiability = GetPriorLiability(ho.PriorLiabilityLimits);

                // windPool mirrors wind-only eligibility, and the same answer decides below
                // whether an "Excluded" wind answer can take effect.
                if (ho.WindOnlyEligible == "Yes") { windPool = "yes"; }
                else { windPool = "no"; }
                if (insuredType == "LLC" || insuredType == "Corp")
                {
                    // hoBusinessOnPremises is computed here from the lead, the same way the NC/SC
                    // block below computes it.
                    hoBusinessOnPremises = SetTrueFalseToYesOrNo(!string.IsNullOrEmpty(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No");
                    commerce = hoBusinessOnPremises;
                }

                // SC animal liability uses "50000" or "EXC", and children is fixed at "no".
                if (ho.DogLiability) animalLiability = "50000";
                else animalLiability = "EXC";
                children = "no";
               
                // firstTimeOwner is set only for new purchases, from the prior liability answer.
                if (newPurchase == "yes")
                {
                    firstTimeOwner = SetTrueFalseToYesOrNo(ho.PriorLiabilityLimits == "First Time Home Buyer");
                }

                // Wind can be excluded only when the risk is wind-only eligible. Otherwise the
                // quote keeps wind and addDesc explains why. SC is outside the later NC/TX block,
                // so this value stands for SC.
                if (ho.WindHailDeductible == "Excluded") 
                {
                    if (ho.WindOnlyEligible == "Yes")
                    { 
                        excludeWind = "yes";
                        Logging.writeLog("EXCLUDE WIND: " + excludeWind, LogFileName);
                    }
                    else
                    {
                        addDesc += "Quoted with wind. Risk must be in the wind pool to exclude wind.";
                        excludeWind = "no";
                        Logging.writeLog("EXCLUDE WIND: " + excludeWind, LogFileName);
                    }
                }
                else
                { 
                    excludeWind = "no";
                    Logging.writeLog("EXCLUDE WIND: " + excludeWind, LogFileName);               
                }

                // The building code discount applies when claimed, or when the home was built in
                // 2006 or later.
                if ((ho.BuildingCodeDiscount == "Yes") || yearBuiltInt >= 2006)
                    buildingCodeDiscount = "yes";
                else
                    buildingCodeDiscount = "no";


                // SC maps opening protection from the lead whether or not a wind mitigation form
                // exists.
                openingProtection = GetOpeningProtection(ho.OpeningProtection);

                maritalStatus = GetMaritalStatus(client.MaritalStatus);

                if (ho.PrimaryHeatSource == "Propane") propaneTank = "Above"; 
                else propaneTank = "NA";
                    
                // A lienholder is assumed for a mortgage or for mortgage billing.
                if (ho.Mortgage == "Yes" || ho.BillTo == "Mortgage Billed")
                {
                    lienHolder = "yes";
                }
                else
                {
                    lienHolder = "no";
                }
                if (ho.underwriting.SinkholeActivity)
                {
                    sinkActivity = "yes";
                }
                else
                {
                    sinkActivity = "no";
                }

                // Bankruptcy is "yes" only with a foreclosure flag and a non-blank years value
                // that converts to 5 or fewer. Example: "3" gives "yes" and "7" gives "no".
                if (ho.underwriting.Foreclosure && !string.IsNullOrWhiteSpace(ho.underwriting.BankruptcyYears) && !(CF.ConvertStringToInteger(ho.underwriting.BankruptcyYears) > 5))
                {
                    bankruptcy = "yes";
                }
                else
                {
                    bankruptcy = "no";
                }
            }

            // TX Specific.
            // HO3 information is already collected for NC/SC/FL
            if (TX == true)
            {
                // TX fills here the HO3-style fields that FL, NC and SC set in their own blocks.
                coverageD = CF.GetNumbersOnly(ho.CoverageD);
                increaseReplacementCostOnDwelling = SetTrueFalseToYesOrNo(ho.IncreaseReplacementCostOnDwelling);
                fungusMold = GetFungusMold(ho.FungusMold);

                // Personal injury is dropped for any insured type other than "Ind", and also when
                // liability is excluded. Both notes can be added for the same lead.
                if(personalInjuryCoverage == "yes")
                {
                    if(insuredType != "Ind")
                    {
                        personalInjuryCoverage = "no";
                        pqMessages += "Personal Injury coverage is not allowed when the Insured type is not an individual.\r\n";
                    }
                    if(coverageE == "NC")
                    {
                        personalInjuryCoverage = "no";
                        pqMessages += "Personal Injury coverage is not allowed when Liability coverage is excluded.\r\n";
                    }
                }

                // TX dog liability is a "100000" amount, removed with a note when liability is
                // "NC".
                if (ho.DogLiability) dogLiability = "100000";
                else dogLiability = "NC";

                if(dogLiability == "100000" && coverageE == "NC")
                {
                    dogLiability = "NC";
                    pqMessages += "Dog Liability coverage is not allowed when Liability coverage is excluded.\r\n";
                }

                equipmentBreakdown = SetTrueFalseToYesOrNo(ho.EquipmentBreakdown);
                serviceLine = SetTrueFalseToYesOrNo(ho.ServiceLine);

                if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                {
                    hoPool = "yes";
                    // For TX surplus, the pool counts as fenced when it is fenced or screened, or
                    // when any screened enclosure square footage digits are present.
                    surplusPoolFenced = SetTrueFalseToYesOrNo(ho.PoolFence || ho.PoolScreenedEnclosure || !string.IsNullOrEmpty(CF.GetNumbersOnly(ho.ScreenedEnclosureSquareFeet)));
                }
                else
                {
                    hoPool = "no";
                    surplusPoolFenced = "no";
                }
            }

            if (FL == true || NC == true)
            {
                // Each gated community flag is "yes" only for its exact answer, so at most one of
                // the four can be "yes".
                singleEntry = SetTrueFalseToYesOrNo(ho.GatedCommunity == "Single Entry");
                securityGuard = SetTrueFalseToYesOrNo(ho.GatedCommunity == "24 hr Manned Gate");
                securityPatrol = SetTrueFalseToYesOrNo(ho.GatedCommunity == "24 hr Security");
                passkey = SetTrueFalseToYesOrNo(ho.GatedCommunity == "Passkey Gate");
            }

            if ((FL == true || NC == true || SC == true))
            {
                // Units in firewall are sent only for townhouses and are blanked otherwise.
                if (structureType == "TOWN")
                {
                    unitsInFirewall = GetUnitsInFirewall(ho.UnitsInFirewall);
                }
                else { unitsInFirewall = ""; }
            }

            if ((FL == true || NC == true || NY == true || SC == true || TX == true))
            {
                // All five states reset rentalLength and rentalTerm first. HO3 uses rentalLength,
                // with "NA" for non-rentals. Every other form uses rentalTerm, with "0" for
                // non-rentals. SC HO3 rentals that are not annual also get a nights count.
                rentalLength = "";
                rentalTerm = "";
                if (ho.UsageType == "Rental")
                {
                    rented = "yes";
                    if (HO3)
                    {
                        rentalLength = GetRentalTerm(ho.underwriting.RentalTerm);
                        if (SC == true && rentalLength != "ANNUAL")
                        {
                            numberOfNightsRented = GetRentalNights(ho.underwriting.RentalTerm);
                        }
                    }
                    else
                    {
                        rentalTerm = GetRentalTermHO6(ho.underwriting.RentalTerm);
                    }
                }
                else
                {
                    rented = "no";
                    if (HO3)
                    {
                        rentalLength = "NA";
                    }
                    else
                    {
                        rentalTerm = "0";
                    }
                }
            }

            //FL & TX
            if (FL == true || TX == true)
            {
                // The FL and TX electrical and plumbing eligibility fields all come from the
                // breaker flag, plumbing type, year built and plumbing update year.
                ineligibleElectric = SetTrueFalseToYesOrNo(ho.underwriting.CircuitBreakerType);
                polybutylene = SetTrueFalseToYesOrNo(ho.PlumbingType == "Polybutylene");
                plumbingSupplyLineMaterial = GetPlumbingSupplyType(ho.PlumbingType);
                pexPlumbing2001Prior = GetPexPlumbing2001OrOlder(ho.YearBuilt, ho.UpdatePlumbingYear);
                plumbingDrainLineMaterial = GetPlumbingDrainType(ho.PlumbingType);
            }

            //NC & SC
            if (NC == true || SC == true)
            {
                // exteriorFinish reads the construction answer. pex is "yes" only for the exact
                // "PEX" plumbing type.
                exteriorFinish = GetExteriorFinish(ho.Construction);
                // fuses is set only for homes built before 1951. Newer homes keep its prior value.
                if (yearBuiltInt < 1951) fuses = SetTrueFalseToYesOrNo(ho.ElectricalType == "Fuses");
                pex = SetTrueFalseToYesOrNo(ho.PlumbingType == "PEX");
                //Underwritable question not ported in questionaire(start)
                slip = "no";

                // Inside and above-ground outside oil tanks both map to "Above", and an
                // underground tank maps to "In".
                if (ho.PrimaryHeatSource == "Oil tank located inside" || ho.PrimaryHeatSource == "Oil tank located outside above ground")
                    oilTank = "Above";
                else if (ho.PrimaryHeatSource == "Oil tank located outside underground")
                    oilTank = "In";
                else
                    oilTank = "NA";

                // basementFinished is computed again for NC, SC and TX below with the same rule.
                basementFinished = ho.FoundationType == "Basement" ? GetBasementFinished(ho.BasementPercentFinished) : "None";
                //Underwritable question not ported in questionaire(end)

                if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                {
                    hoPool = "yes";
                    hoPoolFenced = SetTrueFalseToYesOrNo(ho.PoolFence);
                    hoPoolDivingboardSlide = SetTrueFalseToYesOrNo(ho.PoolDivingboardSlide);
                }
                else { hoPool = "no"; }

                hoBusinessOnPremises = SetTrueFalseToYesOrNo(!string.IsNullOrEmpty(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No");
                hoTrampoline = SetTrueFalseToYesOrNo(ho.underwriting.Trampoline);
            }

            if (NC == true || TX == true)
            {
                // For NC and TX this replaces excludeWind from any earlier block, and for TX the
                // "Excluded" answer alone decides it.
                if (ho.WindHailDeductible == "Excluded")
                {
                    excludeWind = "yes";
                }
                else { excludeWind = "no"; }

                // openingProtection, set on the next line, becomes a yes/no for all openings being
                // protected, not a mapped code.
                IBHS = GetIBHS(ho.IBHS); //if answered then remove, if blank then fill a NC
                //Renewal only
                openingProtection = SetTrueFalseToYesOrNo(ho.OpeningProtection == "All Openings protected");
            }

            if (NC == true || SC == true || TX == true)
            {
                // The water backup amount applies to NC, SC and TX, while FL uses the yes/no
                // waterBackup set earlier.
                basementFinished = ho.FoundationType == "Basement" ? GetBasementFinished(ho.BasementPercentFinished) : "None";
                waterBackupAmount = GetWaterBackupAmount(ho.WaterBackupAmount);
            }

            // forceSurplusLine is always "no" on this path.
            forceSurplusLine = "no";

            if (FL == true || TX == true)
            {
                // TX blanks identity theft, months occupied and water coverage so no value is sent
                // for them.
                if (TX == true)
                {
                    identityTheft = "";
                    monthsOccupied = "";
                    waterCoverage = "";
                }

                if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                {
                    // ho32Pool is a plain pool flag for FL and TX. Any Pool value other than blank
                    // or "None" counts.
                    ho32Pool = "yes";
                }
                else { ho32Pool = "no"; }

                // SURPLUS
                srplsNoAdmitted = "yes";
                // Both surplus answers are fixed to "yes" for FL and TX.
                srplsDecline = "yes";
            }

            solarPanel = "no";



            // UpdatePackageValues runs last, and only when the package survived the checks above:
            // FL HO6 or SC HO3 outside the surplus carrier branch.
            if (harborMasterPackage == "yes")
            {
                UpdatePackageValues();
            }

            

            // Every run that reaches this point returns true. Errors from the service calls or
            // conversions are not caught in this method.
            return true;
        }
    }
}
