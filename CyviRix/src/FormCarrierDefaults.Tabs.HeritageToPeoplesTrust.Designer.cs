using System;
using System.Windows.Forms;

namespace CyviRix
{
	public partial class FormCarrierDefaults : System.Windows.Forms.Form
	{
		private void InitializeComponentPart4()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCarrierDefaults));
			this.txtHawksoftExport.ReadOnly = true;
			this.txtHawksoftExport.Size = new System.Drawing.Size(515, 27);
			this.txtHawksoftExport.TabIndex = 3;
			// 
			// txtHawksoftImport
			// 
			this.txtHawksoftImport.Location = new System.Drawing.Point(7, 89);
			this.txtHawksoftImport.Name = "txtHawksoftImport";
			this.txtHawksoftImport.ReadOnly = true;
			this.txtHawksoftImport.Size = new System.Drawing.Size(515, 27);
			this.txtHawksoftImport.TabIndex = 2;
			// 
			// lblHawksoftInstalled
			// 
			this.lblHawksoftInstalled.AutoSize = true;
			this.lblHawksoftInstalled.Location = new System.Drawing.Point(3, 187);
			this.lblHawksoftInstalled.Name = "lblHawksoftInstalled";
			this.lblHawksoftInstalled.Size = new System.Drawing.Size(292, 19);
			this.lblHawksoftInstalled.TabIndex = 6;
			this.lblHawksoftInstalled.Text = "Folder Hawksoft is Installed in (.exe folder):";
			// 
			// lblHawksoftHdr
			// 
			this.lblHawksoftHdr.AutoSize = true;
			this.lblHawksoftHdr.Location = new System.Drawing.Point(3, 11);
			this.lblHawksoftHdr.Name = "lblHawksoftHdr";
			this.lblHawksoftHdr.Size = new System.Drawing.Size(233, 19);
			this.lblHawksoftHdr.TabIndex = 5;
			this.lblHawksoftHdr.Text = "Leave blank to use default folders.";
			// 
			// lblHawksoftExport
			// 
			this.lblHawksoftExport.AutoSize = true;
			this.lblHawksoftExport.Location = new System.Drawing.Point(3, 127);
			this.lblHawksoftExport.Name = "lblHawksoftExport";
			this.lblHawksoftExport.Size = new System.Drawing.Size(266, 19);
			this.lblHawksoftExport.TabIndex = 1;
			this.lblHawksoftExport.Text = "Folder to use for Exporting to Hawksoft:";
			// 
			// lblHawksoftImport
			// 
			this.lblHawksoftImport.AutoSize = true;
			this.lblHawksoftImport.Location = new System.Drawing.Point(3, 66);
			this.lblHawksoftImport.Name = "lblHawksoftImport";
			this.lblHawksoftImport.Size = new System.Drawing.Size(284, 19);
			this.lblHawksoftImport.TabIndex = 0;
			this.lblHawksoftImport.Text = "Folder to use for Importing from Hawksoft:";
			// 
			// tabPageHeritage
			// 
			this.tabPageHeritage.AutoScroll = true;
			this.tabPageHeritage.Controls.Add(this.lblHeritageNewAPI);
			this.tabPageHeritage.Controls.Add(this.chkHeritageUseNewAPI);
			this.tabPageHeritage.Controls.Add(this.chkHeritageUseSite);
			this.tabPageHeritage.Controls.Add(this.lblHeritagePackageMsg);
			this.tabPageHeritage.Controls.Add(this.lblHeritageMsg4);
			this.tabPageHeritage.Controls.Add(this.cboHeritagePreferredCondo);
			this.tabPageHeritage.Controls.Add(this.lblHeritagePreferredCondo);
			this.tabPageHeritage.Controls.Add(this.cboHeritagePackage);
			this.tabPageHeritage.Controls.Add(this.lblHeritagePackage);
			this.tabPageHeritage.Location = new System.Drawing.Point(4, 154);
			this.tabPageHeritage.Name = "tabPageHeritage";
			this.tabPageHeritage.Size = new System.Drawing.Size(1014, 627);
			this.tabPageHeritage.TabIndex = 46;
			this.tabPageHeritage.Text = "Heritage";
			this.tabPageHeritage.UseVisualStyleBackColor = true;
			// 
			// lblHeritageNewAPI
			// 
			this.lblHeritageNewAPI.AutoSize = true;
			this.lblHeritageNewAPI.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Italic);
			this.lblHeritageNewAPI.Location = new System.Drawing.Point(20, 244);
			this.lblHeritageNewAPI.Name = "lblHeritageNewAPI";
			this.lblHeritageNewAPI.Size = new System.Drawing.Size(793, 114);
			this.lblHeritageNewAPI.TabIndex = 35;
			this.lblHeritageNewAPI.Text = resources.GetString("lblHeritageNewAPI.Text");
			// 
			// chkHeritageUseNewAPI
			// 
			this.chkHeritageUseNewAPI.AutoSize = true;
			this.chkHeritageUseNewAPI.Location = new System.Drawing.Point(20, 214);
			this.chkHeritageUseNewAPI.Name = "chkHeritageUseNewAPI";
			this.chkHeritageUseNewAPI.Size = new System.Drawing.Size(283, 23);
			this.chkHeritageUseNewAPI.TabIndex = 34;
			this.chkHeritageUseNewAPI.Text = "Use new Heritage Guidewire VIP (Beta)";
			this.chkHeritageUseNewAPI.UseVisualStyleBackColor = true;
			// 
			// chkHeritageUseSite
			// 
			this.chkHeritageUseSite.AutoSize = true;
			this.chkHeritageUseSite.Location = new System.Drawing.Point(20, 111);
			this.chkHeritageUseSite.Name = "chkHeritageUseSite";
			this.chkHeritageUseSite.Size = new System.Drawing.Size(364, 23);
			this.chkHeritageUseSite.TabIndex = 33;
			this.chkHeritageUseSite.Text = "Use Heritage Web site instead of VIP Carrier Quote.";
			this.chkHeritageUseSite.UseVisualStyleBackColor = true;
			this.chkHeritageUseSite.CheckedChanged += new System.EventHandler(this.chkHeritageUseSite_CheckedChanged);
			// 
			// lblHeritagePackageMsg
			// 
			this.lblHeritagePackageMsg.AutoSize = true;
			this.lblHeritagePackageMsg.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			this.lblHeritagePackageMsg.Location = new System.Drawing.Point(16, 80);
			this.lblHeritagePackageMsg.Name = "lblHeritagePackageMsg";
			this.lblHeritagePackageMsg.Size = new System.Drawing.Size(393, 19);
			this.lblHeritagePackageMsg.TabIndex = 32;
			this.lblHeritagePackageMsg.Text = "VIP Carrier quote will always only run the selected package.";
			// 
			// lblHeritageMsg4
			// 
			this.lblHeritageMsg4.AutoSize = true;
			this.lblHeritageMsg4.Font = new System.Drawing.Font("Calibri", 12f, System.Drawing.FontStyle.Italic);
			this.lblHeritageMsg4.Location = new System.Drawing.Point(16, 137);
			this.lblHeritageMsg4.Name = "lblHeritageMsg4";
			this.lblHeritageMsg4.Size = new System.Drawing.Size(734, 38);
			this.lblHeritageMsg4.TabIndex = 31;
			this.lblHeritageMsg4.Text = resources.GetString("lblHeritageMsg4.Text");
			// 
			// cboHeritagePreferredCondo
			// 
			this.cboHeritagePreferredCondo.FormattingEnabled = true;
			this.cboHeritagePreferredCondo.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
			this.cboHeritagePreferredCondo.Location = new System.Drawing.Point(314, 50);
			this.cboHeritagePreferredCondo.Name = "cboHeritagePreferredCondo";
			this.cboHeritagePreferredCondo.Size = new System.Drawing.Size(145, 27);
			this.cboHeritagePreferredCondo.TabIndex = 26;
			// 
			// lblHeritagePreferredCondo
			// 
			this.lblHeritagePreferredCondo.AutoSize = true;
			this.lblHeritagePreferredCondo.Location = new System.Drawing.Point(16, 53);
			this.lblHeritagePreferredCondo.Name = "lblHeritagePreferredCondo";
			this.lblHeritagePreferredCondo.Size = new System.Drawing.Size(292, 19);
			this.lblHeritagePreferredCondo.TabIndex = 25;
			this.lblHeritagePreferredCondo.Text = "Preferred Condominium Pillar Endorsement:";
			// 
			// cboHeritagePackage
			// 
			this.cboHeritagePackage.FormattingEnabled = true;
			this.cboHeritagePackage.Items.AddRange(new object[] {
            "",
            "None",
            "Preferred Pillar",
            "Preferred Pillar Plus"});
			this.cboHeritagePackage.Location = new System.Drawing.Point(314, 17);
			this.cboHeritagePackage.Name = "cboHeritagePackage";
			this.cboHeritagePackage.Size = new System.Drawing.Size(282, 27);
			this.cboHeritagePackage.TabIndex = 7;
			// 
			// lblHeritagePackage
			// 
			this.lblHeritagePackage.AutoSize = true;
			this.lblHeritagePackage.Location = new System.Drawing.Point(65, 20);
			this.lblHeritagePackage.Name = "lblHeritagePackage";
			this.lblHeritagePackage.Size = new System.Drawing.Size(243, 19);
			this.lblHeritagePackage.TabIndex = 6;
			this.lblHeritagePackage.Text = "Include Preferred Premium Package:";
			// 
			// tabPageHippo
			// 
			this.tabPageHippo.AutoScroll = true;
			this.tabPageHippo.Controls.Add(this.chkHippoIncludeNewPurchaseDiscount);
			this.tabPageHippo.Controls.Add(this.cboHippoHOA);
			this.tabPageHippo.Controls.Add(this.lblHippoHOA);
			this.tabPageHippo.Controls.Add(this.cboHippoPlan);
			this.tabPageHippo.Controls.Add(this.lblHippoPlan);
			this.tabPageHippo.Location = new System.Drawing.Point(4, 154);
			this.tabPageHippo.Name = "tabPageHippo";
			this.tabPageHippo.Size = new System.Drawing.Size(1014, 627);
			this.tabPageHippo.TabIndex = 84;
			this.tabPageHippo.Text = "Hippo";
			this.tabPageHippo.UseVisualStyleBackColor = true;
			// 
			// chkHippoIncludeNewPurchaseDiscount
			// 
			this.chkHippoIncludeNewPurchaseDiscount.AutoSize = true;
			this.chkHippoIncludeNewPurchaseDiscount.Location = new System.Drawing.Point(7, 82);
			this.chkHippoIncludeNewPurchaseDiscount.Name = "chkHippoIncludeNewPurchaseDiscount";
			this.chkHippoIncludeNewPurchaseDiscount.Size = new System.Drawing.Size(232, 23);
			this.chkHippoIncludeNewPurchaseDiscount.TabIndex = 29;
			this.chkHippoIncludeNewPurchaseDiscount.Text = "Include New Purchase Discount";
			this.chkHippoIncludeNewPurchaseDiscount.UseVisualStyleBackColor = true;
			// 
			// cboHippoHOA
			// 
			this.cboHippoHOA.FormattingEnabled = true;
			this.cboHippoHOA.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
			this.cboHippoHOA.Location = new System.Drawing.Point(252, 45);
			this.cboHippoHOA.Name = "cboHippoHOA";
			this.cboHippoHOA.Size = new System.Drawing.Size(144, 27);
			this.cboHippoHOA.TabIndex = 20;
			// 
			// lblHippoHOA
			// 
			this.lblHippoHOA.AutoSize = true;
			this.lblHippoHOA.Location = new System.Drawing.Point(3, 48);
			this.lblHippoHOA.Name = "lblHippoHOA";
			this.lblHippoHOA.Size = new System.Drawing.Size(243, 19);
			this.lblHippoHOA.TabIndex = 19;
			this.lblHippoHOA.Text = "Part of a Homeowner\'s Association?\r\n";
			// 
			// cboHippoPlan
			// 
			this.cboHippoPlan.FormattingEnabled = true;
			this.cboHippoPlan.Items.AddRange(new object[] {
            "",
            "Essentials",
            "Best Value",
            "Expanded Protection"});
			this.cboHippoPlan.Location = new System.Drawing.Point(252, 12);
			this.cboHippoPlan.Name = "cboHippoPlan";
			this.cboHippoPlan.Size = new System.Drawing.Size(261, 27);
			this.cboHippoPlan.TabIndex = 17;
			// 
			// lblHippoPlan
			// 
			this.lblHippoPlan.AutoSize = true;
			this.lblHippoPlan.Location = new System.Drawing.Point(141, 15);
			this.lblHippoPlan.Name = "lblHippoPlan";
			this.lblHippoPlan.Size = new System.Drawing.Size(105, 19);
			this.lblHippoPlan.TabIndex = 16;
			this.lblHippoPlan.Text = "Plan / Package";
			// 
			// tabPageHomeOwnersChoice
			// 
			this.tabPageHomeOwnersChoice.AutoScroll = true;
			this.tabPageHomeOwnersChoice.Controls.Add(this.lblHOCAgent);
			this.tabPageHomeOwnersChoice.Controls.Add(this.txtbxHOCAgent);
			this.tabPageHomeOwnersChoice.Location = new System.Drawing.Point(4, 154);
			this.tabPageHomeOwnersChoice.Name = "tabPageHomeOwnersChoice";
			this.tabPageHomeOwnersChoice.Size = new System.Drawing.Size(1014, 627);
			this.tabPageHomeOwnersChoice.TabIndex = 16;
			this.tabPageHomeOwnersChoice.Text = "HomeOwners Choice";
			this.tabPageHomeOwnersChoice.UseVisualStyleBackColor = true;
			// 
			// lblHOCAgent
			// 
			this.lblHOCAgent.AutoSize = true;
			this.lblHOCAgent.Location = new System.Drawing.Point(12, 20);
			this.lblHOCAgent.Name = "lblHOCAgent";
			this.lblHOCAgent.Size = new System.Drawing.Size(51, 19);
			this.lblHOCAgent.TabIndex = 1;
			this.lblHOCAgent.Text = "Agent:";
			// 
			// txtbxHOCAgent
			// 
			this.txtbxHOCAgent.Location = new System.Drawing.Point(69, 17);
			this.txtbxHOCAgent.Name = "txtbxHOCAgent";
			this.txtbxHOCAgent.Size = new System.Drawing.Size(294, 27);
			this.txtbxHOCAgent.TabIndex = 0;
			// 
			// tabPageHomeownersOfAmerica
			// 
			this.tabPageHomeownersOfAmerica.AutoScroll = true;
			this.tabPageHomeownersOfAmerica.Controls.Add(this.cboHomeownersOfAmericaCoverageExtension);
			this.tabPageHomeownersOfAmerica.Controls.Add(this.label13);
			this.tabPageHomeownersOfAmerica.Controls.Add(this.lblHomeownersOfAmericaCoverageExtension);
			this.tabPageHomeownersOfAmerica.Location = new System.Drawing.Point(4, 154);
			this.tabPageHomeownersOfAmerica.Name = "tabPageHomeownersOfAmerica";
			this.tabPageHomeownersOfAmerica.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageHomeownersOfAmerica.Size = new System.Drawing.Size(1014, 627);
			this.tabPageHomeownersOfAmerica.TabIndex = 69;
			this.tabPageHomeownersOfAmerica.Text = "Homeowners of America";
			this.tabPageHomeownersOfAmerica.UseVisualStyleBackColor = true;
			// 
			// cboHomeownersOfAmericaCoverageExtension
			// 
			this.cboHomeownersOfAmericaCoverageExtension.FormattingEnabled = true;
			this.cboHomeownersOfAmericaCoverageExtension.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
			this.cboHomeownersOfAmericaCoverageExtension.Location = new System.Drawing.Point(162, 47);
			this.cboHomeownersOfAmericaCoverageExtension.Name = "cboHomeownersOfAmericaCoverageExtension";
			this.cboHomeownersOfAmericaCoverageExtension.Size = new System.Drawing.Size(65, 27);
			this.cboHomeownersOfAmericaCoverageExtension.TabIndex = 7;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label13.Location = new System.Drawing.Point(15, 14);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(141, 19);
			this.label13.TabIndex = 6;
			this.label13.Text = "Optional Coverages:";
			// 
			// lblHomeownersOfAmericaCoverageExtension
			// 
			this.lblHomeownersOfAmericaCoverageExtension.AutoSize = true;
			this.lblHomeownersOfAmericaCoverageExtension.Location = new System.Drawing.Point(15, 50);
			this.lblHomeownersOfAmericaCoverageExtension.Name = "lblHomeownersOfAmericaCoverageExtension";
			this.lblHomeownersOfAmericaCoverageExtension.Size = new System.Drawing.Size(141, 19);
			this.lblHomeownersOfAmericaCoverageExtension.TabIndex = 0;
			this.lblHomeownersOfAmericaCoverageExtension.Text = "Coverage Extension:";
			// 
			// tabPageLemonade
			// 
			this.tabPageLemonade.Controls.Add(this.cboLemonadeQualityGrade);
			this.tabPageLemonade.Controls.Add(this.cboLemonadeAutoPolicy);
			this.tabPageLemonade.Controls.Add(this.lblLemonadeQualityGrade);
			this.tabPageLemonade.Controls.Add(this.lblLemonadeAutoPolicy);
			this.tabPageLemonade.Location = new System.Drawing.Point(4, 154);
			this.tabPageLemonade.Name = "tabPageLemonade";
			this.tabPageLemonade.Size = new System.Drawing.Size(1014, 627);
			this.tabPageLemonade.TabIndex = 95;
			this.tabPageLemonade.Text = "Lemonade";
			this.tabPageLemonade.UseVisualStyleBackColor = true;
			// 
			// cboLemonadeQualityGrade
			// 
			this.cboLemonadeQualityGrade.FormattingEnabled = true;
			this.cboLemonadeQualityGrade.Items.AddRange(new object[] {
            "",
            "Basic",
            "Standard",
            "High",
            "Superb",
            "Premium"});
			this.cboLemonadeQualityGrade.Location = new System.Drawing.Point(484, 47);
			this.cboLemonadeQualityGrade.Name = "cboLemonadeQualityGrade";
			this.cboLemonadeQualityGrade.Size = new System.Drawing.Size(121, 27);
			this.cboLemonadeQualityGrade.TabIndex = 3;
			// 
			// cboLemonadeAutoPolicy
			// 
			this.cboLemonadeAutoPolicy.FormattingEnabled = true;
			this.cboLemonadeAutoPolicy.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
			this.cboLemonadeAutoPolicy.Location = new System.Drawing.Point(484, 14);
			this.cboLemonadeAutoPolicy.Name = "cboLemonadeAutoPolicy";
			this.cboLemonadeAutoPolicy.Size = new System.Drawing.Size(121, 27);
			this.cboLemonadeAutoPolicy.TabIndex = 2;
			// 
			// lblLemonadeQualityGrade
			// 
			this.lblLemonadeQualityGrade.AutoSize = true;
			this.lblLemonadeQualityGrade.Location = new System.Drawing.Point(106, 50);
			this.lblLemonadeQualityGrade.Name = "lblLemonadeQualityGrade";
			this.lblLemonadeQualityGrade.Size = new System.Drawing.Size(372, 19);
			this.lblLemonadeQualityGrade.TabIndex = 1;
			this.lblLemonadeQualityGrade.Text = "Quality Grade - describe the quality grade of their home";
			// 
			// lblLemonadeAutoPolicy
			// 
			this.lblLemonadeAutoPolicy.AutoSize = true;
			this.lblLemonadeAutoPolicy.Location = new System.Drawing.Point(13, 17);
			this.lblLemonadeAutoPolicy.Name = "lblLemonadeAutoPolicy";
			this.lblLemonadeAutoPolicy.Size = new System.Drawing.Size(465, 19);
			this.lblLemonadeAutoPolicy.TabIndex = 0;
			this.lblLemonadeAutoPolicy.Text = "Auto Policy - Does the client have an auto policy through your agency?\r\n";
			// 
			// tabPageLoggerhead
			// 
			this.tabPageLoggerhead.Controls.Add(this.cboLoggerheadPropManaged);
			this.tabPageLoggerhead.Controls.Add(this.lblLoggerheadPropManaged);
			this.tabPageLoggerhead.Controls.Add(this.cboLoggerheadWaterSensor);
			this.tabPageLoggerhead.Controls.Add(this.lblLoggerheadWaterSensor);
			this.tabPageLoggerhead.Location = new System.Drawing.Point(4, 154);
			this.tabPageLoggerhead.Name = "tabPageLoggerhead";
			this.tabPageLoggerhead.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageLoggerhead.Size = new System.Drawing.Size(1014, 627);
			this.tabPageLoggerhead.TabIndex = 104;
			this.tabPageLoggerhead.Text = "Loggerhead";
			this.tabPageLoggerhead.UseVisualStyleBackColor = true;
			// 
			// cboLoggerheadPropManaged
			// 
			this.cboLoggerheadPropManaged.FormattingEnabled = true;
			this.cboLoggerheadPropManaged.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
			this.cboLoggerheadPropManaged.Location = new System.Drawing.Point(189, 46);
			this.cboLoggerheadPropManaged.Name = "cboLoggerheadPropManaged";
			this.cboLoggerheadPropManaged.Size = new System.Drawing.Size(121, 27);
			this.cboLoggerheadPropManaged.TabIndex = 3;
			// 
			// lblLoggerheadPropManaged
			// 
			this.lblLoggerheadPropManaged.AutoSize = true;
			this.lblLoggerheadPropManaged.Location = new System.Drawing.Point(6, 54);
			this.lblLoggerheadPropManaged.Name = "lblLoggerheadPropManaged";
			this.lblLoggerheadPropManaged.Size = new System.Drawing.Size(177, 19);
			this.lblLoggerheadPropManaged.TabIndex = 2;
			this.lblLoggerheadPropManaged.Text = "Is this property managed?";
			// 
			// cboLoggerheadWaterSensor
			// 
			this.cboLoggerheadWaterSensor.FormattingEnabled = true;
			this.cboLoggerheadWaterSensor.Items.AddRange(new object[] {
            "",
            "None",
            "Level 1",
            "Level 2",
            "Level 3"});
			this.cboLoggerheadWaterSensor.Location = new System.Drawing.Point(189, 15);
			this.cboLoggerheadWaterSensor.Name = "cboLoggerheadWaterSensor";
			this.cboLoggerheadWaterSensor.Size = new System.Drawing.Size(121, 27);
			this.cboLoggerheadWaterSensor.TabIndex = 1;
			// 
			// lblLoggerheadWaterSensor
			// 
			this.lblLoggerheadWaterSensor.AutoSize = true;
			this.lblLoggerheadWaterSensor.Location = new System.Drawing.Point(5, 23);
			this.lblLoggerheadWaterSensor.Name = "lblLoggerheadWaterSensor";
			this.lblLoggerheadWaterSensor.Size = new System.Drawing.Size(163, 19);
			this.lblLoggerheadWaterSensor.TabIndex = 0;
			this.lblLoggerheadWaterSensor.Text = "Smart Water Protection:";
			// 
			// tabPageMercury
			// 
			this.tabPageMercury.AutoScroll = true;
			this.tabPageMercury.Controls.Add(this.txtMercuryAgency);
			this.tabPageMercury.Controls.Add(this.lblMercuryAgency);
			this.tabPageMercury.Controls.Add(this.cboMercuryPackage);
			this.tabPageMercury.Controls.Add(this.lblMercuryPackage);
			this.tabPageMercury.Controls.Add(this.cboMercuryEnhanced);
			this.tabPageMercury.Controls.Add(this.lblMercuryEnhanced);
			this.tabPageMercury.Location = new System.Drawing.Point(4, 154);
			this.tabPageMercury.Name = "tabPageMercury";
			this.tabPageMercury.Size = new System.Drawing.Size(1014, 627);
			this.tabPageMercury.TabIndex = 80;
			this.tabPageMercury.Text = "Mercury";
			this.tabPageMercury.UseVisualStyleBackColor = true;
			// 
			// txtMercuryAgency
			// 
			this.txtMercuryAgency.Location = new System.Drawing.Point(307, 78);
			this.txtMercuryAgency.Name = "txtMercuryAgency";
			this.txtMercuryAgency.Size = new System.Drawing.Size(225, 27);
			this.txtMercuryAgency.TabIndex = 16;
			// 
			// lblMercuryAgency
			// 
			this.lblMercuryAgency.AutoSize = true;
			this.lblMercuryAgency.Location = new System.Drawing.Point(10, 81);
			this.lblMercuryAgency.Name = "lblMercuryAgency";
			this.lblMercuryAgency.Size = new System.Drawing.Size(291, 19);
			this.lblMercuryAgency.TabIndex = 15;
			this.lblMercuryAgency.Text = "Agency (when multiple agencies available):";
			// 
			// cboMercuryPackage
			// 
			this.cboMercuryPackage.FormattingEnabled = true;
			this.cboMercuryPackage.Items.AddRange(new object[] {
            "",
            "Gold",
            "Platinum",
            "Titanium"});
			this.cboMercuryPackage.Location = new System.Drawing.Point(307, 12);
			this.cboMercuryPackage.Name = "cboMercuryPackage";
			this.cboMercuryPackage.Size = new System.Drawing.Size(225, 27);
			this.cboMercuryPackage.TabIndex = 12;
			// 
			// lblMercuryPackage
			// 
			this.lblMercuryPackage.AutoSize = true;
			this.lblMercuryPackage.Location = new System.Drawing.Point(126, 15);
			this.lblMercuryPackage.Name = "lblMercuryPackage";
			this.lblMercuryPackage.Size = new System.Drawing.Size(175, 19);
			this.lblMercuryPackage.TabIndex = 11;
			this.lblMercuryPackage.Text = "Include Mercury Package:";
			// 
			// cboMercuryEnhanced
			// 
			this.cboMercuryEnhanced.FormattingEnabled = true;
			this.cboMercuryEnhanced.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
			this.cboMercuryEnhanced.Location = new System.Drawing.Point(411, 45);
			this.cboMercuryEnhanced.Name = "cboMercuryEnhanced";
			this.cboMercuryEnhanced.Size = new System.Drawing.Size(121, 27);
			this.cboMercuryEnhanced.TabIndex = 9;
			// 
			// lblMercuryEnhanced
			// 
			this.lblMercuryEnhanced.AutoSize = true;
			this.lblMercuryEnhanced.Location = new System.Drawing.Point(222, 48);
			this.lblMercuryEnhanced.Name = "lblMercuryEnhanced";
			this.lblMercuryEnhanced.Size = new System.Drawing.Size(183, 19);
			this.lblMercuryEnhanced.TabIndex = 8;
			this.lblMercuryEnhanced.Text = "Enchanced Home Package:";
			// 
			// tabPageMonarch
			// 
			this.tabPageMonarch.AutoScroll = true;
			this.tabPageMonarch.Controls.Add(this.chkMonarchOnePackageOnly);
			this.tabPageMonarch.Controls.Add(this.cboMonarchPackage);
			this.tabPageMonarch.Controls.Add(this.lblMonarchPackage);
			this.tabPageMonarch.Controls.Add(this.cboMonarchWiringRemediated);
			this.tabPageMonarch.Controls.Add(this.cboMonarchBranchedWiring);
			this.tabPageMonarch.Controls.Add(this.label8);
			this.tabPageMonarch.Controls.Add(this.lblMonarchWiring);
			this.tabPageMonarch.Controls.Add(this.txtMonarchBurglarAlarmCompany);
			this.tabPageMonarch.Controls.Add(this.txtMonarchFireAlarmCompany);
			this.tabPageMonarch.Controls.Add(this.lblMonarchBurglarAlarmCompany);
			this.tabPageMonarch.Controls.Add(this.lblMonarchFireAlarmCompany);
			this.tabPageMonarch.Location = new System.Drawing.Point(4, 154);
			this.tabPageMonarch.Name = "tabPageMonarch";
			this.tabPageMonarch.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageMonarch.Size = new System.Drawing.Size(1014, 627);
			this.tabPageMonarch.TabIndex = 26;
			this.tabPageMonarch.Text = "Monarch";
			this.tabPageMonarch.UseVisualStyleBackColor = true;
			// 
			// chkMonarchOnePackageOnly
			// 
			this.chkMonarchOnePackageOnly.AutoSize = true;
			this.chkMonarchOnePackageOnly.Location = new System.Drawing.Point(89, 200);
			this.chkMonarchOnePackageOnly.Name = "chkMonarchOnePackageOnly";
			this.chkMonarchOnePackageOnly.Size = new System.Drawing.Size(418, 23);
			this.chkMonarchOnePackageOnly.TabIndex = 23;
			this.chkMonarchOnePackageOnly.Text = "Only run selected package (Otherwise all packages will run)";
			this.chkMonarchOnePackageOnly.UseVisualStyleBackColor = true;
			// 
			// cboMonarchPackage
			// 
			this.cboMonarchPackage.FormattingEnabled = true;
			this.cboMonarchPackage.Items.AddRange(new object[] {
            "",
            "Basic Policy",
            "Bronze",
            "Silver",
            "Gold"});
			this.cboMonarchPackage.Location = new System.Drawing.Point(334, 150);
			this.cboMonarchPackage.Name = "cboMonarchPackage";
			this.cboMonarchPackage.Size = new System.Drawing.Size(173, 27);
			this.cboMonarchPackage.TabIndex = 22;
			// 
			// lblMonarchPackage
			// 
			this.lblMonarchPackage.AutoSize = true;
			this.lblMonarchPackage.Location = new System.Drawing.Point(111, 158);
			this.lblMonarchPackage.Name = "lblMonarchPackage";
			this.lblMonarchPackage.Size = new System.Drawing.Size(217, 19);
			this.lblMonarchPackage.TabIndex = 21;
			this.lblMonarchPackage.Text = "Package Coverage Endorsement\r\n";
			// 
			// cboMonarchWiringRemediated
			// 
			this.cboMonarchWiringRemediated.FormattingEnabled = true;
			this.cboMonarchWiringRemediated.Items.AddRange(new object[] {
            "",
            "COPALUM Crimp Method",
            "AlumiConn Connector Method",
            "None"});
			this.cboMonarchWiringRemediated.Location = new System.Drawing.Point(334, 114);
			this.cboMonarchWiringRemediated.Name = "cboMonarchWiringRemediated";
			this.cboMonarchWiringRemediated.Size = new System.Drawing.Size(173, 27);
			this.cboMonarchWiringRemediated.TabIndex = 14;
			// 
			// cboMonarchBranchedWiring
			// 
			this.cboMonarchBranchedWiring.FormattingEnabled = true;
			this.cboMonarchBranchedWiring.Items.AddRange(new object[] {
            "",
            "Aluminum",
            "Copper",
            "Copper and Aluminum",
            "Knob and Tube"});
			this.cboMonarchBranchedWiring.Location = new System.Drawing.Point(334, 81);
			this.cboMonarchBranchedWiring.Name = "cboMonarchBranchedWiring";
			this.cboMonarchBranchedWiring.Size = new System.Drawing.Size(173, 27);
			this.cboMonarchBranchedWiring.TabIndex = 13;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(3, 122);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(322, 19);
			this.label8.TabIndex = 12;
			this.label8.Text = "Aluminum to copper connections remediated via\r\n";
			// 
			// lblMonarchWiring
			// 
			this.lblMonarchWiring.AutoSize = true;
			this.lblMonarchWiring.Location = new System.Drawing.Point(160, 84);
			this.lblMonarchWiring.Name = "lblMonarchWiring";
			this.lblMonarchWiring.Size = new System.Drawing.Size(168, 19);
			this.lblMonarchWiring.TabIndex = 11;
			this.lblMonarchWiring.Text = "Type of Branched Wiring\r\n";
			// 
			// txtMonarchBurglarAlarmCompany
			// 
			this.txtMonarchBurglarAlarmCompany.Location = new System.Drawing.Point(334, 15);
			this.txtMonarchBurglarAlarmCompany.Name = "txtMonarchBurglarAlarmCompany";
			this.txtMonarchBurglarAlarmCompany.Size = new System.Drawing.Size(173, 27);
			this.txtMonarchBurglarAlarmCompany.TabIndex = 1;
			// 
			// txtMonarchFireAlarmCompany
			// 
			this.txtMonarchFireAlarmCompany.Location = new System.Drawing.Point(334, 48);
			this.txtMonarchFireAlarmCompany.Name = "txtMonarchFireAlarmCompany";
			this.txtMonarchFireAlarmCompany.Size = new System.Drawing.Size(173, 27);
			this.txtMonarchFireAlarmCompany.TabIndex = 2;
			// 
			// lblMonarchBurglarAlarmCompany
			// 
			this.lblMonarchBurglarAlarmCompany.AutoSize = true;
			this.lblMonarchBurglarAlarmCompany.Location = new System.Drawing.Point(166, 18);
			this.lblMonarchBurglarAlarmCompany.Name = "lblMonarchBurglarAlarmCompany";
			this.lblMonarchBurglarAlarmCompany.Size = new System.Drawing.Size(162, 19);
			this.lblMonarchBurglarAlarmCompany.TabIndex = 10;
			this.lblMonarchBurglarAlarmCompany.Text = "Burglar Alarm Company\r\n";
			// 
			// lblMonarchFireAlarmCompany
			// 
			this.lblMonarchFireAlarmCompany.AutoSize = true;
			this.lblMonarchFireAlarmCompany.Location = new System.Drawing.Point(189, 51);
			this.lblMonarchFireAlarmCompany.Name = "lblMonarchFireAlarmCompany";
			this.lblMonarchFireAlarmCompany.Size = new System.Drawing.Size(139, 19);
			this.lblMonarchFireAlarmCompany.TabIndex = 9;
			this.lblMonarchFireAlarmCompany.Text = "Fire Alarm Company\r\n";
			// 
			// tabPageNationalGeneral
			// 
			this.tabPageNationalGeneral.AutoScroll = true;
			this.tabPageNationalGeneral.Controls.Add(this.cboNationalGeneralMFADeliveryMethod);
			this.tabPageNationalGeneral.Controls.Add(this.lblNationalGeneralMFADeliveryMethod);
			this.tabPageNationalGeneral.Controls.Add(this.cboNationalGeneralQuoteType);
			this.tabPageNationalGeneral.Controls.Add(this.lblNationalGeneralQuoteType);
			this.tabPageNationalGeneral.Controls.Add(this.txtNationalGeneralProducer);
			this.tabPageNationalGeneral.Controls.Add(this.lblNationalGeneralProducer);
			this.tabPageNationalGeneral.Controls.Add(this.cboNationalGeneralATV);
			this.tabPageNationalGeneral.Controls.Add(this.cboNationalGeneralLetter);
			this.tabPageNationalGeneral.Controls.Add(this.cboNationalGeneralAutoPolicy);
			this.tabPageNationalGeneral.Controls.Add(this.lblNationalGeneralATV);
			this.tabPageNationalGeneral.Controls.Add(this.lblNationalGeneralLetter);
			this.tabPageNationalGeneral.Controls.Add(this.lblNationalGeneralAutoPolicy);
			this.tabPageNationalGeneral.Controls.Add(this.cboNationalGeneralHOA);
			this.tabPageNationalGeneral.Controls.Add(this.lblNationalGeneralHOA);
			this.tabPageNationalGeneral.Location = new System.Drawing.Point(4, 154);
			this.tabPageNationalGeneral.Name = "tabPageNationalGeneral";
			this.tabPageNationalGeneral.Size = new System.Drawing.Size(1014, 627);
			this.tabPageNationalGeneral.TabIndex = 45;
			this.tabPageNationalGeneral.Text = "National General";
			this.tabPageNationalGeneral.UseVisualStyleBackColor = true;
			// 
			// cboNationalGeneralMFADeliveryMethod
			// 
			this.cboNationalGeneralMFADeliveryMethod.FormattingEnabled = true;
			this.cboNationalGeneralMFADeliveryMethod.Items.AddRange(new object[] {
            "",
            "Text Message",
            "Email"});
			this.cboNationalGeneralMFADeliveryMethod.Location = new System.Drawing.Point(527, 212);
			this.cboNationalGeneralMFADeliveryMethod.Name = "cboNationalGeneralMFADeliveryMethod";
			this.cboNationalGeneralMFADeliveryMethod.Size = new System.Drawing.Size(121, 27);
			this.cboNationalGeneralMFADeliveryMethod.TabIndex = 23;
			// 
			// lblNationalGeneralMFADeliveryMethod
			// 
			this.lblNationalGeneralMFADeliveryMethod.AutoSize = true;
			this.lblNationalGeneralMFADeliveryMethod.Location = new System.Drawing.Point(176, 211);
			this.lblNationalGeneralMFADeliveryMethod.Name = "lblNationalGeneralMFADeliveryMethod";
			this.lblNationalGeneralMFADeliveryMethod.Size = new System.Drawing.Size(349, 19);
			this.lblNationalGeneralMFADeliveryMethod.TabIndex = 22;
			this.lblNationalGeneralMFADeliveryMethod.Text = "Preferred Delivery Method for Authentication Codes:";
			// 
			// cboNationalGeneralQuoteType
			// 
			this.cboNationalGeneralQuoteType.FormattingEnabled = true;
			this.cboNationalGeneralQuoteType.Items.AddRange(new object[] {
            "",
            "One Choice Home",
            "Premier One Choice Home"});
			this.cboNationalGeneralQuoteType.Location = new System.Drawing.Point(527, 179);
			this.cboNationalGeneralQuoteType.Name = "cboNationalGeneralQuoteType";
			this.cboNationalGeneralQuoteType.Size = new System.Drawing.Size(229, 27);
			this.cboNationalGeneralQuoteType.TabIndex = 21;
			// 
			// lblNationalGeneralQuoteType
			// 
			this.lblNationalGeneralQuoteType.AutoSize = true;
			this.lblNationalGeneralQuoteType.Location = new System.Drawing.Point(438, 182);
			this.lblNationalGeneralQuoteType.Name = "lblNationalGeneralQuoteType";
			this.lblNationalGeneralQuoteType.Size = new System.Drawing.Size(83, 19);
			this.lblNationalGeneralQuoteType.TabIndex = 20;
			this.lblNationalGeneralQuoteType.Text = "Quote Type";
			// 
			// txtNationalGeneralProducer
			// 
			this.txtNationalGeneralProducer.Location = new System.Drawing.Point(352, 14);
			this.txtNationalGeneralProducer.Name = "txtNationalGeneralProducer";
			this.txtNationalGeneralProducer.Size = new System.Drawing.Size(296, 27);
			this.txtNationalGeneralProducer.TabIndex = 19;
			// 
			// lblNationalGeneralProducer
			// 
			this.lblNationalGeneralProducer.AutoSize = true;
			this.lblNationalGeneralProducer.Location = new System.Drawing.Point(280, 17);
			this.lblNationalGeneralProducer.Name = "lblNationalGeneralProducer";
			this.lblNationalGeneralProducer.Size = new System.Drawing.Size(66, 19);
			this.lblNationalGeneralProducer.TabIndex = 18;
			this.lblNationalGeneralProducer.Text = "Producer";
			// 
			// cboNationalGeneralATV
			// 
			this.cboNationalGeneralATV.FormattingEnabled = true;
			this.cboNationalGeneralATV.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
			this.cboNationalGeneralATV.Location = new System.Drawing.Point(527, 146);
			this.cboNationalGeneralATV.Name = "cboNationalGeneralATV";
			this.cboNationalGeneralATV.Size = new System.Drawing.Size(121, 27);
			this.cboNationalGeneralATV.TabIndex = 17;
			// 
			// cboNationalGeneralLetter
			// 
			this.cboNationalGeneralLetter.FormattingEnabled = true;
			this.cboNationalGeneralLetter.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
			this.cboNationalGeneralLetter.Location = new System.Drawing.Point(527, 113);
			this.cboNationalGeneralLetter.Name = "cboNationalGeneralLetter";
			this.cboNationalGeneralLetter.Size = new System.Drawing.Size(121, 27);
			this.cboNationalGeneralLetter.TabIndex = 14;
			// 
			// cboNationalGeneralAutoPolicy
			// 
			this.cboNationalGeneralAutoPolicy.FormattingEnabled = true;
			this.cboNationalGeneralAutoPolicy.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
			this.cboNationalGeneralAutoPolicy.Location = new System.Drawing.Point(527, 80);
			this.cboNationalGeneralAutoPolicy.Name = "cboNationalGeneralAutoPolicy";
			this.cboNationalGeneralAutoPolicy.Size = new System.Drawing.Size(121, 27);
			this.cboNationalGeneralAutoPolicy.TabIndex = 13;
			// 
			// lblNationalGeneralATV
			// 
			this.lblNationalGeneralATV.AutoSize = true;
			this.lblNationalGeneralATV.Location = new System.Drawing.Point(62, 149);
			this.lblNationalGeneralATV.Name = "lblNationalGeneralATV";
			this.lblNationalGeneralATV.Size = new System.Drawing.Size(459, 19);
			this.lblNationalGeneralATV.TabIndex = 11;
			this.lblNationalGeneralATV.Text = "Are any ATV\'s or Snowmobiles used by  the applicant or co-applicant?";
			// 
			// lblNationalGeneralLetter
			// 
			this.lblNationalGeneralLetter.AutoSize = true;
			this.lblNationalGeneralLetter.Location = new System.Drawing.Point(3, 116);
			this.lblNationalGeneralLetter.Name = "lblNationalGeneralLetter";
			this.lblNationalGeneralLetter.Size = new System.Drawing.Size(518, 19);
			this.lblNationalGeneralLetter.TabIndex = 9;
			this.lblNationalGeneralLetter.Text = "Does Property have a Letter of Compliance from an authorized Lead Inspector?";
			// 
			// lblNationalGeneralAutoPolicy
			// 
			this.lblNationalGeneralAutoPolicy.AutoSize = true;
			this.lblNationalGeneralAutoPolicy.Location = new System.Drawing.Point(27, 83);
			this.lblNationalGeneralAutoPolicy.Name = "lblNationalGeneralAutoPolicy";
			this.lblNationalGeneralAutoPolicy.Size = new System.Drawing.Size(494, 19);
			this.lblNationalGeneralAutoPolicy.TabIndex = 8;
			this.lblNationalGeneralAutoPolicy.Text = "Does the applicant currently have an active auto policy with this company?";
			// 
			// cboNationalGeneralHOA
			// 
			this.cboNationalGeneralHOA.FormattingEnabled = true;
			this.cboNationalGeneralHOA.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
			this.cboNationalGeneralHOA.Location = new System.Drawing.Point(527, 47);
			this.cboNationalGeneralHOA.Name = "cboNationalGeneralHOA";
			this.cboNationalGeneralHOA.Size = new System.Drawing.Size(121, 27);
			this.cboNationalGeneralHOA.TabIndex = 7;
			// 
			// lblNationalGeneralHOA
			// 
			this.lblNationalGeneralHOA.AutoSize = true;
			this.lblNationalGeneralHOA.Location = new System.Drawing.Point(137, 50);
			this.lblNationalGeneralHOA.Name = "lblNationalGeneralHOA";
			this.lblNationalGeneralHOA.Size = new System.Drawing.Size(384, 19);
			this.lblNationalGeneralHOA.TabIndex = 3;
			this.lblNationalGeneralHOA.Text = "Does the applicant belong to a homeowner\'s association?";
			// 
			// tabPageNationalSummit
			// 
			this.tabPageNationalSummit.Controls.Add(this.chkNationalSummitHFPackageOnly);
			this.tabPageNationalSummit.Controls.Add(this.cboNationalSummitPackage);
			this.tabPageNationalSummit.Controls.Add(this.lblNationalSummitPackage);
			this.tabPageNationalSummit.Location = new System.Drawing.Point(4, 154);
			this.tabPageNationalSummit.Name = "tabPageNationalSummit";
			this.tabPageNationalSummit.Size = new System.Drawing.Size(1014, 627);
			this.tabPageNationalSummit.TabIndex = 93;
			this.tabPageNationalSummit.Text = "National Summit";
			this.tabPageNationalSummit.UseVisualStyleBackColor = true;
			// 
			// chkNationalSummitHFPackageOnly
			// 
			this.chkNationalSummitHFPackageOnly.AutoSize = true;
			this.chkNationalSummitHFPackageOnly.Location = new System.Drawing.Point(63, 100);
			this.chkNationalSummitHFPackageOnly.Name = "chkNationalSummitHFPackageOnly";
			this.chkNationalSummitHFPackageOnly.Size = new System.Drawing.Size(597, 23);
			this.chkNationalSummitHFPackageOnly.TabIndex = 10;
			this.chkNationalSummitHFPackageOnly.Text = "Only run selected package in HandsFREE and on BOTs (Otherwise all packages will run" +
    ")";
			this.chkNationalSummitHFPackageOnly.UseVisualStyleBackColor = true;
			// 
			// cboNationalSummitPackage
			// 
			this.cboNationalSummitPackage.FormattingEnabled = true;
			this.cboNationalSummitPackage.Items.AddRange(new object[] {
            "",
            "Silver",
            "Gold",
            "Platinum"});
			this.cboNationalSummitPackage.Location = new System.Drawing.Point(283, 55);
			this.cboNationalSummitPackage.Name = "cboNationalSummitPackage";
			this.cboNationalSummitPackage.Size = new System.Drawing.Size(310, 27);
			this.cboNationalSummitPackage.TabIndex = 9;
			// 
			// lblNationalSummitPackage
			// 
			this.lblNationalSummitPackage.AutoSize = true;
			this.lblNationalSummitPackage.Location = new System.Drawing.Point(59, 63);
			this.lblNationalSummitPackage.Name = "lblNationalSummitPackage";
			this.lblNationalSummitPackage.Size = new System.Drawing.Size(118, 19);
			this.lblNationalSummitPackage.TabIndex = 8;
			this.lblNationalSummitPackage.Text = "Include Package:";
			// 
			// tabPageOlympus
			// 
			this.tabPageOlympus.AutoScroll = true;
			this.tabPageOlympus.Controls.Add(this.cboOlympusAutoDiscount);
			this.tabPageOlympus.Controls.Add(this.lblOlympusAutoDiscount);
			this.tabPageOlympus.Controls.Add(this.chkOlympusRunSite);
			this.tabPageOlympus.Controls.Add(this.txtOlympusAgency);
			this.tabPageOlympus.Controls.Add(this.lblOlympusAgency);
			this.tabPageOlympus.Controls.Add(this.cboOlympusPackage);
			this.tabPageOlympus.Controls.Add(this.lblOlympusPackage);
			this.tabPageOlympus.Controls.Add(this.chkOlympusHFPackageOnly);
			this.tabPageOlympus.Controls.Add(this.cboOlympusQ5);
			this.tabPageOlympus.Controls.Add(this.label25);
			this.tabPageOlympus.Location = new System.Drawing.Point(4, 154);
			this.tabPageOlympus.Name = "tabPageOlympus";
			this.tabPageOlympus.Size = new System.Drawing.Size(1014, 627);
			this.tabPageOlympus.TabIndex = 12;
			this.tabPageOlympus.Text = "Olympus";
			this.tabPageOlympus.UseVisualStyleBackColor = true;
			// 
			// cboOlympusAutoDiscount
			// 
			this.cboOlympusAutoDiscount.FormattingEnabled = true;
			this.cboOlympusAutoDiscount.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
			this.cboOlympusAutoDiscount.Location = new System.Drawing.Point(330, 90);
			this.cboOlympusAutoDiscount.Name = "cboOlympusAutoDiscount";
			this.cboOlympusAutoDiscount.Size = new System.Drawing.Size(121, 27);
			this.cboOlympusAutoDiscount.TabIndex = 58;
			// 
			// lblOlympusAutoDiscount
			// 
			this.lblOlympusAutoDiscount.AutoSize = true;
			this.lblOlympusAutoDiscount.Location = new System.Drawing.Point(7, 98);
			this.lblOlympusAutoDiscount.Name = "lblOlympusAutoDiscount";
			this.lblOlympusAutoDiscount.Size = new System.Drawing.Size(155, 19);
			this.lblOlympusAutoDiscount.TabIndex = 57;
			this.lblOlympusAutoDiscount.Text = "Include Auto Discount:";
			// 
			// chkOlympusRunSite
			// 
			this.chkOlympusRunSite.AutoSize = true;
			this.chkOlympusRunSite.Location = new System.Drawing.Point(11, 153);
			this.chkOlympusRunSite.Name = "chkOlympusRunSite";
			this.chkOlympusRunSite.Size = new System.Drawing.Size(265, 23);
			this.chkOlympusRunSite.TabIndex = 56;
			this.chkOlympusRunSite.Text = "Run Olympus Website instead of VIP";
			this.chkOlympusRunSite.UseVisualStyleBackColor = true;
			this.chkOlympusRunSite.Visible = false;
			this.chkOlympusRunSite.CheckedChanged += new System.EventHandler(this.chkOlympusRunSite_CheckedChanged);
			// 
			// txtOlympusAgency
			// 
			this.txtOlympusAgency.Location = new System.Drawing.Point(330, 21);
			this.txtOlympusAgency.Name = "txtOlympusAgency";
			this.txtOlympusAgency.Size = new System.Drawing.Size(395, 27);
			this.txtOlympusAgency.TabIndex = 55;
			// 
			// lblOlympusAgency
			// 
			this.lblOlympusAgency.AutoSize = true;
			this.lblOlympusAgency.Location = new System.Drawing.Point(7, 27);
			this.lblOlympusAgency.Name = "lblOlympusAgency";
			this.lblOlympusAgency.Size = new System.Drawing.Size(60, 19);
			this.lblOlympusAgency.TabIndex = 54;
			this.lblOlympusAgency.Text = "Agency:";
			// 
			// cboOlympusPackage
			// 
			this.cboOlympusPackage.FormattingEnabled = true;
			this.cboOlympusPackage.Items.AddRange(new object[] {
            "",
            "None",
            "Spartan"});
			this.cboOlympusPackage.Location = new System.Drawing.Point(330, 53);
			this.cboOlympusPackage.Name = "cboOlympusPackage";
			this.cboOlympusPackage.Size = new System.Drawing.Size(121, 27);
			this.cboOlympusPackage.TabIndex = 53;
			// 
			// lblOlympusPackage
			// 
			this.lblOlympusPackage.AutoSize = true;
			this.lblOlympusPackage.Location = new System.Drawing.Point(7, 61);
			this.lblOlympusPackage.Name = "lblOlympusPackage";
			this.lblOlympusPackage.Size = new System.Drawing.Size(181, 19);
			this.lblOlympusPackage.TabIndex = 52;
			this.lblOlympusPackage.Text = "Include Package (Spartan):";
			// 
			// chkOlympusHFPackageOnly
			// 
			this.chkOlympusHFPackageOnly.AutoSize = true;
			this.chkOlympusHFPackageOnly.Location = new System.Drawing.Point(11, 123);
			this.chkOlympusHFPackageOnly.Name = "chkOlympusHFPackageOnly";
			this.chkOlympusHFPackageOnly.Size = new System.Drawing.Size(597, 23);
			this.chkOlympusHFPackageOnly.TabIndex = 51;
			this.chkOlympusHFPackageOnly.Text = "Only run selected package in HandsFREE and on BOTs (Otherwise all packages will run" +
    ")";
			this.chkOlympusHFPackageOnly.UseVisualStyleBackColor = true;
			// 
			// cboOlympusQ5
			// 
			this.cboOlympusQ5.FormattingEnabled = true;
			this.cboOlympusQ5.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
			this.cboOlympusQ5.Location = new System.Drawing.Point(670, 427);
			this.cboOlympusQ5.Name = "cboOlympusQ5";
			this.cboOlympusQ5.Size = new System.Drawing.Size(71, 27);
			this.cboOlympusQ5.TabIndex = 32;
			this.cboOlympusQ5.Visible = false;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(21, 430);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(159, 19);
			this.label25.TabIndex = 31;
			this.label25.Text = "Is this a book rollover? ";
			this.label25.Visible = false;
			// 
			// tabPageOrion180
			// 
			this.tabPageOrion180.Controls.Add(this.cboOrion180CoPay);
			this.tabPageOrion180.Controls.Add(this.lblOrion180CoPay);
			this.tabPageOrion180.Controls.Add(this.cboOrion180PremiumProtection);
			this.tabPageOrion180.Controls.Add(this.lblOrion180PremiumProtection);
			this.tabPageOrion180.Controls.Add(this.cboOrion180PoolHotTubCoverage);
			this.tabPageOrion180.Controls.Add(this.lblOrion180PoolHotTubCoverage);
			this.tabPageOrion180.Controls.Add(this.cboOrion180WaterLeakProtection);
			this.tabPageOrion180.Controls.Add(this.lblOrion180WaterLeakProtection);
			this.tabPageOrion180.Controls.Add(this.cboOrion180TanklessWaterHeater);
			this.tabPageOrion180.Controls.Add(this.lblOrion180TanklessWaterHeater);
			this.tabPageOrion180.Controls.Add(this.cboOrion180ClaimsFreeParticipation);
			this.tabPageOrion180.Controls.Add(this.lblOrion180ClaimsFreeParticipation);
			this.tabPageOrion180.Controls.Add(this.lblOrion180AutoCompanion);
			this.tabPageOrion180.Controls.Add(this.cboOrion180AutoCompanion);
			this.tabPageOrion180.Location = new System.Drawing.Point(4, 154);
			this.tabPageOrion180.Name = "tabPageOrion180";
			this.tabPageOrion180.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageOrion180.Size = new System.Drawing.Size(1014, 627);
			this.tabPageOrion180.TabIndex = 103;
			this.tabPageOrion180.Text = "Orion180";
			this.tabPageOrion180.UseVisualStyleBackColor = true;
			// 
			// cboOrion180CoPay
			// 
			this.cboOrion180CoPay.FormattingEnabled = true;
			this.cboOrion180CoPay.Items.AddRange(new object[] {
            "",
            "0",
            "10%",
            "20%",
            "30%"});
			this.cboOrion180CoPay.Location = new System.Drawing.Point(476, 163);
			this.cboOrion180CoPay.Name = "cboOrion180CoPay";
			this.cboOrion180CoPay.Size = new System.Drawing.Size(81, 27);
			this.cboOrion180CoPay.TabIndex = 13;
			// 
			// lblOrion180CoPay
			// 
			this.lblOrion180CoPay.AutoSize = true;
			this.lblOrion180CoPay.Location = new System.Drawing.Point(6, 173);
			this.lblOrion180CoPay.Name = "lblOrion180CoPay";
			this.lblOrion180CoPay.Size = new System.Drawing.Size(153, 19);
			this.lblOrion180CoPay.TabIndex = 12;
			this.lblOrion180CoPay.Text = "Insured CoPay Option:";
			// 
			// cboOrion180PremiumProtection
			// 
			this.cboOrion180PremiumProtection.FormattingEnabled = true;
			this.cboOrion180PremiumProtection.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
			this.cboOrion180PremiumProtection.Location = new System.Drawing.Point(476, 198);
			this.cboOrion180PremiumProtection.Name = "cboOrion180PremiumProtection";
			this.cboOrion180PremiumProtection.Size = new System.Drawing.Size(81, 27);
			this.cboOrion180PremiumProtection.TabIndex = 11;
			// 
			// lblOrion180PremiumProtection
			// 
			this.lblOrion180PremiumProtection.AutoSize = true;
			this.lblOrion180PremiumProtection.Location = new System.Drawing.Point(6, 206);
			this.lblOrion180PremiumProtection.Name = "lblOrion180PremiumProtection";
			this.lblOrion180PremiumProtection.Size = new System.Drawing.Size(194, 19);
			this.lblOrion180PremiumProtection.TabIndex = 10;
			this.lblOrion180PremiumProtection.Text = "Include Premium Protection?";
			// 
			// cboOrion180PoolHotTubCoverage
			// 
			this.cboOrion180PoolHotTubCoverage.FormattingEnabled = true;
			this.cboOrion180PoolHotTubCoverage.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
			this.cboOrion180PoolHotTubCoverage.Location = new System.Drawing.Point(476, 119);
			this.cboOrion180PoolHotTubCoverage.Name = "cboOrion180PoolHotTubCoverage";
			this.cboOrion180PoolHotTubCoverage.Size = new System.Drawing.Size(78, 27);
			this.cboOrion180PoolHotTubCoverage.TabIndex = 9;
			// 
			// lblOrion180PoolHotTubCoverage
			// 
			this.lblOrion180PoolHotTubCoverage.AutoSize = true;
			this.lblOrion180PoolHotTubCoverage.Location = new System.Drawing.Point(6, 119);
			this.lblOrion180PoolHotTubCoverage.Name = "lblOrion180PoolHotTubCoverage";
			this.lblOrion180PoolHotTubCoverage.Size = new System.Drawing.Size(405, 38);
			this.lblOrion180PoolHotTubCoverage.TabIndex = 8;
			this.lblOrion180PoolHotTubCoverage.Text = "Do you want Swimming Pool and Hot Tub Liability Coverage? \r\n(Requires a 4 foot enc" +
    "losed secured Fence)";
			// 
			// cboOrion180WaterLeakProtection
			// 
			this.cboOrion180WaterLeakProtection.FormattingEnabled = true;
			this.cboOrion180WaterLeakProtection.Items.AddRange(new object[] {
            "",
            "None",
            "Water Leak Sensors",
            "Water Leak Sensors with Automatic Shutoff",
            "Water Flow Monitor with Automatic Shutoff"});
			this.cboOrion180WaterLeakProtection.Location = new System.Drawing.Point(476, 80);
			this.cboOrion180WaterLeakProtection.Name = "cboOrion180WaterLeakProtection";
			this.cboOrion180WaterLeakProtection.Size = new System.Drawing.Size(306, 27);
			this.cboOrion180WaterLeakProtection.TabIndex = 7;
			// 
			// lblOrion180WaterLeakProtection
			// 
			this.lblOrion180WaterLeakProtection.AutoSize = true;
			this.lblOrion180WaterLeakProtection.Location = new System.Drawing.Point(6, 88);
			this.lblOrion180WaterLeakProtection.Name = "lblOrion180WaterLeakProtection";
			this.lblOrion180WaterLeakProtection.Size = new System.Drawing.Size(262, 19);
			this.lblOrion180WaterLeakProtection.TabIndex = 6;
			this.lblOrion180WaterLeakProtection.Text = "Water Leak Protection (Proof Required)";
			// 
			// cboOrion180TanklessWaterHeater
			// 
			this.cboOrion180TanklessWaterHeater.FormattingEnabled = true;
			this.cboOrion180TanklessWaterHeater.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
			this.cboOrion180TanklessWaterHeater.Location = new System.Drawing.Point(476, 46);
			this.cboOrion180TanklessWaterHeater.Name = "cboOrion180TanklessWaterHeater";
			this.cboOrion180TanklessWaterHeater.Size = new System.Drawing.Size(72, 27);
			this.cboOrion180TanklessWaterHeater.TabIndex = 5;
			// 
			// lblOrion180TanklessWaterHeater
			// 
			this.lblOrion180TanklessWaterHeater.AutoSize = true;
			this.lblOrion180TanklessWaterHeater.Location = new System.Drawing.Point(6, 54);
			this.lblOrion180TanklessWaterHeater.Name = "lblOrion180TanklessWaterHeater";
			this.lblOrion180TanklessWaterHeater.Size = new System.Drawing.Size(203, 19);
			this.lblOrion180TanklessWaterHeater.TabIndex = 4;
			this.lblOrion180TanklessWaterHeater.Text = "Is the Water Heater Tankless?";
			// 
			// cboOrion180ClaimsFreeParticipation
			// 
			this.cboOrion180ClaimsFreeParticipation.FormattingEnabled = true;
			this.cboOrion180ClaimsFreeParticipation.Items.AddRange(new object[] {
            "",
            "None",
            "Option 1",
            "Option 2",
            "Option 3"});
			this.cboOrion180ClaimsFreeParticipation.Location = new System.Drawing.Point(476, 231);
			this.cboOrion180ClaimsFreeParticipation.Name = "cboOrion180ClaimsFreeParticipation";
			this.cboOrion180ClaimsFreeParticipation.Size = new System.Drawing.Size(121, 27);
			this.cboOrion180ClaimsFreeParticipation.TabIndex = 3;
			// 
			// lblOrion180ClaimsFreeParticipation
			// 
			this.lblOrion180ClaimsFreeParticipation.AutoSize = true;
			this.lblOrion180ClaimsFreeParticipation.Location = new System.Drawing.Point(6, 239);
			this.lblOrion180ClaimsFreeParticipation.Name = "lblOrion180ClaimsFreeParticipation";
			this.lblOrion180ClaimsFreeParticipation.Size = new System.Drawing.Size(468, 76);
			this.lblOrion180ClaimsFreeParticipation.TabIndex = 2;
			this.lblOrion180ClaimsFreeParticipation.Text = resources.GetString("lblOrion180ClaimsFreeParticipation.Text");
			// 
			// lblOrion180AutoCompanion
			// 
			this.lblOrion180AutoCompanion.AutoSize = true;
			this.lblOrion180AutoCompanion.Location = new System.Drawing.Point(6, 19);
			this.lblOrion180AutoCompanion.Name = "lblOrion180AutoCompanion";
			this.lblOrion180AutoCompanion.Size = new System.Drawing.Size(240, 19);
			this.lblOrion180AutoCompanion.TabIndex = 1;
			this.lblOrion180AutoCompanion.Text = "Is current Auto Policy with Agency ?";
			// 
			// cboOrion180AutoCompanion
			// 
			this.cboOrion180AutoCompanion.FormattingEnabled = true;
			this.cboOrion180AutoCompanion.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
			this.cboOrion180AutoCompanion.Location = new System.Drawing.Point(476, 11);
			this.cboOrion180AutoCompanion.Name = "cboOrion180AutoCompanion";
			this.cboOrion180AutoCompanion.Size = new System.Drawing.Size(69, 27);
			this.cboOrion180AutoCompanion.TabIndex = 0;
			// 
			// tabPagePacificSpecialty
			// 
			this.tabPagePacificSpecialty.AutoScroll = true;
			this.tabPagePacificSpecialty.Controls.Add(this.cboPacificSpecialtyPackage);
			this.tabPagePacificSpecialty.Controls.Add(this.lblPacificSpecialtyPackage);
			this.tabPagePacificSpecialty.Controls.Add(this.txtPacificSpecialtyProducer);
			this.tabPagePacificSpecialty.Controls.Add(this.lblPacificSpecialtyProducer);
			this.tabPagePacificSpecialty.Controls.Add(this.cboPacificSpecialtyEnhancedHome);
			this.tabPagePacificSpecialty.Controls.Add(this.lblPacificSpecialtyEnhancedHome);
			this.tabPagePacificSpecialty.Controls.Add(this.lblPacificSpecialtyPackageDescription);
			this.tabPagePacificSpecialty.Location = new System.Drawing.Point(4, 154);
			this.tabPagePacificSpecialty.Name = "tabPagePacificSpecialty";
			this.tabPagePacificSpecialty.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePacificSpecialty.Size = new System.Drawing.Size(1014, 627);
			this.tabPagePacificSpecialty.TabIndex = 70;
			this.tabPagePacificSpecialty.Text = "Pacific Specialty";
			this.tabPagePacificSpecialty.UseVisualStyleBackColor = true;
			// 
			// cboPacificSpecialtyPackage
			// 
			this.cboPacificSpecialtyPackage.FormattingEnabled = true;
			this.cboPacificSpecialtyPackage.Items.AddRange(new object[] {
            "",
            "Bronze",
            "Silver",
            "Gold"});
			this.cboPacificSpecialtyPackage.Location = new System.Drawing.Point(317, 22);
			this.cboPacificSpecialtyPackage.Name = "cboPacificSpecialtyPackage";
			this.cboPacificSpecialtyPackage.Size = new System.Drawing.Size(161, 27);
			this.cboPacificSpecialtyPackage.TabIndex = 23;
			// 
			// lblPacificSpecialtyPackage
			// 
			this.lblPacificSpecialtyPackage.AutoSize = true;
			this.lblPacificSpecialtyPackage.Location = new System.Drawing.Point(24, 25);
			this.lblPacificSpecialtyPackage.Name = "lblPacificSpecialtyPackage";
			this.lblPacificSpecialtyPackage.Size = new System.Drawing.Size(67, 19);
			this.lblPacificSpecialtyPackage.TabIndex = 22;
			this.lblPacificSpecialtyPackage.Text = "Package:";
			// 
			// txtPacificSpecialtyProducer
			// 
			this.txtPacificSpecialtyProducer.Location = new System.Drawing.Point(317, 96);
			this.txtPacificSpecialtyProducer.Name = "txtPacificSpecialtyProducer";
			this.txtPacificSpecialtyProducer.Size = new System.Drawing.Size(398, 27);
			this.txtPacificSpecialtyProducer.TabIndex = 21;
			// 
			// lblPacificSpecialtyProducer
			// 
			this.lblPacificSpecialtyProducer.AutoSize = true;
			this.lblPacificSpecialtyProducer.Location = new System.Drawing.Point(30, 99);
			this.lblPacificSpecialtyProducer.Name = "lblPacificSpecialtyProducer";
			this.lblPacificSpecialtyProducer.Size = new System.Drawing.Size(112, 19);
			this.lblPacificSpecialtyProducer.TabIndex = 20;
			this.lblPacificSpecialtyProducer.Text = "Producer Name:";
			// 
			// cboPacificSpecialtyEnhancedHome
			// 
			this.cboPacificSpecialtyEnhancedHome.FormattingEnabled = true;
			this.cboPacificSpecialtyEnhancedHome.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
			this.cboPacificSpecialtyEnhancedHome.Location = new System.Drawing.Point(317, 58);
			this.cboPacificSpecialtyEnhancedHome.Name = "cboPacificSpecialtyEnhancedHome";
			this.cboPacificSpecialtyEnhancedHome.Size = new System.Drawing.Size(161, 27);
			this.cboPacificSpecialtyEnhancedHome.TabIndex = 19;
			// 
			// lblPacificSpecialtyEnhancedHome
			// 
			this.lblPacificSpecialtyEnhancedHome.AutoSize = true;
			this.lblPacificSpecialtyEnhancedHome.Location = new System.Drawing.Point(24, 61);
			this.lblPacificSpecialtyEnhancedHome.Name = "lblPacificSpecialtyEnhancedHome";
			this.lblPacificSpecialtyEnhancedHome.Size = new System.Drawing.Size(227, 19);
			this.lblPacificSpecialtyEnhancedHome.TabIndex = 18;
			this.lblPacificSpecialtyEnhancedHome.Text = "Include Enhanced Home Package:";
			// 
			// lblPacificSpecialtyPackageDescription
			// 
			this.lblPacificSpecialtyPackageDescription.AutoSize = true;
			this.lblPacificSpecialtyPackageDescription.BackColor = System.Drawing.Color.Silver;
			this.lblPacificSpecialtyPackageDescription.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblPacificSpecialtyPackageDescription.Location = new System.Drawing.Point(24, 99);
			this.lblPacificSpecialtyPackageDescription.Name = "lblPacificSpecialtyPackageDescription";
			this.lblPacificSpecialtyPackageDescription.Size = new System.Drawing.Size(0, 19);
			this.lblPacificSpecialtyPackageDescription.TabIndex = 3;
			this.lblPacificSpecialtyPackageDescription.Visible = false;
			// 
			// tabPagePatriotSelect
			// 
			this.tabPagePatriotSelect.Controls.Add(this.chkPatriotSelectUAT);
			this.tabPagePatriotSelect.Controls.Add(this.chkPatriotSelectUseSite);
			this.tabPagePatriotSelect.Controls.Add(this.cboPatriotPackages);
			this.tabPagePatriotSelect.Controls.Add(this.lblPatriotSelectPackage);
			this.tabPagePatriotSelect.Location = new System.Drawing.Point(4, 154);
			this.tabPagePatriotSelect.Name = "tabPagePatriotSelect";
			this.tabPagePatriotSelect.Size = new System.Drawing.Size(1014, 627);
			this.tabPagePatriotSelect.TabIndex = 101;
			this.tabPagePatriotSelect.Text = "Patriot Select";
			this.tabPagePatriotSelect.UseVisualStyleBackColor = true;
			// 
			// chkPatriotSelectUAT
			// 
			this.chkPatriotSelectUAT.AutoSize = true;
			this.chkPatriotSelectUAT.Enabled = false;
			this.chkPatriotSelectUAT.Location = new System.Drawing.Point(18, 102);
			this.chkPatriotSelectUAT.Name = "chkPatriotSelectUAT";
			this.chkPatriotSelectUAT.Size = new System.Drawing.Size(180, 23);
			this.chkPatriotSelectUAT.TabIndex = 5;
			this.chkPatriotSelectUAT.Text = "Use Patriot Select UAT?";
			this.chkPatriotSelectUAT.UseVisualStyleBackColor = true;
			this.chkPatriotSelectUAT.Visible = false;
			// 
			// chkPatriotSelectUseSite
			// 
			this.chkPatriotSelectUseSite.AutoSize = true;
			this.chkPatriotSelectUseSite.Location = new System.Drawing.Point(18, 58);
			this.chkPatriotSelectUseSite.Name = "chkPatriotSelectUseSite";
			this.chkPatriotSelectUseSite.Size = new System.Drawing.Size(265, 23);
			this.chkPatriotSelectUseSite.TabIndex = 4;
			this.chkPatriotSelectUseSite.Text = "Use Patriot Select Site instead of VIP";
			this.chkPatriotSelectUseSite.UseVisualStyleBackColor = true;
			this.chkPatriotSelectUseSite.CheckedChanged += new System.EventHandler(this.chkPatriotSelectUseSite_CheckedChanged);
			// 
			// cboPatriotPackages
			// 
			this.cboPatriotPackages.FormattingEnabled = true;
			this.cboPatriotPackages.Items.AddRange(new object[] {
            "None",
            "Patriot",
            "Minuteman"});
			this.cboPatriotPackages.Location = new System.Drawing.Point(198, 15);
			this.cboPatriotPackages.Name = "cboPatriotPackages";
			this.cboPatriotPackages.Size = new System.Drawing.Size(121, 27);
			this.cboPatriotPackages.TabIndex = 3;
			// 
			// lblPatriotSelectPackage
			// 
			this.lblPatriotSelectPackage.AutoSize = true;
			this.lblPatriotSelectPackage.Location = new System.Drawing.Point(14, 18);
			this.lblPatriotSelectPackage.Name = "lblPatriotSelectPackage";
			this.lblPatriotSelectPackage.Size = new System.Drawing.Size(178, 19);
			this.lblPatriotSelectPackage.TabIndex = 2;
			this.lblPatriotSelectPackage.Text = "Premium Special Package:";
			// 
			// tabPagePeoplesTrust
			// 
			this.tabPagePeoplesTrust.AutoScroll = true;
			this.tabPagePeoplesTrust.Controls.Add(this.llbPeoplesTrustMsg);
			this.tabPagePeoplesTrust.Controls.Add(this.lblPeoplesTrustAPIMsg);
			this.tabPagePeoplesTrust.Location = new System.Drawing.Point(4, 154);
			this.tabPagePeoplesTrust.Name = "tabPagePeoplesTrust";
			this.tabPagePeoplesTrust.Size = new System.Drawing.Size(1014, 627);
			this.tabPagePeoplesTrust.TabIndex = 11;
			this.tabPagePeoplesTrust.Text = "Peoples Trust";
			this.tabPagePeoplesTrust.UseVisualStyleBackColor = true;
			// 
			// llbPeoplesTrustMsg
			// 
			this.llbPeoplesTrustMsg.AutoSize = true;
			this.llbPeoplesTrustMsg.Location = new System.Drawing.Point(421, 33);
			this.llbPeoplesTrustMsg.Name = "llbPeoplesTrustMsg";
			this.llbPeoplesTrustMsg.Size = new System.Drawing.Size(151, 19);
			this.llbPeoplesTrustMsg.TabIndex = 26;
			this.llbPeoplesTrustMsg.Text = "No defaults available.";
			// 
			// lblPeoplesTrustAPIMsg
			// 
			this.lblPeoplesTrustAPIMsg.AutoSize = true;
			this.lblPeoplesTrustAPIMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
			this.lblPeoplesTrustAPIMsg.Location = new System.Drawing.Point(151, 105);
			this.lblPeoplesTrustAPIMsg.Name = "lblPeoplesTrustAPIMsg";
			this.lblPeoplesTrustAPIMsg.Size = new System.Drawing.Size(668, 19);
			this.lblPeoplesTrustAPIMsg.TabIndex = 25;
			this.lblPeoplesTrustAPIMsg.Text = "Peoples Trust has VIP Carrier quotes available for HO3 and Basic Choice. The Slate" +
    " site is not mapped. ";
			// 
			// tabPageASIProgressive
			// 
			this.tabPageASIProgressive.AllowDrop = true;
			this.tabPageASIProgressive.AutoScroll = true;
			this.tabPageASIProgressive.Controls.Add(this.chkASIProgressiveTNR);
			this.tabPageASIProgressive.Controls.Add(this.cboASIProgressiveUmbrellaDiscount);
			this.tabPageASIProgressive.Controls.Add(this.lblASIProgressiveUmbrellaDiscount);
			this.tabPageASIProgressive.Controls.Add(this.chkASIProgressivePackageAutoDiscount);
			this.tabPageASIProgressive.Controls.Add(this.lblAmericanStrategicUseSite);
			this.tabPageASIProgressive.Controls.Add(this.chkASIProgressiveUseSite);
			this.tabPageASIProgressive.Controls.Add(this.chkASIProgressiveHFPackageOnly);
			this.tabPageASIProgressive.Controls.Add(this.lblAmericanStrategicAutoQuoteMsg);
		}
	}
}
