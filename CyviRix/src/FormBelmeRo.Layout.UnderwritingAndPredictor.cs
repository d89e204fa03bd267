/*
 * Lays out the underwriting question panels and the Predictor and Run Quotes tab pages, setting
 * position, size, text and defaults and wiring event handlers; several numeric text boxes share
 * the IntegerOnly key filter.
 */
#region Using Directives

using Microsoft.CSharp;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using RestSharp;
using System;
using System.Data;
using System.Diagnostics;
using System.Net.Http;
using System.Web;

using System.CodeDom;
using System.Configuration;
using System.Collections.Generic;
using System.Dynamic;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using static System.Math;
using System.Web.Services.Description;
using System.Security.Cryptography.X509Certificates;
using DataTable = System.Data.DataTable;

#endregion Using Directives

namespace CyviRix
{
	public partial class FormBelmeRo : Form
	{
		/// <summary>
		/// Every control it touches must already exist, or the first property set throws
		/// NullReferenceException. The three local cell styles serve only dgvPredictor. The
		/// Predictor limits start at their defaults: the range slider at its maximum of 3 and the
		/// zip match length at 5 within 2 to 5.
		/// </summary>
		private void InitializeComponentPart14()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			// 
			// lblFarmAnimalDesc
			// 
			this.lblFarmAnimalDesc.Name = "lblFarmAnimalDesc";
			this.lblFarmAnimalDesc.Size = new System.Drawing.Size(216, 17);
			this.lblFarmAnimalDesc.TabIndex = 4;
			this.lblFarmAnimalDesc.Text = "If yes, what kind of farm animals?";
			// 
			// chkUGExoticAnimals
			// 
			this.chkUGExoticAnimals.AutoSize = true;
			this.chkUGExoticAnimals.Location = new System.Drawing.Point(23, 137);
			this.chkUGExoticAnimals.Name = "chkUGExoticAnimals";
			this.chkUGExoticAnimals.Size = new System.Drawing.Size(213, 21);
			this.chkUGExoticAnimals.TabIndex = 6;
			this.chkUGExoticAnimals.Text = "Are there any exotic animals?";
			this.chkUGExoticAnimals.UseVisualStyleBackColor = true;
			this.chkUGExoticAnimals.CheckedChanged += new System.EventHandler(this.chkUGExoticAnimals_CheckedChanged);
			// 
			// pnlUGDogBreed
			// 
			this.pnlUGDogBreed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlUGDogBreed.Controls.Add(this.chkThisDogHasBitten);
			this.pnlUGDogBreed.Controls.Add(this.lstDogBreeds);
			this.pnlUGDogBreed.Controls.Add(this.btnRemoveDogBreed);
			this.pnlUGDogBreed.Controls.Add(this.btnAddDogBreed);
			this.pnlUGDogBreed.Controls.Add(this.cboDogBreeds);
			this.pnlUGDogBreed.Controls.Add(this.lblDogBreeds);
			this.pnlUGDogBreed.Location = new System.Drawing.Point(298, 31);
			this.pnlUGDogBreed.Name = "pnlUGDogBreed";
			this.pnlUGDogBreed.Size = new System.Drawing.Size(580, 75);
			this.pnlUGDogBreed.TabIndex = 9;
			// 
			// chkThisDogHasBitten
			// 
			this.chkThisDogHasBitten.AutoSize = true;
			this.chkThisDogHasBitten.Location = new System.Drawing.Point(9, 48);
			this.chkThisDogHasBitten.Name = "chkThisDogHasBitten";
			this.chkThisDogHasBitten.Size = new System.Drawing.Size(153, 21);
			this.chkThisDogHasBitten.TabIndex = 2;
			this.chkThisDogHasBitten.Text = "Dog has bite history";
			this.chkThisDogHasBitten.UseVisualStyleBackColor = true;
			// 
			// lstDogBreeds
			// 
			this.lstDogBreeds.FormattingEnabled = true;
			this.lstDogBreeds.ItemHeight = 16;
			this.lstDogBreeds.Location = new System.Drawing.Point(314, 0);
			this.lstDogBreeds.Name = "lstDogBreeds";
			this.lstDogBreeds.Size = new System.Drawing.Size(261, 68);
			this.lstDogBreeds.TabIndex = 5;
			// 
			// btnRemoveDogBreed
			// 
			this.btnRemoveDogBreed.Location = new System.Drawing.Point(233, 37);
			this.btnRemoveDogBreed.Name = "btnRemoveDogBreed";
			this.btnRemoveDogBreed.Size = new System.Drawing.Size(75, 28);
			this.btnRemoveDogBreed.TabIndex = 4;
			this.btnRemoveDogBreed.Text = "Remove";
			this.btnRemoveDogBreed.UseVisualStyleBackColor = true;
			this.btnRemoveDogBreed.Click += new System.EventHandler(this.btnRemoveDogBreed_Click);
			// 
			// btnAddDogBreed
			// 
			this.btnAddDogBreed.Location = new System.Drawing.Point(233, 4);
			this.btnAddDogBreed.Name = "btnAddDogBreed";
			this.btnAddDogBreed.Size = new System.Drawing.Size(75, 27);
			this.btnAddDogBreed.TabIndex = 3;
			this.btnAddDogBreed.Text = "Add";
			this.btnAddDogBreed.UseVisualStyleBackColor = true;
			this.btnAddDogBreed.Click += new System.EventHandler(this.btnAddDogBreed_Click);
			// 
			// cboDogBreeds
			// 
			this.cboDogBreeds.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.cboDogBreeds.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
			this.cboDogBreeds.BackColor = System.Drawing.Color.Azure;
			this.cboDogBreeds.FormattingEnabled = true;
			this.cboDogBreeds.IntegralHeight = false;
			this.cboDogBreeds.Location = new System.Drawing.Point(3, 23);
			this.cboDogBreeds.Name = "cboDogBreeds";
			this.cboDogBreeds.Size = new System.Drawing.Size(224, 24);
			this.cboDogBreeds.TabIndex = 1;
			this.cboDogBreeds.TextUpdate += new System.EventHandler(this.cboDogBreeds_TextUpdate);
			this.cboDogBreeds.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboDogBreeds_KeyPress);
			this.cboDogBreeds.Leave += new System.EventHandler(this.cboDogBreeds_Leave);
			// 
			// lblDogBreeds
			// 
			this.lblDogBreeds.AutoSize = true;
			this.lblDogBreeds.Location = new System.Drawing.Point(3, 4);
			this.lblDogBreeds.Name = "lblDogBreeds";
			this.lblDogBreeds.Size = new System.Drawing.Size(83, 17);
			this.lblDogBreeds.TabIndex = 0;
			this.lblDogBreeds.Text = "Dog Breeds";
			// 
			// chkUGDogWithBiteHistory
			// 
			this.chkUGDogWithBiteHistory.AutoSize = true;
			this.chkUGDogWithBiteHistory.Location = new System.Drawing.Point(23, 31);
			this.chkUGDogWithBiteHistory.Name = "chkUGDogWithBiteHistory";
			this.chkUGDogWithBiteHistory.Size = new System.Drawing.Size(269, 21);
			this.chkUGDogWithBiteHistory.TabIndex = 1;
			this.chkUGDogWithBiteHistory.Text = "Are there any dogs with a bite history?";
			this.chkUGDogWithBiteHistory.UseVisualStyleBackColor = true;
			// 
			// chkUGFarmAnimals
			// 
			this.chkUGFarmAnimals.AutoSize = true;
			this.chkUGFarmAnimals.Location = new System.Drawing.Point(23, 91);
			this.chkUGFarmAnimals.Name = "chkUGFarmAnimals";
			this.chkUGFarmAnimals.Size = new System.Drawing.Size(205, 21);
			this.chkUGFarmAnimals.TabIndex = 3;
			this.chkUGFarmAnimals.Text = "Are there any farm animals?";
			this.chkUGFarmAnimals.UseVisualStyleBackColor = true;
			this.chkUGFarmAnimals.CheckedChanged += new System.EventHandler(this.chkUGFarmAnimals_CheckedChanged);
			// 
			// chkUGViciousDog
			// 
			this.chkUGViciousDog.AutoSize = true;
			this.chkUGViciousDog.Location = new System.Drawing.Point(23, 61);
			this.chkUGViciousDog.Name = "chkUGViciousDog";
			this.chkUGViciousDog.Size = new System.Drawing.Size(203, 21);
			this.chkUGViciousDog.TabIndex = 2;
			this.chkUGViciousDog.Text = "Are there any vicious dogs?";
			this.chkUGViciousDog.UseVisualStyleBackColor = true;
			// 
			// pnlUGConstruction
			// 
			this.pnlUGConstruction.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlUGConstruction.BackColor = System.Drawing.Color.Wheat;
			this.pnlUGConstruction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlUGConstruction.Controls.Add(this.chkUGFireViolations);
			this.pnlUGConstruction.Controls.Add(this.chkUGOilStorageTank);
			this.pnlUGConstruction.Controls.Add(this.txtUGElectricAmps);
			this.pnlUGConstruction.Controls.Add(this.lblUGAmps);
			this.pnlUGConstruction.Controls.Add(this.chkUGCircuitBreakerType);
			this.pnlUGConstruction.Controls.Add(this.pnlUGConstructionHeader);
			this.pnlUGConstruction.Controls.Add(this.chkUGWaterHeaterSecured);
			this.pnlUGConstruction.Controls.Add(this.chkUGGargageConverted);
			this.pnlUGConstruction.Controls.Add(this.chkUGPropertyConverted);
			this.pnlUGConstruction.Controls.Add(this.chkUGExistingDamage);
			this.pnlUGConstruction.Location = new System.Drawing.Point(8, 392);
			this.pnlUGConstruction.Name = "pnlUGConstruction";
			this.pnlUGConstruction.Size = new System.Drawing.Size(882, 269);
			this.pnlUGConstruction.TabIndex = 2;
			// 
			// chkUGFireViolations
			// 
			this.chkUGFireViolations.AutoSize = true;
			this.chkUGFireViolations.Location = new System.Drawing.Point(23, 65);
			this.chkUGFireViolations.Name = "chkUGFireViolations";
			this.chkUGFireViolations.Size = new System.Drawing.Size(323, 21);
			this.chkUGFireViolations.TabIndex = 2;
			this.chkUGFireViolations.Text = "Are there any uncorrected fire code violations?";
			this.chkUGFireViolations.UseVisualStyleBackColor = true;
			// 
			// chkUGOilStorageTank
			// 
			this.chkUGOilStorageTank.AutoSize = true;
			this.chkUGOilStorageTank.Location = new System.Drawing.Point(24, 232);
			this.chkUGOilStorageTank.Name = "chkUGOilStorageTank";
			this.chkUGOilStorageTank.Size = new System.Drawing.Size(528, 21);
			this.chkUGOilStorageTank.TabIndex = 10;
			this.chkUGOilStorageTank.Text = "Is there an active or abandoned underground oil storage tank on the premises?";
			this.chkUGOilStorageTank.UseVisualStyleBackColor = true;
			// 
			// txtUGElectricAmps
			// 
			this.txtUGElectricAmps.BackColor = System.Drawing.Color.Azure;
			this.txtUGElectricAmps.Location = new System.Drawing.Point(199, 115);
			this.txtUGElectricAmps.Name = "txtUGElectricAmps";
			this.txtUGElectricAmps.Size = new System.Drawing.Size(100, 23);
			this.txtUGElectricAmps.TabIndex = 6;
			this.txtUGElectricAmps.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
			// 
			// lblUGAmps
			// 
			this.lblUGAmps.AutoSize = true;
			this.lblUGAmps.Location = new System.Drawing.Point(42, 118);
			this.lblUGAmps.Name = "lblUGAmps";
			this.lblUGAmps.Size = new System.Drawing.Size(140, 17);
			this.lblUGAmps.TabIndex = 5;
			this.lblUGAmps.Text = "Electric Circuit Amps:";
			// 
			// chkUGCircuitBreakerType
			// 
			this.chkUGCircuitBreakerType.AutoSize = true;
			this.chkUGCircuitBreakerType.Location = new System.Drawing.Point(23, 92);
			this.chkUGCircuitBreakerType.Name = "chkUGCircuitBreakerType";
			this.chkUGCircuitBreakerType.Size = new System.Drawing.Size(826, 21);
			this.chkUGCircuitBreakerType.TabIndex = 4;
			this.chkUGCircuitBreakerType.Text = "Does the home have an electric panel or circuit breaker built by Challenger, Federal Pacific, GTE-Sylvania, Kearney or Zinsco?";
			this.chkUGCircuitBreakerType.UseVisualStyleBackColor = true;
			// 
			// pnlUGConstructionHeader
			// 
			this.pnlUGConstructionHeader.BackColor = System.Drawing.Color.DodgerBlue;
			this.pnlUGConstructionHeader.Controls.Add(this.lblUGConstruction);
			this.pnlUGConstructionHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlUGConstructionHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlUGConstructionHeader.Name = "pnlUGConstructionHeader";
			this.pnlUGConstructionHeader.Size = new System.Drawing.Size(880, 33);
			this.pnlUGConstructionHeader.TabIndex = 0;
			// 
			// lblUGConstruction
			// 
			this.lblUGConstruction.AutoSize = true;
			this.lblUGConstruction.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.lblUGConstruction.ForeColor = System.Drawing.Color.White;
			this.lblUGConstruction.Location = new System.Drawing.Point(6, 1);
			this.lblUGConstruction.Name = "lblUGConstruction";
			this.lblUGConstruction.Size = new System.Drawing.Size(154, 17);
			this.lblUGConstruction.TabIndex = 0;
			this.lblUGConstruction.Text = "Construction Details";
			// 
			// chkUGWaterHeaterSecured
			// 
			this.chkUGWaterHeaterSecured.AutoSize = true;
			this.chkUGWaterHeaterSecured.Location = new System.Drawing.Point(23, 205);
			this.chkUGWaterHeaterSecured.Name = "chkUGWaterHeaterSecured";
			this.chkUGWaterHeaterSecured.Size = new System.Drawing.Size(356, 21);
			this.chkUGWaterHeaterSecured.TabIndex = 9;
			this.chkUGWaterHeaterSecured.Text = "Is the Water Heater NOT secured to building frame?";
			this.chkUGWaterHeaterSecured.UseVisualStyleBackColor = true;
			// 
			// chkUGGargageConverted
			// 
			this.chkUGGargageConverted.AutoSize = true;
			this.chkUGGargageConverted.Location = new System.Drawing.Point(23, 169);
			this.chkUGGargageConverted.Name = "chkUGGargageConverted";
			this.chkUGGargageConverted.Size = new System.Drawing.Size(704, 21);
			this.chkUGGargageConverted.TabIndex = 8;
			this.chkUGGargageConverted.Text = "Has the dwelling been renovated to totally eliminate a garage area by converting the area into living space?";
			this.chkUGGargageConverted.UseVisualStyleBackColor = true;
			// 
			// chkUGPropertyConverted
			// 
			this.chkUGPropertyConverted.AutoSize = true;
			this.chkUGPropertyConverted.Location = new System.Drawing.Point(23, 142);
			this.chkUGPropertyConverted.Name = "chkUGPropertyConverted";
			this.chkUGPropertyConverted.Size = new System.Drawing.Size(672, 21);
			this.chkUGPropertyConverted.TabIndex = 7;
			this.chkUGPropertyConverted.Text = "Was the property originally built for other purposes and then later converted to a residential property? ";
			this.chkUGPropertyConverted.UseVisualStyleBackColor = true;
			// 
			// chkUGExistingDamage
			// 
			this.chkUGExistingDamage.AutoSize = true;
			this.chkUGExistingDamage.Location = new System.Drawing.Point(23, 38);
			this.chkUGExistingDamage.Name = "chkUGExistingDamage";
			this.chkUGExistingDamage.Size = new System.Drawing.Size(419, 21);
			this.chkUGExistingDamage.TabIndex = 1;
			this.chkUGExistingDamage.Text = "Is there any pre-existing / unrepaired damage to the property?";
			this.chkUGExistingDamage.UseVisualStyleBackColor = true;
			// 
			// pnlUGLocation
			// 
			this.pnlUGLocation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlUGLocation.BackColor = System.Drawing.Color.Wheat;
			this.pnlUGLocation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlUGLocation.Controls.Add(this.chkUGForSale);
			this.pnlUGLocation.Controls.Add(this.chkUGForeclosure);
			this.pnlUGLocation.Controls.Add(this.chkUGOverWater);
			this.pnlUGLocation.Controls.Add(this.chkUGSinkholeActivity);
			this.pnlUGLocation.Controls.Add(this.chkUGNearIndustrial);
			this.pnlUGLocation.Controls.Add(this.chkUGNotVisible);
			this.pnlUGLocation.Controls.Add(this.chkUGMoreThan5Acres);
			this.pnlUGLocation.Controls.Add(this.pnlUGLocationHeader);
			this.pnlUGLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.pnlUGLocation.Location = new System.Drawing.Point(8, 158);
			this.pnlUGLocation.Name = "pnlUGLocation";
			this.pnlUGLocation.Size = new System.Drawing.Size(882, 228);
			this.pnlUGLocation.TabIndex = 1;
			// 
			// chkUGForSale
			// 
			this.chkUGForSale.AutoSize = true;
			this.chkUGForSale.Location = new System.Drawing.Point(20, 145);
			this.chkUGForSale.Name = "chkUGForSale";
			this.chkUGForSale.Size = new System.Drawing.Size(159, 21);
			this.chkUGForSale.TabIndex = 5;
			this.chkUGForSale.Text = "Is the home for sale?";
			this.chkUGForSale.UseVisualStyleBackColor = true;
			// 
			// chkUGForeclosure
			// 
			this.chkUGForeclosure.AutoSize = true;
			this.chkUGForeclosure.Location = new System.Drawing.Point(20, 172);
			this.chkUGForeclosure.Name = "chkUGForeclosure";
			this.chkUGForeclosure.Size = new System.Drawing.Size(634, 21);
			this.chkUGForeclosure.TabIndex = 6;
			this.chkUGForeclosure.Text = "Was the home purchased from or currently in foreclosure, short sale, or previously bank owned?";
			this.chkUGForeclosure.UseVisualStyleBackColor = true;
			// 
			// chkUGOverWater
			// 
			this.chkUGOverWater.AutoSize = true;
			this.chkUGOverWater.Location = new System.Drawing.Point(21, 64);
			this.chkUGOverWater.Name = "chkUGOverWater";
			this.chkUGOverWater.Size = new System.Drawing.Size(208, 21);
			this.chkUGOverWater.TabIndex = 2;
			this.chkUGOverWater.Text = "Is the home built over water?";
			this.chkUGOverWater.UseVisualStyleBackColor = true;
			// 
			// chkUGSinkholeActivity
			// 
			this.chkUGSinkholeActivity.AutoSize = true;
			this.chkUGSinkholeActivity.Location = new System.Drawing.Point(20, 202);
			this.chkUGSinkholeActivity.Name = "chkUGSinkholeActivity";
			this.chkUGSinkholeActivity.Size = new System.Drawing.Size(302, 21);
			this.chkUGSinkholeActivity.TabIndex = 7;
			this.chkUGSinkholeActivity.Text = "Has the property had any Sinkhole Activity?";
			this.chkUGSinkholeActivity.UseVisualStyleBackColor = true;
			// 
			// chkUGNearIndustrial
			// 
			this.chkUGNearIndustrial.AutoSize = true;
			this.chkUGNearIndustrial.Location = new System.Drawing.Point(20, 118);
			this.chkUGNearIndustrial.Name = "chkUGNearIndustrial";
			this.chkUGNearIndustrial.Size = new System.Drawing.Size(426, 21);
			this.chkUGNearIndustrial.TabIndex = 4;
			this.chkUGNearIndustrial.Text = "Is the property located within 100 feet of an Industrial Location?";
			this.chkUGNearIndustrial.UseVisualStyleBackColor = true;
			// 
			// chkUGNotVisible
			// 
			this.chkUGNotVisible.AutoSize = true;
			this.chkUGNotVisible.Location = new System.Drawing.Point(20, 91);
			this.chkUGNotVisible.Name = "chkUGNotVisible";
			this.chkUGNotVisible.Size = new System.Drawing.Size(286, 21);
			this.chkUGNotVisible.TabIndex = 3;
			this.chkUGNotVisible.Text = "Is the property NOT visible to neighbors?";
			this.chkUGNotVisible.UseVisualStyleBackColor = true;
			// 
			// chkUGMoreThan5Acres
			// 
			this.chkUGMoreThan5Acres.AutoSize = true;
			this.chkUGMoreThan5Acres.Location = new System.Drawing.Point(21, 37);
			this.chkUGMoreThan5Acres.Name = "chkUGMoreThan5Acres";
			this.chkUGMoreThan5Acres.Size = new System.Drawing.Size(315, 21);
			this.chkUGMoreThan5Acres.TabIndex = 1;
			this.chkUGMoreThan5Acres.Text = "Is the property located on more than 5 acres?";
			this.chkUGMoreThan5Acres.UseVisualStyleBackColor = true;
			// 
			// pnlUGLocationHeader
			// 
			this.pnlUGLocationHeader.BackColor = System.Drawing.Color.DodgerBlue;
			this.pnlUGLocationHeader.Controls.Add(this.lblUQLocationHeader);
			this.pnlUGLocationHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlUGLocationHeader.ForeColor = System.Drawing.Color.White;
			this.pnlUGLocationHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlUGLocationHeader.Name = "pnlUGLocationHeader";
			this.pnlUGLocationHeader.Size = new System.Drawing.Size(880, 28);
			this.pnlUGLocationHeader.TabIndex = 0;
			// 
			// lblUQLocationHeader
			// 
			this.lblUQLocationHeader.AutoSize = true;
			this.lblUQLocationHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.lblUQLocationHeader.Location = new System.Drawing.Point(3, 0);
			this.lblUQLocationHeader.Name = "lblUQLocationHeader";
			this.lblUQLocationHeader.Size = new System.Drawing.Size(202, 17);
			this.lblUQLocationHeader.TabIndex = 0;
			this.lblUQLocationHeader.Text = "Property Location / Details";
			// 
			// pnlUGMisc
			// 
			this.pnlUGMisc.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlUGMisc.BackColor = System.Drawing.Color.Wheat;
			this.pnlUGMisc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlUGMisc.Controls.Add(this.pnlUGMiscHeader);
			this.pnlUGMisc.Controls.Add(this.chkUGUnoccupied8Weeks);
			this.pnlUGMisc.Controls.Add(this.chkUGRented);
			this.pnlUGMisc.Controls.Add(this.chkUGAbandonedVehicle);
			this.pnlUGMisc.Controls.Add(this.chkUGSkateboardRamp);
			this.pnlUGMisc.Controls.Add(this.chkUGTrampoline);
			this.pnlUGMisc.Controls.Add(this.chkUGRoommatesBoarders);
			this.pnlUGMisc.Controls.Add(this.chkUGDomesticEmployee);
			this.pnlUGMisc.Location = new System.Drawing.Point(8, 861);
			this.pnlUGMisc.Name = "pnlUGMisc";
			this.pnlUGMisc.Size = new System.Drawing.Size(884, 151);
			this.pnlUGMisc.TabIndex = 4;
			// 
			// pnlUGMiscHeader
			// 
			this.pnlUGMiscHeader.BackColor = System.Drawing.Color.DodgerBlue;
			this.pnlUGMiscHeader.Controls.Add(this.lblUGMiscGHeader);
			this.pnlUGMiscHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlUGMiscHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlUGMiscHeader.Name = "pnlUGMiscHeader";
			this.pnlUGMiscHeader.Size = new System.Drawing.Size(882, 35);
			this.pnlUGMiscHeader.TabIndex = 0;
			// 
			// lblUGMiscGHeader
			// 
			this.lblUGMiscGHeader.AutoSize = true;
			this.lblUGMiscGHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.lblUGMiscGHeader.ForeColor = System.Drawing.Color.White;
			this.lblUGMiscGHeader.Location = new System.Drawing.Point(4, 0);
			this.lblUGMiscGHeader.Name = "lblUGMiscGHeader";
			this.lblUGMiscGHeader.Size = new System.Drawing.Size(110, 17);
			this.lblUGMiscGHeader.TabIndex = 0;
			this.lblUGMiscGHeader.Text = "Miscellaneous";
			// 
			// chkUGUnoccupied8Weeks
			// 
			this.chkUGUnoccupied8Weeks.AutoSize = true;
			this.chkUGUnoccupied8Weeks.Location = new System.Drawing.Point(509, 125);
			this.chkUGUnoccupied8Weeks.Name = "chkUGUnoccupied8Weeks";
			this.chkUGUnoccupied8Weeks.Size = new System.Drawing.Size(353, 21);
			this.chkUGUnoccupied8Weeks.TabIndex = 7;
			this.chkUGUnoccupied8Weeks.Text = "Property Unoccupied by Owner for 8 weeks or more";
			this.chkUGUnoccupied8Weeks.UseVisualStyleBackColor = true;
			// 
			// chkUGRented
			// 
			this.chkUGRented.AutoSize = true;
			this.chkUGRented.Location = new System.Drawing.Point(282, 125);
			this.chkUGRented.Name = "chkUGRented";
			this.chkUGRented.Size = new System.Drawing.Size(215, 21);
			this.chkUGRented.TabIndex = 6;
			this.chkUGRented.Text = "Property ever Rented / Sublet";
			this.chkUGRented.UseVisualStyleBackColor = true;
			this.chkUGRented.CheckedChanged += new System.EventHandler(this.chkUGRented_CheckedChanged);
			// 
			// chkUGAbandonedVehicle
			// 
			this.chkUGAbandonedVehicle.AutoSize = true;
			this.chkUGAbandonedVehicle.Location = new System.Drawing.Point(24, 71);
			this.chkUGAbandonedVehicle.Name = "chkUGAbandonedVehicle";
			this.chkUGAbandonedVehicle.Size = new System.Drawing.Size(680, 21);
			this.chkUGAbandonedVehicle.TabIndex = 2;
			this.chkUGAbandonedVehicle.Text = "Are any abandoned, non-operational, not regularly used, or commercial vehicles stored at this location?";
			this.chkUGAbandonedVehicle.UseVisualStyleBackColor = true;
			// 
			// chkUGSkateboardRamp
			// 
			this.chkUGSkateboardRamp.AutoSize = true;
			this.chkUGSkateboardRamp.Location = new System.Drawing.Point(134, 125);
			this.chkUGSkateboardRamp.Name = "chkUGSkateboardRamp";
			this.chkUGSkateboardRamp.Size = new System.Drawing.Size(136, 21);
			this.chkUGSkateboardRamp.TabIndex = 5;
			this.chkUGSkateboardRamp.Text = "Skateboard ramp";
			this.chkUGSkateboardRamp.UseVisualStyleBackColor = true;
			// 
			// chkUGTrampoline
			// 
			this.chkUGTrampoline.AutoSize = true;
			this.chkUGTrampoline.Location = new System.Drawing.Point(24, 125);
			this.chkUGTrampoline.Name = "chkUGTrampoline";
			this.chkUGTrampoline.Size = new System.Drawing.Size(98, 21);
			this.chkUGTrampoline.TabIndex = 4;
			this.chkUGTrampoline.Text = "Trampoline";
			this.chkUGTrampoline.UseVisualStyleBackColor = true;
			// 
			// chkUGRoommatesBoarders
			// 
			this.chkUGRoommatesBoarders.AutoSize = true;
			this.chkUGRoommatesBoarders.Location = new System.Drawing.Point(24, 98);
			this.chkUGRoommatesBoarders.Name = "chkUGRoommatesBoarders";
			this.chkUGRoommatesBoarders.Size = new System.Drawing.Size(694, 21);
			this.chkUGRoommatesBoarders.TabIndex = 3;
			this.chkUGRoommatesBoarders.Text = "Are there any roommates or boarders in the home and/or is home used as a rooming or boarding house? ";
			this.chkUGRoommatesBoarders.UseVisualStyleBackColor = true;
			// 
			// chkUGDomesticEmployee
			// 
			this.chkUGDomesticEmployee.AutoSize = true;
			this.chkUGDomesticEmployee.Location = new System.Drawing.Point(24, 44);
			this.chkUGDomesticEmployee.Name = "chkUGDomesticEmployee";
			this.chkUGDomesticEmployee.Size = new System.Drawing.Size(477, 21);
			this.chkUGDomesticEmployee.TabIndex = 1;
			this.chkUGDomesticEmployee.Text = "Are there any domestic employees working more than 10 hours / week?";
			this.chkUGDomesticEmployee.UseVisualStyleBackColor = true;
			// 
			// pnlUGInsured
			// 
			this.pnlUGInsured.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlUGInsured.BackColor = System.Drawing.Color.Wheat;
			this.pnlUGInsured.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlUGInsured.Controls.Add(this.txtUGBankruptcyYears);
			this.pnlUGInsured.Controls.Add(this.lblUGBankruptcyYears);
			this.pnlUGInsured.Controls.Add(this.chkUGConviction);
			this.pnlUGInsured.Controls.Add(this.chkUGInsuranceCanceled);
			this.pnlUGInsured.Controls.Add(this.chkUGBankruptcy);
			this.pnlUGInsured.Controls.Add(this.pnlUGInsuredHeader);
			this.pnlUGInsured.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.pnlUGInsured.Location = new System.Drawing.Point(8, 13);
			this.pnlUGInsured.Name = "pnlUGInsured";
			this.pnlUGInsured.Size = new System.Drawing.Size(883, 140);
			this.pnlUGInsured.TabIndex = 0;
			// 
			// txtUGBankruptcyYears
			// 
			this.txtUGBankruptcyYears.BackColor = System.Drawing.Color.Azure;
			this.txtUGBankruptcyYears.Enabled = false;
			this.txtUGBankruptcyYears.Location = new System.Drawing.Point(405, 62);
			this.txtUGBankruptcyYears.Name = "txtUGBankruptcyYears";
			this.txtUGBankruptcyYears.Size = new System.Drawing.Size(100, 23);
			this.txtUGBankruptcyYears.TabIndex = 3;
			// 
			// lblUGBankruptcyYears
			// 
			this.lblUGBankruptcyYears.AutoSize = true;
			this.lblUGBankruptcyYears.Enabled = false;
			this.lblUGBankruptcyYears.Location = new System.Drawing.Point(41, 65);
			this.lblUGBankruptcyYears.Name = "lblUGBankruptcyYears";
			this.lblUGBankruptcyYears.Size = new System.Drawing.Size(363, 17);
			this.lblUGBankruptcyYears.TabIndex = 2;
			this.lblUGBankruptcyYears.Text = "If yes, what was the year of the most recent occurrence?";
			// 
			// chkUGConviction
			// 
			this.chkUGConviction.AutoSize = true;
			this.chkUGConviction.Location = new System.Drawing.Point(21, 114);
			this.chkUGConviction.Name = "chkUGConviction";
			this.chkUGConviction.Size = new System.Drawing.Size(349, 21);
			this.chkUGConviction.TabIndex = 5;
			this.chkUGConviction.Text = "Does the insured have a prior felony or conviction?";
			this.chkUGConviction.UseVisualStyleBackColor = true;
			// 
			// chkUGInsuranceCanceled
			// 
			this.chkUGInsuranceCanceled.AutoSize = true;
			this.chkUGInsuranceCanceled.Location = new System.Drawing.Point(21, 87);
			this.chkUGInsuranceCanceled.Name = "chkUGInsuranceCanceled";
			this.chkUGInsuranceCanceled.Size = new System.Drawing.Size(502, 21);
			this.chkUGInsuranceCanceled.TabIndex = 4;
			this.chkUGInsuranceCanceled.Text = "Has Insured been canceled, non-renewed or declined insurance coverage?";
			this.chkUGInsuranceCanceled.UseVisualStyleBackColor = true;
			// 
			// chkUGBankruptcy
			// 
			this.chkUGBankruptcy.AutoSize = true;
			this.chkUGBankruptcy.Location = new System.Drawing.Point(21, 42);
			this.chkUGBankruptcy.Name = "chkUGBankruptcy";
			this.chkUGBankruptcy.Size = new System.Drawing.Size(493, 21);
			this.chkUGBankruptcy.TabIndex = 1;
			this.chkUGBankruptcy.Text = "Has Insured had a Bankruptcy, Foreclosure, Repossession or Short Sale?";
			this.chkUGBankruptcy.UseVisualStyleBackColor = true;
			this.chkUGBankruptcy.CheckedChanged += new System.EventHandler(this.chkUGBankruptcy_CheckedChanged);
			// 
			// pnlUGInsuredHeader
			// 
			this.pnlUGInsuredHeader.BackColor = System.Drawing.Color.DodgerBlue;
			this.pnlUGInsuredHeader.Controls.Add(this.lblUGInsuredHeader);
			this.pnlUGInsuredHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlUGInsuredHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlUGInsuredHeader.Name = "pnlUGInsuredHeader";
			this.pnlUGInsuredHeader.Size = new System.Drawing.Size(881, 33);
			this.pnlUGInsuredHeader.TabIndex = 0;
			// 
			// lblUGInsuredHeader
			// 
			this.lblUGInsuredHeader.AutoSize = true;
			this.lblUGInsuredHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.lblUGInsuredHeader.ForeColor = System.Drawing.Color.White;
			this.lblUGInsuredHeader.Location = new System.Drawing.Point(3, 0);
			this.lblUGInsuredHeader.Name = "lblUGInsuredHeader";
			this.lblUGInsuredHeader.Size = new System.Drawing.Size(67, 17);
			this.lblUGInsuredHeader.TabIndex = 0;
			this.lblUGInsuredHeader.Text = "Insured:";
			// 
			// tabPagePredictor
			// 
			this.tabPagePredictor.BackColor = System.Drawing.Color.LightBlue;
			this.tabPagePredictor.Controls.Add(this.pnlPredictor);
			this.tabPagePredictor.Controls.Add(this.pnlPredictorOptions);
			this.tabPagePredictor.Controls.Add(this.lblPredictorMatchCount);
			this.tabPagePredictor.Controls.Add(this.lblPredictorMatches);
			this.tabPagePredictor.Location = new System.Drawing.Point(4, 22);
			this.tabPagePredictor.Name = "tabPagePredictor";
			this.tabPagePredictor.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePredictor.Size = new System.Drawing.Size(1351, 568);
			this.tabPagePredictor.TabIndex = 10;
			this.tabPagePredictor.Text = "Predictor";
			// 
			// pnlPredictor
			// 
			this.pnlPredictor.Controls.Add(this.dgvPredictor);
			this.pnlPredictor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPredictor.Location = new System.Drawing.Point(3, 219);
			this.pnlPredictor.Name = "pnlPredictor";
			this.pnlPredictor.Size = new System.Drawing.Size(1345, 346);
			this.pnlPredictor.TabIndex = 1;
			// 
			// dgvPredictor
			// 
			this.dgvPredictor.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvPredictor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvPredictor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvPredictor.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvPredictor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPredictor.Location = new System.Drawing.Point(0, 0);
			this.dgvPredictor.Name = "dgvPredictor";
			this.dgvPredictor.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvPredictor.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvPredictor.RowHeadersVisible = false;
			this.dgvPredictor.RowHeadersWidth = 51;
			this.dgvPredictor.Size = new System.Drawing.Size(1345, 346);
			this.dgvPredictor.TabIndex = 0;
			this.dgvPredictor.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvPredictor_CellFormatting);
			// 
			// pnlPredictorOptions
			// 
			this.pnlPredictorOptions.Controls.Add(this.lblPredictorResultsFound);
			this.pnlPredictorOptions.Controls.Add(this.gbPredictorAdditionalOptions);
			this.pnlPredictorOptions.Controls.Add(this.gbPredictorCriteria);
			this.pnlPredictorOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlPredictorOptions.Location = new System.Drawing.Point(3, 3);
			this.pnlPredictorOptions.Name = "pnlPredictorOptions";
			this.pnlPredictorOptions.Size = new System.Drawing.Size(1345, 216);
			this.pnlPredictorOptions.TabIndex = 0;
			this.pnlPredictorOptions.VisibleChanged += new System.EventHandler(this.panel1_VisibleChanged);
			// 
			// lblPredictorResultsFound
			// 
			this.lblPredictorResultsFound.AutoSize = true;
			this.lblPredictorResultsFound.Location = new System.Drawing.Point(837, 200);
			this.lblPredictorResultsFound.Name = "lblPredictorResultsFound";
			this.lblPredictorResultsFound.Size = new System.Drawing.Size(102, 13);
			this.lblPredictorResultsFound.TabIndex = 2;
			this.lblPredictorResultsFound.Text = "0 Possibilities Found";
			// 
			// gbPredictorAdditionalOptions
			// 
			this.gbPredictorAdditionalOptions.Controls.Add(this.lblPredictorTimeFrame);
			this.gbPredictorAdditionalOptions.Controls.Add(this.trbPredictorRange);
			this.gbPredictorAdditionalOptions.Controls.Add(this.chkPredictorOnlyMyCarriers);
			this.gbPredictorAdditionalOptions.Controls.Add(this.cboPredictorSpecificCarrier);
			this.gbPredictorAdditionalOptions.Controls.Add(this.lblPredictorSpecificCarrier);
			this.gbPredictorAdditionalOptions.Controls.Add(this.btnPredictorSearch);
			this.gbPredictorAdditionalOptions.Controls.Add(this.cboPredictorConstruction);
			this.gbPredictorAdditionalOptions.Controls.Add(this.lblPredictorConstructionType);
			this.gbPredictorAdditionalOptions.Controls.Add(this.cboPredictorFormType);
			this.gbPredictorAdditionalOptions.Controls.Add(this.lblPredictorPolicyType);
			this.gbPredictorAdditionalOptions.Controls.Add(this.chkPredictorNoZeroPremiums);
			this.gbPredictorAdditionalOptions.Location = new System.Drawing.Point(356, 6);
			this.gbPredictorAdditionalOptions.Name = "gbPredictorAdditionalOptions";
			this.gbPredictorAdditionalOptions.Size = new System.Drawing.Size(451, 193);
			this.gbPredictorAdditionalOptions.TabIndex = 1;
			this.gbPredictorAdditionalOptions.TabStop = false;
			this.gbPredictorAdditionalOptions.Text = "Additional Options";
			// 
			// lblPredictorTimeFrame
			// 
			this.lblPredictorTimeFrame.AutoSize = true;
			this.lblPredictorTimeFrame.Location = new System.Drawing.Point(108, 167);
			this.lblPredictorTimeFrame.Name = "lblPredictorTimeFrame";
			this.lblPredictorTimeFrame.Size = new System.Drawing.Size(89, 13);
			this.lblPredictorTimeFrame.TabIndex = 0;
			this.lblPredictorTimeFrame.Text = "\"Within 90 Days\"";
			// 
			// trbPredictorRange
			// 
			this.trbPredictorRange.Location = new System.Drawing.Point(31, 144);
			this.trbPredictorRange.Maximum = 3;
			this.trbPredictorRange.Name = "trbPredictorRange";
			this.trbPredictorRange.Size = new System.Drawing.Size(225, 45);
			this.trbPredictorRange.TabIndex = 5;
			this.tooltipHelpText.SetToolTip(this.trbPredictorRange, "This slider will help narrow down your search by only showing you the set number of days back.");
			this.trbPredictorRange.Value = 3;
			this.trbPredictorRange.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			// 
			// chkPredictorOnlyMyCarriers
			// 
			this.chkPredictorOnlyMyCarriers.AutoSize = true;
			this.chkPredictorOnlyMyCarriers.Checked = true;
			this.chkPredictorOnlyMyCarriers.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPredictorOnlyMyCarriers.Location = new System.Drawing.Point(265, 85);
			this.chkPredictorOnlyMyCarriers.Name = "chkPredictorOnlyMyCarriers";
			this.chkPredictorOnlyMyCarriers.Size = new System.Drawing.Size(128, 17);
			this.chkPredictorOnlyMyCarriers.TabIndex = 4;
			this.chkPredictorOnlyMyCarriers.Text = "Show only my carriers";
			this.chkPredictorOnlyMyCarriers.UseVisualStyleBackColor = true;
			// 
			// cboPredictorSpecificCarrier
			// 
			this.cboPredictorSpecificCarrier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboPredictorSpecificCarrier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboPredictorSpecificCarrier.FormattingEnabled = true;
			this.cboPredictorSpecificCarrier.Location = new System.Drawing.Point(8, 116);
			this.cboPredictorSpecificCarrier.Name = "cboPredictorSpecificCarrier";
			this.cboPredictorSpecificCarrier.Size = new System.Drawing.Size(248, 21);
			this.cboPredictorSpecificCarrier.TabIndex = 2;
			// 
			// lblPredictorSpecificCarrier
			// 
			this.lblPredictorSpecificCarrier.AutoSize = true;
			this.lblPredictorSpecificCarrier.Location = new System.Drawing.Point(5, 99);
			this.lblPredictorSpecificCarrier.Name = "lblPredictorSpecificCarrier";
			this.lblPredictorSpecificCarrier.Size = new System.Drawing.Size(78, 13);
			this.lblPredictorSpecificCarrier.TabIndex = 0;
			this.lblPredictorSpecificCarrier.Text = "Specific Carrier";
			// 
			// btnPredictorSearch
			// 
			this.btnPredictorSearch.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
			this.btnPredictorSearch.Location = new System.Drawing.Point(283, 136);
			this.btnPredictorSearch.Name = "btnPredictorSearch";
			this.btnPredictorSearch.Size = new System.Drawing.Size(110, 41);
			this.btnPredictorSearch.TabIndex = 6;
			this.btnPredictorSearch.Text = "Click To Refresh Predictor Results";
			this.btnPredictorSearch.UseVisualStyleBackColor = true;
			this.btnPredictorSearch.Click += new System.EventHandler(this.btnPredictorSearch_Click);
			// 
			// cboPredictorConstruction
			// 
			this.cboPredictorConstruction.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboPredictorConstruction.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboPredictorConstruction.FormattingEnabled = true;
			this.cboPredictorConstruction.Items.AddRange(new object[] {
			"",
			"Masonry",
			"Frame",
			"Mixed Masonry-Frame"});
			this.cboPredictorConstruction.Location = new System.Drawing.Point(6, 74);
			this.cboPredictorConstruction.Name = "cboPredictorConstruction";
			this.cboPredictorConstruction.Size = new System.Drawing.Size(248, 21);
			this.cboPredictorConstruction.TabIndex = 1;
			// 
			// lblPredictorConstructionType
			// 
			this.lblPredictorConstructionType.AutoSize = true;
			this.lblPredictorConstructionType.Location = new System.Drawing.Point(3, 57);
			this.lblPredictorConstructionType.Name = "lblPredictorConstructionType";
			this.lblPredictorConstructionType.Size = new System.Drawing.Size(93, 13);
			this.lblPredictorConstructionType.TabIndex = 0;
			this.lblPredictorConstructionType.Text = "Construction Type";
			// 
			// cboPredictorFormType
			// 
			this.cboPredictorFormType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cboPredictorFormType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cboPredictorFormType.FormattingEnabled = true;
			this.cboPredictorFormType.Location = new System.Drawing.Point(8, 32);
			this.cboPredictorFormType.Name = "cboPredictorFormType";
			this.cboPredictorFormType.Size = new System.Drawing.Size(402, 21);
			this.cboPredictorFormType.TabIndex = 0;
			// 
			// lblPredictorPolicyType
			// 
			this.lblPredictorPolicyType.AutoSize = true;
			this.lblPredictorPolicyType.Location = new System.Drawing.Point(5, 15);
			this.lblPredictorPolicyType.Name = "lblPredictorPolicyType";
			this.lblPredictorPolicyType.Size = new System.Drawing.Size(74, 13);
			this.lblPredictorPolicyType.TabIndex = 0;
			this.lblPredictorPolicyType.Text = "Type of Policy";
			// 
			// chkPredictorNoZeroPremiums
			// 
			this.chkPredictorNoZeroPremiums.AutoSize = true;
			this.chkPredictorNoZeroPremiums.Checked = true;
			this.chkPredictorNoZeroPremiums.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPredictorNoZeroPremiums.Location = new System.Drawing.Point(265, 62);
			this.chkPredictorNoZeroPremiums.Name = "chkPredictorNoZeroPremiums";
			this.chkPredictorNoZeroPremiums.Size = new System.Drawing.Size(156, 17);
			this.chkPredictorNoZeroPremiums.TabIndex = 3;
			this.chkPredictorNoZeroPremiums.Text = "Do not show zero premiums";
			this.chkPredictorNoZeroPremiums.UseVisualStyleBackColor = true;
			// 
			// gbPredictorCriteria
			// 
			this.gbPredictorCriteria.Controls.Add(this.pbPredictorYearBuiltSave);
			this.gbPredictorCriteria.Controls.Add(this.numPredictorYearBuilt);
			this.gbPredictorCriteria.Controls.Add(this.lblPredictorYearBuiltPlusMinus);
			this.gbPredictorCriteria.Controls.Add(this.lblPredictorCoverage);
			this.gbPredictorCriteria.Controls.Add(this.txtPredictorPremium);
			this.gbPredictorCriteria.Controls.Add(this.lblPredictorCovPlusMinus);
			this.gbPredictorCriteria.Controls.Add(this.lblPredictorPremiumLessThan);
			this.gbPredictorCriteria.Controls.Add(this.lblPredictorCoveragePercent);
			this.gbPredictorCriteria.Controls.Add(this.pbPredictorZipCodeSave);
			this.gbPredictorCriteria.Controls.Add(this.pbPredictorSqftSave);
			this.gbPredictorCriteria.Controls.Add(this.pbPredictorCoverageSave);
			this.gbPredictorCriteria.Controls.Add(this.txtPredictorZipCode);
			this.gbPredictorCriteria.Controls.Add(this.lblPredictorZipCode);
			this.gbPredictorCriteria.Controls.Add(this.numPredictorZipCode);
			this.gbPredictorCriteria.Controls.Add(this.lblPredictorZipMatchFirst);
			this.gbPredictorCriteria.Controls.Add(this.lblPredictorSqftPlusMinus);
			this.gbPredictorCriteria.Controls.Add(this.numPredictorSqft);
			this.gbPredictorCriteria.Controls.Add(this.txtPredictorSqft);
			this.gbPredictorCriteria.Controls.Add(this.lblPredictorSqft);
			this.gbPredictorCriteria.Controls.Add(this.txtPredictorYearBuilt);
			this.gbPredictorCriteria.Controls.Add(this.lblPredictorYearBuilt);
			this.gbPredictorCriteria.Controls.Add(this.numPredictorCoverage);
			this.gbPredictorCriteria.Controls.Add(this.txtPredictorCoverage);
			this.gbPredictorCriteria.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.gbPredictorCriteria.Location = new System.Drawing.Point(3, 3);
			this.gbPredictorCriteria.Name = "gbPredictorCriteria";
			this.gbPredictorCriteria.Size = new System.Drawing.Size(347, 196);
			this.gbPredictorCriteria.TabIndex = 0;
			this.gbPredictorCriteria.TabStop = false;
			this.gbPredictorCriteria.Text = "Predictor Criteria";
			// 
			// pbPredictorYearBuiltSave
			// 
			this.pbPredictorYearBuiltSave.BackColor = System.Drawing.Color.Transparent;
			this.pbPredictorYearBuiltSave.BackgroundImage = CyviRix.Properties.Resources.letter_s_blue_gradient;
			this.pbPredictorYearBuiltSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pbPredictorYearBuiltSave.ErrorImage = null;
			this.pbPredictorYearBuiltSave.InitialImage = null;
			this.pbPredictorYearBuiltSave.Location = new System.Drawing.Point(331, 30);
			this.pbPredictorYearBuiltSave.Name = "pbPredictorYearBuiltSave";
			this.pbPredictorYearBuiltSave.Size = new System.Drawing.Size(10, 12);
			this.pbPredictorYearBuiltSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbPredictorYearBuiltSave.TabIndex = 34;
			this.pbPredictorYearBuiltSave.TabStop = false;
			this.tooltipHelpText.SetToolTip(this.pbPredictorYearBuiltSave, "Save Plus/Minus Setting for Year Built Range");
			this.pbPredictorYearBuiltSave.Click += new System.EventHandler(this.pbPredictorYearBuiltSave_Click);
			// 
			// numPredictorYearBuilt
			// 
			this.numPredictorYearBuilt.Location = new System.Drawing.Point(263, 25);
			this.numPredictorYearBuilt.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numPredictorYearBuilt.Name = "numPredictorYearBuilt";
			this.numPredictorYearBuilt.Size = new System.Drawing.Size(44, 23);
			this.numPredictorYearBuilt.TabIndex = 1;
			this.numPredictorYearBuilt.Value = new decimal(new int[] {
			3,
			0,
			0,
			0});
			// 
			// lblPredictorYearBuiltPlusMinus
			// 
			this.lblPredictorYearBuiltPlusMinus.AutoSize = true;
			this.lblPredictorYearBuiltPlusMinus.Location = new System.Drawing.Point(181, 28);
			this.lblPredictorYearBuiltPlusMinus.Name = "lblPredictorYearBuiltPlusMinus";
			this.lblPredictorYearBuiltPlusMinus.Size = new System.Drawing.Size(76, 17);
			this.lblPredictorYearBuiltPlusMinus.TabIndex = 0;
			this.lblPredictorYearBuiltPlusMinus.Text = "Plus/Minus";
			// 
			// lblPredictorCoverage
			// 
			this.lblPredictorCoverage.AutoSize = true;
			this.lblPredictorCoverage.Location = new System.Drawing.Point(6, 57);
			this.lblPredictorCoverage.Name = "lblPredictorCoverage";
			this.lblPredictorCoverage.Size = new System.Drawing.Size(45, 17);
			this.lblPredictorCoverage.TabIndex = 0;
			this.lblPredictorCoverage.Text = "Cov A";
			// 
			// txtPredictorPremium
			// 
			this.txtPredictorPremium.Location = new System.Drawing.Point(184, 157);
			this.txtPredictorPremium.MaxLength = 5;
			this.txtPredictorPremium.Name = "txtPredictorPremium";
			this.txtPredictorPremium.Size = new System.Drawing.Size(113, 23);
			this.txtPredictorPremium.TabIndex = 8;
			// 
			// lblPredictorCovPlusMinus
			// 
			this.lblPredictorCovPlusMinus.AutoSize = true;
			this.lblPredictorCovPlusMinus.Location = new System.Drawing.Point(181, 57);
			this.lblPredictorCovPlusMinus.Name = "lblPredictorCovPlusMinus";
			this.lblPredictorCovPlusMinus.Size = new System.Drawing.Size(76, 17);
			this.lblPredictorCovPlusMinus.TabIndex = 0;
			this.lblPredictorCovPlusMinus.Text = "Plus/Minus";
			// 
			// lblPredictorPremiumLessThan
			// 
			this.lblPredictorPremiumLessThan.AutoSize = true;
			this.lblPredictorPremiumLessThan.Location = new System.Drawing.Point(20, 160);
			this.lblPredictorPremiumLessThan.Name = "lblPredictorPremiumLessThan";
			this.lblPredictorPremiumLessThan.Size = new System.Drawing.Size(158, 17);
			this.lblPredictorPremiumLessThan.TabIndex = 0;
			this.lblPredictorPremiumLessThan.Text = "Premium Less Than . . .";
			// 
			// lblPredictorCoveragePercent
			// 
			this.lblPredictorCoveragePercent.AutoSize = true;
			this.lblPredictorCoveragePercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblPredictorCoveragePercent.Location = new System.Drawing.Point(305, 56);
			this.lblPredictorCoveragePercent.Name = "lblPredictorCoveragePercent";
			this.lblPredictorCoveragePercent.Size = new System.Drawing.Size(20, 17);
			this.lblPredictorCoveragePercent.TabIndex = 0;
			this.lblPredictorCoveragePercent.Text = "%";
			// 
			// pbPredictorZipCodeSave
			// 
			this.pbPredictorZipCodeSave.BackColor = System.Drawing.Color.Transparent;
			this.pbPredictorZipCodeSave.BackgroundImage = CyviRix.Properties.Resources.letter_s_blue_gradient;
			this.pbPredictorZipCodeSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pbPredictorZipCodeSave.ErrorImage = null;
			this.pbPredictorZipCodeSave.InitialImage = null;
			this.pbPredictorZipCodeSave.Location = new System.Drawing.Point(331, 119);
			this.pbPredictorZipCodeSave.Name = "pbPredictorZipCodeSave";
			this.pbPredictorZipCodeSave.Size = new System.Drawing.Size(10, 12);
			this.pbPredictorZipCodeSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbPredictorZipCodeSave.TabIndex = 25;
			this.pbPredictorZipCodeSave.TabStop = false;
			this.tooltipHelpText.SetToolTip(this.pbPredictorZipCodeSave, "Save Plus/Minus Setting for Zip Code Range");
			this.pbPredictorZipCodeSave.Click += new System.EventHandler(this.pbPredictorZipCodeSave_Click);
			// 
			// pbPredictorSqftSave
			// 
			this.pbPredictorSqftSave.BackColor = System.Drawing.Color.Transparent;
			this.pbPredictorSqftSave.BackgroundImage = CyviRix.Properties.Resources.letter_s_blue_gradient;
			this.pbPredictorSqftSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pbPredictorSqftSave.ErrorImage = null;
			this.pbPredictorSqftSave.InitialImage = null;
			this.pbPredictorSqftSave.Location = new System.Drawing.Point(331, 91);
			this.pbPredictorSqftSave.Name = "pbPredictorSqftSave";
			this.pbPredictorSqftSave.Size = new System.Drawing.Size(10, 12);
			this.pbPredictorSqftSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbPredictorSqftSave.TabIndex = 24;
			this.pbPredictorSqftSave.TabStop = false;
			this.tooltipHelpText.SetToolTip(this.pbPredictorSqftSave, "Save Plus/Minus Setting for Square Feet Range");
			this.pbPredictorSqftSave.Click += new System.EventHandler(this.pbPredictorSqftSave_Click);
			// 
			// pbPredictorCoverageSave
			// 
			this.pbPredictorCoverageSave.BackColor = System.Drawing.Color.Transparent;
			this.pbPredictorCoverageSave.BackgroundImage = CyviRix.Properties.Resources.letter_s_blue_gradient;
			this.pbPredictorCoverageSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pbPredictorCoverageSave.ErrorImage = null;
			this.pbPredictorCoverageSave.InitialImage = null;
			this.pbPredictorCoverageSave.Location = new System.Drawing.Point(331, 61);
			this.pbPredictorCoverageSave.Name = "pbPredictorCoverageSave";
			this.pbPredictorCoverageSave.Size = new System.Drawing.Size(10, 12);
			this.pbPredictorCoverageSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbPredictorCoverageSave.TabIndex = 23;
			this.pbPredictorCoverageSave.TabStop = false;
			this.tooltipHelpText.SetToolTip(this.pbPredictorCoverageSave, "Save Plus/Minus Setting for Coverage A Range");
			this.pbPredictorCoverageSave.Click += new System.EventHandler(this.pbPredictorCoverageSave_Click);
			// 
			// txtPredictorZipCode
			// 
			this.txtPredictorZipCode.Location = new System.Drawing.Point(90, 112);
			this.txtPredictorZipCode.MaxLength = 5;
			this.txtPredictorZipCode.Name = "txtPredictorZipCode";
			this.txtPredictorZipCode.Size = new System.Drawing.Size(85, 23);
			this.txtPredictorZipCode.TabIndex = 6;
			this.txtPredictorZipCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
			// 
			// lblPredictorZipCode
			// 
			this.lblPredictorZipCode.AutoSize = true;
			this.lblPredictorZipCode.Location = new System.Drawing.Point(6, 115);
			this.lblPredictorZipCode.Name = "lblPredictorZipCode";
			this.lblPredictorZipCode.Size = new System.Drawing.Size(65, 17);
			this.lblPredictorZipCode.TabIndex = 0;
			this.lblPredictorZipCode.Text = "Zip Code";
			// 
			// numPredictorZipCode
			// 
			this.numPredictorZipCode.Location = new System.Drawing.Point(263, 112);
			this.numPredictorZipCode.Maximum = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.numPredictorZipCode.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.numPredictorZipCode.Name = "numPredictorZipCode";
			this.numPredictorZipCode.Size = new System.Drawing.Size(33, 23);
			this.numPredictorZipCode.TabIndex = 7;
			this.numPredictorZipCode.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			// 
			// lblPredictorZipMatchFirst
			// 
			this.lblPredictorZipMatchFirst.AutoSize = true;
			this.lblPredictorZipMatchFirst.Location = new System.Drawing.Point(181, 114);
			this.lblPredictorZipMatchFirst.Name = "lblPredictorZipMatchFirst";
			this.lblPredictorZipMatchFirst.Size = new System.Drawing.Size(77, 17);
			this.lblPredictorZipMatchFirst.TabIndex = 0;
			this.lblPredictorZipMatchFirst.Text = "Match First";
			// 
			// lblPredictorSqftPlusMinus
			// 
			this.lblPredictorSqftPlusMinus.AutoSize = true;
			this.lblPredictorSqftPlusMinus.Location = new System.Drawing.Point(181, 86);
			this.lblPredictorSqftPlusMinus.Name = "lblPredictorSqftPlusMinus";
			this.lblPredictorSqftPlusMinus.Size = new System.Drawing.Size(76, 17);
			this.lblPredictorSqftPlusMinus.TabIndex = 0;
			this.lblPredictorSqftPlusMinus.Text = "Plus/Minus";
			// 
			// numPredictorSqft
			// 
			this.numPredictorSqft.Increment = new decimal(new int[] {
			50,
			0,
			0,
			0});
			this.numPredictorSqft.Location = new System.Drawing.Point(263, 83);
			this.numPredictorSqft.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numPredictorSqft.Name = "numPredictorSqft";
			this.numPredictorSqft.Size = new System.Drawing.Size(53, 23);
			this.numPredictorSqft.TabIndex = 5;
			this.numPredictorSqft.Value = new decimal(new int[] {
			300,
			0,
			0,
			0});
			// 
			// txtPredictorSqft
			// 
			this.txtPredictorSqft.Location = new System.Drawing.Point(90, 83);
			this.txtPredictorSqft.MaxLength = 5;
			this.txtPredictorSqft.Name = "txtPredictorSqft";
			this.txtPredictorSqft.Size = new System.Drawing.Size(85, 23);
			this.txtPredictorSqft.TabIndex = 4;
			this.txtPredictorSqft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
			// 
			// lblPredictorSqft
			// 
			this.lblPredictorSqft.AutoSize = true;
			this.lblPredictorSqft.Location = new System.Drawing.Point(6, 86);
			this.lblPredictorSqft.Name = "lblPredictorSqft";
			this.lblPredictorSqft.Size = new System.Drawing.Size(57, 17);
			this.lblPredictorSqft.TabIndex = 0;
			this.lblPredictorSqft.Text = "Sq Feet";
			// 
			// txtPredictorYearBuilt
			// 
			this.txtPredictorYearBuilt.Location = new System.Drawing.Point(90, 25);
			this.txtPredictorYearBuilt.MaxLength = 4;
			this.txtPredictorYearBuilt.Name = "txtPredictorYearBuilt";
			this.txtPredictorYearBuilt.Size = new System.Drawing.Size(85, 23);
			this.txtPredictorYearBuilt.TabIndex = 0;
			this.txtPredictorYearBuilt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
			// 
			// lblPredictorYearBuilt
			// 
			this.lblPredictorYearBuilt.AutoSize = true;
			this.lblPredictorYearBuilt.Location = new System.Drawing.Point(6, 29);
			this.lblPredictorYearBuilt.Name = "lblPredictorYearBuilt";
			this.lblPredictorYearBuilt.Size = new System.Drawing.Size(69, 17);
			this.lblPredictorYearBuilt.TabIndex = 0;
			this.lblPredictorYearBuilt.Text = "Year Built";
			// 
			// numPredictorCoverage
			// 
			this.numPredictorCoverage.Increment = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.numPredictorCoverage.Location = new System.Drawing.Point(263, 54);
			this.numPredictorCoverage.Name = "numPredictorCoverage";
			this.numPredictorCoverage.Size = new System.Drawing.Size(43, 23);
			this.numPredictorCoverage.TabIndex = 3;
			this.numPredictorCoverage.Value = new decimal(new int[] {
			25,
			0,
			0,
			0});
			// 
			// txtPredictorCoverage
			// 
			this.txtPredictorCoverage.Location = new System.Drawing.Point(90, 54);
			this.txtPredictorCoverage.MaxLength = 7;
			this.txtPredictorCoverage.Name = "txtPredictorCoverage";
			this.txtPredictorCoverage.Size = new System.Drawing.Size(85, 23);
			this.txtPredictorCoverage.TabIndex = 2;
			this.txtPredictorCoverage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IntegerOnly);
			// 
			// lblPredictorMatchCount
			// 
			this.lblPredictorMatchCount.AutoSize = true;
			this.lblPredictorMatchCount.Location = new System.Drawing.Point(74, 186);
			this.lblPredictorMatchCount.Name = "lblPredictorMatchCount";
			this.lblPredictorMatchCount.Size = new System.Drawing.Size(0, 13);
			this.lblPredictorMatchCount.TabIndex = 0;
			// 
			// lblPredictorMatches
			// 
			this.lblPredictorMatches.AutoSize = true;
			this.lblPredictorMatches.Location = new System.Drawing.Point(6, 189);
			this.lblPredictorMatches.Name = "lblPredictorMatches";
			this.lblPredictorMatches.Size = new System.Drawing.Size(62, 13);
			this.lblPredictorMatches.TabIndex = 0;
			this.lblPredictorMatches.Text = "MATCHES:";
			// 
			// tabPageRunQuotes
			// 
			this.tabPageRunQuotes.BackColor = System.Drawing.Color.LightBlue;
			this.tabPageRunQuotes.Controls.Add(this.pnlRunQuotes);
			this.tabPageRunQuotes.Location = new System.Drawing.Point(4, 22);
			this.tabPageRunQuotes.Name = "tabPageRunQuotes";
			this.tabPageRunQuotes.Size = new System.Drawing.Size(1351, 568);
			this.tabPageRunQuotes.TabIndex = 9;
			this.tabPageRunQuotes.Text = "Run Quotes";
			this.tabPageRunQuotes.Click += new System.EventHandler(this.tabPageRunQuotes_Click);
			// 
			// pnlRunQuotes
			// 
			this.pnlRunQuotes.AutoScroll = true;
			this.pnlRunQuotes.Controls.Add(this.lnkLabelHomeCompletedQuotes);
			this.pnlRunQuotes.Controls.Add(this.lblCarrierMsg);
			this.pnlRunQuotes.Controls.Add(this.lblCarrierMsgExcluded);
			this.pnlRunQuotes.Controls.Add(this.gbxAvailablePropertyCarriers);
			this.pnlRunQuotes.Controls.Add(this.gbHandsFree);
			this.pnlRunQuotes.Controls.Add(this.pnlSelectPropertyCarrierMacros);
			this.pnlRunQuotes.Controls.Add(this.pnlFormTypeRestrictions);
			this.pnlRunQuotes.Controls.Add(this.gbSelectedSites);
			this.pnlRunQuotes.Controls.Add(this.gbxMovePropertyCarrierMacroos);
			this.pnlRunQuotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlRunQuotes.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.pnlRunQuotes.Location = new System.Drawing.Point(0, 0);
			this.pnlRunQuotes.Name = "pnlRunQuotes";
			this.pnlRunQuotes.Size = new System.Drawing.Size(1351, 568);
			this.pnlRunQuotes.TabIndex = 0;
			// 
			// lnkLabelHomeCompletedQuotes
			// 
			this.lnkLabelHomeCompletedQuotes.AutoSize = true;
			this.lnkLabelHomeCompletedQuotes.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lnkLabelHomeCompletedQuotes.LinkColor = System.Drawing.Color.Black;
			this.lnkLabelHomeCompletedQuotes.Location = new System.Drawing.Point(702, 133);
			this.lnkLabelHomeCompletedQuotes.Name = "lnkLabelHomeCompletedQuotes";
			this.lnkLabelHomeCompletedQuotes.Size = new System.Drawing.Size(264, 19);
			this.lnkLabelHomeCompletedQuotes.TabIndex = 0;
			this.lnkLabelHomeCompletedQuotes.TabStop = true;
			this.lnkLabelHomeCompletedQuotes.Text = "Click Here To View Completed Quotes";
			this.lnkLabelHomeCompletedQuotes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLabelHomeCompletedQuotes_LinkClicked);
			// 
			// lblCarrierMsg
			// 
			this.lblCarrierMsg.AutoSize = true;
			this.lblCarrierMsg.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblCarrierMsg.ForeColor = System.Drawing.Color.Crimson;
			this.lblCarrierMsg.Location = new System.Drawing.Point(859, 14);
			this.lblCarrierMsg.Name = "lblCarrierMsg";
			this.lblCarrierMsg.Size = new System.Drawing.Size(325, 19);
			this.lblCarrierMsg.TabIndex = 0;
			this.lblCarrierMsg.Text = "Carriers are included based on Form Type HO3";
			// 
			// lblCarrierMsgExcluded
			// 
			this.lblCarrierMsgExcluded.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblCarrierMsgExcluded.ForeColor = System.Drawing.Color.Crimson;
			this.lblCarrierMsgExcluded.Location = new System.Drawing.Point(862, 34);
			this.lblCarrierMsgExcluded.Name = "lblCarrierMsgExcluded";
			this.lblCarrierMsgExcluded.Size = new System.Drawing.Size(481, 20);
		}
	}
}
