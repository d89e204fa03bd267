using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyviRix;
using Xunit;

namespace BelmeRo.Tests
{
    // Home tab > Get Property Details on the main window (the MainWindow fixture, with the sample county sites in its
    // front door's data folder). The property details are a modal dialog: the click runs on the window's thread without
    // being waited for, and the dialog is driven from here once it is up.
    public class PropertyLookupTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public PropertyLookupTests(MainWindow m)
        {
            this.m = m;
        }

        private void Click(string handler)
        {
            m.Call(handler, m.Window, EventArgs.Empty);
        }

        // Go To Appraiser and Permits ask the front door for the county's addresses; for a county it holds none of (the
        // sample holds Orange and Hillsborough), each says so with the code's own message. (An address on file goes to
        // Process.Start, which this machine's Mono fails with "Cannot find the specified file": not checked here.)
        [Fact]
        public void GoToAppraiserAndPermitsTellACountyWithoutAddressesOnFile()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "frontdoor", "county-sites.json"), Path.Combine(m.Dir, "frontdoor", "county-sites.json"), true);
            m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                m.Get<TextBox>("txtNameLast").Text = "Lookup";
                m.Get<TextBox>("txtPropertyAddress").Text = "9 Elm St";
                m.Get<TextBox>("txtPropertyCity").Text = "GAINESVILLE";
                m.Get<ComboBox>("cboPropertyState").Text = "FL";
                m.Get<TextBox>("txtPropertyZip").Text = "32601";
                m.Get<ComboBox>("cboPropertyCounty").Text = "Alachua";
            });
            ManualResetEventSlim closed = new ManualResetEventSlim();
            m.Window.BeginInvoke((Action)(() => { try { Click("btnGetPropertyDetails_Click"); } finally { closed.Set(); } }));
            FormPropertyDetails details = null;
            for (int i = 0; i < 600 && details == null; i++)
            {
                Thread.Sleep(100);
                details = (FormPropertyDetails)m.Window.Invoke((Func<FormPropertyDetails>)(() => Application.OpenForms.OfType<FormPropertyDetails>().FirstOrDefault(f => f.Visible)));
            }
            Assert.NotNull(details);
            Thread.Sleep(300);
            Assert.Equal(new[] { "Sorry!", "Permit Website Not On File" }, m.Run(() =>
            {
                ((Button)details.Controls.Find("btnCounty", true).Single()).PerformClick();
                ((Button)details.Controls.Find("btnPermitLookup", true).Single()).PerformClick();
            }));
            m.Window.Invoke((Action)details.Close);
            Assert.True(closed.Wait(TimeSpan.FromMinutes(1)));
        }
    }
}
