/*
 * Sets layout, fonts, colors and event handlers for the credit, endorsement and security controls
 * on the Home tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using System.Text;
using System.Drawing;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// The flood tooltip text is read from the resources of FormQuoteRush, not those of this
        /// form.
        /// </summary>
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormQuoteRush));
            this.pnlMilitaryDiscount.Size = new System.Drawing.Size(100, 50);
            this.pnlMilitaryDiscount.TabIndex = 14;
            //
            // chkMilitaryDiscount
            //
            this.chkMilitaryDiscount.AutoSize = true;
            this.chkMilitaryDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMilitaryDiscount.Location = new System.Drawing.Point(4, 4);
            this.chkMilitaryDiscount.Name = "chkMilitaryDiscount";
            this.chkMilitaryDiscount.Size = new System.Drawing.Size(91, 44);
            this.chkMilitaryDiscount.TabIndex = 1;
            this.chkMilitaryDiscount.Tag = "Applicant Military Discount";
            this.chkMilitaryDiscount.Text = "Military\nDiscount";
            this.chkMilitaryDiscount.UseVisualStyleBackColor = true;
            // 
            // pnlCreditPermission
            // 
            this.pnlCreditPermission.BackColor = System.Drawing.Color.Wheat;
            this.pnlCreditPermission.Controls.Add(this.cboCreditPermission);
            this.pnlCreditPermission.Controls.Add(this.lblCreditPermission);
            this.pnlCreditPermission.Location = new System.Drawing.Point(1147, 59);
            this.pnlCreditPermission.Name = "pnlCreditPermission";
            this.pnlCreditPermission.Size = new System.Drawing.Size(139, 50);
            this.pnlCreditPermission.TabIndex = 13;
            // 
            // cboCreditPermission
            // 
            this.cboCreditPermission.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCreditPermission.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCreditPermission.BackColor = System.Drawing.Color.Azure;
            this.cboCreditPermission.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboCreditPermission.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cboCreditPermission.FormattingEnabled = true;
            this.cboCreditPermission.Items.AddRange(new object[] {
            "",
            "Yes",
            "No",
            "Only If Required"});
            this.cboCreditPermission.Location = new System.Drawing.Point(0, 22);
            this.cboCreditPermission.Name = "cboCreditPermission";
            this.cboCreditPermission.Size = new System.Drawing.Size(139, 28);
            this.cboCreditPermission.TabIndex = 0;
            this.cboCreditPermission.Tag = "Credit Permission";
            this.cboCreditPermission.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblCreditPermission
            // 
            this.lblCreditPermission.AutoSize = true;
            this.lblCreditPermission.BackColor = System.Drawing.Color.Transparent;
            this.lblCreditPermission.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCreditPermission.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblCreditPermission.Location = new System.Drawing.Point(0, 0);
            this.lblCreditPermission.Name = "lblCreditPermission";
            this.lblCreditPermission.Size = new System.Drawing.Size(132, 20);
            this.lblCreditPermission.TabIndex = 0;
            this.lblCreditPermission.Text = "Credit Permission";
            // 
            // pnlAssumedCreditScore
            // 
            this.pnlAssumedCreditScore.BackColor = System.Drawing.Color.Wheat;
            this.pnlAssumedCreditScore.Controls.Add(this.cboAssumedCreditScore);
            this.pnlAssumedCreditScore.Controls.Add(this.lblAssumedCreditScore);
            this.pnlAssumedCreditScore.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlAssumedCreditScore.Location = new System.Drawing.Point(3, 115);
            this.pnlAssumedCreditScore.Name = "pnlAssumedCreditScore";
            this.pnlAssumedCreditScore.Size = new System.Drawing.Size(180, 50);
            this.pnlAssumedCreditScore.TabIndex = 14;
            // 
            // cboAssumedCreditScore
            // 
            this.cboAssumedCreditScore.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAssumedCreditScore.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAssumedCreditScore.BackColor = System.Drawing.Color.Azure;
            this.cboAssumedCreditScore.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboAssumedCreditScore.FormattingEnabled = true;
            this.cboAssumedCreditScore.Location = new System.Drawing.Point(0, 22);
            this.cboAssumedCreditScore.Name = "cboAssumedCreditScore";
            this.cboAssumedCreditScore.Size = new System.Drawing.Size(180, 28);
            this.cboAssumedCreditScore.TabIndex = 0;
            this.cboAssumedCreditScore.Tag = "Assumed Credit Score";
            this.cboAssumedCreditScore.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblAssumedCreditScore
            // 
            this.lblAssumedCreditScore.AutoSize = true;
            this.lblAssumedCreditScore.BackColor = System.Drawing.Color.Transparent;
            this.lblAssumedCreditScore.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAssumedCreditScore.Location = new System.Drawing.Point(0, 0);
            this.lblAssumedCreditScore.Name = "lblAssumedCreditScore";
            this.lblAssumedCreditScore.Size = new System.Drawing.Size(173, 20);
            this.lblAssumedCreditScore.TabIndex = 0;
            this.lblAssumedCreditScore.Text = "Assumed Credit Rating";
            // 
            // pnlApplicantInformation
            // 
            this.pnlApplicantInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlApplicantInformation.BackColor = System.Drawing.Color.Gold;
            this.pnlApplicantInformation.Controls.Add(this.lblApplicantInformation);
            this.pnlApplicantInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlApplicantInformation.Location = new System.Drawing.Point(3, 3);
            this.pnlApplicantInformation.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pnlApplicantInformation.Name = "pnlApplicantInformation";
            this.pnlApplicantInformation.Padding = new System.Windows.Forms.Padding(6);
            this.pnlApplicantInformation.Size = new System.Drawing.Size(1328, 28);
            this.pnlApplicantInformation.TabIndex = 1;
            // 
            // lblApplicantInformation
            // 
            this.lblApplicantInformation.AutoSize = true;
            this.lblApplicantInformation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblApplicantInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApplicantInformation.Location = new System.Drawing.Point(6, 6);
            this.lblApplicantInformation.Margin = new System.Windows.Forms.Padding(3);
            this.lblApplicantInformation.Name = "lblApplicantInformation";
            this.lblApplicantInformation.Size = new System.Drawing.Size(161, 17);
            this.lblApplicantInformation.TabIndex = 0;
            this.lblApplicantInformation.Text = "Applicant Information";
            // 
            // tabPageProperty
            // 
            this.tabPageProperty.AutoScroll = true;
            this.tabPageProperty.AutoScrollMargin = new System.Drawing.Size(0, 10);
            this.tabPageProperty.BackColor = System.Drawing.Color.LightBlue;
            this.tabPageProperty.Controls.Add(this.flpOptionalInfo);
            this.tabPageProperty.Controls.Add(this.pnlOptional);
            this.tabPageProperty.Controls.Add(this.flpSecurityInfo);
            this.tabPageProperty.Controls.Add(this.pnlSecurityInformation);
            this.tabPageProperty.Controls.Add(this.flpCoverageInfo);
            this.tabPageProperty.Controls.Add(this.pnlCoverageInformation);
            this.tabPageProperty.Controls.Add(this.flpWindMitOtherStates);
            this.tabPageProperty.Controls.Add(this.pnlWindMitOtherStates);
            this.tabPageProperty.Controls.Add(this.flpWindMitFL);
            this.tabPageProperty.Controls.Add(this.pnlWindMitFL);
            this.tabPageProperty.Controls.Add(this.flpUpdateInfo);
            this.tabPageProperty.Controls.Add(this.pnl4PointInspection);
            this.tabPageProperty.Controls.Add(this.flpConstructionInfo);
            this.tabPageProperty.Controls.Add(this.pnlConstructionInformation);
            this.tabPageProperty.Controls.Add(this.flpPropertyInfo);
            this.tabPageProperty.Controls.Add(this.pnlPropertyInformation);
            this.tabPageProperty.Controls.Add(this.flpPolicyType);
            this.tabPageProperty.Location = new System.Drawing.Point(4, 22);
            this.tabPageProperty.Name = "tabPageProperty";
            this.tabPageProperty.Size = new System.Drawing.Size(1351, 568);
            this.tabPageProperty.TabIndex = 5;
            this.tabPageProperty.Text = "Home";
            // 
            // flpOptionalInfo
            // 
            this.flpOptionalInfo.AutoSize = true;
            this.flpOptionalInfo.BackColor = System.Drawing.Color.LightBlue;
            this.flpOptionalInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpOptionalInfo.Controls.Add(this.flpEndorsements);
            this.flpOptionalInfo.Controls.Add(this.flpEndorsementCoverages_1);
            this.flpOptionalInfo.Controls.Add(this.flpEndorsementCoverages_2);
            this.flpOptionalInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpOptionalInfo.Location = new System.Drawing.Point(0, 1536);
            this.flpOptionalInfo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.flpOptionalInfo.Name = "flpOptionalInfo";
            this.flpOptionalInfo.Size = new System.Drawing.Size(1334, 293);
            this.flpOptionalInfo.TabIndex = 16;
            // 
            // flpEndorsements
            // 
            this.flpEndorsements.BackColor = System.Drawing.Color.Wheat;
            this.flpEndorsements.Controls.Add(this.chkDogLiability);
            this.flpEndorsements.Controls.Add(this.chkASIProgressiveAutoDiscount);
            this.flpEndorsements.Controls.Add(this.chkEquipmentBreakdown);
            this.flpEndorsements.Controls.Add(this.chkFloodEndorsement);
            this.flpEndorsements.Controls.Add(this.chkWaterDamageFoundation);
            this.flpEndorsements.Controls.Add(this.chkIdentityTheft);
            this.flpEndorsements.Controls.Add(this.chkIncreaseReplacementCostOnDwelling);
            this.flpEndorsements.Controls.Add(this.chkMediationArbitration);
            this.flpEndorsements.Controls.Add(this.chkOpenWaterExposure);
            this.flpEndorsements.Controls.Add(this.chkOptionalPersonalInjuryCoverage);
            this.flpEndorsements.Controls.Add(this.chkPersonalPropertyReplacementCost);
            this.flpEndorsements.Controls.Add(this.chkRefrigeratedContets);
            this.flpEndorsements.Controls.Add(this.chkSmokers);
            this.flpEndorsements.Controls.Add(this.chkServiceLine);
            this.flpEndorsements.Controls.Add(this.chkSinkholeCoverage);
            this.flpEndorsements.Controls.Add(this.chkTheftVandalism);
            this.flpEndorsements.Controls.Add(this.chkWaterDamageExclusion);
            this.flpEndorsements.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpEndorsements.Location = new System.Drawing.Point(3, 3);
            this.flpEndorsements.Name = "flpEndorsements";
            this.flpEndorsements.Size = new System.Drawing.Size(900, 150);
            this.flpEndorsements.TabIndex = 0;
            // 
            // chkDogLiability
            // 
            this.chkDogLiability.AutoSize = true;
            this.chkDogLiability.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkDogLiability.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDogLiability.Location = new System.Drawing.Point(3, 3);
            this.chkDogLiability.Name = "chkDogLiability";
            this.chkDogLiability.Size = new System.Drawing.Size(203, 24);
            this.chkDogLiability.TabIndex = 18;
            this.chkDogLiability.Text = "Animal Liability Coverage";
            this.chkDogLiability.UseVisualStyleBackColor = true;
            // 
            // chkASIProgressiveAutoDiscount
            // 
            this.chkASIProgressiveAutoDiscount.AutoSize = true;
            this.chkASIProgressiveAutoDiscount.Enabled = false;
            this.chkASIProgressiveAutoDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkASIProgressiveAutoDiscount.Location = new System.Drawing.Point(3, 33);
            this.chkASIProgressiveAutoDiscount.Name = "chkASIProgressiveAutoDiscount";
            this.chkASIProgressiveAutoDiscount.Size = new System.Drawing.Size(312, 24);
            this.chkASIProgressiveAutoDiscount.TabIndex = 1;
            this.chkASIProgressiveAutoDiscount.Tag = "ASI Progressive Auto Package Discount";
            this.chkASIProgressiveAutoDiscount.Text = "ASI Progressive Auto Package Discount";
            this.chkASIProgressiveAutoDiscount.UseVisualStyleBackColor = true;
            this.chkASIProgressiveAutoDiscount.Visible = false;
            // 
            // chkEquipmentBreakdown
            // 
            this.chkEquipmentBreakdown.AutoSize = true;
            this.chkEquipmentBreakdown.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEquipmentBreakdown.Location = new System.Drawing.Point(3, 63);
            this.chkEquipmentBreakdown.Name = "chkEquipmentBreakdown";
            this.chkEquipmentBreakdown.Size = new System.Drawing.Size(261, 24);
            this.chkEquipmentBreakdown.TabIndex = 2;
            this.chkEquipmentBreakdown.Text = "Equipment Breakdown Coverage";
            this.chkEquipmentBreakdown.UseVisualStyleBackColor = true;
            // 
            // chkFloodEndorsement
            // 
            this.chkFloodEndorsement.AutoSize = true;
            this.chkFloodEndorsement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkFloodEndorsement.Location = new System.Drawing.Point(3, 93);
            this.chkFloodEndorsement.Name = "chkFloodEndorsement";
            this.chkFloodEndorsement.Size = new System.Drawing.Size(168, 24);
            this.chkFloodEndorsement.TabIndex = 3;
            this.chkFloodEndorsement.Text = "Flood Endorsement";
            this.tooltipHelpText.SetToolTip(this.chkFloodEndorsement, resources.GetString("chkFloodEndorsement.ToolTip"));
            this.chkFloodEndorsement.UseVisualStyleBackColor = true;
            // 
            // chkWaterDamageFoundation
            // 
            this.chkWaterDamageFoundation.AutoSize = true;
            this.chkWaterDamageFoundation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkWaterDamageFoundation.Location = new System.Drawing.Point(3, 123);
            this.chkWaterDamageFoundation.Name = "chkWaterDamageFoundation";
            this.chkWaterDamageFoundation.Size = new System.Drawing.Size(293, 24);
            this.chkWaterDamageFoundation.TabIndex = 4;
            this.chkWaterDamageFoundation.Text = "Foundation Water Damage Coverage";
            this.chkWaterDamageFoundation.UseVisualStyleBackColor = true;
            // 
            // chkIdentityTheft
            // 
            this.chkIdentityTheft.AutoSize = true;
            this.chkIdentityTheft.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkIdentityTheft.Location = new System.Drawing.Point(321, 3);
            this.chkIdentityTheft.Name = "chkIdentityTheft";
            this.chkIdentityTheft.Size = new System.Drawing.Size(193, 24);
            this.chkIdentityTheft.TabIndex = 6;
            this.chkIdentityTheft.Text = "Identity Theft Coverage";
            this.chkIdentityTheft.UseVisualStyleBackColor = true;
            // 
            // chkIncreaseReplacementCostOnDwelling
            // 
            this.chkIncreaseReplacementCostOnDwelling.AutoSize = true;
            this.chkIncreaseReplacementCostOnDwelling.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIncreaseReplacementCostOnDwelling.Location = new System.Drawing.Point(321, 33);
            this.chkIncreaseReplacementCostOnDwelling.Name = "chkIncreaseReplacementCostOnDwelling";
            this.chkIncreaseReplacementCostOnDwelling.Size = new System.Drawing.Size(311, 24);
            this.chkIncreaseReplacementCostOnDwelling.TabIndex = 7;
            this.chkIncreaseReplacementCostOnDwelling.Text = "Increase Replacement Cost on Dwelling";
            this.chkIncreaseReplacementCostOnDwelling.UseVisualStyleBackColor = true;
            // 
            // chkMediationArbitration
            // 
            this.chkMediationArbitration.AutoSize = true;
            this.chkMediationArbitration.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.chkMediationArbitration.Location = new System.Drawing.Point(321, 63);
            this.chkMediationArbitration.Name = "chkMediationArbitration";
            this.chkMediationArbitration.Size = new System.Drawing.Size(253, 24);
            this.chkMediationArbitration.TabIndex = 17;
            this.chkMediationArbitration.Text = "Mandatory Mediation Arbitration";
            this.chkMediationArbitration.UseVisualStyleBackColor = true;
            // 
            // chkOpenWaterExposure
            // 
            this.chkOpenWaterExposure.AutoSize = true;
            this.chkOpenWaterExposure.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOpenWaterExposure.Location = new System.Drawing.Point(321, 93);
            this.chkOpenWaterExposure.Name = "chkOpenWaterExposure";
            this.chkOpenWaterExposure.Size = new System.Drawing.Size(257, 24);
            this.chkOpenWaterExposure.TabIndex = 8;
            this.chkOpenWaterExposure.Text = "Open Water Exposure Coverage";
            this.chkOpenWaterExposure.UseVisualStyleBackColor = true;
            // 
            // chkOptionalPersonalInjuryCoverage
            // 
            this.chkOptionalPersonalInjuryCoverage.AutoSize = true;
            this.chkOptionalPersonalInjuryCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOptionalPersonalInjuryCoverage.Location = new System.Drawing.Point(321, 123);
            this.chkOptionalPersonalInjuryCoverage.Name = "chkOptionalPersonalInjuryCoverage";
            this.chkOptionalPersonalInjuryCoverage.Size = new System.Drawing.Size(204, 24);
            this.chkOptionalPersonalInjuryCoverage.TabIndex = 9;
            this.chkOptionalPersonalInjuryCoverage.Text = "Personal Injury Coverage";
            this.chkOptionalPersonalInjuryCoverage.UseVisualStyleBackColor = true;
            // 
            // chkPersonalPropertyReplacementCost
            // 
            this.chkPersonalPropertyReplacementCost.AutoSize = true;
            this.chkPersonalPropertyReplacementCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPersonalPropertyReplacementCost.Location = new System.Drawing.Point(638, 3);
            this.chkPersonalPropertyReplacementCost.Name = "chkPersonalPropertyReplacementCost";
            this.chkPersonalPropertyReplacementCost.Size = new System.Drawing.Size(289, 24);
            this.chkPersonalPropertyReplacementCost.TabIndex = 10;
            this.chkPersonalPropertyReplacementCost.Text = "Personal Property Replacement Cost";
            this.chkPersonalPropertyReplacementCost.UseVisualStyleBackColor = true;
            this.chkPersonalPropertyReplacementCost.CheckedChanged += new System.EventHandler(this.chkPersonalPropertyReplacementCost_CheckedChanged);
            // 
            // chkRefrigeratedContets
            // 
            this.chkRefrigeratedContets.AutoSize = true;
            this.chkRefrigeratedContets.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRefrigeratedContets.Location = new System.Drawing.Point(638, 33);
            this.chkRefrigeratedContets.Name = "chkRefrigeratedContets";
            this.chkRefrigeratedContets.Size = new System.Drawing.Size(258, 24);
            this.chkRefrigeratedContets.TabIndex = 11;
            this.chkRefrigeratedContets.Text = "Refrigerated Contents Coverage";
            this.chkRefrigeratedContets.UseVisualStyleBackColor = true;
            // 
            // chkSmokers
            // 
            this.chkSmokers.AutoSize = true;
            this.chkSmokers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSmokers.Location = new System.Drawing.Point(638, 63);
            this.chkSmokers.Name = "chkSmokers";
            this.chkSmokers.Size = new System.Drawing.Size(194, 24);
            this.chkSmokers.TabIndex = 12;
            this.chkSmokers.Text = "Residents are Smokers";
            this.chkSmokers.UseVisualStyleBackColor = true;
            // 
            // chkServiceLine
            // 
            this.chkServiceLine.AutoSize = true;
            this.chkServiceLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkServiceLine.Location = new System.Drawing.Point(638, 93);
            this.chkServiceLine.Name = "chkServiceLine";
            this.chkServiceLine.Size = new System.Drawing.Size(186, 24);
            this.chkServiceLine.TabIndex = 13;
            this.chkServiceLine.Text = "Service Line Coverage";
            this.chkServiceLine.UseVisualStyleBackColor = true;
            // 
            // chkSinkholeCoverage
            // 
            this.chkSinkholeCoverage.AutoSize = true;
            this.chkSinkholeCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSinkholeCoverage.Location = new System.Drawing.Point(638, 123);
            this.chkSinkholeCoverage.Name = "chkSinkholeCoverage";
            this.chkSinkholeCoverage.Size = new System.Drawing.Size(161, 24);
            this.chkSinkholeCoverage.TabIndex = 14;
            this.chkSinkholeCoverage.Text = "Sinkhole Coverage";
            this.chkSinkholeCoverage.UseVisualStyleBackColor = true;
            // 
            // chkTheftVandalism
            // 
            this.chkTheftVandalism.AutoSize = true;
            this.chkTheftVandalism.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTheftVandalism.Location = new System.Drawing.Point(933, 3);
            this.chkTheftVandalism.Name = "chkTheftVandalism";
            this.chkTheftVandalism.Size = new System.Drawing.Size(174, 24);
            this.chkTheftVandalism.TabIndex = 15;
            this.chkTheftVandalism.Text = "Theft and Vandalism";
            this.chkTheftVandalism.UseVisualStyleBackColor = true;
            // 
            // chkWaterDamageExclusion
            // 
            this.chkWaterDamageExclusion.AutoSize = true;
            this.chkWaterDamageExclusion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWaterDamageExclusion.Location = new System.Drawing.Point(933, 33);
            this.chkWaterDamageExclusion.Name = "chkWaterDamageExclusion";
            this.chkWaterDamageExclusion.Size = new System.Drawing.Size(207, 24);
            this.chkWaterDamageExclusion.TabIndex = 16;
            this.chkWaterDamageExclusion.Text = "Water Damage Exclusion";
            this.chkWaterDamageExclusion.UseVisualStyleBackColor = true;
            // 
            // flpEndorsementCoverages_1
            // 
            this.flpEndorsementCoverages_1.Controls.Add(this.pnlLawAndOrd);
            this.flpEndorsementCoverages_1.Controls.Add(this.pnlMoldFungi);
            this.flpEndorsementCoverages_1.Controls.Add(this.pnlLossAssessment);
            this.flpEndorsementCoverages_1.Location = new System.Drawing.Point(909, 3);
            this.flpEndorsementCoverages_1.Name = "flpEndorsementCoverages_1";
            this.flpEndorsementCoverages_1.Size = new System.Drawing.Size(200, 169);
            this.flpEndorsementCoverages_1.TabIndex = 1;
            // 
            // pnlLawAndOrd
            // 
            this.pnlLawAndOrd.BackColor = System.Drawing.Color.Wheat;
            this.pnlLawAndOrd.Controls.Add(this.cboAdditionalLaw);
            this.pnlLawAndOrd.Controls.Add(this.lblLawAndOrdinance);
            this.pnlLawAndOrd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLawAndOrd.Location = new System.Drawing.Point(3, 3);
            this.pnlLawAndOrd.Name = "pnlLawAndOrd";
            this.pnlLawAndOrd.Size = new System.Drawing.Size(189, 50);
            this.pnlLawAndOrd.TabIndex = 0;
            // 
            // cboAdditionalLaw
            // 
            this.cboAdditionalLaw.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAdditionalLaw.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAdditionalLaw.BackColor = System.Drawing.Color.Azure;
            this.cboAdditionalLaw.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboAdditionalLaw.FormattingEnabled = true;
            this.cboAdditionalLaw.Location = new System.Drawing.Point(0, 22);
            this.cboAdditionalLaw.Name = "cboAdditionalLaw";
            this.cboAdditionalLaw.Size = new System.Drawing.Size(189, 28);
            this.cboAdditionalLaw.TabIndex = 0;
            this.cboAdditionalLaw.Tag = "Additional Law/Ordinance";
            this.cboAdditionalLaw.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblLawAndOrdinance
            // 
            this.lblLawAndOrdinance.AutoSize = true;
            this.lblLawAndOrdinance.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLawAndOrdinance.Location = new System.Drawing.Point(0, 0);
            this.lblLawAndOrdinance.Name = "lblLawAndOrdinance";
            this.lblLawAndOrdinance.Size = new System.Drawing.Size(189, 20);
            this.lblLawAndOrdinance.TabIndex = 0;
            this.lblLawAndOrdinance.Text = "Additional Law/Ordinance";
            // 
            // pnlMoldFungi
            // 
            this.pnlMoldFungi.BackColor = System.Drawing.Color.Wheat;
            this.pnlMoldFungi.Controls.Add(this.cboFungusMold);
            this.pnlMoldFungi.Controls.Add(this.lblFungusMold);
            this.pnlMoldFungi.Location = new System.Drawing.Point(3, 59);
            this.pnlMoldFungi.Name = "pnlMoldFungi";
            this.pnlMoldFungi.Size = new System.Drawing.Size(188, 50);
            this.pnlMoldFungi.TabIndex = 2;
            // 
            // cboFungusMold
            // 
            this.cboFungusMold.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFungusMold.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFungusMold.BackColor = System.Drawing.Color.Azure;
            this.cboFungusMold.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFungusMold.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cboFungusMold.FormattingEnabled = true;
            this.cboFungusMold.Location = new System.Drawing.Point(0, 22);
            this.cboFungusMold.Name = "cboFungusMold";
            this.cboFungusMold.Size = new System.Drawing.Size(188, 28);
            this.cboFungusMold.TabIndex = 0;
            this.cboFungusMold.Tag = "Fungi / Mold Coverage";
            this.cboFungusMold.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblFungusMold
            // 
            this.lblFungusMold.AutoSize = true;
            this.lblFungusMold.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFungusMold.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblFungusMold.Location = new System.Drawing.Point(0, 0);
            this.lblFungusMold.Name = "lblFungusMold";
            this.lblFungusMold.Size = new System.Drawing.Size(167, 20);
            this.lblFungusMold.TabIndex = 0;
            this.lblFungusMold.Text = "Fungi / Mold Coverage";
            // 
            // pnlLossAssessment
            // 
            this.pnlLossAssessment.BackColor = System.Drawing.Color.Wheat;
            this.pnlLossAssessment.Controls.Add(this.cboLossAssessment);
            this.pnlLossAssessment.Controls.Add(this.lblLossAssessment);
            this.pnlLossAssessment.Location = new System.Drawing.Point(3, 115);
            this.pnlLossAssessment.Name = "pnlLossAssessment";
            this.pnlLossAssessment.Size = new System.Drawing.Size(188, 50);
            this.pnlLossAssessment.TabIndex = 3;
            // 
            // cboLossAssessment
            // 
            this.cboLossAssessment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboLossAssessment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboLossAssessment.BackColor = System.Drawing.Color.Azure;
            this.cboLossAssessment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboLossAssessment.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cboLossAssessment.FormattingEnabled = true;
            this.cboLossAssessment.Location = new System.Drawing.Point(0, 22);
            this.cboLossAssessment.Name = "cboLossAssessment";
            this.cboLossAssessment.Size = new System.Drawing.Size(188, 28);
            this.cboLossAssessment.TabIndex = 0;
            this.cboLossAssessment.Tag = "Loss Assessment";
            this.cboLossAssessment.TextChanged += new System.EventHandler(this.cboLossAssessment_TextChanged);
            // 
            // lblLossAssessment
            // 
            this.lblLossAssessment.AutoSize = true;
            this.lblLossAssessment.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLossAssessment.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblLossAssessment.Location = new System.Drawing.Point(0, 0);
            this.lblLossAssessment.Name = "lblLossAssessment";
            this.lblLossAssessment.Size = new System.Drawing.Size(135, 20);
            this.lblLossAssessment.TabIndex = 0;
            this.lblLossAssessment.Text = "Loss Assessment";
            // 
            // flpEndorsementCoverages_2
            // 
            this.flpEndorsementCoverages_2.Controls.Add(this.pnlAccreditedBuilder);
            this.flpEndorsementCoverages_2.Controls.Add(this.pnlRoofLossSettlement);
            this.flpEndorsementCoverages_2.Controls.Add(this.pnlWoodStoves);
            this.flpEndorsementCoverages_2.Controls.Add(this.pnlWaterBackup);
            this.flpEndorsementCoverages_2.Controls.Add(this.pnlEarthquake);
            this.flpEndorsementCoverages_2.Location = new System.Drawing.Point(3, 178);
            this.flpEndorsementCoverages_2.Name = "flpEndorsementCoverages_2";
            this.flpEndorsementCoverages_2.Size = new System.Drawing.Size(900, 110);
            this.flpEndorsementCoverages_2.TabIndex = 2;
            // 
            // pnlAccreditedBuilder
            // 
            this.pnlAccreditedBuilder.BackColor = System.Drawing.Color.Wheat;
            this.pnlAccreditedBuilder.Controls.Add(this.cboAccreditedBuilder);
            this.pnlAccreditedBuilder.Controls.Add(this.chkAccreditedBuilder);
            this.pnlAccreditedBuilder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAccreditedBuilder.Location = new System.Drawing.Point(3, 3);
            this.pnlAccreditedBuilder.Name = "pnlAccreditedBuilder";
            this.pnlAccreditedBuilder.Size = new System.Drawing.Size(310, 50);
            this.pnlAccreditedBuilder.TabIndex = 0;
            // 
            // cboAccreditedBuilder
            // 
            this.cboAccreditedBuilder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboAccreditedBuilder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboAccreditedBuilder.BackColor = System.Drawing.Color.Azure;
            this.cboAccreditedBuilder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboAccreditedBuilder.FormattingEnabled = true;
            this.cboAccreditedBuilder.Location = new System.Drawing.Point(0, 22);
            this.cboAccreditedBuilder.Name = "cboAccreditedBuilder";
            this.cboAccreditedBuilder.Size = new System.Drawing.Size(310, 28);
            this.cboAccreditedBuilder.TabIndex = 1;
            this.cboAccreditedBuilder.Tag = "Accredited Builder Name";
            this.cboAccreditedBuilder.Visible = false;
            // 
            // chkAccreditedBuilder
            // 
            this.chkAccreditedBuilder.AutoSize = true;
            this.chkAccreditedBuilder.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkAccreditedBuilder.Location = new System.Drawing.Point(0, 0);
            this.chkAccreditedBuilder.Name = "chkAccreditedBuilder";
            this.chkAccreditedBuilder.Size = new System.Drawing.Size(310, 24);
            this.chkAccreditedBuilder.TabIndex = 0;
            this.chkAccreditedBuilder.Text = "Accredited Builder";
            this.chkAccreditedBuilder.UseVisualStyleBackColor = true;
            this.chkAccreditedBuilder.CheckedChanged += new System.EventHandler(this.chkAccreditedBuilder_CheckedChanged);
            // 
            // pnlRoofLossSettlement
            // 
            this.pnlRoofLossSettlement.BackColor = System.Drawing.Color.Wheat;
            this.pnlRoofLossSettlement.Controls.Add(this.cboRoofLossSettlement);
            this.pnlRoofLossSettlement.Controls.Add(this.lblRoofLossSettlement);
            this.pnlRoofLossSettlement.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlRoofLossSettlement.Location = new System.Drawing.Point(319, 3);
            this.pnlRoofLossSettlement.Name = "pnlRoofLossSettlement";
            this.pnlRoofLossSettlement.Size = new System.Drawing.Size(193, 50);
            this.pnlRoofLossSettlement.TabIndex = 2;
            // 
            // cboRoofLossSettlement
            // 
            this.cboRoofLossSettlement.BackColor = System.Drawing.Color.Azure;
            this.cboRoofLossSettlement.FormattingEnabled = true;
            this.cboRoofLossSettlement.Location = new System.Drawing.Point(0, 22);
            this.cboRoofLossSettlement.Name = "cboRoofLossSettlement";
            this.cboRoofLossSettlement.Size = new System.Drawing.Size(193, 28);
            this.cboRoofLossSettlement.TabIndex = 1;
            this.tooltipHelpText.SetToolTip(this.cboRoofLossSettlement, "\r\n");
            // 
            // lblRoofLossSettlement
            // 
            this.lblRoofLossSettlement.AutoSize = true;
            this.lblRoofLossSettlement.Location = new System.Drawing.Point(4, 4);
            this.lblRoofLossSettlement.Name = "lblRoofLossSettlement";
            this.lblRoofLossSettlement.Size = new System.Drawing.Size(164, 20);
            this.lblRoofLossSettlement.TabIndex = 0;
            this.lblRoofLossSettlement.Text = "Roof Loss Settlement";
            // 
            // pnlWoodStoves
            // 
            this.pnlWoodStoves.BackColor = System.Drawing.Color.Wheat;
            this.pnlWoodStoves.Controls.Add(this.cboStoves);
            this.pnlWoodStoves.Controls.Add(this.chkWoodBurningStove);
            this.pnlWoodStoves.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWoodStoves.Location = new System.Drawing.Point(518, 3);
            this.pnlWoodStoves.Name = "pnlWoodStoves";
            this.pnlWoodStoves.Size = new System.Drawing.Size(188, 50);
            this.pnlWoodStoves.TabIndex = 1;
            // 
            // cboStoves
            // 
            this.cboStoves.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStoves.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStoves.BackColor = System.Drawing.Color.Azure;
            this.cboStoves.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboStoves.FormattingEnabled = true;
            this.cboStoves.Location = new System.Drawing.Point(0, 22);
            this.cboStoves.Name = "cboStoves";
            this.cboStoves.Size = new System.Drawing.Size(188, 28);
            this.cboStoves.TabIndex = 1;
            this.cboStoves.Tag = "Wood Burning Stoves";
            this.cboStoves.Visible = false;
            this.cboStoves.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // chkWoodBurningStove
            // 
            this.chkWoodBurningStove.AutoSize = true;
            this.chkWoodBurningStove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWoodBurningStove.Location = new System.Drawing.Point(0, 0);
            this.chkWoodBurningStove.Name = "chkWoodBurningStove";
            this.chkWoodBurningStove.Size = new System.Drawing.Size(182, 24);
            this.chkWoodBurningStove.TabIndex = 0;
            this.chkWoodBurningStove.Text = "Wood Burning Stoves";
            this.chkWoodBurningStove.UseVisualStyleBackColor = true;
            this.chkWoodBurningStove.CheckedChanged += new System.EventHandler(this.chkWoodBurningStove_CheckedChanged);
            // 
            // pnlWaterBackup
            // 
            this.pnlWaterBackup.BackColor = System.Drawing.Color.Wheat;
            this.pnlWaterBackup.Controls.Add(this.cboWaterBackupAmount);
            this.pnlWaterBackup.Controls.Add(this.chkWaterBackup);
            this.pnlWaterBackup.Location = new System.Drawing.Point(3, 59);
            this.pnlWaterBackup.Name = "pnlWaterBackup";
            this.pnlWaterBackup.Size = new System.Drawing.Size(310, 50);
            this.pnlWaterBackup.TabIndex = 0;
            // 
            // cboWaterBackupAmount
            // 
            this.cboWaterBackupAmount.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboWaterBackupAmount.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboWaterBackupAmount.BackColor = System.Drawing.Color.Azure;
            this.cboWaterBackupAmount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboWaterBackupAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cboWaterBackupAmount.FormattingEnabled = true;
            this.cboWaterBackupAmount.Location = new System.Drawing.Point(0, 22);
            this.cboWaterBackupAmount.Name = "cboWaterBackupAmount";
            this.cboWaterBackupAmount.Size = new System.Drawing.Size(310, 28);
            this.cboWaterBackupAmount.TabIndex = 1;
            this.cboWaterBackupAmount.Tag = "Water Backup Coverage Amount";
            this.cboWaterBackupAmount.Visible = false;
            this.cboWaterBackupAmount.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // chkWaterBackup
            // 
            this.chkWaterBackup.AutoSize = true;
            this.chkWaterBackup.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkWaterBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWaterBackup.Location = new System.Drawing.Point(0, 0);
            this.chkWaterBackup.Name = "chkWaterBackup";
            this.chkWaterBackup.Size = new System.Drawing.Size(310, 24);
            this.chkWaterBackup.TabIndex = 0;
            this.chkWaterBackup.Text = "Water Backup/ Sump Overflow";
            this.chkWaterBackup.UseVisualStyleBackColor = true;
            this.chkWaterBackup.CheckedChanged += new System.EventHandler(this.chkWaterBackup_CheckedChanged);
            // 
            // pnlEarthquake
            // 
            this.pnlEarthquake.BackColor = System.Drawing.Color.Wheat;
            this.pnlEarthquake.Controls.Add(this.cboEarthquakeDeductible);
            this.pnlEarthquake.Controls.Add(this.lblEarthquake);
            this.pnlEarthquake.Location = new System.Drawing.Point(319, 59);
            this.pnlEarthquake.Name = "pnlEarthquake";
            this.pnlEarthquake.Size = new System.Drawing.Size(189, 50);
            this.pnlEarthquake.TabIndex = 1;
            // 
            // cboEarthquakeDeductible
            // 
            this.cboEarthquakeDeductible.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboEarthquakeDeductible.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboEarthquakeDeductible.BackColor = System.Drawing.Color.Azure;
            this.cboEarthquakeDeductible.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboEarthquakeDeductible.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cboEarthquakeDeductible.FormattingEnabled = true;
            this.cboEarthquakeDeductible.Location = new System.Drawing.Point(0, 22);
            this.cboEarthquakeDeductible.Name = "cboEarthquakeDeductible";
            this.cboEarthquakeDeductible.Size = new System.Drawing.Size(189, 28);
            this.cboEarthquakeDeductible.TabIndex = 0;
            this.cboEarthquakeDeductible.Tag = "Earthquake Deductible";
            this.cboEarthquakeDeductible.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblEarthquake
            // 
            this.lblEarthquake.AutoSize = true;
            this.lblEarthquake.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEarthquake.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblEarthquake.Location = new System.Drawing.Point(0, 0);
            this.lblEarthquake.Name = "lblEarthquake";
            this.lblEarthquake.Size = new System.Drawing.Size(172, 20);
            this.lblEarthquake.TabIndex = 0;
            this.lblEarthquake.Text = "Earthquake Deductible";
            // 
            // pnlOptional
            // 
            this.pnlOptional.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlOptional.BackColor = System.Drawing.Color.Gold;
            this.pnlOptional.Controls.Add(this.lblOptionCoverageAndDiscounts);
            this.pnlOptional.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOptional.Location = new System.Drawing.Point(0, 1508);
            this.pnlOptional.Name = "pnlOptional";
            this.pnlOptional.Padding = new System.Windows.Forms.Padding(6);
            this.pnlOptional.Size = new System.Drawing.Size(1334, 28);
            this.pnlOptional.TabIndex = 15;
            // 
            // lblOptionCoverageAndDiscounts
            // 
            this.lblOptionCoverageAndDiscounts.AutoSize = true;
            this.lblOptionCoverageAndDiscounts.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOptionCoverageAndDiscounts.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptionCoverageAndDiscounts.Location = new System.Drawing.Point(6, 6);
            this.lblOptionCoverageAndDiscounts.Name = "lblOptionCoverageAndDiscounts";
            this.lblOptionCoverageAndDiscounts.Size = new System.Drawing.Size(259, 17);
            this.lblOptionCoverageAndDiscounts.TabIndex = 0;
            this.lblOptionCoverageAndDiscounts.Text = "Optional Coverages and Discounts";
            // 
            // flpSecurityInfo
            // 
            this.flpSecurityInfo.AutoSize = true;
            this.flpSecurityInfo.BackColor = System.Drawing.Color.LightBlue;
            this.flpSecurityInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpSecurityInfo.Controls.Add(this.pnlBurglarAlarm);
            this.flpSecurityInfo.Controls.Add(this.pnlFireAlarm);
            this.flpSecurityInfo.Controls.Add(this.pnlFireStation);
            this.flpSecurityInfo.Controls.Add(this.pnlHydrant);
            this.flpSecurityInfo.Controls.Add(this.pnlSprinkler);
            this.flpSecurityInfo.Controls.Add(this.pnlGatedCommunity);
            this.flpSecurityInfo.Controls.Add(this.pnlLastSecurity);
            this.flpSecurityInfo.Controls.Add(this.pnlSubdivision);
            this.flpSecurityInfo.Controls.Add(this.pnlSecurity);
            this.flpSecurityInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpSecurityInfo.Location = new System.Drawing.Point(0, 1394);
            this.flpSecurityInfo.Name = "flpSecurityInfo";
            this.flpSecurityInfo.Size = new System.Drawing.Size(1334, 114);
            this.flpSecurityInfo.TabIndex = 14;
            // 
            // pnlBurglarAlarm
            // 
            this.pnlBurglarAlarm.BackColor = System.Drawing.Color.Wheat;
            this.pnlBurglarAlarm.Controls.Add(this.cboBurglarAlarm);
            this.pnlBurglarAlarm.Controls.Add(this.lblBurglarAlarm);
            this.pnlBurglarAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlBurglarAlarm.Location = new System.Drawing.Point(3, 3);
            this.pnlBurglarAlarm.Name = "pnlBurglarAlarm";
            this.pnlBurglarAlarm.Size = new System.Drawing.Size(175, 50);
            this.pnlBurglarAlarm.TabIndex = 0;
            // 
            // cboBurglarAlarm
            // 
            this.cboBurglarAlarm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBurglarAlarm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBurglarAlarm.BackColor = System.Drawing.Color.Azure;
            this.cboBurglarAlarm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboBurglarAlarm.FormattingEnabled = true;
            this.cboBurglarAlarm.Location = new System.Drawing.Point(0, 22);
            this.cboBurglarAlarm.Name = "cboBurglarAlarm";
            this.cboBurglarAlarm.Size = new System.Drawing.Size(175, 28);
            this.cboBurglarAlarm.TabIndex = 0;
            this.cboBurglarAlarm.Tag = "Burglar Alarm";
            this.cboBurglarAlarm.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblBurglarAlarm
            // 
            this.lblBurglarAlarm.AutoSize = true;
            this.lblBurglarAlarm.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBurglarAlarm.Location = new System.Drawing.Point(0, 0);
            this.lblBurglarAlarm.Name = "lblBurglarAlarm";
            this.lblBurglarAlarm.Size = new System.Drawing.Size(105, 20);
            this.lblBurglarAlarm.TabIndex = 0;
            this.lblBurglarAlarm.Text = "Burglar Alarm";
            // 
            // pnlFireAlarm
            // 
            this.pnlFireAlarm.BackColor = System.Drawing.Color.Wheat;
            this.pnlFireAlarm.Controls.Add(this.cboFireAlarm);
            this.pnlFireAlarm.Controls.Add(this.lblFireAlarm);
            this.pnlFireAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFireAlarm.Location = new System.Drawing.Point(184, 3);
            this.pnlFireAlarm.Name = "pnlFireAlarm";
            this.pnlFireAlarm.Size = new System.Drawing.Size(175, 50);
            this.pnlFireAlarm.TabIndex = 1;
            // 
            // cboFireAlarm
            // 
            this.cboFireAlarm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFireAlarm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFireAlarm.BackColor = System.Drawing.Color.Azure;
            this.cboFireAlarm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFireAlarm.FormattingEnabled = true;
            this.cboFireAlarm.Location = new System.Drawing.Point(0, 22);
            this.cboFireAlarm.Name = "cboFireAlarm";
            this.cboFireAlarm.Size = new System.Drawing.Size(175, 28);
            this.cboFireAlarm.TabIndex = 0;
            this.cboFireAlarm.Tag = "Fire Alarm";
            this.cboFireAlarm.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblFireAlarm
            // 
            this.lblFireAlarm.AutoSize = true;
            this.lblFireAlarm.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFireAlarm.Location = new System.Drawing.Point(0, 0);
            this.lblFireAlarm.Name = "lblFireAlarm";
            this.lblFireAlarm.Size = new System.Drawing.Size(81, 20);
            this.lblFireAlarm.TabIndex = 0;
            this.lblFireAlarm.Text = "Fire Alarm";
            // 
            // pnlFireStation
            // 
            this.pnlFireStation.BackColor = System.Drawing.Color.Wheat;
            this.pnlFireStation.Controls.Add(this.cboFireStationDistance);
            this.pnlFireStation.Controls.Add(this.lblDistanceToStation);
            this.pnlFireStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFireStation.Location = new System.Drawing.Point(365, 3);
            this.pnlFireStation.Name = "pnlFireStation";
            this.pnlFireStation.Size = new System.Drawing.Size(150, 50);
            this.pnlFireStation.TabIndex = 2;
            // 
            // cboFireStationDistance
            // 
            this.cboFireStationDistance.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFireStationDistance.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFireStationDistance.BackColor = System.Drawing.Color.Azure;
            this.cboFireStationDistance.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFireStationDistance.FormattingEnabled = true;
            this.cboFireStationDistance.Location = new System.Drawing.Point(0, 22);
            this.cboFireStationDistance.Name = "cboFireStationDistance";
            this.cboFireStationDistance.Size = new System.Drawing.Size(150, 28);
            this.cboFireStationDistance.TabIndex = 0;
            this.cboFireStationDistance.Tag = "Distance to Station";
            this.cboFireStationDistance.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblDistanceToStation
            // 
            this.lblDistanceToStation.AutoSize = true;
            this.lblDistanceToStation.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDistanceToStation.Location = new System.Drawing.Point(0, 0);
            this.lblDistanceToStation.Name = "lblDistanceToStation";
            this.lblDistanceToStation.Size = new System.Drawing.Size(145, 20);
            this.lblDistanceToStation.TabIndex = 0;
            this.lblDistanceToStation.Text = "Distance to Station";
            // 
            // pnlHydrant
            // 
            this.pnlHydrant.BackColor = System.Drawing.Color.Wheat;
            this.pnlHydrant.Controls.Add(this.cboHydrantDistance);
            this.pnlHydrant.Controls.Add(this.lblDistanceToHydrant);
            this.pnlHydrant.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHydrant.Location = new System.Drawing.Point(521, 3);
            this.pnlHydrant.Name = "pnlHydrant";
            this.pnlHydrant.Size = new System.Drawing.Size(175, 50);
            this.pnlHydrant.TabIndex = 3;
            // 
            // cboHydrantDistance
            // 
            this.cboHydrantDistance.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboHydrantDistance.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboHydrantDistance.BackColor = System.Drawing.Color.Azure;
            this.cboHydrantDistance.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboHydrantDistance.FormattingEnabled = true;
            this.cboHydrantDistance.Location = new System.Drawing.Point(0, 22);
            this.cboHydrantDistance.Name = "cboHydrantDistance";
            this.cboHydrantDistance.Size = new System.Drawing.Size(175, 28);
            this.cboHydrantDistance.TabIndex = 0;
            this.cboHydrantDistance.Tag = "Distance to Hydrant";
            this.cboHydrantDistance.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblDistanceToHydrant
            // 
            this.lblDistanceToHydrant.AutoSize = true;
            this.lblDistanceToHydrant.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDistanceToHydrant.Location = new System.Drawing.Point(0, 0);
            this.lblDistanceToHydrant.Name = "lblDistanceToHydrant";
            this.lblDistanceToHydrant.Size = new System.Drawing.Size(150, 20);
            this.lblDistanceToHydrant.TabIndex = 0;
            this.lblDistanceToHydrant.Text = "Distance to Hydrant";
            // 
            // pnlSprinkler
            // 
            this.pnlSprinkler.BackColor = System.Drawing.Color.Wheat;
            this.pnlSprinkler.Controls.Add(this.cboSprinklers);
            this.pnlSprinkler.Controls.Add(this.lblSprinklerSystem);
            this.pnlSprinkler.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSprinkler.Location = new System.Drawing.Point(702, 3);
            this.pnlSprinkler.Name = "pnlSprinkler";
            this.pnlSprinkler.Size = new System.Drawing.Size(150, 50);
            this.pnlSprinkler.TabIndex = 4;
            // 
            // cboSprinklers
            // 
            this.cboSprinklers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboSprinklers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboSprinklers.BackColor = System.Drawing.Color.Azure;
            this.cboSprinklers.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboSprinklers.FormattingEnabled = true;
            this.cboSprinklers.Location = new System.Drawing.Point(0, 22);
            this.cboSprinklers.Name = "cboSprinklers";
            this.cboSprinklers.Size = new System.Drawing.Size(150, 28);
            this.cboSprinklers.TabIndex = 0;
            this.cboSprinklers.Tag = "Sprinkler System";
            this.cboSprinklers.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblSprinklerSystem
            // 
            this.lblSprinklerSystem.AutoSize = true;
            this.lblSprinklerSystem.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSprinklerSystem.Location = new System.Drawing.Point(0, 0);
            this.lblSprinklerSystem.Name = "lblSprinklerSystem";
            this.lblSprinklerSystem.Size = new System.Drawing.Size(128, 20);
            this.lblSprinklerSystem.TabIndex = 0;
            this.lblSprinklerSystem.Text = "Sprinkler System";
            // 
            // pnlGatedCommunity
            // 
            this.pnlGatedCommunity.BackColor = System.Drawing.Color.Wheat;
            this.pnlGatedCommunity.Controls.Add(this.cboGatedCommunity);
            this.pnlGatedCommunity.Controls.Add(this.lblSecuredCommunity);
            this.pnlGatedCommunity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGatedCommunity.Location = new System.Drawing.Point(858, 3);
            this.pnlGatedCommunity.Name = "pnlGatedCommunity";
            this.pnlGatedCommunity.Size = new System.Drawing.Size(174, 50);
            this.pnlGatedCommunity.TabIndex = 5;
            // 
            // cboGatedCommunity
            // 
            this.cboGatedCommunity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboGatedCommunity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGatedCommunity.BackColor = System.Drawing.Color.Azure;
            this.cboGatedCommunity.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboGatedCommunity.FormattingEnabled = true;
            this.cboGatedCommunity.Location = new System.Drawing.Point(0, 22);
            this.cboGatedCommunity.Name = "cboGatedCommunity";
            this.cboGatedCommunity.Size = new System.Drawing.Size(174, 28);
            this.cboGatedCommunity.TabIndex = 0;
            this.cboGatedCommunity.Tag = "Secured Community";
            this.cboGatedCommunity.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblSecuredCommunity
            // 
            this.lblSecuredCommunity.AutoSize = true;
            this.lblSecuredCommunity.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSecuredCommunity.Location = new System.Drawing.Point(0, 0);
            this.lblSecuredCommunity.Name = "lblSecuredCommunity";
            this.lblSecuredCommunity.Size = new System.Drawing.Size(152, 20);
            this.lblSecuredCommunity.TabIndex = 0;
            this.lblSecuredCommunity.Text = "Secured Community";
            // 
            // pnlLastSecurity
            // 
            this.pnlLastSecurity.BackColor = System.Drawing.Color.Wheat;
            this.pnlLastSecurity.Controls.Add(this.cboBusinessOrDaycare);
            this.pnlLastSecurity.Controls.Add(this.lblBusinessPremises);
            this.pnlLastSecurity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLastSecurity.Location = new System.Drawing.Point(1038, 3);
            this.pnlLastSecurity.Name = "pnlLastSecurity";
            this.pnlLastSecurity.Size = new System.Drawing.Size(150, 50);
            this.pnlLastSecurity.TabIndex = 6;
            // 
            // cboBusinessOrDaycare
            // 
            this.cboBusinessOrDaycare.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBusinessOrDaycare.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBusinessOrDaycare.BackColor = System.Drawing.Color.Azure;
            this.cboBusinessOrDaycare.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboBusinessOrDaycare.FormattingEnabled = true;
            this.cboBusinessOrDaycare.Location = new System.Drawing.Point(0, 22);
            this.cboBusinessOrDaycare.Name = "cboBusinessOrDaycare";
            this.cboBusinessOrDaycare.Size = new System.Drawing.Size(150, 28);
            this.cboBusinessOrDaycare.TabIndex = 0;
            this.cboBusinessOrDaycare.Tag = "Business Premises";
            this.cboBusinessOrDaycare.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblBusinessPremises
            // 
            this.lblBusinessPremises.AutoSize = true;
            this.lblBusinessPremises.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBusinessPremises.Location = new System.Drawing.Point(0, 0);
            this.lblBusinessPremises.Name = "lblBusinessPremises";
            this.lblBusinessPremises.Size = new System.Drawing.Size(143, 20);
            this.lblBusinessPremises.TabIndex = 0;
            this.lblBusinessPremises.Text = "Business Premises";
            // 
            // pnlSubdivision
            // 
            this.pnlSubdivision.BackColor = System.Drawing.Color.Wheat;
            this.pnlSubdivision.Controls.Add(this.chkProtectedSubdivision);
            this.pnlSubdivision.Controls.Add(this.lblSubdivision);
            this.pnlSubdivision.Controls.Add(this.txtSubdivision);
            this.pnlSubdivision.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlSubdivision.Location = new System.Drawing.Point(3, 59);
            this.pnlSubdivision.Name = "pnlSubdivision";
            this.pnlSubdivision.Size = new System.Drawing.Size(339, 50);
            this.pnlSubdivision.TabIndex = 7;
            // 
            // chkProtectedSubdivision
            // 
            this.chkProtectedSubdivision.AutoSize = true;
            this.chkProtectedSubdivision.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkProtectedSubdivision.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.chkProtectedSubdivision.Location = new System.Drawing.Point(175, 0);
            this.chkProtectedSubdivision.Name = "chkProtectedSubdivision";
            this.chkProtectedSubdivision.Size = new System.Drawing.Size(164, 24);
            this.chkProtectedSubdivision.TabIndex = 1;
            this.chkProtectedSubdivision.Text = "Protected Subdivision";
            this.chkProtectedSubdivision.UseVisualStyleBackColor = true;
            // 
            // lblSubdivision
            // 
            this.lblSubdivision.AutoSize = true;
            this.lblSubdivision.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSubdivision.Location = new System.Drawing.Point(0, 0);
            this.lblSubdivision.Name = "lblSubdivision";
            this.lblSubdivision.Size = new System.Drawing.Size(89, 20);
            this.lblSubdivision.TabIndex = 0;
            this.lblSubdivision.Text = "Subdivision";
            // 
            // txtSubdivision
            // 
            this.txtSubdivision.BackColor = System.Drawing.Color.Azure;
            this.txtSubdivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSubdivision.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtSubdivision.Location = new System.Drawing.Point(0, 24);
            this.txtSubdivision.Name = "txtSubdivision";
            this.txtSubdivision.Size = new System.Drawing.Size(339, 26);
            this.txtSubdivision.TabIndex = 0;
            this.txtSubdivision.Tag = "Subdivision";
            // 
            // pnlSecurity
            // 
            this.pnlSecurity.BackColor = System.Drawing.Color.Wheat;
            this.pnlSecurity.Controls.Add(this.chkDeadbolts);
            this.pnlSecurity.Controls.Add(this.chkFireExtinguisher);
            this.pnlSecurity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlSecurity.Location = new System.Drawing.Point(348, 59);
            this.pnlSecurity.Name = "pnlSecurity";
            this.pnlSecurity.Size = new System.Drawing.Size(150, 50);
            this.pnlSecurity.TabIndex = 8;
            // 
            // chkDeadbolts
            // 
            this.chkDeadbolts.AutoSize = true;
            this.chkDeadbolts.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkDeadbolts.Location = new System.Drawing.Point(0, 26);
            this.chkDeadbolts.Name = "chkDeadbolts";
            this.chkDeadbolts.Size = new System.Drawing.Size(150, 24);
            this.chkDeadbolts.TabIndex = 1;
            this.chkDeadbolts.Text = "Deadbolts";
            this.chkDeadbolts.UseVisualStyleBackColor = true;
            // 
            // chkFireExtinguisher
            // 
            this.chkFireExtinguisher.AutoSize = true;
            this.chkFireExtinguisher.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkFireExtinguisher.Location = new System.Drawing.Point(0, 0);
            this.chkFireExtinguisher.Name = "chkFireExtinguisher";
            this.chkFireExtinguisher.Size = new System.Drawing.Size(150, 24);
            this.chkFireExtinguisher.TabIndex = 0;
            this.chkFireExtinguisher.Text = "Fire Extinguisher";
            this.chkFireExtinguisher.UseVisualStyleBackColor = true;
            // 
            // pnlSecurityInformation
            // 
            this.pnlSecurityInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlSecurityInformation.BackColor = System.Drawing.Color.Gold;
            this.pnlSecurityInformation.Controls.Add(this.lblSecurityInformation);
            this.pnlSecurityInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSecurityInformation.Location = new System.Drawing.Point(0, 1366);
            this.pnlSecurityInformation.Name = "pnlSecurityInformation";
            this.pnlSecurityInformation.Padding = new System.Windows.Forms.Padding(6);
            this.pnlSecurityInformation.Size = new System.Drawing.Size(1334, 28);
            this.pnlSecurityInformation.TabIndex = 13;
            // 
            // lblSecurityInformation
            // 
            this.lblSecurityInformation.AutoSize = true;
            this.lblSecurityInformation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSecurityInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecurityInformation.Location = new System.Drawing.Point(6, 6);
            this.lblSecurityInformation.Margin = new System.Windows.Forms.Padding(3);
            this.lblSecurityInformation.Name = "lblSecurityInformation";
            this.lblSecurityInformation.Size = new System.Drawing.Size(153, 17);
            this.lblSecurityInformation.TabIndex = 0;
            this.lblSecurityInformation.Text = "Security Information";
            // 
            // flpCoverageInfo
            // 
            this.flpCoverageInfo.AutoSize = true;
        }
    }
}
