/*
 * Builds the property details window: its fields hold every control, and InitializeComponent
 * creates, sizes, nests and wires them. Most fields are shown as a wheat panel holding a checkbox
 * docked on top and a text box or combo box docked on the bottom. Their events go to handler
 * methods of this same class, such as IntegerOnly for key presses and per-field TextChanged
 * handlers. Dispose releases the component container and then the form's own resources.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormPropertyDetails : Form
    {
        /// <summary>
        /// Holds non-control components so that Dispose can release them together. Here that is
        /// toolTip1, which is created with this container. It stays null until InitializeComponent
        /// runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When disposing is true, the call comes from Dispose() rather than the finalizer, so
        /// managed objects may still be touched. Only then is the component container released. The
        /// base Form call disposes the controls added to the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null test covers a form whose InitializeComponent never ran or failed before its
            // first line, which leaves components unset.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths, so the base class always cleans up its own handle and child
            // controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Order matters here. Every control is created first. Each container is suspended so that
        /// docking and flow are not recomputed after every property set. Properties, parents and
        /// handlers follow, then ResumeLayout(false) and PerformLayout lay everything out once. Add
        /// order sets position: flpInfo, gbActionButtons and gbxExternalLinks are added in that
        /// order, and the last one docks first. gbxExternalLinks therefore takes y 0 to 60,
        /// gbActionButtons takes 60 to 194, and flpInfo fills the remaining 813 - 194 = 619 pixels.
        /// Inside each field panel, a 23-pixel top checkbox plus a 27-pixel bottom input fill the
        /// 50-pixel height exactly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlWallHeight = new System.Windows.Forms.Panel();
            this.cboWallHeight = new System.Windows.Forms.ComboBox();
            this.chkWallHeight = new System.Windows.Forms.CheckBox();
            this.pnlPool = new System.Windows.Forms.Panel();
            this.chkPool = new System.Windows.Forms.CheckBox();
            this.cboPool = new System.Windows.Forms.ComboBox();
            this.pnlSubdivision = new System.Windows.Forms.Panel();
            this.txtSubdivision = new System.Windows.Forms.TextBox();
            this.chkSubdivision = new System.Windows.Forms.CheckBox();
            this.gbFlooring = new System.Windows.Forms.GroupBox();
            this.pnlCarpet = new System.Windows.Forms.Panel();
            this.lblCarpet = new System.Windows.Forms.Label();
            this.txtFlooringCarpet = new System.Windows.Forms.TextBox();
            this.pnlFlooringTotal = new System.Windows.Forms.Panel();
            this.chkFlooring = new System.Windows.Forms.CheckBox();
            this.txtFlooringTotal = new System.Windows.Forms.TextBox();
            this.pnlTerrazzo = new System.Windows.Forms.Panel();
            this.lblTerrazo = new System.Windows.Forms.Label();
            this.txtFlooringTerrazzo = new System.Windows.Forms.TextBox();
            this.pnlLaminate = new System.Windows.Forms.Panel();
            this.lblLaminate = new System.Windows.Forms.Label();
            this.txtFlooringLaminate = new System.Windows.Forms.TextBox();
            this.pnlMarble = new System.Windows.Forms.Panel();
            this.lblMarble = new System.Windows.Forms.Label();
            this.txtFlooringMarble = new System.Windows.Forms.TextBox();
            this.pnlVinyl = new System.Windows.Forms.Panel();
            this.lblVinyl = new System.Windows.Forms.Label();
            this.txtFlooringVinyl = new System.Windows.Forms.TextBox();
            this.pnlTile = new System.Windows.Forms.Panel();
            this.lblTile = new System.Windows.Forms.Label();
            this.txtFlooringTile = new System.Windows.Forms.TextBox();
            this.pnlHardwood = new System.Windows.Forms.Panel();
            this.lblHardwood = new System.Windows.Forms.Label();
            this.txtFlooringHardwood = new System.Windows.Forms.TextBox();
            this.pnlSQFT = new System.Windows.Forms.Panel();
            this.chkSquareFeet = new System.Windows.Forms.CheckBox();
            this.txtSquareFeet = new System.Windows.Forms.TextBox();
            this.gbPorchesDecksPatio = new System.Windows.Forms.GroupBox();
            this.chkPorchDeckPatio = new System.Windows.Forms.CheckBox();
            this.lstPorchDeckPatio = new System.Windows.Forms.ListBox();
            this.pnlPorchDeckPatioType = new System.Windows.Forms.Panel();
            this.lblPorchDeckPatioType = new System.Windows.Forms.Label();
            this.cboPorchDeckPatio = new System.Windows.Forms.ComboBox();
            this.pnlAddRemovePorchDeckPatio = new System.Windows.Forms.Panel();
            this.btnAddPorchDeckPatio = new System.Windows.Forms.Button();
            this.btnPorchDeckPatioRemove = new System.Windows.Forms.Button();
            this.pnlPorchDeckPatioSQFT = new System.Windows.Forms.Panel();
            this.lblPorchDeckPatioSQFT = new System.Windows.Forms.Label();
            this.txtPorchDeckPatioSQFT = new System.Windows.Forms.TextBox();
            this.pnlFamilies = new System.Windows.Forms.Panel();
            this.chkFamilies = new System.Windows.Forms.CheckBox();
            this.cboFamilies = new System.Windows.Forms.ComboBox();
            this.pnlStories = new System.Windows.Forms.Panel();
            this.chkStories = new System.Windows.Forms.CheckBox();
            this.cboStories = new System.Windows.Forms.ComboBox();
            this.pnlFullBaths = new System.Windows.Forms.Panel();
            this.chkFullBaths = new System.Windows.Forms.CheckBox();
            this.lblFullBaths = new System.Windows.Forms.Label();
            this.cboBathType1 = new System.Windows.Forms.ComboBox();
            this.lblFullBathCount = new System.Windows.Forms.Label();
            this.cboBathCount1 = new System.Windows.Forms.ComboBox();
            this.pnlHalfBaths = new System.Windows.Forms.Panel();
            this.chkHalfBaths = new System.Windows.Forms.CheckBox();
            this.cboBathCount2 = new System.Windows.Forms.ComboBox();
            this.lblHalfBaths = new System.Windows.Forms.Label();
            this.cboBathType2 = new System.Windows.Forms.ComboBox();
            this.lblHalfBathCount = new System.Windows.Forms.Label();
            this.pnlCentralHeatAndAir = new System.Windows.Forms.Panel();
            this.chkCentralHeatAndAir = new System.Windows.Forms.CheckBox();
            this.cboCentralHeatAndAir = new System.Windows.Forms.ComboBox();
            this.pnlRoofShape = new System.Windows.Forms.Panel();
            this.pbRoofShape = new System.Windows.Forms.PictureBox();
            this.chkRoofShape = new System.Windows.Forms.CheckBox();
            this.cboRoofShape = new System.Windows.Forms.ComboBox();
            this.pnlRoofMaterial = new System.Windows.Forms.Panel();
            this.chkRoofMaterial = new System.Windows.Forms.CheckBox();
            this.cboRoofMaterial = new System.Windows.Forms.ComboBox();
            this.pnlWallType = new System.Windows.Forms.Panel();
            this.chkConstructionType = new System.Windows.Forms.CheckBox();
            this.cboConstructionType = new System.Windows.Forms.ComboBox();
            this.pnlWallConstruction = new System.Windows.Forms.Panel();
            this.chkConstruction = new System.Windows.Forms.CheckBox();
            this.cboConstruction = new System.Windows.Forms.ComboBox();
            this.pnlStructureType = new System.Windows.Forms.Panel();
            this.chkStructureType = new System.Windows.Forms.CheckBox();
            this.cboStructureType = new System.Windows.Forms.ComboBox();
            this.pnlYearBuilt = new System.Windows.Forms.Panel();
            this.chkYearBuilt = new System.Windows.Forms.CheckBox();
            this.txtYearBuilt = new System.Windows.Forms.TextBox();
            this.pnlFireplaces = new System.Windows.Forms.Panel();
            this.chkFireplace = new System.Windows.Forms.CheckBox();
            this.cboFireplaces = new System.Windows.Forms.ComboBox();
            this.pnlScreenedEnclosure = new System.Windows.Forms.Panel();
            this.txtScreenedEnclosureSquareFeet = new System.Windows.Forms.TextBox();
            this.chkPoolScreenedEnclosure = new System.Windows.Forms.CheckBox();
            this.chkScreenedEnclosureSquareFeet = new System.Windows.Forms.CheckBox();
            this.pnlHotTub = new System.Windows.Forms.Panel();
            this.chkJacuzzi = new System.Windows.Forms.CheckBox();
            this.chkHotTub = new System.Windows.Forms.CheckBox();
            this.pnlQualityGrade = new System.Windows.Forms.Panel();
            this.chkQualityGrade = new System.Windows.Forms.CheckBox();
            this.cboQualityGrade = new System.Windows.Forms.ComboBox();
            this.pnlFoundationShape = new System.Windows.Forms.Panel();
            this.chkFoundationShape = new System.Windows.Forms.CheckBox();
            this.cboFoundationShape = new System.Windows.Forms.ComboBox();
            this.pnlFoundation = new System.Windows.Forms.Panel();
            this.chkFoundation = new System.Windows.Forms.CheckBox();
            this.cboFoundation = new System.Windows.Forms.ComboBox();
            this.gbActionButtons = new System.Windows.Forms.GroupBox();
            this.flpActionButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCounty = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtParcelNumber = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pnlPermits = new System.Windows.Forms.Panel();
            this.rtbPermits = new System.Windows.Forms.RichTextBox();
            this.btnPermitLookup = new System.Windows.Forms.Button();
            this.btnViewHomeRoof = new System.Windows.Forms.Button();
            this.btnGoogleMaps = new System.Windows.Forms.Button();
            this.btnZillow = new System.Windows.Forms.Button();
            this.btnRealtorDotCom = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.pnlPurhcaseDate = new System.Windows.Forms.Panel();
            this.chkPurchaseDate = new System.Windows.Forms.CheckBox();
            this.txtPropertyPurchaseDate = new System.Windows.Forms.TextBox();
            this.pnlPurchasePrice = new System.Windows.Forms.Panel();
            this.chkPurchasePrice = new System.Windows.Forms.CheckBox();
            this.txtPurchasePrice = new System.Windows.Forms.TextBox();
            this.gbGarages = new System.Windows.Forms.GroupBox();
            this.chkGarages = new System.Windows.Forms.CheckBox();
            this.lstGarages = new System.Windows.Forms.ListBox();
            this.pnlGarageType = new System.Windows.Forms.Panel();
            this.lblGarageType = new System.Windows.Forms.Label();
            this.cboGarageType = new System.Windows.Forms.ComboBox();
            this.pnlAddRemoveGarage = new System.Windows.Forms.Panel();
            this.btnAddGarage = new System.Windows.Forms.Button();
            this.btnRemoveGarage = new System.Windows.Forms.Button();
            this.pnlGarageSqFT = new System.Windows.Forms.Panel();
            this.cboGarageCapacity = new System.Windows.Forms.ComboBox();
            this.lblGarageCapacityNew = new System.Windows.Forms.Label();
            this.txtGarageSQFT = new System.Windows.Forms.TextBox();
            this.pnlRoofYear = new System.Windows.Forms.Panel();
            this.chkRoofYear = new System.Windows.Forms.CheckBox();
            this.txtRoofYear = new System.Windows.Forms.TextBox();
            this.flpInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlFloodZone = new System.Windows.Forms.Panel();
            this.chkFloodZone = new System.Windows.Forms.CheckBox();
            this.cboFloodZone = new System.Windows.Forms.ComboBox();
            this.pnlMasonryConstruction = new System.Windows.Forms.Panel();
            this.chkMasonryConstruction = new System.Windows.Forms.CheckBox();
            this.cboMasonryConstruction = new System.Windows.Forms.ComboBox();
            this.pnlFrameConstruction = new System.Windows.Forms.Panel();
            this.chkFrameConstruction = new System.Windows.Forms.CheckBox();
            this.cboFrameConstruction = new System.Windows.Forms.ComboBox();
            this.pnlElectricalYear = new System.Windows.Forms.Panel();
            this.txtElectricalYear = new System.Windows.Forms.TextBox();
            this.chkElectricalYear = new System.Windows.Forms.CheckBox();
            this.pnlHeatingYear = new System.Windows.Forms.Panel();
            this.txtHeatingYear = new System.Windows.Forms.TextBox();
            this.chkHeatingYear = new System.Windows.Forms.CheckBox();
            this.pnlPlumbingYear = new System.Windows.Forms.Panel();
            this.txtPlumbingYear = new System.Windows.Forms.TextBox();
            this.chkPlumbingYear = new System.Windows.Forms.CheckBox();
            this.pnlWaterHeaterYear = new System.Windows.Forms.Panel();
            this.txtWaterHeaterYear = new System.Windows.Forms.TextBox();
            this.chkWaterHeaterYear = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkFloodCommunity = new System.Windows.Forms.CheckBox();
            this.txtFloodCommunity = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkCobraZone = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbxExternalLinks = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlWallHeight.SuspendLayout();
            this.pnlPool.SuspendLayout();
            this.pnlSubdivision.SuspendLayout();
            this.gbFlooring.SuspendLayout();
            this.pnlCarpet.SuspendLayout();
            this.pnlFlooringTotal.SuspendLayout();
            this.pnlTerrazzo.SuspendLayout();
            this.pnlLaminate.SuspendLayout();
            this.pnlMarble.SuspendLayout();
            this.pnlVinyl.SuspendLayout();
            this.pnlTile.SuspendLayout();
            this.pnlHardwood.SuspendLayout();
            this.pnlSQFT.SuspendLayout();
            this.gbPorchesDecksPatio.SuspendLayout();
            this.pnlPorchDeckPatioType.SuspendLayout();
            this.pnlAddRemovePorchDeckPatio.SuspendLayout();
            this.pnlPorchDeckPatioSQFT.SuspendLayout();
            this.pnlFamilies.SuspendLayout();
            this.pnlStories.SuspendLayout();
            this.pnlFullBaths.SuspendLayout();
            this.pnlHalfBaths.SuspendLayout();
            this.pnlCentralHeatAndAir.SuspendLayout();
            this.pnlRoofShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRoofShape)).BeginInit();
            this.pnlRoofMaterial.SuspendLayout();
            this.pnlWallType.SuspendLayout();
            this.pnlWallConstruction.SuspendLayout();
            this.pnlStructureType.SuspendLayout();
            this.pnlYearBuilt.SuspendLayout();
            this.pnlFireplaces.SuspendLayout();
            this.pnlScreenedEnclosure.SuspendLayout();
            this.pnlHotTub.SuspendLayout();
            this.pnlQualityGrade.SuspendLayout();
            this.pnlFoundationShape.SuspendLayout();
            this.pnlFoundation.SuspendLayout();
            this.gbActionButtons.SuspendLayout();
            this.flpActionButtons.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.pnlPermits.SuspendLayout();
            this.pnlPurhcaseDate.SuspendLayout();
            this.pnlPurchasePrice.SuspendLayout();
            this.gbGarages.SuspendLayout();
            this.pnlGarageType.SuspendLayout();
            this.pnlAddRemoveGarage.SuspendLayout();
            this.pnlGarageSqFT.SuspendLayout();
            this.pnlRoofYear.SuspendLayout();
            this.flpInfo.SuspendLayout();
            this.pnlFloodZone.SuspendLayout();
            this.pnlMasonryConstruction.SuspendLayout();
            this.pnlFrameConstruction.SuspendLayout();
            this.pnlElectricalYear.SuspendLayout();
            this.pnlHeatingYear.SuspendLayout();
            this.pnlPlumbingYear.SuspendLayout();
            this.pnlWaterHeaterYear.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbxExternalLinks.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWallHeight
            // 
            this.pnlWallHeight.BackColor = System.Drawing.Color.Wheat;
            this.pnlWallHeight.Controls.Add(this.cboWallHeight);
            this.pnlWallHeight.Controls.Add(this.chkWallHeight);
            this.pnlWallHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWallHeight.Location = new System.Drawing.Point(567, 227);
            this.pnlWallHeight.Name = "pnlWallHeight";
            this.pnlWallHeight.Size = new System.Drawing.Size(104, 50);
            this.pnlWallHeight.TabIndex = 21;
            // 
            // cboWallHeight
            // 
            this.cboWallHeight.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboWallHeight.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboWallHeight.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboWallHeight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboWallHeight.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboWallHeight.FormattingEnabled = true;
            this.cboWallHeight.Location = new System.Drawing.Point(0, 23);
            this.cboWallHeight.Name = "cboWallHeight";
            this.cboWallHeight.Size = new System.Drawing.Size(104, 27);
            this.cboWallHeight.TabIndex = 219;
            this.cboWallHeight.TextChanged += new System.EventHandler(this.cboWallHeight_TextChanged);
            // 
            // chkWallHeight
            // 
            this.chkWallHeight.AutoSize = true;
            this.chkWallHeight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkWallHeight.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkWallHeight.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWallHeight.Location = new System.Drawing.Point(0, 0);
            this.chkWallHeight.Name = "chkWallHeight";
            this.chkWallHeight.Size = new System.Drawing.Size(104, 23);
            this.chkWallHeight.TabIndex = 203;
            this.chkWallHeight.TabStop = false;
            this.chkWallHeight.Text = "Wall Height";
            this.chkWallHeight.UseVisualStyleBackColor = true;
            // 
            // pnlPool
            // 
            this.pnlPool.BackColor = System.Drawing.Color.Wheat;
            this.pnlPool.Controls.Add(this.chkPool);
            this.pnlPool.Controls.Add(this.cboPool);
            this.pnlPool.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPool.Location = new System.Drawing.Point(3, 115);
            this.pnlPool.Name = "pnlPool";
            this.pnlPool.Size = new System.Drawing.Size(223, 50);
            this.pnlPool.TabIndex = 12;
            // 
            // chkPool
            // 
            this.chkPool.AutoSize = true;
            this.chkPool.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPool.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPool.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPool.Location = new System.Drawing.Point(0, 0);
            this.chkPool.Name = "chkPool";
            this.chkPool.Size = new System.Drawing.Size(223, 23);
            this.chkPool.TabIndex = 218;
            this.chkPool.TabStop = false;
            this.chkPool.Text = "Pool";
            this.chkPool.UseVisualStyleBackColor = true;
            // 
            // cboPool
            // 
            this.cboPool.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboPool.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPool.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboPool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboPool.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPool.FormattingEnabled = true;
            this.cboPool.Location = new System.Drawing.Point(0, 23);
            this.cboPool.Name = "cboPool";
            this.cboPool.Size = new System.Drawing.Size(223, 27);
            this.cboPool.TabIndex = 0;
            this.cboPool.SelectedIndexChanged += new System.EventHandler(this.cboPool_SelectedIndexChanged);
            this.cboPool.TextChanged += new System.EventHandler(this.cboPool_TextChanged);
            // 
            // pnlSubdivision
            // 
            this.pnlSubdivision.BackColor = System.Drawing.Color.Wheat;
            this.pnlSubdivision.Controls.Add(this.txtSubdivision);
            this.pnlSubdivision.Controls.Add(this.chkSubdivision);
            this.pnlSubdivision.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSubdivision.Location = new System.Drawing.Point(156, 171);
            this.pnlSubdivision.Name = "pnlSubdivision";
            this.pnlSubdivision.Size = new System.Drawing.Size(242, 50);
            this.pnlSubdivision.TabIndex = 14;
            // 
            // txtSubdivision
            // 
            this.txtSubdivision.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtSubdivision.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSubdivision.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtSubdivision.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubdivision.Location = new System.Drawing.Point(0, 23);
            this.txtSubdivision.MaxLength = 255;
            this.txtSubdivision.Name = "txtSubdivision";
            this.txtSubdivision.Size = new System.Drawing.Size(242, 27);
            this.txtSubdivision.TabIndex = 0;
            this.txtSubdivision.TextChanged += new System.EventHandler(this.txtSubdivision_TextChanged);
            // 
            // chkSubdivision
            // 
            this.chkSubdivision.AutoSize = true;
            this.chkSubdivision.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSubdivision.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkSubdivision.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSubdivision.Location = new System.Drawing.Point(0, 0);
            this.chkSubdivision.Name = "chkSubdivision";
            this.chkSubdivision.Size = new System.Drawing.Size(242, 23);
            this.chkSubdivision.TabIndex = 48;
            this.chkSubdivision.TabStop = false;
            this.chkSubdivision.Text = "Subdivision";
            this.chkSubdivision.UseVisualStyleBackColor = true;
            // 
            // gbFlooring
            // 
            this.gbFlooring.Controls.Add(this.pnlCarpet);
            this.gbFlooring.Controls.Add(this.pnlFlooringTotal);
            this.gbFlooring.Controls.Add(this.pnlTerrazzo);
            this.gbFlooring.Controls.Add(this.pnlLaminate);
            this.gbFlooring.Controls.Add(this.pnlMarble);
            this.gbFlooring.Controls.Add(this.pnlVinyl);
            this.gbFlooring.Controls.Add(this.pnlTile);
            this.gbFlooring.Controls.Add(this.pnlHardwood);
            this.gbFlooring.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbFlooring.Location = new System.Drawing.Point(3, 283);
            this.gbFlooring.Name = "gbFlooring";
            this.gbFlooring.Size = new System.Drawing.Size(842, 82);
            this.gbFlooring.TabIndex = 18;
            this.gbFlooring.TabStop = false;
            this.gbFlooring.Text = "Flooring";
            // 
            // pnlCarpet
            // 
            this.pnlCarpet.BackColor = System.Drawing.Color.Wheat;
            this.pnlCarpet.Controls.Add(this.lblCarpet);
            this.pnlCarpet.Controls.Add(this.txtFlooringCarpet);
            this.pnlCarpet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCarpet.Location = new System.Drawing.Point(6, 19);
            this.pnlCarpet.Name = "pnlCarpet";
            this.pnlCarpet.Size = new System.Drawing.Size(100, 50);
            this.pnlCarpet.TabIndex = 313;
            // 
            // lblCarpet
            // 
            this.lblCarpet.AutoSize = true;
            this.lblCarpet.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCarpet.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarpet.Location = new System.Drawing.Point(0, 0);
            this.lblCarpet.Name = "lblCarpet";
            this.lblCarpet.Size = new System.Drawing.Size(67, 19);
            this.lblCarpet.TabIndex = 0;
            this.lblCarpet.Text = "Carpet %";
            // 
            // txtFlooringCarpet
            // 
            this.txtFlooringCarpet.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtFlooringCarpet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFlooringCarpet.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlooringCarpet.Location = new System.Drawing.Point(0, 23);
            this.txtFlooringCarpet.MaxLength = 3;
            this.txtFlooringCarpet.Name = "txtFlooringCarpet";
            this.txtFlooringCarpet.Size = new System.Drawing.Size(100, 27);
            this.txtFlooringCarpet.TabIndex = 0;
            this.txtFlooringCarpet.TextChanged += new System.EventHandler(this.txtFlooringCarpet_TextChanged);
            this.txtFlooringCarpet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlFlooringTotal
            // 
            this.pnlFlooringTotal.BackColor = System.Drawing.Color.Wheat;
            this.pnlFlooringTotal.Controls.Add(this.chkFlooring);
            this.pnlFlooringTotal.Controls.Add(this.txtFlooringTotal);
            this.pnlFlooringTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFlooringTotal.Location = new System.Drawing.Point(758, 19);
            this.pnlFlooringTotal.Name = "pnlFlooringTotal";
            this.pnlFlooringTotal.Size = new System.Drawing.Size(71, 50);
            this.pnlFlooringTotal.TabIndex = 319;
            // 
            // chkFlooring
            // 
            this.chkFlooring.AutoSize = true;
            this.chkFlooring.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFlooring.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkFlooring.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFlooring.Location = new System.Drawing.Point(0, 0);
            this.chkFlooring.Name = "chkFlooring";
            this.chkFlooring.Size = new System.Drawing.Size(71, 23);
            this.chkFlooring.TabIndex = 195;
            this.chkFlooring.TabStop = false;
            this.chkFlooring.Text = "Total";
            this.chkFlooring.UseVisualStyleBackColor = true;
            // 
            // txtFlooringTotal
            // 
            this.txtFlooringTotal.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtFlooringTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFlooringTotal.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlooringTotal.Location = new System.Drawing.Point(0, 23);
            this.txtFlooringTotal.MaxLength = 5;
            this.txtFlooringTotal.Name = "txtFlooringTotal";
            this.txtFlooringTotal.ReadOnly = true;
            this.txtFlooringTotal.Size = new System.Drawing.Size(71, 27);
            this.txtFlooringTotal.TabIndex = 0;
            this.txtFlooringTotal.TabStop = false;
            this.txtFlooringTotal.TextChanged += new System.EventHandler(this.txtFlooringTotal_TextChanged);
            this.txtFlooringTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlTerrazzo
            // 
            this.pnlTerrazzo.BackColor = System.Drawing.Color.Wheat;
            this.pnlTerrazzo.Controls.Add(this.lblTerrazo);
            this.pnlTerrazzo.Controls.Add(this.txtFlooringTerrazzo);
            this.pnlTerrazzo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTerrazzo.Location = new System.Drawing.Point(642, 19);
            this.pnlTerrazzo.Name = "pnlTerrazzo";
            this.pnlTerrazzo.Size = new System.Drawing.Size(100, 50);
            this.pnlTerrazzo.TabIndex = 320;
            // 
            // lblTerrazo
            // 
            this.lblTerrazo.AutoSize = true;
            this.lblTerrazo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTerrazo.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTerrazo.Location = new System.Drawing.Point(0, 0);
            this.lblTerrazo.Name = "lblTerrazo";
            this.lblTerrazo.Size = new System.Drawing.Size(77, 19);
            this.lblTerrazo.TabIndex = 0;
            this.lblTerrazo.Text = "Terrazzo %";
            // 
            // txtFlooringTerrazzo
            // 
            this.txtFlooringTerrazzo.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtFlooringTerrazzo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFlooringTerrazzo.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlooringTerrazzo.Location = new System.Drawing.Point(0, 23);
            this.txtFlooringTerrazzo.MaxLength = 3;
            this.txtFlooringTerrazzo.Name = "txtFlooringTerrazzo";
            this.txtFlooringTerrazzo.Size = new System.Drawing.Size(100, 27);
            this.txtFlooringTerrazzo.TabIndex = 0;
            this.txtFlooringTerrazzo.TextChanged += new System.EventHandler(this.txtFlooringTerrazzo_TextChanged);
            this.txtFlooringTerrazzo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlLaminate
            // 
            this.pnlLaminate.BackColor = System.Drawing.Color.Wheat;
            this.pnlLaminate.Controls.Add(this.lblLaminate);
            this.pnlLaminate.Controls.Add(this.txtFlooringLaminate);
            this.pnlLaminate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlLaminate.Location = new System.Drawing.Point(536, 19);
            this.pnlLaminate.Name = "pnlLaminate";
            this.pnlLaminate.Size = new System.Drawing.Size(100, 50);
            this.pnlLaminate.TabIndex = 318;
            // 
            // lblLaminate
            // 
            this.lblLaminate.AutoSize = true;
            this.lblLaminate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLaminate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLaminate.Location = new System.Drawing.Point(0, 0);
            this.lblLaminate.Name = "lblLaminate";
            this.lblLaminate.Size = new System.Drawing.Size(84, 19);
            this.lblLaminate.TabIndex = 0;
            this.lblLaminate.Text = "Laminate %";
            // 
            // txtFlooringLaminate
            // 
            this.txtFlooringLaminate.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtFlooringLaminate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFlooringLaminate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlooringLaminate.Location = new System.Drawing.Point(0, 23);
            this.txtFlooringLaminate.MaxLength = 3;
            this.txtFlooringLaminate.Name = "txtFlooringLaminate";
            this.txtFlooringLaminate.Size = new System.Drawing.Size(100, 27);
            this.txtFlooringLaminate.TabIndex = 0;
            this.txtFlooringLaminate.TextChanged += new System.EventHandler(this.txtFlooringLaminate_TextChanged);
            this.txtFlooringLaminate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlMarble
            // 
            this.pnlMarble.BackColor = System.Drawing.Color.Wheat;
            this.pnlMarble.Controls.Add(this.lblMarble);
            this.pnlMarble.Controls.Add(this.txtFlooringMarble);
            this.pnlMarble.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMarble.Location = new System.Drawing.Point(430, 19);
            this.pnlMarble.Name = "pnlMarble";
            this.pnlMarble.Size = new System.Drawing.Size(100, 50);
            this.pnlMarble.TabIndex = 317;
            // 
            // lblMarble
            // 
            this.lblMarble.AutoSize = true;
            this.lblMarble.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMarble.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarble.Location = new System.Drawing.Point(0, 0);
            this.lblMarble.Name = "lblMarble";
            this.lblMarble.Size = new System.Drawing.Size(70, 19);
            this.lblMarble.TabIndex = 0;
            this.lblMarble.Text = "Marble %";
            // 
            // txtFlooringMarble
            // 
            this.txtFlooringMarble.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtFlooringMarble.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFlooringMarble.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlooringMarble.Location = new System.Drawing.Point(0, 23);
            this.txtFlooringMarble.MaxLength = 3;
            this.txtFlooringMarble.Name = "txtFlooringMarble";
            this.txtFlooringMarble.Size = new System.Drawing.Size(100, 27);
            this.txtFlooringMarble.TabIndex = 0;
            this.txtFlooringMarble.TextChanged += new System.EventHandler(this.txtFlooringMarble_TextChanged);
            this.txtFlooringMarble.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlVinyl
            // 
            this.pnlVinyl.BackColor = System.Drawing.Color.Wheat;
            this.pnlVinyl.Controls.Add(this.lblVinyl);
            this.pnlVinyl.Controls.Add(this.txtFlooringVinyl);
            this.pnlVinyl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlVinyl.Location = new System.Drawing.Point(324, 19);
            this.pnlVinyl.Name = "pnlVinyl";
            this.pnlVinyl.Size = new System.Drawing.Size(100, 50);
            this.pnlVinyl.TabIndex = 316;
            // 
            // lblVinyl
            // 
            this.lblVinyl.AutoSize = true;
            this.lblVinyl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVinyl.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVinyl.Location = new System.Drawing.Point(0, 0);
            this.lblVinyl.Name = "lblVinyl";
            this.lblVinyl.Size = new System.Drawing.Size(56, 19);
            this.lblVinyl.TabIndex = 0;
            this.lblVinyl.Text = "Vinyl %";
            // 
            // txtFlooringVinyl
            // 
            this.txtFlooringVinyl.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtFlooringVinyl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFlooringVinyl.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlooringVinyl.Location = new System.Drawing.Point(0, 23);
            this.txtFlooringVinyl.MaxLength = 3;
            this.txtFlooringVinyl.Name = "txtFlooringVinyl";
            this.txtFlooringVinyl.Size = new System.Drawing.Size(100, 27);
            this.txtFlooringVinyl.TabIndex = 0;
            this.txtFlooringVinyl.TextChanged += new System.EventHandler(this.txtFlooringVinyl_TextChanged);
            this.txtFlooringVinyl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlTile
            // 
            this.pnlTile.BackColor = System.Drawing.Color.Wheat;
            this.pnlTile.Controls.Add(this.lblTile);
            this.pnlTile.Controls.Add(this.txtFlooringTile);
            this.pnlTile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTile.Location = new System.Drawing.Point(218, 19);
            this.pnlTile.Name = "pnlTile";
            this.pnlTile.Size = new System.Drawing.Size(100, 50);
            this.pnlTile.TabIndex = 315;
            // 
            // lblTile
            // 
            this.lblTile.AutoSize = true;
            this.lblTile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTile.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTile.Location = new System.Drawing.Point(0, 0);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(48, 19);
            this.lblTile.TabIndex = 0;
            this.lblTile.Text = "Tile %";
            // 
            // txtFlooringTile
            // 
            this.txtFlooringTile.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtFlooringTile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFlooringTile.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlooringTile.Location = new System.Drawing.Point(0, 23);
            this.txtFlooringTile.MaxLength = 3;
            this.txtFlooringTile.Name = "txtFlooringTile";
            this.txtFlooringTile.Size = new System.Drawing.Size(100, 27);
            this.txtFlooringTile.TabIndex = 0;
            this.txtFlooringTile.TextChanged += new System.EventHandler(this.txtFlooringTile_TextChanged);
            this.txtFlooringTile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlHardwood
            // 
            this.pnlHardwood.BackColor = System.Drawing.Color.Wheat;
            this.pnlHardwood.Controls.Add(this.lblHardwood);
            this.pnlHardwood.Controls.Add(this.txtFlooringHardwood);
            this.pnlHardwood.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHardwood.Location = new System.Drawing.Point(112, 19);
            this.pnlHardwood.Name = "pnlHardwood";
            this.pnlHardwood.Size = new System.Drawing.Size(100, 50);
            this.pnlHardwood.TabIndex = 314;
            // 
            // lblHardwood
            // 
            this.lblHardwood.AutoSize = true;
            this.lblHardwood.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHardwood.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHardwood.Location = new System.Drawing.Point(0, 0);
            this.lblHardwood.Name = "lblHardwood";
            this.lblHardwood.Size = new System.Drawing.Size(90, 19);
            this.lblHardwood.TabIndex = 0;
            this.lblHardwood.Text = "Hardwood %";
            // 
            // txtFlooringHardwood
            // 
            this.txtFlooringHardwood.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtFlooringHardwood.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFlooringHardwood.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlooringHardwood.Location = new System.Drawing.Point(0, 23);
            this.txtFlooringHardwood.MaxLength = 3;
            this.txtFlooringHardwood.Name = "txtFlooringHardwood";
            this.txtFlooringHardwood.Size = new System.Drawing.Size(100, 27);
            this.txtFlooringHardwood.TabIndex = 0;
            this.txtFlooringHardwood.TextChanged += new System.EventHandler(this.txtFlooringHardwood_TextChanged);
            this.txtFlooringHardwood.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlSQFT
            // 
            this.pnlSQFT.BackColor = System.Drawing.Color.Wheat;
            this.pnlSQFT.Controls.Add(this.chkSquareFeet);
            this.pnlSQFT.Controls.Add(this.txtSquareFeet);
            this.pnlSQFT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSQFT.Location = new System.Drawing.Point(825, 3);
            this.pnlSQFT.Name = "pnlSQFT";
            this.pnlSQFT.Size = new System.Drawing.Size(104, 50);
            this.pnlSQFT.TabIndex = 1;
            // 
            // chkSquareFeet
            // 
            this.chkSquareFeet.AutoSize = true;
            this.chkSquareFeet.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkSquareFeet.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkSquareFeet.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSquareFeet.Location = new System.Drawing.Point(0, 0);
            this.chkSquareFeet.Name = "chkSquareFeet";
            this.chkSquareFeet.Size = new System.Drawing.Size(104, 23);
            this.chkSquareFeet.TabIndex = 50;
            this.chkSquareFeet.TabStop = false;
            this.chkSquareFeet.Text = "Square Feet";
            this.chkSquareFeet.UseVisualStyleBackColor = true;
            // 
            // txtSquareFeet
            // 
            this.txtSquareFeet.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtSquareFeet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtSquareFeet.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSquareFeet.Location = new System.Drawing.Point(0, 23);
            this.txtSquareFeet.Name = "txtSquareFeet";
            this.txtSquareFeet.Size = new System.Drawing.Size(104, 27);
            this.txtSquareFeet.TabIndex = 2;
            this.txtSquareFeet.TextChanged += new System.EventHandler(this.txtSquareFeet_TextChanged);
            this.txtSquareFeet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // gbPorchesDecksPatio
            // 
            this.gbPorchesDecksPatio.Controls.Add(this.chkPorchDeckPatio);
            this.gbPorchesDecksPatio.Controls.Add(this.lstPorchDeckPatio);
            this.gbPorchesDecksPatio.Controls.Add(this.pnlPorchDeckPatioType);
            this.gbPorchesDecksPatio.Controls.Add(this.pnlAddRemovePorchDeckPatio);
            this.gbPorchesDecksPatio.Controls.Add(this.pnlPorchDeckPatioSQFT);
            this.gbPorchesDecksPatio.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbPorchesDecksPatio.Location = new System.Drawing.Point(3, 371);
            this.gbPorchesDecksPatio.Name = "gbPorchesDecksPatio";
            this.gbPorchesDecksPatio.Size = new System.Drawing.Size(689, 88);
            this.gbPorchesDecksPatio.TabIndex = 350;
            this.gbPorchesDecksPatio.TabStop = false;
            this.gbPorchesDecksPatio.Text = "Porches, Decks and Patios";
            // 
            // chkPorchDeckPatio
            // 
            this.chkPorchDeckPatio.AutoSize = true;
            this.chkPorchDeckPatio.Location = new System.Drawing.Point(665, 12);
            this.chkPorchDeckPatio.Name = "chkPorchDeckPatio";
            this.chkPorchDeckPatio.Size = new System.Drawing.Size(15, 14);
            this.chkPorchDeckPatio.TabIndex = 304;
            this.chkPorchDeckPatio.TabStop = false;
            this.chkPorchDeckPatio.UseVisualStyleBackColor = true;
            // 
            // lstPorchDeckPatio
            // 
            this.lstPorchDeckPatio.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstPorchDeckPatio.FormattingEnabled = true;
            this.lstPorchDeckPatio.ItemHeight = 15;
            this.lstPorchDeckPatio.Location = new System.Drawing.Point(409, 12);
            this.lstPorchDeckPatio.Name = "lstPorchDeckPatio";
            this.lstPorchDeckPatio.Size = new System.Drawing.Size(250, 64);
            this.lstPorchDeckPatio.TabIndex = 328;
            this.lstPorchDeckPatio.TabStop = false;
            // 
            // pnlPorchDeckPatioType
            // 
            this.pnlPorchDeckPatioType.BackColor = System.Drawing.Color.Wheat;
            this.pnlPorchDeckPatioType.Controls.Add(this.lblPorchDeckPatioType);
            this.pnlPorchDeckPatioType.Controls.Add(this.cboPorchDeckPatio);
            this.pnlPorchDeckPatioType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPorchDeckPatioType.Location = new System.Drawing.Point(6, 26);
            this.pnlPorchDeckPatioType.Name = "pnlPorchDeckPatioType";
            this.pnlPorchDeckPatioType.Size = new System.Drawing.Size(206, 50);
            this.pnlPorchDeckPatioType.TabIndex = 0;
            // 
            // lblPorchDeckPatioType
            // 
            this.lblPorchDeckPatioType.AutoSize = true;
            this.lblPorchDeckPatioType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPorchDeckPatioType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorchDeckPatioType.Location = new System.Drawing.Point(0, 0);
            this.lblPorchDeckPatioType.Name = "lblPorchDeckPatioType";
            this.lblPorchDeckPatioType.Size = new System.Drawing.Size(82, 19);
            this.lblPorchDeckPatioType.TabIndex = 303;
            this.lblPorchDeckPatioType.Text = "Select Type";
            // 
            // cboPorchDeckPatio
            // 
            this.cboPorchDeckPatio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboPorchDeckPatio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboPorchDeckPatio.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboPorchDeckPatio.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPorchDeckPatio.FormattingEnabled = true;
            this.cboPorchDeckPatio.Location = new System.Drawing.Point(0, 23);
            this.cboPorchDeckPatio.Name = "cboPorchDeckPatio";
            this.cboPorchDeckPatio.Size = new System.Drawing.Size(206, 27);
            this.cboPorchDeckPatio.TabIndex = 0;
            // 
            // pnlAddRemovePorchDeckPatio
            // 
            this.pnlAddRemovePorchDeckPatio.BackColor = System.Drawing.Color.Wheat;
            this.pnlAddRemovePorchDeckPatio.Controls.Add(this.btnAddPorchDeckPatio);
            this.pnlAddRemovePorchDeckPatio.Controls.Add(this.btnPorchDeckPatioRemove);
            this.pnlAddRemovePorchDeckPatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAddRemovePorchDeckPatio.Location = new System.Drawing.Point(324, 12);
            this.pnlAddRemovePorchDeckPatio.Name = "pnlAddRemovePorchDeckPatio";
            this.pnlAddRemovePorchDeckPatio.Size = new System.Drawing.Size(79, 64);
            this.pnlAddRemovePorchDeckPatio.TabIndex = 330;
            // 
            // btnAddPorchDeckPatio
            // 
            this.btnAddPorchDeckPatio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddPorchDeckPatio.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddPorchDeckPatio.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddPorchDeckPatio.Location = new System.Drawing.Point(0, 0);
            this.btnAddPorchDeckPatio.Name = "btnAddPorchDeckPatio";
            this.btnAddPorchDeckPatio.Size = new System.Drawing.Size(79, 30);
            this.btnAddPorchDeckPatio.TabIndex = 0;
            this.btnAddPorchDeckPatio.TabStop = false;
            this.btnAddPorchDeckPatio.Text = "Add";
            this.btnAddPorchDeckPatio.UseVisualStyleBackColor = true;
            this.btnAddPorchDeckPatio.Click += new System.EventHandler(this.btnAddPorchDeckPatio_Click);
            // 
            // btnPorchDeckPatioRemove
            // 
            this.btnPorchDeckPatioRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPorchDeckPatioRemove.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnPorchDeckPatioRemove.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPorchDeckPatioRemove.Location = new System.Drawing.Point(0, 34);
            this.btnPorchDeckPatioRemove.Name = "btnPorchDeckPatioRemove";
            this.btnPorchDeckPatioRemove.Size = new System.Drawing.Size(79, 30);
            this.btnPorchDeckPatioRemove.TabIndex = 1;
            this.btnPorchDeckPatioRemove.TabStop = false;
            this.btnPorchDeckPatioRemove.Text = "Remove Selected";
            this.btnPorchDeckPatioRemove.UseVisualStyleBackColor = true;
            this.btnPorchDeckPatioRemove.Click += new System.EventHandler(this.btnPorchDeckPatioRemove_Click);
            // 
            // pnlPorchDeckPatioSQFT
            // 
            this.pnlPorchDeckPatioSQFT.BackColor = System.Drawing.Color.Wheat;
            this.pnlPorchDeckPatioSQFT.Controls.Add(this.lblPorchDeckPatioSQFT);
            this.pnlPorchDeckPatioSQFT.Controls.Add(this.txtPorchDeckPatioSQFT);
            this.pnlPorchDeckPatioSQFT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPorchDeckPatioSQFT.Location = new System.Drawing.Point(218, 26);
            this.pnlPorchDeckPatioSQFT.Name = "pnlPorchDeckPatioSQFT";
            this.pnlPorchDeckPatioSQFT.Size = new System.Drawing.Size(100, 50);
            this.pnlPorchDeckPatioSQFT.TabIndex = 1;
            // 
            // lblPorchDeckPatioSQFT
            // 
            this.lblPorchDeckPatioSQFT.AutoSize = true;
            this.lblPorchDeckPatioSQFT.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPorchDeckPatioSQFT.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPorchDeckPatioSQFT.Location = new System.Drawing.Point(0, 0);
            this.lblPorchDeckPatioSQFT.Name = "lblPorchDeckPatioSQFT";
            this.lblPorchDeckPatioSQFT.Size = new System.Drawing.Size(42, 19);
            this.lblPorchDeckPatioSQFT.TabIndex = 305;
            this.lblPorchDeckPatioSQFT.Text = "SQFT";
            // 
            // txtPorchDeckPatioSQFT
            // 
            this.txtPorchDeckPatioSQFT.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPorchDeckPatioSQFT.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPorchDeckPatioSQFT.Location = new System.Drawing.Point(0, 23);
            this.txtPorchDeckPatioSQFT.MaxLength = 5;
            this.txtPorchDeckPatioSQFT.Name = "txtPorchDeckPatioSQFT";
            this.txtPorchDeckPatioSQFT.Size = new System.Drawing.Size(100, 27);
            this.txtPorchDeckPatioSQFT.TabIndex = 0;
            // 
            // pnlFamilies
            // 
            this.pnlFamilies.BackColor = System.Drawing.Color.Wheat;
            this.pnlFamilies.Controls.Add(this.chkFamilies);
            this.pnlFamilies.Controls.Add(this.cboFamilies);
            this.pnlFamilies.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFamilies.Location = new System.Drawing.Point(650, 3);
            this.pnlFamilies.Name = "pnlFamilies";
            this.pnlFamilies.Size = new System.Drawing.Size(82, 50);
            this.pnlFamilies.TabIndex = 4;
            // 
            // chkFamilies
            // 
            this.chkFamilies.AutoSize = true;
            this.chkFamilies.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFamilies.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkFamilies.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFamilies.Location = new System.Drawing.Point(0, 0);
            this.chkFamilies.Name = "chkFamilies";
            this.chkFamilies.Size = new System.Drawing.Size(82, 23);
            this.chkFamilies.TabIndex = 215;
            this.chkFamilies.TabStop = false;
            this.chkFamilies.Text = "Families";
            this.chkFamilies.UseVisualStyleBackColor = true;
            // 
            // cboFamilies
            // 
            this.cboFamilies.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFamilies.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFamilies.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboFamilies.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFamilies.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFamilies.FormattingEnabled = true;
            this.cboFamilies.Location = new System.Drawing.Point(0, 23);
            this.cboFamilies.Name = "cboFamilies";
            this.cboFamilies.Size = new System.Drawing.Size(82, 27);
            this.cboFamilies.TabIndex = 0;
            this.cboFamilies.TextChanged += new System.EventHandler(this.cboFamilies_TextChanged);
            // 
            // pnlStories
            // 
            this.pnlStories.BackColor = System.Drawing.Color.Wheat;
            this.pnlStories.Controls.Add(this.chkStories);
            this.pnlStories.Controls.Add(this.cboStories);
            this.pnlStories.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlStories.Location = new System.Drawing.Point(738, 3);
            this.pnlStories.Name = "pnlStories";
            this.pnlStories.Size = new System.Drawing.Size(81, 50);
            this.pnlStories.TabIndex = 2;
            // 
            // chkStories
            // 
            this.chkStories.AutoSize = true;
            this.chkStories.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkStories.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkStories.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkStories.Location = new System.Drawing.Point(0, 0);
            this.chkStories.Name = "chkStories";
            this.chkStories.Size = new System.Drawing.Size(81, 23);
            this.chkStories.TabIndex = 49;
            this.chkStories.TabStop = false;
            this.chkStories.Text = "Stories";
            this.chkStories.UseVisualStyleBackColor = true;
            // 
            // cboStories
            // 
            this.cboStories.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboStories.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStories.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboStories.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboStories.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStories.FormattingEnabled = true;
            this.cboStories.Location = new System.Drawing.Point(0, 23);
            this.cboStories.Name = "cboStories";
            this.cboStories.Size = new System.Drawing.Size(81, 27);
            this.cboStories.TabIndex = 0;
            this.cboStories.TextChanged += new System.EventHandler(this.cboStories_TextChanged);
            // 
            // pnlFullBaths
            // 
            this.pnlFullBaths.BackColor = System.Drawing.Color.Wheat;
            this.pnlFullBaths.Controls.Add(this.chkFullBaths);
            this.pnlFullBaths.Controls.Add(this.lblFullBaths);
            this.pnlFullBaths.Controls.Add(this.cboBathType1);
            this.pnlFullBaths.Controls.Add(this.lblFullBathCount);
            this.pnlFullBaths.Controls.Add(this.cboBathCount1);
            this.pnlFullBaths.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFullBaths.Location = new System.Drawing.Point(404, 171);
            this.pnlFullBaths.Name = "pnlFullBaths";
            this.pnlFullBaths.Size = new System.Drawing.Size(208, 50);
            this.pnlFullBaths.TabIndex = 16;
            // 
            // chkFullBaths
            // 
            this.chkFullBaths.AutoSize = true;
            this.chkFullBaths.Location = new System.Drawing.Point(192, 5);
            this.chkFullBaths.Name = "chkFullBaths";
            this.chkFullBaths.Size = new System.Drawing.Size(15, 14);
            this.chkFullBaths.TabIndex = 49;
            this.chkFullBaths.TabStop = false;
            this.chkFullBaths.UseVisualStyleBackColor = true;
            // 
            // lblFullBaths
            // 
            this.lblFullBaths.AutoSize = true;
            this.lblFullBaths.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFullBaths.Location = new System.Drawing.Point(3, 3);
            this.lblFullBaths.Name = "lblFullBaths";
            this.lblFullBaths.Size = new System.Drawing.Size(73, 19);
            this.lblFullBaths.TabIndex = 2;
            this.lblFullBaths.Text = "Full Baths";
            // 
            // cboBathType1
            // 
            this.cboBathType1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBathType1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBathType1.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboBathType1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBathType1.FormattingEnabled = true;
            this.cboBathType1.Location = new System.Drawing.Point(0, 23);
            this.cboBathType1.Name = "cboBathType1";
            this.cboBathType1.Size = new System.Drawing.Size(149, 27);
            this.cboBathType1.TabIndex = 0;
            this.cboBathType1.TextChanged += new System.EventHandler(this.cboBathType1_TextChanged);
            // 
            // lblFullBathCount
            // 
            this.lblFullBathCount.AutoSize = true;
            this.lblFullBathCount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFullBathCount.Location = new System.Drawing.Point(161, 1);
            this.lblFullBathCount.Name = "lblFullBathCount";
            this.lblFullBathCount.Size = new System.Drawing.Size(17, 19);
            this.lblFullBathCount.TabIndex = 3;
            this.lblFullBathCount.Text = "#";
            // 
            // cboBathCount1
            // 
            this.cboBathCount1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBathCount1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBathCount1.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboBathCount1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBathCount1.FormattingEnabled = true;
            this.cboBathCount1.Location = new System.Drawing.Point(155, 23);
            this.cboBathCount1.Name = "cboBathCount1";
            this.cboBathCount1.Size = new System.Drawing.Size(50, 27);
            this.cboBathCount1.TabIndex = 1;
            this.cboBathCount1.SelectedIndexChanged += new System.EventHandler(this.cboBathCount1_SelectedIndexChanged);
            this.cboBathCount1.TextChanged += new System.EventHandler(this.cboBathCount1_TextChanged);
            // 
            // pnlHalfBaths
            // 
            this.pnlHalfBaths.BackColor = System.Drawing.Color.Wheat;
            this.pnlHalfBaths.Controls.Add(this.chkHalfBaths);
            this.pnlHalfBaths.Controls.Add(this.cboBathCount2);
            this.pnlHalfBaths.Controls.Add(this.lblHalfBaths);
            this.pnlHalfBaths.Controls.Add(this.cboBathType2);
            this.pnlHalfBaths.Controls.Add(this.lblHalfBathCount);
            this.pnlHalfBaths.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHalfBaths.Location = new System.Drawing.Point(618, 171);
            this.pnlHalfBaths.Name = "pnlHalfBaths";
            this.pnlHalfBaths.Size = new System.Drawing.Size(245, 50);
            this.pnlHalfBaths.TabIndex = 17;
            // 
            // chkHalfBaths
            // 
            this.chkHalfBaths.AutoSize = true;
            this.chkHalfBaths.Location = new System.Drawing.Point(230, 5);
            this.chkHalfBaths.Name = "chkHalfBaths";
            this.chkHalfBaths.Size = new System.Drawing.Size(15, 14);
            this.chkHalfBaths.TabIndex = 49;
            this.chkHalfBaths.TabStop = false;
            this.chkHalfBaths.UseVisualStyleBackColor = true;
            // 
            // cboBathCount2
            // 
            this.cboBathCount2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBathCount2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBathCount2.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboBathCount2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBathCount2.FormattingEnabled = true;
            this.cboBathCount2.Location = new System.Drawing.Point(195, 23);
            this.cboBathCount2.Name = "cboBathCount2";
            this.cboBathCount2.Size = new System.Drawing.Size(50, 27);
            this.cboBathCount2.TabIndex = 1;
            this.cboBathCount2.SelectedIndexChanged += new System.EventHandler(this.cboBathCount2_SelectedIndexChanged);
            this.cboBathCount2.TextChanged += new System.EventHandler(this.cboBathCount2_TextChanged);
            // 
            // lblHalfBaths
            // 
            this.lblHalfBaths.AutoSize = true;
            this.lblHalfBaths.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHalfBaths.Location = new System.Drawing.Point(3, 3);
            this.lblHalfBaths.Name = "lblHalfBaths";
            this.lblHalfBaths.Size = new System.Drawing.Size(120, 19);
            this.lblHalfBaths.TabIndex = 2;
            this.lblHalfBaths.Text = "Half or 3/4 Baths";
            // 
            // cboBathType2
            // 
            this.cboBathType2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBathType2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBathType2.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboBathType2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBathType2.FormattingEnabled = true;
            this.cboBathType2.Location = new System.Drawing.Point(0, 23);
            this.cboBathType2.Name = "cboBathType2";
            this.cboBathType2.Size = new System.Drawing.Size(189, 27);
            this.cboBathType2.TabIndex = 0;
            this.cboBathType2.TextChanged += new System.EventHandler(this.cboBathType2_TextChanged);
            // 
            // lblHalfBathCount
            // 
            this.lblHalfBathCount.AutoSize = true;
            this.lblHalfBathCount.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHalfBathCount.Location = new System.Drawing.Point(198, 2);
            this.lblHalfBathCount.Name = "lblHalfBathCount";
            this.lblHalfBathCount.Size = new System.Drawing.Size(17, 19);
            this.lblHalfBathCount.TabIndex = 3;
            this.lblHalfBathCount.Text = "#";
            // 
            // pnlCentralHeatAndAir
            // 
            this.pnlCentralHeatAndAir.BackColor = System.Drawing.Color.Wheat;
            this.pnlCentralHeatAndAir.Controls.Add(this.chkCentralHeatAndAir);
            this.pnlCentralHeatAndAir.Controls.Add(this.cboCentralHeatAndAir);
            this.pnlCentralHeatAndAir.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlCentralHeatAndAir.Location = new System.Drawing.Point(3, 227);
            this.pnlCentralHeatAndAir.Name = "pnlCentralHeatAndAir";
            this.pnlCentralHeatAndAir.Size = new System.Drawing.Size(160, 50);
            this.pnlCentralHeatAndAir.TabIndex = 19;
            // 
            // chkCentralHeatAndAir
            // 
            this.chkCentralHeatAndAir.AutoSize = true;
            this.chkCentralHeatAndAir.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCentralHeatAndAir.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkCentralHeatAndAir.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCentralHeatAndAir.Location = new System.Drawing.Point(0, 0);
            this.chkCentralHeatAndAir.Name = "chkCentralHeatAndAir";
            this.chkCentralHeatAndAir.Size = new System.Drawing.Size(160, 23);
            this.chkCentralHeatAndAir.TabIndex = 191;
            this.chkCentralHeatAndAir.TabStop = false;
            this.chkCentralHeatAndAir.Text = "Central Heat and Air";
            this.chkCentralHeatAndAir.UseVisualStyleBackColor = true;
            // 
            // cboCentralHeatAndAir
            // 
            this.cboCentralHeatAndAir.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCentralHeatAndAir.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCentralHeatAndAir.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboCentralHeatAndAir.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboCentralHeatAndAir.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCentralHeatAndAir.FormattingEnabled = true;
            this.cboCentralHeatAndAir.Location = new System.Drawing.Point(0, 23);
            this.cboCentralHeatAndAir.Name = "cboCentralHeatAndAir";
            this.cboCentralHeatAndAir.Size = new System.Drawing.Size(160, 27);
            this.cboCentralHeatAndAir.TabIndex = 0;
            this.cboCentralHeatAndAir.TextChanged += new System.EventHandler(this.cboCentralHeatAndAir_TextChanged);
            // 
            // pnlRoofShape
            // 
            this.pnlRoofShape.BackColor = System.Drawing.Color.Wheat;
            this.pnlRoofShape.Controls.Add(this.pbRoofShape);
            this.pnlRoofShape.Controls.Add(this.chkRoofShape);
            this.pnlRoofShape.Controls.Add(this.cboRoofShape);
            this.pnlRoofShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlRoofShape.Location = new System.Drawing.Point(703, 59);
            this.pnlRoofShape.Name = "pnlRoofShape";
            this.pnlRoofShape.Size = new System.Drawing.Size(125, 50);
            this.pnlRoofShape.TabIndex = 7;
            // 
            // pbRoofShape
            // 
            this.pbRoofShape.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbRoofShape.Image = global::CyviRix.Properties.Resources.question_mark_blue;
            this.pbRoofShape.Location = new System.Drawing.Point(0, 0);
            this.pbRoofShape.Name = "pbRoofShape";
            this.pbRoofShape.Size = new System.Drawing.Size(23, 23);
            this.pbRoofShape.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbRoofShape.TabIndex = 50;
            this.pbRoofShape.TabStop = false;
            this.pbRoofShape.Click += new System.EventHandler(this.pbRoofShape_Click);
            // 
            // chkRoofShape
            // 
            this.chkRoofShape.AutoSize = true;
            this.chkRoofShape.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRoofShape.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkRoofShape.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRoofShape.Location = new System.Drawing.Point(24, 0);
            this.chkRoofShape.Name = "chkRoofShape";
            this.chkRoofShape.Size = new System.Drawing.Size(101, 23);
            this.chkRoofShape.TabIndex = 49;
            this.chkRoofShape.TabStop = false;
            this.chkRoofShape.Text = "Roof Shape";
            this.chkRoofShape.UseVisualStyleBackColor = true;
            // 
            // cboRoofShape
            // 
            this.cboRoofShape.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboRoofShape.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRoofShape.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboRoofShape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboRoofShape.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRoofShape.FormattingEnabled = true;
            this.cboRoofShape.Location = new System.Drawing.Point(0, 23);
            this.cboRoofShape.Name = "cboRoofShape";
            this.cboRoofShape.Size = new System.Drawing.Size(125, 27);
            this.cboRoofShape.TabIndex = 0;
            this.cboRoofShape.TextChanged += new System.EventHandler(this.cboRoofShape_TextChanged);
            // 
            // pnlRoofMaterial
            // 
            this.pnlRoofMaterial.BackColor = System.Drawing.Color.Wheat;
            this.pnlRoofMaterial.Controls.Add(this.chkRoofMaterial);
            this.pnlRoofMaterial.Controls.Add(this.cboRoofMaterial);
            this.pnlRoofMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlRoofMaterial.Location = new System.Drawing.Point(834, 59);
            this.pnlRoofMaterial.Name = "pnlRoofMaterial";
            this.pnlRoofMaterial.Size = new System.Drawing.Size(180, 50);
            this.pnlRoofMaterial.TabIndex = 8;
            // 
            // chkRoofMaterial
            // 
            this.chkRoofMaterial.AutoSize = true;
            this.chkRoofMaterial.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRoofMaterial.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkRoofMaterial.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRoofMaterial.Location = new System.Drawing.Point(0, 0);
            this.chkRoofMaterial.Name = "chkRoofMaterial";
            this.chkRoofMaterial.Size = new System.Drawing.Size(180, 23);
            this.chkRoofMaterial.TabIndex = 217;
            this.chkRoofMaterial.TabStop = false;
            this.chkRoofMaterial.Text = "Roof Material";
            this.chkRoofMaterial.UseVisualStyleBackColor = true;
            // 
            // cboRoofMaterial
            // 
            this.cboRoofMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboRoofMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboRoofMaterial.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboRoofMaterial.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboRoofMaterial.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRoofMaterial.FormattingEnabled = true;
            this.cboRoofMaterial.Location = new System.Drawing.Point(0, 23);
            this.cboRoofMaterial.Name = "cboRoofMaterial";
            this.cboRoofMaterial.Size = new System.Drawing.Size(180, 27);
            this.cboRoofMaterial.TabIndex = 0;
            this.cboRoofMaterial.TextChanged += new System.EventHandler(this.cboRoofMaterial_TextChanged);
            // 
            // pnlWallType
            // 
            this.pnlWallType.BackColor = System.Drawing.Color.Wheat;
            this.pnlWallType.Controls.Add(this.chkConstructionType);
            this.pnlWallType.Controls.Add(this.cboConstructionType);
            this.pnlWallType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWallType.Location = new System.Drawing.Point(3, 59);
            this.pnlWallType.Name = "pnlWallType";
            this.pnlWallType.Size = new System.Drawing.Size(158, 50);
            this.pnlWallType.TabIndex = 9;
            // 
            // chkConstructionType
            // 
            this.chkConstructionType.AutoSize = true;
            this.chkConstructionType.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkConstructionType.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkConstructionType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConstructionType.Location = new System.Drawing.Point(0, 0);
            this.chkConstructionType.Name = "chkConstructionType";
            this.chkConstructionType.Size = new System.Drawing.Size(158, 23);
            this.chkConstructionType.TabIndex = 218;
            this.chkConstructionType.TabStop = false;
            this.chkConstructionType.Text = "Wall Type";
            this.chkConstructionType.UseVisualStyleBackColor = true;
            // 
            // cboConstructionType
            // 
            this.cboConstructionType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboConstructionType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboConstructionType.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboConstructionType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboConstructionType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboConstructionType.FormattingEnabled = true;
            this.cboConstructionType.Items.AddRange(new object[] {
            "",
            "Masonry",
            "Frame",
            "Masonry-Frame 50/50"});
            this.cboConstructionType.Location = new System.Drawing.Point(0, 23);
            this.cboConstructionType.Name = "cboConstructionType";
            this.cboConstructionType.Size = new System.Drawing.Size(158, 27);
            this.cboConstructionType.TabIndex = 0;
            this.cboConstructionType.SelectedIndexChanged += new System.EventHandler(this.cboConstructionType_SelectedIndexChanged);
            this.cboConstructionType.TextChanged += new System.EventHandler(this.cboConstructionType_TextChanged);
            // 
            // pnlWallConstruction
            // 
            this.pnlWallConstruction.BackColor = System.Drawing.Color.Wheat;
            this.pnlWallConstruction.Controls.Add(this.chkConstruction);
            this.pnlWallConstruction.Controls.Add(this.cboConstruction);
            this.pnlWallConstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWallConstruction.Location = new System.Drawing.Point(167, 59);
            this.pnlWallConstruction.Name = "pnlWallConstruction";
            this.pnlWallConstruction.Size = new System.Drawing.Size(183, 50);
            this.pnlWallConstruction.TabIndex = 10;
            // 
            // chkConstruction
            // 
            this.chkConstruction.AutoSize = true;
            this.chkConstruction.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkConstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkConstruction.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkConstruction.Location = new System.Drawing.Point(0, 0);
            this.chkConstruction.Name = "chkConstruction";
            this.chkConstruction.Size = new System.Drawing.Size(183, 23);
            this.chkConstruction.TabIndex = 219;
            this.chkConstruction.TabStop = false;
            this.chkConstruction.Text = "Wall Construction";
            this.chkConstruction.UseVisualStyleBackColor = true;
            // 
            // cboConstruction
            // 
            this.cboConstruction.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboConstruction.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboConstruction.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboConstruction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboConstruction.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboConstruction.FormattingEnabled = true;
            this.cboConstruction.Location = new System.Drawing.Point(0, 23);
            this.cboConstruction.Name = "cboConstruction";
            this.cboConstruction.Size = new System.Drawing.Size(183, 27);
            this.cboConstruction.TabIndex = 0;
            this.cboConstruction.SelectedIndexChanged += new System.EventHandler(this.cboConstruction_SelectedIndexChanged);
            this.cboConstruction.TextChanged += new System.EventHandler(this.cboConstruction_TextChanged);
            // 
            // pnlStructureType
            // 
            this.pnlStructureType.BackColor = System.Drawing.Color.Wheat;
            this.pnlStructureType.Controls.Add(this.chkStructureType);
            this.pnlStructureType.Controls.Add(this.cboStructureType);
            this.pnlStructureType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlStructureType.Location = new System.Drawing.Point(459, 3);
            this.pnlStructureType.Name = "pnlStructureType";
            this.pnlStructureType.Size = new System.Drawing.Size(185, 50);
            this.pnlStructureType.TabIndex = 3;
            // 
            // chkStructureType
            // 
            this.chkStructureType.AutoSize = true;
            this.chkStructureType.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkStructureType.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkStructureType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkStructureType.Location = new System.Drawing.Point(0, 0);
            this.chkStructureType.Name = "chkStructureType";
            this.chkStructureType.Size = new System.Drawing.Size(185, 23);
            this.chkStructureType.TabIndex = 178;
            this.chkStructureType.TabStop = false;
            this.chkStructureType.Text = "Structure Type";
            this.chkStructureType.UseVisualStyleBackColor = true;
            // 
            // cboStructureType
            // 
            this.cboStructureType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboStructureType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboStructureType.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboStructureType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboStructureType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStructureType.FormattingEnabled = true;
            this.cboStructureType.Location = new System.Drawing.Point(0, 23);
            this.cboStructureType.Name = "cboStructureType";
            this.cboStructureType.Size = new System.Drawing.Size(185, 27);
            this.cboStructureType.TabIndex = 0;
            this.cboStructureType.TextChanged += new System.EventHandler(this.cboStructureType_TextChanged);
            // 
            // pnlYearBuilt
            // 
            this.pnlYearBuilt.BackColor = System.Drawing.Color.Wheat;
            this.pnlYearBuilt.Controls.Add(this.chkYearBuilt);
            this.pnlYearBuilt.Controls.Add(this.txtYearBuilt);
            this.pnlYearBuilt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlYearBuilt.Location = new System.Drawing.Point(363, 3);
            this.pnlYearBuilt.Name = "pnlYearBuilt";
            this.pnlYearBuilt.Size = new System.Drawing.Size(90, 50);
            this.pnlYearBuilt.TabIndex = 0;
            // 
            // chkYearBuilt
            // 
            this.chkYearBuilt.AutoSize = true;
            this.chkYearBuilt.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkYearBuilt.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkYearBuilt.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkYearBuilt.Location = new System.Drawing.Point(0, 0);
            this.chkYearBuilt.Name = "chkYearBuilt";
            this.chkYearBuilt.Size = new System.Drawing.Size(90, 23);
            this.chkYearBuilt.TabIndex = 48;
            this.chkYearBuilt.TabStop = false;
            this.chkYearBuilt.Text = "Year Built";
            this.chkYearBuilt.UseVisualStyleBackColor = true;
            // 
            // txtYearBuilt
            // 
            this.txtYearBuilt.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtYearBuilt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtYearBuilt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtYearBuilt.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtYearBuilt.Location = new System.Drawing.Point(0, 23);
            this.txtYearBuilt.MaxLength = 4;
            this.txtYearBuilt.Name = "txtYearBuilt";
            this.txtYearBuilt.Size = new System.Drawing.Size(90, 27);
            this.txtYearBuilt.TabIndex = 0;
            this.txtYearBuilt.TextChanged += new System.EventHandler(this.txtYearBuilt_TextChanged);
            this.txtYearBuilt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlFireplaces
            // 
            this.pnlFireplaces.BackColor = System.Drawing.Color.Wheat;
            this.pnlFireplaces.Controls.Add(this.chkFireplace);
            this.pnlFireplaces.Controls.Add(this.cboFireplaces);
            this.pnlFireplaces.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFireplaces.Location = new System.Drawing.Point(869, 171);
            this.pnlFireplaces.Name = "pnlFireplaces";
            this.pnlFireplaces.Size = new System.Drawing.Size(94, 50);
            this.pnlFireplaces.TabIndex = 15;
            // 
            // chkFireplace
            // 
            this.chkFireplace.AutoSize = true;
            this.chkFireplace.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFireplace.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkFireplace.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFireplace.Location = new System.Drawing.Point(0, 0);
            this.chkFireplace.Name = "chkFireplace";
            this.chkFireplace.Size = new System.Drawing.Size(94, 23);
            this.chkFireplace.TabIndex = 193;
            this.chkFireplace.TabStop = false;
            this.chkFireplace.Text = "Fireplaces";
            this.chkFireplace.UseVisualStyleBackColor = true;
            // 
            // cboFireplaces
            // 
            this.cboFireplaces.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFireplaces.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFireplaces.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboFireplaces.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFireplaces.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFireplaces.FormattingEnabled = true;
            this.cboFireplaces.Location = new System.Drawing.Point(0, 23);
            this.cboFireplaces.Name = "cboFireplaces";
            this.cboFireplaces.Size = new System.Drawing.Size(94, 27);
            this.cboFireplaces.TabIndex = 0;
            this.cboFireplaces.SelectedIndexChanged += new System.EventHandler(this.cboFireplaces_SelectedIndexChanged);
            this.cboFireplaces.TextChanged += new System.EventHandler(this.cboFireplaces_TextChanged);
            // 
            // pnlScreenedEnclosure
            // 
            this.pnlScreenedEnclosure.BackColor = System.Drawing.Color.Wheat;
            this.pnlScreenedEnclosure.Controls.Add(this.txtScreenedEnclosureSquareFeet);
            this.pnlScreenedEnclosure.Controls.Add(this.chkPoolScreenedEnclosure);
            this.pnlScreenedEnclosure.Controls.Add(this.chkScreenedEnclosureSquareFeet);
            this.pnlScreenedEnclosure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlScreenedEnclosure.Location = new System.Drawing.Point(232, 115);
            this.pnlScreenedEnclosure.Name = "pnlScreenedEnclosure";
            this.pnlScreenedEnclosure.Size = new System.Drawing.Size(203, 50);
            this.pnlScreenedEnclosure.TabIndex = 13;
            // 
            // txtScreenedEnclosureSquareFeet
            // 
            this.txtScreenedEnclosureSquareFeet.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtScreenedEnclosureSquareFeet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtScreenedEnclosureSquareFeet.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScreenedEnclosureSquareFeet.Location = new System.Drawing.Point(0, 23);
            this.txtScreenedEnclosureSquareFeet.Name = "txtScreenedEnclosureSquareFeet";
            this.txtScreenedEnclosureSquareFeet.Size = new System.Drawing.Size(112, 27);
            this.txtScreenedEnclosureSquareFeet.TabIndex = 0;
            this.txtScreenedEnclosureSquareFeet.TextChanged += new System.EventHandler(this.txtScreenedEnclosureSquareFeet_TextChanged);
            // 
            // chkPoolScreenedEnclosure
            // 
            this.chkPoolScreenedEnclosure.AutoSize = true;
            this.chkPoolScreenedEnclosure.Dock = System.Windows.Forms.DockStyle.Right;
            this.chkPoolScreenedEnclosure.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPoolScreenedEnclosure.Location = new System.Drawing.Point(112, 23);
            this.chkPoolScreenedEnclosure.Name = "chkPoolScreenedEnclosure";
            this.chkPoolScreenedEnclosure.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkPoolScreenedEnclosure.Size = new System.Drawing.Size(91, 27);
            this.chkPoolScreenedEnclosure.TabIndex = 1;
            this.chkPoolScreenedEnclosure.TabStop = false;
            this.chkPoolScreenedEnclosure.Text = "Over Pool";
            this.chkPoolScreenedEnclosure.UseVisualStyleBackColor = true;
            // 
            // chkScreenedEnclosureSquareFeet
            // 
            this.chkScreenedEnclosureSquareFeet.AutoSize = true;
            this.chkScreenedEnclosureSquareFeet.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkScreenedEnclosureSquareFeet.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkScreenedEnclosureSquareFeet.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkScreenedEnclosureSquareFeet.Location = new System.Drawing.Point(0, 0);
            this.chkScreenedEnclosureSquareFeet.Name = "chkScreenedEnclosureSquareFeet";
            this.chkScreenedEnclosureSquareFeet.Size = new System.Drawing.Size(203, 23);
            this.chkScreenedEnclosureSquareFeet.TabIndex = 226;
            this.chkScreenedEnclosureSquareFeet.TabStop = false;
            this.chkScreenedEnclosureSquareFeet.Text = "Screened Enclosure (sf)";
            this.chkScreenedEnclosureSquareFeet.UseVisualStyleBackColor = true;
            // 
            // pnlHotTub
            // 
            this.pnlHotTub.BackColor = System.Drawing.Color.Wheat;
            this.pnlHotTub.Controls.Add(this.chkJacuzzi);
            this.pnlHotTub.Controls.Add(this.chkHotTub);
            this.pnlHotTub.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHotTub.Location = new System.Drawing.Point(441, 115);
            this.pnlHotTub.Name = "pnlHotTub";
            this.pnlHotTub.Size = new System.Drawing.Size(83, 50);
            this.pnlHotTub.TabIndex = 359;
            // 
            // chkJacuzzi
            // 
            this.chkJacuzzi.AutoSize = true;
            this.chkJacuzzi.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkJacuzzi.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkJacuzzi.Location = new System.Drawing.Point(0, 0);
            this.chkJacuzzi.Name = "chkJacuzzi";
            this.chkJacuzzi.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chkJacuzzi.Size = new System.Drawing.Size(83, 23);
            this.chkJacuzzi.TabIndex = 0;
            this.chkJacuzzi.TabStop = false;
            this.chkJacuzzi.Text = "Jacuzzi";
            this.chkJacuzzi.UseVisualStyleBackColor = true;
            // 
            // chkHotTub
            // 
            this.chkHotTub.AutoSize = true;
            this.chkHotTub.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkHotTub.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHotTub.Location = new System.Drawing.Point(0, 27);
            this.chkHotTub.Name = "chkHotTub";
            this.chkHotTub.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chkHotTub.Size = new System.Drawing.Size(83, 23);
            this.chkHotTub.TabIndex = 0;
            this.chkHotTub.TabStop = false;
            this.chkHotTub.Text = "Hot Tub";
            this.chkHotTub.UseVisualStyleBackColor = true;
            // 
            // pnlQualityGrade
            // 
            this.pnlQualityGrade.BackColor = System.Drawing.Color.Wheat;
            this.pnlQualityGrade.Controls.Add(this.chkQualityGrade);
            this.pnlQualityGrade.Controls.Add(this.cboQualityGrade);
            this.pnlQualityGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlQualityGrade.Location = new System.Drawing.Point(677, 227);
            this.pnlQualityGrade.Name = "pnlQualityGrade";
            this.pnlQualityGrade.Size = new System.Drawing.Size(118, 50);
            this.pnlQualityGrade.TabIndex = 22;
            // 
            // chkQualityGrade
            // 
            this.chkQualityGrade.AutoSize = true;
            this.chkQualityGrade.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkQualityGrade.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkQualityGrade.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkQualityGrade.Location = new System.Drawing.Point(0, 0);
            this.chkQualityGrade.Name = "chkQualityGrade";
            this.chkQualityGrade.Size = new System.Drawing.Size(118, 23);
            this.chkQualityGrade.TabIndex = 204;
            this.chkQualityGrade.TabStop = false;
            this.chkQualityGrade.Text = "Quality Grade";
            this.chkQualityGrade.UseVisualStyleBackColor = true;
            // 
            // cboQualityGrade
            // 
            this.cboQualityGrade.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboQualityGrade.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboQualityGrade.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboQualityGrade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboQualityGrade.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboQualityGrade.FormattingEnabled = true;
            this.cboQualityGrade.Location = new System.Drawing.Point(0, 23);
            this.cboQualityGrade.Name = "cboQualityGrade";
            this.cboQualityGrade.Size = new System.Drawing.Size(118, 27);
            this.cboQualityGrade.TabIndex = 0;
            this.cboQualityGrade.TextChanged += new System.EventHandler(this.cboQualityGrade_TextChanged);
            // 
            // pnlFoundationShape
            // 
            this.pnlFoundationShape.BackColor = System.Drawing.Color.Wheat;
            this.pnlFoundationShape.Controls.Add(this.chkFoundationShape);
            this.pnlFoundationShape.Controls.Add(this.cboFoundationShape);
            this.pnlFoundationShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFoundationShape.Location = new System.Drawing.Point(330, 227);
            this.pnlFoundationShape.Name = "pnlFoundationShape";
            this.pnlFoundationShape.Size = new System.Drawing.Size(231, 50);
            this.pnlFoundationShape.TabIndex = 20;
            // 
            // chkFoundationShape
            // 
            this.chkFoundationShape.AutoSize = true;
            this.chkFoundationShape.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFoundationShape.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkFoundationShape.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFoundationShape.Location = new System.Drawing.Point(0, 0);
            this.chkFoundationShape.Name = "chkFoundationShape";
            this.chkFoundationShape.Size = new System.Drawing.Size(231, 23);
            this.chkFoundationShape.TabIndex = 218;
            this.chkFoundationShape.TabStop = false;
            this.chkFoundationShape.Text = "Foundation Shape";
            this.chkFoundationShape.UseVisualStyleBackColor = true;
            // 
            // cboFoundationShape
            // 
            this.cboFoundationShape.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFoundationShape.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFoundationShape.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboFoundationShape.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFoundationShape.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFoundationShape.FormattingEnabled = true;
            this.cboFoundationShape.Location = new System.Drawing.Point(0, 23);
            this.cboFoundationShape.Name = "cboFoundationShape";
            this.cboFoundationShape.Size = new System.Drawing.Size(231, 27);
            this.cboFoundationShape.TabIndex = 2;
            this.cboFoundationShape.TextChanged += new System.EventHandler(this.cboFoundationShape_TextChanged);
            // 
            // pnlFoundation
            // 
            this.pnlFoundation.BackColor = System.Drawing.Color.Wheat;
            this.pnlFoundation.Controls.Add(this.chkFoundation);
            this.pnlFoundation.Controls.Add(this.cboFoundation);
            this.pnlFoundation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFoundation.Location = new System.Drawing.Point(169, 227);
            this.pnlFoundation.Name = "pnlFoundation";
            this.pnlFoundation.Size = new System.Drawing.Size(155, 50);
            this.pnlFoundation.TabIndex = 20;
            // 
            // chkFoundation
            // 
            this.chkFoundation.AutoSize = true;
            this.chkFoundation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFoundation.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkFoundation.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFoundation.Location = new System.Drawing.Point(0, 0);
            this.chkFoundation.Name = "chkFoundation";
            this.chkFoundation.Size = new System.Drawing.Size(155, 23);
            this.chkFoundation.TabIndex = 217;
            this.chkFoundation.TabStop = false;
            this.chkFoundation.Text = "Foundation";
            this.chkFoundation.UseVisualStyleBackColor = true;
            // 
            // cboFoundation
            // 
            this.cboFoundation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFoundation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFoundation.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboFoundation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFoundation.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFoundation.FormattingEnabled = true;
            this.cboFoundation.Location = new System.Drawing.Point(0, 23);
            this.cboFoundation.Name = "cboFoundation";
            this.cboFoundation.Size = new System.Drawing.Size(155, 27);
            this.cboFoundation.TabIndex = 1;
            this.cboFoundation.TextChanged += new System.EventHandler(this.cboFoundation_TextChanged);
            // 
            // gbActionButtons
            // 
            this.gbActionButtons.Controls.Add(this.flpActionButtons);
            this.gbActionButtons.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gbActionButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbActionButtons.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbActionButtons.Location = new System.Drawing.Point(0, 60);
            this.gbActionButtons.Name = "gbActionButtons";
            this.gbActionButtons.Size = new System.Drawing.Size(1048, 134);
            this.gbActionButtons.TabIndex = 364;
            this.gbActionButtons.TabStop = false;
            this.gbActionButtons.Text = "Property Details";
            // 
            // flpActionButtons
            // 
            this.flpActionButtons.Controls.Add(this.btnCounty);
            this.flpActionButtons.Controls.Add(this.panel1);
            this.flpActionButtons.Controls.Add(this.pnlMessage);
            this.flpActionButtons.Controls.Add(this.pnlPermits);
            this.flpActionButtons.Cursor = System.Windows.Forms.Cursors.Default;
            this.flpActionButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpActionButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpActionButtons.Location = new System.Drawing.Point(3, 23);
            this.flpActionButtons.Name = "flpActionButtons";
            this.flpActionButtons.Size = new System.Drawing.Size(1042, 108);
            this.flpActionButtons.TabIndex = 369;
            // 
            // btnCounty
            // 
            this.btnCounty.BackColor = System.Drawing.Color.DarkRed;
            this.btnCounty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCounty.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCounty.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.btnCounty.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCounty.ForeColor = System.Drawing.Color.White;
            this.btnCounty.Location = new System.Drawing.Point(3, 3);
            this.btnCounty.Name = "btnCounty";
            this.btnCounty.Size = new System.Drawing.Size(215, 50);
            this.btnCounty.TabIndex = 364;
            this.btnCounty.TabStop = false;
            this.btnCounty.Text = "Go To Appraiser\r\n(Automation Disabled)\r\n";
            this.btnCounty.UseVisualStyleBackColor = false;
            this.btnCounty.Click += new System.EventHandler(this.btnCounty_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtParcelNumber);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Location = new System.Drawing.Point(3, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(215, 46);
            this.panel1.TabIndex = 372;
            // 
            // txtParcelNumber
            // 
            this.txtParcelNumber.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParcelNumber.Location = new System.Drawing.Point(7, 4);
            this.txtParcelNumber.Name = "txtParcelNumber";
            this.txtParcelNumber.ReadOnly = true;
            this.txtParcelNumber.Size = new System.Drawing.Size(198, 23);
            this.txtParcelNumber.TabIndex = 367;
            this.txtParcelNumber.Text = "Data Prefilled by 3rd Party";
            this.txtParcelNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.Location = new System.Drawing.Point(3, 28);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(204, 15);
            this.linkLabel1.TabIndex = 369;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Incorrect data? Report it to us here!";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pnlMessage
            // 
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.flpActionButtons.SetFlowBreak(this.pnlMessage, true);
            this.pnlMessage.Location = new System.Drawing.Point(224, 3);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(200, 99);
            this.pnlMessage.TabIndex = 371;
            this.pnlMessage.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(200, 99);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlPermits
            // 
            this.pnlPermits.Controls.Add(this.rtbPermits);
            this.pnlPermits.Location = new System.Drawing.Point(430, 3);
            this.pnlPermits.Name = "pnlPermits";
            this.pnlPermits.Size = new System.Drawing.Size(418, 99);
            this.pnlPermits.TabIndex = 373;
            this.pnlPermits.Visible = false;
            // 
            // rtbPermits
            // 
            this.rtbPermits.BulletIndent = 10;
            this.rtbPermits.DetectUrls = false;
            this.rtbPermits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbPermits.Location = new System.Drawing.Point(0, 0);
            this.rtbPermits.Name = "rtbPermits";
            this.rtbPermits.ReadOnly = true;
            this.rtbPermits.Size = new System.Drawing.Size(418, 99);
            this.rtbPermits.TabIndex = 0;
            this.rtbPermits.Text = "";
            this.rtbPermits.Visible = false;
            // 
            // btnPermitLookup
            // 
            this.btnPermitLookup.AutoSize = true;
            this.btnPermitLookup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPermitLookup.BackColor = System.Drawing.Color.SteelBlue;
            this.btnPermitLookup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPermitLookup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnPermitLookup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.btnPermitLookup.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPermitLookup.ForeColor = System.Drawing.Color.White;
            this.btnPermitLookup.Location = new System.Drawing.Point(3, 3);
            this.btnPermitLookup.Name = "btnPermitLookup";
            this.btnPermitLookup.Size = new System.Drawing.Size(124, 29);
            this.btnPermitLookup.TabIndex = 368;
            this.btnPermitLookup.Text = "Permit Website";
            this.btnPermitLookup.UseVisualStyleBackColor = false;
            this.btnPermitLookup.Click += new System.EventHandler(this.btnPermitLookup_Click);
            // 
            // btnViewHomeRoof
            // 
            this.btnViewHomeRoof.AutoSize = true;
            this.btnViewHomeRoof.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnViewHomeRoof.BackColor = System.Drawing.Color.SteelBlue;
            this.btnViewHomeRoof.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewHomeRoof.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnViewHomeRoof.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.btnViewHomeRoof.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnViewHomeRoof.ForeColor = System.Drawing.Color.White;
            this.btnViewHomeRoof.Location = new System.Drawing.Point(251, 3);
            this.btnViewHomeRoof.Name = "btnViewHomeRoof";
            this.btnViewHomeRoof.Size = new System.Drawing.Size(115, 29);
            this.btnViewHomeRoof.TabIndex = 366;
            this.btnViewHomeRoof.Text = "Bing Birds Eye";
            this.btnViewHomeRoof.UseVisualStyleBackColor = false;
            this.btnViewHomeRoof.Click += new System.EventHandler(this.btnViewHomeRoof_Click);
            // 
            // btnGoogleMaps
            // 
            this.btnGoogleMaps.AutoSize = true;
            this.btnGoogleMaps.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnGoogleMaps.BackColor = System.Drawing.Color.SteelBlue;
            this.btnGoogleMaps.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGoogleMaps.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnGoogleMaps.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.btnGoogleMaps.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGoogleMaps.ForeColor = System.Drawing.Color.White;
            this.btnGoogleMaps.Location = new System.Drawing.Point(133, 3);
            this.btnGoogleMaps.Name = "btnGoogleMaps";
            this.btnGoogleMaps.Size = new System.Drawing.Size(112, 29);
            this.btnGoogleMaps.TabIndex = 369;
            this.btnGoogleMaps.Text = "Google Maps ";
            this.btnGoogleMaps.UseVisualStyleBackColor = false;
            this.btnGoogleMaps.Click += new System.EventHandler(this.btnGoogleMaps_Click);
            // 
            // btnZillow
            // 
            this.btnZillow.AutoSize = true;
            this.btnZillow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnZillow.BackColor = System.Drawing.Color.SteelBlue;
            this.btnZillow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnZillow.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZillow.ForeColor = System.Drawing.Color.White;
            this.btnZillow.Location = new System.Drawing.Point(372, 3);
            this.btnZillow.Name = "btnZillow";
            this.btnZillow.Size = new System.Drawing.Size(60, 29);
            this.btnZillow.TabIndex = 363;
            this.btnZillow.Text = "Zillow";
            this.btnZillow.UseVisualStyleBackColor = false;
            this.btnZillow.Click += new System.EventHandler(this.btnZillow_Click);
            // 
            // btnRealtorDotCom
            // 
            this.btnRealtorDotCom.AutoSize = true;
            this.btnRealtorDotCom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRealtorDotCom.BackColor = System.Drawing.Color.SteelBlue;
            this.btnRealtorDotCom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRealtorDotCom.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnRealtorDotCom.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            this.btnRealtorDotCom.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRealtorDotCom.ForeColor = System.Drawing.Color.White;
            this.btnRealtorDotCom.Location = new System.Drawing.Point(438, 3);
            this.btnRealtorDotCom.Name = "btnRealtorDotCom";
            this.btnRealtorDotCom.Size = new System.Drawing.Size(101, 29);
            this.btnRealtorDotCom.TabIndex = 370;
            this.btnRealtorDotCom.Text = "Realtor.com";
            this.btnRealtorDotCom.UseVisualStyleBackColor = false;
            this.btnRealtorDotCom.Click += new System.EventHandler(this.btnRealtorDotCom_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.Color.DarkRed;
            this.btnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImport.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.ForeColor = System.Drawing.Color.White;
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnImport.Location = new System.Drawing.Point(695, 462);
            this.btnImport.Margin = new System.Windows.Forms.Padding(0);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(146, 90);
            this.btnImport.TabIndex = 338;
            this.btnImport.Text = "Import Information Into BelmeRo";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // pnlPurhcaseDate
            // 
            this.pnlPurhcaseDate.BackColor = System.Drawing.Color.Wheat;
            this.pnlPurhcaseDate.Controls.Add(this.chkPurchaseDate);
            this.pnlPurhcaseDate.Controls.Add(this.txtPropertyPurchaseDate);
            this.pnlPurhcaseDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPurhcaseDate.Location = new System.Drawing.Point(3, 3);
            this.pnlPurhcaseDate.Name = "pnlPurhcaseDate";
            this.pnlPurhcaseDate.Size = new System.Drawing.Size(122, 50);
            this.pnlPurhcaseDate.TabIndex = 6;
            // 
            // chkPurchaseDate
            // 
            this.chkPurchaseDate.AutoSize = true;
            this.chkPurchaseDate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPurchaseDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPurchaseDate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPurchaseDate.Location = new System.Drawing.Point(0, 0);
            this.chkPurchaseDate.Name = "chkPurchaseDate";
            this.chkPurchaseDate.Size = new System.Drawing.Size(122, 23);
            this.chkPurchaseDate.TabIndex = 114;
            this.chkPurchaseDate.TabStop = false;
            this.chkPurchaseDate.Text = "Purchase Date";
            this.chkPurchaseDate.UseVisualStyleBackColor = true;
            // 
            // txtPropertyPurchaseDate
            // 
            this.txtPropertyPurchaseDate.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtPropertyPurchaseDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPropertyPurchaseDate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPropertyPurchaseDate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPropertyPurchaseDate.Location = new System.Drawing.Point(0, 23);
            this.txtPropertyPurchaseDate.Name = "txtPropertyPurchaseDate";
            this.txtPropertyPurchaseDate.Size = new System.Drawing.Size(122, 27);
            this.txtPropertyPurchaseDate.TabIndex = 0;
            this.txtPropertyPurchaseDate.TextChanged += new System.EventHandler(this.txtPropertyPurchaseDate_TextChanged);
            this.txtPropertyPurchaseDate.Leave += new System.EventHandler(this.txtPropertyPurchaseDate_Leave);
            // 
            // pnlPurchasePrice
            // 
            this.pnlPurchasePrice.BackColor = System.Drawing.Color.Wheat;
            this.pnlPurchasePrice.Controls.Add(this.chkPurchasePrice);
            this.pnlPurchasePrice.Controls.Add(this.txtPurchasePrice);
            this.pnlPurchasePrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPurchasePrice.Location = new System.Drawing.Point(131, 3);
            this.pnlPurchasePrice.Name = "pnlPurchasePrice";
            this.pnlPurchasePrice.Size = new System.Drawing.Size(123, 50);
            this.pnlPurchasePrice.TabIndex = 11;
            // 
            // chkPurchasePrice
            // 
            this.chkPurchasePrice.AutoSize = true;
            this.chkPurchasePrice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPurchasePrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPurchasePrice.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPurchasePrice.Location = new System.Drawing.Point(0, 0);
            this.chkPurchasePrice.Name = "chkPurchasePrice";
            this.chkPurchasePrice.Size = new System.Drawing.Size(123, 23);
            this.chkPurchasePrice.TabIndex = 240;
            this.chkPurchasePrice.TabStop = false;
            this.chkPurchasePrice.Text = "Purchase Price";
            this.chkPurchasePrice.UseVisualStyleBackColor = true;
            // 
            // txtPurchasePrice
            // 
            this.txtPurchasePrice.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtPurchasePrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPurchasePrice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPurchasePrice.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPurchasePrice.Location = new System.Drawing.Point(0, 23);
            this.txtPurchasePrice.Name = "txtPurchasePrice";
            this.txtPurchasePrice.Size = new System.Drawing.Size(123, 27);
            this.txtPurchasePrice.TabIndex = 0;
            this.txtPurchasePrice.TextChanged += new System.EventHandler(this.txtPurchasePrice_TextChanged);
            this.txtPurchasePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // gbGarages
            // 
            this.gbGarages.Controls.Add(this.chkGarages);
            this.gbGarages.Controls.Add(this.lstGarages);
            this.gbGarages.Controls.Add(this.pnlGarageType);
            this.gbGarages.Controls.Add(this.pnlAddRemoveGarage);
            this.gbGarages.Controls.Add(this.pnlGarageSqFT);
            this.gbGarages.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbGarages.Location = new System.Drawing.Point(3, 465);
            this.gbGarages.Name = "gbGarages";
            this.gbGarages.Size = new System.Drawing.Size(689, 88);
            this.gbGarages.TabIndex = 362;
            this.gbGarages.TabStop = false;
            this.gbGarages.Text = "Garages and Carports";
            // 
            // chkGarages
            // 
            this.chkGarages.AutoSize = true;
            this.chkGarages.Location = new System.Drawing.Point(665, 12);
            this.chkGarages.Name = "chkGarages";
            this.chkGarages.Size = new System.Drawing.Size(15, 14);
            this.chkGarages.TabIndex = 304;
            this.chkGarages.TabStop = false;
            this.chkGarages.UseVisualStyleBackColor = true;
            // 
            // lstGarages
            // 
            this.lstGarages.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstGarages.FormattingEnabled = true;
            this.lstGarages.ItemHeight = 15;
            this.lstGarages.Location = new System.Drawing.Point(409, 12);
            this.lstGarages.Name = "lstGarages";
            this.lstGarages.Size = new System.Drawing.Size(250, 64);
            this.lstGarages.TabIndex = 328;
            this.lstGarages.TabStop = false;
            // 
            // pnlGarageType
            // 
            this.pnlGarageType.BackColor = System.Drawing.Color.Wheat;
            this.pnlGarageType.Controls.Add(this.lblGarageType);
            this.pnlGarageType.Controls.Add(this.cboGarageType);
            this.pnlGarageType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGarageType.Location = new System.Drawing.Point(6, 26);
            this.pnlGarageType.Name = "pnlGarageType";
            this.pnlGarageType.Size = new System.Drawing.Size(206, 50);
            this.pnlGarageType.TabIndex = 0;
            // 
            // lblGarageType
            // 
            this.lblGarageType.AutoSize = true;
            this.lblGarageType.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGarageType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGarageType.Location = new System.Drawing.Point(0, 0);
            this.lblGarageType.Name = "lblGarageType";
            this.lblGarageType.Size = new System.Drawing.Size(82, 19);
            this.lblGarageType.TabIndex = 303;
            this.lblGarageType.Text = "Select Type";
            // 
            // cboGarageType
            // 
            this.cboGarageType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboGarageType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGarageType.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboGarageType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGarageType.FormattingEnabled = true;
            this.cboGarageType.Location = new System.Drawing.Point(0, 23);
            this.cboGarageType.Name = "cboGarageType";
            this.cboGarageType.Size = new System.Drawing.Size(206, 27);
            this.cboGarageType.TabIndex = 0;
            // 
            // pnlAddRemoveGarage
            // 
            this.pnlAddRemoveGarage.BackColor = System.Drawing.Color.Wheat;
            this.pnlAddRemoveGarage.Controls.Add(this.btnAddGarage);
            this.pnlAddRemoveGarage.Controls.Add(this.btnRemoveGarage);
            this.pnlAddRemoveGarage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlAddRemoveGarage.Location = new System.Drawing.Point(324, 12);
            this.pnlAddRemoveGarage.Name = "pnlAddRemoveGarage";
            this.pnlAddRemoveGarage.Size = new System.Drawing.Size(79, 64);
            this.pnlAddRemoveGarage.TabIndex = 330;
            // 
            // btnAddGarage
            // 
            this.btnAddGarage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddGarage.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAddGarage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddGarage.Location = new System.Drawing.Point(0, 0);
            this.btnAddGarage.Name = "btnAddGarage";
            this.btnAddGarage.Size = new System.Drawing.Size(79, 30);
            this.btnAddGarage.TabIndex = 0;
            this.btnAddGarage.TabStop = false;
            this.btnAddGarage.Text = "Add";
            this.btnAddGarage.UseVisualStyleBackColor = true;
            this.btnAddGarage.Click += new System.EventHandler(this.btnAddGarage_Click);
            // 
            // btnRemoveGarage
            // 
            this.btnRemoveGarage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveGarage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnRemoveGarage.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveGarage.Location = new System.Drawing.Point(0, 34);
            this.btnRemoveGarage.Name = "btnRemoveGarage";
            this.btnRemoveGarage.Size = new System.Drawing.Size(79, 30);
            this.btnRemoveGarage.TabIndex = 1;
            this.btnRemoveGarage.TabStop = false;
            this.btnRemoveGarage.Text = "Remove Selected";
            this.btnRemoveGarage.UseVisualStyleBackColor = true;
            this.btnRemoveGarage.Click += new System.EventHandler(this.btnRemoveGarage_Click);
            // 
            // pnlGarageSqFT
            // 
            this.pnlGarageSqFT.BackColor = System.Drawing.Color.Wheat;
            this.pnlGarageSqFT.Controls.Add(this.cboGarageCapacity);
            this.pnlGarageSqFT.Controls.Add(this.lblGarageCapacityNew);
            this.pnlGarageSqFT.Controls.Add(this.txtGarageSQFT);
            this.pnlGarageSqFT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGarageSqFT.Location = new System.Drawing.Point(218, 26);
            this.pnlGarageSqFT.Name = "pnlGarageSqFT";
            this.pnlGarageSqFT.Size = new System.Drawing.Size(100, 50);
            this.pnlGarageSqFT.TabIndex = 1;
            // 
            // cboGarageCapacity
            // 
            this.cboGarageCapacity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboGarageCapacity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboGarageCapacity.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboGarageCapacity.FormattingEnabled = true;
            this.cboGarageCapacity.Location = new System.Drawing.Point(0, 23);
            this.cboGarageCapacity.Name = "cboGarageCapacity";
            this.cboGarageCapacity.Size = new System.Drawing.Size(100, 27);
            this.cboGarageCapacity.TabIndex = 306;
            // 
            // lblGarageCapacityNew
            // 
            this.lblGarageCapacityNew.AutoSize = true;
            this.lblGarageCapacityNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGarageCapacityNew.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGarageCapacityNew.Location = new System.Drawing.Point(0, 0);
            this.lblGarageCapacityNew.Name = "lblGarageCapacityNew";
            this.lblGarageCapacityNew.Size = new System.Drawing.Size(42, 19);
            this.lblGarageCapacityNew.TabIndex = 305;
            this.lblGarageCapacityNew.Text = "SQFT";
            // 
            // txtGarageSQFT
            // 
            this.txtGarageSQFT.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtGarageSQFT.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGarageSQFT.Location = new System.Drawing.Point(0, 23);
            this.txtGarageSQFT.MaxLength = 5;
            this.txtGarageSQFT.Name = "txtGarageSQFT";
            this.txtGarageSQFT.Size = new System.Drawing.Size(100, 27);
            this.txtGarageSQFT.TabIndex = 0;
            // 
            // pnlRoofYear
            // 
            this.pnlRoofYear.BackColor = System.Drawing.Color.Wheat;
            this.pnlRoofYear.Controls.Add(this.chkRoofYear);
            this.pnlRoofYear.Controls.Add(this.txtRoofYear);
            this.pnlRoofYear.Location = new System.Drawing.Point(946, 115);
            this.pnlRoofYear.Name = "pnlRoofYear";
            this.pnlRoofYear.Size = new System.Drawing.Size(90, 50);
            this.pnlRoofYear.TabIndex = 1;
            // 
            // chkRoofYear
            // 
            this.chkRoofYear.AutoSize = true;
            this.chkRoofYear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRoofYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkRoofYear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRoofYear.Location = new System.Drawing.Point(0, 0);
            this.chkRoofYear.Name = "chkRoofYear";
            this.chkRoofYear.Size = new System.Drawing.Size(90, 23);
            this.chkRoofYear.TabIndex = 0;
            this.chkRoofYear.TabStop = false;
            this.chkRoofYear.Text = "Roof Year";
            this.chkRoofYear.UseVisualStyleBackColor = true;
            // 
            // txtRoofYear
            // 
            this.txtRoofYear.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtRoofYear.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtRoofYear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRoofYear.Location = new System.Drawing.Point(0, 23);
            this.txtRoofYear.Name = "txtRoofYear";
            this.txtRoofYear.Size = new System.Drawing.Size(90, 27);
            this.txtRoofYear.TabIndex = 1;
            this.txtRoofYear.TextChanged += new System.EventHandler(this.txtRoofYear_TextChanged);
            this.txtRoofYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // flpInfo
            // 
            this.flpInfo.AutoScroll = true;
            this.flpInfo.Controls.Add(this.pnlPurhcaseDate);
            this.flpInfo.Controls.Add(this.pnlPurchasePrice);
            this.flpInfo.Controls.Add(this.pnlFloodZone);
            this.flpInfo.Controls.Add(this.pnlYearBuilt);
            this.flpInfo.Controls.Add(this.pnlStructureType);
            this.flpInfo.Controls.Add(this.pnlFamilies);
            this.flpInfo.Controls.Add(this.pnlStories);
            this.flpInfo.Controls.Add(this.pnlSQFT);
            this.flpInfo.Controls.Add(this.pnlWallType);
            this.flpInfo.Controls.Add(this.pnlWallConstruction);
            this.flpInfo.Controls.Add(this.pnlMasonryConstruction);
            this.flpInfo.Controls.Add(this.pnlFrameConstruction);
            this.flpInfo.Controls.Add(this.pnlRoofShape);
            this.flpInfo.Controls.Add(this.pnlRoofMaterial);
            this.flpInfo.Controls.Add(this.pnlPool);
            this.flpInfo.Controls.Add(this.pnlScreenedEnclosure);
            this.flpInfo.Controls.Add(this.pnlHotTub);
            this.flpInfo.Controls.Add(this.pnlElectricalYear);
            this.flpInfo.Controls.Add(this.pnlHeatingYear);
            this.flpInfo.Controls.Add(this.pnlPlumbingYear);
            this.flpInfo.Controls.Add(this.pnlRoofYear);
            this.flpInfo.Controls.Add(this.pnlWaterHeaterYear);
            this.flpInfo.Controls.Add(this.pnlSubdivision);
            this.flpInfo.Controls.Add(this.pnlFullBaths);
            this.flpInfo.Controls.Add(this.pnlHalfBaths);
            this.flpInfo.Controls.Add(this.pnlFireplaces);
            this.flpInfo.Controls.Add(this.pnlCentralHeatAndAir);
            this.flpInfo.Controls.Add(this.pnlFoundation);
            this.flpInfo.Controls.Add(this.pnlFoundationShape);
            this.flpInfo.Controls.Add(this.pnlWallHeight);
            this.flpInfo.Controls.Add(this.pnlQualityGrade);
            this.flpInfo.Controls.Add(this.panel2);
            this.flpInfo.Controls.Add(this.panel3);
            this.flpInfo.Controls.Add(this.gbFlooring);
            this.flpInfo.Controls.Add(this.gbPorchesDecksPatio);
            this.flpInfo.Controls.Add(this.gbGarages);
            this.flpInfo.Controls.Add(this.btnImport);
            this.flpInfo.Controls.Add(this.textBox1);
            this.flpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpInfo.Location = new System.Drawing.Point(0, 194);
            this.flpInfo.Name = "flpInfo";
            this.flpInfo.Size = new System.Drawing.Size(1048, 619);
            this.flpInfo.TabIndex = 368;
            // 
            // pnlFloodZone
            // 
            this.pnlFloodZone.BackColor = System.Drawing.Color.Wheat;
            this.pnlFloodZone.Controls.Add(this.chkFloodZone);
            this.pnlFloodZone.Controls.Add(this.cboFloodZone);
            this.pnlFloodZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFloodZone.Location = new System.Drawing.Point(260, 3);
            this.pnlFloodZone.Name = "pnlFloodZone";
            this.pnlFloodZone.Size = new System.Drawing.Size(97, 50);
            this.pnlFloodZone.TabIndex = 51;
            // 
            // chkFloodZone
            // 
            this.chkFloodZone.AutoSize = true;
            this.chkFloodZone.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFloodZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkFloodZone.Location = new System.Drawing.Point(0, 0);
            this.chkFloodZone.Name = "chkFloodZone";
            this.chkFloodZone.Size = new System.Drawing.Size(97, 20);
            this.chkFloodZone.TabIndex = 49;
            this.chkFloodZone.TabStop = false;
            this.chkFloodZone.Text = "Flood Zone";
            this.chkFloodZone.UseVisualStyleBackColor = true;
            // 
            // cboFloodZone
            // 
            this.cboFloodZone.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFloodZone.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFloodZone.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboFloodZone.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFloodZone.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFloodZone.FormattingEnabled = true;
            this.cboFloodZone.Location = new System.Drawing.Point(0, 23);
            this.cboFloodZone.Name = "cboFloodZone";
            this.cboFloodZone.Size = new System.Drawing.Size(97, 27);
            this.cboFloodZone.TabIndex = 0;
            this.cboFloodZone.TextChanged += new System.EventHandler(this.cboFloodZone_TextChanged);
            // 
            // pnlMasonryConstruction
            // 
            this.pnlMasonryConstruction.BackColor = System.Drawing.Color.Wheat;
            this.pnlMasonryConstruction.Controls.Add(this.chkMasonryConstruction);
            this.pnlMasonryConstruction.Controls.Add(this.cboMasonryConstruction);
            this.pnlMasonryConstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMasonryConstruction.Location = new System.Drawing.Point(356, 59);
            this.pnlMasonryConstruction.Name = "pnlMasonryConstruction";
            this.pnlMasonryConstruction.Size = new System.Drawing.Size(181, 50);
            this.pnlMasonryConstruction.TabIndex = 220;
            // 
            // chkMasonryConstruction
            // 
            this.chkMasonryConstruction.AutoSize = true;
            this.chkMasonryConstruction.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMasonryConstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkMasonryConstruction.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMasonryConstruction.Location = new System.Drawing.Point(0, 0);
            this.chkMasonryConstruction.Name = "chkMasonryConstruction";
            this.chkMasonryConstruction.Size = new System.Drawing.Size(181, 23);
            this.chkMasonryConstruction.TabIndex = 219;
            this.chkMasonryConstruction.TabStop = false;
            this.chkMasonryConstruction.Text = "Masonry Construction";
            this.chkMasonryConstruction.UseVisualStyleBackColor = true;
            // 
            // cboMasonryConstruction
            // 
            this.cboMasonryConstruction.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboMasonryConstruction.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboMasonryConstruction.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboMasonryConstruction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboMasonryConstruction.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMasonryConstruction.FormattingEnabled = true;
            this.cboMasonryConstruction.Location = new System.Drawing.Point(0, 23);
            this.cboMasonryConstruction.Name = "cboMasonryConstruction";
            this.cboMasonryConstruction.Size = new System.Drawing.Size(181, 27);
            this.cboMasonryConstruction.TabIndex = 0;
            this.cboMasonryConstruction.SelectedIndexChanged += new System.EventHandler(this.cboMasonryConstruction_SelectedIndexChanged);
            this.cboMasonryConstruction.TextChanged += new System.EventHandler(this.cboMasonryConstruction_TextChanged);
            // 
            // pnlFrameConstruction
            // 
            this.pnlFrameConstruction.BackColor = System.Drawing.Color.Wheat;
            this.pnlFrameConstruction.Controls.Add(this.chkFrameConstruction);
            this.pnlFrameConstruction.Controls.Add(this.cboFrameConstruction);
            this.pnlFrameConstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFrameConstruction.Location = new System.Drawing.Point(543, 59);
            this.pnlFrameConstruction.Name = "pnlFrameConstruction";
            this.pnlFrameConstruction.Size = new System.Drawing.Size(154, 50);
            this.pnlFrameConstruction.TabIndex = 220;
            // 
            // chkFrameConstruction
            // 
            this.chkFrameConstruction.AutoSize = true;
            this.chkFrameConstruction.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFrameConstruction.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkFrameConstruction.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFrameConstruction.Location = new System.Drawing.Point(0, 0);
            this.chkFrameConstruction.Name = "chkFrameConstruction";
            this.chkFrameConstruction.Size = new System.Drawing.Size(154, 23);
            this.chkFrameConstruction.TabIndex = 219;
            this.chkFrameConstruction.TabStop = false;
            this.chkFrameConstruction.Text = "Frame Construction";
            this.chkFrameConstruction.UseVisualStyleBackColor = true;
            // 
            // cboFrameConstruction
            // 
            this.cboFrameConstruction.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboFrameConstruction.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboFrameConstruction.BackColor = System.Drawing.Color.LemonChiffon;
            this.cboFrameConstruction.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.cboFrameConstruction.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFrameConstruction.FormattingEnabled = true;
            this.cboFrameConstruction.Location = new System.Drawing.Point(0, 23);
            this.cboFrameConstruction.Name = "cboFrameConstruction";
            this.cboFrameConstruction.Size = new System.Drawing.Size(154, 27);
            this.cboFrameConstruction.TabIndex = 0;
            this.cboFrameConstruction.SelectedIndexChanged += new System.EventHandler(this.cboFrameConstruction_SelectedIndexChanged);
            this.cboFrameConstruction.TextChanged += new System.EventHandler(this.cboFrameConstruction_TextChanged);
            // 
            // pnlElectricalYear
            // 
            this.pnlElectricalYear.BackColor = System.Drawing.Color.Wheat;
            this.pnlElectricalYear.Controls.Add(this.txtElectricalYear);
            this.pnlElectricalYear.Controls.Add(this.chkElectricalYear);
            this.pnlElectricalYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlElectricalYear.Location = new System.Drawing.Point(530, 115);
            this.pnlElectricalYear.Name = "pnlElectricalYear";
            this.pnlElectricalYear.Size = new System.Drawing.Size(120, 50);
            this.pnlElectricalYear.TabIndex = 364;
            // 
            // txtElectricalYear
            // 
            this.txtElectricalYear.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtElectricalYear.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtElectricalYear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtElectricalYear.Location = new System.Drawing.Point(0, 23);
            this.txtElectricalYear.Name = "txtElectricalYear";
            this.txtElectricalYear.Size = new System.Drawing.Size(120, 27);
            this.txtElectricalYear.TabIndex = 219;
            this.txtElectricalYear.TextChanged += new System.EventHandler(this.txtElectricalYear_TextChanged);
            // 
            // chkElectricalYear
            // 
            this.chkElectricalYear.AutoSize = true;
            this.chkElectricalYear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkElectricalYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkElectricalYear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkElectricalYear.Location = new System.Drawing.Point(0, 0);
            this.chkElectricalYear.Name = "chkElectricalYear";
            this.chkElectricalYear.Size = new System.Drawing.Size(120, 23);
            this.chkElectricalYear.TabIndex = 218;
            this.chkElectricalYear.TabStop = false;
            this.chkElectricalYear.Text = "Electrical Year";
            this.chkElectricalYear.UseVisualStyleBackColor = true;
            // 
            // pnlHeatingYear
            // 
            this.pnlHeatingYear.BackColor = System.Drawing.Color.Wheat;
            this.pnlHeatingYear.Controls.Add(this.txtHeatingYear);
            this.pnlHeatingYear.Controls.Add(this.chkHeatingYear);
            this.pnlHeatingYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHeatingYear.Location = new System.Drawing.Point(656, 115);
            this.pnlHeatingYear.Name = "pnlHeatingYear";
            this.pnlHeatingYear.Size = new System.Drawing.Size(158, 50);
            this.pnlHeatingYear.TabIndex = 365;
            // 
            // txtHeatingYear
            // 
            this.txtHeatingYear.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtHeatingYear.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtHeatingYear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHeatingYear.Location = new System.Drawing.Point(0, 23);
            this.txtHeatingYear.Name = "txtHeatingYear";
            this.txtHeatingYear.Size = new System.Drawing.Size(158, 27);
            this.txtHeatingYear.TabIndex = 219;
            this.txtHeatingYear.TextChanged += new System.EventHandler(this.txtHeatingYear_TextChanged);
            // 
            // chkHeatingYear
            // 
            this.chkHeatingYear.AutoSize = true;
            this.chkHeatingYear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkHeatingYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkHeatingYear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHeatingYear.Location = new System.Drawing.Point(0, 0);
            this.chkHeatingYear.Name = "chkHeatingYear";
            this.chkHeatingYear.Size = new System.Drawing.Size(158, 23);
            this.chkHeatingYear.TabIndex = 218;
            this.chkHeatingYear.TabStop = false;
            this.chkHeatingYear.Text = "Heating Source Year";
            this.chkHeatingYear.UseVisualStyleBackColor = true;
            // 
            // pnlPlumbingYear
            // 
            this.pnlPlumbingYear.BackColor = System.Drawing.Color.Wheat;
            this.pnlPlumbingYear.Controls.Add(this.txtPlumbingYear);
            this.pnlPlumbingYear.Controls.Add(this.chkPlumbingYear);
            this.pnlPlumbingYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPlumbingYear.Location = new System.Drawing.Point(820, 115);
            this.pnlPlumbingYear.Name = "pnlPlumbingYear";
            this.pnlPlumbingYear.Size = new System.Drawing.Size(120, 50);
            this.pnlPlumbingYear.TabIndex = 366;
            // 
            // txtPlumbingYear
            // 
            this.txtPlumbingYear.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtPlumbingYear.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtPlumbingYear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPlumbingYear.Location = new System.Drawing.Point(0, 23);
            this.txtPlumbingYear.Name = "txtPlumbingYear";
            this.txtPlumbingYear.Size = new System.Drawing.Size(120, 27);
            this.txtPlumbingYear.TabIndex = 219;
            this.txtPlumbingYear.TextChanged += new System.EventHandler(this.txtPlumbingYear_TextChanged);
            // 
            // chkPlumbingYear
            // 
            this.chkPlumbingYear.AutoSize = true;
            this.chkPlumbingYear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPlumbingYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPlumbingYear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPlumbingYear.Location = new System.Drawing.Point(0, 0);
            this.chkPlumbingYear.Name = "chkPlumbingYear";
            this.chkPlumbingYear.Size = new System.Drawing.Size(120, 23);
            this.chkPlumbingYear.TabIndex = 218;
            this.chkPlumbingYear.TabStop = false;
            this.chkPlumbingYear.Text = "Plumbing Year";
            this.chkPlumbingYear.UseVisualStyleBackColor = true;
            // 
            // pnlWaterHeaterYear
            // 
            this.pnlWaterHeaterYear.BackColor = System.Drawing.Color.Wheat;
            this.pnlWaterHeaterYear.Controls.Add(this.txtWaterHeaterYear);
            this.pnlWaterHeaterYear.Controls.Add(this.chkWaterHeaterYear);
            this.pnlWaterHeaterYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlWaterHeaterYear.Location = new System.Drawing.Point(3, 171);
            this.pnlWaterHeaterYear.Name = "pnlWaterHeaterYear";
            this.pnlWaterHeaterYear.Size = new System.Drawing.Size(147, 50);
            this.pnlWaterHeaterYear.TabIndex = 367;
            // 
            // txtWaterHeaterYear
            // 
            this.txtWaterHeaterYear.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtWaterHeaterYear.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtWaterHeaterYear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWaterHeaterYear.Location = new System.Drawing.Point(0, 23);
            this.txtWaterHeaterYear.Name = "txtWaterHeaterYear";
            this.txtWaterHeaterYear.Size = new System.Drawing.Size(147, 27);
            this.txtWaterHeaterYear.TabIndex = 219;
            this.txtWaterHeaterYear.TextChanged += new System.EventHandler(this.txtWaterHeaterYear_TextChanged);
            // 
            // chkWaterHeaterYear
            // 
            this.chkWaterHeaterYear.AutoSize = true;
            this.chkWaterHeaterYear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkWaterHeaterYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkWaterHeaterYear.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWaterHeaterYear.Location = new System.Drawing.Point(0, 0);
            this.chkWaterHeaterYear.Name = "chkWaterHeaterYear";
            this.chkWaterHeaterYear.Size = new System.Drawing.Size(147, 23);
            this.chkWaterHeaterYear.TabIndex = 218;
            this.chkWaterHeaterYear.TabStop = false;
            this.chkWaterHeaterYear.Text = "Water Heater Year";
            this.chkWaterHeaterYear.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkFloodCommunity);
            this.panel2.Controls.Add(this.txtFloodCommunity);
            this.panel2.Location = new System.Drawing.Point(801, 227);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(116, 50);
            this.panel2.TabIndex = 370;
            // 
            // chkFloodCommunity
            // 
            this.chkFloodCommunity.AutoSize = true;
            this.chkFloodCommunity.BackColor = System.Drawing.Color.Wheat;
            this.chkFloodCommunity.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFloodCommunity.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkFloodCommunity.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFloodCommunity.Location = new System.Drawing.Point(0, 0);
            this.chkFloodCommunity.Name = "chkFloodCommunity";
            this.chkFloodCommunity.Size = new System.Drawing.Size(116, 23);
            this.chkFloodCommunity.TabIndex = 52;
            this.chkFloodCommunity.TabStop = false;
            this.chkFloodCommunity.Text = "Community";
            this.chkFloodCommunity.UseVisualStyleBackColor = false;
            // 
            // txtFloodCommunity
            // 
            this.txtFloodCommunity.BackColor = System.Drawing.Color.LemonChiffon;
            this.txtFloodCommunity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFloodCommunity.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtFloodCommunity.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFloodCommunity.Location = new System.Drawing.Point(0, 23);
            this.txtFloodCommunity.MaxLength = 4;
            this.txtFloodCommunity.Name = "txtFloodCommunity";
            this.txtFloodCommunity.Size = new System.Drawing.Size(116, 27);
            this.txtFloodCommunity.TabIndex = 51;
            this.txtFloodCommunity.TextChanged += new System.EventHandler(this.txtFloodCommunity_TextChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkCobraZone);
            this.panel3.Location = new System.Drawing.Point(923, 227);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(116, 50);
            this.panel3.TabIndex = 371;
            // 
            // chkCobraZone
            // 
            this.chkCobraZone.AutoSize = true;
            this.chkCobraZone.BackColor = System.Drawing.Color.Wheat;
            this.chkCobraZone.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCobraZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkCobraZone.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCobraZone.Location = new System.Drawing.Point(0, 0);
            this.chkCobraZone.Name = "chkCobraZone";
            this.chkCobraZone.Size = new System.Drawing.Size(116, 23);
            this.chkCobraZone.TabIndex = 53;
            this.chkCobraZone.TabStop = false;
            this.chkCobraZone.Text = "Cobra Zone";
            this.chkCobraZone.UseVisualStyleBackColor = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.LemonChiffon;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(844, 526);
            this.textBox1.MaxLength = 4;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(90, 27);
            this.textBox1.TabIndex = 368;
            // 
            // gbxExternalLinks
            // 
            this.gbxExternalLinks.Controls.Add(this.flowLayoutPanel1);
            this.gbxExternalLinks.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxExternalLinks.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxExternalLinks.Location = new System.Drawing.Point(0, 0);
            this.gbxExternalLinks.Name = "gbxExternalLinks";
            this.gbxExternalLinks.Size = new System.Drawing.Size(1048, 60);
            this.gbxExternalLinks.TabIndex = 368;
            this.gbxExternalLinks.TabStop = false;
            this.gbxExternalLinks.Text = "External Links";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnPermitLookup);
            this.flowLayoutPanel1.Controls.Add(this.btnGoogleMaps);
            this.flowLayoutPanel1.Controls.Add(this.btnViewHomeRoof);
            this.flowLayoutPanel1.Controls.Add(this.btnZillow);
            this.flowLayoutPanel1.Controls.Add(this.btnRealtorDotCom);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 23);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1042, 34);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // FormPropertyDetails
            // 
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1048, 813);
            this.Controls.Add(this.flpInfo);
            this.Controls.Add(this.gbActionButtons);
            this.Controls.Add(this.gbxExternalLinks);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(868, 0);
            this.Name = "FormPropertyDetails";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Property Aggregate Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPropertyDetails_FormClosing);
            this.Load += new System.EventHandler(this.FormCounty2_Load);
            this.Shown += new System.EventHandler(this.FormPropertyDetails_Shown);
            this.pnlWallHeight.ResumeLayout(false);
            this.pnlWallHeight.PerformLayout();
            this.pnlPool.ResumeLayout(false);
            this.pnlPool.PerformLayout();
            this.pnlSubdivision.ResumeLayout(false);
            this.pnlSubdivision.PerformLayout();
            this.gbFlooring.ResumeLayout(false);
            this.pnlCarpet.ResumeLayout(false);
            this.pnlCarpet.PerformLayout();
            this.pnlFlooringTotal.ResumeLayout(false);
            this.pnlFlooringTotal.PerformLayout();
            this.pnlTerrazzo.ResumeLayout(false);
            this.pnlTerrazzo.PerformLayout();
            this.pnlLaminate.ResumeLayout(false);
            this.pnlLaminate.PerformLayout();
            this.pnlMarble.ResumeLayout(false);
            this.pnlMarble.PerformLayout();
            this.pnlVinyl.ResumeLayout(false);
            this.pnlVinyl.PerformLayout();
            this.pnlTile.ResumeLayout(false);
            this.pnlTile.PerformLayout();
            this.pnlHardwood.ResumeLayout(false);
            this.pnlHardwood.PerformLayout();
            this.pnlSQFT.ResumeLayout(false);
            this.pnlSQFT.PerformLayout();
            this.gbPorchesDecksPatio.ResumeLayout(false);
            this.gbPorchesDecksPatio.PerformLayout();
            this.pnlPorchDeckPatioType.ResumeLayout(false);
            this.pnlPorchDeckPatioType.PerformLayout();
            this.pnlAddRemovePorchDeckPatio.ResumeLayout(false);
            this.pnlPorchDeckPatioSQFT.ResumeLayout(false);
            this.pnlPorchDeckPatioSQFT.PerformLayout();
            this.pnlFamilies.ResumeLayout(false);
            this.pnlFamilies.PerformLayout();
            this.pnlStories.ResumeLayout(false);
            this.pnlStories.PerformLayout();
            this.pnlFullBaths.ResumeLayout(false);
            this.pnlFullBaths.PerformLayout();
            this.pnlHalfBaths.ResumeLayout(false);
            this.pnlHalfBaths.PerformLayout();
            this.pnlCentralHeatAndAir.ResumeLayout(false);
            this.pnlCentralHeatAndAir.PerformLayout();
            this.pnlRoofShape.ResumeLayout(false);
            this.pnlRoofShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRoofShape)).EndInit();
            this.pnlRoofMaterial.ResumeLayout(false);
            this.pnlRoofMaterial.PerformLayout();
            this.pnlWallType.ResumeLayout(false);
            this.pnlWallType.PerformLayout();
            this.pnlWallConstruction.ResumeLayout(false);
            this.pnlWallConstruction.PerformLayout();
            this.pnlStructureType.ResumeLayout(false);
            this.pnlStructureType.PerformLayout();
            this.pnlYearBuilt.ResumeLayout(false);
            this.pnlYearBuilt.PerformLayout();
            this.pnlFireplaces.ResumeLayout(false);
            this.pnlFireplaces.PerformLayout();
            this.pnlScreenedEnclosure.ResumeLayout(false);
            this.pnlScreenedEnclosure.PerformLayout();
            this.pnlHotTub.ResumeLayout(false);
            this.pnlHotTub.PerformLayout();
            this.pnlQualityGrade.ResumeLayout(false);
            this.pnlQualityGrade.PerformLayout();
            this.pnlFoundationShape.ResumeLayout(false);
            this.pnlFoundationShape.PerformLayout();
            this.pnlFoundation.ResumeLayout(false);
            this.pnlFoundation.PerformLayout();
            this.gbActionButtons.ResumeLayout(false);
            this.flpActionButtons.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlMessage.ResumeLayout(false);
            this.pnlPermits.ResumeLayout(false);
            this.pnlPurhcaseDate.ResumeLayout(false);
            this.pnlPurhcaseDate.PerformLayout();
            this.pnlPurchasePrice.ResumeLayout(false);
            this.pnlPurchasePrice.PerformLayout();
            this.gbGarages.ResumeLayout(false);
            this.gbGarages.PerformLayout();
            this.pnlGarageType.ResumeLayout(false);
            this.pnlGarageType.PerformLayout();
            this.pnlAddRemoveGarage.ResumeLayout(false);
            this.pnlGarageSqFT.ResumeLayout(false);
            this.pnlGarageSqFT.PerformLayout();
            this.pnlRoofYear.ResumeLayout(false);
            this.pnlRoofYear.PerformLayout();
            this.flpInfo.ResumeLayout(false);
            this.flpInfo.PerformLayout();
            this.pnlFloodZone.ResumeLayout(false);
            this.pnlFloodZone.PerformLayout();
            this.pnlMasonryConstruction.ResumeLayout(false);
            this.pnlMasonryConstruction.PerformLayout();
            this.pnlFrameConstruction.ResumeLayout(false);
            this.pnlFrameConstruction.PerformLayout();
            this.pnlElectricalYear.ResumeLayout(false);
            this.pnlElectricalYear.PerformLayout();
            this.pnlHeatingYear.ResumeLayout(false);
            this.pnlHeatingYear.PerformLayout();
            this.pnlPlumbingYear.ResumeLayout(false);
            this.pnlPlumbingYear.PerformLayout();
            this.pnlWaterHeaterYear.ResumeLayout(false);
            this.pnlWaterHeaterYear.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gbxExternalLinks.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Each field matches the Name string set for it in InitializeComponent, and the handlers
        /// reach the controls through these fields.
        /// </summary>
        private System.Windows.Forms.Panel pnlWallHeight;
        private System.Windows.Forms.ComboBox cboWallHeight;
        private System.Windows.Forms.CheckBox chkWallHeight;
        private System.Windows.Forms.Panel pnlPool;
        private System.Windows.Forms.CheckBox chkPool;
        private System.Windows.Forms.ComboBox cboPool;
        private System.Windows.Forms.Panel pnlSubdivision;
        private System.Windows.Forms.TextBox txtSubdivision;
        private System.Windows.Forms.CheckBox chkSubdivision;
        private System.Windows.Forms.GroupBox gbFlooring;
        private System.Windows.Forms.Panel pnlCarpet;
        private System.Windows.Forms.Label lblCarpet;
        private System.Windows.Forms.TextBox txtFlooringCarpet;
        private System.Windows.Forms.Panel pnlFlooringTotal;
        private System.Windows.Forms.CheckBox chkFlooring;
        /// <summary>
        /// Set read-only with TabStop off, so the user cannot type or tab into it. Its 5-character
        /// limit leaves room for a value above 100, unlike the 3-character percentage boxes beside
        /// it.
        /// </summary>
        private System.Windows.Forms.TextBox txtFlooringTotal;
        private System.Windows.Forms.Panel pnlTerrazzo;
        private System.Windows.Forms.Label lblTerrazo;
        private System.Windows.Forms.TextBox txtFlooringTerrazzo;
        private System.Windows.Forms.Panel pnlLaminate;
        private System.Windows.Forms.Label lblLaminate;
        private System.Windows.Forms.TextBox txtFlooringLaminate;
        private System.Windows.Forms.Panel pnlMarble;
        private System.Windows.Forms.Label lblMarble;
        private System.Windows.Forms.TextBox txtFlooringMarble;
        private System.Windows.Forms.Panel pnlVinyl;
        private System.Windows.Forms.Label lblVinyl;
        private System.Windows.Forms.TextBox txtFlooringVinyl;
        private System.Windows.Forms.Panel pnlTile;
        private System.Windows.Forms.Label lblTile;
        private System.Windows.Forms.TextBox txtFlooringTile;
        private System.Windows.Forms.Panel pnlHardwood;
        private System.Windows.Forms.Label lblHardwood;
        private System.Windows.Forms.TextBox txtFlooringHardwood;
        private System.Windows.Forms.Panel pnlSQFT;
        private System.Windows.Forms.CheckBox chkSquareFeet;
        private System.Windows.Forms.TextBox txtSquareFeet;
        private System.Windows.Forms.GroupBox gbPorchesDecksPatio;
        private System.Windows.Forms.CheckBox chkPorchDeckPatio;
        private System.Windows.Forms.ListBox lstPorchDeckPatio;
        private System.Windows.Forms.Panel pnlPorchDeckPatioType;
        private System.Windows.Forms.Label lblPorchDeckPatioType;
        private System.Windows.Forms.ComboBox cboPorchDeckPatio;
        private System.Windows.Forms.Panel pnlAddRemovePorchDeckPatio;
        private System.Windows.Forms.Button btnAddPorchDeckPatio;
        private System.Windows.Forms.Button btnPorchDeckPatioRemove;
        private System.Windows.Forms.Panel pnlPorchDeckPatioSQFT;
        private System.Windows.Forms.Label lblPorchDeckPatioSQFT;
        private System.Windows.Forms.TextBox txtPorchDeckPatioSQFT;
        private System.Windows.Forms.Panel pnlFamilies;
        private System.Windows.Forms.CheckBox chkFamilies;
        private System.Windows.Forms.ComboBox cboFamilies;
        private System.Windows.Forms.Panel pnlStories;
        private System.Windows.Forms.CheckBox chkStories;
        private System.Windows.Forms.ComboBox cboStories;
        private System.Windows.Forms.Panel pnlFullBaths;
        private System.Windows.Forms.CheckBox chkFullBaths;
        private System.Windows.Forms.Label lblFullBaths;
        private System.Windows.Forms.ComboBox cboBathType1;
        private System.Windows.Forms.Label lblFullBathCount;
        private System.Windows.Forms.ComboBox cboBathCount1;
        private System.Windows.Forms.Panel pnlHalfBaths;
        private System.Windows.Forms.CheckBox chkHalfBaths;
        private System.Windows.Forms.ComboBox cboBathCount2;
        private System.Windows.Forms.Label lblHalfBaths;
        private System.Windows.Forms.ComboBox cboBathType2;
        private System.Windows.Forms.Label lblHalfBathCount;
        private System.Windows.Forms.Panel pnlCentralHeatAndAir;
        private System.Windows.Forms.CheckBox chkCentralHeatAndAir;
        private System.Windows.Forms.ComboBox cboCentralHeatAndAir;
        private System.Windows.Forms.Panel pnlRoofShape;
        private System.Windows.Forms.PictureBox pbRoofShape;
        private System.Windows.Forms.CheckBox chkRoofShape;
        private System.Windows.Forms.ComboBox cboRoofShape;
        private System.Windows.Forms.Panel pnlRoofMaterial;
        private System.Windows.Forms.CheckBox chkRoofMaterial;
        private System.Windows.Forms.ComboBox cboRoofMaterial;
        private System.Windows.Forms.Panel pnlWallType;
        private System.Windows.Forms.CheckBox chkConstructionType;
        private System.Windows.Forms.ComboBox cboConstructionType;
        private System.Windows.Forms.Panel pnlWallConstruction;
        private System.Windows.Forms.CheckBox chkConstruction;
        private System.Windows.Forms.ComboBox cboConstruction;
        private System.Windows.Forms.Panel pnlStructureType;
        private System.Windows.Forms.CheckBox chkStructureType;
        private System.Windows.Forms.ComboBox cboStructureType;
        private System.Windows.Forms.Panel pnlYearBuilt;
        private System.Windows.Forms.CheckBox chkYearBuilt;
        private System.Windows.Forms.TextBox txtYearBuilt;
        private System.Windows.Forms.Panel pnlFireplaces;
        private System.Windows.Forms.CheckBox chkFireplace;
        private System.Windows.Forms.ComboBox cboFireplaces;
        private System.Windows.Forms.Panel pnlScreenedEnclosure;
        private System.Windows.Forms.TextBox txtScreenedEnclosureSquareFeet;
        private System.Windows.Forms.CheckBox chkPoolScreenedEnclosure;
        private System.Windows.Forms.CheckBox chkScreenedEnclosureSquareFeet;
        private System.Windows.Forms.Panel pnlHotTub;
        private System.Windows.Forms.CheckBox chkJacuzzi;
        private System.Windows.Forms.CheckBox chkHotTub;
        private System.Windows.Forms.Panel pnlQualityGrade;
        private System.Windows.Forms.CheckBox chkQualityGrade;
        private System.Windows.Forms.ComboBox cboQualityGrade;
        private System.Windows.Forms.Panel pnlFoundationShape;
        private System.Windows.Forms.CheckBox chkFoundationShape;
        private System.Windows.Forms.ComboBox cboFoundationShape;
        private System.Windows.Forms.Panel pnlFoundation;
        private System.Windows.Forms.CheckBox chkFoundation;
        private System.Windows.Forms.ComboBox cboFoundation;
        private System.Windows.Forms.GroupBox gbActionButtons;
        private System.Windows.Forms.FlowLayoutPanel flpActionButtons;
        private System.Windows.Forms.Button btnCounty;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtParcelNumber;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel pnlMessage;
        private System.Windows.Forms.Label lblMessage;
        /// <summary>
        /// Starts hidden, as do rtbPermits and pnlMessage, so it appears only when code sets
        /// Visible. The SetFlowBreak on pnlMessage moves it to a new column of the top-down flow,
        /// to the right of the message.
        /// </summary>
        private System.Windows.Forms.Panel pnlPermits;
        private System.Windows.Forms.RichTextBox rtbPermits;
        private System.Windows.Forms.Button btnPermitLookup;
        private System.Windows.Forms.Button btnViewHomeRoof;
        private System.Windows.Forms.Button btnGoogleMaps;
        private System.Windows.Forms.Button btnZillow;
        private System.Windows.Forms.Button btnRealtorDotCom;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Panel pnlPurhcaseDate;
        private System.Windows.Forms.CheckBox chkPurchaseDate;
        private System.Windows.Forms.TextBox txtPropertyPurchaseDate;
        private System.Windows.Forms.Panel pnlPurchasePrice;
        private System.Windows.Forms.CheckBox chkPurchasePrice;
        private System.Windows.Forms.TextBox txtPurchasePrice;
        private System.Windows.Forms.GroupBox gbGarages;
        private System.Windows.Forms.CheckBox chkGarages;
        private System.Windows.Forms.ListBox lstGarages;
        private System.Windows.Forms.Panel pnlGarageType;
        private System.Windows.Forms.Label lblGarageType;
        private System.Windows.Forms.ComboBox cboGarageType;
        private System.Windows.Forms.Panel pnlAddRemoveGarage;
        private System.Windows.Forms.Button btnAddGarage;
        private System.Windows.Forms.Button btnRemoveGarage;
        private System.Windows.Forms.Panel pnlGarageSqFT;
        private System.Windows.Forms.ComboBox cboGarageCapacity;
        private System.Windows.Forms.Label lblGarageCapacityNew;
        private System.Windows.Forms.TextBox txtGarageSQFT;
        private System.Windows.Forms.Panel pnlRoofYear;
        private System.Windows.Forms.CheckBox chkRoofYear;
        private System.Windows.Forms.TextBox txtRoofYear;
        /// <summary>
        /// Flows its children in Controls.Add order and wraps them to the width. AutoScroll lets it
        /// scroll once the rows outgrow the 619-pixel height, so the Location values set for its
        /// children are replaced by the flow.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpInfo;
        private System.Windows.Forms.Panel pnlFloodZone;
        private System.Windows.Forms.CheckBox chkFloodZone;
        private System.Windows.Forms.ComboBox cboFloodZone;
        private System.Windows.Forms.Panel pnlMasonryConstruction;
        private System.Windows.Forms.CheckBox chkMasonryConstruction;
        private System.Windows.Forms.ComboBox cboMasonryConstruction;
        private System.Windows.Forms.Panel pnlFrameConstruction;
        private System.Windows.Forms.CheckBox chkFrameConstruction;
        private System.Windows.Forms.ComboBox cboFrameConstruction;
        private System.Windows.Forms.Panel pnlElectricalYear;
        private System.Windows.Forms.TextBox txtElectricalYear;
        private System.Windows.Forms.CheckBox chkElectricalYear;
        private System.Windows.Forms.Panel pnlHeatingYear;
        private System.Windows.Forms.TextBox txtHeatingYear;
        private System.Windows.Forms.CheckBox chkHeatingYear;
        private System.Windows.Forms.Panel pnlPlumbingYear;
        private System.Windows.Forms.TextBox txtPlumbingYear;
        private System.Windows.Forms.CheckBox chkPlumbingYear;
        private System.Windows.Forms.Panel pnlWaterHeaterYear;
        private System.Windows.Forms.TextBox txtWaterHeaterYear;
        private System.Windows.Forms.CheckBox chkWaterHeaterYear;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkFloodCommunity;
        private System.Windows.Forms.TextBox txtFloodCommunity;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkCobraZone;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Created with the components container, so Dispose releases it with that container.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox gbxExternalLinks;
        /// <summary>
        /// Lays out the five link buttons left to right in Add order. Each button is AutoSize with
        /// GrowAndShrink, so its width follows its text.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
