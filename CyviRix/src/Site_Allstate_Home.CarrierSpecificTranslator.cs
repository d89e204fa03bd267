/*
 * Turns one home-insurance lead, held in ho and client, into the instance fields for this site:
 * option texts, counts, dates and radio element ids. CarrierSpecificTranslator runs the whole pass
 * in one fixed order and returns false only when an HO-6 risk is rejected. The private helpers map
 * a single submitted value to the site's wording. Deductibles are picked by passing candidate
 * lists to CF.GetBestAOPWindCombo and then formatting the pair it returns. Outside Florida,
 * homeowners deductibles go through GetDeductibles. The claim helpers read fields of a
 * QRFrontDoor.Claim list by index.
 */
using AngleSharp.Dom;
using AngleSharp.Dom.Events;
using AngleSharp.Text;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Spreadsheet;
using Microsoft.VisualBasic;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Internal;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO.Packaging;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Policy;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using System.Text.Json.Nodes;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the instance fields in a fixed order, because later steps read fields set by
        /// earlier ones. yearBuilt feeds the coast rule, the building code and originalOwner.
        /// policyEffectiveDate feeds purchaseDate and the expiration default. product feeds
        /// condoType, the coverage minimums and the deductible lists. coverageA and coverageC feed
        /// the deductible search. Returns false only after CreateZeroQuote is called and result is
        /// set to "Risk Ineligible"; every other path returns true.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            // Only the exact text "Special" gives a Special quote; null, empty or any other value
            // falls to Broad. Both branches add a note to addDesc.
            if (broadPolicy == "Special")
            {
                addDesc += $"Quoted as Special. ";
                policyType = "Special";
            }
            else
            {
                addDesc += $"Quoted as Broad. ";
                policyType = "Broad";
            }

            yearBuilt = CF.ConvertStringToInteger(ho.YearBuilt);

            String reject = "";
            // The coast rule applies only to HO-6 forms. The four listed counties use a 2.0-mile
            // limit and all other counties use 0.5 miles. For example, 1.5 miles with a 1995 build
            // is rejected in Broward, but passes elsewhere because 1.5 is not below 0.5.
            if (ho.FormType.Contains("HO-6"))
            {
                if (ho.County == "Palm Beach" || ho.County == "Broward" || ho.County == "Miami-dade" || ho.County == "Collier")
                {
                    // Special Math for specified counties
                    if ((CF.GetNumbersAndDecimalOnly(ho.MilesToCoast) != "0") && CF.ConvertStringToDouble(ho.MilesToCoast) < 2)
                    {
                        if (yearBuilt < 2001)
                            reject = ho.County + ": Distance to Coast less than 2.0 miles must have Year Built 2001 or newer.";
                    }
                }
                else
                {
                    // A distance whose digits-and-decimal form is exactly "0" skips the test, so a
                    // zero distance is never treated as close to the coast.
                    if ((CF.GetNumbersAndDecimalOnly(ho.MilesToCoast) != "0") && CF.ConvertStringToDouble(ho.MilesToCoast) < 0.5)
                    {
                        if (yearBuilt < 2001)
                            reject = "Distance to Coast less than 0.5 miles must have Year Built 2001 or newer.";
                    }
                }
                // An empty reject string means the risk passed, or that the form was not tested at
                // all.
                if (!string.IsNullOrWhiteSpace(reject))
                {
                    CreateZeroQuote(reject);
                    result = "Risk Ineligible";
                    return false;
                }
            }

            // If CF.GetDaysDifferenceFromDate reports more than 365 days, the date is replaced
            // with a date 365 days from now, in MM/dd/yyyy form.
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 365)
                policyEffectiveDate = DateTime.Now.AddDays(365).ToString("MM/dd/yyyy");

            // An unmatched form type maps to "Auto & Home", and HO-8 maps to an empty string.
            // Neither value meets any of the product checks below, so both take the else branches.
            product = GetProduct(ho.FormType);

            // A credit run needs the client's permission and an agency that is not in
            // BelmeRoCompanyQRIDs. Without both, the Price_Estimate path is used.
            if (client.CreditPermission == "Yes" && !QRGlobals.BelmeRoCompanyQRIDs.Contains(QRGlobals.agency.QRId))
            {
                runCredit = true;
                easyQuoteId = "Easy_Quote";
            }
            else
            {
                runCredit = false;
                easyQuoteId = "Price_Estimate";
            }

            if (product == "Condominium")
                condoType = GetCondoType(ho.Stories);

            // Names are stripped of special characters and digits, then of diacritics. A middle
            // initial is taken only when the stripped middle name is not blank. Otherwise
            // middleInitial keeps whatever value it already had.
            firstName = CF.RemoveDiacritics(CF.RemoveSpecialCharactersAndNumbers(client.NameFirst));
            lastName = CF.RemoveDiacritics(CF.RemoveSpecialCharactersAndNumbers(client.NameLast));
            if (!string.IsNullOrWhiteSpace(CF.RemoveSpecialCharactersAndNumbers(client.NameMiddle)))
                middleInitial = CF.RemoveDiacritics(CF.RemoveSpecialCharactersAndNumbers(client.NameMiddle)).Substring(0, 1);
            occupation = GetIndustry(client.Industry);
            occupationDescription = client.Occupation;
            coAppFirstName = CF.RemoveDiacritics(CF.RemoveSpecialCharactersAndNumbers(client.CoApplicantNameFirst));
            coAppLastName = CF.RemoveDiacritics(CF.RemoveSpecialCharactersAndNumbers(client.CoApplicantNameLast));
            if (!string.IsNullOrWhiteSpace(CF.RemoveSpecialCharactersAndNumbers(client.CoApplicantNameMiddle)))
                coAppMiddleInitial = CF.RemoveDiacritics(CF.RemoveSpecialCharactersAndNumbers(client.CoApplicantNameMiddle)).Substring(0, 1);

            maritalStatus = GetMaritalStatus(client.MaritalStatus);
            // A co-applicant is filled only when all five fields are present. Without one, a
            // status of "Married and lives with Spouse" becomes "Single (Never Married)", because
            // no spouse details will be entered.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && !string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth) && !string.IsNullOrWhiteSpace(client.CoApplicantGender) && !string.IsNullOrWhiteSpace(client.CoApplicantMaritalStatus))
            {
                fillCoApp = true;
                coAppMaritalStatus = GetMaritalStatus(client.CoApplicantMaritalStatus);
                occupationCoApplicant = GetIndustry(client.CoApplicantIndustry);
                occupationDescriptionCoApplicant = client.CoApplicantOccupation;
                // Only "Roommate" counts as unrelated; any other relationship, including blank, is
                // "Related".
                if (client.CoApplicantRelationship == "Roommate")
                    coAppRelationship = "Unrelated";
                else
                    coAppRelationship = "Related";

                // See if the co-applicant is retired or a homemaker
                occupationCoApplicant = GetIndustry(client.CoApplicantIndustry);
                if (occupationCoApplicant == "Retired" || occupationCoApplicant == "Homemaker")
                    retireeOrHomemaker = "Yes";
                else
                    retireeOrHomemaker = "No";
            }
            else
            {
                if (maritalStatus == "Married and lives with Spouse")
                    maritalStatus = "Single (Never Married)";
            }


            // occupationDescription is set again here so that a blank occupation becomes "Other".
            // This applies whether or not a co-applicant was filled.
            occupationDescription = client.Occupation;
            if (string.IsNullOrWhiteSpace(occupationDescription))
                occupationDescription = "Other";

            // The co-applicant default runs only for a value that is not null or empty, so only a
            // whitespace-only occupation is turned into "Other".
            if (client.CoApplicantOccupation != "" && client.CoApplicantOccupation != null)
            {
                occupationDescriptionCoApplicant = client.CoApplicantOccupation;
                if (string.IsNullOrWhiteSpace(occupationDescriptionCoApplicant))
                    occupationDescriptionCoApplicant = "Other";
            }
            // Phone numbers are tried in order: primary, alternate, then cell, and only the cell
            // number sets phoneType to "Mobile". The replace adds a space after the area code, for
            // example "(555)123-4567" becomes "(555) 123-4567". If all three are blank,
            // phoneNumber is left unchanged.
            phoneType = "Home";
            if (!string.IsNullOrWhiteSpace(client.PhoneNumber))
            {
                phoneNumber = client.PhoneNumber.Replace(")", ") ");
            }
            else if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
            {
                phoneNumber = client.PhoneNumberAlt.Replace(")", ") ");
            }
            else if (!string.IsNullOrWhiteSpace(client.PhoneCell))
            {
                phoneNumber = client.PhoneCell.Replace(")", ") ");
                phoneType = "Mobile";
            }

            // A stored previous address is used when there is one; otherwise the client's current
            // address stands in. In both cases the first address line is cut to 25 characters.
            PreviousAddress previousAddressRec = CyviRix.EllaNia.QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
            if (previousAddressRec != null)
            {
                previousAddress = CF.Truncate(previousAddressRec.Address, 25);
                previousAddress2 = previousAddressRec.Address2;
                previousCity = previousAddressRec.City;
                previousState = previousAddressRec.State;
                previousZip = previousAddressRec.Zip;
            }
            else
            {
                previousAddress = CF.Truncate(client.Address, 25);
                previousAddress2 = client.Address2;
                previousCity = client.City;
                previousState = client.State;
                previousZip = client.Zip;
            }

            // Years at address and continuous coverage come from the previous address's last month
            // and year only when both are filled. Otherwise both are worked out from the purchase
            // date.
            if (previousAddressRec != null && !string.IsNullOrWhiteSpace(previousAddressRec.LastMonth) && !string.IsNullOrWhiteSpace(previousAddressRec.LastYear))
            {
                yearsAtAddress = GetYearsAtAddress(previousAddressRec.LastMonth, previousAddressRec.LastYear);
                continuousCoverage = GetContinuousCoverage(previousAddressRec.LastMonth, previousAddressRec.LastYear, "");
            }
            else
            {
                yearsAtAddress = GetYearsAtAddress(ho.PurchaseDate);
                continuousCoverage = GetContinuousCoverage("", "", ho.PurchaseDate);
            }

            purchaseDate = ho.PurchaseDate;
            // When the purchase date is a valid date and the helper reports a positive day
            // difference to the effective date, it is replaced by the effective date. The
            // year-built default runs only when that first test fails, and it records a note in
            // pqMessages.
            if (CF.IsDate(purchaseDate) && CF.GetDaysDifferenceBetweenDates(purchaseDate, policyEffectiveDate) > 0)
            {
                purchaseDate = policyEffectiveDate;
            }
            else if (CF.GetYearsDifferenceBetweenYears(CF.GetYearFromDate(purchaseDate).ToString(), ho.YearBuilt) < 0)
            {
                purchaseDate = "01/01/" + ho.YearBuilt; // default to January 1 of the year built
                pqMessages += $"Purchase date defaulted to {purchaseDate} in order to get a quote.";
            }

            // Rental properties should have the purchase date the same as the effective date
            if (ho.FormType.Contains("HO-4"))
            {
                purchaseDate = policyEffectiveDate;
            }

            // A blank floor defaults to "1".
            if (!string.IsNullOrWhiteSpace(ho.Floor))
                floor = ho.Floor;
            else
                floor = "1";

            unitsInFirewall = GetUnitsInFirewall(ho.UnitsInFirewall);
            usageType = GetUsageType(ho.UsageType);

            // Weeks rented are counted only when the property is not the primary residence.
            if (ho.UsageType == "Primary")
                primaryResidence = "Yes";
            else
                primaryResidence = "No";
            // weeksRented depends on primaryResidence, which is set just above from UsageType, so
            // the two assignments must stay in this order.
            if (primaryResidence == "No")
                weeksRented = GetWeeksRented(ho.MonthsOwnerOccupied);
            else
                weeksRented = "0";
            if (ho.UnderConstruction)
                underConstruction = "Yes";
            else
                underConstruction = "No";
            // dwellingACondo is "Yes" for every product, not only condos.
            dwellingACondo = "Yes";
            bceg = GetBCEG(ho.BCEG);
            hydrantDistance = GetFireHydrant(ho.FireHydrant);

            // A home built in 2002 or later counts as "FBC 2001". windmitRating ends up "Yes" only
            // for those homes outside SC. For example, a 2001 build is "Existing" and gets "No".
            if (yearBuilt >= 2002)
                buildingConstruction = "FBC 2001";
            else
                buildingConstruction = "Existing";

            // Default to windmit = yes for all fl homes built 2002 or newer because we don't have fields for windmit form and card entry
            windmitRating = "Yes";
            if (buildingConstruction == "Existing")
                windmitRating = "No";
            if (ho.State == "SC")
                windmitRating = "No"; // No windmit rating in SC, even for new homes

            if (ho.HaveWindMitForm)
                windMitVerification = "Formal Inspection";
            else
                windMitVerification = "Self-Certification";

            openingProtection = GetOpeningProtection(ho.OpeningProtection);
            // If GetYearFromDate throws, for instance on an unparsable purchase date, the
            // exception is swallowed and originalOwner keeps its earlier value. A home built and
            // bought in the same year counts as original owner.
            try
            {
                if (yearBuilt >= CF.GetYearFromDate(ho.PurchaseDate))
                    originalOwner = "Yes";
                else
                    originalOwner = "No";
            }
            catch {; }

            // Open, pier and any crawl-space foundation choose the "No" radio id for a continuous
            // foundation. Every other foundation type chooses "Yes".
            if (ho.FoundationType == "Open Foundation" || ho.FoundationType == "Piers (elevated)" || ho.FoundationType.Contains("Crawl Space"))
                solidFoundationId = "radio_QuoteOrPolicy.DwellContinuousFoundationInd_HO_Property_Dwell_Continuous_Foundation_No";
            else
                solidFoundationId = "radio_QuoteOrPolicy.DwellContinuousFoundationInd_HO_Property_Dwell_Continuous_Foundation_Yes";
            // A stored RCEValue is used as the market value only when the run is not handsFree.
            // Otherwise CoverageA is used, which is also the fallback for a missing purchase
            // price.
            if (!string.IsNullOrEmpty(QRGlobals.RCEValue) && !handsFree)
                marketValue = QRGlobals.RCEValue;
            else
                marketValue = ho.CoverageA;
            if (!string.IsNullOrWhiteSpace(ho.PurchasePrice))
                purchasePrice = ho.PurchasePrice;
            else
                purchasePrice = ho.CoverageA;

            // Any business value other than blank or "No" selects the Yes radio.
            if (!string.IsNullOrWhiteSpace(ho.BusinessOnPremises) && ho.BusinessOnPremises != "No")
                business = "radio_QuoteOrPolicy.DwellBusinessActivityInd_HO_Property_Dwell_BusinessActInd_Yes";
            else
                business = "radio_QuoteOrPolicy.DwellBusinessActivityInd_HO_Property_Dwell_BusinessActInd_No";
            // Secondary heating is "Yes" only when all four hold: a fireplace value that is not
            // empty and not "None", the wood-stove flag, and a stove count whose digits are not
            // "0".
            if (ho.Fireplaces != "" && ho.Fireplaces != "None" && ho.WoodBurningStove && CF.GetNumbersOnly(ho.Stoves) != "0")
                secondaryHeating = "radio_QuoteOrPolicy.DwellBldgAttribute.BldgAttributeValue.Value_HO_Property_Dwell_HeatingInd_Yes";
            else
                secondaryHeating = "radio_QuoteOrPolicy.DwellBldgAttribute.BldgAttributeValue.Value_HO_Property_Dwell_HeatingInd_No";
            if (ho.underwriting.FarmAnimals)
                farm = "radio_QuoteOrPolicy.DwellLocatedOnFarmInd__Yes";
            else
                farm = "radio_QuoteOrPolicy.DwellLocatedOnFarmInd__No";
            if (ho.Mortgage == "Yes")
                mortgage = "1";
            else
                mortgage = "0";
            fireAlarm = GetFireAlarm(ho.FireAlarm, false);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm, false);
            sprinklers = GetSprinklers(ho.Sprinklers, false);

            education = GetEducationLevel(client.EducationLevel);
            townhouse = GetYesNofromTrueFalse(ho.StructureType.Contains("Townhouse"));
            try
            {
                // DogBreeds is a '*'-separated list. An empty string splits into one empty item,
                // which is counted as 0, while "Lab*Poodle" gives 2. Any exception, such as a null
                // list, sets the count to "0".
                string[] dogs = ho.underwriting.DogBreeds.Split('*');
                Dogs = new List<string>(ho.underwriting.DogBreeds.Split('*'));
                if (Dogs.Count() == 1 && Dogs[0] == "")
                    amountOfDogs = (Dogs.Count() - 1).ToString();
                else
                    amountOfDogs = Dogs.Count().ToString();
            }
            catch
            {
                amountOfDogs = "0";
            }
            constructionType = GetConstructionType(ho.ConstructionType, false);
            // A unit count whose digits are "0" is raised to "1".
            unitsInBuilding = CF.GetNumbersOnly(ho.UnitsInBuilding);
            if (unitsInBuilding == "0")
                unitsInBuilding = "1";
            // roofYear starts as the update year, or the year built when there is none. The
            // renovations step below can set it again.
            if (!string.IsNullOrWhiteSpace(ho.UpdateRoofYear))
                roofYear = ho.UpdateRoofYear;
            else
                roofYear = ho.YearBuilt;

            roofGeometry = GetRoofShape(ho.RoofShape);
            impactResistantRoof = GetImpactResistantRoof(ho.ImpactResistantRoof);
            wallType = GetConstruction(ho.Construction);
            roofType = GetRoofMaterial(ho.RoofMaterial);
            families = GetFamilies(ho.Families);
            structureType = GetStructureType(ho.StructureType);
            stories = GetStories(ho.Stories);
            foundation = GetFoundation(ho.FoundationType);
            garage = GetGarage(ho.GarageList);
            if (!string.IsNullOrWhiteSpace(ho.Fireplaces) && ho.Fireplaces != "None")
                fireplace = "Yes";
            else
                fireplace = "No";

            // A policy number that is blank after special characters are removed becomes
            // "unknown".
            policyNumber = CF.RemoveSpecialCharacters(ho.CurrentPolicyNumber);
            if (string.IsNullOrWhiteSpace(policyNumber))
                policyNumber = "unknown";
            // The total is full plus half baths with a floor of 1; for example, 2 full and 1 half
            // gives "3". If a mapping throws, the remaining bathroom fields keep their earlier
            // values.
            try
            {
                fullBathroomType = GetFullBathroom(ho.FullBathType);
                fullBathroomQuantity = ho.FullBathCount.ToString();
                halfBathroomType = GetHalfBathroom(ho.HalfBathType);
                halfBathroomQuantity = ho.HalfBathCount.ToString();
                totalBathroomQuantity = (CF.ConvertStringToInteger(fullBathroomQuantity) + CF.ConvertStringToInteger(halfBathroomQuantity)).ToString();
                if (totalBathroomQuantity == "0")
                    totalBathroomQuantity = "1";
            }
            catch {; }
            // A kitchen count of 0 is sent as 1.
            kitchenType = GetKitchen(ho.Kitchen1Type);
            kitchenQuantity = ho.Kitchen1Count.ToString();
            if (kitchenQuantity == "0")
                kitchenQuantity = "1";

            if (ho.State == "FL")
            {
                // In Florida, coverage D is based on coverage A for Homeowners and Landlords, and
                // on coverage C for every other product. The same base amount goes to the
                // deductible search below.
                coverageA = ho.CoverageA;
                coverageB = ho.CoverageB;
                // For condos coverage C is always at least $20,000 as per Allstate
                coverageC = product == "Condominium" && CF.ConvertStringToInteger(ho.CoverageC) < 20000 ? "20000" : ho.CoverageC;
                coverageD = GetCoverageDPct(ho.CoverageDPercent, (product == "Homeowners" || product == "Landlords") ? coverageA : coverageC);

                coverageE = GetCoverageE(ho.CoverageE);
                coverageF = GetCoverageF(ho.CoverageF);

                // Coverage B is raised to at least 2% of A for HO-3. For example, A of 300000 with
                // B of 5000 gives a ratio of about 0.0167, so B becomes the rounded-up 6000.
                if (ho.State == "FL" && ho.FormType.Contains("HO-3") && CF.ConvertStringToDouble(coverageB) / CF.ConvertStringToDouble(coverageA) < .02)
                    coverageB = CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(coverageA) * .02).ToString());

                AOP = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);

                // Condos have some other deductible restraints as well
                if (AOP == "2500 Other Peril Deductible" && hurricaneDeductible == "3%" && product == "Condominium")
                {
                    // A condo asking for a 2500 AOP with a 3% hurricane deductible is moved to
                    // 2000 and $2000 before the search below.
                    AOP = "2000 Other Peril Deductible";
                    hurricaneDeductible = "$2000";
                }

                if (ho.WindHailDeductible == "Excluded" || ho.HurricaneDeductible == "Excluded")
                    windHailExcluded = "Yes";
                else
                    windHailExcluded = "No";

                // These are the allowed AOP amounts for each product. Together with the hurricane
                // list they are the candidates CF.GetBestAOPWindCombo chooses from.
                double[] aops;
                if (product == "Homeowners")
                    aops = new double[3] { 500, 1000, 2500 }; // Allstate: 1% AOP not allowed for homeowners
                else if (product == "Condominium")
                    aops = new double[8] { 500, 750, 1000, 1500, 2000, 2500, 3000, 5000 }; // Condos AOP deductible can be 750 and 1500 if Hurricane is 5%
                else
                    aops = new double[4] { 500, 1000, 2500, 5000 }; // Renters and DP3

                // The hurricane lists mix dollar amounts (500 and up) with percentages (2 to 10).
                // The formatting step after the search tells them apart by string length.
                double[] hurrs;
                if (product == "Homeowners")
                    hurrs = new double[4] { 500, 2, 5, 10 };
                else if (product == "Condominium")
                    hurrs = new double[8] { 500, 750, 1000, 1500, 2000, 3, 5, 10 };
                else if (product == "Renters")
                    hurrs = new double[4] { 500, 2, 5, 10 };
                else
                    hurrs = new double[5] { 500, 1000, 3, 5, 10 }; // Can't go to 2% or 1% AOP

                // The search gets both candidate lists, the base coverage and the requested AOP
                // and hurricane values. The pair it returns replaces both deductibles, which are
                // plain numbers at this point.
                Tuple<string, string> combo = CF.GetBestAOPWindCombo(aops, hurrs, (product == "Homeowners" || product == "Landlords") ? coverageA : coverageC, AOP, hurricaneDeductible);
                AOP = combo.Item1;
                hurricaneDeductible = combo.Item2;

                // A result of one or two characters is read as a percent and anything longer as
                // dollars. For example "5" becomes "5%", "10" becomes "10%" and "2000" becomes "$2000".
                if (hurricaneDeductible.Length <= 2)
                    hurricaneDeductible = hurricaneDeductible + "%";
                else
                    hurricaneDeductible = "$" + hurricaneDeductible;

                if (ho.State == "TX")
                {
                    if (AOP.Length == 1)
                        AOP = AOP + "% All Peril";
                    else
                        AOP = "$" + AOP + " All Peril";
                }
                else
                {
                    // A one-character AOP is read as a percent and anything longer as dollars. For
                    // example, "1000" becomes "$1000 Other Peril Deductible".
                    if (AOP.Length == 1)
                        AOP = AOP + "% Other Peril Deductible";
                    else
                        AOP = "$" + AOP + " Other Peril Deductible";
                }
            }

            else
            {
                // Outside Florida, products other than Homeowners take the submitted deductibles
                // as mapped, with no candidate search. Condos keep a coverage C minimum of 10000,
                // and coverage D is based on A only for Landlords.
                if (product != "Homeowners")
                {
                    coverageA = ho.CoverageA;
                    coverageB = ho.CoverageB;
                    // For condos coverage C is always at least $10,000 as per Allstate
                    coverageC = product == "Condominium" && CF.ConvertStringToInteger(ho.CoverageC) < 10000 ? "10000" : ho.CoverageC;
                    coverageD = GetCoverageDPct(ho.CoverageDPercent, product == "Landlords" ? coverageA : coverageC);

                    coverageE = GetCoverageE(ho.CoverageE);
                    coverageF = GetCoverageF(ho.CoverageF);
                    AOP = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                    windHail = GetWindHailDeductible(ho.WindHailDeductible);
                    hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
                }
                else
                {
                    coverageA = ho.CoverageA;
                    // For Homeowners outside Florida, coverage B and coverage C come from their
                    // percentages of coverage A. GetDeductibles must run last because it reads
                    // coverageA, AOP and windHail.
                    coverageB = ho.State == "FL" ? ho.CoverageB : GetCoverageBPct(ho.CoverageBPercent, coverageA);
                    coverageC = ho.State == "FL" ? ho.CoverageC : GetCoverageCPct(ho.CoverageCPercent, coverageA);
                    coverageD = GetCoverageDPct(ho.CoverageDPercent, coverageA);
                    coverageE = GetCoverageE(ho.CoverageE);
                    coverageF = GetCoverageF(ho.CoverageF);
                    AOP = GetAOPDeductible(ho.AllOtherPerilsDeductible);
                    windHail = GetWindHailDeductible(ho.WindHailDeductible);
                    hurricaneDeductible = GetHurricaneDeductible(ho.HurricaneDeductible);
                    GetDeductibles();
                }

            }
            // The water backup amount is mapped only when the option is chosen; otherwise it is
            // "Not Desired".
            if (ho.WaterBackup)
                waterBackup = GetWaterBackupAmount(ho.WaterBackupAmount);
            else
                waterBackup = "Not Desired";
            if (ho.IdentityTheft)
                identityTheft = "Yes";
            else
                identityTheft = "No";
            lossAssessment = GetLossAssessment(ho.LossAssessment);
            // Only "Insured Pay Plan" picks the second full-pay group.
            if (ho.BillTo == "Insured Pay Plan")
                payment = "HO_Coverages_fullpaygroup2";
            else
                payment = "HO_Coverages_fullpaygroup1";
            fireStation = GetFireStation(ho.FireStation);
            if (ho.OptionalPersonalPropertyReplacementCost)
                replacementCost = "Yes";
            else
                replacementCost = "No";
            if (ho.IncreaseReplacementCostOnDwelling)
                increaseReplacementCostOnDwelling = "Yes";
            else
                increaseReplacementCostOnDwelling = "No";
            ordinanceLaw = GetAdditionalLawAndOrd(ho.AdditionalLawOrdinance);
            if (ho.Smokers)
                smoker = "Yes";
            else
                smoker = "No";
            // A missing current carrier becomes "other", and a missing expiration date falls back
            // to the effective date.
            if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier))
                currentInsuranceCompany = ho.CurrentCarrier;
            else
                currentInsuranceCompany = "other";

            if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate))
                currentPolicyExpirationDate = ho.PropertyCurrentPolicyExpDate;
            else
                currentPolicyExpirationDate = policyEffectiveDate;

            // Either roommates or boarders, or farm animals, mark the dwelling as a rental unit or
            // dormitory.
            if (ho.underwriting.RoommatesBoarders || ho.underwriting.FarmAnimals)
                rentalUnitDormitory = "Yes";
            else
                rentalUnitDormitory = "No";


            if (client.EntityType == "Corporation" || client.EntityType == "Estate")
                companyOrEstate = "Yes";
            else
                companyOrEstate = "No";


            // Renovations
            if (!string.IsNullOrEmpty(ho.UpdateRoofYear) && CF.GetYearsDifferenceBetweenYears(ho.UpdateRoofYear, ho.YearBuilt) > 0)
            {
                // A system counts as renovated only when its update year is later than the year
                // built, going by a positive difference from the helper. Any one of them sets
                // renovations to true, and nothing in this method sets it back to false.
                roofYear = ho.UpdateRoofYear;
                renovations = true;
            }
            if (!string.IsNullOrEmpty(ho.UpdatePlumbingYear) && CF.GetYearsDifferenceBetweenYears(ho.UpdatePlumbingYear, ho.YearBuilt) > 0)
            {
                plumbingYear = ho.UpdatePlumbingYear;
                renovations = true;
            }
            if (!string.IsNullOrEmpty(ho.UpdateElectricalYear) && CF.GetYearsDifferenceBetweenYears(ho.UpdateElectricalYear, ho.YearBuilt) > 0)
            {
                electricalYear = ho.UpdateElectricalYear;
                renovations = true;
            }
            if (!string.IsNullOrEmpty(ho.UpdateHeatingYear) && CF.GetYearsDifferenceBetweenYears(ho.UpdateHeatingYear, ho.YearBuilt) > 0)
            {
                heatingYear = ho.UpdateHeatingYear;
                renovations = true;
            }

            // Claims
            clList = CyviRix.EllaNia.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
            // numberOfClaims is the count of property claims stored for this agency and lead.
            numberOfClaims = clList.Count().ToString();

            fungusMold = GetFungusMold(ho.FungusMold);

            return true;
        }

        /// <summary>
        /// Looks for a browser-not-supported message by its text. When found, it logs the step to
        /// infoBox, runs the page's CloseChromePopUp script, and then waits before returning.
        /// </summary>
        private void CheckForChromeBrowserNotSupportedMessage()
        {
            if (browser.ElementByTextExists("Chrome Browser Not Supported"))
            {
                infoBox.Update(browser.SafehWnd(), "Closing Chrome Browser Warning", LogFileName, false);
                browser.Eval("CloseChromePopUp();");
                CF.WaitUsingTicks(4);
            }
        }

        /// <summary>
        /// $10,000 and $25,000 both map to the 25000/50000 limit and $50,000 maps to 50000/50000.
        /// Any other value, including null, gives "Not Desired".
        /// </summary>
        private string GetFungusMold(string Submitted)
        {
            switch (Submitted)
            {
                case "$10,000":
                case "$25,000":
                    return "25000/50000";
                case "$50,000":
                    return "50000/50000";
                default:
                    return "Not Desired";
            }
        }

        /// <summary>
        /// Uses one list for both AOP and wind/hail, with 1000 added for SC. When wind is excluded,
        /// the search and formatting are skipped and the mapped values stay. Afterwards windHail is
        /// read as a percent only at one character, so "2" becomes "2%" and "10000" becomes
        /// "$10000". The hurricane deductible is then derived from windHail, and
        /// CompareHurrAndWindHail runs last, after both are set.
        /// </summary>
        private void GetDeductibles()
        {
            if (ho.WindHailDeductible == "Excluded" || ho.HurricaneDeductible == "Excluded")
                windHailExcluded = "Yes";
            else
                windHailExcluded = "No";

            if (windHailExcluded == "No")
            {
                double[] deductibles;
                if (ho.State == "SC")
                    deductibles = new double[] { 1000, 2000, 2500, 3000, 5000, 7500, 10000, 1, 2, 5 };
                else
                    deductibles = new double[] { 2000, 2500, 3000, 5000, 7500, 10000, 1, 2, 5 };

                Tuple<string, string> combo = CF.GetBestAOPWindCombo(deductibles, deductibles, coverageA, AOP, windHail);
                AOP = combo.Item1;
                windHail = combo.Item2;

                // This uses a one-character rule: "2" becomes "2%" and
                // "2500" becomes "$2500".
                if (windHail.Length == 1)
                    windHail = windHail + "%";
                else
                    windHail = "$" + windHail;

                if (AOP.Length == 1)
                    AOP = AOP + "% All Peril";
                else
                    AOP = "$" + AOP + " All Peril";
            }

            hurricaneDeductible = GetHurricaneFromWindHail(windHail);
            CompareHurrAndWindHail();
        }

        private string GetOpeningProtection(string Submitted)
        {
            // A wind mitigation form with A3 opening protection gives "Hurricane" whatever was
            // submitted. "Hurricane Protection" without a form drops to "None".
            if (ho.HaveWindMitForm && ho.OpeningProtectionA3)
                return "Hurricane";

            switch (Submitted)
            {
                case "Basic":
                    return "Basic";
                case "Hurricane Protection":
                    return ho.HaveWindMitForm ? "Hurricane" : "None";
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Only "More than 1000 Feet" maps to the farther band; every other value, including blank,
        /// gets "501 - 1000 feet".
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            if (Submitted == "More than 1000 Feet")
                return "1001 - 1500 feet";
            return "501 - 1000 feet";
        }

        /// <summary>
        /// Grades "01" to "09" lose their leading zero, so "07" becomes "7". "98" is
        /// non-participating, and any other value, "10" included, is "Ungraded".
        /// </summary>
        private string GetBCEG(string Submitted)
        {
            switch (Submitted)
            {
                case "01":
                case "02":
                case "03":
                case "04":
                case "05":
                case "06":
                case "07":
                case "08":
                case "09":
                    return Submitted.Substring(1);
                case "98":
                    return "Non-participating";
                default:
                    return "Ungraded";
            }
        }

        /// <summary>
        /// Only an exact "5%" is carried over; every other wind/hail value, dollar amounts
        /// included, gives "2%".
        /// </summary>
        private string GetHurricaneFromWindHail(string Submitted)
        {
            if (Submitted == "5%")
                return "5%";
            return "2%";
        }

        /// <summary>
        /// Buckets the claim's age in whole years from the helper. A result of 0 is "Within Past
        /// Year", 2 is "2 - 3 Years Ago", and 5 or more is "More Than 5 Years Ago".
        /// </summary>
        private string GetClaimDate2(string Submitted)
        {
            int years = CF.GetYearsDifferenceFromDate(Submitted, false, false);
            if (years < 1)
                return "Within Past Year";
            else if (years < 2)
                return "1 - 2 Years Ago";
            else if (years < 3)
                return "2 - 3 Years Ago";
            else if (years < 4)
                return "3 - 4 Years Ago";
            else if (years < 5)
                return "4 - 5 Years Ago";
            else
                return "More Than 5 Years Ago";
        }

        /// <summary>
        /// Returns one field of the claim at index i. An index outside the list throws
        /// ArgumentOutOfRangeException; the two methods below work the same way.
        /// </summary>
        private string GetClaimAmount(List<QRFrontDoor.Claim> list, int i)
        {
            return list[i].Amount;
        }

        private bool GetClaimLocation(List<QRFrontDoor.Claim> list, int i)
        {
            return list[i].PriorResidence;
        }

        private string GetClaimDate(List<QRFrontDoor.Claim> list, int i)
        {
            return list[i].Date;
        }

        /// <summary>
        /// Maps a submitted peril to the site's claim category, with several perils sharing one
        /// category, such as wind, hurricane and tornado all becoming "Windstorm". Anything not
        /// listed becomes "All other perils not enumerated".
        /// </summary>
        private string GetClaimDetail(string Submitted)
        {
            switch (Submitted)
            {
                case "Lightning":
                    return "Lightning";
                case "Hail":
                    return "Hail";
                case "Wind":
                case "Hurricane":
                case "Tornado":
                    return "Windstorm";
                case "Earthquake":
                    return "Earthquake";
                case "Landslide":
                case "Sinkhole":
                    return "Earth Movement";
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                    return "Fire";
                case "Off Premises Fire":
                    return "Fire External";
                case "Undetermined Fire":
                    return "Fire Unknown";
                case "Day Care Liability":
                    return "Daycare Liability - Medical Payments";
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                    return "Vehicles";
                case "Watercraft Liability":
                case "Watercraft Physical Damage":
                    return "Watercraft Liability-Endorsements Only";
                case "Theft":
                    return "Theft(On Premises)";
                case "Mysterious Disappearance - On Premises":
                    return "Mysterious Disappearance-on Premises";
                case "Mysterious Disappearance - Off Premises":
                    return "Mysterious Disappearance-off Premises";
                case "Plumbing":
                case "Sewer Back-up":
                    return "Water / Sewer Backup";
                case "Water Damage":
                    return "Water(Other)";
                case "Credit Card":
                case "Money":
                    return "Credit Card Fidelity";
                case "Explosion":
                    return "Explosion";
                case "Glass":
                    return "Glass Breakage";
                case "Smoke":
                    return "Smoke";
                case "Vandalism, Riot, Civil Commotion":
                    return "Vandalism and Malicious Mischief";
                default:
                    return "All other perils not enumerated";
            }
        }

        /// <summary>
        /// Townhouse and rowhouse structures are checked first and split only on a basement
        /// foundation. Other units are grouped by story count: under 4 is low-rise, 4 to 9 is
        /// mid-rise, and 10 or more is high-rise, so "6" gives "Mid-Rise Condominium". Any
        /// exception, such as a null structure type, returns "Mid-Rise Condominium".
        /// </summary>
        private string GetCondoType(string Submitted)
        {
            try
            {
                if (ho.StructureType.Contains("Townhouse"))
                {
                    if (ho.FoundationType == "Basement")
                        return "Townhouse With Basement";
                    return "Townhouse Without Basement";
                }
                if (ho.StructureType.Contains("Rowhouse"))
                {
                    if (ho.FoundationType == "Basement")
                        return "Rowhouse With Basement";
                    return "Rowhouse Without Basement";
                }

                int floors = CF.ConvertStringToInteger(Submitted);
                if (floors < 4)
                    return "Low-Rise Condominium-Exterior Entryway";
                if (floors < 10)
                    return "Mid-Rise Condominium";
                return "High-Rise Condominium";
            }
            catch
            {
                return "Mid-Rise Condominium";
            }
        }

        /// <summary>
        /// Matches the full form-type text exactly. advisorPro changes only the HO-3, HO-6 and
        /// fallback names, and this class calls it with the default of false. HO-8 gives an empty
        /// string, and any unlisted form gives "Auto &amp; Home" or "Home".
        /// </summary>
        private string GetProduct(string Submitted, bool advisorPro = false)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return advisorPro ? "Home" : "Homeowners";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "Renters";
                case "HO-6: Condo Owners Policy":
                    return advisorPro ? "Condo" : "Condominium";
                case "HO-8: Actual Cash Value":
                    return "";
                case "DP-1: Dwelling Fire (Basic)":
                case "DP-3 Dwelling Fire/Renters":
                    return "Landlords";
                default:
                    return advisorPro ? "Home" : "Auto & Home";
            }
        }
    }
}
