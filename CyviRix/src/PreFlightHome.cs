/*
 * Before a home quote is requested for a carrier, checks that the required fields on a FormBelmeRo
 * quote form are filled in. When a field is empty, the check opens a modal fix-up dialog centred
 * on that form, copies the user's answer back into the form control, and returns false if the
 * answer is still empty. Every check is a separate static method taking the form and a carrier
 * name, which is used only to build the prompt text, so a caller can run them in any order and
 * stop at the first false. Option lists come from HO, WindMit, Client or fixed lists in the code.
 * Carriers, the previous address and property claims are fetched through QRFrontDoorClient, and
 * claim amounts are written back through it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RestSharp;
using CyviRix.EllaNia;

using TreeView = System.Windows.Forms.TreeView;

namespace CyviRix
{
    internal static partial class PreFlightHome
    {

        /// <summary>
        /// These static fields hold one copy shared by every part of this partial class and by
        /// every call, so a value set during one quote run stays until something overwrites it.
        /// </summary>
        private static string pfdFile;
        private static string defDateOfBirth;
        private static string defEmailAddress;
        private static string defMaritalStatus;
        private static string defPriorCarrier;
        private static string defPriorPolicyNumber;
        private static string defProtectionClass;
        private static string defInspectionCompany;
        private static string defInspectionDate;
        private static string defLicenseNumber;

        private static short yearBuilt; 

        private static string pprc;
        private static string sFile;

        /// <summary>
        /// Shows a FormFixEntry over QRForm with the given message and label, and waits for it to
        /// close. Because the method returns nothing, a caller can only tell whether a value was
        /// supplied by reading txtBoxControl afterwards.
        /// </summary>
        private static void SetTextBoxControlPrompt(FormBelmeRo QRForm, Control txtBoxControl, string txtMessage, string lblInput, Boolean useDateFormat = false)
        {
            FormFixEntry frmFixEntry = new FormFixEntry();

            frmFixEntry.txtMessage.Text = txtMessage;
            frmFixEntry.lblEntry.Text = lblInput;
            frmFixEntry.TopMost = true;
            frmFixEntry.StartPosition = FormStartPosition.CenterParent;
            frmFixEntry.ShowDialog(QRForm);

            // An empty entry leaves the target control's existing text untouched, so cancelling
            // the dialog never blanks a field that already had a value.
            if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                txtBoxControl.Text = frmFixEntry.txtEntry.Text;

            frmFixEntry = null;
        }
        /// <summary>
        /// Binds dataSource to the dialog's combo box and shows it modally. It returns true only
        /// when the combo text is non-empty after the dialog closes, and in that case the same text
        /// is copied into cboBoxControl.
        /// </summary>
        private static bool SetComboBoxControlPrompt(FormBelmeRo QRForm, object dataSource, Control cboBoxControl, string txtMessage, string lblInput)
        {
            FormFixComboBox frmFixComboBox = new FormFixComboBox();

            frmFixComboBox.txtMessage.Text = txtMessage;
            frmFixComboBox.cboComboBox.DataSource = dataSource;
            frmFixComboBox.lblEntry.Text = lblInput;
            frmFixComboBox.TopMost = true;
            frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
            frmFixComboBox.ShowDialog(QRForm);

            // The copy and the empty test both read the dialog's combo text, so the return value
            // matches whether cboBoxControl was updated.
            if (!string.IsNullOrEmpty(frmFixComboBox.cboComboBox.Text))
                cboBoxControl.Text = frmFixComboBox.cboComboBox.Text;

            if (string.IsNullOrEmpty(frmFixComboBox.cboComboBox.Text))
                return false;

            frmFixComboBox = null;
            return true;
        }



        /// <summary>
        /// Prompts only when the Miles To Coast text is empty. Any existing text, numeric or not,
        /// is accepted as-is by this method.
        /// </summary>
        private static bool IsMilesToCoastValid(FormBelmeRo QR, string Carrier)
        {
                if (string.IsNullOrEmpty(QR.txtMilesToCoast.Text))
                {
                    FormFixEntry frmFixEntry = new FormFixEntry("Required", "Numeric", "Positive");
                    frmFixEntry.txtMessage.Text = "For " + Carrier + ", Miles To Coast is required";
                    // The entry is pre-filled with 1, so a user who accepts the dialog without
                    // typing ends up with Miles To Coast set to 1 rather than failing the check.
                    frmFixEntry.txtEntry.Text = "1";
                    frmFixEntry.lblEntry.Text = "Miles To Coast";
                    frmFixEntry.TopMost = true;
                    frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                    frmFixEntry.ShowDialog(QR);
                    // Only an entry the user has cleared to empty fails the check. Any other text
                    // is written straight into txtMilesToCoast.
                    if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                    {
                        QR.txtMilesToCoast.Text = frmFixEntry.txtEntry.Text;
                    }
                    else
                        return false;
                }

            return true;
        }
        /// <summary>
        /// Prompts for the water heater year only when the field is empty. Unlike the other
        /// prompts, it starts with an empty entry.
        /// </summary>
        private static bool IsWaterHeaterYearValid(FormBelmeRo QR, string Carrier)
        {
                if (string.IsNullOrEmpty(QR.txtWaterHeaterYear.Text))
                {
                    FormFixEntry frmFixEntry = new FormFixEntry("Required", "Integer", "Positive");
                    frmFixEntry.txtMessage.Text = "For " + Carrier + ", Water Heater Year is required";
                    frmFixEntry.txtEntry.Text = "";
                    frmFixEntry.lblEntry.Text = "Water Heater Year";
                    frmFixEntry.TopMost = true;
                    frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                    frmFixEntry.ShowDialog(QR);
                    // The only check made here is that the entry has exactly four characters. For
                    // example, 2015 is accepted and copied into the form, while 15 returns false
                    // and leaves txtWaterHeaterYear empty.
                    if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text) && frmFixEntry.txtEntry.Text.Length == 4)
                        QR.txtWaterHeaterYear.Text = frmFixEntry.txtEntry.Text;
                    else
                        return false;
                } 

            return true;
        }
        /// <summary>
        /// Condition is inserted right before "the Current Carrier", with no separator added. A
        /// caller passing "if insured, " gets "For X, if insured, the Current Carrier is
        /// required.", and passing an empty string gives "For X, the Current Carrier is required.".
        /// </summary>
        public static bool IsCurrentCarrierValid(FormBelmeRo QR, string Carrier, string Condition)
        {
            if (string.IsNullOrEmpty(QR.cboCurrentCarrier.Text))
            {
                // If the Current Carrier is not populated, get the list of carriers in the state from NAIC.
                if (QR.cboCurrentCarrier.DataSource == null)
                {
                    List<string> CarriersByState;
                    // The NAIC carrier list is fetched for the Home line of business and the state
                    // in cboPropertyState. This happens only when the form combo has no data
                    // source yet, so the first empty-carrier check pays for the call and later
                    // checks reuse the bound list. An exception from this call is not caught here
                    // and reaches the caller.
                    CarriersByState = QRFrontDoorClient.GetNaicCarriersByLineOfBusinessAndState(LineOfBusiness.Home, QR.cboPropertyState.Text);
                    QR.cboCurrentCarrier.DataSource = CarriersByState;
                }


                FormFixComboBox frmFixXX = new FormFixComboBox();
                // The dialog's combo is bound to the same list object as the form's combo, so both
                // offer identical choices.
                frmFixXX.txtMessage.Text = "For " + Carrier + ", " + Condition + "the Current Carrier is required.";
                frmFixXX.cboComboBox.DataSource = QR.cboCurrentCarrier.DataSource;
                frmFixXX.lblEntry.Text = "Current Carrier:";
                frmFixXX.cboComboBox.Text = QR.cboCurrentCarrier.Text;
                frmFixXX.TopMost = true;
                frmFixXX.StartPosition = FormStartPosition.CenterParent;
                frmFixXX.ShowDialog(QR);
                // Only a non-empty pick is copied back. An empty pick returns false and leaves
                // cboCurrentCarrier empty.
                if (!string.IsNullOrEmpty(frmFixXX.cboComboBox.Text))
                    QR.cboCurrentCarrier.Text = frmFixXX.cboComboBox.Text;
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Uses IsNullOrWhiteSpace both before and after the prompt. A policy number made only of
        /// spaces counts as missing, and a spaces-only answer is rejected rather than copied.
        /// </summary>
        public static bool IsCurrentPolicyNumberValid(FormBelmeRo QR, string Carrier)
        {
                if (string.IsNullOrWhiteSpace(QR.txtPropertyCurrentPolicyNumber.Text))
                {
                    FormFixEntry frmFixEntry = new FormFixEntry();
                    frmFixEntry.txtMessage.Text = "For " + Carrier + ", the Current Policy Number is required.";
                    frmFixEntry.lblEntry.Text = "Current Policy Number:";
                    frmFixEntry.TopMost = true;
                    frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                    frmFixEntry.ShowDialog(QR);
                    if (!string.IsNullOrWhiteSpace(frmFixEntry.txtEntry.Text))
                        QR.txtPropertyCurrentPolicyNumber.Text = frmFixEntry.txtEntry.Text;
                    else
                        return false;
                }
            return true;
        }
        /// <summary>
        /// Combo-box checks from here on follow one pattern. The prompt is skipped when the form
        /// combo already has text. The dialog lives in a using block so it is disposed on exit. Its
        /// combo text is copied into the form unconditionally, and the result is judged by
        /// re-reading the form control.
        /// </summary>
        public static bool IsSprinklersValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboSprinklers.Text))
            {
                using (FormFixComboBox frmFixComboBox = new FormFixComboBox())
                {
                    frmFixComboBox.txtMessage.Text = "For " + Carrier + ", Sprinklers are required.";
                    frmFixComboBox.cboComboBox.DataSource = HO.GetSprinklerOptions();
                    frmFixComboBox.lblEntry.Text = "Sprinklers:";
                    frmFixComboBox.TopMost = true;
                    frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                    frmFixComboBox.ShowDialog(QR);
                    // The copy is unconditional, so an empty pick overwrites the form field with
                    // empty. That is harmless here only because the field was already empty when
                    // the prompt opened.
                    QR.cboSprinklers.Text = frmFixComboBox.cboComboBox.Text;
                }
                // Tested after the using block, so the dialog is already disposed and only the
                // copied form value decides the result.
                if (string.IsNullOrEmpty(QR.cboSprinklers.Text))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Same flow as the sprinkler check, with choices from HO.GetPlumbingType written into
        /// cboPlumbingType.
        /// </summary>
        public static bool IsPlumbingValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboPlumbingType.Text))
            {
                using (FormFixComboBox frmFixComboBox = new FormFixComboBox())
                {
                    frmFixComboBox.txtMessage.Text = "For " + Carrier + ", Plumbing is required.";
                    frmFixComboBox.cboComboBox.DataSource = HO.GetPlumbingType();
                    frmFixComboBox.lblEntry.Text = "Plumbing:";
                    frmFixComboBox.TopMost = true;
                    frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                    frmFixComboBox.ShowDialog(QR);
                    QR.cboPlumbingType.Text = frmFixComboBox.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboPlumbingType.Text))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Same flow, with choices from Client.GetMaritalStatusOptions written into
        /// cboMaritalStatus.
        /// </summary>
        public static bool IsMaritalStatusValid(FormBelmeRo QR, string Carrier)
        {
                if (string.IsNullOrEmpty(QR.cboMaritalStatus.Text))
                {
                    using (FormFixComboBox frmFixComboBox = new FormFixComboBox())
                    {
                        frmFixComboBox.txtMessage.Text = "For " + Carrier + ", Marital Status is required.";
                        frmFixComboBox.cboComboBox.DataSource = Client.GetMaritalStatusOptions();
                        frmFixComboBox.lblEntry.Text = "Marital Status:";
                        frmFixComboBox.TopMost = true;
                        frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                        frmFixComboBox.ShowDialog(QR);
                        QR.cboMaritalStatus.Text = frmFixComboBox.cboComboBox.Text;
                    }
                    if (string.IsNullOrEmpty(QR.cboMaritalStatus.Text))
                    return false;
                }
                
            return true;
        }
        /// <summary>
        /// The four wind-mitigation roof and water checks that follow share this flow. Each draws
        /// its list from the matching WindMit options method and writes into its own combo on the
        /// form.
        /// </summary>
        public static bool IsRoofCoveringValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboRoofCovering.Text))
            {
                using (FormFixComboBox frmFixComboBox = new FormFixComboBox())
                {
                    frmFixComboBox.txtMessage.Text = "For " + Carrier + ", Roof Covering is required.";
                    frmFixComboBox.cboComboBox.DataSource = WindMit.GetRoofCoveringOptions();
                    frmFixComboBox.lblEntry.Text = "Roof Covering:";
                    frmFixComboBox.TopMost = true;
                    frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                    frmFixComboBox.ShowDialog(QR);
                    QR.cboRoofCovering.Text = frmFixComboBox.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboRoofCovering.Text))
                    return false;
            }
            return true;
        }
        public static bool IsRoofDeckAttachmentValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboRoofDeckAttachment.Text))
            {
                using (FormFixComboBox frmFixComboBox = new FormFixComboBox())
                {
                    frmFixComboBox.txtMessage.Text = "For " + Carrier + ", Roof Deck Attachment is required.";
                    frmFixComboBox.cboComboBox.DataSource = WindMit.GetRoofDeckAttachmentOptions();
                    frmFixComboBox.lblEntry.Text = "Roof Deck Attachment:";
                    frmFixComboBox.TopMost = true;
                    frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                    frmFixComboBox.ShowDialog(QR);
                    QR.cboRoofDeckAttachment.Text = frmFixComboBox.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboRoofDeckAttachment.Text))
                    return false;
            }
            return true;
        }
        public static bool IsRoofWallConnectionValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboRoofWallConnection.Text))
            {
                using (FormFixComboBox frmFixComboBox = new FormFixComboBox())
                {
                    frmFixComboBox.txtMessage.Text = "For " + Carrier + ", Roof Wall Connection is required.";
                    frmFixComboBox.cboComboBox.DataSource = WindMit.GetRoofWallConnectionOptions();
                    frmFixComboBox.lblEntry.Text = "Roof Wall Connection:";
                    frmFixComboBox.TopMost = true;
                    frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                    frmFixComboBox.ShowDialog(QR);
                    QR.cboRoofWallConnection.Text = frmFixComboBox.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboRoofWallConnection.Text))
                    return false;
            }
            return true;
        }
        public static bool IsSecondaryWaterResistanceValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboSecondaryWaterResistance.Text))
            {
                using (FormFixComboBox frmFixComboBox = new FormFixComboBox())
                {
                    frmFixComboBox.txtMessage.Text = "For " + Carrier + ", Secondary Water Resistance is required.";
                    frmFixComboBox.cboComboBox.DataSource = WindMit.GetSecondaryWaterResistanceOptions();
                    frmFixComboBox.lblEntry.Text = "Secondary Water Resistance:";
                    frmFixComboBox.TopMost = true;
                    frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                    frmFixComboBox.ShowDialog(QR);
                    QR.cboSecondaryWaterResistance.Text = frmFixComboBox.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboSecondaryWaterResistance.Text))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Opening protection uses the same flow, and GetOpeningProtectionOptions is called with an
        /// empty argument to fill the list.
        /// </summary>
        public static bool IsOpeningProtectionValid(FormBelmeRo QR, string Carrier)
        {
                if (string.IsNullOrEmpty(QR.cboOpeningProtection.Text))
                    {
                        using (FormFixComboBox frmFixComboBox = new FormFixComboBox())
                        {
                            frmFixComboBox.txtMessage.Text = "For " + Carrier + ", Opening Protection is required.";
                            frmFixComboBox.cboComboBox.DataSource = WindMit.GetOpeningProtectionOptions("");
                            frmFixComboBox.lblEntry.Text = "Opening Protection:";
                            frmFixComboBox.TopMost = true;
                            frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                            frmFixComboBox.ShowDialog(QR);
                            QR.cboOpeningProtection.Text = frmFixComboBox.cboComboBox.Text;
                        }
                        if (string.IsNullOrEmpty(QR.cboOpeningProtection.Text))
                        return false;
                }
            return true;
        }
        /// <summary>
        /// Terrain choices are fixed in code as two exposure values rather than loaded from a
        /// lookup.
        /// </summary>
        public static bool IsTerrainValid(FormBelmeRo QR, string Carrier)
        {
                if (string.IsNullOrEmpty(QR.cboTerrain.Text))
                {
                    using (FormFixComboBox frmFixComboBox = new FormFixComboBox())
                    {
                        frmFixComboBox.txtMessage.Text = "For " + Carrier + ", Terrain is required.";
                        frmFixComboBox.cboComboBox.DataSource = new List<string> { "Exposure B", "Exposure C" };
                        frmFixComboBox.lblEntry.Text = "Terrain:";
                        frmFixComboBox.TopMost = true;
                        frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                        frmFixComboBox.ShowDialog(QR);
                        QR.cboTerrain.Text = frmFixComboBox.cboComboBox.Text;
                    }
                    if (string.IsNullOrEmpty(QR.cboTerrain.Text))
                        return false;
                }
            return true;
        }

        /// <summary>
        /// Wind Speed Design choices are the fixed strings 100, 110 and 120. They are stored as
        /// text, so the form receives the string, not a number.
        /// </summary>
        public static bool IsWindSpeedDesignValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.cboWindSpeedDesign.Text))
            {
                using (FormFixComboBox frmFixComboBox = new FormFixComboBox())
                {
                    frmFixComboBox.txtMessage.Text = "For " + Carrier + ", Wind Speed Design is required.";
                    frmFixComboBox.cboComboBox.DataSource = new List<string> { "100", "110", "120" };
                    frmFixComboBox.lblEntry.Text = "Wind Speed Design:";
                    frmFixComboBox.TopMost = true;
                    frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                    frmFixComboBox.ShowDialog(QR);
                    QR.cboWindSpeedDesign.Text = frmFixComboBox.cboComboBox.Text;
                }
                if (string.IsNullOrEmpty(QR.cboWindSpeedDesign.Text))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Building Code choices are the fixed letters A, B and C, written into cboBuildingCode as
        /// text.
        /// </summary>
        public static bool IsBuildingCodeValid(FormBelmeRo QR, string Carrier)
        {
                if (string.IsNullOrEmpty(QR.cboBuildingCode.Text))
                {
                    using (FormFixComboBox frmFixComboBox = new FormFixComboBox())
                    {
                        frmFixComboBox.txtMessage.Text = "For " + Carrier + ", Building Code is required.";
                        frmFixComboBox.cboComboBox.DataSource = new List<string> { "A", "B", "C" };
                        frmFixComboBox.lblEntry.Text = "Building Code:";                        
                        frmFixComboBox.TopMost = true;
                        frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                        frmFixComboBox.ShowDialog(QR);
                        QR.cboBuildingCode.Text = frmFixComboBox.cboComboBox.Text;
                    }
                    if (string.IsNullOrEmpty(QR.cboBuildingCode.Text))
                        return false;
                }
            return true;
        }
        /// <summary>
        /// Unlike the field checks, this one ignores the form's fields when testing completeness
        /// and asks the service for the client's stored previous address. The form itself is
        /// changed only by ticking chkPreviousAddress once a complete address exists.
        /// </summary>
        public static bool IsPreviousAddressValid(FormBelmeRo QR, string Carrier, string submittedMsg = "")
        {
            string tMsg = "";
            // A blank or whitespace-only submittedMsg falls back to the default wording. The
            // prompt then reads "For X, a previous address must be set to get a quote. Would you
            // like to set it now?".
            if (!string.IsNullOrWhiteSpace(submittedMsg))
                tMsg = submittedMsg;
            else
                tMsg = "a previous address must be set to get a quote";

            try
            {
                // The lookup is keyed on the global client's Id, converted to a string. The second
                // argument is passed as empty.
                PreviousAddress pa = QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), "");
                // The null-conditional accesses make a null result count as missing, just like a
                // blank Address, City, State or Zip. All four parts must be non-blank to skip the
                // prompt.
                if (string.IsNullOrWhiteSpace(pa?.Address) || string.IsNullOrWhiteSpace(pa?.City) || string.IsNullOrWhiteSpace(pa?.State) || string.IsNullOrWhiteSpace(pa?.Zip))
                {
                    DialogResult dr = MessageBox.Show(QR, "For " + Carrier + ", " + tMsg + ". Would you like to set it now?", Carrier + " Previous Address", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        // FormPreviousAddress returns nothing to this method. Whatever it saves is
                        // seen only through the service call that follows.
                        FormPreviousAddress frm = new FormPreviousAddress();
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog(QR);
                        frm = null;

                        // The address is fetched again after the dialog because success is judged
                        // by what the service now holds, not by how the dialog closed.
                        pa = QRFrontDoorClient.GetPreviousAddress(QRGlobals.client.Id.ToString(), "");
                        if (string.IsNullOrWhiteSpace(pa?.Address) || string.IsNullOrWhiteSpace(pa?.City) || string.IsNullOrWhiteSpace(pa?.State) || string.IsNullOrWhiteSpace(pa?.Zip))
                            return false;
                        else
                        {
                            // Ticks the form's previous-address checkbox only after a complete
                            // address has been confirmed from the service.
                            if (!QR.chkPreviousAddress.Checked)
                                QR.chkPreviousAddress.Checked = true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
            }
            // Any exception inside the try, including a failed service call or a null global
            // client, is swallowed and ends here. In that case the check passes with true rather
            // than blocking the quote.
            return true;
        }
        /// <summary>
        /// The inspector name, inspector license number and inspection company checks are free-text
        /// prompts. Each prompts only for an empty field, copies any non-empty answer, and returns
        /// false for an empty one.
        /// </summary>
        public static bool IsInspectorLicenseNumberValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtInspectorLicenseNumber.Text))
            {
                FormFixEntry frmFixEntry = new FormFixEntry();
                frmFixEntry.txtMessage.Text = "For " + Carrier + ", the Inspector License Number is required.";
                frmFixEntry.lblEntry.Text = "Inspector License Number:";
                frmFixEntry.TopMost = true;
                frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                frmFixEntry.ShowDialog(QR);
                if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                    QR.txtInspectorLicenseNumber.Text = frmFixEntry.txtEntry.Text;
                else
                    return false;
            }
            return true;
        }
        public static bool IsInspectorNameValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtInspectorName.Text))
            {
                FormFixEntry frmFixEntry = new FormFixEntry();
                frmFixEntry.txtMessage.Text = "For " + Carrier + ", the Inspector Name is required.";
                frmFixEntry.lblEntry.Text = "Inspector Name:";
                frmFixEntry.TopMost = true;
                frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                frmFixEntry.ShowDialog(QR);
                if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                    QR.txtInspectorName.Text = frmFixEntry.txtEntry.Text;
                else
                    return false;
            }
            return true;
        }
        public static bool IsWindMitInspectionCompanyValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtWindMitInspectionCompany.Text))
            {
                FormFixEntry frmFixEntry = new FormFixEntry();
                frmFixEntry.txtMessage.Text = "For " + Carrier + ", the Wind Mit Inspection Company is required.";
                frmFixEntry.lblEntry.Text = "Wind Mit Inspection Company:";
                frmFixEntry.TopMost = true;
                frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                frmFixEntry.ShowDialog(QR);
                if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                    QR.txtWindMitInspectionCompany.Text = frmFixEntry.txtEntry.Text;
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// The date prompt hides the picker, so the user types the inspection date into txtDate.
        /// The result is checked with CF.IsDate.
        /// </summary>
        public static bool IsWindMitigationInspectionDateValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtWindMitigationInspectionDate.Text))
            {
                // Constructed with the AllowPast option, as the inspection date being asked for is
                // one already held.
                FormFixDate frmFixDate = new FormFixDate("AllowPast");

                frmFixDate.txtMessage.Text = "For " + Carrier + ", the Wind Mitigation Inspection Date is required.";

                frmFixDate.txtDate.Text = QR.txtWindMitigationInspectionDate.Text;
                frmFixDate.dateTimePicker1.Visible = false;
                
                frmFixDate.TopMost = true;
                frmFixDate.StartPosition = FormStartPosition.CenterParent;
                
                frmFixDate.ShowDialog(QR);
               
                // The typed text is copied into the form before validation. A value that CF.IsDate
                // rejects therefore remains in txtWindMitigationInspectionDate even though the
                // method returns false.
                QR.txtWindMitigationInspectionDate.Text = frmFixDate.txtDate.Text;               
                if (string.IsNullOrEmpty(QR.txtWindMitigationInspectionDate.Text) || !CF.IsDate(QR.txtWindMitigationInspectionDate.Text))
                    return false; 
            }
            return true;
        }
        /// <summary>
        /// Unlike the checks above, the update-year checks call Carrier.Trim(), which throws
        /// NullReferenceException when Carrier is null. Plain concatenation in the other checks
        /// treats a null Carrier as empty.
        /// </summary>
        public static bool IsElectricalUpdateYearValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtElectricalYear.Text))
            {
                FormFixEntry frmFixEntry = new FormFixEntry("Required", "Integer", "Positive");
                frmFixEntry.txtMessage.Text = "For " + Carrier.Trim() + ", Electrical Update Year is required.";
                frmFixEntry.txtEntry.Text = "";
                frmFixEntry.lblEntry.Text = "Electrical Update Year";
                frmFixEntry.TopMost = true;
                frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                frmFixEntry.ShowDialog(QR);
                // Only a non-empty entry is copied. The form field is then re-read, so an empty
                // entry leaves it empty and fails the check on the next line.
                if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                    QR.txtElectricalYear.Text = frmFixEntry.txtEntry.Text;

                frmFixEntry = null;

                if (string.IsNullOrEmpty(QR.txtElectricalYear.Text))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Same flow as the electrical year check, applied to txtHeatingUpdateYear.
        /// </summary>
        public static bool IsHeatingUpdateYearValid(FormBelmeRo QR, string Carrier)
        {
                if (string.IsNullOrEmpty(QR.txtHeatingUpdateYear.Text))
                {
                    FormFixEntry frmFixEntry = new FormFixEntry("Required", "Integer", "Positive");
                    frmFixEntry.txtMessage.Text = "For " + Carrier.Trim() + ", Heating Update Year is required.";
                    frmFixEntry.txtEntry.Text = "";
                    frmFixEntry.lblEntry.Text = "Heating Update Year";
                    frmFixEntry.TopMost = true;
                    frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                    frmFixEntry.ShowDialog(QR);
                    if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                        QR.txtHeatingUpdateYear.Text = frmFixEntry.txtEntry.Text; 
                    frmFixEntry = null;
                    if (string.IsNullOrEmpty(QR.txtHeatingUpdateYear.Text))
                        return false;
                }
            return true;
        }
        /// <summary>
        /// From here the combo checks create the dialog without a using block. They test the
        /// starting value with IsNullOrWhiteSpace, so a field holding only spaces also triggers the
        /// prompt.
        /// </summary>
        public static bool IsProtectionClassValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrWhiteSpace(QR.cboProtectionClass.Text))
            {
                FormFixComboBox frmFixComboBox = new FormFixComboBox();
                frmFixComboBox.txtMessage.Text = "For " + Carrier.Trim() + ", Protection Class is required";
                frmFixComboBox.cboComboBox.DataSource = HO.GetProtectionClassOptions();
                frmFixComboBox.lblEntry.Text = "Protection Class";
                frmFixComboBox.TopMost = true;
                frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                frmFixComboBox.ShowDialog(QR);
                QR.cboProtectionClass.Text = frmFixComboBox.cboComboBox.Text;
                
                frmFixComboBox = null;
                if (string.IsNullOrEmpty(QR.cboProtectionClass.Text))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Same flow, with choices from HO.GetPrimaryHeatSource written into cboPrimaryHeatSource.
        /// </summary>
        public static bool IsPrimaryHeatSourceValid(FormBelmeRo QR, string Carrier)
        {
                if (string.IsNullOrWhiteSpace(QR.cboPrimaryHeatSource.Text))
                {
                    FormFixComboBox frmFixComboBox = new FormFixComboBox();
                    frmFixComboBox.txtMessage.Text = "For " + Carrier.Trim() + ", Primary Heat Source is required";
                    frmFixComboBox.cboComboBox.DataSource = HO.GetPrimaryHeatSource();
                    frmFixComboBox.lblEntry.Text = "Primary Heat Source";
                    frmFixComboBox.TopMost = true;
                    frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                    frmFixComboBox.ShowDialog(QR);
                    QR.cboPrimaryHeatSource.Text = frmFixComboBox.cboComboBox.Text;
                    
                    frmFixComboBox = null;
                    if (string.IsNullOrEmpty(QR.cboPrimaryHeatSource.Text))
                        return false;
                }
            return true;
        }
        /// <summary>
        /// Full bath count is read from and written to cboBathCount1, with choices from
        /// HO.GetBathroomCountOptions.
        /// </summary>
        public static bool IsFullBathCountValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrWhiteSpace(QR.cboBathCount1.Text))
            {
                FormFixComboBox frmFixComboBox = new FormFixComboBox();
                frmFixComboBox.txtMessage.Text = "For " + Carrier.Trim() + ", Full Bath Count is required";
                frmFixComboBox.cboComboBox.DataSource = HO.GetBathroomCountOptions();
                frmFixComboBox.lblEntry.Text = "Full Bath Count";
                frmFixComboBox.TopMost = true;
                frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                frmFixComboBox.ShowDialog(QR);
                QR.cboBathCount1.Text = frmFixComboBox.cboComboBox.Text;
                
                frmFixComboBox = null;

                if (string.IsNullOrEmpty(QR.cboBathCount1.Text))
                        return false;
            }
            return true;
        }
        /// <summary>
        /// Same flow, with choices from HO.GetMonthsOwnerOccupiedOptions written into
        /// cboPropertyMonthsOwnerOccupied.
        /// </summary>
        public static bool IsMonthsOwnerOccupiedValid(FormBelmeRo QR, string Carrier)
        {
                if (string.IsNullOrWhiteSpace(QR.cboPropertyMonthsOwnerOccupied.Text))
                {
                    FormFixComboBox frmFixComboBox = new FormFixComboBox();
                    frmFixComboBox.txtMessage.Text = "For " + Carrier.Trim() + ", Months Owner Occupied is required";
                    frmFixComboBox.cboComboBox.DataSource = HO.GetMonthsOwnerOccupiedOptions();
                    frmFixComboBox.lblEntry.Text = "Months Owner Occupied";
                    frmFixComboBox.TopMost = true;
                    frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                    frmFixComboBox.ShowDialog(QR);
                    QR.cboPropertyMonthsOwnerOccupied.Text = frmFixComboBox.cboComboBox.Text;
                    
                    frmFixComboBox = null;
                    if (string.IsNullOrEmpty(QR.cboPropertyMonthsOwnerOccupied.Text))
                        return false;
                }
            return true;
        }
        /// <summary>
        /// Coverage A counts as missing both when empty and when it is exactly "0". Other zero
        /// spellings such as "00" are not caught by these string comparisons.
        /// </summary>
        public static bool IsCoverageAValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtCoverageA.Text) || QR.txtCoverageA.Text == "0")
            {
                FormFixEntry frmFixEntry = new FormFixEntry("Required", "Integer", "Positive");
                frmFixEntry.txtMessage.Text = "For " + Carrier.Trim() + ", does not run the RCE at this time. You must enter a Coverage A to quote.";
                frmFixEntry.txtEntry.Text = "";
                frmFixEntry.lblEntry.Text = "Coverage A";
                frmFixEntry.TopMost = true;
                frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                frmFixEntry.ShowDialog(QR);
                if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                    QR.txtCoverageA.Text = frmFixEntry.txtEntry.Text;
                
                frmFixEntry = null;
                // The same empty-or-"0" test is repeated on the form field after the dialog, so an
                // answer of 0 fails just like no answer.
                if (string.IsNullOrEmpty(QR.txtCoverageA.Text) || QR.txtCoverageA.Text == "0")
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Credit Permission offers a fixed Yes or No choice, stored in the form as that text.
        /// </summary>
        public static bool IsCreditPermissionValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrWhiteSpace(QR.cboCreditPermission.Text))
            {
                FormFixComboBox frmFixComboBox = new FormFixComboBox();
                frmFixComboBox.txtMessage.Text = "For " + Carrier.Trim() + ", Credit Permission is required";
                frmFixComboBox.cboComboBox.DataSource = new List<string> { "Yes", "No" };
                frmFixComboBox.lblEntry.Text = "Credit Permission";
                frmFixComboBox.TopMost = true;
                frmFixComboBox.StartPosition = FormStartPosition.CenterParent;
                frmFixComboBox.ShowDialog(QR);
                QR.cboCreditPermission.Text = frmFixComboBox.cboComboBox.Text;
                
                frmFixComboBox = null;
                if (string.IsNullOrEmpty(QR.cboCreditPermission.Text))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Walks the client's property claims stored on the service, prompting for each claim with
        /// a blank Amount and saving each answer back one claim at a time.
        /// </summary>
        public static bool IsClaimAmountValid(FormBelmeRo QR, string Carrier)
        {
            List<CyviRix.EllaNia.Claim> propClaims = new List<CyviRix.EllaNia.Claim>();

            // Any failure loading claims is swallowed and the list stays empty, so the loop never
            // runs and the check returns true.
            try
            {
                propClaims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, QRGlobals.client.Id);
            }
            catch {}

            if (propClaims.Count > 0)
            {
                foreach (CyviRix.EllaNia.Claim claim in propClaims)
                {
                    // A claim counts as missing its amount when Amount is null, empty or
                    // whitespace. Claims that already have a value are skipped without prompting.
                    if (string.IsNullOrWhiteSpace(claim.Amount))
                    {
                        string txtMessage = "For " + Carrier + ", Loss amount is required. Please enter Loss Amount for " + claim.ClaimDetail + " claim";

                        // The claim date is appended only when present. For a claim whose
                        // ClaimDetail is Fire with no date, the prompt ends "...Please enter Loss
                        // Amount for Fire claim".
                        if (!string.IsNullOrEmpty(claim.Date))
                            txtMessage = txtMessage + " reported on " + claim.Date;

                        FormFixEntry frmFixEntry = new FormFixEntry("Required", "Numeric");
                        frmFixEntry.txtMessage.Text = txtMessage;
                        frmFixEntry.lblEntry.Text = "Loss Amount:";
                        frmFixEntry.TopMost = true;
                        frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                        frmFixEntry.ShowDialog(QR);
                       
                        // An empty entry returns false at once, leaving any later claims
                        // unchecked. For example, with two claims missing amounts, answering the
                        // first and cancelling the second returns false, but the first answer has
                        // already been saved.
                        if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                        {
                            claim.Amount = frmFixEntry.txtEntry.Text;
                            // Each amount is saved to the service as soon as it is entered,
                            // outside any try block, so an update failure propagates to the
                            // caller.
                            QRFrontDoorClient.UpdatePropertyClaim(QRGlobals.agency.QRId, claim);
                        }
                        else
                            return false;

                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Co-applicant first and last name checks are free-text prompts. Each copies any non-empty
        /// answer into its form field and fails on an empty one.
        /// </summary>
        public static bool IsCoAppFirstNameValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtCoApplicantNameFirst.Text))
            {

                FormFixEntry frmFixEntry = new FormFixEntry();
                frmFixEntry.txtMessage.Text = "For " + Carrier + ", the Co Applicant First Name is required.";
                frmFixEntry.lblEntry.Text = "Co Applicant First Name:";
                frmFixEntry.TopMost = true;
                frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                frmFixEntry.ShowDialog(QR);

                if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                    QR.txtCoApplicantNameFirst.Text = frmFixEntry.txtEntry.Text;
                else
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Same flow as the first-name check, applied to txtCoApplicantNameLast.
        /// </summary>
        public static bool IsCoAppLastNameValid(FormBelmeRo QR, string Carrier)
        {
            if (string.IsNullOrEmpty(QR.txtCoApplicantNameLast.Text))
            {

                FormFixEntry frmFixEntry = new FormFixEntry();
                frmFixEntry.txtMessage.Text = "For " + Carrier + ", the Co Applicant Last Name is required.";
                frmFixEntry.lblEntry.Text = "Co Applicant Last Name:";
                frmFixEntry.TopMost = true;
                frmFixEntry.StartPosition = FormStartPosition.CenterParent;
                frmFixEntry.ShowDialog(QR);

                if (!string.IsNullOrEmpty(frmFixEntry.txtEntry.Text))
                    QR.txtCoApplicantNameLast.Text = frmFixEntry.txtEntry.Text;
                else
                    return false;
            }
            return true;
        }


    }
}
