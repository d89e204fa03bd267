/*
 * Shows a dialog for choosing carriers for one form type. On load, the left checked list is filled
 * either from a server lookup by agency, form type and state (when a quoting state was given) or
 * from the list passed to the constructor. Checking or unchecking an item mirrors it into the
 * sorted right-hand list. Commit joins that list into sitesSelected with '*' separators and closes
 * the form; Cancel sets cancel, empties sitesSelected and closes. These two public fields hold the
 * outcome once the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviRix
{
    public class FormChooseCarriers : Form
    {
        #region Global Variable Declarations
        /// <summary>
        /// Set by Commit or Cancel only, so it stays null if the form is closed any other way, such
        /// as the title bar.
        /// </summary>
        public string sitesSelected;

        private string formType = "";
        private List<string> carrierList;

        private List<string> leadListToQuote = null;

        /// <summary>
        /// Kept only when the constructor receives a non-blank value; otherwise null, which makes
        /// Load use carrierList instead of the server lookup.
        /// </summary>
        private string quotingState;
        #endregion

        #region FormChooseCarriers Class
        /// <summary>
        /// Reset to false on Load and set true only by Cancel.
        /// </summary>
        public bool cancel;
        private Button btnAddAll;
        private Button btnAddVIPCarriers;
        private CheckedListBox clbAvailableCarriers;
        private Button btnCancel;
        private Button btnCheckAll;


        private Button btnCommit;


        private Label lblCarrierListFor;
        private Label lblSelectedCarriers;
        private ListBox lstSelectedCarriers;
        private Button btnQuoteBotLoadCarrierList;


        private Button btnRemoveAll;


        private Button btnSaveQuoteBotCarrierList;


        private Button btnUncheckAll;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls are built before the fields are stored, and the lists are not filled until
        /// Load, so the arguments take effect when the form is shown. CarrierList is read only when
        /// QuotingState is blank.
        /// </summary>
        public FormChooseCarriers(string FormType, List<string> CarrierList, string QuotingState = null)
        {
            InitializeComponent();
            this.formType = FormType;
            this.carrierList = CarrierList;
            if (!string.IsNullOrWhiteSpace(QuotingState))
            {
                this.quotingState = QuotingState;
            }
        }

        #region Dispose
        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        #region FormChooseCarriers_Load
        private void FormChooseCarriers_Load(object sender, EventArgs e)
        {
            this.cancel = false;

            // The designer text already ends in spaces, so the form type is appended directly.
            this.lblCarrierListFor.Text = this.lblCarrierListFor.Text + this.formType;
            this.lblSelectedCarriers.Text = this.lblSelectedCarriers.Text + this.formType;

            if (!string.IsNullOrWhiteSpace(this.quotingState))
            {
                // With a state given, the passed carrierList is ignored and the names come from
                // the agency's sites for this form type and state.
                var CarrierWithLicensedState = CyviRix.EllaNia.QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), CF.GetFormType(this.formType), this.quotingState, false);
                 
                this.lblCarrierListFor.Text = this.lblCarrierListFor.Text + " in " + this.quotingState;
                this.lblSelectedCarriers.Text = this.lblSelectedCarriers.Text + " in " + this.quotingState;
                // Items are added unchecked, so the selected list stays empty until the user
                // checks something.
                this.clbAvailableCarriers.Items.AddRange(CarrierWithLicensedState.ToArray());
            }
            else
            {
                this.clbAvailableCarriers.Items.AddRange(this.carrierList.ToArray());
            }
        }
        #endregion FormChooseCarriers_Load
 

        #endregion FormChooseCarriers Class

        #region InitializeComponent
        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.clbAvailableCarriers = new CheckedListBox();
            this.btnCommit = new Button();
            this.lblCarrierListFor = new Label();
            this.btnCheckAll = new Button();
            this.btnUncheckAll = new Button();
            this.lblSelectedCarriers = new Label();
            this.lstSelectedCarriers = new ListBox();
            this.btnQuoteBotLoadCarrierList = new Button();
            this.btnAddVIPCarriers = new Button();
            this.btnRemoveAll = new Button();
            this.btnAddAll = new Button();
            this.btnSaveQuoteBotCarrierList = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // clbAvailableCarriers
            // 
            this.clbAvailableCarriers.CheckOnClick = true;
            this.clbAvailableCarriers.FormattingEnabled = true;
            this.clbAvailableCarriers.Location = new System.Drawing.Point(12, 25);
            this.clbAvailableCarriers.Name = "clbAvailableCarriers";
            this.clbAvailableCarriers.Size = new System.Drawing.Size(229, 394);
            this.clbAvailableCarriers.Sorted = true;
            this.clbAvailableCarriers.TabIndex = 0;
            this.clbAvailableCarriers.ItemCheck += new ItemCheckEventHandler(this.clbAvailableCarriers_ItemCheck);
            // 
            // btnCommit
            // 
            this.btnCommit.Location = new System.Drawing.Point(381, 533);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(103, 23);
            this.btnCommit.TabIndex = 1;
            this.btnCommit.Text = "Commit Selections";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new EventHandler(this.btnCommit_Click);
            // 
            // lblCarrierListFor
            // 
            this.lblCarrierListFor.AutoSize = true;
            this.lblCarrierListFor.Location = new System.Drawing.Point(60, 6);
            this.lblCarrierListFor.Name = "lblCarrierListFor";
            this.lblCarrierListFor.Size = new System.Drawing.Size(109, 13);
            this.lblCarrierListFor.TabIndex = 2;
            this.lblCarrierListFor.Text = "Available Carriers for  ";
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Location = new System.Drawing.Point(78, 454);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnCheckAll.TabIndex = 3;
            this.btnCheckAll.Text = "Check All";
            this.btnCheckAll.UseVisualStyleBackColor = true;
            this.btnCheckAll.Click += new EventHandler(this.btnCheckAll_Click);
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.Location = new System.Drawing.Point(78, 483);
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(75, 23);
            this.btnUncheckAll.TabIndex = 4;
            this.btnUncheckAll.Text = "Uncheck All";
            this.btnUncheckAll.UseVisualStyleBackColor = true;
            this.btnUncheckAll.Click += new EventHandler(this.btnUncheckAll_Click);
            // 
            // lblSelectedCarriers
            // 
            this.lblSelectedCarriers.AutoSize = true;
            this.lblSelectedCarriers.Location = new System.Drawing.Point(328, 6);
            this.lblSelectedCarriers.Name = "lblSelectedCarriers";
            this.lblSelectedCarriers.Size = new System.Drawing.Size(108, 13);
            this.lblSelectedCarriers.TabIndex = 6;
            this.lblSelectedCarriers.Text = "Selected Carriers for  ";
            // 
            // lstSelectedCarriers
            // 
            this.lstSelectedCarriers.FormattingEnabled = true;
            this.lstSelectedCarriers.Location = new System.Drawing.Point(310, 25);
            this.lstSelectedCarriers.Name = "lstSelectedCarriers";
            this.lstSelectedCarriers.Size = new System.Drawing.Size(228, 394);
            this.lstSelectedCarriers.Sorted = true;
            this.lstSelectedCarriers.TabIndex = 7;
            // 
            // btnQuoteBotLoadCarrierList
            // 
            this.btnQuoteBotLoadCarrierList.Location = new System.Drawing.Point(247, 211);
            this.btnQuoteBotLoadCarrierList.Name = "btnQuoteBotLoadCarrierList";
            this.btnQuoteBotLoadCarrierList.Size = new System.Drawing.Size(57, 57);
            this.btnQuoteBotLoadCarrierList.TabIndex = 8;
            this.btnQuoteBotLoadCarrierList.Text = "Load Carrier List";
            this.btnQuoteBotLoadCarrierList.UseVisualStyleBackColor = true;
            this.btnQuoteBotLoadCarrierList.Visible = false;
            this.btnQuoteBotLoadCarrierList.Click += new EventHandler(this.btnQuoteBotLoadCarrierList_Click);
            // 
            // btnAddVIPCarriers
            // 
            this.btnAddVIPCarriers.Location = new System.Drawing.Point(247, 85);
            this.btnAddVIPCarriers.Name = "btnAddVIPCarriers";
            this.btnAddVIPCarriers.Size = new System.Drawing.Size(57, 40);
            this.btnAddVIPCarriers.TabIndex = 9;
            this.btnAddVIPCarriers.Text = "Add VIP Carriers";
            this.btnAddVIPCarriers.UseVisualStyleBackColor = true;
            this.btnAddVIPCarriers.Visible = false;
            this.btnAddVIPCarriers.Click += new EventHandler(this.btnAddVIPCarriers_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(247, 364);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(57, 35);
            this.btnRemoveAll.TabIndex = 11;
            this.btnRemoveAll.Text = "Remove All";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Visible = false;
            this.btnRemoveAll.Click += new EventHandler(this.btnRemoveAll_Click);
            // 
            // btnAddAll
            // 
            this.btnAddAll.Location = new System.Drawing.Point(247, 145);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(57, 35);
            this.btnAddAll.TabIndex = 10;
            this.btnAddAll.Text = "Add All";
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Visible = false;
            this.btnAddAll.Click += new EventHandler(this.btnAddAll_Click);
            // 
            // btnSaveQuoteBotCarrierList
            // 
            this.btnSaveQuoteBotCarrierList.Location = new System.Drawing.Point(63, 425);
            this.btnSaveQuoteBotCarrierList.Name = "btnSaveQuoteBotCarrierList";
            this.btnSaveQuoteBotCarrierList.Size = new System.Drawing.Size(111, 23);
            this.btnSaveQuoteBotCarrierList.TabIndex = 12;
            this.btnSaveQuoteBotCarrierList.Text = "Maintain Carrier List";
            this.btnSaveQuoteBotCarrierList.UseVisualStyleBackColor = true;
            this.btnSaveQuoteBotCarrierList.Click += new EventHandler(this.btnSaveQuoteBotCarrierList_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 543);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel Submissions";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormChooseCarriers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 568);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveQuoteBotCarrierList);
            this.Controls.Add(this.btnAddVIPCarriers);
            this.Controls.Add(this.btnRemoveAll);
            this.Controls.Add(this.btnAddAll);
            this.Controls.Add(this.btnQuoteBotLoadCarrierList);
            this.Controls.Add(this.lstSelectedCarriers);
            this.Controls.Add(this.lblSelectedCarriers);
            this.Controls.Add(this.btnUncheckAll);
            this.Controls.Add(this.btnCheckAll);
            this.Controls.Add(this.lblCarrierListFor);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.clbAvailableCarriers);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChooseCarriers";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FormChooseCarriers";
            this.TopMost = true;
            this.Load += new EventHandler(this.FormChooseCarriers_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion InitializeComponent

        #region btnCheckAll_Click
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < this.clbAvailableCarriers.Items.Count; i++)
            {
                // Each call raises ItemCheck, whose handler keeps lstSelectedCarriers in step.
                this.clbAvailableCarriers.SetItemCheckState(i, CheckState.Checked);
            }
        }
        #endregion btnCheckAll_Click

        #region btnUncheckAll_Click
        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < this.clbAvailableCarriers.Items.Count; i++)
            {
                this.clbAvailableCarriers.SetItemCheckState(i, CheckState.Unchecked);
            }
        }
        #endregion btnUncheckAll_Click

        #region btnCommit_Click
        private void btnCommit_Click(object sender, EventArgs e)
        {
            // Starting from empty keeps a repeated Commit from appending to an earlier result.
            this.sitesSelected = "";
            foreach (string s in this.lstSelectedCarriers.Items)
            {
                this.sitesSelected += s + "*";
            }
            // Items "A" and "B" build "A*B*", trimmed to "A*B"; with no items the result is an
            // empty string.
            this.sitesSelected = this.sitesSelected.TrimEnd('*');
            this.Close();
        }
        #endregion btnCommit_Click

        #region clbAvailableCarriers_ItemCheck    
        /// <summary>
        /// Runs before the check state changes, which is why e.NewValue, not the item's current
        /// state, decides between adding and removing.
        /// </summary>
        private void clbAvailableCarriers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var s = (string)this.clbAvailableCarriers.Items[e.Index];

            if (e.NewValue == CheckState.Checked)
            {
                this.lstSelectedCarriers.Items.Add(s);
            }
            else if (e.NewValue == CheckState.Unchecked)
            {
                var b = (string)this.clbAvailableCarriers.Items[e.Index];
                // Removes selected entries whose text equals the unchecked name.
                for (var i = 0; i < this.lstSelectedCarriers.Items.Count; i++)
                {
                    if (this.lstSelectedCarriers.Items[i].ToString() == b) this.lstSelectedCarriers.Items.RemoveAt(i);
                }
            }
        }
        #endregion clbAvailableCarriers_ItemCheck

        #region btnAddVIPCarriers_Click
        /// <summary>
        /// Only disables the three buttons, all of which the designer hides.
        /// </summary>
        private void btnAddVIPCarriers_Click(object sender, EventArgs e)
        {
            this.btnAddVIPCarriers.Enabled = false;
            this.btnAddAll.Enabled = false;
            this.btnRemoveAll.Enabled = false;
        }
        #endregion btnAddVIPCarriers_Click

        #region btnSaveQuoteBotCarrierList_Click
        private void btnSaveQuoteBotCarrierList_Click(object sender, EventArgs e)
        {
            // Shown modally with this form as owner; the using block disposes it when the dialog
            // returns, and the available list here is not reloaded.
            using (var formMaintainCarrierList = new FormCarrierLists())
            {
                formMaintainCarrierList.StartPosition = FormStartPosition.CenterParent;
                formMaintainCarrierList.ShowDialog(this);
            }
        }
        #endregion

        #region btnQuoteBotLoadCarrierList_Click
        private void btnQuoteBotLoadCarrierList_Click(object sender, EventArgs e)
        {
        }
        #endregion

        private void btnAddAll_Click(object sender, EventArgs e)
        {
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.cancel = true;
            // Matches Commit with nothing selected, so only the cancel flag tells the two apart.
            this.sitesSelected = "";
            this.Close();
        }
    }
}
