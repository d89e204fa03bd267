/*
 * Tests carrier integrations without the carrier's network. Small subclasses expose each carrier's
 * protected build and parse steps: a test builds a request from a made-up lead, checks it field by
 * field, then feeds a hand-written reply to the parse step and reads back the quote that step
 * saved. Quotes are saved through the program's front-door client to a FrontDoor.exe process,
 * which the constructor starts on the configured endpoint with a fresh temporary folder as its
 * store. xUnit creates a new instance for each test, so each test gets its own folder and process;
 * Dispose restores the QRGlobals folders, stops the process and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CyviRix;
using CyviRix.EllaNia;
using Newtonsoft.Json.Linq;
using Xunit;
using Auto = CyviRix.Auto;
using AutoPolicy = CyviRix.AutoPolicy;
using Client = CyviRix.Client;
using Driver = CyviRix.Driver;
using DriverViolation = CyviRix.DriverViolation;
using HO = CyviRix.HO;

namespace BelmeRo.Tests
{
    // API carriers: the request a carrier builds from the lead, and the quote it makes of the carrier's reply. The
    // carrier's API can't be reached, so the reply is text the test writes in the carrier's model. Quotes are saved
    // through the program's front-door client to the stand-in (stubs/FrontDoor), and read back from its store.
    public class ServiceCarrierTests : IDisposable
    {
        /// <summary>
        /// A unique temporary folder for each instance, so one test's reads of the store never see
        /// quotes saved by another test.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "servicecarrier-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The process serving the front-door endpoint for this instance; its output is read once,
        /// for the ready line.
        /// </summary>
        private readonly Process server;
        /// <summary>
        /// The global folders are captured when the test class is built, because the constructor
        /// repoints them and Dispose must put them back.
        /// </summary>
        private readonly string oldJsonFolder = QRGlobals.JSONFileFolder;
        private readonly string oldXmlFolder = QRGlobals.XMLFileFolder;
        private readonly string oldLoggingFolder = QRGlobals.LoggingFolder;

        // The carrier as the program runs it; the run's own steps, which StartQuote calls in turn, are protected.
        private class CoastalRun : Service_Coastal_Insurance_Underwriters_Home
        {
            public CoastalRun(Client c, HO h) : base(c, h) { }
            /// <summary>
            /// Runs the carrier's translation step and then builds the request object, in the same
            /// order StartQuote calls them; the built body is returned for inspection.
            /// </summary>
            public string BuildRequest() { CarrierSpecificTranslator(); return CreateRequestObject(); }
            /// <summary>
            /// Hands the reply text to the parse step, which saves the resulting quote through the
            /// front-door client; the tests then read that quote from the store.
            /// </summary>
            public void Parse(string response) { ParseForCarrierResults(response); }
        }

        private class GeneralRun : Service_TheGeneral_Auto
        {
            public GeneralRun(Client c, HO h, AutoPolicy ap, List<Driver> d, List<Auto> a) : base(c, h, ap, d, a) { }
            // The agent's login for the carrier, as the front door would give it.
            protected override void GetQuotingLogins() { CLI = new CarrierLoginInfo { Username = "PRD-7731", Password = "secret" }; }
            /// <summary>
            /// Runs the translator before building the ACORD request, as StartQuote does; the body
            /// is returned as text.
            /// </summary>
            public string BuildRequest() { Translator(); return CreateRequestObject(); }
            public void Parse(string response) { ParseForCarrierResults(response); }
        }

        private class NeptuneRun : Service_Neptune_Flood
        {
            public NeptuneRun(Client c, HO h, CyviRix.Flood f) : base(c, h, f) { }
            /// <summary>
            /// Runs the translator before building the JSON request, as StartQuote does.
            /// </summary>
            public string BuildRequest() { Translator(); return CreateRequestObject(); }
            public void Parse(string response) { ParseForCarrierResults(response); }
        }

        private class NationalGeneralRun : Service_NationalGeneral_Auto
        {
            public NationalGeneralRun(Client c, HO h, AutoPolicy ap, List<Driver> d, List<Auto> a) : base(c, h, ap, d, a) { }
            /// <summary>
            /// A fixed login, so the test can find it in the posted request and confirm it is
            /// missing from the saved copy.
            /// </summary>
            protected override void GetQuotingLogins() { CLI = new CarrierLoginInfo { Username = "NG-40", Password = "ng-secret" }; }
            public string BuildRequest() { Translator(); return CreateRequestObject(); }
        }

        private class MonarchRun : Service_Monarch_Home
        {
            /// <summary>
            /// Passes false, null and the MNIC code to the base class; the MNIC code is what
            /// selects the rules the contents test checks.
            /// </summary>
            public MonarchRun(Client c, HO h) : base(c, h, false, null, "MNIC") { }
            public string BuildRequest() { Translator(); return CreateRequestObject(); }
            public void Parse(string response) { ParseForCarrierResults(response); }
            // The body that StartQuote resends after a reply has adjusted the coverages.
            public string ResendRequest() { return CreateRequestObject(); }
        }

        public ServiceCarrierTests()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The JSON, XML and Logs folders are created up front because the globals set below
            // send the carriers' request and log files into them.
            Directory.CreateDirectory(Path.Combine(dir, "JSON", "Request"));
            Directory.CreateDirectory(Path.Combine(dir, "XML", "Request"));
            Directory.CreateDirectory(Path.Combine(dir, "Logs"));
            // The sample agency file is copied into the folder the process serves, so the agency
            // and user lookups below can find their records.
            File.Copy(Path.Combine(bin, "frontdoor", "agency.json"), Path.Combine(dir, "agency.json"));
            // The stand-in is started at the address that the config names for the program's client.
            string address = (string)XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Descendants("endpoint").First(e => (string)e.Attribute("name") == "BasicHttpBinding_ISecureClient").Attribute("address");
            // The process is given the endpoint address and the data folder as arguments; its
            // output is redirected so the first line can be read.
            server = Process.Start(new ProcessStartInfo("mono", Path.Combine(bin, "FrontDoor.exe") + " " + address + " " + dir)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Blocks until the process prints its first line. A line that does not start with
            // Serving fails the test before any client call is made.
            Assert.StartsWith("Serving", server.StandardOutput.ReadLine());

            QRGlobals.JSONFileFolder = Path.Combine(dir, "JSON");
            QRGlobals.XMLFileFolder = Path.Combine(dir, "XML");
            QRGlobals.LoggingFolder = Path.Combine(dir, "Logs");
            // The agency and user are fetched through the client, so the process must already be
            // serving; the carriers use them when they save quotes.
            QRGlobals.agency = QRFrontDoorClient.GetAgencyByQRId("QR1000000001");
            QRGlobals.User = QRFrontDoorClient.GetAgencyUserByEmailAddress("QR1000000001", "agent@sample-agency.test");
        }

        /// <summary>
        /// The client has a co-applicant, so a condo request built for it has a second named
        /// insured.
        /// </summary>
        private static Client Insured()
        {
            return new Client { Id = 41, NameFirst = "Ana", NameMiddle = "M", NameLast = "Condo", CoApplicantNameFirst = "Luis", CoApplicantNameLast = "Condo" };
        }

        /// <summary>
        /// The condo's values are set to trigger conversions: Coverage C 3000 is below the
        /// carrier's 5000 minimum, D 25000 and F 2000 fall between tiers, and the deductibles are
        /// given in dollar and percent text.
        /// </summary>
        private static HO Condo()
        {
            return new HO
            {
                Id = 77, FormType = "HO-6: Condo Unit Owners Policy", Address = "12 Bay Dr", Address2 = "Unit 4", City = "Naples", State = "FL", Zip = "34102",
                PolicyEffectiveDate = "06/15/2027", CoverageA = "180000", CoverageC = "3000", CoverageD = "25000", CoverageE = "500000", CoverageF = "2000",
                AllOtherPerilsDeductible = "$2,500", HurricaneDeductible = "2%", UsageType = "Rental", underwriting = new CyviRix.Underwriting { RentalTerm = "Annual" },
                ConstructionType = "Frame", Construction = "Brick Veneer", ProtectionClass = "", Pool = "None", BurglarAlarm = "Rep to Central Station",
                FireAlarm = "Smoke Alarm", GatedCommunity = "Passkey Gate", Sprinklers = "Full", IncreaseReplacementCostOnDwelling = true,
            };
        }

        /// <summary>
        /// Builds dates relative to today, so effective-date rules such as the 29-day limit give
        /// the same outcome on any day the tests run.
        /// </summary>
        private static string Day(int daysFromToday)
        {
            return DateTime.Today.AddDays(daysFromToday).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds the auto run on a fixed insured, two drivers and one car. The first driver has an
        /// SR-22 and one speeding violation; the second is excluded and licensed in Canada. License
        /// numbers are stored encrypted, as the program keeps them.
        /// </summary>
        private static GeneralRun General(AutoPolicy policy)
        {
            Client insured = new Client
            {
                Id = 52, NameFirst = "Rosa", NameLast = "Driver", EmailAddress = "rosa@example.test", PhoneCell = "(305) 555-0142",
                Address = "40 Palm Ave", City = "Tampa", State = "FL", Zip = "33602", AssumedCreditScore = "Very Good", EPolicy = true,
            };
            var drivers = new List<Driver>
            {
                new Driver { NameFirst = "Rosa", NameLast = "Driver", Gender = "Female", MaritalStatus = "Married", Relationship = "Insured",
                    DateOfBirth = "04/02/1980", AgeFirstLicensed = "16", LicenseState = "FL", LicenseStatus = "Valid",
                    LicenseNumber = Encryption.EncryptIt("D123-456-80-142-0"), SR22FR44 = "SR-22 Required",
                    DriverViolationsList = new List<DriverViolation> { new DriverViolation { Violation = "Speeding 16 - 20 Over Limit", ViolationDate = "03/10/2024" } } },
                new Driver { NameFirst = "Tom", NameLast = "Driver", Gender = "Male", MaritalStatus = "Married", Relationship = "Spouse",
                    DateOfBirth = "05/06/1979", AgeFirstLicensed = "17", LicenseState = "Canada", LicenseStatus = "Valid", RatedDriver = "Excluded",
                    LicenseNumber = Encryption.EncryptIt("C-99"), DriverViolationsList = new List<DriverViolation>() },
            };
            var autos = new List<Auto>
            {
                new Auto { Year = 2019, Make = "TOYOTA", Model = "CAMRY", VIN = "4T1B11HK5KU000001", UseType = "To Work", AntiLockBrakes = "Yes",
                    Collision = "2500", Comprehensive = "500", Towing = "100", Rental = "20/600", GarageLocation = "Same As The Mailing Address" },
            };
            return new GeneralRun(insured, new HO { State = "FL" }, policy, drivers, autos);
        }

        /// <summary>
        /// Reads every record the process stored for a table. If the folder is absent, nothing has
        /// been saved yet, and an empty array is returned instead of throwing.
        /// </summary>
        private JObject[] SavedQuotes(string table)
        {
            string folder = Path.Combine(dir, "store", table);
            if (!Directory.Exists(folder)) return new JObject[0];
            return Directory.GetFiles(folder, "*.json").Select(f => JObject.Parse(File.ReadAllText(f))).ToArray();
        }

        // The condo request carries the lead's address, names and date, and its coverages and answers in the carrier's
        // terms: Coverage C raised to the carrier's minimum, D and E to the carrier's tiers, the 2% hurricane deductible.
        [Fact]
        public void CoastalCondoRequestCarriesTheLeadInTheCarriersTerms()
        {
            // Only the request is built here; nothing is sent and nothing is saved.
            JObject request = JObject.Parse(new CoastalRun(Insured(), Condo()).BuildRequest());

            Assert.Equal("2027-06-15", (string)request["effectivedate"]);
            Assert.Equal("12 Bay Dr", (string)request["address"]["line1"]);
            Assert.Equal("Unit 4", (string)request["address"]["line2"]);
            Assert.Equal("Naples", (string)request["address"]["city"]);
            Assert.Equal("FL", (string)request["address"]["stateabbr"]);
            Assert.Equal("34102", (string)request["address"]["postalcode"]);
            Assert.Equal("Ana", (string)request["namedinsured1"]["firstname"]);
            Assert.Equal("Condo", (string)request["namedinsured1"]["lastname"]);
            Assert.Equal("Luis", (string)request["namedinsured2"]["firstname"]);

            JToken limits = request["limits"];
            // Amounts go out with two decimals. C 3000 is raised to 5000.00, D 25000 to 30000.00
            // and F 2000 to 5000.00; the $2,500 deductible becomes 2500.00 and 2% becomes 0.02.
            Assert.Equal("180000.00", (string)limits["coverageA"]);
            Assert.Equal("5000.00", (string)limits["coverageC"]);
            Assert.Equal("30000.00", (string)limits["coverageD"]);
            Assert.Equal("500000.00", (string)limits["coverageE"]);
            Assert.Equal("5000.00", (string)limits["coverageF"]);
            Assert.Equal("2500.00", (string)limits["aopdeductible"]);
            Assert.Equal("0.02", (string)limits["winddeductible"]);
            Assert.Equal("no", (string)limits["excludewind"]);
            Assert.Equal("yes", (string)limits["specialcoveragea"]);

            JToken risk = request["risk"];
            // A rental with an annual rental term maps to the tenant-with-annual-lease occupancy,
            // and an empty protection class goes out as 1.
            Assert.Equal("Tenant with an Annual Lease", (string)risk["occupancytype"]);
            Assert.Equal("Brick Veneer", (string)risk["constructiontype"]);
            Assert.Equal("1", (string)risk["protectionclass"]);
            Assert.Equal("no", (string)risk["pool"]);
            // A central-station burglar alarm counts as yes, a smoke alarm alone counts as no for
            // fire alarm, and a passkey gate makes the building secured.
            Assert.Equal("yes", (string)risk["burglaralarm"]);
            Assert.Equal("no", (string)risk["firealarm"]);
            Assert.Equal("yes", (string)risk["securedbuilding"]);
            Assert.Equal("yes", (string)risk["sprinklers"]);

            // A lead without a co-applicant sends no second insured; excluded wind is sent as such.
            Client single = Insured();
            // An empty co-applicant first name is enough to drop the second named insured.
            single.CoApplicantNameFirst = "";
            HO noWind = Condo();
            noWind.HurricaneDeductible = "Excluded";
            JObject second = JObject.Parse(new CoastalRun(single, noWind).BuildRequest());
            Assert.Null(second["namedinsured2"]);
            Assert.Equal("yes", (string)second["limits"]["excludewind"]);
        }

        // The reply's TOTAL PREMIUM becomes the saved quote's premium, with the carrier's notes and the quote link in it;
        // a Failure reply is saved as a zero quote whose description gives the carrier's reason in plain words.
        [Fact]
        public void CoastalReplyBecomesTheSavedQuote()
        {
            CoastalRun carrier = new CoastalRun(Insured(), Condo());
            // The request is built before Parse because parsing uses what building recorded, such
            // as the raised Coverage C that appears in the quote's messages.
            carrier.BuildRequest();
            carrier.Parse(@"{ ""status"": { ""statuscode"": ""Success"", ""statusmessage"": """" },
                ""rate"": [ { ""description"": ""Base Premium"", ""amount"": ""900.00"" }, { ""description"": ""Total Premium"", ""amount"": ""1234.50"" } ],
                ""url"": ""https://carrier.test/quote/88"" }");

            // The folder is fresh for this test, so the one success reply is the only quote stored
            // at this point.
            JObject quote = SavedQuotes("PropertyQuote").Single();
            Assert.Equal(1234.5, (double)quote["Premium"]);
            Assert.Equal("https://carrier.test/quote/88", (string)quote["urlQuote"]);
            Assert.Contains("Coastal Insurance Underwriters will require some client data", (string)quote["Messages"]);
            Assert.Contains("Coverage C was submitted as the minimum: 5000.00", (string)quote["Messages"]);
            Assert.Equal("2%", (string)quote["HurricaneDeductible"]);
            Assert.StartsWith("VIP HO6: Dwelling = 180000", (string)quote["Description"]);

            CoastalRun refused = new CoastalRun(Insured(), Condo());
            refused.BuildRequest();
            // The carrier's short failure message is turned into a longer explanation in the
            // description, and the quote is saved with a premium of 0.
            refused.Parse(@"{ ""status"": { ""statuscode"": ""Failure"", ""statusmessage"": ""Quote exceeds maximum value of 500,000.00"" }, ""rate"": [] }");
            // The quote is selected by its zero premium because the store now also holds the
            // earlier success quote.
            JObject zero = SavedQuotes("PropertyQuote").Single(q => (double)q["Premium"] == 0);
            Assert.Contains("sum total of Coverage A, Coverage D, and Coverage C exceeds their $500,000 maximum", (string)zero["Description"]);

            // A success without a premium is a zero quote too.
            CoastalRun empty = new CoastalRun(Insured(), Condo());
            empty.BuildRequest();
            // A success reply whose Total Premium is 0 is also saved as a zero quote, with a
            // no-premium description.
            empty.Parse(@"{ ""status"": { ""statuscode"": ""Success"" }, ""rate"": [ { ""description"": ""Total Premium"", ""amount"": ""0"" } ] }");
            // Contains is used rather than Single, because two zero quotes are stored by now.
            Assert.Contains(SavedQuotes("PropertyQuote"), q => ((string)q["Description"]).Contains("There was no premium returned"));
        }

        // The ACORD request carries the lead: insured, drivers (an excluded one marked so, with his violations tied
        // by the same reference), the vehicle and its garage; limits the carrier doesn't offer are left out or lowered,
        // and the agent told so in the messages.
        [Fact]
        public void TheGeneralRequestCarriesTheLeadInTheCarriersCodes()
        {
            // The policy's values are set to hit the mappings: a lapse code, a bodily injury limit
            // the carrier does not offer, property damage above its top tier, stacked uninsured
            // motorist coverage, a PIP deductible with an option suffix, and a prior quote number.
            AutoPolicy policy = new AutoPolicy
            {
                Id = 9, EffectiveDate = Day(10), CurrentPolicyTerm = "12 Month", CurrentlyInsured = "Lapse within last 30 days - 8 to 14 days",
                BodilyInjury = "250/500", PropertyDamage = "100000", UninsuredMotorist = "25/50", StackedCoverage = true, PIPDeductible = "500 + Rel",
                TheGeneralQuoteId = "TG-118", CurrentCarrier = "Progressive Direct",
            };
            XDocument request = XDocument.Parse(General(policy).BuildRequest());
            // Returns the value of the first element with that name anywhere in the document;
            // First throws if no such element exists.
            Func<string, string> first = name => request.Descendants(name).First().Value;

            // Ten days out is within the limit, so the effective date goes out unchanged, in
            // yyyy-MM-dd form.
            Assert.Equal(DateTime.Today.AddDays(10).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), first("TransactionEffectiveDt"));
            Assert.Equal("PRD-7731", first("ProducerSubCode"));
            XElement insured = request.Descendants("InsuredOrPrincipal").Single();
            Assert.Equal("Driver", insured.Descendants("Surname").First().Value);
            Assert.Equal("Rosa", insured.Descendants("GivenName").First().Value);
            // The cell phone's parentheses and space are replaced by dashes, and the number is
            // sent under the Mobile phone id.
            Assert.Equal("305-555-0142", insured.Descendants("PhoneInfo").Single(p => (string)p.Attribute("id") == "Mobile").Value);
            Assert.Equal("rosa@example.test", insured.Descendants("EmailAddr").Single().Value);
            Assert.Equal("Tampa", insured.Descendants("City").Single().Value);
            // A 12 Month term goes out as 12 units; the assumed credit score Very Good maps to
            // Good, and the prior carrier's name maps to the value the carrier lists.
            Assert.Equal("12", first("NumUnits"));
            Assert.Equal("Good", first("CreditScore"));
            Assert.Equal("TG-118", first("CompanysQuoteNumber"));
            Assert.Equal("LapseLT30", first("ContinuousInsuranceCd"));
            Assert.Equal("Progressive", first("com.thegeneral.tgp.v2_MostRecentInsuranceProvider"));

            // BI 250/500 isn't offered: not sent; PD 100,000 is lowered to 50,000; UM 25/50 stacked; PIP 500 with WR.
            Func<string, XElement> coverage = cd => request.Descendants("Coverage").SingleOrDefault(c => c.Element("CoverageCd").Value == cd);
            // SingleOrDefault returns null when a coverage code is absent, which is how this test
            // checks that a limit was not sent.
            Assert.Null(coverage("BI"));
            Assert.Equal("50000", coverage("PD").Descendants("Amt").Single().Value);
            // UM 25/50 goes out as two amounts, larger first: 50000, then 25000.
            Assert.Equal(new[] { "50000", "25000" }, coverage("UM").Descendants("Amt").Select(a => a.Value));
            Assert.Equal("ST", coverage("UM").Descendants("OptionCd").Single().Value);
            Assert.Equal("500", coverage("PIP").Element("Deductible").Value);
            Assert.Equal("WR", coverage("PIP").Descendants("OptionCd").Single().Value);
            // The car's rental coverage 20/600 goes out as 600 then 20, and its towing coverage of
            // 100 goes out as 50.
            Assert.Equal(new[] { "600", "20" }, coverage("RREIM").Descendants("Amt").Select(a => a.Value));
            Assert.Equal("50", coverage("TL").Descendants("Amt").Single().Value);

            XElement[] drivers = request.Descendants("PersDriver").ToArray();
            // Driver ids follow list order, and an excluded driver's id carries the EXCLUDED
            // prefix.
            Assert.Equal(new[] { "Drv1", "EXCLUDEDDrv2" }, drivers.Select(d => (string)d.Attribute("id")));
            Assert.Equal("F", drivers[0].Descendants("GenderCd").Single().Value);
            Assert.Equal("1980-04-02", drivers[0].Descendants("BirthDt").Single().Value);
            // The licensed date is the birth date plus AgeFirstLicensed years: for a first license
            // at 16, the LicensedDt is 16 years after the BirthDt, on the same month and day.
            Assert.Equal("1996-04-02", drivers[0].Descendants("LicensedDt").Single().Value);
            // The license number is decrypted before it is sent.
            Assert.Equal("D123-456-80-142-0", drivers[0].Descendants("LicensePermitNumber").Single().Value);
            Assert.Equal("SR22", drivers[0].Descendants("ReasonForFilingDesc").Single().Value);
            Assert.Equal("International", drivers[1].Descendants("Country").Single().Value);
            Assert.Equal("SP", drivers[1].Descendants("DriverRelationshipToApplicantCd").Single().Value);
            // The single violation belongs to the first driver and is tied to it by DriverRef; the
            // speeding description maps to code 220.
            XElement violation = request.Descendants("AccidentViolation").Single();
            Assert.Equal("Drv1", (string)violation.Attribute("DriverRef"));
            Assert.Equal("220", violation.Element("AccidentViolationCd").Value);

            XElement vehicle = request.Descendants("PersVeh").Single();
            // A garage location that is the same as the mailing address becomes location Gar1,
            // built from the insured's mailing address, and the vehicle refers to it.
            Assert.Equal("Gar1", (string)vehicle.Attribute("LocationRef"));
            Assert.Equal("4T1B11HK5KU000001", vehicle.Element("VehIdentificationNumber").Value);
            Assert.Null(vehicle.Element("VehSymbolCd"));
            Assert.Equal("COM", vehicle.Element("VehUseCd").Value);
            // Collision is not sent for this car, while comprehensive goes out at 500.
            Assert.Null(vehicle.Elements("Coverage").SingleOrDefault(c => c.Element("CoverageCd").Value == "COLL"));
            Assert.Equal("500", vehicle.Elements("Coverage").Single(c => c.Element("CoverageCd").Value == "COMP").Descendants("Amt").Single().Value);
            Assert.Equal("40 Palm Ave", request.Descendants("Location").Single(l => (string)l.Attribute("id") == "Gar1").Descendants("Addr1").Single().Value);

            // An effective date past 29 days out is brought in to today + 29.
            policy.EffectiveDate = Day(45);
            // Forty-five days out is past the limit, so the effective date becomes today plus 29.
            XDocument later = XDocument.Parse(General(policy).BuildRequest());
            Assert.Equal(DateTime.Today.AddDays(29).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), later.Descendants("TransactionEffectiveDt").First().Value);
        }

        // The payment option with the lowest down payment gives the saved premium, with the plan, the quote number (kept
        // on the policy for the next run) and the carrier's changes in it; a reply without a premium is saved as a zero
        // quote whose description gives the carrier's remark in plain words.
        [Fact]
        public void TheGeneralReplyBecomesTheSavedQuote()
        {
            // The same policy object serves both runs, so the quote number that the first reply
            // saves into it is already set when the second run builds its request.
            AutoPolicy policy = new AutoPolicy { Id = 9, EffectiveDate = Day(10), CurrentPolicyTerm = "6 Month", PropertyDamage = "100000", CurrentCarrier = "" };
            GeneralRun carrier = General(policy);
            carrier.BuildRequest();
            carrier.Parse(@"<ACORD><InsuranceSvcRs><PersAutoPolicyQuoteInqRs>
                <MsgStatus><MsgStatusCd>Success</MsgStatusCd><ChangeStatus><ChangeDesc>Property Damage limit</ChangeDesc><PreviousValue>100000</PreviousValue></ChangeStatus></MsgStatus>
                <PersPolicy><CompanysQuoteNumber>TG-2201</CompanysQuoteNumber>
                  <PaymentOption><Description>Paid In Full</Description><DownPaymentPct>100</DownPaymentPct><FullTermAmt><Amt>1180.00</Amt></FullTermAmt></PaymentOption>
                  <PaymentOption><Description>Monthly</Description><DownPaymentPct>16.7</DownPaymentPct><FullTermAmt><Amt>1312.40</Amt></FullTermAmt></PaymentOption>
                </PersPolicy>
                <RemarkText>https://carrier.test/quote/TG-2201</RemarkText></PersAutoPolicyQuoteInqRs></InsuranceSvcRs></ACORD>");

            JObject quote = SavedQuotes("AutoQuote").Single();
            // Of the two payment options, Monthly has the lower down payment (16.7 against 100),
            // so its full-term 1312.40 is saved as the premium, not 1180.00.
            Assert.Equal(1312.4, (double)quote["Premium"]);
            Assert.Equal(9, (int)quote["AutoPolicy_Id"]);
            Assert.Equal("https://carrier.test/quote/TG-2201", (string)quote["urlQuote"]);
            Assert.Contains("Payment plan selected by carrier: Monthly", (string)quote["Description"]);
            Assert.Contains("Quote Number: TG-2201", (string)quote["Description"]);
            // A ChangeStatus in the reply becomes a message that names the changed limit and its
            // previous value.
            Assert.Contains("The submitted Property Damage limit of 100000 was changed by the carrier", (string)quote["Messages"]);
            Assert.Equal("TG-2201", policy.TheGeneralQuoteId);

            GeneralRun refused = General(policy);
            refused.BuildRequest();
            // A reply with no payment options and only a coded remark is saved as a zero quote,
            // whose description restates the remark in plain words.
            refused.Parse("<ACORD><InsuranceSvcRs><PersAutoPolicyQuoteInqRs><RemarkText>PD limit is mandatory. (POL0007)</RemarkText></PersAutoPolicyQuoteInqRs></InsuranceSvcRs></ACORD>");
            // The quote is selected by its zero premium because the first run's quote is in the
            // store too.
            JObject zero = SavedQuotes("AutoQuote").Single(q => (double)q["Premium"] == 0);
            Assert.Contains("Property Damage is required.", (string)zero["Description"]);
        }

        // The flood request carries the home's address, the mailing address apart, the building in the carrier's terms and
        // the coverage held to its maximum; the reply's premium becomes the saved quote, with the zone the carrier rated and
        // the items to fix in its messages, and a decline is saved as a zero quote that says the risk is ineligible.
        [Fact]
        public void NeptuneFloodRequestAndReplyMakeTheSavedQuote()
        {
            // The mailing address differs from the home's address, so the request has to carry it
            // separately.
            Client insured = new Client { Id = 63, NameFirst = "June", NameLast = "Marsh", PhoneNumber = "(239) 555-0199", Address = "9 Mail Rd", City = "Fort Myers", State = "FL", Zip = "33901" };
            HO home = new HO
            {
                Id = 88, Address = "14 Canal St", City = "Cape Coral", State = "FL", Zip = "33904", YearBuilt = "1998", StructureType = "Single Family",
                FoundationType = "Piers (elevated)", Stories = "2.5", Construction = "Concrete Block - Stucco", UsageType = "Rental", EPolicy = true,
            };
            // A building coverage of $5,000,000 and a $1,500 deductible are both changed in the
            // request, as the assertions below show.
            CyviRix.Flood flood = new CyviRix.Flood { BuildingCoverage = "$5,000,000", ContentsCoverage = "$100,000", FloodDeductible = "$1,500", FloodZone = "AE", PriorFloodLoss = "No" };
            NeptuneRun carrier = new NeptuneRun(insured, home, flood);
            JToken application = JObject.Parse(carrier.BuildRequest())["application"];

            Assert.Equal("14 Canal St", (string)application["addr1"]);
            Assert.Equal("33904", (string)application["zip"]);
            Assert.False((bool)application["isMailingSameAsProperty"]);
            Assert.Equal("Fort Myers", (string)application["mailingCity"]);
            // The phone goes out as digits only.
            Assert.Equal("2395550199", (string)application["phone"]);
            Assert.Equal("elevatedOnPostPilesPiers", (string)application["foundationType"]);
            // A value of 2.5 stories goes out as 3.
            Assert.Equal("3", (string)application["numberOfStories"]);
            Assert.Equal("concrete", (string)application["constructionType"]);
            Assert.Equal("rentalOwner", (string)application["propertyType"]);
            // The building coverage of 5,000,000 is lowered to 4,000,000, and the $1,500
            // deductible goes out as 2000.
            Assert.Equal(4000000, (int)application["buildingCoverage"]);
            Assert.Equal(100000, (int)application["contentCoverage"]);
            Assert.Equal(2000, (int)application["deductible"]);
            Assert.Equal("AE", (string)application["floodZone"]);
            Assert.Equal("none", (string)application["claims"]);

            // The reply repeats the request's inceptionDate as its effectiveDate. It rates zone X
            // while AE was sent, which yields the zone message, and its ratable error is listed as
            // an item to fix.
            carrier.Parse(@"{ ""quoteNumber"": ""NF-77"", ""link"": ""https://carrier.test/flood/NF-77"", ""policy"": { ""totalPremium"": 845.50 },
                ""application"": { ""buildingCoverage"": 4000000, ""contentCoverage"": 100000, ""deductible"": 2000, ""floodZone"": ""X"", ""effectiveDate"": """ + (string)application["inceptionDate"] + @""" },
                ""errors"": [ { ""errorMsg"": ""Photos of the dwelling are required"", ""isRatable"": true } ] }");
            JObject quote = SavedQuotes("FloodQuote").Single();
            Assert.Equal(845.5, (double)quote["Premium"]);
            Assert.Equal("NF-77", (string)quote["PolicyId"]);
            Assert.Equal("https://carrier.test/flood/NF-77", (string)quote["urlQuote"]);
            Assert.Equal("X", (string)quote["FloodZone"]);
            Assert.Contains("Flood Zone AE not available, quoted with flood zone X.", (string)quote["Messages"]);
            Assert.Contains("Required Items to fix on site:", (string)quote["Messages"]);
            Assert.Contains("Photos of the dwelling are required", (string)quote["Messages"]);
            // The coverage lowered while the request was built is also reported among the
            // messages.
            Assert.Contains("Dwelling Coverage was lowered to the $4,000,000 maximum.", (string)quote["Messages"]);

            NeptuneRun declined = new NeptuneRun(insured, home, flood);
            declined.BuildRequest();
            // A reply with a non-ratable error and no premium is saved as a zero quote, with the
            // error listed under Declines.
            declined.Parse(@"{ ""quoteNumber"": ""NF-78"", ""errors"": [ { ""errorMsg"": ""Risk is in a coastal barrier zone"", ""isRatable"": false } ] }");
            JObject zero = SavedQuotes("FloodQuote").Single(q => (double)q["Premium"] == 0);
            Assert.Contains("Risk is ineligible, please check quote messages.", (string)zero["Description"]);
            Assert.Contains("Declines:", (string)zero["Messages"]);
            Assert.Contains("Risk is in a coastal barrier zone", (string)zero["Messages"]);
        }

        // Without a token (the carrier's API can't be reached from here), a Neptune run records one zero quote, which gives
        // the token's reason, and sends no quote.
        [Fact]
        public void NeptuneWithoutATokenRecordsOneZeroQuote()
        {
            Client insured = new Client { Id = 64, NameFirst = "June", NameLast = "Token", Address = "9 Mail Rd", City = "Fort Myers", State = "FL", Zip = "33901" };
            HO home = new HO { Id = 89, Address = "14 Canal St", City = "Cape Coral", State = "FL", Zip = "33904", YearBuilt = "1998", StructureType = "Single Family", FoundationType = "Slab", Stories = "1", Construction = "Concrete Block - Stucco", UsageType = "Primary" };
            // StartQuote runs the whole flow here, not just the separate build and parse steps;
            // without a token, exactly one FloodQuote is expected in the store.
            new NeptuneRun(insured, home, new CyviRix.Flood { BuildingCoverage = "$250,000", ContentsCoverage = "$100,000", FloodDeductible = "$1,000", FloodZone = "X", PriorFloodLoss = "No" }).StartQuote();
            JObject zero = SavedQuotes("FloodQuote").Single();
            Assert.Equal(0, (double)zero["Premium"]);
            Assert.Contains("Unable to retrieve Auth Token", (string)zero["Description"]);
        }

        // The posted request signs on with the agent's login and carries the driver's SSN; the copy saved on disk has them blank.
        [Fact]
        public void NationalGeneralAutoSavedRequestHoldsNoPasswordOrSsn()
        {
            var drivers = new List<Driver> { new Driver { NameFirst = "Rosa", NameLast = "Driver", SSN = Encryption.EncryptIt("123-45-6789") } };
            var carrier = new NationalGeneralRun(new Client { Id = 52, NameFirst = "Rosa", NameLast = "Driver" }, new HO { State = "FL" },
                new AutoPolicy { Id = 9, EffectiveDate = Day(10) }, drivers, new List<Auto>());
            // Building returns the posted body and also writes a copy to requestFileName, which is
            // read next.
            string posted = carrier.BuildRequest();
            Assert.Contains("<Pswd>ng-secret</Pswd>", posted);
            // The SSN is stored encrypted and goes out decrypted without dashes: 123-45-6789
            // becomes 123456789.
            Assert.Contains("<TaxId>123456789</TaxId>", posted);
            // The saved copy must not contain the login's password or the SSN digits.
            string saved = File.ReadAllText(carrier.requestFileName);
            Assert.DoesNotContain("ng-secret", saved);
            Assert.DoesNotContain("123456789", saved);
        }

        // A National General flood reply keeps its zip as sent: a leading zero, or a ZIP+4.
        [Fact]
        public void NatGenFloodReplyKeepsTheZipAsText()
        {
            // The zip is read from the reply as text, so a ZIP+4 keeps its dash and a leading zero
            // stays as sent.
            Assert.Equal("32801-1234", NatGenBFResponse.FromJson(@"{ ""zip"": ""32801-1234"" }").Zip);
            Assert.Equal("01234", NatGenBFResponseDecline.FromJson(@"{ ""zip"": ""01234"" }").Zip);
        }

        // An MNIC quote gets the MNIC rules: contents are sent at replacement cost even when the lead asks for ACV.
        [Fact]
        public void MonarchMnicQuoteSendsContentsAtReplacementCost()
        {
            // A false OptionalPersonalPropertyReplacementCost asks for actual cash value; under
            // the MNIC code, the request still sends 100 for replacement cost.
            HO home = new HO
            {
                Id = 90, FormType = "HO-3: Homeowners Policy", Address = "5 Oak Ln", Address2 = "", City = "Orlando", State = "FL", PolicyEffectiveDate = Day(10),
                OptionalPersonalPropertyReplacementCost = false, PorchDeckPatio = "", underwriting = new CyviRix.Underwriting(),
            };
            JObject request = JObject.Parse(new MonarchRun(new Client { Id = 65, NameFirst = "Ada", NameLast = "Oak", Address = "5 Oak Ln", Address2 = "" }, home).BuildRequest());
            Assert.Equal("100", (string)request["inputs"]["PersonalPropertyReplacementCost"]);
        }

        // A Prevent message that gives only the minimum Coverage A raises Coverage A to it for the resend.
        [Fact]
        public void MonarchResendRaisesCoverageAToAMinimumOnlyPrevent()
        {
            HO home = new HO
            {
                Id = 91, FormType = "HO-3: Homeowners Policy", Address = "7 Elm St", Address2 = "", City = "Orlando", State = "FL", PolicyEffectiveDate = Day(10),
                CoverageA = "120000", PorchDeckPatio = "", underwriting = new CyviRix.Underwriting(),
            };
            MonarchRun carrier = new MonarchRun(new Client { Id = 66, NameFirst = "Ben", NameLast = "Elm", Address = "7 Elm St", Address2 = "" }, home);
            // The first request carries the lead's Coverage A unchanged.
            Assert.Equal("120000", (string)JObject.Parse(carrier.BuildRequest())["inputs"]["CoverageA"]);
            // The Prevent detail gives only a minimum of 150000, and the parse step raises the
            // stored Coverage A to that value.
            carrier.Parse(@"{ ""quoteId"": ""Q-91"", ""eligibility"": { ""prevent"": { ""details"": [
                { ""result"": true, ""message"": ""Risks with Coverage A less than $150,000 are ineligible"" } ] } } }");
            // ResendRequest only calls CreateRequestObject, so the 150000 it shows is the value
            // the parse step left behind.
            Assert.Equal("150000", (string)JObject.Parse(carrier.ResendRequest())["inputs"]["CoverageA"]);
        }

        // A lead that is currently insured with no carrier named goes out with the carrier number for one not listed.
        [Fact]
        public void MonarchSendsAnInsuredLeadWithoutACarrierNameAsNotListed()
        {
            HO home = new HO
            {
                Id = 92, FormType = "HO-3: Homeowners Policy", Address = "9 Pine Rd", Address2 = "", City = "Orlando", State = "FL", PolicyEffectiveDate = Day(10),
                CurrentlyInsured = "Yes", PorchDeckPatio = "", underwriting = new CyviRix.Underwriting(),
            };
            JObject request = JObject.Parse(new MonarchRun(new Client { Id = 67, NameFirst = "Cy", NameLast = "Pine", Address = "9 Pine Rd", Address2 = "" }, home).BuildRequest());
            // CurrentlyInsured set to Yes with no current carrier named goes out as carrier number
            // 999.
            Assert.Equal("999", (string)request["inputs"]["PriorCarrierNumber"]);
        }

        /// <summary>
        /// The globals are restored first. The process is killed only if it is still running and is
        /// then waited on, so it has exited before its folder is deleted recursively.
        /// </summary>
        public void Dispose()
        {
            QRGlobals.JSONFileFolder = oldJsonFolder;
            QRGlobals.XMLFileFolder = oldXmlFolder;
            QRGlobals.LoggingFolder = oldLoggingFolder;
            if (!server.HasExited) server.Kill();
            server.WaitForExit();
            server.Dispose();
            Directory.Delete(dir, true);
        }
    }
}
