using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Sets up the Run Quotes tab (home carriers, selected sites, hands free) and the lead status, lines of business and quick view on the Client tab.
        /// </summary>
        private void InitializeComponentPart15()
        {
            //
            // gbxAvailablePropertyCarriers
            //
            this.gbxAvailablePropertyCarriers.Controls.Add(this.clbAvailablePropertyCarriers);
            this.gbxAvailablePropertyCarriers.Location = new System.Drawing.Point(1, 3);
            this.gbxAvailablePropertyCarriers.Name = "gbxAvailablePropertyCarriers";
            this.gbxAvailablePropertyCarriers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbxAvailablePropertyCarriers.Size = new System.Drawing.Size(197, 248);
            this.gbxAvailablePropertyCarriers.TabIndex = 5;
            this.gbxAvailablePropertyCarriers.TabStop = false;
            this.gbxAvailablePropertyCarriers.Text = "Quoting Sites";
            //
            // clbAvailablePropertyCarriers
            //
            this.clbAvailablePropertyCarriers.CheckOnClick = true;
            this.clbAvailablePropertyCarriers.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clbAvailablePropertyCarriers.FormattingEnabled = true;
            this.clbAvailablePropertyCarriers.Location = new System.Drawing.Point(6, 19);
            this.clbAvailablePropertyCarriers.Name = "clbAvailablePropertyCarriers";
            this.clbAvailablePropertyCarriers.Size = new System.Drawing.Size(185, 220);
            this.clbAvailablePropertyCarriers.Sorted = true;
            this.clbAvailablePropertyCarriers.TabIndex = 10;
            this.clbAvailablePropertyCarriers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxProperty_ItemCheck);
            //
            // pnlSelectPropertyCarrierMacros
            //
            this.pnlSelectPropertyCarrierMacros.Controls.Add(this.btnAddVIPCarriers);
            this.pnlSelectPropertyCarrierMacros.Controls.Add(this.btnAddAll);
            this.pnlSelectPropertyCarrierMacros.Controls.Add(this.btnRemoveAll);
            this.pnlSelectPropertyCarrierMacros.Location = new System.Drawing.Point(216, 9);
            this.pnlSelectPropertyCarrierMacros.Name = "pnlSelectPropertyCarrierMacros";
            this.pnlSelectPropertyCarrierMacros.Size = new System.Drawing.Size(136, 119);
            this.pnlSelectPropertyCarrierMacros.TabIndex = 0;
            //
            // btnAddVIPCarriers
            //
            this.btnAddVIPCarriers.Location = new System.Drawing.Point(3, 3);
            this.btnAddVIPCarriers.Name = "btnAddVIPCarriers";
            this.btnAddVIPCarriers.Size = new System.Drawing.Size(130, 32);
            this.btnAddVIPCarriers.TabIndex = 0;
            this.btnAddVIPCarriers.Text = "Add VIP Carriers";
            this.btnAddVIPCarriers.UseVisualStyleBackColor = true;
            this.btnAddVIPCarriers.Click += new System.EventHandler(this.btnAddVIPCarriers_Click);
            this.tooltipHelpText.SetToolTip(this.btnAddVIPCarriers, "VIP Carriers are carriers that offer Real-Time quotes, also known as Web Services.");
            //
            // btnAddAll
            //
            this.btnAddAll.Location = new System.Drawing.Point(3, 41);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(130, 32);
            this.btnAddAll.TabIndex = 0;
            this.btnAddAll.Text = "Add All";
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            //
            // btnRemoveAll
            //
            this.btnRemoveAll.Location = new System.Drawing.Point(3, 79);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(130, 32);
            this.btnRemoveAll.TabIndex = 0;
            this.btnRemoveAll.Text = "Remove All";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            //
            // gbSelectedSites
            //
            this.gbSelectedSites.Controls.Add(this.chkPauseBetweenQuotes);
            this.gbSelectedSites.Controls.Add(this.lblStatus);
            this.gbSelectedSites.Controls.Add(this.pnlQuoteBotCarriers);
            this.gbSelectedSites.Controls.Add(this.btnCancelQuoting);
            this.gbSelectedSites.Controls.Add(this.txtQRStatus);
            this.gbSelectedSites.Controls.Add(this.lstSelectedSites);
            this.gbSelectedSites.Controls.Add(this.pnlExecute);
            this.gbSelectedSites.Location = new System.Drawing.Point(369, 3);
            this.gbSelectedSites.Name = "gbSelectedSites";
            this.gbSelectedSites.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbSelectedSites.Size = new System.Drawing.Size(197, 486);
            this.gbSelectedSites.TabIndex = 20;
            this.gbSelectedSites.TabStop = false;
            this.gbSelectedSites.Text = "Selected Sites";
            //
            // chkPauseBetweenQuotes
            //
            this.chkPauseBetweenQuotes.AutoSize = true;
            this.chkPauseBetweenQuotes.Location = new System.Drawing.Point(6, 378);
            this.chkPauseBetweenQuotes.Name = "chkPauseBetweenQuotes";
            this.chkPauseBetweenQuotes.Size = new System.Drawing.Size(204, 24);
            this.chkPauseBetweenQuotes.TabIndex = 0;
            this.chkPauseBetweenQuotes.Text = "Pause between Quotes";
            this.chkPauseBetweenQuotes.UseVisualStyleBackColor = true;
            //
            // lblStatus
            //
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(6, 290);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(49, 19);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status";
            //
            // pnlQuoteBotCarriers
            //
            this.pnlQuoteBotCarriers.Controls.Add(this.btnSaveQuoteBotCarrierList);
            this.pnlQuoteBotCarriers.Controls.Add(this.btnQuoteBotLoadCarrierList);
            this.pnlQuoteBotCarriers.Location = new System.Drawing.Point(7, 402);
            this.pnlQuoteBotCarriers.Name = "pnlQuoteBotCarriers";
            this.pnlQuoteBotCarriers.Size = new System.Drawing.Size(184, 79);
            this.pnlQuoteBotCarriers.TabIndex = 80;
            //
            // btnSaveQuoteBotCarrierList
            //
            this.btnSaveQuoteBotCarrierList.Location = new System.Drawing.Point(16, 44);
            this.btnSaveQuoteBotCarrierList.Name = "btnSaveQuoteBotCarrierList";
            this.btnSaveQuoteBotCarrierList.Size = new System.Drawing.Size(154, 32);
            this.btnSaveQuoteBotCarrierList.TabIndex = 90;
            this.btnSaveQuoteBotCarrierList.TabStop = false;
            this.btnSaveQuoteBotCarrierList.Text = "Maintain Carrier List";
            this.btnSaveQuoteBotCarrierList.UseVisualStyleBackColor = true;
            this.btnSaveQuoteBotCarrierList.Click += new System.EventHandler(this.btnSaveQuoteBotCarrierList_Click);
            //
            // btnQuoteBotLoadCarrierList
            //
            this.btnQuoteBotLoadCarrierList.Location = new System.Drawing.Point(16, 6);
            this.btnQuoteBotLoadCarrierList.Name = "btnQuoteBotLoadCarrierList";
            this.btnQuoteBotLoadCarrierList.Size = new System.Drawing.Size(154, 32);
            this.btnQuoteBotLoadCarrierList.TabIndex = 85;
            this.btnQuoteBotLoadCarrierList.TabStop = false;
            this.btnQuoteBotLoadCarrierList.Text = "Load Carrier List";
            this.btnQuoteBotLoadCarrierList.UseVisualStyleBackColor = true;
            this.btnQuoteBotLoadCarrierList.Click += new System.EventHandler(this.btnQuoteBotLoadCarrierList_Click);
            //
            // btnCancelQuoting
            //
            this.btnCancelQuoting.Location = new System.Drawing.Point(36, 340);
            this.btnCancelQuoting.Name = "btnCancelQuoting";
            this.btnCancelQuoting.Size = new System.Drawing.Size(125, 32);
            this.btnCancelQuoting.TabIndex = 0;
            this.btnCancelQuoting.Text = "Cancel Quoting";
            this.btnCancelQuoting.UseVisualStyleBackColor = true;
            this.btnCancelQuoting.Click += new System.EventHandler(this.btnCancelQuoting_Click);
            //
            // txtQRStatus
            //
            this.txtQRStatus.BackColor = System.Drawing.SystemColors.Window;
            this.txtQRStatus.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQRStatus.Location = new System.Drawing.Point(6, 313);
            this.txtQRStatus.Multiline = true;
            this.txtQRStatus.Name = "txtQRStatus";
            this.txtQRStatus.ReadOnly = true;
            this.txtQRStatus.Size = new System.Drawing.Size(185, 21);
            this.txtQRStatus.TabIndex = 0;
            this.txtQRStatus.TabStop = false;
            //
            // lstSelectedSites
            //
            this.lstSelectedSites.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSelectedSites.FormattingEnabled = true;
            this.lstSelectedSites.ItemHeight = 15;
            this.lstSelectedSites.Location = new System.Drawing.Point(6, 19);
            this.lstSelectedSites.Name = "lstSelectedSites";
            this.lstSelectedSites.Size = new System.Drawing.Size(185, 229);
            this.lstSelectedSites.TabIndex = 0;
            //
            // pnlExecute
            //
            this.pnlExecute.Controls.Add(this.btnExecuteProperty);
            this.pnlExecute.Location = new System.Drawing.Point(6, 251);
            this.pnlExecute.Name = "pnlExecute";
            this.pnlExecute.Size = new System.Drawing.Size(185, 38);
            this.pnlExecute.TabIndex = 0;
            //
            // btnExecuteProperty
            //
            this.btnExecuteProperty.BackColor = System.Drawing.Color.Transparent;
            this.btnExecuteProperty.BackgroundImage = global::CyviRix.Properties.Resources.execute_blue_gradient;
            this.btnExecuteProperty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExecuteProperty.Location = new System.Drawing.Point(42, 3);
            this.btnExecuteProperty.Name = "btnExecuteProperty";
            this.btnExecuteProperty.Size = new System.Drawing.Size(100, 32);
            this.btnExecuteProperty.TabIndex = 0;
            this.btnExecuteProperty.Text = "";
            this.btnExecuteProperty.UseVisualStyleBackColor = false;
            this.btnExecuteProperty.Click += new System.EventHandler(this.btnExecuteProperty_Click);
            //
            // gbxMovePropertyCarrierMacroos
            //
            this.gbxMovePropertyCarrierMacroos.Controls.Add(this.btnSiteUp);
            this.gbxMovePropertyCarrierMacroos.Controls.Add(this.btnSiteDown);
            this.gbxMovePropertyCarrierMacroos.Location = new System.Drawing.Point(572, 3);
            this.gbxMovePropertyCarrierMacroos.Name = "gbxMovePropertyCarrierMacroos";
            this.gbxMovePropertyCarrierMacroos.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbxMovePropertyCarrierMacroos.Size = new System.Drawing.Size(143, 107);
            this.gbxMovePropertyCarrierMacroos.TabIndex = 0;
            this.gbxMovePropertyCarrierMacroos.TabStop = false;
            this.gbxMovePropertyCarrierMacroos.Text = "Change Site Order";
            //
            // btnSiteUp
            //
            this.btnSiteUp.Location = new System.Drawing.Point(22, 26);
            this.btnSiteUp.Name = "btnSiteUp";
            this.btnSiteUp.Size = new System.Drawing.Size(100, 32);
            this.btnSiteUp.TabIndex = 0;
            this.btnSiteUp.Text = "Move Up";
            this.btnSiteUp.UseVisualStyleBackColor = true;
            this.btnSiteUp.Click += new System.EventHandler(this.btnSiteUp_Click);
            //
            // btnSiteDown
            //
            this.btnSiteDown.Location = new System.Drawing.Point(22, 64);
            this.btnSiteDown.Name = "btnSiteDown";
            this.btnSiteDown.Size = new System.Drawing.Size(100, 32);
            this.btnSiteDown.TabIndex = 0;
            this.btnSiteDown.Text = "Move Down";
            this.btnSiteDown.UseVisualStyleBackColor = true;
            this.btnSiteDown.Click += new System.EventHandler(this.btnSiteDown_Click);
            //
            // pnlFormTypeRestrictions
            //
            this.pnlFormTypeRestrictions.Controls.Add(this.chkShowAllCarriers);
            this.pnlFormTypeRestrictions.Controls.Add(this.lblFormTypeRestrictions);
            this.pnlFormTypeRestrictions.Controls.Add(this.lblPolicyTypes);
            this.pnlFormTypeRestrictions.Location = new System.Drawing.Point(724, 31);
            this.pnlFormTypeRestrictions.Name = "pnlFormTypeRestrictions";
            this.pnlFormTypeRestrictions.Size = new System.Drawing.Size(441, 80);
            this.pnlFormTypeRestrictions.TabIndex = 0;
            this.pnlFormTypeRestrictions.Visible = false;
            //
            // chkShowAllCarriers
            //
            this.chkShowAllCarriers.AutoSize = true;
            this.chkShowAllCarriers.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowAllCarriers.Location = new System.Drawing.Point(7, 29);
            this.chkShowAllCarriers.Name = "chkShowAllCarriers";
            this.chkShowAllCarriers.Size = new System.Drawing.Size(303, 24);
            this.chkShowAllCarriers.TabIndex = 0;
            this.chkShowAllCarriers.Text = "Check here to show all carriers";
            this.chkShowAllCarriers.UseVisualStyleBackColor = true;
            //
            // lblFormTypeRestrictions
            //
            this.lblFormTypeRestrictions.AutoSize = true;
            this.lblFormTypeRestrictions.BackColor = System.Drawing.Color.LightBlue;
            this.lblFormTypeRestrictions.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormTypeRestrictions.ForeColor = System.Drawing.Color.Crimson;
            this.lblFormTypeRestrictions.Location = new System.Drawing.Point(3, 3);
            this.lblFormTypeRestrictions.Name = "lblFormTypeRestrictions";
            this.lblFormTypeRestrictions.Size = new System.Drawing.Size(368, 19);
            this.lblFormTypeRestrictions.TabIndex = 0;
            this.lblFormTypeRestrictions.Text = "Some carriers may be hidden if not mapped in state.";
            //
            // lblPolicyTypes
            //
            this.lblPolicyTypes.AutoSize = true;
            this.lblPolicyTypes.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPolicyTypes.Location = new System.Drawing.Point(7, 56);
            this.lblPolicyTypes.Name = "lblPolicyTypes";
            this.lblPolicyTypes.Size = new System.Drawing.Size(0, 19);
            this.lblPolicyTypes.TabIndex = 0;
            this.lblPolicyTypes.Text = "";
            //
            // gbHandsFree
            //
            this.gbHandsFree.BackColor = System.Drawing.Color.AntiqueWhite;
            this.gbHandsFree.Controls.Add(this.lblAltHandsFree);
            this.gbHandsFree.Controls.Add(this.chkIEKiller);
            this.gbHandsFree.Controls.Add(this.lstCompleted);
            this.gbHandsFree.Controls.Add(this.btnStartHandsFree);
            this.gbHandsFree.Controls.Add(this.btnHandsFreeRemove);
            this.gbHandsFree.Controls.Add(this.lstQueueLeads);
            this.gbHandsFree.Controls.Add(this.btnHandsFreeAdd);
            this.gbHandsFree.Controls.Add(this.btnOpenFormHandsFree);
            this.gbHandsFree.Controls.Add(this.lblQRMasterHandsFreeSection);
            this.gbHandsFree.Controls.Add(this.chkRCE);
            this.gbHandsFree.Controls.Add(this.chkUseRCEforAll);
            this.gbHandsFree.Controls.Add(this.chkRunCarriersRCEQuoteBot);
            this.gbHandsFree.Controls.Add(this.btnNextSite);
            this.gbHandsFree.Controls.Add(this.btnSendToBot);
            this.gbHandsFree.Controls.Add(this.btnStopLocalBot);
            this.gbHandsFree.Controls.Add(this.lblRemoteQuoteStatus);
            this.gbHandsFree.Location = new System.Drawing.Point(572, 150);
            this.gbHandsFree.Name = "gbHandsFree";
            this.gbHandsFree.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbHandsFree.Size = new System.Drawing.Size(760, 339);
            this.gbHandsFree.TabIndex = 0;
            this.gbHandsFree.TabStop = false;
            this.gbHandsFree.Text = "Hands Free Quoting";
            this.gbHandsFree.Visible = false;
            //
            // lblAltHandsFree
            //
            this.lblAltHandsFree.AutoSize = true;
            this.lblAltHandsFree.Location = new System.Drawing.Point(205, 32);
            this.lblAltHandsFree.Name = "lblAltHandsFree";
            this.lblAltHandsFree.Size = new System.Drawing.Size(79, 19);
            this.lblAltHandsFree.TabIndex = 0;
            this.lblAltHandsFree.Text = "Completed";
            //
            // chkIEKiller
            //
            this.chkIEKiller.AutoSize = true;
            this.chkIEKiller.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIEKiller.Location = new System.Drawing.Point(205, 274);
            this.chkIEKiller.Name = "chkIEKiller";
            this.chkIEKiller.Size = new System.Drawing.Size(285, 24);
            this.chkIEKiller.TabIndex = 0;
            this.chkIEKiller.Text = "Stop Browser if Time Exceeded";
            this.chkIEKiller.UseVisualStyleBackColor = true;
            //
            // lstCompleted
            //
            this.lstCompleted.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstCompleted.FormattingEnabled = true;
            this.lstCompleted.ItemHeight = 15;
            this.lstCompleted.Location = new System.Drawing.Point(205, 57);
            this.lstCompleted.Name = "lstCompleted";
            this.lstCompleted.Size = new System.Drawing.Size(190, 214);
            this.lstCompleted.TabIndex = 0;
            //
            // btnStartHandsFree
            //
            this.btnStartHandsFree.BackColor = System.Drawing.Color.Gainsboro;
            this.btnStartHandsFree.Enabled = false;
            this.btnStartHandsFree.ForeColor = System.Drawing.Color.DimGray;
            this.btnStartHandsFree.Location = new System.Drawing.Point(205, 297);
            this.btnStartHandsFree.Name = "btnStartHandsFree";
            this.btnStartHandsFree.Size = new System.Drawing.Size(190, 32);
            this.btnStartHandsFree.TabIndex = 0;
            this.btnStartHandsFree.Text = "Start HF Quoting";
            this.btnStartHandsFree.UseVisualStyleBackColor = false;
            this.btnStartHandsFree.Click += new System.EventHandler(this.btnStartHandsFree_Click);
            //
            // btnHandsFreeRemove
            //
            this.btnHandsFreeRemove.Location = new System.Drawing.Point(30, 297);
            this.btnHandsFreeRemove.Name = "btnHandsFreeRemove";
            this.btnHandsFreeRemove.Size = new System.Drawing.Size(150, 32);
            this.btnHandsFreeRemove.TabIndex = 0;
            this.btnHandsFreeRemove.Text = "Remove Lead";
            this.btnHandsFreeRemove.UseVisualStyleBackColor = true;
            this.btnHandsFreeRemove.Click += new System.EventHandler(this.btnHandsFreeRemove_Click);
            //
            // lstQueueLeads
            //
            this.lstQueueLeads.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstQueueLeads.FormattingEnabled = true;
            this.lstQueueLeads.ItemHeight = 15;
            this.lstQueueLeads.Location = new System.Drawing.Point(9, 57);
            this.lstQueueLeads.Name = "lstQueueLeads";
            this.lstQueueLeads.Size = new System.Drawing.Size(190, 214);
            this.lstQueueLeads.TabIndex = 0;
            this.lstQueueLeads.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstQueueLeads_MouseDoubleClick);
            //
            // btnHandsFreeAdd
            //
            this.btnHandsFreeAdd.Location = new System.Drawing.Point(30, 19);
            this.btnHandsFreeAdd.Name = "btnHandsFreeAdd";
            this.btnHandsFreeAdd.Size = new System.Drawing.Size(150, 32);
            this.btnHandsFreeAdd.TabIndex = 0;
            this.btnHandsFreeAdd.Text = "Add/Replace Lead";
            this.btnHandsFreeAdd.UseVisualStyleBackColor = true;
            this.btnHandsFreeAdd.Click += new System.EventHandler(this.btnHandsFreeAdd_Click);
            //
            // btnOpenFormHandsFree
            //
            this.btnOpenFormHandsFree.Location = new System.Drawing.Point(405, 19);
            this.btnOpenFormHandsFree.Name = "btnOpenFormHandsFree";
            this.btnOpenFormHandsFree.Size = new System.Drawing.Size(170, 32);
            this.btnOpenFormHandsFree.TabIndex = 0;
            this.btnOpenFormHandsFree.Text = "Open Hands Free";
            this.btnOpenFormHandsFree.UseVisualStyleBackColor = true;
            this.btnOpenFormHandsFree.Click += new System.EventHandler(this.btnOpenFormHandsFree_Click);
            //
            // lblQRMasterHandsFreeSection
            //
            this.lblQRMasterHandsFreeSection.AutoSize = true;
            this.lblQRMasterHandsFreeSection.Location = new System.Drawing.Point(405, 57);
            this.lblQRMasterHandsFreeSection.Name = "lblQRMasterHandsFreeSection";
            this.lblQRMasterHandsFreeSection.Size = new System.Drawing.Size(80, 19);
            this.lblQRMasterHandsFreeSection.TabIndex = 0;
            this.lblQRMasterHandsFreeSection.Text = "QR Master";
            this.lblQRMasterHandsFreeSection.Visible = false;
            //
            // chkRCE
            //
            this.chkRCE.AutoSize = true;
            this.chkRCE.Location = new System.Drawing.Point(405, 85);
            this.chkRCE.Name = "chkRCE";
            this.chkRCE.Size = new System.Drawing.Size(87, 24);
            this.chkRCE.TabIndex = 0;
            this.chkRCE.Text = "Run RCE";
            this.chkRCE.UseVisualStyleBackColor = true;
            //
            // chkUseRCEforAll
            //
            this.chkUseRCEforAll.AutoSize = true;
            this.chkUseRCEforAll.Location = new System.Drawing.Point(405, 110);
            this.chkUseRCEforAll.Name = "chkUseRCEforAll";
            this.chkUseRCEforAll.Size = new System.Drawing.Size(240, 24);
            this.chkUseRCEforAll.TabIndex = 0;
            this.chkUseRCEforAll.Text = "Use RCE for all carriers";
            this.chkUseRCEforAll.UseVisualStyleBackColor = true;
            //
            // chkRunCarriersRCEQuoteBot
            //
            this.chkRunCarriersRCEQuoteBot.AutoSize = true;
            this.chkRunCarriersRCEQuoteBot.Location = new System.Drawing.Point(405, 135);
            this.chkRunCarriersRCEQuoteBot.Name = "chkRunCarriersRCEQuoteBot";
            this.chkRunCarriersRCEQuoteBot.Size = new System.Drawing.Size(231, 24);
            this.chkRunCarriersRCEQuoteBot.TabIndex = 0;
            this.chkRunCarriersRCEQuoteBot.Text = "Run carriers' RCE (BOT)";
            this.chkRunCarriersRCEQuoteBot.UseVisualStyleBackColor = true;
            //
            // btnNextSite
            //
            this.btnNextSite.Location = new System.Drawing.Point(405, 165);
            this.btnNextSite.Name = "btnNextSite";
            this.btnNextSite.Size = new System.Drawing.Size(170, 32);
            this.btnNextSite.TabIndex = 0;
            this.btnNextSite.Text = "Next Site";
            this.btnNextSite.UseVisualStyleBackColor = true;
            this.btnNextSite.Click += new System.EventHandler(this.btnNextSite_Click);
            //
            // btnSendToBot
            //
            this.btnSendToBot.Location = new System.Drawing.Point(405, 203);
            this.btnSendToBot.Name = "btnSendToBot";
            this.btnSendToBot.Size = new System.Drawing.Size(170, 32);
            this.btnSendToBot.TabIndex = 0;
            this.btnSendToBot.Text = "Send to BOT";
            this.btnSendToBot.UseVisualStyleBackColor = true;
            this.btnSendToBot.Click += new System.EventHandler(this.btnSendToBot_Click);
            //
            // btnStopLocalBot
            //
            this.btnStopLocalBot.Location = new System.Drawing.Point(405, 241);
            this.btnStopLocalBot.Name = "btnStopLocalBot";
            this.btnStopLocalBot.Size = new System.Drawing.Size(170, 32);
            this.btnStopLocalBot.TabIndex = 0;
            this.btnStopLocalBot.Text = "Stop Local BOT";
            this.btnStopLocalBot.UseVisualStyleBackColor = true;
            this.btnStopLocalBot.Click += new System.EventHandler(this.btnStopLocalBot_Click);
            //
            // lblRemoteQuoteStatus
            //
            this.lblRemoteQuoteStatus.AutoSize = true;
            this.lblRemoteQuoteStatus.Location = new System.Drawing.Point(405, 279);
            this.lblRemoteQuoteStatus.Name = "lblRemoteQuoteStatus";
            this.lblRemoteQuoteStatus.Size = new System.Drawing.Size(0, 19);
            this.lblRemoteQuoteStatus.TabIndex = 0;
            this.lblRemoteQuoteStatus.Text = "";
            this.flpAgencyIQ.Controls.Add(this.gbStatus);
            this.flpAgencyIQ.Controls.Add(this.pnlActivePolicies);
            this.flpAgencyIQ.Controls.Add(this.gbxQuickView);
            //
            // gbStatus
            //
            this.gbStatus.Controls.Add(this.lblSource);
            this.gbStatus.Controls.Add(this.cboSource);
            this.gbStatus.Controls.Add(this.picEditSource);
            this.gbStatus.Controls.Add(this.lblAssigned);
            this.gbStatus.Controls.Add(this.cboAssigned);
            this.gbStatus.Controls.Add(this.picEditStatus);
            this.gbStatus.Controls.Add(this.cboStatus);
            this.gbStatus.Controls.Add(this.btnAddReminder);
            this.gbStatus.Controls.Add(this.btnSaveLead);
            this.gbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbStatus.Location = new System.Drawing.Point(3, 3);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(600, 110);
            this.gbStatus.TabIndex = 0;
            this.gbStatus.TabStop = false;
            this.gbStatus.Text = "Lead";
            //
            // lblSource
            //
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(6, 22);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(60, 20);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "Source";
            //
            // cboSource
            //
            this.cboSource.BackColor = System.Drawing.Color.Azure;
            this.cboSource.FormattingEnabled = true;
            this.cboSource.Location = new System.Drawing.Point(6, 44);
            this.cboSource.Name = "cboSource";
            this.cboSource.Size = new System.Drawing.Size(180, 28);
            this.cboSource.TabIndex = 0;
            this.cboSource.Tag = "Lead Source";
            this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
            //
            // picEditSource
            //
            this.picEditSource.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEditSource.Location = new System.Drawing.Point(189, 46);
            this.picEditSource.Name = "picEditSource";
            this.picEditSource.Size = new System.Drawing.Size(24, 24);
            this.picEditSource.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEditSource.TabIndex = 0;
            this.picEditSource.TabStop = false;
            this.picEditSource.Click += new System.EventHandler(this.picEditSource_Click);
            //
            // lblAssigned
            //
            this.lblAssigned.AutoSize = true;
            this.lblAssigned.Location = new System.Drawing.Point(220, 22);
            this.lblAssigned.Name = "lblAssigned";
            this.lblAssigned.Size = new System.Drawing.Size(105, 20);
            this.lblAssigned.TabIndex = 0;
            this.lblAssigned.Text = "Assigned To";
            //
            // cboAssigned
            //
            this.cboAssigned.BackColor = System.Drawing.Color.Azure;
            this.cboAssigned.FormattingEnabled = true;
            this.cboAssigned.Location = new System.Drawing.Point(220, 44);
            this.cboAssigned.Name = "cboAssigned";
            this.cboAssigned.Size = new System.Drawing.Size(180, 28);
            this.cboAssigned.TabIndex = 0;
            this.cboAssigned.Tag = "Assigned To";
            this.cboAssigned.SelectedIndexChanged += new System.EventHandler(this.cboAssigned_SelectedIndexChanged);
            //
            // cboStatus
            //
            this.cboStatus.BackColor = System.Drawing.Color.Azure;
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(410, 44);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(150, 28);
            this.cboStatus.TabIndex = 0;
            this.cboStatus.Tag = "Lead Status";
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
            //
            // picEditStatus
            //
            this.picEditStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEditStatus.Location = new System.Drawing.Point(563, 46);
            this.picEditStatus.Name = "picEditStatus";
            this.picEditStatus.Size = new System.Drawing.Size(24, 24);
            this.picEditStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEditStatus.TabIndex = 0;
            this.picEditStatus.TabStop = false;
            this.picEditStatus.Click += new System.EventHandler(this.picEditStatus_Click);
            //
            // btnAddReminder
            //
            this.btnAddReminder.Location = new System.Drawing.Point(220, 74);
            this.btnAddReminder.Name = "btnAddReminder";
            this.btnAddReminder.Size = new System.Drawing.Size(180, 32);
            this.btnAddReminder.TabIndex = 0;
            this.btnAddReminder.Text = "Add Reminder";
            this.btnAddReminder.UseVisualStyleBackColor = true;
            this.btnAddReminder.Click += new System.EventHandler(this.mnuViewReminders_Click);
            //
            // btnSaveLead
            //
            this.btnSaveLead.Location = new System.Drawing.Point(410, 74);
            this.btnSaveLead.Name = "btnSaveLead";
            this.btnSaveLead.Size = new System.Drawing.Size(150, 32);
            this.btnSaveLead.TabIndex = 0;
            this.btnSaveLead.Text = "Save / Update";
            this.btnSaveLead.UseVisualStyleBackColor = true;
            this.btnSaveLead.Click += new System.EventHandler(this.btnSaveLead_Click);
            //
            // pnlActivePolicies
            //
            this.pnlActivePolicies.BackColor = System.Drawing.Color.Wheat;
            this.pnlActivePolicies.Controls.Add(this.chkLob_Home);
            this.pnlActivePolicies.Controls.Add(this.chkLob_Auto);
            this.pnlActivePolicies.Controls.Add(this.chkLob_Flood);
            this.pnlActivePolicies.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlActivePolicies.Location = new System.Drawing.Point(609, 3);
            this.pnlActivePolicies.Name = "pnlActivePolicies";
            this.pnlActivePolicies.Size = new System.Drawing.Size(110, 110);
            this.pnlActivePolicies.TabIndex = 0;
            //
            // chkLob_Home
            //
            this.chkLob_Home.AutoSize = true;
            this.chkLob_Home.Location = new System.Drawing.Point(3, 3);
            this.chkLob_Home.Name = "chkLob_Home";
            this.chkLob_Home.Size = new System.Drawing.Size(60, 24);
            this.chkLob_Home.TabIndex = 0;
            this.chkLob_Home.Text = "Home";
            this.chkLob_Home.UseVisualStyleBackColor = true;
            //
            // chkLob_Auto
            //
            this.chkLob_Auto.AutoSize = true;
            this.chkLob_Auto.Location = new System.Drawing.Point(3, 28);
            this.chkLob_Auto.Name = "chkLob_Auto";
            this.chkLob_Auto.Size = new System.Drawing.Size(60, 24);
            this.chkLob_Auto.TabIndex = 0;
            this.chkLob_Auto.Text = "Auto";
            this.chkLob_Auto.UseVisualStyleBackColor = true;
            //
            // chkLob_Flood
            //
            this.chkLob_Flood.AutoSize = true;
            this.chkLob_Flood.Location = new System.Drawing.Point(3, 53);
            this.chkLob_Flood.Name = "chkLob_Flood";
            this.chkLob_Flood.Size = new System.Drawing.Size(69, 24);
            this.chkLob_Flood.TabIndex = 0;
            this.chkLob_Flood.Text = "Flood";
            this.chkLob_Flood.UseVisualStyleBackColor = true;
            //
            // gbxQuickView
            //
            this.gbxQuickView.Controls.Add(this.lblQuickViewName);
            this.gbxQuickView.Controls.Add(this.lblQuickViewEmail);
            this.gbxQuickView.Controls.Add(this.lblQuickViewPhoneNumber);
            this.gbxQuickView.Controls.Add(this.lblQuickViewFormType);
            this.gbxQuickView.Controls.Add(this.lblQuickViewClientId);
            this.gbxQuickView.Controls.Add(this.lblQuickViewPropertyId);
            this.gbxQuickView.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxQuickView.Location = new System.Drawing.Point(725, 3);
            this.gbxQuickView.Name = "gbxQuickView";
            this.gbxQuickView.Size = new System.Drawing.Size(590, 110);
            this.gbxQuickView.TabIndex = 0;
            this.gbxQuickView.TabStop = false;
            this.gbxQuickView.Text = "Quick View";
            //
            // lblQuickViewName
            //
            this.lblQuickViewName.AutoSize = true;
            this.lblQuickViewName.Location = new System.Drawing.Point(6, 18);
            this.lblQuickViewName.Name = "lblQuickViewName";
            this.lblQuickViewName.Size = new System.Drawing.Size(0, 15);
            this.lblQuickViewName.TabIndex = 0;
            this.lblQuickViewName.Text = "";
            //
            // lblQuickViewEmail
            //
            this.lblQuickViewEmail.AutoSize = true;
            this.lblQuickViewEmail.Location = new System.Drawing.Point(6, 38);
            this.lblQuickViewEmail.Name = "lblQuickViewEmail";
            this.lblQuickViewEmail.Size = new System.Drawing.Size(0, 15);
            this.lblQuickViewEmail.TabIndex = 0;
            this.lblQuickViewEmail.Text = "";
            //
            // lblQuickViewPhoneNumber
            //
            this.lblQuickViewPhoneNumber.AutoSize = true;
            this.lblQuickViewPhoneNumber.Location = new System.Drawing.Point(6, 58);
            this.lblQuickViewPhoneNumber.Name = "lblQuickViewPhoneNumber";
            this.lblQuickViewPhoneNumber.Size = new System.Drawing.Size(0, 15);
            this.lblQuickViewPhoneNumber.TabIndex = 0;
            this.lblQuickViewPhoneNumber.Text = "";
            //
            // lblQuickViewFormType
            //
            this.lblQuickViewFormType.AutoSize = true;
            this.lblQuickViewFormType.Location = new System.Drawing.Point(300, 18);
            this.lblQuickViewFormType.Name = "lblQuickViewFormType";
            this.lblQuickViewFormType.Size = new System.Drawing.Size(0, 15);
            this.lblQuickViewFormType.TabIndex = 0;
            this.lblQuickViewFormType.Text = "";
            //
            // lblQuickViewClientId
            //
            this.lblQuickViewClientId.AutoSize = true;
            this.lblQuickViewClientId.Location = new System.Drawing.Point(300, 38);
            this.lblQuickViewClientId.Name = "lblQuickViewClientId";
            this.lblQuickViewClientId.Size = new System.Drawing.Size(0, 15);
            this.lblQuickViewClientId.TabIndex = 0;
            this.lblQuickViewClientId.Text = "";
            //
            // lblQuickViewPropertyId
            //
            this.lblQuickViewPropertyId.AutoSize = true;
            this.lblQuickViewPropertyId.Location = new System.Drawing.Point(300, 58);
            this.lblQuickViewPropertyId.Name = "lblQuickViewPropertyId";
            this.lblQuickViewPropertyId.Size = new System.Drawing.Size(0, 15);
            this.lblQuickViewPropertyId.TabIndex = 0;
            this.lblQuickViewPropertyId.Text = "";
        }
    }
}
