using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CyviRix;
using Xunit;

namespace BelmeRo.Tests
{
    // The RCE tab of the main window (the MainWindow fixture). Its Add RCE asks for the estimate in a form that it waits
    // on (shown modeless, the click pumping messages until it hides), so the click runs on the window's thread without
    // being waited for, and the form is filled from here once it is up.
    public class RceTests : IClassFixture<MainWindow>
    {
        private readonly MainWindow m;

        public RceTests(MainWindow m)
        {
            this.m = m;
        }

        private void Click(string handler)
        {
            m.Call(handler, m.Window, EventArgs.Empty);
        }

        private string[][] Rows()
        {
            string[][] rows = null;
            m.Window.Invoke((Action)(() => rows = m.Get<DataGridView>("dgvRCE").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray()));
            return rows;
        }

        // An estimate added with Add RCE (the lead saved first) is kept for the lead's property and listed under its
        // carrier's name; Delete takes it off again.
        [Fact]
        public void AnRceAddedOnTheRceTabIsListedForThePropertyAndDeleted()
        {
            m.Run(() =>
            {
                Click("mnuFileNewClient_Click");
                m.Get<TextBox>("txtNameFirst").Text = "Ana";
                m.Get<TextBox>("txtNameLast").Text = "Estimate";
                m.Get<TextBox>("txtPropertyAddress").Text = "5 Oak St";
            });

            ManualResetEventSlim added = new ManualResetEventSlim();
            m.Window.BeginInvoke((Action)(() => { try { Click("btnRCEAdd"); } finally { added.Set(); } }));
            FormRCE2 form = null;
            for (int i = 0; i < 600 && form == null; i++)
            {
                Thread.Sleep(100);
                form = (FormRCE2)m.Window.Invoke((Func<FormRCE2>)(() => Application.OpenForms.OfType<FormRCE2>().FirstOrDefault(f => f.Visible)));
            }
            Assert.NotNull(form);
            Thread.Sleep(300);
            m.Window.Invoke((Action)(() =>
            {
                form.cboSites.Text = "Tower Hill";
                form.txtRCE.Text = "312000";
                ((Button)form.Controls.Find("btnSubmit", true).Single()).PerformClick();
            }));
            Assert.True(added.Wait(TimeSpan.FromMinutes(1)));

            Assert.True(QRGlobals.ho.Id > 0);
            Assert.Equal(new[] { new[] { "Tower Hill", "312000", DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) } }, Rows());

            m.Run(() =>
            {
                m.Get<DataGridView>("dgvRCE").Rows[0].Selected = true;
                Click("btnDeleteRCE_Click");
            });
            Assert.Empty(Rows());
        }
    }
}
