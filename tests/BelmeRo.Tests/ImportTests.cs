/*
 * Runs the lead import and export paths end to end on files that each test writes into its own
 * temporary folder. Those files are spreadsheets built with the Open XML SDK, key||value lead
 * files, hand-written XML lead files, form field maps and fixed-width records. Most of these paths
 * report through modal message boxes, so PressingOk runs each job while a UI timer closes every
 * box and collects the captions for the assertions. Private form and exporter methods are reached
 * through the reflection helper Invoke, and results are mostly read back from the shared QRGlobals
 * state that the imports fill. The constructor captures three global folders, and Dispose restores
 * them and deletes the test folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CyviRix;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using PrinoNo.ACORD;
using Xunit;

namespace BelmeRo.Tests
{
    // Lead imports (an Excel sheet, an EZLynx file), a HawkSoft file written and read back, and an ACORD form filled
    // from a lead, on files the tests write.
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance, because xUnit builds a new instance for each test; the "N"
        /// format gives 32 hex digits without hyphens, so separate runs do not share files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured before any test body runs, because the tests point these globals at dir;
        /// Dispose puts the captured values back.
        /// </summary>
        private readonly string loggingFolder = QRGlobals.LoggingFolder;
        private readonly string siteOptionsFolder = QRGlobals.SiteOptionsFolder;
        private readonly string xmlFileFolder = QRGlobals.XMLFileFolder;

        public ImportTests()
        {
            // Created in the constructor so every test can write files there without checking
            // first; Dispose removes it with its contents.
            Directory.CreateDirectory(dir);
        }

        // The Excel import as the dialog runs it: the sheet is read into the grid (btnBrowse), the header row maps the
        // columns (SetDefaultIndexes), each row becomes a client (CreateClientFromDataRow), and the Import button saves
        // each row as a lead through the front door (its stand-in here), skipping and logging a row whose first or
        // last name is blank.
        [Fact]
        public void ExcelSheetSavesOneLeadPerRowAndSkipsTheRowWithoutLastName()
        {
            // The import reads these globals; the agency's PrimaryQuotingState is the fallback
            // that the third row's blank state is expected to take.
            QRGlobals.agency = new CyviRix.Agency { QRId = "TEST1", Status = "Active", PrimaryQuotingState = "FL" };
            QRGlobals.User = new CyviRix.EllaNia.AgencyUser();
            QRGlobals.AllUsers = new List<string>();
            // Sends ExcelImport.log into dir, where the end of the test reads the line written for
            // the skipped row.
            QRGlobals.LoggingFolder = dir;
            string file = Path.Combine(dir, "leads.xlsx");
            // "County" followed by "Property County" fills the client's (mailing) county and the property's, so no
            // county is looked up by zip from the front door. Ana's row names a driver; Ben's leaves the driver cells
            // blank (a home-only lead).
            WriteXlsx(file, new[]
            {
                new[] { "First Name", "Last Name", "DOB", "Gender", "Address", "City", "State", "Zip", "County", "Property County", "Driver 1 First Name", "Driver 1 Last Name" },
                new[] { "Ana", "Lopez", "04/12/1980", "F", "5 Oak St", "Orlando", "Florida", "32801", "Orange", "Orange", "Ana", "Lopez" },
                new[] { "Ben", "Carter", "", "male", "9 Pine Ave", "Tampa", "FL", "33602", "Hillsborough", "Hillsborough", "", "" },
                new[] { "Cara", "", "", "", "1 Elm Rd", "Miami", "", "33101", "Miami-Dade", "Miami-Dade", "", "" },
            });

            using (FormImportExcel form = new FormImportExcel())
            {
                // Reading Handle creates the form's window handle, so its controls exist as live
                // windows before the grid is bound and read; the variable itself is not used
                // again.
                IntPtr handle = form.Handle;
                // ReadXlsx turns the first sheet row into column names, so the three rows below it
                // become the grid's data rows.
                form.dgvLeads.DataSource = new CyviRix.Excel.ExcelTool().ReadXlsx(file);
                // Runs before the row readers, which rely on the column mapping it builds from the
                // header names.
                Invoke(form, "SetDefaultIndexes");

                // Three, not four: the header row is not a grid row.
                Assert.Equal(3, form.dgvLeads.Rows.Count);
                // The row index is zero-based over data rows, so 0 is the first row under the
                // header.
                CyviRix.Client ana = (CyviRix.Client)Invoke(form, "CreateClientFromDataRow", 0);
                CyviRix.Client ben = (CyviRix.Client)Invoke(form, "CreateClientFromDataRow", 1);
                CyviRix.Client cara = (CyviRix.Client)Invoke(form, "CreateClientFromDataRow", 2);

                Assert.Equal("Ana", ana.NameFirst);
                Assert.Equal("Lopez", ana.NameLast);
                // ToShortDateString follows the current culture, so the expected text matches the
                // date format of whatever machine runs the test; the sheet's 04/12/1980 is read as
                // April 12.
                Assert.Equal(new DateTime(1980, 4, 12).ToShortDateString(), ana.DateOfBirth);
                // The sheet's "F" comes back spelled out; the second row's lower-case "male"
                // likewise becomes "Male".
                Assert.Equal("Female", ana.Gender);
                Assert.Equal("5 Oak St", ana.Address);
                Assert.Equal("Orlando", ana.City);
                // The full state name "Florida" in the sheet is reduced to its two-letter code.
                Assert.Equal("FL", ana.State);
                Assert.Equal("32801", ana.Zip);
                Assert.Equal("Orange", ana.County);
                Assert.Equal("Individual", ana.EntityType);
                // Neither column is in the sheet; these are the values the reader supplies when
                // they are absent.
                Assert.Equal("No", ana.CreditPermission);

                Assert.Equal("Carter", ben.NameLast);
                Assert.Equal("Male", ben.Gender);
                // A blank DOB cell stays an empty string rather than becoming a default date.
                Assert.Equal("", ben.DateOfBirth);

                // The required last name is missing; the state falls back to the agency's quoting state.
                Assert.Equal("Cara", cara.NameFirst);
                // IsNullOrWhiteSpace accepts either a null or an empty last name.
                Assert.True(string.IsNullOrWhiteSpace(cara.NameLast));
                Assert.Equal("FL", cara.State);

                // The Import handler reads its settings from these controls, so each is filled
                // before the click: the file path, one lead source, one lead status and one
                // assignee.
                Find<TextBox>(form, "txtExcelFile").Text = file;
                Find<ComboBox>(form, "cboLeadSource").DataSource = new List<string> { "Spreadsheet" };
                Find<ComboBox>(form, "cboLeadStatus").DataSource = new List<string> { "New Lead" };
                Find<ListBox>(form, "lstAssignments").Items.Add("agent@sample-agency.test");
                string data = Path.Combine(dir, "frontdoor");
                Directory.CreateDirectory(data);
                // FrontDoor.exe is given this folder as its data folder, and agency.json is copied
                // into it from the build output before the process starts.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "frontdoor", "agency.json"), Path.Combine(data, "agency.json"));
                using (Process server = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FrontDoor.exe") + " http://127.0.0.1:8731/SecureClient " + data)
                    { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    try
                    {
                        // ReadLine blocks until the server prints its first line, so the import
                        // does not start before the server is up; if the server exits first,
                        // ReadLine returns null and the assertion fails.
                        Assert.StartsWith("Serving", server.StandardOutput.ReadLine());
                        // The handler is private, so it is invoked by reflection with a null
                        // sender; exactly one message box with this caption is expected, and
                        // PressingOk closes it so the click returns.
                        Assert.Equal(new[] { "Effective Dates in the past" }, PressingOk(() => Invoke(form, "btnImport_Click", null, EventArgs.Empty)));

                        // One saved lead for each valid row: the first row is found by its last
                        // name, and the third row, with its blank last name, left no lead under an
                        // empty last name.
                        Assert.Equal(1, CyviRix.EllaNia.QRFrontDoorClient.GetLeadsByLastName(null, "Lopez").Rows.Count);
                        Assert.Empty(CyviRix.EllaNia.QRFrontDoorClient.GetLeadsByLastName(null, "").Rows);
                        // Single fails if the second row was saved twice or not at all.
                        DataRow carter = CyviRix.EllaNia.QRFrontDoorClient.GetLeadsByLastName(null, "Carter").Rows.Cast<DataRow>().Single();
                        Assert.Equal("9 Pine Ave", carter["Address"]);
                        Assert.Equal("Tampa", carter["City"]);
                        // Only the filled driver cells give a driver and the auto line of business; no vehicle is read.
                        List<object> lopezLead = CyviRix.EllaNia.QRFrontDoorClient.GetLead2(Convert.ToInt32(CyviRix.EllaNia.QRFrontDoorClient.GetLeadsByLastName(null, "Lopez").Rows[0]["Id"]));
                        List<object> carterLead = CyviRix.EllaNia.QRFrontDoorClient.GetLead2(Convert.ToInt32(carter["Id"]));
                        Assert.True(((CyviRix.Client)lopezLead[0]).Lob_Auto);
                        Assert.Equal(new[] { "Ana" }, ((List<CyviRix.Driver>)lopezLead[3]).ConvertAll(d => d.NameFirst));
                        Assert.Empty((List<CyviRix.Auto>)lopezLead[4]);
                        Assert.False(((CyviRix.Client)carterLead[0]).Lob_Auto);
                        Assert.Empty((List<CyviRix.Driver>)carterLead[3]);
                        // The skipped row is logged with its first name and mailing address, run
                        // together as shown.
                        Assert.Contains("First Name: Cara Mailing Address:1 Elm Rd", File.ReadAllText(Path.Combine(dir, "ExcelImport.log")));
                    }
                    finally
                    {
                        // In finally so the server is stopped even when an assertion fails;
                        // WaitForExit makes sure the process has ended before the port is used
                        // again or Dispose deletes the data folder.
                        server.Kill();
                        server.WaitForExit();
                    }
                }
            }

            // A sheet whose header starts at column B: the header ends with its last cell, and the row below is data.
            string shifted = Path.Combine(dir, "shifted.xlsx");
            // WriteXlsx skips the empty first cells, so the sheet has no column A cells at all,
            // and the reader must still find the header in B1 and C1.
            WriteXlsx(shifted, new[] { new[] { "", "First Name", "Last Name" }, new[] { "", "Dan", "Reyes" } });
            // Single also shows that the header row is not returned as data.
            DataRow dan = new CyviRix.Excel.ExcelTool().ReadXlsx(shifted).Rows.Cast<DataRow>().Single();
            Assert.Equal(new[] { "Dan", "Reyes" }, new[] { dan["First Name"], dan["Last Name"] });

            // The Hardiplank flag goes to the frame wall of a mixed masonry-frame home.
            string walls = Path.Combine(dir, "walls.xlsx");
            WriteXlsx(walls, new[]
            {
                new[] { "First Name", "Last Name", "Construction Type", "Construction Percent", "Hardiplank" },
                new[] { "Eve", "Stone", "Mixed Masonry-Frame", "Masonry 50% - Frame 50%", "Yes" },
            });
            using (FormImportExcel form = new FormImportExcel())
            {
                IntPtr handle = form.Handle;
                form.dgvLeads.DataSource = new CyviRix.Excel.ExcelTool().ReadXlsx(walls);
                Invoke(form, "SetDefaultIndexes");
                // CreatePropertyFromDataRow reads the home fields of the row and uses the same
                // mapping that SetDefaultIndexes built just before.
                CyviRix.HO mixed = (CyviRix.HO)Invoke(form, "CreatePropertyFromDataRow", 0);
                // The percentage text is kept as Construction, and the Yes under Hardiplank turns
                // into the frame wall's siding.
                Assert.Equal("Masonry 50% - Frame 50%", mixed.Construction);
                Assert.Equal("Hardiplank Siding", mixed.FrameConstruction);
            }

            // A five-word full name whose second word is an ampersand keeps the surname as the last name.
            string couple = Path.Combine(dir, "couple.xlsx");
            // The First Name cell is blank, so the name must come from splitting Full Name; "John
            // & Mary Ann Smith" has five words with the ampersand second, and the last word is
            // kept as the surname.
            WriteXlsx(couple, new[] { new[] { "First Name", "Full Name" }, new[] { "", "John & Mary Ann Smith" } });
            using (FormImportExcel form = new FormImportExcel())
            {
                IntPtr handle = form.Handle;
                form.dgvLeads.DataSource = new CyviRix.Excel.ExcelTool().ReadXlsx(couple);
                Invoke(form, "SetDefaultIndexes");
                Assert.Equal("Smith", ((CyviRix.Client)Invoke(form, "CreateClientFromDataRow", 0)).NameLast);
            }
        }

        // A Semcat lead file (key||value lines, as the Lead Files import reads it) gives the applicant's and the
        // co-applicant's birth dates each to its own field.
        [Fact]
        public void SemcatFileGivesTheApplicantAndCoApplicantTheirOwnBirthDates()
        {
            QRGlobals.LoggingFolder = dir;
            string file = Path.Combine(dir, "lead.txt");
            File.WriteAllLines(file, new[]
            {
                "ApplicantLastName||Lopez", "ApplicantBirthDtYear||1980", "ApplicantBirthDtMonth||4", "ApplicantBirthDtDay||12",
                "CoApplicantBirthDtYear||1979", "CoApplicantBirthDtMonth||1", "CoApplicantBirthDtDay||2",
            });

            // GetLeadInfo returns both a client and a home (ho); the next tests read the home.
            CyviRix.Client client = Semcat.GetLeadInfo(file).client;

            // The year, month and day lines are joined as M/d/yyyy without zero padding: 1980, 4
            // and 12 give 4/12/1980.
            Assert.Equal("4/12/1980", client.DateOfBirth);
            // The co-applicant lines fill their own field, 1979, 1 and 2 giving 1/2/1979, rather
            // than overwriting the applicant's date.
            Assert.Equal("1/2/1979", client.CoApplicantDateOfBirth);
        }

        // A Coverage C percentage line after the Coverage C amount line gives the percentage its own field and keeps the
        // amount; a current-address PO box is the property address.
        [Fact]
        public void SemcatFileKeepsTheCoverageCAmountBesideItsPercentage()
        {
            QRGlobals.LoggingFolder = dir;
            string file = Path.Combine(dir, "lead.txt");
            File.WriteAllLines(file, new[] { "ApplicantLastName||Lopez", "DwellingCov||$250,000", "CovCValue||$125,000", "CovCPer||50%",
                "CurrentAddressPOBox||PO Box 12" });

            CyviRix.HO ho = Semcat.GetLeadInfo(file).ho;

            // The amount loses its dollar sign and comma ("$125,000" gives "125000") and is not
            // replaced by the CovCPer line that follows it.
            Assert.Equal("125000", ho.CoverageC);
            Assert.Equal("50%", ho.CoverageCPercent);
            // With no street address line in the file, the PO box fills the property address.
            Assert.Equal("PO Box 12", ho.Address);
        }

        // A backup sewer line of 0 declines water backup coverage.
        [Fact]
        public void SemcatBackupSewerOfZeroLeavesWaterBackupOff()
        {
            QRGlobals.LoggingFolder = dir;
            string file = Path.Combine(dir, "lead.txt");
            File.WriteAllLines(file, new[] { "ApplicantLastName||Lopez", "BackupSewer||0" });

            // The file has no other home fields, so WaterBackup depends only on the BackupSewer
            // line.
            Assert.False(Semcat.GetLeadInfo(file).ho.WaterBackup);
        }

        // The EZLynx import as the menu handler calls it (EZLynxImport.Import), on two files: an auto lead with its
        // co-applicant, drivers and vehicles, and a home lead whose last name is missing (the handler then does not
        // save it). A driver without its id is the row the parser cannot key, and it ends the driver list there.
        [Fact]
        public void EZLynxFilesGiveTheLeadDriversVehiclesAndHome()
        {
            string auto = Path.Combine(dir, "auto.xml");
            // Drivers 1 and 2 carry ids, the third has none, and the fourth has id 4; vehicles and
            // their VehicleUse entries are paired by the same ids, 1 and 2.
            File.WriteAllText(auto,
                "<EZAUTO xmlns=\"http://www.ezlynx.com/XMLSchema/Auto/V200\">" +
                Applicant("Applicant", "Ana", "Lopez", "1980-04-12", "Mobile", "4075550100") +
                Applicant("CoApplicant", "Ben", "Lopez", "1979-01-02", "Home", "4075550101") +
                "<Drivers>" +
                "<Driver id=\"1\"><Name><FirstName>Ana</FirstName><LastName>Lopez</LastName></Name><Gender>Female</Gender><DOB>1980-04-12</DOB><DLState>FL</DLState></Driver>" +
                "<Driver id=\"2\"><Name><FirstName>Ben</FirstName><LastName>Lopez</LastName></Name><Gender>Male</Gender><DOB>1979-01-02</DOB></Driver>" +
                "<Driver><Name><FirstName>Cara</FirstName><LastName>Lopez</LastName></Name></Driver>" +
                "<Driver id=\"4\"><Name><FirstName>Dan</FirstName><LastName>Lopez</LastName></Name></Driver>" +
                "</Drivers>" +
                "<Vehicles>" +
                "<Vehicle id=\"1\"><Year>2020</Year><Vin>1HGCM82633A004352</Vin><Make>Toyota</Make><Model>Camry</Model></Vehicle>" +
                "<Vehicle id=\"2\"><Year>2018</Year><Make>Honda</Make><Model>Civic</Model></Vehicle>" +
                "</Vehicles>" +
                "<VehiclesUse>" +
                "<VehicleUse id=\"1\"><Useage>Commute</Useage><AnnualMiles>12000</AnnualMiles></VehicleUse>" +
                "<VehicleUse id=\"2\"><Useage>Pleasure</Useage><AnnualMiles>5000</AnnualMiles></VehicleUse>" +
                "</VehiclesUse>" +
                "<Coverages><GeneralCoverage><BI>100/300</BI><PD>50000</PD><UM>Reject</UM></GeneralCoverage>" +
                "<VehicleCoverage><CollisionDeductible>500</CollisionDeductible><RentalDeductible>None</RentalDeductible></VehicleCoverage></Coverages>" +
                "<GeneralInfo><RatingStateCode>FL</RatingStateCode></GeneralInfo>" +
                "</EZAUTO>");

            // Import fills QRGlobals (client, DriversList, AutosList, autoPolicy) rather than
            // returning a lead, so the assertions read the globals.
            EZLynxImport.Import(auto);

            Assert.Equal("Ana", QRGlobals.client.NameFirst);
            Assert.Equal("Lopez", QRGlobals.client.NameLast);
            // The file's 1980-04-12 comes back as 04/12/1980, with its zero padding kept.
            Assert.Equal("04/12/1980", QRGlobals.client.DateOfBirth);
            // The street number and street name from Addr1 are joined number first: 5 and Oak St
            // give 5 Oak St.
            Assert.Equal("5 Oak St", QRGlobals.client.Address);
            Assert.Equal("Orlando", QRGlobals.client.City);
            Assert.Equal("32801", QRGlobals.client.Zip);
            // The Mobile phone type sends the number to PhoneCell, while the home file's Home type
            // sends it to PhoneNumber.
            Assert.Equal("4075550100", QRGlobals.client.PhoneCell);
            Assert.Equal("Ben", QRGlobals.client.CoApplicantNameFirst);
            // Only the first two drivers: the driver with no id stops the list, so the later
            // driver with id 4 is dropped as well.
            Assert.Equal(new[] { "Ana", "Ben" }, QRGlobals.DriversList.ConvertAll(d => d.NameFirst));
            Assert.Equal("01/02/1979", QRGlobals.DriversList[1].DateOfBirth);
            Assert.Equal(2, QRGlobals.AutosList.Count);
            Assert.Equal("Toyota", QRGlobals.AutosList[0].Make);
            // Year is numeric on Auto, so it is compared as 2018; UseType comes from the
            // VehicleUse with the same id, 2.
            Assert.Equal(2018, QRGlobals.AutosList[1].Year);
            Assert.Equal("Pleasure", QRGlobals.AutosList[1].UseType);
            // The single CollisionDeductible is applied to the second vehicle as well, not only to
            // the first.
            Assert.Equal("500", QRGlobals.AutosList[1].Collision);
            // RentalDeductible None and UM Reject both come back as No Coverage.
            Assert.Equal("No Coverage", QRGlobals.AutosList[0].Rental);
            Assert.Equal("100/300", QRGlobals.autoPolicy.BodilyInjury);
            Assert.Equal("No Coverage", QRGlobals.autoPolicy.UninsuredMotorist);
            // GarageState comes from the RatingStateCode in GeneralInfo.
            Assert.Equal("FL", QRGlobals.autoPolicy.GarageState);

            string home = Path.Combine(dir, "home.xml");
            File.WriteAllText(home,
                "<EZHOME xmlns=\"http://www.ezlynx.com/XMLSchema/Home/V200\">" +
                Applicant("Applicant", "Eve", "", "1985-06-30", "Home", "3055550100") +
                "<RatingInfo><YearBuilt>1995</YearBuilt><SquareFootage>1800</SquareFootage>" +
                "<Construction>Masonry, Concrete Block - Stucco</Construction></RatingInfo>" +
                "</EZHOME>");

            // A second import into the same globals, whose values replace those left by the auto
            // file.
            EZLynxImport.Import(home);

            Assert.Equal("Eve", QRGlobals.client.NameFirst);
            // The missing last name stays empty rather than being carried over from the earlier
            // auto lead.
            Assert.True(string.IsNullOrEmpty(QRGlobals.client.NameLast));
            Assert.Equal("3055550100", QRGlobals.client.PhoneNumber);
            // The home file has no drivers, and the list left by the auto import is cleared.
            Assert.Empty(QRGlobals.DriversList);
            Assert.Equal("5 Oak St", QRGlobals.ho.Address);
            Assert.Equal("1995", QRGlobals.ho.YearBuilt);
            // The construction text is split at its comma: the part before it becomes
            // ConstructionType and the trimmed rest becomes Construction.
            Assert.Equal("Masonry", QRGlobals.ho.ConstructionType);
            Assert.Equal("Concrete Block - Stucco", QRGlobals.ho.Construction);
            // An underwriting object exists even though the file gives no underwriting data.
            Assert.NotNull(QRGlobals.ho.underwriting);
        }

        // An EZLynx file that cannot be read (cut off mid-element) is reported in a message box, not dropped in silence.
        [Fact]
        public void EZLynxFileThatFailsToLoadIsReported()
        {
            QRGlobals.LoggingFolder = dir;
            string file = Path.Combine(dir, "cut.xml");
            // The root and RatingInfo are never closed, so loading the XML fails.
            File.WriteAllText(file, "<EZHOME xmlns=\"http://www.ezlynx.com/XMLSchema/Home/V200\"><RatingInfo>");

            // A single box with this caption; PressingOk closes it so Import can return.
            Assert.Equal(new[] { "EZLynx Import Error" }, PressingOk(() => EZLynxImport.Import(file)));
        }

        // An EZLynx home file that leaves out the construction still gives its lead.
        [Fact]
        public void EZLynxHomeWithoutConstructionStillGivesTheLead()
        {
            QRGlobals.LoggingFolder = dir;
            string file = Path.Combine(dir, "home.xml");
            File.WriteAllText(file, "<EZHOME xmlns=\"http://www.ezlynx.com/XMLSchema/Home/V200\">" +
                Applicant("Applicant", "Eve", "Stone", "1985-06-30", "Home", "3055550100") +
                "<RatingInfo><YearBuilt>1995</YearBuilt></RatingInfo></EZHOME>");

            // No message box at all: a missing Construction element is not treated as an error.
            Assert.Empty(PressingOk(() => EZLynxImport.Import(file)));
            Assert.Equal("Stone", QRGlobals.client.NameLast);
            Assert.Equal("1995", QRGlobals.ho.YearBuilt);
        }

        // The ACORD 80 (homeowner application) as the ACORD menu sends it: the lead's fields (ToAcordFields) in the
        // request body (AcordPDFInfo), read back from its JSON. A lead missing a value the mapping needs gives a
        // blank form, never a part-filled one.
        [Fact]
        public void Acord80FromALeadCarriesTheLeadAndAFaultyLeadGivesABlankForm()
        {
            // QRLead already provides HO, its underwriting and Claims, as the assignments below
            // rely on.
            QRLead lead = new QRLead();
            // The co-applicant names are empty strings, not null.
            lead.Client = new CyviRix.Client
            {
                NameFirst = "Ana", NameMiddle = "Maria", NameLast = "Lopez", EmailAddress = "<ana@example.test>",
                CoApplicantNameFirst = "", CoApplicantNameMiddle = "", CoApplicantNameLast = "",
                Address = "5 Oak St", City = "Orlando", PhoneCell = "407-555-0100",
            };
            lead.HO.Address = "5 Oak St";
            lead.HO.City = "Orlando";
            lead.HO.State = "FL";
            lead.HO.Zip = "32801";
            lead.HO.YearBuilt = "1990";
            lead.HO.UpdateRoofYear = "2015";
            lead.HO.UpdateHeatingYear = "1990";
            lead.HO.FireStation = "3 Miles";
            // Breeds are separated by asterisks, and "(BITE HISTORY)" after a breed marks that
            // dog.
            lead.HO.underwriting.DogBreeds = "Boxer (BITE HISTORY)*Pug*";
            lead.Claims.Add(new CyviRix.EllaNia.Claim { Date = "03/04/2020", ClaimDetail = "Water", Amount = "2500", Paid = false });

            // ToAcordFields maps the lead to form field names, AcordPDFInfo wraps them with the
            // form id, and ToJson gives the request body; parsing it back lets the test read
            // fields by name.
            JObject body = JObject.Parse(new AcordPDFInfo(lead.ToAcordFields(AcordFormId.Form_80)).ToJson());
            JObject fields = (JObject)body["fields"];

            Assert.Equal("80", (string)body["form_id"]);
            Assert.Equal("Ana Maria Lopez", (string)fields["NamedInsured_FullName_A"]);
            // Only the middle name's initial is kept.
            Assert.Equal("M", (string)fields["NamedInsured_OtherGivenNameInitial_A"]);
            // The angle brackets around the stored address are removed.
            Assert.Equal("ana@example.test", (string)fields["NamedInsured_Primary_EmailAddress_A"]);
            Assert.Equal("407-555-0100", (string)fields["NamedInsured_Primary_PhoneNumber_A"]);
            // 1 marks the primary phone as a cell phone; the lead has PhoneCell set and no
            // PhoneNumber.
            Assert.Equal("1", (string)fields["NamedInsured_Primary_CellPhoneIndicator_A"]);
            Assert.Equal("5 Oak St", (string)fields["Location_PhysicalAddress_LineOne_A"]);
            Assert.Equal("32801", (string)fields["Location_PhysicalAddress_PostalCode_A"]);
            Assert.Equal("1990", (string)fields["Construction_BuiltYear_A"]);
            // The roof year 2015 differs from the year built, 1990, so the roof update is marked
            // complete; the heating year equals the year built and is left blank.
            Assert.Equal("2015", (string)fields["BuildingImprovement_RoofingYear_A"]);
            Assert.Equal("1", (string)fields["BuildingImprovement_RoofingCompleteIndicator_A"]);
            Assert.Equal("", (string)fields["BuildingImprovement_HeatingYear_A"]);
            // "3 Miles" gives the count 3.
            Assert.Equal("3", (string)fields["BuildingFireProtection_FireStationDistanceMileCount_A"]);
            // Boxer, marked with (BITE HISTORY), gets Y, and Pug, unmarked, gets N; they fill
            // slots A and B in the order written.
            Assert.Equal("Boxer", (string)fields["AnimalExposure_BreedCode_A"]);
            Assert.Equal("Y", (string)fields["AnimalExposure_BiteHistoryCode_A"]);
            Assert.Equal("Pug", (string)fields["AnimalExposure_BreedCode_B"]);
            Assert.Equal("N", (string)fields["AnimalExposure_BiteHistoryCode_B"]);
            // The one claim sets prior losses to Y; its amount is carried over, and since it is
            // unpaid it is coded as in dispute.
            Assert.Equal("Y", (string)fields["LossHistory_PriorLossesCode_A"]);
            Assert.Equal("2500", (string)fields["LossHistory_PaidAmount_A"]);
            Assert.Equal("Y", (string)fields["LossHistory_InDisputeCode_A"]);

            // Nulling this one field that the mapping needs empties the whole field set.
            lead.Client.EmailAddress = null;
            JObject blank = (JObject)JObject.Parse(new AcordPDFInfo(lead.ToAcordFields(AcordFormId.Form_80)).ToJson())["fields"];
            // Null here means the key is absent from the JSON, because JObject's indexer returns
            // null for a missing property.
            Assert.Null(blank["NamedInsured_FullName_A"]);
            Assert.Null(blank["Construction_BuiltYear_A"]);
        }

        // A home lead sent to HawkSoft (Hawksoft.CreateHawksoftXML, as the export menu writes it) and the file read back
        // the way the HawkSoft import takes it in (ACORD.Import): the file holds the lead's values in their ACORD places
        // and the import gives them back. A lead without a last name is refused and no file is written.
        [Fact]
        public void HawksoftHomeFileCarriesTheLeadAndIsReadBack()
        {
            QRGlobals.LoggingFolder = dir;
            QRGlobals.client = new CyviRix.Client
            {
                NameFirst = "Ana", NameMiddle = "M", NameLast = "Lopez", DateOfBirth = "04/12/1980", MaritalStatus = "Married",
                PhoneNumber = "4075550100", PhoneCell = "4075550199", EmailAddress = "ana@example.test",
                Address = "9 Mail St", City = "Tampa", State = "FL", Zip = "33602", CoApplicantNameFirst = "Ben", CoApplicantNameLast = "Lopez",
            };
            QRGlobals.ho = new CyviRix.HO
            {
                Address = "5 Oak St", City = "Orlando", State = "FL", Zip = "32801", YearBuilt = "1995", SquareFeet = "1800", Stories = "2",
                Construction = "Frame", StructureType = "Single Family", UsageType = "Primary", RoofMaterial = "Metal", ProtectionClass = "3",
                BurglarAlarm = "Rep to Central Station", FireAlarm = "Local Fire Alarm", CoverageA = "250000", CoverageE = "300000",
                AllOtherPerilsDeductible = "1000", PolicyEffectiveDate = "05/01/2027",
            };
            // Hawksoft keeps its own static references, pointed here at the same objects as the
            // globals; hsFolder sends the exported file into dir.
            Hawksoft.client = QRGlobals.client;
            Hawksoft.ho = QRGlobals.ho;
            Hawksoft.hsFolder = dir;

            // CreateHawksoftXML itself is passed as the job; a single "File Exported" box confirms
            // the write.
            Assert.Equal(new[] { "File Exported" }, PressingOk(Hawksoft.CreateHawksoftXML));
            // The file name is built from the lead's last name and then its first name.
            string file = Path.Combine(dir, "Hawksoft_Home_Lopez_Ana.cmsacordxml");
            XmlDocument xml = new XmlDocument();
            xml.Load(file);
            // The home request's Dwell element holds the construction and protection details
            // checked below.
            XmlNode dwell = xml.SelectSingleNode("/ACORD/InsuranceSvcRq/HomePolicyQuoteInqRq/HomeLineBusiness/Dwell");
            // Stories "2" is written as NumStories 2, and the roof material and burglar alarm are
            // translated into the codes METL and CN.
            Assert.Equal("2", dwell.SelectSingleNode("Construction/NumStories").InnerText);
            Assert.Equal("METL", dwell.SelectSingleNode("Construction/RoofingMaterial/RoofMaterialCd").InnerText);
            Assert.Equal("CN", dwell.SelectSingleNode("BldgProtection/ProtectionDeviceBurglarCd").InnerText);

            // Reads the written file back; its results are then read from QRGlobals.
            ACORD.Import(file, "Hawksoft_Import");

            Assert.Equal("Lopez", QRGlobals.client.NameLast);
            Assert.Equal("04/12/1980", QRGlobals.client.DateOfBirth);
            Assert.Equal("Married", QRGlobals.client.MaritalStatus);
            Assert.Equal("4075550100", QRGlobals.client.PhoneNumber);
            Assert.Equal("4075550199", QRGlobals.client.PhoneCell);
            Assert.Equal("ana@example.test", QRGlobals.client.EmailAddress);
            Assert.Equal("Tampa", QRGlobals.client.City);
            Assert.Equal("Ben", QRGlobals.client.CoApplicantNameFirst);
            Assert.Equal("Orlando", QRGlobals.ho.City);
            Assert.Equal("1995", QRGlobals.ho.YearBuilt);
            // Construction "Frame" comes back as ConstructionType.
            Assert.Equal("Frame", QRGlobals.ho.ConstructionType);
            Assert.Equal("Single Family", QRGlobals.ho.StructureType);
            Assert.Equal("Primary", QRGlobals.ho.UsageType);
            Assert.Equal("Metal", QRGlobals.ho.RoofMaterial);
            Assert.Equal("Rep to Central Station", QRGlobals.ho.BurglarAlarm);
            Assert.Equal("Local Fire Alarm", QRGlobals.ho.FireAlarm);
            Assert.Equal("250000", QRGlobals.ho.CoverageA);
            // Coverage E and the deductible come back formatted as currency, while Coverage A
            // keeps its plain digits.
            Assert.Equal("$300,000", QRGlobals.ho.CoverageE);
            Assert.Equal("$1,000", QRGlobals.ho.AllOtherPerilsDeductible);
            Assert.Equal("05/01/2027", QRGlobals.ho.PolicyEffectiveDate);

            // Deleting the first file lets the final GetFiles check show that the refused export
            // wrote nothing.
            File.Delete(file);
            // A client with a first name and no last name.
            Hawksoft.client = new CyviRix.Client { NameFirst = "Eve" };
            Assert.Equal(new[] { "Client required" }, PressingOk(Hawksoft.CreateHawksoftXML));
            Assert.Empty(Directory.GetFiles(dir, "*.cmsacordxml"));
        }

        // A car lead sent to HawkSoft (HawksoftAuto.Export, as the Auto export menu runs it): each vehicle's DriverVeh
        // names the PersDriver id of the driver given as its primary driver.
        [Fact]
        public void HawksoftAutoFileLinksEachVehicleToItsDriver()
        {
            QRGlobals.LoggingFolder = dir;
            // Both folders point at dir so that what the auto export reads or writes stays inside
            // it; the Request subfolder is created ahead of the export.
            QRGlobals.SiteOptionsFolder = dir;
            QRGlobals.XMLFileFolder = dir;
            Directory.CreateDirectory(Path.Combine(dir, "Request"));
            // Hawksoft.xml names dir under HawksoftExport, which is where the exported file is
            // then looked for.
            File.WriteAllText(Path.Combine(dir, "Hawksoft.xml"), "<Options><HawksoftExport>" + dir + "</HawksoftExport></Options>");
            QRGlobals.client = new CyviRix.Client { NameFirst = "Ana", NameLast = "Lopez", Address = "9 Mail St", City = "Tampa", State = "FL" };
            QRGlobals.ho = new CyviRix.HO { State = "FL" };
            QRGlobals.autoPolicy = new AutoPolicy { GarageState = "FL", BodilyInjury = "25/50", UninsuredMotorist = "25/50", PriorLiabilityLimits = "25/50" };
            QRGlobals.DriversList = new List<Driver> { new Driver { NameFirst = "Ana", NameLast = "Lopez" }, new Driver { NameFirst = "Ben", NameLast = "Lopez" } };
            // The first vehicle's primary driver is the second driver and the other way round, so
            // linking by list position would give the wrong order; both VINs are empty.
            QRGlobals.AutosList = new List<Auto> { new Auto { Year = 2020, Make = "Ford", VIN = "", PrimaryDriver = "Ben Lopez" }, new Auto { Year = 2021, Make = "Kia", VIN = "", PrimaryDriver = "Ana Lopez" } };

            // Export takes the main form, so one is created for the call and disposed after it.
            using (FormBelmeRo form = new FormBelmeRo())
                Assert.Equal(new[] { "File Exported" }, PressingOk(() => new HawksoftAuto().Export(form)));
            XmlDocument xml = new XmlDocument();
            xml.Load(Path.Combine(dir, "Hawksoft_Auto_Lopez_Ana.cmsacordxml"));
            XmlNode rq = xml.SelectSingleNode("/ACORD/InsuranceSvcRq/PersAutoPolicyQuoteInqRq");
            // Each DriverVeh's DriverRef is looked up among the PersDriver ids to read that
            // driver's given name; ?. yields null when no driver has that id, so a broken link
            // fails the comparison instead of throwing.
            Assert.Equal(new[] { "Ben", "Ana" }, rq.SelectNodes("PersPolicy/DriverVeh").Cast<XmlNode>().Select(link =>
                rq.SelectSingleNode("PersAutoLineBusiness/PersDriver[@id='" + link.Attributes["DriverRef"].Value + "']/GeneralPartyInfo/NameInfo/PersonName/GivenName")?.InnerText));
        }

        // A car lead with two drivers in the Agency Matrix request (AgencyMatrix builds it before posting it): each
        // PersDriver carries that driver's own name.
        [Fact]
        public void AgencyMatrixRequestNamesEachDriver()
        {
            string file = Path.Combine(dir, "agencymatrix.xml");
            // The exporter's fields are set directly instead of being taken from QRGlobals.
            AgencyMatrix export = new AgencyMatrix
            {
                client = new CyviRix.Client { NameFirst = "Ana", NameLast = "Lopez", PhoneNumber = "4075550100" },
                ho = new CyviRix.HO { State = "FL" },
                autoPolicy = new AutoPolicy { Id = 1, EffectiveDate = "05/01/2027" },
                driversList = new List<Driver> { new Driver { NameFirst = "Ana", NameLast = "Lopez" }, new Driver { NameFirst = "Ben", NameLast = "Ortiz" } },
                autosList = new List<Auto> { new Auto { Year = 2020, Make = "Ford" } },
            };
            // XMLRequestFileName is a private field, set by reflection so the request is written
            // into dir.
            typeof(AgencyMatrix).GetField("XMLRequestFileName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(export, file);
            // Translator is private, so it is reached through the reflection helper; it runs
            // before the XML is built.
            Invoke(export, "Translator");

            // CreateAgencyMatrixXML returns a bool, and true is expected once the file is written.
            Assert.True((bool)Invoke(export, "CreateAgencyMatrixXML"));
            XmlDocument xml = new XmlDocument();
            xml.Load(file);
            // The given name and surname of each PersDriver, in document order, must match the two
            // drivers in list order.
            Assert.Equal(new[] { "Ana Lopez", "Ben Ortiz" }, xml.SelectNodes("//PersAutoLineBusiness/PersDriver/GeneralPartyInfo/NameInfo/PersonName").Cast<XmlNode>()
                .Select(name => name["GivenName"].InnerText + " " + name["Surname"].InnerText));
        }

        // A home lead exported to Applied (Applied.CreateAppliedFile, as the export menu writes it): each coverage sits
        // at its offset in the fixed-width record, Coverage D between C and E, and the import (Applied.ParseFile) reads
        // the file back as the same lead.
        [Fact]
        public void AppliedFileCarriesTheCoveragesAtTheirPositions()
        {
            QRGlobals.LoggingFolder = dir;
            QRGlobals.client = new CyviRix.Client { NameFirst = "Ana", NameLast = "Lopez", Address = "9 Mail St", City = "Tampa", State = "FL", Zip = "33602" };
            // Coverage D is given as "$50,000" while the others are plain digits, to show that the
            // record takes it without the formatting.
            QRGlobals.ho = new CyviRix.HO
            {
                Address = "5 Oak St", City = "Orlando", State = "FL", Zip = "32801", PolicyEffectiveDate = "05/01/2027", FormType = "HO-3: Homeowners",
                YearBuilt = "1995", Families = "1", HurricaneDeductible = "2%",
                CoverageA = "250000", CoverageB = "25000", CoverageC = "125000", CoverageD = "$50,000", CoverageE = "300000", CoverageF = "5000",
            };
            string file = Path.Combine(dir, "applied.txt");

            // The export shows a single box, Client Exported.
            Assert.Equal(new[] { "Client Exported" }, PressingOk(() => Applied.CreateAppliedFile(file)));
            string text = File.ReadAllText(file);
            // The six coverages sit in consecutive 9-character fields starting at offset 745 (745,
            // 754, 763, 772, 781, 790), each trimmed of padding; Coverage D reads 50000 at 772.
            Assert.Equal(new[] { "250000", "25000", "125000", "50000", "300000", "5000" },
                new[] { 745, 754, 763, 772, 781, 790 }.Select(pos => text.Substring(pos, 9).Trim()));

            // ParseFile fills QRGlobals from the same file and shows a single Client Imported box.
            Assert.Equal(new[] { "Client Imported" }, PressingOk(() => Applied.ParseFile(file)));
            Assert.Equal("Ana", QRGlobals.client.NameFirst);
            Assert.Equal("Lopez", QRGlobals.client.NameLast);
            // The client's mailing address and the home's property address stay apart through the
            // round trip.
            Assert.Equal("9 Mail St", QRGlobals.client.Address);
            Assert.Equal("5 Oak St", QRGlobals.ho.Address);
            Assert.Equal("32801", QRGlobals.ho.Zip);
            Assert.Equal("250000", QRGlobals.ho.CoverageA);
            Assert.Equal("1995", QRGlobals.ho.YearBuilt);
        }

        // A lead without an effective date (as an import of a blank date leaves it) is still exported, the date left blank.
        [Fact]
        public void AppliedExportOfALeadWithoutAnEffectiveDateWritesTheFile()
        {
            QRGlobals.LoggingFolder = dir;
            QRGlobals.client = new CyviRix.Client { NameFirst = "Ana", NameLast = "Lopez", Address = "9 Mail St", City = "Tampa", State = "FL", Zip = "33602" };
            QRGlobals.ho = new CyviRix.HO
            {
                Address = "5 Oak St", City = "Orlando", State = "FL", Zip = "32801", PolicyEffectiveDate = "", FormType = "HO-3: Homeowners",
                YearBuilt = "1995", Families = "1", HurricaneDeductible = "2%",
            };
            string file = Path.Combine(dir, "applied.txt");

            Assert.Equal(new[] { "Client Exported" }, PressingOk(() => Applied.CreateAppliedFile(file)));
            // The 8-character field at offset 159 is spaces only, so the blank date neither stops
            // the export nor writes a placeholder.
            Assert.Equal("", File.ReadAllText(file).Substring(159, 8).Trim());
        }

        /// <summary>
        /// Builds one Applicant element in the shape the import files use; every applicant gets the
        /// same address, Female gender and Married status, and the email is the lower-cased first
        /// name at example.test. An empty last name gives an empty LastName element.
        /// </summary>
        private static string Applicant(string type, string first, string last, string dob, string phoneType, string phone)
        {
            return "<Applicant><ApplicantType>" + type + "</ApplicantType>" +
                "<PersonalInfo><Name><FirstName>" + first + "</FirstName><LastName>" + last + "</LastName></Name>" +
                "<DOB>" + dob + "</DOB><Gender>Female</Gender><MaritalStatus>Married</MaritalStatus></PersonalInfo>" +
                "<Address><Addr1><StreetName>Oak St</StreetName><StreetNumber>5</StreetNumber></Addr1>" +
                "<City>Orlando</City><StateCode>FL</StateCode><County>Orange</County><Zip5>32801</Zip5>" +
                "<Phone><PhoneType>" + phoneType + "</PhoneType><PhoneNumber>" + phone + "</PhoneNumber></Phone>" +
                "<Email>" + first.ToLower() + "@example.test</Email></Address></Applicant>";
        }

        // Written as Excel writes a sheet: text cells index the shared-string table.
        private static void WriteXlsx(string path, string[][] rows)
        {
            // Disposing the document at the end of the using block saves the package to path.
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbook = doc.AddWorkbookPart();
                workbook.Workbook = new Workbook();
                // Strings are appended in cell order without reuse, so a repeated value gets a
                // second entry; count is always the index of the next entry.
                SharedStringTable strings = new SharedStringTable();
                workbook.AddNewPart<SharedStringTablePart>().SharedStringTable = strings;
                WorksheetPart sheet = workbook.AddNewPart<WorksheetPart>();
                SheetData data = new SheetData();
                int count = 0;
                for (int r = 0; r < rows.Length; r++)
                {
                    // RowIndex is 1-based, so input row 0 becomes sheet row 1.
                    Row row = new Row { RowIndex = (uint)(r + 1) };
                    for (int c = 0; c < rows[r].Length; c++)
                    {
                        // A blank value writes no cell at all, which is how the tests get truly
                        // empty cells and a sheet without a first column; a row of blanks still
                        // gets an empty Row element.
                        if (rows[r][c] == "") continue;
                        strings.Append(new SharedStringItem(new Text(rows[r][c])));
                        row.Append(new Cell
                        {
                            CellReference = (char)('A' + c) + (r + 1).ToString(),
                            DataType = CellValues.SharedString,
                            CellValue = new CellValue((count++).ToString()),
                        });
                    }
                    data.Append(row);
                }
                sheet.Worksheet = new Worksheet(data);
                // The sheet is registered in the workbook under the relationship id of its part;
                // without a Sheets entry a reader finds no worksheet.
                workbook.Workbook.AppendChild(new Sheets(new Sheet { Id = workbook.GetIdOfPart(sheet), SheetId = 1, Name = "Sheet1" }));
            }
        }

        /// <summary>
        /// Searches nested controls too; Single throws if the name matches no control or more than
        /// one, and the cast throws if the control is of another type.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : System.Windows.Forms.Control => (T)form.Controls.Find(name, true).Single();

        // Runs a job and presses OK on each message box it shows (a modal box would wait forever under Xvfb); gives the
        // boxes' captions.
        private static List<string> PressingOk(Action job)
        {
            List<string> captions = new List<string>();
            Form last = null;
            // A Windows Forms timer ticks on the UI thread only while a message loop runs, and the
            // modal box's own loop provides one while job() is blocked on it.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Matches the message box by the type name that the runtime's message box form
                    // carries.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    // last keeps a box that is still closing from being counted twice on the next
                    // tick.
                    if (box == null || box == last) return;
                    last = box;
                    captions.Add(box.Text);
                    // Setting DialogResult on a modal form closes it and hands that result back to
                    // the call that showed it.
                    box.DialogResult = DialogResult.OK;
                };
                timer.Start();
                // If job shows no box, the list stays empty; the timer is stopped and disposed
                // when the using block ends.
                job();
            }
            return captions;
        }

        /// <summary>
        /// Finds only non-public instance methods, so a public or static name gives null and a
        /// NullReferenceException, and an overloaded name throws AmbiguousMatchException;
        /// exceptions from the called method arrive wrapped in TargetInvocationException.
        /// </summary>
        private static object Invoke(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        public void Dispose()
        {
            // Puts back the folders captured at construction, then removes dir with everything the
            // test wrote; Delete throws if a file there is still held open.
            QRGlobals.LoggingFolder = loggingFolder;
            QRGlobals.SiteOptionsFolder = siteOptionsFolder;
            QRGlobals.XMLFileFolder = xmlFileFolder;
            Directory.Delete(dir, true);
        }
    }
}
