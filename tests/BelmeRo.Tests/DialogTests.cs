using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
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
            return Answering(DialogResult.OK, () => Find<Button>(form, button).PerformClick());
        }

        // Runs a job and gives the answer to its message box (by a timer); returns the box's caption, or null.
        private static string Answering(DialogResult answer, Action job)
        {
            string caption = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    caption = box.Text;
                    box.DialogResult = answer;
                };
                timer.Start();
                job();
                timer.Stop();
            }
            return caption;
        }

        // The claims dialog against the front-door stand-in (started at the address the config names): a claim whose
        // Delete is answered No stays, and the claim entered next is added beside it.
        [Fact]
        public void ClaimsDialogKeepsTheClaimWhoseDeleteIsAnsweredNoAndAddsTheNext()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, "frontdoor", "agency.json"), Path.Combine(dir, "agency.json"));
            string address = (string)XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile)
                .Descendants("endpoint").First(e => (string)e.Attribute("name") == "BasicHttpBinding_ISecureClient").Attribute("address");
            QRGlobals.agency = new Agency { QRId = "QR1000000001" };
            QRGlobals.client = new Client { Id = 41 };
            QRGlobals.ho = new HO { Id = 77 };
            using (Process server = Process.Start(new ProcessStartInfo("mono", Path.Combine(bin, "FrontDoor.exe") + " " + address + " " + dir) { UseShellExecute = false, RedirectStandardOutput = true }))
            using (FormClaimsDetails form = new FormClaimsDetails())
            {
                try
                {
                    Assert.StartsWith("Serving", server.StandardOutput.ReadLine());
                    form.Show();
                    DataGridView grid = Find<DataGridView>(form, "dgvClaims");
                    Find<ComboBox>(form, "cboClaimDetail").Text = "Hail";
                    Find<TextBox>(form, "txtClaimDate").Text = "03/04/2020";
                    Assert.Null(Click(form, "btnSave"));
                    Assert.Equal("WAY IMPORTANT!", Answering(DialogResult.No, () => form.GetType().GetMethod("dgvClaims_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(9, 0) })));
                    Find<ComboBox>(form, "cboClaimDetail").Text = "Theft";
                    Find<TextBox>(form, "txtClaimDate").Text = "05/06/2021";
                    Assert.Null(Click(form, "btnSave"));

                    Assert.Equal(new[] { "Hail", "Theft" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray());
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit();
                }
            }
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
