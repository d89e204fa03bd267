/*
 * Lays out the coverage input panels in flow containers and hooks up their change, key and leave
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : System.Windows.Forms.Form
    {
        private void InitializeComponentPart9()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormQuoteRush));

            //  
            // flpCoverageInfo
            //  
            this.flpCoverageInfo.BackColor = System.Drawing.Color.LightBlue;
            this.flpCoverageInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpCoverageInfo.Controls.Add(this.pnlCoverageA);
            this.flpCoverageInfo.Controls.Add(this.pnlCoverageB);
            this.flpCoverageInfo.Controls.Add(this.pnlCoverageC);
            this.flpCoverageInfo.Controls.Add(this.pnlCoverageD);
            this.flpCoverageInfo.Controls.Add(this.pnlCoverageE);
            this.flpCoverageInfo.Controls.Add(this.pnlCoverageF);
            this.flpCoverageInfo.Controls.Add(this.pnlHurricaneDeductible);
            this.flpCoverageInfo.Controls.Add(this.pnlNamedStormDeductible);
            this.flpCoverageInfo.Controls.Add(this.pnlWindHailDeductible);
            this.flpCoverageInfo.Controls.Add(this.pnlAllOtherPerils);
            this.flpCoverageInfo.Controls.Add(this.pnlPropertyCurrentlyInsured);
            this.flpCoverageInfo.Controls.Add(this.pnlPropertyLapses);
            this.flpCoverageInfo.Controls.Add(this.pnlPriorLiability);
            this.flpCoverageInfo.Controls.Add(this.pnlCurrentOrPriorCarrier);
            this.flpCoverageInfo.Controls.Add(this.pnlCurrentPolicyNumber);
            this.flpCoverageInfo.Controls.Add(this.pnlCurrentAnnualPremium);
            this.flpCoverageInfo.Controls.Add(this.pnlYearsWithCurrentCarrier);
            this.flpCoverageInfo.Controls.Add(this.pnlEffectiveDate);
            this.flpCoverageInfo.Controls.Add(this.pnlCurrentPolicyExpirationDate);
            this.flpCoverageInfo.Controls.Add(this.pnlBillTo);
            this.flpCoverageInfo.Controls.Add(this.pnlPreviousClaims);
            this.flpCoverageInfo.Controls.Add(this.pnlClaimNotes);
            this.flpCoverageInfo.Controls.Add(this.pnlLuxuryItems);
            this.flpCoverageInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpCoverageInfo.Location = new System.Drawing.Point(0, 1058);
            this.flpCoverageInfo.Name = "flpCoverageInfo";
            this.flpCoverageInfo.Size = new System.Drawing.Size(1334, 308);
            this.flpCoverageInfo.TabIndex = 12;
            //  
            // pnlCoverageA
            //  
            this.pnlCoverageA.BackColor = System.Drawing.Color.Wheat;
            this.pnlCoverageA.Controls.Add(this.chkCovAFromClient);
            this.pnlCoverageA.Controls.Add(this.picCalcCovA);
            this.pnlCoverageA.Controls.Add(this.lvlCoverageA);
            this.pnlCoverageA.Controls.Add(this.txtCoverageA);
            this.pnlCoverageA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCoverageA.Location = new System.Drawing.Point(3, 3);
            this.pnlCoverageA.Name = "pnlCoverageA";
            this.pnlCoverageA.Size = new System.Drawing.Size(303, 50);
            this.pnlCoverageA.TabIndex = 0;
            //  
            // chkCovAFromClient
            //  
            this.chkCovAFromClient.AutoSize = true;
            this.chkCovAFromClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.chkCovAFromClient.Location = new System.Drawing.Point(162, 2);
            this.chkCovAFromClient.Name = "chkCovAFromClient";
            this.chkCovAFromClient.Size = new System.Drawing.Size(141, 21);
            this.chkCovAFromClient.TabIndex = 1;
            this.chkCovAFromClient.Text = "Provided by Client";
            this.chkCovAFromClient.UseVisualStyleBackColor = true;
            //  
            // picCalcCovA
            //  
            this.picCalcCovA.Image = global::CyviRix.Properties.Resources.calculator;
            this.picCalcCovA.Location = new System.Drawing.Point(126, 1);
            this.picCalcCovA.Name = "picCalcCovA";
            this.picCalcCovA.Size = new System.Drawing.Size(21, 21);
            this.picCalcCovA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCalcCovA.TabIndex = 110;
            this.picCalcCovA.TabStop = false;
            this.tooltipHelpText.SetToolTip(this.picCalcCovA, "Coverage A Calculator");
            this.picCalcCovA.Click += new System.EventHandler(this.picCalcCovA_Click);
            //  
            // lvlCoverageA
            //  
            this.lvlCoverageA.AutoSize = true;
            this.lvlCoverageA.Dock = System.Windows.Forms.DockStyle.Top;
            this.lvlCoverageA.Location = new System.Drawing.Point(0, 0);
            this.lvlCoverageA.Name = "lvlCoverageA";
            this.lvlCoverageA.Size = new System.Drawing.Size(124, 20);
            this.lvlCoverageA.TabIndex = 0;
            this.lvlCoverageA.Text = "Cov A (Dwelling)";
            //  
            // txtCoverageA
            //  
            this.txtCoverageA.BackColor = System.Drawing.Color.Azure;
            this.txtCoverageA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCoverageA.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCoverageA.Location = new System.Drawing.Point(0, 24);
            this.txtCoverageA.Name = "txtCoverageA";
            this.txtCoverageA.Size = new System.Drawing.Size(303, 26);
            this.txtCoverageA.TabIndex = 0;
            this.txtCoverageA.Tag = "Coverage A";
            this.txtCoverageA.TextChanged += new System.EventHandler(this.txtCoverageA_TextChanged);
            this.txtCoverageA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            this.txtCoverageA.Leave += new System.EventHandler(this.txtCoverageA_Leave);
            //  
            // pnlCoverageB
            //  
            this.pnlCoverageB.BackColor = System.Drawing.Color.Wheat;
            this.pnlCoverageB.Controls.Add(this.cboCoverageBPercent);
            this.pnlCoverageB.Controls.Add(this.lblCoverageB);
            this.pnlCoverageB.Controls.Add(this.txtCoverageB);
            this.pnlCoverageB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCoverageB.Location = new System.Drawing.Point(312, 3);
            this.pnlCoverageB.Name = "pnlCoverageB";
            this.pnlCoverageB.Size = new System.Drawing.Size(198, 50);
            this.pnlCoverageB.TabIndex = 1;
            //  
            // cboCoverageBPercent
            //  
            this.cboCoverageBPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCoverageBPercent.FormattingEnabled = true;
            this.cboCoverageBPercent.Location = new System.Drawing.Point(133, 2);
            this.cboCoverageBPercent.Name = "cboCoverageBPercent";
            this.cboCoverageBPercent.Size = new System.Drawing.Size(64, 21);
            this.cboCoverageBPercent.TabIndex = 0;
            this.cboCoverageBPercent.Tag = "Coverage B Percent";
            this.cboCoverageBPercent.SelectedIndexChanged += new System.EventHandler(this.cboCoverageBPercent_SelectedIndexChanged);
            this.cboCoverageBPercent.TextChanged += new EventHandler(CboCoverageBPercent_TextChanged);
            //  
            // lblCoverageB
            //  
            this.lblCoverageB.AutoSize = true;
            this.lblCoverageB.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCoverageB.Location = new System.Drawing.Point(0, 0);
            this.lblCoverageB.Name = "lblCoverageB";
            this.lblCoverageB.Size = new System.Drawing.Size(130, 20);
            this.lblCoverageB.TabIndex = 0;
            this.lblCoverageB.Text = "Cov B (Other Str)";
            //  
            // txtCoverageB
            //  
            this.txtCoverageB.BackColor = System.Drawing.Color.Azure;
            this.txtCoverageB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCoverageB.Location = new System.Drawing.Point(0, 24);
            this.txtCoverageB.Name = "txtCoverageB";
            this.txtCoverageB.Size = new System.Drawing.Size(127, 26);
            this.txtCoverageB.TabIndex = 1;
            this.txtCoverageB.Tag = "Coverage B";
            this.txtCoverageB.TextChanged += new System.EventHandler(this.TxtCoverageB_TextChanged);
            this.txtCoverageB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCoverageB_KeyDown);
            this.txtCoverageB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoverageB_KeyPress);
            this.txtCoverageB.Leave += new System.EventHandler(this.txtCoverageB_Leave);
            //  
            // pnlCoverageC
            //  
            this.pnlCoverageC.BackColor = System.Drawing.Color.Wheat;
            this.pnlCoverageC.Controls.Add(this.cboCoverageCPercent);
            this.pnlCoverageC.Controls.Add(this.lblCoverageC);
            this.pnlCoverageC.Controls.Add(this.txtCoverageC);
            this.pnlCoverageC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCoverageC.Location = new System.Drawing.Point(516, 3);
            this.pnlCoverageC.Name = "pnlCoverageC";
            this.pnlCoverageC.Size = new System.Drawing.Size(199, 50);
            this.pnlCoverageC.TabIndex = 2;
            //  
            // cboCoverageCPercent
            //  
            this.cboCoverageCPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCoverageCPercent.FormattingEnabled = true;
            this.cboCoverageCPercent.Location = new System.Drawing.Point(133, 2);
            this.cboCoverageCPercent.Name = "cboCoverageCPercent";
            this.cboCoverageCPercent.Size = new System.Drawing.Size(64, 21);
            this.cboCoverageCPercent.TabIndex = 0;
            this.cboCoverageCPercent.Tag = "Coverage C Percent";
            this.cboCoverageCPercent.SelectedIndexChanged += new System.EventHandler(this.cboCoverageCPercent_SelectedIndexChanged);
            this.cboCoverageCPercent.TextChanged += new EventHandler(CboCoverageCPercent_TextChanged);
            //  
            // lblCoverageC
            //  
            this.lblCoverageC.AutoSize = true;
            this.lblCoverageC.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCoverageC.Location = new System.Drawing.Point(0, 0);
            this.lblCoverageC.Name = "lblCoverageC";
            this.lblCoverageC.Size = new System.Drawing.Size(134, 20);
            this.lblCoverageC.TabIndex = 0;
            this.lblCoverageC.Text = "Cov C (Pers Prop)";
            //  
            // txtCoverageC
            //  
            this.txtCoverageC.BackColor = System.Drawing.Color.Azure;
            this.txtCoverageC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCoverageC.Location = new System.Drawing.Point(0, 24);
            this.txtCoverageC.Name = "txtCoverageC";
            this.txtCoverageC.Size = new System.Drawing.Size(127, 26);
            this.txtCoverageC.TabIndex = 1;
            this.txtCoverageC.Tag = "Coverage C";
            this.txtCoverageC.TextChanged += new System.EventHandler(this.txtCoverageC_TextChanged);
            this.txtCoverageC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCoverageC_KeyDown);
            this.txtCoverageC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoverageC_KeyPress);
            this.txtCoverageC.Leave += new System.EventHandler(this.txtCoverageC_Leave);
            //  
            // pnlCoverageD
            //  
            this.pnlCoverageD.BackColor = System.Drawing.Color.Wheat;
            this.pnlCoverageD.Controls.Add(this.txtCoverageD);
            this.pnlCoverageD.Controls.Add(this.cboCoverageDPercent);
            this.pnlCoverageD.Controls.Add(this.lblCoverageD);
            this.pnlCoverageD.Location = new System.Drawing.Point(721, 3);
            this.pnlCoverageD.Name = "pnlCoverageD";
            this.pnlCoverageD.Size = new System.Drawing.Size(176, 50);
            this.pnlCoverageD.TabIndex = 3;
            //  
            // txtCoverageD
            //  
            this.txtCoverageD.BackColor = System.Drawing.Color.Azure;
            this.txtCoverageD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCoverageD.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtCoverageD.Location = new System.Drawing.Point(1, 24);
            this.txtCoverageD.Name = "txtCoverageD";
            this.txtCoverageD.Size = new System.Drawing.Size(97, 26);
            this.txtCoverageD.TabIndex = 1;
            this.txtCoverageD.Tag = "Coverage D";
            this.txtCoverageD.TextChanged += new System.EventHandler(this.TxtCoverageD_TextChanged);
            this.txtCoverageD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCoverageD_KeyDown);
            this.txtCoverageD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCoverageD_KeyPress);
            this.txtCoverageD.Leave += new System.EventHandler(this.txtCoverageD_Leave);
            //  
            // cboCoverageDPercent
            //  
            this.cboCoverageDPercent.FormattingEnabled = true;
            this.cboCoverageDPercent.Location = new System.Drawing.Point(103, 0);
            this.cboCoverageDPercent.Name = "cboCoverageDPercent";
            this.cboCoverageDPercent.Size = new System.Drawing.Size(74, 21);
            this.cboCoverageDPercent.TabIndex = 0;
            this.cboCoverageDPercent.Tag = "Coverage D Percent";
            this.cboCoverageDPercent.SelectedIndexChanged += new System.EventHandler(this.cboCoverageDPercent_SelectedIndexChanged);
            this.cboCoverageDPercent.TextChanged += new EventHandler(CboCoverageDPercent_TextChanged);
            //  
            // lblCoverageD
            //  
            this.lblCoverageD.AutoSize = true;
            this.lblCoverageD.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblCoverageD.Location = new System.Drawing.Point(1, 0);
            this.lblCoverageD.Name = "lblCoverageD";
            this.lblCoverageD.Size = new System.Drawing.Size(99, 20);
            this.lblCoverageD.TabIndex = 0;
            this.lblCoverageD.Text = "Cov D (LOU)";
            //  
            // pnlCoverageE
            //  
            this.pnlCoverageE.BackColor = System.Drawing.Color.Wheat;
            this.pnlCoverageE.Controls.Add(this.cboCoverageE);
            this.pnlCoverageE.Controls.Add(this.lblCoverageE);
            this.pnlCoverageE.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCoverageE.Location = new System.Drawing.Point(903, 3);
            this.pnlCoverageE.Name = "pnlCoverageE";
            this.pnlCoverageE.Size = new System.Drawing.Size(169, 50);
            this.pnlCoverageE.TabIndex = 4;
            //  
            // cboCoverageE
            //  
            this.cboCoverageE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCoverageE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCoverageE.BackColor = System.Drawing.Color.Azure;
            this.cboCoverageE.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboCoverageE.FormattingEnabled = true;
            this.cboCoverageE.Location = new System.Drawing.Point(0, 22);
            this.cboCoverageE.Name = "cboCoverageE";
            this.cboCoverageE.Size = new System.Drawing.Size(169, 28);
            this.cboCoverageE.TabIndex = 0;
            this.cboCoverageE.Tag = "Coverage E";
            this.cboCoverageE.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //  
            // lblCoverageE
            //  
            this.lblCoverageE.AutoSize = true;
            this.lblCoverageE.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCoverageE.Location = new System.Drawing.Point(0, 0);
            this.lblCoverageE.Name = "lblCoverageE";
            this.lblCoverageE.Size = new System.Drawing.Size(131, 20);
            this.lblCoverageE.TabIndex = 0;
            this.lblCoverageE.Text = "Cov E (Pers Liab)";
            //  
            // pnlCoverageF
            //  
            this.pnlCoverageF.BackColor = System.Drawing.Color.Wheat;
            this.pnlCoverageF.Controls.Add(this.cboCoverageF);
            this.pnlCoverageF.Controls.Add(this.lblCoverageF);
            this.pnlCoverageF.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCoverageF.Location = new System.Drawing.Point(1078, 3);
            this.pnlCoverageF.Name = "pnlCoverageF";
            this.pnlCoverageF.Size = new System.Drawing.Size(151, 50);
            this.pnlCoverageF.TabIndex = 5;
            //  
            // cboCoverageF
            //  
            this.cboCoverageF.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCoverageF.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCoverageF.BackColor = System.Drawing.Color.Azure;
            this.cboCoverageF.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboCoverageF.FormattingEnabled = true;
            this.cboCoverageF.Location = new System.Drawing.Point(0, 22);
            this.cboCoverageF.Name = "cboCoverageF";
            this.cboCoverageF.Size = new System.Drawing.Size(151, 28);
            this.cboCoverageF.TabIndex = 0;
            this.cboCoverageF.Tag = "Coverage F";
            this.cboCoverageF.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //  
            // lblCoverageF
            //  
            this.lblCoverageF.AutoSize = true;
            this.lblCoverageF.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCoverageF.Location = new System.Drawing.Point(0, 0);
            this.lblCoverageF.Name = "lblCoverageF";
            this.lblCoverageF.Size = new System.Drawing.Size(118, 20);
            this.lblCoverageF.TabIndex = 0;
            this.lblCoverageF.Text = "Cov F (Medical)";
            //  
            // pnlHurricaneDeductible
            //  
            this.pnlHurricaneDeductible.BackColor = System.Drawing.Color.Wheat;
            this.pnlHurricaneDeductible.Controls.Add(this.cboHurricaneDeductible);
            this.pnlHurricaneDeductible.Controls.Add(this.lblHurricaneDeductible);
            this.pnlHurricaneDeductible.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHurricaneDeductible.Location = new System.Drawing.Point(3, 59);
            this.pnlHurricaneDeductible.Name = "pnlHurricaneDeductible";
            this.pnlHurricaneDeductible.Size = new System.Drawing.Size(172, 50);
            this.pnlHurricaneDeductible.TabIndex = 6;
            //  
            // cboHurricaneDeductible
            //  
            this.cboHurricaneDeductible.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboHurricaneDeductible.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboHurricaneDeductible.BackColor = System.Drawing.Color.Azure;
            this.cboHurricaneDeductible.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboHurricaneDeductible.FormattingEnabled = true;
            this.cboHurricaneDeductible.Location = new System.Drawing.Point(0, 22);
            this.cboHurricaneDeductible.Name = "cboHurricaneDeductible";
            this.cboHurricaneDeductible.Size = new System.Drawing.Size(172, 28);
            this.cboHurricaneDeductible.TabIndex = 0;
            this.cboHurricaneDeductible.Tag = "Hurricane Deductible";
            this.cboHurricaneDeductible.SelectedIndexChanged += new System.EventHandler(this.cboHurricaneDeductible_SelectedIndexChanged);
            this.cboHurricaneDeductible.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //  
            // lblHurricaneDeductible
            //  
            this.lblHurricaneDeductible.AutoSize = true;
            this.lblHurricaneDeductible.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHurricaneDeductible.Location = new System.Drawing.Point(0, 0);
            this.lblHurricaneDeductible.Name = "lblHurricaneDeductible";
            this.lblHurricaneDeductible.Size = new System.Drawing.Size(112, 20);
            this.lblHurricaneDeductible.TabIndex = 0;
            this.lblHurricaneDeductible.Text = "Hurricane Ded";
            //  
            // pnlNamedStormDeductible
            //  
            this.pnlNamedStormDeductible.BackColor = System.Drawing.Color.Wheat;
            this.pnlNamedStormDeductible.Controls.Add(this.cboNamedStormDeductible);
            this.pnlNamedStormDeductible.Controls.Add(this.lblNamedStorm);
            this.pnlNamedStormDeductible.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlNamedStormDeductible.Location = new System.Drawing.Point(181, 59);
            this.pnlNamedStormDeductible.Name = "pnlNamedStormDeductible";
            this.pnlNamedStormDeductible.Size = new System.Drawing.Size(157, 50);
            this.pnlNamedStormDeductible.TabIndex = 7;
            //  
            // cboNamedStormDeductible
            //  
            this.cboNamedStormDeductible.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboNamedStormDeductible.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboNamedStormDeductible.BackColor = System.Drawing.Color.Azure;
            this.cboNamedStormDeductible.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboNamedStormDeductible.FormattingEnabled = true;
            this.cboNamedStormDeductible.Location = new System.Drawing.Point(0, 22);
            this.cboNamedStormDeductible.Name = "cboNamedStormDeductible";
            this.cboNamedStormDeductible.Size = new System.Drawing.Size(157, 28);
            this.cboNamedStormDeductible.TabIndex = 0;
            this.cboNamedStormDeductible.Tag = "Named Storm Deductible";
            this.cboNamedStormDeductible.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //  
            // lblNamedStorm
            //  
            this.lblNamedStorm.AutoSize = true;
            this.lblNamedStorm.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNamedStorm.Location = new System.Drawing.Point(0, 0);
            this.lblNamedStorm.Name = "lblNamedStorm";
            this.lblNamedStorm.Size = new System.Drawing.Size(141, 20);
            this.lblNamedStorm.TabIndex = 0;
            this.lblNamedStorm.Text = "Named Storm Ded";
            //  
            // pnlWindHailDeductible
            //  
            this.pnlWindHailDeductible.BackColor = System.Drawing.Color.Wheat;
            this.pnlWindHailDeductible.Controls.Add(this.cboWindHailDeductible);
            this.pnlWindHailDeductible.Controls.Add(this.lblWindHail);
            this.pnlWindHailDeductible.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWindHailDeductible.Location = new System.Drawing.Point(344, 59);
            this.pnlWindHailDeductible.Name = "pnlWindHailDeductible";
            this.pnlWindHailDeductible.Size = new System.Drawing.Size(145, 50);
            this.pnlWindHailDeductible.TabIndex = 8;
            //  
            // cboWindHailDeductible
            //  
            this.cboWindHailDeductible.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboWindHailDeductible.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboWindHailDeductible.BackColor = System.Drawing.Color.Azure;
            this.cboWindHailDeductible.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboWindHailDeductible.FormattingEnabled = true;
            this.cboWindHailDeductible.Location = new System.Drawing.Point(0, 22);
            this.cboWindHailDeductible.Name = "cboWindHailDeductible";
            this.cboWindHailDeductible.Size = new System.Drawing.Size(145, 28);
            this.cboWindHailDeductible.TabIndex = 0;
            this.cboWindHailDeductible.Tag = "Wind Hail Deductible";
            this.cboWindHailDeductible.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //  
            // lblWindHail
            //  
            this.lblWindHail.AutoSize = true;
            this.lblWindHail.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWindHail.Location = new System.Drawing.Point(0, 0);
            this.lblWindHail.Name = "lblWindHail";
            this.lblWindHail.Size = new System.Drawing.Size(110, 20);
            this.lblWindHail.TabIndex = 0;
            this.lblWindHail.Text = "Wind Hail Ded";
            //  
            // pnlAllOtherPerils
            //  
            this.pnlAllOtherPerils.BackColor = System.Drawing.Color.Wheat;
            this.pnlAllOtherPerils.Controls.Add(this.cboAllOtherPerils);
            this.pnlAllOtherPerils.Controls.Add(this.lblAllOtherPerils);
            this.pnlAllOtherPerils.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAllOtherPerils.Location = new System.Drawing.Point(495, 59);
            this.pnlAllOtherPerils.Name = "pnlAllOtherPerils";
            this.pnlAllOtherPerils.Size = new System.Drawing.Size(150, 50);
            this.pnlAllOtherPerils.TabIndex = 9;
            //  
            // cboAllOtherPerils
            //  
            this.cboAllOtherPerils.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAllOtherPerils.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAllOtherPerils.BackColor = System.Drawing.Color.Azure;
            this.cboAllOtherPerils.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboAllOtherPerils.FormattingEnabled = true;
            this.cboAllOtherPerils.Location = new System.Drawing.Point(0, 22);
            this.cboAllOtherPerils.Name = "cboAllOtherPerils";
            this.cboAllOtherPerils.Size = new System.Drawing.Size(150, 28);
            this.cboAllOtherPerils.TabIndex = 0;
            this.cboAllOtherPerils.Tag = "AOP Deductible";
            this.cboAllOtherPerils.SelectedIndexChanged += new System.EventHandler(this.cboAllOtherPerils_SelectedIndexChanged);
            this.cboAllOtherPerils.TextChanged += new System.EventHandler(this.cboAllotherPerils_TextChanged);
            //  
            // lblAllOtherPerils
            //  
            this.lblAllOtherPerils.AutoSize = true;
            this.lblAllOtherPerils.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAllOtherPerils.Location = new System.Drawing.Point(0, 0);
            this.lblAllOtherPerils.Name = "lblAllOtherPerils";
            this.lblAllOtherPerils.Size = new System.Drawing.Size(112, 20);
            this.lblAllOtherPerils.TabIndex = 0;
            this.lblAllOtherPerils.Text = "All Other Perils";
            //  
            // pnlPropertyCurrentlyInsured
            //  
            this.pnlPropertyCurrentlyInsured.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyCurrentlyInsured.Controls.Add(this.cboPropertyCurrentlyInsured);
            this.pnlPropertyCurrentlyInsured.Controls.Add(this.lblCurrentlyInsured);
            this.pnlPropertyCurrentlyInsured.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyCurrentlyInsured.Location = new System.Drawing.Point(651, 59);
            this.pnlPropertyCurrentlyInsured.Name = "pnlPropertyCurrentlyInsured";
            this.pnlPropertyCurrentlyInsured.Size = new System.Drawing.Size(150, 50);
            this.pnlPropertyCurrentlyInsured.TabIndex = 10;
            //  
            // cboPropertyCurrentlyInsured
            //  
            this.cboPropertyCurrentlyInsured.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPropertyCurrentlyInsured.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPropertyCurrentlyInsured.BackColor = System.Drawing.Color.Azure;
            this.cboPropertyCurrentlyInsured.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboPropertyCurrentlyInsured.FormattingEnabled = true;
            this.cboPropertyCurrentlyInsured.Location = new System.Drawing.Point(0, 22);
            this.cboPropertyCurrentlyInsured.Name = "cboPropertyCurrentlyInsured";
            this.cboPropertyCurrentlyInsured.Size = new System.Drawing.Size(150, 28);
            this.cboPropertyCurrentlyInsured.TabIndex = 0;
            this.cboPropertyCurrentlyInsured.Tag = "Currently Insured";
            this.cboPropertyCurrentlyInsured.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //  
            // lblCurrentlyInsured
            //  
            this.lblCurrentlyInsured.AutoSize = true;
            this.lblCurrentlyInsured.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCurrentlyInsured.Location = new System.Drawing.Point(0, 0);
            this.lblCurrentlyInsured.Name = "lblCurrentlyInsured";
            this.lblCurrentlyInsured.Size = new System.Drawing.Size(139, 20);
            this.lblCurrentlyInsured.TabIndex = 0;
            this.lblCurrentlyInsured.Text = "Currently Insured?";
            //  
            // pnlPropertyLapses
            //  
            this.pnlPropertyLapses.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyLapses.Controls.Add(this.cboAnyLapses);
            this.pnlPropertyLapses.Controls.Add(this.lblAnyLapses);
            this.pnlPropertyLapses.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyLapses.Location = new System.Drawing.Point(807, 59);
            this.pnlPropertyLapses.Name = "pnlPropertyLapses";
            this.pnlPropertyLapses.Size = new System.Drawing.Size(150, 50);
            this.pnlPropertyLapses.TabIndex = 11;
            this.pnlPropertyLapses.Tag = "Any Lapses";
            //  
            // cboAnyLapses
            //  
            this.cboAnyLapses.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAnyLapses.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAnyLapses.BackColor = System.Drawing.Color.Azure;
            this.cboAnyLapses.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboAnyLapses.FormattingEnabled = true;
            this.cboAnyLapses.Location = new System.Drawing.Point(0, 22);
            this.cboAnyLapses.Name = "cboAnyLapses";
            this.cboAnyLapses.Size = new System.Drawing.Size(150, 28);
            this.cboAnyLapses.TabIndex = 0;
            this.cboAnyLapses.Tag = "Any Lapses";
            this.cboAnyLapses.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //  
            // lblAnyLapses
            //  
            this.lblAnyLapses.AutoSize = true;
            this.lblAnyLapses.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAnyLapses.Location = new System.Drawing.Point(0, 0);
            this.lblAnyLapses.Name = "lblAnyLapses";
            this.lblAnyLapses.Size = new System.Drawing.Size(92, 20);
            this.lblAnyLapses.TabIndex = 0;
            this.lblAnyLapses.Text = "Any Lapses";
            //  
            // pnlPriorLiability
            //  
            this.pnlPriorLiability.BackColor = System.Drawing.Color.Wheat;
            this.pnlPriorLiability.Controls.Add(this.lblPriorLiabilityProperty);
            this.pnlPriorLiability.Controls.Add(this.cboPropertyPriorLiabilityLimits);
            this.pnlPriorLiability.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPriorLiability.Location = new System.Drawing.Point(963, 59);
            this.pnlPriorLiability.Name = "pnlPriorLiability";
            this.pnlPriorLiability.Size = new System.Drawing.Size(202, 50);
            this.pnlPriorLiability.TabIndex = 12;
            this.pnlPriorLiability.Visible = false;
            //  
            // lblPriorLiabilityProperty
            //  
            this.lblPriorLiabilityProperty.AutoSize = true;
            this.lblPriorLiabilityProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPriorLiabilityProperty.Location = new System.Drawing.Point(0, 0);
            this.lblPriorLiabilityProperty.Name = "lblPriorLiabilityProperty";
            this.lblPriorLiabilityProperty.Size = new System.Drawing.Size(141, 20);
            this.lblPriorLiabilityProperty.TabIndex = 0;
            this.lblPriorLiabilityProperty.Text = "Prior Liability Limits";
            //  
            // cboPropertyPriorLiabilityLimits
            //  
            this.cboPropertyPriorLiabilityLimits.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPropertyPriorLiabilityLimits.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPropertyPriorLiabilityLimits.BackColor = System.Drawing.Color.Azure;
            this.cboPropertyPriorLiabilityLimits.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboPropertyPriorLiabilityLimits.FormattingEnabled = true;
            this.cboPropertyPriorLiabilityLimits.Location = new System.Drawing.Point(0, 22);
            this.cboPropertyPriorLiabilityLimits.Name = "cboPropertyPriorLiabilityLimits";
            this.cboPropertyPriorLiabilityLimits.Size = new System.Drawing.Size(202, 28);
            this.cboPropertyPriorLiabilityLimits.TabIndex = 0;
            this.cboPropertyPriorLiabilityLimits.Tag = "Prior Liability Limits";
            this.cboPropertyPriorLiabilityLimits.SelectedIndexChanged += new System.EventHandler(this.cboPropertyPriorLiabilityLimits_SelectedIndexChanged);
            this.cboPropertyPriorLiabilityLimits.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //  
            // pnlCurrentOrPriorCarrier
            //  
            this.pnlCurrentOrPriorCarrier.BackColor = System.Drawing.Color.Wheat;
            this.pnlCurrentOrPriorCarrier.Controls.Add(this.cboCurrentCarrier);
            this.pnlCurrentOrPriorCarrier.Controls.Add(this.lblCurrentCarrier);
            this.pnlCurrentOrPriorCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCurrentOrPriorCarrier.Location = new System.Drawing.Point(3, 115);
            this.pnlCurrentOrPriorCarrier.Name = "pnlCurrentOrPriorCarrier";
            this.pnlCurrentOrPriorCarrier.Size = new System.Drawing.Size(330, 50);
            this.pnlCurrentOrPriorCarrier.TabIndex = 13;
            //  
            // cboCurrentCarrier
            //  
            this.cboCurrentCarrier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCurrentCarrier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCurrentCarrier.BackColor = System.Drawing.Color.Azure;
            this.cboCurrentCarrier.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboCurrentCarrier.FormattingEnabled = true;
            this.cboCurrentCarrier.Location = new System.Drawing.Point(0, 22);
            this.cboCurrentCarrier.Name = "cboCurrentCarrier";
            this.cboCurrentCarrier.Size = new System.Drawing.Size(330, 28);
            this.cboCurrentCarrier.TabIndex = 0;
            this.cboCurrentCarrier.Tag = "Current Carrier";
            //  
            // lblCurrentCarrier
            //  
            this.lblCurrentCarrier.AutoSize = true;
            this.lblCurrentCarrier.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCurrentCarrier.Location = new System.Drawing.Point(0, 0);
            this.lblCurrentCarrier.Name = "lblCurrentCarrier";
            this.lblCurrentCarrier.Size = new System.Drawing.Size(113, 20);
            this.lblCurrentCarrier.TabIndex = 0;
            this.lblCurrentCarrier.Text = "Current Carrier";
            //  
            // pnlCurrentPolicyNumber
            //  
            this.pnlCurrentPolicyNumber.BackColor = System.Drawing.Color.Wheat;
            this.pnlCurrentPolicyNumber.Controls.Add(this.txtPropertyCurrentPolicyNumber);
            this.pnlCurrentPolicyNumber.Controls.Add(this.lblCurrentPolicyNumber);
            this.pnlCurrentPolicyNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCurrentPolicyNumber.Location = new System.Drawing.Point(339, 115);
            this.pnlCurrentPolicyNumber.Name = "pnlCurrentPolicyNumber";
            this.pnlCurrentPolicyNumber.Size = new System.Drawing.Size(175, 50);
            this.pnlCurrentPolicyNumber.TabIndex = 14;
            //  
            // txtPropertyCurrentPolicyNumber
            //  
            this.txtPropertyCurrentPolicyNumber.BackColor = System.Drawing.Color.Azure;
            this.txtPropertyCurrentPolicyNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropertyCurrentPolicyNumber.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyCurrentPolicyNumber.Location = new System.Drawing.Point(0, 24);
            this.txtPropertyCurrentPolicyNumber.Name = "txtPropertyCurrentPolicyNumber";
            this.txtPropertyCurrentPolicyNumber.Size = new System.Drawing.Size(175, 26);
            this.txtPropertyCurrentPolicyNumber.TabIndex = 0;
            this.txtPropertyCurrentPolicyNumber.Tag = "Current Policy Number";
            //  
            // lblCurrentPolicyNumber
            //  
            this.lblCurrentPolicyNumber.AutoSize = true;
            this.lblCurrentPolicyNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCurrentPolicyNumber.Location = new System.Drawing.Point(0, 0);
            this.lblCurrentPolicyNumber.Name = "lblCurrentPolicyNumber";
            this.lblCurrentPolicyNumber.Size = new System.Drawing.Size(166, 20);
            this.lblCurrentPolicyNumber.TabIndex = 0;
            this.lblCurrentPolicyNumber.Text = "Current Policy Number";
            //  
            // pnlCurrentAnnualPremium
            //  
            this.pnlCurrentAnnualPremium.BackColor = System.Drawing.Color.Wheat;
            this.pnlCurrentAnnualPremium.Controls.Add(this.txtCurrentAnnualPremium);
            this.pnlCurrentAnnualPremium.Controls.Add(this.lnlCurrentPremium);
            this.pnlCurrentAnnualPremium.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCurrentAnnualPremium.Location = new System.Drawing.Point(520, 115);
            this.pnlCurrentAnnualPremium.Name = "pnlCurrentAnnualPremium";
            this.pnlCurrentAnnualPremium.Size = new System.Drawing.Size(194, 50);
            this.pnlCurrentAnnualPremium.TabIndex = 15;
            //  
            // txtCurrentAnnualPremium
            //  
            this.txtCurrentAnnualPremium.BackColor = System.Drawing.Color.Azure;
            this.txtCurrentAnnualPremium.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrentAnnualPremium.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCurrentAnnualPremium.Location = new System.Drawing.Point(0, 24);
            this.txtCurrentAnnualPremium.Name = "txtCurrentAnnualPremium";
            this.txtCurrentAnnualPremium.Size = new System.Drawing.Size(194, 26);
            this.txtCurrentAnnualPremium.TabIndex = 0;
            this.txtCurrentAnnualPremium.Tag = "Current Annual Premium";
            //  
            // lnlCurrentPremium
            //  
            this.lnlCurrentPremium.AutoSize = true;
            this.lnlCurrentPremium.Dock = System.Windows.Forms.DockStyle.Top;
            this.lnlCurrentPremium.Location = new System.Drawing.Point(0, 0);
            this.lnlCurrentPremium.Name = "lnlCurrentPremium";
            this.lnlCurrentPremium.Size = new System.Drawing.Size(182, 20);
            this.lnlCurrentPremium.TabIndex = 0;
            this.lnlCurrentPremium.Text = "Current Annual Premium";
            //  
            // pnlYearsWithCurrentCarrier
            //  
            this.pnlYearsWithCurrentCarrier.BackColor = System.Drawing.Color.Wheat;
            this.pnlYearsWithCurrentCarrier.Controls.Add(this.cboYearsWithCurrentCarrier);
            this.pnlYearsWithCurrentCarrier.Controls.Add(this.lblYearsWithCurrentCarrier);
            this.pnlYearsWithCurrentCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlYearsWithCurrentCarrier.Location = new System.Drawing.Point(720, 115);
            this.pnlYearsWithCurrentCarrier.Name = "pnlYearsWithCurrentCarrier";
            this.pnlYearsWithCurrentCarrier.Size = new System.Drawing.Size(200, 50);
            this.pnlYearsWithCurrentCarrier.TabIndex = 16;
            this.pnlYearsWithCurrentCarrier.Tag = "Any Lapses";
            this.pnlYearsWithCurrentCarrier.Visible = false;
            //  
            // cboYearsWithCurrentCarrier
            //  
            this.cboYearsWithCurrentCarrier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboYearsWithCurrentCarrier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboYearsWithCurrentCarrier.BackColor = System.Drawing.Color.Azure;
            this.cboYearsWithCurrentCarrier.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboYearsWithCurrentCarrier.FormattingEnabled = true;
            this.cboYearsWithCurrentCarrier.Location = new System.Drawing.Point(0, 22);
            this.cboYearsWithCurrentCarrier.Name = "cboYearsWithCurrentCarrier";
            this.cboYearsWithCurrentCarrier.Size = new System.Drawing.Size(200, 28);
            this.cboYearsWithCurrentCarrier.TabIndex = 0;
            this.cboYearsWithCurrentCarrier.Tag = "Any Lapses";
            //  
            // lblYearsWithCurrentCarrier
            //  
            this.lblYearsWithCurrentCarrier.AutoSize = true;
            this.lblYearsWithCurrentCarrier.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblYearsWithCurrentCarrier.Location = new System.Drawing.Point(0, 0);
            this.lblYearsWithCurrentCarrier.Name = "lblYearsWithCurrentCarrier";
            this.lblYearsWithCurrentCarrier.Size = new System.Drawing.Size(191, 20);
            this.lblYearsWithCurrentCarrier.TabIndex = 0;
            this.lblYearsWithCurrentCarrier.Text = "Years with Current Carrier";
            //  
            // pnlEffectiveDate
            //  
            this.pnlEffectiveDate.BackColor = System.Drawing.Color.Wheat;
            this.pnlEffectiveDate.Controls.Add(this.btnPropertyEffectiveDateNow);
            this.pnlEffectiveDate.Controls.Add(this.txtPropertyEffectiveDate);
            this.pnlEffectiveDate.Controls.Add(this.lblEffectiveDate);
            this.pnlEffectiveDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlEffectiveDate.Location = new System.Drawing.Point(926, 115);
            this.pnlEffectiveDate.Name = "pnlEffectiveDate";
            this.pnlEffectiveDate.Size = new System.Drawing.Size(150, 50);
            this.pnlEffectiveDate.TabIndex = 17;
            //  
            // btnPropertyEffectiveDateNow
            //  
            this.btnPropertyEffectiveDateNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPropertyEffectiveDateNow.Location = new System.Drawing.Point(108, 2);
            this.btnPropertyEffectiveDateNow.Name = "btnPropertyEffectiveDateNow";
            this.btnPropertyEffectiveDateNow.Size = new System.Drawing.Size(41, 20);
            this.btnPropertyEffectiveDateNow.TabIndex = 0;
            this.btnPropertyEffectiveDateNow.Text = "today";
            this.btnPropertyEffectiveDateNow.UseVisualStyleBackColor = true;
            this.btnPropertyEffectiveDateNow.Click += new System.EventHandler(this.btnPropertyEffectiveDateNow_Click);
            //  
            // txtPropertyEffectiveDate
            //  
            this.txtPropertyEffectiveDate.BackColor = System.Drawing.Color.Azure;
            this.txtPropertyEffectiveDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropertyEffectiveDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyEffectiveDate.Location = new System.Drawing.Point(0, 24);
            this.txtPropertyEffectiveDate.Name = "txtPropertyEffectiveDate";
            this.txtPropertyEffectiveDate.Size = new System.Drawing.Size(150, 26);
            this.txtPropertyEffectiveDate.TabIndex = 1;
            this.txtPropertyEffectiveDate.Tag = "Effective Date";
            this.tooltipHelpText.SetToolTip(this.txtPropertyEffectiveDate, "Format MM/DD/YYYY");
            this.txtPropertyEffectiveDate.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            this.txtPropertyEffectiveDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateCharsOnly);
            this.txtPropertyEffectiveDate.Leave += new System.EventHandler(this.txtPropertyEffectiveDate_Leave);
            //  
            // lblEffectiveDate
            //  
            this.lblEffectiveDate.AutoSize = true;
            this.lblEffectiveDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEffectiveDate.Location = new System.Drawing.Point(0, 0);
            this.lblEffectiveDate.Name = "lblEffectiveDate";
            this.lblEffectiveDate.Size = new System.Drawing.Size(110, 20);
            this.lblEffectiveDate.TabIndex = 0;
            this.lblEffectiveDate.Text = "Effective Date";
            //  
            // pnlCurrentPolicyExpirationDate
            //  
            this.pnlCurrentPolicyExpirationDate.BackColor = System.Drawing.Color.Wheat;
            this.pnlCurrentPolicyExpirationDate.Controls.Add(this.txtPropertyCurrentPolicyExpDate);
            this.pnlCurrentPolicyExpirationDate.Controls.Add(this.lblExpirationDate);
            this.pnlCurrentPolicyExpirationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCurrentPolicyExpirationDate.Location = new System.Drawing.Point(1082, 115);
            this.pnlCurrentPolicyExpirationDate.Name = "pnlCurrentPolicyExpirationDate";
            this.pnlCurrentPolicyExpirationDate.Size = new System.Drawing.Size(202, 50);
            this.pnlCurrentPolicyExpirationDate.TabIndex = 18;
            this.pnlCurrentPolicyExpirationDate.Leave += new System.EventHandler(this.txtPropertyCurrentPolicyExpDate_Leave);
            //  
            // txtPropertyCurrentPolicyExpDate
            //  
            this.txtPropertyCurrentPolicyExpDate.BackColor = System.Drawing.Color.Azure;
            this.txtPropertyCurrentPolicyExpDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropertyCurrentPolicyExpDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyCurrentPolicyExpDate.Location = new System.Drawing.Point(0, 24);
            this.txtPropertyCurrentPolicyExpDate.Name = "txtPropertyCurrentPolicyExpDate";
            this.txtPropertyCurrentPolicyExpDate.Size = new System.Drawing.Size(202, 26);
            this.txtPropertyCurrentPolicyExpDate.TabIndex = 0;
            this.txtPropertyCurrentPolicyExpDate.Tag = "Current Policy Exp Date";
            this.txtPropertyCurrentPolicyExpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateCharsOnly);
            this.txtPropertyCurrentPolicyExpDate.Leave += new System.EventHandler(this.txtPropertyCurrentPolicyExpDate_Leave);
            //  
            // lblExpirationDate
            //  
            this.lblExpirationDate.AutoSize = true;
            this.lblExpirationDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblExpirationDate.Location = new System.Drawing.Point(0, 0);
            this.lblExpirationDate.Name = "lblExpirationDate";
            this.lblExpirationDate.Size = new System.Drawing.Size(176, 20);
            this.lblExpirationDate.TabIndex = 0;
            this.lblExpirationDate.Text = "Current Policy Exp Date";
            //  
            // pnlBillTo
            //  
            this.pnlBillTo.BackColor = System.Drawing.Color.Wheat;
            this.pnlBillTo.Controls.Add(this.cboMortgage);
            this.pnlBillTo.Controls.Add(this.lblMortgage);
            this.pnlBillTo.Controls.Add(this.cboBillTo);
            this.pnlBillTo.Controls.Add(this.lblBillTo);
            this.pnlBillTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlBillTo.Location = new System.Drawing.Point(3, 171);
            this.pnlBillTo.Name = "pnlBillTo";
            this.pnlBillTo.Size = new System.Drawing.Size(281, 50);
            this.pnlBillTo.TabIndex = 19;
            //  
            // cboMortgage
            //  
            this.cboMortgage.BackColor = System.Drawing.Color.Azure;
            this.cboMortgage.FormattingEnabled = true;
            this.cboMortgage.Location = new System.Drawing.Point(0, 23);
            this.cboMortgage.Name = "cboMortgage";
            this.cboMortgage.Size = new System.Drawing.Size(121, 28);
            this.cboMortgage.TabIndex = 0;
            this.cboMortgage.Tag = "Mortgage";
            this.cboMortgage.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //  
            // lblMortgage
            //  
            this.lblMortgage.AutoSize = true;
            this.lblMortgage.Location = new System.Drawing.Point(2, 0);
            this.lblMortgage.Name = "lblMortgage";
            this.lblMortgage.Size = new System.Drawing.Size(77, 20);
            this.lblMortgage.TabIndex = 0;
            this.lblMortgage.Text = "Mortgage";
            //  
            // cboBillTo
            //  
            this.cboBillTo.BackColor = System.Drawing.Color.Azure;
            this.cboBillTo.FormattingEnabled = true;
            this.cboBillTo.Location = new System.Drawing.Point(131, 22);
            this.cboBillTo.Name = "cboBillTo";
            this.cboBillTo.Size = new System.Drawing.Size(152, 28);
            this.cboBillTo.TabIndex = 1;
            this.cboBillTo.Tag = "Bill To";
            this.cboBillTo.SelectedIndexChanged += new System.EventHandler(this.cboBillTo_SelectedIndexChanged);
            this.cboBillTo.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //  
            // lblBillTo
            //  
            this.lblBillTo.AutoSize = true;
            this.lblBillTo.Location = new System.Drawing.Point(137, 0);
            this.lblBillTo.Name = "lblBillTo";
            this.lblBillTo.Size = new System.Drawing.Size(51, 20);
            this.lblBillTo.TabIndex = 0;
            this.lblBillTo.Text = "Bill To";
            //  
            // pnlPreviousClaims
            //  
            this.pnlPreviousClaims.BackColor = System.Drawing.Color.Wheat;
            this.pnlPreviousClaims.Controls.Add(this.lblPreviousClaims);
            this.pnlPreviousClaims.Controls.Add(this.cboClaims);
            this.pnlPreviousClaims.Controls.Add(this.btnEditClaims);
            this.pnlPreviousClaims.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPreviousClaims.Location = new System.Drawing.Point(290, 171);
            this.pnlPreviousClaims.Name = "pnlPreviousClaims";
            this.pnlPreviousClaims.Size = new System.Drawing.Size(202, 50);
            this.pnlPreviousClaims.TabIndex = 20;
            //  
            // lblPreviousClaims
            //  
            this.lblPreviousClaims.AutoSize = true;
            this.lblPreviousClaims.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPreviousClaims.Location = new System.Drawing.Point(0, 0);
            this.lblPreviousClaims.Name = "lblPreviousClaims";
            this.lblPreviousClaims.Size = new System.Drawing.Size(120, 20);
            this.lblPreviousClaims.TabIndex = 0;
            this.lblPreviousClaims.Text = "Previous Claims";
            //  
            // cboClaims
            //  
            this.cboClaims.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboClaims.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboClaims.BackColor = System.Drawing.Color.Azure;
            this.cboClaims.FormattingEnabled = true;
            this.cboClaims.Location = new System.Drawing.Point(0, 22);
            this.cboClaims.Name = "cboClaims";
            this.cboClaims.Size = new System.Drawing.Size(120, 28);
            this.cboClaims.TabIndex = 0;
            this.cboClaims.Tag = "Previous Claims";
            this.cboClaims.SelectedIndexChanged += new System.EventHandler(this.cboClaims_SelectedIndexChanged);
            this.cboClaims.TextChanged += new System.EventHandler(this.cboClaims_TextChanged);
            //  
            // btnEditClaims
            //  
            this.btnEditClaims.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEditClaims.Location = new System.Drawing.Point(126, 8);
            this.btnEditClaims.Name = "btnEditClaims";
            this.btnEditClaims.Size = new System.Drawing.Size(71, 36);
            this.btnEditClaims.TabIndex = 1;
            this.btnEditClaims.Text = "Edit/View Claims";
            this.btnEditClaims.UseVisualStyleBackColor = true;
            this.btnEditClaims.Visible = false;
            this.btnEditClaims.Click += new System.EventHandler(this.btnEditClaims_Click);
            //  
            // pnlClaimNotes
            //  
            this.pnlClaimNotes.BackColor = System.Drawing.Color.Wheat;
            this.pnlClaimNotes.Controls.Add(this.lblPropertyNotes);
            this.pnlClaimNotes.Controls.Add(this.txtClaims);
            this.pnlClaimNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlClaimNotes.Location = new System.Drawing.Point(498, 171);
            this.pnlClaimNotes.Name = "pnlClaimNotes";
            this.pnlClaimNotes.Size = new System.Drawing.Size(300, 70);
            this.pnlClaimNotes.TabIndex = 21;
            //  
            // lblPropertyNotes
            //  
            this.lblPropertyNotes.AutoSize = true;
            this.lblPropertyNotes.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPropertyNotes.Location = new System.Drawing.Point(0, 0);
            this.lblPropertyNotes.Name = "lblPropertyNotes";
            this.lblPropertyNotes.Size = new System.Drawing.Size(51, 20);
            this.lblPropertyNotes.TabIndex = 0;
            this.lblPropertyNotes.Text = "Notes";
            //  
            // txtClaims
            //  
            this.txtClaims.BackColor = System.Drawing.Color.Azure;
            this.txtClaims.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtClaims.Location = new System.Drawing.Point(0, 20);
            this.txtClaims.Multiline = true;
            this.txtClaims.Name = "txtClaims";
            this.txtClaims.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtClaims.Size = new System.Drawing.Size(300, 50);
            this.txtClaims.TabIndex = 0;
            //  
            // pnlLuxuryItems
            //  
            this.pnlLuxuryItems.BackColor = System.Drawing.Color.Wheat;
            this.pnlLuxuryItems.Controls.Add(this.lblLuxuryItems);
            this.pnlLuxuryItems.Controls.Add(this.cboLuxuryItems);
            this.pnlLuxuryItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLuxuryItems.Location = new System.Drawing.Point(3, 247);
            this.pnlLuxuryItems.Name = "pnlLuxuryItems";
            this.pnlLuxuryItems.Size = new System.Drawing.Size(894, 56);
            this.pnlLuxuryItems.TabIndex = 22;
            //  
            // lblLuxuryItems
            //  
            this.lblLuxuryItems.Location = new System.Drawing.Point(5, 9);
            this.lblLuxuryItems.Name = "lblLuxuryItems";
            this.lblLuxuryItems.Size = new System.Drawing.Size(801, 40);
            this.lblLuxuryItems.TabIndex = 0;
            this.lblLuxuryItems.Text = resources.GetString("lblLuxuryItems.Text");
            //  
            // cboLuxuryItems
            //  
            this.cboLuxuryItems.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboLuxuryItems.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLuxuryItems.BackColor = System.Drawing.Color.Azure;
            this.cboLuxuryItems.FormattingEnabled = true;
            this.cboLuxuryItems.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboLuxuryItems.Location = new System.Drawing.Point(812, 16);
            this.cboLuxuryItems.Name = "cboLuxuryItems";
            this.cboLuxuryItems.Size = new System.Drawing.Size(76, 28);
            this.cboLuxuryItems.TabIndex = 0;
            this.tooltipHelpText.SetToolTip(this.cboLuxuryItems, "Special coverage question does not update the carrier sites.  This is for informa" +
        "tion only to verify agent discussed this with their customer.");
            this.cboLuxuryItems.TextChanged += new System.EventHandler(this.cboLuxuryItems_TextChanged);
            //  
            // pnlCoverageInformation
            //  
            this.pnlCoverageInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlCoverageInformation.BackColor = System.Drawing.Color.Gold;
            this.pnlCoverageInformation.Controls.Add(this.chkPriorSinkholeActivity);
            this.pnlCoverageInformation.Controls.Add(this.lblCoverageInformation);
            this.pnlCoverageInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCoverageInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCoverageInformation.Location = new System.Drawing.Point(0, 1026);
            this.pnlCoverageInformation.Name = "pnlCoverageInformation";
            this.pnlCoverageInformation.Padding = new System.Windows.Forms.Padding(6);
            this.pnlCoverageInformation.Size = new System.Drawing.Size(1334, 32);
            this.pnlCoverageInformation.TabIndex = 11;
            //  
            // chkPriorSinkholeActivity
            //  
            this.chkPriorSinkholeActivity.AutoSize = true;
            this.chkPriorSinkholeActivity.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkPriorSinkholeActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPriorSinkholeActivity.Location = new System.Drawing.Point(169, 6);
            this.chkPriorSinkholeActivity.Name = "chkPriorSinkholeActivity";
            this.chkPriorSinkholeActivity.Size = new System.Drawing.Size(247, 20);
            this.chkPriorSinkholeActivity.TabIndex = 0;
            this.chkPriorSinkholeActivity.Text = "Has had prior sinkhole activity";
            this.chkPriorSinkholeActivity.UseVisualStyleBackColor = true;
            this.chkPriorSinkholeActivity.Visible = false;
            //  
            // lblCoverageInformation
            //  
            this.lblCoverageInformation.AutoSize = true;
            this.lblCoverageInformation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCoverageInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCoverageInformation.Location = new System.Drawing.Point(6, 6);
            this.lblCoverageInformation.Margin = new System.Windows.Forms.Padding(3);
            this.lblCoverageInformation.Name = "lblCoverageInformation";
            this.lblCoverageInformation.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.lblCoverageInformation.Size = new System.Drawing.Size(163, 18);
            this.lblCoverageInformation.TabIndex = 0;
            this.lblCoverageInformation.Text = "Coverage Information";
            //  
            // flpWindMitOtherStates
            //  
            this.flpWindMitOtherStates.AutoSize = true;
            this.flpWindMitOtherStates.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpWindMitOtherStates.Controls.Add(this.pnlOpeningProtectionTX);
            this.flpWindMitOtherStates.Controls.Add(this.pnlWPI8);
            this.flpWindMitOtherStates.Controls.Add(this.pnlImpactResistantRoof);
            this.flpWindMitOtherStates.Controls.Add(this.pnlIBHS);
            this.flpWindMitOtherStates.Controls.Add(this.pnlInspectionDateTX);
            this.flpWindMitOtherStates.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpWindMitOtherStates.Location = new System.Drawing.Point(0, 964);
            this.flpWindMitOtherStates.Name = "flpWindMitOtherStates";
            this.flpWindMitOtherStates.Size = new System.Drawing.Size(1334, 62);
            this.flpWindMitOtherStates.TabIndex = 10;
            //  
            // pnlOpeningProtectionTX
            //  
            this.pnlOpeningProtectionTX.BackColor = System.Drawing.Color.Wheat;
            this.pnlOpeningProtectionTX.Controls.Add(this.cboOpeningProtectionTX);
            this.pnlOpeningProtectionTX.Controls.Add(this.lblOpeningProtectionTX);
            this.pnlOpeningProtectionTX.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlOpeningProtectionTX.Location = new System.Drawing.Point(3, 3);
            this.pnlOpeningProtectionTX.Name = "pnlOpeningProtectionTX";
            this.pnlOpeningProtectionTX.Size = new System.Drawing.Size(206, 54);
            this.pnlOpeningProtectionTX.TabIndex = 0;
            //  
            // cboOpeningProtectionTX
            //  
            this.cboOpeningProtectionTX.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboOpeningProtectionTX.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboOpeningProtectionTX.BackColor = System.Drawing.Color.Azure;
            this.cboOpeningProtectionTX.FormattingEnabled = true;
            this.cboOpeningProtectionTX.Items.AddRange(new object[] {
            "",
            "Unknown or None",
            "All Openings protected",
            "Only Windows protected"});
            this.cboOpeningProtectionTX.Location = new System.Drawing.Point(2, 26);
            this.cboOpeningProtectionTX.Name = "cboOpeningProtectionTX";
            this.cboOpeningProtectionTX.Size = new System.Drawing.Size(201, 28);
            this.cboOpeningProtectionTX.TabIndex = 0;
            this.cboOpeningProtectionTX.Tag = "Opening Protection";
            //  
            // lblOpeningProtectionTX
            //  
            this.lblOpeningProtectionTX.AutoSize = true;
            this.lblOpeningProtectionTX.Location = new System.Drawing.Point(-1, 0);
            this.lblOpeningProtectionTX.Name = "lblOpeningProtectionTX";
            this.lblOpeningProtectionTX.Size = new System.Drawing.Size(145, 20);
            this.lblOpeningProtectionTX.TabIndex = 0;
            this.lblOpeningProtectionTX.Text = "Opening Protection";
            //  
            // pnlWPI8
            //  
            this.pnlWPI8.BackColor = System.Drawing.Color.Wheat;
            this.pnlWPI8.Controls.Add(this.chkWPI8);
            this.pnlWPI8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlWPI8.Location = new System.Drawing.Point(215, 3);
            this.pnlWPI8.Name = "pnlWPI8";
            this.pnlWPI8.Size = new System.Drawing.Size(85, 54);
            this.pnlWPI8.TabIndex = 1;
            //  
            // chkWPI8
            //  
            this.chkWPI8.AutoSize = true;
            this.chkWPI8.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkWPI8.Location = new System.Drawing.Point(0, 0);
            this.chkWPI8.Name = "chkWPI8";
            this.chkWPI8.Size = new System.Drawing.Size(72, 54);
            this.chkWPI8.TabIndex = 0;
            this.chkWPI8.Text = "WPI-8";
            this.chkWPI8.UseVisualStyleBackColor = true;
            //  
            // pnlImpactResistantRoof
            //  
            this.pnlImpactResistantRoof.BackColor = System.Drawing.Color.Wheat;
            this.pnlImpactResistantRoof.Controls.Add(this.cboImpactResistantRoof);
            this.pnlImpactResistantRoof.Controls.Add(this.lblImpactResistantRoof);
            this.pnlImpactResistantRoof.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlImpactResistantRoof.Location = new System.Drawing.Point(306, 3);
            this.pnlImpactResistantRoof.Name = "pnlImpactResistantRoof";
            this.pnlImpactResistantRoof.Size = new System.Drawing.Size(180, 54);
            this.pnlImpactResistantRoof.TabIndex = 2;
            //  
            // cboImpactResistantRoof
            //  
            this.cboImpactResistantRoof.BackColor = System.Drawing.Color.Azure;
            this.cboImpactResistantRoof.FormattingEnabled = true;
            this.cboImpactResistantRoof.Items.AddRange(new object[] {
            "",
            "None",
            "Class 1",
            "Class 2",
            "Class 3",
            "Class 4"});
            this.cboImpactResistantRoof.Location = new System.Drawing.Point(3, 26);
            this.cboImpactResistantRoof.Name = "cboImpactResistantRoof";
            this.cboImpactResistantRoof.Size = new System.Drawing.Size(176, 28);
            this.cboImpactResistantRoof.TabIndex = 0;
            this.cboImpactResistantRoof.Tag = "Impact Resistant Roof";
            //  
            // lblImpactResistantRoof
            //  
            this.lblImpactResistantRoof.AutoSize = true;
            this.lblImpactResistantRoof.Location = new System.Drawing.Point(3, 3);
            this.lblImpactResistantRoof.Name = "lblImpactResistantRoof";
            this.lblImpactResistantRoof.Size = new System.Drawing.Size(173, 20);
            this.lblImpactResistantRoof.TabIndex = 0;
            this.lblImpactResistantRoof.Text = "Impact Resistant  Roof";
            //  
            // pnlIBHS
            //  
            this.pnlIBHS.BackColor = System.Drawing.Color.Wheat;
        }
    }
}
