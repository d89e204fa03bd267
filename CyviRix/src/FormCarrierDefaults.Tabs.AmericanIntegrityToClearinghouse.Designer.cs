namespace CyviRix
{
    public partial class FormCarrierDefaults : System.Windows.Forms.Form
    {
        private void InitializeComponentPart2()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCarrierDefaults));
            this.chkAllStateEasyQuote.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAllStateEasyQuote.Location = new System.Drawing.Point(11, 218);
            this.chkAllStateEasyQuote.Name = "chkAllStateEasyQuote";
            this.chkAllStateEasyQuote.Size = new System.Drawing.Size(528, 24);
            this.chkAllStateEasyQuote.TabIndex = 204;
            this.chkAllStateEasyQuote.Text = "Run as \"Easy Quote\" (Order Driver and Consumer Report Information)";
            this.chkAllStateEasyQuote.UseVisualStyleBackColor = true;
            // lblAllstateAnyAccidents
            this.lblAllstateAnyAccidents.AutoSize = true;
            this.lblAllstateAnyAccidents.Location = new System.Drawing.Point(8, 98);
            this.lblAllstateAnyAccidents.Name = "lblAllstateAnyAccidents";
            this.lblAllstateAnyAccidents.Size = new System.Drawing.Size(202, 19);
            this.lblAllstateAnyAccidents.TabIndex = 203;
            this.lblAllstateAnyAccidents.Text = "Any Accidents in last 5 years?";
            // cboAllstateAnyAccidents
            this.cboAllstateAnyAccidents.FormattingEnabled = true;
            this.cboAllstateAnyAccidents.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboAllstateAnyAccidents.Location = new System.Drawing.Point(232, 95);
            this.cboAllstateAnyAccidents.Name = "cboAllstateAnyAccidents";
            this.cboAllstateAnyAccidents.Size = new System.Drawing.Size(121, 27);
            this.cboAllstateAnyAccidents.TabIndex = 202;
            // lblAllstateAnyViolations
            this.lblAllstateAnyViolations.AutoSize = true;
            this.lblAllstateAnyViolations.Location = new System.Drawing.Point(8, 128);
            this.lblAllstateAnyViolations.Name = "lblAllstateAnyViolations";
            this.lblAllstateAnyViolations.Size = new System.Drawing.Size(208, 19);
            this.lblAllstateAnyViolations.TabIndex = 200;
            this.lblAllstateAnyViolations.Text = "Any Violations in last 3 years? ";
            // cboAllstateAnyViolations
            this.cboAllstateAnyViolations.FormattingEnabled = true;
            this.cboAllstateAnyViolations.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboAllstateAnyViolations.Location = new System.Drawing.Point(232, 125);
            this.cboAllstateAnyViolations.Name = "cboAllstateAnyViolations";
            this.cboAllstateAnyViolations.Size = new System.Drawing.Size(121, 27);
            this.cboAllstateAnyViolations.TabIndex = 199;
            // tabPageAmericanIntegrity
            this.tabPageAmericanIntegrity.AutoScroll = true;
            this.tabPageAmericanIntegrity.Controls.Add(this.lblAmericanIntegrityRenterHO4);
            this.tabPageAmericanIntegrity.Controls.Add(this.cboAmericanIntegrityRenterHO4);
            this.tabPageAmericanIntegrity.Controls.Add(this.chkAmericanIntegrityNoDP1Requote);
            this.tabPageAmericanIntegrity.Controls.Add(this.chkAmericanIntegrityNoDP3Requote);
            this.tabPageAmericanIntegrity.Controls.Add(this.chkAmericanIntegrityUseWebSite);
            this.tabPageAmericanIntegrity.Controls.Add(this.lblAmericanIntegrityPreferCreditsInBelmeRoMsg);
            this.tabPageAmericanIntegrity.Controls.Add(this.chkAmericanIntegrityPreferCreditsInBelmeRo);
            this.tabPageAmericanIntegrity.Controls.Add(this.lblAmericanIntegrityPackageMsg);
            this.tabPageAmericanIntegrity.Controls.Add(this.cboAmericanIntegrityDP3Package);
            this.tabPageAmericanIntegrity.Controls.Add(this.lblAmericanIntegrityDP3Package);
            this.tabPageAmericanIntegrity.Controls.Add(this.cboAmericanIntegrityPackage);
            this.tabPageAmericanIntegrity.Controls.Add(this.lblAmericanIntegrityPackage);
            this.tabPageAmericanIntegrity.Location = new System.Drawing.Point(4, 154);
            this.tabPageAmericanIntegrity.Name = "tabPageAmericanIntegrity";
            this.tabPageAmericanIntegrity.Size = new System.Drawing.Size(1014, 627);
            this.tabPageAmericanIntegrity.TabIndex = 9;
            this.tabPageAmericanIntegrity.Text = "American Integrity";
            this.tabPageAmericanIntegrity.UseVisualStyleBackColor = true;
            // lblAmericanIntegrityRenterHO4
            this.lblAmericanIntegrityRenterHO4.AutoSize = true;
            this.lblAmericanIntegrityRenterHO4.Location = new System.Drawing.Point(7, 300);
            this.lblAmericanIntegrityRenterHO4.Name = "lblAmericanIntegrityRenterHO4";
            this.lblAmericanIntegrityRenterHO4.Size = new System.Drawing.Size(706, 19);
            this.lblAmericanIntegrityRenterHO4.TabIndex = 33;
            this.lblAmericanIntegrityRenterHO4.Text = "Do you require all tenants(s), at the insured location, to maintain an active rent" +
    "ers (HO4) insurance policy?:";
            // cboAmericanIntegrityRenterHO4
            this.cboAmericanIntegrityRenterHO4.FormattingEnabled = true;
            this.cboAmericanIntegrityRenterHO4.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboAmericanIntegrityRenterHO4.Location = new System.Drawing.Point(719, 297);
            this.cboAmericanIntegrityRenterHO4.Name = "cboAmericanIntegrityRenterHO4";
            this.cboAmericanIntegrityRenterHO4.Size = new System.Drawing.Size(121, 27);
            this.cboAmericanIntegrityRenterHO4.TabIndex = 32;
            // chkAmericanIntegrityNoDP1Requote
            this.chkAmericanIntegrityNoDP1Requote.AutoSize = true;
            this.chkAmericanIntegrityNoDP1Requote.Location = new System.Drawing.Point(11, 245);
            this.chkAmericanIntegrityNoDP1Requote.Name = "chkAmericanIntegrityNoDP1Requote";
            this.chkAmericanIntegrityNoDP1Requote.Size = new System.Drawing.Size(411, 23);
            this.chkAmericanIntegrityNoDP1Requote.TabIndex = 31;
            this.chkAmericanIntegrityNoDP1Requote.Text = "Do not requote DP1 for DP3 VIP Quotes (Applies to FL only)";
            this.chkAmericanIntegrityNoDP1Requote.UseVisualStyleBackColor = true;
            // chkAmericanIntegrityNoDP3Requote
            this.chkAmericanIntegrityNoDP3Requote.AutoSize = true;
            this.chkAmericanIntegrityNoDP3Requote.Location = new System.Drawing.Point(11, 216);
            this.chkAmericanIntegrityNoDP3Requote.Name = "chkAmericanIntegrityNoDP3Requote";
            this.chkAmericanIntegrityNoDP3Requote.Size = new System.Drawing.Size(414, 23);
            this.chkAmericanIntegrityNoDP3Requote.TabIndex = 30;
            this.chkAmericanIntegrityNoDP3Requote.Text = "Do not requote DP3 for HO3 VIP Quotes (Applies to FL only)";
            this.chkAmericanIntegrityNoDP3Requote.UseVisualStyleBackColor = true;
            // chkAmericanIntegrityUseWebSite
            this.chkAmericanIntegrityUseWebSite.AutoSize = true;
            this.chkAmericanIntegrityUseWebSite.Location = new System.Drawing.Point(11, 274);
            this.chkAmericanIntegrityUseWebSite.Name = "chkAmericanIntegrityUseWebSite";
            this.chkAmericanIntegrityUseWebSite.Size = new System.Drawing.Size(427, 23);
            this.chkAmericanIntegrityUseWebSite.TabIndex = 24;
            this.chkAmericanIntegrityUseWebSite.Tag = "American Integrity";
            this.chkAmericanIntegrityUseWebSite.Text = "Use American Integrity Web Site instead of VIP Carrier Quote.";
            this.chkAmericanIntegrityUseWebSite.UseVisualStyleBackColor = true;
            this.chkAmericanIntegrityUseWebSite.CheckedChanged += new System.EventHandler(this.chkAmericanIntegrityUseWebSite_CheckedChanged);
            // lblAmericanIntegrityPreferCreditsInBelmeRoMsg
            this.lblAmericanIntegrityPreferCreditsInBelmeRoMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmericanIntegrityPreferCreditsInBelmeRoMsg.Location = new System.Drawing.Point(7, 143);
            this.lblAmericanIntegrityPreferCreditsInBelmeRoMsg.Name = "lblAmericanIntegrityPreferCreditsInBelmeRoMsg";
            this.lblAmericanIntegrityPreferCreditsInBelmeRoMsg.Size = new System.Drawing.Size(846, 60);
            this.lblAmericanIntegrityPreferCreditsInBelmeRoMsg.TabIndex = 21;
            this.lblAmericanIntegrityPreferCreditsInBelmeRoMsg.Text = resources.GetString("lblAmericanIntegrityPreferCreditsInBelmeRoMsg.Text");
            // chkAmericanIntegrityPreferCreditsInBelmeRo
            this.chkAmericanIntegrityPreferCreditsInBelmeRo.Location = new System.Drawing.Point(11, 95);
            this.chkAmericanIntegrityPreferCreditsInBelmeRo.Name = "chkAmericanIntegrityPreferCreditsInBelmeRo";
            this.chkAmericanIntegrityPreferCreditsInBelmeRo.Size = new System.Drawing.Size(647, 45);
            this.chkAmericanIntegrityPreferCreditsInBelmeRo.TabIndex = 20;
            this.chkAmericanIntegrityPreferCreditsInBelmeRo.Text = "Default to Wind Mit Credits entered in BelmeRo, even if worse than the automati" +
    "c Wind Mit Credits provided by American Integrity.";
            this.chkAmericanIntegrityPreferCreditsInBelmeRo.UseVisualStyleBackColor = true;
            // lblAmericanIntegrityPackageMsg
            this.lblAmericanIntegrityPackageMsg.AutoSize = true;
            this.lblAmericanIntegrityPackageMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmericanIntegrityPackageMsg.Location = new System.Drawing.Point(7, 73);
            this.lblAmericanIntegrityPackageMsg.Name = "lblAmericanIntegrityPackageMsg";
            this.lblAmericanIntegrityPackageMsg.Size = new System.Drawing.Size(403, 19);
            this.lblAmericanIntegrityPackageMsg.TabIndex = 25;
            this.lblAmericanIntegrityPackageMsg.Text = "Per carrier request, only the selected package will be quoted.";
            // cboAmericanIntegrityDP3Package
            this.cboAmericanIntegrityDP3Package.FormattingEnabled = true;
            this.cboAmericanIntegrityDP3Package.Items.AddRange(new object[] {
            "",
            "Integrity Select"});
            this.cboAmericanIntegrityDP3Package.Location = new System.Drawing.Point(222, 43);
            this.cboAmericanIntegrityDP3Package.Name = "cboAmericanIntegrityDP3Package";
            this.cboAmericanIntegrityDP3Package.Size = new System.Drawing.Size(144, 27);
            this.cboAmericanIntegrityDP3Package.TabIndex = 26;
            // lblAmericanIntegrityDP3Package
            this.lblAmericanIntegrityDP3Package.AutoSize = true;
            this.lblAmericanIntegrityDP3Package.Location = new System.Drawing.Point(7, 46);
            this.lblAmericanIntegrityDP3Package.Name = "lblAmericanIntegrityDP3Package";
            this.lblAmericanIntegrityDP3Package.Size = new System.Drawing.Size(171, 19);
            this.lblAmericanIntegrityDP3Package.TabIndex = 27;
            this.lblAmericanIntegrityDP3Package.Text = "FL DP3 Reserve Package:";
            // cboAmericanIntegrityPackage
            this.cboAmericanIntegrityPackage.FormattingEnabled = true;
            this.cboAmericanIntegrityPackage.Items.AddRange(new object[] {
            "",
            "Basic",
            "Silver",
            "Gold",
            "Diamond"});
            this.cboAmericanIntegrityPackage.Location = new System.Drawing.Point(222, 10);
            this.cboAmericanIntegrityPackage.Name = "cboAmericanIntegrityPackage";
            this.cboAmericanIntegrityPackage.Size = new System.Drawing.Size(144, 27);
            this.cboAmericanIntegrityPackage.TabIndex = 15;
            // lblAmericanIntegrityPackage
            this.lblAmericanIntegrityPackage.AutoSize = true;
            this.lblAmericanIntegrityPackage.Location = new System.Drawing.Point(7, 13);
            this.lblAmericanIntegrityPackage.Name = "lblAmericanIntegrityPackage";
            this.lblAmericanIntegrityPackage.Size = new System.Drawing.Size(209, 19);
            this.lblAmericanIntegrityPackage.TabIndex = 14;
            this.lblAmericanIntegrityPackage.Text = "FL HO3/HO6 Reserve Package:";
            // tabPageAmericanModern
            this.tabPageAmericanModern.AutoScroll = true;
            this.tabPageAmericanModern.Controls.Add(this.lblAmericanModernAutoPolicy);
            this.tabPageAmericanModern.Controls.Add(this.cboAmericanModernAutoPolicy);
            this.tabPageAmericanModern.Controls.Add(this.lblAmericanModernMultiPolicy);
            this.tabPageAmericanModern.Controls.Add(this.cboAmericanModernMultiPolicy);
            this.tabPageAmericanModern.Controls.Add(this.cboAmericanModernOrg);
            this.tabPageAmericanModern.Controls.Add(this.lblAmericanModernOrg);
            this.tabPageAmericanModern.Controls.Add(this.lblAmericanModernCoverageDesc);
            this.tabPageAmericanModern.Controls.Add(this.lblAmericanModernEnhancedCoverage);
            this.tabPageAmericanModern.Controls.Add(this.cboAmericanModernEnhancedCoverage);
            this.tabPageAmericanModern.Controls.Add(this.txtAmericanModernSubproducer);
            this.tabPageAmericanModern.Controls.Add(this.txtAmericanModernAgency);
            this.tabPageAmericanModern.Controls.Add(this.lblAmericanModernSubproducer);
            this.tabPageAmericanModern.Controls.Add(this.lblAmericanModernAgency);
            this.tabPageAmericanModern.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageAmericanModern.Location = new System.Drawing.Point(4, 154);
            this.tabPageAmericanModern.Name = "tabPageAmericanModern";
            this.tabPageAmericanModern.Size = new System.Drawing.Size(1014, 627);
            this.tabPageAmericanModern.TabIndex = 73;
            this.tabPageAmericanModern.Text = "American Modern";
            this.tabPageAmericanModern.UseVisualStyleBackColor = true;
            // lblAmericanModernAutoPolicy
            this.lblAmericanModernAutoPolicy.AutoSize = true;
            this.lblAmericanModernAutoPolicy.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmericanModernAutoPolicy.Location = new System.Drawing.Point(7, 145);
            this.lblAmericanModernAutoPolicy.Name = "lblAmericanModernAutoPolicy";
            this.lblAmericanModernAutoPolicy.Size = new System.Drawing.Size(228, 19);
            this.lblAmericanModernAutoPolicy.TabIndex = 215;
            this.lblAmericanModernAutoPolicy.Text = "Auto Policy Through your Agency?";
            // cboAmericanModernAutoPolicy
            this.cboAmericanModernAutoPolicy.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAmericanModernAutoPolicy.FormattingEnabled = true;
            this.cboAmericanModernAutoPolicy.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboAmericanModernAutoPolicy.Location = new System.Drawing.Point(442, 142);
            this.cboAmericanModernAutoPolicy.Name = "cboAmericanModernAutoPolicy";
            this.cboAmericanModernAutoPolicy.Size = new System.Drawing.Size(153, 27);
            this.cboAmericanModernAutoPolicy.TabIndex = 214;
            // lblAmericanModernMultiPolicy
            this.lblAmericanModernMultiPolicy.AutoSize = true;
            this.lblAmericanModernMultiPolicy.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmericanModernMultiPolicy.Location = new System.Drawing.Point(7, 112);
            this.lblAmericanModernMultiPolicy.Name = "lblAmericanModernMultiPolicy";
            this.lblAmericanModernMultiPolicy.Size = new System.Drawing.Size(151, 19);
            this.lblAmericanModernMultiPolicy.TabIndex = 213;
            this.lblAmericanModernMultiPolicy.Text = "Multi-Policy Discount:";
            // cboAmericanModernMultiPolicy
            this.cboAmericanModernMultiPolicy.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAmericanModernMultiPolicy.FormattingEnabled = true;
            this.cboAmericanModernMultiPolicy.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboAmericanModernMultiPolicy.Location = new System.Drawing.Point(442, 109);
            this.cboAmericanModernMultiPolicy.Name = "cboAmericanModernMultiPolicy";
            this.cboAmericanModernMultiPolicy.Size = new System.Drawing.Size(153, 27);
            this.cboAmericanModernMultiPolicy.TabIndex = 212;
            // cboAmericanModernOrg
            this.cboAmericanModernOrg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAmericanModernOrg.FormattingEnabled = true;
            this.cboAmericanModernOrg.Items.AddRange(new object[] {
            "",
            "None",
            "AAA",
            "Landlord Association (Any)",
            "USAA"});
            this.cboAmericanModernOrg.Location = new System.Drawing.Point(442, 76);
            this.cboAmericanModernOrg.Name = "cboAmericanModernOrg";
            this.cboAmericanModernOrg.Size = new System.Drawing.Size(153, 27);
            this.cboAmericanModernOrg.TabIndex = 211;
            // lblAmericanModernOrg
            this.lblAmericanModernOrg.AutoSize = true;
            this.lblAmericanModernOrg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmericanModernOrg.Location = new System.Drawing.Point(7, 79);
            this.lblAmericanModernOrg.Name = "lblAmericanModernOrg";
            this.lblAmericanModernOrg.Size = new System.Drawing.Size(430, 19);
            this.lblAmericanModernOrg.TabIndex = 210;
            this.lblAmericanModernOrg.Text = "Is the applicant a member of any of the following organizations?:";
            // lblAmericanModernCoverageDesc
            this.lblAmericanModernCoverageDesc.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmericanModernCoverageDesc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAmericanModernCoverageDesc.Location = new System.Drawing.Point(7, 205);
            this.lblAmericanModernCoverageDesc.Name = "lblAmericanModernCoverageDesc";
            this.lblAmericanModernCoverageDesc.Size = new System.Drawing.Size(819, 66);
            this.lblAmericanModernCoverageDesc.TabIndex = 207;
            this.lblAmericanModernCoverageDesc.Text = resources.GetString("lblAmericanModernCoverageDesc.Text");
            // lblAmericanModernEnhancedCoverage
            this.lblAmericanModernEnhancedCoverage.AutoSize = true;
            this.lblAmericanModernEnhancedCoverage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmericanModernEnhancedCoverage.Location = new System.Drawing.Point(7, 178);
            this.lblAmericanModernEnhancedCoverage.Name = "lblAmericanModernEnhancedCoverage";
            this.lblAmericanModernEnhancedCoverage.Size = new System.Drawing.Size(170, 19);
            this.lblAmericanModernEnhancedCoverage.TabIndex = 206;
            this.lblAmericanModernEnhancedCoverage.Text = "Use Enhanced Coverage:";
            // cboAmericanModernEnhancedCoverage
            this.cboAmericanModernEnhancedCoverage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboAmericanModernEnhancedCoverage.FormattingEnabled = true;
            this.cboAmericanModernEnhancedCoverage.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboAmericanModernEnhancedCoverage.Location = new System.Drawing.Point(442, 175);
            this.cboAmericanModernEnhancedCoverage.Name = "cboAmericanModernEnhancedCoverage";
            this.cboAmericanModernEnhancedCoverage.Size = new System.Drawing.Size(153, 27);
            this.cboAmericanModernEnhancedCoverage.TabIndex = 205;
            // txtAmericanModernSubproducer
            this.txtAmericanModernSubproducer.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmericanModernSubproducer.Location = new System.Drawing.Point(132, 43);
            this.txtAmericanModernSubproducer.Name = "txtAmericanModernSubproducer";
            this.txtAmericanModernSubproducer.Size = new System.Drawing.Size(274, 27);
            this.txtAmericanModernSubproducer.TabIndex = 204;
            // txtAmericanModernAgency
            this.txtAmericanModernAgency.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmericanModernAgency.Location = new System.Drawing.Point(132, 10);
            this.txtAmericanModernAgency.Name = "txtAmericanModernAgency";
            this.txtAmericanModernAgency.Size = new System.Drawing.Size(274, 27);
            this.txtAmericanModernAgency.TabIndex = 203;
            // lblAmericanModernSubproducer
            this.lblAmericanModernSubproducer.AutoSize = true;
            this.lblAmericanModernSubproducer.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmericanModernSubproducer.Location = new System.Drawing.Point(7, 46);
            this.lblAmericanModernSubproducer.Name = "lblAmericanModernSubproducer";
            this.lblAmericanModernSubproducer.Size = new System.Drawing.Size(105, 19);
            this.lblAmericanModernSubproducer.TabIndex = 202;
            this.lblAmericanModernSubproducer.Text = "Subproducer #:";
            // lblAmericanModernAgency
            this.lblAmericanModernAgency.AutoSize = true;
            this.lblAmericanModernAgency.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmericanModernAgency.Location = new System.Drawing.Point(7, 13);
            this.lblAmericanModernAgency.Name = "lblAmericanModernAgency";
            this.lblAmericanModernAgency.Size = new System.Drawing.Size(72, 19);
            this.lblAmericanModernAgency.TabIndex = 201;
            this.lblAmericanModernAgency.Text = "Agency #:";
            // tabPageAmericanRisk
            this.tabPageAmericanRisk.AutoScroll = true;
            this.tabPageAmericanRisk.Controls.Add(this.cboAmericanRiskDPFormType);
            this.tabPageAmericanRisk.Controls.Add(this.lblAmericanRiskDPFormType);
            this.tabPageAmericanRisk.Controls.Add(this.txtAmericanRiskPolicyNumber);
            this.tabPageAmericanRisk.Controls.Add(this.txtAmericanRiskCarrierName);
            this.tabPageAmericanRisk.Controls.Add(this.cboAmericanRiskAutoCompanion);
            this.tabPageAmericanRisk.Controls.Add(this.cboAmericanRiskDocumentation);
            this.tabPageAmericanRisk.Controls.Add(this.lblAmericanRiskAutoCompanion);
            this.tabPageAmericanRisk.Controls.Add(this.lblAmericanRiskPolicyNumber);
            this.tabPageAmericanRisk.Controls.Add(this.lblAmericanRiskAutoCarrierName);
            this.tabPageAmericanRisk.Controls.Add(this.lblAmericanRiskHailCredit);
            this.tabPageAmericanRisk.Location = new System.Drawing.Point(4, 154);
            this.tabPageAmericanRisk.Name = "tabPageAmericanRisk";
            this.tabPageAmericanRisk.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAmericanRisk.Size = new System.Drawing.Size(1014, 627);
            this.tabPageAmericanRisk.TabIndex = 67;
            this.tabPageAmericanRisk.Text = "American Risk";
            this.tabPageAmericanRisk.UseVisualStyleBackColor = true;
            // cboAmericanRiskDPFormType
            this.cboAmericanRiskDPFormType.FormattingEnabled = true;
            this.cboAmericanRiskDPFormType.Items.AddRange(new object[] {
            "",
            "Form TDP",
            "Form TDP +"});
            this.cboAmericanRiskDPFormType.Location = new System.Drawing.Point(582, 142);
            this.cboAmericanRiskDPFormType.Name = "cboAmericanRiskDPFormType";
            this.cboAmericanRiskDPFormType.Size = new System.Drawing.Size(186, 27);
            this.cboAmericanRiskDPFormType.TabIndex = 12;
            // lblAmericanRiskDPFormType
            this.lblAmericanRiskDPFormType.AutoSize = true;
            this.lblAmericanRiskDPFormType.Location = new System.Drawing.Point(427, 145);
            this.lblAmericanRiskDPFormType.Name = "lblAmericanRiskDPFormType";
            this.lblAmericanRiskDPFormType.Size = new System.Drawing.Size(149, 19);
            this.lblAmericanRiskDPFormType.TabIndex = 11;
            this.lblAmericanRiskDPFormType.Text = "Policy Form Type (DP)\r\n";
            // txtAmericanRiskPolicyNumber
            this.txtAmericanRiskPolicyNumber.Location = new System.Drawing.Point(582, 109);
            this.txtAmericanRiskPolicyNumber.Name = "txtAmericanRiskPolicyNumber";
            this.txtAmericanRiskPolicyNumber.Size = new System.Drawing.Size(186, 27);
            this.txtAmericanRiskPolicyNumber.TabIndex = 9;
            this.txtAmericanRiskPolicyNumber.Visible = false;
            this.txtAmericanRiskPolicyNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmericanRiskPolicyNumber_KeyPress);
            // txtAmericanRiskCarrierName
            this.txtAmericanRiskCarrierName.Location = new System.Drawing.Point(582, 76);
            this.txtAmericanRiskCarrierName.Name = "txtAmericanRiskCarrierName";
            this.txtAmericanRiskCarrierName.Size = new System.Drawing.Size(186, 27);
            this.txtAmericanRiskCarrierName.TabIndex = 8;
            this.txtAmericanRiskCarrierName.Visible = false;
            // cboAmericanRiskAutoCompanion
            this.cboAmericanRiskAutoCompanion.FormattingEnabled = true;
            this.cboAmericanRiskAutoCompanion.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboAmericanRiskAutoCompanion.Location = new System.Drawing.Point(582, 43);
            this.cboAmericanRiskAutoCompanion.Name = "cboAmericanRiskAutoCompanion";
            this.cboAmericanRiskAutoCompanion.Size = new System.Drawing.Size(83, 27);
            this.cboAmericanRiskAutoCompanion.TabIndex = 7;
            this.cboAmericanRiskAutoCompanion.TextChanged += new System.EventHandler(this.cboAmericanRiskAutoCompanion_TextChanged);
            // cboAmericanRiskDocumentation
            this.cboAmericanRiskDocumentation.FormattingEnabled = true;
            this.cboAmericanRiskDocumentation.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboAmericanRiskDocumentation.Location = new System.Drawing.Point(582, 10);
            this.cboAmericanRiskDocumentation.Name = "cboAmericanRiskDocumentation";
            this.cboAmericanRiskDocumentation.Size = new System.Drawing.Size(83, 27);
            this.cboAmericanRiskDocumentation.TabIndex = 6;
            // lblAmericanRiskAutoCompanion
            this.lblAmericanRiskAutoCompanion.AutoSize = true;
            this.lblAmericanRiskAutoCompanion.Location = new System.Drawing.Point(23, 46);
            this.lblAmericanRiskAutoCompanion.Name = "lblAmericanRiskAutoCompanion";
            this.lblAmericanRiskAutoCompanion.Size = new System.Drawing.Size(553, 19);
            this.lblAmericanRiskAutoCompanion.TabIndex = 5;
            this.lblAmericanRiskAutoCompanion.Text = "Auto Companion Discount - Does the Insured have an Auto Policy with your Agency?" +
    "\r\n";
            // lblAmericanRiskPolicyNumber
            this.lblAmericanRiskPolicyNumber.AutoSize = true;
            this.lblAmericanRiskPolicyNumber.Location = new System.Drawing.Point(381, 112);
            this.lblAmericanRiskPolicyNumber.Name = "lblAmericanRiskPolicyNumber";
            this.lblAmericanRiskPolicyNumber.Size = new System.Drawing.Size(195, 19);
            this.lblAmericanRiskPolicyNumber.TabIndex = 4;
            this.lblAmericanRiskPolicyNumber.Text = "Policy Number of Auto Policy\r\n";
            this.lblAmericanRiskPolicyNumber.Visible = false;
            // lblAmericanRiskAutoCarrierName
            this.lblAmericanRiskAutoCarrierName.AutoSize = true;
            this.lblAmericanRiskAutoCarrierName.Location = new System.Drawing.Point(447, 79);
            this.lblAmericanRiskAutoCarrierName.Name = "lblAmericanRiskAutoCarrierName";
            this.lblAmericanRiskAutoCarrierName.Size = new System.Drawing.Size(129, 19);
            this.lblAmericanRiskAutoCarrierName.TabIndex = 2;
            this.lblAmericanRiskAutoCarrierName.Text = "Auto Carrier Name";
            this.lblAmericanRiskAutoCarrierName.Visible = false;
            // lblAmericanRiskHailCredit
            this.lblAmericanRiskHailCredit.AutoSize = true;
            this.lblAmericanRiskHailCredit.Location = new System.Drawing.Point(15, 13);
            this.lblAmericanRiskHailCredit.Name = "lblAmericanRiskHailCredit";
            this.lblAmericanRiskHailCredit.Size = new System.Drawing.Size(561, 19);
            this.lblAmericanRiskHailCredit.TabIndex = 1;
            this.lblAmericanRiskHailCredit.Text = "Has applicant provided state approved documentation for Hail Resistant Roof Credit" +
    "?\r\n";
            // tabPageAMS360
            this.tabPageAMS360.Controls.Add(this.label17);
            this.tabPageAMS360.Controls.Add(this.label16);
            this.tabPageAMS360.Controls.Add(this.txtAMS360PolicyExport);
            this.tabPageAMS360.Location = new System.Drawing.Point(4, 154);
            this.tabPageAMS360.Name = "tabPageAMS360";
            this.tabPageAMS360.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAMS360.Size = new System.Drawing.Size(1014, 627);
            this.tabPageAMS360.TabIndex = 97;
            this.tabPageAMS360.Text = "AMS360";
            this.tabPageAMS360.UseVisualStyleBackColor = true;
            // label17
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(16, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(366, 19);
            this.label17.TabIndex = 4;
            this.label17.Text = "AMS360 Policy Export is Triggered From Inside AMS360";
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(51, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(282, 19);
            this.label16.TabIndex = 3;
            this.label16.Text = "Default folder where files will be exported\r\n";
            // txtAMS360PolicyExport
            this.txtAMS360PolicyExport.Location = new System.Drawing.Point(339, 46);
            this.txtAMS360PolicyExport.Name = "txtAMS360PolicyExport";
            this.txtAMS360PolicyExport.Size = new System.Drawing.Size(511, 27);
            this.txtAMS360PolicyExport.TabIndex = 2;
            // tabPageAmwins
            this.tabPageAmwins.AutoScroll = true;
            this.tabPageAmwins.Controls.Add(this.lblAmwinsAutomaticQuotingOptOut);
            this.tabPageAmwins.Controls.Add(this.cboAmwinsAutomaticQuotingOptOut);
            this.tabPageAmwins.Location = new System.Drawing.Point(4, 154);
            this.tabPageAmwins.Name = "tabPageAmwins";
            this.tabPageAmwins.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAmwins.Size = new System.Drawing.Size(1014, 627);
            this.tabPageAmwins.TabIndex = 67;
            this.tabPageAmwins.Text = "Amwins";
            this.tabPageAmwins.UseVisualStyleBackColor = true;
            // lblAmwinsAutomaticQuotingOptOut
            this.lblAmwinsAutomaticQuotingOptOut.AutoSize = true;
            this.lblAmwinsAutomaticQuotingOptOut.Location = new System.Drawing.Point(6, 3);
            this.lblAmwinsAutomaticQuotingOptOut.Name = "lblAmwinsAutomaticQuotingOptOut";
            this.lblAmwinsAutomaticQuotingOptOut.Size = new System.Drawing.Size(362, 133);
            this.lblAmwinsAutomaticQuotingOptOut.TabIndex = 1;
            this.lblAmwinsAutomaticQuotingOptOut.Text = resources.GetString("lblAmwinsAutomaticQuotingOptOut.Text");
            // cboAmwinsAutomaticQuotingOptOut
            this.cboAmwinsAutomaticQuotingOptOut.FormattingEnabled = true;
            this.cboAmwinsAutomaticQuotingOptOut.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboAmwinsAutomaticQuotingOptOut.Location = new System.Drawing.Point(374, 23);
            this.cboAmwinsAutomaticQuotingOptOut.Name = "cboAmwinsAutomaticQuotingOptOut";
            this.cboAmwinsAutomaticQuotingOptOut.Size = new System.Drawing.Size(60, 27);
            this.cboAmwinsAutomaticQuotingOptOut.TabIndex = 198;
            // tabPageAppliedEpic
            this.tabPageAppliedEpic.Controls.Add(this.txtAppliedEpicAgency);
            this.tabPageAppliedEpic.Controls.Add(this.txtAppliedEpicBranch);
            this.tabPageAppliedEpic.Controls.Add(this.lblAppliedEpicAgency);
            this.tabPageAppliedEpic.Controls.Add(this.lblAppliedEpicBranch);
            this.tabPageAppliedEpic.Location = new System.Drawing.Point(4, 154);
            this.tabPageAppliedEpic.Name = "tabPageAppliedEpic";
            this.tabPageAppliedEpic.Size = new System.Drawing.Size(1014, 627);
            this.tabPageAppliedEpic.TabIndex = 98;
            this.tabPageAppliedEpic.Text = "Applied Epic";
            this.tabPageAppliedEpic.UseVisualStyleBackColor = true;
            // txtAppliedEpicAgency
            this.txtAppliedEpicAgency.Location = new System.Drawing.Point(132, 11);
            this.txtAppliedEpicAgency.Name = "txtAppliedEpicAgency";
            this.txtAppliedEpicAgency.Size = new System.Drawing.Size(252, 27);
            this.txtAppliedEpicAgency.TabIndex = 5;
            // txtAppliedEpicBranch
            this.txtAppliedEpicBranch.Location = new System.Drawing.Point(132, 44);
            this.txtAppliedEpicBranch.Name = "txtAppliedEpicBranch";
            this.txtAppliedEpicBranch.Size = new System.Drawing.Size(252, 27);
            this.txtAppliedEpicBranch.TabIndex = 3;
            // lblAppliedEpicAgency
            this.lblAppliedEpicAgency.AutoSize = true;
            this.lblAppliedEpicAgency.Location = new System.Drawing.Point(14, 14);
            this.lblAppliedEpicAgency.Name = "lblAppliedEpicAgency";
            this.lblAppliedEpicAgency.Size = new System.Drawing.Size(60, 19);
            this.lblAppliedEpicAgency.TabIndex = 4;
            this.lblAppliedEpicAgency.Text = "Agency:";
            // lblAppliedEpicBranch
            this.lblAppliedEpicBranch.AutoSize = true;
            this.lblAppliedEpicBranch.Location = new System.Drawing.Point(14, 47);
            this.lblAppliedEpicBranch.Name = "lblAppliedEpicBranch";
            this.lblAppliedEpicBranch.Size = new System.Drawing.Size(58, 19);
            this.lblAppliedEpicBranch.TabIndex = 2;
            this.lblAppliedEpicBranch.Text = "Branch:";
            // tabPageAutoOwners
            this.tabPageAutoOwners.AutoScroll = true;
            this.tabPageAutoOwners.Controls.Add(this.txtAutoOwnersAgentName);
            this.tabPageAutoOwners.Controls.Add(this.lblAutoOwnersAgentName);
            this.tabPageAutoOwners.Controls.Add(this.cboAutoOwnersFirePlaceType);
            this.tabPageAutoOwners.Controls.Add(this.lblAutoOwnersFirePlaceType);
            this.tabPageAutoOwners.Location = new System.Drawing.Point(4, 154);
            this.tabPageAutoOwners.Name = "tabPageAutoOwners";
            this.tabPageAutoOwners.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAutoOwners.Size = new System.Drawing.Size(1014, 627);
            this.tabPageAutoOwners.TabIndex = 55;
            this.tabPageAutoOwners.Text = "Auto Owners";
            this.tabPageAutoOwners.UseVisualStyleBackColor = true;
            // txtAutoOwnersAgentName
            this.txtAutoOwnersAgentName.Location = new System.Drawing.Point(122, 10);
            this.txtAutoOwnersAgentName.Name = "txtAutoOwnersAgentName";
            this.txtAutoOwnersAgentName.Size = new System.Drawing.Size(220, 27);
            this.txtAutoOwnersAgentName.TabIndex = 22;
            // lblAutoOwnersAgentName
            this.lblAutoOwnersAgentName.AutoSize = true;
            this.lblAutoOwnersAgentName.Location = new System.Drawing.Point(69, 13);
            this.lblAutoOwnersAgentName.Name = "lblAutoOwnersAgentName";
            this.lblAutoOwnersAgentName.Size = new System.Drawing.Size(47, 19);
            this.lblAutoOwnersAgentName.TabIndex = 21;
            this.lblAutoOwnersAgentName.Text = "Agent";
            // cboAutoOwnersFirePlaceType
            this.cboAutoOwnersFirePlaceType.FormattingEnabled = true;
            this.cboAutoOwnersFirePlaceType.Items.AddRange(new object[] {
            "",
            "Gas",
            "Solid Fuel",
            "Both"});
            this.cboAutoOwnersFirePlaceType.Location = new System.Drawing.Point(122, 43);
            this.cboAutoOwnersFirePlaceType.Name = "cboAutoOwnersFirePlaceType";
            this.cboAutoOwnersFirePlaceType.Size = new System.Drawing.Size(137, 27);
            this.cboAutoOwnersFirePlaceType.TabIndex = 20;
            // lblAutoOwnersFirePlaceType
            this.lblAutoOwnersFirePlaceType.AutoSize = true;
            this.lblAutoOwnersFirePlaceType.Location = new System.Drawing.Point(16, 46);
            this.lblAutoOwnersFirePlaceType.Name = "lblAutoOwnersFirePlaceType";
            this.lblAutoOwnersFirePlaceType.Size = new System.Drawing.Size(100, 19);
            this.lblAutoOwnersFirePlaceType.TabIndex = 19;
            this.lblAutoOwnersFirePlaceType.Text = "Fireplace type";
            // tabPageBassUnderwriters
            this.tabPageBassUnderwriters.Controls.Add(this.cboBassUnderwritersInflationGuard);
            this.tabPageBassUnderwriters.Controls.Add(this.lblBassUnderwritersInflationGuard);
            this.tabPageBassUnderwriters.Location = new System.Drawing.Point(4, 154);
            this.tabPageBassUnderwriters.Name = "tabPageBassUnderwriters";
            this.tabPageBassUnderwriters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageBassUnderwriters.Size = new System.Drawing.Size(1014, 627);
            this.tabPageBassUnderwriters.TabIndex = 104;
            this.tabPageBassUnderwriters.Text = "Bass Underwriters";
            this.tabPageBassUnderwriters.UseVisualStyleBackColor = true;
            // cboBassUnderwritersInflationGuard
            this.cboBassUnderwritersInflationGuard.FormattingEnabled = true;
            this.cboBassUnderwritersInflationGuard.Items.AddRange(new object[] {
            "",
            "Excluded",
            "3%",
            "4%",
            "5%",
            "6%"});
            this.cboBassUnderwritersInflationGuard.Location = new System.Drawing.Point(188, 10);
            this.cboBassUnderwritersInflationGuard.Name = "cboBassUnderwritersInflationGuard";
            this.cboBassUnderwritersInflationGuard.Size = new System.Drawing.Size(121, 27);
            this.cboBassUnderwritersInflationGuard.TabIndex = 20;
            // lblBassUnderwritersInflationGuard
            this.lblBassUnderwritersInflationGuard.AutoSize = true;
            this.lblBassUnderwritersInflationGuard.Location = new System.Drawing.Point(22, 13);
            this.lblBassUnderwritersInflationGuard.Name = "lblBassUnderwritersInflationGuard";
            this.lblBassUnderwritersInflationGuard.Size = new System.Drawing.Size(160, 19);
            this.lblBassUnderwritersInflationGuard.TabIndex = 19;
            this.lblBassUnderwritersInflationGuard.Text = "Include Inflation Guard:";
            // tabPageCabrillo
            this.tabPageCabrillo.AutoScroll = true;
            this.tabPageCabrillo.Controls.Add(this.txtCabrilloOverFiveAcers);
            this.tabPageCabrillo.Controls.Add(this.lblCabrilloOverFiveAcers);
            this.tabPageCabrillo.Controls.Add(this.lblCabrilloMHOSubDivOwner);
            this.tabPageCabrillo.Controls.Add(this.cboCabrilloMHOSubDivOwner);
            this.tabPageCabrillo.Controls.Add(this.lblCabrilloPackageMsg);
            this.tabPageCabrillo.Controls.Add(this.lblCabrilloHO6SiteMsg);
            this.tabPageCabrillo.Controls.Add(this.cboCabrilloHarborMaster);
            this.tabPageCabrillo.Controls.Add(this.lblCabrilloHarborMaster);
            this.tabPageCabrillo.Controls.Add(this.lblCabrilloSurplusLines);
            this.tabPageCabrillo.Controls.Add(this.cboCabrilloSurplusLines);
            this.tabPageCabrillo.Controls.Add(this.lblCabrilloAutoPolicyWithinAgency);
            this.tabPageCabrillo.Controls.Add(this.cboCabrilloAutoPolicyWithinAgency);
            this.tabPageCabrillo.Location = new System.Drawing.Point(4, 154);
            this.tabPageCabrillo.Name = "tabPageCabrillo";
            this.tabPageCabrillo.Size = new System.Drawing.Size(1014, 627);
            this.tabPageCabrillo.TabIndex = 32;
            this.tabPageCabrillo.Text = "Cabrillo";
            this.tabPageCabrillo.UseVisualStyleBackColor = true;
            // txtCabrilloOverFiveAcers
            this.txtCabrilloOverFiveAcers.Location = new System.Drawing.Point(418, 197);
            this.txtCabrilloOverFiveAcers.Name = "txtCabrilloOverFiveAcers";
            this.txtCabrilloOverFiveAcers.Size = new System.Drawing.Size(100, 27);
            this.txtCabrilloOverFiveAcers.TabIndex = 86;
            // lblCabrilloOverFiveAcers
            this.lblCabrilloOverFiveAcers.AutoSize = true;
            this.lblCabrilloOverFiveAcers.Location = new System.Drawing.Point(25, 183);
            this.lblCabrilloOverFiveAcers.Name = "lblCabrilloOverFiveAcers";
            this.lblCabrilloOverFiveAcers.Size = new System.Drawing.Size(384, 57);
            this.lblCabrilloOverFiveAcers.TabIndex = 85;
            this.lblCabrilloOverFiveAcers.Text = "Number of acres when underwriting question \"Is Property \r\nLocated on more than 5" +
    " acres?\" is checked.\r\n(Uses 5 if default is not set)";
            // lblCabrilloMHOSubDivOwner
            this.lblCabrilloMHOSubDivOwner.AutoSize = true;
            this.lblCabrilloMHOSubDivOwner.Location = new System.Drawing.Point(25, 150);
            this.lblCabrilloMHOSubDivOwner.Name = "lblCabrilloMHOSubDivOwner";
            this.lblCabrilloMHOSubDivOwner.Size = new System.Drawing.Size(387, 19);
            this.lblCabrilloMHOSubDivOwner.TabIndex = 84;
            this.lblCabrilloMHOSubDivOwner.Text = "Set Land Owner as Yes if Mobile Home is in a Subdivision?";
            // cboCabrilloMHOSubDivOwner
            this.cboCabrilloMHOSubDivOwner.FormattingEnabled = true;
            this.cboCabrilloMHOSubDivOwner.Items.AddRange(new object[] {
            "",
            "No",
            "Yes"});
            this.cboCabrilloMHOSubDivOwner.Location = new System.Drawing.Point(418, 147);
            this.cboCabrilloMHOSubDivOwner.Name = "cboCabrilloMHOSubDivOwner";
            this.cboCabrilloMHOSubDivOwner.Size = new System.Drawing.Size(84, 27);
            this.cboCabrilloMHOSubDivOwner.TabIndex = 83;
            // lblCabrilloPackageMsg
            this.lblCabrilloPackageMsg.AutoSize = true;
            this.lblCabrilloPackageMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCabrilloPackageMsg.Location = new System.Drawing.Point(4, 77);
            this.lblCabrilloPackageMsg.Name = "lblCabrilloPackageMsg";
            this.lblCabrilloPackageMsg.Size = new System.Drawing.Size(467, 19);
            this.lblCabrilloPackageMsg.TabIndex = 36;
            this.lblCabrilloPackageMsg.Text = "NOTE: Harbor Master package is only available for FL HO6 and SC HO3.";
            // lblCabrilloHO6SiteMsg
            this.lblCabrilloHO6SiteMsg.AutoSize = true;
            this.lblCabrilloHO6SiteMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCabrilloHO6SiteMsg.Location = new System.Drawing.Point(5, 259);
            this.lblCabrilloHO6SiteMsg.Name = "lblCabrilloHO6SiteMsg";
            this.lblCabrilloHO6SiteMsg.Size = new System.Drawing.Size(611, 38);
            this.lblCabrilloHO6SiteMsg.TabIndex = 35;
            this.lblCabrilloHO6SiteMsg.Text = "Cabrillo\'s site has changed for all form types. The updated site is not mapped i" +
    "n BelmeRo. \r\nVIP will always be used for all quotes.";
            // cboCabrilloHarborMaster
            this.cboCabrilloHarborMaster.FormattingEnabled = true;
            this.cboCabrilloHarborMaster.Items.AddRange(new object[] {
            "",
            "None",
            "Harbor Master Package"});
            this.cboCabrilloHarborMaster.Location = new System.Drawing.Point(418, 47);
            this.cboCabrilloHarborMaster.Name = "cboCabrilloHarborMaster";
            this.cboCabrilloHarborMaster.Size = new System.Drawing.Size(218, 27);
            this.cboCabrilloHarborMaster.TabIndex = 29;
            // lblCabrilloHarborMaster
            this.lblCabrilloHarborMaster.AutoSize = true;
            this.lblCabrilloHarborMaster.Location = new System.Drawing.Point(37, 50);
            this.lblCabrilloHarborMaster.Name = "lblCabrilloHarborMaster";
            this.lblCabrilloHarborMaster.Size = new System.Drawing.Size(371, 19);
            this.lblCabrilloHarborMaster.TabIndex = 28;
            this.lblCabrilloHarborMaster.Text = "Included Package (when available for form type quoted)\r\n";
            // lblCabrilloSurplusLines
            this.lblCabrilloSurplusLines.AutoSize = true;
            this.lblCabrilloSurplusLines.Enabled = false;
            this.lblCabrilloSurplusLines.Location = new System.Drawing.Point(31, 17);
            this.lblCabrilloSurplusLines.Name = "lblCabrilloSurplusLines";
            this.lblCabrilloSurplusLines.Size = new System.Drawing.Size(381, 19);
            this.lblCabrilloSurplusLines.TabIndex = 9;
            this.lblCabrilloSurplusLines.Text = "Quote Surplus Lines when Standard Carrier not available?";
            this.lblCabrilloSurplusLines.Visible = false;
            // cboCabrilloSurplusLines
            this.cboCabrilloSurplusLines.Enabled = false;
            this.cboCabrilloSurplusLines.FormattingEnabled = true;
            this.cboCabrilloSurplusLines.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboCabrilloSurplusLines.Location = new System.Drawing.Point(418, 14);
            this.cboCabrilloSurplusLines.Name = "cboCabrilloSurplusLines";
            this.cboCabrilloSurplusLines.Size = new System.Drawing.Size(84, 27);
            this.cboCabrilloSurplusLines.TabIndex = 8;
            this.cboCabrilloSurplusLines.Visible = false;
            // lblCabrilloAutoPolicyWithinAgency
            this.lblCabrilloAutoPolicyWithinAgency.AutoSize = true;
            this.lblCabrilloAutoPolicyWithinAgency.Location = new System.Drawing.Point(200, 107);
            this.lblCabrilloAutoPolicyWithinAgency.Name = "lblCabrilloAutoPolicyWithinAgency";
            this.lblCabrilloAutoPolicyWithinAgency.Size = new System.Drawing.Size(175, 19);
            this.lblCabrilloAutoPolicyWithinAgency.TabIndex = 81;
            this.lblCabrilloAutoPolicyWithinAgency.Text = "In-Agency Auto Discount?";
            // cboCabrilloAutoPolicyWithinAgency
            this.cboCabrilloAutoPolicyWithinAgency.FormattingEnabled = true;
            this.cboCabrilloAutoPolicyWithinAgency.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboCabrilloAutoPolicyWithinAgency.Location = new System.Drawing.Point(418, 103);
            this.cboCabrilloAutoPolicyWithinAgency.Name = "cboCabrilloAutoPolicyWithinAgency";
            this.cboCabrilloAutoPolicyWithinAgency.Size = new System.Drawing.Size(84, 27);
            this.cboCabrilloAutoPolicyWithinAgency.TabIndex = 82;
            // tabPageCentauri
            this.tabPageCentauri.AutoScroll = true;
            this.tabPageCentauri.Controls.Add(this.cboCentauriHomePolicy);
            this.tabPageCentauri.Controls.Add(this.lblCentauriHomePolicy);
            this.tabPageCentauri.Controls.Add(this.label11);
            this.tabPageCentauri.Controls.Add(this.cboCentauriUmbrellaPolicy);
            this.tabPageCentauri.Controls.Add(this.lblCentauriUmbrellaPolicy);
            this.tabPageCentauri.Controls.Add(this.cboCentauriFloodPolicy);
            this.tabPageCentauri.Controls.Add(this.lblCentauriFloodPolicy);
            this.tabPageCentauri.Controls.Add(this.cboCentauriAutoPolicy);
            this.tabPageCentauri.Controls.Add(this.lblCentauriAutoPolicy);
            this.tabPageCentauri.Controls.Add(this.chkCentauriHFPackageOnly);
            this.tabPageCentauri.Controls.Add(this.cboCentauriStarPackage);
            this.tabPageCentauri.Controls.Add(this.lblCentauriStarPackage);
            this.tabPageCentauri.Controls.Add(this.txtCentauriAgency);
            this.tabPageCentauri.Controls.Add(this.lblCentauriAgency);
            this.tabPageCentauri.Controls.Add(this.cboCentauriCircuitBreakers);
            this.tabPageCentauri.Controls.Add(this.lblCentauriCircuitBreakers);
            this.tabPageCentauri.Location = new System.Drawing.Point(4, 154);
            this.tabPageCentauri.Name = "tabPageCentauri";
            this.tabPageCentauri.Size = new System.Drawing.Size(1014, 627);
            this.tabPageCentauri.TabIndex = 44;
            this.tabPageCentauri.Text = "Centauri";
            this.tabPageCentauri.UseVisualStyleBackColor = true;
            // cboCentauriHomePolicy
            this.cboCentauriHomePolicy.AutoCompleteCustomSource.AddRange(new string[] {
            "",
            "Yes",
            "No"});
            this.cboCentauriHomePolicy.FormattingEnabled = true;
            this.cboCentauriHomePolicy.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboCentauriHomePolicy.Location = new System.Drawing.Point(443, 237);
            this.cboCentauriHomePolicy.Name = "cboCentauriHomePolicy";
            this.cboCentauriHomePolicy.Size = new System.Drawing.Size(129, 27);
            this.cboCentauriHomePolicy.TabIndex = 215;
            // lblCentauriHomePolicy
            this.lblCentauriHomePolicy.AutoSize = true;
            this.lblCentauriHomePolicy.Location = new System.Drawing.Point(12, 240);
            this.lblCentauriHomePolicy.Name = "lblCentauriHomePolicy";
            this.lblCentauriHomePolicy.Size = new System.Drawing.Size(425, 19);
            this.lblCentauriHomePolicy.TabIndex = 214;
            this.lblCentauriHomePolicy.Text = "Does the Agency currently write a Home or Dwelling Fire Policy?";
            // label11
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(12, 259);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(181, 19);
            this.label11.TabIndex = 213;
            this.label11.Text = "(If questions are available)";
            // cboCentauriUmbrellaPolicy
            this.cboCentauriUmbrellaPolicy.AutoCompleteCustomSource.AddRange(new string[] {
            "",
            "Yes",
            "No"});
            this.cboCentauriUmbrellaPolicy.FormattingEnabled = true;
            this.cboCentauriUmbrellaPolicy.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboCentauriUmbrellaPolicy.Location = new System.Drawing.Point(443, 204);
            this.cboCentauriUmbrellaPolicy.Name = "cboCentauriUmbrellaPolicy";
            this.cboCentauriUmbrellaPolicy.Size = new System.Drawing.Size(129, 27);
            this.cboCentauriUmbrellaPolicy.TabIndex = 212;
            // lblCentauriUmbrellaPolicy
            this.lblCentauriUmbrellaPolicy.AutoSize = true;
            this.lblCentauriUmbrellaPolicy.Location = new System.Drawing.Point(89, 207);
            this.lblCentauriUmbrellaPolicy.Name = "lblCentauriUmbrellaPolicy";
            this.lblCentauriUmbrellaPolicy.Size = new System.Drawing.Size(348, 19);
            this.lblCentauriUmbrellaPolicy.TabIndex = 211;
            this.lblCentauriUmbrellaPolicy.Text = "Does the Agency currently write an Umbrella Policy?";
            // cboCentauriFloodPolicy
            this.cboCentauriFloodPolicy.AutoCompleteCustomSource.AddRange(new string[] {
            "",
            "Yes",
            "No"});
            this.cboCentauriFloodPolicy.FormattingEnabled = true;
            this.cboCentauriFloodPolicy.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboCentauriFloodPolicy.Location = new System.Drawing.Point(443, 171);
            this.cboCentauriFloodPolicy.Name = "cboCentauriFloodPolicy";
            this.cboCentauriFloodPolicy.Size = new System.Drawing.Size(129, 27);
            this.cboCentauriFloodPolicy.TabIndex = 210;
            // lblCentauriFloodPolicy
            this.lblCentauriFloodPolicy.AutoSize = true;
            this.lblCentauriFloodPolicy.Location = new System.Drawing.Point(62, 174);
            this.lblCentauriFloodPolicy.Name = "lblCentauriFloodPolicy";
            this.lblCentauriFloodPolicy.Size = new System.Drawing.Size(375, 19);
            this.lblCentauriFloodPolicy.TabIndex = 209;
            this.lblCentauriFloodPolicy.Text = "Does the Agency currently write a Centauri Flood Policy?";
            // cboCentauriAutoPolicy
            this.cboCentauriAutoPolicy.AutoCompleteCustomSource.AddRange(new string[] {
            "",
            "Yes",
            "No"});
            this.cboCentauriAutoPolicy.FormattingEnabled = true;
            this.cboCentauriAutoPolicy.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboCentauriAutoPolicy.Location = new System.Drawing.Point(443, 138);
            this.cboCentauriAutoPolicy.Name = "cboCentauriAutoPolicy";
            this.cboCentauriAutoPolicy.Size = new System.Drawing.Size(129, 27);
            this.cboCentauriAutoPolicy.TabIndex = 208;
            // lblCentauriAutoPolicy
            this.lblCentauriAutoPolicy.AutoSize = true;
            this.lblCentauriAutoPolicy.Location = new System.Drawing.Point(118, 141);
            this.lblCentauriAutoPolicy.Name = "lblCentauriAutoPolicy";
            this.lblCentauriAutoPolicy.Size = new System.Drawing.Size(319, 19);
            this.lblCentauriAutoPolicy.TabIndex = 207;
            this.lblCentauriAutoPolicy.Text = "Does the Agency currently write an Auto Policy?";
            // chkCentauriHFPackageOnly
            this.chkCentauriHFPackageOnly.AutoSize = true;
            this.chkCentauriHFPackageOnly.Location = new System.Drawing.Point(11, 109);
            this.chkCentauriHFPackageOnly.Name = "chkCentauriHFPackageOnly";
            this.chkCentauriHFPackageOnly.Size = new System.Drawing.Size(601, 23);
            this.chkCentauriHFPackageOnly.TabIndex = 206;
            this.chkCentauriHFPackageOnly.Text = "Only run selected package in HandsFREE and on BOTs  (Otherwise all packages will " +
    "run)";
            this.chkCentauriHFPackageOnly.UseVisualStyleBackColor = true;
            // cboCentauriStarPackage
            this.cboCentauriStarPackage.FormattingEnabled = true;
            this.cboCentauriStarPackage.Items.AddRange(new object[] {
            "",
            "None",
            "Star Package",
            "Star Advantage Package"});
            this.cboCentauriStarPackage.Location = new System.Drawing.Point(318, 76);
            this.cboCentauriStarPackage.Name = "cboCentauriStarPackage";
            this.cboCentauriStarPackage.Size = new System.Drawing.Size(393, 27);
            this.cboCentauriStarPackage.TabIndex = 17;
            // lblCentauriStarPackage
            this.lblCentauriStarPackage.AutoSize = true;
            this.lblCentauriStarPackage.Location = new System.Drawing.Point(130, 79);
            this.lblCentauriStarPackage.Name = "lblCentauriStarPackage";
            this.lblCentauriStarPackage.Size = new System.Drawing.Size(182, 19);
            this.lblCentauriStarPackage.TabIndex = 16;
            this.lblCentauriStarPackage.Text = "Star Package (if available):";
            // txtCentauriAgency
            this.txtCentauriAgency.Location = new System.Drawing.Point(318, 43);
            this.txtCentauriAgency.Name = "txtCentauriAgency";
            this.txtCentauriAgency.Size = new System.Drawing.Size(393, 27);
            this.txtCentauriAgency.TabIndex = 11;
            // lblCentauriAgency
            this.lblCentauriAgency.AutoSize = true;
            this.lblCentauriAgency.Location = new System.Drawing.Point(21, 46);
            this.lblCentauriAgency.Name = "lblCentauriAgency";
            this.lblCentauriAgency.Size = new System.Drawing.Size(291, 19);
            this.lblCentauriAgency.TabIndex = 10;
            this.lblCentauriAgency.Text = "Agency (when multiple agencies available):";
            // cboCentauriCircuitBreakers
            this.cboCentauriCircuitBreakers.FormattingEnabled = true;
            this.cboCentauriCircuitBreakers.Items.AddRange(new object[] {
            "",
            "Circuit Breakers with Aluminum Wiring",
            "Circuit Breakers with Non-Aluminum Wiring"});
            this.cboCentauriCircuitBreakers.Location = new System.Drawing.Point(318, 10);
            this.cboCentauriCircuitBreakers.Name = "cboCentauriCircuitBreakers";
            this.cboCentauriCircuitBreakers.Size = new System.Drawing.Size(393, 27);
            this.cboCentauriCircuitBreakers.TabIndex = 1;
            // lblCentauriCircuitBreakers
            this.lblCentauriCircuitBreakers.AutoSize = true;
            this.lblCentauriCircuitBreakers.Location = new System.Drawing.Point(94, 13);
            this.lblCentauriCircuitBreakers.Name = "lblCentauriCircuitBreakers";
            this.lblCentauriCircuitBreakers.Size = new System.Drawing.Size(218, 19);
            this.lblCentauriCircuitBreakers.TabIndex = 0;
            this.lblCentauriCircuitBreakers.Text = "Wiring Type for Circuit Breakers:";
            // tabPageCitizens
            this.tabPageCitizens.AutoScroll = true;
            this.tabPageCitizens.Controls.Add(this.chkCitizensPolicyCenterRetryExpiredMFACode);
            this.tabPageCitizens.Controls.Add(this.cboDP3CitizensProofOfPrimaryResidency);
            this.tabPageCitizens.Controls.Add(this.lblDP3CitizensProofOfPrimaryResidency);
            this.tabPageCitizens.Controls.Add(this.lblCitizensAgentCode);
            this.tabPageCitizens.Controls.Add(this.txtCitizensAgentCode);
            this.tabPageCitizens.Controls.Add(this.txtCitizensAgentName);
            this.tabPageCitizens.Controls.Add(this.lblCitizensAgentName);
            this.tabPageCitizens.Controls.Add(this.cboCitizensProofOfPrimaryResidency);
            this.tabPageCitizens.Controls.Add(this.lblHO3CitizensProofOfPrimaryResidency);
            this.tabPageCitizens.Location = new System.Drawing.Point(4, 154);
            this.tabPageCitizens.Name = "tabPageCitizens";
            this.tabPageCitizens.Size = new System.Drawing.Size(1014, 627);
            this.tabPageCitizens.TabIndex = 8;
            this.tabPageCitizens.Text = "Citizens";
            this.tabPageCitizens.UseVisualStyleBackColor = true;
            // chkCitizensPolicyCenterRetryExpiredMFACode
            this.chkCitizensPolicyCenterRetryExpiredMFACode.AutoSize = true;
            this.chkCitizensPolicyCenterRetryExpiredMFACode.Location = new System.Drawing.Point(227, 172);
            this.chkCitizensPolicyCenterRetryExpiredMFACode.Name = "chkCitizensPolicyCenterRetryExpiredMFACode";
            this.chkCitizensPolicyCenterRetryExpiredMFACode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkCitizensPolicyCenterRetryExpiredMFACode.Size = new System.Drawing.Size(476, 23);
            this.chkCitizensPolicyCenterRetryExpiredMFACode.TabIndex = 22;
            this.chkCitizensPolicyCenterRetryExpiredMFACode.Text = ":Should Citizens resend a new MFA code if expired? Retries once only";
            this.chkCitizensPolicyCenterRetryExpiredMFACode.UseVisualStyleBackColor = true;
            // cboDP3CitizensProofOfPrimaryResidency
            this.cboDP3CitizensProofOfPrimaryResidency.FormattingEnabled = true;
            this.cboDP3CitizensProofOfPrimaryResidency.Items.AddRange(new object[] {
            "Lease Agreement",
            "None",
            "Redacted Florida Drivers License",
            "Redacted Florida Identification Card",
            "Redacted Military Orders",
            "Vehicle Registration",
            "Voter Registration"});
            this.cboDP3CitizensProofOfPrimaryResidency.Location = new System.Drawing.Point(471, 67);
            this.cboDP3CitizensProofOfPrimaryResidency.Name = "cboDP3CitizensProofOfPrimaryResidency";
            this.cboDP3CitizensProofOfPrimaryResidency.Size = new System.Drawing.Size(260, 27);
            this.cboDP3CitizensProofOfPrimaryResidency.TabIndex = 21;
            // lblDP3CitizensProofOfPrimaryResidency
            this.lblDP3CitizensProofOfPrimaryResidency.AutoSize = true;
            this.lblDP3CitizensProofOfPrimaryResidency.Location = new System.Drawing.Point(223, 70);
            this.lblDP3CitizensProofOfPrimaryResidency.Name = "lblDP3CitizensProofOfPrimaryResidency";
            this.lblDP3CitizensProofOfPrimaryResidency.Size = new System.Drawing.Size(241, 19);
            this.lblDP3CitizensProofOfPrimaryResidency.TabIndex = 20;
            this.lblDP3CitizensProofOfPrimaryResidency.Text = "For DP3 Proof of Primary Residency:";
            // lblCitizensAgentCode
            this.lblCitizensAgentCode.AutoSize = true;
            this.lblCitizensAgentCode.Location = new System.Drawing.Point(346, 136);
            this.lblCitizensAgentCode.Name = "lblCitizensAgentCode";
            this.lblCitizensAgentCode.Size = new System.Drawing.Size(88, 19);
            this.lblCitizensAgentCode.TabIndex = 19;
            this.lblCitizensAgentCode.Text = "Agent Code:";
            // txtCitizensAgentCode
            this.txtCitizensAgentCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCitizensAgentCode.Location = new System.Drawing.Point(446, 128);
            this.txtCitizensAgentCode.MaxLength = 150;
            this.txtCitizensAgentCode.Name = "txtCitizensAgentCode";
            this.txtCitizensAgentCode.Size = new System.Drawing.Size(248, 27);
            this.txtCitizensAgentCode.TabIndex = 18;
            // txtCitizensAgentName
            this.txtCitizensAgentName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCitizensAgentName.Location = new System.Drawing.Point(446, 95);
            this.txtCitizensAgentName.MaxLength = 5;
            this.txtCitizensAgentName.Name = "txtCitizensAgentName";
            this.txtCitizensAgentName.Size = new System.Drawing.Size(248, 27);
            this.txtCitizensAgentName.TabIndex = 16;
            // lblCitizensAgentName
            this.lblCitizensAgentName.AutoSize = true;
            this.lblCitizensAgentName.Location = new System.Drawing.Point(341, 103);
            this.lblCitizensAgentName.Name = "lblCitizensAgentName";
            this.lblCitizensAgentName.Size = new System.Drawing.Size(93, 19);
            this.lblCitizensAgentName.TabIndex = 17;
            this.lblCitizensAgentName.Text = "Agent Name:";
            // cboCitizensProofOfPrimaryResidency
            this.cboCitizensProofOfPrimaryResidency.FormattingEnabled = true;
            this.cboCitizensProofOfPrimaryResidency.Items.AddRange(new object[] {
            "Homestead Exemption",
            "None",
            "Redacted Florida Drivers License",
            "Redacted Florida Identification Card",
            "Redacted Military Orders",
            "Vehicle Registration",
            "Voter Registration"});
            this.cboCitizensProofOfPrimaryResidency.Location = new System.Drawing.Point(471, 33);
            this.cboCitizensProofOfPrimaryResidency.Name = "cboCitizensProofOfPrimaryResidency";
            this.cboCitizensProofOfPrimaryResidency.Size = new System.Drawing.Size(260, 27);
            this.cboCitizensProofOfPrimaryResidency.TabIndex = 11;
            // lblHO3CitizensProofOfPrimaryResidency
            this.lblHO3CitizensProofOfPrimaryResidency.AutoSize = true;
            this.lblHO3CitizensProofOfPrimaryResidency.Location = new System.Drawing.Point(223, 36);
            this.lblHO3CitizensProofOfPrimaryResidency.Name = "lblHO3CitizensProofOfPrimaryResidency";
            this.lblHO3CitizensProofOfPrimaryResidency.Size = new System.Drawing.Size(244, 19);
            this.lblHO3CitizensProofOfPrimaryResidency.TabIndex = 10;
            this.lblHO3CitizensProofOfPrimaryResidency.Text = "For HO3 Proof of Primary Residency:";
            // tabPageCarrierDefaultsHomeClearinghouse
            this.tabPageCarrierDefaultsHomeClearinghouse.Controls.Add(this.txtClearinghouseAgentOfRecord);
            this.tabPageCarrierDefaultsHomeClearinghouse.Controls.Add(this.lblClearinghouseAgentOfRecord);
            this.tabPageCarrierDefaultsHomeClearinghouse.Controls.Add(this.chkBoxClearinghouseMaxSessionOverride);
            this.tabPageCarrierDefaultsHomeClearinghouse.Location = new System.Drawing.Point(4, 154);
            this.tabPageCarrierDefaultsHomeClearinghouse.Name = "tabPageCarrierDefaultsHomeClearinghouse";
            this.tabPageCarrierDefaultsHomeClearinghouse.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCarrierDefaultsHomeClearinghouse.Size = new System.Drawing.Size(1014, 627);
            this.tabPageCarrierDefaultsHomeClearinghouse.TabIndex = 102;
            this.tabPageCarrierDefaultsHomeClearinghouse.Text = "Clearinghouse";
            this.tabPageCarrierDefaultsHomeClearinghouse.UseVisualStyleBackColor = true;
            // txtClearinghouseAgentOfRecord
            this.txtClearinghouseAgentOfRecord.Location = new System.Drawing.Point(182, 78);
            this.txtClearinghouseAgentOfRecord.Name = "txtClearinghouseAgentOfRecord";
            this.txtClearinghouseAgentOfRecord.ReadOnly = true;
            this.txtClearinghouseAgentOfRecord.Size = new System.Drawing.Size(230, 27);
            this.txtClearinghouseAgentOfRecord.TabIndex = 220;
            // lblClearinghouseAgentOfRecord
            this.lblClearinghouseAgentOfRecord.AutoSize = true;
            this.lblClearinghouseAgentOfRecord.Location = new System.Drawing.Point(35, 78);
            this.lblClearinghouseAgentOfRecord.Name = "lblClearinghouseAgentOfRecord";
            this.lblClearinghouseAgentOfRecord.Size = new System.Drawing.Size(117, 19);
            this.lblClearinghouseAgentOfRecord.TabIndex = 8;
            this.lblClearinghouseAgentOfRecord.Text = "Agent of Record:";
            // chkBoxClearinghouseMaxSessionOverride
            this.chkBoxClearinghouseMaxSessionOverride.AutoSize = true;
            this.chkBoxClearinghouseMaxSessionOverride.Location = new System.Drawing.Point(39, 40);
            this.chkBoxClearinghouseMaxSessionOverride.Name = "chkBoxClearinghouseMaxSessionOverride";
            this.chkBoxClearinghouseMaxSessionOverride.Size = new System.Drawing.Size(822, 23);
            this.chkBoxClearinghouseMaxSessionOverride.TabIndex = 0;
        }
    }
}
