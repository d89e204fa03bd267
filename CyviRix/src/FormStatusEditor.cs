/*
 * Edits the lead status list kept in QRGlobals.StatusList. Load copies the list into a list box,
 * where the user adds, deletes and reorders entries. Save rebuilds the global list in list-box
 * order, sends the same entries to the server as one comma-separated string, and closes the form.
 * QRGlobals is untouched until Save, so closing any other way discards the edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormStatusEditor : Form
    {
        private ListBox lstStatus;
        private ContextMenuStrip cmsDelete;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private TextBox txtNewEntry;
        private Button btnAddNewEntry;
        private Label label1;
        private Button btnSaveChanges;
        private GroupBox groupBox13;
        private Button btnUp;
        private Button btnDown;
        private Label lblDeleteMsg;
        private IContainer components = null;

        public FormStatusEditor()
        {
            InitializeComponent();
        }

        private void lstStatus_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-click selects the item under the pointer so that Delete removes that one.
                // Over empty space IndexFromPoint returns -1 and the menu is closed.
                int index = this.lstStatus.IndexFromPoint(e.X, e.Y);
                if (index != -1)
                {
                    lstStatus.SelectedIndex = index;
                }
                else
                {
                    cmsDelete.Close();
                }
            }
        }

        private void FormStatusEditor_Load(object sender, EventArgs e)
        {
            ToolTip t = new ToolTip();
            t.SetToolTip(lstStatus, "Right-Click to Delete");
            lstStatus.ContextMenuStrip = cmsDelete;

            foreach (string s in QRGlobals.StatusList)
            {
                lstStatus.Items.Add(s);
            }
        }
        private void btnAddNewEntry_Click(object sender, EventArgs e)
        {
            // The text is added as typed, empty included, and the box is cleared for the next
            // entry.
            lstStatus.Items.Add(txtNewEntry.Text);
            txtNewEntry.Text = "";
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lstStatus.Items.Remove(lstStatus.SelectedItem);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            if (lstStatus.SelectedItems.Count > 0)
            {
                object o = lstStatus.SelectedItem;
                int index = lstStatus.Items.IndexOf(o);
                int count = lstStatus.Items.Count;

                // Move Up wraps around. Count is taken before Remove, so count - 1 is the new last
                // index; for [A, B, C], moving A up gives [B, C, A].
                if (index == 0) //first item in the list
                {
                    lstStatus.Items.Remove(o);
                    lstStatus.Items.Insert(count - 1, o);
                    lstStatus.SetSelected(count - 1, true);
                }
                else
                {
                    lstStatus.Items.Remove(o);
                    lstStatus.Items.Insert(index - 1, o);
                    lstStatus.SetSelected(index - 1, true);
                }
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (lstStatus.SelectedItems.Count > 0)
            {
                object o = lstStatus.SelectedItem;
                int index = lstStatus.Items.IndexOf(o);
                int count = lstStatus.Items.Count;

                // Move Down wraps the other way: moving C down in [A, B, C] gives [C, A, B].
                if (index == (count - 1)) //last item in the list
                {
                    lstStatus.Items.Remove(o);
                    lstStatus.Items.Insert(0, o);
                    lstStatus.SetSelected(0, true);
                }
                else
                {
                    lstStatus.Items.Remove(o);
                    lstStatus.Items.Insert((index + 1), o);
                    lstStatus.SetSelected((index + 1), true);
                }
            }
        }
        private void btnSaveChanges_Click(object sender, EventArgs e)
        {
            this.UseWaitCursor = true;
            // QRGlobals.StatusList is replaced before the server call, so it holds the edits even
            // if SaveStatusList throws. The comma goes only between entries, so [New, Sold] is
            // sent as "New,Sold".
            QRGlobals.StatusList = new List<string>();
            string l = "";
            for (int i = 0; i < lstStatus.Items.Count; i++)
            { 
                QRGlobals.StatusList.Add(lstStatus.Items[i].ToString());
                if (i < (lstStatus.Items.Count-1))
                    l = l + lstStatus.Items[i].ToString() + ",";
                else
                    l = l + lstStatus.Items[i].ToString();
            }
            QRFrontDoor.QRFrontDoorClient.SaveStatusList(QRGlobals.agency.DatabaseName, l);
            this.UseWaitCursor = false;
            this.Close();
        }

        private void txtNewEntry_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Check for the punctuaion
            if (char.IsPunctuation(e.KeyChar) || char.IsSymbol(e.KeyChar))
            {
                // Marking the key Handled drops it. This keeps commas, the separator used on save,
                // out of typed entries.
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lstStatus = new ListBox();
            this.cmsDelete = new ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.txtNewEntry = new TextBox();
            this.btnAddNewEntry = new Button();
            this.label1 = new Label();
            this.btnSaveChanges = new Button();
            this.groupBox13 = new GroupBox();
            this.btnUp = new Button();
            this.btnDown = new Button();
            this.lblDeleteMsg = new Label();
            this.cmsDelete.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstStatus
            // 
            this.lstStatus.FormattingEnabled = true;
            this.lstStatus.Location = new Point(5, 5);
            this.lstStatus.Name = "lstStatus";
            this.lstStatus.Size = new Size(185, 199);
            this.lstStatus.TabIndex = 0;
            this.lstStatus.MouseUp += new MouseEventHandler(this.lstStatus_MouseUp);
            // 
            // cmsDelete
            // 
            this.cmsDelete.Items.AddRange(new ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.cmsDelete.Name = "contextMenuStrip1";
            this.cmsDelete.Size = new Size(108, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // txtNewEntry
            // 
            this.txtNewEntry.Location = new Point(5, 225);
            this.txtNewEntry.Name = "txtNewEntry";
            this.txtNewEntry.Size = new Size(185, 20);
            this.txtNewEntry.TabIndex = 2;
            this.txtNewEntry.KeyPress += new KeyPressEventHandler(this.txtNewEntry_KeyPress);
            // 
            // btnAddNewEntry
            // 
            this.btnAddNewEntry.Location = new Point(196, 223);
            this.btnAddNewEntry.Name = "btnAddNewEntry";
            this.btnAddNewEntry.Size = new Size(34, 23);
            this.btnAddNewEntry.TabIndex = 3;
            this.btnAddNewEntry.Text = "Add";
            this.btnAddNewEntry.UseVisualStyleBackColor = true;
            this.btnAddNewEntry.Click += new EventHandler(this.btnAddNewEntry_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(2, 209);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "New Entry";
            // 
            // btnSaveChanges
            // 
            this.btnSaveChanges.Location = new Point(195, 266);
            this.btnSaveChanges.Name = "btnSaveChanges";
            this.btnSaveChanges.Size = new Size(111, 23);
            this.btnSaveChanges.TabIndex = 5;
            this.btnSaveChanges.Text = "Save Changes";
            this.btnSaveChanges.UseVisualStyleBackColor = true;
            this.btnSaveChanges.Click += new EventHandler(this.btnSaveChanges_Click);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.btnUp);
            this.groupBox13.Controls.Add(this.btnDown);
            this.groupBox13.Location = new Point(196, 61);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new Size(103, 83);
            this.groupBox13.TabIndex = 265;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Change Order";
            // 
            // btnUp
            // 
            this.btnUp.Location = new Point(12, 19);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(75, 23);
            this.btnUp.TabIndex = 262;
            this.btnUp.Text = "Move Up";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new Point(12, 48);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(75, 23);
            this.btnDown.TabIndex = 263;
            this.btnDown.Text = "Move Down";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            // 
            // lblDeleteMsg
            // 
            this.lblDeleteMsg.AutoSize = true;
            this.lblDeleteMsg.Location = new Point(2, 266);
            this.lblDeleteMsg.Name = "lblDeleteMsg";
            this.lblDeleteMsg.Size = new Size(167, 13);
            this.lblDeleteMsg.TabIndex = 266;
            this.lblDeleteMsg.Text = "Right Click Lead Status to Delete.";
            // 
            // FormStatusEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(307, 290);
            this.Controls.Add(this.lblDeleteMsg);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.btnSaveChanges);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAddNewEntry);
            this.Controls.Add(this.txtNewEntry);
            this.Controls.Add(this.lstStatus);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStatusEditor";
            this.Text = "Status List Manager";
            this.Load += new EventHandler(this.FormStatusEditor_Load);
            this.cmsDelete.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
