using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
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

            Action<string, string, bool> add = (site, value, enter) =>
            {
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
                    form.cboSites.Text = site;
                    form.txtRCE.Text = value;
                    if (enter) form.GetType().GetMethod("txtRCE_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form.txtRCE, new KeyPressEventArgs('\r') });
                    else ((Button)form.Controls.Find("btnSubmit", true).Single()).PerformClick();
                }));
                Assert.True(added.Wait(TimeSpan.FromMinutes(1)));
            };
            add("Tower Hill", "312000", false);

            Assert.True(QRGlobals.ho.Id > 0);
            string today = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            Assert.Equal(new[] { new[] { "Tower Hill", "312000", today } }, Rows());

            // An amount with cents, taken with Enter (which stores the text as typed), is kept in whole dollars; both
            // rows selected are deleted.
            add("Citizens", "298500.5", true);
            Assert.Contains(new[] { "Citizens", "298500", today }, Rows());
            m.Run(() =>
            {
                foreach (DataGridViewRow row in m.Get<DataGridView>("dgvRCE").Rows) row.Selected = !row.IsNewRow;
                Click("btnDeleteRCE_Click");
            });
            Assert.Empty(Rows());
        }
    }
}
