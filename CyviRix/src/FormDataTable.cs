using System;
using System.Collections;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Lists several matches (one row each) and lets the user pick one; si is the picked row's
    /// index, or -1 when the window is closed without a pick.
    /// </summary>
    public partial class FormDataTable : Form
    {
        public int si = -1;

        public FormDataTable(IList Items, string Title)
        {
            InitializeComponent();
            if (!string.IsNullOrEmpty(Title)) Text = Title;
            dgvData.DataSource = Items;
        }

        private void SelectRow()
        {
            if (dgvData.CurrentRow == null) return;
            si = dgvData.CurrentRow.Index;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e) { SelectRow(); }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) SelectRow();
        }
    }
}
