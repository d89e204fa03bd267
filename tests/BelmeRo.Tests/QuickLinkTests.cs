using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyviRix;
using Xunit;

namespace BelmeRo.Tests
{
    // Quick Links > manager, in the main window against the front-door stand-in (MainWindow).
    public class QuickLinkTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public QuickLinkTests(MainWindow m)
        {
            this.m = m;
        }

        // A link added in the manager is listed there, opens (selected, its address comes back from the front door) and,
        // once the manager is closed, stands in the Quick Links menu of its type.
        [Fact]
        public void ALinkAddedInTheManagerIsListedOpensAndStandsInTheMenu()
        {
            // BeginInvoke posts the click, so this thread stays free to find and fill the manager
            // while the menu handler runs. EndInvoke below waits for the handler's end.
            IAsyncResult click = m.Window.BeginInvoke((Action)(() => m.Call("mnuQuickLinksManager_Click", m.Window, EventArgs.Empty)));
            Stopwatch wait = Stopwatch.StartNew();
            FormQuickLinksManager manager;
            // Polls every 100 ms for up to 30 seconds. The NotNull below fails the test if the
            // manager never opens.
            while ((manager = Application.OpenForms.OfType<FormQuickLinksManager>().FirstOrDefault()) == null && wait.Elapsed.TotalSeconds < 30)
                Thread.Sleep(100);
            Assert.NotNull(manager);
            Thread.Sleep(500);

            string[] listed = null;
            string opened = null;
            manager.Invoke((Action)(() =>
            {
                manager.Controls.Find("txtName", true).Single().Text = "Flood Maps";
                manager.Controls.Find("txtURL", true).Single().Text = "https://msc.fema.gov/portal/home";
                manager.Controls.Find("txtMenuType", true).Single().Text = "Flood";
                ((Button)manager.Controls.Find("btnSave", true).Single()).PerformClick();
                ListBox list = (ListBox)manager.Controls.Find("lstQuickLinks", true).Single();
                listed = list.Items.Cast<string>().ToArray();
                list.SelectedIndex = Array.IndexOf(listed, "Flood Maps");
                opened = manager.Controls.Find("txtURL", true).Single().Text;
                manager.Close();
            }));
            // The handler must have finished after Close before the Quick Links menu is read.
            m.Window.EndInvoke(click);

            Assert.Equal(new[] { "Flood Maps" }, listed);
            Assert.Equal("https://msc.fema.gov/portal/home", opened);
            string[] menu = null;
            // This menu field is private to FormBelmeRo, so it is read by reflection. "Flood",
            // typed as the menu type, is what puts the link in this menu.
            ToolStripMenuItem flood = (ToolStripMenuItem)typeof(FormBelmeRo).GetField("mnuQuickLinksFlood", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m.Window);
            m.Run(() => menu = flood.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            Assert.Equal(new[] { "Flood Maps" }, menu);
        }
    }
}
