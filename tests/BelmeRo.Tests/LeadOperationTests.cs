using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyviRix;
using Xunit;

namespace BelmeRo.Tests
{
    // Leads that come into the main window from outside it, through the program's own menu items, against the
    // front-door stand-in (the MainWindow fixture).
    public class LeadOperationTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public LeadOperationTests(MainWindow m)
        {
            this.m = m;
        }

        // File > Import BelmeRo file, with a file chosen in the open dialog as a user types it: the front door saves the
        // file's lead as a new lead and the window loads it back by its new id, drivers with it. The file's lead has no
        // flood (only its underwriting), and loads back all the same: the load reads the flood, its quotes and the
        // underwriting at fixed places.
        [Fact]
        public void ImportingABelmeRoFileSavesTheLeadAndLoadsItBackEvenWithoutAFlood()
        {
            string file = Path.Combine(m.Dir, "Ana Qrfimport.qrf");
            new QRLead
            {
                Client = new Client { NameFirst = "Ana", NameLast = "Qrfimport" },
                HO = new HO { Address = "7 Bay Rd", City = "TAMPA", Zip = "33602", underwriting = new Underwriting(), GarageList = new List<Garages>() },
                Flood = null,
                Drivers = new List<Driver> { new Driver { NameFirst = "Ana", NameLast = "Qrfimport" } },
            }.ToQRFile(file);

            List<string> captions = m.Run(() =>
            {
                using (Timer open = new Timer { Interval = 50 })
                {
                    open.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                        if (dialog == null) return;
                        open.Stop();
                        dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        ((Button)dialog.AcceptButton).PerformClick();
                    };
                    open.Start();
                    m.Call("mnuImportQRF_Click", m.Window, System.EventArgs.Empty);
                }
            });
            Assert.Empty(captions);
            Assert.True(QRGlobals.client.Id > 0);
            Assert.Equal("Qrfimport", m.Get<TextBox>("txtNameLast").Text);
            Assert.Equal("7 Bay Rd", m.Get<TextBox>("txtPropertyAddress").Text);
            Assert.Equal(new[] { "Ana Qrfimport" }, QRGlobals.DriversList.Select(d => d.NameFirst + " " + d.NameLast));
        }
    }
}
