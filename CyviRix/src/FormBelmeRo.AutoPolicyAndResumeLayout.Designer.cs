using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Sets up the Auto tab and its policy page, the timers, tray icon and file watchers, then the form itself, and resumes the layout of every container.
        /// </summary>
        private void InitializeComponentPart18()
        {
            //
            // tabPageAuto
            //
            this.tabPageAuto.BackColor = System.Drawing.Color.LightBlue;
            this.tabPageAuto.Controls.Add(this.tabControlAuto);
            this.tabPageAuto.Location = new System.Drawing.Point(4, 22);
            this.tabPageAuto.Name = "tabPageAuto";
            this.tabPageAuto.Size = new System.Drawing.Size(1351, 568);
            this.tabPageAuto.TabIndex = 7;
            this.tabPageAuto.Text = "Auto";
            //
            // tabControlAuto
            //
            this.tabControlAuto.Controls.Add(this.tabPagePolicyAuto);
            this.tabControlAuto.Controls.Add(this.tabPageDrivers);
            this.tabControlAuto.Controls.Add(this.tabPageAutos);
            this.tabControlAuto.Controls.Add(this.tabPageRunQuotesAuto);
            this.tabControlAuto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlAuto.Location = new System.Drawing.Point(0, 0);
            this.tabControlAuto.Name = "tabControlAuto";
            this.tabControlAuto.SelectedIndex = 0;
            this.tabControlAuto.Size = new System.Drawing.Size(1351, 568);
            this.tabControlAuto.TabIndex = 0;
            this.tabControlAuto.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlAuto_Selected);
            //
            // tabPagePolicyAuto
            //
            this.tabPagePolicyAuto.BackColor = System.Drawing.Color.LightBlue;
            this.tabPagePolicyAuto.Controls.Add(this.btnApplyDefaultsVehicle);
            this.tabPagePolicyAuto.Controls.Add(this.gbAutoPriorPolicy);
            this.tabPagePolicyAuto.Controls.Add(this.gbxAutoNewPolicy);
            this.tabPagePolicyAuto.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPagePolicyAuto.Location = new System.Drawing.Point(4, 22);
            this.tabPagePolicyAuto.Name = "tabPagePolicyAuto";
            this.tabPagePolicyAuto.Size = new System.Drawing.Size(1343, 542);
            this.tabPagePolicyAuto.TabIndex = 0;
            this.tabPagePolicyAuto.Text = "Auto Policy";
            //
            // btnApplyDefaultsVehicle
            //
            this.btnApplyDefaultsVehicle.Location = new System.Drawing.Point(1100, 10);
            this.btnApplyDefaultsVehicle.Name = "btnApplyDefaultsVehicle";
            this.btnApplyDefaultsVehicle.Size = new System.Drawing.Size(150, 40);
            this.btnApplyDefaultsVehicle.TabIndex = 0;
            this.btnApplyDefaultsVehicle.Text = "Apply Defaults";
            this.btnApplyDefaultsVehicle.UseVisualStyleBackColor = true;
            this.btnApplyDefaultsVehicle.Click += new System.EventHandler(this.btnApplyDefaultsAuto_Click);
            //
            // gbAutoPriorPolicy
            //
            this.gbAutoPriorPolicy.Controls.Add(this.lblAutoPriorLiability);
            this.gbAutoPriorPolicy.Controls.Add(this.cboAutoPolicyPriorLiabilityLimits);
            this.gbAutoPriorPolicy.Controls.Add(this.lblAutoCurrentlyInsured);
            this.gbAutoPriorPolicy.Controls.Add(this.cboAutoPolicyCurrentlyInsured);
            this.gbAutoPriorPolicy.Controls.Add(this.lblAutoCurrentCarrier);
            this.gbAutoPriorPolicy.Controls.Add(this.cboAutoPolicyCurrentCarrier);
            this.gbAutoPriorPolicy.Controls.Add(this.lblAutoYearsWithCarrier);
            this.gbAutoPriorPolicy.Controls.Add(this.cboAutoPolicyYearsWithCurrentCarrier);
            this.gbAutoPriorPolicy.Controls.Add(this.lblAutoAnnualPremium);
            this.gbAutoPriorPolicy.Controls.Add(this.txtAutoPolicyCurrentAnnualPremium);
            this.gbAutoPriorPolicy.Controls.Add(this.lblAutoExpDate);
            this.gbAutoPriorPolicy.Controls.Add(this.txtAutoPolicyCurrentExpirationDate);
            this.gbAutoPriorPolicy.Controls.Add(this.lblAutoPolicyID);
            this.gbAutoPriorPolicy.Controls.Add(this.txtAutoPolicyID);
            this.gbAutoPriorPolicy.Controls.Add(this.lblAutoYearsInsured);
            this.gbAutoPriorPolicy.Controls.Add(this.cboAutoPolicyYearsContinuouslyInsured);
            this.gbAutoPriorPolicy.Location = new System.Drawing.Point(6, 6);
            this.gbAutoPriorPolicy.Name = "gbAutoPriorPolicy";
            this.gbAutoPriorPolicy.Size = new System.Drawing.Size(720, 190);
            this.gbAutoPriorPolicy.TabIndex = 1;
            this.gbAutoPriorPolicy.TabStop = false;
            this.gbAutoPriorPolicy.Text = "Prior Policy";
            //
            // lblAutoPriorLiability
            //
            this.lblAutoPriorLiability.AutoSize = true;
            this.lblAutoPriorLiability.Location = new System.Drawing.Point(6, 22);
            this.lblAutoPriorLiability.Name = "lblAutoPriorLiability";
            this.lblAutoPriorLiability.Size = new System.Drawing.Size(150, 19);
            this.lblAutoPriorLiability.TabIndex = 0;
            this.lblAutoPriorLiability.Text = "Prior Liability Limits";
            //
            // cboAutoPolicyPriorLiabilityLimits
            //
            this.cboAutoPolicyPriorLiabilityLimits.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyPriorLiabilityLimits.FormattingEnabled = true;
            this.cboAutoPolicyPriorLiabilityLimits.Location = new System.Drawing.Point(6, 44);
            this.cboAutoPolicyPriorLiabilityLimits.Name = "cboAutoPolicyPriorLiabilityLimits";
            this.cboAutoPolicyPriorLiabilityLimits.Size = new System.Drawing.Size(300, 27);
            this.cboAutoPolicyPriorLiabilityLimits.TabIndex = 0;
            this.cboAutoPolicyPriorLiabilityLimits.Tag = "Prior Liability Limits";
            //
            // gbxAutoNewPolicy
            //
            this.gbxAutoNewPolicy.Controls.Add(this.lblAutoPolicyType);
            this.gbxAutoNewPolicy.Controls.Add(this.cboAutoPolicyType);
            this.gbxAutoNewPolicy.Controls.Add(this.lblAutoEffectiveDate);
            this.gbxAutoNewPolicy.Controls.Add(this.txtAutoPolicyEffectiveDate);
            this.gbxAutoNewPolicy.Controls.Add(this.lblAutoCurrentTerm);
            this.gbxAutoNewPolicy.Controls.Add(this.cboAutoPolicyCurrentPolicyTerm);
            this.gbxAutoNewPolicy.Controls.Add(this.lblAutoPolicyGarageState);
            this.gbxAutoNewPolicy.Controls.Add(this.cboAutoPolicyGarageState);
            this.gbxAutoNewPolicy.Controls.Add(this.lblAutoResidencyType);
            this.gbxAutoNewPolicy.Controls.Add(this.cboAutoPolicyResidenceType);
            this.gbxAutoNewPolicy.Controls.Add(this.lblAutoYearsAtResidence);
            this.gbxAutoNewPolicy.Controls.Add(this.cboAutoPolicyYearsAtCurrentResidence);
            this.gbxAutoNewPolicy.Controls.Add(this.lblAutoBodilyInjury);
            this.gbxAutoNewPolicy.Controls.Add(this.cboAutoPolicyBodilyInjury);
            this.gbxAutoNewPolicy.Controls.Add(this.lblAutoPropertyDamage);
            this.gbxAutoNewPolicy.Controls.Add(this.cboAutoPolicyPropertyDamage);
            this.gbxAutoNewPolicy.Controls.Add(this.lblAutoUninsuredBI);
            this.gbxAutoNewPolicy.Controls.Add(this.cboAutoPolicyUninsuredMotorist);
            this.gbxAutoNewPolicy.Controls.Add(this.lblAutoMedicalPayment);
            this.gbxAutoNewPolicy.Controls.Add(this.cboAutoPolicyMedicalPayments);
            this.gbxAutoNewPolicy.Controls.Add(this.lblAutoAAAMember);
            this.gbxAutoNewPolicy.Controls.Add(this.cboAutoPolicyAAAMember);
            this.gbxAutoNewPolicy.Controls.Add(this.pnlPIPCoverage);
            this.gbxAutoNewPolicy.Controls.Add(this.pnlPIPDeductible);
            this.gbxAutoNewPolicy.Controls.Add(this.pnlPIPMedical);
            this.gbxAutoNewPolicy.Controls.Add(this.pnlWageLoss);
            this.gbxAutoNewPolicy.Controls.Add(this.pnlAutoPolicyAddlPIP);
            this.gbxAutoNewPolicy.Controls.Add(this.pnlAutoPolicyNYCoverages);
            this.gbxAutoNewPolicy.Controls.Add(this.pnlAPOther);
            this.gbxAutoNewPolicy.Location = new System.Drawing.Point(6, 202);
            this.gbxAutoNewPolicy.Name = "gbxAutoNewPolicy";
            this.gbxAutoNewPolicy.Size = new System.Drawing.Size(1320, 330);
            this.gbxAutoNewPolicy.TabIndex = 2;
            this.gbxAutoNewPolicy.TabStop = false;
            this.gbxAutoNewPolicy.Text = "New Policy";
            //
            // lblAutoPolicyType
            //
            this.lblAutoPolicyType.AutoSize = true;
            this.lblAutoPolicyType.Location = new System.Drawing.Point(6, 22);
            this.lblAutoPolicyType.Name = "lblAutoPolicyType";
            this.lblAutoPolicyType.Size = new System.Drawing.Size(99, 19);
            this.lblAutoPolicyType.TabIndex = 0;
            this.lblAutoPolicyType.Text = "Policy Type";
            //
            // cboAutoPolicyType
            //
            this.cboAutoPolicyType.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyType.FormattingEnabled = true;
            this.cboAutoPolicyType.Location = new System.Drawing.Point(6, 44);
            this.cboAutoPolicyType.Name = "cboAutoPolicyType";
            this.cboAutoPolicyType.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyType.TabIndex = 0;
            this.cboAutoPolicyType.Tag = "Policy Type";
            this.cboAutoPolicyType.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // lblAutoEffectiveDate
            //
            this.lblAutoEffectiveDate.AutoSize = true;
            this.lblAutoEffectiveDate.Location = new System.Drawing.Point(221, 22);
            this.lblAutoEffectiveDate.Name = "lblAutoEffectiveDate";
            this.lblAutoEffectiveDate.Size = new System.Drawing.Size(126, 19);
            this.lblAutoEffectiveDate.TabIndex = 0;
            this.lblAutoEffectiveDate.Text = "Effective Date";
            //
            // txtAutoPolicyEffectiveDate
            //
            this.txtAutoPolicyEffectiveDate.BackColor = System.Drawing.Color.Azure;
            this.txtAutoPolicyEffectiveDate.Location = new System.Drawing.Point(221, 44);
            this.txtAutoPolicyEffectiveDate.Name = "txtAutoPolicyEffectiveDate";
            this.txtAutoPolicyEffectiveDate.Size = new System.Drawing.Size(200, 26);
            this.txtAutoPolicyEffectiveDate.TabIndex = 0;
            this.txtAutoPolicyEffectiveDate.Tag = "Effective Date";
            this.txtAutoPolicyEffectiveDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DateCharsOnly);
            //
            // lblAutoCurrentTerm
            //
            this.lblAutoCurrentTerm.AutoSize = true;
            this.lblAutoCurrentTerm.Location = new System.Drawing.Point(436, 22);
            this.lblAutoCurrentTerm.Name = "lblAutoCurrentTerm";
            this.lblAutoCurrentTerm.Size = new System.Drawing.Size(99, 19);
            this.lblAutoCurrentTerm.TabIndex = 0;
            this.lblAutoCurrentTerm.Text = "Policy Term";
            //
            // cboAutoPolicyCurrentPolicyTerm
            //
            this.cboAutoPolicyCurrentPolicyTerm.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyCurrentPolicyTerm.FormattingEnabled = true;
            this.cboAutoPolicyCurrentPolicyTerm.Location = new System.Drawing.Point(436, 44);
            this.cboAutoPolicyCurrentPolicyTerm.Name = "cboAutoPolicyCurrentPolicyTerm";
            this.cboAutoPolicyCurrentPolicyTerm.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyCurrentPolicyTerm.TabIndex = 0;
            this.cboAutoPolicyCurrentPolicyTerm.Tag = "Policy Term";
            this.cboAutoPolicyCurrentPolicyTerm.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // lblAutoPolicyGarageState
            //
            this.lblAutoPolicyGarageState.AutoSize = true;
            this.lblAutoPolicyGarageState.Location = new System.Drawing.Point(651, 22);
            this.lblAutoPolicyGarageState.Name = "lblAutoPolicyGarageState";
            this.lblAutoPolicyGarageState.Size = new System.Drawing.Size(108, 19);
            this.lblAutoPolicyGarageState.TabIndex = 0;
            this.lblAutoPolicyGarageState.Text = "Garage State";
            //
            // cboAutoPolicyGarageState
            //
            this.cboAutoPolicyGarageState.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyGarageState.FormattingEnabled = true;
            this.cboAutoPolicyGarageState.Location = new System.Drawing.Point(651, 44);
            this.cboAutoPolicyGarageState.Name = "cboAutoPolicyGarageState";
            this.cboAutoPolicyGarageState.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyGarageState.TabIndex = 0;
            this.cboAutoPolicyGarageState.Tag = "Garage State";
            this.cboAutoPolicyGarageState.SelectedIndexChanged += new System.EventHandler(this.cboAutoPolicyGarageState_SelectedIndexChanged);
            this.cboAutoPolicyGarageState.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //
            // lblAutoResidencyType
            //
            this.lblAutoResidencyType.AutoSize = true;
            this.lblAutoResidencyType.Location = new System.Drawing.Point(866, 22);
            this.lblAutoResidencyType.Name = "lblAutoResidencyType";
            this.lblAutoResidencyType.Size = new System.Drawing.Size(126, 19);
            this.lblAutoResidencyType.TabIndex = 0;
            this.lblAutoResidencyType.Text = "Residence Type";
            //
            // cboAutoPolicyResidenceType
            //
            this.cboAutoPolicyResidenceType.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyResidenceType.FormattingEnabled = true;
            this.cboAutoPolicyResidenceType.Location = new System.Drawing.Point(866, 44);
            this.cboAutoPolicyResidenceType.Name = "cboAutoPolicyResidenceType";
            this.cboAutoPolicyResidenceType.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyResidenceType.TabIndex = 0;
            this.cboAutoPolicyResidenceType.Tag = "Residence Type";
            this.cboAutoPolicyResidenceType.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // lblAutoYearsAtResidence
            //
            this.lblAutoYearsAtResidence.AutoSize = true;
            this.lblAutoYearsAtResidence.Location = new System.Drawing.Point(1081, 22);
            this.lblAutoYearsAtResidence.Name = "lblAutoYearsAtResidence";
            this.lblAutoYearsAtResidence.Size = new System.Drawing.Size(162, 19);
            this.lblAutoYearsAtResidence.TabIndex = 0;
            this.lblAutoYearsAtResidence.Text = "Years at Residence";
            //
            // cboAutoPolicyYearsAtCurrentResidence
            //
            this.cboAutoPolicyYearsAtCurrentResidence.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyYearsAtCurrentResidence.FormattingEnabled = true;
            this.cboAutoPolicyYearsAtCurrentResidence.Location = new System.Drawing.Point(1081, 44);
            this.cboAutoPolicyYearsAtCurrentResidence.Name = "cboAutoPolicyYearsAtCurrentResidence";
            this.cboAutoPolicyYearsAtCurrentResidence.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyYearsAtCurrentResidence.TabIndex = 0;
            this.cboAutoPolicyYearsAtCurrentResidence.Tag = "Years at Residence";
            this.cboAutoPolicyYearsAtCurrentResidence.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // lblAutoBodilyInjury
            //
            this.lblAutoBodilyInjury.AutoSize = true;
            this.lblAutoBodilyInjury.Location = new System.Drawing.Point(6, 82);
            this.lblAutoBodilyInjury.Name = "lblAutoBodilyInjury";
            this.lblAutoBodilyInjury.Size = new System.Drawing.Size(117, 19);
            this.lblAutoBodilyInjury.TabIndex = 0;
            this.lblAutoBodilyInjury.Text = "Bodily Injury";
            //
            // cboAutoPolicyBodilyInjury
            //
            this.cboAutoPolicyBodilyInjury.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyBodilyInjury.FormattingEnabled = true;
            this.cboAutoPolicyBodilyInjury.Location = new System.Drawing.Point(6, 104);
            this.cboAutoPolicyBodilyInjury.Name = "cboAutoPolicyBodilyInjury";
            this.cboAutoPolicyBodilyInjury.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyBodilyInjury.TabIndex = 0;
            this.cboAutoPolicyBodilyInjury.Tag = "Bodily Injury";
            this.cboAutoPolicyBodilyInjury.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //
            // lblAutoPropertyDamage
            //
            this.lblAutoPropertyDamage.AutoSize = true;
            this.lblAutoPropertyDamage.Location = new System.Drawing.Point(221, 82);
            this.lblAutoPropertyDamage.Name = "lblAutoPropertyDamage";
            this.lblAutoPropertyDamage.Size = new System.Drawing.Size(135, 19);
            this.lblAutoPropertyDamage.TabIndex = 0;
            this.lblAutoPropertyDamage.Text = "Property Damage";
            //
            // cboAutoPolicyPropertyDamage
            //
            this.cboAutoPolicyPropertyDamage.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyPropertyDamage.FormattingEnabled = true;
            this.cboAutoPolicyPropertyDamage.Location = new System.Drawing.Point(221, 104);
            this.cboAutoPolicyPropertyDamage.Name = "cboAutoPolicyPropertyDamage";
            this.cboAutoPolicyPropertyDamage.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyPropertyDamage.TabIndex = 0;
            this.cboAutoPolicyPropertyDamage.Tag = "Property Damage";
            this.cboAutoPolicyPropertyDamage.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //
            // lblAutoUninsuredBI
            //
            this.lblAutoUninsuredBI.AutoSize = true;
            this.lblAutoUninsuredBI.Location = new System.Drawing.Point(436, 82);
            this.lblAutoUninsuredBI.Name = "lblAutoUninsuredBI";
            this.lblAutoUninsuredBI.Size = new System.Drawing.Size(162, 19);
            this.lblAutoUninsuredBI.TabIndex = 0;
            this.lblAutoUninsuredBI.Text = "Uninsured Motorist";
            //
            // cboAutoPolicyUninsuredMotorist
            //
            this.cboAutoPolicyUninsuredMotorist.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyUninsuredMotorist.FormattingEnabled = true;
            this.cboAutoPolicyUninsuredMotorist.Location = new System.Drawing.Point(436, 104);
            this.cboAutoPolicyUninsuredMotorist.Name = "cboAutoPolicyUninsuredMotorist";
            this.cboAutoPolicyUninsuredMotorist.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyUninsuredMotorist.TabIndex = 0;
            this.cboAutoPolicyUninsuredMotorist.Tag = "Uninsured Motorist";
            this.cboAutoPolicyUninsuredMotorist.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //
            // lblAutoMedicalPayment
            //
            this.lblAutoMedicalPayment.AutoSize = true;
            this.lblAutoMedicalPayment.Location = new System.Drawing.Point(651, 82);
            this.lblAutoMedicalPayment.Name = "lblAutoMedicalPayment";
            this.lblAutoMedicalPayment.Size = new System.Drawing.Size(144, 19);
            this.lblAutoMedicalPayment.TabIndex = 0;
            this.lblAutoMedicalPayment.Text = "Medical Payments";
            //
            // cboAutoPolicyMedicalPayments
            //
            this.cboAutoPolicyMedicalPayments.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyMedicalPayments.FormattingEnabled = true;
            this.cboAutoPolicyMedicalPayments.Location = new System.Drawing.Point(651, 104);
            this.cboAutoPolicyMedicalPayments.Name = "cboAutoPolicyMedicalPayments";
            this.cboAutoPolicyMedicalPayments.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyMedicalPayments.TabIndex = 0;
            this.cboAutoPolicyMedicalPayments.Tag = "Medical Payments";
            this.cboAutoPolicyMedicalPayments.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // lblAutoAAAMember
            //
            this.lblAutoAAAMember.AutoSize = true;
            this.lblAutoAAAMember.Location = new System.Drawing.Point(866, 82);
            this.lblAutoAAAMember.Name = "lblAutoAAAMember";
            this.lblAutoAAAMember.Size = new System.Drawing.Size(90, 19);
            this.lblAutoAAAMember.TabIndex = 0;
            this.lblAutoAAAMember.Text = "AAA Member";
            //
            // cboAutoPolicyAAAMember
            //
            this.cboAutoPolicyAAAMember.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyAAAMember.FormattingEnabled = true;
            this.cboAutoPolicyAAAMember.Location = new System.Drawing.Point(866, 104);
            this.cboAutoPolicyAAAMember.Name = "cboAutoPolicyAAAMember";
            this.cboAutoPolicyAAAMember.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyAAAMember.TabIndex = 0;
            this.cboAutoPolicyAAAMember.Tag = "AAA Member";
            this.cboAutoPolicyAAAMember.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlPIPCoverage
            //
            this.pnlPIPCoverage.BackColor = System.Drawing.Color.Wheat;
            this.pnlPIPCoverage.Controls.Add(this.lblPIPCoverage);
            this.pnlPIPCoverage.Controls.Add(this.cboAutoPolicyPIPCoverage);
            this.pnlPIPCoverage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPIPCoverage.Location = new System.Drawing.Point(6, 142);
            this.pnlPIPCoverage.Name = "pnlPIPCoverage";
            this.pnlPIPCoverage.Size = new System.Drawing.Size(200, 50);
            this.pnlPIPCoverage.TabIndex = 0;
            //
            // lblPIPCoverage
            //
            this.lblPIPCoverage.AutoSize = true;
            this.lblPIPCoverage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPIPCoverage.Location = new System.Drawing.Point(0, 0);
            this.lblPIPCoverage.Name = "lblPIPCoverage";
            this.lblPIPCoverage.Size = new System.Drawing.Size(114, 20);
            this.lblPIPCoverage.TabIndex = 0;
            this.lblPIPCoverage.Text = "PIP Coverage";
            //
            // cboAutoPolicyPIPCoverage
            //
            this.cboAutoPolicyPIPCoverage.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyPIPCoverage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboAutoPolicyPIPCoverage.FormattingEnabled = true;
            this.cboAutoPolicyPIPCoverage.Location = new System.Drawing.Point(0, 22);
            this.cboAutoPolicyPIPCoverage.Name = "cboAutoPolicyPIPCoverage";
            this.cboAutoPolicyPIPCoverage.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyPIPCoverage.TabIndex = 0;
            this.cboAutoPolicyPIPCoverage.Tag = "PIP Coverage";
            this.cboAutoPolicyPIPCoverage.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlPIPDeductible
            //
            this.pnlPIPDeductible.BackColor = System.Drawing.Color.Wheat;
            this.pnlPIPDeductible.Controls.Add(this.lblAutoPIPDeductible);
            this.pnlPIPDeductible.Controls.Add(this.cboAutoPolicyPIPDeductible);
            this.pnlPIPDeductible.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPIPDeductible.Location = new System.Drawing.Point(221, 142);
            this.pnlPIPDeductible.Name = "pnlPIPDeductible";
            this.pnlPIPDeductible.Size = new System.Drawing.Size(200, 50);
            this.pnlPIPDeductible.TabIndex = 1;
            //
            // lblAutoPIPDeductible
            //
            this.lblAutoPIPDeductible.AutoSize = true;
            this.lblAutoPIPDeductible.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAutoPIPDeductible.Location = new System.Drawing.Point(0, 0);
            this.lblAutoPIPDeductible.Name = "lblAutoPIPDeductible";
            this.lblAutoPIPDeductible.Size = new System.Drawing.Size(132, 20);
            this.lblAutoPIPDeductible.TabIndex = 0;
            this.lblAutoPIPDeductible.Text = "PIP Deductible";
            //
            // cboAutoPolicyPIPDeductible
            //
            this.cboAutoPolicyPIPDeductible.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyPIPDeductible.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboAutoPolicyPIPDeductible.FormattingEnabled = true;
            this.cboAutoPolicyPIPDeductible.Location = new System.Drawing.Point(0, 22);
            this.cboAutoPolicyPIPDeductible.Name = "cboAutoPolicyPIPDeductible";
            this.cboAutoPolicyPIPDeductible.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyPIPDeductible.TabIndex = 0;
            this.cboAutoPolicyPIPDeductible.Tag = "PIP Deductible";
            this.cboAutoPolicyPIPDeductible.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlPIPMedical
            //
            this.pnlPIPMedical.BackColor = System.Drawing.Color.Wheat;
            this.pnlPIPMedical.Controls.Add(this.lblPIPMedicalDeduct);
            this.pnlPIPMedical.Controls.Add(this.cboPIPMedicalCoverage);
            this.pnlPIPMedical.Controls.Add(this.cboPIPMedicalDeductible);
            this.pnlPIPMedical.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPIPMedical.Location = new System.Drawing.Point(436, 142);
            this.pnlPIPMedical.Name = "pnlPIPMedical";
            this.pnlPIPMedical.Size = new System.Drawing.Size(410, 50);
            this.pnlPIPMedical.TabIndex = 2;
            //
            // lblPIPMedicalDeduct
            //
            this.lblPIPMedicalDeduct.AutoSize = true;
            this.lblPIPMedicalDeduct.Location = new System.Drawing.Point(0, 0);
            this.lblPIPMedicalDeduct.Name = "lblPIPMedicalDeduct";
            this.lblPIPMedicalDeduct.Size = new System.Drawing.Size(260, 20);
            this.lblPIPMedicalDeduct.TabIndex = 0;
            this.lblPIPMedicalDeduct.Text = "PIP Medical Coverage / Deductible";
            //
            // cboPIPMedicalCoverage
            //
            this.cboPIPMedicalCoverage.BackColor = System.Drawing.Color.Azure;
            this.cboPIPMedicalCoverage.FormattingEnabled = true;
            this.cboPIPMedicalCoverage.Location = new System.Drawing.Point(0, 22);
            this.cboPIPMedicalCoverage.Name = "cboPIPMedicalCoverage";
            this.cboPIPMedicalCoverage.Size = new System.Drawing.Size(200, 28);
            this.cboPIPMedicalCoverage.TabIndex = 0;
            this.cboPIPMedicalCoverage.Tag = "PIP Medical Coverage";
            this.cboPIPMedicalCoverage.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // cboPIPMedicalDeductible
            //
            this.cboPIPMedicalDeductible.BackColor = System.Drawing.Color.Azure;
            this.cboPIPMedicalDeductible.FormattingEnabled = true;
            this.cboPIPMedicalDeductible.Location = new System.Drawing.Point(205, 22);
            this.cboPIPMedicalDeductible.Name = "cboPIPMedicalDeductible";
            this.cboPIPMedicalDeductible.Size = new System.Drawing.Size(200, 28);
            this.cboPIPMedicalDeductible.TabIndex = 0;
            this.cboPIPMedicalDeductible.Tag = "PIP Medical Deductible";
            this.cboPIPMedicalDeductible.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlWageLoss
            //
            this.pnlWageLoss.BackColor = System.Drawing.Color.Wheat;
            this.pnlWageLoss.Controls.Add(this.lblAutoPolicyWageLoss);
            this.pnlWageLoss.Controls.Add(this.cboAutoPolicyWageLoss);
            this.pnlWageLoss.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWageLoss.Location = new System.Drawing.Point(851, 142);
            this.pnlWageLoss.Name = "pnlWageLoss";
            this.pnlWageLoss.Size = new System.Drawing.Size(200, 50);
            this.pnlWageLoss.TabIndex = 3;
            //
            // lblAutoPolicyWageLoss
            //
            this.lblAutoPolicyWageLoss.AutoSize = true;
            this.lblAutoPolicyWageLoss.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAutoPolicyWageLoss.Location = new System.Drawing.Point(0, 0);
            this.lblAutoPolicyWageLoss.Name = "lblAutoPolicyWageLoss";
            this.lblAutoPolicyWageLoss.Size = new System.Drawing.Size(87, 20);
            this.lblAutoPolicyWageLoss.TabIndex = 0;
            this.lblAutoPolicyWageLoss.Text = "Wage Loss";
            //
            // cboAutoPolicyWageLoss
            //
            this.cboAutoPolicyWageLoss.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyWageLoss.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboAutoPolicyWageLoss.FormattingEnabled = true;
            this.cboAutoPolicyWageLoss.Location = new System.Drawing.Point(0, 22);
            this.cboAutoPolicyWageLoss.Name = "cboAutoPolicyWageLoss";
            this.cboAutoPolicyWageLoss.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyWageLoss.TabIndex = 0;
            this.cboAutoPolicyWageLoss.Tag = "Wage Loss";
            this.cboAutoPolicyWageLoss.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlAutoPolicyAddlPIP
            //
            this.pnlAutoPolicyAddlPIP.BackColor = System.Drawing.Color.Wheat;
            this.pnlAutoPolicyAddlPIP.Controls.Add(this.lblAutoPolicyPIPAddlKY);
            this.pnlAutoPolicyAddlPIP.Controls.Add(this.cboAutoPolicyAddlPIP);
            this.pnlAutoPolicyAddlPIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAutoPolicyAddlPIP.Location = new System.Drawing.Point(1066, 142);
            this.pnlAutoPolicyAddlPIP.Name = "pnlAutoPolicyAddlPIP";
            this.pnlAutoPolicyAddlPIP.Size = new System.Drawing.Size(200, 50);
            this.pnlAutoPolicyAddlPIP.TabIndex = 4;
            //
            // lblAutoPolicyPIPAddlKY
            //
            this.lblAutoPolicyPIPAddlKY.AutoSize = true;
            this.lblAutoPolicyPIPAddlKY.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAutoPolicyPIPAddlKY.Location = new System.Drawing.Point(0, 0);
            this.lblAutoPolicyPIPAddlKY.Name = "lblAutoPolicyPIPAddlKY";
            this.lblAutoPolicyPIPAddlKY.Size = new System.Drawing.Size(132, 20);
            this.lblAutoPolicyPIPAddlKY.TabIndex = 0;
            this.lblAutoPolicyPIPAddlKY.Text = "Additional PIP";
            //
            // cboAutoPolicyAddlPIP
            //
            this.cboAutoPolicyAddlPIP.BackColor = System.Drawing.Color.Azure;
            this.cboAutoPolicyAddlPIP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboAutoPolicyAddlPIP.FormattingEnabled = true;
            this.cboAutoPolicyAddlPIP.Location = new System.Drawing.Point(0, 22);
            this.cboAutoPolicyAddlPIP.Name = "cboAutoPolicyAddlPIP";
            this.cboAutoPolicyAddlPIP.Size = new System.Drawing.Size(200, 28);
            this.cboAutoPolicyAddlPIP.TabIndex = 0;
            this.cboAutoPolicyAddlPIP.Tag = "Additional PIP";
            this.cboAutoPolicyAddlPIP.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlAutoPolicyNYCoverages
            //
            this.pnlAutoPolicyNYCoverages.BackColor = System.Drawing.Color.Wheat;
            this.pnlAutoPolicyNYCoverages.Controls.Add(this.chkAutoPolicyOBEL);
            this.pnlAutoPolicyNYCoverages.Controls.Add(this.chkautoPolicySpousalLiability);
            this.pnlAutoPolicyNYCoverages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAutoPolicyNYCoverages.Location = new System.Drawing.Point(6, 202);
            this.pnlAutoPolicyNYCoverages.Name = "pnlAutoPolicyNYCoverages";
            this.pnlAutoPolicyNYCoverages.Size = new System.Drawing.Size(300, 60);
            this.pnlAutoPolicyNYCoverages.TabIndex = 5;
            //
            // chkAutoPolicyOBEL
            //
            this.chkAutoPolicyOBEL.AutoSize = true;
            this.chkAutoPolicyOBEL.Location = new System.Drawing.Point(3, 3);
            this.chkAutoPolicyOBEL.Name = "chkAutoPolicyOBEL";
            this.chkAutoPolicyOBEL.Size = new System.Drawing.Size(60, 24);
            this.chkAutoPolicyOBEL.TabIndex = 0;
            this.chkAutoPolicyOBEL.Text = "OBEL";
            this.chkAutoPolicyOBEL.UseVisualStyleBackColor = true;
            //
            // chkautoPolicySpousalLiability
            //
            this.chkautoPolicySpousalLiability.AutoSize = true;
            this.chkautoPolicySpousalLiability.Location = new System.Drawing.Point(3, 30);
            this.chkautoPolicySpousalLiability.Name = "chkautoPolicySpousalLiability";
            this.chkautoPolicySpousalLiability.Size = new System.Drawing.Size(177, 24);
            this.chkautoPolicySpousalLiability.TabIndex = 0;
            this.chkautoPolicySpousalLiability.Text = "Spousal Liability";
            this.chkautoPolicySpousalLiability.UseVisualStyleBackColor = true;
            //
            // pnlAPOther
            //
            this.pnlAPOther.BackColor = System.Drawing.Color.Wheat;
            this.pnlAPOther.Controls.Add(this.chkAutoPolicyStackedCoverage);
            this.pnlAPOther.Controls.Add(this.chkAutoPolicyEFT);
            this.pnlAPOther.Controls.Add(this.chkAutoPolicyCombatTheft);
            this.pnlAPOther.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAPOther.Location = new System.Drawing.Point(312, 202);
            this.pnlAPOther.Name = "pnlAPOther";
            this.pnlAPOther.Size = new System.Drawing.Size(500, 60);
            this.pnlAPOther.TabIndex = 6;
            //
            // chkAutoPolicyStackedCoverage
            //
            this.chkAutoPolicyStackedCoverage.AutoSize = true;
            this.chkAutoPolicyStackedCoverage.Location = new System.Drawing.Point(3, 3);
            this.chkAutoPolicyStackedCoverage.Name = "chkAutoPolicyStackedCoverage";
            this.chkAutoPolicyStackedCoverage.Size = new System.Drawing.Size(168, 24);
            this.chkAutoPolicyStackedCoverage.TabIndex = 0;
            this.chkAutoPolicyStackedCoverage.Text = "Stacked Coverage";
            this.chkAutoPolicyStackedCoverage.UseVisualStyleBackColor = true;
            //
            // chkAutoPolicyEFT
            //
            this.chkAutoPolicyEFT.AutoSize = true;
            this.chkAutoPolicyEFT.Location = new System.Drawing.Point(200, 3);
            this.chkAutoPolicyEFT.Name = "chkAutoPolicyEFT";
            this.chkAutoPolicyEFT.Size = new System.Drawing.Size(51, 24);
            this.chkAutoPolicyEFT.TabIndex = 0;
            this.chkAutoPolicyEFT.Text = "EFT";
            this.chkAutoPolicyEFT.UseVisualStyleBackColor = true;
            //
            // chkAutoPolicyCombatTheft
            //
            this.chkAutoPolicyCombatTheft.AutoSize = true;
            this.chkAutoPolicyCombatTheft.Location = new System.Drawing.Point(3, 30);
            this.chkAutoPolicyCombatTheft.Name = "chkAutoPolicyCombatTheft";
            this.chkAutoPolicyCombatTheft.Size = new System.Drawing.Size(132, 24);
            this.chkAutoPolicyCombatTheft.TabIndex = 0;
            this.chkAutoPolicyCombatTheft.Text = "Combat Theft";
            this.chkAutoPolicyCombatTheft.UseVisualStyleBackColor = true;
            //
            // timerRemoteQuote
            //
            this.timerRemoteQuote.Tick += new System.EventHandler(this.timerRemoteQuote_Tick);
            //
            // timerCheckUpdates
            //
            this.timerCheckUpdates.Interval = 60000;
            //
            // QRNotifyIcon
            //
            this.QRNotifyIcon.Text = "BelmeRo";
            //
            // openQRFile
            //
            this.openQRFile.FileName = "openQRFile";
            //
            // fswHawksoft
            //
            this.fswHawksoft.Changed += new System.IO.FileSystemEventHandler(this.OnChanged);
            //
            // fswAMS360
            //
            this.fswAMS360.Changed += new System.IO.FileSystemEventHandler(this.fswAMS360_OnChanged);
            this.fswAMS360.Created += new System.IO.FileSystemEventHandler(this.fswAMS360_OnCreated);
            //
            // fswApplied
            //
            this.fswApplied.Created += new System.IO.FileSystemEventHandler(this.fswApplied_Created);
            //
            // FormBelmeRo
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1359, 618);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormBelmeRo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BelmeRo";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numKitchen1Count)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPredictor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbPredictorRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPredictorYearBuiltSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPredictorYearBuilt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPredictorZipCodeSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPredictorSqftSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPredictorCoverageSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPredictorZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPredictorSqft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPredictorCoverage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDrivers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fswHawksoft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fswApplied)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fswAMS360)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditStatus)).EndInit();
            this.pnlKitchenCount.ResumeLayout(false);
            this.pnlFullBathCount.ResumeLayout(false);
            this.pnlHalfBathCount.ResumeLayout(false);
            this.pnlGarages.ResumeLayout(false);
            this.pnlKitchensBathsGarages.ResumeLayout(false);
            this.tabPageUnderwriting.ResumeLayout(false);
            this.pnlUnderwritingHide.ResumeLayout(false);
            this.pnlUGAnimals.ResumeLayout(false);
            this.pnlUGAnimalHeader.ResumeLayout(false);
            this.pnlUGDogBreed.ResumeLayout(false);
            this.pnlUGConstruction.ResumeLayout(false);
            this.pnlUGConstructionHeader.ResumeLayout(false);
            this.pnlUGLocation.ResumeLayout(false);
            this.pnlUGLocationHeader.ResumeLayout(false);
            this.pnlUGMisc.ResumeLayout(false);
            this.pnlUGMiscHeader.ResumeLayout(false);
            this.pnlUGInsured.ResumeLayout(false);
            this.pnlUGInsuredHeader.ResumeLayout(false);
            this.tabPagePredictor.ResumeLayout(false);
            this.pnlPredictor.ResumeLayout(false);
            this.pnlPredictorOptions.ResumeLayout(false);
            this.gbPredictorAdditionalOptions.ResumeLayout(false);
            this.gbPredictorCriteria.ResumeLayout(false);
            this.tabPageRunQuotes.ResumeLayout(false);
            this.pnlRunQuotes.ResumeLayout(false);
            this.gbxAvailablePropertyCarriers.ResumeLayout(false);
            this.gbHandsFree.ResumeLayout(false);
            this.pnlSelectPropertyCarrierMacros.ResumeLayout(false);
            this.pnlFormTypeRestrictions.ResumeLayout(false);
            this.gbSelectedSites.ResumeLayout(false);
            this.pnlExecute.ResumeLayout(false);
            this.pnlQuoteBotCarriers.ResumeLayout(false);
            this.gbxMovePropertyCarrierMacroos.ResumeLayout(false);
            this.tabPageAuto.ResumeLayout(false);
            this.tabControlAuto.ResumeLayout(false);
            this.tabPagePolicyAuto.ResumeLayout(false);
            this.gbxAutoNewPolicy.ResumeLayout(false);
            this.pnlAutoPolicyNYCoverages.ResumeLayout(false);
            this.pnlAPOther.ResumeLayout(false);
            this.pnlWageLoss.ResumeLayout(false);
            this.pnlPIPMedical.ResumeLayout(false);
            this.pnlAutoPolicyAddlPIP.ResumeLayout(false);
            this.pnlPIPCoverage.ResumeLayout(false);
            this.pnlPIPDeductible.ResumeLayout(false);
            this.gbAutoPriorPolicy.ResumeLayout(false);
            this.tabPageDrivers.ResumeLayout(false);
            this.tabPageAutos.ResumeLayout(false);
            this.tabPageRunQuotesAuto.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbMoveDrivers.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlAutoCarrierRestrictions.ResumeLayout(false);
            this.gbxAutoMoveCarrierMacros.ResumeLayout(false);
            this.gbAutoHandsFree.ResumeLayout(false);
            this.gbSelectedSitesAuto.ResumeLayout(false);
            this.pnlQuoteBotAutoCarriers.ResumeLayout(false);
            this.gbQuotingSitesAuto.ResumeLayout(false);
            this.tabPageFlood.ResumeLayout(false);
            this.tabControlFlood.ResumeLayout(false);
            this.tabPageFloodPolicy.ResumeLayout(false);
            this.pnlFlood.ResumeLayout(false);
            this.gbFloodCoverages.ResumeLayout(false);
            this.pnlFloodContentsCoverage.ResumeLayout(false);
            this.pnlFloodBuildingCoverage.ResumeLayout(false);
            this.pnlFloodExpirationDate.ResumeLayout(false);
            this.pnlFloodCarrier.ResumeLayout(false);
            this.pnlFloodLosses.ResumeLayout(false);
            this.pnlPolicyType.ResumeLayout(false);
            this.pnlWaitingPeriod.ResumeLayout(false);
            this.pnlFloodDeductible.ResumeLayout(false);
            this.gbFloodDetermination.ResumeLayout(false);
            this.pnlFloodElevationDiff.ResumeLayout(false);
            this.pnlMapPanel.ResumeLayout(false);
            this.pnlFloodDiagram.ResumeLayout(false);
            this.pnlMapPanelSuffix.ResumeLayout(false);
            this.pnlFloodPhotographDate.ResumeLayout(false);
            this.pnlCommunityDesc.ResumeLayout(false);
            this.pnlFloodCertDate.ResumeLayout(false);
            this.pnlCommunityNumber.ResumeLayout(false);
            this.pnlFloodZoneFlood.ResumeLayout(false);
            this.tabPageRunQuotesFlood.ResumeLayout(false);
            this.gbxMoveFloodCarrierMacros.ResumeLayout(false);
            this.pnlSelectFloodCarrierMacros.ResumeLayout(false);
            this.gbxFLoodHandsFree.ResumeLayout(false);
            this.gbSelectedSitesFlood.ResumeLayout(false);
            this.pnlQuoteBotFloodCarriers.ResumeLayout(false);
            this.gbFloodQuotingSites.ResumeLayout(false);
            this.gbxQuickView.ResumeLayout(false);
            this.pnlActivePolicies.ResumeLayout(false);
            this.gbStatus.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageOverview.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.gbQuotes.ResumeLayout(false);
            this.tlpQuoteHistory.ResumeLayout(false);
            this.tabQuotes.ResumeLayout(false);
            this.tabQuotesHome.ResumeLayout(false);
            this.tabQuotesAuto.ResumeLayout(false);
            this.tabQuotesFlood.ResumeLayout(false);
            this.pnlQuoteHistoryTools.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.pnlNotesAndSystem.ResumeLayout(false);
            this.gbxNotes.ResumeLayout(false);
            this.pnlUpdate.ResumeLayout(false);
            this.pnlBrowserVersion.ResumeLayout(false);
            this.gbxOverviewNotes.ResumeLayout(false);
            this.pnlPeak.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.tabPageClient.ResumeLayout(false);
            this.flpAgencyIQ.ResumeLayout(false);
            this.pnlAgencyIQLeadId.ResumeLayout(false);
            this.pnlAgencyIQClientId.ResumeLayout(false);
            this.pnlAgencyIQPropertyId.ResumeLayout(false);
            this.pnlAgencyIQAutoPolicyId.ResumeLayout(false);
            this.pnlAMSInsured.ResumeLayout(false);
            this.pnlAMSInsured2.ResumeLayout(false);
            this.pnlAMSInsQuote.ResumeLayout(false);
            this.pnlAllWebLeadsId.ResumeLayout(false);
            this.pnlZoho_Id.ResumeLayout(false);
            this.flpCoApp.ResumeLayout(false);
            this.pnlCoApplicantNamePrefix.ResumeLayout(false);
            this.pnlCoApplicantNameFirst.ResumeLayout(false);
            this.pnlCoApplicantNameMiddle.ResumeLayout(false);
            this.pnlCoApplicantNameLast.ResumeLayout(false);
            this.pnlCoApplicantNameSuffix.ResumeLayout(false);
            this.pnlCoApplicantRelationship.ResumeLayout(false);
            this.pnlCoApplicantDateOfBirth.ResumeLayout(false);
            this.pnlCoApplicantGender.ResumeLayout(false);
            this.pnlCoApplicantMaritalStatus.ResumeLayout(false);
            this.pnlCoApplicantEducation.ResumeLayout(false);
            this.pnlCoApplicantIndustry.ResumeLayout(false);
            this.pnlCoApplicantOccupation.ResumeLayout(false);
            this.pnlCoApplicantMilitaryDiscount.ResumeLayout(false);
            this.pnlCoapplicantPhoneNumber.ResumeLayout(false);
            this.pnlCoApplicantEmailAddres.ResumeLayout(false);
            this.pnlCoApplicantInformation.ResumeLayout(false);
            this.flpContactInfo.ResumeLayout(false);
            this.pnlPhoneNumber.ResumeLayout(false);
            this.pnlPhoneNumberaAlt.ResumeLayout(false);
            this.pnlPhoneCell.ResumeLayout(false);
            this.pnlEmailAddress.ResumeLayout(false);
            this.pnlMailingAddress.ResumeLayout(false);
            this.pnlMailingAddress2.ResumeLayout(false);
            this.pnlMailingCity.ResumeLayout(false);
            this.pnlMailingState.ResumeLayout(false);
            this.pnlMailingZip.ResumeLayout(false);
            this.pnlMailingCounty.ResumeLayout(false);
            this.pnlMailingProvince.ResumeLayout(false);
            this.pnlMailingCountry.ResumeLayout(false);
            this.pnlPreviousAddress.ResumeLayout(false);
            this.pnlContactInformation.ResumeLayout(false);
            this.flpApplicantInfo.ResumeLayout(false);
            this.pnlEntityType.ResumeLayout(false);
            this.pnlEntityName.ResumeLayout(false);
            this.pnlNamePrefix.ResumeLayout(false);
            this.pnlNameFirst.ResumeLayout(false);
            this.pnlNameMiddle.ResumeLayout(false);
            this.pnlNameLast.ResumeLayout(false);
            this.pnlNameSuffix.ResumeLayout(false);
            this.pnlDateOfBirth.ResumeLayout(false);
            this.pnlGender.ResumeLayout(false);
            this.pnlMaritalStatus.ResumeLayout(false);
            this.pnlEducation.ResumeLayout(false);
            this.pnlIndustry.ResumeLayout(false);
            this.pnlOccupation.ResumeLayout(false);
            this.pnlMilitaryDiscount.ResumeLayout(false);
            this.pnlCreditPermission.ResumeLayout(false);
            this.pnlAssumedCreditScore.ResumeLayout(false);
            this.pnlApplicantInformation.ResumeLayout(false);
            this.tabPageProperty.ResumeLayout(false);
            this.flpOptionalInfo.ResumeLayout(false);
            this.flpEndorsements.ResumeLayout(false);
            this.flpEndorsementCoverages_1.ResumeLayout(false);
            this.pnlLawAndOrd.ResumeLayout(false);
            this.pnlMoldFungi.ResumeLayout(false);
            this.pnlLossAssessment.ResumeLayout(false);
            this.flpEndorsementCoverages_2.ResumeLayout(false);
            this.pnlAccreditedBuilder.ResumeLayout(false);
            this.pnlRoofLossSettlement.ResumeLayout(false);
            this.pnlWoodStoves.ResumeLayout(false);
            this.pnlWaterBackup.ResumeLayout(false);
            this.pnlEarthquake.ResumeLayout(false);
            this.pnlOptional.ResumeLayout(false);
            this.flpSecurityInfo.ResumeLayout(false);
            this.pnlBurglarAlarm.ResumeLayout(false);
            this.pnlFireAlarm.ResumeLayout(false);
            this.pnlFireStation.ResumeLayout(false);
            this.pnlHydrant.ResumeLayout(false);
            this.pnlSprinkler.ResumeLayout(false);
            this.pnlGatedCommunity.ResumeLayout(false);
            this.pnlLastSecurity.ResumeLayout(false);
            this.pnlSubdivision.ResumeLayout(false);
            this.pnlSecurity.ResumeLayout(false);
            this.pnlSecurityInformation.ResumeLayout(false);
            this.flpCoverageInfo.ResumeLayout(false);
            this.pnlCoverageA.ResumeLayout(false);
            this.pnlCoverageB.ResumeLayout(false);
            this.pnlCoverageC.ResumeLayout(false);
            this.pnlCoverageD.ResumeLayout(false);
            this.pnlCoverageE.ResumeLayout(false);
            this.pnlCoverageF.ResumeLayout(false);
            this.pnlHurricaneDeductible.ResumeLayout(false);
            this.pnlNamedStormDeductible.ResumeLayout(false);
            this.pnlWindHailDeductible.ResumeLayout(false);
            this.pnlAllOtherPerils.ResumeLayout(false);
            this.pnlPropertyCurrentlyInsured.ResumeLayout(false);
            this.pnlPropertyLapses.ResumeLayout(false);
            this.pnlPriorLiability.ResumeLayout(false);
            this.pnlCurrentOrPriorCarrier.ResumeLayout(false);
            this.pnlCurrentPolicyNumber.ResumeLayout(false);
            this.pnlCurrentAnnualPremium.ResumeLayout(false);
            this.pnlYearsWithCurrentCarrier.ResumeLayout(false);
            this.pnlEffectiveDate.ResumeLayout(false);
            this.pnlCurrentPolicyExpirationDate.ResumeLayout(false);
            this.pnlBillTo.ResumeLayout(false);
            this.pnlPreviousClaims.ResumeLayout(false);
            this.pnlClaimNotes.ResumeLayout(false);
            this.pnlLuxuryItems.ResumeLayout(false);
            this.pnlCoverageInformation.ResumeLayout(false);
            this.flpWindMitOtherStates.ResumeLayout(false);
            this.pnlOpeningProtectionTX.ResumeLayout(false);
            this.pnlWPI8.ResumeLayout(false);
            this.pnlImpactResistantRoof.ResumeLayout(false);
            this.pnlIBHS.ResumeLayout(false);
            this.pnlInspectionDateTX.ResumeLayout(false);
            this.pnlWindMitOtherStates.ResumeLayout(false);
            this.flpWindMitFL.ResumeLayout(false);
            this.pnlRoofCovering.ResumeLayout(false);
            this.pnlRoofDeckAttachment.ResumeLayout(false);
            this.pnlRoofWallConnection.ResumeLayout(false);
            this.pnlSWR.ResumeLayout(false);
            this.pnlOpeningProtection.ResumeLayout(false);
            this.pnlTerrain.ResumeLayout(false);
            this.pnlWindSpeed.ResumeLayout(false);
            this.pnlBuildingCodeDiscount.ResumeLayout(false);
            this.pnlBuildingCode.ResumeLayout(false);
            this.pnlInspectionCompany.ResumeLayout(false);
            this.pnlInspectorName.ResumeLayout(false);
            this.pnlInspectorNumber.ResumeLayout(false);
            this.pnlLastWindMit.ResumeLayout(false);
            this.pnlIBHSSC.ResumeLayout(false);
            this.pnlWindMitFL.ResumeLayout(false);
            this.flpUpdateInfo.ResumeLayout(false);
            this.pnlElectrical.ResumeLayout(false);
            this.pnlPrimaryHeatSource.ResumeLayout(false);
            this.pnlPlumbing.ResumeLayout(false);
            this.pnlRoofYear.ResumeLayout(false);
            this.pnlWaterHeater.ResumeLayout(false);
            this.pnl4PointInspection.ResumeLayout(false);
            this.flpConstructionInfo.ResumeLayout(false);
            this.pnlYearBuilt.ResumeLayout(false);
            this.pnlStructureType.ResumeLayout(false);
            this.pnlFamilies.ResumeLayout(false);
            this.pnlStories.ResumeLayout(false);
            this.pnlFloor.ResumeLayout(false);
            this.pnlUnitsInBuilding.ResumeLayout(false);
            this.pnlSquareFeet.ResumeLayout(false);
            this.pnlWallType.ResumeLayout(false);
            this.pnlWallConstruction.ResumeLayout(false);
            this.pnlMasonryConstruction.ResumeLayout(false);
            this.pnlFrameConstruction.ResumeLayout(false);
            this.pnlUnitsInFirewall.ResumeLayout(false);
            this.pnlFoundation.ResumeLayout(false);
            this.pnlRoofShape.ResumeLayout(false);
            this.pnlRoofMaterial.ResumeLayout(false);
            this.pnlPool.ResumeLayout(false);
            this.pnlScreenedEnclosure.ResumeLayout(false);
            this.pnlFenced.ResumeLayout(false);
            this.pnlHotTub.ResumeLayout(false);
            this.pnlConstructionRenovation.ResumeLayout(false);
            this.pnlConstructionInformation.ResumeLayout(false);
            this.flpPropertyInfo.ResumeLayout(false);
            this.pnlPropertyAddress.ResumeLayout(false);
            this.pnlPropertyAddress2.ResumeLayout(false);
            this.pnlPropertyCity.ResumeLayout(false);
            this.pnlPropertyState.ResumeLayout(false);
            this.pnlPropertyZip.ResumeLayout(false);
            this.pnlPropertyCounty.ResumeLayout(false);
            this.pnlWithInCityLimits.ResumeLayout(false);
            this.pnlPropertyNewPurchase.ResumeLayout(false);
            this.pnlPropertyPurchaseDate.ResumeLayout(false);
            this.pnlDaysVacant.ResumeLayout(false);
            this.pnlUsageType.ResumeLayout(false);
            this.pnlRentalTerm.ResumeLayout(false);
            this.pnlMonthsOccupied.ResumeLayout(false);
            this.pnlPurchasePrice.ResumeLayout(false);
            this.pnlMilesToCoastGroup.ResumeLayout(false);
            this.pnlMilesToCoast.ResumeLayout(false);
            this.pnlBCEG.ResumeLayout(false);
            this.pnlTerritory.ResumeLayout(false);
            this.pnlFloodZone.ResumeLayout(false);
            this.pnlProtectionClass.ResumeLayout(false);
            this.pnlWindOnly.ResumeLayout(false);
            this.pnlPropertyInformation.ResumeLayout(false);
            this.flpPolicyType.ResumeLayout(false);
            this.pnlFormType.ResumeLayout(false);
            this.tabPagePropertyRCE.ResumeLayout(false);
            this.pnlRCEResults.ResumeLayout(false);
            this.gbRCEResults.ResumeLayout(false);
            this.flpQuality.ResumeLayout(false);
            this.pnlQualityGrade.ResumeLayout(false);
            this.pnlWallHeight.ResumeLayout(false);
            this.pnlFoundationShape.ResumeLayout(false);
            this.pnlRCEStyle.ResumeLayout(false);
            this.pnlSiteAccess.ResumeLayout(false);
            this.pnlQuality.ResumeLayout(false);
            this.flpPorches.ResumeLayout(false);
            this.pnlPorchDeckPatio.ResumeLayout(false);
            this.pnlPorchDeckPatiosSquareFeet.ResumeLayout(false);
            this.pnlPorchDeckPatioModifier.ResumeLayout(false);
            this.pnlPorches.ResumeLayout(false);
            this.flpFlooring.ResumeLayout(false);
            this.pnlFlooringCarpet.ResumeLayout(false);
            this.pnlFlooringHardwood.ResumeLayout(false);
            this.pnlFlooringTile.ResumeLayout(false);
            this.pnlFlooringVinyl.ResumeLayout(false);
            this.pnlFlooringMarble.ResumeLayout(false);
            this.pnlFlooringLaminate.ResumeLayout(false);
            this.pnlFlooringTerrazzo.ResumeLayout(false);
            this.pnlFlooringTotal.ResumeLayout(false);
            this.pnlFlooring.ResumeLayout(false);
            this.flpClimateControl.ResumeLayout(false);
            this.pnlCentralHeatAir.ResumeLayout(false);
            this.pnlFireplaces.ResumeLayout(false);
            this.pnlClimateControl.ResumeLayout(false);
            this.flpKitchens.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
