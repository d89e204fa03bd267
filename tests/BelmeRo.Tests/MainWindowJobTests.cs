// Tests of the main window's leads, settings, Help and reports jobs, through the menu items and buttons a
// user clicks, on the MainWindow fixture (the main window started against the front-door stand-in, signed in).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyviRix;
using CyviRix.EllaNia;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BelmeRo.Tests
{
    public class MainWindowJobTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public MainWindowJobTests(MainWindow m)
        {
            this.m = m;
        }

        private void Click(string handler)
        {
            m.Call(handler, m.Window, EventArgs.Empty);
        }

        private ToolStripMenuItem Item(string name)
        {
            return (ToolStripMenuItem)typeof(FormBelmeRo).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m.Window);
        }

        private List<JObject> Stored(string table)
        {
            string folder = Path.Combine(m.Dir, "frontdoor", "store", table);
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(f => JObject.Parse(File.ReadAllText(f))).ToList() : new List<JObject>();
        }

        private int SaveNewLead(string last, Action fill = null)
        {
            m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                m.Get<TextBox>("txtNameFirst").Text = "Ana";
                m.Get<TextBox>("txtNameLast").Text = last;
                fill?.Invoke();
                Click("btnSaveLead_Click");
            });
            return QRGlobals.client.Id;
        }

        // File > New Client after a lead with a flood starts a lead of its own: saving it leaves the first lead's flood
        // (its coverage) under the first lead.
        [Fact]
        public void NewClientLeavesThePreviousLeadsFloodAlone()
        {
            int first = SaveNewLead("Floodone", () => m.Get<TextBox>("txtFloodBuildingCoverage").Text = "250000");
            int second = SaveNewLead("Floodtwo");
            Assert.NotEqual(first, second);
            JObject flood = Stored("Flood").Single(f => (string)f["BuildingCoverage"] == "250000");
            Assert.Equal(first, (int)flood["Lead_Id"]);
        }

        // File > Save As New Lead gives the copy garages of its own: the first lead keeps its garage.
        [Fact]
        public void SaveAsNewGivesTheCopyGaragesOfItsOwn()
        {
            int first = SaveNewLead("Garageone", () =>
            {
                m.Get<ComboBox>("cboGarageType").Text = "Attached";
                m.Get<TextBox>("txtGarageSqFt").Text = "400";
                m.Get<ComboBox>("cboGarageCapacity").Text = "2";
                Click("btnAddGarage_Click");
            });
            m.Run(() => Item("mnuSaveAsNewLead").PerformClick());
            int copy = QRGlobals.client.Id;
            Assert.NotEqual(first, copy);
            List<JObject> garages = Stored("Garage");
            Assert.Single(garages, g => (int)g["Lead_Id"] == first);
            Assert.Single(garages, g => (int)g["Lead_Id"] == copy);
        }

        // Settings > Enable Save as New Lead and Help > Support Tools > Disable Chrome Sandboxing are kept, and the
        // start's reading of the options shows Save As New Lead again.
        [Fact]
        public void SaveAsNewAndChromeSandboxingSettingsAreKept()
        {
            ToolStripMenuItem enable = Item("mnuEnableSaveAsNew"), saveAsNew = Item("mnuSaveAsNewLead"), sandbox = Item("mnuDisableChromeSandboxing");
            try
            {
                m.Run(() =>
                {
                    enable.PerformClick();
                    sandbox.PerformClick();
                    enable.Checked = false;
                    saveAsNew.Available = false;
                    m.Call("SetOptions");
                });
                Assert.True(enable.Checked);
                Assert.True(saveAsNew.Available);
                Assert.True(XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/DisableChromeSandboxing"));
            }
            finally
            {
                m.Run(() =>
                {
                    enable.PerformClick();
                    sandbox.PerformClick();
                });
            }
            Assert.False(XMLClass.GetBooleanNodeValue(QRGlobals.OptionsFile, "Options/EnableSaveAsNew"));
            Assert.False(XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/DisableChromeSandboxing"));
        }

        // Help > Support Tools > Update To Early Access / Current Release Version take the front door's version and hand
        // it to the updater; with no updater beside the program, each says so.
        [Fact]
        public void SupportToolsUpdateItemsTakeTheFrontDoorsVersion()
        {
            File.WriteAllText(Path.Combine(m.Dir, "frontdoor", "versions.json"),
                "[{\"VersionNumber\":\"2.1.14.000\",\"ReleaseDate\":\"2026-10-01T00:00:00\",\"CurrentRelease\":true},{\"VersionNumber\":\"2.1.15.000\",\"ReleaseDate\":\"2026-11-15T00:00:00\",\"EarlyAccessRelease\":true}]");
            string program = QRGlobals.BelmeRoProgramDirectory;
            QRGlobals.BelmeRoProgramDirectory = Path.Combine(m.Dir, "program");
            try
            {
                QRGlobals.LeadChanged = false;
                Assert.Equal(new[] { "Update Issue" }, m.Run(() => Item("mnuUpdateEarlyAccess").PerformClick()));
                Assert.Equal(new[] { "Update Issue" }, m.Run(() => Item("mnuUpdateCurrentRelease").PerformClick()));
            }
            finally
            {
                QRGlobals.BelmeRoProgramDirectory = program;
            }
        }

        // Reports: the Quote Report Generator in Summary Mode counts the quotes of the chosen dates by agent, and Usage
        // Report counts each agent's quotes of the year and of the chosen range.
        [Fact]
        public void QuoteReportSummaryAndUsageReportCountTheQuotesOfTheChosenDates()
        {
            SaveNewLead("Reported");
            m.Run(() =>
            {
                for (int i = 0; i < 2; i++)
                    QRFrontDoorClient.AddPropertyQuote(QRGlobals.agency.DatabaseName, new CyviRix.PropertyQuote { Property_Id = QRGlobals.ho.Id, AgencyUser_Id = QRGlobals.User.AgencyUser_Id, SiteName = "Carrier " + i, Premium = 1000 + i });
            });
            bool canViewReports = QRGlobals.User.CanViewReports;
            CultureInfo culture = CultureInfo.DefaultThreadCurrentCulture;
            try
            {
                // The date formats that Program.Main sets.
                CultureInfo us = new CultureInfo("en-US");
                us.DateTimeFormat.ShortDatePattern = "M/d/yyy";
                us.DateTimeFormat.LongDatePattern = "dddd, MMMM d, yyyy";
                us.DateTimeFormat.DateSeparator = "/";
                CultureInfo.DefaultThreadCurrentCulture = us;
                string[] summary = null, earlier = null;
                m.Run(() =>
                {
                    using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
                    {
                        timer.Tick += (s, e) =>
                        {
                            Form report = Application.OpenForms.OfType<FormQuoteReport>().FirstOrDefault();
                            if (report == null) return;
                            timer.Stop();
                            try
                            {
                                DateTimePicker start = (DateTimePicker)report.Controls.Find("dtpStartDate", true).Single(), end = (DateTimePicker)report.Controls.Find("dtpEndDate", true).Single();
                                DataGridView grid = (DataGridView)report.Controls.Find("dgvResults", true).Single();
                                Button refresh = (Button)report.Controls.Find("btnRefresh", true).Single();
                                Func<string[]> rows = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["dgcUserEmail"].Value + " " + r.Cells["dgcTotal"].Value).ToArray();
                                start.Value = DateTime.Today;
                                end.Value = DateTime.Today.AddDays(1);
                                ((RadioButton)report.Controls.Find("rdbSummaryMode", true).Single()).Checked = true;
                                refresh.PerformClick();
                                summary = rows();
                                start.Value = DateTime.Today.AddDays(-10);
                                end.Value = DateTime.Today;
                                refresh.PerformClick();
                                earlier = rows();
                            }
                            finally
                            {
                                report.Close();
                            }
                        };
                        timer.Start();
                        Item("mnuQuoteReportGenerator").PerformClick();
                    }
                });
                Assert.Equal(new[] { "agent@sample-agency.test 2" }, summary);
                Assert.Empty(earlier);

                // The user may view reports (the sample user may not).
                QRGlobals.User.CanViewReports = true;
                string[] counts = null;
                DateTime[] range = null;
                m.Run(() =>
                {
                    Item("muFileUsageReport").PerformClick();
                    using (FormReporting usage = Application.OpenForms.OfType<FormReporting>().Single())
                    {
                        counts = ((DataGridView)usage.Controls.Find("dgvCount", true).Single()).Rows.Cast<DataGridViewRow>().Single().Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray();
                        range = new[] { "dateTimePickerRangeFrom", "dateTimePickerRangeTo" }.Select(p => ((DateTimePicker)usage.Controls.Find(p, true).Single()).Value).ToArray();
                        usage.Close();
                    }
                });
                // Agent, quotes of the year, of the date range (counted once), and (index 4) of the last week.
                Assert.Equal(new[] { "agent@sample-agency.test", "2", "2" }, counts.Take(3));
                Assert.Equal("2", counts[4]);
                Assert.Equal(new[] { new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), DateTime.Today }, range);
            }
            finally
            {
                QRGlobals.User.CanViewReports = canViewReports;
                CultureInfo.DefaultThreadCurrentCulture = culture;
            }
        }

        // Run Auto Quotes' carrier list holds the agency's auto carriers of the garage state, and Run Flood Quotes' its
        // flood carriers: no home carrier, no carrier of another state.
        [Fact]
        public void TheCarrierListsHoldTheirOwnLineInTheirState()
        {
            m.Sites(new { SiteName = "Citizens", SiteType = "HO", Notes = "FL" }, new { SiteName = "Kemper", SiteType = "Auto", Notes = "FL" },
                new { SiteName = "Progressive", SiteType = "Auto", Notes = "GA" }, new { SiteName = "Neptune", SiteType = "Flood", Notes = "" });
            try
            {
                Func<string, string[]> listed = name => m.Get<CheckedListBox>(name).Items.Cast<string>().ToArray();
                string[] georgia = null, florida = null, flood = null;
                m.Run(() =>
                {
                    Click("mnuFileNewClient_Click");
                    ComboBox garage = m.Get<ComboBox>("cboAutoPolicyGarageState");
                    garage.SelectedItem = "GA";
                    georgia = listed("clbAutoAvailableCarriers");
                    garage.SelectedItem = "FL";
                    florida = listed("clbAutoAvailableCarriers");
                    m.Get<ComboBox>("cboPropertyState").SelectedItem = "GA";
                    flood = listed("clbFloodAvailableCarriers");
                });
                Assert.Equal(new[] { "Progressive" }, georgia);
                Assert.Equal(new[] { "Kemper" }, florida);
                Assert.Equal(new[] { "Neptune" }, flood);
            }
            finally
            {
                m.Sites();
            }
        }
    }
}
