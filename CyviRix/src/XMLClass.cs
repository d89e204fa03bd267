/*
 * Reads and writes XML files and in-memory XmlDocument objects that hold the application's client
 * records. CreateBackupXML copies the current QRGlobals client, ho, autoPolicy, driver and auto
 * data into a new document rooted at Client and saves it under a generated file name. To do this
 * it first creates container elements with AppendBackupXMLWithNewNode and then fills child
 * elements with AppendBackupXML. The file-based helpers (SetNodeValue, AppendXML, GetNodeValue and
 * others) load a file, read or change one node and often save it again, calling CreateXML first
 * when the file is missing. The Get...Info methods read party, address, dwelling and coverage data
 * from an already loaded document and turn codes into display text through the private Set...
 * helpers; GetClientAndAddressInfo and GetDwellingInfo also replace QRGlobals.client or
 * QRGlobals.ho.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Holds only static members and no fields, so every method works on the document or file
    /// passed to it or on the QRGlobals state it reads and writes.
    /// </summary>
    class XMLClass
    {

        /// <summary>
        /// Builds the whole backup document in memory from QRGlobals.client, QRGlobals.ho,
        /// QRGlobals.autoPolicy, QRGlobals.DriversList and QRGlobals.AutosList, then writes it to
        /// disk once at the end. Those globals must be set before the call, because client, ho and
        /// autoPolicy are dereferenced without null checks. The document is laid out as a flat
        /// Client element with one child per field, plus AutoPolicy, DriverN and AutoN child
        /// groups.
        /// </summary>
        public static void CreateBackupXML(string folder="")
        {
            // A null or empty folder argument falls back to QRGlobals.HistoryFolder, so the
            // default parameter value "" always means the history folder.
            if (string.IsNullOrEmpty(folder))
                folder = QRGlobals.HistoryFolder;
            // The file name is last name, first name and the string from
            // CF.CreateRandomIdReturnString, joined with underscores.
            string fName = QRGlobals.client.NameLast + "_" + QRGlobals.client.NameFirst + "_" + CF.CreateRandomIdReturnString();

            // Removes the characters / < > : " | ? * and \ so that a name typed by a user cannot
            // break the path. For example, last name "Smith/Jones" and first name "Ann" give
            // "SmithJones_Ann_" followed by the CF value.
            fName = fName.Replace("/", "").Replace("<", "").Replace(">", "").Replace(":", "")
                     .Replace("\"", "").Replace("|", "").Replace("?", "").Replace("*", "").Replace("\\", "");
            fName += ".xml";

            // The global is set before the document is built, so QRGlobals.XMLFileName holds the
            // new path even if a later step throws before the save.
            QRGlobals.XMLFileName = Path.Combine(folder, fName);

            XmlDocument xDoc = new XmlDocument();
            // Passing null for encoding and standalone leaves only the version in the declaration.
            XmlDeclaration xDecl = xDoc.CreateXmlDeclaration("1.0", null, null);
            xDoc.AppendChild(xDecl);
            //Root Node
            XmlElement RootNode = xDoc.CreateElement("Client");
            // The Client root must exist before any AppendBackupXML call, because that method
            // looks up its parent path and appends to it; if the parent is missing the lookup
            // returns null and the append fails.
            xDoc.AppendChild(RootNode);
            //Client Node
            AppendBackupXML(xDoc, "Client", "ClientLeadId", QRGlobals.client.Id.ToString());
            AppendBackupXML(xDoc, "Client", "HOPropertyId", QRGlobals.ho.Id.ToString());
            AppendBackupXML(xDoc, "Client", "AgencyIQLeadId", QRGlobals.client.AgencyIQLeadId);
            AppendBackupXML(xDoc, "Client", "AgencyIQClientId", QRGlobals.client.AgencyIQClientId);
            AppendBackupXML(xDoc, "Client", "AgencyIQPropertyId", QRGlobals.client.AgencyIQPropertyId);
            AppendBackupXML(xDoc, "Client", "AgencyIQAutoPolicyId", QRGlobals.client.AgencyIQAutoPolicyId);
            AppendBackupXML(xDoc, "Client", "Assigned", QRGlobals.client.Assigned);
            AppendBackupXML(xDoc, "Client", "EntityType", QRGlobals.client.EntityType);
            AppendBackupXML(xDoc, "Client", "NamePrefix", QRGlobals.client.NamePrefix);
            AppendBackupXML(xDoc, "Client", "NameFirst", QRGlobals.client.NameFirst);
            AppendBackupXML(xDoc, "Client", "NameMiddle", QRGlobals.client.NameMiddle);
            AppendBackupXML(xDoc, "Client", "NameLast", QRGlobals.client.NameLast);
            AppendBackupXML(xDoc, "Client", "NameSuffix", QRGlobals.client.NameSuffix);
            AppendBackupXML(xDoc, "Client", "DateOfBirth", QRGlobals.client.DateOfBirth);
            AppendBackupXML(xDoc, "Client", "PhoneEvening", QRGlobals.client.PhoneNumberAlt);
            AppendBackupXML(xDoc, "Client", "PhoneDay", QRGlobals.client.PhoneNumber);
            AppendBackupXML(xDoc, "Client", "PhoneCell", QRGlobals.client.PhoneCell);
            AppendBackupXML(xDoc, "Client", "Occupation", QRGlobals.client.Occupation);
            AppendBackupXML(xDoc, "Client", "MaritalStatus", QRGlobals.client.MaritalStatus);
            AppendBackupXML(xDoc, "Client", "EducationLevel", QRGlobals.client.EducationLevel);
            AppendBackupXML(xDoc, "Client", "EmailAddress", QRGlobals.client.EmailAddress);
            AppendBackupXML(xDoc, "Client", "CoApplicantNamePrefix", QRGlobals.client.CoApplicantNamePrefix);
            AppendBackupXML(xDoc, "Client", "CoApplicantNameFirst", QRGlobals.client.CoApplicantNameFirst);
            AppendBackupXML(xDoc, "Client", "CoApplicantNameMiddle", QRGlobals.client.CoApplicantNameMiddle);
            AppendBackupXML(xDoc, "Client", "CoApplicantNameLast", QRGlobals.client.CoApplicantNameLast);
            AppendBackupXML(xDoc, "Client", "CoApplicantNameSuffix", QRGlobals.client.CoApplicantNameSuffix);
            AppendBackupXML(xDoc, "Client", "CoApplicantDateOfBirth", QRGlobals.client.CoApplicantDateOfBirth);
            AppendBackupXML(xDoc, "Client", "CoApplicantMaritalStatus", QRGlobals.client.CoApplicantMaritalStatus);
            AppendBackupXML(xDoc, "Client", "CoApplicantEducation", QRGlobals.client.CoApplicantEducation);
            AppendBackupXML(xDoc, "Client", "CoApplicantOccupation", QRGlobals.client.CoApplicantOccupation);
            // This value and a few others (NoLapses, PoolFence) go through ToString without
            // ToLower, so a bool is stored as "True" or "False". GetBooleanNodeValue lowercases
            // before comparing, so it reads either casing.
            AppendBackupXML(xDoc, "Client", "Internatiuonal", QRGlobals.client.International.ToString());
            AppendBackupXML(xDoc, "Client", "MailingAddress", QRGlobals.client.Address);
            AppendBackupXML(xDoc, "Client", "MailingAddress2", QRGlobals.client.Address2);
            AppendBackupXML(xDoc, "Client", "MailingCity", QRGlobals.client.City);
            AppendBackupXML(xDoc, "Client", "MailingState", QRGlobals.client.State);
            AppendBackupXML(xDoc, "Client", "MailingZip", QRGlobals.client.Zip);
            AppendBackupXML(xDoc, "Client", "MailingProvince", QRGlobals.client.Province);
            AppendBackupXML(xDoc, "Client", "MailingCountry", QRGlobals.client.Country);

            // From here on the values come from QRGlobals.ho but are still direct children of
            // Client. Their names must differ from the client fields above, which is why the
            // client's address uses Mailing... names and these use Address, City, State and so on.
            AppendBackupXML(xDoc, "Client", "FormType", QRGlobals.ho.FormType);
            AppendBackupXML(xDoc, "Client", "Address", QRGlobals.ho.Address);
            AppendBackupXML(xDoc, "Client", "Address2", QRGlobals.ho.Address2);
            AppendBackupXML(xDoc, "Client", "City", QRGlobals.ho.City);
            AppendBackupXML(xDoc, "Client", "State", QRGlobals.ho.State);
            AppendBackupXML(xDoc, "Client", "Zip", QRGlobals.ho.Zip);
            AppendBackupXML(xDoc, "Client", "County", QRGlobals.ho.County);
            AppendBackupXML(xDoc, "Client", "PurchaseDate", QRGlobals.ho.PurchaseDate);
            AppendBackupXML(xDoc, "Client", "UsageType", QRGlobals.ho.UsageType);
            AppendBackupXML(xDoc, "Client", "MonthsOwnerOccupied", QRGlobals.ho.MonthsOwnerOccupied);
            AppendBackupXML(xDoc, "Client", "NewPurchase", QRGlobals.ho.NewPurchase);
            AppendBackupXML(xDoc, "Client", "CurrentlyInsured", QRGlobals.ho.CurrentlyInsured);
            AppendBackupXML(xDoc, "Client", "MilesToCoast", QRGlobals.ho.MilesToCoast);
            // ToString().ToLower() on a bool gives "true" or "false", the form GetBooleanNodeValue
            // tests for.
            AppendBackupXML(xDoc, "Client", "WithInCityLimits", QRGlobals.ho.WithinCityLimits.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "PurchasePrice", QRGlobals.ho.PurchasePrice);
            AppendBackupXML(xDoc, "Client", "YearBuilt", QRGlobals.ho.YearBuilt);
            AppendBackupXML(xDoc, "Client", "StructureType", QRGlobals.ho.StructureType);
            AppendBackupXML(xDoc, "Client", "RoofShape", QRGlobals.ho.RoofShape);
            AppendBackupXML(xDoc, "Client", "ConstructionType", QRGlobals.ho.ConstructionType);
            AppendBackupXML(xDoc, "Client", "Construction", QRGlobals.ho.Construction);
            AppendBackupXML(xDoc, "Client", "UpdateRoofYear", QRGlobals.ho.UpdateRoofYear);
            AppendBackupXML(xDoc, "Client", "Families", QRGlobals.ho.Families);
            AppendBackupXML(xDoc, "Client", "FoundationType", QRGlobals.ho.FoundationType);
            AppendBackupXML(xDoc, "Client", "GatedCommunity", QRGlobals.ho.GatedCommunity);
            AppendBackupXML(xDoc, "Client", "FireAlarm", QRGlobals.ho.FireAlarm);
            AppendBackupXML(xDoc, "Client", "BurglarAlarm", QRGlobals.ho.BurglarAlarm);
            AppendBackupXML(xDoc, "Client", "FireHydrant", QRGlobals.ho.FireHydrant);
            AppendBackupXML(xDoc, "Client", "FireStation", QRGlobals.ho.FireStation);
            AppendBackupXML(xDoc, "Client", "BusinessOnPremises", QRGlobals.ho.BusinessOnPremises);
            AppendBackupXML(xDoc, "Client", "CoverageA", QRGlobals.ho.CoverageA);
            AppendBackupXML(xDoc, "Client", "CoverageB", QRGlobals.ho.CoverageB);
            AppendBackupXML(xDoc, "Client", "CoverageBPercent", QRGlobals.ho.CoverageBPercent);
            AppendBackupXML(xDoc, "Client", "CoverageC", QRGlobals.ho.CoverageC);
            AppendBackupXML(xDoc, "Client", "CoverageD", QRGlobals.ho.CoverageD);
            AppendBackupXML(xDoc, "Client", "CoverageE", QRGlobals.ho.CoverageE);
            AppendBackupXML(xDoc, "Client", "CoverageF", QRGlobals.ho.CoverageF);
            AppendBackupXML(xDoc, "Client", "HurricaneDeductible", QRGlobals.ho.HurricaneDeductible);
            AppendBackupXML(xDoc, "Client", "AllOtherPerilsDeductible", QRGlobals.ho.AllOtherPerilsDeductible);
            AppendBackupXML(xDoc, "Client", "PolicyEffectiveDate", QRGlobals.ho.PolicyEffectiveDate);
            AppendBackupXML(xDoc, "Client", "PropertyCurrentPolicyExpDate", QRGlobals.ho.PropertyCurrentPolicyExpDate);
            AppendBackupXML(xDoc, "Client", "NoLapses", QRGlobals.ho.AnyLapses.ToString());
            AppendBackupXML(xDoc, "Client", "Claims", QRGlobals.ho.Claims);
            AppendBackupXML(xDoc, "Client", "ClaimsInfo", QRGlobals.ho.ClaimsInfo);
            AppendBackupXML(xDoc, "Client", "CurrentCarrier", QRGlobals.ho.CurrentCarrier);
            // CurrentAnnualPremium and CurrentCarrier also appear under Client/AutoPolicy.
            // NodeExists checks the full path (//Client/CurrentAnnualPremium against
            // //Client/AutoPolicy/CurrentAnnualPremium), so both elements are created and neither
            // overwrites the other.
            AppendBackupXML(xDoc, "Client", "CurrentAnnualPremium", QRGlobals.ho.CurrentAnnualPremium);
            AppendBackupXML(xDoc, "Client", "SecondaryWaterResistance", QRGlobals.ho.SecondaryWaterResistance);
            AppendBackupXML(xDoc, "Client", "RoofCovering", QRGlobals.ho.RoofCovering);
            AppendBackupXML(xDoc, "Client", "RoofDeckAttachment", QRGlobals.ho.RoofDeckAttachment);
            AppendBackupXML(xDoc, "Client", "OpeningProtection", QRGlobals.ho.OpeningProtection);
            AppendBackupXML(xDoc, "Client", "RoofWallConnection", QRGlobals.ho.RoofWallConnection);
            AppendBackupXML(xDoc, "Client", "HaveWindMitForm", QRGlobals.ho.HaveWindMitForm.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "WindMitInspectionCompany", QRGlobals.ho.WindMitInspectionCompany);
            AppendBackupXML(xDoc, "Client", "WindMitigationInspectionDate", QRGlobals.ho.WindMitigationInspectionDate);
            AppendBackupXML(xDoc, "Client", "BuildingCode", QRGlobals.ho.BuildingCode);
            AppendBackupXML(xDoc, "Client", "SumpPump", QRGlobals.ho.WaterBackup.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "Smokers", QRGlobals.ho.Smokers.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "OpenWaterExposure", QRGlobals.ho.OpenWaterExposure.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "EPolicy", QRGlobals.ho.EPolicy.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "AccreditedBuilder", QRGlobals.ho.AccreditedBuilder.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "WoodBurningStove", QRGlobals.ho.WoodBurningStove.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "AccreditedBuilderName", QRGlobals.ho.AccreditedBuilderName);
            AppendBackupXML(xDoc, "Client", "OptionalPersonalPropertyReplacementCost", QRGlobals.ho.OptionalPersonalPropertyReplacementCost.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "WaterDamageExclusion", QRGlobals.ho.WaterDamageExclusion.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "PersonalInjuryCoverage", QRGlobals.ho.PersonalInjuryCoverage.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "IncreaseReplacementCostOnDwelling", QRGlobals.ho.IncreaseReplacementCostOnDwelling.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "DogLiability", QRGlobals.ho.DogLiability.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "SinkholeCoverage", QRGlobals.ho.SinkholeCoverage.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "TheftVandalism", QRGlobals.ho.TheftVandalism.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "AdditionalLowOrdinance", QRGlobals.ho.AdditionalLawOrdinance);
            AppendBackupXML(xDoc, "Client", "Stories", QRGlobals.ho.Stories);
            AppendBackupXML(xDoc, "Client", "SquareFeet", QRGlobals.ho.SquareFeet);
            AppendBackupXML(xDoc, "Client", "WallHeight", QRGlobals.ho.WallHeight);
            AppendBackupXML(xDoc, "Client", "RoofMaterial", QRGlobals.ho.RoofMaterial);
            AppendBackupXML(xDoc, "Client", "Kitchen1Type", QRGlobals.ho.Kitchen1Type);
            // Bath1 holds the full-bath fields and Bath2 holds the half-bath fields, so code that
            // reads the backup must use this pairing.
            AppendBackupXML(xDoc, "Client", "Bath1Type", QRGlobals.ho.FullBathType);
            AppendBackupXML(xDoc, "Client", "Bath1Count", QRGlobals.ho.FullBathCount);
            AppendBackupXML(xDoc, "Client", "Bath2Type", QRGlobals.ho.HalfBathType);
            AppendBackupXML(xDoc, "Client", "Bath2Count", QRGlobals.ho.HalfBathCount);
            AppendBackupXML(xDoc, "Client", "Pool", QRGlobals.ho.Pool);
            AppendBackupXML(xDoc, "Client", "PoolFence", QRGlobals.ho.PoolFence.ToString());
            AppendBackupXML(xDoc, "Client", "PoolDivingboardSlide", QRGlobals.ho.PoolDivingboardSlide.ToString().ToLower());
            AppendBackupXML(xDoc, "Client", "PorchDeckPatio", QRGlobals.ho.PorchDeckPatio);
            AppendBackupXML(xDoc, "Client", "CentralHeatAndAir", QRGlobals.ho.CentralHeatAndAir);
            AppendBackupXML(xDoc, "Client", "Fireplaces", QRGlobals.ho.Fireplaces);
            AppendBackupXML(xDoc, "Client", "Stoves", QRGlobals.ho.Stoves);
            AppendBackupXML(xDoc, "Client", "Carpet", QRGlobals.ho.Carpet);
            AppendBackupXML(xDoc, "Client", "Hardwood", QRGlobals.ho.Hardwood);
            AppendBackupXML(xDoc, "Client", "Tile", QRGlobals.ho.Tile);
            AppendBackupXML(xDoc, "Client", "Vinyl", QRGlobals.ho.Vinyl);
            AppendBackupXML(xDoc, "Client", "QualityGrade", QRGlobals.ho.QualityGrade);
            AppendBackupXML(xDoc, "Client", "FoundationShape", QRGlobals.ho.FoundationShape);


            // When underwriting is null this whole group of elements is left out of the file.
            // Readers must treat a missing element as absent, not as false.
            if (QRGlobals.ho.underwriting != null)
            {
                AppendBackupXML(xDoc, "Client", "Bankruptcy", QRGlobals.ho.underwriting.Bankruptcy.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "BankruptcyYears", QRGlobals.ho.underwriting.BankruptcyYears.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "InsuranceCanceled", QRGlobals.ho.underwriting.InsuranceCanceled.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "Conviction", QRGlobals.ho.underwriting.Conviction.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "MoreThan5Acres", QRGlobals.ho.underwriting.MoreThan5Acres.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "NotVisible", QRGlobals.ho.underwriting.NotVisible.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "OnCliff", QRGlobals.ho.underwriting.OnCliff.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "OverEarthquake", QRGlobals.ho.underwriting.OverEarthquake.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "NearIndustrial", QRGlobals.ho.underwriting.NearIndustrial.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "SinkholeActivity", QRGlobals.ho.underwriting.SinkholeActivity.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "ExistingDamage", QRGlobals.ho.underwriting.ExistingDamage.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "FireViolations", QRGlobals.ho.underwriting.FireViolations.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "CircuitBreakerType", QRGlobals.ho.underwriting.CircuitBreakerType.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "ElectricAmps", QRGlobals.ho.underwriting.ElectricAmps.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "PropertyConverted", QRGlobals.ho.underwriting.PropertyConverted.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "GarageConverted", QRGlobals.ho.underwriting.GarageConverted.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "FoundationSecured", QRGlobals.ho.underwriting.FoundationNotSecured.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "WaterHeaterSecured", QRGlobals.ho.underwriting.WaterHeaterNotSecured.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "CrippleWalls", QRGlobals.ho.underwriting.CrippleWalls.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "CrippleWallsBraced", QRGlobals.ho.underwriting.CrippleWallsBraced.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "ViciousDog", QRGlobals.ho.underwriting.ViciousDog.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "FarmAnimals", QRGlobals.ho.underwriting.FarmAnimals.ToString().ToLower());
                // Free-text descriptions also pass through ToLower, so the stored text is always
                // lowercase, whatever its original case.
                AppendBackupXML(xDoc, "Client", "FarmAnimalDesc", QRGlobals.ho.underwriting.FarmAnimalDesc.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "ExoticAnimals", QRGlobals.ho.underwriting.ExoticAnimals.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "ExoticAnimalDesc", QRGlobals.ho.underwriting.ExoticAnimalDesc.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "AbandonedVehicle", QRGlobals.ho.underwriting.AbandonedVehicle.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "RoommatesBoarders", QRGlobals.ho.underwriting.RoommatesBoarders.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "DomesticEmployee", QRGlobals.ho.underwriting.DomesticEmployee.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "Trampoline", QRGlobals.ho.underwriting.Trampoline.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "SkateboardRamp", QRGlobals.ho.underwriting.SkateboardRamp.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "RentalTerm", QRGlobals.ho.underwriting.RentalTerm.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "FireExtinguisher", QRGlobals.ho.underwriting.FireExtinguisher.ToString().ToLower());
                AppendBackupXML(xDoc, "Client", "Deadbolts", QRGlobals.ho.underwriting.Deadbolts.ToString().ToLower());
            }
            // The container elements are created before they are filled. AutoPolicy must exist
            // before the AppendBackupXML calls below that use it as a parent. Drivers and Autos
            // stay empty, because each DriverN and AutoN element is added as a direct child of
            // Client.
            AppendBackupXMLWithNewNode(xDoc, "Client", "Quotes");
            AppendBackupXMLWithNewNode(xDoc, "Client", "AutoPolicy");
            AppendBackupXMLWithNewNode(xDoc, "Client", "Drivers");
            AppendBackupXMLWithNewNode(xDoc, "Client", "Autos");

            //AutoPolicy Node
            AppendBackupXML(xDoc, "Client/AutoPolicy", "YearsAtCurrentResidence", QRGlobals.autoPolicy.YearsAtCurrentResidence);
            // This CurrentCarrier is read from autoPolicy, not ho, and lands under
            // Client/AutoPolicy.
            AppendBackupXML(xDoc, "Client/AutoPolicy", "CurrentCarrier", QRGlobals.autoPolicy.CurrentCarrier);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "CurrentExpirationDate", QRGlobals.autoPolicy.CurrentExpirationDate);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "CurrentPolicyTerm", QRGlobals.autoPolicy.CurrentPolicyTerm);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "CurrentAnnualPremium", QRGlobals.autoPolicy.CurrentAnnualPremium);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "PriorLiabilityLimits", QRGlobals.autoPolicy.PriorLiabilityLimits);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "EffectiveDate", QRGlobals.autoPolicy.EffectiveDate);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "BodilyInjury", QRGlobals.autoPolicy.BodilyInjury);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "UninsuredMotorist", QRGlobals.autoPolicy.UninsuredMotorist);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "PropertyDamage", QRGlobals.autoPolicy.PropertyDamage);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "MedicalPayments", QRGlobals.autoPolicy.MedicalPayments);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "PIPDeductible", QRGlobals.autoPolicy.PIPDeductible);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "WageLoss", QRGlobals.autoPolicy.WageLoss);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "AAAMember", QRGlobals.autoPolicy.AAAMember);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "ResidenceType", QRGlobals.autoPolicy.ResidenceType);
            AppendBackupXML(xDoc, "Client/AutoPolicy", "StackedCoverage", QRGlobals.autoPolicy.StackedCoverage.ToString().ToLower());

            // Driver groups are numbered from 1. With two drivers in the list the loop creates
            // Client/Driver1 and Client/Driver2, each holding its own copy of the field names
            // below.
            for (int i = 0; i < QRGlobals.DriversList.Count; i++)
            {
                // AppendBackupXMLWithNewNode checks for the name anywhere in the document, so each
                // DriverN name must be unique. The numbering guarantees this.
                AppendBackupXMLWithNewNode(xDoc, "Client", "Driver" + (i + 1).ToString());
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "Relationship", QRGlobals.DriversList[i].Relationship);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "NamePrefix", QRGlobals.DriversList[i].NamePrefix);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "NameFirst", QRGlobals.DriversList[i].NameFirst);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "NameMiddle", QRGlobals.DriversList[i].NameMiddle);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "NameLast", QRGlobals.DriversList[i].NameLast);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "NameSuffix", QRGlobals.DriversList[i].NameSuffix);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "MaritalStatus", QRGlobals.DriversList[i].MaritalStatus);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "EducationLevel", QRGlobals.DriversList[i].EducationLevel);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "DateOfBirth", QRGlobals.DriversList[i].DateOfBirth);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "Occupation", QRGlobals.DriversList[i].Occupation);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "OccupationTitle", QRGlobals.DriversList[i].OccupationTitle);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "OccupationYears", QRGlobals.DriversList[i].OccupationYears);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "SSN", QRGlobals.DriversList[i].SSN);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "Gender", QRGlobals.DriversList[i].Gender);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "RatedDriver", QRGlobals.DriversList[i].RatedDriver);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "LicenseStatus", QRGlobals.DriversList[i].LicenseStatus);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "LicenseNumber", QRGlobals.DriversList[i].LicenseNumber);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "LicenseState", QRGlobals.DriversList[i].LicenseState);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "SuspendRevoked5", QRGlobals.DriversList[i].SuspendRevoked5);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "DefensiveDriverCourseDate", QRGlobals.DriversList[i].DefensiveDriverCourseDate);
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "SR22FR44", QRGlobals.DriversList[i].SR22FR44);

                // The three flags are lowercased like the other bool values, while the fields
                // above them are copied as they are.
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "Training", QRGlobals.DriversList[i].Training.ToString().ToLower());
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "StudentOver100MilesAway", QRGlobals.DriversList[i].StudentOver100MilesAway.ToString().ToLower());
                AppendBackupXML(xDoc, "Client/Driver" + (i + 1).ToString(), "GoodStudent", QRGlobals.DriversList[i].GoodStudent.ToString().ToLower());
            }
            // Uses the same 1-based numbering as the driver loop: three autos give Client/Auto1,
            // Client/Auto2 and Client/Auto3.
            for (int i = 0; i < QRGlobals.AutosList.Count; i++)
            {
                AppendBackupXMLWithNewNode(xDoc, "Client", "Auto" + (i + 1).ToString());
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "Year", QRGlobals.AutosList[i].Year.ToString());
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "Make", QRGlobals.AutosList[i].Make);
                // Every slash in the model name is changed to '#' before it is stored; for example
                // "F-250/350" is written as "F-250#350".
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "Model", QRGlobals.AutosList[i].Model.Replace("/","#"));
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "VIN", QRGlobals.AutosList[i].VIN);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "BodyStyle", QRGlobals.AutosList[i].BodyStyle);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "Drive", QRGlobals.AutosList[i].Drive);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "EngineInfo", QRGlobals.AutosList[i].EngineInfo);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "Fuel", QRGlobals.AutosList[i].Fuel);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "CostNewValue", QRGlobals.AutosList[i].CostNewValue);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "PassiveRestraints", QRGlobals.AutosList[i].PassiveRestraints);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "ABS", QRGlobals.AutosList[i].ABS);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "AntiTheft", QRGlobals.AutosList[i].AntiTheft);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "OwnershipStatus", QRGlobals.AutosList[i].OwnershipStatus);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "LengthOfOwnership", QRGlobals.AutosList[i].LengthOfOwnership);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "AnnualMileage", QRGlobals.AutosList[i].AnnualMileage);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "PrimaryDriver", QRGlobals.AutosList[i].PrimaryDriver);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "Collision", QRGlobals.AutosList[i].Collision);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "Comprehensive", QRGlobals.AutosList[i].Comprehensive);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "OdometerReading", QRGlobals.AutosList[i].OdometerReading);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "UseType", QRGlobals.AutosList[i].UseType);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "MilesOneWay", QRGlobals.AutosList[i].MilesOneWay);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "DaysPerWeek", QRGlobals.AutosList[i].DaysPerWeek);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "WeeksPerMonth", QRGlobals.AutosList[i].WeeksPerMonth);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "Towing", QRGlobals.AutosList[i].Towing);
                AppendBackupXML(xDoc, "Client/Auto" + (i + 1).ToString(), "Rental", QRGlobals.AutosList[i].Rental);
            }

            // Save replaces any existing file at this path, and this is the only point where the
            // built document reaches disk.
            xDoc.Save(QRGlobals.XMLFileName);
        }

        /// <summary>
        /// Tries to open the file exclusively, up to maxRetries times, pausing delayMs after each
        /// failed attempt. With the defaults of 5 and 500 it sleeps at most about 2.5 seconds
        /// before it gives up. If maxRetries is zero or less, it returns false without trying.
        /// </summary>
        private static bool WaitForFileAccess(string filePath, int maxRetries = 5, int delayMs = 500)
        {
            int retries = 0;
            while (retries < maxRetries)
            {
                try
                {
                    // FileShare.None makes the open fail while any other handle to the file is
                    // open. The using block closes the stream straight away, so success leaves the
                    // file free for the caller to load.
                    using (FileStream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        return true; // File is accessible
                    }
                }
                catch (IOException)
                {
                    // Only IOException is retried. FileNotFoundException is a kind of IOException,
                    // so a missing file also uses up all the retries and ends in false. Other
                    // exceptions, such as UnauthorizedAccessException, reach the caller.
                    Thread.Sleep(delayMs); // Wait before retrying
                }
                // The counter is advanced only after a failed attempt, because a successful open
                // has already returned.
                retries++;
            }
            return false; // File is still locked after retries
        }

        /// <summary>
        /// Sets the text of RootName/ElementName in the document passed in, creating the element
        /// first if it is missing. It never saves; CreateBackupXML saves once after all its calls.
        /// The RootName path must already resolve to an element.
        /// </summary>
        public static void AppendBackupXML(XmlDocument xDoc, string RootName, string ElementName, string ElementValue)
        {
            // A null value becomes an empty element rather than a missing one, so readers always
            // find the node.
            if (ElementValue == null)
                ElementValue = "";
            // NodeExists searches with a leading //, so an existing RootName/ElementName pair
            // anywhere in the document counts as present.
            if (!NodeExists(xDoc, RootName, ElementName))
            {
                // Without a leading slash the path is evaluated from the document node, so
                // "Client/AutoPolicy" selects the AutoPolicy element under the root. The new
                // element is appended after any siblings it already has.
                XmlNode root = xDoc.SelectSingleNode(RootName);
                XmlNode Rate1Node = xDoc.CreateNode(XmlNodeType.Element, ElementName, null);
                root.AppendChild(Rate1Node);
            }
            // Selects with an absolute path, which picks the first match in document order.
            XmlNode NewElement = xDoc.SelectSingleNode("/" + RootName + "/" + ElementName);
            // Setting InnerText replaces any child nodes with a single text node. Characters such
            // as & and < are escaped when the document is saved.
            NewElement.InnerText = ElementValue;
        }

        /// <summary>
        /// Adds an empty element named NodeName under the first element whose tag is RootName,
        /// unless an element with that name already exists somewhere in the document. If no element
        /// has the RootName tag, the loop body never runs and nothing changes.
        /// </summary>
        public static void AppendBackupXMLWithNewNode(XmlDocument xDoc, string RootName, string NodeName)
        {
            XmlNodeList Nodes = xDoc.GetElementsByTagName(RootName);
            foreach (XmlNode n in Nodes)
            {
                // NodeExists2 checks the whole document, not just the children of n, so an element
                // of this name at any depth blocks the creation.
                if (!NodeExists2(xDoc, NodeName))
                {
                    XmlNode NewNode = xDoc.CreateNode(XmlNodeType.Element, NodeName, null);
                    n.AppendChild(NewNode);
                }
                // The unconditional break limits the work to the first element the tag search
                // returns.
                break;
            }
        }
        /// <summary>
        /// Overwrites FileName with a document that holds only the XML declaration and an empty
        /// RootName element. SetNodeValue, AddValueToNode, AppendXML and GetNodeValue call it when
        /// their file is missing or, in some cases, empty.
        /// </summary>
        public static void CreateXML(string FileName, string RootName)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                XmlDeclaration xDecl = xDoc.CreateXmlDeclaration("1.0", null, null);
                xDoc.AppendChild(xDecl);
                XmlElement RootNode = xDoc.CreateElement(RootName);
                xDoc.AppendChild(RootNode);
                // Any existing content in FileName is lost, because Save writes a new file in its
                // place.
                xDoc.Save(FileName);
                xDoc = null;
                // Each successful call blocks the calling thread for two seconds after saving. A
                // caller that creates many files pays this pause for each one.
                Thread.Sleep(2000);
            }
            catch (Exception ex)
            {
                // Failures are caught here and passed to Logging.writeLog, so the caller gets no
                // exception and may go on to load a file that was never written.
                Logging.writeLog("ERROR in CreateXML. " + ex.Message, "BelmeRo.Log");
            }
        }
        /// <summary>
        /// Does the same as AppendBackupXMLWithNewNode: adds NodeName under the first RootName
        /// element unless that name already exists anywhere in the document. It does not save.
        /// </summary>
        public static void AppendXMLWithNewNode(XmlDocument xDoc, string RootName, string NodeName)
        {
            XmlNodeList Nodes = xDoc.GetElementsByTagName(RootName);
            foreach (XmlNode n in Nodes)
            {
                if (!NodeExists2(xDoc, NodeName))
                {
                    XmlNode NewNode = xDoc.CreateNode(XmlNodeType.Element, NodeName, null);
                    n.AppendChild(NewNode);
                }
                break;
            }
        }
        /// <summary>
        /// Writes Value into the element at a slash-separated path, creating any missing elements
        /// along the way, and saves the file. The first segment must be the name of the file's root
        /// element.
        /// </summary>
        public static void SetNodeValue(string FileName, string FullNodePath, string Value)
        {
            // For example, "Settings/Bot/Name" splits into "Settings", "Bot" and "Name", and
            // "Settings" is taken as the root name.
            string[] BrokenNode = FullNodePath.Split(new char[] { '/' });
            string RootName = BrokenNode[0];
            // A missing file is first created with just the root element, which costs the
            // two-second pause in CreateXML.
            if (!File.Exists(FileName))
                CreateXML(FileName, RootName);
            XmlDocument xDoc = new XmlDocument();
            try
            {
                // A file that exists but has no root element is recreated and loaded again. Only
                // an XmlException whose message is exactly "Root element is missing." is handled
                // here; any other load error reaches the caller.
                xDoc.Load(FileName);
            }
            catch (XmlException ex) when (ex.Message == "Root element is missing.")
            {
                // Handle the specific exception for an empty XML file
                CreateXML(FileName, RootName);
                CF.WaitUsingTicks(1);
                xDoc.Load(FileName);
            }

            // Walks down the path one level at a time. For "Settings/Bot/Name", the first pass
            // makes sure Settings/Bot exists and the second makes sure Settings/Bot/Name exists.
            // At each level, RootName grows to become the parent path for the next level.
            for (int i = 1; i < BrokenNode.Length; i++)
            {
                // SelectSingleNode returns the first match, so when there are duplicate elements
                // along the path, the first one is the one extended and written.
                XmlNode Node = xDoc.SelectSingleNode(RootName + "/" + BrokenNode[i]);
                if (Node == null)
                {
                    // If the file's root element does not match the first segment, this lookup
                    // returns null and the append below throws.
                    XmlNode root = xDoc.SelectSingleNode(RootName);
                    XmlNode Rate1Node = xDoc.CreateNode(XmlNodeType.Element, BrokenNode[i], null);
                    root.AppendChild(Rate1Node);
                }
                RootName = RootName + "/" + BrokenNode[i];
            }
            // For a one-segment path such as "Settings", the loop does not run and the root
            // element itself receives the text, which replaces all of its children.
            XmlNode NewNode = xDoc.SelectSingleNode(RootName);
            NewNode.InnerText = Value;
            // Every call loads and rewrites the whole file, so a series of calls means a full read
            // and write for each value.
            xDoc.Save(FileName);
        }
        /// <summary>
        /// Works like SetNodeValue: builds any missing elements along the slash-separated path,
        /// sets the last one's text and saves the file.
        /// </summary>
        public static void AddValueToNode(string FileName, string FullNodePath, string Value)
        {
            string[] BrokenNode = FullNodePath.Split(new char[] { '/' });
            string RootName = BrokenNode[0];
            if (!File.Exists(FileName))
                CreateXML(FileName, RootName);
            XmlDocument xDoc = new XmlDocument();
            // Unlike SetNodeValue, there is no recovery for an empty file here, so a file without
            // a root element makes Load throw an XmlException to the caller.
            xDoc.Load(FileName);
            for (int i = 1; i < BrokenNode.Length; i++)
            {
                XmlNode Node = xDoc.SelectSingleNode(RootName + "/" + BrokenNode[i]);
                if (Node == null)
                {
                    XmlNode root = xDoc.SelectSingleNode(RootName);
                    XmlNode Rate1Node = xDoc.CreateNode(XmlNodeType.Element, BrokenNode[i], null);
                    root.AppendChild(Rate1Node);
                }
                RootName = RootName + "/" + BrokenNode[i];
            }
            XmlNode NewNode = xDoc.SelectSingleNode(RootName);
            NewNode.InnerText = Value;
            xDoc.Save(FileName);
        }
        /// <summary>
        /// Adds the attribute to every element in the document whose tag is NodeName, at any depth.
        /// It only changes the in-memory document; the caller must save it.
        /// </summary>
        public static void AddAttributeToNode(XmlDocument xDoc, string NodeName, string AttName, string AttValue)
        {
            XmlNodeList Nodes = xDoc.GetElementsByTagName(NodeName);
            foreach (XmlNode n in Nodes)
            {
                XmlAttribute attribute = xDoc.CreateAttribute(AttName);
                attribute.Value = AttValue;
                // A new attribute is created for each node. XmlAttributeCollection.Append removes
                // any attribute with the same name first, so a repeated call replaces the value
                // instead of adding a second attribute.
                n.Attributes.Append(attribute);
            }
        }
        /// <summary>
        /// The file-based form of AppendBackupXML. It loads FileName, makes sure
        /// RootName/ElementName exists, sets its text and saves. RootName should be the path from
        /// the document root, because the final lookup uses an absolute path.
        /// </summary>
        public static void AppendXML(string FileName, string RootName, string ElementName, string ElementValue)
        {
            try
            {
                // A null value is stored as an empty element and is also shown as empty in the
                // error box below.
                if (ElementValue == null)
                    ElementValue = "";
                // A missing file is created with RootName as its root element before it is loaded.
                if (!File.Exists(FileName))
                {
                    CreateXML(FileName, RootName);
                    CF.WaitUsingTicks(1);
                }
                XmlDocument xDoc = new XmlDocument();
                // An empty or malformed file makes Load throw. The catch below reports this and
                // the file is left as it was.
                xDoc.Load(FileName);
                // The existence check uses a leading //, so RootName/ElementName nested at any
                // depth counts as present.
                if (!NodeExists(xDoc, RootName, ElementName))
                {
                    XmlNode root = xDoc.SelectSingleNode(RootName);
                    XmlNode Rate1Node = xDoc.CreateNode(XmlNodeType.Element, ElementName, null);
                    root.AppendChild(Rate1Node);
                }
                XmlNode NewElement = xDoc.SelectSingleNode("/" + RootName + "/" + ElementName);
                NewElement.InnerText = ElementValue;
                // Like SetNodeValue, every call reads and rewrites the whole file.
                xDoc.Save(FileName);
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user with all four arguments and is then swallowed,
                // so the caller cannot tell that the value was not written.
                MessageBox.Show(ex.Message + Environment.NewLine +
                   "File Name: " + FileName + Environment.NewLine +
                   "Root Name: " + RootName + Environment.NewLine +
                    "Element Name: " + ElementName + Environment.NewLine +
                    "Element Value: " + ElementValue, "XML Error");
            }
        }
        /// <summary>
        /// Always appends a new ElementName element under RootName, even when one already exists,
        /// and sets the text of the new element. Two calls with "Quote" give two Quote elements. It
        /// does not save, and any exception is silently ignored.
        /// </summary>
        public static void AppendXMLToLastNode(XmlDocument xDoc, string RootName, string ElementName, string ElementValue)
        {
            try
            {
                if (ElementValue == null)
                    ElementValue = "";
                XmlNode root = xDoc.SelectSingleNode(RootName);
                XmlNode Rate1Node = xDoc.CreateNode(XmlNodeType.Element, ElementName, null);
                // New children go at the end of RootName, so the last node in the list selected
                // below is the one just added.
                root.AppendChild(Rate1Node);
                XmlNodeList ElementList = xDoc.SelectNodes("/" + RootName + "/" + ElementName);
                // Uses an absolute path, which assumes that RootName starts at the document root.
                ElementList[ElementList.Count - 1].InnerText = ElementValue;
            }
            catch { }
        }
        /// <summary>
        /// Returns true when any RootName element at any depth has a child named NodeName. RootName
        /// may itself be a path, such as "Client/AutoPolicy".
        /// </summary>
        public static bool NodeExists(XmlDocument xDoc, string RootName, string NodeName)
        {
            bool bReturn = false;
            XmlNode NodeFound;
            // The leading // makes the search start from anywhere, so "AutoPolicy" as RootName
            // also matches the AutoPolicy element under Client.
            NodeFound = xDoc.SelectSingleNode("//" + RootName + "/" + NodeName);
            if (NodeFound == null)
                bReturn = false;
            else
                bReturn = true;
            return bReturn;
        }
        /// <summary>
        /// Returns true when any element in the document has the tag NodeName, whatever its parent
        /// or depth.
        /// </summary>
        public static bool NodeExists2(XmlDocument xDoc, string NodeName)
        {
            bool bReturn = false;
            XmlNodeList Nodes = xDoc.GetElementsByTagName(NodeName);
            if (Nodes.Count > 0)
                bReturn = true;
            else
                bReturn = false;
            return bReturn;
        }
        /// <summary>
        /// Reads the text of RootName/NodeName from a file. This getter has side effects: it
        /// creates the file when it is missing and recreates it when it has no root element. An
        /// empty FileName returns "" at once.
        /// </summary>
        public static string GetNodeValue(string FileName, string RootName, string NodeName)
        {
            if (string.IsNullOrEmpty(FileName))
                return "";
            // A missing file is created with RootName as its root element, so this read leaves a
            // new file on disk.
            if (!File.Exists(FileName))
            {
                CreateXML(FileName, RootName);
                CF.WaitUsingTicks(1);
            }
            string ReturnValue = "";
            XmlDocument xDoc = new XmlDocument();

            try
            {
                // Only the exact "Root element is missing." message is handled; other load errors
                // reach the caller.
                xDoc.Load(FileName);
            }
            catch (XmlException ex) when (ex.Message == "Root element is missing.")
            {
                // Handle the specific exception for an empty XML file
                CreateXML(FileName, RootName);
                CF.WaitUsingTicks(1);
                xDoc.Load(FileName);
            }

            // The element is added only to this in-memory copy and is never saved. It lets the
            // lookup below return an empty string instead of a null node.
            if (!NodeExists(xDoc, RootName, NodeName))
            {
                XmlNode root = xDoc.SelectSingleNode(RootName);
                XmlNode Rate1Node = xDoc.CreateNode(XmlNodeType.Element, NodeName, null);
                root.AppendChild(Rate1Node);
            }
            // If RootName is not the document's root path, this absolute lookup finds nothing and
            // reading InnerText throws.
            XmlNode NewElement = xDoc.SelectSingleNode("/" + RootName + "/" + NodeName);
            ReturnValue = NewElement.InnerText;
            // InnerText is already unescaped. This turns text that still holds literal entity
            // strings into the characters themselves. For example, stored text "&amp;gt;" reads
            // back first as "&gt;" and then becomes ">".
            ReturnValue = ReturnValue.Replace("&gt;", ">").Replace("&lt;", "<").Replace("&quot;", "\"").Replace("&apos;", "'");
            return ReturnValue;
        }
        /// <summary>
        /// Reads the text at an XPath expression. A missing file, a missing node and any load or
        /// query error all return "".
        /// </summary>
        public static string GetNodeValue(string FileName, string NodeName)
        {
            if (!File.Exists(FileName))
                return "";
            XmlDocument xDoc = new XmlDocument();
            string ReturnValue = "";
            try
            {
                xDoc.Load(FileName);
                // NodeName is a full XPath expression, evaluated from the document node.
                XmlNode NewElement= xDoc.SelectSingleNode(NodeName);
                // The text is trimmed and all commas are removed, so " 1,250,000 " is returned as
                // "1250000".
                if (NewElement != null)
                    ReturnValue = NewElement.InnerText.Trim().Replace(",","");
            }
            catch
            {
                // The exception is replaced by a call to Logging.writeLog, and the empty default
                // is returned.
                Logging.writeLog("Error getting value for Node Name " + NodeName + " from file " + FileName, "BelmeRo");
            }
            return ReturnValue;
        }
        /// <summary>
        /// Returns true only when the file exists, the node at the XPath NodeName exists and its
        /// text is "true" in any letter case. A missing file or node gives false.
        /// </summary>
        public static bool GetBooleanNodeValue(string FileName, string NodeName)
        {
            if (!File.Exists(FileName))
                return false;
            try
            {
                // When WaitForFileAccess gives up, the XmlException thrown for it is caught by the
                // catch clause of this same method, so a locked file is handled in the same way as
                // a file that cannot be parsed.
                XmlDocument xDoc = new XmlDocument();

                // Check if the file is accessible before attempting to load
                if (!WaitForFileAccess(FileName))
                    throw new XmlException("File " + FileName + " is locked after multiple retries.");

                xDoc.Load(FileName);

                // NodeName is a full XPath expression, such as "Settings/Flag".
                XmlNode NewElement = xDoc.SelectSingleNode(NodeName);
                if (NewElement != null)
                {
                    // The text is lowercased but not trimmed, so "TRUE" and "True" give true,
                    // while " true", "1" and "yes" give false.
                    if (NewElement.InnerText.ToLower() == "true")
                        return true;
                    else
                        return false;
                }

            }
            catch (XmlException ex)
            {
                // When QRGlobals.IsVirtualBot is true, load errors are swallowed and the method
                // returns false. Otherwise they are rethrown wrapped in a new XmlException that
                // keeps the original as its inner exception. Exceptions that are not XmlException
                // are not caught here at all.
                if (!QRGlobals.IsVirtualBot)  
                    throw new XmlException("There was an error when loading/reading " + ex.SourceUri + ".", ex);
            }
            // Also reached when the node is missing, so false cannot tell "false" apart from "not
            // present".
            return false;
        }
        /// <summary>
        /// Returns true when the XPath NodeName matches a node in the file. A missing file gives
        /// false, and a file that cannot be parsed makes Load throw to the caller.
        /// </summary>
        public static bool NodeAlreadyExists(string FileName, string NodeName)
        {
            if (!File.Exists(FileName))
                return false;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(FileName);
            XmlNode NewElement = xDoc.SelectSingleNode(NodeName);
            if (NewElement != null)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Does the same as NodeAlreadyExists: false for a missing file, true when the XPath
        /// matches, and any load error is left to the caller.
        /// </summary>
        public static bool NodeExists(string FileName, string NodeName)
        {
            if (!File.Exists(FileName))
                return false;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(FileName);
            XmlNode NewElement = xDoc.SelectSingleNode(NodeName);
            if (NewElement != null)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Removes the first node that matches the XPath NodeName and saves the file. A missing
        /// file or a node that does not match leaves the file untouched and not rewritten.
        /// </summary>
        public static void DeleteNode(string clientFile, string NodeName)
        {
            if (!File.Exists(clientFile))
                return;
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(clientFile);
            // Only the first match is removed, so duplicates need repeated calls.
            XmlNode aNode = xDoc.SelectSingleNode(NodeName);
            if (aNode == null)
                return;
            // The node is removed through its parent, so the whole subtree under it goes too.
            aNode.ParentNode.RemoveChild(aNode);
            xDoc.Save(clientFile);
        }
        /// <summary>
        /// Returns the value of the attribute AttributeName on the first node that matches
        /// FullNodePath. A missing file or node shows a message box and returns "". A missing
        /// attribute is logged and also returns "".
        /// </summary>
        public static string GetNodeElementValue(string FileName, string FullNodePath, string AttributeName)
        {
            if (!File.Exists(FileName))
            {
                MessageBox.Show(FileName, "File not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            XmlDocument xDoc = new XmlDocument();
            try
            {
                // Load errors are ignored, which leaves an empty document. The lookup below then
                // finds nothing, and the user sees "node not found" rather than a parse error.
                xDoc.Load(FileName);
            }
            catch { }
            XmlNode Finder = xDoc.SelectSingleNode(FullNodePath);
            if (Finder == null)
            {
                MessageBox.Show(FullNodePath, "ERROR: XML Node not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            try
            {
                // If the attribute is absent, Attributes[AttributeName] is null and reading Value
                // throws. The catch below turns that into a log entry and an empty result.
                return Finder.Attributes[AttributeName].Value;
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in GetNodeElementValue. Filename = " + FileName + " FullNodePath = " + FullNodePath + " AttributeName = " + AttributeName + " Error Message: " + ex.Message, "BelmeRo");
                return "";
            }
        }
        /// <summary>
        /// Turns each node matched by fullNodePath into an Address, using child positions rather
        /// than names. The first child's text must be "MailingAddress" or "StreetAddress"; nodes
        /// with any other first child are skipped.
        /// </summary>
        internal static List<Address> GetNodeCollection(XmlDocument xDoc, string fullNodePath)
        {
            List<Address> addresses = new List<Address>();
            try
            {
                XmlNodeList addressNodes = xDoc.SelectNodes(fullNodePath);
                foreach (XmlNode aNode in addressNodes)
                {
                    Address aAddress = new Address();
                    // The layout is positional. Child 0 is the type, child 1 holds two parts of
                    // the street line, and children 2, 3 and 4 are city, state and zip. A missing
                    // child raises an exception, and extra or reordered children shift the fields.
                    string name = aNode.ChildNodes[0].InnerText;
                    switch (name)
                    {
                        case "MailingAddress":
                            // The two parts are joined with one space, so parts "123" and "Main
                            // St" give Line1 "123 Main St".
                            aAddress.Line1 = aNode.ChildNodes[1].ChildNodes[0].InnerText + " " + aNode.ChildNodes[1].ChildNodes[1].InnerText;
                            aAddress.City = aNode.ChildNodes[2].InnerText;
                            aAddress.State = aNode.ChildNodes[3].InnerText;
                            aAddress.Zip = aNode.ChildNodes[4].InnerText;
                            addresses.Add(aAddress);
                            break;
                        // Street addresses are parsed with the same layout as mailing addresses,
                        // and both are added to the same list in document order.
                        case "StreetAddress":
                            aAddress.Line1 = aNode.ChildNodes[1].ChildNodes[0].InnerText + " " + aNode.ChildNodes[1].ChildNodes[1].InnerText;
                            aAddress.City = aNode.ChildNodes[2].InnerText;
                            aAddress.State = aNode.ChildNodes[3].InnerText;
                            aAddress.Zip = aNode.ChildNodes[4].InnerText;
                            addresses.Add(aAddress);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // After an error the user sees a message box, and the addresses read before the
                // failing node are still returned.
                MessageBox.Show("EXCEPTION = " + Environment.NewLine + ex.Message + Environment.NewLine +
                   Environment.NewLine + "INNER EXCEPTION = " + Environment.NewLine + ex.InnerException);
            }
            return addresses;
        }

        /// <summary>
        /// Fills the given HO object from the Construction, DwellOccupancy, BldgProtection,
        /// BldgImprovements, DwellInspectionValuation and Coverage children of fullNodePath, then
        /// stores it in QRGlobals.ho. Missing elements give "" through GetInnerText. The Set...
        /// helpers then store that "" through their default branches.
        /// </summary>
        internal static void GetDwellingInfo(HO ho, XmlDocument xDoc, string fullNodePath)
        {
            try
            {
                // SetConstruction runs before YearBuilt is read, but the order does not matter
                // here, since each step writes different fields.
                SetConstruction(ho, GetInnerText(xDoc.SelectSingleNode(fullNodePath + "/Construction/ConstructionCd")));
                ho.YearBuilt = GetInnerText(xDoc.SelectSingleNode(fullNodePath + "/Construction/YearBuilt"));
                SetRoofMaterial(ho, GetInnerText(xDoc.SelectSingleNode(fullNodePath + "/Construction/RoofingMaterial/RoofMaterialCd")));
                SetUsage(ho, GetInnerText(xDoc.SelectSingleNode(fullNodePath + "/DwellOccupancy/DwellUseCd")));
                SetBurglarAlarm(ho, GetInnerText(xDoc.SelectSingleNode(fullNodePath + "/BldgProtection/ProtectionDeviceBurglarCd")));
                SetFireAlarm(ho, GetInnerText(xDoc.SelectSingleNode(fullNodePath + "/BldgProtection/ProtectionDeviceFireCd")));
                ho.UpdateRoofYear = GetInnerText(xDoc.SelectSingleNode(fullNodePath + "/BldgImprovements/RoofingImprovementYear"));
                ho.SquareFeet = GetInnerText(xDoc.SelectSingleNode(fullNodePath + "/DwellInspectionValuation/TotalArea/NumUnits"));
                // GetCoverages changes the same object and returns it, so reassigning ho keeps the
                // same reference.
                ho = GetCoverages(xDoc, ho, fullNodePath + "/Coverage");
                // QRGlobals.ho is replaced only when every step above succeeds.
                QRGlobals.ho = ho;
            }
            catch (Exception ex)
            {
                // Any exception is swallowed and its message is kept only in a local variable. The
                // ho object may then be partly updated, and QRGlobals.ho is left unchanged.
                string msg = ex.Message;
            }

        }
        /// <summary>
        /// Goes through every Coverage node and copies its limit or deductible into the field
        /// chosen by its CoverageCd. Codes that are not listed are ignored, and when a code appears
        /// twice the later node wins.
        /// </summary>
        private static HO GetCoverages(XmlDocument xDoc, HO ho, string fullNodePath)
        {
            XmlNodeList covNodes = xDoc.SelectNodes(fullNodePath);
            foreach (XmlNode cov in covNodes)
            {

                // The paths below are relative to each Coverage node, so every coverage is read
                // from its own children.
                string covCode = GetInnerText(cov.SelectSingleNode("CoverageCd"));
                switch (covCode)
                {
                    // For example, a DWELL coverage with limit 250000 and deductible 1000 sets
                    // CoverageA to "250000" and, through SetAOP, AllOtherPerilsDeductible to
                    // "$1,000".
                    case "DWELL":
                        ho.CoverageA = GetInnerText(cov.SelectSingleNode("Limit/FormatInteger"));
                        SetAOP(ho, GetInnerText(cov.SelectSingleNode("Deductible/FormatCurrencyAmt")));
                        break;
                    case "OS":
                        ho.CoverageB = GetInnerText(cov.SelectSingleNode("Limit/FormatInteger"));
                        break;
                    case "PP":
                        ho.CoverageC = GetInnerText(cov.SelectSingleNode("Limit/FormatInteger"));
                        break;
                    case "LOU":
                        ho.CoverageD = GetInnerText(cov.SelectSingleNode("Limit/FormatInteger"));
                        break;
                    case "PL":
                        SetCovE(ho, GetInnerText(cov.SelectSingleNode("Limit/FormatInteger")));
                        break;
                    case "MEDPM":
                        SetCovF(ho, GetInnerText(cov.SelectSingleNode("Limit/FormatInteger")));
                        break;
                    // The hurricane deductible is read from Deductible/FormatInteger, not from the
                    // currency field used for DWELL.
                    case "@WHD":
                        SetHurr(ho, GetInnerText(cov.SelectSingleNode("Deductible/FormatInteger")));
                        break;
                }
            }
            return ho;
        }

        /// <summary>
        /// Stores the hurricane deductible as display text. "0" becomes "Excluded" and "500"
        /// becomes "$500". The listed percentages, and any other value, are kept as they are.
        /// </summary>
        private static void SetHurr(HO ho, string p)
        {
            switch (p)
            {
                case "0":
                    ho.HurricaneDeductible = "Excluded";
                    break;
                case "500":
                    ho.HurricaneDeductible = "$500";
                    break;
                case "2%":
                    ho.HurricaneDeductible = "2%";
                    break;
                case "3%":
                    ho.HurricaneDeductible = "3%";
                    break;
                case "5%":
                    ho.HurricaneDeductible = "5%";
                    break;
                case "10%":
                    ho.HurricaneDeductible = "10%";
                    break;
                default:
                    ho.HurricaneDeductible = p;
                    break;
            }
        }

        /// <summary>
        /// Formats the listed whole-dollar limits with a $ and thousands separators, so "300000"
        /// becomes "$300,000". Other values such as "250000" are stored unformatted, and a missing
        /// node gives "".
        /// </summary>
        private static void SetCovE(HO ho, string p)
        {
            switch (p)
            {
                case "0":
                    ho.CoverageE = "$0";
                    break;
                case "100000":
                    ho.CoverageE = "$100,000";
                    break;
                case "200000":
                    ho.CoverageE = "$200,000";
                    break;
                case "300000":
                    ho.CoverageE = "$300,000";
                    break;
                case "400000":
                    ho.CoverageE = "$400,000";
                    break;
                case "500000":
                    ho.CoverageE = "$500,000";
                    break;
                case "1000000":
                    ho.CoverageE = "$1,000,000";
                    break;
                default:
                    ho.CoverageE = p;
                    break;
            }
        }
        /// <summary>
        /// Uses the same formatting as SetCovE: "5000" becomes "$5,000", and values that are not
        /// listed pass through as raw digits.
        /// </summary>
        private static void SetCovF(HO ho, string p)
        {
            switch (p)
            {
                case "0":
                    ho.CoverageF = "$0";
                    break;
                case "1000":
                    ho.CoverageF = "$1,000";
                    break;
                case "2000":
                    ho.CoverageF = "$2,000";
                    break;
                case "3000":
                    ho.CoverageF = "$3,000";
                    break;
                case "4000":
                    ho.CoverageF = "$4,000";
                    break;
                case "5000":
                    ho.CoverageF = "$5,000";
                    break;
                case "10000":
                    ho.CoverageF = "$10,000";
                    break;
                default:
                    ho.CoverageF = p;
                    break;
            }

        }
        /// <summary>
        /// Formats the listed deductibles, so "2500" becomes "$2,500". Any other value, including
        /// "0", is stored as it is.
        /// </summary>
        private static void SetAOP(HO ho, string p)
        {
            switch (p)
            {
                case "500":
                    ho.AllOtherPerilsDeductible = "$500";
                    break;
                case "1000":
                    ho.AllOtherPerilsDeductible = "$1,000";
                    break;
                case "2500":
                    ho.AllOtherPerilsDeductible = "$2,500";
                    break;
                case "5000":
                    ho.AllOtherPerilsDeductible = "$5,000";
                    break;
                default:
                    ho.AllOtherPerilsDeductible = p;
                    break;
            }
        }

        /// <summary>
        /// Only the code "ASPHS" is turned into display text; every other roof code is stored as
        /// read.
        /// </summary>
        private static void SetRoofMaterial(HO ho, string p)
        {
            switch (p)
            {
                case "ASPHS":
                    ho.RoofMaterial = "Composite Shingle";
                    break;
                default:
                    ho.RoofMaterial = p;
                    break;
            }
        }

        /// <summary>
        /// Codes "1" and "2" both map to the same display text. Any other code, or "" for a missing
        /// node, is copied as it is.
        /// </summary>
        private static void SetBurglarAlarm(HO ho, string p)
        {
            switch (p)
            {
                case "1":
                case "2":
                    ho.BurglarAlarm = "Rep to Central Station";
                    break;
                default:
                    ho.BurglarAlarm = p;
                    break;
            }
        }

        /// <summary>
        /// Uses the same mapping as SetBurglarAlarm, but writes FireAlarm.
        /// </summary>
        private static void SetFireAlarm(HO ho, string p)
        {
            switch (p)
            {
                case "1":
                case "2":
                    ho.FireAlarm = "Rep to Central Station";
                    break;
                default:
                    ho.FireAlarm = p;
                    break;
            }
        }

        /// <summary>
        /// Maps codes "1", "2" and "3" to usage names and copies any other value.
        /// </summary>
        private static void SetUsage(HO ho, string p)
        {
            switch (p)
            {
                case "1":
                    ho.UsageType = "Primary";
                    // Only code "1" sets MonthsOwnerOccupied. The other branches leave that field
                    // with whatever value it already had.
                    ho.MonthsOwnerOccupied = "9 months or more";
                    break;
                case "2":
                    ho.UsageType = "Seasonal";
                    break;
                case "3":
                    ho.UsageType = "Secondary";
                    break;
                default:
                    ho.UsageType = p;
                    break;
            }
        }
        /// <summary>
        /// Known codes set both ConstructionType and Construction.
        /// </summary>
        private static void SetConstruction(HO ho, string p)
        {
            switch (p)
            {
                case "MY":
                    ho.ConstructionType = "Masonry";
                    ho.Construction = "Concrete Block - Stucco";
                    break;
                case "BrkVen":
                    ho.ConstructionType = "Frame";
                    ho.Construction = "Brick Veneer";
                    break;
                case "F":
                    ho.ConstructionType = "Frame";
                    ho.Construction = "Frame";
                    break;
                // An unknown code sets only Construction, so ConstructionType keeps its previous
                // value.
                default:
                    ho.Construction = p;
                    break;
            }
        }

        /// <summary>
        /// Returns the text of the first node matching fullNodePath, or "" when there is no match.
        /// An invalid path is reported in a message box and also returns "".
        /// </summary>
        internal static string GetNodeValue2(XmlDocument xDoc, string fullNodePath)
        {
            string val = "";
            try
            {
                XmlNode node=xDoc.SelectSingleNode(fullNodePath);
                if (node != null)
                    val = node.InnerText;
            }
            catch (Exception ex)
            {
                MessageBox.Show("EXCEPTION = " + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + "INNER EXCEPTION = " + Environment.NewLine + ex.InnerException);
            }
            return val;
        }



        /// <summary>
        /// Loads and returns the document at docPath. Errors from Load, such as a missing or
        /// malformed file, reach the caller.
        /// </summary>
        internal static XmlDocument OpenXMLDocument(string docPath)
        {
            XmlDocument xDoc = null;
            xDoc = new XmlDocument();
            xDoc.Load(docPath);
            return xDoc;
        }

        /// <summary>
        /// Turns a null node into "", because reading InnerText on null throws and that exception
        /// is swallowed. The Get...Info methods depend on this to treat missing elements as empty
        /// strings.
        /// </summary>
        public static string GetInnerText(XmlNode xmlNode)
        {
            string val = "";
            try
            {
                val = xmlNode.InnerText;
            }
            catch { }
            if (val == null) val = "";
            return val;
        }
        /// <summary>
        /// Maps S, D, W and M to full marital status words and stores any other code unchanged. It
        /// is applied to the primary party only.
        /// </summary>
        private static void SetMaritalStatus(Client client, string p)
        {
            switch (p)
            {
                case "S":
                    client.MaritalStatus = "Single";
                    break;
                case "D":
                    client.MaritalStatus = "Divorced";
                    break;
                case "W":
                    client.MaritalStatus = "Widowed";
                    break;
                case "M":
                    client.MaritalStatus = "Married";
                    break;
                default:
                    client.MaritalStatus = p; 
                    break;
            }
        }

        /// <summary>
        /// Builds a new Client and HO from the party nodes matched by fullNodePath. The first node
        /// fills the primary client, the second fills the co-applicant, and any further nodes are
        /// ignored. Both objects then replace QRGlobals.client and QRGlobals.ho.
        /// </summary>
        internal static HO GetClientAndAddressInfo(XmlDocument xDoc, string fullNodePath)
        {
            Client client = new Client();
            HO ho = new HO();
            try
            {
                XmlNodeList partyNodes = xDoc.SelectNodes(fullNodePath);
                // The switch on the index sends the first party node to case 0 and the second to
                // case 1. With no matches, the loop does not run and both globals receive empty
                // objects.
                for (int i = 0; i < partyNodes.Count; i++)
                {
                    switch (i)
                    {
                        case 0:
                            client.NameFirst = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/GivenName"));
                            client.NameMiddle = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/OtherGivenName"));
                            client.NameLast = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/Surname"));
                            client.Gender = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/GenderCd"));
                            client.DateOfBirth = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/BirthDt"));
                            SetMaritalStatus(client, GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/MaritalStatusCd")));
                            client.Occupation = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/OccupationClassCd"));
                            // The address path is built from fullNodePath, not from partyNodes[i],
                            // so it collects the Addr entries of every matched party in document
                            // order.
                            List<Address> addresses = XMLClass.GetNodeCollection(xDoc, fullNodePath + "/GeneralPartyInfo/Addr");
                            if (addresses.Count > 0)
                            {
                                client.Address = addresses[0].Line1;
                                client.City = addresses[0].City;
                                client.State = addresses[0].State;
                                client.Zip = addresses[0].Zip;
                            }
                            // The second address collected, if there is one, becomes the HO
                            // address, while the first becomes the client's own address.
                            if (addresses.Count > 1)
                            {
                                ho.Address = addresses[1].Line1;
                                ho.City = addresses[1].City;
                                ho.State = addresses[1].State;
                                ho.Zip = addresses[1].Zip;
                            }
                            break;
                        case 1:
                            client.CoApplicantNameFirst = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/GivenName"));
                            client.CoApplicantNameMiddle = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/OtherGivenName"));
                            client.CoApplicantNameLast = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/Surname"));
                            client.CoApplicantGender = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/GenderCd"));
                            client.CoApplicantDateOfBirth = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/BirthDt"));
                            // The co-applicant's marital status is stored as the raw code, without
                            // SetMaritalStatus.
                            client.CoApplicantMaritalStatus = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/MaritalStatusCd"));
                            client.CoApplicantOccupation = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/OccupationClassCd"));
                            break;
                        default:
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("EXCEPTION = " + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + "INNER EXCEPTION = " + Environment.NewLine + ex.InnerException);
            }
            // These assignments come after the catch, so the globals are replaced even when
            // parsing failed partway. They may then hold partly filled objects.
            QRGlobals.client = client;
            QRGlobals.ho = ho;
            return ho;
        }

        /// <summary>
        /// Builds a Client from the same party layout as GetClientAndAddressInfo, and also reads
        /// the primary phone number. It uses only the first collected address and does not touch
        /// QRGlobals.
        /// </summary>
        internal static Client GetFullClientInfo(XmlDocument xDoc, string fullNodePath)
        {
            Client client = new Client();
            try
            {
                XmlNodeList partyNodes = xDoc.SelectNodes(fullNodePath);
                for (int i = 0; i < partyNodes.Count; i++)
                {
                    switch (i)
                    {
                        case 0:
                            client.NameFirst = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/GivenName"));
                            client.NameMiddle = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/OtherGivenName"));
                            client.NameLast = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/Surname"));
                            client.Gender = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/GenderCd"));
                            client.DateOfBirth = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/BirthDt"));
                            SetMaritalStatus(client, GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/MaritalStatusCd")));
                            client.Occupation = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/OccupationClassCd"));
                            // Reads the first PhoneInfo/PhoneNumber under the first party's
                            // Communications element, or "" if it is absent.
                            client.PhoneNumber=GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/Communications/PhoneInfo/PhoneNumber"));
                            // As in GetClientAndAddressInfo, the Addr entries of all matched
                            // parties are collected, and only the first of them is used for the
                            // client's address.
                            List<Address> addresses = XMLClass.GetNodeCollection(xDoc, fullNodePath + "/GeneralPartyInfo/Addr");
                            if (addresses.Count > 0)
                            {
                                client.Address = addresses[0].Line1;
                                client.City = addresses[0].City;
                                client.State = addresses[0].State;
                                client.Zip = addresses[0].Zip;
                            }
                            break;
                        case 1:
                            client.CoApplicantNameFirst = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/GivenName"));
                            client.CoApplicantNameMiddle = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/OtherGivenName"));
                            client.CoApplicantNameLast = GetInnerText(partyNodes[i].SelectSingleNode("GeneralPartyInfo/NameInfo/PersonName/Surname"));
                            client.CoApplicantGender = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/GenderCd"));
                            client.CoApplicantDateOfBirth = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/BirthDt"));
                            client.CoApplicantMaritalStatus = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/MaritalStatusCd"));
                            client.CoApplicantOccupation = GetInnerText(partyNodes[i].SelectSingleNode("InsuredOrPrincipalInfo/PersonInfo/OccupationClassCd"));
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("EXCEPTION = " + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + "INNER EXCEPTION = " + Environment.NewLine + ex.InnerException);
            }

            // On error the user has already seen a message box, and the partly filled client is
            // returned.
            return client;
        }
    }
}
