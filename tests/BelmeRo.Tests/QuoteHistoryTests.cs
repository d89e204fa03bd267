using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix;
using QRFrontDoorClient = CyviRix.EllaNia.QRFrontDoorClient;
using Xunit;

namespace BelmeRo.Tests
{
    // Quote History in the main window (its Home, Auto and Flood tabs), on a lead saved from the tabs whose quotes the
    // program saved through the front door (its stand-in here).
    public class QuoteHistoryTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public QuoteHistoryTests(MainWindow m)
        {
            this.m = m;
        }

        private void Click(string handler)
        {
            m.Call(handler, m.Window, EventArgs.Empty);
        }

        // Each tab (its header shown, to be clicked) lists the lead's quotes; Delete All (confirmed) empties it and Restore
        // Deleted (confirmed) brings them back.
        [Fact]
        public void DeleteAllThenRestoreDeletedBringsTheQuotesBack()
        {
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
                foreach (double premium in new[] { 1200.0, 1350.0 })
                {
                    QRFrontDoorClient.AddPropertyQuote(db, new PropertyQuote { Property_Id = QRGlobals.ho.Id, SiteName = "Citizens", Premium = premium });
                    QRFrontDoorClient.AddAutoQuote(db, new AutoQuote { AutoPolicy_Id = QRGlobals.autoPolicy.Id, SiteName = "Kemper", Premium = premium });
                    QRFrontDoorClient.AddFloodQuote(db, new FloodQuote { Lead_Id = QRGlobals.client.Id, SiteName = "Neptune", Premium = premium });
                }
            });

            TabControl tabs = m.Get<TabControl>("tabQuotes");
            foreach (var tab in new[] { ("tabQuotesHome", "dgvQuotes"), ("tabQuotesAuto", "dgvAutoQuotes"), ("tabQuotesFlood", "dgvFloodQuotes") })
            {
                DataGridView grid = m.Get<DataGridView>(tab.Item2);
                Func<string[]> premiums = () => grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[2].Value).ToArray();
                string[] listed = null, deleted = null, restored = null;
                List<string> captions = m.Run(() =>
                {
                    tabs.SelectedTab = tabs.TabPages[tab.Item1];
                    Click("tabQuotes_Click");
                    listed = premiums();
                    Click("btnDeleteAllQuotes_Click");
                    deleted = premiums();
                    Click("btnRestoreDeletedQuotes_Click");
                    restored = premiums();
                });
                Assert.True(tabs.GetTabRect(tabs.TabPages.IndexOfKey(tab.Item1)).Height > 0);
                Assert.Equal(new[] { "Just to be sure...", "Just to be sure..." }, captions);
                Assert.Equal(new[] { 1200.0, 1350.0 }.Select(p => string.Format("{0:c}", p)), listed);
                Assert.Empty(deleted);
                Assert.Equal(listed, restored);
            }
        }
    }
}
