using System;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Shows the user's QuoteBOT submissions (lead, carrier, status, submitted time); the selected
    /// ones can be deleted from the queue.
    /// </summary>
    public partial class FormViewMyBotQueue : Form
    {
        public FormViewMyBotQueue()
        {
            InitializeComponent();
            // Column order must match the order of subitems built in LoadQueue.
            lvQueue.Columns.Add("Lead", 70);
            lvQueue.Columns.Add("Carrier", 200);
            lvQueue.Columns.Add("Status", 140);
            lvQueue.Columns.Add("Submitted", 180);
        }

        private void FormViewMyBotQueue_Load(object sender, EventArgs e)
        {
            LoadQueue();
        }

        private void LoadQueue()
        {
            // Clearing first means a null queue leaves the list empty, not showing the previous
            // rows.
            lvQueue.Items.Clear();
            var queue = QRFrontDoorClient.GetBotQueueByAgencyUser(QRGlobals.User.AgencyUser_Id.ToString());
            if (queue == null) return;
            // Tag keeps the submission so Delete can read its Id. Submitted is shown in local
            // time.
            foreach (BotSubmission submission in queue)
                lvQueue.Items.Add(new ListViewItem(new[] { submission.LeadId.ToString(), submission.CarrierName, submission.Status, submission.Submitted.ToLocalTime().ToString() }) { Tag = submission });
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadQueue();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With nothing selected, no confirmation is asked.
            if (lvQueue.SelectedItems.Count == 0) return;
            if (MessageBox.Show(this, "Delete the selected submissions from the queue?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // There is one delete call per selected row. The reload happens only after the loop,
            // so SelectedItems is not changed while it is being enumerated.
            foreach (ListViewItem item in lvQueue.SelectedItems)
                QRFrontDoorClient.DeleteBotSubmission(((BotSubmission)item.Tag).Id.ToString());
            LoadQueue();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
