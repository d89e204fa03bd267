using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    /// <summary>
    /// Lists the agency's carrier logins. Add opens the Carrier Credentials Center for a new
    /// login, Edit (or a double-click) for the selected one; the list is read again afterwards.
    /// A user who may manage carrier logins sees every user's logins and edits as admin.
    /// </summary>
    public partial class FormSiteLoginManager : Form
    {
        private List<CarrierLoginInfo> logins = new List<CarrierLoginInfo>();

        public FormSiteLoginManager()
        {
            InitializeComponent();
            lvLogins.Columns.Add("Site", 220);
            lvLogins.Columns.Add("Name", 170);
            lvLogins.Columns.Add("Username", 120);
            lvLogins.Columns.Add("State", 60);
        }

        private bool IsAdmin => QRGlobals.User != null && QRGlobals.User.CanManageCarrierLogins;

        private void FormSiteLoginManager_Load(object sender, EventArgs e)
        {
            LoadLogins();
        }

        private void LoadLogins()
        {
            lvLogins.Items.Clear();
            logins = QRFrontDoorClient.GetAllActiveLogins(QRGlobals.agency.Agency_Id.ToString(), QRGlobals.User.EmailAddress, IsAdmin, false) ?? new List<CarrierLoginInfo>();
            foreach (CarrierLoginInfo cli in logins)
            {
                var item = new ListViewItem(new[] { cli.SiteName, cli.SiteNameCustom, cli.Username, cli.State }) { Tag = cli };
                lvLogins.Items.Add(item);
            }
        }

        private void EditLogin(CarrierLoginInfo cli)
        {
            using (FormSetCarrierCredentials form = new FormSetCarrierCredentials(cli, IsAdmin) { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
            LoadLogins();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            EditLogin(null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (lvLogins.SelectedItems.Count > 0)
                EditLogin((CarrierLoginInfo)lvLogins.SelectedItems[0].Tag);
        }

        private void lvLogins_DoubleClick(object sender, EventArgs e)
        {
            btnEdit_Click(sender, e);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
