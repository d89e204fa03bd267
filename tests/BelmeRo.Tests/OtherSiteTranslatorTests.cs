using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CyviRix;
using CyviRix.Automation;
using Xunit;

namespace BelmeRo.Tests
{
    // The rules that turn a lead into what a carrier's, RCE site's or county appraiser's pages are given, through each
    // one's own translator, built as the program builds it (no browser is started until a page is opened).
    public class OtherSiteTranslatorTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "translators-" + Guid.NewGuid().ToString("N"));
        private readonly string loggingFolder = QRGlobals.LoggingFolder;
        private readonly Agency agency = QRGlobals.agency;

        public OtherSiteTranslatorTests()
        {
            Directory.CreateDirectory(dir);
            QRGlobals.LoggingFolder = dir;
            QRGlobals.agency = new Agency { State = "FL" };
        }

        private static string Day(int daysFromToday)
        {
            return DateTime.Today.AddDays(daysFromToday).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        private static object Call(object target, string method)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(target, null);
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        private static FieldInfo FieldOf(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        private static T Get<T>(object target, string name)
        {
            return (T)FieldOf(target, name).GetValue(target);
        }

        private static string S(object target, string name)
        {
            return Get<string>(target, name);
        }

        // Bristol West (auto): payment, phone, paperless and address fields, limits held to what the portal offers (PD
        // and UM PD depend on the BI chosen), stacking, PIP, and prior insurance answered by garage state.
        [Fact]
        public void BristolWestTranslatesTheLeadForItsPortal()
        {
            var client = new Client
            {
                NameLast = "Doe", PhoneNumber = "", PhoneNumberAlt = "(305) 555-0100", EmailAddress = "jane@example.com",
                EPolicy = true, CreditPermission = "", Address = "123 E Main St", City = "Miami", State = "FL", Zip = "33101",
            };
            var policy = new AutoPolicy
            {
                GarageState = "FL", EffectiveDate = Day(10), EFT = true, YearsAtCurrentResidence = "5",
                BodilyInjury = "50 CSL", PropertyDamage = "50000", UninsuredMotorist = "100/300", StackedCoverage = true,
                UninsuredMotoristsPropertyDamage = "100000", MedicalPayments = "2500", WageLoss = "Excluded",
                PIPDeductible = "500 + Rel", CurrentlyInsured = "Lapse within last 30 days - 8 to 14 days",
                PriorLiabilityLimits = "No Coverage", YearsContinuouslyInsured = "4", ResidenceType = "Condo (owned)",
                CurrentCarrier = "Allstate",
            };
            var site = new Site_BristolWest_Auto(null, client, new HO(), policy, new List<Driver>(), new List<Auto>(), false, BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal(Day(10), S(site, "effectiveDate"));
            Assert.Equal("FL", S(site, "agencyState"));
            Assert.Equal("Checking/Savings", S(site, "eftDiscount"));
            Assert.Equal("Checking/Savings", S(site, "eftPaymentType"));
            Assert.Equal("3055550100", S(site, "homePhone"));
            Assert.Equal("Yes", S(site, "paperlessDiscount"));
            Assert.Equal("No", S(site, "creditPermission"));
            Assert.Equal("123", S(site, "streetNumber"));
            Assert.Equal("E MAIN ST", S(site, "streetName"));
            Assert.Equal("123", S(site, "previousStreetNumber"));
            // The direction goes in front of the street name.
            Assert.StartsWith("E Main", S(site, "previousStreetName"));
            Assert.Equal("Miami", S(site, "previousCity"));
            Assert.Equal("50/100", S(site, "bodilyInjury"));
            Assert.Equal("50", S(site, "propertyDamage"));
            Assert.Equal("100/300 Stacked", S(site, "uninsuredMotorist"));
            Assert.Equal("50", S(site, "uninsuredMotoristPD"));
            Assert.Equal("2,000", S(site, "medicalPayment"));
            Assert.Equal("Basic Wage Loss Excluded", S(site, "PIP"));
            Assert.Equal("500", S(site, "PIPDeductible"));
            Assert.Equal("NIRR", S(site, "PIPInsured"));
            Assert.Equal("Yes", S(site, "currentlyInsured"));
            Assert.Equal("autoInsuranceYes", S(site, "continuousInsurance"));
            // Insured now but with no liability limits: sent as PIP/PD only, not as no prior insurance.
            Assert.Equal("PIP/PD Only", S(site, "priorLiability"));
            Assert.Equal("36 months or more", S(site, "yearsCoverage"));
            Assert.Equal("Own Home/Condo", S(site, "residenceType"));
            Assert.Equal("Allstate", S(site, "oldCurrentCarrier"));
            Assert.Equal("Allstate Indemnity", S(site, "currentCarrier"));

            // Alabama: no EFT, no valid email, lapse bands for prior insurance, and no stacking suffix.
            client.PhoneNumber = "305.555.0199";
            client.EmailAddress = "n/a";
            client.CreditPermission = "Yes";
            policy.GarageState = "AL";
            policy.EFT = false;
            policy.BodilyInjury = "25/50";
            policy.PropertyDamage = "100000";
            policy.UninsuredMotorist = "25/50";
            policy.PIPDeductible = "1000";
            policy.PriorLiabilityLimits = "25/50";
            policy.CurrentCarrier = "Geico";
            policy.ResidenceType = "";
            site = new Site_BristolWest_Auto(null, client, new HO(), policy, new List<Driver>(), new List<Auto>(), false, BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal("No", S(site, "eftDiscount"));
            Assert.Equal("Debit Card", S(site, "downPaymentMethod"));
            Assert.Equal("3055550199", S(site, "homePhone"));
            Assert.Equal("No", S(site, "paperlessDiscount"));
            Assert.Equal("Yes", S(site, "creditPermission"));
            Assert.Equal("50", S(site, "propertyDamage"));
            Assert.Equal("25/50", S(site, "uninsuredMotorist"));
            Assert.Equal("25", S(site, "uninsuredMotoristPD"));
            Assert.Equal("1000", S(site, "PIPDeductible"));
            Assert.Equal("Named", S(site, "PIPInsured"));
            Assert.Equal("1-30 Day Lapse", S(site, "currentlyInsured"));
            Assert.Equal(">25/50, <50/100", S(site, "priorLiability"));
            Assert.Equal(">10/20 but <50/100", S(site, "priorPolicyLimit"));
            Assert.Equal("Other", S(site, "residenceType"));
            Assert.Equal("GEICO", S(site, "currentCarrier"));

            // Outside AL and SC, 100/300 prior limits fall in the top band, not below 100/300.
            policy.GarageState = "FL";
            policy.PriorLiabilityLimits = "100/300";
            site = new Site_BristolWest_Auto(null, client, new HO(), policy, new List<Driver>(), new List<Auto>(), false, BrowserType.Chrome);
            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal(">=100/300 including 100CSL", S(site, "priorLiability"));
        }

        // Allstate (auto): a phone of fewer than ten digits is left unsplit instead of stopping the quote.
        [Fact]
        public void AllstateLeavesAShortPhoneUnsplit()
        {
            var client = new Client { NameLast = "Doe", PhoneNumber = "555-0100" };
            var drivers = new List<Driver> { new Driver { DateOfBirth = "01/02/1980" } };
            var site = new Site_Allstate_Auto(null, client, new HO(), new AutoPolicy { GarageState = "FL" }, drivers, new List<Auto>(), false, BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal("", S(site, "phoneFirst3"));
            Assert.Equal("", S(site, "phoneNext7"));
        }

        // Dairyland (auto): effective date held within 30 days, non-owner policy without vehicles, first phone given,
        // UM capped at BI and put on the stacked or non-stacked list, PD by BI, PIP deductible and work-loss option.
        [Fact]
        public void DairylandTranslatesTheLeadForItsPortal()
        {
            var client = new Client { NameLast = "Doe", PhoneNumber = "", PhoneCell = "(305) 555-0111", PhoneNumberAlt = "(305) 555-0122" };
            var policy = new AutoPolicy
            {
                GarageState = "FL", EffectiveDate = Day(90), CurrentlyInsured = "Lapse within last 30 days - 8 to 14 days",
                ResidenceType = "Mobile Home", BodilyInjury = "25/50", PropertyDamage = "15000", StackedCoverage = true,
                UninsuredMotorist = "100/300", PIPDeductible = "250 + Rel", WageLoss = "Excluded", MedicalPayments = "10000",
            };
            var site = new Site_Dairyland_Auto(null, client, new HO(), policy, new List<Driver>(), new List<Auto>(), false, BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal("FL", S(site, "state"));
            Assert.Equal(Day(30), S(site, "policyEffectiveDate"));
            Assert.Equal(" Named Non Owner Policy ", S(site, "policyType"));
            Assert.Equal("(305) 555-0111", S(site, "phoneNumber"));
            Assert.Equal("6 months with 1-15 days lapse in coverage", S(site, "priorInsurance"));
            Assert.Equal("Owns Mobile Home", S(site, "homeowner"));
            Assert.Equal(" $25,000/$50,000 ", S(site, "bodilyInjury"));
            Assert.Equal("$25,000", S(site, "propertyDamage"));
            Assert.Equal("$25,000/$50,000", S(site, "UMBIStacked"));
            Assert.Equal("Rejected", S(site, "UMBINonStacked"));
            // Padded option text is trimmed for Chrome.
            Assert.Equal("$250", S(site, "PIP"));
            Assert.Equal("Named Insured and Resident Relative Work Loss Excluded", S(site, "PIPOption"));
            Assert.Equal("$5,000", S(site, "medicalPayments"));

            // A vehicle, BI rejected (so UM is too), no stacking, no deductible with wage loss included.
            policy.EffectiveDate = Day(10);
            policy.BodilyInjury = "No Coverage";
            policy.PropertyDamage = "100000";
            policy.StackedCoverage = false;
            policy.PIPDeductible = "0";
            policy.WageLoss = "Included";
            policy.MedicalPayments = "500";
            policy.ResidenceType = "Apartment";
            site = new Site_Dairyland_Auto(null, client, new HO(), policy, new List<Driver>(), new List<Auto> { new Auto() }, false, BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal(Day(10), S(site, "policyEffectiveDate"));
            Assert.Equal(" Auto Policy ", S(site, "policyType"));
            Assert.Equal("No", S(site, "homeowner"));
            Assert.Equal(" Rejected ", S(site, "bodilyInjury"));
            Assert.Equal("$25,000", S(site, "propertyDamage"));
            Assert.Equal("Rejected", S(site, "UMBIStacked"));
            Assert.Equal("Rejected", S(site, "UMBINonStacked"));
            Assert.Equal("No Deductible", S(site, "PIP"));
            Assert.Equal("Named Insured Only Work Loss Included", S(site, "PIPOption"));
            Assert.Equal("$1,000", S(site, "medicalPayments"));
        }

        // National General (auto): a non-owner lead (no vehicles) is translated, with BI held to the non-owner maximum,
        // and a minor speeding ticket goes on the Custom360 incident list as its two-letter code.
        [Fact]
        public void NationalGeneralTranslatesANonOwnerLead()
        {
            var policy = new AutoPolicy { GarageState = "FL", YearsAtCurrentResidence = "5", EffectiveDate = Day(10), BodilyInjury = "100/300", PropertyDamage = "10000", CurrentCarrier = "Geico" };
            var drivers = new List<Driver> { new Driver { NameFirst = "Jane", NameLast = "Doe" } };
            var site = new Site_NationalGeneral_Auto(null, new Client { NameLast = "Doe" }, new HO(), policy, drivers, new List<Auto>(), false, BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal("25/50", S(site, "bodilyInjury"));
            Assert.Equal("SD", typeof(Site_NationalGeneral_Auto).GetMethod("GetDriverViolationDescriptionCustom360", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(site, new object[] { "Speeding 6 - 10 Over Limit" }));
        }

        // Applied Epic (export): a co-applicant is given their own birth date, not the client's.
        [Fact]
        public void AppliedEpicGivesTheCoApplicantTheirOwnBirthDate()
        {
            var client = new Client { NameLast = "Doe", DateOfBirth = "01/02/1980", CoApplicantNameLast = "Doe", CoApplicantDateOfBirth = "03/04/1982" };
            var site = new Site_AppliedEpic_Export(client, new HO { PolicyEffectiveDate = Day(10) });

            Assert.True((bool)Call(site, "VendorSpecificPreTranslator"));
            Assert.Equal("01/02/1980", S(site, "clientDateOfBirth"));
            Assert.Equal("03/04/1982", S(site, "coAppDateOfBirth"));
        }

        // Progressive (auto): in Georgia a stacked UM limit of 50/100 or more is the "Added On" option, as the lower tier's is.
        [Fact]
        public void ProgressiveGeorgiaStackedUMIsAddedOn()
        {
            var site = new Site_Progressive_Auto(null, new Client { NameLast = "Doe" }, new HO(), new AutoPolicy { GarageState = "GA" }, new List<Driver>(), new List<Auto>(), false, false, BrowserType.Chrome);
            FieldOf(site, "state").SetValue(site, "GA");
            MethodInfo um = typeof(Site_Progressive_Auto).GetMethod("GetUninsuredMotorist", BindingFlags.Instance | BindingFlags.NonPublic);

            Assert.Equal("50/100 Added On", um.Invoke(site, new object[] { "100/300", true, "" }));
            Assert.Equal("50/100 Reduced", um.Invoke(site, new object[] { "100/300", false, "" }));
        }

        // TypTap (flood): effective date held 5 to 60 days out, first ten-digit phone, occupancy band, claim count,
        // deductible bucket (falling back to the home's AOP deductible) and coverages rounded up to the thousand
        // (falling back to the home's coverages).
        [Fact]
        public void TypTapTranslatesTheLeadForItsFloodPortal()
        {
            var client = new Client { NameLast = "Doe", PhoneNumber = "555-0100", PhoneCell = "(305) 555-0100 ext 7", PhoneNumberAlt = "", EmailAddress = "n/a" };
            var ho = new HO { State = "FL", PolicyEffectiveDate = Day(90), MonthsOwnerOccupied = "4-8 months", CoverageA = "300000", CoverageC = "150000" };
            var flood = new Flood { PriorFloodLoss = "No", FloodDeductible = "$1,250", BuildingCoverage = "$251,300", ContentsCoverage = "" };
            var site = new Site_TypTap_Flood(null, client, ho, flood, HandsFree: true, BrowserType: BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Contains("(Private Market Insurance)", S(site, "addDesc"));
            Assert.Equal(Day(60), S(site, "policyEffectiveDate"));
            Assert.Equal("3055550100", S(site, "phoneNumber"));
            Assert.Equal("", S(site, "emailAddress"));
            Assert.Equal("6-9", S(site, "monthsOccupied"));
            Assert.Equal("0", S(site, "floodClaimsAmount"));
            Assert.Equal("2000", S(site, "floodDeductible"));
            Assert.Equal("252000", S(site, "buildingCoverage"));
            Assert.Equal("150000", S(site, "contentsCoverage"));

            client.PhoneCell = "";
            client.PhoneNumberAlt = "(305) 555-0133";
            client.EmailAddress = "owner@example.com";
            ho.PolicyEffectiveDate = Day(2);
            ho.MonthsOwnerOccupied = "0-3 months";
            ho.UsageType = "Vacant";
            ho.AllOtherPerilsDeductible = "$1,000";
            flood.FloodDeductible = "";
            flood.BuildingCoverage = "";
            flood.ContentsCoverage = "62,500";
            site = new Site_TypTap_Flood(null, client, ho, flood, HandsFree: true, BrowserType: BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal(Day(5), S(site, "policyEffectiveDate"));
            Assert.Equal("3055550133", S(site, "phoneNumber"));
            Assert.Equal("owner@example.com", S(site, "emailAddress"));
            Assert.Equal("0", S(site, "monthsOccupied"));
            Assert.Equal("1000", S(site, "floodDeductible"));
            Assert.Equal("300000", S(site, "buildingCoverage"));
            Assert.Equal("63000", S(site, "contentsCoverage"));
        }

        // Flood Risk Solutions (flood): a basement that is not fully finished answers the finished-basement question "No".
        [Fact]
        public void FloodRiskSolutionsAnswersPartlyFinishedBasement()
        {
            var ho = new HO { State = "FL", PolicyEffectiveDate = Day(30), FoundationType = "Basement", BasementPercentFinished = "50%", underwriting = new Underwriting() };
            var site = new Site_FloodRiskSolutions_Flood(null, new Client { NameLast = "Doe" }, ho, new Flood { PriorFloodLoss = "No" }, BrowserType: BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal("No", S(site, "finishedBasement"));
        }

        // American Strategic (flood): the additional-insured question is answered from the co-applicant, not the client.
        [Fact]
        public void ASIFloodAsksForAdditionalInsuredOnlyWithACoApplicant()
        {
            var client = new Client { NameFirst = "John", NameLast = "Doe", Address = "1 Main St" };
            var ho = new HO { State = "FL", Address = "1 Main St", PolicyEffectiveDate = Day(30) };
            var site = new Site_ASI_Flood(null, client, ho, new Flood { PriorFloodLoss = "No" }, BrowserType: BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal("cphQuoteProcess_Form_PLMaster_HasAddlIns_1", S(site, "coapplicantControlId"));

            client.CoApplicantNameFirst = "Jane";
            client.CoApplicantNameLast = "Doe";
            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal("cphQuoteProcess_Form_PLMaster_HasAddlIns_0", S(site, "coapplicantControlId"));
        }

        // E2Value (RCE): the home's baths, pool, heat and fuel, air, fireplaces, roof shape and pitch and foundation
        // turned into the estimator's choices, through the RCE translator as a carrier's run starts it.
        [Fact]
        public void E2ValueTranslatesTheHomeForTheEstimator()
        {
            using (var form = new FormBelmeRo())
            {
                var ho = new HO
                {
                    Families = "1", FullBathCount = "2", HalfBathCount = "1", Pool = "Inground - 300 - 600 sq. ft. - Detached",
                    PrimaryHeatSource = "Oil tank located outside underground", CentralHeatAndAir = "yes", Fireplaces = "None",
                    RoofShape = "Hip", FoundationType = "Crawl Space (50%)", Stories = "2",
                };
                var rce = new Site_E2Value_RCE(form, new AutomateChrome("Doe_E2Value"), "Heritage", "Doe_Heritage", new Client { NameLast = "Doe" }, ho, true, BrowserType.Chrome, true, false, "isoReport", "");

                Assert.True((bool)Call(rce, "Translator"));
                Assert.Equal("1", S(rce, "numberOfFamilies"));
                Assert.Equal("2.5", S(rce, "numberOfBaths"));
                Assert.Equal("Inground", S(rce, "pool"));
                Assert.Equal("Hot Water", S(rce, "heat"));
                Assert.Equal("Oil", S(rce, "heatFuel"));
                Assert.Equal("A/c", S(rce, "ac"));
                Assert.Equal("Not Available", S(rce, "firePlace"));
                Assert.Equal("Hip", S(rce, "roofShape"));
                Assert.Equal("Slight", S(rce, "roofPitch"));
                Assert.Equal("Closed or Slab", S(rce, "foundationType"));
                Assert.Equal("2", S(rce, "stories"));

                ho.HalfBathCount = "0";
                ho.Pool = "None";
                ho.PrimaryHeatSource = "Propane";
                ho.CentralHeatAndAir = "No";
                ho.Fireplaces = "2";
                ho.RoofShape = "N/A";
                ho.FoundationType = "Piers (elevated)";
                Assert.True((bool)Call(rce, "Translator"));
                Assert.Equal("2", S(rce, "numberOfBaths"));
                Assert.Equal("Not Available", S(rce, "pool"));
                Assert.Equal("Forced Air", S(rce, "heat"));
                Assert.Equal("Liquid Propane", S(rce, "heatFuel"));
                Assert.Equal("Not Available", S(rce, "ac"));
                Assert.Equal("2", S(rce, "firePlace"));
                Assert.Equal("Gable", S(rce, "roofShape"));
                Assert.Equal("Not Available", S(rce, "roofPitch"));
                Assert.Equal("Pier", S(rce, "foundationType"));
            }
        }

        // Polk county appraiser: the text read off the appraiser's page turned into the home's values, then the
        // defaults for what the page did not mention, in the order the lookup runs them.
        [Fact]
        public void PolkAppraiserTextBecomesHomeDetails()
        {
            var hd = new HomeDetails
            {
                FullBathCount = "2", HalfBathCount = "", Fireplaces = "Y", CentralHeatAndAir = "Heat & Air Conditioning, Ducted",
                StructureType = "SINGLE FAMILY", FoundationType = "CONTINUOUS FOOTING", ConstructionType = "Masonry or Conc Walls",
                Construction = "STUCCO", RoofMaterial = "Asphalt or Asphalt/Fiberglass Base Shingles",
            };
            var county = new T_CountyPolk(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            // What the page's sub-area table gives: description and area.
            Get<List<Tuple<string, string>>>(county, "porchDeckPatioList").AddRange(new[]
            {
                Tuple.Create("SCREEN PORCH FIN", "240"), Tuple.Create("OPEN PORCH FIN", "0"), Tuple.Create("UTILITY FIN", "50"),
            });
            Get<List<Tuple<string, string>>>(county, "garageCarportList").AddRange(new[]
            {
                Tuple.Create("GARAGE FIN", "480"), Tuple.Create("CARPORT FIN", "0"),
            });

            Assert.True((bool)Call(county, "Translator"));
            Call(county, "SetItemsNotMentioned");
            Assert.Equal("Full Builders Grade", hd.FullBathType);
            Assert.Null(hd.HalfBathType);
            Assert.Equal("1", hd.Fireplaces);
            Assert.Equal("Yes", hd.CentralHeatAndAir);
            Assert.Equal("Single Family", hd.StructureType);
            Assert.Equal("Slab", hd.FoundationType);
            Assert.Equal("Masonry", hd.ConstructionType);
            Assert.Equal("Concrete Block - Stucco", hd.Construction);
            Assert.Equal("Composite Shingle", hd.RoofMaterial);
            Assert.Equal(new[] { "Porch - Screened , 240sf" }, hd.PorchDeckPatio);
            Garages garage = Assert.Single(hd.GarageList);
            Assert.Equal("Attached", garage.Type);
            Assert.Equal("480", garage.SquareFeet);
            Assert.Equal("None", hd.Pool);

            hd = new HomeDetails
            {
                Fireplaces = "0 ", CentralHeatAndAir = "N", StructureType = "TOWNHOUSE", FoundationType = "Wood Piers",
                ConstructionType = "Wood Frame", Construction = "WOOD", RoofMaterial = "Conc. Tile", Pool = "Inground",
            };
            county = new T_CountyPolk(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            Assert.True((bool)Call(county, "Translator"));
            Call(county, "SetItemsNotMentioned");
            Assert.Equal("None", hd.Fireplaces);
            Assert.Equal("No", hd.CentralHeatAndAir);
            Assert.Equal("", hd.StructureType);
            Assert.Equal("Piers (elevated)", hd.FoundationType);
            Assert.Equal("Frame", hd.ConstructionType);
            Assert.Equal("Wood Siding", hd.Construction);
            Assert.Equal("Tile-Concrete", hd.RoofMaterial);
            Assert.Empty(hd.PorchDeckPatio);
            Assert.Empty(hd.GarageList);
            Assert.Equal("Inground", hd.Pool);

            // Block below and wood above is mixed construction, whose wall text then matches nothing.
            hd = new HomeDetails { ConstructionType = "CB DOWN/WOOD UP", Construction = "STUCCO" };
            county = new T_CountyPolk(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            Call(county, "Translator");
            Assert.Equal("Mixed Masonry-Frame", hd.ConstructionType);
            Assert.Equal("", hd.Construction);
        }

        // Bankers (home): in Texas the Coverage C percent goes out as the portal's "NN Percent" option text.
        [Fact]
        public void BankersSendsTexasCoverageCPercentAsItsOption()
        {
            var ho = new HO { State = "TX", FormType = "HO-3: Home Owners Policy", CoverageA = "300000", CoverageBPercent = "10%", CoverageCPercent = "50%", CoverageDPercent = "20%" };
            var site = new Site_Bankers_Home(null, null, ho, false, null, BrowserType.Chrome);
            FieldOf(site, "coverageA").SetValue(site, "300000");

            Call(site, "SetCoverages");
            Assert.Equal("50 Percent", S(site, "coverageCPct"));
        }

        // Auto-Owners (home): the prior policy's expiration date is kept as its eight digits, and the older applicant is
        // the oldest insured.
        [Fact]
        public void AutoOwnersHomeKeepsPriorExpirationAndOldestInsured()
        {
            var client = new Client { NameLast = "Doe", DateOfBirth = "05/14/1980", CoApplicantNameFirst = "John", CoApplicantNameLast = "Doe", CoApplicantDateOfBirth = "03/02/1950" };
            var ho = new HO { State = "FL", FormType = "HO-3: Home Owners Policy", PropertyCurrentPolicyExpDate = "01/15/2027", MilesToCoast = "10", StructureType = "Single Family", ImpactResistantRoof = "", CurrentCarrier = "", underwriting = new Underwriting() };
            var site = new Site_AutoOwners_Home(null, client, ho, false, null, BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal("01152027", S(site, "expDate"));
            Assert.Equal("03021950", S(site, "oldestDOB"));
        }

        // Patriot Select (home), against the front-door stand-in (started at the address the config names) for the lead's
        // prior address and claims: the main rating page is given the lead's effective date, and the coverage page the
        // secured community option of the lead's gated community.
        [Fact]
        public void PatriotSelectTranslatesTheEffectiveDateAndSecuredCommunity()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, "frontdoor", "agency.json"), Path.Combine(dir, "agency.json"));
            string address = (string)XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Descendants("endpoint").First(e => (string)e.Attribute("name") == "BasicHttpBinding_ISecureClient").Attribute("address");
            var ho = new HO
            {
                State = "FL", County = "Orange", PolicyEffectiveDate = Day(10), CoverageA = "300000", YearBuilt = "2000", Construction = "Frame",
                NamedStormDeductible = "2%", AllOtherPerilsDeductible = "$1,000", FireAlarm = "None", underwriting = new Underwriting(),
                GatedCommunity = "Passkey Gate",
            };
            var site = new Site_PatriotSelect_Home(null, new Client { Id = 41, NameLast = "Doe" }, ho, false, null, BrowserType.Chrome);
            using (Process server = Process.Start(new ProcessStartInfo("mono", Path.Combine(bin, "FrontDoor.exe") + " " + address + " " + dir) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    Assert.StartsWith("Serving", server.StandardOutput.ReadLine());
                    Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
                    Assert.Equal(Day(10), S(site, "policyEffectiveDate"));
                    Assert.Equal("24h Manned gate or passkey gate on all entrances", S(site, "securedCommunityDiscount"));
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }

        // Log file tool box: a hands-free run lasting over an hour counts as timed out.
        [Fact]
        public void LogFileStatCountsRunOverAnHourAsTimedOut()
        {
            var start = new DateTime(2026, 1, 5, 9, 0, 0);
            Assert.True(new LogFileStat { StartTime = start, EndTime = start.AddMinutes(65) }.TimedOut);
            Assert.False(new LogFileStat { StartTime = start, EndTime = start.AddMinutes(5) }.TimedOut);
        }

        // XPath builder: an indexed child path stays relative inside its parentheses.
        [Fact]
        public void XPathBuilderKeepsIndexedChildPathRelative()
        {
            Assert.Equal("(.//div[@id=\"row\"])[2]", XPathBuilder.CreateChildXPath("row", "", "div", "@id", 2, false, true));
        }

        // Clay county appraiser: a one-digit floor share joined by WITH is read, and a pool band taken from the extra
        // features table without a size is kept.
        [Fact]
        public void ClayReadsOneDigitFloorShareAndKeepsPoolBand()
        {
            var hd = new HomeDetails { Flooring = "TILE WITH 5% CARPET", Pool = "Inground - 300 - 600 sq. ft." };
            var county = new T_CountyClay(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);

            Assert.True((bool)Call(county, "Translator"));
            Assert.Equal("95", hd.Tile);
            Assert.Equal("5", hd.Carpet);
            Assert.Equal("Inground - 300 - 600 sq. ft.", hd.Pool);
        }

        // Flagler county appraiser: a parcel page with no roof cover row still translates.
        [Fact]
        public void FlaglerTranslatesWithoutRoofMaterial()
        {
            var hd = new HomeDetails { StructureType = "SINGLE FAM", Construction = "COMMON BRK" };
            var county = new T_CountyFlagler(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);

            Assert.True((bool)Call(county, "Translator"));
            Assert.Null(hd.RoofMaterial);
            Assert.Equal("Single Family", hd.StructureType);
            Assert.Equal("Solid Brick", hd.Construction);
        }

        // Charlotte county appraiser: the roofing text as the page gives it (trimmed) is mapped to the quote's term.
        [Fact]
        public void CharlotteMapsTrimmedRoofing()
        {
            var hd = new HomeDetails { RoofMaterial = "Composition Shingle" };
            var county = new T_CountyCharlotte(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);

            Assert.True((bool)Call(county, "Translator"));
            Assert.Equal("Composite Shingle", hd.RoofMaterial);
        }

        // Calhoun county appraiser: a vinyl wall of average grade is vinyl siding, not blanked.
        [Fact]
        public void CalhounKeepsVinylOfAverageGrade()
        {
            var hd = new HomeDetails { Construction = "VINYL / AVERAGE" };
            var county = new T_CountyCalhoun(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);

            Assert.True((bool)Call(county, "Translator"));
            Assert.Equal("Frame", hd.ConstructionType);
            Assert.Equal("Vinyl Siding", hd.Construction);
        }

        // Hamilton (county): flooring listed with semicolons only is split into entries that each get their share.
        [Fact]
        public void HamiltonSplitsSemicolonFlooring()
        {
            var hd = new HomeDetails { Flooring = "CARPET;TILE" };
            typeof(T_CountyHamilton).GetField("hdCounty", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, hd);
            typeof(T_CountyHamilton).GetMethod("Translator", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal("50", hd.Carpet);
            Assert.Equal("50", hd.Tile);
        }

        // Hendry (county): flooring with both separators, and a single floor type, still get their shares.
        [Fact]
        public void HendrySetsFlooringSharesForMixedAndSingleTypes()
        {
            var hd = new HomeDetails { Flooring = "CERA/CLAY;CARPET" };
            typeof(T_CountyHendry).GetField("hdCounty", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, hd);
            typeof(T_CountyHendry).GetMethod("Translator", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal("50", hd.Tile);
            Assert.Equal("50", hd.Carpet);

            hd = new HomeDetails { Flooring = "CARPET" };
            typeof(T_CountyHendry).GetField("hdCounty", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, hd);
            typeof(T_CountyHendry).GetMethod("Translator", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal("100", hd.Carpet);
        }

        // Hillsborough (county): ducted heat and air conditioning counts as central heat and air.
        [Fact]
        public void HillsboroughDuctedHeatAndAirIsCentral()
        {
            var hd = new HomeDetails { CentralHeatAndAir = "HEAT & AIR CONDITIONING, DUCTED" };
            var county = new T_CountyHillsborough(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            Call(county, "Translator");
            Assert.Equal("Yes", hd.CentralHeatAndAir);
        }

        // Lee (county): a one-story home with two wall types on the record card gets its construction.
        [Fact]
        public void LeeOneStoryTwoWallTypesSetsConstruction()
        {
            var hd = new HomeDetails { Stories = "1" };
            var county = new T_CountyLee(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            typeof(T_CountyLee).GetMethod("SetWallConstruction", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(county, new object[] { "CB STUCCO", "WOOD FR STUCCO" });
            Assert.Equal("Mixed Masonry-Frame", hd.ConstructionType);
            Assert.Equal("Masonry 50% - Frame 50%", hd.Construction);
        }

        // Marion (county): a pool's raw site code becomes a size band, and a sale year in the 2020s stays in this century.
        [Fact]
        public void MarionPoolCodeAndRecentSaleYear()
        {
            var hd = new HomeDetails { Pool = "EPA", PoolSqFt = "450", PurchaseDate = "05/23" };
            var county = new T_CountyMarion(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            Call(county, "Translator");
            Assert.Equal("Inground - 300 - 600 sq. ft.", hd.Pool);
            Assert.Equal("05/01/2023", hd.PurchaseDate);
        }

        // Monroe (county): a condo keeps no pool of its own even when its parcel's yard items list one.
        [Fact]
        public void MonroeCondoWithAYardPoolHasNone()
        {
            var hd = new HomeDetails { StructureType = "CONDOMINIUM", PoolSqFt = "450" };
            typeof(T_CountyMonroe).GetField("hdCounty", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, hd);
            typeof(T_CountyMonroe).GetMethod("Translator", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal("Condo", hd.StructureType);
            Assert.Equal("None", hd.Pool);
        }

        // Polk county appraiser: the page gives the foundation in upper case, and a pier foundation is still piers.
        [Fact]
        public void PolkAppraiserReadsUpperCasePiers()
        {
            var hd = new HomeDetails { FoundationType = "WOOD PIERS" };
            var county = new T_CountyPolk(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            Call(county, "Translator");
            Assert.Equal("Piers (elevated)", hd.FoundationType);
        }

        // Pasco county appraiser: a story count read as "1.0" is one story, so block and frame walls are not mixed.
        [Fact]
        public void PascoAppraiserTakesOnePointZeroStoriesAsOne()
        {
            var hd = new HomeDetails { Stories = "1.0", ConstructionType = "Concrete Block Stucco", Construction = "Wood Frame Stucco" };
            typeof(T_CountyPasco).GetField("hdCounty", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, hd);
            typeof(T_CountyPasco).GetMethod("Translator", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal("Masonry", hd.ConstructionType);
            Assert.Equal("Concrete Block - Stucco", hd.Construction);
            Assert.Equal("1", hd.Stories);
        }

        // Saint Lucie county appraiser: floors split on both separators get their shares, and a wall with a grade word
        // beside its stucco keeps its type.
        [Fact]
        public void SaintLucieAppraiserSplitsFloorsAndKeepsGradedWalls()
        {
            var hd = new HomeDetails { Flooring = "CERA/CLAY;CARPET", Construction = "CB STUCCO / AVERAGE" };
            typeof(T_CountySaintLucie).GetField("hdCounty", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, hd);
            typeof(T_CountySaintLucie).GetMethod("Translator", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal("50", hd.Tile);
            Assert.Equal("50", hd.Carpet);
            Assert.Equal("Masonry", hd.ConstructionType);
            Assert.Equal("Concrete Block - Stucco", hd.Construction);
        }

        // Walton county appraiser: the same floor and wall text as Saint Lucie's gives the same values.
        [Fact]
        public void WaltonAppraiserSplitsFloorsAndKeepsGradedWalls()
        {
            var hd = new HomeDetails { Flooring = "CERA/CLAY;CARPET", Construction = "BRICK / AVERAGE" };
            typeof(T_CountyWalton).GetField("hdCounty", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, hd);
            typeof(T_CountyWalton).GetMethod("Translator", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal("50", hd.Tile);
            Assert.Equal("50", hd.Carpet);
            Assert.Equal("Masonry", hd.ConstructionType);
            Assert.Equal("Solid Brick", hd.Construction);
        }

        // Sarasota county appraiser: screened enclosure areas written with a thousands separator are added up, and the
        // pool is then screened.
        [Fact]
        public void SarasotaAppraiserAddsEnclosureAreasWithCommas()
        {
            var hd = new HomeDetails { SquareFeet = "2000", PoolSqFt = "450", ScreenedEnclosureSquareFeet = "1,200*350*" };
            var county = new T_CountySarasota(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            Call(county, "Translator");
            Assert.Equal("1550", hd.ScreenedEnclosureSquareFeet);
            Assert.True(hd.PoolScreenedEnclosure);
        }

        // Volusia county appraiser: an aluminum-sided home is frame with aluminum siding, not the site's raw text.
        [Fact]
        public void VolusiaAppraiserMapsAluminumSiding()
        {
            var hd = new HomeDetails { Construction = "ALUMINUM SIDING" };
            var county = new T_CountyVolusia(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            Call(county, "Translator");
            Assert.Equal("Frame", hd.ConstructionType);
            Assert.Equal("Aluminum Siding", hd.Construction);
        }

        // Jackson county appraiser: a wall with a grade word beside its stucco keeps its type.
        [Fact]
        public void JacksonAppraiserKeepsGradedStuccoWall()
        {
            var hd = new HomeDetails { Construction = "CB STUCCO / AVERAGE" };
            typeof(T_CountyJackson).GetField("hdCounty", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, hd);
            typeof(T_CountyJackson).GetMethod("Translator", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal("Masonry", hd.ConstructionType);
            Assert.Equal("Concrete Block - Stucco", hd.Construction);
        }

        // Hendry county appraiser: a stucco wall with a grade word keeps its type instead of being blanked.
        [Fact]
        public void HendryAppraiserKeepsGradedStuccoWall()
        {
            var hd = new HomeDetails { Construction = "CB STUCCO / AVERAGE" };
            typeof(T_CountyHendry).GetField("hdCounty", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, hd);
            typeof(T_CountyHendry).GetMethod("Translator", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal("Masonry", hd.ConstructionType);
            Assert.Equal("Concrete Block - Stucco", hd.Construction);
        }


        // Walton county appraiser: a single floor type with no separator covers the whole floor.
        [Fact]
        public void WaltonAppraiserGivesASingleFloorTypeTheWholeShare()
        {
            var hd = new HomeDetails { Flooring = "CARPET" };
            typeof(T_CountyWalton).GetField("hdCounty", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, hd);
            typeof(T_CountyWalton).GetMethod("Translator", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Assert.Equal("100", hd.Carpet);
        }

        // Torrent (flood): a Building and Contents quote on a three-story home answers appliances above the first floor
        // "Yes", from the home's story count rather than the building type text.
        [Fact]
        public void TorrentThreeStoryHomeHasAppliancesAboveFirstFloor()
        {
            var ho = new HO { State = "FL", FormType = "HO-3", Stories = "3", PurchaseDate = "01/02/2015", CoverageA = "300000", CoverageC = "50000" };
            var flood = new Flood { FloodCarrier = "None", FloodZone = "X" };
            var site = new Site_Torrent_Flood(null, new Client { NameLast = "Doe" }, ho, flood, HandsFree: true, BrowserType: BrowserType.Chrome);

            Assert.True((bool)Call(site, "CarrierSpecificTranslator"));
            Assert.Equal("Building and Contents", S(site, "coverageType"));
            Assert.Equal("Yes", S(site, "areAppliancesAboveFirstFloor"));
        }

        // Santa Rosa county appraiser: hardwood flooring sets the hardwood share, not terrazzo's.
        [Fact]
        public void SantaRosaAppraiserSetsHardwoodShare()
        {
            var hd = new HomeDetails { Flooring = "HARDWOOD;CARPET" };
            var county = new T_CountySantaRosa(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            Call(county, "SetFloors");
            Assert.Equal("50", hd.Hardwood);
            Assert.Equal("50", hd.Carpet);
            Assert.Null(hd.Terrazzo);
        }

        public void Dispose()
        {
            QRGlobals.LoggingFolder = loggingFolder;
            QRGlobals.agency = agency;
            Directory.Delete(dir, true);
        }
    }
}
