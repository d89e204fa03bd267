/*
 * Checks that the quote form holds every value a chosen flood site needs before a quote is
 * requested, and prompts the user in modal dialogs to fill any gap. PreFlightCheckList runs checks
 * common to all sites, then switches on the site name and calls that site's sequence of Is…Valid
 * helpers, stopping at the first one that returns false. Most helpers test one form control and
 * open a fix dialog when it is blank or has the required background colour. They copy a non-blank
 * answer into that control and test again. Answers stay on the form for later checks and for the
 * caller, even when a later check fails.
 */
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace CyviRix
{
    static class PreFlightFlood
    {
        /// <summary>
        /// Shared data source for the mortgage prompt in IsMortgageEntered. Because it is one
        /// static instance, every mortgage dialog binds to the same list object, so changing its
        /// contents would change every later prompt.
        /// </summary>
        internal static List<string> yesNoList = new List<string> { "Yes", "No" };
        /// <summary>
        /// Site names whose Square Feet text may be at most five characters long.
        /// DoesSquareFeetMeetRequirement tests membership with List.Contains, an exact and
        /// case-sensitive match, so an entry here only applies when the SiteName passed in is
        /// spelled identically. The limit only takes effect for sites whose case in
        /// PreFlightCheckList calls IsSquareFeetValid.
        /// </summary>
        internal static List<string> SquareFeetLimitFive = new List<string> { "Mirabex Flood (Hiscox)" };

        /// <summary>
        /// Returns true when every check for SiteName passes. It returns false as soon as a
        /// required value is still missing after its message or fix dialog. Checks run in a fixed
        /// order, so the user sees one dialog at a time. A value fixed by an early check stays on
        /// the form even if a later check fails. A SiteName that matches none of the case labels,
        /// including one that differs only in letter case, gets only the common checks before the
        /// switch.
        /// </summary>
        public static bool PreFlightCheckList(FormQuoteRush QRForm, string SiteName)
        {
            // QR and QRForm point to the same form object. The method uses both names, so a value
            // written through one is read back through the other.
            FormQuoteRush QR = QRForm;
            // Used only by the mobile home branch, which passes the client's Id to the mobile home
            // lookup.
            Client QRClient = QRGlobals.client;
            // Only PolicyEffectiveDate is read from this object, in the fifteen-label case, to
            // decide whether the current flood carrier is required.
            HO QRHo = QRGlobals.ho;
            // The client name comes first. Whitespace-only text counts as blank. No fix dialog is
            // offered here, only a message box, and the check fails.
            if (string.IsNullOrWhiteSpace(QRForm.txtNameFirst.Text) || string.IsNullOrWhiteSpace(QRForm.txtNameLast.Text))
            {
                System.Windows.Forms.MessageBox.Show("You must enter a Client Name to quote Flood. Please update the Client Information", "Client Name");
                return false;
            }
            else
            {
                // The offer appears only when the property line is blank and the mailing line is
                // not. On Yes, all six property fields are overwritten from their mailing
                // counterparts, including city, state, zip and county, which may already have held
                // different values. On No, nothing is copied and the test that follows fails.
                if (string.IsNullOrWhiteSpace(QRForm.txtPropertyAddress.Text) && !string.IsNullOrWhiteSpace(QRForm.txtMailingAddress.Text))
                {
                    DialogResult useMailing = System.Windows.Forms.MessageBox.Show(QRForm, "The Property address is blank but the Mailing address has been entered.\r\nDo you want to use the Mailing address as the Property Address?", "Property Address Blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (useMailing == DialogResult.Yes)
                    {
                        QRForm.txtPropertyAddress.Text = QRForm.txtMailingAddress.Text;
                        QRForm.txtPropertyAddress2.Text = QRForm.txtMailingAddress2.Text;
                        QRForm.txtPropertyCity.Text = QRForm.txtMailingCity.Text;
                        QRForm.cboPropertyState.Text = QRForm.cboMailingState.Text;
                        QRForm.txtPropertyZip.Text = QRForm.txtMailingZip.Text;
                        QRForm.cboPropertyCounty.Text = QRForm.cboMailingCounty.Text;
                    }
                }
                // This is re-tested after the optional copy above, so a declined copy, or a
                // mailing line that was also blank, ends the check here. After this, building
                // coverage and then contents coverage are checked, and each can prompt for an
                // amount.
                if (string.IsNullOrWhiteSpace(QRForm.txtPropertyAddress.Text))
                {
                    System.Windows.Forms.MessageBox.Show("You must enter a Property Address to quote Flood. Please update the Property Address", "Property Address");
                    return false;
                }
                else if (!PreFlightFlood.IsBuildingCoverageEntered(QR))
                {
                    return false;
                }
                else if (!PreFlightFlood.IsContentsCoverageEntered(QR))
                {
                    return false;
                }
                else
                {
                    // Reached only when the name, property address, building coverage and contents
                    // coverage are all present. Each case returns false at its first unresolved
                    // check and otherwise breaks to the final return true. The default case adds
                    // nothing.
                    switch (SiteName)
                    {
                        case "Annex":
                            #region Annex Flood
                            // The minimum is passed as the string "50000" and converted inside the
                            // helper. For example, a converted building amount of 40000 is below
                            // 50000 and opens the prompt, while exactly 50000 passes because the
                            // test is a strict less-than. The checks then continue in order:
                            // square feet, stories, year built and effective date.
                            if (!PreFlightFlood.DoesBuildingCoverageMeetMinimum(QR, SiteName, "50000"))
                            {
                                return false;
                            }
                            if (!PreFlightFlood.IsSquareFeetValid(QR, SiteName))
                            {
                                return false;
                            }
                            if (!PreFlightFlood.IsStoriesValid(QR, SiteName))
                            {
                                return false;
                            }
                            if (!PreFlightFlood.IsYearBuiltValid(QR, SiteName))
                            {
                                return false;
                            }
                            if (!PreFlightFlood.IsEffectiveDateValid(QR, SiteName))
                            {
                                return false;
                            }
                            // Contains is a substring test, so any structure type whose text
                            // includes "Condo" also requires a floor. The unit-number rule further
                            // down uses exact equality instead.
                            if (QR.cboStructureType.Text.Contains("Condo"))
                            {
                                if (!PreFlightFlood.IsFloorValid(QR, SiteName))
                                {
                                    return false;
                                }
                            }
                            #endregion
                            break;
                        case "American Strategic":
                            // Year built is checked before mortgage. For mortgage, any answer,
                            // including "No", satisfies the rule.
                            if (!IsYearBuiltValid(QR, SiteName))
                            {
                                return false;
                            }
                            if (!IsMortgageEntered(QR, SiteName))
                            {
                                return false;
                            }
                            break;
                        case "Neptune":
                            // This case needs only a four-character Year Built.
                            if (!PreFlightFlood.IsYearBuiltValid(QR, SiteName))
                            {
                                return false;
                            }
                            break;
                        // All fifteen labels down to the case below share one block, so a rule
                        // added inside it applies to each of them.
                        case "Auto Owners (Torrent)":
                        case "Bankers (Torrent)":
                        case "Centauri (Torrent)":
                        case "Florida Family (Torrent)":
                        case "Frontline (Torrent)":
                        case "Glacier (Torrent)":
                        case "National General (Torrent)":
                        case "Olympus Flood (Torrent)":
                        case "Safehold (Torrent)":
                        case "Safepoint (Torrent)":
                        case "Selective Flood (Torrent)":
                        case "The Hartford (Torrent)":
                        case "Tower Hill (Torrent)":
                        case "Universal NA (Torrent)":
                        case "Torrent Flood":
                            {
                                // The carrier defaults for the quoting agency user are fetched on
                                // every run of this case. Only the entry whose DefaultName matches
                                // the literal on the next line is read.
                                List<QRFrontDoor.CarrierDefault> CarrierDefaults = QRFrontDoor.QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "9363e73f-eee4-4af1-b256-564fa85e711b");
                                // If that entry is missing, the null-conditional yields null.
                                // bool.TryParse then returns false and sets useWebSite to false.
                                // Text that is not "true" or "false" (ignoring case and
                                // surrounding whitespace) also gives false. The flag controls the
                                // two carrier checks at the end of this block.
                                _ = bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "TorrentFloodUseWebSite")?.DefaultValue, out bool useWebSite);
                                // The purchase date check is skipped inside IsPurchaseDateValid
                                // for form types containing "HO-4", so renters' forms pass it.
                                if (!IsYearBuiltValid(QR, SiteName))
                                {
                                    return false;
                                }
                                if (!IsPurchaseDateValid(QR, SiteName))
                                {
                                    return false;
                                }
                                // This inline check tests only for blank text, not the required
                                // background colour that IsFoundationValid also tests. The dialog
                                // lists whatever HO.GetFoundationOptions returns rather than the
                                // form's own Foundation items.
                                if (string.IsNullOrWhiteSpace(QRForm.cboFoundation.Text))
                                {
                                    var cboFixFoundation = new CyviRix.FormFixComboBox(0, 0, false);
                                    cboFixFoundation.txtMessage.Text = "For Torrent, Foundation Type is required.";
                                    cboFixFoundation.cboComboBox.DataSource = HO.GetFoundationOptions();
                                    cboFixFoundation.lblEntry.Text = "Foundation Type:";
                                    cboFixFoundation.cboComboBox.Text = QRForm.cboFoundation.Text;
                                    cboFixFoundation.TopMost = true;
                                    cboFixFoundation.StartPosition = FormStartPosition.CenterParent;
                                    cboFixFoundation.ShowDialog(QRForm);
                                    // The dialog's text is copied back even when blank, so closing
                                    // the dialog without a choice leaves the field empty and the
                                    // test below fails.
                                    QRForm.cboFoundation.Text = cboFixFoundation.cboComboBox.Text;
                                    cboFixFoundation = null;
                                    if (string.IsNullOrWhiteSpace(QRForm.cboFoundation.Text))
                                    {
                                        return false;
                                    }
                                }
                                // Purchase Price is required for every form type whose text does
                                // not contain "HO-4". The entry is copied back only when
                                // non-blank, so an empty answer leaves the field blank and fails
                                // the re-test.
                                if (!QR.cboFormType.Text.Contains("HO-4"))
                                {
                                    if (string.IsNullOrWhiteSpace(QRForm.txtPurchasePrice.Text))
                                    {
                                        var txtFixPurPrice = new CyviRix.FormFixEntry("Numeric", "Positive");
                                        txtFixPurPrice.txtMessage.Text = "For Torrent Flood, the Purchase Price is required.";
                                        txtFixPurPrice.lblEntry.Text = "Purchase Price";
                                        txtFixPurPrice.txtEntry.Text = QRForm.txtPurchasePrice.Text;
                                        txtFixPurPrice.TopMost = true;
                                        txtFixPurPrice.ShowDialog();
                                        if (!string.IsNullOrWhiteSpace(txtFixPurPrice.txtEntry.Text))
                                            QRForm.txtPurchasePrice.Text = txtFixPurPrice.txtEntry.Text;
                                        txtFixPurPrice = null;
                                        if (string.IsNullOrWhiteSpace(QRForm.txtPurchasePrice.Text))
                                        {
                                            return false;
                                        }
                                    }
                                }
                                // Both conditions must hold: the day difference returned for the
                                // policy effective date is at most 365, and the website default is
                                // on. For example, a difference of 400 skips the current-carrier
                                // prompt. The single & evaluates both sides, so the day difference
                                // is computed even when useWebSite is false.
                                if (CF.GetDaysDifferenceFromDate(QRHo.PolicyEffectiveDate) <= 365 & useWebSite)
                                {
                                    if (!PreFlightFlood.IsFloodCarrierValid(QR, SiteName))
                                    {
                                        return false;
                                    }
                                }
                                // The prior policy id is required whenever useWebSite is true,
                                // whatever the date, with a 10-character limit. An 11-character id
                                // reopens the prompt with the length sentence added.
                                if (useWebSite)
                                {
                                    if (!PreFlightFlood.IsFloodCarrierIdValid(QR, SiteName, 10))
                                    {
                                        return false;
                                    }
                                }
                                break;
                            }
                        case "Rocket MGA":
                            // This notice is shown every time the case is entered, before any
                            // validation, so it also appears when a later check fails.
                            MessageBox.Show(QR, "Rocket MGA VIP will return multiple premiums for different carriers. The quotes can take up to 10 minutes to appear in QuoteRUSH.", $"{SiteName} VIP Quotes", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Checks run in this order: year built, square feet (including the
                            // five-character rule when the site is listed), then phone and email.
                            if (!PreFlightFlood.IsYearBuiltValid(QR, SiteName))
                            {
                                return false;
                            }
                            if (!PreFlightFlood.IsSquareFeetValid(QR, SiteName))
                            {
                                return false;
                            }
                            if (!PreFlightFlood.IsPhoneNumberValid(QR, SiteName))
                            {
                                return false;
                            }
                            if (!PreFlightFlood.IsEmailAddressValid(QR, SiteName))
                            {
                                return false;
                            }
                            // Exact equality here means "Condo" or "Apartment" must be the whole
                            // structure type text. The unit dialog is disposed by the using block
                            // before the re-test reads the form field.
                            if ((QR.cboStructureType.Text == "Condo" || QR.cboStructureType.Text == "Apartment") && string.IsNullOrWhiteSpace(QR.txtPropertyAddress2.Text))
                            {
                                using (var txtFixAddress2 = new CyviRix.FormFixEntry())
                                {
                                    txtFixAddress2.txtMessage.Text = $"For {SiteName}, the the Unit number is required on a Condo/Apartment.";
                                    txtFixAddress2.lblEntry.Text = "Unit Number";
                                    txtFixAddress2.txtEntry.Text = QR.txtPropertyAddress2.Text;
                                    txtFixAddress2.TopMost = true;
                                    txtFixAddress2.ShowDialog();
                                    if (!string.IsNullOrWhiteSpace(txtFixAddress2.txtEntry.Text))
                                        QR.txtPropertyAddress2.Text = txtFixAddress2.txtEntry.Text;
                                }
                                if (string.IsNullOrWhiteSpace(QR.txtPropertyAddress2.Text))
                                {
                                    return false;
                                }
                            }
                            break;
                        case "Tower Hill":
                            // Only blankness of the Date of Birth text is tested. The dialog is
                            // prefilled with the current text, its date picker is hidden, and its
                            // text is copied back unconditionally, so clearing the entry fails the
                            // check.
                            if (string.IsNullOrWhiteSpace(QRForm.txtDateOfBirth.Text))
                            {
                                var dtPickFixDOB = new CyviRix.FormFixDate("DateOfBirth");
                                dtPickFixDOB.txtMessage.Text = "For Tower Hill, the Date of Birth is required.";
                                dtPickFixDOB.txtDate.Text = QRForm.txtDateOfBirth.Text;
                                dtPickFixDOB.dateTimePicker1.Visible = false;
                                dtPickFixDOB.TopMost = true;
                                dtPickFixDOB.StartPosition = FormStartPosition.CenterParent;
                                dtPickFixDOB.ShowDialog(QRForm);
                                QRForm.txtDateOfBirth.Text = dtPickFixDOB.txtDate.Text;
                                dtPickFixDOB = null;
                                if (string.IsNullOrWhiteSpace(QRForm.txtDateOfBirth.Text))
                                {
                                    return false;
                                }
                            }
                            break;
                        // The three labels share one block. Ten helper checks run first in fixed
                        // order. Only then come the extra checks for the label ending in "(NFIP)",
                        // the mobile home serial number and the purchase date.
                        case "Mirabex Flood":
                        case "Mirabex Flood (NFIP)":
                        case "Mirabex Flood (Hiscox)":
                            {
                                // A phone passes here if any of the main, cell or alternate
                                // numbers qualifies. If the prompt opens, only the main number is
                                // re-tested afterwards.
                                if (!IsPhoneNumberValid(QR, SiteName))
                                {
                                    return false;
                                }
                                // The effective date check can pass without a dialog by copying
                                // one of the effective or flood expiration dates into the other
                                // when only one is filled.
                                if (!IsEffectiveDateValid(QR, SiteName))
                                {
                                    return false;
                                }
                                if (!PreFlightFlood.IsYearBuiltValid(QR, SiteName))
                                {
                                    return false;
                                }
                                if (!PreFlightFlood.IsSquareFeetValid(QR, SiteName))
                                {
                                    return false;
                                }
                                if (!PreFlightFlood.IsFoundationValid(QR, SiteName))
                                {
                                    return false;
                                }
                                if (!PreFlightFlood.IsWallTypeConstructionValid(QR, SiteName))
                                {
                                    return false;
                                }
                                if (!PreFlightFlood.IsFloodDeductibleValid(QR, SiteName))
                                {
                                    return false;
                                }
                                if (!PreFlightFlood.IsFloodElevationDifferenceValid(QR, SiteName))
                                {
                                    return false;
                                }
                                if (!PreFlightFlood.IsFloodZoneValid(QR, SiteName))
                                {
                                    return false;
                                }
                                if (!PreFlightFlood.IsFloodWaitingPeriodValid(QR, SiteName))
                                {
                                    return false;
                                }

                                // Only this label gets the map panel length limit and the
                                // units-in-building requirement.
                                if (SiteName == "Mirabex Flood (NFIP)")
                                {
                                    if (!IsMapPanelValid(QR, SiteName))
                                    {
                                        return false;
                                    }
                                    // Units In Building is required only on forms whose type
                                    // contains "HO-6". Unlike IsUnitsInBuildingValid, this inline
                                    // prompt starts with an empty entry and does not check the
                                    // required background colour.
                                    if (QR.cboFormType.Text.Contains("HO-6") && string.IsNullOrWhiteSpace(QR.txtUnitsInBuilding.Text))
                                    {
                                        using (var txtFixUnits = new CyviRix.FormFixEntry("Numeric", "Integer"))
                                        {
                                            txtFixUnits.txtMessage.Text = "Number of Units In Building is required." + Environment.NewLine + "Please enter the Number of Units In Building.";
                                            txtFixUnits.lblEntry.Text = "Number of Units In Building:";
                                            txtFixUnits.txtEntry.Text = "";
                                            txtFixUnits.TopMost = true;
                                            txtFixUnits.StartPosition = FormStartPosition.CenterParent;
                                            txtFixUnits.ShowDialog(QR);
                                            if (!string.IsNullOrWhiteSpace(txtFixUnits.txtEntry.Text))
                                                QR.txtUnitsInBuilding.Text = txtFixUnits.txtEntry.Text;
                                        }
                                        if (string.IsNullOrWhiteSpace(QR.txtUnitsInBuilding.Text))
                                        {
                                            return false;
                                        }
                                    }
                                }
                                // The mobile home branch runs when the form type contains "MHO" or
                                // "MDP", or when the structure type contains "Mobile Home". Any
                                // one of the three substrings is enough.
                                if (QR.cboFormType.Text.Contains("MHO") || QR.cboFormType.Text.Contains("MDP") || QR.cboStructureType.Text.Contains("Mobile Home"))
                                {
                                    // The mobile home details are loaded from the agency database
                                    // for the current client each time this branch runs, so the
                                    // serial number test uses stored data rather than a form
                                    // field.
                                    MobileHome MH = CyviRix.EllaNia.QRFrontDoorClient.GetMobileHomeDetails(QRGlobals.agency.DatabaseName, QRClient.Id.ToString());
                                    // A limit of 20 is passed, so the serial number must be
                                    // non-blank and at most 20 characters. A valid replacement is
                                    // saved before the remaining checks run.
                                    if (!IsMHSerialNumberValid(QR, MH, SiteName, 20))
                                    {
                                        return false;
                                    }
                                }
                                // HO-4 forms skip the purchase date for Mirabex Flood as well.
                                if (!QR.cboFormType.Text.Contains("HO-4"))
                                {
                                    // Unlike IsPurchaseDateValid, this inline check tests only for
                                    // blank text. It neither tests the background colour nor calls
                                    // CF.IsDate on the result. The dialog is constructed without
                                    // the "AllowPast" argument that IsPurchaseDateValid passes.
                                    if (string.IsNullOrWhiteSpace(QR.txtPropertyPurchaseDate.Text))
                                    {
                                        CyviRix.FormFixDate fxPref = new CyviRix.FormFixDate();
                                        fxPref.txtMessage.Text = "For Mirabex Flood, the Property Purchase Date is required.";
                                        fxPref.txtDate.Text = QR.txtPropertyPurchaseDate.Text;
                                        fxPref.dateTimePicker1.Visible = false;
                                        fxPref.TopMost = true;
                                        fxPref.ShowDialog();
                                        QR.txtPropertyPurchaseDate.Text = fxPref.txtDate.Text;
                                        fxPref = null;
                                        if (string.IsNullOrWhiteSpace(QR.txtPropertyPurchaseDate.Text))
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    // Reached only when every check in the matched case passed, or when no case
                    // added checks.
                    return true;
                }
            }
        }

        /// <summary>
        /// Prompts with a Yes/No list preselected to "Yes" when Mortgage is blank. The chosen text
        /// is copied back unconditionally, and any non-blank answer, "No" included, returns true.
        /// </summary>
        public static bool IsMortgageEntered(FormQuoteRush QR, string Carrier)
        {
            if (string.IsNullOrWhiteSpace(QR.cboMortgage.Text))
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, Mortgage is required.{Environment.NewLine}Is there a Mortgage for this property?";
                    cboFix.cboComboBox.DataSource = yesNoList;
                    cboFix.lblEntry.Text = "Mortgage:";
                    cboFix.cboComboBox.SelectedItem = "Yes";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    QR.cboMortgage.Text = cboFix.cboComboBox.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.cboMortgage.Text))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Either the flood building field or Coverage A satisfies this check. For example,
        /// Coverage A of "300000" with a blank flood field passes without a dialog. The dialog's
        /// answer, prefilled with 250000, is written only to the flood field.
        /// DoesBuildingCoverageMeetMinimum reads only the flood field, so a value held only in
        /// Coverage A is not seen there.
        /// </summary>
        public static bool IsBuildingCoverageEntered(FormQuoteRush QR)
        {
            if (string.IsNullOrWhiteSpace(QR.txtFloodBuildingCoverage.Text) && string.IsNullOrWhiteSpace(QR.txtCoverageA.Text))
            {
                using (var txtFix = new FormFixEntry("Numeric", "Integer"))
                {
                    txtFix.txtMessage.Text = $"Building Coverage Amount is required.{Environment.NewLine}Please enter the Building Coverage Amount?";
                    txtFix.lblEntry.Text = "Building Coverage Amount:";
                    txtFix.txtEntry.Text = "250000";
                    txtFix.TopMost = true;
                    txtFix.StartPosition = FormStartPosition.CenterParent;
                    txtFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(txtFix.txtEntry.Text))
                        QR.txtFloodBuildingCoverage.Text = txtFix.txtEntry.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.txtFloodBuildingCoverage.Text) && string.IsNullOrWhiteSpace(QR.txtCoverageA.Text))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Either the flood contents field or Coverage C satisfies this check. The dialog is
        /// prefilled with 100000 and writes only to the flood contents field. A blank answer leaves
        /// both fields as they were, so the re-test fails if both were empty.
        /// </summary>
        public static bool IsContentsCoverageEntered(FormQuoteRush QR)
        {
            if (string.IsNullOrWhiteSpace(QR.txtFloodContentsCoverage.Text) && string.IsNullOrWhiteSpace(QR.txtCoverageC.Text))
            {
                using (var txtFix = new FormFixEntry("Numeric", "Integer"))
                {
                    txtFix.txtMessage.Text = $"Contents Coverage Amount is required.{Environment.NewLine}Please enter the Contents Coverage Amount?";
                    txtFix.lblEntry.Text = "Contents Coverage Amount:";
                    txtFix.txtEntry.Text = "100000";
                    txtFix.TopMost = true;
                    txtFix.StartPosition = FormStartPosition.CenterParent;
                    txtFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(txtFix.txtEntry.Text))
                        QR.txtFloodContentsCoverage.Text = txtFix.txtEntry.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.txtFloodContentsCoverage.Text) && string.IsNullOrWhiteSpace(QR.txtCoverageC.Text))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Both the minimum string and the flood building text are converted with the CF helpers,
        /// and the result is compared as integers. The value is re-read after the dialog, so a
        /// blank answer leaves the old amount in place and fails again. With minimum "50000", an
        /// entry of 75000 passes.
        /// </summary>
        public static bool DoesBuildingCoverageMeetMinimum(FormQuoteRush QR, string Carrier, string minimum)
        {
            int intMinimum = CF.ConvertStringToInteger(minimum);
            int building = CF.ConvertStringToInteger(CF.GetNumbersOnly(QR.txtFloodBuildingCoverage.Text));
            if (building < intMinimum)
            {
                using (var txtFix = new FormFixEntry("Numeric", "Integer"))
                {
                    txtFix.txtMessage.Text = $"For {Carrier}, Building Coverage Amount has a minimum of {minimum}.{Environment.NewLine}Please enter the Building Coverage Amount";
                    txtFix.lblEntry.Text = "Building Coverage Amount:";
                    txtFix.txtEntry.Text = "50000";
                    txtFix.TopMost = true;
                    txtFix.StartPosition = FormStartPosition.CenterParent;
                    txtFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(txtFix.txtEntry.Text))
                    {
                        QR.txtFloodBuildingCoverage.Text = txtFix.txtEntry.Text;
                    }
                }
                building = CF.ConvertStringToInteger(CF.GetNumbersOnly(QR.txtFloodBuildingCoverage.Text));
                if (building < intMinimum)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Square Feet counts as missing when blank or when its BackColor equals
        /// QRGlobals.RequiredBackGroundColor, even if it has text. The prompt is prefilled with
        /// 1000. Once a value is present and not required-coloured, the five-character rule is
        /// checked next.
        /// </summary>
        public static bool IsSquareFeetValid(FormQuoteRush QR, string Carrier)
        {
            if (string.IsNullOrWhiteSpace(QR.txtSquareFeet.Text) ||
                    QR.txtSquareFeet.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var txtFix = new FormFixEntry("Numeric", "Integer"))
                {
                    txtFix.txtMessage.Text = $"For {Carrier}, Square Feet is required.{Environment.NewLine}Please enter Square Feet";
                    txtFix.lblEntry.Text = "Square Feet:";
                    txtFix.txtEntry.Text = "1000";
                    txtFix.TopMost = true;
                    txtFix.StartPosition = FormStartPosition.CenterParent;
                    txtFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(txtFix.txtEntry.Text))
                        QR.txtSquareFeet.Text = txtFix.txtEntry.Text;
                }
            }
            if (string.IsNullOrWhiteSpace(QR.txtSquareFeet.Text) ||
                 QR.txtSquareFeet.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                return false;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(QR.txtSquareFeet.Text))
                {
                    // For sites not listed in SquareFeetLimitFive this call returns true without a
                    // dialog.
                    if (!DoesSquareFeetMeetRequirement(QR, Carrier))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        //Mirabex Flood (Hiscox) only allows 5 numbers
        public static bool DoesSquareFeetMeetRequirement(FormQuoteRush QR, string Carrier)
        {
            // The limit counts characters of the raw text, not digits. "12345" has five and
            // passes, while "12,345" has six and opens the prompt for a listed site. A replacement
            // longer than five characters is discarded, so the old over-long value stays and the
            // method returns false.
            int numbers = 0;
            if (!string.IsNullOrWhiteSpace(QR.txtSquareFeet.Text)) numbers = QR.txtSquareFeet.Text.Length;
            if (SquareFeetLimitFive.Contains(Carrier) && numbers > 5)
            {
                using (var txtFix = new FormFixEntry("Numeric", "Integer"))
                {
                    txtFix.txtMessage.Text = $"For {Carrier}, Square Feet is limited to five numbers.{Environment.NewLine}Please enter Square Feet";
                    txtFix.lblEntry.Text = "Square Feet:";
                    txtFix.txtEntry.Text = "1000";
                    txtFix.TopMost = true;
                    txtFix.StartPosition = FormStartPosition.CenterParent;
                    txtFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(txtFix.txtEntry.Text) && txtFix.txtEntry.Text.Length <= 5)
                        QR.txtSquareFeet.Text = txtFix.txtEntry.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.txtSquareFeet.Text) ||
                    QR.txtSquareFeet.Text.Length > 5 ||
                    QR.txtSquareFeet.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The dialog binds to the Foundation control's own Items collection, so its choices match
        /// the form's list, and asks for "Slab" as the preselected item. Only a non-blank answer is
        /// copied back. The re-test runs even when no dialog was needed, which returns true for a
        /// field that was already filled.
        /// </summary>
        public static bool IsFoundationValid(FormQuoteRush QR, string Carrier)
        {
            if (string.IsNullOrWhiteSpace(QR.cboFoundation.Text) ||
                QR.cboFoundation.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, Foundation is required.{Environment.NewLine}Please select the Foundation";
                    cboFix.cboComboBox.DataSource = QR.cboFoundation.Items;
                    cboFix.lblEntry.Text = "Foundation:";
                    cboFix.cboComboBox.SelectedItem = "Slab";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                        QR.cboFoundation.Text = cboFix.cboComboBox.Text;
                }
            }
            if (string.IsNullOrWhiteSpace(QR.cboFoundation.Text) ||
                QR.cboFoundation.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// This is a two-stage check. The Wall Type control is tested first, and only once it
        /// passes is the Wall Construction control tested and prompted, each against its own Items
        /// list. Wall Construction has an empty SelectedItem where the other prompts name a
        /// default. Either stage left blank or required-coloured returns false.
        /// </summary>
        public static bool IsWallTypeConstructionValid(FormQuoteRush QR, string Carrier)
        {
            if (string.IsNullOrWhiteSpace(QR.cboConstructionType.Text) ||
                QR.cboConstructionType.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, Wall type is required.{Environment.NewLine}Please select the Wall Type";
                    cboFix.cboComboBox.DataSource = QR.cboConstructionType.Items;
                    cboFix.lblEntry.Text = "Wall Type:";
                    cboFix.cboComboBox.SelectedItem = "Masonry";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                        QR.cboConstructionType.Text = cboFix.cboComboBox.Text;
                }
            }
            if (string.IsNullOrWhiteSpace(QR.cboConstructionType.Text) ||
                QR.cboConstructionType.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                return false;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(QR.cboConstruction.Text) ||
                    QR.cboConstruction.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    using (var cboFix = new FormFixComboBox(0, 0, false))
                    {
                        cboFix.txtMessage.Text = $"For {Carrier}, Wall Construction is required.{Environment.NewLine}Please select the Wall Construction";
                        cboFix.cboComboBox.DataSource = QR.cboConstruction.Items;
                        cboFix.lblEntry.Text = "Wall Construction:";
                        cboFix.cboComboBox.SelectedItem = "";
                        cboFix.TopMost = true;
                        cboFix.StartPosition = FormStartPosition.CenterParent;
                        cboFix.ShowDialog(QR);
                        if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                            QR.cboConstruction.Text = cboFix.cboComboBox.Text;
                    }
                }
                if (string.IsNullOrWhiteSpace(QR.cboConstruction.Text) ||
                    QR.cboConstruction.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsStoriesValid(FormQuoteRush QR, string Carrier)
        {
            // Stories follow the usual pattern, with "1" as the requested preselection. The
            // re-test is nested inside the if block, so an already valid field returns true
            // immediately.
            if (string.IsNullOrWhiteSpace(QR.cboStories.Text) ||
                QR.cboStories.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, Stories are required.{Environment.NewLine}Please select the number of stories";
                    cboFix.cboComboBox.DataSource = QR.cboStories.Items;
                    cboFix.lblEntry.Text = "Stories:";
                    cboFix.cboComboBox.SelectedItem = "1";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                        QR.cboStories.Text = cboFix.cboComboBox.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.cboStories.Text) ||
                    QR.cboStories.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsStructureTypeValid(FormQuoteRush QR, string Carrier)
        {
            // This is the same blank or required-colour pattern for Structure Type, asking for
            // "Single Family" as the preselection and drawing choices from the control's own
            // Items.
            if (string.IsNullOrWhiteSpace(QR.cboStructureType.Text) ||
                QR.cboStructureType.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, Structure Type is required.{Environment.NewLine}Please select the structure type";
                    cboFix.cboComboBox.DataSource = QR.cboStructureType.Items;
                    cboFix.lblEntry.Text = "Structure Type:";
                    cboFix.cboComboBox.SelectedItem = "Single Family";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                        QR.cboStructureType.Text = cboFix.cboComboBox.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.cboStructureType.Text) ||
                    QR.cboStructureType.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsUsageTypeValid(FormQuoteRush QR, string Carrier)
        {
            // This is the same pattern for Usage Type, with "Primary" as the requested
            // preselection.
            if (string.IsNullOrWhiteSpace(QR.cboUsageType.Text) ||
                QR.cboUsageType.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, Usage Type is required.{Environment.NewLine}Please select the usage type";
                    cboFix.cboComboBox.DataSource = QR.cboUsageType.Items;
                    cboFix.lblEntry.Text = "Usage Type:";
                    cboFix.cboComboBox.SelectedItem = "Primary";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                        QR.cboUsageType.Text = cboFix.cboComboBox.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.cboUsageType.Text) ||
                    QR.cboUsageType.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsFamiliesValid(FormQuoteRush QR, string Carrier)
        {
            // This is the same pattern for Families, with "1" as the requested preselection.
            if (string.IsNullOrWhiteSpace(QR.cboFamilies.Text) ||
                QR.cboFamilies.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, Families are required.{Environment.NewLine}Please select the number of families";
                    cboFix.cboComboBox.DataSource = QR.cboFamilies.Items;
                    cboFix.lblEntry.Text = "Families:";
                    cboFix.cboComboBox.SelectedItem = "1";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                        QR.cboFamilies.Text = cboFix.cboComboBox.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.cboFamilies.Text) ||
                    QR.cboFamilies.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsEffectiveDateValid(FormQuoteRush QR, string Carrier)
        {
            // The check triggers when the effective date is blank or required-coloured, or when
            // the flood expiration date is blank. When exactly one of the two dates has text, it
            // is copied into the other and the method returns true at once, before the effective
            // date's colour is examined. A dialog opens only when both are blank, or when both are
            // filled but the effective date is required-coloured.
            if (string.IsNullOrWhiteSpace(QR.txtPropertyEffectiveDate.Text) ||
                QR.txtPropertyEffectiveDate.BackColor == QRGlobals.RequiredBackGroundColor ||
                string.IsNullOrWhiteSpace(QR.txtFloodExpirationDate.Text))
            {
                if (string.IsNullOrWhiteSpace(QR.txtFloodExpirationDate.Text) &&
                    !string.IsNullOrWhiteSpace(QR.txtPropertyEffectiveDate.Text))
                {
                    QR.txtFloodExpirationDate.Text = QR.txtPropertyEffectiveDate.Text;
                    return true;
                }
                else if (!string.IsNullOrWhiteSpace(QR.txtFloodExpirationDate.Text) &&
                    string.IsNullOrWhiteSpace(QR.txtPropertyEffectiveDate.Text))
                {
                    QR.txtPropertyEffectiveDate.Text = QR.txtFloodExpirationDate.Text;
                    return true;
                }
                using (var dtPickFix = new FormFixDate())
                {
                    dtPickFix.txtMessage.Text = $"For {Carrier}, the Effective Date is required.";
                    dtPickFix.txtDate.Text = QR.txtPropertyEffectiveDate.Text;
                    dtPickFix.dateTimePicker1.Visible = false;
                    dtPickFix.TopMost = true;
                    dtPickFix.StartPosition = FormStartPosition.CenterParent;
                    dtPickFix.ShowDialog(QR);
                    // The single date from the dialog is written to both fields, so they always
                    // match after a prompt. Only the effective date is re-tested.
                    QR.txtPropertyEffectiveDate.Text = dtPickFix.txtDate.Text;
                    QR.txtFloodExpirationDate.Text = dtPickFix.txtDate.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.txtPropertyEffectiveDate.Text) ||
                    QR.txtPropertyEffectiveDate.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsYearBuiltValid(FormQuoteRush QR, string Carrier)
        {
            // Only the length is tested. "1985" passes, while "85" or "19850" reopens the prompt.
            // The dialog is prefilled with the current text so the user can correct it rather than
            // retype it.
            if (string.IsNullOrWhiteSpace(QR.txtYearBuilt.Text) ||
                QR.txtYearBuilt.Text.Length != 4)
            {
                using (var txtFix = new FormFixEntry("Numeric", "Integer"))
                {
                    txtFix.txtMessage.Text = $"For {Carrier}, Year Built is required and must be 4 digits.{Environment.NewLine}Please enter the Year Built.";
                    txtFix.lblEntry.Text = "Year Built:";
                    txtFix.txtEntry.Text = QR.txtYearBuilt.Text;
                    txtFix.TopMost = true;
                    txtFix.StartPosition = FormStartPosition.CenterParent;
                    txtFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(txtFix.txtEntry.Text))
                        QR.txtYearBuilt.Text = txtFix.txtEntry.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.txtYearBuilt.Text) ||
                    QR.txtYearBuilt.Text.Length != 4)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsPurchaseDateValid(FormQuoteRush QR, string Carrier)
        {
            // A field counts as missing when blank or when its BackColor is exactly
            // Color.LightPink, a fixed colour rather than QRGlobals.RequiredBackGroundColor. Form
            // types containing "HO-4" return true without a prompt. After the dialog, the text
            // must be non-blank and CF.IsDate must accept it.
            if (string.IsNullOrWhiteSpace(QR.txtPropertyPurchaseDate.Text) ||
                QR.txtPropertyPurchaseDate.BackColor == System.Drawing.Color.LightPink)
            {
                if (!QR.cboFormType.Text.Contains("HO-4"))
                {
                    using (var dtPickFix = new FormFixDate("AllowPast"))
                    {
                        dtPickFix.txtMessage.Text = $"For {Carrier}, the Property Purchase Date is required.";
                        dtPickFix.txtDate.Text = QR.txtPropertyPurchaseDate.Text;
                        dtPickFix.dateTimePicker1.Visible = false;
                        dtPickFix.TopMost = true;
                        dtPickFix.StartPosition = FormStartPosition.CenterParent;
                        dtPickFix.ShowDialog(QR);
                        QR.txtPropertyPurchaseDate.Text = dtPickFix.txtDate.Text;
                    }
                    if (string.IsNullOrWhiteSpace(QR.txtPropertyPurchaseDate.Text) ||
                        !CF.IsDate(QR.txtPropertyPurchaseDate.Text))
                    {
                        return false;
                    }
                }
            }
            return true;
        }        
        public static bool IsFloorValid(FormQuoteRush QR, string Carrier)
        {
            // This is the same blank or required-colour pattern for Floor. The free-text entry is
            // prefilled with "1".
            if (string.IsNullOrWhiteSpace(QR.txtFloor.Text) ||
                QR.txtFloor.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var txtFix = new FormFixEntry("Numeric", "Integer"))
                {
                    txtFix.txtMessage.Text = $"For {Carrier}, Floor is required.{Environment.NewLine}Please enter the floor";
                    txtFix.lblEntry.Text = "Floor:";
                    txtFix.txtEntry.Text = "1";
                    txtFix.TopMost = true;
                    txtFix.StartPosition = FormStartPosition.CenterParent;
                    txtFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(txtFix.txtEntry.Text))
                        QR.txtFloor.Text = txtFix.txtEntry.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.txtFloor.Text) ||
                    QR.txtFloor.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsUnitsInBuildingValid(FormQuoteRush QR, string Carrier)
        {
            // The standalone Units in Building check is prefilled with "1" and also treats the
            // required background colour as missing, unlike the inline prompt for the NFIP label.
            if (string.IsNullOrWhiteSpace(QR.txtUnitsInBuilding.Text) ||
                QR.txtUnitsInBuilding.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var txtFix = new FormFixEntry("Numeric", "Integer"))
                {
                    txtFix.txtMessage.Text = $"For {Carrier}, the number of Units in Building is required.{Environment.NewLine}Please enter the units in building";
                    txtFix.lblEntry.Text = "Units in Building:";
                    txtFix.txtEntry.Text = "1";
                    txtFix.TopMost = true;
                    txtFix.StartPosition = FormStartPosition.CenterParent;
                    txtFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(txtFix.txtEntry.Text))
                        QR.txtUnitsInBuilding.Text = txtFix.txtEntry.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.txtUnitsInBuilding.Text) ||
                    QR.txtUnitsInBuilding.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsFloodDeductibleValid(FormQuoteRush QR, string Carrier)
        {
            // This is the same pattern for Flood Deductible. The dialog asks for "$500" as the
            // preselected item, so the text must match an entry of the control's Items exactly to
            // take effect.
            if (string.IsNullOrWhiteSpace(QR.cboFloodDeductible.Text) ||
                QR.cboFloodDeductible.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, Flood Deductible is required.{Environment.NewLine}Please select the flood deductible";
                    cboFix.cboComboBox.DataSource = QR.cboFloodDeductible.Items;
                    cboFix.lblEntry.Text = "Flood Deductible:";
                    cboFix.cboComboBox.SelectedItem = "$500";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                        QR.cboFloodDeductible.Text = cboFix.cboComboBox.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.cboFloodDeductible.Text) ||
                    QR.cboFloodDeductible.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsFloodElevationDifferenceValid(FormQuoteRush QR, string Carrier)
        {
            // This is the same pattern for Elevation Difference, with "Below 0" as the requested
            // preselection.
            if (string.IsNullOrWhiteSpace(QR.cboFloodElevationDifference.Text) ||
                QR.cboFloodElevationDifference.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, Elevation Difference is required.{Environment.NewLine}Please select the elevation difference";
                    cboFix.cboComboBox.DataSource = QR.cboFloodElevationDifference.Items;
                    cboFix.lblEntry.Text = "Elevation Difference:";
                    cboFix.cboComboBox.SelectedItem = "Below 0";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                        QR.cboFloodElevationDifference.Text = cboFix.cboComboBox.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.cboFloodElevationDifference.Text) ||
                    QR.cboFloodElevationDifference.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsFloodZoneValid(FormQuoteRush QR, string Carrier)
        {
            // This is the same pattern for Flood Zone, with "A" as the requested preselection.
            if (string.IsNullOrWhiteSpace(QR.cboFloodZoneFlood.Text) ||
                QR.cboFloodZoneFlood.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, Flood Zone is required.{Environment.NewLine}Please select the flood zone";
                    cboFix.cboComboBox.DataSource = QR.cboFloodZoneFlood.Items;
                    cboFix.lblEntry.Text = "Flood Zone:";
                    cboFix.cboComboBox.SelectedItem = "A";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                        QR.cboFloodZoneFlood.Text = cboFix.cboComboBox.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.cboFloodZoneFlood.Text) ||
                    QR.cboFloodZoneFlood.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsFloodWaitingPeriodValid(FormQuoteRush QR, string Carrier)
        {
            // This is the same pattern for Waiting Period, with "Standard 30 day wait" as the
            // requested preselection.
            if (string.IsNullOrWhiteSpace(QR.cboWaitingPeriod.Text) ||
                QR.cboWaitingPeriod.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, Waiting Period is required.{Environment.NewLine}Please select the waiting period";
                    cboFix.cboComboBox.DataSource = QR.cboWaitingPeriod.Items;
                    cboFix.lblEntry.Text = "Waiting Period:";
                    cboFix.cboComboBox.SelectedItem = "Standard 30 day wait";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                        QR.cboWaitingPeriod.Text = cboFix.cboComboBox.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.cboWaitingPeriod.Text) ||
                    QR.cboWaitingPeriod.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsFloodCarrierValid(FormQuoteRush QR, string Carrier)
        {
            // This is the same pattern for the current flood carrier, with an empty SelectedItem
            // rather than a named default.
            if (string.IsNullOrWhiteSpace(QR.cboFloodCarrier.Text) ||
                QR.cboFloodCarrier.BackColor == QRGlobals.RequiredBackGroundColor)
            {
                using (var cboFix = new FormFixComboBox(0, 0, false))
                {
                    cboFix.txtMessage.Text = $"For {Carrier}, the Current Flood Carrier is required.{Environment.NewLine}Please select the Current Flood Carrier";
                    cboFix.cboComboBox.DataSource = QR.cboFloodCarrier.Items;
                    cboFix.lblEntry.Text = "Current Flood Carrier:";
                    cboFix.cboComboBox.SelectedItem = "";
                    cboFix.TopMost = true;
                    cboFix.StartPosition = FormStartPosition.CenterParent;
                    cboFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(cboFix.cboComboBox.Text))
                        QR.cboFloodCarrier.Text = cboFix.cboComboBox.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.cboFloodCarrier.Text) ||
                    QR.cboFloodCarrier.BackColor == QRGlobals.RequiredBackGroundColor)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsFloodCarrierIdValid(FormQuoteRush QR, string Carrier, int maxLength = 0)
        {
            string message = $"For {Carrier}, the Current Flood Carrier Policy Id is required.";
            string middle = $"{Environment.NewLine}Please enter the Current Flood Carrier Policy Id.";
            // The id fails when blank or longer than maxLength. The only call here passes 10. A
            // 12-character id adds the sentence naming the 10-character limit before the closing
            // instruction, while a blank id gets only the required message. The prompt is
            // prefilled with the current id for editing.
            if (string.IsNullOrWhiteSpace(QR.txtFloodPriorPolicyId.Text) ||
                QR.txtFloodPriorPolicyId.Text.Length > maxLength)
            {
                if (QR.txtFloodPriorPolicyId.Text.Length > maxLength) message += string.Format(" And must be no bigger than {0} characters.", maxLength);
                message += middle;
                using (var txtFix = new FormFixEntry())
                {
                    txtFix.txtMessage.Text = message;
                    txtFix.lblEntry.Text = "Current Flood Carrier Policy Id:";
                    txtFix.txtEntry.Text = QR.txtFloodPriorPolicyId.Text;
                    txtFix.TopMost = true;
                    txtFix.StartPosition = FormStartPosition.CenterParent;
                    txtFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(txtFix.txtEntry.Text))
                        QR.txtFloodPriorPolicyId.Text = txtFix.txtEntry.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.txtFloodPriorPolicyId.Text) ||
                    QR.txtFloodPriorPolicyId.Text.Length > maxLength)
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsMapPanelValid(FormQuoteRush QR, string Carrier)
        {
            // Map Panel is optional: a blank value passes and only text longer than four
            // characters triggers the prompt. For example, "12345" opens the dialog, and a blank
            // answer leaves those five characters in place, so the re-test returns false.
            if (QR.txtMapPanel.Text.Length > 4)
            {
                using (var txtFix = new FormFixEntry())
                {
                    txtFix.txtMessage.Text = $"For {Carrier}, Map Panel can only be 4 characters long.{Environment.NewLine}Please enter the 4 character Map Panel.";
                    txtFix.lblEntry.Text = "Map Panel:";
                    txtFix.txtEntry.Text = QR.txtMapPanel.Text;
                    txtFix.TopMost = true;
                    txtFix.StartPosition = FormStartPosition.CenterParent;
                    txtFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(txtFix.txtEntry.Text))
                        QR.txtMapPanel.Text = txtFix.txtEntry.Text;
                }
                if (QR.txtMapPanel.Text.Length > 4)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool IsEmailAddressValid(FormQuoteRush QR, string Carrier)
        {
            // An address counts as valid when CF.GetValidEMail returns non-blank text for it. The
            // dialog starts empty rather than prefilled. If the new entry passes, the raw entry
            // text is copied back, not the helper's result. Otherwise the method returns false
            // without re-testing the form field.
            if (string.IsNullOrWhiteSpace(CF.GetValidEMail(QR.txtEmailAddress.Text)))
            {
                var eMailFix = new FormFixEntry();
                eMailFix.txtMessage.Text = $"For {Carrier}, a Valid Email address is required.";
                eMailFix.lblEntry.Text = "Email Address:";
                eMailFix.TopMost = true;
                eMailFix.StartPosition = FormStartPosition.CenterParent;
                eMailFix.ShowDialog(QR);
                if (!string.IsNullOrWhiteSpace(CF.GetValidEMail(eMailFix.txtEntry.Text)))
                    QR.txtEmailAddress.Text = eMailFix.txtEntry.Text;
                else
                    return false;
            }
            return true;
        }
        public static bool IsPhoneNumberValid(FormQuoteRush QR, string Carrier)
        {
            // The prompt opens only when all three numbers, main, cell and alternate, are blank or
            // have fewer than 10 characters after CF.GetNumbersOnly. A single qualifying cell or
            // alternate number passes. After the dialog, which writes only to the main number,
            // only the main number is re-tested.
            if ((string.IsNullOrWhiteSpace(QR.txtPhoneNumber.Text) ||
                (CF.GetNumbersOnly(QR.txtPhoneNumber.Text).Length < 10)) &&
                (string.IsNullOrWhiteSpace(QR.txtPhoneCell.Text) ||
                (CF.GetNumbersOnly(QR.txtPhoneCell.Text).Length < 10)) &&
                (string.IsNullOrWhiteSpace(QR.txtPhoneNumberAlt.Text) ||
                (CF.GetNumbersOnly(QR.txtPhoneNumberAlt.Text).Length < 10)))
            {
                using (var phoneFix = new FormFixEntry("PhoneNumber"))
                {
                    phoneFix.txtMessage.Text = $"For {Carrier}, the Client's Phone Number is required and must contain 10 digits.";
                    phoneFix.lblEntry.Text = "Phone Number:";
                    phoneFix.txtEntry.Text = QR.txtPhoneNumber.Text;
                    phoneFix.TopMost = true;
                    phoneFix.StartPosition = FormStartPosition.CenterParent;
                    phoneFix.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(phoneFix.txtEntry.Text))
                        QR.txtPhoneNumber.Text = phoneFix.txtEntry.Text;
                }
                if (string.IsNullOrWhiteSpace(QR.txtPhoneNumber.Text) ||
                    (CF.GetNumbersOnly(QR.txtPhoneNumber.Text).Length < 10))
                {
                    return false;
                }
            }
            return true;
        }
        public static bool IsMHSerialNumberValid(FormQuoteRush QR, MobileHome MH, string Carrier, int length=0)
        {
            // The message names the length limit only when a positive length is passed.
            string message = $"For {Carrier}, the Mobile Home Serial Number is required.";
            if (length > 0) message = $"For {Carrier}, the Mobile Home Serial Number is required and can't be longer than {length} characters";
            // With the 20 passed for Mirabex Flood, a 21-character serial number reopens the
            // dialog.
            if (string.IsNullOrWhiteSpace(MH.SerialNumber) || (length > 0 && MH.SerialNumber.Length > length))
            {
                // The dialog starts empty. An answer is accepted only when it is non-blank, a
                // positive length was given and the answer fits within it. It is then set on the
                // MobileHome object and saved straight to the agency database, so the change
                // persists even if a later preflight check fails. Any other answer returns false.
                var txtFix = new FormFixEntry();
                txtFix.txtMessage.Text = message;
                txtFix.lblEntry.Text = "Serial Number:";
                txtFix.TopMost = true;
                txtFix.StartPosition = FormStartPosition.CenterParent;
                txtFix.ShowDialog(QR);
                if (!string.IsNullOrWhiteSpace(txtFix.txtEntry.Text) && 
                    length > 0 && txtFix.txtEntry.Text.Length <= length)
                {
                    MH.SerialNumber = txtFix.txtEntry.Text;
                    CyviRix.EllaNia.QRFrontDoorClient.SaveMobileHomeDetails(QRGlobals.agency.DatabaseName, MH);
                }
                else
                    return false;
            }
            // Reached when the stored serial number was already acceptable or a valid replacement
            // was saved.
            return true;
        }
    }
}
