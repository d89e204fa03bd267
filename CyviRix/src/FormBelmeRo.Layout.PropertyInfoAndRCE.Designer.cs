using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenQA.Selenium;
using DocumentFormat.OpenXml;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        private void InitializeComponentPart12()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // txtPropertyZip
            //
            this.txtPropertyZip.BackColor = System.Drawing.Color.Azure;
            this.txtPropertyZip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropertyZip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyZip.Location = new System.Drawing.Point(0, 24);
            this.txtPropertyZip.MaxLength = 5;
            this.txtPropertyZip.Name = "txtPropertyZip";
            this.txtPropertyZip.Size = new System.Drawing.Size(125, 26);
            this.txtPropertyZip.TabIndex = 0;
            this.txtPropertyZip.Tag = "Property Zip";
            this.txtPropertyZip.TextChanged += new System.EventHandler(this.txtPropertyZip_TextChanged_1);
            this.txtPropertyZip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPropertyZip_KeyPress);
            this.txtPropertyZip.Leave += new System.EventHandler(this.txtPropertyZip_Leave);

            // 
            // lblPropertyZip
            // 
            this.lblPropertyZip.AutoSize = true;
            this.lblPropertyZip.BackColor = System.Drawing.Color.Transparent;
            this.lblPropertyZip.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPropertyZip.Location = new System.Drawing.Point(0, 0);
            this.lblPropertyZip.Name = "lblPropertyZip";
            this.lblPropertyZip.Size = new System.Drawing.Size(73, 20);
            this.lblPropertyZip.TabIndex = 0;
            this.lblPropertyZip.Text = "Zip Code";
            //
            // btnVerifyPropertyAddress
            //
            this.btnVerifyPropertyAddress.BackColor = System.Drawing.Color.SteelBlue;
            this.btnVerifyPropertyAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerifyPropertyAddress.ForeColor = System.Drawing.Color.White;
            this.btnVerifyPropertyAddress.Location = new System.Drawing.Point(1041, 3);
            this.btnVerifyPropertyAddress.Name = "btnVerifyPropertyAddress";
            this.btnVerifyPropertyAddress.Size = new System.Drawing.Size(100, 50);
            this.btnVerifyPropertyAddress.TabIndex = 5;
            this.btnVerifyPropertyAddress.Text = "Verify Address";
            this.btnVerifyPropertyAddress.UseVisualStyleBackColor = false;
            this.btnVerifyPropertyAddress.Click += new System.EventHandler(this.btnVerifyPropertyAddress_Click);
            // 
            // btnGetPropertyCounty
            //
            this.btnGetPropertyCounty.BackColor = System.Drawing.Color.SteelBlue;
            this.btnGetPropertyCounty.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetPropertyCounty.ForeColor = System.Drawing.Color.White;
            this.btnGetPropertyCounty.Location = new System.Drawing.Point(1147, 3);
            this.btnGetPropertyCounty.Name = "btnGetPropertyCounty";
            this.btnGetPropertyCounty.Size = new System.Drawing.Size(85, 50);
            this.btnGetPropertyCounty.TabIndex = 6;
            this.btnGetPropertyCounty.Text = "Get County";
            this.btnGetPropertyCounty.UseVisualStyleBackColor = false;
            this.btnGetPropertyCounty.Click += new System.EventHandler(this.btnGetPropertyCounty_Click);
            // 
            // pnlPropertyCounty
            // 
            pnlPropertyCounty.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyCounty.Controls.Add(this.lblPropertyCounty);
            this.pnlPropertyCounty.Controls.Add(this.cboPropertyCounty);
            this.pnlPropertyCounty.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyCounty.Location = new System.Drawing.Point(3, 59);
            this.pnlPropertyCounty.Name = "pnlPropertyCounty";
            this.pnlPropertyCounty.Size = new System.Drawing.Size(250, 50);
            this.pnlPropertyCounty.TabIndex = 7;
            //
            // lblPropertyCounty
            //
            this.lblPropertyCounty.AutoSize = true;
            this.lblPropertyCounty.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPropertyCounty.Location = new System.Drawing.Point(0, 0);
            this.lblPropertyCounty.Name = "lblPropertyCounty";
            this.lblPropertyCounty.Size = new System.Drawing.Size(59, 20);
            this.lblPropertyCounty.TabIndex = 0;
            this.lblPropertyCounty.Text = "County";
            // 
            // cboPropertyCounty
            // 
            cboPropertyCounty.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboPropertyCounty.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboPropertyCounty.BackColor = System.Drawing.Color.Azure;
            this.cboPropertyCounty.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboPropertyCounty.FormattingEnabled = true;
            this.cboPropertyCounty.Location = new System.Drawing.Point(0, 22);
            this.cboPropertyCounty.Name = "cboPropertyCounty";
            this.cboPropertyCounty.Size = new System.Drawing.Size(250, 28);
            this.cboPropertyCounty.TabIndex = 0;
            this.cboPropertyCounty.Tag = "Property County";
            this.cboPropertyCounty.TextChanged += new System.EventHandler(this.cboPropertyCounty_TextChanged);
            //
            // pnlWithInCityLimits
            //
            pnlWithInCityLimits.BackColor = System.Drawing.Color.Wheat;
            this.pnlWithInCityLimits.Controls.Add(this.chkWithInCityLimits);
            this.pnlWithInCityLimits.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWithInCityLimits.Location = new System.Drawing.Point(259, 59);
            this.pnlWithInCityLimits.Name = "pnlWithInCityLimits";
            this.pnlWithInCityLimits.Size = new System.Drawing.Size(150, 50);
            this.pnlWithInCityLimits.TabIndex = 8;
            //
            // chkWithInCityLimits
            //
            this.chkWithInCityLimits.AutoSize = true;
            this.chkWithInCityLimits.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkWithInCityLimits.Location = new System.Drawing.Point(0, 0);
            this.chkWithInCityLimits.Margin = new System.Windows.Forms.Padding(10);
            this.chkWithInCityLimits.Name = "chkWithInCityLimits";
            this.chkWithInCityLimits.Size = new System.Drawing.Size(147, 50);
            this.chkWithInCityLimits.TabIndex = 0;
            this.chkWithInCityLimits.Text = "Within City Limits";
            this.chkWithInCityLimits.UseVisualStyleBackColor = true;
            // 
            // pnlPropertyNewPurchase
            // 
            pnlPropertyNewPurchase.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyNewPurchase.Controls.Add(this.cboPropertyNewPurchase);
            this.pnlPropertyNewPurchase.Controls.Add(this.lblNewPurchase);
            this.pnlPropertyNewPurchase.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyNewPurchase.Location = new System.Drawing.Point(415, 59);
            this.pnlPropertyNewPurchase.Name = "pnlPropertyNewPurchase";
            this.pnlPropertyNewPurchase.Size = new System.Drawing.Size(125, 50);
            this.pnlPropertyNewPurchase.TabIndex = 9;
            // 
            // cboPropertyNewPurchase
            // 
            this.cboPropertyNewPurchase.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPropertyNewPurchase.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPropertyNewPurchase.BackColor = System.Drawing.Color.Azure;
            this.cboPropertyNewPurchase.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboPropertyNewPurchase.FormattingEnabled = true;
            this.cboPropertyNewPurchase.Items.AddRange(new object[] {
            "",
            "Yes",
            "No"});
            this.cboPropertyNewPurchase.Location = new System.Drawing.Point(0, 22);
            this.cboPropertyNewPurchase.Name = "cboPropertyNewPurchase";
            this.cboPropertyNewPurchase.Size = new System.Drawing.Size(125, 28);
            this.cboPropertyNewPurchase.TabIndex = 0;
            this.cboPropertyNewPurchase.Tag = "New Purchase";
            this.cboPropertyNewPurchase.TextChanged += new System.EventHandler(this.cboPropertyNewPurchase_TextChanged);
            // 
            // lblNewPurchase
            // 
            this.lblNewPurchase.AutoSize = true;
            this.lblNewPurchase.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNewPurchase.Location = new System.Drawing.Point(0, 0);
            this.lblNewPurchase.Name = "lblNewPurchase";
            this.lblNewPurchase.Size = new System.Drawing.Size(120, 20);
            this.lblNewPurchase.TabIndex = 0;
            this.lblNewPurchase.Text = "New Purchase?";
            // 
            // pnlPropertyPurchaseDate
            // 
            pnlPropertyPurchaseDate.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyPurchaseDate.Controls.Add(this.lblPurchaseDate);
            this.pnlPropertyPurchaseDate.Controls.Add(this.txtPropertyPurchaseDate);
            this.pnlPropertyPurchaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyPurchaseDate.Location = new System.Drawing.Point(546, 59);
            this.pnlPropertyPurchaseDate.Name = "pnlPropertyPurchaseDate";
            this.pnlPropertyPurchaseDate.Size = new System.Drawing.Size(125, 50);
            this.pnlPropertyPurchaseDate.TabIndex = 10;
            // 
            // lblPurchaseDate
            // 
            this.lblPurchaseDate.AutoSize = true;
            this.lblPurchaseDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPurchaseDate.Location = new System.Drawing.Point(0, 0);
            this.lblPurchaseDate.Name = "lblPurchaseDate";
            this.lblPurchaseDate.Size = new System.Drawing.Size(115, 20);
            this.lblPurchaseDate.TabIndex = 0;
            this.lblPurchaseDate.Text = "Purchase Date";
            // 
            // txtPropertyPurchaseDate
            // 
            this.txtPropertyPurchaseDate.BackColor = System.Drawing.Color.Azure;
            this.txtPropertyPurchaseDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropertyPurchaseDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyPurchaseDate.Location = new System.Drawing.Point(0, 24);
            this.txtPropertyPurchaseDate.MaxLength = 12;
            this.txtPropertyPurchaseDate.Name = "txtPropertyPurchaseDate";
            this.txtPropertyPurchaseDate.Size = new System.Drawing.Size(125, 26);
            this.txtPropertyPurchaseDate.TabIndex = 0;
            this.txtPropertyPurchaseDate.Tag = "Purchase Date";
            this.tooltipHelpText.SetToolTip(this.txtPropertyPurchaseDate, "Format MM/DD/YYYY");
            this.txtPropertyPurchaseDate.TextChanged += new System.EventHandler(this.txtPropertyPurchaseDate_TextChanged_1);
            this.txtPropertyPurchaseDate.KeyPress += new KeyPressEventHandler(DateCharsOnly);
            this.txtPropertyPurchaseDate.Leave += new System.EventHandler(this.txtPropertyPurchaseDate_Leave);
            // 
            // pnlDaysVacant
            // 
            pnlDaysVacant.BackColor = System.Drawing.Color.Wheat;
            this.pnlDaysVacant.Controls.Add(this.txtDaysVacant);
            this.pnlDaysVacant.Controls.Add(this.lblDaysVacant);
            this.pnlDaysVacant.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlDaysVacant.Location = new System.Drawing.Point(677, 59);
            this.pnlDaysVacant.Name = "pnlDaysVacant";
            this.pnlDaysVacant.Size = new System.Drawing.Size(117, 50);
            this.pnlDaysVacant.TabIndex = 11;
            // 
            // txtDaysVacant
            // 
            this.txtDaysVacant.BackColor = System.Drawing.Color.Azure;
            this.txtDaysVacant.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDaysVacant.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtDaysVacant.Location = new System.Drawing.Point(0, 24);
            this.txtDaysVacant.Name = "txtDaysVacant";
            this.txtDaysVacant.Size = new System.Drawing.Size(117, 26);
            this.txtDaysVacant.TabIndex = 0;
            this.txtDaysVacant.Tag = "Days Vacant";
            this.txtDaysVacant.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // lblDaysVacant
            // 
            this.lblDaysVacant.AutoSize = true;
            this.lblDaysVacant.Dock = DockStyle.Top;
            this.lblDaysVacant.Location = new System.Drawing.Point(0, 0);
            this.lblDaysVacant.Name = "lblDaysVacant";
            this.lblDaysVacant.Size = new System.Drawing.Size(100, 20);
            this.lblDaysVacant.TabIndex = 0;
            this.lblDaysVacant.Text = "Days Vacant";
            // 
            // pnlUsageType
            // 
            pnlUsageType.BackColor = System.Drawing.Color.Wheat;
            this.pnlUsageType.Controls.Add(this.cboUsageType);
            this.pnlUsageType.Controls.Add(this.lblUsageType);
            this.pnlUsageType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlUsageType.Location = new System.Drawing.Point(800, 59);
            this.pnlUsageType.Name = "pnlUsageType";
            this.pnlUsageType.Size = new System.Drawing.Size(100, 50);
            this.pnlUsageType.TabIndex = 12;
            // 
            // cboUsageType
            // 
            this.cboUsageType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboUsageType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboUsageType.BackColor = System.Drawing.Color.Azure;
            this.cboUsageType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboUsageType.FormattingEnabled = true;
            this.cboUsageType.Items.AddRange(new object[] {
            ""});
            this.cboUsageType.Location = new System.Drawing.Point(0, 22);
            this.cboUsageType.Name = "cboUsageType";
            this.cboUsageType.Size = new System.Drawing.Size(100, 28);
            this.cboUsageType.TabIndex = 0;
            this.cboUsageType.Tag = "Usage Type";
            this.cboUsageType.TextChanged += new System.EventHandler(this.cboUsageType_TextChanged);
            // 
            // lblUsageType
            // 
            this.lblUsageType.AutoSize = true;
            this.lblUsageType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUsageType.Location = new System.Drawing.Point(0, 0);
            this.lblUsageType.Name = "lblUsageType";
            this.lblUsageType.Size = new System.Drawing.Size(94, 20);
            this.lblUsageType.TabIndex = 0;
            this.lblUsageType.Text = "Usage Type";
            this.lblUsageType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlRentalTerm
            // 
            pnlRentalTerm.BackColor = System.Drawing.Color.Wheat;
            this.pnlRentalTerm.Controls.Add(this.cboRentalTerm);
            this.pnlRentalTerm.Controls.Add(this.lblRentalTerm);
            this.pnlRentalTerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlRentalTerm.Location = new System.Drawing.Point(906, 59);
            this.pnlRentalTerm.Name = "pnlRentalTerm";
            this.pnlRentalTerm.Size = new System.Drawing.Size(120, 50);
            this.pnlRentalTerm.TabIndex = 13;
            // 
            // cboRentalTerm
            // 
            this.cboRentalTerm.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboRentalTerm.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRentalTerm.BackColor = System.Drawing.Color.Azure;
            this.cboRentalTerm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboRentalTerm.FormattingEnabled = true;
            this.cboRentalTerm.Location = new System.Drawing.Point(0, 22);
            this.cboRentalTerm.Name = "cboRentalTerm";
            this.cboRentalTerm.Size = new System.Drawing.Size(120, 28);
            this.cboRentalTerm.TabIndex = 0;
            this.cboRentalTerm.Tag = "Rental Term";
            this.cboRentalTerm.TextChanged += new EventHandler(CheckControl_TextChanged_Optional);
            // 
            // lblRentalTerm
            // 
            this.lblRentalTerm.AutoSize = true;
            this.lblRentalTerm.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRentalTerm.Location = new System.Drawing.Point(0, 0);
            this.lblRentalTerm.Name = "lblRentalTerm";
            this.lblRentalTerm.Size = new System.Drawing.Size(96, 20);
            this.lblRentalTerm.TabIndex = 0;
            this.lblRentalTerm.Text = "Rental Term";
            // 
            // pnlMonthsOccupied
            // 
            pnlMonthsOccupied.BackColor = System.Drawing.Color.Wheat;
            this.pnlMonthsOccupied.Controls.Add(this.cboPropertyMonthsOwnerOccupied);
            this.pnlMonthsOccupied.Controls.Add(this.lblMonthsOccupied);
            this.pnlMonthsOccupied.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMonthsOccupied.Location = new System.Drawing.Point(1032, 59);
            this.pnlMonthsOccupied.Name = "pnlMonthsOccupied";
            this.pnlMonthsOccupied.Size = new System.Drawing.Size(200, 50);
            this.pnlMonthsOccupied.TabIndex = 14;
            // 
            // cboPropertyMonthsOwnerOccupied
            // 
            this.cboPropertyMonthsOwnerOccupied.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPropertyMonthsOwnerOccupied.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPropertyMonthsOwnerOccupied.BackColor = System.Drawing.Color.Azure;
            this.cboPropertyMonthsOwnerOccupied.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboPropertyMonthsOwnerOccupied.FormattingEnabled = true;
            this.cboPropertyMonthsOwnerOccupied.Location = new System.Drawing.Point(0, 22);
            this.cboPropertyMonthsOwnerOccupied.Name = "cboPropertyMonthsOwnerOccupied";
            this.cboPropertyMonthsOwnerOccupied.Size = new System.Drawing.Size(200, 28);
            this.cboPropertyMonthsOwnerOccupied.TabIndex = 0;
            this.cboPropertyMonthsOwnerOccupied.Tag = "Months Occupied";
            this.cboPropertyMonthsOwnerOccupied.TextChanged += new EventHandler(CheckControl_TextChanged);
            // 
            // lblMonthsOccupied
            // 
            this.lblMonthsOccupied.AutoSize = true;
            this.lblMonthsOccupied.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMonthsOccupied.Location = new System.Drawing.Point(0, 0);
            this.lblMonthsOccupied.Name = "lblMonthsOccupied";
            this.lblMonthsOccupied.Size = new System.Drawing.Size(133, 20);
            this.lblMonthsOccupied.TabIndex = 0;
            this.lblMonthsOccupied.Text = "Months Occupied";
            // 
            // pnlPurchasePrice
            // 
            pnlPurchasePrice.BackColor = System.Drawing.Color.Wheat;
            this.pnlPurchasePrice.Controls.Add(this.lblPurchasePrice);
            this.pnlPurchasePrice.Controls.Add(this.txtPurchasePrice);
            this.pnlPurchasePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPurchasePrice.Location = new System.Drawing.Point(3, 115);
            this.pnlPurchasePrice.Name = "pnlPurchasePrice";
            this.pnlPurchasePrice.Size = new System.Drawing.Size(125, 50);
            this.pnlPurchasePrice.TabIndex = 15;
            // 
            // lblPurchasePrice
            // 
            this.lblPurchasePrice.AutoSize = true;
            this.lblPurchasePrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPurchasePrice.Location = new System.Drawing.Point(0, 0);
            this.lblPurchasePrice.Name = "lblPurchasePrice";
            this.lblPurchasePrice.Size = new System.Drawing.Size(115, 20);
            this.lblPurchasePrice.TabIndex = 0;
            this.lblPurchasePrice.Text = "Purchase Price";
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.BackColor = System.Drawing.Color.Azure;
            this.txtPurchasePrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPurchasePrice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPurchasePrice.Location = new System.Drawing.Point(0, 24);
            this.txtPurchasePrice.MaxLength = 13;
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Size = new System.Drawing.Size(125, 26);
            this.txtPurchasePrice.TabIndex = 0;
            this.txtPurchasePrice.Tag = "Purchase Price";
            this.txtPurchasePrice.TextChanged += new System.EventHandler(this.txtPurchasePrice_TextChanged);
            this.txtPurchasePrice.KeyPress += new KeyPressEventHandler(IntegerOnly);
            // 
            // pnlMilesToCoastGroup
            // 
            this.pnlMilesToCoastGroup.Controls.Add(this.pnlMilesToCoast);
            this.pnlMilesToCoastGroup.Controls.Add(this.btnDistanceToCoast);
            this.pnlMilesToCoastGroup.Location = new System.Drawing.Point(134, 115);
            this.pnlMilesToCoastGroup.Name = "pnlMilesToCoastGroup";
            this.pnlMilesToCoastGroup.Size = new System.Drawing.Size(249, 50);
            this.pnlMilesToCoastGroup.TabIndex = 16;
            // 
            // pnlMilesToCoast
            // 
            pnlMilesToCoast.BackColor = System.Drawing.Color.Wheat;
            this.pnlMilesToCoast.Controls.Add(this.lblMilesToCoast);
            this.pnlMilesToCoast.Controls.Add(this.txtMilesToCoast);
            this.pnlMilesToCoast.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMilesToCoast.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMilesToCoast.Location = new System.Drawing.Point(0, 0);
            this.pnlMilesToCoast.Name = "pnlMilesToCoast";
            this.pnlMilesToCoast.Size = new System.Drawing.Size(111, 50);
            this.pnlMilesToCoast.TabIndex = 0;
            // 
            // lblMilesToCoast
            // 
            this.lblMilesToCoast.AutoSize = true;
            this.lblMilesToCoast.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMilesToCoast.Location = new System.Drawing.Point(0, 0);
            this.lblMilesToCoast.Name = "lblMilesToCoast";
            this.lblMilesToCoast.Size = new System.Drawing.Size(109, 20);
            this.lblMilesToCoast.TabIndex = 0;
            this.lblMilesToCoast.Text = "Miles to Coast";
            // 
            // txtMilesToCoast
            // 
            this.txtMilesToCoast.BackColor = System.Drawing.Color.Azure;
            this.txtMilesToCoast.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMilesToCoast.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtMilesToCoast.Location = new System.Drawing.Point(0, 24);
            this.txtMilesToCoast.MaxLength = 5;
            this.txtMilesToCoast.Name = "txtMilesToCoast";
            this.txtMilesToCoast.Size = new System.Drawing.Size(111, 26);
            this.txtMilesToCoast.TabIndex = 0;
            this.txtMilesToCoast.Tag = "Miles to Coast";
            this.txtMilesToCoast.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMilesToCoast_KeyPress);
            // 
            // btnDistanceToCoast
            // 
            this.btnDistanceToCoast.BackColor = System.Drawing.Color.SteelBlue;
            this.btnDistanceToCoast.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDistanceToCoast.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDistanceToCoast.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.btnDistanceToCoast.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDistanceToCoast.ForeColor = System.Drawing.Color.White;
            this.btnDistanceToCoast.Location = new System.Drawing.Point(120, 0);
            this.btnDistanceToCoast.Name = "btnDistanceToCoast";
            this.btnDistanceToCoast.Size = new System.Drawing.Size(129, 50);
            this.btnDistanceToCoast.TabIndex = 1;
            this.btnDistanceToCoast.Text = "Get Miles to Coast";
            this.btnDistanceToCoast.UseVisualStyleBackColor = false;
            this.btnDistanceToCoast.Click += new System.EventHandler(this.btnDistanceToCoast_Click);
            // 
            // btnGetPropertyDetails
            // 
            this.btnGetPropertyDetails.BackColor = System.Drawing.Color.SteelBlue;
            this.btnGetPropertyDetails.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGetPropertyDetails.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.btnGetPropertyDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetPropertyDetails.ForeColor = System.Drawing.Color.White;
            this.btnGetPropertyDetails.Location = new System.Drawing.Point(389, 115);
            this.btnGetPropertyDetails.Name = "btnGetPropertyDetails";
            this.btnGetPropertyDetails.Size = new System.Drawing.Size(115, 50);
            this.btnGetPropertyDetails.TabIndex = 17;
            this.btnGetPropertyDetails.Text = "Get Property Details";
            this.btnGetPropertyDetails.UseVisualStyleBackColor = false;
            this.btnGetPropertyDetails.Click += new System.EventHandler(this.btnGetPropertyDetails_Click);
            // 
            // pnlBCEG
            // 
            pnlBCEG.BackColor = System.Drawing.Color.Wheat;
            this.pnlBCEG.Controls.Add(this.cboBCEG);
            this.pnlBCEG.Controls.Add(this.lblBCEG);
            this.pnlBCEG.Location = new System.Drawing.Point(510, 115);
            this.pnlBCEG.Name = "pnlBCEG";
            this.pnlBCEG.Size = new System.Drawing.Size(97, 50);
            this.pnlBCEG.TabIndex = 18;
            // 
            // cboBCEG
            // 
            this.cboBCEG.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBCEG.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBCEG.BackColor = System.Drawing.Color.Azure;
            this.cboBCEG.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboBCEG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.cboBCEG.FormattingEnabled = true;
            this.cboBCEG.Location = new System.Drawing.Point(0, 22);
            this.cboBCEG.Name = "cboBCEG";
            this.cboBCEG.Size = new System.Drawing.Size(97, 28);
            this.cboBCEG.TabIndex = 0;
            this.cboBCEG.Tag = "BCEG";
            this.cboBCEG.TextChanged += new System.EventHandler(CheckControl_TextChanged_Optional);
            // 
            // lblBCEG
            // 
            this.lblBCEG.AutoSize = true;
            this.lblBCEG.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblBCEG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblBCEG.Location = new System.Drawing.Point(0, 0);
            this.lblBCEG.Name = "lblBCEG";
            this.lblBCEG.Size = new System.Drawing.Size(55, 20);
            this.lblBCEG.TabIndex = 0;
            this.lblBCEG.Text = "BCEG";

            // 
            // pnlTerritory
            // 
            pnlTerritory.BackColor = System.Drawing.Color.Wheat;
            this.pnlTerritory.Controls.Add(this.txtTerritory);
            this.pnlTerritory.Controls.Add(this.lblTerritory);
            this.pnlTerritory.Location = new System.Drawing.Point(613, 115);
            this.pnlTerritory.Name = "pnlTerritory";
            this.pnlTerritory.Size = new System.Drawing.Size(85, 50);
            this.pnlTerritory.TabIndex = 19;
            // 
            // txtTerritory
            // 
            this.txtTerritory.BackColor = System.Drawing.Color.Azure;
            this.txtTerritory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTerritory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtTerritory.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtTerritory.Location = new System.Drawing.Point(0, 24);
            this.txtTerritory.Name = "txtTerritory";
            this.txtTerritory.Size = new System.Drawing.Size(85, 26);
            this.txtTerritory.TabIndex = 0;
            this.txtTerritory.Tag = "Territory";
            // 
            // lblTerritory
            // 
            this.lblTerritory.AutoSize = true;
            this.lblTerritory.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTerritory.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblTerritory.Location = new System.Drawing.Point(0, 0);
            this.lblTerritory.Name = "lblTerritory";
            this.lblTerritory.Size = new System.Drawing.Size(66, 20);
            this.lblTerritory.TabIndex = 0;
            this.lblTerritory.Text = "Territory";

            // 
            // btnFemaFloodMap
            // 
            this.btnFemaFloodMap.BackColor = System.Drawing.Color.SteelBlue;
            this.btnFemaFloodMap.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnFemaFloodMap.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.btnFemaFloodMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFemaFloodMap.ForeColor = System.Drawing.Color.White;
            this.btnFemaFloodMap.Location = new System.Drawing.Point(704, 115);
            this.btnFemaFloodMap.Name = "btnFemaFloodMap";
            this.btnFemaFloodMap.Size = new System.Drawing.Size(100, 50);
            this.btnFemaFloodMap.TabIndex = 20;
            this.btnFemaFloodMap.Text = "FEMA Flood Map";
            this.btnFemaFloodMap.UseVisualStyleBackColor = false;
            this.btnFemaFloodMap.Click += new System.EventHandler(this.btnFemaFloodMap_Click);
            // 
            // pnlFloodZone
            // 
            pnlFloodZone.BackColor = System.Drawing.Color.Wheat;
            this.pnlFloodZone.Controls.Add(this.chkHomeCBRAZone);
            this.pnlFloodZone.Controls.Add(this.cboFloodZone);
            this.pnlFloodZone.Controls.Add(this.chkActiveFloodPolicy);
            this.pnlFloodZone.Controls.Add(this.lblFloodZone);
            this.pnlFloodZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlFloodZone.Location = new System.Drawing.Point(810, 115);
            this.pnlFloodZone.Name = "pnlFloodZone";
            this.pnlFloodZone.Size = new System.Drawing.Size(279, 50);
            this.pnlFloodZone.TabIndex = 21;

            //
            // chkHomeCBRAZone
            //
            this.chkHomeCBRAZone.AutoSize = true;
            this.chkHomeCBRAZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.chkHomeCBRAZone.Location = new System.Drawing.Point(100, 3);
            this.chkHomeCBRAZone.Name = "chkHomeCBRAZone";
            this.chkHomeCBRAZone.Size = new System.Drawing.Size(101, 21);
            this.chkHomeCBRAZone.TabIndex = 2;
            this.chkHomeCBRAZone.Text = "CBRA Zone";
            this.chkHomeCBRAZone.UseVisualStyleBackColor = true;
            this.chkHomeCBRAZone.CheckedChanged += new System.EventHandler(this.chkHomeCBRAZone_CheckedChanged);
            // 
            // cboFloodZone
            // 
            this.cboFloodZone.BackColor = System.Drawing.Color.Azure;
            this.cboFloodZone.FormattingEnabled = true;
            this.cboFloodZone.Location = new System.Drawing.Point(1, 21);
            this.cboFloodZone.Name = "cboFloodZone";
            this.cboFloodZone.Size = new System.Drawing.Size(93, 28);
            this.cboFloodZone.TabIndex = 0;
            this.cboFloodZone.Tag = "Flood Zone";
            this.cboFloodZone.SelectedIndexChanged += new System.EventHandler(this.cboFloodZone_SelectedIndexChanged);
            this.cboFloodZone.TextChanged += new System.EventHandler(CheckControl_TextChanged_Optional);
            this.cboFloodZone.Leave += new System.EventHandler(this.cboFloodZone_Leave);
            // 
            // chkActiveFloodPolicy
            // 
            this.chkActiveFloodPolicy.AutoSize = true;
            this.chkActiveFloodPolicy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.chkActiveFloodPolicy.Location = new System.Drawing.Point(100, 26);
            this.chkActiveFloodPolicy.Name = "chkActiveFloodPolicy";
            this.chkActiveFloodPolicy.Size = new System.Drawing.Size(145, 21);
            this.chkActiveFloodPolicy.TabIndex = 1;
            this.chkActiveFloodPolicy.Text = "Active Flood Policy";
            this.chkActiveFloodPolicy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkActiveFloodPolicy.UseVisualStyleBackColor = true;
            // 
            // lblFloodZone
            // 
            this.lblFloodZone.AutoSize = true;
            this.lblFloodZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblFloodZone.Location = new System.Drawing.Point(4, 0);
            this.lblFloodZone.Name = "lblFloodZone";
            this.lblFloodZone.Size = new System.Drawing.Size(90, 20);
            this.lblFloodZone.TabIndex = 0;
            this.lblFloodZone.Text = "Flood Zone";
            // 
            // pnlProtectionClass
            // 
            pnlProtectionClass.BackColor = System.Drawing.Color.Wheat;
            this.pnlProtectionClass.Controls.Add(this.cboProtectionClass);
            this.pnlProtectionClass.Controls.Add(this.lblProtectionClass);
            this.pnlProtectionClass.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlProtectionClass.Location = new System.Drawing.Point(1095, 115);
            this.pnlProtectionClass.Name = "pnlProtectionClass";
            this.pnlProtectionClass.Size = new System.Drawing.Size(125, 50);
            this.pnlProtectionClass.TabIndex = 22;
            // 
            // cboProtectionClass
            // 
            cboProtectionClass.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cboProtectionClass.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboProtectionClass.BackColor = System.Drawing.Color.Azure;
            this.cboProtectionClass.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboProtectionClass.FormattingEnabled = true;
            this.cboProtectionClass.Location = new System.Drawing.Point(0, 22);
            this.cboProtectionClass.Name = "cboProtectionClass";
            this.cboProtectionClass.Size = new System.Drawing.Size(125, 28);
            this.cboProtectionClass.TabIndex = 0;
            this.cboProtectionClass.Tag = "Protection Class";
            this.cboProtectionClass.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblProtectionClass
            // 
            this.lblProtectionClass.AutoSize = true;
            this.lblProtectionClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProtectionClass.Location = new System.Drawing.Point(0, 0);
            this.lblProtectionClass.Name = "lblProtectionClass";
            this.lblProtectionClass.Size = new System.Drawing.Size(124, 20);
            this.lblProtectionClass.TabIndex = 0;
            this.lblProtectionClass.Text = "Protection Class";
            this.lblProtectionClass.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlWindOnly
            // 
            pnlWindOnly.BackColor = System.Drawing.Color.Wheat;
            this.pnlWindOnly.Controls.Add(this.lblWindOnly);
            this.pnlWindOnly.Controls.Add(this.cboWindOnlyEligible);
            this.pnlWindOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.pnlWindOnly.Location = new System.Drawing.Point(3, 171);
            this.pnlWindOnly.Name = "pnlWindOnly";
            this.pnlWindOnly.Size = new System.Drawing.Size(138, 50);
            this.pnlWindOnly.TabIndex = 23;
            //
            // lblWindOnly
            //
            this.lblWindOnly.AutoSize = true;
            this.lblWindOnly.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWindOnly.Location = new System.Drawing.Point(0, 0);
            this.lblWindOnly.Name = "lblWindOnly";
            this.lblWindOnly.Size = new System.Drawing.Size(102, 20);
            this.lblWindOnly.TabIndex = 0;
            this.lblWindOnly.Text = "In Wind Pool:";
            // 
            // cboWindOnlyEligible
            // 
            this.cboWindOnlyEligible.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboWindOnlyEligible.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboWindOnlyEligible.BackColor = System.Drawing.Color.Azure;
            this.cboWindOnlyEligible.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboWindOnlyEligible.FormattingEnabled = true;
            this.cboWindOnlyEligible.Location = new System.Drawing.Point(0, 22);
            this.cboWindOnlyEligible.Name = "cboWindOnlyEligible";
            this.cboWindOnlyEligible.Size = new System.Drawing.Size(138, 28);
            this.cboWindOnlyEligible.TabIndex = 0;
            this.cboWindOnlyEligible.Tag = "In Wind Pool";
            this.cboWindOnlyEligible.TextChanged += new System.EventHandler(CheckControl_TextChanged_Optional);
            //
            // btnCheckWindpool
            //
            this.btnCheckWindpool.BackColor = System.Drawing.Color.SteelBlue;
            this.btnCheckWindpool.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCheckWindpool.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.btnCheckWindpool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheckWindpool.ForeColor = System.Drawing.Color.White;
            this.btnCheckWindpool.Location = new System.Drawing.Point(147, 171);
            this.btnCheckWindpool.Name = "btnCheckWindpool";
            this.btnCheckWindpool.Padding = new System.Windows.Forms.Padding(3);
            this.btnCheckWindpool.Size = new System.Drawing.Size(137, 50);
            this.btnCheckWindpool.TabIndex = 24;
            this.btnCheckWindpool.Text = "Check Windpool\r\n/ Get Protection Class";
            this.btnCheckWindpool.UseVisualStyleBackColor = false;
            this.btnCheckWindpool.Click += new System.EventHandler(this.btnCheckWindpool_Click);
            // 
            // pnlPropertyInformation
            // 
            pnlPropertyInformation.AutoScrollMargin = new System.Drawing.Size(0, 10);
            pnlPropertyInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pnlPropertyInformation.BackColor = System.Drawing.Color.Gold;
            this.pnlPropertyInformation.Controls.Add(this.chkPropertySameAsMailing);
            this.pnlPropertyInformation.Controls.Add(this.lblPropertyInformation);
            this.pnlPropertyInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPropertyInformation.Location = new System.Drawing.Point(0, 58);
            this.pnlPropertyInformation.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPropertyInformation.Name = "pnlPropertyInformation";
            this.pnlPropertyInformation.Padding = new System.Windows.Forms.Padding(6);
            this.pnlPropertyInformation.Size = new System.Drawing.Size(1334, 32);
            this.pnlPropertyInformation.TabIndex = 1;
            // 
            // chkPropertySameAsMailing
            // 
            this.chkPropertySameAsMailing.AutoSize = true;
            this.chkPropertySameAsMailing.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkPropertySameAsMailing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPropertySameAsMailing.Location = new System.Drawing.Point(162, 6);
            this.chkPropertySameAsMailing.Name = "chkPropertySameAsMailing";
            this.chkPropertySameAsMailing.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.chkPropertySameAsMailing.Size = new System.Drawing.Size(526, 20);
            this.chkPropertySameAsMailing.TabIndex = 0;
            this.chkPropertySameAsMailing.Text = "Check here if the Property Address is the same as the Mailing Address";
            this.chkPropertySameAsMailing.UseVisualStyleBackColor = true;
            this.chkPropertySameAsMailing.CheckedChanged += new System.EventHandler(this.chkPropertySameAsMailing_CheckedChanged);
            // 
            // lblPropertyInformation
            // 
            this.lblPropertyInformation.AutoSize = true;
            this.lblPropertyInformation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPropertyInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropertyInformation.Location = new System.Drawing.Point(6, 6);
            this.lblPropertyInformation.Name = "lblPropertyInformation";
            this.lblPropertyInformation.Size = new System.Drawing.Size(156, 17);
            this.lblPropertyInformation.TabIndex = 0;
            this.lblPropertyInformation.Text = "Property Information";
            // 
            // flpPolicyType
            // 
            this.flpPolicyType.AutoSize = true;
            this.flpPolicyType.BackColor = System.Drawing.Color.LightBlue;
            this.flpPolicyType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpPolicyType.Controls.Add(this.pnlFormType);
            this.flpPolicyType.Controls.Add(this.btnApplyDefaultsCoverages);
            this.flpPolicyType.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpPolicyType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flpPolicyType.Location = new System.Drawing.Point(0, 0);
            this.flpPolicyType.Margin = new System.Windows.Forms.Padding(0);
            this.flpPolicyType.Name = "flpPolicyType";
            this.flpPolicyType.Size = new System.Drawing.Size(1334, 58);
            this.flpPolicyType.TabIndex = 0;
            // 
            // pnlFormType
            // 
            pnlFormType.BackColor = System.Drawing.Color.Wheat;
            this.pnlFormType.Controls.Add(this.lblFormTypeWindHelper);
            this.pnlFormType.Controls.Add(this.pbFormTypeWindHelper);
            this.pnlFormType.Controls.Add(this.lblFormTypeTitle);
            this.pnlFormType.Controls.Add(this.cboFormType);
            this.pnlFormType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFormType.Location = new System.Drawing.Point(3, 3);
            this.pnlFormType.Name = "pnlFormType";
            this.pnlFormType.Size = new System.Drawing.Size(512, 50);
            this.pnlFormType.TabIndex = 0;
            // 
            // lblFormTypeWindHelper
            //
            this.lblFormTypeWindHelper.AutoSize = true;
            this.lblFormTypeWindHelper.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblFormTypeWindHelper.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFormTypeWindHelper.Location = new System.Drawing.Point(336, 0);
            this.lblFormTypeWindHelper.Name = "lblFormTypeWindHelper";
            this.lblFormTypeWindHelper.Padding = new System.Windows.Forms.Padding(3, 4, 0, 0);
            this.lblFormTypeWindHelper.Size = new System.Drawing.Size(155, 17);
            this.lblFormTypeWindHelper.TabIndex = 1;
            this.lblFormTypeWindHelper.Text = "Looking for Wind Only/X-Wind";
            // 
            // pbFormTypeWindHelper
            // 
            this.pbFormTypeWindHelper.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbFormTypeWindHelper.ErrorImage = null;
            this.pbFormTypeWindHelper.Image = CyviRix.Properties.Resources.question_mark_blue;
            this.pbFormTypeWindHelper.Location = new System.Drawing.Point(491, 0);
            this.pbFormTypeWindHelper.Name = "pbFormTypeWindHelper";
            this.pbFormTypeWindHelper.Size = new System.Drawing.Size(21, 22);
            this.pbFormTypeWindHelper.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbFormTypeWindHelper.TabIndex = 6;
            this.pbFormTypeWindHelper.TabStop = false;
            // 
            // lblFormTypeTitle
            // 
            this.lblFormTypeTitle.AutoSize = true;
            this.lblFormTypeTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFormTypeTitle.Location = new System.Drawing.Point(0, 0);
            this.lblFormTypeTitle.Name = "lblFormTypeTitle";
            this.lblFormTypeTitle.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.lblFormTypeTitle.Size = new System.Drawing.Size(108, 23);
            this.lblFormTypeTitle.TabIndex = 0;
            this.lblFormTypeTitle.Text = "Type of Policy";
            // 
            // cboFormType
            // 
            this.cboFormType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboFormType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFormType.BackColor = System.Drawing.Color.Azure;
            this.cboFormType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFormType.FormattingEnabled = true;
            this.cboFormType.Location = new System.Drawing.Point(0, 22);
            this.cboFormType.Name = "cboFormType";
            this.cboFormType.Size = new System.Drawing.Size(512, 28);
            this.cboFormType.TabIndex = 0;
            this.cboFormType.Tag = "Form Type";
            this.cboFormType.SelectedIndexChanged += new System.EventHandler(this.cboFormType_SelectedIndexChanged_1);
            this.cboFormType.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // btnApplyDefaultsCoverages
            // 
            this.btnApplyDefaultsCoverages.BackColor = System.Drawing.Color.Transparent;
            this.btnApplyDefaultsCoverages.BackgroundImage = global::CyviRix.Properties.Resources.blue_gradient_562x108;
            this.btnApplyDefaultsCoverages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnApplyDefaultsCoverages.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnApplyDefaultsCoverages.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.btnApplyDefaultsCoverages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyDefaultsCoverages.ForeColor = System.Drawing.Color.White;
            this.btnApplyDefaultsCoverages.Location = new System.Drawing.Point(521, 3);
            this.btnApplyDefaultsCoverages.Name = "btnApplyDefaultsCoverages";
            this.btnApplyDefaultsCoverages.Size = new System.Drawing.Size(87, 50);
            this.btnApplyDefaultsCoverages.TabIndex = 1;
            this.btnApplyDefaultsCoverages.Text = "Apply Defaults";
            this.btnApplyDefaultsCoverages.UseVisualStyleBackColor = false;
            this.btnApplyDefaultsCoverages.Click += new System.EventHandler(this.btnApplyDefaultsCoverages_Click);
            // 
            // tabPagePropertyRCE
            // 
            this.tabPagePropertyRCE.AutoScroll = true;
            this.tabPagePropertyRCE.AutoScrollMargin = new System.Drawing.Size(5, 100);
            this.tabPagePropertyRCE.BackColor = System.Drawing.Color.LightBlue;
            this.tabPagePropertyRCE.Controls.Add(this.pnlRCEResults);
            this.tabPagePropertyRCE.Controls.Add(this.flpQuality);
            this.tabPagePropertyRCE.Controls.Add(this.pnlQuality);
            this.tabPagePropertyRCE.Controls.Add(this.flpPorches);
            this.tabPagePropertyRCE.Controls.Add(this.pnlPorches);
            this.tabPagePropertyRCE.Controls.Add(this.flpFlooring);
            this.tabPagePropertyRCE.Controls.Add(this.pnlFlooring);
            this.tabPagePropertyRCE.Controls.Add(this.flpClimateControl);
            this.tabPagePropertyRCE.Controls.Add(this.pnlClimateControl);
            this.tabPagePropertyRCE.Controls.Add(this.flpKitchens);
            this.tabPagePropertyRCE.Controls.Add(this.pnlKitchensBathsGarages);
            this.tabPagePropertyRCE.Location = new System.Drawing.Point(4, 22);
            this.tabPagePropertyRCE.Name = "tabPagePropertyRCE";
            this.tabPagePropertyRCE.Size = new System.Drawing.Size(1351, 568);
            this.tabPagePropertyRCE.TabIndex = 6;
            this.tabPagePropertyRCE.Text = "RCE";
            //
            // pnlRCEResults
            //
            this.pnlRCEResults.AutoSize = true;
            this.pnlRCEResults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlRCEResults.Controls.Add(this.gbRCEResults);
            this.pnlRCEResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRCEResults.Location = new System.Drawing.Point(0, 534);
            this.pnlRCEResults.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.pnlRCEResults.Name = "pnlRCEResults";
            this.pnlRCEResults.Size = new System.Drawing.Size(1334, 216);
            this.pnlRCEResults.TabIndex = 10;
            //
            // gbRCEResults
            //
            this.gbRCEResults.BackColor = System.Drawing.Color.PowderBlue;
            this.gbRCEResults.Controls.Add(this.btnDeleteRCE);
            this.gbRCEResults.Controls.Add(this.btnAddRCE);
            this.gbRCEResults.Controls.Add(this.dgvRCE);
            this.gbRCEResults.Location = new System.Drawing.Point(0, 0);
            this.gbRCEResults.Name = "gbRCEResults";
            this.gbRCEResults.Size = new System.Drawing.Size(320, 213);
            this.gbRCEResults.TabIndex = 0;
            this.gbRCEResults.TabStop = false;
            this.gbRCEResults.Text = "RCE Results";
            //
            // btnDeleteRCE
            //
            this.btnDeleteRCE.Location = new System.Drawing.Point(6, 184);
            this.btnDeleteRCE.Name = "btnDeleteRCE";
            this.btnDeleteRCE.Size = new System.Drawing.Size(116, 23);
            this.btnDeleteRCE.TabIndex = 1;
            this.btnDeleteRCE.Text = "Delete Selected RCE";
            this.btnDeleteRCE.UseVisualStyleBackColor = true;
            this.btnDeleteRCE.Click += new System.EventHandler(this.btnDeleteRCE_Click);
            //
            // btnAddRCE
            //
            this.btnAddRCE.Location = new System.Drawing.Point(199, 184);
            this.btnAddRCE.Name = "btnAddRCE";
            this.btnAddRCE.Size = new System.Drawing.Size(75, 23);
            this.btnAddRCE.TabIndex = 2;
            this.btnAddRCE.Text = "Add RCE";
            this.btnAddRCE.UseVisualStyleBackColor = true;
            this.btnAddRCE.Visible = false;
            this.btnAddRCE.Click += new System.EventHandler(this.btnRCEAdd);
            // 
            // dgvRCE
            // 
            this.dgvRCE.AllowUserToAddRows = false;
            this.dgvRCE.AllowUserToOrderColumns = true;
            dataGridViewCellStyle34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvRCE.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle34;
            this.dgvRCE.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRCE.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle35;
            this.dgvRCE.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRCE.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RCECarrier,
            this.RCEAmount,
            this.RCEDate});

            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle36.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRCE.DefaultCellStyle = dataGridViewCellStyle36;
            this.dgvRCE.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvRCE.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRCE.Location = new System.Drawing.Point(3, 16);
            this.dgvRCE.MultiSelect = false;
            this.dgvRCE.Name = "dgvRCE";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRCE.RowHeadersDefaultCellStyle = dataGridViewCellStyle37;
            this.dgvRCE.RowHeadersWidth = 51;
            this.dgvRCE.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRCE.Size = new System.Drawing.Size(314, 162);
            this.dgvRCE.TabIndex = 0;
            // 
            // RCECarrier
            //
            this.RCECarrier.HeaderText = "Carrier";
            this.RCECarrier.MinimumWidth = 6;
            this.RCECarrier.Name = "RCECarrier";
            this.RCECarrier.ReadOnly = true;
            // 
            // RCEAmount
            //
            this.RCEAmount.HeaderText = "RCE";
            this.RCEAmount.MinimumWidth = 6;
            this.RCEAmount.Name = "RCEAmount";
            this.RCEAmount.ReadOnly = true;
            // 
            // RCEDate
            //
            this.RCEDate.HeaderText = "Date";
            this.RCEDate.MinimumWidth = 6;
            this.RCEDate.Name = "RCEDate";
            this.RCEDate.ReadOnly = true;
            // 
            // flpQuality
            //
            this.flpQuality.AutoSize = true;
            this.flpQuality.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpQuality.BackColor = System.Drawing.Color.LightBlue;
            this.flpQuality.Controls.Add(this.pnlQualityGrade);
            this.flpQuality.Controls.Add(this.pnlWallHeight);
            this.flpQuality.Controls.Add(this.pnlFoundationShape);
            this.flpQuality.Controls.Add(this.pnlRCEStyle);
            this.flpQuality.Controls.Add(this.pnlSiteAccess);
            this.flpQuality.Controls.Add(this.btnViewHome);
            this.flpQuality.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpQuality.Location = new System.Drawing.Point(0, 478);
            this.flpQuality.Name = "flpQuality";
            this.flpQuality.Size = new System.Drawing.Size(1334, 56);
            this.flpQuality.TabIndex = 9;
            // 
            // pnlQualityGrade
            //
            pnlQualityGrade.BackColor = System.Drawing.Color.Wheat;
            this.pnlQualityGrade.Controls.Add(this.lblQualityGrade);
            this.pnlQualityGrade.Controls.Add(this.cboQualityGrade);
            this.pnlQualityGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlQualityGrade.Location = new System.Drawing.Point(3, 3);
            this.pnlQualityGrade.Name = "pnlQualityGrade";
            this.pnlQualityGrade.Size = new System.Drawing.Size(139, 50);
            this.pnlQualityGrade.TabIndex = 0;
            // 
            // lblQualityGrade
            //
            this.lblQualityGrade.AutoSize = true;
            this.lblQualityGrade.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblQualityGrade.Location = new System.Drawing.Point(0, 0);
            this.lblQualityGrade.Name = "lblQualityGrade";
            this.lblQualityGrade.Size = new System.Drawing.Size(106, 20);
            this.lblQualityGrade.TabIndex = 0;
            this.lblQualityGrade.Text = "Quality Grade";
            // 
            // cboQualityGrade
            //
            this.cboQualityGrade.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboQualityGrade.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboQualityGrade.BackColor = System.Drawing.Color.Azure;
            this.cboQualityGrade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboQualityGrade.FormattingEnabled = true;
            this.cboQualityGrade.Location = new System.Drawing.Point(0, 22);
            this.cboQualityGrade.Name = "cboQualityGrade";
            this.cboQualityGrade.Size = new System.Drawing.Size(139, 28);
            this.cboQualityGrade.TabIndex = 0;
            this.cboQualityGrade.Tag = "Property Quality Grade";
            this.cboQualityGrade.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // pnlWallHeight
            // 
            pnlWallHeight.BackColor = System.Drawing.Color.Wheat;
            this.pnlWallHeight.Controls.Add(this.cboWallHeight);
            this.pnlWallHeight.Controls.Add(this.lblWallHeight);
            this.pnlWallHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWallHeight.Location = new System.Drawing.Point(148, 3);
            this.pnlWallHeight.Name = "pnlWallHeight";
            this.pnlWallHeight.Size = new System.Drawing.Size(133, 50);
            this.pnlWallHeight.TabIndex = 1;
            // 
            // cboWallHeight
            // 
            this.cboWallHeight.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboWallHeight.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboWallHeight.BackColor = System.Drawing.Color.Azure;
            this.cboWallHeight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboWallHeight.FormattingEnabled = true;
            this.cboWallHeight.Location = new System.Drawing.Point(0, 22);
            this.cboWallHeight.Name = "cboWallHeight";
            this.cboWallHeight.Size = new System.Drawing.Size(133, 28);
            this.cboWallHeight.TabIndex = 0;
            this.cboWallHeight.Tag = "Avg Wall Height";
            this.cboWallHeight.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblWallHeight
            // 
            this.lblWallHeight.AutoSize = true;
            this.lblWallHeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWallHeight.Location = new System.Drawing.Point(0, 0);
            this.lblWallHeight.Name = "lblWallHeight";
            this.lblWallHeight.Size = new System.Drawing.Size(121, 20);
            this.lblWallHeight.TabIndex = 0;
            this.lblWallHeight.Text = "Avg Wall Height";
            // 
            // pnlFoundationShape
            //
            pnlFoundationShape.BackColor = System.Drawing.Color.Wheat;
            this.pnlFoundationShape.Controls.Add(this.cboFoundationShape);
            this.pnlFoundationShape.Controls.Add(this.lblFoundationShape);
            this.pnlFoundationShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFoundationShape.Location = new System.Drawing.Point(287, 3);
            this.pnlFoundationShape.Name = "pnlFoundationShape";
            this.pnlFoundationShape.Size = new System.Drawing.Size(278, 50);
            this.pnlFoundationShape.TabIndex = 2;
            // 
            // cboFoundationShape
            // 
            this.cboFoundationShape.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFoundationShape.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFoundationShape.BackColor = System.Drawing.Color.Azure;
            this.cboFoundationShape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFoundationShape.FormattingEnabled = true;
            this.cboFoundationShape.Location = new System.Drawing.Point(0, 22);
            this.cboFoundationShape.Name = "cboFoundationShape";
            this.cboFoundationShape.Size = new System.Drawing.Size(278, 28);
            this.cboFoundationShape.TabIndex = 0;
            this.cboFoundationShape.Tag = "Foundation Shape";
            this.cboFoundationShape.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblFoundationShape
            // 
            this.lblFoundationShape.AutoSize = true;
            this.lblFoundationShape.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFoundationShape.Location = new System.Drawing.Point(0, 0);
            this.lblFoundationShape.Name = "lblFoundationShape";
            this.lblFoundationShape.Size = new System.Drawing.Size(141, 20);
            this.lblFoundationShape.TabIndex = 0;
            this.lblFoundationShape.Text = "Foundation Shape";
            // 
            // pnlRCEStyle
            //
            pnlRCEStyle.BackColor = System.Drawing.Color.Wheat;
            this.pnlRCEStyle.Controls.Add(this.cboRCEStyle);
            this.pnlRCEStyle.Controls.Add(this.lblHomeStyle);
            this.pnlRCEStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlRCEStyle.Location = new System.Drawing.Point(571, 3);
            this.pnlRCEStyle.Name = "pnlRCEStyle";
            this.pnlRCEStyle.Size = new System.Drawing.Size(219, 50);
            this.pnlRCEStyle.TabIndex = 3;
            this.pnlRCEStyle.Visible = false;
            // 
            // cboRCEStyle
            // 
            this.cboRCEStyle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboRCEStyle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRCEStyle.BackColor = System.Drawing.Color.Azure;
            this.cboRCEStyle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboRCEStyle.FormattingEnabled = true;
            this.cboRCEStyle.Items.AddRange(new object[] {
            "",
            "A-Frame",
            "Bungalow",
            "Cabin",
            "Cape Cod",
            "Colonial",
            "Contemporary",
            "Cottage",
            "Craftsman",
            "Custom / Designer",
            "Edwardian",
            "Federal",
            "French",
            "Garrison / Frontier",
            "Georgian",
            "Gothic",
            "Log",
            "Mansion/Luxury",
            "Mediterranean",
            "Modern Custom Tract",
            "Modern Standard Tract",
            "None of the Above",
            "Prairie",
            "Pueblo",
            "Queen Anne",
            "Ranch/Rambler",
            "Salt Box",
            "Southwestern",
            "Tudor",
            "Unknown",
            "Victorian"});
            this.cboRCEStyle.Location = new System.Drawing.Point(0, 22);
            this.cboRCEStyle.Name = "cboRCEStyle";
            this.cboRCEStyle.Size = new System.Drawing.Size(219, 28);
            this.cboRCEStyle.TabIndex = 0;
            this.cboRCEStyle.Tag = "Property Style";
            this.cboRCEStyle.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblHomeStyle
            // 
            this.lblHomeStyle.AutoSize = true;
            this.lblHomeStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHomeStyle.Location = new System.Drawing.Point(0, 0);
            this.lblHomeStyle.Name = "lblHomeStyle";
            this.lblHomeStyle.Size = new System.Drawing.Size(44, 20);
            this.lblHomeStyle.TabIndex = 0;
            this.lblHomeStyle.Text = "Style";
            // 
            // pnlSiteAccess
            //
            pnlSiteAccess.BackColor = System.Drawing.Color.Wheat;
            this.pnlSiteAccess.Controls.Add(this.cboSiteAccess);
            this.pnlSiteAccess.Controls.Add(this.lblSiteAccess);
            this.pnlSiteAccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
        }
    }
}
