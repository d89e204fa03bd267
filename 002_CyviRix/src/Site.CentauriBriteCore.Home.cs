using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using RestSharp;
using ToolTip = System.Windows.Forms.ToolTip;

namespace CyviRix
{
    public class Site_CentauriBriteCore_Home : WebSitePropertyCarrier
    {

        bool stagingEnv = false;

        public Site_CentauriBriteCore_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false,
            TreeNodeClass TreeNode = null,
            BrowserType BrowserType = BrowserType.Chrome, bool StagingEnv = false) : base(belmeRo, C, H, HandsFree, TreeNode,
            BrowserType)
        {
            this.stagingEnv = StagingEnv;
            // Staging is also forced on for the listed QR ids, overriding whatever the caller
            // passed in StagingEnv.
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR425824757929"))
                stagingEnv = true;
        }

        public override string CarrierName { get => "Centauri (BriteCore)"; }
        /// <summary>
        /// This id identifies this carrier. It must stay constant, because a new Guid would no
        /// longer match anything keyed to it.
        /// </summary>
        public override Guid Carrier_Id { get => new Guid("68df0462-8a81-471f-9060-9573fedef465"); }

        protected override string GetCreateSiteURL()
        {
            return "https://lilypad.britecore.com/login?redirect=%2F";
        }

        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Entering Username", LogFileName, false);
            // A "NoPage" result means the browser page is gone, so the remaining steps are
            // skipped.
            if (browser.TextBoxByNameSetValue("username", CLI?.Username, "NoRegEx", "Highlight") ==
                "NoPage") return;


            // The password is entered only through the Chrome driver. Other browser types stop
            // after the username.
            if (browser is AutomateChrome)
            {
                try
                {
                    AutomateChrome browserChrome = (AutomateChrome)browser;
                    // The password box is located by its input type, not by name, so it is found
                    // whatever the field's name attribute is.
                    var passElement = browserChrome.FindElementByXPath("//input[@type=\"password\"]");

                    infoBox.Update(browser.SafehWnd(), "Entering Password", LogFileName, false);

                    browserChrome.HighlightElement(passElement);
                    IJavaScriptExecutor js = (IJavaScriptExecutor)browserChrome._driver;
                    // The field is emptied by script before typing because SendKeys appends to
                    // whatever the box already holds, such as a browser-autofilled password.
                    browserChrome.js.ExecuteScript("arguments[0].value = arguments[1]", passElement, "");

                    passElement.SendKeys(CLI?.Password);
                    // Focusing then blurring the field, then tabbing out, fires the page's focus,
                    // blur and change handlers so its form state registers the typed password
                    // before Sign In is clicked.
                    browserChrome.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", passElement);
                    passElement.SendKeys(OpenQA.Selenium.Keys.Tab);

                    infoBox.Update(browser.SafehWnd(), "Clicking Sign In", LogFileName, false);
                    // A "NoPage" result on the click stops the method before the rejection check.
                    if (browser.SpanByTextClick("Sign In", "NoRegEx", "Highlight")
                        == "NoPage") return;

                    // The rejection text is checked right after the click. The user is told to fix
                    // the stored credentials in Site Manager, and the method then returns without
                    // retrying.
                    if (browser.ElementByTextExists("Invalid username or password"))
                    {
                        infoBox.Update(browser.SafehWnd(),
                            "Invalid credentials, please update username and password in Site Manager", LogFileName,
                            true);
                        // Pauses so the warning stays visible before control returns.
                        CF.WaitUsingTicks(5);
                    }
                    else
                    {
                        try
                        {

                            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

                            WebDriverWait wait =
                                new WebDriverWait(browserChrome._driver, TimeSpan.FromSeconds(15));
                            // Waits up to 15 seconds for the element with class "intro-message". A
                            // timeout is swallowed below, so a slow page does not fail the login.
                            wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(By.ClassName("intro-message")));
                        }
                        catch
                        {
                            //element wasn't found so nothing really needs to happen here
                        }
                    }


                }
                catch (Exception e)
                {
                    // The fallback runs only if the sign-in form is still on screen, so a failure
                    // after a successful login is swallowed without prompting the user.
                    if (browser.TextBoxByNameExists("username"))
                    {
                        Logging.writeLog(e.Message, LogFileName);
                        DateTime startTime = DateTime.Now;
                        infoBox.Update(browser.SafehWnd(),
                            "There was an error singin in, please enter password and click Sign In",
                            LogFileName, true);
                        // Gives the user up to 15 seconds to finish signing in by hand. The loop
                        // ends early as soon as the username box disappears, meaning the page has
                        // moved on.
                        while (browser.TextBoxByNameExists("username") &&
                               CF.ElapsedTime(startTime) < 15)
                            CF.WaitUsingTicks(1);
                    }
                }



            }



        }

        protected override void OpenPolicy(string PolicyID)
        {

            // When the Policies link is missing, the method does nothing and no search is
            // attempted.
            if (browser.LinkByHRefExists("/britecore/policies/ko_policy_list", "NoRegEx"))
            {
                // Searches expect the full policy number with the "-00" suffix, so "12345" becomes
                // "12345-00". The suffix is added only when the Policies link is present, and
                // every search from this method then uses the suffixed form.
                PolicyID += "-00";

                infoBox.Update(browser.SafehWnd(), "Clicking Policies", LogFileName, false);
                // Each step returns on "NoPage", leaving the search half done rather than acting
                // on a closed page.
                if (browser.LinkByHRefClick("/britecore/policies/ko_policy_list", "NoRegEx", "Highlight") ==
                    "NoPage") return;
                // These fixed pauses give the page time to render the list and the search box
                // before the next element is used.
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Entering Policy Id", LogFileName, false);
                if (browser.TextBoxByIdSetValue("search-input", PolicyID, "NoRegEx", "Highlight")
                    == "NoPage") return;
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Clicking Search", LogFileName, false);
                if (browser.ButtonByIdClick("search", "NoRegEx", "Highlight")
                    == "NoPage") return;

                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

                CF.WaitUsingTicks(2);
            }
        }
    }
}



namespace CyviRix.CentauriBriteCore
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public partial class AuthResponse
    {
        [JsonProperty("access_token")]
        public string BearerToken { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        /// <summary>
        /// This is kept as a string, so any expiry arithmetic must parse it first.
        /// </summary>
        [JsonProperty("expires_in")]
        public string ExpiresIn { get; set; }
    }

    public partial class AuthResponse
    {
        /// <summary>
        /// Deserializes with default settings. A null or empty string follows the library's default
        /// behavior.
        /// </summary>
        public static AuthResponse FromJson(string json) =>
            JsonConvert.DeserializeObject<AuthResponse>(json);
    }

    public partial class ErrorResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("messages")]
        public List<string> Messages { get; set; }
    }

    public partial class ErrorResponse
    {
        /// <summary>
        /// Metadata properties such as "$type" are read as ordinary data, and date-like strings
        /// stay strings instead of being turned into DateTime values.
        /// </summary>
        public static ErrorResponse FromJson(string json) =>
            JsonConvert.DeserializeObject<ErrorResponse>(json, new JsonSerializerSettings
            {
                MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
                DateParseHandling = DateParseHandling.None,
            });
    }

    public partial class QuoteInfo
    {
        [JsonProperty("effective_date")]
        public string EffectiveDate { get; set; }

        [JsonProperty("line_name")]
        public string LineName { get; set; }

        [JsonProperty("policy_type_name")]
        public string PolicyTypeName { get; set; }

        [JsonProperty("agency_id")]
        public string AgencyId { get; set; }

        [JsonProperty("agent_id")]
        public string AgentId { get; set; }

        [JsonProperty("activated")]
        public bool Activated { get; set; }

        [JsonProperty("underwriting_options")]
        public List<object> UnderwritingOptions { get; set; }

        [JsonProperty("underwriting_questions")]
        public List<object> UnderwritingQuestions { get; set; }

        /// <summary>
        /// Each named insured carries its own address list and credit-report flags.
        /// </summary>
        [JsonProperty("named_insureds")]
        public List<NamedInsured> NamedInsureds { get; set; }

        [JsonProperty("locations")]
        public List<Location> Locations { get; set; }

        [JsonProperty("items")]
        public List<Item> Items { get; set; }
    }

    public partial class NamedInsured
    {

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("dob")]
        public string Dob { get; set; }

        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("addresses")]
        public List<Address> Addresses { get; set; }

        [JsonProperty("retrieve_credit_report")]
        public bool RetrieveCreditReport { get; set; }

        /// <summary>
        /// This is a plain int, so it serializes as 0 when left unset.
        /// </summary>
        [JsonProperty("retrieve_credit_report_timeout")]
        public int RetrieveCreditReportTimeout { get; set; }
    }

    public partial class Phone
    {
        [JsonProperty("number")]
        public string Number { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }

    public partial class Location
    {

        [JsonProperty("address_line1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("address_line2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("address_city")]
        public string AddressCity { get; set; }

        [JsonProperty("address_state")]
        public string AddressState { get; set; }

        [JsonProperty("address_county")]
        public string AddressCounty { get; set; }

        [JsonProperty("address_county_specify")]
        public string AddressCountySpecify { get; set; }

        [JsonProperty("address_country")]
        public string AddressCountry { get; set; }

        [JsonProperty("address_zip")]
        public string AddressZip { get; set; }

        /// <summary>
        /// Coordinates are strings here, unlike the int fields on Address.
        /// </summary>
        [JsonProperty("longitude")]
        public string Longitude { get; set; }

        [JsonProperty("latitude")]
        public string Latitude { get; set; }

    }


    public partial class Item
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// The declared type is the base Questions class. Derived question sets serialize their own
        /// fields when assigned here, but deserializing yields only base-class fields.
        /// </summary>
        [JsonProperty("questions")]
        public Questions Questions { get; set; }
        [JsonProperty("sub_line")]
        public string SubLine { get; set; }

        [JsonProperty("deductible")]
        public string Deductible { get; set; }

        /// <summary>
        /// Being nullable, this serializes as null rather than 0 when it is not set.
        /// </summary>
        [JsonProperty("limit")]
        public int? Limit { get; set; }
    }

    public partial class Address
    {

        [JsonProperty("address_line1")]
        public string AddressLine1 { get; set; }

        [JsonProperty("address_line2")]
        public string AddressLine2 { get; set; }

        [JsonProperty("address_city")]
        public string AddressCity { get; set; }

        [JsonProperty("address_state")]
        public string AddressState { get; set; }

        [JsonProperty("address_county")]
        public string AddressCounty { get; set; }

        [JsonProperty("address_country")]
        public string AddressCountry { get; set; }

        [JsonProperty("address_zip")]
        public string AddressZip { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Unlike Location, these coordinates are ints, so fractional degrees cannot be held here.
        /// </summary>
        [JsonProperty("longitude")]
        public int Longitude { get; set; }

        [JsonProperty("latitude")]
        public int Latitude { get; set; }
    }

}


namespace CyviRix.CentauriBriteCore
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public partial class RatingInformationQuestions : Questions
    {
        /// <summary>
        /// The JSON keys in the question classes are the carrier's exact question labels, including
        /// spaces and punctuation. Renaming a key breaks the mapping even where the label text
        /// looks misspelled.
        /// </summary>
        [JsonProperty("Policy Form")]
        public string PolicyForm { get; set; }


        [JsonProperty("Construction Type")]
        public string ConstructionType { get; set; }


        [JsonProperty("Square Footage")]
        public string SquareFootage { get; set; }

        [JsonProperty("Zip Code")]
        public string ZipCode { get; set; }

        [JsonProperty("Protection Class")]
        public string ProtectionClass { get; set; }

        [JsonProperty("Building Code Effectiveness Grading")]
        public string BuildingCodeEffectivenessGrading { get; set; }

        [JsonProperty("Occupancy")]
        public string Occupancy { get; set; }

        [JsonProperty("Year of Construction")]
        public string YearOfConstruction { get; set; }

        [JsonProperty("Year Roof Installed")]
        public string YearRoofInstalled { get; set; }

        [JsonProperty("Exterior Wall Finish")]
        public string ExteriorWallFinish { get; set; }

        [JsonProperty("Roof Material")]
        public string RoofMaterial { get; set; }

        [JsonProperty("Roof Shape")]
        public string RoofShape { get; set; }

        [JsonProperty("Flood Zone")]
        public string FloodZone { get; set; }

        [JsonProperty("Structure Type")]
        public string StructureType { get; set; }

        [JsonProperty("Number of Stories")]
        public string NumberOfStories { get; set; }

        [JsonProperty("Foundation Type")]
        public string FoundationType { get; set; }


        [JsonProperty("Feet To Hydrant")]
        public string FeetToHydrant { get; set; }

        [JsonProperty("Miles to Fire Station")]
        public string MilesToFireStation { get; set; }

        [JsonProperty("How Many Units Insured Under this Policy")]
        public string UnitsInsuredUnderThisPolicy { get; set; }

        [JsonProperty("Number of Units Between Firewalls")]
        public string NumberOfUnitsBetweenFirewalls { get; set; }
    }

    public partial class DiscountsSurchargesQuestions : Questions
    {
        [JsonProperty("Insurance Score")]
        public string InsuranceScore { get; set; }

        [JsonProperty("Open Foundation")]
        public string OpenFoundation { get; set; }

        [JsonProperty("Accredited Builder Discount")]
        public string AccreditedBuilderDiscount { get; set; }

        [JsonProperty("Secured Community/Building Discount")]
        public string SecuredCommunity { get; set; }

        [JsonProperty("Companion Policy")]
        public string CompanionPolicy { get; set; }

        [JsonProperty("Senior/Retiree Discount")]
        public string SeniorRetireeDiscount { get; set; }

        [JsonProperty("Burglar Protection")]
        public string BurglarProtection { get; set; }

        [JsonProperty("Alarm Type")]
        public string AlarmType { get; set; }
        [JsonProperty("Hardiplank Siding Discount")]
        public string HardiplankSidingDiscount { get; set; }

        [JsonProperty("Wood Burning Stove")]
        public string WoodBurningStove { get; set; }

        [JsonProperty("Number of Claims")]
        public string NumberOfClaims { get; set; }

        [JsonProperty("Mitigation Form")]
        public string MitigationForm { get; set; }

        [JsonProperty("Flat Tile Roof Discount")]
        public string FlatTileRoofDiscount { get; set; }

        [JsonProperty("Fire Protection Discount")]
        public string FireProtectionDiscount { get; set; }

        [JsonProperty("Secondary Home Surcharge")]
        public string SecondaryHomeSurcharge { get; set; }

        [JsonProperty("Year of Inspection")]
        public string YearOfInspection { get; set; }
    }

    public partial class AdditionalCoveragesQuestions : Questions
    {
        /// <summary>
        /// The key is matched character for character, including its spelling, so it must not be
        /// corrected here.
        /// </summary>
        [JsonProperty("Limited Fungi, Wet or Dry Rot or Bateria Coverage")]
        public string LimitedFungiWetOrDry { get; set; }

        [JsonProperty("Fungi, Wet, or Dry Rot, Or Bacteria Increased Amount of Coverage")]
        public string LimitedFungiWetOrDryDP3 { get; set; }

        [JsonProperty("Wind/ Hail Exclusion")]
        public string WindHailExclusion { get; set; }

        [JsonProperty("Water Damage Exclusion")]
        public string WaterDamageExclusion { get; set; }

        [JsonProperty("Limited Water Damage")]
        public string LimitedWaterDamage { get; set; }

        [JsonProperty("Ordinance or Law")]
        public string OrdinanceOrLaw { get; set; }

        [JsonProperty("Increased Replacement Cost on Dwelling")]
        public string IncreasedReplacementCost { get; set; }

        [JsonProperty("Loss Assessment Coverage")]
        public string LossAssessmentCoverage { get; set; }

        [JsonProperty("Water Backup/Sump Pump Coverage")]
        public string WaterBackupSumpPump { get; set; }

        [JsonProperty("Screened Enclosures and Carport Coverage")]
        public string ScreenedEnclosuresAndCarportsCoverage { get; set; }

        [JsonProperty("Personal Property")]
        public string PersonalProperty { get; set; }

        [JsonProperty("Sink Hole Coverage")]
        public string SinkHoleCoverage { get; set; }

        [JsonProperty("Service Line Coverage")]
        public string ServiceLineCoverage { get; set; }

        [JsonProperty("Home Computer Coverage")]
        public string HomeComputerCoverage { get; set; }

        [JsonProperty("Increased Special Limits of Liability")]
        public string IncreasedSpecialLimitsOf { get; set; }

        [JsonProperty("Special Personal Property")]
        public string SpecialPersonalProperty { get; set; }

        [JsonProperty("Animal Liability Endorsement")]
        public string AnimalLiability { get; set; }

        [JsonProperty("Equipment Breakdown Coverage")]
        public string EquipmentBreakdown { get; set; }

        [JsonProperty("Personal Injury Coverage")]
        public string PersonalInjuryCoverage { get; set; }

        [JsonProperty("Identity Fraud Expense Coverage")]
        public string IdentityFraudExpense { get; set; }
        [JsonProperty("Roof Surfacing Payment Schedule Endorsement")]
        public string RoofSurfacingPayment { get; set; }

        [JsonProperty("Personal Property At Other")]
        public string PersonalPropertyAtOther { get; set; }

        [JsonProperty("Unit-Owners Rental To")]
        public string UnitOwnersRentalTo { get; set; }

        [JsonProperty("Golf Cart Physical Damage")]
        public string GolfCartPhysicalDamage { get; set; }

        [JsonProperty("Scheduled Personal")]
        public string ScheduledPersonal { get; set; }
    }

    public partial class ScreenedEnclosuresCarportsCoverageQuestions : Questions
    {
        [JsonProperty("ACV or RC")]
        public string ACVOrRC { get; set; }
    }

    public partial class WindMitQuestions : Questions
    {
        [JsonProperty("Reinforced Concrete")]
        public string ReinforcedConcrete { get; set; }
        [JsonProperty("Roof Covering")]
        public string RoofCovering { get; set; }

        [JsonProperty("Roof Deck Attachment")]
        public string RoofDeckAttachment { get; set; }

        [JsonProperty("Roof To Wall Attachment")]
        public string RoofToWallAttachment { get; set; }

        [JsonProperty("Open Protection")]
        public string OpenProtection { get; set; }

        [JsonProperty("Terrain")]
        public string Terrain { get; set; }

        [JsonProperty("Secondary Water Resistance")]
        public string SecondaryWaterResistance { get; set; }
    }

    public partial class Questions
    {
        /// <summary>
        /// Base class for every question set. An Item holds one of its subclasses, and these fields
        /// are shared by all of them.
        /// </summary>
        [JsonProperty("Limit Selection")]
        public string LimitSelection { get; set; }

        [JsonProperty("Zip Codes")]
        public string ZipCodes { get; set; }
        [JsonProperty("Territory")]
        public string Territory { get; set; }
        [JsonProperty("Financial Responsibility")]
        public string FinancialResponsibility { get; set; }
        [JsonProperty("Star Package")]
        public string StarPackage { get; set; }

        [JsonProperty("Star Advantage Package")]
        public string StarAdvantagePackage { get; set; }

        [JsonProperty("International Residential Building Code")]
        public string InternationalResidentialBuildingCode { get; set; }

        [JsonProperty("Coverage Amount")]
        public string CoverageAmount { get; set; }

        [JsonProperty("Limit")]
        public string Limit { get; set; }

        [JsonProperty("Hurricane Deductible")]
        public string HurricaneDeductible { get; set; }

        [JsonProperty("Deductible Selection")]
        public string DeductibleSelection { get; set; }
    }

    public partial class ApplicationQuestions : Questions
    {

        /// <summary>
        /// Keys are the full question wording. Any change in wording on the carrier side requires
        /// an identical change here.
        /// </summary>
        [JsonProperty("Is the home ever rented?")]
        public string HomeEverRented { get; set; }

        [JsonProperty("Are there any rooms, units, or other structures rented or held for rental at this residence?")]
        public string OtherStructuresRented { get; set; }

        [JsonProperty("What are the lease terms?")]
        public string LeaseTerms { get; set; }

        [JsonProperty("Are there bars on the windows?")]
        public string BarsOnWindows { get; set; }

        [JsonProperty("Are there quick release mechanisms on all barred windows?")]
        public string QuickReleaseWindowsMechanisms { get; set; }

        [JsonProperty("Does the risk have central heat and air conditioning?")]
        public string CentralHeatAndAirConditioning { get; set; }

        [JsonProperty("Is there a swimming pool or hot tub on the premises?")]
        public string SwimmingPoolOrHotTub { get; set; }

        [JsonProperty("Is there a permanent, locking fence at least 4 ft high, or alternate approved enclosure, surrounding the pool or hot tub; or locking cover for hot tub?")]
        public string FencedPool { get; set; }

        /// <summary>
        /// The breed list is part of the key itself, so the text must match exactly.
        /// </summary>
        [JsonProperty("Are there any dogs classified as, or a mix of one of the following breeds kept on the premises? Akitas, American Bulldogs, Beaucerons, Caucasian Mountain Dogs, Chow Chows, Doberman Pinschers, German Shepherds, Great Danes, Pit Bulls, Rottweilers, Staffordshire Terriers, Wolf Hybrids.")]
        public string IneligibleDogBreeds { get; set; }

        [JsonProperty("Do any dogs kept on the premises have a history of biting or have they been trained as attack or guard dogs?")]
        public string BiteHistory { get; set; }

        [JsonProperty("Are there any exotic animals, farm or saddle animals kept on premises? This includes, but is not limited to, hoofed animals, livestock, reptiles, primates, and fowl.")]
        public string ExoticAnimals { get; set; }

        [JsonProperty("Are there any porches/decks or stairs more than 2 feet high without handrails?")]
        public string PorchesDecks { get; set; }

        [JsonProperty("Is the home mobile, manufactured, modular or prefabricated?")]
        public string MobileHome { get; set; }

        [JsonProperty("Is property in the name of a business, living trust, limited partnership, corporation, land trust, or estate?")]
        public string IsBusiness { get; set; }

        [JsonProperty("Is there any farming or business conducted on the premises?")]
        public string FarmingOrBusiness { get; set; }

        [JsonProperty("Is the home used for the purpose of college housing, assisted living, nursing home, or group home facilities including child or adult daycare?")]
        public string Daycare { get; set; }

        [JsonProperty("To the best of your knowledge, does the home contain any aluminum wiring, fuses, or knob and tube wiring?")]
        public string AluminumWiring { get; set; }

        [JsonProperty("To the best of your knowledge, does the home contain any polybutylene or cast iron plumbing?")]
        public string PolybutyleneOrCastIronPlumbing { get; set; }

        [JsonProperty("Is the home an unconventional dwelling such as a pole, log, or dome home?")]
        public string UnconventionalDwelling { get; set; }

        [JsonProperty("Is the home located entirely or partially over water?")]
        public string OverWater { get; set; }

        [JsonProperty("To the best of your knowledge, does the roof have more than one overlay of shingles or have any wood shingles been overlayed?")]
        public string OverlayedShingles { get; set; }

        [JsonProperty("To the best of your knowledge, is the dwelling free of existing damage?")]
        public string ExistingDamage { get; set; }

        [JsonProperty("To the best of your knowledge, does the property have or is it adjacent to a property with prior sinkhole activity or loss?")]
        public string AdjacentToSinkhole { get; set; }

        [JsonProperty("Are there any excessive or unusual liability exposures on the premises such as skateboard or bicycle ramps, empty swimming pools, or trampolines without netting?")]
        public string RampsTrampolines { get; set; }

        [JsonProperty("To the best of your knowledge, was the home built using asbestos in any part including but not limited to roofing, siding, and walls?")]
        public string Asbestos { get; set; }

        [JsonProperty("Is any building undergoing construction or renovation?")]
        public string UnderConstructionOrRenovation { get; set; }

        [JsonProperty("Has any applicant ever been convicted of any degree of arson?")]
        public string Arson { get; set; }
    }
}
