using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyviRix;
using Xunit;

namespace BelmeRo.Tests
{
    // Printing and its settings, through the main window (the MainWindow fixture): a Print menu item builds the quote
    // summary page's address with the user's quote summary settings and a sign-on ticket from the front door; the Quote
    // Summary Settings dialog saves its settings and logo sizes to the front door and shows them again.
    public class PrintTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public PrintTests(MainWindow m)
        {
            this.m = m;
        }

        private ToolStripMenuItem Menu(string name)
        {
            return (ToolStripMenuItem)typeof(FormBelmeRo).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m.Window);
        }

        // Home Quote Summary > PDF - Concise on a saved lead reads the user's quote summary settings, has the front door
        // issue the user a sign-on ticket for the summary page and hands the page's address to the desktop. (Under this
        // machine's Mono, Process.Start of an address fails before it reaches xdg-open, mono/mono#19836: the click ends
        // there.)
        [Fact]
        public void APrintMenuItemGetsTheUserATicketForTheQuoteSummaryPage()
        {
            string tickets = Path.Combine(m.Dir, "frontdoor", "store", "SSOToken");
            int before = Directory.Exists(tickets) ? Directory.GetFiles(tickets).Length : 0;
            Exception opened = Record.Exception(() => m.Run(() =>
            {
                m.Call("mnuFileNewClient_Click", m.Window, EventArgs.Empty);
                m.Get<TextBox>("txtNameLast").Text = "Printed";
                m.Call("btnSaveLead_Click", m.Window, EventArgs.Empty);
                Menu("mnuPrintHomePDFSummary").PerformClick();
            }));
            Assert.True(opened == null || opened.InnerException is Win32Exception && opened.InnerException.TargetSite.Name == "StartWithShellExecuteEx", opened?.ToString());
            Assert.Equal(before + 1, Directory.GetFiles(tickets).Length);
            Assert.All(Directory.GetFiles(tickets).Select(File.ReadAllText), t => Assert.Contains(QRGlobals.User.AgencyUser_Id.ToString(), t));
        }

        // Opens Settings > Quote Summary Settings and, once it shows, runs the step on it; returns the message boxes' captions.
        private List<string> Settings(Action<Form> step)
        {
            return m.Run(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.OfType<FormQuoteSummarySettings>().FirstOrDefault();
                    if (form == null || !form.Visible) return;
                    timer.Dispose();
                    step(form);
                };
                timer.Start();
                Menu("mnuSettingsQuoteSummarySettings").PerformClick();
            });
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        // What the dialog saves (a new record, then an update of it) comes back in the next dialog, with the logo sizes
        // of a user who may manage the agency's logo.
        [Fact]
        public void QuoteSummarySettingsAreSavedAndShownAgain()
        {
            bool manage = QRGlobals.User.CanManageAgencyLogo;
            QRGlobals.User.CanManageAgencyLogo = true;
            try
            {
                Assert.Equal(new[] { "Save Complete" }, Settings(f =>
                {
                    Find<TextBox>(f, "txtDisclaimer").Text = "Rates may change.";
                    Find<CheckBox>(f, "chkShowCurrentPrem").Checked = true;
                    Find<NumericUpDown>(f, "numLogoSizeHeight").Value = 2.5m;
                    Find<NumericUpDown>(f, "numLogoSizeWidth").Value = 8m;
                    Find<Button>(f, "btnSave").PerformClick();
                }));
                Assert.Equal(new[] { "Save Complete" }, Settings(f =>
                {
                    Find<TextBox>(f, "txtIntro").Text = "Your quotes.";
                    Find<Button>(f, "btnSave").PerformClick();
                }));
                string[] shown = null;
                Assert.Empty(Settings(f =>
                {
                    shown = new[] { "txtDisclaimer", "txtIntro", "numLogoSizeHeight", "numLogoSizeWidth" }.Select(n => Find<Control>(f, n).Text)
                        .Append(Find<CheckBox>(f, "chkShowCurrentPrem").Checked.ToString()).ToArray();
                    f.Close();
                }));
                Assert.Equal(new[] { "Rates may change.", "Your quotes.", "2.5", "8.0", "True" }, shown);
            }
            finally
            {
                QRGlobals.User.CanManageAgencyLogo = manage;
            }
        }
    }
}
