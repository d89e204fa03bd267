/*
 * Builds a personal-auto quote request as ACORD XML from the client, policy, driver and vehicle
 * data held in QRGlobals, saves it to two folders and, when nowCerts is false, opens the saved
 * file. Export drives the work: it copies the shared objects, resolves the controlling state, runs
 * Translator to turn raw form text into the coded fields the builders read, then names the output
 * files and calls CreateAcordXml. CreateAcordXml assembles the tree through a chain of Create
 * methods, each returning one element or null so that optional parts drop out of the document.
 * Driver and vehicle ids are 1-based positions in driversList and autosList. Several builders
 * share instance fields that an earlier argument in the same element constructor must set first.
 */
using CyviRix;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CyviRix
{
    public class HawksoftAuto
    {
        /// <summary>
        /// Holds the most recently built document; CreateAcordXml replaces it on every call.
        /// </summary>
        XDocument xDoc;

        private string acordDateTime;
        /// <summary>
        /// Set by CreatePersApplicationInfo from the client's zip; the mailing Addr element reads
        /// client.County instead.
        /// </summary>
        private string county;

        /// <summary>
        /// Controlling state chosen by GetState at the start of Export and written into PersPolicy
        /// as ControllingStateProvCd.
        /// </summary>
        public string state;


        /// <summary>
        /// Kept so that CreateAcordXml can write progress text into the main form's auto status
        /// box.
        /// </summary>
        private FormBelmeRo mainForm;
        private Client client;
        private HO ho;
        private AutoPolicy autoPolicy;
        /// <summary>
        /// Progress window created by Export around the file build; CreateAcordXml updates its
        /// label, so Export must create it before calling CreateAcordXml.
        /// </summary>
        private FormLoading frmLoading;

        /// <summary>
        /// Copied from QRGlobals in Export. The list order fixes the PersDriverN and VehN ids, and
        /// GetDriverRef and CreateDriverVehs rely on the same order.
        /// </summary>
        private List<Driver> driversList;
        private List<Auto> autosList;

        public string theQuote { get; private set; }
        public string pid { get; private set; }
        public string messages { get; private set; }
        public string errorMessages { get; private set; }
        public string agentEmailAddress { get; private set; }
        /// <summary>
        /// Numeric timestamp text taken at the start of Export and used only in the file name built
        /// when nowCerts is set.
        /// </summary>
        private string dateTime;
        public string userName { get; private set; }
        public string password { get; private set; }
        public string towing { get; private set; }
        /// <summary>
        /// Result of Translator; when false, Export writes no file.
        /// </summary>
        public bool valid { get; private set; }
        public string umpd { get; private set; }
        /// <summary>
        /// Garaging addresses from AutoPolicy.GetGarageLocations. Each one becomes a Location
        /// element with id GarN, where N is its 1-based position.
        /// </summary>
        private List<Address> garageList;
		public string fileName { get; private set; }
		/// <summary>
		/// homePhone and altPhone are filled by Translator from the client's phone numbers, and the
		/// Communications builders leave out a PhoneInfo when the value is empty.
		/// </summary>
		public string homePhone { get; private set; }
        public string altPhone { get; private set; }
        /// <summary>
        /// bodilyInjury holds the mapped liability text. Translator splits it on '/' into
        /// biPerPerson and biPerAccident, and the uninsuredMotorist fields below are split the same
        /// way.
        /// </summary>
        public string bodilyInjury { get; private set; }
        public string biPerPerson { get; private set; }
        public string biPerAccident { get; private set; }
        public string uninsuredMotorist { get; private set; }
        public string umPerPerson { get; private set; }
        public string umPerAccident { get; private set; }
        /// <summary>
        /// Prior-coverage length in months, as computed by GetMonthsInsured and written under
        /// LengthTimeWithPreviousInsurer.
        /// </summary>
        public string monthsInsured { get; private set; }
        public string residenceType { get; private set; }
        public string residenceOwnership { get; private set; }
        /// <summary>
        /// effectiveDate, term and expirationDate are set together in Translator; expirationDate is
        /// effectiveDate moved forward by term months.
        /// </summary>
        public string effectiveDate { get; private set; }
        public string term { get; private set; }
        public string expirationDate { get; private set; }
        public string url { get; private set; }
        public string urlDoc { get; private set; }
        public string pipDeductible { get; private set; }
        public string wageLoss { get; private set; }
        public string networkCredentialUser { get; private set; }
        public string networkCredentialPass { get; private set; }
        public string environment { get; private set; }
        /// <summary>
        /// Per-vehicle scratch value. GetVehicleUseCode resets it and, for commute uses only,
        /// copies the vehicle's miles; CreateMilesOneWay then reads it for the same vehicle.
        /// </summary>
        public string milesOneWay { get; private set; }
        public string violationType { get; private set; }
        public string towingAllAutos { get; private set; }
        public bool roadside { get; private set; }
        public bool eap { get; private set; }
        public string ra { get; private set; }
        public int violationIndex { get; private set; }
        public int comprehensiveIndex { get; private set; }
        public int accidentIndex { get; private set; }
        /// <summary>
        /// Per-driver scratch value. GetDriverTraining resets it and sets it only for a recent
        /// course, so that CreatePersDriverInfo can emit DefensiveDriverDt right after
        /// DefensiveDriverCd.
        /// </summary>
        public string defensiveDriverCourseDate { get; private set; }
        /// <summary>
        /// Set true by CreateAcordXml only after both saves succeed; Export checks it before
        /// opening the file.
        /// </summary>
        public bool fileSaved { get; private set; }
        public bool nowCerts { get; private set; }

        /// <summary>
        /// Base name for this export's log file and for every Logging.writeLog call in this class.
        /// </summary>
        private string siteName = "";
        private string sFile;
        /// <summary>
        /// Output folder from Hawksoft.GetHawksoftFoler, used for the primary file and in the
        /// success message.
        /// </summary>
        private string hsFolder;

        /// <summary>
        /// The Request folder under QRGlobals.XMLFileFolder receives a second copy of every
        /// generated document.
        /// </summary>
        private string XMLRequestFolderName;
        private string XMLRequestFileName;
        private string hsRequestFileName;
        private string email;

        /// <summary>
        /// Runs one export end to end and returns an empty string on every path. The order matters:
        /// the shared data is loaded, then the state is resolved, then Translator fills the derived
        /// fields, and only then are the paths built and the XML written. Errors inside
        /// CreateAcordXml are logged rather than thrown. Errors from GetState or Translator are not
        /// caught here.
        /// </summary>
        public string Export(FormBelmeRo MainForm)
        {
            mainForm = MainForm;

            // Snapshot of the shared objects at call time. Every builder below reads these fields
            // and not QRGlobals.
            client = QRGlobals.client;
            ho = QRGlobals.ho;
            autoPolicy = QRGlobals.autoPolicy;
            driversList = QRGlobals.DriversList;
            autosList = QRGlobals.AutosList;

            // Taken once, so both paths derived from fileName share the same timestamp.
            dateTime = CF.GetNumbersOnly(DateTime.Now.ToString());

            // siteName depends on nowCerts and the client's last name, so each client and target
            // pair gets its own log file.
            if (nowCerts)
                siteName = client.NameLast + "_NowCerts_Auto_Export";
            else
                siteName = client.NameLast + "_Hawksoft_Auto_Export";

            sFile = Path.Combine(QRGlobals.SiteOptionsFolder, "Hawksoft.xml");
            // Garage locations are computed up front because CreateLocations walks garageList
            // after the per-vehicle elements have been built.
            garageList = AutoPolicy.GetGarageLocations(autosList, client, ho);

            // The previous log for this site name is deleted so the log holds only this run. The
            // empty catch keeps a locked or missing file from stopping the export.
            string LogPath = Path.Combine(QRGlobals.LoggingFolder, siteName + ".log");

            try
            {
                if (File.Exists(LogPath)) File.Delete(LogPath);
            }
            catch { }

            // Resolved before Translator so that PersPolicy can read it. It can come from the
            // policy's garage state, from the first vehicle's garage choice, or from the client's
            // state.
            state = GetState();
            // Translator must run before CreateAcordXml: the phone, email, limit, term and date
            // fields it sets are read only by the builders.
            valid = Translator();

            if (valid)
            {
                hsFolder = Hawksoft.GetHawksoftFoler(siteName);

                // The nowCerts name adds the timestamp and uses .xml. The other name has no
                // timestamp and uses .cmsacordxml, so a repeat export for the same client writes
                // to the same path again.
                if (nowCerts)
                {
                    fileName = "NowCerts_Auto_" + client.NameLast + "_" + client.NameFirst + "_" + dateTime + ".xml";
                }
                else
                {
                    fileName = "Hawksoft_Auto_" + client.NameLast + "_" + client.NameFirst + ".cmsacordxml";
                }

                // Spaces are removed from the whole name, so a last or first name that contains a
                // space is run together in the file name.
                fileName = fileName.Replace(" ", "");

                hsRequestFileName = Path.Combine(hsFolder, fileName);

                XMLRequestFolderName = Path.Combine(QRGlobals.XMLFileFolder, "Request");
                // The Request copy always ends in .xml. The replace only changes the .cmsacordxml
                // name, because the other name already ends in .xml.
                XMLRequestFileName = Path.Combine(XMLRequestFolderName, fileName.Replace(".cmsacordxml", ".xml"));

                // Placed 130 pixels down and 50 pixels right of the main form's top-left corner.
                frmLoading = new FormLoading();
                frmLoading.Visible = true;
                frmLoading.Top = MainForm.Top + 130;
                frmLoading.Left = MainForm.Left + 50;

                // Builds and saves the document. On failure it logs and returns without setting
                // fileSaved, so the launch below is skipped.
                CreateAcordXml();

                // The saved file is opened only for the non-nowCerts export and only after a
                // successful save.
                if (fileSaved && !nowCerts)
                {
                    try
                    {
                        // The saved file path goes to Process.Start. A failure to start is logged
                        // and does not stop the rest of Export.
                        ProcessStartInfo pi = new ProcessStartInfo();
                        pi.FileName = hsRequestFileName;
                        pi.Arguments = pi.FileName = hsRequestFileName;
                        Process.Start(pi);
                        CF.WaitUsingTicks(3);
                        Logging.writeLog("Launched Hawksoft with file", siteName);
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("Error launching Hawksoft:  " + ex.Message, siteName);
                    }
                }

                // Hidden but not disposed, whether or not the launch worked.
                frmLoading.Visible = false;
            }
            return "";
        }

        /// <summary>
        /// Builds the whole ACORD document and writes it to both paths. The driver, vehicle and
        /// location iterators run while the tree is being constructed, so an exception from any
        /// mapping or lookup lands in this catch and is logged under siteName instead of reaching
        /// Export.
        /// </summary>
        public void CreateAcordXml()
        {
            try
            {
                // Refresh repaints the status box and the progress label right away, because the
                // build runs on the calling thread and would otherwise leave them unpainted until
                // it finishes.
                mainForm.txtQRStatusAuto.Text = "Creating XML File";
                mainForm.txtQRStatusAuto.Refresh();

                frmLoading.lblInfo.Text = "Creating XML File";
                frmLoading.Refresh();

                acordDateTime = CF.CreateAcordDateTime("");

                // Write string to a file.
                xDoc = new XDocument(
                    new XDeclaration("1.0", "utf-8", null),
                    new XElement("ACORD",
                        CreateInsuranceSvcRq())
                );

                // The same tree is saved to the export folder and then to the Request copy;
                // fileSaved is set only after both writes complete.
                xDoc.Save(hsRequestFileName, SaveOptions.None);
                xDoc.Save(XMLRequestFileName, SaveOptions.None);

                fileSaved = true;

                Logging.writeLog("HawkSoft file created in directory:\r\n" + hsFolder + "  File Name:  " + fileName, siteName);
                // MessageBox.Show is modal, so Export's file launch waits until the user closes
                // this box.
                MessageBox.Show("HawkSoft file created in directory:\r\n" + hsFolder + "\r\n\r\nFile Name:  " + fileName, "File Exported");
            }
            catch (Exception ex)
            {
                // fileSaved is not set on this path, which makes Export skip the launch.
                Logging.writeLog("Error Creating XML file:  " + ex.Message, siteName);
            }
        }

        /// <summary>
        /// Wraps the quote request in the service-request element directly under the ACORD root.
        /// </summary>
        XElement CreateInsuranceSvcRq()
        {
            return new XElement("InsuranceSvcRq",
                               CreatePersAutoPolicyQuoteInqRq());

        }

        /// <summary>
        /// Child order is the policy block, then the line-of-business block with drivers and
        /// vehicles, then one Location per garage address.
        /// </summary>
        private XElement CreatePersAutoPolicyQuoteInqRq()
        {
            return new XElement("PersAutoPolicyQuoteInqRq",
                        CreatePersPolicy(),
                        CreatePersAutoLineBusiness(),
                        CreateLocations()
                        );
        }

        /// <summary>
        /// Holds the applicant's party info and personal details. On any exception it logs and
        /// returns null, which drops the element from PersApplicationInfo.
        /// </summary>
        private XElement CreateInsuredOrPrincipal()
        {
            try
            {
                return new XElement("InsuredOrPrincipal",
                            CreateGeneralPartyInfo(),
                            CreateInsuredOrPrincipalInfo()
                            );
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in CreateInsuredOrPrincipal:  " + ex.Message, siteName);
            }
            finally
            {

            }
            return null;
        }
        /// <summary>
        /// With no driver the name comes from the client. With a driver the name comes from that
        /// driver and a TaxIdentity may be added. The mailing address and contact details always
        /// come from the client, so every PersDriver repeats them.
        /// </summary>
        XElement CreateGeneralPartyInfo(Driver driver = null)
        {
            return new XElement("GeneralPartyInfo",
                        CreateNameInfo(driver),
                        CreateAddr(),
                        CreateCommunications()
                        );
        }
        /// <summary>
        /// The applicant version never carries TaxIdentity. The driver version adds one only when
        /// CreateTaxID returns an element.
        /// </summary>
        XElement CreateNameInfo(Driver driver = null)
        {
            if (driver == null)
            {
                return new XElement("NameInfo",
                    new XElement("PersonName",
                            new XElement("Surname", client.NameLast),
                            new XElement("GivenName", client.NameFirst),
                            new XElement("OtherGivenName", client.NameMiddle)
                        ));
            }
            else
            {
                return new XElement("NameInfo",
                   new XElement("PersonName",
                           new XElement("Surname", driver.NameLast),
                           new XElement("GivenName", driver.NameFirst),
                            new XElement("OtherGivenName", driver.NameMiddle)
                        ),
                        CreateTaxID(driver)
                       );
            }

        }

        /// <summary>
        /// Returns null for a blank SSN, which drops TaxIdentity from the driver's NameInfo.
        /// </summary>
        XElement CreateTaxID(Driver driver)
        {
            if (string.IsNullOrWhiteSpace(driver.SSN))
            {
                return null;
            }
            else
            {
                // A value that contains a hyphen is written as it stands. Any other value is
                // passed through Encryption.DecryptIt first.
                var decryptedSSN = driver.SSN.Contains("-") ? driver.SSN : Encryption.DecryptIt(driver.SSN);
                return new XElement("TaxIdentity",
                           new XElement("TaxIdTypeCd", "SSN"),
                           new XElement("TaxId", decryptedSSN)
                           );
            }
        }

        /// <summary>
        /// Mailing address taken straight from the client record without changes; County here is
        /// client.County.
        /// </summary>
        XElement CreateAddr()
        {
            return new XElement("Addr",
                        new XElement("AddrTypeCd", "MailingAddress"),
                        new XElement("Addr1", client.Address),
                        new XElement("City", client.City),
                        new XElement("StateProvCd", client.State),
                        new XElement("PostalCode", client.Zip),
                        new XElement("County", client.County)
                    );
        }
        /// <summary>
        /// Each child may be null; in that case the element still appears, with only the parts that
        /// have values.
        /// </summary>
        XElement CreateCommunications()
        {
            return new XElement("Communications",
                        CreateHomePhoneInfo(),
                        CreateAltPhoneNumber(),
                        CreateEmailInfo()

                        );
        }
        /// <summary>
        /// Reads homePhone, so Translator must have run; an empty number yields no PhoneInfo.
        /// </summary>
        XElement CreateHomePhoneInfo()
        {
            if (!String.IsNullOrEmpty(homePhone))
            {
                return new XElement("PhoneInfo",
                       new XElement("PhoneTypeCd", "Phone"),
                       new XElement("CommunicationUseCd", "Home"),
                       new XElement("PhoneNumber", homePhone)
                   );
            }
            else
                return null;
        }
        /// <summary>
        /// Same shape as the home phone, with CommunicationUseCd Alternate and the value from
        /// altPhone.
        /// </summary>
        XElement CreateAltPhoneNumber()
        {
            if (!String.IsNullOrEmpty(altPhone))
            {
                return new XElement("PhoneInfo",
                       new XElement("PhoneTypeCd", "Phone"),
                       new XElement("CommunicationUseCd", "Alternate"),
                       new XElement("PhoneNumber", altPhone)
                   );
            }
            else
                return null;
        }
        /// <summary>
        /// Reads the email field that Translator fills from CF.GetValidEMail; an empty result omits
        /// EmailInfo.
        /// </summary>
        XElement CreateEmailInfo()
        {
            if (!String.IsNullOrEmpty(email))
            {
                return new XElement("EmailInfo",
                             new XElement("EmailAddr", email)
                            );
            }
            else
                return null;
        }
        /// <summary>
        /// Lazy iterator that the enclosing XElement enumerates at construction. Ids are Gar1, Gar2
        /// and so on in garageList order, and the city is passed through CF.Truncate with a limit
        /// of 25.
        /// </summary>
        IEnumerable<XElement> CreateLocations()
        {
            for (int x = 0; x < garageList.Count; x++)
            {
                yield return new XElement("Location",
                                 new XAttribute("id", "Gar" + (x + 1).ToString()),
                                   new XElement("Addr",
                                       new XElement("AddrTypeCd", "GaragingAddress"),
                                       new XElement("Addr1", garageList[x].Line1),
                                       new XElement("Addr2", garageList[x].Line2),
                                       new XElement("City", CF.Truncate(garageList[x].City, 25)),
                                       new XElement("StateProvCd", garageList[x].State),
                                       new XElement("PostalCode", garageList[x].Zip),
                                       new XElement("County", garageList[x].County))
                                    );
            }
        }

        /// <summary>
        /// Drivers are listed before vehicles, and both use 1-based ids in list order.
        /// </summary>
        private XElement CreatePersAutoLineBusiness()
        {
            return new XElement("PersAutoLineBusiness",
                new XElement("LOBCd", "AUTO"),
                CreatePersDrivers(),
                CreatePersVehs()
                );
        }

        /// <summary>
        /// Produces one PersVeh per entry in autosList with id VehN. Arguments are evaluated left
        /// to right, so GetVehicleUseCode sets milesOneWay before CreateMilesOneWay reads it for
        /// the same vehicle. Coverage elements that are empty return null and are left out.
        /// </summary>
        private IEnumerable<XElement> CreatePersVehs()
        {
            for (int x = 0; x < autosList.Count; x++)
            {
                Auto auto = autosList[x];
                string year = auto.Year.ToString();
                string make = auto.Make;
                string model = auto.Model;
                // RatedDriverRef is fixed to the first driver here; the per-vehicle driver match
                // made by GetDriverRef appears only in the DriverVeh links of PersPolicy.
                string vehDriver = "PersDriver1";
                string costNew = "";
                if (!String.IsNullOrEmpty(auto.CostNewValue) && auto.CostNewValue != "1") costNew = "";
                string purchaseDt = "";
                // A blank ownership length leaves PurchaseDt as an empty element. A value
                // GetPurchaseDt does not recognise produces today's date.
                if (!String.IsNullOrEmpty(auto.LengthOfOwnership))
                {
                    purchaseDt = GetPurchaseDt(auto.LengthOfOwnership);
                }

                // Bodily injury, property damage, uninsured motorist and medical payments come
                // from policy-level values and repeat on every vehicle. The UMPD, comprehensive,
                // collision, rental and towing values are per vehicle.
                yield return new XElement("PersVeh",
                                new XAttribute("id", "Veh" + (x + 1).ToString()),
                                new XAttribute("RatedDriverRef", vehDriver),
                                new XElement("CostNewAmt",
                                        new XElement("Amt", costNew)
                                    ),
                                new XElement("Manufacturer", make),
                                new XElement("Model", model),
                                new XElement("ModelYear", year),
                                new XElement("VehIdentificationNumber", GetFullVin(auto.VIN)),
                                new XElement("PurchaseDt", purchaseDt),
                                new XElement("VehBodyTypeCd"),
                                new XElement("VehUseCd", GetVehicleUseCode(auto)),
                                CreateMilesOneWay(),
                                new XElement("NumDaysDrivenPerWeek", CF.GetNumbersOnlyOrReturnEmpty(auto.DaysPerWeek)),
                                new XElement("EstimatedAnnualDistance",
                                    new XElement("NumUnits", auto.AnnualMileage),
                                    new XElement("UnitMeasurementCd", "Miles")
                                ),
                                new XElement("LeasedVehInd", "N"),
                                new XElement("AntiLockBrakeCd", GetYNfromYesNo(auto.AntiLockBrakes)),
                                new XElement("DistanceOneWay",
                                    new XElement("NumUnits", CF.GetNumbersOnlyOrReturnEmpty(auto.MilesOneWay)),
                                    new XElement("UnitMeasurementCd", "Miles")
                                ),
                                new XElement("NonOwnedVehInd", "N"),
                                new XElement("OdometerReading",
                                    new XElement("NumUnits", CF.GetNumbersOnlyOrReturnEmpty(auto.OdometerReading)),
                                    new XElement("UnitMeasurementCd", "Miles")
                                ),
                                new XElement("AntiTheftDeviceCd", GetAntiTheftCode(auto.AntiTheft)),
                                new XElement("AirBagTypeCd", GetAirBagCode(auto.PassiveRestraints)),
                                CreateBodilyInjuryCoverage(),
                                CreatePropertyDamageCoverage(),
                                CreateUninsuredMotoristCoverage(),
                                CreateUninsuredMotoristCoveragePD(auto),
                                CreateCoverageCd("COMP", CF.GetNumbersOnlyOrReturnEmpty(auto.Comprehensive), "Deductible"),
                                CreateCoverageCd("COLL", CF.GetNumbersOnlyOrReturnEmpty(auto.Collision), "Deductible"),
                                CreateCoverageCd("MEDPM", CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.MedicalPayments), "Limit"),
                                CreatePIPCoverage(),
                                CreateCoverageCd("RREIM", CF.GetNumbersOnlyOrReturnEmpty(auto.Rental), "Limit"),
                                CreateTowing(auto)
                                );
            }
        }
        /// <summary>
        /// Emits DistanceOneWay only when GetVehicleUseCode has just stored miles for a To Work or
        /// To School vehicle; otherwise it returns null.
        /// </summary>
        XElement CreateMilesOneWay()
        {
            if (String.IsNullOrEmpty(milesOneWay))
            {
                return null;
            }
            else
            {
                return new XElement("DistanceOneWay",
                        new XElement("NumUnits", milesOneWay),
                        new XElement("UnitMeasurementCd", "Miles")
                    );
            }
        }

        /// <summary>
        /// Omitted when umPerAccident is empty, which covers both a blank choice and No Coverage.
        /// The CSL test reads the raw policy text: "100 CSL" maps to "100000/100000" and gives
        /// UMCSL with 100000. "25/50" gives UM with a per-person limit of 25000 and a per-accident
        /// limit of 50000.
        /// </summary>
        XElement CreateUninsuredMotoristCoverage()
        {
            if (!String.IsNullOrEmpty(umPerAccident))
            {
                if (IsCSL(autoPolicy.UninsuredMotorist))
                {
                    return new XElement("Coverage",
                    new XElement("CoverageCd", "UMCSL"),
                    new XElement("CoverageDesc", "Uninsured Motorist Liability"),
                    new XElement("Limit", new XElement("FormatInteger", umPerAccident))
                    );
                }
                else
                {
                    return new XElement("Coverage",
                    new XElement("CoverageCd", "UM"),
                    new XElement("CoverageDesc", "Uninsured Motorist Liability"),
                    new XElement("Limit",
                        new XElement("FormatInteger", umPerPerson),
                        new XElement("LimitAppliesToCd", "PerPerson")
                        ),
                    new XElement("Limit",
                        new XElement("FormatInteger", umPerAccident),
                        new XElement("LimitAppliesToCd", "PerAcc")
                        )
                    );
                }
            }
            else
                return null;
        }


        /// <summary>
        /// Per-vehicle UMPD limit. It is omitted when CF.GetNumbersOnlyOrReturnEmpty returns an
        /// empty string for the vehicle's UMPDLimit.
        /// </summary>
        XElement CreateUninsuredMotoristCoveragePD(Auto auto)
        {
            var limit = CF.GetNumbersOnlyOrReturnEmpty(auto.UMPDLimit);
            if (!String.IsNullOrEmpty(limit))
            {
                return new XElement("Coverage",
                new XElement("CoverageCd", "UMPD"),
                new XElement("CoverageDesc", "Uninsured Motorist Property Damage"),
                new XElement("Limit",
                    new XElement("FormatInteger", limit)
                        )
                );
            }
            else
                return null;
        }

        /// <summary>
        /// Policy-level property damage limit written per accident. It is left out when the cleaned
        /// value is empty.
        /// </summary>
        XElement CreatePropertyDamageCoverage()
        {
            var limit = CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.PropertyDamage);
            if (!String.IsNullOrEmpty(limit))
            {
                return new XElement("Coverage",
                new XElement("CoverageCd", "PD"),
                new XElement("CoverageDesc", "Property Damage"),
                new XElement("Limit",
                    new XElement("FormatInteger", limit),
                    new XElement("LimitAppliesToCd", "PerAcc")
                        )
                    );
            }
            else
                return null;
        }

        /// <summary>
        /// Uses the pipDeductible value that Translator derives from the policy; an empty value
        /// omits the PIP coverage.
        /// </summary>
        XElement CreatePIPCoverage()
        {
            if (!String.IsNullOrEmpty(pipDeductible))
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", "PIP"),
                    new XElement("CoverageDesc", "Personal Injury Protection"),
                    new XElement("Deductible",
                        new XElement("FormatInteger", pipDeductible),
                        new XElement("LimitAppliesToCd", "PerPerson")
                    )
                );
            }
            else
                return null;
        }

        /// <summary>
        /// Any towing value other than blank or No Coverage gives the same fixed SELECTED limit, so
        /// the chosen amount is not carried over.
        /// </summary>
        XElement CreateTowing(Auto auto)
        {
            if (!String.IsNullOrEmpty(auto.Towing) && auto.Towing != "No Coverage")
            {
                return new XElement("Coverage",
                    new XElement("CoverageCd", "TL"),
                    new XElement("CoverageDesc", "Towing and Labor"),
                    new XElement("Limit", new XElement("FormatText", "SELECTED"))
                );
            }
            else
                return null;
        }

        /// <summary>
        /// Generic single-value coverage. Type names the child element that holds the value, such
        /// as Deductible or Limit, and an empty Value returns null.
        /// </summary>
        XElement CreateCoverageCd(string Code, string Value, string Type = "Deductible")
        {
            if (!String.IsNullOrEmpty(Value))
            {
                return new XElement("Coverage",
                new XElement("CoverageCd", Code),
                new XElement(Type,
                    new XElement("FormatInteger", Value)
                    )
                );
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Always emitted. A policy value containing CSL gives one combined limit from
        /// biPerAccident. Anything else gives a BI split, so a blank policy value still yields a BI
        /// element with empty limits.
        /// </summary>
        XElement CreateBodilyInjuryCoverage()
        {
            if (IsCSL(autoPolicy.BodilyInjury))
            {
                return new XElement("Coverage",
                new XElement("CoverageCd", "CSL"),
                new XElement("Limit", new XElement("FormatInteger", biPerAccident))
                );
            }
            else
            {
                return new XElement("Coverage",
                new XElement("CoverageCd", "BI"),
                new XElement("Limit",
                    new XElement("FormatInteger", biPerPerson),
                    new XElement("LimitAppliesToCd", "PerPerson")
                    ),
                new XElement("Limit",
                    new XElement("FormatInteger", biPerAccident),
                    new XElement("LimitAppliesToCd", "PerAcc")
                    )
                );
            }
        }

        /// <summary>
        /// Lazy iterator producing PersDriver1, PersDriver2 and so on in driversList order;
        /// GetDriverRef builds the same ids, so the two must keep the same indexing.
        /// </summary>
        private IEnumerable<XElement> CreatePersDrivers()
        {
            for (int x = 0; x < driversList.Count; x++)
            {
                Driver driver = driversList[x];

                string drvNum = "PersDriver" + (x + 1).ToString();

                yield return new XElement("PersDriver",
                               new XAttribute("id", drvNum),
                               CreateGeneralPartyInfo(driver),
                               CreateDriverInfo(driver),
                               CreatePersDriverInfo(driver)
                               );
            }
        }

        /// <summary>
        /// Only drivers whose RatedDriver is exactly Excluded get DriverTypeCd E and the
        /// excluded-insurer text; other drivers have both left out through CreateNodeIfNotBlank.
        /// GetDriverTraining must be evaluated before the DefensiveDriverDt argument, because it
        /// sets the shared date that argument reads.
        /// </summary>
        private XElement CreatePersDriverInfo(Driver driver)
        {
            string Hawkexclns = "";
            string DriverTypeCode = "";

            if (driver.RatedDriver == "Excluded")
            {
                DriverTypeCode = "E";
                Hawkexclns = "Not Insured";
            }

            return new XElement("PersDriverInfo",
                                    new XElement("DistantStudentInd", GetYNfromTrueFalse(driver.StudentOver100MilesAway)),
                                    new XElement("DriverRelationshipToApplicantCd", GetRelationshipToApplicant(driver.Relationship)),
                                    CreateNodeIfNotBlank("DriverTypeCd", DriverTypeCode),
                                    CreateNodeIfNotBlank("com.Hawksoft_ExcludedDriverInsuranceCompany", Hawkexclns),
                                    CreateFinancialResponsibilityFiling(driver.SR22FR44),
                                    new XElement("GoodStudentCd", GetYNfromTrueFalse(driver.GoodStudent)),
                                    CreateNodeIfNotBlank("DefensiveDriverCd", GetDriverTraining(driver)),
                                    CreateNodeIfNotBlank("DefensiveDriverDt", defensiveDriverCourseDate),
                                    new XElement("SuspensionRevocationDt")
                                    );
        }

        /// <summary>
        /// Returns Y and stores the course date in ACORD format only when the date is present,
        /// passes CF.IsDate, and CF.GetYearsDifferenceFromDate gives 3 or less. Otherwise both stay
        /// empty, so no earlier driver's date carries over.
        /// </summary>
        private string GetDriverTraining(Driver driver)
        {
            string driverTrainingCode = "";
            defensiveDriverCourseDate = "";

            if (!String.IsNullOrEmpty(driver.DefensiveDriverCourseDate) && CF.IsDate(driver.DefensiveDriverCourseDate))
            {
                if (CF.GetYearsDifferenceFromDate(driver.DefensiveDriverCourseDate) <= 3)
                {
                    driverTrainingCode = "Y";
                    defensiveDriverCourseDate = CF.CreateAcordDateTime(driver.DefensiveDriverCourseDate, true);
                }
            }
            return driverTrainingCode;
        }


        /// <summary>
        /// SR-22 and FR-44 both map to filing status Y; every other value maps to N.
        /// </summary>
        private XElement CreateFinancialResponsibilityFiling(string SR22)
        {
            return new XElement("FinancialResponsibilityFiling",
                new XElement("FilingStatusCd", GetSR22Code(SR22))
            );
        }

        /// <summary>
        /// Gender and marital status go through the local mappings. Education and occupation codes
        /// come from the Hawksoft helpers and are left out when blank.
        /// </summary>
        private XElement CreateDriverInfo(Driver driver)
        {
            return new XElement("DriverInfo",
                    new XElement("PersonInfo",
                          new XElement("GenderCd", GetGenderCode(driver.Gender)),
                          new XElement("BirthDt", CF.CreateAcordDateTime(driver.DateOfBirth, true)),
                          new XElement("MaritalStatusCd", GetMaritalStatusCode(driver.MaritalStatus)),
                          CreateNodeIfNotBlank("EducationLevelCd", Hawksoft.SetEducationCode(driver.EducationLevel)),
                          CreateNodeIfNotBlank("OccupationDesc", driver.Occupation),
                          CreateNodeIfNotBlank("OccupationClassCd", Hawksoft.SetOccupationCode(driver.Occupation)),
                            CreateDriversLicense(driver)
                            )
                    );
        }

        /// <summary>
        /// The license number is always passed through Encryption.DecryptIt, unlike the SSN, which
        /// is checked for a hyphen first.
        /// </summary>
        private XElement CreateDriversLicense(Driver driver)
        {
            var license = Encryption.DecryptIt(driver.LicenseNumber);
            // LicenseClassCd is written as the fixed text Valid for every driver.
            var licenseClass = "Valid";
            // The first-licensed date comes from CF.GetDriverDateFirstLicensed and is then
            // converted with CF.CreateAcordDateTime before it is written.
            var licenseDate = CF.GetDriverDateFirstLicensed(driver);
            licenseDate = CF.CreateAcordDateTime(licenseDate, true);

            return new XElement("DriversLicense",
                                new XElement("LicensedDt", licenseDate),
                               new XElement("DriversLicenseNumber", license),
                               new XElement("LicenseClassCd", licenseClass),
                               new XElement("StateProvCd", driver.LicenseState)
                               );
        }

        /// <summary>
        /// Policy header: the applicant and household block, the controlling state from GetState,
        /// the term dates, the prior insurance, and one DriverVeh link per vehicle.
        /// </summary>
        private XElement CreatePersPolicy()
        {
            return new XElement("PersPolicy",
                new XElement("LOBCd", "AUTO"),
                CreatePersApplicationInfo(),
                new XElement("ControllingStateProvCd", state),
                CreateContractTerm(),
                CreateOtherOrPriorPolicy(),
                CreateDriverVehs()
            );
        }

        /// <summary>
        /// Links each VehN to the driver whose full name matches the vehicle's PrimaryDriver.
        /// UsePct is always 100, so each vehicle gets exactly one link.
        /// </summary>
        private IEnumerable<XElement> CreateDriverVehs()
        {
            for (int x = 0; x < autosList.Count; x++)
            {
                string drvTag = GetDriverRef(autosList[x]);
                yield return new XElement("DriverVeh",
                                new XAttribute("DriverRef", drvTag),
                                new XAttribute("VehRef", "Veh" + (x + 1)),
                                new XElement("UsePct", "100"));

            }
        }

        /// <summary>
        /// County is looked up here as a side effect before the element is built. The household
        /// counts are simply the sizes of the driver and vehicle lists.
        /// </summary>
        private XElement CreatePersApplicationInfo()
        {
            county = GetCounty(client.Zip);

            return new XElement("PersApplicationInfo",
                                CreateInsuredOrPrincipal(),
                                new XElement("CurrentResidenceDt"),
                                new XElement("ResidenceOwnedRentedCd", residenceOwnership),
                                new XElement("NumResidentsInHousehold", driversList.Count.ToString()),
                                new XElement("NumVehsInHousehold", autosList.Count.ToString()),
                                new XElement("ResidenceTypeCd", residenceType)
                                );
        }


        /// <summary>
        /// Prior-carrier block: insurer name, expiration date, months with the prior insurer from
        /// monthsInsured, and the prior bodily injury limits.
        /// </summary>
        private XElement CreateOtherOrPriorPolicy()
        {
            return new XElement("OtherOrPriorPolicy",
                                new XElement("PolicyCd", "Prior"),
                                new XElement("InsurerName", autoPolicy.CurrentCarrier),
                                new XElement("ContractTerm",
                                       new XElement("ExpirationDt", CF.CreateAcordDateTime(autoPolicy.CurrentExpirationDate, true, true))
                                   ),
                                new XElement("LengthTimeWithPreviousInsurer",
                                       new XElement("NumUnits", monthsInsured),
                                       new XElement("UnitMeasurementCd", "Months")
                                   ),
                                    CreatPriorBodilyInjuryCoverage()
                                );
        }

        XElement CreatPriorBodilyInjuryCoverage()
        {
            // Prior limits are written exactly as split, without scaling: "100/300" becomes 100
            // and 300, unlike the current BI values, which are expanded to full dollars.
            string[] BodInj = GetPriorBodilyInjury();
            return new XElement("Coverage",
                new XElement("CoverageCd", "BI"),
                new XElement("Limit",
                    new XElement("FormatInteger", BodInj[0]),
                    new XElement("LimitAppliesToCd", "PerPerson")
                    ),
                new XElement("Limit",
                    new XElement("FormatInteger", BodInj[1]),
                    new XElement("LimitAppliesToCd", "PerAcc")
                    )
                );
        }

        /// <summary>
        /// Uses the term fields from Translator; the duration is the bare month count, with "6"
        /// when the policy term has no digits.
        /// </summary>
        private XElement CreateContractTerm()
        {
            return new XElement("ContractTerm",
                                new XElement("EffectiveDt", effectiveDate),
                                new XElement("ExpirationDt", expirationDate),
                    new XElement("DurationPeriod",
                                       new XElement("NumUnits", term)
                                   )
                            );
        }


        /// <summary>
        /// Applicant gender, birth date and marital status come from the client record through the
        /// same mappings used for drivers.
        /// </summary>
        private XElement CreateInsuredOrPrincipalInfo()
        {
            return new XElement("InsuredOrPrincipalInfo",
                    new XElement("InsuredOrPrincipalRoleCd", "Insured"),
                    new XElement("PersonInfo",
                                  new XElement("GenderCd", GetGenderCode(client.Gender)),
                                  new XElement("BirthDt", CF.CreateAcordDateTime(client.DateOfBirth, true)),
                                  new XElement("MaritalStatusCd", GetMaritalStatusCode(client.MaritalStatus))
                                  )
                    );
        }

        /// <summary>
        /// Returns null for a null or empty value. LINQ to XML ignores null content, so the node is
        /// simply left out.
        /// </summary>
        private XElement CreateNodeIfNotBlank(string Node, string Value)
        {
            if (!string.IsNullOrEmpty(Value))
            {
                return new XElement(Node, Value);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Fills every derived field the builders read and always returns true. Order matters: term
        /// is settled before expirationDate is computed from effectiveDate. A blank term becomes 6,
        /// so a blank-term policy that starts in January expires in July.
        /// </summary>
        private bool Translator()
        {
            term = CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.CurrentPolicyTerm);
            if (String.IsNullOrEmpty(term)) term = "6";
            effectiveDate = CF.CreateAcordDateTime(autoPolicy.EffectiveDate, true, true);
            // effectiveDate is parsed back by Convert.ToDateTime inside AddMonthsToDate, so the
            // format from CF.CreateAcordDateTime must be one the current culture can parse. An
            // empty effectiveDate makes the term count from today.
            expirationDate = AddMonthsToDate(effectiveDate, term);

            homePhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumber);
            altPhone = CF.GetNumbersOnlyOrReturnEmpty(client.PhoneNumberAlt);

            email = CF.GetValidEMail(client.EmailAddress);

            // Both residence fields come from the same ResidenceType answer: one maps to a
            // dwelling type and the other to owned or rented.
            residenceType = GetResidenceType(autoPolicy.ResidenceType);
            residenceOwnership = GetResidenceOwnership(autoPolicy.ResidenceType);
            bodilyInjury = GetBodilyInjury(autoPolicy.BodilyInjury);
            // Example: "25/50" maps to "25000/50000" and splits into 25000 per person and 50000
            // per accident. "100 CSL -or- 100/100/100" maps to "100000", which has no slash, so
            // per person is empty and per accident is 100000.
            string[] biSplit = bodilyInjury.Split('/');
            if (biSplit.Length == 2)
            {
                biPerPerson = biSplit[0];
                biPerAccident = biSplit[1];
            }
            else
            {
                biPerPerson = "";
                biPerAccident = bodilyInjury;
            }

            // Uninsured motorist CSL answers map to a doubled value such as "100000/100000", so
            // both parts are filled. No Coverage maps to empty, which leaves umPerAccident empty
            // and drops the coverage.
            uninsuredMotorist = GetUninsuredMotorist(autoPolicy.UninsuredMotorist);
            string[] umSplit = uninsuredMotorist.Split('/');
            if (umSplit.Length == 2)
            {
                umPerPerson = umSplit[0];
                umPerAccident = umSplit[1];
            }
            else
            {
                umPerPerson = "";
                umPerAccident = uninsuredMotorist;
            }

            pipDeductible = CF.GetNumbersOnlyOrReturnEmpty(autoPolicy.PIPDeductible);

            // Must come after the policy fields are read; see GetMonthsInsured for how the count
            // is reached.
            monthsInsured = GetMonthsInsured();

            return true;
        }

        /// <summary>
        /// Returns the first character in upper case, so a middle name starting with a lowercase j
        /// gives J; null or empty gives an empty string.
        /// </summary>
        private string GetInitial(string middleName)
        {
            if (!string.IsNullOrEmpty(middleName))
                return middleName.Substring(0, 1).ToUpper();
            else
                return "";

        }
        /// <summary>
        /// Maps an education label to a short code. Any unlisted label, including null, falls back
        /// to HSD.
        /// </summary>
        private string GetHawksoftEducationInfo(string educationLevel)
        {
            switch (educationLevel)
            {
                case "No High School Diploma":
                    return "LHS";
                case "High School Diploma":
                    return "HSD";
                case "Some College - No Degree":
                    return "SC";
                case "Vocational/Technical Degree":
                    return "VTD";
                case "Associates Degree":
                    return "AA";
                case "Bachelors":
                    return "BS";
                case "Masters":
                    return "MS";
                case "Phd":
                    return "PHD";
                case "Medical Degree":
                    return "MD";
                case "Law Degree":
                    return "JD";
                default:
                    return "HSD";
            }
        }

        /// <summary>
        /// Keeps the whole-year part of a numeric string: "7.5" gives 7, and ".5" gives 0 because
        /// the part before the dot is empty. Empty text or text that fails CF.IsNumeric also gives
        /// 0.
        /// </summary>
        private string GetYearsWorked(string occYears)
        {
            string hsYearsWorked = "";
            if (string.IsNullOrEmpty(occYears) || !CF.IsNumeric(occYears))
            {
                hsYearsWorked = "0";
            }
            else
            {
                var sSplit = occYears.Split('.');
                if (sSplit[0] == "")
                    hsYearsWorked = "0";
                else
                    hsYearsWorked = sSplit[0];
            }
            return hsYearsWorked;
        }
        /// <summary>
        /// Maps an industry label to a fixed abbreviated label; an unlisted label gives an empty
        /// string.
        /// </summary>
        internal string GetHawksoftIndustryCode(string industry)
        {
            switch (industry)
            {
                case "Homemaker/House person":
                    return "Homemaker/Houseprsn";
                case "Retired":
                    return "Retired";
                case "Disabled":
                    return "Disabled";
                case "Unemployed":
                    return "Unemployed";
                case "Student":
                    return "Student";
                case "Agriculture/Forestry/Fishing":
                    return "Agriclt/Forestry/Fish";
                case "Art/Design/Media":
                    return "Art/Design/Media";
                case "Banking/Finance/Real Estate":
                    return "Banking/Finance/RE";
                case "Business/Sales/Office":
                    return "Business/Sales/Offi";
                case "Construction/Energy Trades":
                    return "Construct/EnrgyTrds";
                case "Education/Library":
                    return "Education/Library";
                case "Engineer/Architect/Science/Math":
                    return "Engr/Archt/Sci/Math";
                case "Government/Military":
                    return "Government/Military";
                case "Information Technology":
                    return "Info Tech";
                case "Insurance":
                    return "Insurance";
                case "Legal/Law Enforcement/Security":
                    return "Lgl/Law Enfcmt/Sec";
                case "Maintenance/Repair/Housekeeping":
                    return "Maint/Rpr/Hsekeep";
                case "Manufacturing/Production":
                    return "Mfg/Production";
                case "Medical/Social Services/Religion":
                    return "Med/Soc Svcs/Relig";
                case "Personal Care/Service":
                    return "Person.Care/Service";
                case "Restaurant/Hotel Services":
                    return "Rest/Hotel Services";
                case "Sports/Recreation":
                    return "Sports/Recreation";
                case "Travel/Transportation/Warehousing":
                    return "Trvl/Trnsprt/Warehs";
                case "Other":
                    return "OTHER";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Owned home or condo gives OWNED and the two rental choices give RENTD. Mobile home,
        /// living with parents and other give N, and any unlisted value defaults to OWNED.
        /// </summary>
        private string GetResidenceOwnership(string Submitted)
        {
            //OWNED = Owned
            //RENTD = Rented
            //UNKNW = Other
            switch (Submitted)
            {
                case "Home (owned)":
                case "Condo (owned)":
                    return "OWNED";
                case "Apartment":
                case "Rental Home/Condo":
                    return "RENTD";
                case "Mobile Home":
                case "Live With Parents":
                case "Other":
                    return "N";
                default:
                    return "OWNED";
            }
        }
        /// <summary>
        /// A rental home or condo maps to DW like an owned home, and any unlisted value also gives
        /// DW.
        /// </summary>
        private string GetResidenceType(string Submitted)
        {
            //APT = Apartment 904
            // CD = Condo, Co-Op 902
            // DW = Dwelling  901
            // MH = Mobile Home  903
            // OTH = Other  900
            switch (Submitted)
            {
                case "Home (owned)":
                    return "DW";
                case "Condo (owned)":
                    return "CD";
                case "Apartment":
                    return "APT";
                case "Rental Home/Condo":
                    return "DW";
                case "Mobile Home":
                    return "MH";
                case "Live With Parents":
                    return "OTH";
                case "Other":
                    return "OTH";
                default:
                    return "DW";
            }
        }


        /// <summary>
        /// Returns two empty strings unless the prior limits split into exactly two parts on '/'.
        /// The PriorLiabilityLimits string itself must not be null.
        /// </summary>
        private string[] GetPriorBodilyInjury()
        {
            string[] sBI = new string[] { "", "" };
            var sSplit = autoPolicy.PriorLiabilityLimits.Split('/');
            if (sSplit.Length == 2)
            {
                sBI[0] = sSplit[0];
                sBI[1] = sSplit[1];
            }
            return sBI;
        }
        /// <summary>
        /// Starts at 6 months, which is kept when the year count cannot be converted, as with empty
        /// or non-numeric text. Zero years gives 7 when coverage was continuous for six or more
        /// months and 0 otherwise. Any other year count is multiplied by 12, so 3 gives 36.
        /// </summary>
        private string GetMonthsInsured()
        {
            string mthsInsured = "6";
            try
            {
                // A null string converts to 0 and takes the zero-year branch; text such as 2.5
                // throws and keeps the default of 6.
                int theYears = Convert.ToInt16(autoPolicy.YearsWithCurrentCarrier);
                if (theYears == 0)
                {
                    if (autoPolicy.CurrentlyInsured == "Continuous Insurance - 6+ months")
                    {
                        mthsInsured = "7";
                    }
                    else
                    {
                        mthsInsured = "0";
                    }
                }
                else
                {
                    mthsInsured = (theYears * 12).ToString();
                }
            }
            catch { }


            return mthsInsured;

        }
        /// <summary>
        /// Expands split limits to full dollars by adding 000 on each side of the slash, so
        /// "100/300" becomes "100000/300000". CSL answers become a single amount with no slash.
        /// Unlisted text passes through unchanged and is then split by Translator.
        /// </summary>
        private string GetBodilyInjury(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "10/20":
                case "15/30":
                case "25/25":
                case "25/50":
                case "50/50":
                case "50/100":
                case "100/100":
                case "100/300":
                case "250/500":
                case "300/300":
                case "500/500":
                case "1000/1000":
                    return Submitted.Replace("/", "000/") + "000";
                case "55 CSL -or- 50/50/50":
                    return "55000";
                case "100 CSL -or- 100/100/100":
                    return "100000";
                case "300 CSL -or- 300/300/250":
                case "300 CSL -or- 300/300/300":
                    return "300000";
                case "500 CSL -or- 500/500/500":
                    return "500000";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Uses the same thousands expansion as GetBodilyInjury, but CSL answers give a matched
        /// pair such as "300000/300000". Blank, No Coverage and any unlisted value give an empty
        /// string.
        /// </summary>
        private string GetUninsuredMotorist(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No Coverage":
                    return "";
                case "10/20":
                case "15/30":
                case "25/25":
                case "25/50":
                case "50/50":
                case "50/100":
                case "100/100":
                case "100/300":
                case "250/250":
                case "250/500":
                case "300/300":
                case "500/500":
                case "1000/1000":
                    return Submitted.Replace("/", "000/") + "000";
                case "55 CSL":
                    return "55000/55000";
                case "100 CSL":
                    return "100000/100000";
                case "300 CSL":
                    return "300000/300000";
                case "500 CSL":
                case "500 CSL500/500":
                    return "500000/500000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps relationship labels to short codes; Employee, Other and any unlisted value all give
        /// OT.
        /// </summary>
        private string GetRelationshipToApplicant(string Submitted)
        {
            switch (Submitted)
            {
                case "Insured":
                    return "IN";
                case "Spouse":
                    return "SP";
                case "Child":
                    return "CH";
                case "Parent":
                    return "P"; //hawksoft suggested this
                case "Relative":
                    return "L"; //hawksoft suggested this
                case "Domestic Partner":
                    return "D"; //hawksoft suggested this
                case "Employee":
                    return "OT"; //hawksoft suggested this
                case "Other":
                    return "OT";
                default:
                    return "OT"; //"No responses in the XML for requests that might make these unavailable. =no code to choose from in Hawksoft
            }
        }
        /// <summary>
        /// Sorts each label into one of three categories, Acc, Com or Vio. Unlisted labels default
        /// to Vio.
        /// </summary>
        private string GetViolationType(string Submitted)
        {
            // Acc = Accident
            //Com = Comprehensive
            // Vio = Violation
            switch (Submitted)
            {
                case "Accident - At Fault":
                    return "Acc";
                case "Accident - Not At Fault":
                    return "Acc";
                case "Careless/Reckless driving":
                    return "Vio";
                case "Carpool violation":
                    return "Vio";
                case "Comprehensive Claim < $1000":
                    return "Com";
                case "Comprehensive Claim > $1000":
                    return "Com";
                case "Drag Racing":
                    return "Vio";
                case "Driving Under The Influence":
                    return "Vio";
                case "Driving With A Suspended/Revoked License":
                    return "Vio";
                case "Failure To Report Accident":
                    return "Vio";
                case "Failure to stop for a school bus":
                    return "Vio";
                case "Failure to Yield":
                    return "Vio";
                case "Failure to Obey Traffic Device":
                    return "Vio";
                case "Felony Involving a Motor Vehicle":
                    return "Acc";
                case "Following Too Closely":
                    return "Vio";
                case "Improper child restraint":
                    return "Vio";
                case "Improper Passing":
                    return "Vio";
                case "Improper Turn":
                    return "Vio";
                case "Leave Scene of Accident":
                    return "Vio";
                case "Open Container":
                    return "Vio";
                case "Other Major Violations":
                    return "Vio";
                case "Other Minor Violation":
                    return "Vio";
                case "Seat belt violation":
                    return "Vio";
                case "Speeding 1 - 5 Over Limit":
                    return "Vio";
                case "Speeding 6 - 10 Over Limit":
                    return "Vio";
                case "Speeding 11 - 15 Over Limit":
                    return "Vio";
                case "Speeding 16 - 20 Over Limit":
                    return "Vio";
                case "Speeding 21+ Over Limit":
                    return "Vio";
                case "Unsafe vehicle/equipment":
                    return "Vio";
                case "Vehicular Manslaughter":
                    return "Acc";
                case "Wrong way/wrong lane":
                    return "Vio";
                default:
                    return "Vio";
            }
        }
        /// <summary>
        /// Maps each violation label to a fixed code string; several labels share a code, and an
        /// unlisted label gives an empty string.
        /// </summary>
        private string GetViolationCode(string Submitted)
        {

            switch (Submitted)
            {
                case "Accident - At Fault":
                    return "22010";
                case "Accident - Not At Fault":
                    return "S0002";
                case "Careless/Reckless driving":
                    return "84110";
                case "Carpool violation":
                    return "33410";
                case "Comprehensive Claim < $1000":
                    return "89010";
                case "Comprehensive Claim > $1000":
                    return "89010";
                case "Drag Racing":
                    return "31610";
                case "Driving Under The Influence":
                    return "52100";
                case "Driving With A Suspended/Revoked License":
                    return "12410";
                case "Failure To Report Accident":
                    return "82010";
                case "Failure to stop for a school bus":
                    return "82010";
                case "Failure to Yield":
                    return "32010";
                case "Failure to Obey Traffic Device":
                    return "33210";
                case "Felony Involving a Motor Vehicle":
                    return "S0060";
                case "Following Too Closely":
                    return "36100";
                case "Improper child restraint":
                    return "89010";
                case "Improper Passing":
                    return "33300";
                case "Improper Turn":
                    return "33300";
                case "Leave Scene of Accident":
                    return "22600";
                case "Open Container":
                    return "S0030";
                case "Other Major Violations":
                    return "82010";
                case "Other Minor Violation":
                    return "89010";
                case "Seat belt violation":
                    return "S0017";
                case "Speeding 1 - 5 Over Limit":
                    return "31100";
                case "Speeding 6 - 10 Over Limit":
                    return "31100";
                case "Speeding 11 - 15 Over Limit":
                    return "31100";
                case "Speeding 16 - 20 Over Limit":
                    return "31100";
                case "Speeding 21+ Over Limit":
                    return "31100";
                case "Unsafe vehicle/equipment":
                    return "89010";
                case "Vehicular Manslaughter":
                    return "55210";
                case "Wrong way/wrong lane":
                    return "35400";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps four license statuses to code words and returns any other value unchanged.
        /// </summary>
        private string GetLicenseClass(string Submitted)
        {
            if (Submitted == "Valid")
                return "Active";
            else if (Submitted == "Permanently Revoked")
                return "PermRevoked";
            else if (Submitted == "Never Licensed - Does not drive")
                return "NeverLicensed";
            else if (Submitted == "No License due to age or medical condition")
                return "NoLicenseAgeOrMedical";
            else
                return Submitted;
        }

        /// <summary>
        /// The comparison ignores case, so "male", "M" and "MALE" all give M. Null or anything else
        /// gives an empty string.
        /// </summary>
        private string GetGenderCode(string Submitted)
        {
            if (Submitted == null)
                return "";
            else if (Submitted.ToUpper() == "M" || Submitted.ToUpper() == "MALE")
                return "M";
            else if (Submitted.ToUpper() == "F" || Submitted.ToUpper() == "FEMALE")
                return "F";
            else
                return "";
        }
        /// <summary>
        /// Maps marital status labels to one-letter codes; both domestic partner forms give V, and
        /// an unlisted value, including null, gives S.
        /// </summary>
        private string GetMaritalStatusCode(string Submitted)
        {
            switch (Submitted)
            {
                case "Single":
                    return "S";
                case "Married":
                    return "M";
                case "Separated":
                    return "P"; //hawksoft suggested this
                case "Divorced":
                    return "D"; //types are P, D, M per hawksoft
                case "Widowed":
                    return "W";
                case "Domestic Partner":
                    return "V"; //hawksoft suggested this
                case "Other":
                    return "O"; // hawksoft suggested code
                case "Unknown":
                    return "U"; // hawksoft suggested code
                case "CivilUnionRegisteredDomesticPartner":
                    return "V";
                default:
                    return "S"; //No responses in the XML for requests that might make these unavailable. =no code to choose from in Hawksoft
            }
        }
        /// <summary>
        /// Only the SR-22 and FR-44 answers give Y; No and any other value give N.
        /// </summary>
        private string GetSR22Code(string Submitted)
        {
            switch (Submitted)
            {
                case "No":
                    return "N";
                case "SR-22 Required":
                    return "Y";
                case "FR-44 Required":
                    return "Y";
                default:
                    return "N";
            }
        }
        /// <summary>
        /// Any listed amount or Unlimited gives the Roadside Assistance label, No Coverage gives
        /// empty, and other text passes through unchanged.
        /// </summary>
        public string GetTowing(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "";
                case "25":
                case "50":
                case "75":
                case "100":
                case "200":
                case "Unlimited":
                    return "Roadside Assistance";
                default:
                    return Submitted;
            }
        }
        /// <summary>
        /// Estimates a purchase date by moving today back by a set number of months per ownership
        /// band: 8 months, 18 months, 36 months or 60 months. Matched bands return yyyy-MM-dd from
        /// AddMonthsToDate. "Less than 6 months" and any unlisted band keep today's date in the
        /// culture's short-date format.
        /// </summary>
        private string GetPurchaseDt(string Submitted)
        {
            string pDate = DateTime.Now.ToShortDateString();
            if (Submitted == "Less than 6 months")
            { }
            else if (Submitted == "6 months to 1 year")
            {
                pDate = AddMonthsToDate(pDate, "-8");
            }
            else if (Submitted == "1 to 2 years")
            {
                pDate = AddMonthsToDate(pDate, "-18");
            }
            else if (Submitted == "2 to 5 years")
            {
                pDate = AddMonthsToDate(pDate, "-36");
            }
            else if (Submitted == "5 or more years")
            {
                pDate = AddMonthsToDate(pDate, "-60");
            }
            return pDate;
        }
        /// <summary>
        /// Returns the id of the first driver whose trimmed "First Last" name equals the vehicle's
        /// PrimaryDriver exactly. The comparison is case-sensitive, and PersDriver1 is returned
        /// when nothing matches.
        /// </summary>
        private string GetDriverRef(Auto auto)
        {
            for (int x = 0; x < driversList.Count; x++)
            {
                Driver driver = driversList[x];

                // Trim removes the joining space when the first name is empty, so a driver with
                // only a last name can still match.
                string driverName = (driver.NameFirst + " " + driver.NameLast).Trim();

                if (driverName == auto.PrimaryDriver)
                {
                    return string.Format("PersDriver{0}", (x + 1));
                }
            }

            return "PersDriver1";
        }

        /// <summary>
        /// Exact labels are checked first. For other text, a lowercase search applies in order:
        /// driver plus passenger plus airbag gives FrontBoth, airbag plus belts gives Driver, then
        /// driver plus airbag gives Driver. "Driver &amp; Passenger Airbags" therefore gives
        /// FrontBoth, not Driver.
        /// </summary>
        private string GetAirBagCode(string restraintType)
        {
            switch (restraintType)
            {
                case "None":
                    return "";
                case "Automatic Seatbelts":
                    return "";
                case "Airbag (Drvr Side)":
                    return "Driver";
                case "Auto Stbelts/Drvr Airbag":
                    return "Driver";
                case "Airbag Both Sides":
                    return "FrontBoth";
                case "Auto Stbelts/Airbag Both":
                    return "FrontBoth";
                default:
                    if (!string.IsNullOrEmpty(restraintType) && restraintType.ToLower().Contains("driver") && restraintType.ToLower().Contains("passenger") && restraintType.ToLower().Contains("airbag"))
                        return "FrontBoth";
                    else if (!string.IsNullOrEmpty(restraintType) && restraintType.ToLower().Contains("airbag") && restraintType.ToLower().Contains("belts"))
                        return "Driver";
                    else if (!string.IsNullOrEmpty(restraintType) && restraintType.ToLower().Contains("driver") && restraintType.ToLower().Contains("airbag"))
                        return "Driver";
                    else
                        return "";
            }
        }

        /// <summary>
        /// Clears milesOneWay for every vehicle so a value never carries over to the next vehicle.
        /// Only To Work and To School store the vehicle's miles, and both give DW; unlisted use
        /// types give an empty code.
        /// </summary>
        private string GetVehicleUseCode(Auto auto)
        {
            milesOneWay = "";
            switch (auto.UseType)
            {
                case "Business":
                    return "BU";
                case "Farming":
                    return "FM";
                case "Pleasure":
                    return "PL";
                case "To Work":
                case "To School":
                    milesOneWay = auto.MilesOneWay;
                    return "DW";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Active and alarm-only give A, passive and combined give J, and recovery systems,
        /// etching, None and unlisted values give an empty code.
        /// </summary>
        private string GetAntiTheftCode(string antiTheft)
        {
            switch (antiTheft)
            {
                case "None":
                    return "";
                case "Active":
                    return "A";
                case "Alarm Only":
                    return "A";
                case "Passive":
                    return "J";
                case "Vehicle Recovery System":
                    return "";
                case "Both Active and Passive":
                    return "J";
                case "VIN# Etching":
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Cuts a 17-character VIN to its first 11 characters and returns any other length
        /// unchanged.
        /// </summary>
        private string GetStubVin(string vin)
        {
            if (vin.Length == 17)
            {
                vin = vin.Substring(0, 11);
            }

            return vin;
        }

        /// <summary>
        /// A VIN of 10 to 16 characters is upper-cased and passed to CF.CreateVINWithCheckSum.
        /// Seventeen or more, or fewer than ten, is returned as is. The VIN must not be null,
        /// because its Length is read directly.
        /// </summary>
        private string GetFullVin(string vin)
        {
            if (vin.Length >= 10 && vin.Length < 17)
            {
                vin = CF.CreateVINWithCheckSum(vin.ToUpper());
            }

            return vin;
        }

        /// <summary>
        /// Lets through only the listed deductible amounts as the same text; anything else,
        /// including blank, gives an empty string.
        /// </summary>
        private string GetUninsuredMotoristPropertyDamageDed(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "100":
                    return "100";
                case "200":
                    return "200";
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "1000":
                    return "1000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Moves a dollar limit into a band in thousands: 7500, 10000 and 15000 give 15, and 20000
        /// and 25000 give 25. Unlisted amounts give an empty string.
        /// </summary>
        private string GetUninsuredMotoristPropertyDamageLimit(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                    return "";
                case "7500":
                case "10000":
                case "15000":
                    return "15";
                case "20000":
                case "25000":
                    return "25";
                case "50000":
                    return "50";
                case "100000":
                    return "100";
                case "200000":
                    return "200";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps collision deductibles onto the allowed set: 0 and 50 give 100, 200 gives 250, and
        /// 2000, 2500 and 5000 give 2000. Blank, No Coverage and unlisted values give empty.
        /// </summary>
        private string GetCollision(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "No Coverage":
                    return "";
                case "0":
                case "50":
                case "100":
                    return "100";
                case "200":
                case "250":
                    return "250";
                case "500":
                    return "500";
                case "750":
                    return "750";
                case "1000":
                    return "1000";
                case "1500":
                    return "1500";
                case "2000":
                case "2500":
                case "5000":
                    return "2000";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps rental per-day/per-occurrence pairs to a single amount, for example "30/900" gives
        /// 35; both 40/1200 and 50/1500 give 50.
        /// </summary>
        private string GetRentalCarValue(string Submitted)
        {
            switch (Submitted)
            {
                case "No Coverage":
                    return "";
                case "20/600":
                    return "25";
                case "30/900":
                    return "35";
                case "40/1200":
                    return "50";
                case "50/1500":
                    return "50";
                default:
                    return "";
            }
        }
        /// <summary>
        /// True only when the text is non-empty and contains "CSL"; the check is case-sensitive.
        /// </summary>
        private bool IsCSL(string Submitted)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("CSL"))
                return true;
            else
                return false;

        }


        /// <summary>
        /// The policy's GarageState wins when set. Otherwise the first vehicle's GarageLocation
        /// decides. With no vehicles, or a new location that has too few parts, the client's state
        /// is used.
        /// </summary>
        private string GetState()
        {
            if (!string.IsNullOrEmpty(autoPolicy.GarageState))
            {
                return autoPolicy.GarageState;
            }
            else if (autosList.Count > 0)
            {
                Auto auto = autosList[0];
                // The garage choice is expected as a label, optionally followed by '*' and
                // location details. Only the part before the first '*' selects the branch.
                string[] Split = auto.GarageLocation.Split('*');

                switch (Split[0].Trim())
                {
                    case "Same As The Mailing Address":
                        return client.State;
                    case "Same As The Property Address":
                        return ho.State;
                    case "Add New Location":
                        // A new location must carry text after the '*'. Its colon-separated parts
                        // are used only when there are more than four of them, and the fourth
                        // part, index 3, is taken as the state.
                        string[] locSplit = Split[1].Split(':');
                        if (locSplit.Length > 4)
                            return locSplit[3].Trim();
                        break;
                    default:
                        return client.State;
                }
            }
            return client.State;
        }


        /// <summary>
        /// Looks up counties by the first five characters of the zip through
        /// QRFrontDoor.QRFrontDoorClient.GetCountyByZip and takes the first result. A missing zip,
        /// one shorter than five characters, or an empty result gives an empty string.
        /// </summary>
        private string GetCounty(string zip)
        {
            if (string.IsNullOrEmpty(zip) || zip.Length < 5)
                return "";
            List<string> counties = QRFrontDoor.QRFrontDoorClient.GetCountyByZip(zip.Substring(0, 5));
            if (counties.Count > 0)
                return counties[0];
            else
                return "";
        }

        /// <summary>
        /// Joins both street lines with a space and trims, so an empty second line leaves no
        /// trailing space.
        /// </summary>
        private string GetFullStreetAddress()
        {
            return (client.Address + " " + client.Address2).Trim();
        }


        /// <summary>
        /// Only the exact forms NO, No and N give N; every other value, including null, empty or
        /// lowercase "no", gives Y.
        /// </summary>
        private string GetYNfromYesNo(string Submitted)
        {
            switch (Submitted)
            {
                case "NO":
                case "No":
                case "N":
                    return "N";
                default:
                    return "Y";
            }
        }
        private string GetYNfromTrueFalse(bool Submitted)
        {
            if (Submitted)
                return "Y";
            else
                return "N";
        }
        /// <summary>
        /// Moves a date by a signed month count and returns it as yyyy-MM-dd. An empty date counts
        /// from now. DateTime.AddMonths clamps to the end of the month, so the 31st plus one month
        /// lands on the last day of a shorter month.
        /// </summary>
        private string AddMonthsToDate(string theDate, string Mths)
        {
            string newDate = "";
            // The month count is text here, so callers pass values such as "6" or "-18" and
            // CF.ConvertStringToInteger turns them into the integer used below.
            int theMths = CF.ConvertStringToInteger(Mths);
            DateTime resultDate;
            if (string.IsNullOrEmpty(theDate))
            {
                resultDate = DateTime.Now;
                resultDate = resultDate.AddMonths(theMths);
                newDate = resultDate.ToString("yyyy-MM-dd");
            }
            else
            {
                // A non-empty date must parse under the current culture; Convert.ToDateTime throws
                // a FormatException otherwise.
                resultDate = Convert.ToDateTime(theDate).AddMonths(theMths);
                newDate = resultDate.ToString("yyyy-MM-dd");
            }

            return newDate;
        }

        /// <summary>
        /// StringWriter reports UTF-16 by default. Overriding Encoding makes an XDocument saved
        /// through this writer declare utf-8, matching the declaration used for the saved files.
        /// </summary>
        private class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }
    }
}
