using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyviRix;
using Xunit;

namespace BelmeRo.Tests
{
    // Auto tab > Add Vehicle, in the main window against the front-door stand-in (MainWindow), whose data folder holds
    // the sample vehicle list (stubs/FrontDoor/sample-data/vehicles.json).
    public class VehicleTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public VehicleTests(MainWindow m)
        {
            this.m = m;
        }

        // Picking a year, a make, a model and a style fills the next list each time from the vehicle list, and the style
        // the vehicle's details.
        [Fact]
        public void TheAddVehicleDialogFillsItsMakeModelAndStyleLists()
        {
            // The overwrite flag is needed because the MainWindow fixture and its data folder are
            // shared by every test in the class.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "frontdoor", "vehicles.json"), Path.Combine(m.Dir, "frontdoor", "vehicles.json"), true);
            m.Run(() =>
            {
                m.Call("mnuFileNewClient_Click", m.Window, EventArgs.Empty);
                m.Get<TextBox>("txtNameLast").Text = "Vehicleadd";
            });
            // BeginInvoke lets the test thread keep running, so it can find and drive the dialog
            // while the click handler is still busy.
            IAsyncResult click = m.Window.BeginInvoke((Action)(() => m.Call("btnAddVehicle_Click", m.Window, EventArgs.Empty)));
            Stopwatch wait = Stopwatch.StartNew();
            FormAuto dialog;
            while ((dialog = Application.OpenForms.OfType<FormAuto>().FirstOrDefault()) == null && wait.Elapsed.TotalSeconds < 30)
                Thread.Sleep(100);
            Assert.NotNull(dialog);
            // A short wait after the form appears, before its lists are read.
            Thread.Sleep(500);

            string[] makes = null, models = null, styles = null;
            string cost = null;
            // Controls are touched only on the dialog's own UI thread.
            dialog.Invoke((Action)(() =>
            {
                ComboBox Box(string name) => (ComboBox)dialog.Controls.Find(name, true).Single();
                // The order matters: each selection fills the next list, so a list is read only
                // after the one before it is set.
                Box("cboAutoYear").SelectedItem = "2020";
                makes = Box("cboAutoMake").Items.Cast<string>().ToArray();
                Box("cboAutoMake").SelectedItem = "TOYOTA";
                models = Box("cboAutoModel").Items.Cast<string>().ToArray();
                Box("cboAutoModel").SelectedItem = "CAMRY";
                styles = Box("cboAutoBodyStyle").Items.Cast<string>().ToArray();
                Box("cboAutoBodyStyle").SelectedItem = "SE 4dr Sedan";
                cost = dialog.Controls.Find("txtAutoCostNew", true).Single().Text;
                dialog.Close();
            }));
            m.Window.EndInvoke(click);

            // Each list starts with an empty entry ahead of the vehicle list's values.
            Assert.Equal(new[] { "", "FORD", "HONDA", "TOYOTA" }, makes);
            Assert.Equal(new[] { "", "CAMRY", "RAV4" }, models);
            Assert.Equal(new[] { "", "LE 4dr Sedan", "SE 4dr Sedan" }, styles);
            Assert.Equal("26945", cost);
        }
    }
}
