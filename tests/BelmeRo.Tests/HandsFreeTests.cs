// Hands-free quoting from the main window: the home hands-free queue (Add/Replace Lead, Start HF Quoting) and the Open
// Hands Free window, driven through the program's own clicks against the front-door stand-in (the MainWindow fixture).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyviRix;
using CyviRix.EllaNia;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BelmeRo.Tests
{
    /// <summary>
    /// One MainWindow is shared by both tests, so the window and QRGlobals carry over from one test
    /// to the next.
    /// </summary>
    public class HandsFreeTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public HandsFreeTests(MainWindow m)
        {
            this.m = m;
        }

        private void Click(string handler)
        {
            // Handlers are called by name with the window as sender, as a real click would call
            // them.
            m.Call(handler, m.Window, EventArgs.Empty);
        }

        private T Field<T>(string name)
        {
            // The window's controls are private fields, read through reflection.
            return (T)typeof(FormBelmeRo).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m.Window);
        }

        private string[] Stored(string table)
        {
            // The server keeps each table as a folder of files; a missing folder means nothing was
            // stored.
            string folder = Path.Combine(m.Dir, "frontdoor", "store", table);
            return Directory.Exists(folder) ? Directory.GetFiles(folder).Select(File.ReadAllText).ToArray() : new string[0];
        }

        // The sample agency's Add/Replace Lead stops at the purchase check and queues nothing. An agency that has bought
        // hands-free quoting (the test's own agency file, read back as start-up reads it) queues the open lead with its
        // chosen carrier; Start HF Quoting then runs the queue: the carrier's quote is kept and the lead is done.
        [Fact]
        public void AHomeLeadIsQueuedAndStartHFQuotingRunsIt()
        {
            string file = Path.Combine(m.Dir, "frontdoor", "agency.json");
            // The sample file and agency are kept here and restored in finally.
            string sample = File.ReadAllText(file);
            Agency agency = QRGlobals.agency;
            string[] boxes = { "txtNameFirst", "txtNameLast", "txtMailingAddress", "txtMailingCity", "cboMailingState", "txtMailingZip", "cboMailingCounty", "txtPropertyAddress", "txtPropertyCity", "cboPropertyState", "txtPropertyZip", "cboPropertyCounty", "txtYearBuilt", "txtSquareFeet", "txtRoofUpdateYear", "txtCoverageA", "txtPropertyEffectiveDate" };
            string[] values = { "Ana", "Queued", "5 OAK ST", "ORLANDO", "FL", "32801", "Orange", "5 OAK ST", "ORLANDO", "FL", "32801", "Orange", "1999", "1800", "2015", "250000", DateTime.Today.AddDays(1).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) };
            string[] choices = { "cboFormType", "cboPropertyNewPurchase", "cboUsageType", "cboStructureType", "cboFamilies", "cboStories", "cboConstructionType", "cboConstruction", "cboFoundation", "cboRoofMaterial", "cboRoofShape", "cboPoolType", "cboCoverageE", "cboCoverageF", "cboAllOtherPerils", "cboHurricaneDeductible", "cboPropertyCurrentlyInsured", "cboAnyLapses", "cboClaims", "cboBurglarAlarm", "cboFireAlarm", "cboFireStationDistance", "cboHydrantDistance", "cboGatedCommunity" };
            ListBox queue = Field<ListBox>("lstQueueLeads");
            // Run gives the captions of the message boxes the job showed.
            Assert.Equal(new[] { "Unauthorized Quoting" }, m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                for (int i = 0; i < boxes.Length; i++) m.Get<Control>(boxes[i]).Text = values[i];
                // Each choice takes "No" where offered, otherwise the item at index 1.
                foreach (ComboBox c in choices.Select(m.Get<ComboBox>)) c.SelectedIndex = c.Items.Contains("No") ? c.Items.IndexOf("No") : 1;
                Click("btnSaveLead_Click");
                m.Get<ListBox>("lstSelectedSites").Items.Add("Frontline");
                Click("btnHandsFreeAdd_Click");
            }));
            Assert.Empty(queue.Items);

            JObject bought = JObject.Parse(sample);
            // The services are replaced rather than added to, which drops the sample's NoQuoting.
            bought["Agency"]["AgencyServices"] = new JArray(new JObject { ["Id"] = 2, ["Name"] = "HandsFree" });
            bought["ActiveSites"] = bought["APISites"] = new JArray("Frontline");
            File.WriteAllText(file, bought.ToString());
            try
            {
                // Read back through the front door, as start-up reads it, so the program sees the
                // purchase.
                QRGlobals.agency = QRFrontDoorClient.GetAgencyByQRId("QR1000000001");
                Assert.Empty(m.Run(() => Click("btnHandsFreeAdd_Click")));
                // A queue entry reads "<client id> - <first> <last>".
                string item = QRGlobals.client.Id + " - Ana Queued";
                Assert.Equal(new[] { item }, queue.Items.Cast<string>());
                Assert.True(Field<Button>("btnStartHandsFree").Enabled);

                List<string> captions = m.Run(() =>
                {
                    // Amwins' offer of a surplus quote is answered No, as the agent would.
                    System.Windows.Forms.Timer amwins = new System.Windows.Forms.Timer { Interval = 50 };
                    // Polls every 50 ms for the combo-box prompt, answers No and closes it.
                    amwins.Tick += (s, e) => Application.OpenForms.OfType<FormFixComboBox>().ToList().ForEach(f => { f.cboComboBox.SelectedItem = "No"; f.Close(); });
                    amwins.Start();
                    Click("btnStartHandsFree_Click");
                    amwins.Dispose();
                });
                Assert.Contains("Terms and Conditions", captions);
                Assert.Empty(queue.Items);
                Assert.Equal(new[] { item }, Field<ListBox>("lstCompleted").Items.Cast<string>());
                Assert.Contains(Stored("PropertyQuote"), q => q.Contains("\"Frontline\""));
                Assert.Contains(Stored("Queue"), q => JObject.Parse(q)["Done"].Value<bool>());
            }
            finally
            {
                // Restored so the other test in the fixture sees the sample agency again.
                File.WriteAllText(file, sample);
                QRGlobals.agency = agency;
            }
        }

        // Open Hands Free: its Lead Type list offers the program's form types; picking one and a lead status lists the
        // leads of that type and status, and the window's Close button closes it.
        [Fact]
        public void OpenHandsFreeListsTheLeadsOfThePickedTypeAndCloses()
        {
            m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                m.Get<TextBox>("txtNameFirst").Text = "Ana";
                m.Get<TextBox>("txtNameLast").Text = "Hflist";
                m.Get<ComboBox>("cboFormType").SelectedItem = "HO-3: Home Owners Policy";
                m.Get<ComboBox>("cboPropertyState").Text = "FL";
                m.Get<ComboBox>("cboStatus").Text = "New";
                Click("btnSaveLead_Click");
            });
            int id = QRGlobals.client.Id;

            // BeginInvoke keeps the test thread free; it then polls for up to 60 s (600 × 100 ms)
            // until the window exists and its state box shows FL.
            m.Window.BeginInvoke((Action)(() => Click("btnOpenFormHandsFree_Click")));
            Form window = null;
            Func<string, Control> find = name => window.Controls.Find(name, true).Single();
            for (int i = 0; i < 600 && (window == null || find("cboState").Text != "FL"); i++)
            {
                Thread.Sleep(100);
                // OpenForms is read on the window's own thread.
                m.Window.Invoke((Action)(() => window = Application.OpenForms.OfType<FormHandsFree>().FirstOrDefault()));
            }
            string[] types = null, leads = null;
            bool loading = true;
            List<string> captions = m.Run(() =>
            {
                ComboBox leadType = (ComboBox)find("cboFormType");
                types = leadType.Items.Cast<string>().ToArray();
                // This window lists form types as "HO3", not "HO-3: ..." as the main window does.
                leadType.SelectedItem = "HO3";
                find("cboLeadStatus").Text = "New";
                leads = ((CheckedListBox)find("clbLeads")).Items.Cast<string>().ToArray();
                // The loading panel must be hidden once the leads are listed.
                loading = find("pnlLoading").Visible;
                ((Button)find("btnClose")).PerformClick();
            });
            Assert.Empty(captions);
            Assert.Equal(new[] { "HO3", "HO4", "HO6", "HO8", "DP1", "DP3" }, types);
            // Each lead entry ends with "*" and its client id.
            Assert.Contains(leads, l => l.StartsWith("Ana Hflist") && l.EndsWith("*" + id));
            Assert.False(loading);
            // Gives the window up to 10 s to be disposed after Close.
            for (int i = 0; i < 100 && !window.IsDisposed; i++) Thread.Sleep(100);
            Assert.True(window.IsDisposed);
        }
    }
}
