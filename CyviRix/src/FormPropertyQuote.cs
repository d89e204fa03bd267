using System;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Manual entry of a home quote. The caller passes a PropertyQuote prefilled with the
    /// policy's coverages, or a stored quote to change; Add fills in the carrier, premium and description, stores the
    /// quote (a new one added, a stored one updated) and hands it to the main form through AddPropertyQuoteToMainForm.
    /// </summary>
    public partial class FormPropertyQuote : Form
    {
        public event EventHandler<AddPropertyQuoteArgs> AddPropertyQuoteToMainForm;

        private readonly PropertyQuote pq;
        private readonly string state;
        private readonly string formType;

        public FormPropertyQuote(PropertyQuote PQ, string State, string FormType)
        {
            InitializeComponent();
            pq = PQ;
            state = State;
            formType = FormType;
        }

        private void FormPropertyQuote_Load(object sender, EventArgs e)
        {
            // Falls back to "ALL" when the state is blank, as the auto quote form does.
            var workingState = !string.IsNullOrWhiteSpace(state) ? state : "ALL";
            var carriers = QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), formType, workingState, false);
            // A stored quote (from the grid's Edit) shows its own carrier, premium and description.
            if (pq.Id > 0)
            {
                if (!carriers.Contains(pq.SiteName)) carriers.Add(pq.SiteName);
                txtQuoteAmount.Text = pq.Premium.ToString();
                txtDescription.Text = pq.Description;
            }
            carriers.Add("");
            carriers.Sort();
            cboCarriers.DataSource = carriers;
            if (!string.IsNullOrEmpty(pq.SiteName) && carriers.Contains(pq.SiteName))
                cboCarriers.SelectedItem = pq.SiteName;
        }

        private void btnAddEntry_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboCarriers.Text))
            {
                MessageBox.Show(this, "Please choose a carrier.", "Carrier Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            pq.SiteName = cboCarriers.Text;
            pq.QuoteDateTime = DateTime.UtcNow;
            // As on the auto quote form: "$1,234.50" is stored as 1234.50, a missing or
            // non-numeric premium as zero, and single quotes are doubled.
            pq.PremiumText = txtQuoteAmount.Text.Replace("$", "").Replace(",", "").Trim().Replace(" ", "").Replace(@"\", " ");
            pq.Description = txtDescription.Text.Replace("'", "''").Replace(@"\", " ");
            if (CF.IsNumeric(CF.GetNumbersAndDecimalOnly(pq.PremiumText)))
                pq.Premium = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(pq.PremiumText));
            else
                pq.Premium = 0;

            if (pq.Id > 0)
                QRFrontDoorClient.UpdatePropertyQuote(QRGlobals.agency.DatabaseName, pq);
            else
                pq.Id = QRFrontDoorClient.AddPropertyQuote(QRGlobals.agency.DatabaseName, pq);
            AddPropertyQuoteToMainForm?.Invoke(this, new AddPropertyQuoteArgs(pq));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
