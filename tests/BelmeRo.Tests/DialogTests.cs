using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyviRix;
using Xunit;

namespace BelmeRo.Tests
{
    // The dialogs are created, shown modeless (Show, which runs Load as ShowDialog does), filled, and their buttons
    // clicked. A refusal raises the program's own message box; a timer presses its OK and keeps its caption.
    public class DialogTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dialogs-" + Guid.NewGuid().ToString("N"));
        private readonly string preflightDefaultsFile = FormPreflightDefaults.PreflightDefaultsFile;

        public DialogTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            FormPreflightDefaults.PreflightDefaultsFile = preflightDefaultsFile;
            Directory.Delete(dir, true);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string Day(int daysFromToday)
        {
            return DateTime.Today.AddDays(daysFromToday).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        }

        // Clicks the named button of a shown dialog. Returns the caption of the message box that refused the entry (its
        // OK pressed by a timer), or null when the dialog took the entry.
        internal static string Click(Form form, string button)
        {
            string caption = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    caption = box.Text;
                    box.DialogResult = DialogResult.OK;
                };
                timer.Start();
                Find<Button>(form, button).PerformClick();
                timer.Stop();
            }
            return caption;
        }

        // The Preflight Defaults dialog writes what it is given, trimmed, to the file the pre-flight checks read, and the
        // next dialog shows it again; a value cleared and saved is blank again (the check asks as usual).
        [Fact]
        public void PreflightDefaultsAreSavedAndComeBackInTheNextDialog()
        {
            string file = Path.Combine(dir, "PreflightDefaults.xml");
            FormPreflightDefaults.PreflightDefaultsFile = file;
            string[] boxes = { "txtDateOfBirth", "txtEmailAddress", "txtPriorCarrier", "txtPriorPolicyNumber", "txtProtectionClass", "txtInspectionCompany", "txtInspectionDate", "txtLicenseNumber" };
            string[] values = { "01/15/1970", "agent@sample-agency.test", "Citizens", "PP-1001", "3", "Sample Inspections", "02/01/2025", "S123-456-70-001-0" };

            using (FormPreflightDefaults first = new FormPreflightDefaults())
            {
                first.Show();
                Assert.All(boxes, b => Assert.Equal("", Find<TextBox>(first, b).Text));
                for (int i = 0; i < boxes.Length; i++) Find<TextBox>(first, boxes[i]).Text = "  " + values[i] + " ";
                Find<ComboBox>(first, "cboMaritalStatus").Text = "Married";
                Assert.Null(Click(first, "btnSave"));
                Assert.Equal(DialogResult.OK, first.DialogResult);
            }
            Assert.Equal("01/15/1970", XMLClass.GetNodeValue(file, "PreflightDefaults/DateOfBirth"));
            Assert.Equal("S123-456-70-001-0", XMLClass.GetNodeValue(file, "PreflightDefaults/LicenseNumber"));

            using (FormPreflightDefaults second = new FormPreflightDefaults())
            {
                second.Show();
                Assert.Equal(values, boxes.Select(b => Find<TextBox>(second, b).Text).ToArray());
                Assert.Equal("Married", Find<ComboBox>(second, "cboMaritalStatus").Text);
                Find<TextBox>(second, "txtEmailAddress").Text = "";
                Find<ComboBox>(second, "cboMaritalStatus").Text = "";
                Assert.Null(Click(second, "btnSave"));
            }

            using (FormPreflightDefaults third = new FormPreflightDefaults())
            {
                third.Show();
                Assert.Equal("", Find<TextBox>(third, "txtEmailAddress").Text);
                Assert.Equal("", Find<ComboBox>(third, "cboMaritalStatus").Text);
                Assert.Equal("Citizens", Find<TextBox>(third, "txtPriorCarrier").Text);
            }
            Assert.Equal("", XMLClass.GetNodeValue(file, "PreflightDefaults/EmailAddress"));
        }

        // The typed-entry prompt refuses, with its own message, what its entry types forbid and keeps the dialog open;
        // what it takes the caller reads from txtEntry (a phone number in the program's format). Callers as in
        // PreFlightHome: units in building, the client's phone, an e-mail address (no type: the caller judges).
        [Fact]
        public void FixEntryRefusesWhatItsTypesForbidAndHandsBackTheRest()
        {
            using (FormFixEntry units = new FormFixEntry(new string[] { "Required", "Integer", "Positive" }))
            {
                units.Show();
                Assert.Equal("Entry Required", Click(units, "btnOK"));
                units.txtEntry.Text = "2.5";
                Assert.Equal("Invalid Entry", Click(units, "btnOK"));
                units.txtEntry.Text = "0";
                Assert.Equal("Invalid Entry", Click(units, "btnOK"));
                Assert.Equal(DialogResult.None, units.DialogResult);
                units.txtEntry.Text = "12";
                Assert.Null(Click(units, "btnOK"));
                Assert.Equal(DialogResult.OK, units.DialogResult);
                Assert.Equal("12", units.txtEntry.Text);
            }

            using (FormFixEntry phone = new FormFixEntry(new string[] { "PhoneNumber" }))
            {
                phone.txtEntry.Text = "555-1234";
                phone.Show();
                Assert.Equal("Invalid Entry", Click(phone, "btnOK"));
                phone.txtEntry.Text = "305.555.1234";
                Assert.Null(Click(phone, "btnOK"));
                Assert.Equal("(305) 555-1234", phone.txtEntry.Text);
            }

            using (FormFixEntry email = new FormFixEntry())
            {
                email.Show();
                Assert.Null(Click(email, "btnOK"));
                Assert.Equal(DialogResult.OK, email.DialogResult);
                Assert.Equal("", email.txtEntry.Text);
            }
        }

        // The date prompt refuses a day before today unless the caller allows the past, refuses today or later for a
        // date of birth, and hands back the day the user typed or picked as MM/dd/yyyy in txtDate.
        [Fact]
        public void FixDateRefusesDaysOutsideItsRangeAndHandsBackTheCallersFormat()
        {
            DateTime tomorrow = DateTime.Today.AddDays(1);
            using (FormFixDate effective = new FormFixDate())
            {
                effective.Show();
                effective.txtDate.Text = Day(-1);
                Assert.Equal("Invalid Date", Click(effective, "btnOK"));
                effective.txtDate.Text = "13/45/2020";
                Assert.Equal("Invalid Date", Click(effective, "btnOK"));
                effective.txtDate.Text = tomorrow.Month + "/" + tomorrow.Day + "/" + tomorrow.Year;
                Assert.Null(Click(effective, "btnOK"));
                Assert.Equal(DialogResult.OK, effective.DialogResult);
                Assert.Equal(Day(1), effective.txtDate.Text);
            }

            using (FormFixDate prior = new FormFixDate("AllowPast"))
            {
                prior.Show();
                prior.txtDate.Text = Day(-30);
                Assert.Null(Click(prior, "btnOK"));
                Assert.Equal(Day(-30), prior.txtDate.Text);
            }

            using (FormFixDate birth = new FormFixDate("DateOfBirth"))
            {
                birth.Show();
                birth.txtDate.Text = Day(0);
                Assert.Equal("Invalid Date", Click(birth, "btnOK"));
                birth.dateTimePicker1.Value = new DateTime(1980, 3, 10);
                Assert.Equal("03/10/1980", birth.txtDate.Text);
                Assert.Null(Click(birth, "btnOK"));
                Assert.Equal(DialogResult.OK, birth.DialogResult);
                Assert.Equal("03/10/1980", birth.txtDate.Text);
            }
        }
    }
}
