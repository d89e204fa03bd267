using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Sets up the flood policy type, waiting period, deductible and flood determination, and the Run Flood Quotes tab.
        /// </summary>
        private void InitializeComponentPart17()
        {
            //
            // pnlPolicyType
            //
            this.pnlPolicyType.BackColor = System.Drawing.Color.Wheat;
            this.pnlPolicyType.Controls.Add(this.lblFloodPolicyType);
            this.pnlPolicyType.Controls.Add(this.cboFloodPolicyType);
            this.pnlPolicyType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPolicyType.Location = new System.Drawing.Point(130, 22);
            this.pnlPolicyType.Name = "pnlPolicyType";
            this.pnlPolicyType.Size = new System.Drawing.Size(176, 50);
            this.pnlPolicyType.TabIndex = 0;
            //
            // lblFloodPolicyType
            //
            this.lblFloodPolicyType.AutoSize = true;
            this.lblFloodPolicyType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFloodPolicyType.Location = new System.Drawing.Point(0, 0);
            this.lblFloodPolicyType.Name = "lblFloodPolicyType";
            this.lblFloodPolicyType.Size = new System.Drawing.Size(105, 20);
            this.lblFloodPolicyType.TabIndex = 0;
            this.lblFloodPolicyType.Text = "Policy Type";
            //
            // cboFloodPolicyType
            //
            this.cboFloodPolicyType.BackColor = System.Drawing.Color.Azure;
            this.cboFloodPolicyType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFloodPolicyType.FormattingEnabled = true;
            this.cboFloodPolicyType.Location = new System.Drawing.Point(0, 22);
            this.cboFloodPolicyType.Name = "cboFloodPolicyType";
            this.cboFloodPolicyType.Size = new System.Drawing.Size(176, 28);
            this.cboFloodPolicyType.TabIndex = 0;
            this.cboFloodPolicyType.Tag = "Flood Policy Type";
            this.cboFloodPolicyType.SelectedIndexChanged += new System.EventHandler(this.cboFloodPolicyType_SelectedIndexChanged);
            this.cboFloodPolicyType.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //
            // pnlWaitingPeriod
            //
            this.pnlWaitingPeriod.BackColor = System.Drawing.Color.Wheat;
            this.pnlWaitingPeriod.Controls.Add(this.lblFloodWaitingPeriod);
            this.pnlWaitingPeriod.Controls.Add(this.cboWaitingPeriod);
            this.pnlWaitingPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWaitingPeriod.Location = new System.Drawing.Point(309, 22);
            this.pnlWaitingPeriod.Name = "pnlWaitingPeriod";
            this.pnlWaitingPeriod.Size = new System.Drawing.Size(130, 50);
            this.pnlWaitingPeriod.TabIndex = 0;
            //
            // lblFloodWaitingPeriod
            //
            this.lblFloodWaitingPeriod.AutoSize = true;
            this.lblFloodWaitingPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFloodWaitingPeriod.Location = new System.Drawing.Point(0, 0);
            this.lblFloodWaitingPeriod.Name = "lblFloodWaitingPeriod";
            this.lblFloodWaitingPeriod.Size = new System.Drawing.Size(132, 20);
            this.lblFloodWaitingPeriod.TabIndex = 0;
            this.lblFloodWaitingPeriod.Text = "Waiting Period";
            //
            // cboWaitingPeriod
            //
            this.cboWaitingPeriod.BackColor = System.Drawing.Color.Azure;
            this.cboWaitingPeriod.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboWaitingPeriod.FormattingEnabled = true;
            this.cboWaitingPeriod.Location = new System.Drawing.Point(0, 22);
            this.cboWaitingPeriod.Name = "cboWaitingPeriod";
            this.cboWaitingPeriod.Size = new System.Drawing.Size(130, 28);
            this.cboWaitingPeriod.TabIndex = 0;
            this.cboWaitingPeriod.Tag = "Flood Waiting Period";
            this.cboWaitingPeriod.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlFloodDeductible
            //
            this.pnlFloodDeductible.BackColor = System.Drawing.Color.Wheat;
            this.pnlFloodDeductible.Controls.Add(this.lblFloodDeductible);
            this.pnlFloodDeductible.Controls.Add(this.cboFloodDeductible);
            this.pnlFloodDeductible.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFloodDeductible.Location = new System.Drawing.Point(442, 22);
            this.pnlFloodDeductible.Name = "pnlFloodDeductible";
            this.pnlFloodDeductible.Size = new System.Drawing.Size(120, 50);
            this.pnlFloodDeductible.TabIndex = 0;
            //
            // lblFloodDeductible
            //
            this.lblFloodDeductible.AutoSize = true;
            this.lblFloodDeductible.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFloodDeductible.Location = new System.Drawing.Point(0, 0);
            this.lblFloodDeductible.Name = "lblFloodDeductible";
            this.lblFloodDeductible.Size = new System.Drawing.Size(96, 20);
            this.lblFloodDeductible.TabIndex = 0;
            this.lblFloodDeductible.Text = "Deductible";
            //
            // cboFloodDeductible
            //
            this.cboFloodDeductible.BackColor = System.Drawing.Color.Azure;
            this.cboFloodDeductible.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFloodDeductible.FormattingEnabled = true;
            this.cboFloodDeductible.Location = new System.Drawing.Point(0, 22);
            this.cboFloodDeductible.Name = "cboFloodDeductible";
            this.cboFloodDeductible.Size = new System.Drawing.Size(120, 28);
            this.cboFloodDeductible.TabIndex = 0;
            this.cboFloodDeductible.Tag = "Flood Deductible";
            this.cboFloodDeductible.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //
            // gbFloodDetermination
            //
            this.gbFloodDetermination.Controls.Add(this.pnlFloodZoneFlood);
            this.gbFloodDetermination.Controls.Add(this.pnlMapPanel);
            this.gbFloodDetermination.Controls.Add(this.pnlMapPanelSuffix);
            this.gbFloodDetermination.Controls.Add(this.pnlCommunityNumber);
            this.gbFloodDetermination.Controls.Add(this.pnlCommunityDesc);
            this.gbFloodDetermination.Controls.Add(this.chkHaveFloodElevationCert);
            this.gbFloodDetermination.Controls.Add(this.pnlFloodCertDate);
            this.gbFloodDetermination.Controls.Add(this.pnlFloodPhotographDate);
            this.gbFloodDetermination.Controls.Add(this.pnlFloodDiagram);
            this.gbFloodDetermination.Controls.Add(this.pnlFloodElevationDiff);
            this.gbFloodDetermination.Controls.Add(this.chkFloodGrandfathering);
            this.gbFloodDetermination.Controls.Add(this.chkFloodCBRAZone);
            this.gbFloodDetermination.Controls.Add(this.chkFloodNonParticipatingCommunity);
            this.gbFloodDetermination.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbFloodDetermination.Location = new System.Drawing.Point(10, 175);
            this.gbFloodDetermination.Name = "gbFloodDetermination";
            this.gbFloodDetermination.Size = new System.Drawing.Size(937, 250);
            this.gbFloodDetermination.TabIndex = 1;
            this.gbFloodDetermination.TabStop = false;
            this.gbFloodDetermination.Text = "Flood Determination";
            //
            // pnlFloodZoneFlood
            //
            this.pnlFloodZoneFlood.BackColor = System.Drawing.Color.Wheat;
            this.pnlFloodZoneFlood.Controls.Add(this.lblFloodZoneFlood);
            this.pnlFloodZoneFlood.Controls.Add(this.cboFloodZoneFlood);
            this.pnlFloodZoneFlood.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFloodZoneFlood.Location = new System.Drawing.Point(6, 25);
            this.pnlFloodZoneFlood.Name = "pnlFloodZoneFlood";
            this.pnlFloodZoneFlood.Size = new System.Drawing.Size(120, 50);
            this.pnlFloodZoneFlood.TabIndex = 0;
            //
            // lblFloodZoneFlood
            //
            this.lblFloodZoneFlood.AutoSize = true;
            this.lblFloodZoneFlood.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFloodZoneFlood.Location = new System.Drawing.Point(0, 0);
            this.lblFloodZoneFlood.Name = "lblFloodZoneFlood";
            this.lblFloodZoneFlood.Size = new System.Drawing.Size(96, 20);
            this.lblFloodZoneFlood.TabIndex = 0;
            this.lblFloodZoneFlood.Text = "Flood Zone";
            //
            // cboFloodZoneFlood
            //
            this.cboFloodZoneFlood.BackColor = System.Drawing.Color.Azure;
            this.cboFloodZoneFlood.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFloodZoneFlood.FormattingEnabled = true;
            this.cboFloodZoneFlood.Location = new System.Drawing.Point(0, 22);
            this.cboFloodZoneFlood.Name = "cboFloodZoneFlood";
            this.cboFloodZoneFlood.Size = new System.Drawing.Size(120, 28);
            this.cboFloodZoneFlood.TabIndex = 0;
            this.cboFloodZoneFlood.Tag = "Flood Zone";
            this.cboFloodZoneFlood.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlMapPanel
            //
            this.pnlMapPanel.BackColor = System.Drawing.Color.Wheat;
            this.pnlMapPanel.Controls.Add(this.lblMapPanel);
            this.pnlMapPanel.Controls.Add(this.txtMapPanel);
            this.pnlMapPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMapPanel.Location = new System.Drawing.Point(132, 25);
            this.pnlMapPanel.Name = "pnlMapPanel";
            this.pnlMapPanel.Size = new System.Drawing.Size(150, 50);
            this.pnlMapPanel.TabIndex = 1;
            //
            // lblMapPanel
            //
            this.lblMapPanel.AutoSize = true;
            this.lblMapPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMapPanel.Location = new System.Drawing.Point(0, 0);
            this.lblMapPanel.Name = "lblMapPanel";
            this.lblMapPanel.Size = new System.Drawing.Size(87, 20);
            this.lblMapPanel.TabIndex = 0;
            this.lblMapPanel.Text = "Map Panel";
            //
            // txtMapPanel
            //
            this.txtMapPanel.BackColor = System.Drawing.Color.Azure;
            this.txtMapPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMapPanel.Location = new System.Drawing.Point(0, 22);
            this.txtMapPanel.Name = "txtMapPanel";
            this.txtMapPanel.Size = new System.Drawing.Size(150, 26);
            this.txtMapPanel.TabIndex = 0;
            this.txtMapPanel.Tag = "Map Panel";
            this.txtMapPanel.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlMapPanelSuffix
            //
            this.pnlMapPanelSuffix.BackColor = System.Drawing.Color.Wheat;
            this.pnlMapPanelSuffix.Controls.Add(this.lblMapPanelSuffix);
            this.pnlMapPanelSuffix.Controls.Add(this.cboMapPanelSuffix);
            this.pnlMapPanelSuffix.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMapPanelSuffix.Location = new System.Drawing.Point(288, 25);
            this.pnlMapPanelSuffix.Name = "pnlMapPanelSuffix";
            this.pnlMapPanelSuffix.Size = new System.Drawing.Size(80, 50);
            this.pnlMapPanelSuffix.TabIndex = 2;
            //
            // lblMapPanelSuffix
            //
            this.lblMapPanelSuffix.AutoSize = true;
            this.lblMapPanelSuffix.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMapPanelSuffix.Location = new System.Drawing.Point(0, 0);
            this.lblMapPanelSuffix.Name = "lblMapPanelSuffix";
            this.lblMapPanelSuffix.Size = new System.Drawing.Size(60, 20);
            this.lblMapPanelSuffix.TabIndex = 0;
            this.lblMapPanelSuffix.Text = "Suffix";
            //
            // cboMapPanelSuffix
            //
            this.cboMapPanelSuffix.BackColor = System.Drawing.Color.Azure;
            this.cboMapPanelSuffix.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboMapPanelSuffix.FormattingEnabled = true;
            this.cboMapPanelSuffix.Location = new System.Drawing.Point(0, 22);
            this.cboMapPanelSuffix.Name = "cboMapPanelSuffix";
            this.cboMapPanelSuffix.Size = new System.Drawing.Size(80, 28);
            this.cboMapPanelSuffix.TabIndex = 0;
            this.cboMapPanelSuffix.Tag = "Map Panel Suffix";
            this.cboMapPanelSuffix.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlCommunityNumber
            //
            this.pnlCommunityNumber.BackColor = System.Drawing.Color.Wheat;
            this.pnlCommunityNumber.Controls.Add(this.lblCommunityNumber);
            this.pnlCommunityNumber.Controls.Add(this.txtCommunityNumber);
            this.pnlCommunityNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCommunityNumber.Location = new System.Drawing.Point(374, 25);
            this.pnlCommunityNumber.Name = "pnlCommunityNumber";
            this.pnlCommunityNumber.Size = new System.Drawing.Size(160, 50);
            this.pnlCommunityNumber.TabIndex = 3;
            //
            // lblCommunityNumber
            //
            this.lblCommunityNumber.AutoSize = true;
            this.lblCommunityNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCommunityNumber.Location = new System.Drawing.Point(0, 0);
            this.lblCommunityNumber.Name = "lblCommunityNumber";
            this.lblCommunityNumber.Size = new System.Drawing.Size(150, 20);
            this.lblCommunityNumber.TabIndex = 0;
            this.lblCommunityNumber.Text = "Community Number";
            //
            // txtCommunityNumber
            //
            this.txtCommunityNumber.BackColor = System.Drawing.Color.Azure;
            this.txtCommunityNumber.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCommunityNumber.Location = new System.Drawing.Point(0, 22);
            this.txtCommunityNumber.Name = "txtCommunityNumber";
            this.txtCommunityNumber.Size = new System.Drawing.Size(160, 26);
            this.txtCommunityNumber.TabIndex = 0;
            this.txtCommunityNumber.Tag = "Community Number";
            this.txtCommunityNumber.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlCommunityDesc
            //
            this.pnlCommunityDesc.BackColor = System.Drawing.Color.Wheat;
            this.pnlCommunityDesc.Controls.Add(this.lblCommunityDesc);
            this.pnlCommunityDesc.Controls.Add(this.txtCommunityDesc);
            this.pnlCommunityDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCommunityDesc.Location = new System.Drawing.Point(540, 25);
            this.pnlCommunityDesc.Name = "pnlCommunityDesc";
            this.pnlCommunityDesc.Size = new System.Drawing.Size(380, 50);
            this.pnlCommunityDesc.TabIndex = 4;
            //
            // lblCommunityDesc
            //
            this.lblCommunityDesc.AutoSize = true;
            this.lblCommunityDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCommunityDesc.Location = new System.Drawing.Point(0, 0);
            this.lblCommunityDesc.Name = "lblCommunityDesc";
            this.lblCommunityDesc.Size = new System.Drawing.Size(195, 20);
            this.lblCommunityDesc.TabIndex = 0;
            this.lblCommunityDesc.Text = "Community Description";
            //
            // txtCommunityDesc
            //
            this.txtCommunityDesc.BackColor = System.Drawing.Color.Azure;
            this.txtCommunityDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCommunityDesc.Location = new System.Drawing.Point(0, 22);
            this.txtCommunityDesc.Name = "txtCommunityDesc";
            this.txtCommunityDesc.Size = new System.Drawing.Size(380, 26);
            this.txtCommunityDesc.TabIndex = 0;
            this.txtCommunityDesc.Tag = "Community Description";
            this.txtCommunityDesc.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // chkHaveFloodElevationCert
            //
            this.chkHaveFloodElevationCert.AutoSize = true;
            this.chkHaveFloodElevationCert.Location = new System.Drawing.Point(6, 85);
            this.chkHaveFloodElevationCert.Name = "chkHaveFloodElevationCert";
            this.chkHaveFloodElevationCert.Size = new System.Drawing.Size(258, 24);
            this.chkHaveFloodElevationCert.TabIndex = 0;
            this.chkHaveFloodElevationCert.Text = "Have Elevation Certificate";
            this.chkHaveFloodElevationCert.UseVisualStyleBackColor = true;
            //
            // pnlFloodCertDate
            //
            this.pnlFloodCertDate.BackColor = System.Drawing.Color.Wheat;
            this.pnlFloodCertDate.Controls.Add(this.lblFloodCertDate);
            this.pnlFloodCertDate.Controls.Add(this.txtElevationCertDate);
            this.pnlFloodCertDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFloodCertDate.Location = new System.Drawing.Point(6, 115);
            this.pnlFloodCertDate.Name = "pnlFloodCertDate";
            this.pnlFloodCertDate.Size = new System.Drawing.Size(170, 50);
            this.pnlFloodCertDate.TabIndex = 5;
            //
            // lblFloodCertDate
            //
            this.lblFloodCertDate.AutoSize = true;
            this.lblFloodCertDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFloodCertDate.Location = new System.Drawing.Point(0, 0);
            this.lblFloodCertDate.Name = "lblFloodCertDate";
            this.lblFloodCertDate.Size = new System.Drawing.Size(177, 20);
            this.lblFloodCertDate.TabIndex = 0;
            this.lblFloodCertDate.Text = "Elevation Cert Date";
            //
            // txtElevationCertDate
            //
            this.txtElevationCertDate.BackColor = System.Drawing.Color.Azure;
            this.txtElevationCertDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtElevationCertDate.Location = new System.Drawing.Point(0, 22);
            this.txtElevationCertDate.Name = "txtElevationCertDate";
            this.txtElevationCertDate.Size = new System.Drawing.Size(170, 26);
            this.txtElevationCertDate.TabIndex = 0;
            this.txtElevationCertDate.Tag = "Elevation Certificate Date";
            this.txtElevationCertDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateCharsOnly);
            //
            // pnlFloodPhotographDate
            //
            this.pnlFloodPhotographDate.BackColor = System.Drawing.Color.Wheat;
            this.pnlFloodPhotographDate.Controls.Add(this.lblFloodPhotographDate);
            this.pnlFloodPhotographDate.Controls.Add(this.txtPhotographDate);
            this.pnlFloodPhotographDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFloodPhotographDate.Location = new System.Drawing.Point(182, 115);
            this.pnlFloodPhotographDate.Name = "pnlFloodPhotographDate";
            this.pnlFloodPhotographDate.Size = new System.Drawing.Size(150, 50);
            this.pnlFloodPhotographDate.TabIndex = 6;
            //
            // lblFloodPhotographDate
            //
            this.lblFloodPhotographDate.AutoSize = true;
            this.lblFloodPhotographDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFloodPhotographDate.Location = new System.Drawing.Point(0, 0);
            this.lblFloodPhotographDate.Name = "lblFloodPhotographDate";
            this.lblFloodPhotographDate.Size = new System.Drawing.Size(141, 20);
            this.lblFloodPhotographDate.TabIndex = 0;
            this.lblFloodPhotographDate.Text = "Photograph Date";
            //
            // txtPhotographDate
            //
            this.txtPhotographDate.BackColor = System.Drawing.Color.Azure;
            this.txtPhotographDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPhotographDate.Location = new System.Drawing.Point(0, 22);
            this.txtPhotographDate.Name = "txtPhotographDate";
            this.txtPhotographDate.Size = new System.Drawing.Size(150, 26);
            this.txtPhotographDate.TabIndex = 0;
            this.txtPhotographDate.Tag = "Photograph Date";
            this.txtPhotographDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateCharsOnly);
            //
            // pnlFloodDiagram
            //
            this.pnlFloodDiagram.BackColor = System.Drawing.Color.Wheat;
            this.pnlFloodDiagram.Controls.Add(this.lblDiagram);
            this.pnlFloodDiagram.Controls.Add(this.cboDiagram);
            this.pnlFloodDiagram.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFloodDiagram.Location = new System.Drawing.Point(338, 115);
            this.pnlFloodDiagram.Name = "pnlFloodDiagram";
            this.pnlFloodDiagram.Size = new System.Drawing.Size(120, 50);
            this.pnlFloodDiagram.TabIndex = 7;
            //
            // lblDiagram
            //
            this.lblDiagram.AutoSize = true;
            this.lblDiagram.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDiagram.Location = new System.Drawing.Point(0, 0);
            this.lblDiagram.Name = "lblDiagram";
            this.lblDiagram.Size = new System.Drawing.Size(69, 20);
            this.lblDiagram.TabIndex = 0;
            this.lblDiagram.Text = "Diagram";
            //
            // cboDiagram
            //
            this.cboDiagram.BackColor = System.Drawing.Color.Azure;
            this.cboDiagram.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboDiagram.FormattingEnabled = true;
            this.cboDiagram.Location = new System.Drawing.Point(0, 22);
            this.cboDiagram.Name = "cboDiagram";
            this.cboDiagram.Size = new System.Drawing.Size(120, 28);
            this.cboDiagram.TabIndex = 0;
            this.cboDiagram.Tag = "Diagram";
            this.cboDiagram.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlFloodElevationDiff
            //
            this.pnlFloodElevationDiff.BackColor = System.Drawing.Color.Wheat;
            this.pnlFloodElevationDiff.Controls.Add(this.lblFloodElevationDiff);
            this.pnlFloodElevationDiff.Controls.Add(this.cboFloodElevationDifference);
            this.pnlFloodElevationDiff.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFloodElevationDiff.Location = new System.Drawing.Point(464, 115);
            this.pnlFloodElevationDiff.Name = "pnlFloodElevationDiff";
            this.pnlFloodElevationDiff.Size = new System.Drawing.Size(180, 50);
            this.pnlFloodElevationDiff.TabIndex = 8;
            //
            // lblFloodElevationDiff
            //
            this.lblFloodElevationDiff.AutoSize = true;
            this.lblFloodElevationDiff.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFloodElevationDiff.Location = new System.Drawing.Point(0, 0);
            this.lblFloodElevationDiff.Name = "lblFloodElevationDiff";
            this.lblFloodElevationDiff.Size = new System.Drawing.Size(186, 20);
            this.lblFloodElevationDiff.TabIndex = 0;
            this.lblFloodElevationDiff.Text = "Elevation Difference";
            //
            // cboFloodElevationDifference
            //
            this.cboFloodElevationDifference.BackColor = System.Drawing.Color.Azure;
            this.cboFloodElevationDifference.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFloodElevationDifference.FormattingEnabled = true;
            this.cboFloodElevationDifference.Location = new System.Drawing.Point(0, 22);
            this.cboFloodElevationDifference.Name = "cboFloodElevationDifference";
            this.cboFloodElevationDifference.Size = new System.Drawing.Size(180, 28);
            this.cboFloodElevationDifference.TabIndex = 0;
            this.cboFloodElevationDifference.Tag = "Elevation Difference";
            this.cboFloodElevationDifference.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // chkFloodGrandfathering
            //
            this.chkFloodGrandfathering.AutoSize = true;
            this.chkFloodGrandfathering.Location = new System.Drawing.Point(6, 180);
            this.chkFloodGrandfathering.Name = "chkFloodGrandfathering";
            this.chkFloodGrandfathering.Size = new System.Drawing.Size(150, 24);
            this.chkFloodGrandfathering.TabIndex = 0;
            this.chkFloodGrandfathering.Text = "Grandfathering";
            this.chkFloodGrandfathering.UseVisualStyleBackColor = true;
            //
            // chkFloodCBRAZone
            //
            this.chkFloodCBRAZone.AutoSize = true;
            this.chkFloodCBRAZone.Location = new System.Drawing.Point(200, 180);
            this.chkFloodCBRAZone.Name = "chkFloodCBRAZone";
            this.chkFloodCBRAZone.Size = new System.Drawing.Size(105, 24);
            this.chkFloodCBRAZone.TabIndex = 0;
            this.chkFloodCBRAZone.Text = "CBRA Zone";
            this.chkFloodCBRAZone.UseVisualStyleBackColor = true;
            //
            // chkFloodNonParticipatingCommunity
            //
            this.chkFloodNonParticipatingCommunity.AutoSize = true;
            this.chkFloodNonParticipatingCommunity.Location = new System.Drawing.Point(350, 180);
            this.chkFloodNonParticipatingCommunity.Name = "chkFloodNonParticipatingCommunity";
            this.chkFloodNonParticipatingCommunity.Size = new System.Drawing.Size(267, 24);
            this.chkFloodNonParticipatingCommunity.TabIndex = 0;
            this.chkFloodNonParticipatingCommunity.Text = "Non-Participating Community";
            this.chkFloodNonParticipatingCommunity.UseVisualStyleBackColor = true;
            //
            // tabPageRunQuotesFlood
            //
            this.tabPageRunQuotesFlood.BackColor = System.Drawing.Color.LightBlue;
            this.tabPageRunQuotesFlood.Controls.Add(this.lnkLabelFloodCompletedQuotes);
            this.tabPageRunQuotesFlood.Controls.Add(this.pnlSelectFloodCarrierMacros);
            this.tabPageRunQuotesFlood.Controls.Add(this.gbxMoveFloodCarrierMacros);
            this.tabPageRunQuotesFlood.Controls.Add(this.gbxFLoodHandsFree);
            this.tabPageRunQuotesFlood.Controls.Add(this.gbSelectedSitesFlood);
            this.tabPageRunQuotesFlood.Controls.Add(this.gbFloodQuotingSites);
            this.tabPageRunQuotesFlood.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageRunQuotesFlood.Location = new System.Drawing.Point(4, 39);
            this.tabPageRunQuotesFlood.Name = "tabPageRunQuotesFlood";
            this.tabPageRunQuotesFlood.Size = new System.Drawing.Size(1343, 525);
            this.tabPageRunQuotesFlood.TabIndex = 1;
            this.tabPageRunQuotesFlood.Text = "Run Flood Quotes";
            //
            // lnkLabelFloodCompletedQuotes
            //
            this.lnkLabelFloodCompletedQuotes.AutoSize = true;
            this.lnkLabelFloodCompletedQuotes.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkLabelFloodCompletedQuotes.LinkColor = System.Drawing.Color.Black;
            this.lnkLabelFloodCompletedQuotes.Location = new System.Drawing.Point(575, 121);
            this.lnkLabelFloodCompletedQuotes.Name = "lnkLabelFloodCompletedQuotes";
            this.lnkLabelFloodCompletedQuotes.Size = new System.Drawing.Size(264, 19);
            this.lnkLabelFloodCompletedQuotes.TabIndex = 20;
            this.lnkLabelFloodCompletedQuotes.TabStop = true;
            this.lnkLabelFloodCompletedQuotes.Text = "Click Here To View Completed Quotes";
            this.lnkLabelFloodCompletedQuotes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLabelFloodCompletedQuotes_LinkClicked);
            //
            // pnlSelectFloodCarrierMacros
            //
            this.pnlSelectFloodCarrierMacros.Controls.Add(this.btnAddVIPCarriersFlood);
            this.pnlSelectFloodCarrierMacros.Controls.Add(this.btnRemoveAllFlood);
            this.pnlSelectFloodCarrierMacros.Controls.Add(this.btnAddAllFlood);
            this.pnlSelectFloodCarrierMacros.Location = new System.Drawing.Point(216, 9);
            this.pnlSelectFloodCarrierMacros.Name = "pnlSelectFloodCarrierMacros";
            this.pnlSelectFloodCarrierMacros.Size = new System.Drawing.Size(136, 119);
            this.pnlSelectFloodCarrierMacros.TabIndex = 0;
            //
            // btnAddVIPCarriersFlood
            //
            this.btnAddVIPCarriersFlood.Location = new System.Drawing.Point(3, 3);
            this.btnAddVIPCarriersFlood.Name = "btnAddVIPCarriersFlood";
            this.btnAddVIPCarriersFlood.Size = new System.Drawing.Size(130, 32);
            this.btnAddVIPCarriersFlood.TabIndex = 0;
            this.btnAddVIPCarriersFlood.Text = "Add VIP Carriers";
            this.btnAddVIPCarriersFlood.UseVisualStyleBackColor = true;
            this.btnAddVIPCarriersFlood.Click += new System.EventHandler(this.btnAddVIPCarriersFlood_Click);
            //
            // btnRemoveAllFlood
            //
            this.btnRemoveAllFlood.Location = new System.Drawing.Point(3, 79);
            this.btnRemoveAllFlood.Name = "btnRemoveAllFlood";
            this.btnRemoveAllFlood.Size = new System.Drawing.Size(130, 32);
            this.btnRemoveAllFlood.TabIndex = 0;
            this.btnRemoveAllFlood.Text = "Remove All";
            this.btnRemoveAllFlood.UseVisualStyleBackColor = true;
            this.btnRemoveAllFlood.Click += new System.EventHandler(this.btnRemoveAllFlood_Click);
            //
            // btnAddAllFlood
            //
            this.btnAddAllFlood.Location = new System.Drawing.Point(3, 41);
            this.btnAddAllFlood.Name = "btnAddAllFlood";
            this.btnAddAllFlood.Size = new System.Drawing.Size(130, 32);
            this.btnAddAllFlood.TabIndex = 0;
            this.btnAddAllFlood.Text = "Add All";
            this.btnAddAllFlood.UseVisualStyleBackColor = true;
            this.btnAddAllFlood.Click += new System.EventHandler(this.btnAddAllFlood_Click);
            //
            // gbxMoveFloodCarrierMacros
            //
            this.gbxMoveFloodCarrierMacros.Controls.Add(this.btnSiteUpFlood);
            this.gbxMoveFloodCarrierMacros.Controls.Add(this.btnSiteDownFlood);
            this.gbxMoveFloodCarrierMacros.Location = new System.Drawing.Point(572, 3);
            this.gbxMoveFloodCarrierMacros.Name = "gbxMoveFloodCarrierMacros";
            this.gbxMoveFloodCarrierMacros.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbxMoveFloodCarrierMacros.Size = new System.Drawing.Size(143, 107);
            this.gbxMoveFloodCarrierMacros.TabIndex = 0;
            this.gbxMoveFloodCarrierMacros.TabStop = false;
            this.gbxMoveFloodCarrierMacros.Text = "Change Site Order";
            //
            // btnSiteUpFlood
            //
            this.btnSiteUpFlood.Location = new System.Drawing.Point(22, 26);
            this.btnSiteUpFlood.Name = "btnSiteUpFlood";
            this.btnSiteUpFlood.Size = new System.Drawing.Size(100, 32);
            this.btnSiteUpFlood.TabIndex = 0;
            this.btnSiteUpFlood.Text = "Move Up";
            this.btnSiteUpFlood.UseVisualStyleBackColor = true;
            this.btnSiteUpFlood.Click += new System.EventHandler(this.btnSiteUpFlood_Click);
            //
            // btnSiteDownFlood
            //
            this.btnSiteDownFlood.Location = new System.Drawing.Point(22, 64);
            this.btnSiteDownFlood.Name = "btnSiteDownFlood";
            this.btnSiteDownFlood.Size = new System.Drawing.Size(100, 32);
            this.btnSiteDownFlood.TabIndex = 0;
            this.btnSiteDownFlood.Text = "Move Down";
            this.btnSiteDownFlood.UseVisualStyleBackColor = true;
            this.btnSiteDownFlood.Click += new System.EventHandler(this.btnSiteDownFlood_Click);
            //
            // gbxFLoodHandsFree
            //
            this.gbxFLoodHandsFree.BackColor = System.Drawing.Color.AntiqueWhite;
            this.gbxFLoodHandsFree.Controls.Add(this.lblFloodHandsFreeStatus);
            this.gbxFLoodHandsFree.Controls.Add(this.chkStopBrowserFlood);
            this.gbxFLoodHandsFree.Controls.Add(this.lstFloodCompleted);
            this.gbxFLoodHandsFree.Controls.Add(this.btnStartFloodHandsFree);
            this.gbxFLoodHandsFree.Controls.Add(this.btnFloodHandsFreeRemove);
            this.gbxFLoodHandsFree.Controls.Add(this.lstFloodQueuedLeads);
            this.gbxFLoodHandsFree.Controls.Add(this.btnFloodHandsFreeAdd);
            this.gbxFLoodHandsFree.Location = new System.Drawing.Point(572, 150);
            this.gbxFLoodHandsFree.Name = "gbxFLoodHandsFree";
            this.gbxFLoodHandsFree.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbxFLoodHandsFree.Size = new System.Drawing.Size(404, 339);
            this.gbxFLoodHandsFree.TabIndex = 0;
            this.gbxFLoodHandsFree.TabStop = false;
            this.gbxFLoodHandsFree.Text = "Hands Free Quoting";
            this.gbxFLoodHandsFree.Visible = false;
            //
            // lblFloodHandsFreeStatus
            //
            this.lblFloodHandsFreeStatus.AutoSize = true;
            this.lblFloodHandsFreeStatus.Location = new System.Drawing.Point(205, 32);
            this.lblFloodHandsFreeStatus.Name = "lblFloodHandsFreeStatus";
            this.lblFloodHandsFreeStatus.Size = new System.Drawing.Size(79, 19);
            this.lblFloodHandsFreeStatus.TabIndex = 0;
            this.lblFloodHandsFreeStatus.Text = "Completed";
            //
            // chkStopBrowserFlood
            //
            this.chkStopBrowserFlood.AutoSize = true;
            this.chkStopBrowserFlood.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkStopBrowserFlood.Location = new System.Drawing.Point(205, 274);
            this.chkStopBrowserFlood.Name = "chkStopBrowserFlood";
            this.chkStopBrowserFlood.Size = new System.Drawing.Size(285, 24);
            this.chkStopBrowserFlood.TabIndex = 0;
            this.chkStopBrowserFlood.Text = "Stop Browser if Time Exceeded";
            this.chkStopBrowserFlood.UseVisualStyleBackColor = true;
            //
            // lstFloodCompleted
            //
            this.lstFloodCompleted.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstFloodCompleted.FormattingEnabled = true;
            this.lstFloodCompleted.ItemHeight = 15;
            this.lstFloodCompleted.Location = new System.Drawing.Point(205, 57);
            this.lstFloodCompleted.Name = "lstFloodCompleted";
            this.lstFloodCompleted.Size = new System.Drawing.Size(190, 214);
            this.lstFloodCompleted.TabIndex = 0;
            //
            // btnStartFloodHandsFree
            //
            this.btnStartFloodHandsFree.BackColor = System.Drawing.Color.Gainsboro;
            this.btnStartFloodHandsFree.Enabled = false;
            this.btnStartFloodHandsFree.ForeColor = System.Drawing.Color.DimGray;
            this.btnStartFloodHandsFree.Location = new System.Drawing.Point(205, 297);
            this.btnStartFloodHandsFree.Name = "btnStartFloodHandsFree";
            this.btnStartFloodHandsFree.Size = new System.Drawing.Size(190, 32);
            this.btnStartFloodHandsFree.TabIndex = 0;
            this.btnStartFloodHandsFree.Text = "Start HF Quoting";
            this.btnStartFloodHandsFree.UseVisualStyleBackColor = false;
            this.btnStartFloodHandsFree.Click += new System.EventHandler(this.btnStartFloodHandsFree_Click);
            //
            // btnFloodHandsFreeRemove
            //
            this.btnFloodHandsFreeRemove.Location = new System.Drawing.Point(30, 297);
            this.btnFloodHandsFreeRemove.Name = "btnFloodHandsFreeRemove";
            this.btnFloodHandsFreeRemove.Size = new System.Drawing.Size(150, 32);
            this.btnFloodHandsFreeRemove.TabIndex = 0;
            this.btnFloodHandsFreeRemove.Text = "Remove Lead";
            this.btnFloodHandsFreeRemove.UseVisualStyleBackColor = true;
            this.btnFloodHandsFreeRemove.Click += new System.EventHandler(this.btnFloodHandsFreeRemove_Click);
            //
            // lstFloodQueuedLeads
            //
            this.lstFloodQueuedLeads.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstFloodQueuedLeads.FormattingEnabled = true;
            this.lstFloodQueuedLeads.ItemHeight = 15;
            this.lstFloodQueuedLeads.Location = new System.Drawing.Point(9, 57);
            this.lstFloodQueuedLeads.Name = "lstFloodQueuedLeads";
            this.lstFloodQueuedLeads.Size = new System.Drawing.Size(190, 214);
            this.lstFloodQueuedLeads.TabIndex = 0;
            //
            // btnFloodHandsFreeAdd
            //
            this.btnFloodHandsFreeAdd.Location = new System.Drawing.Point(30, 19);
            this.btnFloodHandsFreeAdd.Name = "btnFloodHandsFreeAdd";
            this.btnFloodHandsFreeAdd.Size = new System.Drawing.Size(150, 32);
            this.btnFloodHandsFreeAdd.TabIndex = 0;
            this.btnFloodHandsFreeAdd.Text = "Add/Replace Lead";
            this.btnFloodHandsFreeAdd.UseVisualStyleBackColor = true;
            this.btnFloodHandsFreeAdd.Click += new System.EventHandler(this.btnFloodHandsFreeAdd_Click);
            //
            // gbSelectedSitesFlood
            //
            this.gbSelectedSitesFlood.Controls.Add(this.chkPauseBetweenFloodQuotes);
            this.gbSelectedSitesFlood.Controls.Add(this.lblFloodStatus);
            this.gbSelectedSitesFlood.Controls.Add(this.pnlQuoteBotFloodCarriers);
            this.gbSelectedSitesFlood.Controls.Add(this.btnCancelFlood);
            this.gbSelectedSitesFlood.Controls.Add(this.txtStatusFlood);
            this.gbSelectedSitesFlood.Controls.Add(this.lstSelectedSitesFlood);
            this.gbSelectedSitesFlood.Controls.Add(this.btnExecuteFlood);
            this.gbSelectedSitesFlood.Location = new System.Drawing.Point(369, 3);
            this.gbSelectedSitesFlood.Name = "gbSelectedSitesFlood";
            this.gbSelectedSitesFlood.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbSelectedSitesFlood.Size = new System.Drawing.Size(197, 486);
            this.gbSelectedSitesFlood.TabIndex = 20;
            this.gbSelectedSitesFlood.TabStop = false;
            this.gbSelectedSitesFlood.Text = "Selected Sites";
            //
            // chkPauseBetweenFloodQuotes
            //
            this.chkPauseBetweenFloodQuotes.AutoSize = true;
            this.chkPauseBetweenFloodQuotes.Location = new System.Drawing.Point(6, 378);
            this.chkPauseBetweenFloodQuotes.Name = "chkPauseBetweenFloodQuotes";
            this.chkPauseBetweenFloodQuotes.Size = new System.Drawing.Size(204, 24);
            this.chkPauseBetweenFloodQuotes.TabIndex = 0;
            this.chkPauseBetweenFloodQuotes.Text = "Pause between Quotes";
            this.chkPauseBetweenFloodQuotes.UseVisualStyleBackColor = true;
            //
            // lblFloodStatus
            //
            this.lblFloodStatus.AutoSize = true;
            this.lblFloodStatus.Location = new System.Drawing.Point(6, 290);
            this.lblFloodStatus.Name = "lblFloodStatus";
            this.lblFloodStatus.Size = new System.Drawing.Size(49, 19);
            this.lblFloodStatus.TabIndex = 0;
            this.lblFloodStatus.Text = "Status";
            //
            // pnlQuoteBotFloodCarriers
            //
            this.pnlQuoteBotFloodCarriers.Controls.Add(this.btnSaveQuoteBotFloodCarrierList);
            this.pnlQuoteBotFloodCarriers.Controls.Add(this.btnQuoteBotLoadFloodCarrierList);
            this.pnlQuoteBotFloodCarriers.Location = new System.Drawing.Point(7, 402);
            this.pnlQuoteBotFloodCarriers.Name = "pnlQuoteBotFloodCarriers";
            this.pnlQuoteBotFloodCarriers.Size = new System.Drawing.Size(184, 79);
            this.pnlQuoteBotFloodCarriers.TabIndex = 80;
            //
            // btnSaveQuoteBotFloodCarrierList
            //
            this.btnSaveQuoteBotFloodCarrierList.Location = new System.Drawing.Point(16, 44);
            this.btnSaveQuoteBotFloodCarrierList.Name = "btnSaveQuoteBotFloodCarrierList";
            this.btnSaveQuoteBotFloodCarrierList.Size = new System.Drawing.Size(154, 32);
            this.btnSaveQuoteBotFloodCarrierList.TabIndex = 90;
            this.btnSaveQuoteBotFloodCarrierList.TabStop = false;
            this.btnSaveQuoteBotFloodCarrierList.Text = "Maintain Carrier List";
            this.btnSaveQuoteBotFloodCarrierList.UseVisualStyleBackColor = true;
            this.btnSaveQuoteBotFloodCarrierList.Click += new System.EventHandler(this.btnSaveQuoteBotFloodCarrierList_Click);
            //
            // btnQuoteBotLoadFloodCarrierList
            //
            this.btnQuoteBotLoadFloodCarrierList.Location = new System.Drawing.Point(16, 6);
            this.btnQuoteBotLoadFloodCarrierList.Name = "btnQuoteBotLoadFloodCarrierList";
            this.btnQuoteBotLoadFloodCarrierList.Size = new System.Drawing.Size(154, 32);
            this.btnQuoteBotLoadFloodCarrierList.TabIndex = 85;
            this.btnQuoteBotLoadFloodCarrierList.TabStop = false;
            this.btnQuoteBotLoadFloodCarrierList.Text = "Load Carrier List";
            this.btnQuoteBotLoadFloodCarrierList.UseVisualStyleBackColor = true;
            this.btnQuoteBotLoadFloodCarrierList.Click += new System.EventHandler(this.btnQuoteBotLoadFloodCarrierList_Click);
            //
            // btnCancelFlood
            //
            this.btnCancelFlood.Location = new System.Drawing.Point(36, 340);
            this.btnCancelFlood.Name = "btnCancelFlood";
            this.btnCancelFlood.Size = new System.Drawing.Size(125, 32);
            this.btnCancelFlood.TabIndex = 0;
            this.btnCancelFlood.Text = "Cancel Quoting";
            this.btnCancelFlood.UseVisualStyleBackColor = true;
            this.btnCancelFlood.Click += new System.EventHandler(this.btnCancelFlood_Click);
            //
            // txtStatusFlood
            //
            this.txtStatusFlood.BackColor = System.Drawing.SystemColors.Window;
            this.txtStatusFlood.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatusFlood.Location = new System.Drawing.Point(6, 313);
            this.txtStatusFlood.Multiline = true;
            this.txtStatusFlood.Name = "txtStatusFlood";
            this.txtStatusFlood.ReadOnly = true;
            this.txtStatusFlood.Size = new System.Drawing.Size(185, 21);
            this.txtStatusFlood.TabIndex = 0;
            this.txtStatusFlood.TabStop = false;
            //
            // lstSelectedSitesFlood
            //
            this.lstSelectedSitesFlood.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSelectedSitesFlood.FormattingEnabled = true;
            this.lstSelectedSitesFlood.ItemHeight = 15;
            this.lstSelectedSitesFlood.Location = new System.Drawing.Point(6, 19);
            this.lstSelectedSitesFlood.Name = "lstSelectedSitesFlood";
            this.lstSelectedSitesFlood.Size = new System.Drawing.Size(185, 229);
            this.lstSelectedSitesFlood.TabIndex = 0;
            //
            // btnExecuteFlood
            //
            this.btnExecuteFlood.BackColor = System.Drawing.Color.Transparent;
            this.btnExecuteFlood.BackgroundImage = global::CyviRix.Properties.Resources.execute_blue_gradient;
            this.btnExecuteFlood.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExecuteFlood.Location = new System.Drawing.Point(50, 254);
            this.btnExecuteFlood.Name = "btnExecuteFlood";
            this.btnExecuteFlood.Size = new System.Drawing.Size(100, 32);
            this.btnExecuteFlood.TabIndex = 0;
            this.btnExecuteFlood.Text = "";
            this.btnExecuteFlood.UseVisualStyleBackColor = false;
            this.btnExecuteFlood.Click += new System.EventHandler(this.ExecuteFlood);
            //
            // gbFloodQuotingSites
            //
            this.gbFloodQuotingSites.Controls.Add(this.clbFloodAvailableCarriers);
            this.gbFloodQuotingSites.Location = new System.Drawing.Point(1, 3);
            this.gbFloodQuotingSites.Name = "gbFloodQuotingSites";
            this.gbFloodQuotingSites.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.gbFloodQuotingSites.Size = new System.Drawing.Size(197, 248);
            this.gbFloodQuotingSites.TabIndex = 5;
            this.gbFloodQuotingSites.TabStop = false;
            this.gbFloodQuotingSites.Text = "Quoting Sites";
            //
            // clbFloodAvailableCarriers
            //
            this.clbFloodAvailableCarriers.CheckOnClick = true;
            this.clbFloodAvailableCarriers.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clbFloodAvailableCarriers.FormattingEnabled = true;
            this.clbFloodAvailableCarriers.Location = new System.Drawing.Point(6, 19);
            this.clbFloodAvailableCarriers.Name = "clbFloodAvailableCarriers";
            this.clbFloodAvailableCarriers.Size = new System.Drawing.Size(185, 220);
            this.clbFloodAvailableCarriers.Sorted = true;
            this.clbFloodAvailableCarriers.TabIndex = 10;
            this.clbFloodAvailableCarriers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxFlood_ItemCheck);
            //
            // lblFloodId
            //
            this.lblFloodId.AutoSize = true;
            this.lblFloodId.Location = new System.Drawing.Point(1250, 8);
            this.lblFloodId.Name = "lblFloodId";
            this.lblFloodId.Size = new System.Drawing.Size(0, 19);
            this.lblFloodId.TabIndex = 0;
            this.lblFloodId.Text = "";
        }
    }
}
