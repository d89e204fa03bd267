using System;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormCarrierDefaults : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lays out the tab pages from Columbia Lloyds to Hawksoft.
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // tabPageColumbiaLloyds
            // 
            this.tabPageColumbiaLloyds.AutoScroll = true;
            this.tabPageColumbiaLloyds.Controls.Add(this.lblColumbiaLloydsTVCoverageAmount);
            this.tabPageColumbiaLloyds.Controls.Add(this.txtColumbiaLloydsTVCoverageAmount);
            this.tabPageColumbiaLloyds.Controls.Add(this.cboColumbiaLloydsRoofCosmetic);
            this.tabPageColumbiaLloyds.Controls.Add(this.cboColumbiaLloydsIncreaseLimits);
            this.tabPageColumbiaLloyds.Controls.Add(this.cboColumbiaLloydsGlassCoverage);
            this.tabPageColumbiaLloyds.Controls.Add(this.cboColumbiaLloydsTVCoverage);
            this.tabPageColumbiaLloyds.Controls.Add(this.lblColumbiaLloydsIncreaseLimits);
            this.tabPageColumbiaLloyds.Controls.Add(this.lblColumbiaLloydsRoofCosmetic);
            this.tabPageColumbiaLloyds.Controls.Add(this.lblColumbiaLloydsGlassCoverage);
            this.tabPageColumbiaLloyds.Controls.Add(this.lblColumbiaLloydsTV);
            this.tabPageColumbiaLloyds.Location = new System.Drawing.Point(4, 154);
            this.tabPageColumbiaLloyds.Name = "tabPageColumbiaLloyds";
            this.tabPageColumbiaLloyds.Size = new System.Drawing.Size(1014, 627);
            this.tabPageColumbiaLloyds.TabIndex = 31;
            this.tabPageColumbiaLloyds.Text = "Columbia Lloyds";
            this.tabPageColumbiaLloyds.UseVisualStyleBackColor = true;
            // 
            // lblColumbiaLloydsTVCoverageAmount
            // 
            this.lblColumbiaLloydsTVCoverageAmount.AutoSize = true;
            this.lblColumbiaLloydsTVCoverageAmount.Location = new System.Drawing.Point(11, 15);
            this.lblColumbiaLloydsTVCoverageAmount.Name = "lblColumbiaLloydsTVCoverageAmount";
            this.lblColumbiaLloydsTVCoverageAmount.Size = new System.Drawing.Size(300, 19);
            this.lblColumbiaLloydsTVCoverageAmount.TabIndex = 0;
            this.lblColumbiaLloydsTVCoverageAmount.Text = "TV Coverage Amount:";
            // 
            // txtColumbiaLloydsTVCoverageAmount
            // 
            this.txtColumbiaLloydsTVCoverageAmount.Location = new System.Drawing.Point(350, 15);
            this.txtColumbiaLloydsTVCoverageAmount.Name = "txtColumbiaLloydsTVCoverageAmount";
            this.txtColumbiaLloydsTVCoverageAmount.Size = new System.Drawing.Size(121, 27);
            this.txtColumbiaLloydsTVCoverageAmount.TabIndex = 1;
            // 
            // lblColumbiaLloydsRoofCosmetic
            // 
            this.lblColumbiaLloydsRoofCosmetic.AutoSize = true;
            this.lblColumbiaLloydsRoofCosmetic.Location = new System.Drawing.Point(11, 49);
            this.lblColumbiaLloydsRoofCosmetic.Name = "lblColumbiaLloydsRoofCosmetic";
            this.lblColumbiaLloydsRoofCosmetic.Size = new System.Drawing.Size(300, 19);
            this.lblColumbiaLloydsRoofCosmetic.TabIndex = 2;
            this.lblColumbiaLloydsRoofCosmetic.Text = "Roof Cosmetic:";
            // 
            // cboColumbiaLloydsRoofCosmetic
            // 
            this.cboColumbiaLloydsRoofCosmetic.FormattingEnabled = true;
            this.cboColumbiaLloydsRoofCosmetic.Location = new System.Drawing.Point(350, 49);
            this.cboColumbiaLloydsRoofCosmetic.Name = "cboColumbiaLloydsRoofCosmetic";
            this.cboColumbiaLloydsRoofCosmetic.Size = new System.Drawing.Size(121, 27);
            this.cboColumbiaLloydsRoofCosmetic.TabIndex = 3;
            // 
            // lblColumbiaLloydsIncreaseLimits
            // 
            this.lblColumbiaLloydsIncreaseLimits.AutoSize = true;
            this.lblColumbiaLloydsIncreaseLimits.Location = new System.Drawing.Point(11, 83);
            this.lblColumbiaLloydsIncreaseLimits.Name = "lblColumbiaLloydsIncreaseLimits";
            this.lblColumbiaLloydsIncreaseLimits.Size = new System.Drawing.Size(300, 19);
            this.lblColumbiaLloydsIncreaseLimits.TabIndex = 4;
            this.lblColumbiaLloydsIncreaseLimits.Text = "Increase Limits:";
            // 
            // cboColumbiaLloydsIncreaseLimits
            // 
            this.cboColumbiaLloydsIncreaseLimits.FormattingEnabled = true;
            this.cboColumbiaLloydsIncreaseLimits.Location = new System.Drawing.Point(350, 83);
            this.cboColumbiaLloydsIncreaseLimits.Name = "cboColumbiaLloydsIncreaseLimits";
            this.cboColumbiaLloydsIncreaseLimits.Size = new System.Drawing.Size(121, 27);
            this.cboColumbiaLloydsIncreaseLimits.TabIndex = 5;
            // 
            // lblColumbiaLloydsGlassCoverage
            // 
            this.lblColumbiaLloydsGlassCoverage.AutoSize = true;
            this.lblColumbiaLloydsGlassCoverage.Location = new System.Drawing.Point(11, 117);
            this.lblColumbiaLloydsGlassCoverage.Name = "lblColumbiaLloydsGlassCoverage";
            this.lblColumbiaLloydsGlassCoverage.Size = new System.Drawing.Size(300, 19);
            this.lblColumbiaLloydsGlassCoverage.TabIndex = 6;
            this.lblColumbiaLloydsGlassCoverage.Text = "Glass Coverage:";
            // 
            // cboColumbiaLloydsGlassCoverage
            // 
            this.cboColumbiaLloydsGlassCoverage.FormattingEnabled = true;
            this.cboColumbiaLloydsGlassCoverage.Location = new System.Drawing.Point(350, 117);
            this.cboColumbiaLloydsGlassCoverage.Name = "cboColumbiaLloydsGlassCoverage";
            this.cboColumbiaLloydsGlassCoverage.Size = new System.Drawing.Size(121, 27);
            this.cboColumbiaLloydsGlassCoverage.TabIndex = 7;
            // 
            // cboColumbiaLloydsTVCoverage
            // 
            this.cboColumbiaLloydsTVCoverage.FormattingEnabled = true;
            this.cboColumbiaLloydsTVCoverage.Location = new System.Drawing.Point(11, 151);
            this.cboColumbiaLloydsTVCoverage.Name = "cboColumbiaLloydsTVCoverage";
            this.cboColumbiaLloydsTVCoverage.Size = new System.Drawing.Size(121, 27);
            this.cboColumbiaLloydsTVCoverage.TabIndex = 8;
            // 
            // lblColumbiaLloydsTV
            // 
            this.lblColumbiaLloydsTV.Location = new System.Drawing.Point(11, 185);
            this.lblColumbiaLloydsTV.Name = "lblColumbiaLloydsTV";
            this.lblColumbiaLloydsTV.Size = new System.Drawing.Size(800, 23);
            this.lblColumbiaLloydsTV.TabIndex = 9;
            this.lblColumbiaLloydsTV.Text = "TV:";
            // 
            // tabPageEdisonFLPenOvation
            // 
            this.tabPageEdisonFLPenOvation.AutoScroll = true;
            this.tabPageEdisonFLPenOvation.Controls.Add(this.lblEdisonPackageMsg);
            this.tabPageEdisonFLPenOvation.Controls.Add(this.chkFloridaPeninsulaUseWebSite);
            this.tabPageEdisonFLPenOvation.Controls.Add(this.chkEdisonUseWebSite);
            this.tabPageEdisonFLPenOvation.Controls.Add(this.chkOvationUseWebSite);
            this.tabPageEdisonFLPenOvation.Controls.Add(this.chkEdisonHFPackageOnly);
            this.tabPageEdisonFLPenOvation.Controls.Add(this.cboEdisonPackage);
            this.tabPageEdisonFLPenOvation.Controls.Add(this.lblEdisonPackage);
            this.tabPageEdisonFLPenOvation.Location = new System.Drawing.Point(4, 154);
            this.tabPageEdisonFLPenOvation.Name = "tabPageEdisonFLPenOvation";
            this.tabPageEdisonFLPenOvation.Size = new System.Drawing.Size(1014, 627);
            this.tabPageEdisonFLPenOvation.TabIndex = 32;
            this.tabPageEdisonFLPenOvation.Text = "Edison / FL Peninsula / Ovation";
            this.tabPageEdisonFLPenOvation.UseVisualStyleBackColor = true;
            // 
            // lblEdisonPackage
            // 
            this.lblEdisonPackage.AutoSize = true;
            this.lblEdisonPackage.Location = new System.Drawing.Point(11, 15);
            this.lblEdisonPackage.Name = "lblEdisonPackage";
            this.lblEdisonPackage.Size = new System.Drawing.Size(300, 19);
            this.lblEdisonPackage.TabIndex = 0;
            this.lblEdisonPackage.Text = "Package:";
            // 
            // cboEdisonPackage
            // 
            this.cboEdisonPackage.FormattingEnabled = true;
            this.cboEdisonPackage.Location = new System.Drawing.Point(350, 15);
            this.cboEdisonPackage.Name = "cboEdisonPackage";
            this.cboEdisonPackage.Size = new System.Drawing.Size(121, 27);
            this.cboEdisonPackage.TabIndex = 1;
            // 
            // lblEdisonPackageMsg
            // 
            this.lblEdisonPackageMsg.Location = new System.Drawing.Point(11, 49);
            this.lblEdisonPackageMsg.Name = "lblEdisonPackageMsg";
            this.lblEdisonPackageMsg.Size = new System.Drawing.Size(800, 23);
            this.lblEdisonPackageMsg.TabIndex = 2;
            this.lblEdisonPackageMsg.Text = "";
            // 
            // chkFloridaPeninsulaUseWebSite
            // 
            this.chkFloridaPeninsulaUseWebSite.AutoSize = true;
            this.chkFloridaPeninsulaUseWebSite.Location = new System.Drawing.Point(11, 83);
            this.chkFloridaPeninsulaUseWebSite.Name = "chkFloridaPeninsulaUseWebSite";
            this.chkFloridaPeninsulaUseWebSite.Size = new System.Drawing.Size(500, 23);
            this.chkFloridaPeninsulaUseWebSite.TabIndex = 3;
            this.chkFloridaPeninsulaUseWebSite.Text = "Use Florida Peninsula Web Site";
            this.chkFloridaPeninsulaUseWebSite.UseVisualStyleBackColor = true;
            // 
            // chkEdisonUseWebSite
            // 
            this.chkEdisonUseWebSite.AutoSize = true;
            this.chkEdisonUseWebSite.Location = new System.Drawing.Point(11, 117);
            this.chkEdisonUseWebSite.Name = "chkEdisonUseWebSite";
            this.chkEdisonUseWebSite.Size = new System.Drawing.Size(500, 23);
            this.chkEdisonUseWebSite.TabIndex = 4;
            this.chkEdisonUseWebSite.Text = "Use Edison Web Site";
            this.chkEdisonUseWebSite.UseVisualStyleBackColor = true;
            // 
            // chkOvationUseWebSite
            // 
            this.chkOvationUseWebSite.AutoSize = true;
            this.chkOvationUseWebSite.Location = new System.Drawing.Point(11, 151);
            this.chkOvationUseWebSite.Name = "chkOvationUseWebSite";
            this.chkOvationUseWebSite.Size = new System.Drawing.Size(500, 23);
            this.chkOvationUseWebSite.TabIndex = 5;
            this.chkOvationUseWebSite.Text = "Use Ovation Web Site";
            this.chkOvationUseWebSite.UseVisualStyleBackColor = true;
            // 
            // chkEdisonHFPackageOnly
            // 
            this.chkEdisonHFPackageOnly.AutoSize = true;
            this.chkEdisonHFPackageOnly.Location = new System.Drawing.Point(11, 185);
            this.chkEdisonHFPackageOnly.Name = "chkEdisonHFPackageOnly";
            this.chkEdisonHFPackageOnly.Size = new System.Drawing.Size(500, 23);
            this.chkEdisonHFPackageOnly.TabIndex = 6;
            this.chkEdisonHFPackageOnly.Text = "HF Package Only";
            this.chkEdisonHFPackageOnly.UseVisualStyleBackColor = true;
            // 
            // tabPageFloridaFamily
            // 
            this.tabPageFloridaFamily.AutoScroll = true;
            this.tabPageFloridaFamily.Controls.Add(this.chkFloridaFamilyHFPackageOnly);
            this.tabPageFloridaFamily.Controls.Add(this.cboFloridaFamilyPlusPackage);
            this.tabPageFloridaFamily.Controls.Add(this.lblFloridaFamilyPlusPackage);
            this.tabPageFloridaFamily.Controls.Add(this.cboFloridaFamilyInflationGuard);
            this.tabPageFloridaFamily.Controls.Add(this.lblFloridaFamilyInflationGuard);
            this.tabPageFloridaFamily.Controls.Add(this.lblFloridaFamilyAPIMsg);
            this.tabPageFloridaFamily.Controls.Add(this.chkFloridaFamilyUseSite);
            this.tabPageFloridaFamily.Location = new System.Drawing.Point(4, 154);
            this.tabPageFloridaFamily.Name = "tabPageFloridaFamily";
            this.tabPageFloridaFamily.Size = new System.Drawing.Size(1014, 627);
            this.tabPageFloridaFamily.TabIndex = 33;
            this.tabPageFloridaFamily.Text = "Florida Family";
            this.tabPageFloridaFamily.UseVisualStyleBackColor = true;
            // 
            // lblFloridaFamilyPlusPackage
            // 
            this.lblFloridaFamilyPlusPackage.AutoSize = true;
            this.lblFloridaFamilyPlusPackage.Location = new System.Drawing.Point(11, 15);
            this.lblFloridaFamilyPlusPackage.Name = "lblFloridaFamilyPlusPackage";
            this.lblFloridaFamilyPlusPackage.Size = new System.Drawing.Size(300, 19);
            this.lblFloridaFamilyPlusPackage.TabIndex = 0;
            this.lblFloridaFamilyPlusPackage.Text = "Plus Package:";
            // 
            // cboFloridaFamilyPlusPackage
            // 
            this.cboFloridaFamilyPlusPackage.FormattingEnabled = true;
            this.cboFloridaFamilyPlusPackage.Location = new System.Drawing.Point(350, 15);
            this.cboFloridaFamilyPlusPackage.Name = "cboFloridaFamilyPlusPackage";
            this.cboFloridaFamilyPlusPackage.Size = new System.Drawing.Size(121, 27);
            this.cboFloridaFamilyPlusPackage.TabIndex = 1;
            // 
            // lblFloridaFamilyInflationGuard
            // 
            this.lblFloridaFamilyInflationGuard.AutoSize = true;
            this.lblFloridaFamilyInflationGuard.Location = new System.Drawing.Point(11, 49);
            this.lblFloridaFamilyInflationGuard.Name = "lblFloridaFamilyInflationGuard";
            this.lblFloridaFamilyInflationGuard.Size = new System.Drawing.Size(300, 19);
            this.lblFloridaFamilyInflationGuard.TabIndex = 2;
            this.lblFloridaFamilyInflationGuard.Text = "Inflation Guard:";
            // 
            // cboFloridaFamilyInflationGuard
            // 
            this.cboFloridaFamilyInflationGuard.FormattingEnabled = true;
            this.cboFloridaFamilyInflationGuard.Location = new System.Drawing.Point(350, 49);
            this.cboFloridaFamilyInflationGuard.Name = "cboFloridaFamilyInflationGuard";
            this.cboFloridaFamilyInflationGuard.Size = new System.Drawing.Size(121, 27);
            this.cboFloridaFamilyInflationGuard.TabIndex = 3;
            // 
            // chkFloridaFamilyHFPackageOnly
            // 
            this.chkFloridaFamilyHFPackageOnly.AutoSize = true;
            this.chkFloridaFamilyHFPackageOnly.Location = new System.Drawing.Point(11, 83);
            this.chkFloridaFamilyHFPackageOnly.Name = "chkFloridaFamilyHFPackageOnly";
            this.chkFloridaFamilyHFPackageOnly.Size = new System.Drawing.Size(500, 23);
            this.chkFloridaFamilyHFPackageOnly.TabIndex = 4;
            this.chkFloridaFamilyHFPackageOnly.Text = "HF Package Only";
            this.chkFloridaFamilyHFPackageOnly.UseVisualStyleBackColor = true;
            // 
            // lblFloridaFamilyAPIMsg
            // 
            this.lblFloridaFamilyAPIMsg.Location = new System.Drawing.Point(11, 117);
            this.lblFloridaFamilyAPIMsg.Name = "lblFloridaFamilyAPIMsg";
            this.lblFloridaFamilyAPIMsg.Size = new System.Drawing.Size(800, 23);
            this.lblFloridaFamilyAPIMsg.TabIndex = 5;
            this.lblFloridaFamilyAPIMsg.Text = "";
            // 
            // chkFloridaFamilyUseSite
            // 
            this.chkFloridaFamilyUseSite.AutoSize = true;
            this.chkFloridaFamilyUseSite.Location = new System.Drawing.Point(11, 151);
            this.chkFloridaFamilyUseSite.Name = "chkFloridaFamilyUseSite";
            this.chkFloridaFamilyUseSite.Size = new System.Drawing.Size(500, 23);
            this.chkFloridaFamilyUseSite.TabIndex = 6;
            this.chkFloridaFamilyUseSite.Text = "Use Florida Family Web Site";
            this.chkFloridaFamilyUseSite.UseVisualStyleBackColor = true;
            // 
            // tabPageForemostStar
            // 
            this.tabPageForemostStar.AutoScroll = true;
            this.tabPageForemostStar.Controls.Add(this.cboForemostSCWindHail);
            this.tabPageForemostStar.Controls.Add(this.lblForemostSCWindHail);
            this.tabPageForemostStar.Controls.Add(this.btnForemostStarClear);
            this.tabPageForemostStar.Controls.Add(this.lblForemostProducerFormat);
            this.tabPageForemostStar.Controls.Add(this.txtForemostProducer);
            this.tabPageForemostStar.Controls.Add(this.lblForemostProducer);
            this.tabPageForemostStar.Location = new System.Drawing.Point(4, 154);
            this.tabPageForemostStar.Name = "tabPageForemostStar";
            this.tabPageForemostStar.Size = new System.Drawing.Size(1014, 627);
            this.tabPageForemostStar.TabIndex = 34;
            this.tabPageForemostStar.Text = "Foremost Star";
            this.tabPageForemostStar.UseVisualStyleBackColor = true;
            // 
            // lblForemostSCWindHail
            // 
            this.lblForemostSCWindHail.AutoSize = true;
            this.lblForemostSCWindHail.Location = new System.Drawing.Point(11, 15);
            this.lblForemostSCWindHail.Name = "lblForemostSCWindHail";
            this.lblForemostSCWindHail.Size = new System.Drawing.Size(300, 19);
            this.lblForemostSCWindHail.TabIndex = 0;
            this.lblForemostSCWindHail.Text = "SC Wind Hail:";
            // 
            // cboForemostSCWindHail
            // 
            this.cboForemostSCWindHail.FormattingEnabled = true;
            this.cboForemostSCWindHail.Location = new System.Drawing.Point(350, 15);
            this.cboForemostSCWindHail.Name = "cboForemostSCWindHail";
            this.cboForemostSCWindHail.Size = new System.Drawing.Size(121, 27);
            this.cboForemostSCWindHail.TabIndex = 1;
            // 
            // lblForemostProducer
            // 
            this.lblForemostProducer.AutoSize = true;
            this.lblForemostProducer.Location = new System.Drawing.Point(11, 49);
            this.lblForemostProducer.Name = "lblForemostProducer";
            this.lblForemostProducer.Size = new System.Drawing.Size(300, 19);
            this.lblForemostProducer.TabIndex = 2;
            this.lblForemostProducer.Text = "Producer:";
            // 
            // txtForemostProducer
            // 
            this.txtForemostProducer.Location = new System.Drawing.Point(350, 49);
            this.txtForemostProducer.Name = "txtForemostProducer";
            this.txtForemostProducer.Size = new System.Drawing.Size(121, 27);
            this.txtForemostProducer.TabIndex = 3;
            // 
            // btnForemostStarClear
            // 
            this.btnForemostStarClear.Location = new System.Drawing.Point(480, 49);
            this.btnForemostStarClear.Name = "btnForemostStarClear";
            this.btnForemostStarClear.Size = new System.Drawing.Size(75, 28);
            this.btnForemostStarClear.TabIndex = 4;
            this.btnForemostStarClear.Text = "Clear";
            this.btnForemostStarClear.UseVisualStyleBackColor = true;
            this.btnForemostStarClear.Click += new System.EventHandler(this.btnForemostStarClear_Click);
            // 
            // lblForemostProducerFormat
            // 
            this.lblForemostProducerFormat.Location = new System.Drawing.Point(11, 83);
            this.lblForemostProducerFormat.Name = "lblForemostProducerFormat";
            this.lblForemostProducerFormat.Size = new System.Drawing.Size(800, 23);
            this.lblForemostProducerFormat.TabIndex = 5;
            this.lblForemostProducerFormat.Text = "";
            // 
            // tabPageFrontline
            // 
            this.tabPageFrontline.AutoScroll = true;
            this.tabPageFrontline.Controls.Add(this.cboFrontlineStepdownDeductible);
            this.tabPageFrontline.Controls.Add(this.lblFrontlineStepdownDeductible);
            this.tabPageFrontline.Controls.Add(this.lblFrontlineWaterHeaterType);
            this.tabPageFrontline.Controls.Add(this.cboFrontlineWaterHeaterType);
            this.tabPageFrontline.Controls.Add(this.lblFrontlinePCMsg);
            this.tabPageFrontline.Controls.Add(this.lnlFrontlinePloicyWriterFormat);
            this.tabPageFrontline.Controls.Add(this.chkFrontlineUseWebSite);
            this.tabPageFrontline.Controls.Add(this.lblFrontlineUseWebSite2);
            this.tabPageFrontline.Controls.Add(this.lblFrontlineUseWebSite1);
            this.tabPageFrontline.Controls.Add(this.chkFrontlineHFPackageOnly);
            this.tabPageFrontline.Controls.Add(this.txtFrontlinePolicyWriter);
            this.tabPageFrontline.Controls.Add(this.txtFrontlineProducer);
            this.tabPageFrontline.Controls.Add(this.lblFrontlinePolicyWriter);
            this.tabPageFrontline.Controls.Add(this.lblAgentMsg);
            this.tabPageFrontline.Controls.Add(this.lblFrontlineProducer);
            this.tabPageFrontline.Controls.Add(this.cboFrontlineInflation);
            this.tabPageFrontline.Controls.Add(this.lbFrontlineInflation);
            this.tabPageFrontline.Controls.Add(this.cboFrontlinePackage);
            this.tabPageFrontline.Controls.Add(this.lblFrontlinePackage);
            this.tabPageFrontline.Location = new System.Drawing.Point(4, 154);
            this.tabPageFrontline.Name = "tabPageFrontline";
            this.tabPageFrontline.Size = new System.Drawing.Size(1014, 627);
            this.tabPageFrontline.TabIndex = 35;
            this.tabPageFrontline.Text = "Frontline";
            this.tabPageFrontline.UseVisualStyleBackColor = true;
            // 
            // lblFrontlineStepdownDeductible
            // 
            this.lblFrontlineStepdownDeductible.AutoSize = true;
            this.lblFrontlineStepdownDeductible.Location = new System.Drawing.Point(11, 15);
            this.lblFrontlineStepdownDeductible.Name = "lblFrontlineStepdownDeductible";
            this.lblFrontlineStepdownDeductible.Size = new System.Drawing.Size(300, 19);
            this.lblFrontlineStepdownDeductible.TabIndex = 0;
            this.lblFrontlineStepdownDeductible.Text = "Stepdown Deductible:";
            // 
            // cboFrontlineStepdownDeductible
            // 
            this.cboFrontlineStepdownDeductible.FormattingEnabled = true;
            this.cboFrontlineStepdownDeductible.Location = new System.Drawing.Point(350, 15);
            this.cboFrontlineStepdownDeductible.Name = "cboFrontlineStepdownDeductible";
            this.cboFrontlineStepdownDeductible.Size = new System.Drawing.Size(121, 27);
            this.cboFrontlineStepdownDeductible.TabIndex = 1;
            // 
            // lblFrontlineWaterHeaterType
            // 
            this.lblFrontlineWaterHeaterType.AutoSize = true;
            this.lblFrontlineWaterHeaterType.Location = new System.Drawing.Point(11, 49);
            this.lblFrontlineWaterHeaterType.Name = "lblFrontlineWaterHeaterType";
            this.lblFrontlineWaterHeaterType.Size = new System.Drawing.Size(300, 19);
            this.lblFrontlineWaterHeaterType.TabIndex = 2;
            this.lblFrontlineWaterHeaterType.Text = "Water Heater Type:";
            // 
            // cboFrontlineWaterHeaterType
            // 
            this.cboFrontlineWaterHeaterType.FormattingEnabled = true;
            this.cboFrontlineWaterHeaterType.Location = new System.Drawing.Point(350, 49);
            this.cboFrontlineWaterHeaterType.Name = "cboFrontlineWaterHeaterType";
            this.cboFrontlineWaterHeaterType.Size = new System.Drawing.Size(121, 27);
            this.cboFrontlineWaterHeaterType.TabIndex = 3;
            // 
            // lblFrontlinePolicyWriter
            // 
            this.lblFrontlinePolicyWriter.AutoSize = true;
            this.lblFrontlinePolicyWriter.Location = new System.Drawing.Point(11, 83);
            this.lblFrontlinePolicyWriter.Name = "lblFrontlinePolicyWriter";
            this.lblFrontlinePolicyWriter.Size = new System.Drawing.Size(300, 19);
            this.lblFrontlinePolicyWriter.TabIndex = 4;
            this.lblFrontlinePolicyWriter.Text = "Policy Writer:";
            // 
            // txtFrontlinePolicyWriter
            // 
            this.txtFrontlinePolicyWriter.Location = new System.Drawing.Point(350, 83);
            this.txtFrontlinePolicyWriter.Name = "txtFrontlinePolicyWriter";
            this.txtFrontlinePolicyWriter.Size = new System.Drawing.Size(121, 27);
            this.txtFrontlinePolicyWriter.TabIndex = 5;
            // 
            // lblFrontlineProducer
            // 
            this.lblFrontlineProducer.AutoSize = true;
            this.lblFrontlineProducer.Location = new System.Drawing.Point(11, 117);
            this.lblFrontlineProducer.Name = "lblFrontlineProducer";
            this.lblFrontlineProducer.Size = new System.Drawing.Size(300, 19);
            this.lblFrontlineProducer.TabIndex = 6;
            this.lblFrontlineProducer.Text = "Producer:";
            // 
            // txtFrontlineProducer
            // 
            this.txtFrontlineProducer.Location = new System.Drawing.Point(350, 117);
            this.txtFrontlineProducer.Name = "txtFrontlineProducer";
            this.txtFrontlineProducer.Size = new System.Drawing.Size(121, 27);
            this.txtFrontlineProducer.TabIndex = 7;
            // 
            // lbFrontlineInflation
            // 
            this.lbFrontlineInflation.AutoSize = true;
            this.lbFrontlineInflation.Location = new System.Drawing.Point(11, 151);
            this.lbFrontlineInflation.Name = "lbFrontlineInflation";
            this.lbFrontlineInflation.Size = new System.Drawing.Size(300, 19);
            this.lbFrontlineInflation.TabIndex = 8;
            this.lbFrontlineInflation.Text = "Inflation:";
            // 
            // cboFrontlineInflation
            // 
            this.cboFrontlineInflation.FormattingEnabled = true;
            this.cboFrontlineInflation.Location = new System.Drawing.Point(350, 151);
            this.cboFrontlineInflation.Name = "cboFrontlineInflation";
            this.cboFrontlineInflation.Size = new System.Drawing.Size(121, 27);
            this.cboFrontlineInflation.TabIndex = 9;
            // 
            // lblFrontlinePackage
            // 
            this.lblFrontlinePackage.AutoSize = true;
            this.lblFrontlinePackage.Location = new System.Drawing.Point(11, 185);
            this.lblFrontlinePackage.Name = "lblFrontlinePackage";
            this.lblFrontlinePackage.Size = new System.Drawing.Size(300, 19);
            this.lblFrontlinePackage.TabIndex = 10;
            this.lblFrontlinePackage.Text = "Package:";
            // 
            // cboFrontlinePackage
            // 
            this.cboFrontlinePackage.FormattingEnabled = true;
            this.cboFrontlinePackage.Location = new System.Drawing.Point(350, 185);
            this.cboFrontlinePackage.Name = "cboFrontlinePackage";
            this.cboFrontlinePackage.Size = new System.Drawing.Size(121, 27);
            this.cboFrontlinePackage.TabIndex = 11;
            // 
            // lblFrontlinePCMsg
            // 
            this.lblFrontlinePCMsg.Location = new System.Drawing.Point(11, 219);
            this.lblFrontlinePCMsg.Name = "lblFrontlinePCMsg";
            this.lblFrontlinePCMsg.Size = new System.Drawing.Size(800, 23);
            this.lblFrontlinePCMsg.TabIndex = 12;
            this.lblFrontlinePCMsg.Text = "";
            // 
            // lnlFrontlinePloicyWriterFormat
            // 
            this.lnlFrontlinePloicyWriterFormat.Location = new System.Drawing.Point(11, 253);
            this.lnlFrontlinePloicyWriterFormat.Name = "lnlFrontlinePloicyWriterFormat";
            this.lnlFrontlinePloicyWriterFormat.Size = new System.Drawing.Size(800, 23);
            this.lnlFrontlinePloicyWriterFormat.TabIndex = 13;
            this.lnlFrontlinePloicyWriterFormat.Text = "";
            // 
            // chkFrontlineUseWebSite
            // 
            this.chkFrontlineUseWebSite.AutoSize = true;
            this.chkFrontlineUseWebSite.Location = new System.Drawing.Point(11, 287);
            this.chkFrontlineUseWebSite.Name = "chkFrontlineUseWebSite";
            this.chkFrontlineUseWebSite.Size = new System.Drawing.Size(500, 23);
            this.chkFrontlineUseWebSite.TabIndex = 14;
            this.chkFrontlineUseWebSite.Text = "Use Frontline Web Site";
            this.chkFrontlineUseWebSite.UseVisualStyleBackColor = true;
            // 
            // lblFrontlineUseWebSite2
            // 
            this.lblFrontlineUseWebSite2.Location = new System.Drawing.Point(11, 321);
            this.lblFrontlineUseWebSite2.Name = "lblFrontlineUseWebSite2";
            this.lblFrontlineUseWebSite2.Size = new System.Drawing.Size(800, 23);
            this.lblFrontlineUseWebSite2.TabIndex = 15;
            this.lblFrontlineUseWebSite2.Text = "";
            // 
            // lblFrontlineUseWebSite1
            // 
            this.lblFrontlineUseWebSite1.Location = new System.Drawing.Point(11, 355);
            this.lblFrontlineUseWebSite1.Name = "lblFrontlineUseWebSite1";
            this.lblFrontlineUseWebSite1.Size = new System.Drawing.Size(800, 23);
            this.lblFrontlineUseWebSite1.TabIndex = 16;
            this.lblFrontlineUseWebSite1.Text = "";
            // 
            // chkFrontlineHFPackageOnly
            // 
            this.chkFrontlineHFPackageOnly.AutoSize = true;
            this.chkFrontlineHFPackageOnly.Location = new System.Drawing.Point(11, 389);
            this.chkFrontlineHFPackageOnly.Name = "chkFrontlineHFPackageOnly";
            this.chkFrontlineHFPackageOnly.Size = new System.Drawing.Size(500, 23);
            this.chkFrontlineHFPackageOnly.TabIndex = 17;
            this.chkFrontlineHFPackageOnly.Text = "HF Package Only";
            this.chkFrontlineHFPackageOnly.UseVisualStyleBackColor = true;
            // 
            // lblAgentMsg
            // 
            this.lblAgentMsg.Location = new System.Drawing.Point(11, 423);
            this.lblAgentMsg.Name = "lblAgentMsg";
            this.lblAgentMsg.Size = new System.Drawing.Size(800, 23);
            this.lblAgentMsg.TabIndex = 18;
            this.lblAgentMsg.Text = "";
            // 
            // tabPageGeoVera
            // 
            this.tabPageGeoVera.AutoScroll = true;
            this.tabPageGeoVera.Controls.Add(this.chkGeoVeraRunRCE);
            this.tabPageGeoVera.Controls.Add(this.lblGeoVeraCompanionAutoPolicy);
            this.tabPageGeoVera.Controls.Add(this.cboGeoVeraEletrical);
            this.tabPageGeoVera.Controls.Add(this.cboGeoVeraCompanionAutoPolicy);
            this.tabPageGeoVera.Controls.Add(this.lblGeoVeraEletrical);
            this.tabPageGeoVera.Controls.Add(this.label10);
            this.tabPageGeoVera.Controls.Add(this.btnGeoVeraClear);
            this.tabPageGeoVera.Controls.Add(this.txtGeoVeraAgency);
            this.tabPageGeoVera.Controls.Add(this.lblGeoVeraAgency);
            this.tabPageGeoVera.Controls.Add(this.chkGeoVeraFloodCoverage);
            this.tabPageGeoVera.Controls.Add(this.chkGeoVeraRoofAndMoistureDamageExclusion);
            this.tabPageGeoVera.Controls.Add(this.cboGeoVeraWiring);
            this.tabPageGeoVera.Controls.Add(this.cboGeoVeraLawsuit);
            this.tabPageGeoVera.Controls.Add(this.lblGeoVeraWiring);
            this.tabPageGeoVera.Controls.Add(this.lblGeoVeraLawsuit);
            this.tabPageGeoVera.Controls.Add(this.cboGeoVeraPropertyCondemned);
            this.tabPageGeoVera.Controls.Add(this.lblGeoVeraPropertyCondemned);
            this.tabPageGeoVera.Controls.Add(this.cboGeoVeraLogout);
            this.tabPageGeoVera.Controls.Add(this.lblGeoVeraSigninMsg);
            this.tabPageGeoVera.Controls.Add(this.cboGeoVeraConvertedBuilding);
            this.tabPageGeoVera.Controls.Add(this.lblGeoVeraConvertedBuilding);
            this.tabPageGeoVera.Controls.Add(this.cboGeoVeraOtherStructures);
            this.tabPageGeoVera.Controls.Add(this.cboGeoVeraYearRoundPond);
            this.tabPageGeoVera.Controls.Add(this.lblGeoVeraOtherStructures);
            this.tabPageGeoVera.Controls.Add(this.lblGeoVeraYearRoundPond);
            this.tabPageGeoVera.Controls.Add(this.lblGeoVeraForeclosureBankruptcy);
            this.tabPageGeoVera.Location = new System.Drawing.Point(4, 154);
            this.tabPageGeoVera.Name = "tabPageGeoVera";
            this.tabPageGeoVera.Size = new System.Drawing.Size(1014, 627);
            this.tabPageGeoVera.TabIndex = 36;
            this.tabPageGeoVera.Text = "GeoVera";
            this.tabPageGeoVera.UseVisualStyleBackColor = true;
            // 
            // lblGeoVeraEletrical
            // 
            this.lblGeoVeraEletrical.AutoSize = true;
            this.lblGeoVeraEletrical.Location = new System.Drawing.Point(11, 15);
            this.lblGeoVeraEletrical.Name = "lblGeoVeraEletrical";
            this.lblGeoVeraEletrical.Size = new System.Drawing.Size(300, 19);
            this.lblGeoVeraEletrical.TabIndex = 0;
            this.lblGeoVeraEletrical.Text = "Eletrical:";
            // 
            // cboGeoVeraEletrical
            // 
            this.cboGeoVeraEletrical.FormattingEnabled = true;
            this.cboGeoVeraEletrical.Location = new System.Drawing.Point(350, 15);
            this.cboGeoVeraEletrical.Name = "cboGeoVeraEletrical";
            this.cboGeoVeraEletrical.Size = new System.Drawing.Size(121, 27);
            this.cboGeoVeraEletrical.TabIndex = 1;
            // 
            // lblGeoVeraCompanionAutoPolicy
            // 
            this.lblGeoVeraCompanionAutoPolicy.AutoSize = true;
            this.lblGeoVeraCompanionAutoPolicy.Location = new System.Drawing.Point(11, 49);
            this.lblGeoVeraCompanionAutoPolicy.Name = "lblGeoVeraCompanionAutoPolicy";
            this.lblGeoVeraCompanionAutoPolicy.Size = new System.Drawing.Size(300, 19);
            this.lblGeoVeraCompanionAutoPolicy.TabIndex = 2;
            this.lblGeoVeraCompanionAutoPolicy.Text = "Companion Auto Policy:";
            // 
            // cboGeoVeraCompanionAutoPolicy
            // 
            this.cboGeoVeraCompanionAutoPolicy.FormattingEnabled = true;
            this.cboGeoVeraCompanionAutoPolicy.Location = new System.Drawing.Point(350, 49);
            this.cboGeoVeraCompanionAutoPolicy.Name = "cboGeoVeraCompanionAutoPolicy";
            this.cboGeoVeraCompanionAutoPolicy.Size = new System.Drawing.Size(121, 27);
            this.cboGeoVeraCompanionAutoPolicy.TabIndex = 3;
            // 
            // lblGeoVeraAgency
            // 
            this.lblGeoVeraAgency.AutoSize = true;
            this.lblGeoVeraAgency.Location = new System.Drawing.Point(11, 83);
            this.lblGeoVeraAgency.Name = "lblGeoVeraAgency";
            this.lblGeoVeraAgency.Size = new System.Drawing.Size(300, 19);
            this.lblGeoVeraAgency.TabIndex = 4;
            this.lblGeoVeraAgency.Text = "Agency:";
            // 
            // txtGeoVeraAgency
            // 
            this.txtGeoVeraAgency.Location = new System.Drawing.Point(350, 83);
            this.txtGeoVeraAgency.Name = "txtGeoVeraAgency";
            this.txtGeoVeraAgency.Size = new System.Drawing.Size(121, 27);
            this.txtGeoVeraAgency.TabIndex = 5;
            // 
            // btnGeoVeraClear
            // 
            this.btnGeoVeraClear.Location = new System.Drawing.Point(480, 83);
            this.btnGeoVeraClear.Name = "btnGeoVeraClear";
            this.btnGeoVeraClear.Size = new System.Drawing.Size(75, 28);
            this.btnGeoVeraClear.TabIndex = 6;
            this.btnGeoVeraClear.Text = "Clear";
            this.btnGeoVeraClear.UseVisualStyleBackColor = true;
            this.btnGeoVeraClear.Click += new System.EventHandler(this.btnGeoVeraClear_Click);
            // 
            // lblGeoVeraWiring
            // 
            this.lblGeoVeraWiring.AutoSize = true;
            this.lblGeoVeraWiring.Location = new System.Drawing.Point(11, 117);
            this.lblGeoVeraWiring.Name = "lblGeoVeraWiring";
            this.lblGeoVeraWiring.Size = new System.Drawing.Size(300, 19);
            this.lblGeoVeraWiring.TabIndex = 7;
            this.lblGeoVeraWiring.Text = "Wiring:";
            // 
            // cboGeoVeraWiring
            // 
            this.cboGeoVeraWiring.FormattingEnabled = true;
            this.cboGeoVeraWiring.Location = new System.Drawing.Point(350, 117);
            this.cboGeoVeraWiring.Name = "cboGeoVeraWiring";
            this.cboGeoVeraWiring.Size = new System.Drawing.Size(121, 27);
            this.cboGeoVeraWiring.TabIndex = 8;
            // 
            // lblGeoVeraLawsuit
            // 
            this.lblGeoVeraLawsuit.AutoSize = true;
            this.lblGeoVeraLawsuit.Location = new System.Drawing.Point(11, 151);
            this.lblGeoVeraLawsuit.Name = "lblGeoVeraLawsuit";
            this.lblGeoVeraLawsuit.Size = new System.Drawing.Size(300, 19);
            this.lblGeoVeraLawsuit.TabIndex = 9;
            this.lblGeoVeraLawsuit.Text = "Lawsuit:";
            // 
            // cboGeoVeraLawsuit
            // 
            this.cboGeoVeraLawsuit.FormattingEnabled = true;
            this.cboGeoVeraLawsuit.Location = new System.Drawing.Point(350, 151);
            this.cboGeoVeraLawsuit.Name = "cboGeoVeraLawsuit";
            this.cboGeoVeraLawsuit.Size = new System.Drawing.Size(121, 27);
            this.cboGeoVeraLawsuit.TabIndex = 10;
            // 
            // lblGeoVeraPropertyCondemned
            // 
            this.lblGeoVeraPropertyCondemned.AutoSize = true;
            this.lblGeoVeraPropertyCondemned.Location = new System.Drawing.Point(11, 185);
            this.lblGeoVeraPropertyCondemned.Name = "lblGeoVeraPropertyCondemned";
            this.lblGeoVeraPropertyCondemned.Size = new System.Drawing.Size(300, 19);
            this.lblGeoVeraPropertyCondemned.TabIndex = 11;
            this.lblGeoVeraPropertyCondemned.Text = "Property Condemned:";
            // 
            // cboGeoVeraPropertyCondemned
            // 
            this.cboGeoVeraPropertyCondemned.FormattingEnabled = true;
            this.cboGeoVeraPropertyCondemned.Location = new System.Drawing.Point(350, 185);
            this.cboGeoVeraPropertyCondemned.Name = "cboGeoVeraPropertyCondemned";
            this.cboGeoVeraPropertyCondemned.Size = new System.Drawing.Size(121, 27);
            this.cboGeoVeraPropertyCondemned.TabIndex = 12;
            // 
            // cboGeoVeraLogout
            // 
            this.cboGeoVeraLogout.FormattingEnabled = true;
            this.cboGeoVeraLogout.Location = new System.Drawing.Point(11, 219);
            this.cboGeoVeraLogout.Name = "cboGeoVeraLogout";
            this.cboGeoVeraLogout.Size = new System.Drawing.Size(121, 27);
            this.cboGeoVeraLogout.TabIndex = 13;
            // 
            // lblGeoVeraConvertedBuilding
            // 
            this.lblGeoVeraConvertedBuilding.AutoSize = true;
            this.lblGeoVeraConvertedBuilding.Location = new System.Drawing.Point(11, 253);
            this.lblGeoVeraConvertedBuilding.Name = "lblGeoVeraConvertedBuilding";
            this.lblGeoVeraConvertedBuilding.Size = new System.Drawing.Size(300, 19);
            this.lblGeoVeraConvertedBuilding.TabIndex = 14;
            this.lblGeoVeraConvertedBuilding.Text = "Converted Building:";
            // 
            // cboGeoVeraConvertedBuilding
            // 
            this.cboGeoVeraConvertedBuilding.FormattingEnabled = true;
            this.cboGeoVeraConvertedBuilding.Location = new System.Drawing.Point(350, 253);
            this.cboGeoVeraConvertedBuilding.Name = "cboGeoVeraConvertedBuilding";
            this.cboGeoVeraConvertedBuilding.Size = new System.Drawing.Size(121, 27);
            this.cboGeoVeraConvertedBuilding.TabIndex = 15;
            // 
            // lblGeoVeraOtherStructures
            // 
            this.lblGeoVeraOtherStructures.AutoSize = true;
            this.lblGeoVeraOtherStructures.Location = new System.Drawing.Point(11, 287);
            this.lblGeoVeraOtherStructures.Name = "lblGeoVeraOtherStructures";
            this.lblGeoVeraOtherStructures.Size = new System.Drawing.Size(300, 19);
            this.lblGeoVeraOtherStructures.TabIndex = 16;
            this.lblGeoVeraOtherStructures.Text = "Other Structures:";
            // 
            // cboGeoVeraOtherStructures
            // 
            this.cboGeoVeraOtherStructures.FormattingEnabled = true;
            this.cboGeoVeraOtherStructures.Location = new System.Drawing.Point(350, 287);
            this.cboGeoVeraOtherStructures.Name = "cboGeoVeraOtherStructures";
            this.cboGeoVeraOtherStructures.Size = new System.Drawing.Size(121, 27);
            this.cboGeoVeraOtherStructures.TabIndex = 17;
            // 
            // lblGeoVeraYearRoundPond
            // 
            this.lblGeoVeraYearRoundPond.AutoSize = true;
            this.lblGeoVeraYearRoundPond.Location = new System.Drawing.Point(11, 321);
            this.lblGeoVeraYearRoundPond.Name = "lblGeoVeraYearRoundPond";
            this.lblGeoVeraYearRoundPond.Size = new System.Drawing.Size(300, 19);
            this.lblGeoVeraYearRoundPond.TabIndex = 18;
            this.lblGeoVeraYearRoundPond.Text = "Year Round Pond:";
            // 
            // cboGeoVeraYearRoundPond
            // 
            this.cboGeoVeraYearRoundPond.FormattingEnabled = true;
            this.cboGeoVeraYearRoundPond.Location = new System.Drawing.Point(350, 321);
            this.cboGeoVeraYearRoundPond.Name = "cboGeoVeraYearRoundPond";
            this.cboGeoVeraYearRoundPond.Size = new System.Drawing.Size(121, 27);
            this.cboGeoVeraYearRoundPond.TabIndex = 19;
            // 
            // chkGeoVeraRunRCE
            // 
            this.chkGeoVeraRunRCE.AutoSize = true;
            this.chkGeoVeraRunRCE.Location = new System.Drawing.Point(11, 355);
            this.chkGeoVeraRunRCE.Name = "chkGeoVeraRunRCE";
            this.chkGeoVeraRunRCE.Size = new System.Drawing.Size(500, 23);
            this.chkGeoVeraRunRCE.TabIndex = 20;
            this.chkGeoVeraRunRCE.Text = "Run RCE";
            this.chkGeoVeraRunRCE.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(11, 389);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(800, 23);
            this.label10.TabIndex = 21;
            this.label10.Text = "";
            // 
            // chkGeoVeraFloodCoverage
            // 
            this.chkGeoVeraFloodCoverage.AutoSize = true;
            this.chkGeoVeraFloodCoverage.Location = new System.Drawing.Point(11, 423);
            this.chkGeoVeraFloodCoverage.Name = "chkGeoVeraFloodCoverage";
            this.chkGeoVeraFloodCoverage.Size = new System.Drawing.Size(500, 23);
            this.chkGeoVeraFloodCoverage.TabIndex = 22;
            this.chkGeoVeraFloodCoverage.Text = "Flood Coverage";
            this.chkGeoVeraFloodCoverage.UseVisualStyleBackColor = true;
            // 
            // chkGeoVeraRoofAndMoistureDamageExclusion
            // 
            this.chkGeoVeraRoofAndMoistureDamageExclusion.AutoSize = true;
            this.chkGeoVeraRoofAndMoistureDamageExclusion.Location = new System.Drawing.Point(11, 457);
            this.chkGeoVeraRoofAndMoistureDamageExclusion.Name = "chkGeoVeraRoofAndMoistureDamageExclusion";
            this.chkGeoVeraRoofAndMoistureDamageExclusion.Size = new System.Drawing.Size(500, 23);
            this.chkGeoVeraRoofAndMoistureDamageExclusion.TabIndex = 23;
            this.chkGeoVeraRoofAndMoistureDamageExclusion.Text = "Roof And Moisture Damage Exclusion";
            this.chkGeoVeraRoofAndMoistureDamageExclusion.UseVisualStyleBackColor = true;
            // 
            // lblGeoVeraSigninMsg
            // 
            this.lblGeoVeraSigninMsg.Location = new System.Drawing.Point(11, 491);
            this.lblGeoVeraSigninMsg.Name = "lblGeoVeraSigninMsg";
            this.lblGeoVeraSigninMsg.Size = new System.Drawing.Size(800, 23);
            this.lblGeoVeraSigninMsg.TabIndex = 24;
            this.lblGeoVeraSigninMsg.Text = "";
            // 
            // lblGeoVeraForeclosureBankruptcy
            // 
            this.lblGeoVeraForeclosureBankruptcy.Location = new System.Drawing.Point(11, 525);
            this.lblGeoVeraForeclosureBankruptcy.Name = "lblGeoVeraForeclosureBankruptcy";
            this.lblGeoVeraForeclosureBankruptcy.Size = new System.Drawing.Size(800, 23);
            this.lblGeoVeraForeclosureBankruptcy.TabIndex = 25;
            this.lblGeoVeraForeclosureBankruptcy.Text = "Foreclosure Bankruptcy:";
            // 
            // tabPageGuard
            // 
            this.tabPageGuard.AutoScroll = true;
            this.tabPageGuard.Controls.Add(this.btnGuardCsrClear);
            this.tabPageGuard.Controls.Add(this.txtGuardCsrName);
            this.tabPageGuard.Controls.Add(this.txtGuardProducerName);
            this.tabPageGuard.Controls.Add(this.lblGuardCsr);
            this.tabPageGuard.Controls.Add(this.btnGuardClear);
            this.tabPageGuard.Controls.Add(this.chkGuardHFPackageOnly);
            this.tabPageGuard.Controls.Add(this.lblGuardMFADeliveryMethod);
            this.tabPageGuard.Controls.Add(this.cboGuardMFADeliveryMethod);
            this.tabPageGuard.Controls.Add(this.cboGuardInflationGuard);
            this.tabPageGuard.Controls.Add(this.lblGuardInflationGuard);
            this.tabPageGuard.Controls.Add(this.cboGuardPersonalPropertyPlus);
            this.tabPageGuard.Controls.Add(this.lblGuardPersonalPropertyPlus);
            this.tabPageGuard.Controls.Add(this.lbGuardProducer);
            this.tabPageGuard.Location = new System.Drawing.Point(4, 154);
            this.tabPageGuard.Name = "tabPageGuard";
            this.tabPageGuard.Size = new System.Drawing.Size(1014, 627);
            this.tabPageGuard.TabIndex = 37;
            this.tabPageGuard.Text = "Guard";
            this.tabPageGuard.UseVisualStyleBackColor = true;
            // 
            // lblGuardCsr
            // 
            this.lblGuardCsr.AutoSize = true;
            this.lblGuardCsr.Location = new System.Drawing.Point(11, 15);
            this.lblGuardCsr.Name = "lblGuardCsr";
            this.lblGuardCsr.Size = new System.Drawing.Size(300, 19);
            this.lblGuardCsr.TabIndex = 0;
            this.lblGuardCsr.Text = "Csr:";
            // 
            // txtGuardCsrName
            // 
            this.txtGuardCsrName.Location = new System.Drawing.Point(350, 15);
            this.txtGuardCsrName.Name = "txtGuardCsrName";
            this.txtGuardCsrName.Size = new System.Drawing.Size(121, 27);
            this.txtGuardCsrName.TabIndex = 1;
            // 
            // btnGuardCsrClear
            // 
            this.btnGuardCsrClear.Location = new System.Drawing.Point(480, 15);
            this.btnGuardCsrClear.Name = "btnGuardCsrClear";
            this.btnGuardCsrClear.Size = new System.Drawing.Size(75, 28);
            this.btnGuardCsrClear.TabIndex = 2;
            this.btnGuardCsrClear.Text = "Clear";
            this.btnGuardCsrClear.UseVisualStyleBackColor = true;
            this.btnGuardCsrClear.Click += new System.EventHandler(this.btnGuardCsrClear_Click);
            // 
            // lbGuardProducer
            // 
            this.lbGuardProducer.AutoSize = true;
            this.lbGuardProducer.Location = new System.Drawing.Point(11, 49);
            this.lbGuardProducer.Name = "lbGuardProducer";
            this.lbGuardProducer.Size = new System.Drawing.Size(300, 19);
            this.lbGuardProducer.TabIndex = 3;
            this.lbGuardProducer.Text = "Producer:";
            // 
            // txtGuardProducerName
            // 
            this.txtGuardProducerName.Location = new System.Drawing.Point(350, 49);
            this.txtGuardProducerName.Name = "txtGuardProducerName";
            this.txtGuardProducerName.Size = new System.Drawing.Size(121, 27);
            this.txtGuardProducerName.TabIndex = 4;
            // 
            // btnGuardClear
            // 
            this.btnGuardClear.Location = new System.Drawing.Point(480, 49);
            this.btnGuardClear.Name = "btnGuardClear";
            this.btnGuardClear.Size = new System.Drawing.Size(75, 28);
            this.btnGuardClear.TabIndex = 5;
            this.btnGuardClear.Text = "Clear";
            this.btnGuardClear.UseVisualStyleBackColor = true;
            this.btnGuardClear.Click += new System.EventHandler(this.btnGuardClear_Click);
            // 
            // lblGuardMFADeliveryMethod
            // 
            this.lblGuardMFADeliveryMethod.AutoSize = true;
            this.lblGuardMFADeliveryMethod.Location = new System.Drawing.Point(11, 83);
            this.lblGuardMFADeliveryMethod.Name = "lblGuardMFADeliveryMethod";
            this.lblGuardMFADeliveryMethod.Size = new System.Drawing.Size(300, 19);
            this.lblGuardMFADeliveryMethod.TabIndex = 6;
            this.lblGuardMFADeliveryMethod.Text = "MFA Delivery Method:";
            // 
            // cboGuardMFADeliveryMethod
            // 
            this.cboGuardMFADeliveryMethod.FormattingEnabled = true;
            this.cboGuardMFADeliveryMethod.Location = new System.Drawing.Point(350, 83);
            this.cboGuardMFADeliveryMethod.Name = "cboGuardMFADeliveryMethod";
            this.cboGuardMFADeliveryMethod.Size = new System.Drawing.Size(121, 27);
            this.cboGuardMFADeliveryMethod.TabIndex = 7;
            // 
            // lblGuardInflationGuard
            // 
            this.lblGuardInflationGuard.AutoSize = true;
            this.lblGuardInflationGuard.Location = new System.Drawing.Point(11, 117);
            this.lblGuardInflationGuard.Name = "lblGuardInflationGuard";
            this.lblGuardInflationGuard.Size = new System.Drawing.Size(300, 19);
            this.lblGuardInflationGuard.TabIndex = 8;
            this.lblGuardInflationGuard.Text = "Inflation Guard:";
            // 
            // cboGuardInflationGuard
            // 
            this.cboGuardInflationGuard.FormattingEnabled = true;
            this.cboGuardInflationGuard.Location = new System.Drawing.Point(350, 117);
            this.cboGuardInflationGuard.Name = "cboGuardInflationGuard";
            this.cboGuardInflationGuard.Size = new System.Drawing.Size(121, 27);
            this.cboGuardInflationGuard.TabIndex = 9;
            // 
            // lblGuardPersonalPropertyPlus
            // 
            this.lblGuardPersonalPropertyPlus.AutoSize = true;
            this.lblGuardPersonalPropertyPlus.Location = new System.Drawing.Point(11, 151);
            this.lblGuardPersonalPropertyPlus.Name = "lblGuardPersonalPropertyPlus";
            this.lblGuardPersonalPropertyPlus.Size = new System.Drawing.Size(300, 19);
            this.lblGuardPersonalPropertyPlus.TabIndex = 10;
            this.lblGuardPersonalPropertyPlus.Text = "Personal Property Plus:";
            // 
            // cboGuardPersonalPropertyPlus
            // 
            this.cboGuardPersonalPropertyPlus.FormattingEnabled = true;
            this.cboGuardPersonalPropertyPlus.Location = new System.Drawing.Point(350, 151);
            this.cboGuardPersonalPropertyPlus.Name = "cboGuardPersonalPropertyPlus";
            this.cboGuardPersonalPropertyPlus.Size = new System.Drawing.Size(121, 27);
            this.cboGuardPersonalPropertyPlus.TabIndex = 11;
            // 
            // chkGuardHFPackageOnly
            // 
            this.chkGuardHFPackageOnly.AutoSize = true;
            this.chkGuardHFPackageOnly.Location = new System.Drawing.Point(11, 185);
            this.chkGuardHFPackageOnly.Name = "chkGuardHFPackageOnly";
            this.chkGuardHFPackageOnly.Size = new System.Drawing.Size(500, 23);
            this.chkGuardHFPackageOnly.TabIndex = 12;
            this.chkGuardHFPackageOnly.Text = "HF Package Only";
            this.chkGuardHFPackageOnly.UseVisualStyleBackColor = true;
            // 
            // tabPageHandsFree
            // 
            this.tabPageHandsFree.AutoScroll = true;
            this.tabPageHandsFree.Controls.Add(this.cboHFIEKiller);
            this.tabPageHandsFree.Controls.Add(this.lblHFIEKiller);
            this.tabPageHandsFree.Location = new System.Drawing.Point(4, 154);
            this.tabPageHandsFree.Name = "tabPageHandsFree";
            this.tabPageHandsFree.Size = new System.Drawing.Size(1014, 627);
            this.tabPageHandsFree.TabIndex = 38;
            this.tabPageHandsFree.Text = "Hands Free";
            this.tabPageHandsFree.UseVisualStyleBackColor = true;
            // 
            // lblHFIEKiller
            // 
            this.lblHFIEKiller.AutoSize = true;
            this.lblHFIEKiller.Location = new System.Drawing.Point(11, 15);
            this.lblHFIEKiller.Name = "lblHFIEKiller";
            this.lblHFIEKiller.Size = new System.Drawing.Size(300, 19);
            this.lblHFIEKiller.TabIndex = 0;
            this.lblHFIEKiller.Text = "IE Killer:";
            // 
            // cboHFIEKiller
            // 
            this.cboHFIEKiller.FormattingEnabled = true;
            this.cboHFIEKiller.Location = new System.Drawing.Point(350, 15);
            this.cboHFIEKiller.Name = "cboHFIEKiller";
            this.cboHFIEKiller.Size = new System.Drawing.Size(121, 27);
            this.cboHFIEKiller.TabIndex = 1;
            // 
            // tabPageHawksoft
            // 
            this.tabPageHawksoft.Controls.Add(this.lblHawksoftHdr);
            this.tabPageHawksoft.Controls.Add(this.btnHawksoftResetInstallFolder);
            this.tabPageHawksoft.Controls.Add(this.btnHawksoftSelectInstallFolder);
            this.tabPageHawksoft.Controls.Add(this.btnHawksoftResetExportFolder);
            this.tabPageHawksoft.Controls.Add(this.btnHawksoftSelectExportFolder);
            this.tabPageHawksoft.Controls.Add(this.btnHawksoftResetImportFolder);
            this.tabPageHawksoft.Controls.Add(this.btnHawksoftSelectImportFolder);
            this.tabPageHawksoft.Controls.Add(this.txtHawksoftInstall);
            this.tabPageHawksoft.Controls.Add(this.txtHawksoftExport);
            this.tabPageHawksoft.Controls.Add(this.txtHawksoftImport);
            this.tabPageHawksoft.Controls.Add(this.lblHawksoftInstalled);
            this.tabPageHawksoft.Controls.Add(this.lblHawksoftExport);
            this.tabPageHawksoft.Controls.Add(this.lblHawksoftImport);
            this.tabPageHawksoft.Location = new System.Drawing.Point(4, 154);
            this.tabPageHawksoft.Name = "tabPageHawksoft";
            this.tabPageHawksoft.Size = new System.Drawing.Size(1014, 627);
            this.tabPageHawksoft.TabIndex = 45;
            this.tabPageHawksoft.Text = "Hawksoft";
            this.tabPageHawksoft.UseVisualStyleBackColor = true;
            // 
            // txtHawksoftExport
            // 
            this.txtHawksoftExport.Location = new System.Drawing.Point(7, 150);
            this.txtHawksoftExport.Name = "txtHawksoftExport";
            // 
            // txtHawksoftInstall
            // 
            this.txtHawksoftInstall.Location = new System.Drawing.Point(7, 211);
            this.txtHawksoftInstall.Name = "txtHawksoftInstall";
            this.txtHawksoftInstall.ReadOnly = true;
            this.txtHawksoftInstall.Size = new System.Drawing.Size(515, 27);
            this.txtHawksoftInstall.TabIndex = 4;
            // 
            // btnHawksoftSelectImportFolder
            // 
            this.btnHawksoftSelectImportFolder.Location = new System.Drawing.Point(530, 88);
            this.btnHawksoftSelectImportFolder.Name = "btnHawksoftSelectImportFolder";
            this.btnHawksoftSelectImportFolder.Size = new System.Drawing.Size(84, 29);
            this.btnHawksoftSelectImportFolder.TabIndex = 7;
            this.btnHawksoftSelectImportFolder.Text = "Select";
            this.btnHawksoftSelectImportFolder.UseVisualStyleBackColor = true;
            this.btnHawksoftSelectImportFolder.Click += new System.EventHandler(this.btnHawksoftSelectImportFolder_Click);
            // 
            // btnHawksoftResetImportFolder
            // 
            this.btnHawksoftResetImportFolder.Location = new System.Drawing.Point(620, 88);
            this.btnHawksoftResetImportFolder.Name = "btnHawksoftResetImportFolder";
            this.btnHawksoftResetImportFolder.Size = new System.Drawing.Size(84, 29);
            this.btnHawksoftResetImportFolder.TabIndex = 8;
            this.btnHawksoftResetImportFolder.Text = "Reset";
            this.btnHawksoftResetImportFolder.UseVisualStyleBackColor = true;
            this.btnHawksoftResetImportFolder.Click += new System.EventHandler(this.btnHawksoftResetImportFolder_Click);
            // 
            // btnHawksoftSelectExportFolder
            // 
            this.btnHawksoftSelectExportFolder.Location = new System.Drawing.Point(530, 149);
            this.btnHawksoftSelectExportFolder.Name = "btnHawksoftSelectExportFolder";
            this.btnHawksoftSelectExportFolder.Size = new System.Drawing.Size(84, 29);
            this.btnHawksoftSelectExportFolder.TabIndex = 9;
            this.btnHawksoftSelectExportFolder.Text = "Select";
            this.btnHawksoftSelectExportFolder.UseVisualStyleBackColor = true;
            this.btnHawksoftSelectExportFolder.Click += new System.EventHandler(this.btnHawksoftSelectExportFolder_Click);
            // 
            // btnHawksoftResetExportFolder
            // 
            this.btnHawksoftResetExportFolder.Location = new System.Drawing.Point(620, 149);
            this.btnHawksoftResetExportFolder.Name = "btnHawksoftResetExportFolder";
            this.btnHawksoftResetExportFolder.Size = new System.Drawing.Size(84, 29);
            this.btnHawksoftResetExportFolder.TabIndex = 10;
            this.btnHawksoftResetExportFolder.Text = "Reset";
            this.btnHawksoftResetExportFolder.UseVisualStyleBackColor = true;
            this.btnHawksoftResetExportFolder.Click += new System.EventHandler(this.btnHawksoftResetExportFolder_Click);
            // 
            // btnHawksoftSelectInstallFolder
            // 
            this.btnHawksoftSelectInstallFolder.Location = new System.Drawing.Point(530, 210);
            this.btnHawksoftSelectInstallFolder.Name = "btnHawksoftSelectInstallFolder";
            this.btnHawksoftSelectInstallFolder.Size = new System.Drawing.Size(84, 29);
            this.btnHawksoftSelectInstallFolder.TabIndex = 11;
            this.btnHawksoftSelectInstallFolder.Text = "Select";
            this.btnHawksoftSelectInstallFolder.UseVisualStyleBackColor = true;
            this.btnHawksoftSelectInstallFolder.Click += new System.EventHandler(this.btnHawksoftSelectInstallFolder_Click);
            // 
            // btnHawksoftResetInstallFolder
            // 
            this.btnHawksoftResetInstallFolder.Location = new System.Drawing.Point(620, 210);
            this.btnHawksoftResetInstallFolder.Name = "btnHawksoftResetInstallFolder";
            this.btnHawksoftResetInstallFolder.Size = new System.Drawing.Size(84, 29);
            this.btnHawksoftResetInstallFolder.TabIndex = 12;
            this.btnHawksoftResetInstallFolder.Text = "Reset";
            this.btnHawksoftResetInstallFolder.UseVisualStyleBackColor = true;
            this.btnHawksoftResetInstallFolder.Click += new System.EventHandler(this.btnHawksoftResetInstallFolder_Click);
        }
    }
}
