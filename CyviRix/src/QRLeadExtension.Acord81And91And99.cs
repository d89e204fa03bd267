/*
 * Builds the field sets for three ACORD forms from lead data: form 91 from one driver, form 99
 * from the violations of all drivers on a lead, and form 81 from the client's phones and the
 * lead's homeowner details and claims. Each method fills a new fields object inside a try block
 * and returns it. On any exception it logs the form id and message to the shared LogFileName and
 * returns a new, empty fields object, so a partly filled result is thrown away. The form 91 and 99
 * methods read the effective date from QRGlobals.autoPolicy, so that shared value must be set
 * before either is called.
 */
using PrinoNo;
using PrinoNo.ACORD;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public static partial class QRLeadExtension
    {
        /// <summary>
        /// Builds the form 91 fields for a single driver. The effective date comes from the shared
        /// auto policy, not from the driver.
        /// </summary>
        private static Acord91Fields GetAcord91Fields(Driver driver)
        {
            // A null driver, or a QRGlobals.autoPolicy that has not been set, throws inside this
            // block and ends up as an empty result below.
            try
            {
                // The full name joins five parts with single spaces, and C# treats null parts as
                // empty strings. One Replace pass then shortens runs of spaces and Trim strips the
                // ends. For example, prefix "", first "Ann", middle "", last "Lee" and suffix ""
                // give " Ann  Lee ", then " Ann Lee ", then "Ann Lee". Because it is a single
                // pass, three spaces left by two empty parts in a row shrink only to two.
                var result = new Acord91Fields
                {
                    Policy_EffectiveDate_A = QRGlobals.autoPolicy.EffectiveDate,
                    Driver_FullName_A = (driver.NamePrefix + " " + driver.NameFirst + " " + driver.NameMiddle + " " + driver.NameLast + " " + driver.NameSuffix).Replace("  ", " ").Trim()
                };

                // Reached only when building the object threw nothing.
                return result;
            }
            catch (Exception ex)
            {
                // The message names the form through AcordFormIdExtensions and includes only the
                // exception message, not its stack trace.
                Logging.writeLog("Error while getting ACORD " + AcordFormIdExtensions.ToString(AcordFormId.Form_91) + ": " + ex.Message, LogFileName);
            }

            // This fallback after a logged failure gives callers a blank form 91 instead of an
            // exception.
            return new Acord91Fields();
        }

        /// <summary>
        /// Builds the form 99 fields: a named insured header, a page count fixed at 1 of 1, and one
        /// accident or conviction row per driver violation. Rows are taken in driver order, then
        /// violation order.
        /// </summary>
        private static Acord99Fields GetAcord99Fields(QRLead lead)
        {
            try
            {
                // Unlike form 91, the name here has no prefix. The initials are the uppercased
                // first characters of the first and last names. An empty or null first or last
                // name throws in Substring, and the catch turns that into an empty form.
                var result = new Acord99Fields
                {
                    Policy_EffectiveDate_A = QRGlobals.autoPolicy.EffectiveDate,
                    NamedInsured_FullName_A = (lead.Client.NameFirst + " " + lead.Client.NameMiddle + " " + lead.Client.NameLast + " " + lead.Client.NameSuffix).Replace("  ", " ").Trim(),
                    NamedInsured_Initials_A = lead.Client.NameFirst.Substring(0, 1).ToUpper() + lead.Client.NameLast.Substring(0, 1).ToUpper(),
                    Form_CurrentPageNumber_A = "1",
                    Form_TotalPageNumber_A = "1"
                };

                // Drivers are walked by index. A null Drivers list throws and ends up in the
                // catch.
                for (int driverNumber = 0; driverNumber < lead.Drivers.Count; driverNumber++)
                {
                    // The driver identifier is the driver's one-based position in the list, so the
                    // third driver is written as "3".
                    string driverProducerIdentifier = (driverNumber + 1).ToString();
                    // A null violation list on any driver throws, and the whole form falls back to
                    // empty.
                    List<DriverViolation> driverViolations = lead.Drivers[driverNumber].DriverViolationsList;

                    for (int j = 0; j < driverViolations.Count; j++)
                    {
                        DriverViolation violation = driverViolations[j];

                        // Each violation goes to the first row letter, A through K (eleven rows),
                        // whose driver identifier is still empty. The identifier written is never
                        // empty, so rows fill strictly in order. For example, driver 1 with two
                        // violations and driver 2 with one fill rows A and B with "1" and row C
                        // with "2". A twelfth or later violation matches no branch and is left off
                        // the form.
                        if (string.IsNullOrEmpty(result.AccidentConviction_DriverProducerIdentifier_A))
                        {
                            result.AccidentConviction_DriverProducerIdentifier_A = driverProducerIdentifier;
                            result.AccidentConviction_IncidentDate_A = violation.ViolationDate;
                            result.AccidentConviction_IncidentDescription_A = violation.Violation;
                            // Date, description and property damage amount are copied as they are,
                            // with no formatting, unlike the dollar amounts on form 81.
                            result.AccidentConviction_PropertyDamageAmount_A = violation.ClaimAmountPD;

                            // The bodily injury or death code is "Y" only for these two
                            // descriptions, matched exactly and case-sensitively by ==. Every
                            // other description, including null, gives "N". The same test is
                            // repeated in every row branch, so a change to this list has to be
                            // made in all eleven.
                            if (violation.Violation == "Felony Involving a Motor Vehicle" ||
                                violation.Violation == "Vehicular Manslaughter")
                                result.AccidentConviction_BodilyInjuryOrDeathCode_A = "Y";
                            else
                                result.AccidentConviction_BodilyInjuryOrDeathCode_A = "N";
                        }
                        else if (string.IsNullOrEmpty(result.AccidentConviction_DriverProducerIdentifier_B))
                        {
                            // Row B takes the second violation overall, which may belong to the
                            // same driver as row A.
                            result.AccidentConviction_DriverProducerIdentifier_B = driverProducerIdentifier;
                            result.AccidentConviction_IncidentDate_B = violation.ViolationDate;
                            result.AccidentConviction_IncidentDescription_B = violation.Violation;
                            result.AccidentConviction_PropertyDamageAmount_B = violation.ClaimAmountPD;

                            if (violation.Violation == "Felony Involving a Motor Vehicle" ||
                                violation.Violation == "Vehicular Manslaughter")
                                result.AccidentConviction_BodilyInjuryOrDeathCode_B = "Y";
                            else
                                result.AccidentConviction_BodilyInjuryOrDeathCode_B = "N";
                        }
                        else if (string.IsNullOrEmpty(result.AccidentConviction_DriverProducerIdentifier_C))
                        {
                            result.AccidentConviction_DriverProducerIdentifier_C = driverProducerIdentifier;
                            result.AccidentConviction_IncidentDate_C = violation.ViolationDate;
                            result.AccidentConviction_IncidentDescription_C = violation.Violation;
                            result.AccidentConviction_PropertyDamageAmount_C = violation.ClaimAmountPD;

                            if (violation.Violation == "Felony Involving a Motor Vehicle" ||
                                violation.Violation == "Vehicular Manslaughter")
                                result.AccidentConviction_BodilyInjuryOrDeathCode_C = "Y";
                            else
                                result.AccidentConviction_BodilyInjuryOrDeathCode_C = "N";
                        }
                        else if (string.IsNullOrEmpty(result.AccidentConviction_DriverProducerIdentifier_D))
                        {
                            result.AccidentConviction_DriverProducerIdentifier_D = driverProducerIdentifier;
                            result.AccidentConviction_IncidentDate_D = violation.ViolationDate;
                            result.AccidentConviction_IncidentDescription_D = violation.Violation;
                            result.AccidentConviction_PropertyDamageAmount_D = violation.ClaimAmountPD;

                            if (violation.Violation == "Felony Involving a Motor Vehicle" ||
                                violation.Violation == "Vehicular Manslaughter")
                                result.AccidentConviction_BodilyInjuryOrDeathCode_D = "Y";
                            else
                                result.AccidentConviction_BodilyInjuryOrDeathCode_D = "N";
                        }
                        else if (string.IsNullOrEmpty(result.AccidentConviction_DriverProducerIdentifier_E))
                        {
                            result.AccidentConviction_DriverProducerIdentifier_E = driverProducerIdentifier;
                            result.AccidentConviction_IncidentDate_E = violation.ViolationDate;
                            result.AccidentConviction_IncidentDescription_E = violation.Violation;
                            result.AccidentConviction_PropertyDamageAmount_E = violation.ClaimAmountPD;

                            if (violation.Violation == "Felony Involving a Motor Vehicle" ||
                                violation.Violation == "Vehicular Manslaughter")
                                result.AccidentConviction_BodilyInjuryOrDeathCode_E = "Y";
                            else
                                result.AccidentConviction_BodilyInjuryOrDeathCode_E = "N";
                        }
                        else if (string.IsNullOrEmpty(result.AccidentConviction_DriverProducerIdentifier_F))
                        {
                            result.AccidentConviction_DriverProducerIdentifier_F = driverProducerIdentifier;
                            result.AccidentConviction_IncidentDate_F = violation.ViolationDate;
                            result.AccidentConviction_IncidentDescription_F = violation.Violation;
                            result.AccidentConviction_PropertyDamageAmount_F = violation.ClaimAmountPD;

                            if (violation.Violation == "Felony Involving a Motor Vehicle" ||
                                violation.Violation == "Vehicular Manslaughter")
                                result.AccidentConviction_BodilyInjuryOrDeathCode_F = "Y";
                            else
                                result.AccidentConviction_BodilyInjuryOrDeathCode_F = "N";
                        }
                        else if (string.IsNullOrEmpty(result.AccidentConviction_DriverProducerIdentifier_G))
                        {
                            result.AccidentConviction_DriverProducerIdentifier_G = driverProducerIdentifier;
                            result.AccidentConviction_IncidentDate_G = violation.ViolationDate;
                            result.AccidentConviction_IncidentDescription_G = violation.Violation;
                            result.AccidentConviction_PropertyDamageAmount_G = violation.ClaimAmountPD;

                            if (violation.Violation == "Felony Involving a Motor Vehicle" ||
                                violation.Violation == "Vehicular Manslaughter")
                                result.AccidentConviction_BodilyInjuryOrDeathCode_G = "Y";
                            else
                                result.AccidentConviction_BodilyInjuryOrDeathCode_G = "N";
                        }
                        else if (string.IsNullOrEmpty(result.AccidentConviction_DriverProducerIdentifier_H))
                        {
                            result.AccidentConviction_DriverProducerIdentifier_H = driverProducerIdentifier;
                            result.AccidentConviction_IncidentDate_H = violation.ViolationDate;
                            result.AccidentConviction_IncidentDescription_H = violation.Violation;
                            result.AccidentConviction_PropertyDamageAmount_H = violation.ClaimAmountPD;

                            if (violation.Violation == "Felony Involving a Motor Vehicle" ||
                                violation.Violation == "Vehicular Manslaughter")
                                result.AccidentConviction_BodilyInjuryOrDeathCode_H = "Y";
                            else
                                result.AccidentConviction_BodilyInjuryOrDeathCode_H = "N";
                        }
                        else if (string.IsNullOrEmpty(result.AccidentConviction_DriverProducerIdentifier_I))
                        {
                            result.AccidentConviction_DriverProducerIdentifier_I = driverProducerIdentifier;
                            result.AccidentConviction_IncidentDate_I = violation.ViolationDate;
                            result.AccidentConviction_IncidentDescription_I = violation.Violation;
                            result.AccidentConviction_PropertyDamageAmount_I = violation.ClaimAmountPD;

                            if (violation.Violation == "Felony Involving a Motor Vehicle" ||
                                violation.Violation == "Vehicular Manslaughter")
                                result.AccidentConviction_BodilyInjuryOrDeathCode_I = "Y";
                            else
                                result.AccidentConviction_BodilyInjuryOrDeathCode_I = "N";
                        }
                        else if (string.IsNullOrEmpty(result.AccidentConviction_DriverProducerIdentifier_J))
                        {
                            result.AccidentConviction_DriverProducerIdentifier_J = driverProducerIdentifier;
                            result.AccidentConviction_IncidentDate_J = violation.ViolationDate;
                            result.AccidentConviction_IncidentDescription_J = violation.Violation;
                            result.AccidentConviction_PropertyDamageAmount_J = violation.ClaimAmountPD;

                            if (violation.Violation == "Felony Involving a Motor Vehicle" ||
                                violation.Violation == "Vehicular Manslaughter")
                                result.AccidentConviction_BodilyInjuryOrDeathCode_J = "Y";
                            else
                                result.AccidentConviction_BodilyInjuryOrDeathCode_J = "N";
                        }
                        else if (string.IsNullOrEmpty(result.AccidentConviction_DriverProducerIdentifier_K))
                        {
                            // Row K is the last row. Once it is filled, each later violation falls
                            // through every branch and is skipped.
                            result.AccidentConviction_DriverProducerIdentifier_K = driverProducerIdentifier;
                            result.AccidentConviction_IncidentDate_K = violation.ViolationDate;
                            result.AccidentConviction_IncidentDescription_K = violation.Violation;
                            result.AccidentConviction_PropertyDamageAmount_K = violation.ClaimAmountPD;

                            if (violation.Violation == "Felony Involving a Motor Vehicle" ||
                                violation.Violation == "Vehicular Manslaughter")
                                result.AccidentConviction_BodilyInjuryOrDeathCode_K = "Y";
                            else
                                result.AccidentConviction_BodilyInjuryOrDeathCode_K = "N";
                        }
                    }
                }

                // A lead whose drivers have no violations still returns the header fields, with
                // every row left empty.
                return result;
            }
            catch (Exception ex)
            {
                // Same logging pattern as form 91, tagged with the form 99 id.
                Logging.writeLog("Error while getting ACORD " + AcordFormIdExtensions.ToString(AcordFormId.Form_99) + ": " + ex.Message, LogFileName);
            }

            // Blank form 99 after a logged failure. Any rows already filled are discarded.
            return new Acord99Fields();
        }

        /// <summary>
        /// Builds the form 81 fields from the client's phones and the lead's homeowner (HO) data
        /// and claims. The declared return type is the base AcordFields, although an Acord81Fields
        /// object is what gets built and returned.
        /// </summary>
        private static AcordFields GetAcord81Fields(QRLead lead)
        {
            try
            {
                // The location identifier is always "1". The primary phone is first tried from the
                // client's main number.
                var result = new Acord81Fields
                {
                    Location_ProducerIdentifier_A = "1",
                    NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumber
                };

                // Phone selection follows a fixed priority. If the main number is present, it is
                // primary with the home flag; the cell number then becomes secondary with the cell
                // flag, or the alternate number becomes secondary with no flag if the cell number
                // is blank.
                if (!string.IsNullOrWhiteSpace(result.NamedInsured_Primary_PhoneNumber_A))
                {
                    result.NamedInsured_Primary_HomePhoneIndicator_A = "1";
                    result.NamedInsured_Secondary_PhoneNumber_A = lead.Client.PhoneCell;

                    if (!string.IsNullOrWhiteSpace(result.NamedInsured_Secondary_PhoneNumber_A))
                        result.NamedInsured_Secondary_CellPhoneIndicator_A = "1";
                    else
                        result.NamedInsured_Secondary_PhoneNumber_A = lead.Client.PhoneNumberAlt;
                }
                else
                {
                    // With no main number, the cell number moves up to primary.
                    result.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneCell;

                    if (!string.IsNullOrWhiteSpace(result.NamedInsured_Primary_PhoneNumber_A))
                    {
                        // A present cell number gets the cell flag as primary, and the alternate
                        // number becomes secondary with no flag.
                        result.NamedInsured_Primary_CellPhoneIndicator_A = "1";
                        result.NamedInsured_Secondary_PhoneNumber_A = lead.Client.PhoneNumberAlt;
                    }
                    else
                    {
                        // As a last resort the alternate number is primary with neither indicator,
                        // and no secondary number is set.
                        result.NamedInsured_Primary_PhoneNumber_A = lead.Client.PhoneNumberAlt;
                    }
                }

                // The structure type fills the "other" description of residence type only when it
                // is not empty. A null HO object throws here and the form falls back to empty.
                if (!string.IsNullOrEmpty(lead.HO.StructureType))
                    result.ResidenceOccupancy_ResidenceType_OtherDescription_A = lead.HO.StructureType;


                // The protective devices answer defaults to "N" and becomes "Y" only when at least
                // one device is collected below.
                result.PersonalInlandMarineLineOfBusiness_Question_AADCode_A = "N";
                var protectiveDevices = new List<string>();

                // Alarm and sprinkler values are skipped when empty or exactly "None". Any other
                // value is quoted word for word after its label.
                if (!string.IsNullOrEmpty(lead.HO.FireAlarm) && !lead.HO.FireAlarm.Equals("None"))
                    protectiveDevices.Add("Fire alarm: " + lead.HO.FireAlarm);

                if (!string.IsNullOrEmpty(lead.HO.BurglarAlarm) && !lead.HO.BurglarAlarm.Equals("None"))
                    protectiveDevices.Add("Burglar alarm: " + lead.HO.BurglarAlarm);

                if (!string.IsNullOrEmpty(lead.HO.Sprinklers) && !lead.HO.Sprinklers.Equals("None"))
                    protectiveDevices.Add("Sprinklers: " + lead.HO.Sprinklers);

                // The gated community value is skipped when empty or exactly "No", so a value such
                // as "Yes" is listed as given.
                if (!string.IsNullOrEmpty(lead.HO.GatedCommunity) && !lead.HO.GatedCommunity.Equals("No"))
                    protectiveDevices.Add("Secured community: " + lead.HO.GatedCommunity);

                // These two are plain flags with fixed labels. A null underwriting object throws
                // and ends up in the catch.
                if (lead.HO.underwriting.FireExtinguisher)
                    protectiveDevices.Add("Fire extinguisher");

                if (lead.HO.underwriting.Deadbolts)
                    protectiveDevices.Add("Deadbolts");

                // For example, FireAlarm "Monitored", BurglarAlarm "None" and Deadbolts true give
                // "Fire alarm: Monitored, Deadbolts" with the answer "Y".
                if (protectiveDevices.Count > 0)
                {
                    result.PersonalInlandMarineLineOfBusiness_Question_AADCode_A = "Y";
                    result.PersonalInlandMarineLineOfBusiness_ProtectiveDevicesExplanation_A = string.Join(", ", protectiveDevices);
                }


                // The special restriction or endorsement answer follows the same pattern: "N"
                // unless the list below ends up non-empty, and the order of the checks fixes the
                // order of the text.
                result.PersonalInlandMarineLineOfBusiness_Question_AAFCode_A = "N";
                var specialEndorsements = new List<string>();

                // The == true test passes only for true, so for a nullable flag both null and
                // false leave the entry out.
                if (lead.HO.DogLiability == true)
                    specialEndorsements.Add("Animal liability");

                if (lead.HO.EquipmentBreakdown == true)
                    specialEndorsements.Add("Equipment breakdown");

                if (lead.HO.FloodEndorsement == true)
                    specialEndorsements.Add("Flood breakdown");

                if (lead.HO.IdentityTheft == true)
                    specialEndorsements.Add("Identity theft");

                if (lead.HO.IncreaseReplacementCostOnDwelling == true)
                    specialEndorsements.Add("Increase replacement cost on dwelling");

                if (lead.HO.MediationArbitration == true)
                    specialEndorsements.Add("Mandatory mediation arbitration");

                if (lead.HO.OpenWaterExposure == true)
                    specialEndorsements.Add("Open water exposure");

                if (lead.HO.PersonalInjuryCoverage == true)
                    specialEndorsements.Add("Personal injury coverage");

                if (lead.HO.OptionalPersonalPropertyReplacementCost == true)
                    specialEndorsements.Add("Personal property replacement cost");

                if (lead.HO.RefrigeratedContents == true)
                    specialEndorsements.Add("Refrigerated contents coverage");

                if (lead.HO.Smokers == true)
                    specialEndorsements.Add("Smokers coverage");

                if (lead.HO.ServiceLine == true)
                    specialEndorsements.Add("Service line coverage");

                if (lead.HO.SinkholeCoverage == true)
                    specialEndorsements.Add("Sinkhole coverage");

                if (lead.HO.WaterDamageExclusion == true)
                    specialEndorsements.Add("Water damage exclusion");

                // The ordinance entry is added only when CF.GetNumbersOnlyOrReturnEmpty yields a
                // non-empty string. Its text then comes from CF.GetNumbersOnly with a percent sign
                // appended.
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.AdditionalLawOrdinance)))
                    specialEndorsements.Add("Additional law ordinance: " + CF.GetNumbersOnly(lead.HO.AdditionalLawOrdinance) + "%");

                // Fungi/mold and loss assessment use the same non-empty check, but their text goes
                // through CF.GetFormattedDollarAmount instead of getting a percent sign.
                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.FungusMold)))
                    specialEndorsements.Add("Fungi/mold coverage: " + CF.GetFormattedDollarAmount(CF.GetNumbersOnly(lead.HO.FungusMold)));

                if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(lead.HO.LossAssessment)))
                    specialEndorsements.Add("Loss assessment: " + CF.GetFormattedDollarAmount(CF.GetNumbersOnly(lead.HO.LossAssessment)));

                // Water backup depends only on its flag. Its amount is formatted without the
                // non-empty check the entries above use.
                if (lead.HO.WaterBackup == true)
                    specialEndorsements.Add("Water backup: " + CF.GetFormattedDollarAmount(CF.GetNumbersOnly(lead.HO.WaterBackupAmount)));

                // The stove entry writes whatever CF.GetNumbersOnly returns for the stove field
                // after the label.
                if (lead.HO.WoodBurningStove == true)
                    specialEndorsements.Add("Wood burning stoves: " + CF.GetNumbersOnly(lead.HO.Stoves));

                // All collected entries are joined with ", " into one explanation.
                if (specialEndorsements.Count > 0)
                {
                    result.PersonalInlandMarineLineOfBusiness_Question_AAFCode_A = "Y";
                    result.PersonalInlandMarineLineOfBusiness_SpecialRestrictionOrEndorsementsApplyExplanation_A = string.Join(", ", specialEndorsements);
                }


                // The professional-use answer is "Y" only when BusinessOnPremises is neither empty
                // nor exactly "No", and that text becomes the explanation.
                result.PersonalInlandMarineLineOfBusiness_Question_AAHCode_A = "N";

                if (!string.IsNullOrEmpty(lead.HO.BusinessOnPremises) && !lead.HO.BusinessOnPremises.Equals("No"))
                {
                    result.PersonalInlandMarineLineOfBusiness_Question_AAHCode_A = "Y";
                    result.PersonalInlandMarineLineOfBusiness_AnyPropertyUsedProfessionallyExplanation_A = lead.HO.BusinessOnPremises;
                }


                // This answer stays an empty string when the state is exactly "MO". Anywhere else
                // it is "N", or "Y" when InsuranceCanceled is true. A null State throws on Equals.
                result.PersonalPolicy_Question_KABCode_A = "";

                if (!lead.HO.State.Equals("MO"))
                {
                    result.PersonalPolicy_Question_KABCode_A = "N";

                    if (lead.HO.underwriting.InsuranceCanceled == true)
                        result.PersonalPolicy_Question_KABCode_A = "Y";
                }


                result.PersonalPolicy_Question_KAHCode_A = "N";

                // The && order matters: the year string is checked only after Bankruptcy is true,
                // and CF.GetYearsDifferenceFromYear runs only on a non-empty string. A difference
                // of 5 gives "Y", while 6 leaves "N".
                if (lead.HO.underwriting.Bankruptcy == true && !string.IsNullOrEmpty(lead.HO.underwriting.BankruptcyYears) && CF.GetYearsDifferenceFromYear(lead.HO.underwriting.BankruptcyYears) <= 5)
                {
                    result.PersonalPolicy_Question_KAHCode_A = "Y";
                    // The explanation quotes the stored bankruptcy year text as it is.
                    result.PersonalPolicy_ApplicantForecloseBankruptcyExplanation_A = "Occurence took place in " + lead.HO.underwriting.BankruptcyYears;
                }


                // A null claims list throws at Any and gives an empty form.
                var claims = lead.Claims;
                result.LossHistory_PriorLossesCode_A = "N";

                if (claims.Any())
                {
                    // Initials are set only when there are claims, and unlike form 99 they are not
                    // uppercased. An empty first or last name throws here.
                    result.NamedInsured_Initials_A = lead.Client.NameFirst.Substring(0, 1) + lead.Client.NameLast.Substring(0, 1);
                    result.LossHistory_PriorLossesCode_A = "Y";

                    // At most four claims are written, to rows A through D. The Count check covers
                    // leads with fewer claims, and a fifth or later claim is left off.
                    for (int i = 0; i < claims.Count && i < 4; i++)
                    {
                        var claim = claims[i];

                        // The switch maps claim position to row letter: index 0 goes to row A, and
                        // index 3 goes to row D.
                        switch (i)
                        {
                            case 0:
                                result.LossHistory_OccurrenceDate_A = claim.Date;
                                result.LossHistory_OccurrenceDescription_A = claim.ClaimDetail;
                                // The entered-by code is "A" for every claim row written.
                                result.LossHistory_EnteredByCode_A = "A";

                                // The paid amount is formatted only when an amount is present;
                                // otherwise the field stays unset.
                                if (!string.IsNullOrEmpty(claim.Amount))
                                    result.LossHistory_PaidAmount_A = CF.GetFormattedDollarAmount(claim.Amount);

                                // The dispute code is set to "N" only when Paid is true. Otherwise
                                // it is left unset rather than set to "Y".
                                if (claim.Paid == true)
                                    result.LossHistory_InDisputeCode_A = "N";

                                break;
                            case 1:
                                result.LossHistory_OccurrenceDate_B = claim.Date;
                                result.LossHistory_OccurrenceDescription_B = claim.ClaimDetail;
                                result.LossHistory_EnteredByCode_B = "A";

                                if (!string.IsNullOrEmpty(claim.Amount))
                                    result.LossHistory_PaidAmount_B = CF.GetFormattedDollarAmount(claim.Amount);

                                if (claim.Paid == true)
                                    result.LossHistory_InDisputeCode_B = "N";

                                break;
                            case 2:
                                result.LossHistory_OccurrenceDate_C = claim.Date;
                                result.LossHistory_OccurrenceDescription_C = claim.ClaimDetail;
                                result.LossHistory_EnteredByCode_C = "A";

                                if (!string.IsNullOrEmpty(claim.Amount))
                                    result.LossHistory_PaidAmount_C = CF.GetFormattedDollarAmount(claim.Amount);

                                if (claim.Paid == true)
                                    result.LossHistory_InDisputeCode_C = "N";

                                break;
                            case 3:
                                result.LossHistory_OccurrenceDate_D = claim.Date;
                                result.LossHistory_OccurrenceDescription_D = claim.ClaimDetail;
                                result.LossHistory_EnteredByCode_D = "A";

                                if (!string.IsNullOrEmpty(claim.Amount))
                                    result.LossHistory_PaidAmount_D = CF.GetFormattedDollarAmount(claim.Amount);

                                if (claim.Paid == true)
                                    result.LossHistory_InDisputeCode_D = "N";

                                break;
                        }
                    }
                }

                // A lead with no claims returns with the prior losses answer "N" and all loss rows
                // empty.
                return result;
            }
            catch (Exception ex)
            {
                // Same logging pattern, tagged with the form 81 id.
                Logging.writeLog("Error while getting ACORD " + AcordFormIdExtensions.ToString(AcordFormId.Form_81) + ": " + ex.Message, LogFileName);
            }

            // Blank form 81 after a logged failure, returned as the base type.
            return new Acord81Fields();
        }
    }
}
