/*
 * Lists, adds, edits and deletes the property claims for the current lead, using QRFrontDoor
 * client calls tagged with the agency's QRId. Load copies the lead and property ids from
 * QRGlobals, fills the description combo and then the grid. The grid's Edit button copies a row
 * into the input fields and puts its id in lblId. SaveClaim then updates when lblId holds a
 * positive id and adds otherwise, and afterwards clears the fields and reloads the grid. lblId's
 * text is the shared state that tells an edit from a new entry, and every grid reload empties it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace CyviRix

{
    public partial class FormClaimsDetails : Form
    {
        /// <summary>
        /// Set only in Load, before the first grid fill, because PopulateClaimsDataGridView queries
        /// by LeadId and SaveClaim stamps both ids onto each claim.
        /// </summary>
        private int LeadId;
        private int PropertyId;

        // EXACT Claim Descriptions. DO NOT ADD to this list.
        private readonly List<string> claimDetailList = new List<string>(62)
        {
            "", "Falling Objects", "Lightning", "Hail", "Wind", "Hurricane", "Earthquake", "Landslide", "Flood", "Tornado", "Sinkhole", "Loss Assessment - Act of God", "Loss Assessment - Non Act of God",
            "Electrical Fire", "Fireplace Fire", "Heating System Fire", "Woodburning Stove Fire", "Grease Fire", "Smoking, Matches Fire", "Storage of combustible materials Fire",
            "Off Premises Fire", "Undetermined Fire", "Animal Bite - Bodily Injury", "Animal Related (non-bite) - Bodily Injury", "Fall on Ice and Snow - Bodily Injury",
            "Fall Inside Home - Bodily Injury", "Fall Outside Home - Bodily Injury", "Sports Related - Bodily Injury", "Other Bodily Injury", "Animal Related - Property Damage",
            "Sports Related - Property Damage", "Property Damage to Property of Others", "Residence Employee Liability", "Additional Dwelling Rented to Others Liability",
            "Additional Dwelling Maintained by Insured Liability", "Business Pursuits Liability", "Incidental Office Occupancy Liability", "Day Care Liability", "All Terrain Vehicle Liability",
            "Snowmobile Liability", "Watercraft Liability", "Theft", "Mysterious Disappearance - On Premises", "Mysterious Disappearance - Off Premises", "Plumbing", "Sewer Back-up", "Water Damage",
            "Credit Card", "Money", "Securities", "Computer", "Refrigerator Contents", "SPP Physical Damage", "Watercraft Physical Damage", "Other Personal Property", "Explosion", "Falling Trees",
            "Glass", "Smoke", "Vandalism, Riot, Civil Commotion", "Rot/Mold/Fungi", "Other Physical Damage"
        };


        public FormClaimsDetails()
        {
            InitializeComponent();
        }

        private void FormClaimsDetails_Load(object sender, EventArgs e)
        {

            // The ids are copied as ints once, so later changes to QRGlobals while this form is
            // open don't reach saves or lookups.
            LeadId = QRGlobals.client.Id;
            PropertyId = QRGlobals.ho.Id;

            // The combo's Items are a separate copy that TextUpdate replaces with filtered
            // subsets; claimDetailList stays the full source. Index 0 is the empty entry, so the
            // box starts blank.
            cboClaimDetail.Items.AddRange(claimDetailList.ToArray());
            cboClaimDetail.SelectedIndex = 0;

            // An empty lblId means "new claim" to SaveClaim.
            lblId.Text = "";

            PopulateClaimsDataGridView();


        }

        /// <summary>
        /// Rebuilds the drop-down from a case-insensitive substring match on the typed text. For
        /// example, "fire" leaves the nine fire entries, and an empty text matches every entry,
        /// including "".
        /// </summary>
        private void cboClaimDetail_TextUpdate(object sender, EventArgs e)
        {
            cboClaimDetail.Items.Clear();

            List<string> list = claimDetailList.Where(x => x.ToLower().Contains(cboClaimDetail.Text.ToLower())).ToList();

            cboClaimDetail.Items.AddRange(list.ToArray());

            // Clearing and refilling Items can disturb the edit position, so the caret goes back
            // to the end of the typed text and further keys append to it.
            cboClaimDetail.SelectionStart = cboClaimDetail.Text.Length;

            Cursor = Cursors.Default;
            cboClaimDetail.DroppedDown = true;
        }

        private void cboClaimDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            cboClaimDetail.DroppedDown = true;
        }

        private void cboClaimDetail_Leave(object sender, EventArgs e)
        {
            // When the filter has narrowed the list to exactly one entry, leaving the box selects
            // it. For example, typing "sink" becomes "Sinkhole".
            if (cboClaimDetail.Items.Count == 1) cboClaimDetail.SelectedItem = cboClaimDetail.Items[0];
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveClaim();
        }

        private void SaveClaim()
        {
            // Description and date are required and the date must parse. The amount is not checked
            // here; only the key filter in DoubleOnly limits it.
            if (string.IsNullOrEmpty(cboClaimDetail.Text) || string.IsNullOrEmpty(txtClaimDate.Text))
            {
                MessageBox.Show("You need to enter the Claim Detail and a claim Date before saving.", "Information Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!CF.IsDate(txtClaimDate.Text))
            {
                MessageBox.Show("You need to enter a valid Claim Date before saving.", "Information Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                QRFrontDoor.Claim claim = new QRFrontDoor.Claim();

                // An empty lblId gives Id 0, which routes to AddPropertyClaim below.
                if (string.IsNullOrEmpty(lblId.Text))
                    claim.Id = 0;
                else
                    claim.Id = CF.ConvertStringToInteger(lblId.Text);

                claim.Lead_Id = LeadId;
                claim.PropertyId = PropertyId;
                claim.ClaimDetail = cboClaimDetail.Text;
                // The date goes through CF.FormatDate, while Amount and Source are sent as raw
                // text.
                claim.Date = CF.FormatDate(txtClaimDate.Text);
                claim.Amount = txtClaimAmount.Text;
                claim.Source = cboSource.Text;
                claim.Paid = chkPaid.Checked;
                // Act of God has no checkbox and is derived from the description text alone.
                claim.ActOfGod = GetActOfGod(claim.ClaimDetail);
                claim.CatastrophicLoss = chkCatastrophicLoss.Checked;
                claim.PriorResidence = chkPriorResidence.Checked;
                claim.Deleted = false;
                
 
                if (claim.Id > 0)
                    QRFrontDoor.QRFrontDoorClient.UpdatePropertyClaim(QRGlobals.agency.QRId, claim);
                else
                    QRFrontDoor.QRFrontDoorClient.AddPropertyClaim(QRGlobals.agency.QRId, claim);

                // ResetFields and the reload both empty lblId, so the next save is a new claim.
                // The button caption also returns to "Save" after an Edit.
                ResetFields();
                PopulateClaimsDataGridView();

                btnSave.Text = "Save";

            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the eleven listed descriptions. "hail" typed in
        /// lower case, or "Loss Assessment - Non Act of God", returns false.
        /// </summary>
        private bool GetActOfGod(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects":
                case "Lightning":
                case "Hail":
                case "Wind":
                case "Hurricane":
                case "Earthquake":
                case "Landslide":
                case "Flood":
                case "Tornado":
                case "Sinkhole":
                case "Loss Assessment - Act of God":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Each claim becomes one row whose eight strings fill the first eight columns in order.
        /// The bools become "True" or "False" through ToString, which is the form SetTrueOrFalse
        /// reads back on Edit.
        /// </summary>
        public void PopulateClaimsDataGridView()
        {

            dgvClaims.Rows.Clear();
            // Any reload drops an edit in progress. After a delete, for instance, Save adds the
            // still-filled fields as a new claim.
            lblId.Text = string.Empty;

                List<QRFrontDoor.Claim> claims = new List<QRFrontDoor.Claim>();
                claims = QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, LeadId);

                for (int i = 0; i < claims.Count; i++)
                {
                    string[] row = new string[] { claims[i].Id.ToString(), claims[i].ClaimDetail, claims[i].Date, claims[i].Amount, claims[i].Paid.ToString(),
                       claims[i].Source, claims[i].CatastrophicLoss.ToString(), claims[i].PriorResidence.ToString() };

                    dgvClaims.Rows.Add(row);
                }

        }

        private void dgvClaims_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            QRFrontDoor.Claim claim = new QRFrontDoor.Claim();

            // 8 and 9 are the positions of Edit and Delete in the designer's column order, and
            // RowIndex -1 is the header row. Reordering the columns means updating these indexes
            // and every Cells[n] below.
            if (e.RowIndex != -1 && e.ColumnIndex == 8) // Edit
            {
                lblId.Text = dgvClaims.Rows[e.RowIndex].Cells[0].Value.ToString();
                cboClaimDetail.Text = dgvClaims.Rows[e.RowIndex].Cells[1].Value.ToString();
                txtClaimDate.Text = dgvClaims.Rows[e.RowIndex].Cells[2].Value.ToString();
                txtClaimAmount.Text = dgvClaims.Rows[e.RowIndex].Cells[3].Value.ToString();
                chkPaid.Checked = SetTrueOrFalse(dgvClaims.Rows[e.RowIndex].Cells[4].Value.ToString());
                
                // Only the Source cell is null-checked; the other cells are converted with
                // ToString directly.
                if (dgvClaims.Rows[e.RowIndex].Cells[5].Value != null) 
                    cboSource.Text = dgvClaims.Rows[e.RowIndex].Cells[5].Value.ToString();
                else 
                    cboSource.Text = "";
                
                chkCatastrophicLoss.Checked = SetTrueOrFalse(dgvClaims.Rows[e.RowIndex].Cells[6].Value.ToString());
                chkPriorResidence.Checked = SetTrueOrFalse(dgvClaims.Rows[e.RowIndex].Cells[7].Value.ToString());

                // The caption marks edit mode until SaveClaim sets it back.
                btnSave.Text = "Update";
            
            }

            if (e.RowIndex != -1 && e.ColumnIndex == 9) // Delete
            {
                // The clicked row's id is kept apart from lblId, so answering No leaves lblId as
                // Edit or a new entry set it.
                string id = dgvClaims.Rows[e.RowIndex].Cells[0].Value.ToString();

                DialogResult dialogResult = MessageBox.Show(this, $"Claim: {dgvClaims.Rows[e.RowIndex].Cells[1].Value}{Environment.NewLine}" +
                                                            $"Are you sure you want to DELETE this Claim?", "WAY IMPORTANT!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    // Only the id is filled in, and only the id is passed to the delete call.
                    claim.Id = CF.ConvertStringToInteger(id);

                    QRFrontDoor.QRFrontDoorClient.DeletePropertyClaim(QRGlobals.agency.QRId, claim.Id);

                    PopulateClaimsDataGridView();

                }
            }
        }

        private bool SetTrueOrFalse(string value)
        {
            // Exact match on "1" or "True"; any other text, such as "true" or "0", gives false.
            if (value == "1" || value == "True")
                return true;
            else
                return false;
        }

        /// <summary>
        /// The designer also sets this button as the form's CancelButton, so pressing Escape closes
        /// the form as well, without saving.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ResetFields()
        {
            lblId.Text = "";
            cboClaimDetail.Text = "";
            cboSource.Text = "";
            txtClaimDate.Text = "";
            txtClaimAmount.Text = "";
            chkPaid.Checked = false;
            chkPriorResidence.Checked = false;
            chkCatastrophicLoss.Checked = false;
        }

        private void txtClaimDate_Leave(object sender, EventArgs e)
        {

            if (!string.IsNullOrEmpty(txtClaimDate.Text))
            {
                // FixDate may rewrite the box's text before it is checked. Failures only show a
                // warning: focus moves on and the text stays. SaveClaim checks validity again but
                // not whether the date is in the past.
                CF.FixDate(txtClaimDate);

                if (!CF.IsDate(txtClaimDate.Text))
                {
                    MessageBox.Show("Claim Date entered is not Valid. Please update to a valid date.", "Invalid Date", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (!CF.DateIsPast(txtClaimDate.Text))
                {
                    MessageBox.Show("Claim Date cannot be in the future. Please update to a date in the past.", "Invalid Date", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Date was valid
                }

            }

        }

        private void DoubleOnly(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and Backspace get through; every other key, including '-' and ',',
            // is swallowed.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && 
                e.KeyChar != (char)Keys.Back)
                e.Handled = true;
        }

        /// <summary>
        /// Closes without saving, so any values still in the input fields are discarded.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
