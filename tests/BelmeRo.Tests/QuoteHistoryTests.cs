/*
 * Drives the main window's quote lists through the shared MainWindow fixture. Each test starts a
 * lead with the New Client handler and saves it. It then either stores quotes directly through the
 * front-door client or adds them through the manual home quote form, and reads the grids back. The
 * handlers run on the window's thread inside m.Run, whose result is the list of message box
 * captions shown meanwhile, so each test also pins which prompts appeared. Tests that change the
 * agency file, the carrier sites or QRGlobals settings put them back in finally blocks, because
 * the fixture outlives each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix;
using Newtonsoft.Json.Linq;
using QRFrontDoorClient = CyviRix.EllaNia.QRFrontDoorClient;
using Xunit;

namespace BelmeRo.Tests
{
    // Quote History in the main window (its Home, Auto and Flood tabs) and the Predictor tab, on leads saved from the tabs
    // whose quotes the program saved through the front door (its stand-in here).
    public class QuoteHistoryTests : IClassFixture<MainWindow>
    {
        /// <summary>
        /// One fixture instance is shared by every test in this class, so a lead, a global setting
        /// or a site list left by one test is still there for the next.
        /// </summary>
        private readonly MainWindow m;

        public QuoteHistoryTests(MainWindow m)
        {
            this.m = m;
        }

        /// <summary>
        /// Invokes the window's handler by name with the window as sender and empty event args;
        /// this is how every button and menu click in these tests is made.
        /// </summary>
        private void Click(string handler)
        {
            m.Call(handler, m.Window, EventArgs.Empty);
        }

        // Each tab (its header shown, to be clicked) lists the lead's quotes; Delete All (confirmed) empties it and Restore
        // Deleted (confirmed) brings them back.
        [Fact]
        public void DeleteAllThenRestoreDeletedBringsTheQuotesBack()
        {
            // Quotes are added right after the save because the save fills QRGlobals.ho,
            // QRGlobals.autoPolicy and QRGlobals.client, and the ids of these records are what the
            // new quotes point at.
            m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                m.Get<TextBox>("txtNameFirst").Text = "Ana";
                m.Get<TextBox>("txtNameLast").Text = "Quotehistory";
                m.Get<TextBox>("txtPropertyAddress").Text = "5 Oak St";
                m.Get<TextBox>("txtAutoPolicyID").Text = "AP-19";
                m.Get<TextBox>("txtFloodBuildingCoverage").Text = "250000";
                Click("btnSaveLead_Click");
                string db = QRGlobals.agency.DatabaseName;
                // There are two premiums for each line of business, so each of the three grids
                // should list two rows in this order.
                foreach (double premium in new[] { 1200.0, 1350.0 })
                {
                    QRFrontDoorClient.AddPropertyQuote(db, new PropertyQuote { Property_Id = QRGlobals.ho.Id, SiteName = "Citizens", Premium = premium });
                    QRFrontDoorClient.AddAutoQuote(db, new AutoQuote { AutoPolicy_Id = QRGlobals.autoPolicy.Id, SiteName = "Kemper", Premium = premium });
                    QRFrontDoorClient.AddFloodQuote(db, new FloodQuote { Lead_Id = QRGlobals.client.Id, SiteName = "Neptune", Premium = premium });
                }
            });

            TabControl tabs = m.Get<TabControl>("tabQuotes");
            // Each pair is a tab page key and the grid on that page; the same list, delete and
            // restore steps run for all three pages.
            foreach (var tab in new[] { ("tabQuotesHome", "dgvQuotes"), ("tabQuotesAuto", "dgvAutoQuotes"), ("tabQuotesFlood", "dgvFloodQuotes") })
            {
                DataGridView grid = m.Get<DataGridView>(tab.Item2);
                // Reads the third cell of every real row as a string, skipping the grid's blank
                // new-row; the assertions treat it as the formatted premium.
                Func<string[]> premiums = () => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[2].Value).ToArray();
                string[] listed = null, deleted = null, restored = null;
                List<string> captions = m.Run(() =>
                {
                    // The page is selected before the tab click handler is called, as a user's
                    // click on the header would do.
                    tabs.SelectedTab = tabs.TabPages[tab.Item1];
                    Click("tabQuotes_Click");
                    listed = premiums();
                    // Delete All and Restore Deleted each ask for confirmation, and these two
                    // prompts are the two "Just to be sure..." captions checked below.
                    Click("btnDeleteAllQuotes_Click");
                    deleted = premiums();
                    Click("btnRestoreDeletedQuotes_Click");
                    restored = premiums();
                });
                // A header rectangle with nonzero height shows the page's tab is actually drawn,
                // not merely present in TabPages.
                Assert.True(tabs.GetTabRect(tabs.TabPages.IndexOfKey(tab.Item1)).Height > 0);
                Assert.Equal(new[] { "Just to be sure...", "Just to be sure..." }, captions);
                // {0:c} uses the current culture, so under en-US the expected rows are $1,200.00
                // and $1,350.00, in the order the quotes were added.
                Assert.Equal(new[] { 1200.0, 1350.0 }.Select(p => string.Format("{0:c}", p)), listed);
                Assert.Empty(deleted);
                // Restore must bring back exactly the rows Delete All removed, in the same order.
                Assert.Equal(listed, restored);
            }
        }

        // Click To Refresh Predictor Results lists the quotes made on like dwellings (no zero premiums), and a search that
        // finds none says so (0 Possibilities Found) without an error.
        [Fact]
        public void PredictorListsTheQuotesOfLikeDwellingsAndFindsNoneBelowAPremium()
        {
            // The same form type is given to both the lead and the predictor search, so the saved
            // home matches on it.
            const string formType = "HO-3: Home Owners Policy";
            m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                m.Get<TextBox>("txtNameLast").Text = "Predictor";
                m.Get<TextBox>("txtPropertyAddress").Text = "7 Elm St";
                m.Get<TextBox>("txtPropertyZip").Text = "32803";
                m.Get<TextBox>("txtYearBuilt").Text = "2010";
                m.Get<TextBox>("txtSquareFeet").Text = "1800";
                m.Get<TextBox>("txtCoverageA").Text = "250000";
                m.Get<ComboBox>("cboFormType").Text = formType;
                Click("btnSaveLead_Click");
                // A zero-premium quote is stored next to the 1200 one; the search must leave it
                // out, so only one row is expected.
                foreach (double premium in new[] { 1200.0, 0.0 })
                    QRFrontDoorClient.AddPropertyQuote(QRGlobals.agency.DatabaseName, new PropertyQuote { Property_Id = QRGlobals.ho.Id, SiteName = "Citizens", Premium = premium });
            });

            DataGridView grid = m.Get<DataGridView>("dgvPredictor");
            string[] found = null;
            List<string> captions = m.Run(() =>
            {
                string[] boxes = { "txtPredictorYearBuilt", "txtPredictorSqft", "txtPredictorCoverage", "txtPredictorZipCode", "txtPredictorPremium" };
                // Year, size and coverage are close to the lead's values but not equal (2011
                // against 2010, 1700 against 1800, 240000 against 250000). With the premium box
                // empty, the 1200 quote is still found.
                string[] values = { "2011", "1700", "240000", "32803", "" };
                for (int i = 0; i < boxes.Length; i++) m.Get<TextBox>(boxes[i]).Text = values[i];
                m.Get<ComboBox>("cboPredictorFormType").Text = formType;
                m.Get<ComboBox>("cboPredictorConstruction").Text = "";
                m.Get<CheckBox>("chkPredictorOnlyMyCarriers").Checked = false;
                Click("btnPredictorSearch_Click");
                // Cells are read by column name and joined with a space; the premium appears
                // unformatted, so the expected text ends in a bare 1200.
                found = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["Carrier"].Value + " " + r.Cells["Premium"].Value).ToArray();
            });
            Assert.Empty(captions);
            Assert.Equal(new[] { "Citizens 1200" }, found);

            // The second search keeps the other boxes, puts 100 in the premium box and sets the
            // zip spinner to 3. No stored quote qualifies, and the result is reported in the label
            // rather than in a message box.
            captions = m.Run(() =>
            {
                m.Get<TextBox>("txtPredictorPremium").Text = "100";
                m.Get<NumericUpDown>("numPredictorZipCode").Value = 3;
                Click("btnPredictorSearch_Click");
            });
            Assert.Empty(captions);
            Assert.Equal("0 Possibilities Found", m.Get<Label>("lblPredictorResultsFound").Text);
        }

        /// <summary>
        /// Finds the button by name anywhere in the dialog's control tree; Single throws if the
        /// name is missing or appears twice, which fails the test at that step.
        /// </summary>
        private static void Press(Form dialog, string button)
        {
            ((Button)dialog.Controls.Find(button, true).Single()).PerformClick();
        }

        // The home quotes grid's Edit opens the manual home quote form on the stored quote (its carrier and premium shown);
        // the premium changed there is that one quote's, in the grid and when the lead is loaded again.
        [Fact]
        public void EditChangesTheHomeQuoteInPlace()
        {
            DataGridView grid = m.Get<DataGridView>("dgvQuotes");
            string[] shown = null, edited = null, reloaded = null;
            List<string> captions = m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                m.Get<TextBox>("txtNameFirst").Text = "Ana";
                m.Get<TextBox>("txtNameLast").Text = "Quoteedit";
                m.Get<TextBox>("txtPropertyAddress").Text = "5 Oak St";
                Click("btnSaveLead_Click");
                // A premium with cents shows that the form displays the stored value as a plain
                // number (1234.5) before it is edited.
                QRFrontDoorClient.AddPropertyQuote(QRGlobals.agency.DatabaseName, new PropertyQuote { Property_Id = QRGlobals.ho.Id, SiteName = "Universal PC", Premium = 1234.50 });
                // Reloading the lead makes the grid list the quote that was just stored through
                // the client.
                m.Call("LoadLead", QRGlobals.client.Id);
                // Registers the step for the next FormPropertyQuote that opens. It must be
                // registered before the cell click that opens the form.
                MainWindow.OnOpen<FormPropertyQuote>(f =>
                {
                    shown = new[] { f.cboCarriers.Text, f.txtQuoteAmount.Text };
                    // The premium is typed with a dollar sign and a thousands separator, which the
                    // form has to read as 1100.
                    f.txtQuoteAmount.Text = "$1,100";
                    Press(f, "btnAddEntry");
                });
                // Column 7 of row 0 is the cell the test uses as Edit on the one quote row.
                m.Call("dgvQuotes_CellClick", grid, new DataGridViewCellEventArgs(7, 0));
                edited = Rows(grid);
                // Loading again reads the quote back from storage, so equal rows show that the
                // edit was stored and not just drawn into the grid.
                m.Call("LoadLead", QRGlobals.client.Id);
                reloaded = Rows(grid);
            });
            Assert.Empty(captions);
            Assert.Equal(new[] { "Universal PC", "1234.5" }, shown);
            Assert.Equal(new[] { "Universal PC " + string.Format("{0:c}", 1100.0) }, edited);
            Assert.Equal(edited, reloaded);
        }

        /// <summary>
        /// Returns the first cell (carrier) and the third cell (premium) of each real row, joined
        /// with a space.
        /// </summary>
        private static string[] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value + " " + r.Cells[2].Value).ToArray();
        }

        // The Overview's Add Quote opens the manual home quote form on the saved lead: without a carrier it says "Carrier
        // Required" and stores nothing; with a carrier and a premium the quote is stored and listed.
        [Fact]
        public void OverviewAddQuoteNeedsACarrierAndStoresTheQuote()
        {
            // Gives the quote form one home carrier site so its carrier box can be set; calling
            // Sites with no sites in finally undoes this for later tests.
            m.Sites(new { SiteName = "Citizens", SiteType = "HO", Notes = "FL" });
            try
            {
                DataGridView grid = m.Get<DataGridView>("dgvQuotes");
                List<string> captions = m.Run(() =>
                {
                    Click("mnuFileNewClient_Click");
                    m.Get<TextBox>("txtNameLast").Text = "Overviewquote";
                    m.Get<TextBox>("txtPropertyAddress").Text = "5 Oak St";
                    Click("btnSaveLead_Click");
                    // The first form presses Add with no carrier chosen, which raises the Carrier
                    // Required message, then cancels so that nothing is stored.
                    MainWindow.OnOpen<FormPropertyQuote>(f =>
                    {
                        Press(f, "btnAddEntry");
                        Press(f, "btnCancel");
                    });
                    Click("btnOverAddQuote_Click");
                    MainWindow.OnOpen<FormPropertyQuote>(f =>
                    {
                        f.cboCarriers.SelectedItem = "Citizens";
                        f.txtQuoteAmount.Text = "980";
                        Press(f, "btnAddEntry");
                    });
                    Click("btnOverAddQuote_Click");
                    // Reloading shows what was stored: a single row at 980, from the second form.
                    m.Call("LoadLead", QRGlobals.client.Id);
                });
                Assert.Equal(new[] { "Carrier Required" }, captions);
                Assert.Equal(new[] { "Citizens " + string.Format("{0:c}", 980.0) }, Rows(grid));
            }
            finally
            {
                m.Sites();
            }
        }

        // With several users on the machine and another agent selected, a quote added by hand (the Overview's Add Quote,
        // the site box's Add Quote) is that agent's.
        [Fact]
        public void AddQuoteForTheSelectedAgentIsTheAgentsQuote()
        {
            // A second user is added to the agency file the front door reads; the original text is
            // kept so finally can write it back.
            string file = System.IO.Path.Combine(m.Dir, "frontdoor", "agency.json");
            string agency = System.IO.File.ReadAllText(file);
            JObject withSecond = JObject.Parse(agency);
            ((JArray)withSecond["Users"]).Add(new JObject { ["Id"] = 2, ["AgencyUser_Id"] = Guid.NewGuid(), ["Name"] = "Second Agent", ["EmailAddress"] = "second@sample-agency.test" });
            System.IO.File.WriteAllText(file, withSecond.ToString());
            m.Sites(new { SiteName = "Citizens", SiteType = "HO", Notes = "FL" });
            // The multi-user flag and the selected agent are global and outlive the test, so they
            // are saved here and restored in finally.
            bool multiUser = QRGlobals.MultiUser;
            string selectedAgent = QRGlobals.SelectedAgent;
            try
            {
                m.Run(() =>
                {
                    Click("mnuFileNewClient_Click");
                    m.Get<TextBox>("txtNameLast").Text = "Agentquote";
                    m.Get<TextBox>("txtPropertyAddress").Text = "5 Oak St";
                    Click("btnSaveLead_Click");
                    // These are switched only after the save, so the lead itself is saved as
                    // before; only the two quotes added afterwards are checked for the second
                    // agent.
                    QRGlobals.MultiUser = true;
                    QRGlobals.SelectedAgent = "second@sample-agency.test";
                    Action<FormPropertyQuote> add = f =>
                    {
                        f.cboCarriers.SelectedItem = "Citizens";
                        f.txtQuoteAmount.Text = "980";
                        Press(f, "btnAddEntry");
                    };
                    // The same step is registered once for each form expected: the first for the
                    // Overview's Add Quote, the second for the site box's Add button.
                    MainWindow.OnOpen(add);
                    Click("btnOverAddQuote_Click");
                    MainWindow.OnOpen(add);
                    // The site box is built directly with the window as owner and shown so its Add
                    // can be pressed; using disposes it when the block ends.
                    using (FormSiteInfoHome site = new FormSiteInfoHome(m.Window, "Site_Citizens"))
                    {
                        site.Show();
                        Press(site, "btnAdd");
                    }
                });
                // Reads the PropertyQuote records straight from the front door's store folder,
                // keeps those for this lead's home and takes their User_Id. Both must be 2, the Id
                // given to the added user.
                int[] users = System.IO.Directory.GetFiles(System.IO.Path.Combine(m.Dir, "frontdoor", "store", "PropertyQuote"))
                    .Select(f => JObject.Parse(System.IO.File.ReadAllText(f))).Where(q => (int)q["Property_Id"] == QRGlobals.ho.Id)
                    .Select(q => (int)q["User_Id"]).ToArray();
                Assert.Equal(new[] { 2, 2 }, users);
            }
            finally
            {
                QRGlobals.MultiUser = multiUser;
                QRGlobals.SelectedAgent = selectedAgent;
                System.IO.File.WriteAllText(file, agency);
                m.Sites();
            }
        }
    }
}
