/*
 * Lays out the carrier tab pages from Progressive through Stillwater, placing each control,
 * filling combo box choices and wiring three use-site checkbox handlers.
 */
using System;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormCarrierDefaults : Form
    {
		/// <summary>
		/// Every tab page set here shares location (4, 154) and size 1014 by 627.
		/// </summary>
		private void InitializeComponentPart5()
		{
			this.tabPageASIProgressive.Controls.Add(this.cboASIProgressiveQuoteAuto);
			this.tabPageASIProgressive.Controls.Add(this.lblAmericanStrategicAutoQuote);
			this.tabPageASIProgressive.Controls.Add(this.cboASIProgressivePackage);
			this.tabPageASIProgressive.Controls.Add(this.lblAmericanStrategicHomeShieldPackage);
			this.tabPageASIProgressive.Controls.Add(this.chkASIProgressiveRCE);
			this.tabPageASIProgressive.Location = new System.Drawing.Point(4, 154);
			this.tabPageASIProgressive.Name = "tabPageASIProgressive";
			this.tabPageASIProgressive.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageASIProgressive.Size = new System.Drawing.Size(1014, 627);
			this.tabPageASIProgressive.TabIndex = 0;
			this.tabPageASIProgressive.Text = "Progressive";
			this.tabPageASIProgressive.UseVisualStyleBackColor = true;

			this.chkASIProgressiveTNR.AutoSize = true;
			this.chkASIProgressiveTNR.Enabled = false;
			this.chkASIProgressiveTNR.Location = new System.Drawing.Point(12, 283);
			this.chkASIProgressiveTNR.Name = "chkASIProgressiveTNR";
			this.chkASIProgressiveTNR.Size = new System.Drawing.Size(206, 23);
			this.chkASIProgressiveTNR.TabIndex = 212;
			this.chkASIProgressiveTNR.Text = "Test using Test New Rates?";
			this.chkASIProgressiveTNR.UseVisualStyleBackColor = true;
			this.chkASIProgressiveTNR.Visible = false;
			// cboASIProgressiveUmbrellaDiscount
			this.cboASIProgressiveUmbrellaDiscount.FormattingEnabled = true;
			this.cboASIProgressiveUmbrellaDiscount.Items.AddRange(new object[] {
			"",
			"No",
			"Yes"});
			this.cboASIProgressiveUmbrellaDiscount.Location = new System.Drawing.Point(259, 45);
			this.cboASIProgressiveUmbrellaDiscount.Name = "cboASIProgressiveUmbrellaDiscount";
			this.cboASIProgressiveUmbrellaDiscount.Size = new System.Drawing.Size(86, 27);
			this.cboASIProgressiveUmbrellaDiscount.TabIndex = 211;
			// lblASIProgressiveUmbrellaDiscount
			this.lblASIProgressiveUmbrellaDiscount.AutoSize = true;
			this.lblASIProgressiveUmbrellaDiscount.Location = new System.Drawing.Point(8, 48);
			this.lblASIProgressiveUmbrellaDiscount.Name = "lblASIProgressiveUmbrellaDiscount";
			this.lblASIProgressiveUmbrellaDiscount.Size = new System.Drawing.Size(257, 19);
			this.lblASIProgressiveUmbrellaDiscount.TabIndex = 210;
			this.lblASIProgressiveUmbrellaDiscount.Text = "Include Umbrella Discount (VIP Only): ";
			// chkASIProgressivePackageAutoDiscount
			this.chkASIProgressivePackageAutoDiscount.AutoSize = true;
			this.chkASIProgressivePackageAutoDiscount.Location = new System.Drawing.Point(11, 105);
			this.chkASIProgressivePackageAutoDiscount.Name = "chkASIProgressivePackageAutoDiscount";
			this.chkASIProgressivePackageAutoDiscount.Size = new System.Drawing.Size(523, 23);
			this.chkASIProgressivePackageAutoDiscount.TabIndex = 209;
			this.chkASIProgressivePackageAutoDiscount.Text = "Quote With and Without Auto Package Discount in HandsFREE and on BOTs,";
			this.chkASIProgressivePackageAutoDiscount.UseVisualStyleBackColor = true;
			// lblAmericanStrategicUseSite
			this.lblAmericanStrategicUseSite.AutoSize = true;
			this.lblAmericanStrategicUseSite.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAmericanStrategicUseSite.Location = new System.Drawing.Point(8, 213);
			this.lblAmericanStrategicUseSite.Name = "lblAmericanStrategicUseSite";
			this.lblAmericanStrategicUseSite.Size = new System.Drawing.Size(731, 38);
			this.lblAmericanStrategicUseSite.TabIndex = 207;
			this.lblAmericanStrategicUseSite.Text = "Progressive has VIP Carrier Quotes available for FL HO3. Site will be used when F" +
			"lood Endorsement is requested \r\nor credit persmision is not set to Yes.";
			// chkASIProgressiveUseSite
			this.chkASIProgressiveUseSite.AutoSize = true;
			this.chkASIProgressiveUseSite.Location = new System.Drawing.Point(12, 254);
			this.chkASIProgressiveUseSite.Name = "chkASIProgressiveUseSite";
			this.chkASIProgressiveUseSite.Size = new System.Drawing.Size(379, 23);
			this.chkASIProgressiveUseSite.TabIndex = 206;
			this.chkASIProgressiveUseSite.Tag = "American Strategic";
			this.chkASIProgressiveUseSite.Text = "Use Progressive Web Site instead of VIP Carrier Quote";
			this.chkASIProgressiveUseSite.UseVisualStyleBackColor = true;
			this.chkASIProgressiveUseSite.CheckedChanged += new System.EventHandler(this.chkASIProgressiveUseSite_CheckedChanged);
			// chkASIProgressiveHFPackageOnly
			this.chkASIProgressiveHFPackageOnly.AutoSize = true;
			this.chkASIProgressiveHFPackageOnly.Location = new System.Drawing.Point(11, 76);
			this.chkASIProgressiveHFPackageOnly.Name = "chkASIProgressiveHFPackageOnly";
			this.chkASIProgressiveHFPackageOnly.Size = new System.Drawing.Size(601, 23);
			this.chkASIProgressiveHFPackageOnly.TabIndex = 205;
			this.chkASIProgressiveHFPackageOnly.Text = "Only run selected package in HandsFREE and on BOTs  (Otherwise all packages will " +
			"run)";
			this.chkASIProgressiveHFPackageOnly.UseVisualStyleBackColor = true;
			// lblAmericanStrategicAutoQuoteMsg
			this.lblAmericanStrategicAutoQuoteMsg.AutoSize = true;
			this.lblAmericanStrategicAutoQuoteMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAmericanStrategicAutoQuoteMsg.Location = new System.Drawing.Point(7, 185);
			this.lblAmericanStrategicAutoQuoteMsg.Name = "lblAmericanStrategicAutoQuoteMsg";
			this.lblAmericanStrategicAutoQuoteMsg.Size = new System.Drawing.Size(325, 19);
			this.lblAmericanStrategicAutoQuoteMsg.TabIndex = 204;
			this.lblAmericanStrategicAutoQuoteMsg.Text = "Defaults to \'Yes\', will not run bundle if set to \'No\'";
			// cboASIProgressiveQuoteAuto
			this.cboASIProgressiveQuoteAuto.FormattingEnabled = true;
			this.cboASIProgressiveQuoteAuto.Items.AddRange(new object[] {
			"",
			"Yes",
			"No"});
			this.cboASIProgressiveQuoteAuto.Location = new System.Drawing.Point(489, 163);
			this.cboASIProgressiveQuoteAuto.Name = "cboASIProgressiveQuoteAuto";
			this.cboASIProgressiveQuoteAuto.Size = new System.Drawing.Size(121, 27);
			this.cboASIProgressiveQuoteAuto.TabIndex = 203;
			// lblAmericanStrategicAutoQuote
			this.lblAmericanStrategicAutoQuote.AutoSize = true;
			this.lblAmericanStrategicAutoQuote.Location = new System.Drawing.Point(7, 166);
			this.lblAmericanStrategicAutoQuote.Name = "lblAmericanStrategicAutoQuote";
			this.lblAmericanStrategicAutoQuote.Size = new System.Drawing.Size(476, 19);
			this.lblAmericanStrategicAutoQuote.TabIndex = 202;
			this.lblAmericanStrategicAutoQuote.Text = "Bundle Progressive Auto when at least 1 Driver and Auto in BelmeRo:";
			// cboASIProgressivePackage
			this.cboASIProgressivePackage.FormattingEnabled = true;
			this.cboASIProgressivePackage.Items.AddRange(new object[] {
			"",
			"None",
			"Home Shield Package",
			"Home Shield Plus Package"});
			this.cboASIProgressivePackage.Location = new System.Drawing.Point(216, 10);
			this.cboASIProgressivePackage.Name = "cboASIProgressivePackage";
			this.cboASIProgressivePackage.Size = new System.Drawing.Size(239, 27);
			this.cboASIProgressivePackage.TabIndex = 196;
			// lblAmericanStrategicHomeShieldPackage
			this.lblAmericanStrategicHomeShieldPackage.AutoSize = true;
			this.lblAmericanStrategicHomeShieldPackage.Location = new System.Drawing.Point(7, 13);
			this.lblAmericanStrategicHomeShieldPackage.Name = "lblAmericanStrategicHomeShieldPackage";
			this.lblAmericanStrategicHomeShieldPackage.Size = new System.Drawing.Size(203, 19);
			this.lblAmericanStrategicHomeShieldPackage.TabIndex = 194;
			this.lblAmericanStrategicHomeShieldPackage.Text = "Include Home Shield Package:";
			// chkASIProgressiveRCE
			this.chkASIProgressiveRCE.AutoSize = true;
			this.chkASIProgressiveRCE.Location = new System.Drawing.Point(11, 134);
			this.chkASIProgressiveRCE.Name = "chkASIProgressiveRCE";
			this.chkASIProgressiveRCE.Size = new System.Drawing.Size(497, 23);
			this.chkASIProgressiveRCE.TabIndex = 193;
			this.chkASIProgressiveRCE.Text = "When No RCE is run. Fill in optional RCE at bottom of Insured Info Page  ";
			this.chkASIProgressiveRCE.UseVisualStyleBackColor = true;
			this.tabPageRCE.AutoScroll = true;
			this.tabPageRCE.Controls.Add(this.txtRCEPoolSmall);
			this.tabPageRCE.Controls.Add(this.txtRCEPoolLarge);
			this.tabPageRCE.Controls.Add(this.txtRCEPoolMedium);
			this.tabPageRCE.Controls.Add(this.lblRCEPoolSmall);
			this.tabPageRCE.Controls.Add(this.chkUseWallWindowUnit);
			this.tabPageRCE.Controls.Add(this.chkRCEHotTubAttached);
			this.tabPageRCE.Controls.Add(this.chkUseZeroClearanceFireplace);
			this.tabPageRCE.Controls.Add(this.lblAllRCES);
			this.tabPageRCE.Controls.Add(this.lblRCESquareFeet);
			this.tabPageRCE.Controls.Add(this.chkMSB4NoMaximize);
			this.tabPageRCE.Controls.Add(this.lblMSB4);
			this.tabPageRCE.Controls.Add(this.lblRCEPoolLarge);
			this.tabPageRCE.Controls.Add(this.lblRCEPoolMedium);
			this.tabPageRCE.Controls.Add(this.lblRCE360Value);
			this.tabPageRCE.Location = new System.Drawing.Point(4, 154);
			this.tabPageRCE.Name = "tabPageRCE";
			this.tabPageRCE.Size = new System.Drawing.Size(1014, 627);
			this.tabPageRCE.TabIndex = 39;
			this.tabPageRCE.Text = "RCE";
			this.tabPageRCE.UseVisualStyleBackColor = true;
			// txtRCEPoolSmall
			this.txtRCEPoolSmall.Location = new System.Drawing.Point(471, 61);
			this.txtRCEPoolSmall.Name = "txtRCEPoolSmall";
			this.txtRCEPoolSmall.Size = new System.Drawing.Size(100, 27);
			this.txtRCEPoolSmall.TabIndex = 17;
			// txtRCEPoolLarge
			this.txtRCEPoolLarge.Location = new System.Drawing.Point(471, 127);
			this.txtRCEPoolLarge.Name = "txtRCEPoolLarge";
			this.txtRCEPoolLarge.Size = new System.Drawing.Size(100, 27);
			this.txtRCEPoolLarge.TabIndex = 4;
			// txtRCEPoolMedium
			this.txtRCEPoolMedium.Location = new System.Drawing.Point(471, 94);
			this.txtRCEPoolMedium.Name = "txtRCEPoolMedium";
			this.txtRCEPoolMedium.Size = new System.Drawing.Size(100, 27);
			this.txtRCEPoolMedium.TabIndex = 3;
			// lblRCEPoolSmall
			this.lblRCEPoolSmall.AutoSize = true;
			this.lblRCEPoolSmall.Location = new System.Drawing.Point(104, 64);
			this.lblRCEPoolSmall.Name = "lblRCEPoolSmall";
			this.lblRCEPoolSmall.Size = new System.Drawing.Size(258, 19);
			this.lblRCEPoolSmall.TabIndex = 16;
			this.lblRCEPoolSmall.Text = "For Pools < 300 sq. ft. (250 by Default)";
			// chkUseWallWindowUnit
			this.chkUseWallWindowUnit.AutoSize = true;
			this.chkUseWallWindowUnit.Location = new System.Drawing.Point(85, 318);
			this.chkUseWallWindowUnit.Name = "chkUseWallWindowUnit";
			this.chkUseWallWindowUnit.Size = new System.Drawing.Size(608, 23);
			this.chkUseWallWindowUnit.TabIndex = 15;
			this.chkUseWallWindowUnit.Text = "Use Wall/Window Unit for Cooling, when Central Heat and AIr is set to \'No\' in Qu" +
			"oteRush";
			this.chkUseWallWindowUnit.UseVisualStyleBackColor = true;
			// chkRCEHotTubAttached
			this.chkRCEHotTubAttached.AutoSize = true;
			this.chkRCEHotTubAttached.Location = new System.Drawing.Point(85, 159);
			this.chkRCEHotTubAttached.Name = "chkRCEHotTubAttached";
			this.chkRCEHotTubAttached.Size = new System.Drawing.Size(239, 23);
			this.chkRCEHotTubAttached.TabIndex = 14;
			this.chkRCEHotTubAttached.Text = "Set Hot Tubs as Attached to Pool";
			this.chkRCEHotTubAttached.UseVisualStyleBackColor = true;
			// chkUseZeroClearanceFireplace
			this.chkUseZeroClearanceFireplace.AutoSize = true;
			this.chkUseZeroClearanceFireplace.Location = new System.Drawing.Point(85, 288);
			this.chkUseZeroClearanceFireplace.Name = "chkUseZeroClearanceFireplace";
			this.chkUseZeroClearanceFireplace.Size = new System.Drawing.Size(424, 23);
			this.chkUseZeroClearanceFireplace.TabIndex = 12;
			this.chkUseZeroClearanceFireplace.Text = "Use 0 Clearance Fireplace instead of Wood Burning Fireplace";
			this.chkUseZeroClearanceFireplace.UseVisualStyleBackColor = true;
			// lblAllRCES
			this.lblAllRCES.AutoSize = true;
			this.lblAllRCES.Location = new System.Drawing.Point(45, 247);
			this.lblAllRCES.Name = "lblAllRCES";
			this.lblAllRCES.Size = new System.Drawing.Size(71, 19);
			this.lblAllRCES.TabIndex = 11;
			this.lblAllRCES.Text = "All RCE\'s:";
			// lblRCESquareFeet
			this.lblRCESquareFeet.AutoSize = true;
			this.lblRCESquareFeet.Location = new System.Drawing.Point(81, 34);
			this.lblRCESquareFeet.Name = "lblRCESquareFeet";
			this.lblRCESquareFeet.Size = new System.Drawing.Size(183, 19);
			this.lblRCESquareFeet.TabIndex = 10;
			this.lblRCESquareFeet.Text = "Square Feet to use for Pool";
			// chkMSB4NoMaximize
			this.chkMSB4NoMaximize.AutoSize = true;
			this.chkMSB4NoMaximize.Location = new System.Drawing.Point(85, 221);
			this.chkMSB4NoMaximize.Name = "chkMSB4NoMaximize";
			this.chkMSB4NoMaximize.Size = new System.Drawing.Size(182, 23);
			this.chkMSB4NoMaximize.TabIndex = 9;
			this.chkMSB4NoMaximize.Text = "Don\'t Maximize the site";
			this.chkMSB4NoMaximize.UseVisualStyleBackColor = true;
			// lblMSB4
			this.lblMSB4.AutoSize = true;
			this.lblMSB4.Location = new System.Drawing.Point(45, 198);
			this.lblMSB4.Name = "lblMSB4";
			this.lblMSB4.Size = new System.Drawing.Size(105, 19);
			this.lblMSB4.TabIndex = 8;
			this.lblMSB4.Text = "For MSB4 only:";
			// lblRCEPoolLarge
			this.lblRCEPoolLarge.AutoSize = true;
			this.lblRCEPoolLarge.Location = new System.Drawing.Point(104, 130);
			this.lblRCEPoolLarge.Name = "lblRCEPoolLarge";
			this.lblRCEPoolLarge.Size = new System.Drawing.Size(258, 19);
			this.lblRCEPoolLarge.TabIndex = 2;
			this.lblRCEPoolLarge.Text = "For Pools > 600 sq. ft. (650 by Default)";
			// lblRCEPoolMedium
			this.lblRCEPoolMedium.AutoSize = true;
			this.lblRCEPoolMedium.Location = new System.Drawing.Point(104, 97);
			this.lblRCEPoolMedium.Name = "lblRCEPoolMedium";
			this.lblRCEPoolMedium.Size = new System.Drawing.Size(283, 19);
			this.lblRCEPoolMedium.TabIndex = 1;
			this.lblRCEPoolMedium.Text = "For Pools 300 - 600 sq. ft. (450 by Default)";
			// lblRCE360Value
			this.lblRCE360Value.AutoSize = true;
			this.lblRCE360Value.Location = new System.Drawing.Point(45, 14);
			this.lblRCE360Value.Name = "lblRCE360Value";
			this.lblRCE360Value.Size = new System.Drawing.Size(132, 19);
			this.lblRCE360Value.TabIndex = 0;
			this.lblRCE360Value.Text = "For 360Value only: ";
			this.tabPageSafeco.AutoScroll = true;
			this.tabPageSafeco.Controls.Add(this.cboSafecoMFADeliveryMethod);
			this.tabPageSafeco.Controls.Add(this.lblSafecoMFADeliveryMethod);
			this.tabPageSafeco.Controls.Add(this.lblTXOptimumNote);
			this.tabPageSafeco.Controls.Add(this.lblSafecoAgentMsg);
			this.tabPageSafeco.Controls.Add(this.cboSafecoOptimum);
			this.tabPageSafeco.Controls.Add(this.cboSafecoCoverageLevel);
			this.tabPageSafeco.Controls.Add(this.lblSafecoOptimum);
			this.tabPageSafeco.Controls.Add(this.lblSafecoCoverageLevel);
			this.tabPageSafeco.Controls.Add(this.lblSafecoOptimumStates);
			this.tabPageSafeco.Controls.Add(this.lblSafeoCoverageStates);
			this.tabPageSafeco.Controls.Add(this.txtSafecoAgencyStat);
			this.tabPageSafeco.Controls.Add(this.lblSafecoAgencyStat);
			this.tabPageSafeco.Location = new System.Drawing.Point(4, 154);
			this.tabPageSafeco.Name = "tabPageSafeco";
			this.tabPageSafeco.Size = new System.Drawing.Size(1014, 627);
			this.tabPageSafeco.TabIndex = 54;
			this.tabPageSafeco.Text = "Safeco";
			this.tabPageSafeco.UseVisualStyleBackColor = true;
			// cboSafecoMFADeliveryMethod
			this.cboSafecoMFADeliveryMethod.FormattingEnabled = true;
			this.cboSafecoMFADeliveryMethod.Items.AddRange(new object[] {
			"",
			"Text Message",
			"Email"});
			this.cboSafecoMFADeliveryMethod.Location = new System.Drawing.Point(529, 79);
			this.cboSafecoMFADeliveryMethod.Name = "cboSafecoMFADeliveryMethod";
			this.cboSafecoMFADeliveryMethod.Size = new System.Drawing.Size(151, 27);
			this.cboSafecoMFADeliveryMethod.TabIndex = 34;
			// lblSafecoMFADeliveryMethod
			this.lblSafecoMFADeliveryMethod.AutoSize = true;
			this.lblSafecoMFADeliveryMethod.Location = new System.Drawing.Point(174, 87);
			this.lblSafecoMFADeliveryMethod.Name = "lblSafecoMFADeliveryMethod";
			this.lblSafecoMFADeliveryMethod.Size = new System.Drawing.Size(349, 19);
			this.lblSafecoMFADeliveryMethod.TabIndex = 33;
			this.lblSafecoMFADeliveryMethod.Text = "Preferred Delivery Method for Authentication Codes:";
			// lblTXOptimumNote
			this.lblTXOptimumNote.AutoSize = true;
			this.lblTXOptimumNote.Location = new System.Drawing.Point(145, 188);
			this.lblTXOptimumNote.Name = "lblTXOptimumNote";
			this.lblTXOptimumNote.Size = new System.Drawing.Size(535, 19);
			this.lblTXOptimumNote.TabIndex = 10;
			this.lblTXOptimumNote.Text = "Note: TX will include the Optimum Endorsement by default unless No is selected.";
			// lblSafecoAgentMsg
			this.lblSafecoAgentMsg.AutoSize = true;
			this.lblSafecoAgentMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.lblSafecoAgentMsg.Location = new System.Drawing.Point(274, 48);
			this.lblSafecoAgentMsg.Name = "lblSafecoAgentMsg";
			this.lblSafecoAgentMsg.Size = new System.Drawing.Size(358, 17);
			this.lblSafecoAgentMsg.TabIndex = 9;
			this.lblSafecoAgentMsg.Text = "Note: Agent number is maintained in Site Manager now.";
			// cboSafecoOptimum
			this.cboSafecoOptimum.FormattingEnabled = true;
			this.cboSafecoOptimum.Items.AddRange(new object[] {
			"",
			"Yes",
			"No"});
			this.cboSafecoOptimum.Location = new System.Drawing.Point(529, 149);
			this.cboSafecoOptimum.Name = "cboSafecoOptimum";
			this.cboSafecoOptimum.Size = new System.Drawing.Size(151, 27);
			this.cboSafecoOptimum.TabIndex = 8;
			// cboSafecoCoverageLevel
			this.cboSafecoCoverageLevel.FormattingEnabled = true;
			this.cboSafecoCoverageLevel.Items.AddRange(new object[] {
			"",
			"Essential",
			"New Quality Plus",
			"Optimum",
			"Ultra"});
			this.cboSafecoCoverageLevel.Location = new System.Drawing.Point(529, 112);
			this.cboSafecoCoverageLevel.Name = "cboSafecoCoverageLevel";
			this.cboSafecoCoverageLevel.Size = new System.Drawing.Size(151, 27);
			this.cboSafecoCoverageLevel.TabIndex = 7;
			// lblSafecoOptimum
			this.lblSafecoOptimum.AutoSize = true;
			this.lblSafecoOptimum.Location = new System.Drawing.Point(310, 152);
			this.lblSafecoOptimum.Name = "lblSafecoOptimum";
			this.lblSafecoOptimum.Size = new System.Drawing.Size(213, 19);
			this.lblSafecoOptimum.TabIndex = 6;
			this.lblSafecoOptimum.Text = "Include Optimum Endorsement:";
			// lblSafecoCoverageLevel
			this.lblSafecoCoverageLevel.AutoSize = true;
			this.lblSafecoCoverageLevel.Location = new System.Drawing.Point(415, 115);
			this.lblSafecoCoverageLevel.Name = "lblSafecoCoverageLevel";
			this.lblSafecoCoverageLevel.Size = new System.Drawing.Size(108, 19);
			this.lblSafecoCoverageLevel.TabIndex = 5;
			this.lblSafecoCoverageLevel.Text = "Coverage Level";
			// lblSafecoOptimumStates
			this.lblSafecoOptimumStates.AutoSize = true;
			this.lblSafecoOptimumStates.Location = new System.Drawing.Point(217, 152);
			this.lblSafecoOptimumStates.Name = "lblSafecoOptimumStates";
			this.lblSafecoOptimumStates.Size = new System.Drawing.Size(87, 19);
			this.lblSafecoOptimumStates.TabIndex = 4;
			this.lblSafecoOptimumStates.Text = "For TX Only:";
			// lblSafeoCoverageStates
			this.lblSafeoCoverageStates.AutoSize = true;
			this.lblSafeoCoverageStates.Location = new System.Drawing.Point(112, 115);
			this.lblSafeoCoverageStates.Name = "lblSafeoCoverageStates";
			this.lblSafeoCoverageStates.Size = new System.Drawing.Size(299, 19);
			this.lblSafeoCoverageStates.TabIndex = 3;
			this.lblSafeoCoverageStates.Text = "For states that offer a coverage Level option:";
			// txtSafecoAgencyStat
			this.txtSafecoAgencyStat.Enabled = false;
			this.txtSafecoAgencyStat.Location = new System.Drawing.Point(532, 18);
			this.txtSafecoAgencyStat.Name = "txtSafecoAgencyStat";
			this.txtSafecoAgencyStat.Size = new System.Drawing.Size(100, 27);
			this.txtSafecoAgencyStat.TabIndex = 1;
			// lblSafecoAgencyStat
			this.lblSafecoAgencyStat.AutoSize = true;
			this.lblSafecoAgencyStat.Location = new System.Drawing.Point(352, 26);
			this.lblSafecoAgencyStat.Name = "lblSafecoAgencyStat";
			this.lblSafecoAgencyStat.Size = new System.Drawing.Size(174, 19);
			this.lblSafecoAgencyStat.TabIndex = 0;
			this.lblSafecoAgencyStat.Text = "Agent Number, if needed:";
			// tabPageSageSure
			this.tabPageSageSure.Controls.Add(this.chkSageSurePlusPackage);
			this.tabPageSageSure.Location = new System.Drawing.Point(4, 154);
			this.tabPageSageSure.Name = "tabPageSageSure";
			this.tabPageSageSure.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageSageSure.Size = new System.Drawing.Size(1014, 627);
			this.tabPageSageSure.TabIndex = 100;
			this.tabPageSageSure.Text = "Sage Sure";
			this.tabPageSageSure.UseVisualStyleBackColor = true;
			// chkSageSurePlusPackage
			this.chkSageSurePlusPackage.AutoSize = true;
			this.chkSageSurePlusPackage.Location = new System.Drawing.Point(6, 22);
			this.chkSageSurePlusPackage.Name = "chkSageSurePlusPackage";
			this.chkSageSurePlusPackage.Size = new System.Drawing.Size(316, 23);
			this.chkSageSurePlusPackage.TabIndex = 0;
			this.chkSageSurePlusPackage.Text = "Include Sage Sure Plus Package (Texas Only)";
			this.chkSageSurePlusPackage.UseVisualStyleBackColor = true;
			// tabPageSecurityFirst
			this.tabPageSecurityFirst.AutoScroll = true;
			this.tabPageSecurityFirst.Controls.Add(this.chkSecurityFirstUseUAT);
			this.tabPageSecurityFirst.Controls.Add(this.lblSecurityFirstHO5Msg);
			this.tabPageSecurityFirst.Controls.Add(this.chkSecurityFirstUseSite);
			this.tabPageSecurityFirst.Controls.Add(this.lblSecurityFirstMsg);
			this.tabPageSecurityFirst.Controls.Add(this.chkSecurityFirstHO5);
			this.tabPageSecurityFirst.Controls.Add(this.chkSecurityFirstDP3LLC);
			this.tabPageSecurityFirst.Controls.Add(this.lblSecurityFirstCoverageBMsg);
			this.tabPageSecurityFirst.Controls.Add(this.cboSecurityFirstCoverageBPct);
			this.tabPageSecurityFirst.Controls.Add(this.cboSecurityFirstTanklessWaterHeater);
			this.tabPageSecurityFirst.Controls.Add(this.cboSecurityFirstLaundryLocation);
			this.tabPageSecurityFirst.Controls.Add(this.lblSecurityFirstApplianceLocations);
			this.tabPageSecurityFirst.Controls.Add(this.cboSecurityFirstFraudBriberyArson);
			this.tabPageSecurityFirst.Controls.Add(this.cboSecurityFirstForcePlacedLiabilityOrWindOnly);
			this.tabPageSecurityFirst.Controls.Add(this.lblSecurityFirstTanklessWaterHeater);
			this.tabPageSecurityFirst.Controls.Add(this.lblSecurityFirstWashingMachineHose);
			this.tabPageSecurityFirst.Controls.Add(this.cboSecurityFirstWashingMachineHose);
			this.tabPageSecurityFirst.Controls.Add(this.lblSecurityFirstCentralAir);
			this.tabPageSecurityFirst.Controls.Add(this.cboSecurityFirstCentralAir);
			this.tabPageSecurityFirst.Controls.Add(this.lblSecurityFirstLaundryLocation);
			this.tabPageSecurityFirst.Controls.Add(this.lblSecurityFirstFraudBriberyArson);
			this.tabPageSecurityFirst.Controls.Add(this.lblSecurityFirstForcePlacedLiabilityOrWindOnly);
			this.tabPageSecurityFirst.Controls.Add(this.lblSecurityFirstHomeStyle);
			this.tabPageSecurityFirst.Controls.Add(this.cboSecurityFirstHomeStyle);
			this.tabPageSecurityFirst.Location = new System.Drawing.Point(4, 154);
			this.tabPageSecurityFirst.Name = "tabPageSecurityFirst";
			this.tabPageSecurityFirst.Size = new System.Drawing.Size(1014, 627);
			this.tabPageSecurityFirst.TabIndex = 22;
			this.tabPageSecurityFirst.Text = "Security First";
			this.tabPageSecurityFirst.UseVisualStyleBackColor = true;
			// chkSecurityFirstUseUAT
			this.chkSecurityFirstUseUAT.AutoSize = true;
			this.chkSecurityFirstUseUAT.Enabled = false;
			this.chkSecurityFirstUseUAT.Location = new System.Drawing.Point(5, 507);
			this.chkSecurityFirstUseUAT.Name = "chkSecurityFirstUseUAT";
			this.chkSecurityFirstUseUAT.Size = new System.Drawing.Size(262, 23);
			this.chkSecurityFirstUseUAT.TabIndex = 63;
			this.chkSecurityFirstUseUAT.Text = "Use Security First UAT Environment?";
			this.chkSecurityFirstUseUAT.UseVisualStyleBackColor = true;
			this.chkSecurityFirstUseUAT.Visible = false;
			// lblSecurityFirstHO5Msg
			this.lblSecurityFirstHO5Msg.AutoSize = true;
			this.lblSecurityFirstHO5Msg.Location = new System.Drawing.Point(8, 416);
			this.lblSecurityFirstHO5Msg.Name = "lblSecurityFirstHO5Msg";
			this.lblSecurityFirstHO5Msg.Size = new System.Drawing.Size(598, 19);
			this.lblSecurityFirstHO5Msg.TabIndex = 62;
			this.lblSecurityFirstHO5Msg.Text = "Note: Per carrier,  HO3 leads with Coverage A >= $500,000 will quote VIP as HO3 a" +
    "nd HO5.";
			// chkSecurityFirstUseSite
			this.chkSecurityFirstUseSite.AutoSize = true;
			this.chkSecurityFirstUseSite.Location = new System.Drawing.Point(5, 478);
			this.chkSecurityFirstUseSite.Name = "chkSecurityFirstUseSite";
			this.chkSecurityFirstUseSite.Size = new System.Drawing.Size(391, 23);
			this.chkSecurityFirstUseSite.TabIndex = 60;
			this.chkSecurityFirstUseSite.Text = "Use Security First Web Site instead of VIP Carrier Quote.";
			this.chkSecurityFirstUseSite.UseVisualStyleBackColor = true;
			this.chkSecurityFirstUseSite.CheckedChanged += new System.EventHandler(this.chkSecurityFirstUseSite_CheckedChanged);
			// lblSecurityFirstMsg
			this.lblSecurityFirstMsg.AutoSize = true;
			this.lblSecurityFirstMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Italic);
			this.lblSecurityFirstMsg.Location = new System.Drawing.Point(3, 458);
			this.lblSecurityFirstMsg.Name = "lblSecurityFirstMsg";
			this.lblSecurityFirstMsg.Size = new System.Drawing.Size(612, 17);
			this.lblSecurityFirstMsg.TabIndex = 59;
			this.lblSecurityFirstMsg.Text = "Security First has VIP Carrier Quotes for all form types. Site will be used whe" +
    "n RCE is requested.";
			// chkSecurityFirstHO5
			this.chkSecurityFirstHO5.AutoSize = true;
			this.chkSecurityFirstHO5.Location = new System.Drawing.Point(8, 390);
			this.chkSecurityFirstHO5.Name = "chkSecurityFirstHO5";
			this.chkSecurityFirstHO5.Size = new System.Drawing.Size(186, 23);
			this.chkSecurityFirstHO5.TabIndex = 58;
			this.chkSecurityFirstHO5.Text = "Run HO3 quotes as HO5";
			this.chkSecurityFirstHO5.UseVisualStyleBackColor = true;
			// chkSecurityFirstDP3LLC
			this.chkSecurityFirstDP3LLC.AutoSize = true;
			this.chkSecurityFirstDP3LLC.Location = new System.Drawing.Point(8, 360);
			this.chkSecurityFirstDP3LLC.Name = "chkSecurityFirstDP3LLC";
			this.chkSecurityFirstDP3LLC.Size = new System.Drawing.Size(639, 23);
			this.chkSecurityFirstDP3LLC.TabIndex = 57;
			this.chkSecurityFirstDP3LLC.Text = "Quote DP3 policies for non-individuals as Landlord Policies (DF3-DL) regardless " +
    "of usage type.";
			this.chkSecurityFirstDP3LLC.UseVisualStyleBackColor = true;
			// lblSecurityFirstCoverageBMsg
			this.lblSecurityFirstCoverageBMsg.Location = new System.Drawing.Point(7, 13);
			this.lblSecurityFirstCoverageBMsg.Name = "lblSecurityFirstCoverageBMsg";
			this.lblSecurityFirstCoverageBMsg.Size = new System.Drawing.Size(484, 40);
			this.lblSecurityFirstCoverageBMsg.TabIndex = 56;
			this.lblSecurityFirstCoverageBMsg.Text = "Security First covers Inground Pools under Other Structures (Coverage B).\r\nWhen t" +
    "here is an Inground Pool, increase Coverage B to this amount:";
			// cboSecurityFirstCoverageBPct
			this.cboSecurityFirstCoverageBPct.FormattingEnabled = true;
			this.cboSecurityFirstCoverageBPct.Items.AddRange(new object[] {
			"",
			"2%",
			"5%",
			"10%",
			"15%",
			"20%"});
			this.cboSecurityFirstCoverageBPct.Location = new System.Drawing.Point(497, 26);
			this.cboSecurityFirstCoverageBPct.Name = "cboSecurityFirstCoverageBPct";
			this.cboSecurityFirstCoverageBPct.Size = new System.Drawing.Size(89, 27);
			this.cboSecurityFirstCoverageBPct.TabIndex = 55;
			// cboSecurityFirstTanklessWaterHeater
			this.cboSecurityFirstTanklessWaterHeater.FormattingEnabled = true;
			this.cboSecurityFirstTanklessWaterHeater.Items.AddRange(new object[] {
			"",
			"Yes",
			"No"});
			this.cboSecurityFirstTanklessWaterHeater.Location = new System.Drawing.Point(222, 321);
			this.cboSecurityFirstTanklessWaterHeater.Name = "cboSecurityFirstTanklessWaterHeater";
			this.cboSecurityFirstTanklessWaterHeater.Size = new System.Drawing.Size(152, 27);
			this.cboSecurityFirstTanklessWaterHeater.TabIndex = 61;
			// cboSecurityFirstLaundryLocation
			this.cboSecurityFirstLaundryLocation.FormattingEnabled = true;
			this.cboSecurityFirstLaundryLocation.Items.AddRange(new object[] {
			"",
			"Garage",
			"Living Area 1st Floor",
			"Living Area 2nd Floor or Higher",
			"Outside"});
			this.cboSecurityFirstLaundryLocation.Location = new System.Drawing.Point(12, 254);
			this.cboSecurityFirstLaundryLocation.Name = "cboSecurityFirstLaundryLocation";
			this.cboSecurityFirstLaundryLocation.Size = new System.Drawing.Size(180, 27);
			this.cboSecurityFirstLaundryLocation.TabIndex = 47;
			// lblSecurityFirstApplianceLocations
			this.lblSecurityFirstApplianceLocations.AutoSize = true;
			this.lblSecurityFirstApplianceLocations.Font = new System.Drawing.Font("Calibri", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSecurityFirstApplianceLocations.Location = new System.Drawing.Point(7, 200);
			this.lblSecurityFirstApplianceLocations.Name = "lblSecurityFirstApplianceLocations";
			this.lblSecurityFirstApplianceLocations.Size = new System.Drawing.Size(145, 19);
			this.lblSecurityFirstApplianceLocations.TabIndex = 46;
			this.lblSecurityFirstApplianceLocations.Text = "Appliance Locations";
			// cboSecurityFirstFraudBriberyArson
			this.cboSecurityFirstFraudBriberyArson.FormattingEnabled = true;
			this.cboSecurityFirstFraudBriberyArson.Items.AddRange(new object[] {
			"",
			"Yes",
			"No"});
			this.cboSecurityFirstFraudBriberyArson.Location = new System.Drawing.Point(497, 164);
			this.cboSecurityFirstFraudBriberyArson.Name = "cboSecurityFirstFraudBriberyArson";
			this.cboSecurityFirstFraudBriberyArson.Size = new System.Drawing.Size(106, 27);
			this.cboSecurityFirstFraudBriberyArson.TabIndex = 43;
			// cboSecurityFirstForcePlacedLiabilityOrWindOnly
			this.cboSecurityFirstForcePlacedLiabilityOrWindOnly.FormattingEnabled = true;
			this.cboSecurityFirstForcePlacedLiabilityOrWindOnly.Items.AddRange(new object[] {
			"",
			"Yes",
			"No"});
			this.cboSecurityFirstForcePlacedLiabilityOrWindOnly.Location = new System.Drawing.Point(497, 92);
			this.cboSecurityFirstForcePlacedLiabilityOrWindOnly.Name = "cboSecurityFirstForcePlacedLiabilityOrWindOnly";
			this.cboSecurityFirstForcePlacedLiabilityOrWindOnly.Size = new System.Drawing.Size(106, 27);
			this.cboSecurityFirstForcePlacedLiabilityOrWindOnly.TabIndex = 41;
			// lblSecurityFirstTanklessWaterHeater
			this.lblSecurityFirstTanklessWaterHeater.AutoSize = true;
			this.lblSecurityFirstTanklessWaterHeater.Location = new System.Drawing.Point(8, 324);
			this.lblSecurityFirstTanklessWaterHeater.Name = "lblSecurityFirstTanklessWaterHeater";
			this.lblSecurityFirstTanklessWaterHeater.Size = new System.Drawing.Size(198, 19);
			this.lblSecurityFirstTanklessWaterHeater.TabIndex = 40;
			this.lblSecurityFirstTanklessWaterHeater.Text = "Is Water Heater #1 Tankless?";
			// lblSecurityFirstWashingMachineHose
			this.lblSecurityFirstWashingMachineHose.AutoSize = true;
			this.lblSecurityFirstWashingMachineHose.Location = new System.Drawing.Point(8, 291);
			this.lblSecurityFirstWashingMachineHose.Name = "lblSecurityFirstWashingMachineHose";
			this.lblSecurityFirstWashingMachineHose.Size = new System.Drawing.Size(208, 19);
			this.lblSecurityFirstWashingMachineHose.TabIndex = 38;
			this.lblSecurityFirstWashingMachineHose.Text = "Washing Machine Hose Type : ";
			// cboSecurityFirstWashingMachineHose
			this.cboSecurityFirstWashingMachineHose.FormattingEnabled = true;
			this.cboSecurityFirstWashingMachineHose.Items.AddRange(new object[] {
			"",
			"Rubber",
			"Steel Braided",
			"None"});
			this.cboSecurityFirstWashingMachineHose.Location = new System.Drawing.Point(222, 288);
			this.cboSecurityFirstWashingMachineHose.Name = "cboSecurityFirstWashingMachineHose";
			this.cboSecurityFirstWashingMachineHose.Size = new System.Drawing.Size(152, 27);
			this.cboSecurityFirstWashingMachineHose.TabIndex = 37;
			// lblSecurityFirstCentralAir
			this.lblSecurityFirstCentralAir.AutoSize = true;
			this.lblSecurityFirstCentralAir.Location = new System.Drawing.Point(194, 232);
			this.lblSecurityFirstCentralAir.Name = "lblSecurityFirstCentralAir";
			this.lblSecurityFirstCentralAir.Size = new System.Drawing.Size(98, 19);
			this.lblSecurityFirstCentralAir.TabIndex = 30;
			this.lblSecurityFirstCentralAir.Text = "Central Air #1";
			// cboSecurityFirstCentralAir
			this.cboSecurityFirstCentralAir.FormattingEnabled = true;
			this.cboSecurityFirstCentralAir.Items.AddRange(new object[] {
			"",
			"Attic",
			"Garage",
			"Living Area 1st Floor",
			"Living Area 2nd Floor or Higher",
			"N/A"});
			this.cboSecurityFirstCentralAir.Location = new System.Drawing.Point(198, 254);
			this.cboSecurityFirstCentralAir.Name = "cboSecurityFirstCentralAir";
			this.cboSecurityFirstCentralAir.Size = new System.Drawing.Size(180, 27);
			this.cboSecurityFirstCentralAir.TabIndex = 29;
			// lblSecurityFirstLaundryLocation
			this.lblSecurityFirstLaundryLocation.AutoSize = true;
			this.lblSecurityFirstLaundryLocation.Location = new System.Drawing.Point(8, 232);
			this.lblSecurityFirstLaundryLocation.Name = "lblSecurityFirstLaundryLocation";
			this.lblSecurityFirstLaundryLocation.Size = new System.Drawing.Size(60, 19);
			this.lblSecurityFirstLaundryLocation.TabIndex = 28;
			this.lblSecurityFirstLaundryLocation.Text = "Laundry";
			// lblSecurityFirstFraudBriberyArson
			this.lblSecurityFirstFraudBriberyArson.Location = new System.Drawing.Point(8, 129);
			this.lblSecurityFirstFraudBriberyArson.Name = "lblSecurityFirstFraudBriberyArson";
			this.lblSecurityFirstFraudBriberyArson.Size = new System.Drawing.Size(484, 62);
			this.lblSecurityFirstFraudBriberyArson.TabIndex = 22;
			this.lblSecurityFirstFraudBriberyArson.Text = "During the last five years, has any applicant been convicted of any degree of the" +
    " crime of fraud, bribery, arson or any arson-related crime in connection with th" +
    "is or any other property?";
			// lblSecurityFirstForcePlacedLiabilityOrWindOnly
			this.lblSecurityFirstForcePlacedLiabilityOrWindOnly.AutoSize = true;
			this.lblSecurityFirstForcePlacedLiabilityOrWindOnly.Location = new System.Drawing.Point(8, 95);
			this.lblSecurityFirstForcePlacedLiabilityOrWindOnly.Name = "lblSecurityFirstForcePlacedLiabilityOrWindOnly";
			this.lblSecurityFirstForcePlacedLiabilityOrWindOnly.Size = new System.Drawing.Size(456, 19);
			this.lblSecurityFirstForcePlacedLiabilityOrWindOnly.TabIndex = 16;
			this.lblSecurityFirstForcePlacedLiabilityOrWindOnly.Text = "Was prior insurance a force placed, liability only, or wind only policy?";
			// lblSecurityFirstHomeStyle
			this.lblSecurityFirstHomeStyle.AutoSize = true;
			this.lblSecurityFirstHomeStyle.Location = new System.Drawing.Point(8, 62);
			this.lblSecurityFirstHomeStyle.Name = "lblSecurityFirstHomeStyle";
			this.lblSecurityFirstHomeStyle.Size = new System.Drawing.Size(82, 19);
			this.lblSecurityFirstHomeStyle.TabIndex = 12;
			this.lblSecurityFirstHomeStyle.Text = "Home Style";
			// cboSecurityFirstHomeStyle
			this.cboSecurityFirstHomeStyle.FormattingEnabled = true;
			this.cboSecurityFirstHomeStyle.Items.AddRange(new object[] {
			"",
			"Bungalow",
			"Cape Cod",
			"Colonial",
			"Contemporary",
			"Cottage",
			"Dome",
			"Federal/Union Colonial",
			"Log",
			"Mediterranean",
			"Ornate Victorian",
			"Queen Anne/Cape Anne",
			"Raised Ranch",
			"Rambler",
			"Ranch",
			"Rowhouse",
			"Townhouse",
			"Southwest Adobe",
			"Substandarn",
			"Victorian"});
			this.cboSecurityFirstHomeStyle.Location = new System.Drawing.Point(497, 59);
			this.cboSecurityFirstHomeStyle.Name = "cboSecurityFirstHomeStyle";
			this.cboSecurityFirstHomeStyle.Size = new System.Drawing.Size(149, 27);
			this.cboSecurityFirstHomeStyle.TabIndex = 11;
			this.tabPageSlide.AutoScroll = true;
			this.tabPageSlide.Controls.Add(this.chkSlideHO6SpCovAExclude);
			this.tabPageSlide.Controls.Add(this.chkSlideHFPackageOnly);
			this.tabPageSlide.Controls.Add(this.chkSlideUseWebSite);
			this.tabPageSlide.Controls.Add(this.labelSlideVioletDefaultProducerLbl);
			this.tabPageSlide.Controls.Add(this.txtSlideVioletDefaultProducer);
			this.tabPageSlide.Controls.Add(this.txtSlideVioletDefaultAgency);
			this.tabPageSlide.Controls.Add(this.labelSlideVioletDefaultAgencyLbl);
			this.tabPageSlide.Controls.Add(this.labelSlideVioletDefaultProgramLbl);
			this.tabPageSlide.Controls.Add(this.cboSlideVioletPreferredProgramOnViolet);
			this.tabPageSlide.Location = new System.Drawing.Point(4, 154);
			this.tabPageSlide.Name = "tabPageSlide";
			this.tabPageSlide.Size = new System.Drawing.Size(1014, 627);
			this.tabPageSlide.TabIndex = 17;
			this.tabPageSlide.Text = "Slide";
			this.tabPageSlide.UseVisualStyleBackColor = true;
			// chkSlideHO6SpCovAExclude
			this.chkSlideHO6SpCovAExclude.AutoSize = true;
			this.chkSlideHO6SpCovAExclude.Location = new System.Drawing.Point(288, 180);
			this.chkSlideHO6SpCovAExclude.Name = "chkSlideHO6SpCovAExclude";
			this.chkSlideHO6SpCovAExclude.Size = new System.Drawing.Size(312, 23);
			this.chkSlideHO6SpCovAExclude.TabIndex = 53;
			this.chkSlideHO6SpCovAExclude.Text = "Exclude Special Coverage A for HO6 Quotes";
			this.chkSlideHO6SpCovAExclude.UseVisualStyleBackColor = true;
			// chkSlideHFPackageOnly
			this.chkSlideHFPackageOnly.AutoSize = true;
			this.chkSlideHFPackageOnly.Location = new System.Drawing.Point(288, 151);
			this.chkSlideHFPackageOnly.Name = "chkSlideHFPackageOnly";
			this.chkSlideHFPackageOnly.Size = new System.Drawing.Size(597, 23);
			this.chkSlideHFPackageOnly.TabIndex = 52;
			this.chkSlideHFPackageOnly.Text = "Only run selected package in HandsFREE and on BOTs (Otherwise all packages will r" +
    "un)";
			this.chkSlideHFPackageOnly.UseVisualStyleBackColor = true;
			// chkSlideUseWebSite
			this.chkSlideUseWebSite.AutoSize = true;
			this.chkSlideUseWebSite.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkSlideUseWebSite.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkSlideUseWebSite.Location = new System.Drawing.Point(288, 212);
			this.chkSlideUseWebSite.Name = "chkSlideUseWebSite";
			this.chkSlideUseWebSite.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.chkSlideUseWebSite.Size = new System.Drawing.Size(324, 23);
			this.chkSlideUseWebSite.TabIndex = 15;
			this.chkSlideUseWebSite.Text = "Use Slide website instead of VIP carrier quote";
			this.chkSlideUseWebSite.UseVisualStyleBackColor = true;
			this.chkSlideUseWebSite.CheckedChanged += new System.EventHandler(this.chkSlideUseWebSite_CheckedChanged);
			// labelSlideVioletDefaultProducerLbl
			this.labelSlideVioletDefaultProducerLbl.AutoSize = true;
			this.labelSlideVioletDefaultProducerLbl.Location = new System.Drawing.Point(284, 65);
			this.labelSlideVioletDefaultProducerLbl.Name = "labelSlideVioletDefaultProducerLbl";
			this.labelSlideVioletDefaultProducerLbl.Size = new System.Drawing.Size(118, 19);
			this.labelSlideVioletDefaultProducerLbl.TabIndex = 13;
			this.labelSlideVioletDefaultProducerLbl.Text = "Default Producer";
			// txtSlideVioletDefaultProducer
			this.txtSlideVioletDefaultProducer.Location = new System.Drawing.Point(421, 62);
			this.txtSlideVioletDefaultProducer.Name = "txtSlideVioletDefaultProducer";
			this.txtSlideVioletDefaultProducer.Size = new System.Drawing.Size(246, 27);
			this.txtSlideVioletDefaultProducer.TabIndex = 14;
			// txtSlideVioletDefaultAgency
			this.txtSlideVioletDefaultAgency.Location = new System.Drawing.Point(420, 20);
			this.txtSlideVioletDefaultAgency.Name = "txtSlideVioletDefaultAgency";
			this.txtSlideVioletDefaultAgency.Size = new System.Drawing.Size(247, 27);
			this.txtSlideVioletDefaultAgency.TabIndex = 9;
			// labelSlideVioletDefaultAgencyLbl
			this.labelSlideVioletDefaultAgencyLbl.AutoSize = true;
			this.labelSlideVioletDefaultAgencyLbl.Location = new System.Drawing.Point(284, 23);
			this.labelSlideVioletDefaultAgencyLbl.Name = "labelSlideVioletDefaultAgencyLbl";
			this.labelSlideVioletDefaultAgencyLbl.Size = new System.Drawing.Size(108, 19);
			this.labelSlideVioletDefaultAgencyLbl.TabIndex = 8;
			this.labelSlideVioletDefaultAgencyLbl.Text = "Default Agency";
			// labelSlideVioletDefaultProgramLbl
			this.labelSlideVioletDefaultProgramLbl.AutoSize = true;
			this.labelSlideVioletDefaultProgramLbl.Location = new System.Drawing.Point(284, 115);
			this.labelSlideVioletDefaultProgramLbl.Name = "labelSlideVioletDefaultProgramLbl";
			this.labelSlideVioletDefaultProgramLbl.Size = new System.Drawing.Size(114, 19);
			this.labelSlideVioletDefaultProgramLbl.TabIndex = 12;
			this.labelSlideVioletDefaultProgramLbl.Text = "Include Package";
			// cboSlideVioletPreferredProgramOnViolet
			this.cboSlideVioletPreferredProgramOnViolet.FormattingEnabled = true;
			this.cboSlideVioletPreferredProgramOnViolet.Items.AddRange(new object[] {
			"",
			"None",
			"Slide Your Terms",
			"Slide Your Terms Plus"});
			this.cboSlideVioletPreferredProgramOnViolet.Location = new System.Drawing.Point(421, 107);
			this.cboSlideVioletPreferredProgramOnViolet.Name = "cboSlideVioletPreferredProgramOnViolet";
			this.cboSlideVioletPreferredProgramOnViolet.Size = new System.Drawing.Size(246, 27);
			this.cboSlideVioletPreferredProgramOnViolet.TabIndex = 11;
			this.tabPageSouthernOak.AutoScroll = true;
			this.tabPageSouthernOak.Controls.Add(this.chkSouthernOakAdjustEffectiveDate);
			this.tabPageSouthernOak.Controls.Add(this.chkSouthernOakQuoteDuckCreekUAT);
			this.tabPageSouthernOak.Controls.Add(this.chkSouthernOakQuoteHW2asHO3);
			this.tabPageSouthernOak.Controls.Add(this.chkSouthernOakUseWebSite);
			this.tabPageSouthernOak.Controls.Add(this.blbSouthernOakPackageMsg);
			this.tabPageSouthernOak.Controls.Add(this.lblSouthernOakVIPQuoteMsg);
			this.tabPageSouthernOak.Controls.Add(this.cboSouthernOakPackage);
			this.tabPageSouthernOak.Controls.Add(this.lblSouthernOakPackage);
			this.tabPageSouthernOak.Controls.Add(this.cboSouthernOakLawsuit);
			this.tabPageSouthernOak.Controls.Add(this.cboSouthernOakEIFS);
			this.tabPageSouthernOak.Controls.Add(this.lblSouthernOakLawsuit);
			this.tabPageSouthernOak.Controls.Add(this.lblSouthernOakEIFS);
			this.tabPageSouthernOak.Location = new System.Drawing.Point(4, 154);
			this.tabPageSouthernOak.Name = "tabPageSouthernOak";
			this.tabPageSouthernOak.Size = new System.Drawing.Size(1014, 627);
			this.tabPageSouthernOak.TabIndex = 40;
			this.tabPageSouthernOak.Text = "Southern Oak";
			this.tabPageSouthernOak.UseVisualStyleBackColor = true;
			// chkSouthernOakAdjustEffectiveDate
			this.chkSouthernOakAdjustEffectiveDate.AutoSize = true;
			this.chkSouthernOakAdjustEffectiveDate.Location = new System.Drawing.Point(11, 236);
			this.chkSouthernOakAdjustEffectiveDate.Name = "chkSouthernOakAdjustEffectiveDate";
			this.chkSouthernOakAdjustEffectiveDate.Size = new System.Drawing.Size(395, 23);
			this.chkSouthernOakAdjustEffectiveDate.TabIndex = 31;
			this.chkSouthernOakAdjustEffectiveDate.Text = "Automatically adjust effective date for Oak Leaf Launch?";
			this.chkSouthernOakAdjustEffectiveDate.UseVisualStyleBackColor = true;
			// chkSouthernOakQuoteDuckCreekUAT
			this.chkSouthernOakQuoteDuckCreekUAT.AutoSize = true;
			this.chkSouthernOakQuoteDuckCreekUAT.Location = new System.Drawing.Point(11, 301);
			this.chkSouthernOakQuoteDuckCreekUAT.Name = "chkSouthernOakQuoteDuckCreekUAT";
			this.chkSouthernOakQuoteDuckCreekUAT.Size = new System.Drawing.Size(562, 23);
			this.chkSouthernOakQuoteDuckCreekUAT.TabIndex = 30;
			this.chkSouthernOakQuoteDuckCreekUAT.Text = "Use Oak Leaf UAT - Requires Southern Oak (Oak Leaf) credentials in Site Manager.";
			this.chkSouthernOakQuoteDuckCreekUAT.UseVisualStyleBackColor = true;
			this.chkSouthernOakQuoteDuckCreekUAT.Visible = false;
			// chkSouthernOakQuoteHW2asHO3
			this.chkSouthernOakQuoteHW2asHO3.AutoSize = true;
			this.chkSouthernOakQuoteHW2asHO3.Location = new System.Drawing.Point(11, 148);
			this.chkSouthernOakQuoteHW2asHO3.Margin = new System.Windows.Forms.Padding(2);
			this.chkSouthernOakQuoteHW2asHO3.Name = "chkSouthernOakQuoteHW2asHO3";
			this.chkSouthernOakQuoteHW2asHO3.Size = new System.Drawing.Size(486, 23);
			this.chkSouthernOakQuoteHW2asHO3.TabIndex = 29;
			this.chkSouthernOakQuoteHW2asHO3.Text = "Save all HW2 quotes as HO3.  Agent will edit the quote at a later time.";
			this.chkSouthernOakQuoteHW2asHO3.UseVisualStyleBackColor = true;
			// chkSouthernOakUseWebSite
			this.chkSouthernOakUseWebSite.AutoSize = true;
			this.chkSouthernOakUseWebSite.Enabled = false;
			this.chkSouthernOakUseWebSite.Location = new System.Drawing.Point(11, 121);
			this.chkSouthernOakUseWebSite.Margin = new System.Windows.Forms.Padding(2);
			this.chkSouthernOakUseWebSite.Name = "chkSouthernOakUseWebSite";
			this.chkSouthernOakUseWebSite.Size = new System.Drawing.Size(519, 23);
			this.chkSouthernOakUseWebSite.TabIndex = 28;
			this.chkSouthernOakUseWebSite.Text = "Use Southern Oak Web Site instead of VIP Carrier Quote. (Not yet available)";
			this.chkSouthernOakUseWebSite.UseVisualStyleBackColor = true;
			// blbSouthernOakPackageMsg
			this.blbSouthernOakPackageMsg.AutoSize = true;
			this.blbSouthernOakPackageMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.blbSouthernOakPackageMsg.Location = new System.Drawing.Point(240, 91);
			this.blbSouthernOakPackageMsg.Name = "blbSouthernOakPackageMsg";
			this.blbSouthernOakPackageMsg.Size = new System.Drawing.Size(263, 19);
			this.blbSouthernOakPackageMsg.TabIndex = 26;
			this.blbSouthernOakPackageMsg.Text = "(Only selected package will be quoted.)";
			// lblSouthernOakVIPQuoteMsg
			this.lblSouthernOakVIPQuoteMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSouthernOakVIPQuoteMsg.Location = new System.Drawing.Point(5, 177);
			this.lblSouthernOakVIPQuoteMsg.Name = "lblSouthernOakVIPQuoteMsg";
			this.lblSouthernOakVIPQuoteMsg.Size = new System.Drawing.Size(826, 38);
			this.lblSouthernOakVIPQuoteMsg.TabIndex = 24;
			this.lblSouthernOakVIPQuoteMsg.Text = "Southern Oak has VIP Carrier Quotes available for FL DP3, HO3, HO4 and HO6. VIP Q" +
    "uotes do not run the RCE. Coverage A will be required to quote Southern Oak.";
			// cboSouthernOakPackage
			this.cboSouthernOakPackage.FormattingEnabled = true;
			this.cboSouthernOakPackage.Items.AddRange(new object[] {
			"",
			"None",
			"Acorn Plus",
			"Canopy Plus",
			"Evergreen Plus"});
			this.cboSouthernOakPackage.Location = new System.Drawing.Point(519, 88);
			this.cboSouthernOakPackage.Name = "cboSouthernOakPackage";
			this.cboSouthernOakPackage.Size = new System.Drawing.Size(136, 27);
			this.cboSouthernOakPackage.TabIndex = 19;
			// lblSouthernOakPackage
			this.lblSouthernOakPackage.AutoSize = true;
			this.lblSouthernOakPackage.Location = new System.Drawing.Point(7, 91);
			this.lblSouthernOakPackage.Name = "lblSouthernOakPackage";
			this.lblSouthernOakPackage.Size = new System.Drawing.Size(227, 19);
			this.lblSouthernOakPackage.TabIndex = 18;
			this.lblSouthernOakPackage.Text = "Premium Home Owners Package?";
			// cboSouthernOakLawsuit
			this.cboSouthernOakLawsuit.FormattingEnabled = true;
			this.cboSouthernOakLawsuit.Items.AddRange(new object[] {
			"",
			"No",
			"Yes"});
			this.cboSouthernOakLawsuit.Location = new System.Drawing.Point(519, 55);
			this.cboSouthernOakLawsuit.Name = "cboSouthernOakLawsuit";
			this.cboSouthernOakLawsuit.Size = new System.Drawing.Size(87, 27);
			this.cboSouthernOakLawsuit.TabIndex = 8;
			// cboSouthernOakEIFS
			this.cboSouthernOakEIFS.FormattingEnabled = true;
			this.cboSouthernOakEIFS.Items.AddRange(new object[] {
			"",
			"No",
			"Yes"});
			this.cboSouthernOakEIFS.Location = new System.Drawing.Point(519, 22);
			this.cboSouthernOakEIFS.Name = "cboSouthernOakEIFS";
			this.cboSouthernOakEIFS.Size = new System.Drawing.Size(87, 27);
			this.cboSouthernOakEIFS.TabIndex = 6;
			// lblSouthernOakLawsuit
			this.lblSouthernOakLawsuit.AutoSize = true;
			this.lblSouthernOakLawsuit.Location = new System.Drawing.Point(7, 58);
			this.lblSouthernOakLawsuit.Name = "lblSouthernOakLawsuit";
			this.lblSouthernOakLawsuit.Size = new System.Drawing.Size(479, 19);
			this.lblSouthernOakLawsuit.TabIndex = 5;
			this.lblSouthernOakLawsuit.Text = "Has applicant been involved in a lawsuit against an insurance company?";
			// lblSouthernOakEIFS
			this.lblSouthernOakEIFS.AutoSize = true;
			this.lblSouthernOakEIFS.Location = new System.Drawing.Point(7, 25);
			this.lblSouthernOakEIFS.Name = "lblSouthernOakEIFS";
			this.lblSouthernOakEIFS.Size = new System.Drawing.Size(476, 19);
			this.lblSouthernOakEIFS.TabIndex = 3;
			this.lblSouthernOakEIFS.Text = "Is risk constructed with EIFS (Enhanced Insulation and Finishing System?";
			this.tabPageStillwater.AutoScroll = true;
			this.tabPageStillwater.AutoScrollMargin = new System.Drawing.Size(0, 20);
			this.tabPageStillwater.Controls.Add(this.cboStillwaterAgentControlAuto);
			this.tabPageStillwater.Controls.Add(this.label3);
			this.tabPageStillwater.Controls.Add(this.cboStillwaterATV);
			this.tabPageStillwater.Controls.Add(this.lblStillwaterATV);
			this.tabPageStillwater.Controls.Add(this.cboStillwaterForest);
			this.tabPageStillwater.Controls.Add(this.lblStillwaterForest);
			this.tabPageStillwater.Controls.Add(this.cboStillwaterFarm);
			this.tabPageStillwater.Controls.Add(this.lblStillwaterFarm);
			this.tabPageStillwater.Controls.Add(this.cboStillwaterUnusualConstruction);
			this.tabPageStillwater.Controls.Add(this.lblStillwaterUnusualConstruction);
			this.tabPageStillwater.Controls.Add(this.lblStillwaterAdvisedClient);
			this.tabPageStillwater.Controls.Add(this.cboStillwaterClientAdvised);
			this.tabPageStillwater.Controls.Add(this.cboStillwaterWaterSource);
			this.tabPageStillwater.Controls.Add(this.lblStillwaterDiscount);
			this.tabPageStillwater.Controls.Add(this.cboStillwaterDiscount);
			this.tabPageStillwater.Controls.Add(this.lblStillwaterWaterSource);
			this.tabPageStillwater.Controls.Add(this.lblStillwaterRoofCondition);
			this.tabPageStillwater.Controls.Add(this.cboStillwaterRoofCondition);
			this.tabPageStillwater.Location = new System.Drawing.Point(4, 154);
			this.tabPageStillwater.Name = "tabPageStillwater";
			this.tabPageStillwater.Size = new System.Drawing.Size(1014, 627);
			this.tabPageStillwater.TabIndex = 34;
			this.tabPageStillwater.Text = "Stillwater";
			this.tabPageStillwater.UseVisualStyleBackColor = true;
			// cboStillwaterAgentControlAuto
			this.cboStillwaterAgentControlAuto.FormattingEnabled = true;
			this.cboStillwaterAgentControlAuto.Location = new System.Drawing.Point(476, 86);
			this.cboStillwaterAgentControlAuto.Name = "cboStillwaterAgentControlAuto";
			this.cboStillwaterAgentControlAuto.Size = new System.Drawing.Size(57, 27);
			this.cboStillwaterAgentControlAuto.TabIndex = 73;
			// label3
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(140, 89);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(330, 19);
			this.label3.TabIndex = 72;
			this.label3.Text = "Does agent control both Auto and Home Policies?";
			// cboStillwaterATV
			this.cboStillwaterATV.FormattingEnabled = true;
			this.cboStillwaterATV.Items.AddRange(new object[] {
			"",
			"No",
			"Yes"});
			this.cboStillwaterATV.Location = new System.Drawing.Point(476, 291);
			this.cboStillwaterATV.Name = "cboStillwaterATV";
			this.cboStillwaterATV.Size = new System.Drawing.Size(57, 27);
			this.cboStillwaterATV.TabIndex = 71;
			// lblStillwaterATV
			this.lblStillwaterATV.AutoSize = true;
			this.lblStillwaterATV.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStillwaterATV.Location = new System.Drawing.Point(3, 294);
			this.lblStillwaterATV.Name = "lblStillwaterATV";
			this.lblStillwaterATV.Size = new System.Drawing.Size(467, 19);
			this.lblStillwaterATV.TabIndex = 70;
			this.lblStillwaterATV.Text = "Does the occupant have any type of all-terrain vehicle at this location?";
			// cboStillwaterForest
			this.cboStillwaterForest.FormattingEnabled = true;
			this.cboStillwaterForest.Items.AddRange(new object[] {
			"",
			"No",
			"Yes"});
			this.cboStillwaterForest.Location = new System.Drawing.Point(476, 257);
			this.cboStillwaterForest.Name = "cboStillwaterForest";
			this.cboStillwaterForest.Size = new System.Drawing.Size(57, 27);
			this.cboStillwaterForest.TabIndex = 69;
			// lblStillwaterForest
			this.lblStillwaterForest.AutoSize = true;
			this.lblStillwaterForest.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStillwaterForest.Location = new System.Drawing.Point(68, 260);
			this.lblStillwaterForest.Name = "lblStillwaterForest";
			this.lblStillwaterForest.Size = new System.Drawing.Size(402, 19);
			this.lblStillwaterForest.TabIndex = 68;
			this.lblStillwaterForest.Text = "Is the dwelling located within 400 ft of brush or forest area ?";
			// cboStillwaterFarm
			this.cboStillwaterFarm.FormattingEnabled = true;
			this.cboStillwaterFarm.Items.AddRange(new object[] {
			"",
			"Yes",
			"No"});
			this.cboStillwaterFarm.Location = new System.Drawing.Point(476, 223);
			this.cboStillwaterFarm.Name = "cboStillwaterFarm";
			this.cboStillwaterFarm.Size = new System.Drawing.Size(57, 27);
			this.cboStillwaterFarm.TabIndex = 67;
			// lblStillwaterFarm
			this.lblStillwaterFarm.AutoSize = true;
			this.lblStillwaterFarm.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStillwaterFarm.Location = new System.Drawing.Point(74, 226);
			this.lblStillwaterFarm.Name = "lblStillwaterFarm";
			this.lblStillwaterFarm.Size = new System.Drawing.Size(396, 19);
			this.lblStillwaterFarm.TabIndex = 62;
			this.lblStillwaterFarm.Text = "Any Farm buildings, equipment or animals on the premises?";
			// cboStillwaterUnusualConstruction
			this.cboStillwaterUnusualConstruction.FormattingEnabled = true;
			this.cboStillwaterUnusualConstruction.Items.AddRange(new object[] {
			"",
			"Yes",
			"No"});
			this.cboStillwaterUnusualConstruction.Location = new System.Drawing.Point(476, 189);
			this.cboStillwaterUnusualConstruction.Name = "cboStillwaterUnusualConstruction";
			this.cboStillwaterUnusualConstruction.Size = new System.Drawing.Size(57, 27);
			this.cboStillwaterUnusualConstruction.TabIndex = 57;
			// lblStillwaterUnusualConstruction
			this.lblStillwaterUnusualConstruction.AutoSize = true;
			this.lblStillwaterUnusualConstruction.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStillwaterUnusualConstruction.Location = new System.Drawing.Point(57, 192);
			this.lblStillwaterUnusualConstruction.Name = "lblStillwaterUnusualConstruction";
			this.lblStillwaterUnusualConstruction.Size = new System.Drawing.Size(413, 19);
			this.lblStillwaterUnusualConstruction.TabIndex = 56;
			this.lblStillwaterUnusualConstruction.Text = "Does the dwelling have unusual or irreplaceable construction?";
			// lblStillwaterAdvisedClient
			this.lblStillwaterAdvisedClient.AutoSize = true;
			this.lblStillwaterAdvisedClient.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStillwaterAdvisedClient.Location = new System.Drawing.Point(242, 21);
			this.lblStillwaterAdvisedClient.Name = "lblStillwaterAdvisedClient";
			this.lblStillwaterAdvisedClient.Size = new System.Drawing.Size(228, 19);
			this.lblStillwaterAdvisedClient.TabIndex = 37;
			this.lblStillwaterAdvisedClient.Text = "Advised Client about inspections?";
			// cboStillwaterClientAdvised
			this.cboStillwaterClientAdvised.FormattingEnabled = true;
			this.cboStillwaterClientAdvised.Items.AddRange(new object[] {
			"",
			"Yes",
			"No"});
			this.cboStillwaterClientAdvised.Location = new System.Drawing.Point(476, 18);
			this.cboStillwaterClientAdvised.Name = "cboStillwaterClientAdvised";
			this.cboStillwaterClientAdvised.Size = new System.Drawing.Size(57, 27);
			this.cboStillwaterClientAdvised.TabIndex = 38;
			// cboStillwaterWaterSource
			this.cboStillwaterWaterSource.FormattingEnabled = true;
			this.cboStillwaterWaterSource.Items.AddRange(new object[] {
			"",
			"Yes",
			"No"});
			this.cboStillwaterWaterSource.Location = new System.Drawing.Point(476, 154);
			this.cboStillwaterWaterSource.Name = "cboStillwaterWaterSource";
			this.cboStillwaterWaterSource.Size = new System.Drawing.Size(57, 27);
			this.cboStillwaterWaterSource.TabIndex = 51;
			// lblStillwaterDiscount
			this.lblStillwaterDiscount.AutoSize = true;
			this.lblStillwaterDiscount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStillwaterDiscount.Location = new System.Drawing.Point(279, 55);
			this.lblStillwaterDiscount.Name = "lblStillwaterDiscount";
			this.lblStillwaterDiscount.Size = new System.Drawing.Size(191, 19);
			this.lblStillwaterDiscount.TabIndex = 40;
			this.lblStillwaterDiscount.Text = "Apply Auto/Home Discount?";
			// cboStillwaterDiscount
			this.cboStillwaterDiscount.FormattingEnabled = true;
			this.cboStillwaterDiscount.Items.AddRange(new object[] {
			"",
			"Yes",
			"No"});
			this.cboStillwaterDiscount.Location = new System.Drawing.Point(476, 52);
			this.cboStillwaterDiscount.Name = "cboStillwaterDiscount";
			this.cboStillwaterDiscount.Size = new System.Drawing.Size(57, 27);
			this.cboStillwaterDiscount.TabIndex = 41;
			// lblStillwaterWaterSource
			this.lblStillwaterWaterSource.AutoSize = true;
			this.lblStillwaterWaterSource.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStillwaterWaterSource.Location = new System.Drawing.Point(176, 157);
			this.lblStillwaterWaterSource.Name = "lblStillwaterWaterSource";
			this.lblStillwaterWaterSource.Size = new System.Drawing.Size(294, 19);
			this.lblStillwaterWaterSource.TabIndex = 50;
			this.lblStillwaterWaterSource.Text = "Is there a company Approved Water Source?";
			// lblStillwaterRoofCondition
			this.lblStillwaterRoofCondition.AutoSize = true;
			this.lblStillwaterRoofCondition.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStillwaterRoofCondition.Location = new System.Drawing.Point(109, 123);
			this.lblStillwaterRoofCondition.Name = "lblStillwaterRoofCondition";
			this.lblStillwaterRoofCondition.Size = new System.Drawing.Size(361, 19);
			this.lblStillwaterRoofCondition.TabIndex = 48;
		}
	}
}
