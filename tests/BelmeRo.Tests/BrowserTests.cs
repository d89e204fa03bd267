using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml.Linq;
using CyviRix;
using CyviRix.Automation;
using Xunit;

namespace BelmeRo.Tests
{
    // The browser layer drives a real Chromium (Debian's, found through the selenium-manager stand-in that SE_MANAGER_PATH
    // names: .ci/run and the README set it) on a page written to a temp folder, as a carrier site does.
    public class BrowserTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid().ToString("N"));
        private readonly string loggingFolder = QRGlobals.LoggingFolder;
        private readonly string seleniumTempFolder = QRGlobals.SeleniumTempFolder;
        private readonly string defaultsFile = QRGlobals.DefaultsFile;

        public BrowserTests()
        {
            Directory.CreateDirectory(dir);
            QRGlobals.LoggingFolder = dir;
            QRGlobals.SeleniumTempFolder = Path.Combine(dir, "Selenium");
            QRGlobals.DefaultsFile = Path.Combine(dir, "Defaults.xml");
        }

        public void Dispose()
        {
            QRGlobals.LoggingFolder = loggingFolder;
            QRGlobals.SeleniumTempFolder = seleniumTempFolder;
            QRGlobals.DefaultsFile = defaultsFile;
            // The browser's profile folder is "Selenium\profile" (the program's Windows path, one name here), which
            // Directory.Delete can't name under MONO_IOMAP (it reads the backslash as a separator).
            using (Process rm = Process.Start("rm", "-rf " + dir)) rm.WaitForExit();
        }

        // A carrier's or county's own browser (its "browser" field) started on a page written to the temp folder, with the
        // counties' short implicit wait so that looking for what the page lacks is quick.
        private AutomateChrome OpenOn(object site, string html)
        {
            string page = Path.Combine(dir, "page.html");
            File.WriteAllText(page, "<html><body>" + html + "</body></html>");
            var browser = (AutomateChrome)site.GetType().GetField("browser", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site);
            browser.ImplictWaitTimeout = 0.1;
            Assert.True(browser.CreateNewInstance(false, true, false, true));
            browser.GoTo(new Uri(page));
            return browser;
        }

        private static object Call(object site, string method, params object[] args)
        {
            return site.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(site, args);
        }

        // A call that may never return is run aside and must finish within a minute.
        private static object Finishes(Func<object> call)
        {
            Task<object> task = Task.Run(call);
            Assert.True(task.Wait(TimeSpan.FromSeconds(60)), "the call did not finish");
            return task.Result;
        }

        // A carrier's browser fills a text box, picks from a select list and clicks a button whose onclick writes what it
        // was given; the values read back are the page's. Of two checkboxes of one name, the one at the index is ticked.
        // A script on an element the page lacks is an "Error", and once the browser is closed the members answer "NoPage",
        // on which a carrier stops. A table asked for by its id is that table, not an earlier one whose id holds it.
        // Picking by script a text that no option has "Failed"; a hot tub row short of its count is logged as not filled.
        [Fact]
        public void ChromeFillsPicksAndClicksOnAPageAndAnswersNoPageOnceClosed()
        {
            string page = Path.Combine(dir, "quote.html");
            File.WriteAllText(page, "<html><head><title>Quote</title></head><body>" +
                "<input type='text' id='txtName'><select id='cboState'><option value=''></option><option value='FL'>Florida</option>" +
                "<option value='TX'>Texas</option></select><input type='text' id='txtResult'>" +
                "<input type='checkbox' name='chkCover' value='A'><input type='checkbox' name='chkCover' value='B'>" +
                "<table id='xTbl1'><tr><td>x</td></tr></table><table id='Tbl1'><tr><td>y</td></tr></table>" +
                "<button id='btnQuote' onclick=\"document.getElementById('txtResult').value = document.getElementById('txtName').value + '/' + " +
                "document.getElementById('cboState').value\">Quote</button></body></html>");

            AutomateChrome browser = new AutomateChrome("Browser test");
            Assert.True(browser.CreateNewInstance(false, true, false, true));
            try
            {
                browser.GoTo(new Uri(page));
                Assert.Equal("Quote", browser.GetPageTitle());
                Assert.Equal("", browser.TextBoxByIdSetValue("txtName", "Jane Doe", "NoRegEx"));
                // Text in another case is matched on the second attempt, and that counts as done.
                Assert.Equal("", browser.SelectListByIdSetBySelection("cboState", "florida", "NoRegEx"));
                Assert.Equal("Florida", browser.SelectListByIdGetSelection("cboState", "NoRegEx"));
                Assert.Equal("", browser.SelectListByIdSetBySelection("cboState", "Texas", "NoRegEx", "DispatchChange"));
                Assert.Equal("Texas", browser.SelectListByIdGetSelection("cboState", "NoRegEx"));
                Assert.Equal("Failed", browser.SelectListByIdSetBySelectionUsingJS("cboState", "Ohio"));
                browser.MSB_FillHotTubJacuzzi(new[] { "Hot Tub", "Sports", "HOTTUB" }, "GeoVera");
                Assert.Contains("Unable to fill Hot Tub", File.ReadAllText(Path.Combine(dir, "Browser test.log")));
                Assert.Equal("", browser.ButtonByIdClick("btnQuote", "NoRegEx"));
                Assert.Equal("Jane Doe/TX", browser.TextBoxByIdGetValue("txtResult", "NoRegEx"));
                Assert.Equal("Error", browser.ElementByIdDispatchChange("txtMissing"));
                Assert.Equal("", browser.CheckBoxByNameAndIndexCheck("chkCover", 1, "NoRegEx"));
                Assert.True(browser.CheckBoxByValueChecked("B", "NoRegEx"));
                Assert.False(browser.CheckBoxByNameChecked("chkCover", "NoRegEx"));
                Assert.Equal("Tbl1", browser.GetTableById("Tbl1").GetAttribute("id"));
                Assert.Equal("y", browser.TableByIdGetRows("Tbl1")[0].Text);

                browser.Close();
                Assert.Equal("NoPage", browser.TextBoxByIdGetValue("txtName", "NoRegEx"));
            }
            finally
            {
                browser._driver.Quit();
            }
        }

        // Allstate home: an alert box with no message in it is left once the run moves to the next site.
        [Fact]
        public void AllstateHomeLeavesAnEmptyAlertOnNextSite()
        {
            using (var site = new Site_Allstate_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                site.GetType().GetField("formTypeLink", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(site, "Auto & Home");
                OpenOn(site, "<div id='alertDescription'>Please review</div>");
                QRGlobals.NextSite = true;
                try
                {
                    Finishes(() => Call(site, "CheckForError"));
                }
                finally
                {
                    QRGlobals.NextSite = false;
                }
            }
        }

        // Allstate home on the Alliance site: the hurricane deductible is read from the Tropical Cyclone row, which is the
        // one the run sets with it, and the wind/hail deductible from its own row.
        [Fact]
        public void AllstateAllianceReadsHurricaneAndWindHailFromTheirOwnRows()
        {
            using (var site = new Site_Allstate_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                site.GetType().GetField("product", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(site, "Homeowners");
                site.GetType().GetField("allianceSite", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(site, true);
                OpenOn(site, "<table><tr><td>Wind and Hail Deductible:</td><td><select name='wh'><option selected>$2,500</option></select></td></tr>" +
                    "<tr><td>Tropical Cyclone Deductible:</td><td><select name='tc'><option selected>5%</option></select></td></tr></table>");
                Call(site, "GetCurrentCoverages");
                var pq = (PropertyQuote)site.GetType().GetProperty("PQ", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site);
                Assert.Equal("5%", pq.HurricaneDeductible);
                Assert.Equal("$2,500", pq.WindHailDeductible);
            }
        }

        // American Modern, manufactured home: the all-other-perils deductible is not the medical payments amount.
        [Fact]
        public void AmericanModernManufacturedHomeKeepsItsAopApartFromMedicalPayments()
        {
            using (var site = new Site_AmericanModern_Home(null, null, new HO { AllOtherPerilsDeductible = "$2,500" }, false, null, BrowserType.Chrome))
            {
                site.GetType().GetField("formType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(site, "Manufactured Home ");
                OpenOn(site, "<select id='MEDPM'><option selected>1,000</option></select>");
                Call(site, "GetCurrentCoverages");
                var pq = (PropertyQuote)site.GetType().GetProperty("PQ", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site);
                Assert.Equal("1,000", pq.CoverageF);
                Assert.Equal("$2,500", pq.AllOtherPerils);
            }
        }

        // American Traditions, mobile home page 2: a household of non-smokers with no smoke alarm gets no fire alarm credit.
        [Fact]
        public void AmericanTraditionsMobileHomeGivesNoFireAlarmCreditWithoutAnAlarm()
        {
            using (var site = new Site_AmericanTraditions_Home(null, new Client(), new HO { FormType = "", FireAlarm = "None" }, false, null, BrowserType.Chrome))
            {
                AutomateChrome browser = OpenOn(site, "<input type='checkbox' id='ctl00_phContent_30A'>");
                Call(site, "CreateInfoBox");
                Assert.Equal("", Finishes(() => Call(site, "PolicyRatingPage2MH")));
                Assert.False(browser.CheckBoxByIdChecked("ctl00_phContent_30A", "NoRegEx"));
            }
        }

        // Bankers, new site: on a dwelling fire form, personal property shown as a percent is read as that share of A.
        [Fact]
        public void BankersReadsADwellingFirePersonalPropertyPercentOfA()
        {
            using (var site = new Site_Bankers_Home(null, null, new HO { State = "GA", FormType = "DP-3 Dwelling Fire/Renters" }, false, null, BrowserType.Chrome))
            {
                site.GetType().GetField("formType", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(site, "DP3");
                OpenOn(site, "<table><tr><td>Dwelling</td><td>$200,000</td></tr><tr><td>Personal Property</td><td>25%</td></tr>" +
                    "<tr><td>Personal Liability</td><td>$300,000</td></tr></table>");
                Call(site, "GetCurrentCoverages");
                var pq = (PropertyQuote)site.GetType().GetProperty("PQ", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site);
                Assert.Equal("50000", pq.CoverageC);
            }
        }

        // GeoVera: a failed login's alert div, of two class names, ends a hands-free run with the invalid-login result.
        [Fact]
        public void GeoVeraHandsFreeStopsOnTheInvalidLoginAlert()
        {
            CyviRix.EllaNia.AgencyUser user = QRGlobals.User;
            Agency agency = QRGlobals.agency;
            QRGlobals.User = new CyviRix.EllaNia.AgencyUser();
            QRGlobals.agency = new Agency { DatabaseName = "Sample" };
            try
            {
                using (var site = new Site_GeoVera_Home(null, null, new HO(), Site_GeoVera_Home.Company.GeoVera, true, null, BrowserType.Chrome))
                {
                    Call(site, "CreateInfoBox");
                    site.GetType().GetField("LoginVisited", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(site, true);
                    OpenOn(site, "<input type='text' id='txtUserId'><div class='alert alert-danger'>Invalid Login</div>");
                    Finishes(() => Call(site, "LoginPage"));
                    Assert.Equal("Invalid Logins", site.GetType().GetField("result", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site));
                }
            }
            finally
            {
                QRGlobals.User = user;
                QRGlobals.agency = agency;
            }
        }

        // National General: the stepper is clicked up to the target, and a target above the stepper's max gives up.
        [Fact]
        public void NationalGeneralStepperStopsAtItsMax()
        {
            using (var site = new Site_NationalGeneral_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                AutomateChrome browser = OpenOn(site, "<numeric-stepper name='garageCapacity'><input id='txtCars' value='1'>" +
                    "<button class='btn plus-button' onclick=\"var i = document.getElementById('txtCars'); if (+i.value < 3) i.value = +i.value + 1\">+</button></numeric-stepper>");
                Assert.Equal("", Call(site, "NumericStepperByNameSetValue", "garageCapacity", "2"));
                Assert.Equal("2", browser.TextBoxByIdGetValue("txtCars", "NoRegEx"));
                Assert.Equal("", Finishes(() => Call(site, "NumericStepperByNameSetValue", "garageCapacity", "5")));
                Assert.Equal("3", browser.TextBoxByIdGetValue("txtCars", "NoRegEx"));
            }
        }

        // Patriot Select: a two-cell Coverage A row is read along with a three-cell deductible row.
        [Fact]
        public void PatriotSelectReadsTwoAndThreeCellCoverageRows()
        {
            using (var site = new Site_PatriotSelect_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                OpenOn(site, "<table class='coverageTable'><tr><td>Coverage A - Dwelling</td><td>$250,000</td></tr>" +
                    "<tr><td>Increase Deductibles NHR</td><td></td><td>$2,500</td></tr></table>");
                Call(site, "GetCurrentCoverages");
                var pq = (PropertyQuote)site.GetType().GetProperty("PQ", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site);
                Assert.Equal("250000", pq.CoverageA);
                Assert.Contains("2,500", pq.AllOtherPerils);
            }
        }

        // Patriot Select: an error list found on the page without its error div is returned with its errors.
        [Fact]
        public void PatriotSelectFindsTheErrorListOutsideTheErrorDiv()
        {
            using (var site = new Site_PatriotSelect_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                OpenOn(site, "<ul class='pageErrors'><li>Year Built is required</li></ul>");
                var errors = (System.Collections.Generic.List<OpenQA.Selenium.IWebElement>)Call(site, "GetLIErrors", 1);
                Assert.Equal("Year Built is required", Assert.Single(errors).Text);
            }
        }

        // Patriot Select: a dwelling box that the site shows as $0 (not filled yet) gets the lead's Coverage A.
        [Fact]
        public void PatriotSelectEntersCoverageAInAnUnfilledDwellingBox()
        {
            using (var site = new Site_PatriotSelect_Home(null, new Client(), new HO(), false, null, BrowserType.Chrome))
            {
                AutomateChrome browser = OpenOn(site, "<input id='ctl00_phContent_DwellingCvg' value='$0'>");
                Call(site, "CreateInfoBox");
                site.GetType().GetField("coverageA", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(site, "250000");
                Assert.Equal("", Finishes(() => Call(site, "CoverageSelectionPage")));
                Assert.Equal("250000", browser.TextBoxByIdGetValue("ctl00_phContent_DwellingCvg", "NoRegEx"));
            }
        }

        // Foremost Star: of two labels of one text, the one at the index leads by its "for" to its own input.
        [Fact]
        public void ForemostStarFindsTheInputOfARepeatedLabelAtItsIndex()
        {
            using (var site = new Site_ForemostStar_Home(null, null, new HO(), false, null, BrowserType.Chrome))
            {
                OpenOn(site, "<label id='lblMiddle1' for='txtMiddle1'>Middle Name:</label><input id='txtMiddle1'>" +
                    "<label id='lblMiddle2' for='txtMiddle2'>Middle Name:</label><input id='txtMiddle2'>");
                Assert.Equal("txtMiddle2", site.GetType().GetMethod("GetTextFieldIDByLabelFor", BindingFlags.Instance | BindingFlags.NonPublic, null,
                    new[] { typeof(string), typeof(int) }, null).Invoke(site, new object[] { "Middle Name:", 1 }));
            }
        }

        // Foremost Star, against the front-door stand-in (started at the address the config names): with a loss that the
        // insurer listed on the page, the lead's claim goes into the loss that Add Loss adds, not into the insurer's.
        [Fact]
        public void ForemostStarEntersAClaimIntoTheLossItAdds()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, "frontdoor", "agency.json"), Path.Combine(dir, "agency.json"));
            string address = (string)XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Descendants("endpoint").First(e => (string)e.Attribute("name") == "BasicHttpBinding_ISecureClient").Attribute("address");
            Agency agency = QRGlobals.agency;
            QRGlobals.agency = new Agency { QRId = "QR1000000001" };
            using (Process server = Process.Start(new ProcessStartInfo("mono", Path.Combine(bin, "FrontDoor.exe") + " " + address + " " + dir) { UseShellExecute = false, RedirectStandardOutput = true }))
            using (var site = new Site_ForemostStar_Home(null, new Client { Id = 41 }, new HO { Claims = "Yes" }, false, null, BrowserType.Chrome))
            {
                try
                {
                    Assert.StartsWith("Serving", server.StandardOutput.ReadLine());
                    CyviRix.EllaNia.QRFrontDoorClient.AddPropertyClaim("QR1000000001", new CyviRix.EllaNia.Claim { Lead_Id = 41, Date = "03/04/2020", ClaimDetail = "Hail" });
                    Call(site, "CreateInfoBox");
                    AutomateChrome browser = OpenOn(site, "<label>Loss 1:</label><input fieldRef='LossInput.IsLossLocationSameAsDwellingLocation'>" +
                        "<label for='txtDate1'>Date of Loss:</label><input id='txtDate1' value='01/02/2019'><span onclick=\"document.body." +
                        "insertAdjacentHTML('beforeend', '<label for=txtDate2>Date of Loss:</label><input id=txtDate2>')\">Add Loss</span>");
                    Assert.Equal("", Call(site, "Losses"));
                    Assert.Equal("01/02/2019", browser.TextBoxByIdGetValue("txtDate1", "NoRegEx"));
                    Assert.Equal("03/04/2020", browser.TextBoxByIdGetValue("txtDate2", "NoRegEx"));
                }
                finally
                {
                    QRGlobals.agency = agency;
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }

        // Broward appraiser: a condo's square feet are read off its own span, and the summary goes on to year built and baths.
        [Fact]
        public void BrowardReadsCondoSquareFeetAndTheRestOfTheSummary()
        {
            var hd = new HomeDetails();
            var county = new T_CountyBroward(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            Call(county, "CreateInfoBox");
            AutomateChrome browser = OpenOn(county, "<span id='folioNumberId'>494210AB0010</span><span id='useCodeId'>04-Condominium</span>" +
                "<span id='bldgSqFTId'>1,150</span><span id='actualAgeId'>1987</span><span id='unitsBedsBathsId'>1 / 2 / 2</span>");
            try
            {
                Call(county, "PropertySummaryTable", new object[] { null });
                Assert.Equal("1,150", hd.SquareFeet);
                Assert.Equal("1987", hd.YearBuilt);
                Assert.Equal("2", hd.FullBathCount);
            }
            finally
            {
                browser._driver.Quit();
            }
        }

        // Jackson appraiser: a concrete pool's size is its extra-features row's size cell, not the digits of its
        // description, and the pool class follows that size.
        [Fact]
        public void JacksonReadsPoolSizeFromTheExtraFeaturesSizeCell()
        {
            var hd = new HomeDetails();
            Type jackson = typeof(T_CountyJackson);
            const BindingFlags statics = BindingFlags.Static | BindingFlags.NonPublic;
            string page = Path.Combine(dir, "page.html");
            File.WriteAllText(page, "<html><body><table><tr><th>1</th><td>POOL CONCRETE</td><td>RES POOL 16X32</td><td>512</td>" +
                "<td>1</td><td>1998</td></tr></table></body></html>");
            // Jackson is static: its browser, info box and details are set as OpenCounty sets them.
            var browser = new AutomateChrome("Jackson County Appraiser") { ImplictWaitTimeout = 0.1 };
            Assert.True(browser.CreateNewInstance(false, true, false, true));
            try
            {
                browser.GoTo(new Uri(page));
                jackson.GetProperty("browser", statics).SetValue(null, browser);
                jackson.GetProperty("chrome", statics).SetValue(null, browser);
                jackson.GetField("infoBox", statics).SetValue(null, new FormSiteInfo(null, "Jackson County Appraiser"));
                jackson.GetField("hdCounty", statics).SetValue(null, hd);
                var table = browser._driver.FindElement(OpenQA.Selenium.By.TagName("table"));
                jackson.GetMethod("ExtraFeaturesTable", statics).Invoke(null, new object[] { table });
                jackson.GetMethod("Translator", statics).Invoke(null, null);
                Assert.Equal("512", hd.PoolSqFt);
                Assert.Equal("Inground - 300 - 600 sq. ft.", hd.Pool);
            }
            finally
            {
                browser._driver.Quit();
            }
        }

        // Broward appraiser: a search that the site answers with neither a result list nor a parcel ends the wait.
        [Fact]
        public void BrowardSearchWithNoResultEnds()
        {
            var hd = new HomeDetails { Address = "1 Nowhere St", Address2 = "" };
            var county = new T_CountyBroward(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            Call(county, "CreateInfoBox");
            AutomateChrome browser = OpenOn(county, "<input type='text' id='txtField'><span id='searchButton'>Search</span>");
            try
            {
                Finishes(() => Call(county, "SearchPage"));
            }
            finally
            {
                browser._driver.Quit();
            }
        }

        // The Edge layer (here on Chromium's driver, as no Edge is installed) tells a caller that text it could not type
        // into the element was not entered.
        [Fact]
        public void EdgeTellsTextNotEnteredIntoTheElement()
        {
            string page = Path.Combine(dir, "code.html");
            File.WriteAllText(page, "<html><body><input type='hidden' id='txtCode'></body></html>");
            AutomateChrome chrome = new AutomateChrome("Browser test");
            Assert.True(chrome.CreateNewInstance(false, true, false, true));
            try
            {
                chrome.GoTo(new Uri(page));
                var edge = new AutomateEdge("Browser test") { _driver = chrome._driver, js = chrome.js };
                Assert.Equal("Failed", edge.ElementByTagAndAttributeValueSetText("input", "id", "txtCode", "1234", 0, "NoClick"));
            }
            finally
            {
                chrome._driver.Quit();
            }
        }

        // TypTap flood: the coverage slider is dragged until it shows the amount.
        [Fact]
        public void TypTapFloodDragsTheCoverageSliderToTheAmount()
        {
            using (var site = new Site_TypTap_Flood(null, null, new HO(), new Flood()))
            {
                AutomateChrome browser = OpenOn(site, "<div style='position:relative;width:600px;margin:50px'><span class='irs-slider single' " +
                    "style='position:absolute;left:250px;width:20px;height:20px;background:red'></span><span class='irs-single'>$250,000</span></div>" +
                    "<script>var s = document.querySelector('.irs-slider'), x0 = null, v0; s.onmousedown = function (e) { x0 = e.clientX; " +
                    "v0 = +document.querySelector('.irs-single').textContent.replace(/\\D/g, ''); }; document.onmouseup = function () { x0 = null; }; " +
                    "document.onmousemove = function (e) { if (x0 !== null) document.querySelector('.irs-single').textContent = '$' + (v0 + (e.clientX - x0) * 1000).toLocaleString('en-US'); };</script>");
                Call(site, "SetCoverageSlider", browser.FindElementByXPath("//span[@class='irs-slider single']"), browser.FindElementByXPath("//span[@class='irs-single']"), "300000");
                Assert.Equal("$300,000", browser.FindElementByXPath("//span[@class='irs-single']").Text);
            }
        }

        // Brevard appraiser: screen enclosures in the sub-areas add up to the screened enclosure's area; they are no porch.
        [Fact]
        public void BrevardReadsScreenEnclosureSubArea()
        {
            var hd = new HomeDetails();
            var county = new T_CountyBrevard(new Client { NameLast = "Doe" }, hd, BrowserType.Chrome);
            Call(county, "CreateInfoBox");
            AutomateChrome browser = OpenOn(county, "<table><tr><td>Open Porch</td><td>120</td></tr><tr><td>Screen Enclosure</td><td>640</td></tr>" +
                "<tr><td>Screen Enclosure</td><td>200</td></tr></table>");
            try
            {
                Call(county, "SubAreaTable", browser._driver.FindElement(OpenQA.Selenium.By.TagName("table")));
                Assert.Equal("840", hd.ScreenedEnclosureSquareFeet);
                Assert.Equal(new[] { "Porch - Open , 120sf" }, hd.PorchDeckPatio);
            }
            finally
            {
                browser._driver.Quit();
            }
        }

        // National General auto: a driver table still showing (as after a failed save) holds the driver step no longer once
        // the run moves to the next site.
        [Fact]
        public void NationalGeneralAutoDriverStepEndsOnNextSite()
        {
            using (var site = new Site_NationalGeneral_Auto(null, new Client(), new HO(), new AutoPolicy(), new List<Driver>(), new List<Auto>(), false, BrowserType.Chrome))
            {
                Call(site, "CreateInfoBox");
                site.GetType().GetField("DriversPageVisited", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(site, true);
                OpenOn(site, "<table id='tabDriverSchedule'><tr><th>Name</th></tr></table>");
                QRGlobals.NextSite = true;
                try
                {
                    Assert.Equal("", Finishes(() => Call(site, "DriversPage")));
                }
                finally
                {
                    QRGlobals.NextSite = false;
                }
            }
        }

        // National General auto: a listed driver whom the site shows with a middle initial is not added again; a listed driver
        // the table lacks is.
        [Fact]
        public void NationalGeneralAutoAddsOnlyTheDriverTheTableLacks()
        {
            var drivers = new List<Driver> { new Driver { NameFirst = "John", NameLast = "Smith", DateOfBirth = "01/01/1980" },
                new Driver { NameFirst = "Mary", NameLast = "Smith", DateOfBirth = "01/01/1982" } };
            using (var site = new Site_NationalGeneral_Auto(null, new Client(), new HO(), new AutoPolicy(), drivers, new List<Auto>(), false, BrowserType.Chrome))
            {
                Call(site, "CreateInfoBox");
                AutomateChrome browser = OpenOn(site, "<table id='tabDriverSchedule'><tr><th></th><th>Name</th></tr><tr><td></td><td>JOHN Q SMITH</td></tr></table>" +
                    "<a href='#' onclick=\"var i = document.getElementById('txtAdded'); i.value = +i.value + 1\">Add</a><input id='txtAdded' value='0'>");
                QRGlobals.NextSite = true;
                try
                {
                    Finishes(() => Call(site, "DriversPage"));
                    Assert.Equal("1", browser.TextBoxByIdGetValue("txtAdded", "NoRegEx"));
                }
                finally
                {
                    QRGlobals.NextSite = false;
                }
            }
        }

        // Bristol West auto: violations that could not all be entered (here the driver's heading is missing) are told on the
        // quote's messages.
        [Fact]
        public void BristolWestTellsViolationsNotEntered()
        {
            var driver = new Driver { NameFirst = "John", NameLast = "Smith",
                DriverViolationsList = new List<DriverViolation> { new DriverViolation { Violation = "Accident - At Fault", ViolationDate = "01/01/2024" } } };
            using (var site = new Site_BristolWest_Auto(null, new Client(), new HO(), new AutoPolicy(), new List<Driver> { driver }, new List<Auto>(), false, BrowserType.Chrome))
            {
                Call(site, "CreateInfoBox");
                site.GetType().GetField("numberOfTimesThroughViolationsPage", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(site, 1);
                OpenOn(site, "<div>Accidents and violations</div>");
                Finishes(() => Call(site, "NewViolationsPage"));
                Assert.Contains("entered manually", (string)site.GetType().GetField("aqMessages", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(site));
            }
        }
    }
}
