/*
 * Lets the user list, add, edit and delete the violation records of one driver in a dialog. The
 * driver given to the constructor supplies the name shown in the header and the Id used to fetch
 * and save records through QRFrontDoorClient, against the database named by QRGlobals.agency.
 * After each save or delete the grid is reloaded from that call. Between an Edit click and the
 * next save, the record Id is kept in the hidden lblId text; an empty lblId means a new record.
 * The text of the chosen violation type decides which extra fields are shown and which amount
 * check runs.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormDriverViolations : Form
    {
        public FormDriverViolations(Driver Driver)
        {
            // InitializeComponent must run first because it creates the controls and wires the
            // Load, click, key and leave handlers that use driver.
            InitializeComponent();
            driver = Driver;
        }

        #region Object Declarations 

        /// <summary>
        /// Set only in the constructor; Load, save and delete all read its Id, and Load reads its
        /// name, so a null Driver would fail when the form loads.
        /// </summary>
        Driver driver;

        /// <summary>
        /// Bound to cboViolation in Load; the leading empty entry gives a blank choice. The code
        /// branches on substrings of these texts ("Comprehensive", "Accident", "Manslaughter",
        /// "&lt;", "&gt;"), so renaming an entry can change which fields appear and which checks
        /// run.
        /// </summary>
        List<string> violationsList = new List<string>() {
                "",
                "Accident - At Fault",
                "Accident - Not At Fault",
                "Careless/Reckless driving",
                "Carpool violation",
                "Comprehensive Claim < $1000",
                "Comprehensive Claim > $1000",
                "Drag Racing",
                "Driving Under The Influence",
                "Driving With A Suspended/Revoked License",
                "Failure To Report Accident",
                "Failure to stop for a school bus",
                "Failure to Yield",
                "Failure to Obey Traffic Device",
                "Felony Involving a Motor Vehicle",
                "Following Too Closely",
                "Improper child restraint",
                "Improper Passing",
                "Improper Turn",
                "Leave Scene of Accident",
                "Open Container",
                "Other Major Violations",
                "Other Minor Violation",
                "Seat belt violation",
                "Speeding 1 - 5 Over Limit",
                "Speeding 6 - 10 Over Limit",
                "Speeding 11 - 15 Over Limit",
                "Speeding 16 - 20 Over Limit",
                "Speeding 21+ Over Limit",
                "Unsafe vehicle/equipment",
                "Vehicular Manslaughter",
                "Wrong way/wrong lane"
                };

        #endregion

        #region Events

        private void FormDriverViolations_Load(object sender, EventArgs e)
        {
            // Binding the list replaces any items in the designer, so this list is the only source
            // of violation types.
            this.cboViolation.DataSource = violationsList;

            // The comprehensive detail fields start hidden and appear only when
            // cboViolation_SelectedIndexChanged sees a "Comprehensive" type.
            lblCompDetail.Visible = false;
            cboCompDetail.Visible = false;

            // Appends to the designer text "Violations / Incidents for ", so the header reads, for
            // example, "Violations / Incidents for Ann Lee".
            lblDriverInfo.Text += driver.NameFirst + " " + driver.NameLast;
            // Clears the designer placeholder so that a Save before any Edit is treated as a new
            // record (Id 0).
            lblId.Text = "";
            PopulateViolationsDataGridView();
        }

        public void PopulateViolationsDataGridView()
        {
            // Clears the grid first so a reload after save or delete does not duplicate rows.
            dgvViolations.Rows.Clear();

            var driverViolations = new List<DriverViolation>();
            driverViolations = QRFrontDoorClient.GetDriverViolations(QRGlobals.agency.DatabaseName, driver.Id);

            for (int i = 0; i < driverViolations.Count; i++)
            {
                // Null BI and PD amounts become empty strings so these cells hold a value; the
                // Edit and Delete handlers call Value.ToString() on every cell.
                if (driverViolations[i].ClaimAmountBI == null)
                {
                    driverViolations[i].ClaimAmountBI = "";
                }

                if (driverViolations[i].ClaimAmountPD == null)
                {
                    driverViolations[i].ClaimAmountPD = "";
                }

                // The order must match the grid columns Id, ViolationType, ViolationDate,
                // ClaimAmount, CompDetail, ClaimAmountBI and ClaimAmountPD. The Edit and Delete
                // button columns at indexes 7 and 8 get their text from the column itself.
                string[] row = new string[7] {
                        driverViolations[i].Id.ToString(),
                        driverViolations[i].Violation,
                        driverViolations[i].ViolationDate,
                        driverViolations[i].ClaimAmount,
                        driverViolations[i].CompDetail,
                        driverViolations[i].ClaimAmountBI,
                        driverViolations[i].ClaimAmountPD
                    };
                dgvViolations.Rows.Add(row);
            }
        }

        private void dgvViolations_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DriverViolation DriverViolation = new DriverViolation();
            // Row index -1 is the header row. Column 7 is Edit: the row's cells are copied into
            // the inputs and the Id into the hidden lblId, so the next SaveViolation updates this
            // record instead of adding one.
            if (e.RowIndex != -1 && e.ColumnIndex == 7)
            {
                lblId.Text = dgvViolations.Rows[e.RowIndex].Cells[0].Value.ToString();
                cboViolation.Text = dgvViolations.Rows[e.RowIndex].Cells[1].Value.ToString();
                txtViolationDate.Text = dgvViolations.Rows[e.RowIndex].Cells[2].Value.ToString();
                txtClaimAmount.Text = dgvViolations.Rows[e.RowIndex].Cells[3].Value.ToString();
                cboCompDetail.Text = dgvViolations.Rows[e.RowIndex].Cells[4].Value.ToString();
                txtClaimAmountBI.Text = dgvViolations.Rows[e.RowIndex].Cells[5].Value.ToString();
                txtClaimAmountPD.Text = dgvViolations.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblId.Visible = false;
                btnSaveViolation.Text = "Update";
            }
            // Column 8 is Delete. No separate delete call is made: the whole record is sent to
            // SaveDriverViolations with Deleted set to true.
            if (e.RowIndex != -1 && e.ColumnIndex == 8)
            {
                string Id = dgvViolations.Rows[e.RowIndex].Cells[0].Value.ToString();

                DialogResult result = MessageBox.Show(this, "Are you sure you want to DELETE this Driver Violation?", "WAY IMPORTANT!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    DriverViolation.Id = CF.ConvertStringToInteger(Id);
                    DriverViolation.Driver_Id = driver.Id;
                    DriverViolation.Violation = dgvViolations.Rows[e.RowIndex].Cells[1].Value.ToString();
                    DriverViolation.ViolationDate = dgvViolations.Rows[e.RowIndex].Cells[2].Value.ToString();
                    DriverViolation.ClaimAmount = dgvViolations.Rows[e.RowIndex].Cells[3].Value.ToString();
                    DriverViolation.CompDetail = dgvViolations.Rows[e.RowIndex].Cells[4].Value.ToString();
                    DriverViolation.ClaimAmountBI = dgvViolations.Rows[e.RowIndex].Cells[5].Value.ToString();
                    DriverViolation.ClaimAmountPD = dgvViolations.Rows[e.RowIndex].Cells[6].Value.ToString();
                    DriverViolation.Deleted = true;
                    // Clears the inputs and lblId before saving, so an edit that was in progress
                    // cannot later be saved against the deleted record.
                    ResetFields();

                    QRFrontDoorClient.SaveDriverViolations(QRGlobals.agency.DatabaseName, DriverViolation);
                    PopulateViolationsDataGridView();
                }
            }
        }

        private void btnSaveViolation_Click(object sender, EventArgs e)
        {
            SaveViolation();
        }

        #endregion

        #region Methods
        
        private void SaveViolation()
        {
            // Type and date are required. Amounts are optional and are stored as the text typed.
            if ((string.IsNullOrEmpty(cboViolation.Text)) || (string.IsNullOrEmpty(txtViolationDate.Text)))
            {
                MessageBox.Show("You need to enter the violation type and Date before saving.", "Information Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                bool validatesOk = true;

                if (!string.IsNullOrEmpty(cboViolation.Text))
                {
                    // Matched by substring. "Leave Scene of Accident" contains "Accident", so it
                    // takes the BI/PD branch just like the two "Accident - ..." types.
                    if (cboViolation.Text.Contains("Comprehensive"))
                    {
                        validatesOk = ValidateCompAmount();
                    }
                    else if ((cboViolation.Text.Contains("Accident")) || (cboViolation.Text.Contains("Manslaughter")))
                    {
                        validatesOk = ValidateBIandPDAmount();
                    }
                }
                    
                if (validatesOk == true)
                {
                    DriverViolation DriverViolation = new DriverViolation();

                    // An empty lblId gives Id 0 for a new record. Otherwise only the digits of
                    // lblId are used, for example "42" gives 42.
                    if (string.IsNullOrEmpty(lblId.Text))
                    {
                        DriverViolation.Id = 0;
                    }
                    else
                    {
                        DriverViolation.Id = CF.ConvertStringToInteger(CF.GetNumbersOnly(lblId.Text));
                    }

                    DriverViolation.Driver_Id = driver.Id;
                    DriverViolation.Violation = cboViolation.Text;
                    DriverViolation.ViolationDate = txtViolationDate.Text;
                    DriverViolation.ClaimAmount = txtClaimAmount.Text;
                    DriverViolation.ClaimAmountBI = txtClaimAmountBI.Text;
                    DriverViolation.ClaimAmountPD = txtClaimAmountPD.Text;
                    DriverViolation.CompDetail = cboCompDetail.Text;
                    DriverViolation.Deleted = false;

                    QRFrontDoorClient.SaveDriverViolations(QRGlobals.agency.DatabaseName, DriverViolation);

                    // Reset and reload happen only after the save call returns. The button text
                    // goes back to "Save" because an Edit click set it to "Update".
                    ResetFields();
                    PopulateViolationsDataGridView();
                    btnSaveViolation.Text = "Save";
                }
            }
        }

        private void ResetFields()
        {
            lblId.Text = "";
            cboViolation.Text = "";
            txtViolationDate.Text = "";
            txtClaimAmount.Text = "";
            txtClaimAmountBI.Text = "";
            txtClaimAmountPD.Text = "";
            cboCompDetail.Text = "";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtViolationDate_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtViolationDate.Text))
            {
                // FixDate gets the TextBox itself, so it can rewrite the text before IsDate and
                // DateIsPast read it. The warnings do not keep focus or stop a save.
                CF.FixDate(this.txtViolationDate);

                if (!CF.IsDate(this.txtViolationDate.Text))
                {
                    MessageBox.Show("Violation Date entered is not Valid.  Please update to a valid date.", "Invalid Date", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (!CF.DateIsPast(this.txtViolationDate.Text))
                {
                    MessageBox.Show("Violation Date cannot be in the future.  Please update to a date in the past.", "Invalid Date", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void cboViolation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs ValidateCompAmount at once, so switching to a comprehensive type that conflicts
            // with an amount already entered warns right away.
            if ((!string.IsNullOrEmpty(cboViolation.Text)) && (cboViolation.Text.Contains("Comprehensive")))
            {
                lblCompDetail.Visible = true;
                cboCompDetail.Visible = true;

                ValidateCompAmount();
            }
            else
            {
                lblCompDetail.Visible = false;
                cboCompDetail.Visible = false;
            }

            // BI and PD amount boxes show for any type containing "Accident" or "Manslaughter".
            // When hidden they keep their text, and SaveViolation still sends it.
            if ((!string.IsNullOrEmpty(cboViolation.Text)) && ((cboViolation.Text.Contains("Accident")) || (cboViolation.Text.Contains("Manslaughter"))))
            {
                lblClaimAmountBI.Visible = true;
                lblClaimAmountPD.Visible = true;
                txtClaimAmountBI.Visible = true;
                txtClaimAmountPD.Visible = true;
            }
            else
            {
                lblClaimAmountBI.Visible = false;
                lblClaimAmountPD.Visible = false;
                txtClaimAmountBI.Visible = false;
                txtClaimAmountPD.Visible = false;
            }
        }

        private bool ValidateCompAmount()
        {
            bool validatesOk = true;

            // No check is made when the digits-only amount is "0". At exactly 1000 both checks
            // pass: 1000 > 1000 and 1000 < 1000 are both false.
            if (CF.GetNumbersOnly(txtClaimAmount.Text) != "0")
            {
                int amount = CF.ConvertStringToInteger(CF.GetNumbersOnly(txtClaimAmount.Text));

                // For example, "Comprehensive Claim < $1000" with amount 1500 gives 1500 > 1000,
                // so the user is warned and the save is refused.
                if ((cboViolation.Text.Contains("<")) && (amount > 1000))
                {
                    MessageBox.Show(this, "You selected Comprehensive Claim < $1000 but you entered the claim amount as > 1000.  Please change type of violation to select Comprehensive Claim > $1000 or change the claim amount to < 1000.", "Invalid Claim Amount!", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    validatesOk = false;
                }
                else if ((cboViolation.Text.Contains(">")) && (amount < 1000))
                {
                    MessageBox.Show(this, "You selected Comprehensive Claim > $1000 but you entered the claim amount as < 1000.  Please change type of violation to select Comprehensive Claim < $1000 or change the claim amount to > 1000.", "Invalid Claim Amount!", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    validatesOk = false;
                }
            }

            return validatesOk;
        }

        private bool ValidateBIandPDAmount()
        {
            bool validatesOk = true;

            return validatesOk;
        }

        private void DoubleOnly(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) are accepted, so decimal points, minus signs and
            // separators cannot be typed. Amounts are whole numbers.
            if (!char.IsDigit(e.KeyChar) && !(e.KeyChar == 8))
                e.Handled = true;
        }

        private void txtClaimAmount_Leave(object sender, EventArgs e)
        {
            // Checks only when both an amount and a comprehensive type are present, so leaving an
            // empty box or a box tied to another type shows no warning.
            if ((!string.IsNullOrEmpty(this.txtClaimAmount.Text)) &&
                (!string.IsNullOrEmpty(cboViolation.Text)) &&
                (cboViolation.Text.Contains("Comprehensive")))
            {
                ValidateCompAmount();
            }
        }
        #endregion
    }
}
