/*
 * Configures layout, appearance, tags and event handlers for porch, flooring, climate, kitchen,
 * bath, garage and underwriting input controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Only assigns properties, so every control field must already be constructed before this
        /// runs.
        /// </summary>
        private void InitializeComponentPart13()
        {
            pnlSiteAccess.Location = new System.Drawing.Point(796, 3);
            pnlSiteAccess.Name = "pnlSiteAccess";
            pnlSiteAccess.Size = new System.Drawing.Size(200, 50);
            pnlSiteAccess.TabIndex = 4;
            // 
            // cboSiteAccess
            // 
            cboSiteAccess.BackColor = System.Drawing.Color.Azure;
            cboSiteAccess.FormattingEnabled = true;
            cboSiteAccess.Location = new System.Drawing.Point(0, 22);
            cboSiteAccess.Name = "cboSiteAccess";
            cboSiteAccess.Size = new System.Drawing.Size(200, 28);
            cboSiteAccess.TabIndex = 0;
            cboSiteAccess.Tag = "Site Access";
            cboSiteAccess.TextChanged += new System.EventHandler(CheckControl_TextChanged_Optional);
            // 
            // lblSiteAccess
            // 
            lblSiteAccess.AutoSize = true;
            lblSiteAccess.Location = new System.Drawing.Point(3, 0);
            lblSiteAccess.Name = "lblSiteAccess";
            lblSiteAccess.Size = new System.Drawing.Size(93, 20);
            lblSiteAccess.TabIndex = 0;
            lblSiteAccess.Text = "Site Access";
            // 
            // btnViewHome
            // 
            btnViewHome.BackColor = System.Drawing.Color.SteelBlue;
            btnViewHome.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            btnViewHome.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Blue;
            btnViewHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            btnViewHome.ForeColor = System.Drawing.Color.White;
            btnViewHome.Location = new System.Drawing.Point(1002, 3);
            btnViewHome.Name = "btnViewHome";
            btnViewHome.Size = new System.Drawing.Size(89, 50);
            btnViewHome.TabIndex = 5;
            btnViewHome.Text = "View Home";
            btnViewHome.UseVisualStyleBackColor = false;
            btnViewHome.Click += new System.EventHandler(this.btnViewHome_Click);
            // 
            // pnlQuality
            // 
            pnlQuality.BackColor = System.Drawing.Color.Gold;
            pnlQuality.Controls.Add(lblQualityDetails);
            pnlQuality.Dock = System.Windows.Forms.DockStyle.Top;
            pnlQuality.Location = new System.Drawing.Point(0, 450);
            pnlQuality.Margin = new System.Windows.Forms.Padding(0);
            pnlQuality.Name = "pnlQuality";
            pnlQuality.Padding = new System.Windows.Forms.Padding(6);
            pnlQuality.Size = new System.Drawing.Size(1334, 28);
            pnlQuality.TabIndex = 8;
            // 
            // lblQualityDetails
            // 
            lblQualityDetails.AutoSize = true;
            lblQualityDetails.Dock = System.Windows.Forms.DockStyle.Left;
            lblQualityDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            lblQualityDetails.Location = new System.Drawing.Point(6, 6);
            lblQualityDetails.Margin = new System.Windows.Forms.Padding(3);
            lblQualityDetails.Name = "lblQualityDetails";
            lblQualityDetails.Size = new System.Drawing.Size(114, 17);
            lblQualityDetails.TabIndex = 0;
            lblQualityDetails.Text = "Quality Details";
            // 
            // flpPorches
            // 
            flpPorches.AutoSize = true;
            flpPorches.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flpPorches.BackColor = System.Drawing.Color.PowderBlue;
            flpPorches.Controls.Add(pnlPorchDeckPatio);
            flpPorches.Controls.Add(pnlPorchDeckPatiosSquareFeet);
            flpPorches.Controls.Add(pnlPorchDeckPatioModifier);
            flpPorches.Controls.Add(lstPorchDeckPatio);
            flpPorches.Controls.Add(chkPorchRoofDifferent);
            flpPorches.Dock = System.Windows.Forms.DockStyle.Top;
            flpPorches.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            flpPorches.Location = new System.Drawing.Point(0, 360);
            flpPorches.Name = "flpPorches";
            flpPorches.Size = new System.Drawing.Size(1334, 90);
            flpPorches.TabIndex = 7;
            // 
            // pnlPorchDeckPatio
            // 
            pnlPorchDeckPatio.BackColor = System.Drawing.Color.Wheat;
            pnlPorchDeckPatio.Controls.Add(lblPorchDeckPatio);
            pnlPorchDeckPatio.Controls.Add(cboPorchDeckPatio);
            pnlPorchDeckPatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlPorchDeckPatio.Location = new System.Drawing.Point(3, 3);
            pnlPorchDeckPatio.Name = "pnlPorchDeckPatio";
            pnlPorchDeckPatio.Size = new System.Drawing.Size(250, 50);
            pnlPorchDeckPatio.TabIndex = 0;
            // 
            // lblPorchDeckPatio
            // 
            lblPorchDeckPatio.AutoSize = true;
            lblPorchDeckPatio.Dock = System.Windows.Forms.DockStyle.Top;
            lblPorchDeckPatio.Location = new System.Drawing.Point(0, 0);
            lblPorchDeckPatio.Name = "lblPorchDeckPatio";
            lblPorchDeckPatio.Size = new System.Drawing.Size(92, 20);
            lblPorchDeckPatio.TabIndex = 0;
            lblPorchDeckPatio.Text = "Select Type";
            // 
            // cboPorchDeckPatio
            // 
            cboPorchDeckPatio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            cboPorchDeckPatio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboPorchDeckPatio.BackColor = System.Drawing.Color.Azure;
            cboPorchDeckPatio.Dock = System.Windows.Forms.DockStyle.Bottom;
            cboPorchDeckPatio.FormattingEnabled = true;
            cboPorchDeckPatio.Location = new System.Drawing.Point(0, 22);
            cboPorchDeckPatio.Name = "cboPorchDeckPatio";
            cboPorchDeckPatio.Size = new System.Drawing.Size(250, 28);
            cboPorchDeckPatio.TabIndex = 0;
            cboPorchDeckPatio.Tag = "Porches Type";
            cboPorchDeckPatio.TextChanged += new System.EventHandler(this.CboPorchDeckPatio_TextChanged);
            // 
            // pnlPorchDeckPatiosSquareFeet
            // 
            pnlPorchDeckPatiosSquareFeet.BackColor = System.Drawing.Color.Wheat;
            pnlPorchDeckPatiosSquareFeet.Controls.Add(lblPorchDeckPatioSquareFeet);
            pnlPorchDeckPatiosSquareFeet.Controls.Add(txtPorchDeckPatioSquareFeet);
            pnlPorchDeckPatiosSquareFeet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlPorchDeckPatiosSquareFeet.Location = new System.Drawing.Point(259, 3);
            pnlPorchDeckPatiosSquareFeet.Name = "pnlPorchDeckPatiosSquareFeet";
            pnlPorchDeckPatiosSquareFeet.Size = new System.Drawing.Size(113, 50);
            pnlPorchDeckPatiosSquareFeet.TabIndex = 1;
            // 
            // lblPorchDeckPatioSquareFeet
            // 
            lblPorchDeckPatioSquareFeet.AutoSize = true;
            lblPorchDeckPatioSquareFeet.Dock = System.Windows.Forms.DockStyle.Top;
            lblPorchDeckPatioSquareFeet.Location = new System.Drawing.Point(0, 0);
            lblPorchDeckPatioSquareFeet.Name = "lblPorchDeckPatioSquareFeet";
            lblPorchDeckPatioSquareFeet.Size = new System.Drawing.Size(98, 20);
            lblPorchDeckPatioSquareFeet.TabIndex = 0;
            lblPorchDeckPatioSquareFeet.Text = "Square Feet";
            // 
            // txtPorchDeckPatioSquareFeet
            // 
            txtPorchDeckPatioSquareFeet.BackColor = System.Drawing.Color.Azure;
            txtPorchDeckPatioSquareFeet.Dock = System.Windows.Forms.DockStyle.Bottom;
            txtPorchDeckPatioSquareFeet.Location = new System.Drawing.Point(0, 24);
            txtPorchDeckPatioSquareFeet.MaxLength = 5;
            txtPorchDeckPatioSquareFeet.Name = "txtPorchDeckPatioSquareFeet";
            txtPorchDeckPatioSquareFeet.Size = new System.Drawing.Size(113, 26);
            txtPorchDeckPatioSquareFeet.TabIndex = 0;
            txtPorchDeckPatioSquareFeet.Tag = "Porches Square Feet";
            txtPorchDeckPatioSquareFeet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            txtPorchDeckPatioSquareFeet.Leave += new System.EventHandler(this.txtPorchDeckPatioSquareFeet_Leave);
            // 
            // pnlPorchDeckPatioModifier
            // 
            pnlPorchDeckPatioModifier.BackColor = System.Drawing.Color.Wheat;
            pnlPorchDeckPatioModifier.Controls.Add(chkPorchDeckPatioDeleteAll);
            pnlPorchDeckPatioModifier.Controls.Add(btnAddPorchDeckPatio);
            pnlPorchDeckPatioModifier.Controls.Add(btnPorchDeckPatioRemove);
            pnlPorchDeckPatioModifier.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlPorchDeckPatioModifier.Location = new System.Drawing.Point(378, 3);
            pnlPorchDeckPatioModifier.Name = "pnlPorchDeckPatioModifier";
            pnlPorchDeckPatioModifier.Size = new System.Drawing.Size(125, 82);
            pnlPorchDeckPatioModifier.TabIndex = 2;
            // 
            // chkPorchDeckPatioDeleteAll
            // 
            chkPorchDeckPatioDeleteAll.AutoSize = true;
            chkPorchDeckPatioDeleteAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular);
            chkPorchDeckPatioDeleteAll.Location = new System.Drawing.Point(33, 62);
            chkPorchDeckPatioDeleteAll.Name = "chkPorchDeckPatioDeleteAll";
            chkPorchDeckPatioDeleteAll.Size = new System.Drawing.Size(71, 17);
            chkPorchDeckPatioDeleteAll.TabIndex = 2;
            chkPorchDeckPatioDeleteAll.Text = "Delete All";
            chkPorchDeckPatioDeleteAll.UseVisualStyleBackColor = true;
            // 
            // btnAddPorchDeckPatio
            // 
            btnAddPorchDeckPatio.Dock = System.Windows.Forms.DockStyle.Top;
            btnAddPorchDeckPatio.Location = new System.Drawing.Point(0, 0);
            btnAddPorchDeckPatio.Name = "btnAddPorchDeckPatio";
            btnAddPorchDeckPatio.Size = new System.Drawing.Size(125, 30);
            btnAddPorchDeckPatio.TabIndex = 0;
            btnAddPorchDeckPatio.Text = "Add";
            btnAddPorchDeckPatio.UseVisualStyleBackColor = true;
            btnAddPorchDeckPatio.Click += new System.EventHandler(this.btnAddPorchDeckPatio_Click);
            // 
            // btnPorchDeckPatioRemove
            // 
            btnPorchDeckPatioRemove.Location = new System.Drawing.Point(0, 28);
            btnPorchDeckPatioRemove.Name = "btnPorchDeckPatioRemove";
            btnPorchDeckPatioRemove.Size = new System.Drawing.Size(125, 30);
            btnPorchDeckPatioRemove.TabIndex = 1;
            btnPorchDeckPatioRemove.Text = "Remove Selected";
            btnPorchDeckPatioRemove.UseVisualStyleBackColor = true;
            btnPorchDeckPatioRemove.Click += new System.EventHandler(this.btnPorchDeckPatioRemove_Click);
            // 
            // lstPorchDeckPatio
            // 
            lstPorchDeckPatio.FormattingEnabled = true;
            lstPorchDeckPatio.ItemHeight = 20;
            lstPorchDeckPatio.Location = new System.Drawing.Point(509, 3);
            lstPorchDeckPatio.Name = "lstPorchDeckPatio";
            lstPorchDeckPatio.Size = new System.Drawing.Size(250, 84);
            lstPorchDeckPatio.TabIndex = 3;
            // 
            // chkPorchRoofDifferent
            // 
            chkPorchRoofDifferent.AutoSize = true;
            chkPorchRoofDifferent.Location = new System.Drawing.Point(765, 3);
            chkPorchRoofDifferent.Name = "chkPorchRoofDifferent";
            chkPorchRoofDifferent.Size = new System.Drawing.Size(345, 44);
            chkPorchRoofDifferent.TabIndex = 4;
            chkPorchRoofDifferent.Text = "Do any of the porches/patios have a different\r\nroof line or roof material than the dwelling?";
            chkPorchRoofDifferent.UseVisualStyleBackColor = true;
            // 
            // pnlPorches
            // 
            pnlPorches.BackColor = System.Drawing.Color.Gold;
            pnlPorches.Controls.Add(lblPorchesDecksPatio);
            pnlPorches.Dock = System.Windows.Forms.DockStyle.Top;
            pnlPorches.Location = new System.Drawing.Point(0, 332);
            pnlPorches.Margin = new System.Windows.Forms.Padding(0);
            pnlPorches.Name = "pnlPorches";
            pnlPorches.Padding = new System.Windows.Forms.Padding(6);
            pnlPorches.Size = new System.Drawing.Size(1334, 28);
            pnlPorches.TabIndex = 6;
            // 
            // lblPorchesDecksPatio
            // 
            lblPorchesDecksPatio.AutoSize = true;
            lblPorchesDecksPatio.Dock = System.Windows.Forms.DockStyle.Left;
            lblPorchesDecksPatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            lblPorchesDecksPatio.Location = new System.Drawing.Point(6, 6);
            lblPorchesDecksPatio.Margin = new System.Windows.Forms.Padding(3);
            lblPorchesDecksPatio.Name = "lblPorchesDecksPatio";
            lblPorchesDecksPatio.Size = new System.Drawing.Size(288, 17);
            lblPorchesDecksPatio.TabIndex = 0;
            lblPorchesDecksPatio.Text = "Porches, Decks, Patios, and Balconies";
            // 
            // flpFlooring
            // 
            flpFlooring.AutoSize = true;
            flpFlooring.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flpFlooring.BackColor = System.Drawing.Color.LightBlue;
            flpFlooring.Controls.Add(pnlFlooringCarpet);
            flpFlooring.Controls.Add(pnlFlooringHardwood);
            flpFlooring.Controls.Add(pnlFlooringTile);
            flpFlooring.Controls.Add(pnlFlooringVinyl);
            flpFlooring.Controls.Add(pnlFlooringMarble);
            flpFlooring.Controls.Add(pnlFlooringLaminate);
            flpFlooring.Controls.Add(pnlFlooringTerrazzo);
            flpFlooring.Controls.Add(pnlFlooringTotal);
            flpFlooring.Dock = System.Windows.Forms.DockStyle.Top;
            flpFlooring.Location = new System.Drawing.Point(0, 276);
            flpFlooring.Name = "flpFlooring";
            flpFlooring.Size = new System.Drawing.Size(1334, 56);
            flpFlooring.TabIndex = 5;
            // 
            // pnlFlooringCarpet
            // 
            pnlFlooringCarpet.BackColor = System.Drawing.Color.Wheat;
            pnlFlooringCarpet.Controls.Add(lblCarpetPercent);
            pnlFlooringCarpet.Controls.Add(txtFlooringCarpet);
            pnlFlooringCarpet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlFlooringCarpet.Location = new System.Drawing.Point(3, 3);
            pnlFlooringCarpet.Name = "pnlFlooringCarpet";
            pnlFlooringCarpet.Size = new System.Drawing.Size(100, 50);
            pnlFlooringCarpet.TabIndex = 0;
            // 
            // lblCarpetPercent
            // 
            lblCarpetPercent.AutoSize = true;
            lblCarpetPercent.Dock = System.Windows.Forms.DockStyle.Top;
            lblCarpetPercent.Location = new System.Drawing.Point(0, 0);
            lblCarpetPercent.Name = "lblCarpetPercent";
            lblCarpetPercent.Size = new System.Drawing.Size(75, 20);
            lblCarpetPercent.TabIndex = 0;
            lblCarpetPercent.Text = "Carpet %";
            // 
            // txtFlooringCarpet
            // 
            txtFlooringCarpet.BackColor = System.Drawing.Color.Azure;
            txtFlooringCarpet.Dock = System.Windows.Forms.DockStyle.Bottom;
            txtFlooringCarpet.Location = new System.Drawing.Point(0, 24);
            txtFlooringCarpet.MaxLength = 3;
            txtFlooringCarpet.Name = "txtFlooringCarpet";
            txtFlooringCarpet.Size = new System.Drawing.Size(100, 26);
            txtFlooringCarpet.TabIndex = 0;
            txtFlooringCarpet.Tag = "Carpet %";
            txtFlooringCarpet.TextChanged += new System.EventHandler(this.txtFlooringCarpet_TextChanged);
            txtFlooringCarpet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlFlooringHardwood
            // 
            pnlFlooringHardwood.BackColor = System.Drawing.Color.Wheat;
            pnlFlooringHardwood.Controls.Add(lblHardwoodPercent);
            pnlFlooringHardwood.Controls.Add(txtFlooringHardwood);
            pnlFlooringHardwood.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlFlooringHardwood.Location = new System.Drawing.Point(109, 3);
            pnlFlooringHardwood.Name = "pnlFlooringHardwood";
            pnlFlooringHardwood.Size = new System.Drawing.Size(115, 50);
            pnlFlooringHardwood.TabIndex = 1;
            // 
            // lblHardwoodPercent
            // 
            lblHardwoodPercent.AutoSize = true;
            lblHardwoodPercent.Dock = System.Windows.Forms.DockStyle.Top;
            lblHardwoodPercent.Location = new System.Drawing.Point(0, 0);
            lblHardwoodPercent.Name = "lblHardwoodPercent";
            lblHardwoodPercent.Size = new System.Drawing.Size(100, 20);
            lblHardwoodPercent.TabIndex = 0;
            lblHardwoodPercent.Text = "Hardwood %";
            // 
            // txtFlooringHardwood
            // 
            txtFlooringHardwood.BackColor = System.Drawing.Color.Azure;
            txtFlooringHardwood.Dock = System.Windows.Forms.DockStyle.Bottom;
            txtFlooringHardwood.Location = new System.Drawing.Point(0, 24);
            txtFlooringHardwood.MaxLength = 3;
            txtFlooringHardwood.Name = "txtFlooringHardwood";
            txtFlooringHardwood.Size = new System.Drawing.Size(115, 26);
            txtFlooringHardwood.TabIndex = 0;
            txtFlooringHardwood.Tag = "Hardwood %";
            txtFlooringHardwood.TextChanged += new System.EventHandler(this.txtFlooringHardwood_TextChanged);
            txtFlooringHardwood.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlFlooringTile
            // 
            pnlFlooringTile.BackColor = System.Drawing.Color.Wheat;
            pnlFlooringTile.Controls.Add(lblTilePercent);
            pnlFlooringTile.Controls.Add(txtFlooringTile);
            pnlFlooringTile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlFlooringTile.Location = new System.Drawing.Point(230, 3);
            pnlFlooringTile.Name = "pnlFlooringTile";
            pnlFlooringTile.Size = new System.Drawing.Size(100, 50);
            pnlFlooringTile.TabIndex = 2;
            // 
            // lblTilePercent
            // 
            lblTilePercent.AutoSize = true;
            lblTilePercent.Dock = System.Windows.Forms.DockStyle.Top;
            lblTilePercent.Location = new System.Drawing.Point(0, 0);
            lblTilePercent.Name = "lblTilePercent";
            lblTilePercent.Size = new System.Drawing.Size(51, 20);
            lblTilePercent.TabIndex = 0;
            lblTilePercent.Text = "Tile %";
            // 
            // txtFlooringTile
            // 
            txtFlooringTile.BackColor = System.Drawing.Color.Azure;
            txtFlooringTile.Dock = System.Windows.Forms.DockStyle.Bottom;
            txtFlooringTile.Location = new System.Drawing.Point(0, 24);
            txtFlooringTile.MaxLength = 3;
            txtFlooringTile.Name = "txtFlooringTile";
            txtFlooringTile.Size = new System.Drawing.Size(100, 26);
            txtFlooringTile.TabIndex = 0;
            txtFlooringTile.Tag = "Tile %";
            txtFlooringTile.TextChanged += new System.EventHandler(this.txtFlooringTile_TextChanged);
            txtFlooringTile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlFlooringVinyl
            // 
            pnlFlooringVinyl.BackColor = System.Drawing.Color.Wheat;
            pnlFlooringVinyl.Controls.Add(lblVinylPercent);
            pnlFlooringVinyl.Controls.Add(txtFlooringVinyl);
            pnlFlooringVinyl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlFlooringVinyl.Location = new System.Drawing.Point(336, 3);
            pnlFlooringVinyl.Name = "pnlFlooringVinyl";
            pnlFlooringVinyl.Size = new System.Drawing.Size(100, 50);
            pnlFlooringVinyl.TabIndex = 3;
            // 
            // lblVinylPercent
            // 
            lblVinylPercent.AutoSize = true;
            lblVinylPercent.Dock = System.Windows.Forms.DockStyle.Top;
            lblVinylPercent.Location = new System.Drawing.Point(0, 0);
            lblVinylPercent.Name = "lblVinylPercent";
            lblVinylPercent.Size = new System.Drawing.Size(60, 20);
            lblVinylPercent.TabIndex = 0;
            lblVinylPercent.Text = "Vinyl %";
            // 
            // txtFlooringVinyl
            // 
            txtFlooringVinyl.BackColor = System.Drawing.Color.Azure;
            txtFlooringVinyl.Dock = System.Windows.Forms.DockStyle.Bottom;
            txtFlooringVinyl.Location = new System.Drawing.Point(0, 24);
            txtFlooringVinyl.MaxLength = 3;
            txtFlooringVinyl.Name = "txtFlooringVinyl";
            txtFlooringVinyl.Size = new System.Drawing.Size(100, 26);
            txtFlooringVinyl.TabIndex = 0;
            txtFlooringVinyl.Tag = "Vinyl %";
            txtFlooringVinyl.TextChanged += new System.EventHandler(this.txtFlooringVinyl_TextChanged);
            txtFlooringVinyl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlFlooringMarble
            // 
            pnlFlooringMarble.BackColor = System.Drawing.Color.Wheat;
            pnlFlooringMarble.Controls.Add(lblMarblePercent);
            pnlFlooringMarble.Controls.Add(txtFlooringMarble);
            pnlFlooringMarble.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlFlooringMarble.Location = new System.Drawing.Point(442, 3);
            pnlFlooringMarble.Name = "pnlFlooringMarble";
            pnlFlooringMarble.Size = new System.Drawing.Size(100, 50);
            pnlFlooringMarble.TabIndex = 4;
            // 
            // lblMarblePercent
            // 
            lblMarblePercent.AutoSize = true;
            lblMarblePercent.Dock = System.Windows.Forms.DockStyle.Top;
            lblMarblePercent.Location = new System.Drawing.Point(0, 0);
            lblMarblePercent.Name = "lblMarblePercent";
            lblMarblePercent.Size = new System.Drawing.Size(75, 20);
            lblMarblePercent.TabIndex = 0;
            lblMarblePercent.Text = "Marble %";
            // 
            // txtFlooringMarble
            // 
            txtFlooringMarble.BackColor = System.Drawing.Color.Azure;
            txtFlooringMarble.Dock = System.Windows.Forms.DockStyle.Bottom;
            txtFlooringMarble.Location = new System.Drawing.Point(0, 24);
            txtFlooringMarble.MaxLength = 3;
            txtFlooringMarble.Name = "txtFlooringMarble";
            txtFlooringMarble.Size = new System.Drawing.Size(100, 26);
            txtFlooringMarble.TabIndex = 0;
            txtFlooringMarble.Tag = "Marble %";
            txtFlooringMarble.TextChanged += new System.EventHandler(this.txtFlooringMarble_TextChanged);
            txtFlooringMarble.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlFlooringLaminate
            // 
            pnlFlooringLaminate.BackColor = System.Drawing.Color.Wheat;
            pnlFlooringLaminate.Controls.Add(lblLaminatePercent);
            pnlFlooringLaminate.Controls.Add(txtFlooringLaminate);
            pnlFlooringLaminate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlFlooringLaminate.Location = new System.Drawing.Point(548, 3);
            pnlFlooringLaminate.Name = "pnlFlooringLaminate";
            pnlFlooringLaminate.Size = new System.Drawing.Size(100, 50);
            pnlFlooringLaminate.TabIndex = 5;
            // 
            // lblLaminatePercent
            // 
            lblLaminatePercent.AutoSize = true;
            lblLaminatePercent.Dock = System.Windows.Forms.DockStyle.Top;
            lblLaminatePercent.Location = new System.Drawing.Point(0, 0);
            lblLaminatePercent.Name = "lblLaminatePercent";
            lblLaminatePercent.Size = new System.Drawing.Size(93, 20);
            lblLaminatePercent.TabIndex = 0;
            lblLaminatePercent.Text = "Laminate %";
            // 
            // txtFlooringLaminate
            // 
            txtFlooringLaminate.BackColor = System.Drawing.Color.Azure;
            txtFlooringLaminate.Dock = System.Windows.Forms.DockStyle.Bottom;
            txtFlooringLaminate.Location = new System.Drawing.Point(0, 24);
            txtFlooringLaminate.MaxLength = 3;
            txtFlooringLaminate.Name = "txtFlooringLaminate";
            txtFlooringLaminate.Size = new System.Drawing.Size(100, 26);
            txtFlooringLaminate.TabIndex = 0;
            txtFlooringLaminate.Tag = "Laminate %";
            txtFlooringLaminate.TextChanged += new System.EventHandler(this.txtFlooringLaminate_TextChanged);
            txtFlooringLaminate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlFlooringTerrazzo
            // 
            pnlFlooringTerrazzo.BackColor = System.Drawing.Color.Wheat;
            pnlFlooringTerrazzo.Controls.Add(lblTerrazzoPercent);
            pnlFlooringTerrazzo.Controls.Add(txtFlooringTerrazzo);
            pnlFlooringTerrazzo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlFlooringTerrazzo.Location = new System.Drawing.Point(654, 3);
            pnlFlooringTerrazzo.Name = "pnlFlooringTerrazzo";
            pnlFlooringTerrazzo.Size = new System.Drawing.Size(100, 50);
            pnlFlooringTerrazzo.TabIndex = 6;
            // 
            // lblTerrazzoPercent
            // 
            lblTerrazzoPercent.AutoSize = true;
            lblTerrazzoPercent.Dock = System.Windows.Forms.DockStyle.Top;
            lblTerrazzoPercent.Location = new System.Drawing.Point(0, 0);
            lblTerrazzoPercent.Name = "lblTerrazzoPercent";
            lblTerrazzoPercent.Size = new System.Drawing.Size(89, 20);
            lblTerrazzoPercent.TabIndex = 0;
            lblTerrazzoPercent.Text = "Terrazzo %";
            // 
            // txtFlooringTerrazzo
            // 
            txtFlooringTerrazzo.BackColor = System.Drawing.Color.Azure;
            txtFlooringTerrazzo.Dock = System.Windows.Forms.DockStyle.Bottom;
            txtFlooringTerrazzo.Location = new System.Drawing.Point(0, 24);
            txtFlooringTerrazzo.MaxLength = 3;
            txtFlooringTerrazzo.Name = "txtFlooringTerrazzo";
            txtFlooringTerrazzo.Size = new System.Drawing.Size(100, 26);
            txtFlooringTerrazzo.TabIndex = 0;
            txtFlooringTerrazzo.Tag = "Terrazzo %";
            txtFlooringTerrazzo.TextChanged += new System.EventHandler(this.txtFlooringTerrazzo_TextChanged);
            txtFlooringTerrazzo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlFlooringTotal
            // 
            pnlFlooringTotal.BackColor = System.Drawing.Color.Wheat;
            pnlFlooringTotal.Controls.Add(lblFlooringTotal);
            pnlFlooringTotal.Controls.Add(txtFlooringTotal);
            pnlFlooringTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlFlooringTotal.Location = new System.Drawing.Point(760, 3);
            pnlFlooringTotal.Name = "pnlFlooringTotal";
            pnlFlooringTotal.Size = new System.Drawing.Size(71, 50);
            pnlFlooringTotal.TabIndex = 7;
            // 
            // lblFlooringTotal
            // 
            lblFlooringTotal.AutoSize = true;
            lblFlooringTotal.Dock = System.Windows.Forms.DockStyle.Top;
            lblFlooringTotal.Location = new System.Drawing.Point(0, 0);
            lblFlooringTotal.Name = "lblFlooringTotal";
            lblFlooringTotal.Size = new System.Drawing.Size(44, 20);
            lblFlooringTotal.TabIndex = 0;
            lblFlooringTotal.Text = "Total";
            // 
            // txtFlooringTotal
            // 
            txtFlooringTotal.BackColor = System.Drawing.Color.Azure;
            txtFlooringTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            txtFlooringTotal.Location = new System.Drawing.Point(0, 24);
            txtFlooringTotal.MaxLength = 5;
            txtFlooringTotal.Name = "txtFlooringTotal";
            txtFlooringTotal.ReadOnly = true;
            txtFlooringTotal.Size = new System.Drawing.Size(71, 26);
            txtFlooringTotal.TabIndex = 0;
            txtFlooringTotal.Tag = "Flooring Total";
            txtFlooringTotal.TextChanged += new System.EventHandler(this.txtFlooringTotal_TextChanged);
            // 
            // pnlFlooring
            // 
            pnlFlooring.BackColor = System.Drawing.Color.Gold;
            pnlFlooring.Controls.Add(lblFlooringTotalRequirement);
            pnlFlooring.Controls.Add(lblFlooring);
            pnlFlooring.Dock = System.Windows.Forms.DockStyle.Top;
            pnlFlooring.Location = new System.Drawing.Point(0, 248);
            pnlFlooring.Margin = new System.Windows.Forms.Padding(0);
            pnlFlooring.Name = "pnlFlooring";
            pnlFlooring.Padding = new System.Windows.Forms.Padding(6);
            pnlFlooring.Size = new System.Drawing.Size(1334, 28);
            pnlFlooring.TabIndex = 4;
            // 
            // lblFlooringTotalRequirement
            // 
            lblFlooringTotalRequirement.AutoSize = true;
            lblFlooringTotalRequirement.BackColor = System.Drawing.Color.Yellow;
            lblFlooringTotalRequirement.Dock = System.Windows.Forms.DockStyle.Left;
            lblFlooringTotalRequirement.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            lblFlooringTotalRequirement.ForeColor = System.Drawing.Color.Crimson;
            lblFlooringTotalRequirement.Location = new System.Drawing.Point(73, 6);
            lblFlooringTotalRequirement.Margin = new System.Windows.Forms.Padding(3);
            lblFlooringTotalRequirement.Name = "lblFlooringTotalRequirement";
            lblFlooringTotalRequirement.Size = new System.Drawing.Size(174, 17);
            lblFlooringTotalRequirement.TabIndex = 0;
            lblFlooringTotalRequirement.Text = "Total must equal 100%";
            // 
            // lblFlooring
            // 
            lblFlooring.AutoSize = true;
            lblFlooring.Dock = System.Windows.Forms.DockStyle.Left;
            lblFlooring.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            lblFlooring.Location = new System.Drawing.Point(6, 6);
            lblFlooring.Margin = new System.Windows.Forms.Padding(3);
            lblFlooring.Name = "lblFlooring";
            lblFlooring.Size = new System.Drawing.Size(67, 17);
            lblFlooring.TabIndex = 0;
            lblFlooring.Text = "Flooring";
            // 
            // flpClimateControl
            // 
            flpClimateControl.AutoSize = true;
            flpClimateControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flpClimateControl.BackColor = System.Drawing.Color.PowderBlue;
            flpClimateControl.Controls.Add(pnlCentralHeatAir);
            flpClimateControl.Controls.Add(pnlFireplaces);
            flpClimateControl.Dock = System.Windows.Forms.DockStyle.Top;
            flpClimateControl.Location = new System.Drawing.Point(0, 192);
            flpClimateControl.Name = "flpClimateControl";
            flpClimateControl.Size = new System.Drawing.Size(1334, 56);
            flpClimateControl.TabIndex = 3;
            // 
            // pnlCentralHeatAir
            // 
            pnlCentralHeatAir.BackColor = System.Drawing.Color.Wheat;
            pnlCentralHeatAir.Controls.Add(lblCentralHeatAir);
            pnlCentralHeatAir.Controls.Add(cboCentralHeatAndAir);
            pnlCentralHeatAir.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlCentralHeatAir.Location = new System.Drawing.Point(3, 3);
            pnlCentralHeatAir.Name = "pnlCentralHeatAir";
            pnlCentralHeatAir.Size = new System.Drawing.Size(250, 50);
            pnlCentralHeatAir.TabIndex = 0;
            // 
            // lblCentralHeatAir
            // 
            lblCentralHeatAir.AutoSize = true;
            lblCentralHeatAir.Dock = System.Windows.Forms.DockStyle.Top;
            lblCentralHeatAir.Location = new System.Drawing.Point(0, 0);
            lblCentralHeatAir.Name = "lblCentralHeatAir";
            lblCentralHeatAir.Size = new System.Drawing.Size(153, 20);
            lblCentralHeatAir.TabIndex = 0;
            lblCentralHeatAir.Text = "Central Heat and Air";
            // 
            // cboCentralHeatAndAir
            // 
            cboCentralHeatAndAir.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboCentralHeatAndAir.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboCentralHeatAndAir.BackColor = System.Drawing.Color.Azure;
            cboCentralHeatAndAir.Dock = System.Windows.Forms.DockStyle.Bottom;
            cboCentralHeatAndAir.FormattingEnabled = true;
            cboCentralHeatAndAir.Location = new System.Drawing.Point(0, 22);
            cboCentralHeatAndAir.Name = "cboCentralHeatAndAir";
            cboCentralHeatAndAir.Size = new System.Drawing.Size(250, 28);
            cboCentralHeatAndAir.TabIndex = 0;
            cboCentralHeatAndAir.Tag = "Central Heat and Air";
            cboCentralHeatAndAir.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // pnlFireplaces
            // 
            pnlFireplaces.BackColor = System.Drawing.Color.Wheat;
            pnlFireplaces.Controls.Add(cboFireplaces);
            pnlFireplaces.Controls.Add(lblFireplace);
            pnlFireplaces.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlFireplaces.Location = new System.Drawing.Point(259, 3);
            pnlFireplaces.Name = "pnlFireplaces";
            pnlFireplaces.Size = new System.Drawing.Size(100, 50);
            pnlFireplaces.TabIndex = 1;
            // 
            // cboFireplaces
            // 
            cboFireplaces.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboFireplaces.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboFireplaces.BackColor = System.Drawing.Color.Azure;
            cboFireplaces.Dock = System.Windows.Forms.DockStyle.Bottom;
            cboFireplaces.FormattingEnabled = true;
            cboFireplaces.Location = new System.Drawing.Point(0, 22);
            cboFireplaces.Name = "cboFireplaces";
            cboFireplaces.Size = new System.Drawing.Size(100, 28);
            cboFireplaces.TabIndex = 0;
            cboFireplaces.Tag = "Fireplaces";
            cboFireplaces.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblFireplace
            // 
            lblFireplace.AutoSize = true;
            lblFireplace.Dock = System.Windows.Forms.DockStyle.Top;
            lblFireplace.Location = new System.Drawing.Point(0, 0);
            lblFireplace.Name = "lblFireplace";
            lblFireplace.Size = new System.Drawing.Size(82, 20);
            lblFireplace.TabIndex = 0;
            lblFireplace.Text = "Fireplaces";
            // 
            // pnlClimateControl
            // 
            pnlClimateControl.BackColor = System.Drawing.Color.Gold;
            pnlClimateControl.Controls.Add(lblClimateControl);
            pnlClimateControl.Dock = System.Windows.Forms.DockStyle.Top;
            pnlClimateControl.Location = new System.Drawing.Point(0, 164);
            pnlClimateControl.Margin = new System.Windows.Forms.Padding(0);
            pnlClimateControl.Name = "pnlClimateControl";
            pnlClimateControl.Padding = new System.Windows.Forms.Padding(6);
            pnlClimateControl.Size = new System.Drawing.Size(1334, 28);
            pnlClimateControl.TabIndex = 2;
            // 
            // lblClimateControl
            // 
            lblClimateControl.AutoSize = true;
            lblClimateControl.Dock = System.Windows.Forms.DockStyle.Left;
            lblClimateControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            lblClimateControl.Location = new System.Drawing.Point(6, 6);
            lblClimateControl.Margin = new System.Windows.Forms.Padding(3);
            lblClimateControl.Name = "lblClimateControl";
            lblClimateControl.Size = new System.Drawing.Size(118, 17);
            lblClimateControl.TabIndex = 0;
            lblClimateControl.Text = "Climate Control";
            // 
            // flpKitchens
            // 
            flpKitchens.AutoSize = true;
            flpKitchens.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flpKitchens.BackColor = System.Drawing.Color.LightBlue;
            flpKitchens.Controls.Add(pnlKitchenCount);
            flpKitchens.Controls.Add(pnlFullBathCount);
            flpKitchens.Controls.Add(pnlHalfBathCount);
            flpKitchens.Controls.Add(pnlGarages);
            flpKitchens.Dock = System.Windows.Forms.DockStyle.Top;
            flpKitchens.Location = new System.Drawing.Point(0, 28);
            flpKitchens.Name = "flpKitchens";
            flpKitchens.Size = new System.Drawing.Size(1334, 136);
            flpKitchens.TabIndex = 1;
            // 
            // pnlKitchenCount
            // 
            pnlKitchenCount.BackColor = System.Drawing.Color.Wheat;
            pnlKitchenCount.Controls.Add(numKitchen1Count);
            pnlKitchenCount.Controls.Add(lblKitchenCount);
            pnlKitchenCount.Controls.Add(cboKitchenType1);
            pnlKitchenCount.Controls.Add(lblKitchenType);
            pnlKitchenCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlKitchenCount.Location = new System.Drawing.Point(3, 3);
            pnlKitchenCount.Name = "pnlKitchenCount";
            pnlKitchenCount.Size = new System.Drawing.Size(306, 50);
            pnlKitchenCount.TabIndex = 0;
            // 
            // numKitchen1Count
            // 
            numKitchen1Count.Location = new System.Drawing.Point(253, 22);
            numKitchen1Count.Name = "numKitchen1Count";
            numKitchen1Count.Size = new System.Drawing.Size(50, 26);
            numKitchen1Count.TabIndex = 1;
            numKitchen1Count.Tag = "Kitchen #";
            numKitchen1Count.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblKitchenCount
            // 
            lblKitchenCount.AutoSize = true;
            lblKitchenCount.Location = new System.Drawing.Point(269, 1);
            lblKitchenCount.Name = "lblKitchenCount";
            lblKitchenCount.Size = new System.Drawing.Size(18, 20);
            lblKitchenCount.TabIndex = 0;
            lblKitchenCount.Text = "#";
            // 
            // cboKitchenType1
            // 
            cboKitchenType1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboKitchenType1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboKitchenType1.BackColor = System.Drawing.Color.Azure;
            cboKitchenType1.Dock = System.Windows.Forms.DockStyle.Left;
            cboKitchenType1.FormattingEnabled = true;
            cboKitchenType1.Location = new System.Drawing.Point(0, 20);
            cboKitchenType1.Name = "cboKitchenType1";
            cboKitchenType1.Size = new System.Drawing.Size(250, 28);
            cboKitchenType1.TabIndex = 0;
            cboKitchenType1.Tag = "Kitchen Type";
            cboKitchenType1.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblKitchenType
            // 
            lblKitchenType.AutoSize = true;
            lblKitchenType.Dock = System.Windows.Forms.DockStyle.Top;
            lblKitchenType.Location = new System.Drawing.Point(0, 0);
            lblKitchenType.Name = "lblKitchenType";
            lblKitchenType.Size = new System.Drawing.Size(100, 20);
            lblKitchenType.TabIndex = 0;
            lblKitchenType.Text = "Kitchen Type";
            // 
            // pnlFullBathCount
            // 
            pnlFullBathCount.BackColor = System.Drawing.Color.Wheat;
            pnlFullBathCount.Controls.Add(lblFullBathType);
            pnlFullBathCount.Controls.Add(cboBathType1);
            pnlFullBathCount.Controls.Add(lblFullBathCount);
            pnlFullBathCount.Controls.Add(cboBathCount1);
            pnlFullBathCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlFullBathCount.Location = new System.Drawing.Point(315, 3);
            pnlFullBathCount.Name = "pnlFullBathCount";
            pnlFullBathCount.Size = new System.Drawing.Size(250, 50);
            pnlFullBathCount.TabIndex = 1;
            // 
            // lblFullBathType
            // 
            lblFullBathType.AutoSize = true;
            lblFullBathType.Dock = System.Windows.Forms.DockStyle.Top;
            lblFullBathType.Location = new System.Drawing.Point(0, 0);
            lblFullBathType.Name = "lblFullBathType";
            lblFullBathType.Size = new System.Drawing.Size(80, 20);
            lblFullBathType.TabIndex = 0;
            lblFullBathType.Text = "Full Baths";
            // 
            // cboBathType1
            // 
            cboBathType1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboBathType1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboBathType1.BackColor = System.Drawing.Color.Azure;
            cboBathType1.FormattingEnabled = true;
            cboBathType1.Location = new System.Drawing.Point(2, 20);
            cboBathType1.Name = "cboBathType1";
            cboBathType1.Size = new System.Drawing.Size(173, 28);
            cboBathType1.TabIndex = 0;
            cboBathType1.Tag = "Full Bathroom Type";
            cboBathType1.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            // 
            // lblFullBathCount
            // 
            lblFullBathCount.AutoSize = true;
            lblFullBathCount.Location = new System.Drawing.Point(201, 0);
            lblFullBathCount.Name = "lblFullBathCount";
            lblFullBathCount.Size = new System.Drawing.Size(18, 20);
            lblFullBathCount.TabIndex = 0;
            lblFullBathCount.Text = "#";
            // 
            // cboBathCount1
            // 
            cboBathCount1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboBathCount1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboBathCount1.BackColor = System.Drawing.Color.Azure;
            cboBathCount1.FormattingEnabled = true;
            cboBathCount1.Location = new System.Drawing.Point(178, 20);
            cboBathCount1.Name = "cboBathCount1";
            cboBathCount1.Size = new System.Drawing.Size(68, 28);
            cboBathCount1.TabIndex = 1;
            cboBathCount1.Tag = "Full Bathroom Count";
            cboBathCount1.TextChanged += new System.EventHandler(this.CheckControl_TextChanged);
            cboBathCount1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // pnlHalfBathCount
            // 
            pnlHalfBathCount.BackColor = System.Drawing.Color.Wheat;
            pnlHalfBathCount.Controls.Add(cboBathCount2);
            pnlHalfBathCount.Controls.Add(lblHalfBathType);
            pnlHalfBathCount.Controls.Add(cboBathType2);
            pnlHalfBathCount.Controls.Add(lblHalfBathCount);
            pnlHalfBathCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
            pnlHalfBathCount.Location = new System.Drawing.Point(571, 3);
            pnlHalfBathCount.Name = "pnlHalfBathCount";
            pnlHalfBathCount.Size = new System.Drawing.Size(250, 50);
            pnlHalfBathCount.TabIndex = 2;
            // 
            // cboBathCount2
            // 
            cboBathCount2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboBathCount2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboBathCount2.BackColor = System.Drawing.Color.Azure;
            cboBathCount2.FormattingEnabled = true;
            cboBathCount2.Location = new System.Drawing.Point(179, 19);
            cboBathCount2.Name = "cboBathCount2";
            cboBathCount2.Size = new System.Drawing.Size(68, 28);
            cboBathCount2.TabIndex = 1;
            cboBathCount2.Tag = "Half Bathrrom Count";
            cboBathCount2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // lblHalfBathType
            // 
            lblHalfBathType.AutoSize = true;
            lblHalfBathType.Dock = System.Windows.Forms.DockStyle.Top;
            lblHalfBathType.Location = new System.Drawing.Point(0, 0);
            lblHalfBathType.Name = "lblHalfBathType";
            lblHalfBathType.Size = new System.Drawing.Size(128, 20);
            lblHalfBathType.TabIndex = 0;
            lblHalfBathType.Text = "Half or 3/4 Baths";
            // 
            // cboBathType2
            // 
            cboBathType2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            cboBathType2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            cboBathType2.BackColor = System.Drawing.Color.Azure;
            cboBathType2.FormattingEnabled = true;
            cboBathType2.Location = new System.Drawing.Point(3, 20);
            cboBathType2.Name = "cboBathType2";
            cboBathType2.Size = new System.Drawing.Size(174, 28);
            cboBathType2.TabIndex = 0;
            cboBathType2.Tag = "Half Bathroom Type";
            cboBathType2.SelectedIndexChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            cboBathType2.TextChanged += new System.EventHandler(this.CheckControl_TextChanged_Optional);
            // 
            // lblHalfBathCount
            // 
            lblHalfBathCount.AutoSize = true;
            lblHalfBathCount.Location = new System.Drawing.Point(201, -2);
            lblHalfBathCount.Name = "lblHalfBathCount";
            lblHalfBathCount.Size = new System.Drawing.Size(18, 20);
            lblHalfBathCount.TabIndex = 0;
            lblHalfBathCount.Text = "#";
            // 
            // pnlGarages
            // 
            pnlGarages.BackColor = System.Drawing.Color.Wheat;
            pnlGarages.Controls.Add(lstGaragesDelete);
            pnlGarages.Controls.Add(cboGarageCapacity);
            pnlGarages.Controls.Add(lstGarages);
            pnlGarages.Controls.Add(btnRemoveGarage);
            pnlGarages.Controls.Add(btnAddGarage);
            pnlGarages.Controls.Add(txtGarageSqFt);
            pnlGarages.Controls.Add(cboGarageType);
            pnlGarages.Controls.Add(lblGarageSqFt);
            pnlGarages.Controls.Add(lblGarageType);
            pnlGarages.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            pnlGarages.Location = new System.Drawing.Point(3, 59);
            pnlGarages.Name = "pnlGarages";
            pnlGarages.Size = new System.Drawing.Size(864, 74);
            pnlGarages.TabIndex = 3;
            // 
            // lstGaragesDelete
            // 
            lstGaragesDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            lstGaragesDelete.FormattingEnabled = true;
            lstGaragesDelete.Location = new System.Drawing.Point(738, 54);
            lstGaragesDelete.Name = "lstGaragesDelete";
            lstGaragesDelete.Size = new System.Drawing.Size(120, 4);
            lstGaragesDelete.TabIndex = 5;
            lstGaragesDelete.Visible = false;
            // 
            // cboGarageCapacity
            // 
            cboGarageCapacity.BackColor = System.Drawing.Color.Azure;
            cboGarageCapacity.FormattingEnabled = true;
            cboGarageCapacity.Location = new System.Drawing.Point(273, 22);
            cboGarageCapacity.Name = "cboGarageCapacity";
            cboGarageCapacity.Size = new System.Drawing.Size(101, 28);
            cboGarageCapacity.TabIndex = 1;
            cboGarageCapacity.Tag = "Garage Capacity";
            // 
            // lstGarages
            // 
            lstGarages.FormattingEnabled = true;
            lstGarages.ItemHeight = 20;
            lstGarages.Location = new System.Drawing.Point(490, 7);
            lstGarages.Name = "lstGarages";
            lstGarages.Size = new System.Drawing.Size(368, 64);
            lstGarages.TabIndex = 4;
            // 
            // btnRemoveGarage
            // 
            btnRemoveGarage.Location = new System.Drawing.Point(390, 39);
            btnRemoveGarage.Name = "btnRemoveGarage";
            btnRemoveGarage.Size = new System.Drawing.Size(89, 32);
            btnRemoveGarage.TabIndex = 3;
            btnRemoveGarage.Text = "Remove";
            btnRemoveGarage.UseVisualStyleBackColor = true;
            btnRemoveGarage.Click += new System.EventHandler(this.btnRemoveGarage_Click);
            // 
            // btnAddGarage
            // 
            btnAddGarage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnAddGarage.Location = new System.Drawing.Point(390, 3);
            btnAddGarage.Name = "btnAddGarage";
            btnAddGarage.Size = new System.Drawing.Size(89, 30);
            btnAddGarage.TabIndex = 2;
            btnAddGarage.Text = "Add";
            btnAddGarage.UseVisualStyleBackColor = true;
            btnAddGarage.Click += new System.EventHandler(this.btnAddGarage_Click);
            // 
            // txtGarageSqFt
            // 
            txtGarageSqFt.BackColor = System.Drawing.Color.Azure;
            txtGarageSqFt.Location = new System.Drawing.Point(273, 22);
            txtGarageSqFt.Name = "txtGarageSqFt";
            txtGarageSqFt.Size = new System.Drawing.Size(100, 26);
            txtGarageSqFt.TabIndex = 3;
            txtGarageSqFt.Tag = "Garage Square Feet";
            txtGarageSqFt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
            // 
            // cboGarageType
            // 
            cboGarageType.BackColor = System.Drawing.Color.Azure;
            cboGarageType.FormattingEnabled = true;
            cboGarageType.Location = new System.Drawing.Point(3, 22);
            cboGarageType.Name = "cboGarageType";
            cboGarageType.Size = new System.Drawing.Size(256, 28);
            cboGarageType.TabIndex = 0;
            cboGarageType.Tag = "Garage Type";
            cboGarageType.TextChanged += new System.EventHandler(this.CboGarageType_TextChanged);
            // 
            // lblGarageSqFt
            // 
            lblGarageSqFt.AutoSize = true;
            lblGarageSqFt.Location = new System.Drawing.Point(271, 3);
            lblGarageSqFt.Name = "lblGarageSqFt";
            lblGarageSqFt.Size = new System.Drawing.Size(98, 20);
            lblGarageSqFt.TabIndex = 0;
            lblGarageSqFt.Text = "Square Feet";
            // 
            // lblGarageType
            // 
            lblGarageType.AutoSize = true;
            lblGarageType.Location = new System.Drawing.Point(3, 0);
            lblGarageType.Name = "lblGarageType";
            lblGarageType.Size = new System.Drawing.Size(101, 20);
            lblGarageType.TabIndex = 0;
            lblGarageType.Text = "Garage Type";
            // 
            // pnlKitchensBathsGarages
            // 
            pnlKitchensBathsGarages.BackColor = System.Drawing.Color.Gold;
            pnlKitchensBathsGarages.Controls.Add(lblKitchBathGarage);
            pnlKitchensBathsGarages.Dock = System.Windows.Forms.DockStyle.Top;
            pnlKitchensBathsGarages.Location = new System.Drawing.Point(0, 0);
            pnlKitchensBathsGarages.Margin = new System.Windows.Forms.Padding(0);
            pnlKitchensBathsGarages.Name = "pnlKitchensBathsGarages";
            pnlKitchensBathsGarages.Padding = new System.Windows.Forms.Padding(6);
            pnlKitchensBathsGarages.Size = new System.Drawing.Size(1334, 28);
            pnlKitchensBathsGarages.TabIndex = 0;
            // 
            // lblKitchBathGarage
            // 
            lblKitchBathGarage.AutoSize = true;
            lblKitchBathGarage.Dock = System.Windows.Forms.DockStyle.Left;
            lblKitchBathGarage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            lblKitchBathGarage.Location = new System.Drawing.Point(6, 6);
            lblKitchBathGarage.Margin = new System.Windows.Forms.Padding(3);
            lblKitchBathGarage.Name = "lblKitchBathGarage";
            lblKitchBathGarage.Size = new System.Drawing.Size(220, 17);
            lblKitchBathGarage.TabIndex = 0;
            lblKitchBathGarage.Text = "Kitchens, Baths and Garages";
            // 
            // tabPageUnderwriting
            // 
            tabPageUnderwriting.AutoScroll = true;
            tabPageUnderwriting.BackColor = System.Drawing.Color.PowderBlue;
            tabPageUnderwriting.Controls.Add(pnlUnderwritingHide);
            tabPageUnderwriting.Controls.Add(pnlUGAnimals);
            tabPageUnderwriting.Controls.Add(pnlUGConstruction);
            tabPageUnderwriting.Controls.Add(pnlUGLocation);
            tabPageUnderwriting.Controls.Add(pnlUGMisc);
            tabPageUnderwriting.Controls.Add(pnlUGInsured);
            tabPageUnderwriting.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            tabPageUnderwriting.Location = new System.Drawing.Point(4, 22);
            tabPageUnderwriting.Name = "tabPageUnderwriting";
            tabPageUnderwriting.Size = new System.Drawing.Size(1351, 568);
            tabPageUnderwriting.TabIndex = 13;
            tabPageUnderwriting.Text = "Underwriting";
            // 
            // pnlUnderwritingHide
            // 
            pnlUnderwritingHide.Controls.Add(lblUnderwritingHide);
            pnlUnderwritingHide.Controls.Add(chkUGOverEarthquake);
            pnlUnderwritingHide.Controls.Add(chkUGOnCliff);
            pnlUnderwritingHide.Controls.Add(chkUGCrippleWalls);
            pnlUnderwritingHide.Controls.Add(chkUGCrippleWallBraced);
            pnlUnderwritingHide.Controls.Add(chkUGFoundationSecured);
            pnlUnderwritingHide.Location = new System.Drawing.Point(910, 418);
            pnlUnderwritingHide.Name = "pnlUnderwritingHide";
            pnlUnderwritingHide.Size = new System.Drawing.Size(233, 208);
            pnlUnderwritingHide.TabIndex = 5;
            pnlUnderwritingHide.Visible = false;
            // 
            // lblUnderwritingHide
            // 
            lblUnderwritingHide.AutoSize = true;
            lblUnderwritingHide.Location = new System.Drawing.Point(14, 12);
            lblUnderwritingHide.Name = "lblUnderwritingHide";
            lblUnderwritingHide.Size = new System.Drawing.Size(587, 17);
            lblUnderwritingHide.TabIndex = 0;
            lblUnderwritingHide.Text = "These questions were added for Metlife CA but never implemented.  Moved to hidden panel.";
            // 
            // chkUGOverEarthquake
            // 
            chkUGOverEarthquake.AutoSize = true;
            chkUGOverEarthquake.Location = new System.Drawing.Point(12, 60);
            chkUGOverEarthquake.Name = "chkUGOverEarthquake";
            chkUGOverEarthquake.Size = new System.Drawing.Size(659, 21);
            chkUGOverEarthquake.TabIndex = 2;
            chkUGOverEarthquake.Text = "Is the property built over known earthquake faults or within the inundation area of a man-made dam?";
            chkUGOverEarthquake.UseVisualStyleBackColor = true;
            // 
            // chkUGOnCliff
            // 
            chkUGOnCliff.AutoSize = true;
            chkUGOnCliff.Location = new System.Drawing.Point(12, 33);
            chkUGOnCliff.Name = "chkUGOnCliff";
            chkUGOnCliff.Size = new System.Drawing.Size(488, 21);
            chkUGOnCliff.TabIndex = 1;
            chkUGOnCliff.Text = "Is the property built on landfills, cliffs, ridges, bluffs, piers, pilings or stilts?";
            chkUGOnCliff.UseVisualStyleBackColor = true;
            // 
            // chkUGCrippleWalls
            // 
            chkUGCrippleWalls.AutoSize = true;
            chkUGCrippleWalls.Location = new System.Drawing.Point(12, 114);
            chkUGCrippleWalls.Name = "chkUGCrippleWalls";
            chkUGCrippleWalls.Size = new System.Drawing.Size(264, 21);
            chkUGCrippleWalls.TabIndex = 4;
            chkUGCrippleWalls.Text = "Does the property have cripple walls?";
            chkUGCrippleWalls.UseVisualStyleBackColor = true;
            chkUGCrippleWalls.CheckedChanged += new System.EventHandler(this.chkUGCrippleWalls_CheckedChanged);
            // 
            // chkUGCrippleWallBraced
            // 
            chkUGCrippleWallBraced.AutoSize = true;
            chkUGCrippleWallBraced.Enabled = false;
            chkUGCrippleWallBraced.Location = new System.Drawing.Point(17, 146);
            chkUGCrippleWallBraced.Name = "chkUGCrippleWallBraced";
            chkUGCrippleWallBraced.Size = new System.Drawing.Size(420, 21);
            chkUGCrippleWallBraced.TabIndex = 5;
            chkUGCrippleWallBraced.Text = "If yes, are the Cripple walls braced with plywood or equivalent?";
            chkUGCrippleWallBraced.UseVisualStyleBackColor = true;
            // 
            // chkUGFoundationSecured
            // 
            chkUGFoundationSecured.AutoSize = true;
            chkUGFoundationSecured.Location = new System.Drawing.Point(12, 87);
            chkUGFoundationSecured.Name = "chkUGFoundationSecured";
            chkUGFoundationSecured.Size = new System.Drawing.Size(299, 21);
            chkUGFoundationSecured.TabIndex = 3;
            chkUGFoundationSecured.Text = "Is dwelling NOT secured to the foundation?";
            chkUGFoundationSecured.UseVisualStyleBackColor = true;
            // 
            // pnlUGAnimals
            // 
            pnlUGAnimals.BackColor = System.Drawing.Color.Wheat;
            pnlUGAnimals.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            pnlUGAnimals.Controls.Add(pnlUGAnimalHeader);
            pnlUGAnimals.Controls.Add(txtExoticAnimalDesc);
            pnlUGAnimals.Controls.Add(txtFarmAnimalDesc);
            pnlUGAnimals.Controls.Add(lblExoticAnimalDesc);
            pnlUGAnimals.Controls.Add(lblFarmAnimalDesc);
            pnlUGAnimals.Controls.Add(chkUGExoticAnimals);
            pnlUGAnimals.Controls.Add(pnlUGDogBreed);
            pnlUGAnimals.Controls.Add(chkUGDogWithBiteHistory);
            pnlUGAnimals.Controls.Add(chkUGFarmAnimals);
            pnlUGAnimals.Controls.Add(chkUGViciousDog);
            pnlUGAnimals.Location = new System.Drawing.Point(8, 667);
            pnlUGAnimals.Name = "pnlUGAnimals";
            pnlUGAnimals.Size = new System.Drawing.Size(883, 188);
            pnlUGAnimals.TabIndex = 3;
            // 
            // pnlUGAnimalHeader
            // 
            pnlUGAnimalHeader.BackColor = System.Drawing.Color.DodgerBlue;
            pnlUGAnimalHeader.Controls.Add(lblUGAnimals);
            pnlUGAnimalHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnlUGAnimalHeader.Location = new System.Drawing.Point(0, 0);
            pnlUGAnimalHeader.Name = "pnlUGAnimalHeader";
            pnlUGAnimalHeader.Size = new System.Drawing.Size(881, 27);
            pnlUGAnimalHeader.TabIndex = 0;
            // 
            // lblUGAnimals
            // 
            lblUGAnimals.AutoSize = true;
            lblUGAnimals.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            lblUGAnimals.ForeColor = System.Drawing.Color.White;
            lblUGAnimals.Location = new System.Drawing.Point(7, 0);
            lblUGAnimals.Name = "lblUGAnimals";
            lblUGAnimals.Size = new System.Drawing.Size(113, 17);
            lblUGAnimals.TabIndex = 0;
            lblUGAnimals.Text = "Dog / Animals:";
            // 
            // txtExoticAnimalDesc
            // 
            txtExoticAnimalDesc.BackColor = System.Drawing.Color.Azure;
            txtExoticAnimalDesc.Enabled = false;
            txtExoticAnimalDesc.Location = new System.Drawing.Point(298, 155);
            txtExoticAnimalDesc.Name = "txtExoticAnimalDesc";
            txtExoticAnimalDesc.Size = new System.Drawing.Size(315, 23);
            txtExoticAnimalDesc.TabIndex = 8;
            // 
            // txtFarmAnimalDesc
            // 
            txtFarmAnimalDesc.BackColor = System.Drawing.Color.Azure;
            txtFarmAnimalDesc.Enabled = false;
            txtFarmAnimalDesc.Location = new System.Drawing.Point(298, 112);
            txtFarmAnimalDesc.Name = "txtFarmAnimalDesc";
            txtFarmAnimalDesc.Size = new System.Drawing.Size(315, 23);
            txtFarmAnimalDesc.TabIndex = 5;
            // 
            // lblExoticAnimalDesc
            // 
            lblExoticAnimalDesc.AutoSize = true;
            lblExoticAnimalDesc.Enabled = false;
            lblExoticAnimalDesc.Location = new System.Drawing.Point(46, 161);
            lblExoticAnimalDesc.Name = "lblExoticAnimalDesc";
            lblExoticAnimalDesc.Size = new System.Drawing.Size(224, 17);
            lblExoticAnimalDesc.TabIndex = 7;
            lblExoticAnimalDesc.Text = "If yes, what kind of exotic animals?";
            // 
            // lblFarmAnimalDesc
            // 
            lblFarmAnimalDesc.AutoSize = true;
            lblFarmAnimalDesc.Enabled = false;
            lblFarmAnimalDesc.Location = new System.Drawing.Point(46, 115);
        }
    }
}
