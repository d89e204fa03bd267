using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CyviRix;
using CyviRix.Automation;
using Xunit;

namespace BelmeRo.Tests
{
    // Each home carrier turns the lead's property answers into the option text its own pages offer.
    // The carriers are built the way the program builds them to read their ids (no browser is started),
    // and their own private translators are called as their Translator/GetDefaults calls them.
    public class HomeSiteTranslatorTests
    {
        private static string Page(object site, string translator, params object[] lead)
        {
            MethodInfo method = site.GetType()
                .GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic)
                .Single(m => m.Name == translator && m.GetParameters().Length == lead.Length);
            return (string)method.Invoke(site, lead);
        }

        private static void SetField(object site, string name, object value)
        {
            site.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(site, value);
        }

        // Allstate: education levels, a master's degree kept apart from the doctorates.
        [Fact]
        public void AllstateMapsEducationLevel()
        {
            using (var site = new Site_Allstate_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                Assert.Equal("Masters Degree", Page(site, "GetEducationLevel", "Masters"));
                Assert.Equal("Doctorate Degree", Page(site, "GetEducationLevel", "Phd"));
            }
        }

        // American Modern: an animal bite claim is no earthquake loss.
        [Fact]
        public void AmericanModernMapsAnimalBiteClaimToAllOther()
        {
            using (var site = new Site_AmericanModern_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                Assert.Equal("All Other", Page(site, "GetClaimDetail", "Animal Bite - Bodily Injury"));
                Assert.Equal("Earthquake / Earth Movement", Page(site, "GetClaimDetail", "Earthquake"));
            }
        }

        // American Risk: wall construction, structure, foundation, roof covering and Coverage B picks.
        [Fact]
        public void AmericanRiskMapsLeadToItsPropertyOptions()
        {
            using (var site = new Site_AmericanRisk_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                Assert.Equal("Stucco", Page(site, "GetConstruction", "Frame - Stucco"));
                Assert.Equal("Brick", Page(site, "GetConstruction", "Solid Brick"));
                Assert.Equal("Brick Veneer", Page(site, "GetConstruction", "Stone Veneer"));
                Assert.Equal("Frame", Page(site, "GetConstruction", "Vinyl Siding"));
                Assert.Equal("Stucco", Page(site, "GetConstruction", "Masonry 75% - Frame 25%"));
                Assert.Equal("Stucco", Page(site, "GetConstruction", "Adobe"));

                Assert.Equal("Townhouse", Page(site, "GetStructureType", "Rowhouse(End Unit)"));
                Assert.Equal("Condominium", Page(site, "GetStructureType", "Condo"));
                Assert.Equal("Apartment House", Page(site, "GetStructureType", "Apartment"));
                Assert.Equal("Dwelling", Page(site, "GetStructureType", ""));

                Assert.Equal("Slab - Closed Foundation", Page(site, "GetFoundation", "Slab"));
                Assert.Equal("Crawl Space - Open Foundation", Page(site, "GetFoundation", "Crawl Space (50%)"));
                Assert.Equal("Pier and Beam", Page(site, "GetFoundation", "Piers (elevated)"));
                Assert.Equal("Other", Page(site, "GetFoundation", "Pilings"));

                Assert.Equal("Comp", Page(site, "GetRoofMaterial", "Architectural Shingles"));
                Assert.Equal("Clay Tile", Page(site, "GetRoofMaterial", "Barrel Tile"));
                Assert.Equal("Concrete", Page(site, "GetRoofMaterial", "Tile-Concrete"));
                Assert.Equal("Other", Page(site, "GetRoofMaterial", "Slate"));

                // Percents at or below 10 all go to the included 10%.
                Assert.Equal("10% (included)", Page(site, "GetCoverageBPct", "2%"));
                Assert.Equal("15%", Page(site, "GetCoverageBPct", "15%"));
                Assert.Equal("10% (included)", Page(site, "GetCoverageBPct", "25%"));
            }
        }

        // American Strategic: a FL DP-3 burglar alarm is given the portal's own option text.
        [Fact]
        public void AmericanStrategicMapsDP3BurglarAlarm()
        {
            using (var site = new Site_AmericanStrategic_Home(null, null, new HO { FormType = "DP-3 Dwelling Fire/Renters", State = "FL" }, Site_AmericanStrategic_Home.Company.AmericanStrategic))
            {
                Assert.Equal("Local Alarm", Page(site, "GetBurglarAlarm", "Local Burglar Alarm"));
                Assert.Equal("Rep to Central Station", Page(site, "GetBurglarAlarm", "Rep to Central Station"));
            }
        }

        // American Traditions: a replacement cost estimate read with cents still sets the dwelling limit
        // within the site's 80%-125% band.
        [Fact]
        public void AmericanTraditionsSetsCoverageAFromAnEstimateWithCents()
        {
            using (var site = new Site_AmericanTraditions_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                SetField(site, "coverageA", "300000");
                Assert.Equal("250000", site.GetCovAFromRCE("$200,000.00", new System.Collections.Generic.List<int> { 80, 125 }));
            }
        }

        // Atlas General: the form type picks the line-of-business link, and the structure options
        // offered depend on it (Tenant/Condo has its own list).
        [Fact]
        public void AtlasGeneralMapsStructureByItsLineOfBusiness()
        {
            using (var site = new Site_AtlasGeneral_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                Assert.Equal("Homeowners", Page(site, "GetFormType", "HO-3: Home Owners Policy"));
                Assert.Equal("Dwelling Fire", Page(site, "GetFormType", "DP-3 Dwelling Fire/Renters"));
                Assert.Equal("", Page(site, "GetFormType", "MHO: Mobile Home Owners Policy"));

                SetField(site, "formType", Page(site, "GetFormType", "HO-3: Home Owners Policy"));
                Assert.Equal("Duplex", Page(site, "GetStructureType", "Duplex"));
                Assert.Equal("Townhouse", Page(site, "GetStructureType", "Townhouse (Center Unit)"));
                Assert.Equal("Dwelling", Page(site, "GetStructureType", "Condo"));

                SetField(site, "formType", Page(site, "GetFormType", "HO-6: Condo Owners Policy"));
                Assert.Equal("Condo", Page(site, "GetStructureType", "Condo"));
                Assert.Equal("Dwelling/Townhouse", Page(site, "GetStructureType", "Duplex"));
                Assert.Equal("Apartment", Page(site, "GetStructureType", "Apartment"));
                Assert.Equal("", Page(site, "GetStructureType", "Other"));

                Assert.Equal("Brick", Page(site, "GetConstructionType", "Masonry"));
                Assert.Equal("Frame", Page(site, "GetConstructionType", "Mixed Masonry-Frame"));
                Assert.Equal("Frame", Page(site, "GetConstructionType", ""));
            }
        }

        // Bass Underwriters: construction class, roof shape and occupancy.
        [Fact]
        public void BassUnderwritersMapsConstructionRoofAndOccupancy()
        {
            using (var site = new Site_Bass_Underwriters_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                Assert.Equal("Joisted Masonry", Page(site, "GetConstructionType", "Masonry"));
                Assert.Equal("Frame", Page(site, "GetConstructionType", "Frame"));
                Assert.Equal("Joisted Masonry", Page(site, "GetConstructionType", "Mixed Masonry-Frame"));
                Assert.Equal("Joisted Masonry", Page(site, "GetConstructionType", ""));

                Assert.Equal("Hip", Page(site, "GetRoofShape", "Hip"));
                Assert.Equal("Unknown", Page(site, "GetRoofShape", "N/A"));
                Assert.Equal("", Page(site, "GetRoofShape", "Gambrel"));

                Assert.Equal("Primary", Page(site, "GetOccupancy", "Primary"));
                Assert.Equal("Secondary", Page(site, "GetOccupancy", "Secondary"));
                Assert.Equal("Secondary", Page(site, "GetOccupancy", "Rental"));
            }
        }

        // National General: wall wording off the interview page, and a mixed wall's class on it (and off it in Texas)
        // taken from its frame part.
        [Fact]
        public void NationalGeneralMapsWallConstruction()
        {
            var ho = new HO { State = "FL", Construction = "Masonry 50% - Frame 50%", FrameConstruction = "Vinyl Siding" };
            using (var site = new Site_NationalGeneral_Home(null, null, ho, false, null, BrowserType.Chrome))
            {
                Assert.Equal("Stone, Solid, 18\"", Page(site, "GetConstruction", "Solid Stone"));
                ho.State = "TX";
                Assert.Equal("Frame", Page(site, "SetConstruction", ho.Construction));
                ho.State = "FL";
                SetField(site, "interviewPage", true);
                Assert.Equal("Frame", Page(site, "SetConstruction", ho.Construction));
            }
        }

        // Mercury: a garage given without a capacity (a detached one) is still the garage sent.
        [Fact]
        public void MercuryMapsGarageWithoutCapacity()
        {
            using (var site = new Site_Mercury_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                Assert.Equal("Detached Garage", Page(site, "GetGarage", new List<Garages> { new Garages { Type = "Detached", Capacity = "" } }));
            }
        }

        // National Summit: the claims-free discount goes only to leads without a recent paid claim over 1,000.
        [Fact]
        public void NationalSummitGivesClaimsFreeDiscountOnlyWithoutClaims()
        {
            using (var site = new Site_NationalSummit_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                string recent = DateTime.Today.AddMonths(-6).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                Assert.Equal("Yes", Page(site, "GetClaimsFreeDiscount", new List<CyviRix.EllaNia.Claim>()));
                Assert.Equal("No", Page(site, "GetClaimsFreeDiscount", new List<CyviRix.EllaNia.Claim> { new CyviRix.EllaNia.Claim { Date = recent, Paid = true, Amount = "5000" } }));
            }
        }

        // Patriot Select: wall construction depends on the construction type (mixed walls by their
        // masonry share), plus roof shape, foundation and Coverage B.
        [Fact]
        public void PatriotSelectMapsWallsRoofFoundationAndCoverageB()
        {
            using (var site = new Site_PatriotSelect_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                Assert.Equal("Masonry", Page(site, "GetWallConstruction", "Mixed Masonry-Frame", "Masonry 75% - Frame 25%"));
                Assert.Equal("Frame", Page(site, "GetWallConstruction", "Mixed Masonry-Frame", "Masonry 50% - Frame 50%"));
                Assert.Equal("Masonry", Page(site, "GetWallConstruction", "Masonry", "Solid Brick"));
                Assert.Equal("Frame", Page(site, "GetWallConstruction", "Frame", "Brick Veneer"));
                Assert.Equal("Masonry Veneer", Page(site, "GetWallConstruction", "Masonry", "Masonry Veneer"));
                Assert.Equal("Superior", Page(site, "GetWallConstruction", "Masonry", "Superior"));
                Assert.Equal("Other", Page(site, "GetWallConstruction", "Frame", ""));

                Assert.Equal("Hip Roof", Page(site, "GetRoofShape", "Hip"));
                Assert.Equal("Other", Page(site, "GetRoofShape", "Gable"));
                Assert.Equal("", Page(site, "GetRoofShape", "Mansard"));

                Assert.Equal("Closed or Slab", Page(site, "GetFoundation", "Basement"));
                Assert.Equal("Open", Page(site, "GetFoundation", "Crawl Space (25%)"));
                Assert.Equal("Piers and Post", Page(site, "GetFoundation", "Piers (elevated)"));
                Assert.Equal("Closed or Slab", Page(site, "GetFoundation", ""));

                Assert.Equal("1% of Coverage A", Page(site, "GetCoverageBPct", "0% - Excluded"));
                Assert.Equal("10% of Coverage A", Page(site, "GetCoverageBPct", "10%"));
                Assert.Equal("2% of Coverage A", Page(site, "GetCoverageBPct", "Custom"));
            }
        }

        // Safepoint: occupancy from the lead's usage, and Coverage B raised to its lowest 2% option.
        [Fact]
        public void SafepointMapsOccupancyAndCoverageB()
        {
            using (var site = new Site_Safepoint_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                Assert.Equal("Tenant Occupied", Page(site, "GetOccupancy", "Rental"));
                Assert.Equal("Owner Occupied", Page(site, "GetOccupancy", "Seasonal"));
                Assert.Equal("Vacant", Page(site, "GetOccupancy", "Vacant"));
                Assert.Equal("Owner Occupied", Page(site, "GetOccupancy", ""));

                Assert.Equal("2%", Page(site, "GetCoverageBPct", "1%"));
                Assert.Equal("15%", Page(site, "GetCoverageBPct", "15%"));
                Assert.Equal("2%", Page(site, "GetCoverageBPct", "Custom"));
            }
        }

        // Centauri: a Texas DP-3 wind/hail deductible given in dollars keeps its dollar option.
        [Fact]
        public void CentauriKeepsDollarWindHailDeductibleOnTexasDwelling()
        {
            using (var site = new Site_Centauri_Home(null, null, new HO { State = "TX", FormType = "DP-3 Dwelling Fire/Renters" }, false, null, BrowserType.Chrome))
            {
                Assert.Equal("$1,000", Page(site, "GetWindHailDeductible", "$1,000", "200000"));
            }
        }

        // Security First: the product picked from the form type sets the flags that decide whether
        // log walls are offered (HO3 and DF3-DL yes, HO6 no); construction otherwise follows the type.
        [Fact]
        public void SecurityFirstProductDecidesConstructionOptions()
        {
            using (var site = new Site_SecurityFirst_Home2(null, null, new HO { UsageType = "Primary" }, false, null, BrowserType.Chrome))
            {
                Assert.Equal("Signature (HO3)", Page(site, "GetProductType", "HO-3: Home Owners Policy"));
                Assert.Equal("Log", Page(site, "GetConstructionType", "Frame", "Logs"));
                Assert.Equal("Frame 100%", Page(site, "GetConstructionType", "Frame", "Vinyl Siding"));
                Assert.Equal("Superior", Page(site, "GetConstructionType", "Masonry", "Superior"));
                Assert.Equal("Masonry 100%", Page(site, "GetConstructionType", "Masonry", "Solid Brick"));
                Assert.Equal("Mixed Masonry (25% or Less Frame)", Page(site, "GetConstructionType", "Mixed Masonry-Frame", "Masonry 75% - Frame 25%"));
                Assert.Equal("Mixed Masonry (26% or More Frame)", Page(site, "GetConstructionType", "Mixed Masonry-Frame", "Masonry 50% - Frame 50%"));
                Assert.Equal("Masonry 100%", Page(site, "GetConstructionType", "", ""));

                Assert.Equal("Flat", Page(site, "GetRoofShape", "Flat"));
                Assert.Equal("Other", Page(site, "GetRoofShape", "N/A"));
                Assert.Equal("Other", Page(site, "GetRoofShape", ""));
            }
            using (var site = new Site_SecurityFirst_Home2(null, null, new HO { UsageType = "Primary" }, false, null, BrowserType.Chrome))
            {
                Assert.Equal("Condominium (HO6)", Page(site, "GetProductType", "HO-6: Condo Owners Policy"));
                Assert.Equal("Frame 100%", Page(site, "GetConstructionType", "Frame", "Logs"));
            }
            using (var site = new Site_SecurityFirst_Home2(null, null, new HO { UsageType = "Rental" }, false, null, BrowserType.Chrome))
            {
                Assert.Equal("Dwelling Flex Landlord (DF3-DL)", Page(site, "GetProductType", "DP-3 Dwelling Fire/Renters"));
                Assert.Equal("Log", Page(site, "GetConstructionType", "Frame", "Logs"));
            }
        }

        // Cabrillo: a mobile-home (MHO) form in FL gets its own usage codes, a rental going to the tenant code.
        [Fact]
        public void CabrilloMapsMobileHomeUsage()
        {
            using (var site = new Site_Cabrillo_Home(null, null, new HO { State = "FL" }, false, null, BrowserType.Chrome))
            {
                SetField(site, "formType", Page(site, "GetFormType", "MHO: Mobile Home Owners Policy"));
                Assert.Equal("TENAN", Page(site, "GetUsageType", "Rental"));
                Assert.Equal("OWNER", Page(site, "GetUsageType", "Primary"));
            }
        }

        // Heritage: a $2,500 wind deductible keeps its dollar option, and renters' AOP keeps its "$".
        [Fact]
        public void HeritageKeepsDollarDeductibleOptions()
        {
            using (var site = new Site_Heritage_Home(null, null, new HO { State = "SC" }, false, null, BrowserType.Chrome))
            {
                Assert.Equal("$2,500", Page(site, "GetHurricaneDeductible", "$2,500", "HO-3"));
                Assert.Equal("$1,000 ", Page(site, "GetAOPDeductible", "$2,500", "HO-4"));
            }
        }

        // Heritage Majesco: a dollar hurricane deductible becomes its share of the lead's Coverage A.
        [Fact]
        public void HeritageMajescoTurnsDollarHurricaneIntoPercentOfCoverageA()
        {
            using (var site = new Site_Heritage_Majesco_Home(null, null, new HO { CoverageA = "250000" }, false, null, BrowserType.Chrome))
            {
                Assert.Equal("5%", Page(site, "GetHurricaneDeductible", "$10,000"));
            }
        }

        // Progressive: a non-FL 5% Coverage B and a non-HO3 $2,500 wind/hail deductible keep their options,
        // and a client without a last name still gets a log file name.
        [Fact]
        public void ProgressiveHomeMapsCoverageBWindHailAndNamesItsLog()
        {
            using (var site = new Site_Progressive_Home(null, null, new HO { State = "TX" }, null, null, null, false, null, BrowserType.Chrome))
            {
                Assert.Equal("5% Cov A", Page(site, "GetCoverageBPct", "5%"));
                Assert.Equal("$2,500", Page(site, "GetWindHailDeductible", "$2,500"));
            }
            using (var site = new Site_Progressive_Home(null, new Client(), new HO(), null, null, null, false, null, BrowserType.Chrome))
            {
                Assert.StartsWith("Progressive_", site.LogFileName);
            }
        }

        // TWIA: a stone veneer wall is given the portal's "Stone on Frame" exterior wall option.
        [Fact]
        public void TWIAMapsStoneVeneerWall()
        {
            using (var site = new Site_TWIA_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                Assert.Equal("Stone on Frame", Page(site, "GetConstruction", "Stone Veneer"));
            }
        }

        // Southern Oak: a 67/33 wall is classed by its masonry part, seven units in the firewall and a given unit count go
        // out as entered, and an Other Personal Property claim is not sent as an explosion.
        [Fact]
        public void SouthernOakMapsConstructionUnitsAndLossType()
        {
            var ho = new HO { FormType = "HO-3: Home Owners Policy", MasonryConstruction = "Concrete Block", FrameConstruction = "Wood Siding" };
            using (var site = new Site_SouthernOak_Home(null, null, ho, false, null, BrowserType.Chrome))
            {
                Assert.Equal("Masonry", Page(site, "GetConstructionType", "Masonry 67% - Frame 33%"));
                Assert.Equal("7", Page(site, "GetUnitsInFirewall", "7"));
                Assert.Equal("6", Page(site, "GetUnits", "6", "Apartment", "3"));
                Assert.Equal("Extended coverage perils", Page(site, "GetLossType", "Other Personal Property"));
            }
        }

        // Stillwater: an unset (year 0001) birth date does not make the insured 50 or older, and a SC 5,000
        // all-perils deductible is kept.
        [Fact]
        public void StillwaterIgnoresUnsetBirthDateAndKeepsSouthCarolinaAOP()
        {
            var client = new Client { NameLast = "Doe", Address = "12 Oak Hill Rd", DateOfBirth = "01/01/0001" };
            var ho = new HO
            {
                State = "FL", FormType = "HO-3: Home Owners Policy", StructureType = "Single Family", UsageType = "Primary",
                Address = "12 Oak Hill Rd", PolicyEffectiveDate = DateTime.Today.AddDays(10).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture),
                PurchaseDate = "01/15/2010", YearBuilt = "2000", CoverageA = "300000", underwriting = new Underwriting(),
            };
            using (var site = new Site_Stillwater_Home(null, client, ho, false, null, BrowserType.Chrome))
            {
                site.GetType().GetMethod("CarrierSpecificTranslator", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(site, null);
                Assert.Equal("No", site.GetType().GetField("age50OrOlder", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site));
            }
            using (var site = new Site_Stillwater_Home(null, null, new HO { State = "SC" }, false, null, BrowserType.Chrome))
            {
                SetField(site, "aopDeductible", "5000");
                SetField(site, "hurricaneDeductible", "2%");
                Page(site, "CompareAOPtoWind", "300000");
                Assert.Equal("5000", site.GetType().GetField("aopDeductible", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site));
            }
        }

        // Tower Hill: lowering the all-perils deductible steps a second-lowest value down, and one not in the list
        // gives empty deductibles instead of a crash.
        [Fact]
        public void TowerHillLowersAOPDeductible()
        {
            using (var site = new Site_TowerHill_Home(null, null, new HO(), BrowserType: BrowserType.Chrome))
            {
                SetField(site, "HO3", true);
                SetField(site, "coverageA", "300000");
                SetField(site, "allOtherPerils", "1000");
                SetField(site, "hurricaneDeductible", "2");
                Page(site, "GetBestAOPWindCombo", "", true);
                Assert.Equal("500", site.GetType().GetField("allOtherPerils", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site));
                Assert.Equal("2%", site.GetType().GetField("hurricaneDeductible", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site));

                SetField(site, "allOtherPerils", "750");
                Page(site, "GetBestAOPWindCombo", "", true);
                Assert.Equal("", site.GetType().GetField("allOtherPerils", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site));
            }
        }

        // Universal North America: a 75/25 mixed wall takes its class from the masonry part.
        [Fact]
        public void UniversalNorthAmericaMapsMixedWallByItsMasonryPart()
        {
            var ho = new HO { Construction = "Masonry 75% - Frame 25%", MasonryConstruction = "Superior" };
            using (var site = new Site_UniversalNorthAmerica_Home(null, null, ho, false, null, BrowserType.Chrome))
            {
                Assert.Equal("Poured Concrete", Page(site, "GetConstructionType", "Mixed Masonry-Frame"));
                ho.MasonryConstruction = "Solid Brick";
                Assert.Equal("Solid Brick/Stone", Page(site, "GetConstructionType", "Mixed Masonry-Frame"));
            }
        }

        // VYRD: a blank year built reads as not older than 2002, and a Miami-Dade home 25 years old
        // gets the tri-county limited water damage.
        [Fact]
        public void VyrdHandlesBlankYearAndMiamiDadeCounty()
        {
            var ho = new HO { YearBuilt = "", County = "Miami-Dade" };
            using (var site = new Site_VYRD_Home(null, null, ho, false, null, BrowserType.Chrome))
            {
                Assert.Equal("LevelA", Page(site, "GetRoofDeckAttachment", "Level A"));
                ho.YearBuilt = (DateTime.Today.Year - 25).ToString(CultureInfo.InvariantCulture);
                Assert.Equal("Yes", Page(site, "GetLimitedWaterDamageCoverage", false));
            }
        }

        // Slide: a condo's Coverage D set to Custom goes out as the lead's Coverage D amount.
        [Fact]
        public void SlideSendsCustomCondoCoverageDAsItsAmount()
        {
            var ho = new HO { CoverageC = "40000", CoverageDPercent = "Custom", CoverageD = "$12,000" };
            using (var site = new Site_Slide2_Home(null, null, ho, false, null, BrowserType.Chrome))
            {
                SetField(site, "HO6", true);
                Page(site, "UpdateCoverages");
                Assert.Equal("12000", site.GetType().GetField("coverageD", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site));
            }
        }

        // Western World: a metal roof is sent as the portal's "Shingles: Metal" option.
        [Fact]
        public void WesternWorldMapsMetalRoof()
        {
            using (var site = new Site_WesternWorld_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                Assert.Equal("Shingles: Metal", Page(site, "GetRoofMaterial", "Metal"));
            }
        }
    }
}
