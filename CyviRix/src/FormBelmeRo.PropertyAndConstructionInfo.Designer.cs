using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Sets up the property information and construction sections of the Property tab.
        /// </summary>
        private void InitializeComponentPart11()
        {
            //
            // flpPropertyInfo
            //
            this.flpPropertyInfo.AutoSize = true;
            this.flpPropertyInfo.BackColor = System.Drawing.Color.LightBlue;
            this.flpPropertyInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpPropertyInfo.Controls.Add(this.pnlPropertyAddress);
            this.flpPropertyInfo.Controls.Add(this.pnlPropertyAddress2);
            this.flpPropertyInfo.Controls.Add(this.pnlPropertyCity);
            this.flpPropertyInfo.Controls.Add(this.pnlPropertyState);
            this.flpPropertyInfo.Controls.Add(this.pnlPropertyZip);
            this.flpPropertyInfo.Controls.Add(this.btnVerifyPropertyAddress);
            this.flpPropertyInfo.Controls.Add(this.pnlPropertyCounty);
            this.flpPropertyInfo.Controls.Add(this.btnGetPropertyCounty);
            this.flpPropertyInfo.Controls.Add(this.pnlWithInCityLimits);
            this.flpPropertyInfo.Controls.Add(this.pnlPropertyNewPurchase);
            this.flpPropertyInfo.Controls.Add(this.pnlPropertyPurchaseDate);
            this.flpPropertyInfo.Controls.Add(this.pnlPurchasePrice);
            this.flpPropertyInfo.Controls.Add(this.pnlUsageType);
            this.flpPropertyInfo.Controls.Add(this.pnlMonthsOccupied);
            this.flpPropertyInfo.Controls.Add(this.pnlRentalTerm);
            this.flpPropertyInfo.Controls.Add(this.pnlDaysVacant);
            this.flpPropertyInfo.Controls.Add(this.pnlProtectionClass);
            this.flpPropertyInfo.Controls.Add(this.pnlBCEG);
            this.flpPropertyInfo.Controls.Add(this.pnlTerritory);
            this.flpPropertyInfo.Controls.Add(this.pnlWindOnly);
            this.flpPropertyInfo.Controls.Add(this.btnCheckWindpool);
            this.flpPropertyInfo.Controls.Add(this.pnlFloodZone);
            this.flpPropertyInfo.Controls.Add(this.btnFemaFloodMap);
            this.flpPropertyInfo.Controls.Add(this.pnlMilesToCoastGroup);
            this.flpPropertyInfo.Controls.Add(this.btnGetPropertyDetails);
            this.flpPropertyInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpPropertyInfo.Location = new System.Drawing.Point(0, 90);
            this.flpPropertyInfo.Name = "flpPropertyInfo";
            this.flpPropertyInfo.Size = new System.Drawing.Size(1334, 228);
            this.flpPropertyInfo.TabIndex = 2;
            //
            // pnlPropertyAddress
            //
            this.pnlPropertyAddress.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyAddress.Controls.Add(this.lblPrpoertyAddress);
            this.pnlPropertyAddress.Controls.Add(this.txtPropertyAddress);
            this.pnlPropertyAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyAddress.Location = new System.Drawing.Point(3, 3);
            this.pnlPropertyAddress.Name = "pnlPropertyAddress";
            this.pnlPropertyAddress.Size = new System.Drawing.Size(350, 50);
            this.pnlPropertyAddress.TabIndex = 0;
            //
            // lblPrpoertyAddress
            //
            this.lblPrpoertyAddress.AutoSize = true;
            this.lblPrpoertyAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrpoertyAddress.Location = new System.Drawing.Point(0, 0);
            this.lblPrpoertyAddress.Name = "lblPrpoertyAddress";
            this.lblPrpoertyAddress.Size = new System.Drawing.Size(69, 20);
            this.lblPrpoertyAddress.TabIndex = 0;
            this.lblPrpoertyAddress.Text = "Address";
            //
            // txtPropertyAddress
            //
            this.txtPropertyAddress.BackColor = System.Drawing.Color.Azure;
            this.txtPropertyAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyAddress.Location = new System.Drawing.Point(0, 22);
            this.txtPropertyAddress.Name = "txtPropertyAddress";
            this.txtPropertyAddress.Size = new System.Drawing.Size(350, 26);
            this.txtPropertyAddress.TabIndex = 0;
            this.txtPropertyAddress.Tag = "Property Address";
            this.txtPropertyAddress.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            this.txtPropertyAddress.Leave += new System.EventHandler(this.txtPropertyAddress_Leave);
            //
            // pnlPropertyAddress2
            //
            this.pnlPropertyAddress2.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyAddress2.Controls.Add(this.lblPropertyAddress2);
            this.pnlPropertyAddress2.Controls.Add(this.txtPropertyAddress2);
            this.pnlPropertyAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyAddress2.Location = new System.Drawing.Point(359, 3);
            this.pnlPropertyAddress2.Name = "pnlPropertyAddress2";
            this.pnlPropertyAddress2.Size = new System.Drawing.Size(120, 50);
            this.pnlPropertyAddress2.TabIndex = 1;
            //
            // lblPropertyAddress2
            //
            this.lblPropertyAddress2.AutoSize = true;
            this.lblPropertyAddress2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPropertyAddress2.Location = new System.Drawing.Point(0, 0);
            this.lblPropertyAddress2.Name = "lblPropertyAddress2";
            this.lblPropertyAddress2.Size = new System.Drawing.Size(42, 20);
            this.lblPropertyAddress2.TabIndex = 0;
            this.lblPropertyAddress2.Text = "Unit";
            //
            // txtPropertyAddress2
            //
            this.txtPropertyAddress2.BackColor = System.Drawing.Color.Azure;
            this.txtPropertyAddress2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyAddress2.Location = new System.Drawing.Point(0, 22);
            this.txtPropertyAddress2.Name = "txtPropertyAddress2";
            this.txtPropertyAddress2.Size = new System.Drawing.Size(120, 26);
            this.txtPropertyAddress2.TabIndex = 0;
            this.txtPropertyAddress2.Tag = "Property Address 2";
            this.txtPropertyAddress2.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlPropertyCity
            //
            this.pnlPropertyCity.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyCity.Controls.Add(this.lblPropertyCity);
            this.pnlPropertyCity.Controls.Add(this.txtPropertyCity);
            this.pnlPropertyCity.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyCity.Location = new System.Drawing.Point(485, 3);
            this.pnlPropertyCity.Name = "pnlPropertyCity";
            this.pnlPropertyCity.Size = new System.Drawing.Size(200, 50);
            this.pnlPropertyCity.TabIndex = 2;
            //
            // lblPropertyCity
            //
            this.lblPropertyCity.AutoSize = true;
            this.lblPropertyCity.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPropertyCity.Location = new System.Drawing.Point(0, 0);
            this.lblPropertyCity.Name = "lblPropertyCity";
            this.lblPropertyCity.Size = new System.Drawing.Size(42, 20);
            this.lblPropertyCity.TabIndex = 0;
            this.lblPropertyCity.Text = "City";
            //
            // txtPropertyCity
            //
            this.txtPropertyCity.BackColor = System.Drawing.Color.Azure;
            this.txtPropertyCity.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyCity.Location = new System.Drawing.Point(0, 22);
            this.txtPropertyCity.Name = "txtPropertyCity";
            this.txtPropertyCity.Size = new System.Drawing.Size(200, 26);
            this.txtPropertyCity.TabIndex = 0;
            this.txtPropertyCity.Tag = "Property City";
            this.txtPropertyCity.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //
            // pnlPropertyState
            //
            this.pnlPropertyState.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyState.Controls.Add(this.lblPropertyState);
            this.pnlPropertyState.Controls.Add(this.cboPropertyState);
            this.pnlPropertyState.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyState.Location = new System.Drawing.Point(691, 3);
            this.pnlPropertyState.Name = "pnlPropertyState";
            this.pnlPropertyState.Size = new System.Drawing.Size(80, 50);
            this.pnlPropertyState.TabIndex = 3;
            //
            // lblPropertyState
            //
            this.lblPropertyState.AutoSize = true;
            this.lblPropertyState.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPropertyState.Location = new System.Drawing.Point(0, 0);
            this.lblPropertyState.Name = "lblPropertyState";
            this.lblPropertyState.Size = new System.Drawing.Size(51, 20);
            this.lblPropertyState.TabIndex = 0;
            this.lblPropertyState.Text = "State";
            //
            // cboPropertyState
            //
            this.cboPropertyState.BackColor = System.Drawing.Color.Azure;
            this.cboPropertyState.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboPropertyState.FormattingEnabled = true;
            this.cboPropertyState.Location = new System.Drawing.Point(0, 22);
            this.cboPropertyState.Name = "cboPropertyState";
            this.cboPropertyState.Size = new System.Drawing.Size(80, 28);
            this.cboPropertyState.TabIndex = 0;
            this.cboPropertyState.Tag = "Property State";
            this.cboPropertyState.SelectedIndexChanged += new System.EventHandler(this.cboPropertyState_SelectedIndexChanged);
            this.cboPropertyState.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //
            // pnlPropertyZip
            //
            this.pnlPropertyZip.BackColor = System.Drawing.Color.Wheat;
            this.pnlPropertyZip.Controls.Add(this.lblPropertyZip);
            this.pnlPropertyZip.Controls.Add(this.txtPropertyZip);
            this.pnlPropertyZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPropertyZip.Location = new System.Drawing.Point(777, 3);
            this.pnlPropertyZip.Name = "pnlPropertyZip";
            this.pnlPropertyZip.Size = new System.Drawing.Size(100, 50);
            this.pnlPropertyZip.TabIndex = 4;
            //
            // pnlConstructionInformation
            //
            this.pnlConstructionInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlConstructionInformation.BackColor = System.Drawing.Color.Gold;
            this.pnlConstructionInformation.Controls.Add(this.lblConstructionInformation);
            this.pnlConstructionInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConstructionInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlConstructionInformation.Location = new System.Drawing.Point(0, 318);
            this.pnlConstructionInformation.Name = "pnlConstructionInformation";
            this.pnlConstructionInformation.Padding = new System.Windows.Forms.Padding(6);
            this.pnlConstructionInformation.Size = new System.Drawing.Size(1334, 32);
            this.pnlConstructionInformation.TabIndex = 3;
            //
            // lblConstructionInformation
            //
            this.lblConstructionInformation.AutoSize = true;
            this.lblConstructionInformation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblConstructionInformation.Location = new System.Drawing.Point(6, 6);
            this.lblConstructionInformation.Name = "lblConstructionInformation";
            this.lblConstructionInformation.Size = new System.Drawing.Size(190, 17);
            this.lblConstructionInformation.TabIndex = 0;
            this.lblConstructionInformation.Text = "Construction Information";
            //
            // flpConstructionInfo
            //
            this.flpConstructionInfo.AutoSize = true;
            this.flpConstructionInfo.BackColor = System.Drawing.Color.LightBlue;
            this.flpConstructionInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpConstructionInfo.Controls.Add(this.pnlConstructionRenovation);
            this.flpConstructionInfo.Controls.Add(this.pnlRoofMaterial);
            this.flpConstructionInfo.Controls.Add(this.pnlRoofShape);
            this.flpConstructionInfo.Controls.Add(this.pnlPool);
            this.flpConstructionInfo.Controls.Add(this.pnlFenced);
            this.flpConstructionInfo.Controls.Add(this.pnlScreenedEnclosure);
            this.flpConstructionInfo.Controls.Add(this.pnlHotTub);
            this.flpConstructionInfo.Controls.Add(this.btnViewHomePool);
            this.flpConstructionInfo.Controls.Add(this.btnZillow);
            this.flpConstructionInfo.Controls.Add(this.btnEditMobileHomeDetails);
            this.flpConstructionInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpConstructionInfo.Location = new System.Drawing.Point(0, 350);
            this.flpConstructionInfo.Name = "flpConstructionInfo";
            this.flpConstructionInfo.Size = new System.Drawing.Size(1334, 220);
            this.flpConstructionInfo.TabIndex = 4;
            //
            // pnlYearBuilt
            //
            this.pnlYearBuilt.BackColor = System.Drawing.Color.Wheat;
            this.pnlYearBuilt.Controls.Add(this.lblYearBuilt);
            this.pnlYearBuilt.Controls.Add(this.txtYearBuilt);
            this.pnlYearBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlYearBuilt.Location = new System.Drawing.Point(3, 3);
            this.pnlYearBuilt.Name = "pnlYearBuilt";
            this.pnlYearBuilt.Size = new System.Drawing.Size(100, 50);
            this.pnlYearBuilt.TabIndex = 0;
            //
            // lblYearBuilt
            //
            this.lblYearBuilt.AutoSize = true;
            this.lblYearBuilt.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblYearBuilt.Location = new System.Drawing.Point(0, 0);
            this.lblYearBuilt.Name = "lblYearBuilt";
            this.lblYearBuilt.Size = new System.Drawing.Size(96, 20);
            this.lblYearBuilt.TabIndex = 0;
            this.lblYearBuilt.Text = "Year Built";
            //
            // txtYearBuilt
            //
            this.txtYearBuilt.BackColor = System.Drawing.Color.Azure;
            this.txtYearBuilt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtYearBuilt.Location = new System.Drawing.Point(0, 22);
            this.txtYearBuilt.MaxLength = 4;
            this.txtYearBuilt.Name = "txtYearBuilt";
            this.txtYearBuilt.Size = new System.Drawing.Size(100, 26);
            this.txtYearBuilt.TabIndex = 0;
            this.txtYearBuilt.Tag = "Year Built";
            this.txtYearBuilt.TextChanged += new System.EventHandler(this.txtYearBuilt_TextChanged);
            this.txtYearBuilt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            //
            // pnlStructureType
            //
            this.pnlStructureType.BackColor = System.Drawing.Color.Wheat;
            this.pnlStructureType.Controls.Add(this.lblStructureType);
            this.pnlStructureType.Controls.Add(this.cboStructureType);
            this.pnlStructureType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlStructureType.Location = new System.Drawing.Point(109, 3);
            this.pnlStructureType.Name = "pnlStructureType";
            this.pnlStructureType.Size = new System.Drawing.Size(250, 50);
            this.pnlStructureType.TabIndex = 1;
            //
            // lblStructureType
            //
            this.lblStructureType.AutoSize = true;
            this.lblStructureType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStructureType.Location = new System.Drawing.Point(0, 0);
            this.lblStructureType.Name = "lblStructureType";
            this.lblStructureType.Size = new System.Drawing.Size(132, 20);
            this.lblStructureType.TabIndex = 0;
            this.lblStructureType.Text = "Structure Type";
            //
            // cboStructureType
            //
            this.cboStructureType.BackColor = System.Drawing.Color.Azure;
            this.cboStructureType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboStructureType.FormattingEnabled = true;
            this.cboStructureType.Location = new System.Drawing.Point(0, 22);
            this.cboStructureType.Name = "cboStructureType";
            this.cboStructureType.Size = new System.Drawing.Size(250, 28);
            this.cboStructureType.TabIndex = 0;
            this.cboStructureType.Tag = "Structure Type";
            this.cboStructureType.TextChanged += new System.EventHandler(this.cboStructureType_TextChanged);
            //
            // pnlFamilies
            //
            this.pnlFamilies.BackColor = System.Drawing.Color.Wheat;
            this.pnlFamilies.Controls.Add(this.lblFamilies);
            this.pnlFamilies.Controls.Add(this.cboFamilies);
            this.pnlFamilies.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFamilies.Location = new System.Drawing.Point(365, 3);
            this.pnlFamilies.Name = "pnlFamilies";
            this.pnlFamilies.Size = new System.Drawing.Size(100, 50);
            this.pnlFamilies.TabIndex = 2;
            //
            // lblFamilies
            //
            this.lblFamilies.AutoSize = true;
            this.lblFamilies.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFamilies.Location = new System.Drawing.Point(0, 0);
            this.lblFamilies.Name = "lblFamilies";
            this.lblFamilies.Size = new System.Drawing.Size(78, 20);
            this.lblFamilies.TabIndex = 0;
            this.lblFamilies.Text = "Families";
            //
            // cboFamilies
            //
            this.cboFamilies.BackColor = System.Drawing.Color.Azure;
            this.cboFamilies.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFamilies.FormattingEnabled = true;
            this.cboFamilies.Location = new System.Drawing.Point(0, 22);
            this.cboFamilies.Name = "cboFamilies";
            this.cboFamilies.Size = new System.Drawing.Size(100, 28);
            this.cboFamilies.TabIndex = 0;
            this.cboFamilies.Tag = "Families";
            this.cboFamilies.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlStories
            //
            this.pnlStories.BackColor = System.Drawing.Color.Wheat;
            this.pnlStories.Controls.Add(this.lblStories);
            this.pnlStories.Controls.Add(this.cboStories);
            this.pnlStories.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlStories.Location = new System.Drawing.Point(471, 3);
            this.pnlStories.Name = "pnlStories";
            this.pnlStories.Size = new System.Drawing.Size(100, 50);
            this.pnlStories.TabIndex = 3;
            //
            // lblStories
            //
            this.lblStories.AutoSize = true;
            this.lblStories.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStories.Location = new System.Drawing.Point(0, 0);
            this.lblStories.Name = "lblStories";
            this.lblStories.Size = new System.Drawing.Size(69, 20);
            this.lblStories.TabIndex = 0;
            this.lblStories.Text = "Stories";
            //
            // cboStories
            //
            this.cboStories.BackColor = System.Drawing.Color.Azure;
            this.cboStories.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboStories.FormattingEnabled = true;
            this.cboStories.Location = new System.Drawing.Point(0, 22);
            this.cboStories.Name = "cboStories";
            this.cboStories.Size = new System.Drawing.Size(100, 28);
            this.cboStories.TabIndex = 0;
            this.cboStories.Tag = "Stories";
            this.cboStories.TextChanged += new System.EventHandler(this.cboStories_TextChanged_1);
            //
            // pnlFloor
            //
            this.pnlFloor.BackColor = System.Drawing.Color.Wheat;
            this.pnlFloor.Controls.Add(this.lblFloor);
            this.pnlFloor.Controls.Add(this.txtFloor);
            this.pnlFloor.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFloor.Location = new System.Drawing.Point(577, 3);
            this.pnlFloor.Name = "pnlFloor";
            this.pnlFloor.Size = new System.Drawing.Size(80, 50);
            this.pnlFloor.TabIndex = 4;
            //
            // lblFloor
            //
            this.lblFloor.AutoSize = true;
            this.lblFloor.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFloor.Location = new System.Drawing.Point(0, 0);
            this.lblFloor.Name = "lblFloor";
            this.lblFloor.Size = new System.Drawing.Size(51, 20);
            this.lblFloor.TabIndex = 0;
            this.lblFloor.Text = "Floor";
            //
            // txtFloor
            //
            this.txtFloor.BackColor = System.Drawing.Color.Azure;
            this.txtFloor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFloor.Location = new System.Drawing.Point(0, 22);
            this.txtFloor.Name = "txtFloor";
            this.txtFloor.Size = new System.Drawing.Size(80, 26);
            this.txtFloor.TabIndex = 0;
            this.txtFloor.Tag = "Floor";
            this.txtFloor.TextChanged += new System.EventHandler(this.txtFloor_TextChanged);
            this.txtFloor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            //
            // pnlUnitsInBuilding
            //
            this.pnlUnitsInBuilding.BackColor = System.Drawing.Color.Wheat;
            this.pnlUnitsInBuilding.Controls.Add(this.lblUnitsInBuilding);
            this.pnlUnitsInBuilding.Controls.Add(this.txtUnitsInBuilding);
            this.pnlUnitsInBuilding.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlUnitsInBuilding.Location = new System.Drawing.Point(663, 3);
            this.pnlUnitsInBuilding.Name = "pnlUnitsInBuilding";
            this.pnlUnitsInBuilding.Size = new System.Drawing.Size(140, 50);
            this.pnlUnitsInBuilding.TabIndex = 5;
            //
            // lblUnitsInBuilding
            //
            this.lblUnitsInBuilding.AutoSize = true;
            this.lblUnitsInBuilding.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUnitsInBuilding.Location = new System.Drawing.Point(0, 0);
            this.lblUnitsInBuilding.Name = "lblUnitsInBuilding";
            this.lblUnitsInBuilding.Size = new System.Drawing.Size(159, 20);
            this.lblUnitsInBuilding.TabIndex = 0;
            this.lblUnitsInBuilding.Text = "Units in Building";
            //
            // txtUnitsInBuilding
            //
            this.txtUnitsInBuilding.BackColor = System.Drawing.Color.Azure;
            this.txtUnitsInBuilding.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtUnitsInBuilding.Location = new System.Drawing.Point(0, 22);
            this.txtUnitsInBuilding.Name = "txtUnitsInBuilding";
            this.txtUnitsInBuilding.Size = new System.Drawing.Size(140, 26);
            this.txtUnitsInBuilding.TabIndex = 0;
            this.txtUnitsInBuilding.Tag = "Units in Building";
            this.txtUnitsInBuilding.Leave += new System.EventHandler(this.txtUnitsInBuilding_Leave);
            this.txtUnitsInBuilding.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            //
            // pnlSquareFeet
            //
            this.pnlSquareFeet.BackColor = System.Drawing.Color.Wheat;
            this.pnlSquareFeet.Controls.Add(this.lblSquareFeet);
            this.pnlSquareFeet.Controls.Add(this.txtSquareFeet);
            this.pnlSquareFeet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSquareFeet.Location = new System.Drawing.Point(809, 3);
            this.pnlSquareFeet.Name = "pnlSquareFeet";
            this.pnlSquareFeet.Size = new System.Drawing.Size(120, 50);
            this.pnlSquareFeet.TabIndex = 6;
            //
            // lblSquareFeet
            //
            this.lblSquareFeet.AutoSize = true;
            this.lblSquareFeet.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSquareFeet.Location = new System.Drawing.Point(0, 0);
            this.lblSquareFeet.Name = "lblSquareFeet";
            this.lblSquareFeet.Size = new System.Drawing.Size(105, 20);
            this.lblSquareFeet.TabIndex = 0;
            this.lblSquareFeet.Text = "Square Feet";
            //
            // txtSquareFeet
            //
            this.txtSquareFeet.BackColor = System.Drawing.Color.Azure;
            this.txtSquareFeet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtSquareFeet.Location = new System.Drawing.Point(0, 22);
            this.txtSquareFeet.Name = "txtSquareFeet";
            this.txtSquareFeet.Size = new System.Drawing.Size(120, 26);
            this.txtSquareFeet.TabIndex = 0;
            this.txtSquareFeet.Tag = "Square Feet";
            this.txtSquareFeet.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            this.txtSquareFeet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            //
            // pnlWallType
            //
            this.pnlWallType.BackColor = System.Drawing.Color.Wheat;
            this.pnlWallType.Controls.Add(this.lblWallType);
            this.pnlWallType.Controls.Add(this.cboConstructionType);
            this.pnlWallType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWallType.Location = new System.Drawing.Point(935, 3);
            this.pnlWallType.Name = "pnlWallType";
            this.pnlWallType.Size = new System.Drawing.Size(200, 50);
            this.pnlWallType.TabIndex = 7;
            //
            // lblWallType
            //
            this.lblWallType.AutoSize = true;
            this.lblWallType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWallType.Location = new System.Drawing.Point(0, 0);
            this.lblWallType.Name = "lblWallType";
            this.lblWallType.Size = new System.Drawing.Size(159, 20);
            this.lblWallType.TabIndex = 0;
            this.lblWallType.Text = "Construction Type";
            //
            // cboConstructionType
            //
            this.cboConstructionType.BackColor = System.Drawing.Color.Azure;
            this.cboConstructionType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboConstructionType.FormattingEnabled = true;
            this.cboConstructionType.Location = new System.Drawing.Point(0, 22);
            this.cboConstructionType.Name = "cboConstructionType";
            this.cboConstructionType.Size = new System.Drawing.Size(200, 28);
            this.cboConstructionType.TabIndex = 0;
            this.cboConstructionType.Tag = "Construction Type";
            this.cboConstructionType.SelectedIndexChanged += new System.EventHandler(this.cboMasonryFrame_SelectedIndexChanged);
            this.cboConstructionType.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //
            // pnlWallConstruction
            //
            this.pnlWallConstruction.BackColor = System.Drawing.Color.Wheat;
            this.pnlWallConstruction.Controls.Add(this.lblWallConstruction);
            this.pnlWallConstruction.Controls.Add(this.cboConstruction);
            this.pnlWallConstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWallConstruction.Location = new System.Drawing.Point(3, 59);
            this.pnlWallConstruction.Name = "pnlWallConstruction";
            this.pnlWallConstruction.Size = new System.Drawing.Size(250, 50);
            this.pnlWallConstruction.TabIndex = 8;
            //
            // lblWallConstruction
            //
            this.lblWallConstruction.AutoSize = true;
            this.lblWallConstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWallConstruction.Location = new System.Drawing.Point(0, 0);
            this.lblWallConstruction.Name = "lblWallConstruction";
            this.lblWallConstruction.Size = new System.Drawing.Size(159, 20);
            this.lblWallConstruction.TabIndex = 0;
            this.lblWallConstruction.Text = "Wall Construction";
            //
            // cboConstruction
            //
            this.cboConstruction.BackColor = System.Drawing.Color.Azure;
            this.cboConstruction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboConstruction.FormattingEnabled = true;
            this.cboConstruction.Location = new System.Drawing.Point(0, 22);
            this.cboConstruction.Name = "cboConstruction";
            this.cboConstruction.Size = new System.Drawing.Size(250, 28);
            this.cboConstruction.TabIndex = 0;
            this.cboConstruction.Tag = "Wall Construction";
            this.cboConstruction.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            //
            // pnlMasonryConstruction
            //
            this.pnlMasonryConstruction.BackColor = System.Drawing.Color.Wheat;
            this.pnlMasonryConstruction.Controls.Add(this.lblMasonryConstruction);
            this.pnlMasonryConstruction.Controls.Add(this.cboMasonryConstruction);
            this.pnlMasonryConstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMasonryConstruction.Location = new System.Drawing.Point(259, 59);
            this.pnlMasonryConstruction.Name = "pnlMasonryConstruction";
            this.pnlMasonryConstruction.Size = new System.Drawing.Size(250, 50);
            this.pnlMasonryConstruction.TabIndex = 9;
            //
            // lblMasonryConstruction
            //
            this.lblMasonryConstruction.AutoSize = true;
            this.lblMasonryConstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMasonryConstruction.Location = new System.Drawing.Point(0, 0);
            this.lblMasonryConstruction.Name = "lblMasonryConstruction";
            this.lblMasonryConstruction.Size = new System.Drawing.Size(186, 20);
            this.lblMasonryConstruction.TabIndex = 0;
            this.lblMasonryConstruction.Text = "Masonry Construction";
            //
            // cboMasonryConstruction
            //
            this.cboMasonryConstruction.BackColor = System.Drawing.Color.Azure;
            this.cboMasonryConstruction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboMasonryConstruction.FormattingEnabled = true;
            this.cboMasonryConstruction.Location = new System.Drawing.Point(0, 22);
            this.cboMasonryConstruction.Name = "cboMasonryConstruction";
            this.cboMasonryConstruction.Size = new System.Drawing.Size(250, 28);
            this.cboMasonryConstruction.TabIndex = 0;
            this.cboMasonryConstruction.Tag = "Masonry Construction";
            this.cboMasonryConstruction.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlFrameConstruction
            //
            this.pnlFrameConstruction.BackColor = System.Drawing.Color.Wheat;
            this.pnlFrameConstruction.Controls.Add(this.lblFrameConstruction);
            this.pnlFrameConstruction.Controls.Add(this.cboFrameConstruction);
            this.pnlFrameConstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFrameConstruction.Location = new System.Drawing.Point(515, 59);
            this.pnlFrameConstruction.Name = "pnlFrameConstruction";
            this.pnlFrameConstruction.Size = new System.Drawing.Size(250, 50);
            this.pnlFrameConstruction.TabIndex = 10;
            //
            // lblFrameConstruction
            //
            this.lblFrameConstruction.AutoSize = true;
            this.lblFrameConstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFrameConstruction.Location = new System.Drawing.Point(0, 0);
            this.lblFrameConstruction.Name = "lblFrameConstruction";
            this.lblFrameConstruction.Size = new System.Drawing.Size(168, 20);
            this.lblFrameConstruction.TabIndex = 0;
            this.lblFrameConstruction.Text = "Frame Construction";
            //
            // cboFrameConstruction
            //
            this.cboFrameConstruction.BackColor = System.Drawing.Color.Azure;
            this.cboFrameConstruction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFrameConstruction.FormattingEnabled = true;
            this.cboFrameConstruction.Location = new System.Drawing.Point(0, 22);
            this.cboFrameConstruction.Name = "cboFrameConstruction";
            this.cboFrameConstruction.Size = new System.Drawing.Size(250, 28);
            this.cboFrameConstruction.TabIndex = 0;
            this.cboFrameConstruction.Tag = "Frame Construction";
            this.cboFrameConstruction.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlUnitsInFirewall
            //
            this.pnlUnitsInFirewall.BackColor = System.Drawing.Color.Wheat;
            this.pnlUnitsInFirewall.Controls.Add(this.lblUnitsInFirewall);
            this.pnlUnitsInFirewall.Controls.Add(this.cboUnitsInFirewall);
            this.pnlUnitsInFirewall.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlUnitsInFirewall.Location = new System.Drawing.Point(771, 59);
            this.pnlUnitsInFirewall.Name = "pnlUnitsInFirewall";
            this.pnlUnitsInFirewall.Size = new System.Drawing.Size(150, 50);
            this.pnlUnitsInFirewall.TabIndex = 11;
            //
            // lblUnitsInFirewall
            //
            this.lblUnitsInFirewall.AutoSize = true;
            this.lblUnitsInFirewall.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblUnitsInFirewall.Location = new System.Drawing.Point(0, 0);
            this.lblUnitsInFirewall.Name = "lblUnitsInFirewall";
            this.lblUnitsInFirewall.Size = new System.Drawing.Size(159, 20);
            this.lblUnitsInFirewall.TabIndex = 0;
            this.lblUnitsInFirewall.Text = "Units in Firewall";
            //
            // cboUnitsInFirewall
            //
            this.cboUnitsInFirewall.BackColor = System.Drawing.Color.Azure;
            this.cboUnitsInFirewall.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboUnitsInFirewall.FormattingEnabled = true;
            this.cboUnitsInFirewall.Location = new System.Drawing.Point(0, 22);
            this.cboUnitsInFirewall.Name = "cboUnitsInFirewall";
            this.cboUnitsInFirewall.Size = new System.Drawing.Size(150, 28);
            this.cboUnitsInFirewall.TabIndex = 0;
            this.cboUnitsInFirewall.Tag = "Units in Firewall";
            this.cboUnitsInFirewall.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlFoundation
            //
            this.pnlFoundation.BackColor = System.Drawing.Color.Wheat;
            this.pnlFoundation.Controls.Add(this.lblFoundation);
            this.pnlFoundation.Controls.Add(this.cboFoundation);
            this.pnlFoundation.Controls.Add(this.lblBasementPercentFinished);
            this.pnlFoundation.Controls.Add(this.cboBasementPercentFinished);
            this.pnlFoundation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFoundation.Location = new System.Drawing.Point(927, 59);
            this.pnlFoundation.Name = "pnlFoundation";
            this.pnlFoundation.Size = new System.Drawing.Size(400, 50);
            this.pnlFoundation.TabIndex = 12;
            //
            // lblFoundation
            //
            this.lblFoundation.AutoSize = true;
            this.lblFoundation.Location = new System.Drawing.Point(0, 0);
            this.lblFoundation.Name = "lblFoundation";
            this.lblFoundation.Size = new System.Drawing.Size(96, 20);
            this.lblFoundation.TabIndex = 0;
            this.lblFoundation.Text = "Foundation";
            //
            // cboFoundation
            //
            this.cboFoundation.BackColor = System.Drawing.Color.Azure;
            this.cboFoundation.FormattingEnabled = true;
            this.cboFoundation.Location = new System.Drawing.Point(0, 22);
            this.cboFoundation.Name = "cboFoundation";
            this.cboFoundation.Size = new System.Drawing.Size(190, 28);
            this.cboFoundation.TabIndex = 0;
            this.cboFoundation.Tag = "Foundation";
            this.cboFoundation.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // lblBasementPercentFinished
            //
            this.lblBasementPercentFinished.AutoSize = true;
            this.lblBasementPercentFinished.Location = new System.Drawing.Point(200, 0);
            this.lblBasementPercentFinished.Name = "lblBasementPercentFinished";
            this.lblBasementPercentFinished.Size = new System.Drawing.Size(177, 20);
            this.lblBasementPercentFinished.TabIndex = 0;
            this.lblBasementPercentFinished.Text = "Basement % Finished";
            //
            // cboBasementPercentFinished
            //
            this.cboBasementPercentFinished.BackColor = System.Drawing.Color.Azure;
            this.cboBasementPercentFinished.FormattingEnabled = true;
            this.cboBasementPercentFinished.Location = new System.Drawing.Point(200, 22);
            this.cboBasementPercentFinished.Name = "cboBasementPercentFinished";
            this.cboBasementPercentFinished.Size = new System.Drawing.Size(190, 28);
            this.cboBasementPercentFinished.TabIndex = 0;
            this.cboBasementPercentFinished.Tag = "Basement Percent Finished";
            this.cboBasementPercentFinished.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // pnlConstructionRenovation
            //
            this.pnlConstructionRenovation.BackColor = System.Drawing.Color.Wheat;
            this.pnlConstructionRenovation.Controls.Add(this.chkUnderConstruction);
            this.pnlConstructionRenovation.Controls.Add(this.chkUnderRenovation);
            this.pnlConstructionRenovation.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlConstructionRenovation.Location = new System.Drawing.Point(3, 115);
            this.pnlConstructionRenovation.Name = "pnlConstructionRenovation";
            this.pnlConstructionRenovation.Size = new System.Drawing.Size(200, 50);
            this.pnlConstructionRenovation.TabIndex = 13;
            //
            // chkUnderConstruction
            //
            this.chkUnderConstruction.AutoSize = true;
            this.chkUnderConstruction.Location = new System.Drawing.Point(3, 2);
            this.chkUnderConstruction.Name = "chkUnderConstruction";
            this.chkUnderConstruction.Size = new System.Drawing.Size(186, 24);
            this.chkUnderConstruction.TabIndex = 0;
            this.chkUnderConstruction.Text = "Under Construction";
            this.chkUnderConstruction.UseVisualStyleBackColor = true;
            //
            // chkUnderRenovation
            //
            this.chkUnderRenovation.AutoSize = true;
            this.chkUnderRenovation.Location = new System.Drawing.Point(3, 25);
            this.chkUnderRenovation.Name = "chkUnderRenovation";
            this.chkUnderRenovation.Size = new System.Drawing.Size(168, 24);
            this.chkUnderRenovation.TabIndex = 0;
            this.chkUnderRenovation.Text = "Under Renovation";
            this.chkUnderRenovation.UseVisualStyleBackColor = true;
            //
            // pnlRoofMaterial
            //
            this.pnlRoofMaterial.BackColor = System.Drawing.Color.Wheat;
            this.pnlRoofMaterial.Controls.Add(this.lblRoofMaterial);
            this.pnlRoofMaterial.Controls.Add(this.cboRoofMaterial);
            this.pnlRoofMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlRoofMaterial.Location = new System.Drawing.Point(209, 115);
            this.pnlRoofMaterial.Name = "pnlRoofMaterial";
            this.pnlRoofMaterial.Size = new System.Drawing.Size(250, 50);
            this.pnlRoofMaterial.TabIndex = 14;
            //
            // lblRoofMaterial
            //
            this.lblRoofMaterial.AutoSize = true;
            this.lblRoofMaterial.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRoofMaterial.Location = new System.Drawing.Point(0, 0);
            this.lblRoofMaterial.Name = "lblRoofMaterial";
            this.lblRoofMaterial.Size = new System.Drawing.Size(123, 20);
            this.lblRoofMaterial.TabIndex = 0;
            this.lblRoofMaterial.Text = "Roof Material";
            //
            // cboRoofMaterial
            //
            this.cboRoofMaterial.BackColor = System.Drawing.Color.Azure;
            this.cboRoofMaterial.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboRoofMaterial.FormattingEnabled = true;
            this.cboRoofMaterial.Location = new System.Drawing.Point(0, 22);
            this.cboRoofMaterial.Name = "cboRoofMaterial";
            this.cboRoofMaterial.Size = new System.Drawing.Size(250, 28);
            this.cboRoofMaterial.TabIndex = 0;
            this.cboRoofMaterial.Tag = "Roof Material";
            this.cboRoofMaterial.TextChanged += new System.EventHandler(this.cboRoofMaterial_TextChanged_1);
            //
            // pnlRoofShape
            //
            this.pnlRoofShape.BackColor = System.Drawing.Color.Wheat;
            this.pnlRoofShape.Controls.Add(this.lblRoofShape);
            this.pnlRoofShape.Controls.Add(this.cboRoofShape);
            this.pnlRoofShape.Controls.Add(this.pbRoofShape);
            this.pnlRoofShape.Controls.Add(this.lblHipPercent);
            this.pnlRoofShape.Controls.Add(this.cboRoofHipPercent);
            this.pnlRoofShape.Controls.Add(this.chkRoofFlat);
            this.pnlRoofShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlRoofShape.Location = new System.Drawing.Point(465, 115);
            this.pnlRoofShape.Name = "pnlRoofShape";
            this.pnlRoofShape.Size = new System.Drawing.Size(370, 50);
            this.pnlRoofShape.TabIndex = 15;
            //
            // lblRoofShape
            //
            this.lblRoofShape.AutoSize = true;
            this.lblRoofShape.Location = new System.Drawing.Point(0, 0);
            this.lblRoofShape.Name = "lblRoofShape";
            this.lblRoofShape.Size = new System.Drawing.Size(96, 20);
            this.lblRoofShape.TabIndex = 0;
            this.lblRoofShape.Text = "Roof Shape";
            //
            // cboRoofShape
            //
            this.cboRoofShape.BackColor = System.Drawing.Color.Azure;
            this.cboRoofShape.FormattingEnabled = true;
            this.cboRoofShape.Location = new System.Drawing.Point(0, 22);
            this.cboRoofShape.Name = "cboRoofShape";
            this.cboRoofShape.Size = new System.Drawing.Size(180, 28);
            this.cboRoofShape.TabIndex = 0;
            this.cboRoofShape.Tag = "Roof Shape";
            this.cboRoofShape.TextChanged += new System.EventHandler(this.cboRoofShape_TextChanged);
            //
            // pbRoofShape
            //
            this.pbRoofShape.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbRoofShape.Location = new System.Drawing.Point(183, 22);
            this.pbRoofShape.Name = "pbRoofShape";
            this.pbRoofShape.Size = new System.Drawing.Size(26, 26);
            this.pbRoofShape.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbRoofShape.TabIndex = 0;
            this.pbRoofShape.TabStop = false;
            this.pbRoofShape.Click += new System.EventHandler(this.pbRoofShape_Click);
            //
            // lblHipPercent
            //
            this.lblHipPercent.AutoSize = true;
            this.lblHipPercent.Location = new System.Drawing.Point(215, 0);
            this.lblHipPercent.Name = "lblHipPercent";
            this.lblHipPercent.Size = new System.Drawing.Size(51, 20);
            this.lblHipPercent.TabIndex = 0;
            this.lblHipPercent.Text = "Hip %";
            //
            // cboRoofHipPercent
            //
            this.cboRoofHipPercent.BackColor = System.Drawing.Color.Azure;
            this.cboRoofHipPercent.FormattingEnabled = true;
            this.cboRoofHipPercent.Location = new System.Drawing.Point(215, 22);
            this.cboRoofHipPercent.Name = "cboRoofHipPercent";
            this.cboRoofHipPercent.Size = new System.Drawing.Size(80, 28);
            this.cboRoofHipPercent.TabIndex = 0;
            this.cboRoofHipPercent.Tag = "Roof Hip Percent";
            this.cboRoofHipPercent.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // chkRoofFlat
            //
            this.chkRoofFlat.AutoSize = true;
            this.chkRoofFlat.Location = new System.Drawing.Point(300, 24);
            this.chkRoofFlat.Name = "chkRoofFlat";
            this.chkRoofFlat.Size = new System.Drawing.Size(60, 24);
            this.chkRoofFlat.TabIndex = 0;
            this.chkRoofFlat.Text = "Flat";
            this.chkRoofFlat.UseVisualStyleBackColor = true;
            //
            // pnlPool
            //
            this.pnlPool.BackColor = System.Drawing.Color.Wheat;
            this.pnlPool.Controls.Add(this.lblPoolType);
            this.pnlPool.Controls.Add(this.cboPoolType);
            this.pnlPool.Controls.Add(this.chkPoolDivingboardSlide);
            this.pnlPool.Controls.Add(this.chkPoolScreenedEnclosure);
            this.pnlPool.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPool.Location = new System.Drawing.Point(841, 115);
            this.pnlPool.Name = "pnlPool";
            this.pnlPool.Size = new System.Drawing.Size(340, 50);
            this.pnlPool.TabIndex = 16;
            //
            // lblPoolType
            //
            this.lblPoolType.AutoSize = true;
            this.lblPoolType.Location = new System.Drawing.Point(0, 0);
            this.lblPoolType.Name = "lblPoolType";
            this.lblPoolType.Size = new System.Drawing.Size(42, 20);
            this.lblPoolType.TabIndex = 0;
            this.lblPoolType.Text = "Pool";
            //
            // cboPoolType
            //
            this.cboPoolType.BackColor = System.Drawing.Color.Azure;
            this.cboPoolType.FormattingEnabled = true;
            this.cboPoolType.Location = new System.Drawing.Point(0, 22);
            this.cboPoolType.Name = "cboPoolType";
            this.cboPoolType.Size = new System.Drawing.Size(150, 28);
            this.cboPoolType.TabIndex = 0;
            this.cboPoolType.Tag = "Pool Type";
            this.cboPoolType.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            //
            // chkPoolDivingboardSlide
            //
            this.chkPoolDivingboardSlide.AutoSize = true;
            this.chkPoolDivingboardSlide.Location = new System.Drawing.Point(155, 2);
            this.chkPoolDivingboardSlide.Name = "chkPoolDivingboardSlide";
            this.chkPoolDivingboardSlide.Size = new System.Drawing.Size(186, 24);
            this.chkPoolDivingboardSlide.TabIndex = 0;
            this.chkPoolDivingboardSlide.Text = "Diving Board/Slide";
            this.chkPoolDivingboardSlide.UseVisualStyleBackColor = true;
            //
            // chkPoolScreenedEnclosure
            //
            this.chkPoolScreenedEnclosure.AutoSize = true;
            this.chkPoolScreenedEnclosure.Location = new System.Drawing.Point(155, 25);
            this.chkPoolScreenedEnclosure.Name = "chkPoolScreenedEnclosure";
            this.chkPoolScreenedEnclosure.Size = new System.Drawing.Size(186, 24);
            this.chkPoolScreenedEnclosure.TabIndex = 0;
            this.chkPoolScreenedEnclosure.Text = "Screened Enclosure";
            this.chkPoolScreenedEnclosure.UseVisualStyleBackColor = true;
            //
            // pnlFenced
            //
            this.pnlFenced.BackColor = System.Drawing.Color.Wheat;
            this.pnlFenced.Controls.Add(this.chkPoolFence);
            this.pnlFenced.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFenced.Location = new System.Drawing.Point(1187, 115);
            this.pnlFenced.Name = "pnlFenced";
            this.pnlFenced.Size = new System.Drawing.Size(140, 50);
            this.pnlFenced.TabIndex = 17;
            //
            // chkPoolFence
            //
            this.chkPoolFence.AutoSize = true;
            this.chkPoolFence.Location = new System.Drawing.Point(3, 12);
            this.chkPoolFence.Name = "chkPoolFence";
            this.chkPoolFence.Size = new System.Drawing.Size(123, 24);
            this.chkPoolFence.TabIndex = 0;
            this.chkPoolFence.Text = "Pool Fenced";
            this.chkPoolFence.UseVisualStyleBackColor = true;
            //
            // pnlScreenedEnclosure
            //
            this.pnlScreenedEnclosure.BackColor = System.Drawing.Color.Wheat;
            this.pnlScreenedEnclosure.Controls.Add(this.lblScreenedEnclosureSQFT);
            this.pnlScreenedEnclosure.Controls.Add(this.txtScreenedEnclosureSquareFeet);
            this.pnlScreenedEnclosure.Controls.Add(this.lblScreenedEnclosureCoverage);
            this.pnlScreenedEnclosure.Controls.Add(this.cboScreenedCoverage);
            this.pnlScreenedEnclosure.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlScreenedEnclosure.Location = new System.Drawing.Point(3, 171);
            this.pnlScreenedEnclosure.Name = "pnlScreenedEnclosure";
            this.pnlScreenedEnclosure.Size = new System.Drawing.Size(330, 50);
            this.pnlScreenedEnclosure.TabIndex = 18;
            //
            // lblScreenedEnclosureSQFT
            //
            this.lblScreenedEnclosureSQFT.AutoSize = true;
            this.lblScreenedEnclosureSQFT.Location = new System.Drawing.Point(0, 0);
            this.lblScreenedEnclosureSQFT.Name = "lblScreenedEnclosureSQFT";
            this.lblScreenedEnclosureSQFT.Size = new System.Drawing.Size(168, 20);
            this.lblScreenedEnclosureSQFT.TabIndex = 0;
            this.lblScreenedEnclosureSQFT.Text = "Screen Encl. Sq Ft";
            //
            // txtScreenedEnclosureSquareFeet
            //
            this.txtScreenedEnclosureSquareFeet.BackColor = System.Drawing.Color.Azure;
            this.txtScreenedEnclosureSquareFeet.Location = new System.Drawing.Point(0, 22);
            this.txtScreenedEnclosureSquareFeet.Name = "txtScreenedEnclosureSquareFeet";
            this.txtScreenedEnclosureSquareFeet.Size = new System.Drawing.Size(150, 26);
            this.txtScreenedEnclosureSquareFeet.TabIndex = 0;
            this.txtScreenedEnclosureSquareFeet.Tag = "Screened Enclosure Square Feet";
            this.txtScreenedEnclosureSquareFeet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            //
            // lblScreenedEnclosureCoverage
            //
            this.lblScreenedEnclosureCoverage.AutoSize = true;
            this.lblScreenedEnclosureCoverage.Location = new System.Drawing.Point(160, 0);
            this.lblScreenedEnclosureCoverage.Name = "lblScreenedEnclosureCoverage";
            this.lblScreenedEnclosureCoverage.Size = new System.Drawing.Size(195, 20);
            this.lblScreenedEnclosureCoverage.TabIndex = 0;
            this.lblScreenedEnclosureCoverage.Text = "Screen Encl. Coverage";
            //
            // cboScreenedCoverage
            //
            this.cboScreenedCoverage.BackColor = System.Drawing.Color.Azure;
            this.cboScreenedCoverage.FormattingEnabled = true;
            this.cboScreenedCoverage.Location = new System.Drawing.Point(160, 22);
            this.cboScreenedCoverage.Name = "cboScreenedCoverage";
            this.cboScreenedCoverage.Size = new System.Drawing.Size(165, 28);
            this.cboScreenedCoverage.TabIndex = 0;
            this.cboScreenedCoverage.Tag = "Screened Enclosure Coverage";
            this.cboScreenedCoverage.Leave += new System.EventHandler(this.cboScreenedCoverage_Leave);
            this.cboScreenedCoverage.TextChanged += new System.EventHandler(this.cboScreenedCoverage_TextChanged);
            //
            // pnlHotTub
            //
            this.pnlHotTub.BackColor = System.Drawing.Color.Wheat;
            this.pnlHotTub.Controls.Add(this.chkHotTub);
            this.pnlHotTub.Controls.Add(this.chkJacuzzi);
            this.pnlHotTub.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHotTub.Location = new System.Drawing.Point(339, 171);
            this.pnlHotTub.Name = "pnlHotTub";
            this.pnlHotTub.Size = new System.Drawing.Size(140, 50);
            this.pnlHotTub.TabIndex = 19;
            //
            // chkHotTub
            //
            this.chkHotTub.AutoSize = true;
            this.chkHotTub.Location = new System.Drawing.Point(3, 2);
            this.chkHotTub.Name = "chkHotTub";
            this.chkHotTub.Size = new System.Drawing.Size(87, 24);
            this.chkHotTub.TabIndex = 0;
            this.chkHotTub.Text = "Hot Tub";
            this.chkHotTub.UseVisualStyleBackColor = true;
            //
            // chkJacuzzi
            //
            this.chkJacuzzi.AutoSize = true;
            this.chkJacuzzi.Location = new System.Drawing.Point(3, 25);
            this.chkJacuzzi.Name = "chkJacuzzi";
            this.chkJacuzzi.Size = new System.Drawing.Size(87, 24);
            this.chkJacuzzi.TabIndex = 0;
            this.chkJacuzzi.Text = "Jacuzzi";
            this.chkJacuzzi.UseVisualStyleBackColor = true;
            //
            // btnViewHomeRoof
            //
            this.btnViewHomeRoof.BackColor = System.Drawing.Color.SteelBlue;
            this.btnViewHomeRoof.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewHomeRoof.ForeColor = System.Drawing.Color.White;
            this.btnViewHomeRoof.Location = new System.Drawing.Point(485, 171);
            this.btnViewHomeRoof.Name = "btnViewHomeRoof";
            this.btnViewHomeRoof.Size = new System.Drawing.Size(137, 50);
            this.btnViewHomeRoof.TabIndex = 20;
            this.btnViewHomeRoof.Text = "View Roof";
            this.btnViewHomeRoof.UseVisualStyleBackColor = false;
            this.btnViewHomeRoof.Click += new System.EventHandler(this.btnViewHome_Click);
            this.btnViewHomeRoof.MouseEnter += new System.EventHandler(this.btnViewHomeRoof_MouseEnter);
            this.btnViewHomeRoof.MouseLeave += new System.EventHandler(this.btnViewHomeRoof_MouseLeave);
            //
            // btnViewHomePool
            //
            this.btnViewHomePool.BackColor = System.Drawing.Color.SteelBlue;
            this.btnViewHomePool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewHomePool.ForeColor = System.Drawing.Color.White;
            this.btnViewHomePool.Location = new System.Drawing.Point(628, 171);
            this.btnViewHomePool.Name = "btnViewHomePool";
            this.btnViewHomePool.Size = new System.Drawing.Size(137, 50);
            this.btnViewHomePool.TabIndex = 21;
            this.btnViewHomePool.Text = "View Pool";
            this.btnViewHomePool.UseVisualStyleBackColor = false;
            this.btnViewHomePool.Click += new System.EventHandler(this.btnViewHome_Click);
            this.btnViewHomePool.MouseEnter += new System.EventHandler(this.btnViewHomePool_MouseEnter);
            this.btnViewHomePool.MouseLeave += new System.EventHandler(this.btnViewHomePool_MouseLeave);
            //
            // btnZillow
            //
            this.btnZillow.BackColor = System.Drawing.Color.SteelBlue;
            this.btnZillow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZillow.ForeColor = System.Drawing.Color.White;
            this.btnZillow.Location = new System.Drawing.Point(771, 171);
            this.btnZillow.Name = "btnZillow";
            this.btnZillow.Size = new System.Drawing.Size(137, 50);
            this.btnZillow.TabIndex = 22;
            this.btnZillow.Text = "Zillow";
            this.btnZillow.UseVisualStyleBackColor = false;
            this.btnZillow.Click += new System.EventHandler(this.btnViewHome_Click);
            this.btnZillow.MouseEnter += new System.EventHandler(this.btnZillow_MouseEnter);
            this.btnZillow.MouseLeave += new System.EventHandler(this.btnZillow_MouseLeave);
            //
            // btnEditMobileHomeDetails
            //
            this.btnEditMobileHomeDetails.Location = new System.Drawing.Point(914, 171);
            this.btnEditMobileHomeDetails.Name = "btnEditMobileHomeDetails";
            this.btnEditMobileHomeDetails.Size = new System.Drawing.Size(160, 50);
            this.btnEditMobileHomeDetails.TabIndex = 23;
            this.btnEditMobileHomeDetails.Text = "Mobile Home Details";
            this.btnEditMobileHomeDetails.UseVisualStyleBackColor = true;
            this.btnEditMobileHomeDetails.Visible = false;
        }
    }
}
