/*
 * Runs the front-door client against a server process that each test starts for itself, since
 * xUnit builds a new instance per test. The constructor copies the sample agency file into a fresh
 * temp directory and starts the server on it. It then waits for the server's first output line
 * before any test runs. Tests call the static client directly or set the QRGlobals fields that it
 * works from. Dispose stops the process and deletes the directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyviRix;
using CyviRix.EllaNia;
using Xunit;

namespace BelmeRo.Tests
{
    // The program's own front-door client (QRFrontDoorClient) against the stand-in (stubs/FrontDoor), started at the
    // address the config names, with the sample agency: an agency that has paid for nothing.
    public class FrontDoorTests : IDisposable
    {
        /// <summary>
        /// A new Guid per instance gives each test its own directory, so no two tests share the
        /// server's data.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "frontdoor-" + Guid.NewGuid().ToString("N"));
        private readonly Process server;

        public FrontDoorTests()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(dir);
            // The server is handed this temp copy rather than the build output, and the copy is
            // deleted in Dispose.
            File.Copy(Path.Combine(bin, "frontdoor", "agency.json"), Path.Combine(dir, "agency.json"));
            // Output can only be redirected when UseShellExecute is false.
            server = Process.Start(new ProcessStartInfo("mono", Path.Combine(bin, "FrontDoor.exe") + " http://127.0.0.1:8731/SecureClient " + dir)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // ReadLine blocks until the server prints, so no call is made before it is up. If the
            // process exits first, ReadLine returns null and this assertion fails.
            Assert.StartsWith("Serving", server.StandardOutput.ReadLine());
        }

        [Fact]
        public void StartUpGetsTheAgencyAndUserAndTheAgencyMayNotQuote()
        {
            Agency agency = QRFrontDoorClient.GetAgencyByQRId("QR1000000001");
            AgencyUser user = QRFrontDoorClient.GetAgencyUserByEmailAddress(agency.QRId, "agent@sample-agency.test");

            Assert.Equal("Sample Agency", agency.AgencyName);
            Assert.Equal("Sample Agent", user.Name);
            // Login takes the agency's numeric Agency_Id as text, not its QR id.
            Assert.True(QRFrontDoorClient.LoginAgencyUser(agency.Agency_Id.ToString(), user.EmailAddress, "sample-password"));
            Assert.False(QRFrontDoorClient.LoginAgencyUser(agency.Agency_Id.ToString(), user.EmailAddress, "wrong"));
            Assert.Contains(agency.AgencyServices, s => s.Name == "NoQuoting");
            // An unknown QR id yields null rather than an exception.
            Assert.Null(QRFrontDoorClient.GetAgencyByQRId("UNKNOWN"));
        }

        [Fact]
        public void SavedLeadComesBackWholeAndIsFoundByLastName()
        {
            // SaveLead takes no arguments, so the agency, user and every lead part are set in the
            // globals first.
            QRGlobals.agency = QRFrontDoorClient.GetAgencyByQRId("QR1000000001");
            QRGlobals.User = QRFrontDoorClient.GetAgencyUserByEmailAddress("QR1000000001", "agent@sample-agency.test");
            QRGlobals.client = new CyviRix.Client { NameFirst = "Ana", NameLast = "Roundtrip" };
            QRGlobals.ho = new CyviRix.HO { Address = "5 Oak St", City = "Orlando", State = "FL" };
            QRGlobals.autoPolicy = new CyviRix.AutoPolicy();
            QRGlobals.flood = new CyviRix.Flood();

            // The reply is comma-separated with the client id first; for "42,…" this parses 42.
            int clientId = int.Parse(QRFrontDoorClient.SaveLead().Split(',')[0]);
            // Clearing these shows that GetLead refills the globals, so the asserts below cannot
            // pass on the values set above.
            QRGlobals.client = null;
            QRGlobals.ho = null;
            QRFrontDoorClient.GetLead(clientId);

            Assert.Equal("Ana", QRGlobals.client.NameFirst);
            Assert.Equal("Roundtrip", QRGlobals.client.NameLast);
            Assert.Equal("5 Oak St", QRGlobals.ho.Address);
            Assert.Equal("Orlando", QRGlobals.ho.City);
            var found = QRFrontDoorClient.GetLeadsByLastName(QRGlobals.agency.DatabaseName, "Roundtrip");
            Assert.Equal(1, found.Rows.Count);
            // Cast<object>() turns the rows into an IEnumerable, which Assert.Empty needs.
            Assert.Empty(QRFrontDoorClient.GetLeadsByLastName(QRGlobals.agency.DatabaseName, "Nobody").Rows.Cast<object>());
            // A lead the front door does not hold (it answers an empty lead) is reported as such.
            Assert.Equal("The lead could not be loaded.", Assert.Throws<Exception>(() => QRFrontDoorClient.GetLeadFromClientDB(QRGlobals.agency, 999999)).Message);
        }

        // The agency-defaults dialog opens a carrier's page before the agency has saved anything for it (the front door
        // answers an empty setting), and the page shows again what it saved: the American Integrity login, its password kept
        // encrypted.
        [Fact]
        public void AgencyDefaultsPageOpensBeforeAnythingIsSavedAndShowsWhatItSaved()
        {
            QRGlobals.agency = QRFrontDoorClient.GetAgencyByQRId("QR1000000001");
            QRGlobals.User = QRFrontDoorClient.GetAgencyUserByEmailAddress("QR1000000001", "agent@sample-agency.test");
            string[] shown = new string[2];
            // A new form is opened in each round. The first round should show an empty username,
            // and the second should show the one saved by the first.
            for (int i = 0; i < 2; i++)
                using (FormAgencyDefaults form = new FormAgencyDefaults())
                {
                    form.Show();
                    form.Controls.Find("cboCarrierSelection", true).Single().Text = "American Integrity";
                    Control user = form.Controls.Find("txtAmericanIntegrityUsername", true).Single();
                    shown[i] = user.Text;
                    user.Text = "builder-login";
                    form.Controls.Find("txtAmericanIntegrityPassword", true).Single().Text = "builder-password";
                    Assert.Equal("Options Updated", DialogTests.Click(form, "btnAmericanIntegritySave"));
                }
            Assert.Equal(new[] { "", "builder-login" }, shown);
            Assert.Contains("builder-login", QRFrontDoorClient.GetAgencyGlobals("AmericanIntegrity").Value);
            // The stored setting must not hold the password as typed.
            Assert.DoesNotContain("builder-password", QRFrontDoorClient.GetAgencyGlobals("AmericanIntegrity").Value);
        }

        public void Dispose()
        {
            // Kill is called only on a running process, and WaitForExit lets it end before its
            // directory is deleted.
            if (!server.HasExited) server.Kill();
            server.WaitForExit();
            server.Dispose();
            Directory.Delete(dir, true);
        }
    }
}
