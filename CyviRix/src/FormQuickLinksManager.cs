using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Adds, edits and deletes the agency's quick links (name, URL, menu and login). Save adds a
    /// new link or updates the selected one; the caller rebuilds its menus afterwards.
    /// </summary>
    public partial class FormQuickLinksManager : Form
    {
        private List<QuickLink> quickLinks = new List<QuickLink>();
        private QuickLink current;

        public FormQuickLinksManager()
        {
            InitializeComponent();
        }

        private void FormQuickLinksManager_Load(object sender, EventArgs e)
        {
            LoadQuickLinks();
        }

        private void LoadQuickLinks()
        {
            lstQuickLinks.Items.Clear();
            // A null result becomes an empty list. Rows are added in the same order as quickLinks,
            // which the selection handler relies on to map a row index to an Id.
            quickLinks = QRFrontDoorClient.GetQuickLinksDisplayInfo(QRGlobals.agency.QRId) ?? new List<QuickLink>();
            foreach (QuickLink ql in quickLinks)
                lstQuickLinks.Items.Add(string.IsNullOrEmpty(ql.SiteNameCustom) ? ql.SiteName : ql.SiteNameCustom);
            ShowQuickLink(null);
        }

        private void ShowQuickLink(QuickLink ql)
        {
            current = ql;
            txtName.Text = ql == null ? "" : (string.IsNullOrEmpty(ql.SiteNameCustom) ? ql.SiteName : ql.SiteNameCustom);
            txtURL.Text = ql?.URL ?? "";
            txtMenuType.Text = ql?.MenuType ?? "";
            txtLoginName.Text = ql?.LoginNameEntry ?? "";
            txtLoginPassword.Text = ql?.LoginPasswordEntry ?? "";
        }

        private void lstQuickLinks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 after ClearSelected is ignored here. The selected link is fetched again by
            // Id, so the fields show the service's copy rather than the display list entry.
            if (lstQuickLinks.SelectedIndex >= 0)
                ShowQuickLink(QRFrontDoorClient.GetQuickLinkById(QRGlobals.agency.QRId, quickLinks[lstQuickLinks.SelectedIndex].Id));
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            lstQuickLinks.ClearSelected();
            ShowQuickLink(null);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtName.Text) || string.IsNullOrWhiteSpace(txtURL.Text))
            {
                MessageBox.Show(this, "A Name and a URL are required.", "More Info Needed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // SiteName is set only when a link is created. Later saves change only SiteNameCustom.
            QuickLink ql = current ?? new QuickLink { Agency_Id = QRGlobals.agency.Agency_Id, SiteName = txtName.Text.Trim() };
            ql.SiteNameCustom = txtName.Text.Trim();
            ql.URL = txtURL.Text.Trim();
            ql.MenuType = txtMenuType.Text.Trim();
            // Login fields are stored as typed, without trimming.
            ql.LoginNameEntry = txtLoginName.Text;
            ql.LoginPasswordEntry = txtLoginPassword.Text;
            if (current == null)
                QRFrontDoorClient.AddQuickLink(QRGlobals.agency.QRId, ql);
            else
                QRFrontDoorClient.UpdateQuickLink(QRGlobals.agency.QRId, ql);
            // Reloading clears current, so saving again without reselecting adds a new link.
            LoadQuickLinks();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (current == null) return;
            if (MessageBox.Show(this, "Delete " + txtName.Text + "?", "Delete Quick Link", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            QRFrontDoorClient.DeleteQuickLink(QRGlobals.agency.QRId, current.Id);
            LoadQuickLinks();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
