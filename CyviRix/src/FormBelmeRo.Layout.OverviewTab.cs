/*
 * Configures the hidden carrier-testing menu items and their click handlers, the main tab control,
 * and the Overview tab, which holds home, auto and flood quote-history grids, a toolbar, two notes
 * boxes, and system-info and lead panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Net.Http;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Web;
using System.Windows.Input;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using CyviRix;
using static System.Windows.Forms.AxHost;
using System.Data.Common;
using System.Xml.Schema;
using System.Security.Cryptography;
using System.Data.SqlTypes;
using System.Text.Json;
using Newtonsoft.Json;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium;
using Newtonsoft.Json.Linq;
using System.Reflection.Emit;
using System.Windows;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Only sets properties and wires handlers, so every control it touches must already be
        /// constructed. Each local cell style is assigned to exactly one grid or column.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            mnuCarrierTestingAutoClubGroupAPI.Visible = false;
            mnuCarrierTestingAutoClubGroupAPI.Click += new EventHandler(autoClubGroupAPIToolStripMenuItem_Click);
            this.mnuCarrierTestNatGenBeyondFloodAPI.Name = "mnuCarrierTestNatGenBeyondFloodAPI";
            this.mnuCarrierTestNatGenBeyondFloodAPI.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestNatGenBeyondFloodAPI.Text = "NatGen Beyond Flood API";
            this.mnuCarrierTestNatGenBeyondFloodAPI.Visible = false;
            this.mnuCarrierTestNatGenBeyondFloodAPI.Click += new EventHandler(mnuCarrierTestNatGenBeyondFloodAPI_Click);
            //
            // mnuCarrierTestingPeoplesTrustAPI
            //
            this.mnuCarrierTestingPeoplesTrustAPI.Name = "mnuCarrierTestingPeoplesTrustAPI";
            this.mnuCarrierTestingPeoplesTrustAPI.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingPeoplesTrustAPI.Text = "Peoples Trust API";
            this.mnuCarrierTestingPeoplesTrustAPI.Visible = false;
            this.mnuCarrierTestingPeoplesTrustAPI.Click += new System.EventHandler(this.peoplesTrustAPIToolStripMenuItem_Click);
            //
            // mnuCarrierTestingRootAPI
            //
            this.mnuCarrierTestingRootAPI.Name = "mnuCarrierTestingRootAPI";
            this.mnuCarrierTestingRootAPI.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingRootAPI.Text = "Root API";
            this.mnuCarrierTestingRootAPI.Visible = false;
            this.mnuCarrierTestingRootAPI.Click += new System.EventHandler(this.rootAPIToolStripMenuItem_Click);
            //
            // mnuCarrierTestingCentauriBriteCoreAPI
            //
            this.mnuCarrierTestingCentauriBriteCoreAPI.Name = "mnuCarrierTestingCentauriBriteCoreAPI";
            this.mnuCarrierTestingCentauriBriteCoreAPI.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingCentauriBriteCoreAPI.Text = "Centauri (BriteCore) API";
            this.mnuCarrierTestingCentauriBriteCoreAPI.Visible = false;
            this.mnuCarrierTestingCentauriBriteCoreAPI.Click += new System.EventHandler(this.centauriBriteCoreAPIToolStripMenuItem_Click);
            //
            // mnuCarrierTestingQuabeToAPI
            //
            this.mnuCarrierTestingQuabeToAPI.Name = "mnuCarrierTestingQuabeToAPI";
            this.mnuCarrierTestingQuabeToAPI.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingQuabeToAPI.Text = "QuabeTo API";
            this.mnuCarrierTestingQuabeToAPI.Visible = false;
            this.mnuCarrierTestingQuabeToAPI.Click += new System.EventHandler(this.quabeToAPIToolStripMenuItem_Click);
            //
            // mnuCarrierTestingUniversalNAAPI
            //
            this.mnuCarrierTestingUniversalNAAPI.Name = "mnuCarrierTestingUniversalNAAPI";
            this.mnuCarrierTestingUniversalNAAPI.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingUniversalNAAPI.Text = "Universal NA";
            this.mnuCarrierTestingUniversalNAAPI.Visible = false;
            this.mnuCarrierTestingUniversalNAAPI.Click += new System.EventHandler(this.mnuCarrierTestingUniversalNAAPI_Click);
            //
            // tabControlMain
            //
            this.tabControlMain.Controls.Add(this.tabPageOverview);
            this.tabControlMain.Controls.Add(this.tabPageClient);
            this.tabControlMain.Controls.Add(this.tabPageProperty);
            this.tabControlMain.Controls.Add(this.tabPagePropertyRCE);
            this.tabControlMain.Controls.Add(this.tabPageUnderwriting);
            this.tabControlMain.Controls.Add(this.tabPagePredictor);
            this.tabControlMain.Controls.Add(this.tabPageRunQuotes);
            this.tabControlMain.Controls.Add(this.tabPageAuto);
            this.tabControlMain.Controls.Add(this.tabPageFlood);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.HotTrack = true;
            this.tabControlMain.Location = new System.Drawing.Point(0, 167);
            this.tabControlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1359, 594);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.TabStop = false;
            this.tabControlMain.Tag = "";
            this.tabControlMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlMain_Selected);
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            //
            // tabPageOverview
            //
            this.tabPageOverview.AutoScroll = true;
            this.tabPageOverview.BackColor = System.Drawing.Color.LightBlue;
            this.tabPageOverview.Controls.Add(this.pnlBottom);
            this.tabPageOverview.Controls.Add(this.panelMain);
            this.tabPageOverview.Location = new System.Drawing.Point(4, 22);
            this.tabPageOverview.Name = "tabPageOverview";
            this.tabPageOverview.Size = new System.Drawing.Size(1351, 568);
            this.tabPageOverview.TabIndex = 8;
            this.tabPageOverview.Text = "Overview";
            //
            // pnlBottom
            //
            this.pnlBottom.Controls.Add(this.gbQuotes);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(0, 244);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1351, 324);
            this.pnlBottom.TabIndex = 1;
            //
            // gbQuotes
            //
            this.gbQuotes.Controls.Add(this.tlpQuoteHistory);
            this.gbQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbQuotes.Location = new System.Drawing.Point(0, 0);
            this.gbQuotes.Margin = new System.Windows.Forms.Padding(0);
            this.gbQuotes.Name = "gbQuotes";
            this.gbQuotes.Size = new System.Drawing.Size(1351, 324);
            this.gbQuotes.TabIndex = 95;
            this.gbQuotes.TabStop = false;
            this.gbQuotes.Text = "Quote History";
            this.gbQuotes.Resize += new System.EventHandler(this.gbQuotes_Resize);
            //
            // tlpQuoteHistory
            //
            this.tlpQuoteHistory.ColumnCount = 1;
            this.tlpQuoteHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpQuoteHistory.Controls.Add(this.tabQuotes, 0, 1);
            this.tlpQuoteHistory.Controls.Add(this.pnlQuoteHistoryTools, 0, 0);
            this.tlpQuoteHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpQuoteHistory.Location = new System.Drawing.Point(3, 16);
            this.tlpQuoteHistory.Margin = new System.Windows.Forms.Padding(0);
            this.tlpQuoteHistory.Name = "tlpQuoteHistory";
            this.tlpQuoteHistory.RowCount = 2;
            this.tlpQuoteHistory.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpQuoteHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpQuoteHistory.Size = new System.Drawing.Size(1345, 305);
            this.tlpQuoteHistory.TabIndex = 157;
            //
            // tabQuotes
            //
            this.tabQuotes.Controls.Add(this.tabQuotesHome);
            this.tabQuotes.Controls.Add(this.tabQuotesAuto);
            this.tabQuotes.Controls.Add(this.tabQuotesFlood);
            this.tabQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabQuotes.Location = new System.Drawing.Point(0, 45);
            this.tabQuotes.ItemSize = new System.Drawing.Size(0, 18);
            this.tabQuotes.Margin = new System.Windows.Forms.Padding(0);
            this.tabQuotes.Name = "tabQuotes";
            this.tabQuotes.SelectedIndex = 0;
            this.tabQuotes.Size = new System.Drawing.Size(1345, 260);
            this.tabQuotes.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabQuotes.TabIndex = 155;
            this.tabQuotes.Click += new System.EventHandler(this.tabQuotes_Click);
            //
            // tabQuotesHome
            //
            this.tabQuotesHome.Controls.Add(this.dgvQuotes);
            this.tabQuotesHome.Location = new System.Drawing.Point(4, 22);
            this.tabQuotesHome.Name = "tabQuotesHome";
            this.tabQuotesHome.Padding = new System.Windows.Forms.Padding(3);
            this.tabQuotesHome.Size = new System.Drawing.Size(1337, 234);
            this.tabQuotesHome.TabIndex = 0;
            this.tabQuotesHome.Text = "Home";
            this.tabQuotesHome.UseVisualStyleBackColor = true;
            //
            // dgvQuotes
            //
            this.dgvQuotes.AllowUserToAddRows = false;
            this.dgvQuotes.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AntiqueWhite;
            this.dgvQuotes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvQuotes.BackgroundColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvQuotes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvQuotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQuotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.btnPropertyQuoteCarrier,
            this.txtPropertyQuoteDescription,
            this.txtPropertyQuotePremium,
            this.txtPropertyQuoteDate,
            this.txtPropertyQuoteId,
            this.btnPropertyQuoteMessages,
            this.btnPropertyQuoteDoc,
            this.btnPropertyQuoteEdit,
            this.chkPropertyQuoteDelete,
            this.chkPropertyQuoteHideOnSummary});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvQuotes.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQuotes.Location = new System.Drawing.Point(3, 3);
            this.dgvQuotes.MultiSelect = false;
            this.dgvQuotes.Name = "dgvQuotes";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvQuotes.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvQuotes.RowHeadersVisible = false;
            this.dgvQuotes.RowHeadersWidth = 51;
            this.dgvQuotes.RowTemplate.Height = 25;
            this.dgvQuotes.ShowEditingIcon = false;
            this.dgvQuotes.Size = new System.Drawing.Size(1331, 228);
            this.dgvQuotes.TabIndex = 9;
            this.dgvQuotes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvQuotes_CellClick);
            this.dgvQuotes.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvQuotes_CurrentCellDirtyStateChanged);
            //
            // btnPropertyQuoteCarrier
            //
            this.btnPropertyQuoteCarrier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.btnPropertyQuoteCarrier.FillWeight = 10F;
            this.btnPropertyQuoteCarrier.HeaderText = "Carrier";
            this.btnPropertyQuoteCarrier.MinimumWidth = 62;
            this.btnPropertyQuoteCarrier.Name = "btnPropertyQuoteCarrier";
            this.btnPropertyQuoteCarrier.ReadOnly = true;
            this.btnPropertyQuoteCarrier.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnPropertyQuoteCarrier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnPropertyQuoteCarrier.Text = "";
            this.btnPropertyQuoteCarrier.Width = 62;
            //
            // txtPropertyQuoteDescription
            //
            this.txtPropertyQuoteDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtPropertyQuoteDescription.HeaderText = "Description";
            this.txtPropertyQuoteDescription.MinimumWidth = 600;
            this.txtPropertyQuoteDescription.Name = "txtPropertyQuoteDescription";
            this.txtPropertyQuoteDescription.ReadOnly = true;
            this.txtPropertyQuoteDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            //
            // txtPropertyQuotePremium
            //
            this.txtPropertyQuotePremium.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.txtPropertyQuotePremium.HeaderText = "Premium";
            this.txtPropertyQuotePremium.MinimumWidth = 72;
            this.txtPropertyQuotePremium.Name = "txtPropertyQuotePremium";
            this.txtPropertyQuotePremium.ReadOnly = true;
            this.txtPropertyQuotePremium.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtPropertyQuotePremium.Width = 72;
            //
            // txtPropertyQuoteDate
            //
            this.txtPropertyQuoteDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.Format = "MM/dd/yyyy";
            dataGridViewCellStyle3.NullValue = null;
            this.txtPropertyQuoteDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.txtPropertyQuoteDate.HeaderText = "Quote Date";
            this.txtPropertyQuoteDate.MinimumWidth = 70;
            this.txtPropertyQuoteDate.Name = "txtPropertyQuoteDate";
            this.txtPropertyQuoteDate.ReadOnly = true;
            this.txtPropertyQuoteDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtPropertyQuoteDate.Width = 70;
            //
            // txtPropertyQuoteId
            //
            this.txtPropertyQuoteId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.txtPropertyQuoteId.HeaderText = "Id";
            this.txtPropertyQuoteId.MinimumWidth = 6;
            this.txtPropertyQuoteId.Name = "txtPropertyQuoteId";
            this.txtPropertyQuoteId.ReadOnly = true;
            this.txtPropertyQuoteId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtPropertyQuoteId.Visible = false;
            //
            // btnPropertyQuoteMessages
            //
            this.btnPropertyQuoteMessages.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.btnPropertyQuoteMessages.HeaderText = "Messages";
            this.btnPropertyQuoteMessages.MinimumWidth = 70;
            this.btnPropertyQuoteMessages.Name = "btnPropertyQuoteMessages";
            this.btnPropertyQuoteMessages.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnPropertyQuoteMessages.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnPropertyQuoteMessages.Width = 70;
            //
            // btnPropertyQuoteDoc
            //
            this.btnPropertyQuoteDoc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.btnPropertyQuoteDoc.FillWeight = 35F;
            this.btnPropertyQuoteDoc.HeaderText = "Quote Doc";
            this.btnPropertyQuoteDoc.MinimumWidth = 70;
            this.btnPropertyQuoteDoc.Name = "btnPropertyQuoteDoc";
            this.btnPropertyQuoteDoc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnPropertyQuoteDoc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnPropertyQuoteDoc.Width = 70;
            //
            // btnPropertyQuoteEdit
            //
            this.btnPropertyQuoteEdit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.btnPropertyQuoteEdit.HeaderText = "Edit";
            this.btnPropertyQuoteEdit.MinimumWidth = 40;
            this.btnPropertyQuoteEdit.Name = "btnPropertyQuoteEdit";
            this.btnPropertyQuoteEdit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnPropertyQuoteEdit.Text = "Edit";
            this.btnPropertyQuoteEdit.UseColumnTextForButtonValue = true;
            this.btnPropertyQuoteEdit.Width = 40;
            //
            // chkPropertyQuoteDelete
            //
            this.chkPropertyQuoteDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.chkPropertyQuoteDelete.HeaderText = "Delete";
            this.chkPropertyQuoteDelete.MinimumWidth = 50;
            this.chkPropertyQuoteDelete.Name = "chkPropertyQuoteDelete";
            this.chkPropertyQuoteDelete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.chkPropertyQuoteDelete.Width = 50;
            //
            // chkPropertyQuoteHideOnSummary
            //
            this.chkPropertyQuoteHideOnSummary.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.chkPropertyQuoteHideOnSummary.FillWeight = 5F;
            this.chkPropertyQuoteHideOnSummary.HeaderText = "Hide";
            this.chkPropertyQuoteHideOnSummary.MinimumWidth = 35;
            this.chkPropertyQuoteHideOnSummary.Name = "chkPropertyQuoteHideOnSummary";
            this.chkPropertyQuoteHideOnSummary.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.chkPropertyQuoteHideOnSummary.Width = 35;
            //
            // tabQuotesAuto
            //
            this.tabQuotesAuto.Controls.Add(this.dgvAutoQuotes);
            this.tabQuotesAuto.Location = new System.Drawing.Point(4, 22);
            this.tabQuotesAuto.Name = "tabQuotesAuto";
            this.tabQuotesAuto.Padding = new System.Windows.Forms.Padding(3);
            this.tabQuotesAuto.Size = new System.Drawing.Size(1337, 234);
            this.tabQuotesAuto.TabIndex = 1;
            this.tabQuotesAuto.Text = "Auto";
            this.tabQuotesAuto.UseVisualStyleBackColor = true;
            //
            // dgvAutoQuotes
            //
            this.dgvAutoQuotes.AllowUserToAddRows = false;
            this.dgvAutoQuotes.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.AntiqueWhite;
            this.dgvAutoQuotes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvAutoQuotes.BackgroundColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAutoQuotes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvAutoQuotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAutoQuotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.btnAutoQuoteCarrier,
            this.txtAutoQuoteDescription,
            this.txtAutoQuotePremium,
            this.txtAutoQuoteDate,
            this.txtAutoQuoteId,
            this.btnAutoQuoteMessages,
            this.btnAutoQuoteDoc,
            this.btnAutoQuoteEdit,
            this.chkAutoQuoteDelete,
            this.chkAutoQuoteHideAutoOnSummary});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAutoQuotes.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvAutoQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAutoQuotes.Location = new System.Drawing.Point(3, 3);
            this.dgvAutoQuotes.MultiSelect = false;
            this.dgvAutoQuotes.Name = "dgvAutoQuotes";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvAutoQuotes.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgvAutoQuotes.RowHeadersVisible = false;
            this.dgvAutoQuotes.RowHeadersWidth = 51;
            this.dgvAutoQuotes.RowTemplate.Height = 25;
            this.dgvAutoQuotes.Size = new System.Drawing.Size(1331, 228);
            this.dgvAutoQuotes.TabIndex = 6;
            this.dgvAutoQuotes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAutoQuotes_CellClick);
            this.dgvAutoQuotes.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvAutoQuotes_CurrentCellDirtyStateChanged);
            //
            // btnAutoQuoteCarrier
            //
            this.btnAutoQuoteCarrier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.btnAutoQuoteCarrier.HeaderText = "Carrier";
            this.btnAutoQuoteCarrier.MinimumWidth = 62;
            this.btnAutoQuoteCarrier.Name = "btnAutoQuoteCarrier";
            this.btnAutoQuoteCarrier.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnAutoQuoteCarrier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnAutoQuoteCarrier.Width = 62;
            //
            // txtAutoQuoteDescription
            //
            this.txtAutoQuoteDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtAutoQuoteDescription.HeaderText = "Description";
            this.txtAutoQuoteDescription.MinimumWidth = 600;
            this.txtAutoQuoteDescription.Name = "txtAutoQuoteDescription";
            this.txtAutoQuoteDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            //
            // txtAutoQuotePremium
            //
            this.txtAutoQuotePremium.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.txtAutoQuotePremium.HeaderText = "Premium";
            this.txtAutoQuotePremium.MinimumWidth = 72;
            this.txtAutoQuotePremium.Name = "txtAutoQuotePremium";
            this.txtAutoQuotePremium.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtAutoQuotePremium.Width = 72;
            //
            // txtAutoQuoteDate
            //
            this.txtAutoQuoteDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Format = "MM/dd/yyy";
            this.txtAutoQuoteDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.txtAutoQuoteDate.HeaderText = "Quote Date";
            this.txtAutoQuoteDate.MinimumWidth = 70;
            this.txtAutoQuoteDate.Name = "txtAutoQuoteDate";
            this.txtAutoQuoteDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtAutoQuoteDate.Width = 70;
            //
            // txtAutoQuoteId
            //
            this.txtAutoQuoteId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.txtAutoQuoteId.HeaderText = "Id";
            this.txtAutoQuoteId.MinimumWidth = 6;
            this.txtAutoQuoteId.Name = "txtAutoQuoteId";
            this.txtAutoQuoteId.Visible = false;
            //
            // btnAutoQuoteMessages
            //
            this.btnAutoQuoteMessages.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.btnAutoQuoteMessages.HeaderText = "Messages";
            this.btnAutoQuoteMessages.MinimumWidth = 70;
            this.btnAutoQuoteMessages.Name = "btnAutoQuoteMessages";
            this.btnAutoQuoteMessages.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnAutoQuoteMessages.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnAutoQuoteMessages.Width = 70;
            //
            // btnAutoQuoteDoc
            //
            this.btnAutoQuoteDoc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.btnAutoQuoteDoc.HeaderText = "Quote Doc";
            this.btnAutoQuoteDoc.MinimumWidth = 70;
            this.btnAutoQuoteDoc.Name = "btnAutoQuoteDoc";
            this.btnAutoQuoteDoc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnAutoQuoteDoc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnAutoQuoteDoc.Width = 70;
            //
            // btnAutoQuoteEdit
            //
            this.btnAutoQuoteEdit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.btnAutoQuoteEdit.HeaderText = "Edit";
            this.btnAutoQuoteEdit.MinimumWidth = 40;
            this.btnAutoQuoteEdit.Name = "btnAutoQuoteEdit";
            this.btnAutoQuoteEdit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnAutoQuoteEdit.Text = "Edit";
            this.btnAutoQuoteEdit.UseColumnTextForButtonValue = true;
            this.btnAutoQuoteEdit.Width = 40;
            //
            // chkAutoQuoteDelete
            //
            this.chkAutoQuoteDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.chkAutoQuoteDelete.HeaderText = "Delete";
            this.chkAutoQuoteDelete.MinimumWidth = 50;
            this.chkAutoQuoteDelete.Name = "chkAutoQuoteDelete";
            this.chkAutoQuoteDelete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.chkAutoQuoteDelete.Width = 50;
            //
            // chkAutoQuoteHideAutoOnSummary
            //
            this.chkAutoQuoteHideAutoOnSummary.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.chkAutoQuoteHideAutoOnSummary.FillWeight = 5F;
            this.chkAutoQuoteHideAutoOnSummary.HeaderText = "Hide";
            this.chkAutoQuoteHideAutoOnSummary.MinimumWidth = 35;
            this.chkAutoQuoteHideAutoOnSummary.Name = "chkAutoQuoteHideAutoOnSummary";
            this.chkAutoQuoteHideAutoOnSummary.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.chkAutoQuoteHideAutoOnSummary.Width = 35;
            //
            // tabQuotesFlood
            //
            this.tabQuotesFlood.Controls.Add(this.dgvFloodQuotes);
            this.tabQuotesFlood.Location = new System.Drawing.Point(4, 22);
            this.tabQuotesFlood.Name = "tabQuotesFlood";
            this.tabQuotesFlood.Size = new System.Drawing.Size(1337, 234);
            this.tabQuotesFlood.TabIndex = 2;
            this.tabQuotesFlood.Text = "Flood";
            this.tabQuotesFlood.UseVisualStyleBackColor = true;
            //
            // dgvFloodQuotes
            //
            this.dgvFloodQuotes.AllowUserToAddRows = false;
            this.dgvFloodQuotes.AllowUserToDeleteRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.AntiqueWhite;
            this.dgvFloodQuotes.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dgvFloodQuotes.BackgroundColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFloodQuotes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvFloodQuotes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFloodQuotes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.btnFloodQuoteCarrier,
            this.txtFloodQuoteDescription,
            this.txtFloodQuotePremium,
            this.txtFloodQuoteDate,
            this.txtFloodQuoteEffectiveDate,
            this.txtFloodQuoteId,
            this.btnFloodQuoteMessages,
            this.btnFloodQuoteDoc,
            this.btnFloodQuoteEdit,
            this.chkFloodQuoteDelete});
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFloodQuotes.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgvFloodQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFloodQuotes.Location = new System.Drawing.Point(0, 0);
            this.dgvFloodQuotes.MultiSelect = false;
            this.dgvFloodQuotes.Name = "dgvFloodQuotes";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFloodQuotes.RowHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvFloodQuotes.RowHeadersVisible = false;
            this.dgvFloodQuotes.RowHeadersWidth = 51;
            this.dgvFloodQuotes.RowTemplate.Height = 25;
            this.dgvFloodQuotes.ShowEditingIcon = false;
            this.dgvFloodQuotes.Size = new System.Drawing.Size(1337, 234);
            this.dgvFloodQuotes.TabIndex = 8;
            this.dgvFloodQuotes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFloodQuotes_CellClick);
            this.dgvFloodQuotes.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvFloodQuotes_CurrentCellDirtyStateChanged);
            //
            // btnFloodQuoteCarrier
            //
            this.btnFloodQuoteCarrier.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.btnFloodQuoteCarrier.FillWeight = 10F;
            this.btnFloodQuoteCarrier.HeaderText = "Carrier";
            this.btnFloodQuoteCarrier.MinimumWidth = 62;
            this.btnFloodQuoteCarrier.Name = "btnFloodQuoteCarrier";
            this.btnFloodQuoteCarrier.ReadOnly = true;
            this.btnFloodQuoteCarrier.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnFloodQuoteCarrier.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnFloodQuoteCarrier.Width = 62;
            //
            // txtFloodQuoteDescription
            //
            this.txtFloodQuoteDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.txtFloodQuoteDescription.HeaderText = "Description";
            this.txtFloodQuoteDescription.MinimumWidth = 550;
            this.txtFloodQuoteDescription.Name = "txtFloodQuoteDescription";
            this.txtFloodQuoteDescription.ReadOnly = true;
            this.txtFloodQuoteDescription.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            //
            // txtFloodQuotePremium
            //
            this.txtFloodQuotePremium.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.txtFloodQuotePremium.FillWeight = 10F;
            this.txtFloodQuotePremium.HeaderText = "Premium";
            this.txtFloodQuotePremium.MinimumWidth = 72;
            this.txtFloodQuotePremium.Name = "txtFloodQuotePremium";
            this.txtFloodQuotePremium.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtFloodQuotePremium.Width = 72;
            //
            // txtFloodQuoteDate
            //
            this.txtFloodQuoteDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle15.Format = "MM/dd/yyyy";
            this.txtFloodQuoteDate.DefaultCellStyle = dataGridViewCellStyle15;
            this.txtFloodQuoteDate.FillWeight = 10F;
            this.txtFloodQuoteDate.HeaderText = "Quote Date";
            this.txtFloodQuoteDate.MinimumWidth = 70;
            this.txtFloodQuoteDate.Name = "txtFloodQuoteDate";
            this.txtFloodQuoteDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtFloodQuoteDate.Width = 70;
            //
            // txtFloodQuoteEffectiveDate
            //
            this.txtFloodQuoteEffectiveDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.txtFloodQuoteEffectiveDate.HeaderText = "Effective Date";
            this.txtFloodQuoteEffectiveDate.MinimumWidth = 70;
            this.txtFloodQuoteEffectiveDate.Name = "txtFloodQuoteEffectiveDate";
            this.txtFloodQuoteEffectiveDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtFloodQuoteEffectiveDate.Width = 70;
            //
            // txtFloodQuoteId
            //
            this.txtFloodQuoteId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.txtFloodQuoteId.HeaderText = "Id";
            this.txtFloodQuoteId.MinimumWidth = 6;
            this.txtFloodQuoteId.Name = "txtFloodQuoteId";
            this.txtFloodQuoteId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.txtFloodQuoteId.Visible = false;
            //
            // btnFloodQuoteMessages
            //
            this.btnFloodQuoteMessages.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.btnFloodQuoteMessages.HeaderText = "Messages";
            this.btnFloodQuoteMessages.MinimumWidth = 70;
            this.btnFloodQuoteMessages.Name = "btnFloodQuoteMessages";
            this.btnFloodQuoteMessages.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnFloodQuoteMessages.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnFloodQuoteMessages.Width = 70;
            //
            // btnFloodQuoteDoc
            //
            this.btnFloodQuoteDoc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.btnFloodQuoteDoc.FillWeight = 35F;
            this.btnFloodQuoteDoc.HeaderText = "Quote Doc";
            this.btnFloodQuoteDoc.MinimumWidth = 70;
            this.btnFloodQuoteDoc.Name = "btnFloodQuoteDoc";
            this.btnFloodQuoteDoc.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnFloodQuoteDoc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.btnFloodQuoteDoc.Width = 70;
            //
            // btnFloodQuoteEdit
            //
            this.btnFloodQuoteEdit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.btnFloodQuoteEdit.HeaderText = "Edit";
            this.btnFloodQuoteEdit.MinimumWidth = 40;
            this.btnFloodQuoteEdit.Name = "btnFloodQuoteEdit";
            this.btnFloodQuoteEdit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.btnFloodQuoteEdit.Text = "Edit";
            this.btnFloodQuoteEdit.UseColumnTextForButtonValue = true;
            this.btnFloodQuoteEdit.Width = 40;
            //
            // chkFloodQuoteDelete
            //
            this.chkFloodQuoteDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.chkFloodQuoteDelete.HeaderText = "Delete";
            this.chkFloodQuoteDelete.MinimumWidth = 50;
            this.chkFloodQuoteDelete.Name = "chkFloodQuoteDelete";
            this.chkFloodQuoteDelete.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.chkFloodQuoteDelete.Width = 50;
            //
            // pnlQuoteHistoryTools
            //
            this.pnlQuoteHistoryTools.AutoSize = true;
            this.pnlQuoteHistoryTools.Controls.Add(this.lblQuoteHistorySlider);
            this.pnlQuoteHistoryTools.Controls.Add(this.tbQuoteHistory);
            this.pnlQuoteHistoryTools.Controls.Add(this.btnRefreshHomeQuotes);
            this.pnlQuoteHistoryTools.Controls.Add(this.btnSmaller);
            this.pnlQuoteHistoryTools.Controls.Add(this.btnLarger);
            this.pnlQuoteHistoryTools.Controls.Add(this.btnDeleteSelectedQuotes);
            this.pnlQuoteHistoryTools.Controls.Add(this.btnOverviewAddQuote);
            this.pnlQuoteHistoryTools.Controls.Add(this.btnViewNotes);
            this.pnlQuoteHistoryTools.Controls.Add(this.btnPrintDetails);
            this.pnlQuoteHistoryTools.Controls.Add(this.btnDeleteAllQuotes);
            this.pnlQuoteHistoryTools.Controls.Add(this.btnRestoreDeletedQuotes);
            this.pnlQuoteHistoryTools.Controls.Add(this.chkHideCarrierNames);
            this.pnlQuoteHistoryTools.Controls.Add(this.chkNoZeroPremiumsPrint);
            this.pnlQuoteHistoryTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQuoteHistoryTools.Location = new System.Drawing.Point(0, 0);
            this.pnlQuoteHistoryTools.Margin = new System.Windows.Forms.Padding(0);
            this.pnlQuoteHistoryTools.Name = "pnlQuoteHistoryTools";
            this.pnlQuoteHistoryTools.Size = new System.Drawing.Size(1345, 45);
            this.pnlQuoteHistoryTools.TabIndex = 156;
            //
            // lblQuoteHistorySlider
            //
            this.lblQuoteHistorySlider.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblQuoteHistorySlider.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuoteHistorySlider.Location = new System.Drawing.Point(572, 25);
            this.lblQuoteHistorySlider.Margin = new System.Windows.Forms.Padding(0);
            this.lblQuoteHistorySlider.Name = "lblQuoteHistorySlider";
            this.lblQuoteHistorySlider.Size = new System.Drawing.Size(200, 20);
            this.lblQuoteHistorySlider.TabIndex = 0;
            this.lblQuoteHistorySlider.Text = "Up To 30 Days Ago";
            this.lblQuoteHistorySlider.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // tbQuoteHistory
            //
            this.tbQuoteHistory.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tbQuoteHistory.BackColor = System.Drawing.Color.LightBlue;
            this.tbQuoteHistory.LargeChange = 1;
            this.tbQuoteHistory.Location = new System.Drawing.Point(533, 0);
            this.tbQuoteHistory.Margin = new System.Windows.Forms.Padding(0);
            this.tbQuoteHistory.Maximum = 5;
            this.tbQuoteHistory.Name = "tbQuoteHistory";
            this.tbQuoteHistory.Size = new System.Drawing.Size(278, 45);
            this.tbQuoteHistory.TabIndex = 130;
            this.tbQuoteHistory.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbQuoteHistory.Value = 2;
            this.tbQuoteHistory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tbQuoteHistory_MouseUp);
            //
            // btnRefreshHomeQuotes
            //
            this.btnRefreshHomeQuotes.BackColor = System.Drawing.Color.Transparent;
            this.btnRefreshHomeQuotes.BackgroundImage = global::CyviRix.Properties.Resources.refresh_ico_64x64;
            this.btnRefreshHomeQuotes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRefreshHomeQuotes.Location = new System.Drawing.Point(7, 10);
            this.btnRefreshHomeQuotes.Name = "btnRefreshHomeQuotes";
            this.btnRefreshHomeQuotes.Size = new System.Drawing.Size(25, 25);
            this.btnRefreshHomeQuotes.TabIndex = 100;
            this.tooltipHelpText.SetToolTip(this.btnRefreshHomeQuotes, "Refresh");
            this.btnRefreshHomeQuotes.UseVisualStyleBackColor = false;
            this.btnRefreshHomeQuotes.Click += new System.EventHandler(this.btnRefreshHomeQuotes_Click);
            //
            // btnSmaller
            //
            this.btnSmaller.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSmaller.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSmaller.BackColor = System.Drawing.Color.Transparent;
            this.btnSmaller.BackgroundImage = global::CyviRix.Properties.Resources.font_size_reduce;
            this.btnSmaller.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSmaller.Location = new System.Drawing.Point(937, 10);
            this.btnSmaller.Name = "btnSmaller";
            this.btnSmaller.Size = new System.Drawing.Size(30, 30);
            this.btnSmaller.TabIndex = 135;
            this.btnSmaller.UseVisualStyleBackColor = false;
            this.btnSmaller.Click += new System.EventHandler(this.btnSmaller_Click);
            //
            // btnLarger
            //
            this.btnLarger.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnLarger.BackColor = System.Drawing.Color.Transparent;
            this.btnLarger.BackgroundImage = global::CyviRix.Properties.Resources.font_size_increase;
            this.btnLarger.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLarger.Location = new System.Drawing.Point(973, 10);
            this.btnLarger.Name = "btnLarger";
            this.btnLarger.Size = new System.Drawing.Size(30, 30);
            this.btnLarger.TabIndex = 140;
            this.btnLarger.UseVisualStyleBackColor = false;
            this.btnLarger.Click += new System.EventHandler(this.btnLarger_Click);
            //
            // btnDeleteSelectedQuotes
            //
            this.btnDeleteSelectedQuotes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDeleteSelectedQuotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnDeleteSelectedQuotes.Location = new System.Drawing.Point(1009, 10);
            this.btnDeleteSelectedQuotes.Name = "btnDeleteSelectedQuotes";
            this.btnDeleteSelectedQuotes.Size = new System.Drawing.Size(119, 30);
            this.btnDeleteSelectedQuotes.TabIndex = 156;
            this.btnDeleteSelectedQuotes.Text = "Delete Selected";
            this.btnDeleteSelectedQuotes.UseVisualStyleBackColor = true;
            this.btnDeleteSelectedQuotes.Click += new System.EventHandler(this.btnDeleteSelectedQuotes_Click);
            //
            // btnOverviewAddQuote
            //
            this.btnOverviewAddQuote.BackColor = System.Drawing.Color.Transparent;
            this.btnOverviewAddQuote.BackgroundImage = global::CyviRix.Properties.Resources.plus_ico_64x64;
            this.btnOverviewAddQuote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOverviewAddQuote.Location = new System.Drawing.Point(38, 10);
            this.btnOverviewAddQuote.Name = "btnOverviewAddQuote";
            this.btnOverviewAddQuote.Size = new System.Drawing.Size(25, 25);
            this.btnOverviewAddQuote.TabIndex = 105;
            this.tooltipHelpText.SetToolTip(this.btnOverviewAddQuote, "Add Custom Quote");
            this.btnOverviewAddQuote.UseVisualStyleBackColor = false;
            this.btnOverviewAddQuote.Click += new System.EventHandler(this.btnOverAddQuote_Click);
            //
            // btnViewNotes
            //
            this.btnViewNotes.BackColor = System.Drawing.Color.Transparent;
            this.btnViewNotes.BackgroundImage = global::CyviRix.Properties.Resources.edit_ico_64x64;
            this.btnViewNotes.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewNotes.Location = new System.Drawing.Point(69, 10);
            this.btnViewNotes.Name = "btnViewNotes";
            this.btnViewNotes.Size = new System.Drawing.Size(25, 25);
            this.btnViewNotes.TabIndex = 110;
            this.tooltipHelpText.SetToolTip(this.btnViewNotes, "Add/Edit Notes for Printing");
            this.btnViewNotes.UseVisualStyleBackColor = false;
            this.btnViewNotes.Click += new System.EventHandler(this.btnViewNotes_Click);
            //
            // btnPrintDetails
            //
            this.btnPrintDetails.BackColor = System.Drawing.Color.Transparent;
            this.btnPrintDetails.BackgroundImage = global::CyviRix.Properties.Resources.printer_ico_646x64;
            this.btnPrintDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrintDetails.Location = new System.Drawing.Point(100, 10);
            this.btnPrintDetails.Name = "btnPrintDetails";
            this.btnPrintDetails.Size = new System.Drawing.Size(25, 25);
            this.btnPrintDetails.TabIndex = 115;
            this.tooltipHelpText.SetToolTip(this.btnPrintDetails, "Print");
            this.btnPrintDetails.UseVisualStyleBackColor = false;
            this.btnPrintDetails.Click += new System.EventHandler(this.mnuPrintQSummaryWeb_Click);
            //
            // btnDeleteAllQuotes
            //
            this.btnDeleteAllQuotes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDeleteAllQuotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.btnDeleteAllQuotes.Location = new System.Drawing.Point(1134, 10);
            this.btnDeleteAllQuotes.Name = "btnDeleteAllQuotes";
            this.btnDeleteAllQuotes.Size = new System.Drawing.Size(80, 30);
            this.btnDeleteAllQuotes.TabIndex = 145;
            this.btnDeleteAllQuotes.Text = "Delete All";
            this.btnDeleteAllQuotes.UseVisualStyleBackColor = true;
            this.btnDeleteAllQuotes.Click += new System.EventHandler(this.btnDeleteAllQuotes_Click);
            //
            // btnRestoreDeletedQuotes
            //
            this.btnRestoreDeletedQuotes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnRestoreDeletedQuotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRestoreDeletedQuotes.Location = new System.Drawing.Point(1218, 10);
            this.btnRestoreDeletedQuotes.Name = "btnRestoreDeletedQuotes";
            this.btnRestoreDeletedQuotes.Size = new System.Drawing.Size(122, 30);
            this.btnRestoreDeletedQuotes.TabIndex = 150;
            this.btnRestoreDeletedQuotes.Text = "Restore Deleted";
            this.btnRestoreDeletedQuotes.UseVisualStyleBackColor = true;
            this.btnRestoreDeletedQuotes.Click += new System.EventHandler(this.btnRestoreDeletedQuotes_Click);
            //
            // chkHideCarrierNames
            //
            this.chkHideCarrierNames.AutoSize = true;
            this.chkHideCarrierNames.Location = new System.Drawing.Point(274, 15);
            this.chkHideCarrierNames.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkHideCarrierNames.Name = "chkHideCarrierNames";
            this.chkHideCarrierNames.Size = new System.Drawing.Size(153, 17);
            this.chkHideCarrierNames.TabIndex = 125;
            this.chkHideCarrierNames.Text = "Do Not Print Carrier Names";
            this.chkHideCarrierNames.UseVisualStyleBackColor = true;
            //
            // chkNoZeroPremiumsPrint
            //
            this.chkNoZeroPremiumsPrint.AutoSize = true;
            this.chkNoZeroPremiumsPrint.Location = new System.Drawing.Point(131, 15);
            this.chkNoZeroPremiumsPrint.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkNoZeroPremiumsPrint.Name = "chkNoZeroPremiumsPrint";
            this.chkNoZeroPremiumsPrint.Size = new System.Drawing.Size(137, 17);
            this.chkNoZeroPremiumsPrint.TabIndex = 120;
            this.chkNoZeroPremiumsPrint.Text = "Do not print 0 premiums";
            this.chkNoZeroPremiumsPrint.UseVisualStyleBackColor = true;
            this.chkNoZeroPremiumsPrint.CheckedChanged += new System.EventHandler(this.chkNoZeroPremiumsPrint_CheckedChanged);
            //
            // panelMain
            //
            this.panelMain.Controls.Add(this.pnlNotesAndSystem);
            this.panelMain.Controls.Add(this.pnlPeak);
            this.panelMain.Controls.Add(this.groupBox7);
            this.panelMain.Controls.Add(this.lblLoading);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1351, 244);
            this.panelMain.TabIndex = 0;
            //
            // pnlNotesAndSystem
            //
            this.pnlNotesAndSystem.Controls.Add(this.gbxNotes);
            this.pnlNotesAndSystem.Controls.Add(this.pnlUpdate);
            this.pnlNotesAndSystem.Controls.Add(this.pnlBrowserVersion);
            this.pnlNotesAndSystem.Controls.Add(this.gbxOverviewNotes);
            this.pnlNotesAndSystem.Location = new System.Drawing.Point(575, 9);
            this.pnlNotesAndSystem.Name = "pnlNotesAndSystem";
            this.pnlNotesAndSystem.Size = new System.Drawing.Size(773, 230);
            this.pnlNotesAndSystem.TabIndex = 2;
            //
            // gbxNotes
            //
            this.gbxNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.gbxNotes.Controls.Add(this.txtNotes);
            this.gbxNotes.Location = new System.Drawing.Point(389, 3);
            this.gbxNotes.Name = "gbxNotes";
            this.gbxNotes.Size = new System.Drawing.Size(381, 109);
            this.gbxNotes.TabIndex = 75;
            this.gbxNotes.TabStop = false;
            this.gbxNotes.Text = "Messages for Home Quote Printout";
            //
            // txtNotes
            //
            this.txtNotes.AcceptsReturn = true;
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Location = new System.Drawing.Point(3, 16);
            this.txtNotes.MaxLength = 0;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(375, 90);
            this.txtNotes.TabIndex = 80;
            this.txtNotes.TextChanged += new System.EventHandler(this.txtNotes_TextChanged);
            //
            // pnlUpdate
            //
            this.pnlUpdate.BackColor = System.Drawing.Color.Bisque;
            this.pnlUpdate.Controls.Add(this.label153);
            this.pnlUpdate.Controls.Add(this.btnUpdateQuoteRush);
            this.pnlUpdate.Location = new System.Drawing.Point(392, 115);
            this.pnlUpdate.Name = "pnlUpdate";
            this.pnlUpdate.Size = new System.Drawing.Size(375, 112);
            this.pnlUpdate.TabIndex = 85;
            this.pnlUpdate.TabStop = true;
            this.pnlUpdate.Visible = false;
            //
            // label153
            //
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label153.ForeColor = System.Drawing.Color.Red;
            this.label153.Location = new System.Drawing.Point(89, 7);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(207, 26);
            this.label153.TabIndex = 0;
            this.label153.Text = "An Update is Available";
            //
            // btnUpdateQuoteRush
            //
            this.btnUpdateQuoteRush.AutoSize = true;
            this.btnUpdateQuoteRush.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUpdateQuoteRush.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateQuoteRush.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUpdateQuoteRush.Location = new System.Drawing.Point(99, 46);
            this.btnUpdateQuoteRush.Name = "btnUpdateQuoteRush";
            this.btnUpdateQuoteRush.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnUpdateQuoteRush.Size = new System.Drawing.Size(189, 34);
            this.btnUpdateQuoteRush.TabIndex = 90;
            this.btnUpdateQuoteRush.Text = "Update QuoteRUSH";
            this.btnUpdateQuoteRush.UseVisualStyleBackColor = true;
            this.btnUpdateQuoteRush.Click += new System.EventHandler(this.btnUpdateQuoteRush_Click);
            //
            // pnlBrowserVersion
            //
            this.pnlBrowserVersion.BackColor = System.Drawing.Color.Bisque;
            this.pnlBrowserVersion.Controls.Add(this.lblRunAsAdmin);
            this.pnlBrowserVersion.Controls.Add(this.lblAdmin);
            this.pnlBrowserVersion.Controls.Add(this.lblChromeDriverVersion);
            this.pnlBrowserVersion.Controls.Add(this.lblChromeBrowserVersion);
            this.pnlBrowserVersion.Controls.Add(this.lblWinVer);
            this.pnlBrowserVersion.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBrowserVersion.Location = new System.Drawing.Point(6, 115);
            this.pnlBrowserVersion.Name = "pnlBrowserVersion";
            this.pnlBrowserVersion.Padding = new System.Windows.Forms.Padding(10);
            this.pnlBrowserVersion.Size = new System.Drawing.Size(374, 112);
            this.pnlBrowserVersion.TabIndex = 0;
            //
            // lblRunAsAdmin
            //
            this.lblRunAsAdmin.AutoSize = true;
            this.lblRunAsAdmin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRunAsAdmin.Location = new System.Drawing.Point(13, 86);
            this.lblRunAsAdmin.Name = "lblRunAsAdmin";
            this.lblRunAsAdmin.Size = new System.Drawing.Size(106, 15);
            this.lblRunAsAdmin.TabIndex = 0;
            this.lblRunAsAdmin.Text = "Running As Admin";
            this.lblRunAsAdmin.Visible = false;
            //
            // lblAdmin
            //
            this.lblAdmin.AutoEllipsis = true;
            this.lblAdmin.AutoSize = true;
            this.lblAdmin.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdmin.Location = new System.Drawing.Point(13, 64);
            this.lblAdmin.Margin = new System.Windows.Forms.Padding(3);
            this.lblAdmin.Name = "lblAdmin";
            this.lblAdmin.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblAdmin.Size = new System.Drawing.Size(111, 19);
            this.lblAdmin.TabIndex = 0;
            this.lblAdmin.Text = "Local Admin Rights";
            this.lblAdmin.Visible = false;
            //
            // lblChromeDriverVersion
            //
            this.lblChromeDriverVersion.AutoSize = true;
            this.lblChromeDriverVersion.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChromeDriverVersion.Location = new System.Drawing.Point(13, 46);
            this.lblChromeDriverVersion.Name = "lblChromeDriverVersion";
            this.lblChromeDriverVersion.Size = new System.Drawing.Size(129, 15);
            this.lblChromeDriverVersion.TabIndex = 0;
            this.lblChromeDriverVersion.Text = "Chromedriver Version:";
            //
            // lblChromeBrowserVersion
            //
            this.lblChromeBrowserVersion.AutoSize = true;
            this.lblChromeBrowserVersion.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChromeBrowserVersion.Location = new System.Drawing.Point(13, 26);
            this.lblChromeBrowserVersion.Name = "lblChromeBrowserVersion";
            this.lblChromeBrowserVersion.Size = new System.Drawing.Size(96, 15);
            this.lblChromeBrowserVersion.TabIndex = 0;
            this.lblChromeBrowserVersion.Text = "Chrome Version:";
            //
            // lblWinVer
            //
            this.lblWinVer.AutoEllipsis = true;
            this.lblWinVer.AutoSize = true;
            this.lblWinVer.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWinVer.Location = new System.Drawing.Point(13, 6);
            this.lblWinVer.Margin = new System.Windows.Forms.Padding(3);
            this.lblWinVer.Name = "lblWinVer";
            this.lblWinVer.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblWinVer.Size = new System.Drawing.Size(25, 17);
            this.lblWinVer.TabIndex = 0;
            this.lblWinVer.Text = "OS:";
            //
            // gbxOverviewNotes
            //
            this.gbxOverviewNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.gbxOverviewNotes.Controls.Add(this.txtOverviewNotes);
            this.gbxOverviewNotes.Location = new System.Drawing.Point(3, 3);
            this.gbxOverviewNotes.Name = "gbxOverviewNotes";
            this.gbxOverviewNotes.Size = new System.Drawing.Size(380, 109);
            this.gbxOverviewNotes.TabIndex = 65;
            this.gbxOverviewNotes.TabStop = false;
            this.gbxOverviewNotes.Text = "Internal Notes and Observations";
            //
            // txtOverviewNotes
            //
            this.txtOverviewNotes.AcceptsReturn = true;
            this.txtOverviewNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOverviewNotes.Location = new System.Drawing.Point(3, 16);
            this.txtOverviewNotes.MaxLength = 0;
            this.txtOverviewNotes.Multiline = true;
            this.txtOverviewNotes.Name = "txtOverviewNotes";
            this.txtOverviewNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOverviewNotes.Size = new System.Drawing.Size(374, 90);
            this.txtOverviewNotes.TabIndex = 70;
            this.txtOverviewNotes.TextChanged += new System.EventHandler(this.txtOverviewNotes_TextChanged);
            //
            // pnlPeak
            //
            this.pnlPeak.BackColor = System.Drawing.Color.LightBlue;
            this.pnlPeak.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPeak.Controls.Add(this.btnOpenLeadQRWeb);
            this.pnlPeak.Controls.Add(this.lblPeakAddress);
            this.pnlPeak.Controls.Add(this.lblPeakAssignedTo);
            this.pnlPeak.Controls.Add(this.lblPeakFormType);
            this.pnlPeak.Controls.Add(this.lblPeakCoverageA);
            this.pnlPeak.Controls.Add(this.lblPeakZipCode);
            this.pnlPeak.Controls.Add(this.lblPeakYearBuilt);
            this.pnlPeak.Controls.Add(this.lblPeakName);
            this.pnlPeak.Controls.Add(this.lblPeakCounty);
            this.pnlPeak.Controls.Add(this.lblPeakLeadSource);
            this.pnlPeak.Location = new System.Drawing.Point(232, 9);
            this.pnlPeak.Margin = new System.Windows.Forms.Padding(2, 3, 3, 2);
            this.pnlPeak.Name = "pnlPeak";
            this.pnlPeak.Size = new System.Drawing.Size(337, 230);
            this.pnlPeak.TabIndex = 1;
            //
            // btnOpenLeadQRWeb
            //
            this.btnOpenLeadQRWeb.AutoSize = true;
            this.btnOpenLeadQRWeb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenLeadQRWeb.Font = new System.Drawing.Font("Calibri", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenLeadQRWeb.ForeColor = System.Drawing.Color.Black;
            this.btnOpenLeadQRWeb.Location = new System.Drawing.Point(72, 189);
            this.btnOpenLeadQRWeb.Name = "btnOpenLeadQRWeb";
            this.btnOpenLeadQRWeb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnOpenLeadQRWeb.Size = new System.Drawing.Size(182, 33);
            this.btnOpenLeadQRWeb.TabIndex = 91;
            this.btnOpenLeadQRWeb.Text = "Open Lead in QRWeb";
            this.btnOpenLeadQRWeb.UseVisualStyleBackColor = true;
            this.btnOpenLeadQRWeb.Click += new System.EventHandler(this.btnOpenLeadQRWeb_Click);
            //
            // lblPeakAddress
            //
            this.lblPeakAddress.AutoSize = true;
            this.lblPeakAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeakAddress.Location = new System.Drawing.Point(9, 44);
            this.lblPeakAddress.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblPeakAddress.Name = "lblPeakAddress";
            this.lblPeakAddress.Size = new System.Drawing.Size(144, 17);
            this.lblPeakAddress.TabIndex = 0;
            this.lblPeakAddress.Text = "Property Address: ";
            //
            // lblPeakAssignedTo
            //
            this.lblPeakAssignedTo.AutoSize = true;
            this.lblPeakAssignedTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeakAssignedTo.Location = new System.Drawing.Point(9, 149);
            this.lblPeakAssignedTo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblPeakAssignedTo.Name = "lblPeakAssignedTo";
            this.lblPeakAssignedTo.Size = new System.Drawing.Size(98, 17);
            this.lblPeakAssignedTo.TabIndex = 0;
            this.lblPeakAssignedTo.Text = "Assigned to:";
            //
            // lblPeakFormType
            //
            this.lblPeakFormType.AutoSize = true;
            this.lblPeakFormType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeakFormType.Location = new System.Drawing.Point(9, 2);
            this.lblPeakFormType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lblPeakFormType.Name = "lblPeakFormType";
            this.lblPeakFormType.Size = new System.Drawing.Size(90, 17);
            this.lblPeakFormType.TabIndex = 0;
            this.lblPeakFormType.Text = "Form Type:";
            //
            // lblPeakCoverageA
            //
            this.lblPeakCoverageA.AutoSize = true;
            this.lblPeakCoverageA.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
