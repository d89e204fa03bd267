using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CyviRix.Excel;

namespace CyviRix.FindAndReplaceTool
{
    /// <summary>
    /// Maps a spreadsheet's header row onto the column names the Excel import knows: the headers
    /// are listed beside an editable new name, Find/Replace changes the new names, and Save writes
    /// a copy of the sheet under the new headers beside the original. The argument is the
    /// starting file path ("" for none).
    /// </summary>
    public partial class FormFindAndReplace : Form
    {
        private DataTable dt;

        public FormFindAndReplace(string FilePath)
        {
            InitializeComponent();
            txtFile.Text = FilePath;
            if (File.Exists(FilePath))
                LoadFile(FilePath);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog excelFile = new OpenFileDialog() { Filter = "Excel|*.xlsx" })
            {
                if (excelFile.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = excelFile.FileName;
                    LoadFile(excelFile.FileName);
                }
            }
        }

        private void LoadFile(string filePath)
        {
            dgvColumns.Rows.Clear();
            // ReadXlsx gives null (after its own message) when the header row has duplicates.
            dt = new ExcelTool().ReadXlsx(filePath);
            if (dt == null)
                return;
            foreach (DataColumn col in dt.Columns)
                dgvColumns.Rows.Add(col.ColumnName, col.ColumnName);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFind.Text))
                return;
            foreach (DataGridViewRow row in dgvColumns.Rows)
                row.Cells[colNewName.Index].Value = Convert.ToString(row.Cells[colNewName.Index].Value).Replace(txtFind.Text, txtReplace.Text);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dt == null)
                return;
            try
            {
                DataTable mapped = dt.Copy();
                for (int i = 0; i < dgvColumns.Rows.Count; i++)
                    mapped.Columns[i].ColumnName = Convert.ToString(dgvColumns.Rows[i].Cells[colNewName.Index].Value);

                string fileName = FileNameScrubber.CleanFileName1(Path.GetFileNameWithoutExtension(txtFile.Text) + "_Mapped.xlsx");
                string savedFile = new ExcelTool().ExportDataToXLSX(mapped, Path.Combine(Path.GetDirectoryName(txtFile.Text), fileName));
                MessageBox.Show(this, "Saved to " + savedFile, "Excel To QR Mapper");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error Saving File", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
