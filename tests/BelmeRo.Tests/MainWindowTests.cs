using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CyviRix;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BelmeRo.Tests
{
    // The main window, started once as Program.Main starts it (Application.Run, here on its own thread), against the
    // front-door stand-in with the sample agency: its QR Id and its user's sign-in saved with auto login on (the program's
    // own start without the login dialog), and the program's own "don't ask again" settings for its prompts. QRGlobals'
    // profile paths point into a temp folder; https requests go to a closed local port, so the start-up's check of the
    // Chrome components fails without reaching the network. A timer answers every message box (its default button) and
    // confirms a carrier's auto quote entry (its Add Entry), and keeps their captions; a fix-field date prompt it answers
    // with what it holds (its OK), keeping its message.
    public class MainWindow : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mainwindow-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Captions = new List<string>();
        public List<string> StartCaptions;
        public FormBelmeRo Window;
        private readonly Process server;
        private readonly Dictionary<FieldInfo, object> saved = new Dictionary<FieldInfo, object>();
        private readonly string proxy = Environment.GetEnvironmentVariable("https_proxy");
        private Thread ui;

        public MainWindow()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(Dir, "frontdoor"));
            File.Copy(Path.Combine(bin, "frontdoor", "agency.json"), Path.Combine(Dir, "frontdoor", "agency.json"));
            server = Process.Start(new ProcessStartInfo("mono", Path.Combine(bin, "FrontDoor.exe") + " http://127.0.0.1:8731/SecureClient " + Path.Combine(Dir, "frontdoor"))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            Assert.StartsWith("Serving", server.StandardOutput.ReadLine());

            string docs = QRGlobals.QRDocsFolder;
            foreach (FieldInfo f in typeof(QRGlobals).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsInitOnly && !f.IsLiteral))
            {
                object v = f.GetValue(null);
                if (v is string s && s.StartsWith(docs))
                {
                    saved[f] = v;
                    f.SetValue(null, Path.Combine(Dir, "QRDocs") + s.Substring(docs.Length));
                }
                else if (v is List<DirectoryInfo> || v is List<FileInfo>)
                {
                    saved[f] = v;
                    f.SetValue(null, Activator.CreateInstance(f.FieldType));
                }
            }
            Environment.SetEnvironmentVariable("https_proxy", "http://127.0.0.1:9");

            Directory.CreateDirectory(QRGlobals.SiteOptionsFolder);
            File.WriteAllText(QRGlobals.LoginSettingsFile, "<Login><QRId>QR1000000001</QRId><Name>agent@sample-agency.test</Name><Password>sample-password</Password></Login>");
            File.WriteAllText(QRGlobals.RemoteQuoteFile, "<Options><AutoLogin>True</AutoLogin><NoUpdatePrompt>True</NoUpdatePrompt></Options>");
            File.WriteAllText(QRGlobals.DefaultsFile, "<Defaults><HideYellowIntroduction>True</HideYellowIntroduction></Defaults>");
            File.WriteAllText(QRGlobals.OptionsFile, "<Options><QuoteBotCarrierListPrompt>True</QuoteBotCarrierListPrompt></Options>");
            File.WriteAllText(QRGlobals.ClientSettingsFile, "<Details />");
            File.WriteAllText(Path.Combine(QRGlobals.SiteOptionsFolder, "Monarch.xml"), "<Options><MonarchOnePackageOnlyChecked>True</MonarchOnePackageOnlyChecked></Options>");
            File.WriteAllText(Path.Combine(QRGlobals.SiteOptionsFolder, "BelmeRo.xml"), "<Options><BelmeRoDontShowACVMessage>true</BelmeRoDontShowACVMessage></Options>");
            File.WriteAllText(Path.Combine(QRGlobals.SiteOptionsFolder, "HandsFree.xml"), "<Options><HandsFreeIEKiller>No</HandsFreeIEKiller></Options>");

            // Now and then (two full runs in seven here) the window is gone again just after it showed, before a test
            // has touched it; then it is started once more.
            for (int attempt = 1; ; attempt++)
            {
                lock (Captions) Captions.Clear();
                using (ManualResetEventSlim shown = new ManualResetEventSlim())
                {
                    ui = new Thread(() =>
                    {
                        Window = new FormBelmeRo();
                        Window.Shown += (s, e) => shown.Set();
                        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                        timer.Tick += (s, e) =>
                        {
                            FormQuoteAuto entry = Application.OpenForms.OfType<FormQuoteAuto>().FirstOrDefault();
                            if (entry != null)
                            {
                                lock (Captions) Captions.Add(entry.Name);
                                entry.btnAddEntry.PerformClick();
                            }
                            FormFixDate fix = Application.OpenForms.OfType<FormFixDate>().FirstOrDefault();
                            if (fix != null)
                            {
                                lock (Captions) Captions.Add(fix.txtMessage.Text);
                                fix.AcceptButton.PerformClick();
                            }
                            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                            if (box == null) return;
                            lock (Captions) Captions.Add(box.Text);
                            if (box.AcceptButton != null) box.AcceptButton.PerformClick();
                            else box.DialogResult = DialogResult.OK;
                        };
                        timer.Start();
                        Application.Run(Window);
                        timer.Dispose();
                    });
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.Start();
                    if (!shown.Wait(TimeSpan.FromMinutes(2)))
                    {
                        server.Kill();
                        Assert.Fail("the main window did not open");
                    }
                }
                Thread.Sleep(2000);
                if (ui.IsAlive && Window.IsHandleCreated || attempt == 2) break;
                Window.Dispose();
            }
            lock (Captions) StartCaptions = new List<string>(Captions);
        }

        // Runs a step on the window's thread, as a click would; returns the captions of the message boxes it raised.
        public List<string> Run(Action step)
        {
            lock (Captions) Captions.Clear();
            Window.Invoke(step);
            lock (Captions) return new List<string>(Captions);
        }

        // Gives the agency these carrier sites ({ SiteName, SiteType, Notes }), all active, in the front door's data file.
        public void Sites(params object[] available)
        {
            string file = Path.Combine(Dir, "frontdoor", "agency.json");
            JObject agency = JObject.Parse(File.ReadAllText(file));
            agency["AvailableSites"] = JArray.FromObject(available);
            agency["ActiveSites"] = new JArray(agency["AvailableSites"].Select(x => x["SiteName"]));
            File.WriteAllText(file, agency.ToString());
        }

        // Does a step on the dialog of type T when it opens (shown by the step that Run is doing), as the agent would. When
        // none has opened in 10 s, the other windows open over the main window are closed, so the step ends.
        public static void OnOpen<T>(Action<T> step) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            DateTime end = DateTime.Now.AddSeconds(10);
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null && DateTime.Now < end) return;
                timer.Dispose();
                if (dialog != null) step(dialog);
                else Application.OpenForms.Cast<Form>().Where(f => !(f is FormBelmeRo)).ToList().ForEach(f => f.Close());
            };
            timer.Start();
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Window.Controls.Find(name, true).Single();
        }

        public object Call(string method, params object[] args)
        {
            return typeof(FormBelmeRo).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(Window, args);
        }

        public void Dispose()
        {
            try
            {
                QRGlobals.LeadChanged = false;
                Window.Invoke((Action)Window.Close);
                ui.Join();
                Window.Dispose();
            }
            finally
            {
                // The stand-in goes even when the window has gone before, so the next fixture can take its port.
                foreach (var f in saved) f.Key.SetValue(null, f.Value);
                Environment.SetEnvironmentVariable("https_proxy", proxy);
                if (!server.HasExited) server.Kill();
                server.WaitForExit();
                server.Dispose();
                Directory.Delete(Dir, true);
            }
        }
    }

    public class MainWindowTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public MainWindowTests(MainWindow m)
        {
            this.m = m;
        }

        // Start-up reads the QR Id from the login settings, gets the agency from the front door and signs the saved user
        // in; the only message is the Chrome check's (no web here).
        [Fact]
        public void StartUpGetsTheAgencyAndSignsTheSavedUserIn()
        {
            Assert.Equal("Sample Agency", QRGlobals.agency.AgencyName);
            Assert.Equal("SampleAgency", QRGlobals.agency.DatabaseName);
            Assert.Equal("agent@sample-agency.test", QRGlobals.User.EmailAddress);
            Assert.EndsWith("Sample Agency", m.Window.Text);
            Assert.Equal(new[] { "Failed to verify Chrome Automation" }, m.StartCaptions);
        }

        private void Click(string handler)
        {
            m.Call(handler, m.Window, EventArgs.Empty);
        }

        // A new lead filled on the Client, Property, Auto and Flood tabs and saved with Save / Update is kept by the front
        // door, listed under All Leads, by its property state (Refresh), by the last-name search and by the advanced search, and
        // loads back whole from the lead list.
        [Fact]
        public void ALeadSavedFromTheTabsIsFoundAndLoadsBackWhole()
        {
            string[] boxes = { "txtNameFirst", "txtNameLast", "txtEmailAddress", "txtPropertyAddress", "txtPropertyCity", "txtPropertyZip", "txtYearBuilt", "txtAutoPolicyID", "txtFloodBuildingCoverage", "txtMapPanel" };
            string[] values = { "Ana", "Windowsave", "ana@example.test", "5 Oak St", "ORLANDO", "32801", "1999", "AP-77", "250000", "12095C0300" };
            List<string> captions = m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                for (int i = 0; i < boxes.Length; i++) m.Get<TextBox>(boxes[i]).Text = values[i];
                m.Get<ComboBox>("cboPropertyState").Text = "FL";
                Click("btnSaveLead_Click");
            });
            Assert.Empty(captions);
            int id = QRGlobals.client.Id;
            Assert.True(id > 0);

            string[] cleared = null, allLeads = null, byState = null, found = null, searched = null;
            captions = m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                cleared = boxes.Select(b => m.Get<TextBox>(b).Text).ToArray();
                ListBox list = m.Get<ListBox>("lstWebLeads");
                m.Get<ComboBox>("cboLeadType").Text = "By Property State";
                m.Get<TextBox>("txtSeachLastName").Text = "FL";
                Click("lblRefresh_Click");
                byState = list.Items.Cast<string>().ToArray();
                m.Get<ComboBox>("cboLeadType").Text = "All Leads";
                m.Call("GetThoseLeads");
                allLeads = list.Items.Cast<string>().ToArray();
                list.Items.Clear();
                m.Get<TextBox>("txtSeachLastName").Text = "Windowsave";
                Click("btnSearchLastName_Click");
                found = list.Items.Cast<string>().ToArray();
                Click("mnuAdvancedSearch_Click");
                using (FormAdvancedSearch search = Application.OpenForms.OfType<FormAdvancedSearch>().Single())
                {
                    ((ComboBox)search.Controls.Find("cboSearch1", true).Single()).Text = "Last Name";
                    search.Controls.Find("txtSearch1", true).Single().Text = "Windowsave";
                    ((Button)search.Controls.Find("btnSearch", true).Single()).PerformClick();
                    searched = ((DataGridView)search.Controls.Find("dgvResults", true).Single()).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Id"].Value + " " + r.Cells["Last Name"].Value).ToArray();
                    search.Close();
                }
                list.SelectedIndex = 0;
                m.Call("DoubleClickOnLeads");
            });
            Assert.All(cleared, t => Assert.Equal("", t));
            Assert.Contains(id + " - Ana Windowsave", allLeads);
            Assert.Contains(id + " - Ana Windowsave", byState);
            Assert.Equal(new[] { id + " - Ana Windowsave" }, found);
            Assert.Equal(new[] { id + " Windowsave" }, searched);
            Assert.Empty(captions);
            Assert.Equal(values, boxes.Select(b => m.Get<TextBox>(b).Text).ToArray());
            Assert.Equal(id, QRGlobals.client.Id);
        }

        private int Stored(string table)
        {
            string folder = Path.Combine(m.Dir, "frontdoor", "store", table);
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Length : 0;
        }

        // Save / Update refuses a lead without a last name with the code's own message, and with "Enforce Setting Status"
        // on, one without a status; nothing reaches the front door.
        [Fact]
        public void SaveRefusesALeadWithoutALastNameOrWithoutTheEnforcedStatus()
        {
            int clients = Stored("Client");
            List<string> captions = m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                m.Get<TextBox>("txtNameFirst").Text = "Nolast";
                Click("btnSaveLead_Click");
            });
            Assert.Equal(new[] { "Information needed.", "IMPORTANT!" }, captions);

            ToolStripMenuItem enforce = (ToolStripMenuItem)typeof(FormBelmeRo).GetField("mnuEnableSaveGrouping", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m.Window);
            captions = m.Run(() =>
            {
                enforce.Checked = true;
                m.Get<TextBox>("txtNameLast").Text = "Nostatus";
                m.Get<ComboBox>("cboStatus").Text = "";
                Click("btnSaveLead_Click");
                enforce.Checked = false;
            });
            Assert.Equal(new[] { "Set Status Is Required" }, captions);
            Assert.Equal(clients, Stored("Client"));
        }

        // The sample agency has bought no quoting (NoQuoting): a home or auto run from Run Quotes and adding the lead to
        // the hands-free flood queue stop at "Unauthorized Quoting", and no quote is made.
        [Fact]
        public void QuotingStopsAtThePurchaseCheck()
        {
            m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                m.Get<TextBox>("txtNameFirst").Text = "Ana";
                m.Get<TextBox>("txtNameLast").Text = "Noquote";
            });
            Assert.Contains("Unauthorized Quoting", m.Run(() => Click("btnExecuteProperty_Click")));
            Assert.Contains("Unauthorized Quoting", m.Run(() => Click("btnExecuteAuto_Click")));
            Assert.Equal(new[] { "Unauthorized Quoting" }, m.Run(() => Click("btnFloodHandsFreeAdd_Click")));
            Assert.Equal(0, Stored("PropertyQuote") + Stored("AutoQuote") + Stored("FloodQuote"));
        }

        // With the check lifted by the test's own call (the agency's services without NoQuoting), an auto run from Run
        // Quotes with Kemper chosen starts the carrier's class, whose quote (a zero quote giving the reason) is
        // confirmed in its quote entry and kept by the front door.
        [Fact]
        public void WithTheCheckLiftedAnAutoRunReachesTheChosenCarrier()
        {
            List<AgencyService> services = QRGlobals.agency.AgencyServices;
            QRGlobals.agency.AgencyServices = new List<AgencyService>();
            try
            {
                List<string> captions = m.Run(() =>
                {
                    Click("mnuFileNewClient_Click");
                    m.Get<TextBox>("txtNameFirst").Text = "Ana";
                    m.Get<TextBox>("txtNameLast").Text = "Quoted";
                    m.Get<TextBox>("txtMailingAddress").Text = "5 Oak St";
                    m.Get<TextBox>("txtMailingCity").Text = "ORLANDO";
                    m.Get<ComboBox>("cboMailingState").Text = "FL";
                    m.Get<TextBox>("txtMailingZip").Text = "32801";
                    m.Get<ComboBox>("cboAutoPolicyGarageState").SelectedItem = "FL";
                    foreach (string c in new[] { "cboAutoPolicyBodilyInjury", "cboAutoPolicyUninsuredMotorist", "cboAutoPolicyPriorLiabilityLimits" })
                        m.Get<ComboBox>(c).SelectedIndex = 1;
                    foreach (string c in new[] { "cboAutoPolicyPropertyDamage", "cboAutoPolicyMedicalPayments", "cboAutoPolicyPIPDeductible", "cboAutoPolicyWageLoss" })
                        m.Get<ComboBox>(c).Text = "1,000";
                    m.Get<ListBox>("lstSelectedSitesAuto").Items.Add("Kemper");
                    Click("btnExecuteAuto_Click");
                });
                Assert.DoesNotContain("Unauthorized Quoting", captions);
                Assert.Contains("FormQuoteAuto", captions);
                Assert.Equal("All Tasks Complete", m.Get<TextBox>("txtQRStatusAuto").Text);
                Assert.Contains("\"Kemper\"", File.ReadAllText(Directory.GetFiles(Path.Combine(m.Dir, "frontdoor", "store", "AutoQuote")).Single()));
            }
            finally
            {
                QRGlobals.agency.AgencyServices = services;
            }
        }

        // Ticking a home carrier in Run Quotes (one that needs no carrier login, offered as the sample agency offers none) runs
        // its pre-flight checks on a lead whose tabs are complete: an individual's missing date of birth is asked for (the
        // fix-field date prompt) and, left unanswered, the carrier is refused; once the pre-flight defaults hold a date of
        // birth, the check fills it in for the applicant and the co-applicant without asking and the carrier is added.
        [Fact]
        public void TickingAHomeCarrierAsksForTheDateOfBirthOrFillsItFromThePreflightDefault()
        {
            string defaults = FormPreflightDefaults.PreflightDefaultsFile;
            FormPreflightDefaults.PreflightDefaultsFile = Path.Combine(m.Dir, "PreflightDefaults.xml");
            try
            {
                string[] boxes = { "txtNameFirst", "txtNameLast", "txtCoApplicantNameFirst", "txtCoApplicantNameLast", "txtMailingAddress", "txtMailingCity", "cboMailingState", "txtMailingZip", "cboMailingCounty", "txtPropertyAddress", "txtPropertyCity", "cboPropertyState", "txtPropertyZip", "cboPropertyCounty", "txtYearBuilt", "txtSquareFeet", "txtRoofUpdateYear", "txtCoverageA", "txtPropertyEffectiveDate" };
                string[] values = { "Ana", "Preflight", "Ben", "Preflight", "5 Oak St", "ATLANTA", "GA", "30303", "Fulton", "5 Oak St", "ORLANDO", "FL", "32801", "Orange", "1999", "1800", "2015", "250000", DateTime.Today.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) };
                string[] choices = { "cboCoApplicantRelationship", "cboFormType", "cboPropertyNewPurchase", "cboUsageType", "cboStructureType", "cboFamilies", "cboStories", "cboConstructionType", "cboConstruction", "cboFoundation", "cboRoofMaterial", "cboRoofShape", "cboPoolType", "cboCoverageE", "cboCoverageF", "cboAllOtherPerils", "cboHurricaneDeductible", "cboPropertyCurrentlyInsured", "cboAnyLapses", "cboClaims", "cboBurglarAlarm", "cboFireAlarm", "cboFireStationDistance", "cboHydrantDistance", "cboGatedCommunity" };
                CheckedListBox carriers = m.Get<CheckedListBox>("clbAvailablePropertyCarriers");
                ListBox selected = m.Get<ListBox>("lstSelectedSites");
                List<string> captions = m.Run(() =>
                {
                    Click("mnuFileNewClient_Click");
                    for (int i = 0; i < boxes.Length; i++) m.Get<Control>(boxes[i]).Text = values[i];
                    foreach (ComboBox c in choices.Select(m.Get<ComboBox>)) c.SelectedIndex = c.Items.Contains("No") ? c.Items.IndexOf("No") : 1;
                    carriers.DataSource = new List<string> { "Miverel Personal Lines" };
                    carriers.SetItemChecked(0, true);
                });
                Assert.Equal(new[] { "For Miverel Personal Lines, the Date of Birth is required for Ana Preflight." }, captions);
                Assert.False(carriers.GetItemChecked(0));
                Assert.Empty(selected.Items);

                XMLClass.SetNodeValue(FormPreflightDefaults.PreflightDefaultsFile, "PreflightDefaults/DateOfBirth", "01/15/1970");
                Assert.Empty(m.Run(() => carriers.SetItemChecked(0, true)));
                Assert.Equal("01/15/1970", m.Get<TextBox>("txtDateOfBirth").Text);
                Assert.Equal("01/15/1970", m.Get<TextBox>("txtCoApplicantDateOfBirth").Text);
                Assert.True(carriers.GetItemChecked(0));
                Assert.Equal(new[] { "Miverel Personal Lines" }, selected.Items.Cast<string>());
            }
            finally
            {
                FormPreflightDefaults.PreflightDefaultsFile = defaults;
            }
        }
    }
}
