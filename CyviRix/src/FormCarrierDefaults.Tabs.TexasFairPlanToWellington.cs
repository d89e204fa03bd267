/*
 * Lays out the remaining carrier tabs and form buttons, then resumes layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormCarrierDefaults : Form
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCarrierDefaults));
            lblStillwaterRoofCondition.Text = "Is the Roof in Good Condition without known damage?";
            cboStillwaterRoofCondition.FormattingEnabled = true;
            cboStillwaterRoofCondition.Items.AddRange(new object[] { "", "Yes", "No" });
            cboStillwaterRoofCondition.Location = new Point(476, 120);
            cboStillwaterRoofCondition.Name = "cboStillwaterRoofCondition";
            cboStillwaterRoofCondition.Size = new Size(57, 27);
            cboStillwaterRoofCondition.TabIndex = 49;
            // 
            // tabPageTexasFairPlan
            // 
            tabPageTexasFairPlan.Controls.Add(cboTexasFairPlanDwellingCondition);
            tabPageTexasFairPlan.Controls.Add(lblTexasFairPlanDwellingCondition);
            tabPageTexasFairPlan.Controls.Add(btnTexasFairPlanClear);
            tabPageTexasFairPlan.Controls.Add(txtTexasFairPlanProducerCode);
            tabPageTexasFairPlan.Controls.Add(lblTexasFairPlanProducerCode);
            tabPageTexasFairPlan.Location = new Point(4, 154);
            tabPageTexasFairPlan.Name = "tabPageTexasFairPlan";
            tabPageTexasFairPlan.Size = new Size(1014, 627);
            tabPageTexasFairPlan.TabIndex = 94;
            tabPageTexasFairPlan.Text = "Texas Fair Plan";
            tabPageTexasFairPlan.UseVisualStyleBackColor = true;
            // 
            // cboTexasFairPlanDwellingCondition
            // 
            cboTexasFairPlanDwellingCondition.FormattingEnabled = true;
            cboTexasFairPlanDwellingCondition.Items.AddRange(new object[] { "", "Excellent", "Very Good", "Good", "Average", "Fair", "Poor" });
            cboTexasFairPlanDwellingCondition.Location = new Point(146, 45);
            cboTexasFairPlanDwellingCondition.Name = "cboTexasFairPlanDwellingCondition";
            cboTexasFairPlanDwellingCondition.Size = new Size(218, 27);
            cboTexasFairPlanDwellingCondition.TabIndex = 4;
            // 
            // lblTexasFairPlanDwellingCondition
            // 
            lblTexasFairPlanDwellingCondition.AutoSize = true;
            lblTexasFairPlanDwellingCondition.Location = new Point(4, 48);
            lblTexasFairPlanDwellingCondition.Name = "lblTexasFairPlanDwellingCondition";
            lblTexasFairPlanDwellingCondition.Size = new Size(136, 19);
            lblTexasFairPlanDwellingCondition.TabIndex = 3;
            lblTexasFairPlanDwellingCondition.Text = "Dwelling Condition:";
            // 
            // btnTexasFairPlanClear
            // 
            btnTexasFairPlanClear.Location = new Point(675, 9);
            btnTexasFairPlanClear.Name = "btnTexasFairPlanClear";
            btnTexasFairPlanClear.Size = new Size(100, 32);
            btnTexasFairPlanClear.TabIndex = 2;
            btnTexasFairPlanClear.Text = "Clear";
            btnTexasFairPlanClear.UseVisualStyleBackColor = true;
            btnTexasFairPlanClear.Click += btnTexasFairPlanClear_Click;
            // 
            // txtTexasFairPlanProducerCode
            // 
            txtTexasFairPlanProducerCode.Location = new Point(146, 12);
            txtTexasFairPlanProducerCode.Name = "txtTexasFairPlanProducerCode";
            txtTexasFairPlanProducerCode.Size = new Size(523, 27);
            txtTexasFairPlanProducerCode.TabIndex = 1;
            // 
            // lblTexasFairPlanProducerCode
            // 
            lblTexasFairPlanProducerCode.AutoSize = true;
            lblTexasFairPlanProducerCode.Location = new Point(33, 15);
            lblTexasFairPlanProducerCode.Name = "lblTexasFairPlanProducerCode";
            lblTexasFairPlanProducerCode.Size = new Size(107, 19);
            lblTexasFairPlanProducerCode.TabIndex = 0;
            lblTexasFairPlanProducerCode.Text = "Producer Code:";
            // 
            // tabPageTowerHill
            // 
            tabPageTowerHill.AutoScroll = true;
            tabPageTowerHill.Controls.Add(cboTowerHillNumberOfPropertiesOwned);
            tabPageTowerHill.Controls.Add(lblTowerHillPropertiesOwned);
            tabPageTowerHill.Controls.Add(lblTowerHillPackageMsg);
            tabPageTowerHill.Controls.Add(chkTowerHillUseSite);
            tabPageTowerHill.Controls.Add(lblTowerHillWebSiteMsg);
            tabPageTowerHill.Controls.Add(cboTowerHillFloodPlus);
            tabPageTowerHill.Controls.Add(lblTowerHillFloodPlus);
            tabPageTowerHill.Controls.Add(cboTowerHillWaterBackupDeductible);
            tabPageTowerHill.Controls.Add(lblTowerHillWaterBackupDeductible);
            tabPageTowerHill.Controls.Add(chkTowerHillHFPackageOnly);
            tabPageTowerHill.Controls.Add(chkTowerHillNoExcludeWind);
            tabPageTowerHill.Controls.Add(chkTowerHillSurplusLines);
            tabPageTowerHill.Controls.Add(cboTowerHillPackage);
            tabPageTowerHill.Controls.Add(lblEmeraldPackage);
            tabPageTowerHill.Controls.Add(cboTowerHillFlood);
            tabPageTowerHill.Controls.Add(lblTowerHillFlood);
            tabPageTowerHill.Controls.Add(cboTowerHillNumberOfOccupants);
            tabPageTowerHill.Controls.Add(lblTowerHillOccupants);
            tabPageTowerHill.Location = new Point(4, 154);
            tabPageTowerHill.Name = "tabPageTowerHill";
            tabPageTowerHill.Size = new Size(1014, 627);
            tabPageTowerHill.TabIndex = 20;
            tabPageTowerHill.Text = "Tower Hill";
            tabPageTowerHill.UseVisualStyleBackColor = true;
            // 
            // cboTowerHillNumberOfPropertiesOwned
            // 
            cboTowerHillNumberOfPropertiesOwned.FormattingEnabled = true;
            cboTowerHillNumberOfPropertiesOwned.Items.AddRange(new object[] { "", "1", "2", "3", "4", "5-9", "10+", "Unknown (Grandfathered)" });
            cboTowerHillNumberOfPropertiesOwned.Location = new Point(524, 42);
            cboTowerHillNumberOfPropertiesOwned.Name = "cboTowerHillNumberOfPropertiesOwned";
            cboTowerHillNumberOfPropertiesOwned.Size = new Size(199, 27);
            cboTowerHillNumberOfPropertiesOwned.TabIndex = 27;
            // 
            // lblTowerHillPropertiesOwned
            // 
            lblTowerHillPropertiesOwned.AutoSize = true;
            lblTowerHillPropertiesOwned.Location = new Point(222, 45);
            lblTowerHillPropertiesOwned.Name = "lblTowerHillPropertiesOwned";
            lblTowerHillPropertiesOwned.Size = new Size(297, 19);
            lblTowerHillPropertiesOwned.TabIndex = 26;
            lblTowerHillPropertiesOwned.Text = "How many properties does the insured own?";
            // 
            // lblTowerHillPackageMsg
            // 
            lblTowerHillPackageMsg.AutoSize = true;
            lblTowerHillPackageMsg.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblTowerHillPackageMsg.Location = new Point(42, 204);
            lblTowerHillPackageMsg.Name = "lblTowerHillPackageMsg";
            lblTowerHillPackageMsg.Size = new Size(624, 19);
            lblTowerHillPackageMsg.TabIndex = 25;
            lblTowerHillPackageMsg.Text = @"Packages are not available for VIP Carrier quotes and will only run when quote is run on thesite.";
            // 
            // chkTowerHillUseSite
            // 
            chkTowerHillUseSite.AutoSize = true;
            chkTowerHillUseSite.Location = new Point(46, 395);
            chkTowerHillUseSite.Name = "chkTowerHillUseSite";
            chkTowerHillUseSite.Size = new Size(300, 23);
            chkTowerHillUseSite.TabIndex = 24;
            chkTowerHillUseSite.Tag = "Tower Hill";
            chkTowerHillUseSite.Text = "Use Web Site instead of VIP Carrier Quote";
            chkTowerHillUseSite.UseVisualStyleBackColor = true;
            chkTowerHillUseSite.CheckedChanged += chkTowerHillUseSite_CheckedChanged;
            // 
            // lblTowerHillWebSiteMsg
            // 
            lblTowerHillWebSiteMsg.Location = new Point(42, 329);
            lblTowerHillWebSiteMsg.Name = "lblTowerHillWebSiteMsg";
            lblTowerHillWebSiteMsg.Size = new Size(681, 63);
            lblTowerHillWebSiteMsg.TabIndex = 23;
            lblTowerHillWebSiteMsg.Text = "Tower Hill has VIP Carrier Quotes for FL HO3, HO4, HO6 and DP3.  " + "\r\n" + "Some endorsements are not available in the VIP Quote.  " + "\r\n" + "Endorsements will need to be added to the quote on the site before binding.";
            // 
            // cboTowerHillFloodPlus
            // 
            cboTowerHillFloodPlus.FormattingEnabled = true;
            cboTowerHillFloodPlus.Items.AddRange(new object[] { "", "Yes", "No" });
            cboTowerHillFloodPlus.Location = new Point(625, 287);
            cboTowerHillFloodPlus.Name = "cboTowerHillFloodPlus";
            cboTowerHillFloodPlus.Size = new Size(98, 27);
            cboTowerHillFloodPlus.TabIndex = 22;
            // 
            // lblTowerHillFloodPlus
            // 
            lblTowerHillFloodPlus.AutoSize = true;
            lblTowerHillFloodPlus.Location = new Point(386, 290);
            lblTowerHillFloodPlus.Name = "lblTowerHillFloodPlus";
            lblTowerHillFloodPlus.Size = new Size(233, 19);
            lblTowerHillFloodPlus.TabIndex = 21;
            lblTowerHillFloodPlus.Text = "Include Flood Plus on Flood Quote:";
            // 
            // cboTowerHillWaterBackupDeductible
            // 
            cboTowerHillWaterBackupDeductible.FormattingEnabled = true;
            cboTowerHillWaterBackupDeductible.Items.AddRange(new object[] { "", "$250", "$1,000 or All Other Perils deductible (whichever is greater)" });
            cboTowerHillWaterBackupDeductible.Location = new Point(302, 109);
            cboTowerHillWaterBackupDeductible.Name = "cboTowerHillWaterBackupDeductible";
            cboTowerHillWaterBackupDeductible.Size = new Size(421, 27);
            cboTowerHillWaterBackupDeductible.TabIndex = 20;
            // 
            // lblTowerHillWaterBackupDeductible
            // 
            lblTowerHillWaterBackupDeductible.AutoSize = true;
            lblTowerHillWaterBackupDeductible.Location = new Point(54, 112);
            lblTowerHillWaterBackupDeductible.Name = "lblTowerHillWaterBackupDeductible";
            lblTowerHillWaterBackupDeductible.Size = new Size(242, 19);
            lblTowerHillWaterBackupDeductible.TabIndex = 19;
            lblTowerHillWaterBackupDeductible.Text = "Tower Hill Water Backup Deductible";
            // 
            // chkTowerHillHFPackageOnly
            // 
            chkTowerHillHFPackageOnly.AutoSize = true;
            chkTowerHillHFPackageOnly.Location = new Point(46, 181);
            chkTowerHillHFPackageOnly.Name = "chkTowerHillHFPackageOnly";
            chkTowerHillHFPackageOnly.Size = new Size(601, 23);
            chkTowerHillHFPackageOnly.TabIndex = 18;
            chkTowerHillHFPackageOnly.Text = "Only run selected package in HandsFREE and on BOTs  (Otherwise all packages will run)";
            chkTowerHillHFPackageOnly.UseVisualStyleBackColor = true;
            // 
            // chkTowerHillNoExcludeWind
            // 
            chkTowerHillNoExcludeWind.AutoSize = true;
            chkTowerHillNoExcludeWind.Location = new Point(46, 258);
            chkTowerHillNoExcludeWind.Name = "chkTowerHillNoExcludeWind";
            chkTowerHillNoExcludeWind.Size = new Size(587, 23);
            chkTowerHillNoExcludeWind.TabIndex = 16;
            chkTowerHillNoExcludeWind.Text = "When risk is not eligible for Wind Coverage, Create 0 quote instead of Excluding Wind";
            chkTowerHillNoExcludeWind.UseVisualStyleBackColor = true;
            // 
            // chkTowerHillSurplusLines
            // 
            chkTowerHillSurplusLines.AutoSize = true;
            chkTowerHillSurplusLines.Location = new Point(46, 229);
            chkTowerHillSurplusLines.Name = "chkTowerHillSurplusLines";
            chkTowerHillSurplusLines.Size = new Size(473, 23);
            chkTowerHillSurplusLines.TabIndex = 15;
            chkTowerHillSurplusLines.Text = "Exclude Excess and Surplus carriers from HandsFREE quote selection";
            chkTowerHillSurplusLines.UseVisualStyleBackColor = true;
            // 
            // cboTowerHillPackage
            // 
            cboTowerHillPackage.FormattingEnabled = true;
            cboTowerHillPackage.Items.AddRange(new object[] { "", "None", "Emerald", "Emerald Deluxe" });
            cboTowerHillPackage.Location = new Point(551, 148);
            cboTowerHillPackage.Name = "cboTowerHillPackage";
            cboTowerHillPackage.Size = new Size(172, 27);
            cboTowerHillPackage.TabIndex = 14;
            // 
            // lblEmeraldPackage
            // 
            lblEmeraldPackage.AutoSize = true;
            lblEmeraldPackage.Location = new Point(306, 151);
            lblEmeraldPackage.Name = "lblEmeraldPackage";
            lblEmeraldPackage.Size = new Size(239, 19);
            lblEmeraldPackage.TabIndex = 13;
            lblEmeraldPackage.Text = "Include Package in Standard Quote:";
            // 
            // cboTowerHillFlood
            // 
            cboTowerHillFlood.FormattingEnabled = true;
            cboTowerHillFlood.Items.AddRange(new object[] { "", "Yes", "No" });
            cboTowerHillFlood.Location = new Point(625, 75);
            cboTowerHillFlood.Name = "cboTowerHillFlood";
            cboTowerHillFlood.Size = new Size(98, 27);
            cboTowerHillFlood.TabIndex = 11;
            // 
            // lblTowerHillFlood
            // 
            lblTowerHillFlood.AutoSize = true;
            lblTowerHillFlood.Location = new Point(105, 78);
            lblTowerHillFlood.Name = "lblTowerHillFlood";
            lblTowerHillFlood.Size = new Size(514, 19);
            lblTowerHillFlood.TabIndex = 10;
            lblTowerHillFlood.Text = "Does client have flood insurance with a Tower Hill Insurance Group Company?";
            // 
            // cboTowerHillNumberOfOccupants
            // 
            cboTowerHillNumberOfOccupants.FormattingEnabled = true;
            cboTowerHillNumberOfOccupants.Items.AddRange(new object[] { "", "1", "2", "3 or More" });
            cboTowerHillNumberOfOccupants.Location = new Point(625, 9);
            cboTowerHillNumberOfOccupants.Name = "cboTowerHillNumberOfOccupants";
            cboTowerHillNumberOfOccupants.Size = new Size(98, 27);
            cboTowerHillNumberOfOccupants.TabIndex = 1;
            // 
            // lblTowerHillOccupants
            // 
            lblTowerHillOccupants.AutoSize = true;
            lblTowerHillOccupants.Location = new Point(465, 12);
            lblTowerHillOccupants.Name = "lblTowerHillOccupants";
            lblTowerHillOccupants.Size = new Size(154, 19);
            lblTowerHillOccupants.TabIndex = 0;
            lblTowerHillOccupants.Text = "Number of Occupants:";
            // 
            // tabPageTravelers
            // 
            tabPageTravelers.AutoScroll = true;
            tabPageTravelers.Controls.Add(lblTravelersAgentCodeMsg);
            tabPageTravelers.Controls.Add(txtTravelersAgentCode);
            tabPageTravelers.Controls.Add(lblTravelsAgentCode);
            tabPageTravelers.Controls.Add(chkTravelersEnhancedPackage);
            tabPageTravelers.Controls.Add(cboTravelersSCPackage);
            tabPageTravelers.Controls.Add(lblTravelersSCPackage);
            tabPageTravelers.Controls.Add(label2);
            tabPageTravelers.Controls.Add(chkTravelersSecurityPackage);
            tabPageTravelers.Controls.Add(chkTravelersRoofSidingPackage);
            tabPageTravelers.Controls.Add(chkTravelersWaterPackage);
            tabPageTravelers.Controls.Add(chkTravelersDecreasingDeductible);
            tabPageTravelers.Controls.Add(chkTravelersAdditionalCoverage);
            tabPageTravelers.Controls.Add(chkTravelersPremierAdditionalCoverage);
            tabPageTravelers.Controls.Add(chkTravelersHFRunPackageOnly);
            tabPageTravelers.Controls.Add(cboTravelersWoodStoveInstalledBy);
            tabPageTravelers.Controls.Add(lblTravelersInstalledBy);
            tabPageTravelers.Controls.Add(cboTravelersPackage);
            tabPageTravelers.Controls.Add(lblTravelersPackage);
            tabPageTravelers.Location = new Point(4, 154);
            tabPageTravelers.Name = "tabPageTravelers";
            tabPageTravelers.Size = new Size(1014, 627);
            tabPageTravelers.TabIndex = 61;
            tabPageTravelers.Text = "Travelers";
            tabPageTravelers.UseVisualStyleBackColor = true;
            // 
            // lblTravelersAgentCodeMsg
            // 
            lblTravelersAgentCodeMsg.AutoSize = true;
            lblTravelersAgentCodeMsg.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Italic);
            lblTravelersAgentCodeMsg.Location = new Point(5, 196);
            lblTravelersAgentCodeMsg.Name = "lblTravelersAgentCodeMsg";
            lblTravelersAgentCodeMsg.Size = new Size(371, 17);
            lblTravelersAgentCodeMsg.TabIndex = 70;
            lblTravelersAgentCodeMsg.Text = "Note: Agent Code will be used for Home and Auto quotes.";
            // 
            // txtTravelersAgentCode
            // 
            txtTravelersAgentCode.Location = new Point(106, 166);
            txtTravelersAgentCode.Name = "txtTravelersAgentCode";
            txtTravelersAgentCode.Size = new Size(311, 27);
            txtTravelersAgentCode.TabIndex = 69;
            // 
            // lblTravelsAgentCode
            // 
            lblTravelsAgentCode.AutoSize = true;
            lblTravelsAgentCode.Location = new Point(4, 169);
            lblTravelsAgentCode.Name = "lblTravelsAgentCode";
            lblTravelsAgentCode.Size = new Size(84, 19);
            lblTravelsAgentCode.TabIndex = 68;
            lblTravelsAgentCode.Text = "Agent Code";
            // 
            // chkTravelersEnhancedPackage
            // 
            chkTravelersEnhancedPackage.AutoSize = true;
            chkTravelersEnhancedPackage.BackColor = Color.Transparent;
            chkTravelersEnhancedPackage.Location = new Point(8, 369);
            chkTravelersEnhancedPackage.Name = "chkTravelersEnhancedPackage";
            chkTravelersEnhancedPackage.Size = new Size(191, 23);
            chkTravelersEnhancedPackage.TabIndex = 67;
            chkTravelersEnhancedPackage.Text = "Enhanced Home Package";
            chkTravelersEnhancedPackage.UseVisualStyleBackColor = false;
            // 
            // cboTravelersSCPackage
            // 
            cboTravelersSCPackage.FormattingEnabled = true;
            cboTravelersSCPackage.Items.AddRange(new object[] { "", "Value", "Silver", "Gold", "Platinum", "Platinum Plus" });
            cboTravelersSCPackage.Location = new Point(241, 46);
            cboTravelersSCPackage.Name = "cboTravelersSCPackage";
            cboTravelersSCPackage.Size = new Size(311, 27);
            cboTravelersSCPackage.TabIndex = 66;
            // 
            // lblTravelersSCPackage
            // 
            lblTravelersSCPackage.AutoSize = true;
            lblTravelersSCPackage.Location = new Point(5, 49);
            lblTravelersSCPackage.Name = "lblTravelersSCPackage";
            lblTravelersSCPackage.Size = new Size(230, 19);
            lblTravelersSCPackage.TabIndex = 65;
            lblTravelersSCPackage.Text = "South Carolina Coverage Package:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.Location = new Point(5, 227);
            label2.Name = "label2";
            label2.Size = new Size(170, 19);
            label2.TabIndex = 64;
            label2.Text = "Supplemental Packages";
            // 
            // chkTravelersSecurityPackage
            // 
            chkTravelersSecurityPackage.AutoSize = true;
            chkTravelersSecurityPackage.BackColor = Color.Transparent;
            chkTravelersSecurityPackage.Location = new Point(8, 339);
            chkTravelersSecurityPackage.Name = "chkTravelersSecurityPackage";
            chkTravelersSecurityPackage.Size = new Size(204, 23);
            chkTravelersSecurityPackage.TabIndex = 63;
            chkTravelersSecurityPackage.Text = "Enhanced Security Package";
            chkTravelersSecurityPackage.UseVisualStyleBackColor = false;
            // 
            // chkTravelersRoofSidingPackage
            // 
            chkTravelersRoofSidingPackage.AutoSize = true;
            chkTravelersRoofSidingPackage.BackColor = Color.Transparent;
            chkTravelersRoofSidingPackage.Location = new Point(8, 309);
            chkTravelersRoofSidingPackage.Name = "chkTravelersRoofSidingPackage";
            chkTravelersRoofSidingPackage.Size = new Size(252, 23);
            chkTravelersRoofSidingPackage.TabIndex = 62;
            chkTravelersRoofSidingPackage.Text = "Roof and Siding Matching Package";
            chkTravelersRoofSidingPackage.UseVisualStyleBackColor = false;
            // 
            // chkTravelersWaterPackage
            // 
            chkTravelersWaterPackage.AutoSize = true;
            chkTravelersWaterPackage.BackColor = Color.Transparent;
            chkTravelersWaterPackage.Location = new Point(8, 279);
            chkTravelersWaterPackage.Name = "chkTravelersWaterPackage";
            chkTravelersWaterPackage.Size = new Size(192, 23);
            chkTravelersWaterPackage.TabIndex = 61;
            chkTravelersWaterPackage.Text = "Enhanced Water Package";
            chkTravelersWaterPackage.UseVisualStyleBackColor = false;
            // 
            // chkTravelersDecreasingDeductible
            // 
            chkTravelersDecreasingDeductible.AutoSize = true;
            chkTravelersDecreasingDeductible.BackColor = Color.Transparent;
            chkTravelersDecreasingDeductible.Location = new Point(8, 249);
            chkTravelersDecreasingDeductible.Name = "chkTravelersDecreasingDeductible";
            chkTravelersDecreasingDeductible.Size = new Size(391, 23);
            chkTravelersDecreasingDeductible.TabIndex = 60;
            chkTravelersDecreasingDeductible.Text = "Decreasing Deductible® and Loss Forgiveness Package\uF05A";
            chkTravelersDecreasingDeductible.UseVisualStyleBackColor = false;
            // 
            // chkTravelersAdditionalCoverage
            // 
            chkTravelersAdditionalCoverage.AutoSize = true;
            chkTravelersAdditionalCoverage.Location = new Point(9, 109);
            chkTravelersAdditionalCoverage.Name = "chkTravelersAdditionalCoverage";
            chkTravelersAdditionalCoverage.Size = new Size(268, 23);
            chkTravelersAdditionalCoverage.TabIndex = 59;
            chkTravelersAdditionalCoverage.Text = "Include Additional Coverage Package";
            chkTravelersAdditionalCoverage.UseVisualStyleBackColor = true;
            chkTravelersAdditionalCoverage.CheckedChanged += chkTravelersAdditionalCoverage_CheckedChanged;
            // 
            // chkTravelersPremierAdditionalCoverage
            // 
            chkTravelersPremierAdditionalCoverage.AutoSize = true;
            chkTravelersPremierAdditionalCoverage.Location = new Point(9, 139);
            chkTravelersPremierAdditionalCoverage.Name = "chkTravelersPremierAdditionalCoverage";
            chkTravelersPremierAdditionalCoverage.Size = new Size(322, 23);
            chkTravelersPremierAdditionalCoverage.TabIndex = 58;
            chkTravelersPremierAdditionalCoverage.Text = "Include Premier Additional Coverage Package";
            chkTravelersPremierAdditionalCoverage.UseVisualStyleBackColor = true;
            chkTravelersPremierAdditionalCoverage.CheckedChanged += chkTravelersPremierAdditionalCoverage_CheckedChanged;
            // 
            // chkTravelersHFRunPackageOnly
            // 
            chkTravelersHFRunPackageOnly.AutoSize = true;
            chkTravelersHFRunPackageOnly.Location = new Point(9, 79);
            chkTravelersHFRunPackageOnly.Name = "chkTravelersHFRunPackageOnly";
            chkTravelersHFRunPackageOnly.Size = new Size(601, 23);
            chkTravelersHFRunPackageOnly.TabIndex = 57;
            chkTravelersHFRunPackageOnly.Text = "Only run selected package in HandsFREE and on BOTs  (Otherwise all packages will run)";
            chkTravelersHFRunPackageOnly.UseVisualStyleBackColor = true;
            // 
            // cboTravelersWoodStoveInstalledBy
            // 
            cboTravelersWoodStoveInstalledBy.FormattingEnabled = true;
            cboTravelersWoodStoveInstalledBy.Items.AddRange(new object[] { "", "Contractor", "Other" });
            cboTravelersWoodStoveInstalledBy.Location = new Point(343, 392);
            cboTravelersWoodStoveInstalledBy.Name = "cboTravelersWoodStoveInstalledBy";
            cboTravelersWoodStoveInstalledBy.Size = new Size(129, 27);
            cboTravelersWoodStoveInstalledBy.TabIndex = 5;
            // 
            // lblTravelersInstalledBy
            // 
            lblTravelersInstalledBy.AutoSize = true;
            lblTravelersInstalledBy.Location = new Point(4, 395);
            lblTravelersInstalledBy.Name = "lblTravelersInstalledBy";
            lblTravelersInstalledBy.Size = new Size(333, 19);
            lblTravelersInstalledBy.TabIndex = 4;
            lblTravelersInstalledBy.Text = "When there is a Wood Burning Stove, Installed by:";
            // 
            // cboTravelersPackage
            // 
            cboTravelersPackage.FormattingEnabled = true;
            cboTravelersPackage.Items.AddRange(new object[] { "", "Travelers Protect", "Travelers Protect Plus", "Travelers Protect Premier" });
            cboTravelersPackage.Location = new Point(241, 12);
            cboTravelersPackage.Name = "cboTravelersPackage";
            cboTravelersPackage.Size = new Size(311, 27);
            cboTravelersPackage.TabIndex = 2;
            // 
            // lblTravelersPackage
            // 
            lblTravelersPackage.AutoSize = true;
            lblTravelersPackage.Location = new Point(103, 15);
            lblTravelersPackage.Name = "lblTravelersPackage";
            lblTravelersPackage.Size = new Size(132, 19);
            lblTravelersPackage.TabIndex = 1;
            lblTravelersPackage.Text = "Coverage Package:";
            // 
            // tabPageTrident
            // 
            tabPageTrident.Controls.Add(chkTridentUAT);
            tabPageTrident.Controls.Add(cboTridentHVACMaintContract);
            tabPageTrident.Controls.Add(lblTridentHVACMaintContract);
            tabPageTrident.Controls.Add(cboTridentSmartHomeWaterDiscount);
            tabPageTrident.Controls.Add(lblTridentSmartHomeWaterDiscount);
            tabPageTrident.Controls.Add(cboTridentPackage);
            tabPageTrident.Controls.Add(lblTridentPackage);
            tabPageTrident.Location = new Point(4, 154);
            tabPageTrident.Name = "tabPageTrident";
            tabPageTrident.Padding = new Padding(3);
            tabPageTrident.Size = new Size(1014, 627);
            tabPageTrident.TabIndex = 103;
            tabPageTrident.Text = "Trident";
            tabPageTrident.UseVisualStyleBackColor = true;
            // 
            // chkTridentUAT
            // 
            chkTridentUAT.AutoSize = true;
            chkTridentUAT.Enabled = false;
            chkTridentUAT.Location = new Point(10, 256);
            chkTridentUAT.Name = "chkTridentUAT";
            chkTridentUAT.Size = new Size(155, 23);
            chkTridentUAT.TabIndex = 6;
            chkTridentUAT.Text = "Run Trident in UAT?";
            chkTridentUAT.UseVisualStyleBackColor = true;
            chkTridentUAT.Visible = false;
            // 
            // cboTridentHVACMaintContract
            // 
            cboTridentHVACMaintContract.FormattingEnabled = true;
            cboTridentHVACMaintContract.Items.AddRange(new object[] { "", "No", "Yes" });
            cboTridentHVACMaintContract.Location = new Point(295, 72);
            cboTridentHVACMaintContract.Name = "cboTridentHVACMaintContract";
            cboTridentHVACMaintContract.Size = new Size(121, 27);
            cboTridentHVACMaintContract.TabIndex = 5;
            // 
            // lblTridentHVACMaintContract
            // 
            lblTridentHVACMaintContract.AutoSize = true;
            lblTridentHVACMaintContract.Location = new Point(6, 80);
            lblTridentHVACMaintContract.Name = "lblTridentHVACMaintContract";
            lblTridentHVACMaintContract.Size = new Size(265, 19);
            lblTridentHVACMaintContract.TabIndex = 4;
            lblTridentHVACMaintContract.Text = "Is there a HVAC Maintenance Contract?";
            // 
            // cboTridentSmartHomeWaterDiscount
            // 
            cboTridentSmartHomeWaterDiscount.FormattingEnabled = true;
            cboTridentSmartHomeWaterDiscount.Items.AddRange(new object[] { "", "None", "Level 1", "Level 2", "Level 3", "Level 4" });
            cboTridentSmartHomeWaterDiscount.Location = new Point(295, 39);
            cboTridentSmartHomeWaterDiscount.Name = "cboTridentSmartHomeWaterDiscount";
            cboTridentSmartHomeWaterDiscount.Size = new Size(121, 27);
            cboTridentSmartHomeWaterDiscount.TabIndex = 3;
            // 
            // lblTridentSmartHomeWaterDiscount
            // 
            lblTridentSmartHomeWaterDiscount.AutoSize = true;
            lblTridentSmartHomeWaterDiscount.Location = new Point(6, 49);
            lblTridentSmartHomeWaterDiscount.Name = "lblTridentSmartHomeWaterDiscount";
            lblTridentSmartHomeWaterDiscount.Size = new Size(196, 19);
            lblTridentSmartHomeWaterDiscount.TabIndex = 2;
            lblTridentSmartHomeWaterDiscount.Text = "Smart Home Water Discount:";
            // 
            // cboTridentPackage
            // 
            cboTridentPackage.FormattingEnabled = true;
            cboTridentPackage.Items.AddRange(new object[] { "", "Basic", "Plus", "Preferred", "Premium" });
            cboTridentPackage.Location = new Point(295, 9);
            cboTridentPackage.Name = "cboTridentPackage";
            cboTridentPackage.Size = new Size(121, 27);
            cboTridentPackage.TabIndex = 1;
            // 
            // lblTridentPackage
            // 
            lblTridentPackage.AutoSize = true;
            lblTridentPackage.Location = new Point(6, 17);
            lblTridentPackage.Name = "lblTridentPackage";
            lblTridentPackage.Size = new Size(168, 19);
            lblTridentPackage.TabIndex = 0;
            lblTridentPackage.Text = "Protection Plus Package:";
            // 
            // tabPageTwia
            // 
            tabPageTwia.Controls.Add(btnTwiaLocationClear);
            tabPageTwia.Controls.Add(txtTwiaAgencyLocation);
            tabPageTwia.Controls.Add(lblTwiaAgencyLocation);
            tabPageTwia.Location = new Point(4, 154);
            tabPageTwia.Name = "tabPageTwia";
            tabPageTwia.Padding = new Padding(3);
            tabPageTwia.Size = new Size(1014, 627);
            tabPageTwia.TabIndex = 90;
            tabPageTwia.Text = "TWIA";
            tabPageTwia.UseVisualStyleBackColor = true;
            // 
            // btnTwiaLocationClear
            // 
            btnTwiaLocationClear.Location = new Point(559, 12);
            btnTwiaLocationClear.Name = "btnTwiaLocationClear";
            btnTwiaLocationClear.Size = new Size(100, 32);
            btnTwiaLocationClear.TabIndex = 2;
            btnTwiaLocationClear.Text = "Clear";
            btnTwiaLocationClear.UseVisualStyleBackColor = true;
            btnTwiaLocationClear.Click += btnTwiaLocationClear_Click;
            // 
            // txtTwiaAgencyLocation
            // 
            txtTwiaAgencyLocation.Location = new Point(127, 16);
            txtTwiaAgencyLocation.Name = "txtTwiaAgencyLocation";
            txtTwiaAgencyLocation.Size = new Size(426, 27);
            txtTwiaAgencyLocation.TabIndex = 1;
            // 
            // lblTwiaAgencyLocation
            // 
            lblTwiaAgencyLocation.AutoSize = true;
            lblTwiaAgencyLocation.Location = new Point(6, 19);
            lblTwiaAgencyLocation.Name = "lblTwiaAgencyLocation";
            lblTwiaAgencyLocation.Size = new Size(115, 19);
            lblTwiaAgencyLocation.TabIndex = 0;
            lblTwiaAgencyLocation.Text = "Agency Location";
            // 
            // tabPageTypTap
            // 
            tabPageTypTap.AutoScroll = true;
            tabPageTypTap.Controls.Add(chkTypTapEmail);
            tabPageTypTap.Controls.Add(lblTypTapAgentInstructions);
            tabPageTypTap.Controls.Add(btnTypTapAgentClear);
            tabPageTypTap.Controls.Add(txtTypTapAgent);
            tabPageTypTap.Controls.Add(lblTypTapAgent);
            tabPageTypTap.Location = new Point(4, 154);
            tabPageTypTap.Name = "tabPageTypTap";
            tabPageTypTap.Padding = new Padding(3);
            tabPageTypTap.Size = new Size(1014, 627);
            tabPageTypTap.TabIndex = 85;
            tabPageTypTap.Text = "TypTap";
            tabPageTypTap.UseVisualStyleBackColor = true;
            // 
            // chkTypTapEmail
            // 
            chkTypTapEmail.AutoSize = true;
            chkTypTapEmail.Enabled = false;
            chkTypTapEmail.Location = new Point(6, 182);
            chkTypTapEmail.Name = "chkTypTapEmail";
            chkTypTapEmail.Size = new Size(349, 23);
            chkTypTapEmail.TabIndex = 224;
            chkTypTapEmail.Text = "Use Agent / User email address as contact email.";
            chkTypTapEmail.UseVisualStyleBackColor = true;
            chkTypTapEmail.Visible = false;
            // 
            // lblTypTapAgentInstructions
            // 
            lblTypTapAgentInstructions.AutoSize = true;
            lblTypTapAgentInstructions.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblTypTapAgentInstructions.Location = new Point(25, 55);
            lblTypTapAgentInstructions.Name = "lblTypTapAgentInstructions";
            lblTypTapAgentInstructions.Size = new Size(541, 114);
            lblTypTapAgentInstructions.TabIndex = 221;
            lblTypTapAgentInstructions.Text = resources.GetString("lblTypTapAgentInstructions.Text");
            // 
            // btnTypTapAgentClear
            // 
            btnTypTapAgentClear.Location = new Point(601, 12);
            btnTypTapAgentClear.Name = "btnTypTapAgentClear";
            btnTypTapAgentClear.Size = new Size(100, 32);
            btnTypTapAgentClear.TabIndex = 220;
            btnTypTapAgentClear.Text = "Clear";
            btnTypTapAgentClear.UseVisualStyleBackColor = true;
            btnTypTapAgentClear.Click += btnTypTapAgentClear_Click;
            // 
            // txtTypTapAgent
            // 
            txtTypTapAgent.Location = new Point(63, 16);
            txtTypTapAgent.Name = "txtTypTapAgent";
            txtTypTapAgent.ReadOnly = true;
            txtTypTapAgent.Size = new Size(532, 27);
            txtTypTapAgent.TabIndex = 219;
            // 
            // lblTypTapAgent
            // 
            lblTypTapAgent.AutoSize = true;
            lblTypTapAgent.Location = new Point(6, 19);
            lblTypTapAgent.Name = "lblTypTapAgent";
            lblTypTapAgent.Size = new Size(51, 19);
            lblTypTapAgent.TabIndex = 218;
            lblTypTapAgent.Text = "Agent:";
            // 
            // tabPageUniversalNorthAmerica
            // 
            tabPageUniversalNorthAmerica.AutoScroll = true;
            tabPageUniversalNorthAmerica.Controls.Add(cboUniversalNAAdvantageEndorsement);
            tabPageUniversalNorthAmerica.Controls.Add(lblUniversalNAAdvantageEndorsement);
            tabPageUniversalNorthAmerica.Controls.Add(cboUniversalNAPerilType);
            tabPageUniversalNorthAmerica.Controls.Add(lblUniversalNAPerilType);
            tabPageUniversalNorthAmerica.Controls.Add(cboUniversalNADogLiabilityAmount);
            tabPageUniversalNorthAmerica.Controls.Add(lblUniversalNADogLiabilityAmount);
            tabPageUniversalNorthAmerica.Location = new Point(4, 154);
            tabPageUniversalNorthAmerica.Name = "tabPageUniversalNorthAmerica";
            tabPageUniversalNorthAmerica.Size = new Size(1014, 627);
            tabPageUniversalNorthAmerica.TabIndex = 14;
            tabPageUniversalNorthAmerica.Text = "Universal NA";
            tabPageUniversalNorthAmerica.UseVisualStyleBackColor = true;
            // 
            // cboUniversalNAPerilType
            // 
            cboUniversalNAPerilType.FormattingEnabled = true;
            cboUniversalNAPerilType.Items.AddRange(new object[] { "", "Fire", "Fire & EC", "Fire, EC & VMM" });
            cboUniversalNAPerilType.Location = new Point(232, 47);
            cboUniversalNAPerilType.Name = "cboUniversalNAPerilType";
            cboUniversalNAPerilType.Size = new Size(220, 27);
            cboUniversalNAPerilType.TabIndex = 16;
            // 
            // lblUniversalNAPerilType
            // 
            lblUniversalNAPerilType.AutoSize = true;
            lblUniversalNAPerilType.Location = new Point(93, 50);
            lblUniversalNAPerilType.Name = "lblUniversalNAPerilType";
            lblUniversalNAPerilType.Size = new Size(133, 19);
            lblUniversalNAPerilType.TabIndex = 15;
            lblUniversalNAPerilType.Text = "Peril Type for DP-1:";
            // 
            // cboUniversalNADogLiabilityAmount
            // 
            cboUniversalNADogLiabilityAmount.FormattingEnabled = true;
            cboUniversalNADogLiabilityAmount.Items.AddRange(new object[] { "", "$50,000", "$100,000", "$200,000", "$300,000" });
            cboUniversalNADogLiabilityAmount.Location = new Point(232, 14);
            cboUniversalNADogLiabilityAmount.Name = "cboUniversalNADogLiabilityAmount";
            cboUniversalNADogLiabilityAmount.Size = new Size(121, 27);
            cboUniversalNADogLiabilityAmount.TabIndex = 11;
            // 
            // lblUniversalNADogLiabilityAmount
            // 
            lblUniversalNADogLiabilityAmount.AutoSize = true;
            lblUniversalNADogLiabilityAmount.Location = new Point(13, 17);
            lblUniversalNADogLiabilityAmount.Name = "lblUniversalNADogLiabilityAmount";
            lblUniversalNADogLiabilityAmount.Size = new Size(213, 19);
            lblUniversalNADogLiabilityAmount.TabIndex = 10;
            lblUniversalNADogLiabilityAmount.Text = "Dog Liability Coverage Amount:";
            // 
            // tabPageUniversalPC
            // 
            tabPageUniversalPC.AutoScroll = true;
            tabPageUniversalPC.Controls.Add(chkUniversalPCUseWebSite);
            tabPageUniversalPC.Controls.Add(lblUniversalPCAPIMsg);
            tabPageUniversalPC.Controls.Add(cboUniversalPCRunRCE);
            tabPageUniversalPC.Controls.Add(lblUniversalPCRCEMsg);
            tabPageUniversalPC.Controls.Add(txtUPCHydrantDistance);
            tabPageUniversalPC.Controls.Add(label12);
            tabPageUniversalPC.Location = new Point(4, 154);
            tabPageUniversalPC.Name = "tabPageUniversalPC";
            tabPageUniversalPC.Size = new Size(1014, 627);
            tabPageUniversalPC.TabIndex = 7;
            tabPageUniversalPC.Text = "Universal PC";
            tabPageUniversalPC.UseVisualStyleBackColor = true;
            // 
            // chkUniversalPCUseWebSite
            // 
            chkUniversalPCUseWebSite.AutoSize = true;
            chkUniversalPCUseWebSite.Location = new Point(14, 145);
            chkUniversalPCUseWebSite.Name = "chkUniversalPCUseWebSite";
            chkUniversalPCUseWebSite.Size = new Size(386, 23);
            chkUniversalPCUseWebSite.TabIndex = 15;
            chkUniversalPCUseWebSite.Text = "Use Universal PC Web Site instead of VIP Carrier Quote";
            chkUniversalPCUseWebSite.UseVisualStyleBackColor = true;
            chkUniversalPCUseWebSite.CheckedChanged += chkUniversalPCUseWebSite_CheckedChanged;
            // 
            // lblUniversalPCAPIMsg
            // 
            lblUniversalPCAPIMsg.AutoSize = true;
            lblUniversalPCAPIMsg.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblUniversalPCAPIMsg.Location = new Point(10, 110);
            lblUniversalPCAPIMsg.Name = "lblUniversalPCAPIMsg";
            lblUniversalPCAPIMsg.Size = new Size(636, 19);
            lblUniversalPCAPIMsg.TabIndex = 14;
            lblUniversalPCAPIMsg.Text = "Universal PC has VIP Carrier quotes available for FL HO3. Site will be used when RCE is requested.";
            // 
            // cboUniversalPCRunRCE
            // 
            cboUniversalPCRunRCE.FormattingEnabled = true;
            cboUniversalPCRunRCE.Items.AddRange(new object[] { "", "Yes", "No" });
            cboUniversalPCRunRCE.Location = new Point(480, 76);
            cboUniversalPCRunRCE.Name = "cboUniversalPCRunRCE";
            cboUniversalPCRunRCE.Size = new Size(100, 27);
            cboUniversalPCRunRCE.TabIndex = 13;
            // 
            // lblUniversalPCRCEMsg
            // 
            lblUniversalPCRCEMsg.AutoSize = true;
            lblUniversalPCRCEMsg.Location = new Point(10, 69);
            lblUniversalPCRCEMsg.Name = "lblUniversalPCRCEMsg";
            lblUniversalPCRCEMsg.Size = new Size(464, 38);
            lblUniversalPCRCEMsg.TabIndex = 11;
            lblUniversalPCRCEMsg.Text = "Coverage A must be within an acceptable range of the estimated RCE." + "\r\n" + "When outside of acceptable range, run RCE instead of using estimate:";
            // 
            // txtUPCHydrantDistance
            // 
            txtUPCHydrantDistance.Location = new Point(480, 42);
            txtUPCHydrantDistance.Name = "txtUPCHydrantDistance";
            txtUPCHydrantDistance.Size = new Size(100, 27);
            txtUPCHydrantDistance.TabIndex = 1;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(168, 45);
            label12.Name = "label12";
            label12.Size = new Size(306, 19);
            label12.TabIndex = 0;
            label12.Text = "Distance to Hydrant when less than 1000 feet";
            // 
            // tabPageWellington
            // 
            tabPageWellington.AutoScroll = true;
            tabPageWellington.Controls.Add(cboWellingtonAutoPolicy);
            tabPageWellington.Controls.Add(lblWellingtonAutoPolicy);
            tabPageWellington.Controls.Add(cboWellingtonCoverageType);
            tabPageWellington.Controls.Add(label4);
            tabPageWellington.Controls.Add(lblWellingtonSelect);
            tabPageWellington.Controls.Add(cboWellingtonProduct);
            tabPageWellington.Controls.Add(lblWellingtonProduct);
            tabPageWellington.Controls.Add(lblWellingtonHdrMsg);
            tabPageWellington.Location = new Point(4, 154);
            tabPageWellington.Name = "tabPageWellington";
            tabPageWellington.Size = new Size(1014, 627);
            tabPageWellington.TabIndex = 64;
            tabPageWellington.Text = "Wellington";
            tabPageWellington.UseVisualStyleBackColor = true;
            // 
            // cboWellingtonAutoPolicy
            // 
            cboWellingtonAutoPolicy.FormattingEnabled = true;
            cboWellingtonAutoPolicy.Items.AddRange(new object[] { "", "No", "Yes" });
            cboWellingtonAutoPolicy.Location = new Point(330, 128);
            cboWellingtonAutoPolicy.Name = "cboWellingtonAutoPolicy";
            cboWellingtonAutoPolicy.Size = new Size(117, 27);
            cboWellingtonAutoPolicy.TabIndex = 8;
            // 
            // lblWellingtonAutoPolicy
            // 
            lblWellingtonAutoPolicy.AutoSize = true;
            lblWellingtonAutoPolicy.Location = new Point(13, 131);
            lblWellingtonAutoPolicy.Name = "lblWellingtonAutoPolicy";
            lblWellingtonAutoPolicy.Size = new Size(311, 19);
            lblWellingtonAutoPolicy.TabIndex = 7;
            lblWellingtonAutoPolicy.Text = "Automobile Insurance provided by this agency:";
            // 
            // cboWellingtonCoverageType
            // 
            cboWellingtonCoverageType.FormattingEnabled = true;
            cboWellingtonCoverageType.Items.AddRange(new object[] { "", "Fire/Lightning Only", "Fire & Extended Only", "Fire, Extended & Vandalism" });
            cboWellingtonCoverageType.Location = new Point(330, 95);
            cboWellingtonCoverageType.Name = "cboWellingtonCoverageType";
            cboWellingtonCoverageType.Size = new Size(245, 27);
            cboWellingtonCoverageType.TabIndex = 6;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(172, 103);
            label4.Name = "label4";
            label4.Size = new Size(152, 19);
            label4.TabIndex = 5;
            label4.Text = "Coverage Type for DP:";
            // 
            // lblWellingtonSelect
            // 
            lblWellingtonSelect.AutoSize = true;
            lblWellingtonSelect.Font = new Font("Calibri", 12F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblWellingtonSelect.Location = new Point(199, 69);
            lblWellingtonSelect.Name = "lblWellingtonSelect";
            lblWellingtonSelect.Size = new Size(362, 19);
            lblWellingtonSelect.TabIndex = 4;
            lblWellingtonSelect.Text = "NOTE: Not all products are available for all form types.";
            // 
            // cboWellingtonProduct
            // 
            cboWellingtonProduct.FormattingEnabled = true;
            cboWellingtonProduct.Items.AddRange(new object[] { "", "Stated Value", "Value", "Standard", "Select", "SelectPLUS" });
            cboWellingtonProduct.Location = new Point(330, 39);
            cboWellingtonProduct.Name = "cboWellingtonProduct";
            cboWellingtonProduct.Size = new Size(117, 27);
            cboWellingtonProduct.TabIndex = 2;
            // 
            // lblWellingtonProduct
            // 
            lblWellingtonProduct.AutoSize = true;
            lblWellingtonProduct.Location = new Point(199, 42);
            lblWellingtonProduct.Name = "lblWellingtonProduct";
            lblWellingtonProduct.Size = new Size(125, 19);
            lblWellingtonProduct.TabIndex = 1;
            lblWellingtonProduct.Text = "Product Selection:";
            // 
            // lblWellingtonHdrMsg
            // 
            lblWellingtonHdrMsg.AutoSize = true;
            lblWellingtonHdrMsg.Font = new Font("Calibri", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblWellingtonHdrMsg.Location = new Point(13, 12);
            lblWellingtonHdrMsg.Name = "lblWellingtonHdrMsg";
            lblWellingtonHdrMsg.Size = new Size(254, 19);
            lblWellingtonHdrMsg.TabIndex = 0;
            lblWellingtonHdrMsg.Text = "Wellington is only available in Texas";
            // 
            // btnSaveDefaults
            // 
            btnSaveDefaults.Anchor = AnchorStyles.Bottom;
            btnSaveDefaults.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSaveDefaults.Location = new Point(450, 782);
            btnSaveDefaults.Name = "btnSaveDefaults";
            btnSaveDefaults.Size = new Size(154, 34);
            btnSaveDefaults.TabIndex = 3;
            btnSaveDefaults.Text = "Save All Defaults";
            btnSaveDefaults.UseVisualStyleBackColor = true;
            btnSaveDefaults.Click += btnSaveDefaults_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancel.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(10, 782);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(154, 34);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // lblUniversalNAAdvantageEndorsement
            // 
            lblUniversalNAAdvantageEndorsement.AutoSize = true;
            lblUniversalNAAdvantageEndorsement.Location = new Point(26, 86);
            lblUniversalNAAdvantageEndorsement.Name = "lblUniversalNAAdvantageEndorsement";
            lblUniversalNAAdvantageEndorsement.Size = new Size(200, 19);
            lblUniversalNAAdvantageEndorsement.TabIndex = 17;
            lblUniversalNAAdvantageEndorsement.Text = "UNAAdvantage Endorsement:";
            toolTip1.SetToolTip(lblUniversalNAAdvantageEndorsement, "Only available in certain states");
            // 
            // cboUniversalNAAdvantageEndorsement
            // 
            cboUniversalNAAdvantageEndorsement.FormattingEnabled = true;
            cboUniversalNAAdvantageEndorsement.Items.AddRange(new object[] { "", "No", "Yes" });
            cboUniversalNAAdvantageEndorsement.Location = new Point(232, 78);
            cboUniversalNAAdvantageEndorsement.Name = "cboUniversalNAAdvantageEndorsement";
            cboUniversalNAAdvantageEndorsement.Size = new Size(121, 27);
            cboUniversalNAAdvantageEndorsement.TabIndex = 18;
            toolTip1.SetToolTip(cboUniversalNAAdvantageEndorsement, "Only available in certain states");
            // 
            // FormCarrierDefaults
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(1028, 828);
            Controls.Add(btnCancel);
            Controls.Add(btnSaveDefaults);
            Controls.Add(gbxCarrierDefaults);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormCarrierDefaults";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Carrier Defaults";
            Load += FormCarrierDefaults_Load;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            gbxCarrierDefaults.ResumeLayout(false);
            tabControlSiteManager.ResumeLayout(false);
            tabPageAllRisks.ResumeLayout(false);
            tabPageAllRisks.PerformLayout();
            tabPageAlliedTrust.ResumeLayout(false);
            tabPageAlliedTrust.PerformLayout();
            tabPageAllstate.ResumeLayout(false);
            tabPageAllstate.PerformLayout();
            tabPageAmericanIntegrity.ResumeLayout(false);
            tabPageAmericanIntegrity.PerformLayout();
            tabPageAmericanModern.ResumeLayout(false);
            tabPageAmericanModern.PerformLayout();
            tabPageAmericanRisk.ResumeLayout(false);
            tabPageAmericanRisk.PerformLayout();
            tabPageAMS360.ResumeLayout(false);
            tabPageAMS360.PerformLayout();
            tabPageAmwins.ResumeLayout(false);
            tabPageAmwins.PerformLayout();
            tabPageAppliedEpic.ResumeLayout(false);
            tabPageAppliedEpic.PerformLayout();
            tabPageAutoOwners.ResumeLayout(false);
            tabPageAutoOwners.PerformLayout();
            tabPageBassUnderwriters.ResumeLayout(false);
            tabPageBassUnderwriters.PerformLayout();
            tabPageCabrillo.ResumeLayout(false);
            tabPageCabrillo.PerformLayout();
            tabPageCentauri.ResumeLayout(false);
            tabPageCentauri.PerformLayout();
            tabPageCitizens.ResumeLayout(false);
            tabPageCitizens.PerformLayout();
            tabPageCarrierDefaultsHomeClearinghouse.ResumeLayout(false);
            tabPageCarrierDefaultsHomeClearinghouse.PerformLayout();
            tabPageColumbiaLloyds.ResumeLayout(false);
            tabPageColumbiaLloyds.PerformLayout();
            tabPageEdisonFLPenOvation.ResumeLayout(false);
            tabPageEdisonFLPenOvation.PerformLayout();
            tabPageFloridaFamily.ResumeLayout(false);
            tabPageFloridaFamily.PerformLayout();
            tabPageForemostStar.ResumeLayout(false);
            tabPageForemostStar.PerformLayout();
            tabPageFrontline.ResumeLayout(false);
            tabPageFrontline.PerformLayout();
            tabPageGeoVera.ResumeLayout(false);
            tabPageGeoVera.PerformLayout();
            tabPageGuard.ResumeLayout(false);
            tabPageGuard.PerformLayout();
            tabPageHandsFree.ResumeLayout(false);
            tabPageHandsFree.PerformLayout();
            tabPageHawksoft.ResumeLayout(false);
            tabPageHawksoft.PerformLayout();
            tabPageHeritage.ResumeLayout(false);
            tabPageHeritage.PerformLayout();
            tabPageHippo.ResumeLayout(false);
            tabPageHippo.PerformLayout();
            tabPageHomeOwnersChoice.ResumeLayout(false);
            tabPageHomeOwnersChoice.PerformLayout();
            tabPageHomeownersOfAmerica.ResumeLayout(false);
            tabPageHomeownersOfAmerica.PerformLayout();
            tabPageLemonade.ResumeLayout(false);
            tabPageLemonade.PerformLayout();
            tabPageLoggerhead.ResumeLayout(false);
            tabPageLoggerhead.PerformLayout();
            tabPageMercury.ResumeLayout(false);
            tabPageMercury.PerformLayout();
            tabPageMonarch.ResumeLayout(false);
            tabPageMonarch.PerformLayout();
            tabPageNationalGeneral.ResumeLayout(false);
            tabPageNationalGeneral.PerformLayout();
            tabPageNationalSummit.ResumeLayout(false);
            tabPageNationalSummit.PerformLayout();
            tabPageOlympus.ResumeLayout(false);
            tabPageOlympus.PerformLayout();
            tabPageOrion180.ResumeLayout(false);
            tabPageOrion180.PerformLayout();
            tabPagePacificSpecialty.ResumeLayout(false);
            tabPagePacificSpecialty.PerformLayout();
            tabPagePatriotSelect.ResumeLayout(false);
            tabPagePatriotSelect.PerformLayout();
            tabPagePeoplesTrust.ResumeLayout(false);
            tabPagePeoplesTrust.PerformLayout();
            tabPageASIProgressive.ResumeLayout(false);
            tabPageASIProgressive.PerformLayout();
            tabPageRCE.ResumeLayout(false);
            tabPageRCE.PerformLayout();
            tabPageSafeco.ResumeLayout(false);
            tabPageSafeco.PerformLayout();
            tabPageSageSure.ResumeLayout(false);
            tabPageSageSure.PerformLayout();
            tabPageSecurityFirst.ResumeLayout(false);
            tabPageSecurityFirst.PerformLayout();
            tabPageSlide.ResumeLayout(false);
            tabPageSlide.PerformLayout();
            tabPageSouthernOak.ResumeLayout(false);
            tabPageSouthernOak.PerformLayout();
            tabPageStillwater.ResumeLayout(false);
            tabPageStillwater.PerformLayout();
            tabPageTexasFairPlan.ResumeLayout(false);
            tabPageTexasFairPlan.PerformLayout();
            tabPageTowerHill.ResumeLayout(false);
            tabPageTowerHill.PerformLayout();
            tabPageTravelers.ResumeLayout(false);
            tabPageTravelers.PerformLayout();
            tabPageTrident.ResumeLayout(false);
            tabPageTrident.PerformLayout();
            tabPageTwia.ResumeLayout(false);
            tabPageTwia.PerformLayout();
            tabPageTypTap.ResumeLayout(false);
            tabPageTypTap.PerformLayout();
            tabPageUniversalNorthAmerica.ResumeLayout(false);
            tabPageUniversalNorthAmerica.PerformLayout();
            tabPageUniversalPC.ResumeLayout(false);
            tabPageUniversalPC.PerformLayout();
            tabPageWellington.ResumeLayout(false);
            tabPageWellington.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
