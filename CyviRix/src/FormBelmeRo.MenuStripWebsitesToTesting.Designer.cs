namespace CyviRix
{
    public partial class FormBelmeRo : System.Windows.Forms.Form
    {
        private void InitializeComponentPart4()
        {
            // 
            // mnuTowerHill
            // 
            this.mnuTowerHill.Text = "Tower Hill";
            this.mnuTowerHill.Visible = false;
            this.mnuTowerHill.Click += new System.EventHandler(this.mnuTowerHill_Click);
            // 
            // mnuTravelers
            // 
            this.mnuTravelers.Name = "mnuTravelers";
            this.mnuTravelers.Size = new System.Drawing.Size(246, 22);
            this.mnuTravelers.Text = "Travelers";
            this.mnuTravelers.Visible = false;
            this.mnuTravelers.Click += new System.EventHandler(this.mnuTravelers_Click);
            // 
            // mnuTrident
            // 
            this.mnuTrident.Name = "mnuTrident";
            this.mnuTrident.Size = new System.Drawing.Size(246, 22);
            this.mnuTrident.Text = "Trident";
            this.mnuTrident.Visible = false;
            this.mnuTrident.Click += new System.EventHandler(this.mnuTrident_Click);
            // 
            // mnuTrue
            // 
            this.mnuTrue.Name = "mnuTrue";
            this.mnuTrue.Size = new System.Drawing.Size(246, 22);
            this.mnuTrue.Text = "True";
            this.mnuTrue.Visible = false;
            this.mnuTrue.Click += new System.EventHandler(this.mnuTrue_Click);
            // 
            // mnuTwia
            // 
            this.mnuTwia.Name = "mnuTwia";
            this.mnuTwia.Size = new System.Drawing.Size(246, 22);
            this.mnuTwia.Text = "TWIA";
            this.mnuTwia.Visible = false;
            this.mnuTwia.Click += new System.EventHandler(this.mnuTwia_Click);
            // 
            // mnuTypTap
            // 
            this.mnuTypTap.Name = "mnuTypTap";
            this.mnuTypTap.Size = new System.Drawing.Size(246, 22);
            this.mnuTypTap.Text = "TypTap";
            this.mnuTypTap.Visible = false;
            this.mnuTypTap.Click += new System.EventHandler(this.mnuTypTap_Click);
            // 
            // mnuUniversalNorthAmerica
            // 
            this.mnuUniversalNorthAmerica.Name = "mnuUniversalNorthAmerica";
            this.mnuUniversalNorthAmerica.Size = new System.Drawing.Size(246, 22);
            this.mnuUniversalNorthAmerica.Text = "Universal North America";
            this.mnuUniversalNorthAmerica.Visible = false;
            this.mnuUniversalNorthAmerica.Click += new System.EventHandler(this.mnuUniversalNorthAmerica_Click);
            // 
            // mnuUniversalPC
            // 
            this.mnuUniversalPC.Name = "mnuUniversalPC";
            this.mnuUniversalPC.Size = new System.Drawing.Size(246, 22);
            this.mnuUniversalPC.Text = "Universal PC";
            this.mnuUniversalPC.Visible = false;
            this.mnuUniversalPC.Click += new System.EventHandler(this.mnuUniversalPC_Click);
            // 
            // mnuOpenWebsiteVYRD
            // 
            this.mnuOpenWebsiteVYRD.Name = "mnuOpenWebsiteVYRD";
            this.mnuOpenWebsiteVYRD.Size = new System.Drawing.Size(246, 22);
            this.mnuOpenWebsiteVYRD.Text = "VYRD";
            this.mnuOpenWebsiteVYRD.Visible = false;
            this.mnuOpenWebsiteVYRD.Click += new System.EventHandler(this.mnuOpenWebsiteVYRD_Click);
            // 
            // mnuWellington
            // 
            this.mnuWellington.Name = "mnuWellington";
            this.mnuWellington.Size = new System.Drawing.Size(246, 22);
            this.mnuWellington.Text = "Wellington";
            this.mnuWellington.Visible = false;
            this.mnuWellington.Click += new System.EventHandler(this.mnuWellington_Click);
            // 
            // mnuWesternWorld
            // 
            this.mnuWesternWorld.Name = "mnuWesternWorld";
            this.mnuWesternWorld.Size = new System.Drawing.Size(246, 22);
            this.mnuWesternWorld.Text = "Western World";
            this.mnuWesternWorld.Visible = false;
            this.mnuWesternWorld.Click += new System.EventHandler(this.mnuWesternWorld_Click);
            // 
            // mnuShowAllCarriers
            // 
            this.mnuShowAllCarriers.CheckOnClick = true;
            this.mnuShowAllCarriers.Name = "mnuShowAllCarriers";
            this.mnuShowAllCarriers.Size = new System.Drawing.Size(199, 22);
            this.mnuShowAllCarriers.Text = "Show All Home Carriers";
            this.mnuShowAllCarriers.Click += new System.EventHandler(this.mnuShowAllCarriers_Click);
            // 
            // mnuOpenWebsiteAutoCarriers
            // 
            this.mnuOpenWebsiteAutoCarriers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenWebSiteAAA,
            this.mnuOpenWebSiteAllstateAuto,
            this.mnuOpenWebsiteAssuranceAmerica,
            this.mnuOpenWebsiteAutoCarriersAutoOwners,
            this.mnuOpenWebsiteBristolWest,
            this.mnuOpenWebsiteAutoClearcover,
            this.mnuDairyland,
            this.mnuOpenWebsiteAutoFenixGeneral,
            this.GainscoToolStripMenuItem,
            this.mnuOpenWebsiteAutoCarriersHartford,
            this.mnuOpenWebsiteAutoKemper,
            this.MercuryToolStripMenuItem,
            this.mnuOpenWebsiteAutoNationalGeneral,
            this.mnuOpenWebsiteMideRix,
            this.progressiveToolStripMenuItem,
            this.safeCoToolStripMenuItem,
            this.mnuAutoOpenWebsiteTheGeneral,
            this.travelersToolStripMenuItem,
            this.mnuOpenWebsiteAutoRootAPI,
            this.mnuOpenWebSiteQuabeTo,
            this.mnuShowAllAutoCarriers});
            this.mnuOpenWebsiteAutoCarriers.Name = "mnuOpenWebsiteAutoCarriers";
            this.mnuOpenWebsiteAutoCarriers.Size = new System.Drawing.Size(183, 22);
            this.mnuOpenWebsiteAutoCarriers.Text = "Auto Carriers";
            // 
            // mnuOpenWebSiteAAA
            // 
            this.mnuOpenWebSiteAAA.Name = "mnuOpenWebSiteAAA";
            this.mnuOpenWebSiteAAA.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebSiteAAA.Text = "AAA";
            this.mnuOpenWebSiteAAA.Visible = false;
            this.mnuOpenWebSiteAAA.Click += new System.EventHandler(this.mnuOpenWebSiteAAA_Click);
            // 
            // mnuOpenWebSiteAllstateAuto
            // 
            this.mnuOpenWebSiteAllstateAuto.Name = "mnuOpenWebSiteAllstateAuto";
            this.mnuOpenWebSiteAllstateAuto.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebSiteAllstateAuto.Text = "Allstate";
            this.mnuOpenWebSiteAllstateAuto.Visible = false;
            this.mnuOpenWebSiteAllstateAuto.Click += new System.EventHandler(this.mnuOpenWebSiteAllstateAuto_Click);
            // 
            // mnuOpenWebsiteAssuranceAmerica
            // 
            this.mnuOpenWebsiteAssuranceAmerica.Name = "mnuOpenWebsiteAssuranceAmerica";
            this.mnuOpenWebsiteAssuranceAmerica.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebsiteAssuranceAmerica.Text = "AssuranceAmerica";
            this.mnuOpenWebsiteAssuranceAmerica.Visible = false;
            this.mnuOpenWebsiteAssuranceAmerica.Click += new System.EventHandler(this.mnuOpenWebsiteAssuranceAmerica_Click);
            // 
            // mnuOpenWebsiteAutoCarriersAutoOwners
            // 
            this.mnuOpenWebsiteAutoCarriersAutoOwners.Name = "mnuOpenWebsiteAutoCarriersAutoOwners";
            this.mnuOpenWebsiteAutoCarriersAutoOwners.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebsiteAutoCarriersAutoOwners.Text = "Auto Owners";
            this.mnuOpenWebsiteAutoCarriersAutoOwners.Visible = false;
            this.mnuOpenWebsiteAutoCarriersAutoOwners.Click += new System.EventHandler(this.mnuOpenWebsiteAutoCarriersAutoOwners_Click);
            // 
            // mnuOpenWebsiteBristolWest
            // 
            this.mnuOpenWebsiteBristolWest.Name = "mnuOpenWebsiteBristolWest";
            this.mnuOpenWebsiteBristolWest.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebsiteBristolWest.Text = "Bristol West";
            this.mnuOpenWebsiteBristolWest.Visible = false;
            this.mnuOpenWebsiteBristolWest.Click += new System.EventHandler(this.mnuOpenWebsiteBristolWest_Click);
            // 
            // mnuOpenWebsiteAutoClearcover
            // 
            this.mnuOpenWebsiteAutoClearcover.Name = "mnuOpenWebsiteAutoClearcover";
            this.mnuOpenWebsiteAutoClearcover.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebsiteAutoClearcover.Text = "Clearcover";
            this.mnuOpenWebsiteAutoClearcover.Visible = false;
            this.mnuOpenWebsiteAutoClearcover.Click += new System.EventHandler(this.mnuOpenWebsiteAutoClearcover_Click);
            // 
            // mnuDairyland
            // 
            this.mnuDairyland.Name = "mnuDairyland";
            this.mnuDairyland.Size = new System.Drawing.Size(192, 22);
            this.mnuDairyland.Text = "Dairyland";
            this.mnuDairyland.Visible = false;
            this.mnuDairyland.Click += new System.EventHandler(this.mnuDairyland_Click);
            // 
            // mnuOpenWebsiteAutoFenixGeneral
            // 
            this.mnuOpenWebsiteAutoFenixGeneral.Name = "mnuOpenWebsiteAutoFenixGeneral";
            this.mnuOpenWebsiteAutoFenixGeneral.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebsiteAutoFenixGeneral.Text = "Fenix General";
            this.mnuOpenWebsiteAutoFenixGeneral.Visible = false;
            this.mnuOpenWebsiteAutoFenixGeneral.Click += new System.EventHandler(this.mnuOpenWebsiteAutoFenixGeneral_Click);
            // 
            // GainscoToolStripMenuItem
            // 
            this.GainscoToolStripMenuItem.Name = "GainscoToolStripMenuItem";
            this.GainscoToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.GainscoToolStripMenuItem.Text = "Gainsco";
            this.GainscoToolStripMenuItem.Visible = false;
            this.GainscoToolStripMenuItem.Click += new System.EventHandler(this.GainscoToolStripMenuItem_Click);
            // 
            // mnuOpenWebsiteAutoCarriersHartford
            // 
            this.mnuOpenWebsiteAutoCarriersHartford.Name = "mnuOpenWebsiteAutoCarriersHartford";
            this.mnuOpenWebsiteAutoCarriersHartford.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebsiteAutoCarriersHartford.Text = "Hartford";
            this.mnuOpenWebsiteAutoCarriersHartford.Visible = false;
            this.mnuOpenWebsiteAutoCarriersHartford.Click += new System.EventHandler(this.mnuOpenWebsiteAutoCarriersHartford_Click);
            // 
            // mnuOpenWebsiteAutoKemper
            // 
            this.mnuOpenWebsiteAutoKemper.Name = "mnuOpenWebsiteAutoKemper";
            this.mnuOpenWebsiteAutoKemper.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebsiteAutoKemper.Text = "Kemper";
            this.mnuOpenWebsiteAutoKemper.Visible = false;
            this.mnuOpenWebsiteAutoKemper.Click += new System.EventHandler(this.mnuOpenWebsiteAutoKemper_Click);
            // 
            // MercuryToolStripMenuItem
            // 
            this.MercuryToolStripMenuItem.Name = "MercuryToolStripMenuItem";
            this.MercuryToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.MercuryToolStripMenuItem.Text = "Mercury";
            this.MercuryToolStripMenuItem.Visible = false;
            this.MercuryToolStripMenuItem.Click += new System.EventHandler(this.MercuryToolStripMenuItem_Click);
            // 
            // mnuOpenWebsiteAutoNationalGeneral
            // 
            this.mnuOpenWebsiteAutoNationalGeneral.Name = "mnuOpenWebsiteAutoNationalGeneral";
            this.mnuOpenWebsiteAutoNationalGeneral.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebsiteAutoNationalGeneral.Text = "National General";
            this.mnuOpenWebsiteAutoNationalGeneral.Visible = false;
            this.mnuOpenWebsiteAutoNationalGeneral.Click += new System.EventHandler(this.mnuOpenWebsiteAutoNationalGeneral_Click);
            // 
            // mnuOpenWebsiteMideRix
            // 
            this.mnuOpenWebsiteMideRix.Name = "mnuOpenWebsiteMideRix";
            this.mnuOpenWebsiteMideRix.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebsiteMideRix.Text = "MideRix Group";
            this.mnuOpenWebsiteMideRix.Visible = false;
            this.mnuOpenWebsiteMideRix.Click += new System.EventHandler(this.mnuOpenWebsiteMideRix_Click);
            // 
            // progressiveToolStripMenuItem
            // 
            this.progressiveToolStripMenuItem.Name = "progressiveToolStripMenuItem";
            this.progressiveToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.progressiveToolStripMenuItem.Text = "Progressive";
            this.progressiveToolStripMenuItem.Visible = false;
            this.progressiveToolStripMenuItem.Click += new System.EventHandler(this.progressiveToolStripMenuItem_Click);
            // 
            // safeCoToolStripMenuItem
            // 
            this.safeCoToolStripMenuItem.Name = "safeCoToolStripMenuItem";
            this.safeCoToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.safeCoToolStripMenuItem.Text = "SafeCo";
            this.safeCoToolStripMenuItem.Visible = false;
            this.safeCoToolStripMenuItem.Click += new System.EventHandler(this.safeCoToolStripMenuItem_Click);
            // 
            // mnuAutoOpenWebsiteTheGeneral
            // 
            this.mnuAutoOpenWebsiteTheGeneral.Name = "mnuAutoOpenWebsiteTheGeneral";
            this.mnuAutoOpenWebsiteTheGeneral.Size = new System.Drawing.Size(192, 22);
            this.mnuAutoOpenWebsiteTheGeneral.Text = "The General";
            this.mnuAutoOpenWebsiteTheGeneral.Visible = false;
            this.mnuAutoOpenWebsiteTheGeneral.Click += new System.EventHandler(this.mnuAutoOpenWebsiteTheGeneral_Click);
            // 
            // travelersToolStripMenuItem
            // 
            this.travelersToolStripMenuItem.Name = "travelersToolStripMenuItem";
            this.travelersToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.travelersToolStripMenuItem.Text = "Travelers";
            this.travelersToolStripMenuItem.Visible = false;
            this.travelersToolStripMenuItem.Click += new System.EventHandler(this.travelersToolStripMenuItem_Click);
            // 
            // mnuOpenWebsiteAutoRootAPI
            // 
            this.mnuOpenWebsiteAutoRootAPI.Name = "mnuOpenWebsiteAutoRootAPI";
            this.mnuOpenWebsiteAutoRootAPI.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebsiteAutoRootAPI.Text = "Root";
            this.mnuOpenWebsiteAutoRootAPI.Visible = false;
            this.mnuOpenWebsiteAutoRootAPI.Click += new System.EventHandler(this.mnuOpenWebsiteAutoRootAPI_Click);
            // 
            // mnuOpenWebSiteQuabeTo
            // 
            this.mnuOpenWebSiteQuabeTo.Name = "mnuOpenWebSiteQuabeTo";
            this.mnuOpenWebSiteQuabeTo.Size = new System.Drawing.Size(192, 22);
            this.mnuOpenWebSiteQuabeTo.Text = "QuabeTo";
            this.mnuOpenWebSiteQuabeTo.Visible = false;
            this.mnuOpenWebSiteQuabeTo.Click += new System.EventHandler(this.mnuOpenWebSiteQuabeTo_Click);
            // 
            // mnuShowAllAutoCarriers
            // 
            this.mnuShowAllAutoCarriers.CheckOnClick = true;
            this.mnuShowAllAutoCarriers.Name = "mnuShowAllAutoCarriers";
            this.mnuShowAllAutoCarriers.Size = new System.Drawing.Size(192, 22);
            this.mnuShowAllAutoCarriers.Text = "Show All Auto Carriers";
            this.mnuShowAllAutoCarriers.Click += new System.EventHandler(this.mnuShowAllAutoCarriers_Click);
            // 
            // mnuOpenWebsiteFloodCarriers
            // 
            this.mnuOpenWebsiteFloodCarriers.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenWebsiteAllstateTorrent,
            this.mnuOpenWebsiteASIFlood,
            this.mnuOpenWebsiteAmericanTraditionsTorrent,
            this.mnuAnnexFlood,
            this.mnuOpenWebsiteBankersTorrent,
            this.mnuOpenWebsiteCentauriTorrent,
            this.mnuOpenWebsiteFloodRiskSolutions,
            this.mnuOpenWebsiteFloodPro,
            this.mnuOpenWebsiteFloridaFamilyTorrent,
            this.mnuOpenWebsiteFrontlineTorrent,
            this.mnuOpenWebsiteNationalGeneralTorrent,
            this.mnuNeptune,
            this.mnuOlympusFlood,
            this.mnuRocketMGA,
            this.mnuOpenWebsiteFloodSafehold,
            this.mnuOpenWebsiteSafepointTorrent,
            this.mnuOpenWebsiteFloodSelective,
            this.mnuOpenWebSiteTheHartfordTorrent,
            this.mnuOpenWebsiteTowerHillFlood,
            this.mnuOpenWebsiteTowerHillTorrent,
            this.mnuOpenWebsiteUniversalNATorrent,
            this.mnuOpenWebsiteMirabexFlood,
            this.mnuShowAllFloodCarriers});
            this.mnuOpenWebsiteFloodCarriers.Name = "mnuOpenWebsiteFloodCarriers";
            this.mnuOpenWebsiteFloodCarriers.Size = new System.Drawing.Size(183, 22);
            this.mnuOpenWebsiteFloodCarriers.Text = "Flood Carriers";
            // 
            // mnuOpenWebsiteAllstateTorrent
            // 
            this.mnuOpenWebsiteAllstateTorrent.Name = "mnuOpenWebsiteAllstateTorrent";
            this.mnuOpenWebsiteAllstateTorrent.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteAllstateTorrent.Text = "Allstate (Torrent)";
            this.mnuOpenWebsiteAllstateTorrent.Visible = false;
            this.mnuOpenWebsiteAllstateTorrent.Click += new System.EventHandler(this.mnuOpenWebsiteAllstateTorrent_Click);
            // 
            // mnuOpenWebsiteASIFlood
            // 
            this.mnuOpenWebsiteASIFlood.Name = "mnuOpenWebsiteASIFlood";
            this.mnuOpenWebsiteASIFlood.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteASIFlood.Text = "American Strategic";
            this.mnuOpenWebsiteASIFlood.Visible = false;
            this.mnuOpenWebsiteASIFlood.Click += new System.EventHandler(this.mnuOpenWebsiteASIFlood_Click);
            // 
            // mnuOpenWebsiteAmericanTraditionsTorrent
            // 
            this.mnuOpenWebsiteAmericanTraditionsTorrent.Name = "mnuOpenWebsiteAmericanTraditionsTorrent";
            this.mnuOpenWebsiteAmericanTraditionsTorrent.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteAmericanTraditionsTorrent.Text = "American Traditions (Torrent)";
            this.mnuOpenWebsiteAmericanTraditionsTorrent.Visible = false;
            this.mnuOpenWebsiteAmericanTraditionsTorrent.Click += new System.EventHandler(this.mnuOpenWebsiteAmericanTraditionsTorrent_Click);
            // 
            // mnuAnnexFlood
            // 
            this.mnuAnnexFlood.Name = "mnuAnnexFlood";
            this.mnuAnnexFlood.Size = new System.Drawing.Size(232, 22);
            this.mnuAnnexFlood.Text = "Annex";
            this.mnuAnnexFlood.Visible = false;
            this.mnuAnnexFlood.Click += new System.EventHandler(this.mnuAnnexFlood_Click);
            // 
            // mnuOpenWebsiteBankersTorrent
            // 
            this.mnuOpenWebsiteBankersTorrent.Name = "mnuOpenWebsiteBankersTorrent";
            this.mnuOpenWebsiteBankersTorrent.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteBankersTorrent.Text = "Bankers (Torrent)";
            this.mnuOpenWebsiteBankersTorrent.Visible = false;
            this.mnuOpenWebsiteBankersTorrent.Click += new System.EventHandler(this.mnuOpenWebsiteBankersTorrent_Click);
            // 
            // mnuOpenWebsiteCentauriTorrent
            // 
            this.mnuOpenWebsiteCentauriTorrent.Name = "mnuOpenWebsiteCentauriTorrent";
            this.mnuOpenWebsiteCentauriTorrent.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteCentauriTorrent.Text = "Centauri (Torrent)";
            this.mnuOpenWebsiteCentauriTorrent.Visible = false;
            this.mnuOpenWebsiteCentauriTorrent.Click += new System.EventHandler(this.mnuOpenWebsiteCentauriTorrent_Click);
            // 
            // mnuOpenWebsiteFloodRiskSolutions
            // 
            this.mnuOpenWebsiteFloodRiskSolutions.Name = "mnuOpenWebsiteFloodRiskSolutions";
            this.mnuOpenWebsiteFloodRiskSolutions.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteFloodRiskSolutions.Text = "Flood Risk Solutions";
            this.mnuOpenWebsiteFloodRiskSolutions.Visible = false;
            this.mnuOpenWebsiteFloodRiskSolutions.Click += new System.EventHandler(this.mnuOpenWebsiteFloodRiskSolutions_Click);
            // 
            // mnuOpenWebsiteFloodPro
            // 
            this.mnuOpenWebsiteFloodPro.Name = "mnuOpenWebsiteFloodPro";
            this.mnuOpenWebsiteFloodPro.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteFloodPro.Text = "FloodPro";
            this.mnuOpenWebsiteFloodPro.Visible = false;
            this.mnuOpenWebsiteFloodPro.Click += new System.EventHandler(this.mnuOpenWebsiteFloodPro_Click);
            // 
            // mnuOpenWebsiteFloridaFamilyTorrent
            // 
            this.mnuOpenWebsiteFloridaFamilyTorrent.Name = "mnuOpenWebsiteFloridaFamilyTorrent";
            this.mnuOpenWebsiteFloridaFamilyTorrent.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteFloridaFamilyTorrent.Text = "Florida Family (Torrent)";
            this.mnuOpenWebsiteFloridaFamilyTorrent.Visible = false;
            this.mnuOpenWebsiteFloridaFamilyTorrent.Click += new System.EventHandler(this.mnuOpenWebsiteFloridaFamilyTorrent_Click);
            // 
            // mnuOpenWebsiteFrontlineTorrent
            // 
            this.mnuOpenWebsiteFrontlineTorrent.Name = "mnuOpenWebsiteFrontlineTorrent";
            this.mnuOpenWebsiteFrontlineTorrent.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteFrontlineTorrent.Text = "Frontline (Torrent)";
            this.mnuOpenWebsiteFrontlineTorrent.Visible = false;
            this.mnuOpenWebsiteFrontlineTorrent.Click += new System.EventHandler(this.mnuOpenWebsiteFrontlineTorrent_Click);
            // 
            // mnuOpenWebsiteNationalGeneralTorrent
            // 
            this.mnuOpenWebsiteNationalGeneralTorrent.Name = "mnuOpenWebsiteNationalGeneralTorrent";
            this.mnuOpenWebsiteNationalGeneralTorrent.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteNationalGeneralTorrent.Text = "National General (Torrent)";
            this.mnuOpenWebsiteNationalGeneralTorrent.Visible = false;
            this.mnuOpenWebsiteNationalGeneralTorrent.Click += new System.EventHandler(this.mnuOpenWebsiteNationalGeneralTorrent_Click);
            // 
            // mnuNeptune
            // 
            this.mnuNeptune.Name = "mnuNeptune";
            this.mnuNeptune.Size = new System.Drawing.Size(232, 22);
            this.mnuNeptune.Text = "Neptune";
            this.mnuNeptune.Visible = false;
            this.mnuNeptune.Click += new System.EventHandler(this.mnuNeptune_Click);
            // 
            // mnuOlympusFlood
            // 
            this.mnuOlympusFlood.Name = "mnuOlympusFlood";
            this.mnuOlympusFlood.Size = new System.Drawing.Size(232, 22);
            this.mnuOlympusFlood.Text = "Olympus Flood (Torrent)";
            this.mnuOlympusFlood.Visible = false;
            this.mnuOlympusFlood.Click += new System.EventHandler(this.mnuOlympusFlood_Click);
            // 
            // mnuRocketMGA
            // 
            this.mnuRocketMGA.Name = "mnuRocketMGA";
            this.mnuRocketMGA.Size = new System.Drawing.Size(232, 22);
            this.mnuRocketMGA.Text = "Rocket MGA";
            this.mnuRocketMGA.Visible = false;
            this.mnuRocketMGA.Click += new System.EventHandler(this.mnuRocketMGA_Click);
            // 
            // mnuOpenWebsiteFloodSafehold
            // 
            this.mnuOpenWebsiteFloodSafehold.Name = "mnuOpenWebsiteFloodSafehold";
            this.mnuOpenWebsiteFloodSafehold.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteFloodSafehold.Text = "Safehold Special Risk (Torrent)";
            this.mnuOpenWebsiteFloodSafehold.Visible = false;
            this.mnuOpenWebsiteFloodSafehold.Click += new System.EventHandler(this.mnuOpenWebsiteFloodSafehold_Click);
            // 
            // mnuOpenWebsiteSafepointTorrent
            // 
            this.mnuOpenWebsiteSafepointTorrent.Name = "mnuOpenWebsiteSafepointTorrent";
            this.mnuOpenWebsiteSafepointTorrent.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteSafepointTorrent.Text = "Safepoint (Torrent)";
            this.mnuOpenWebsiteSafepointTorrent.Visible = false;
            this.mnuOpenWebsiteSafepointTorrent.Click += new System.EventHandler(this.mnuOpenWebsiteSafepointTorrent_Click);
            // 
            // mnuOpenWebsiteFloodSelective
            // 
            this.mnuOpenWebsiteFloodSelective.Name = "mnuOpenWebsiteFloodSelective";
            this.mnuOpenWebsiteFloodSelective.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteFloodSelective.Text = "Selective (Torrent)";
            this.mnuOpenWebsiteFloodSelective.Visible = false;
            this.mnuOpenWebsiteFloodSelective.Click += new System.EventHandler(this.mnuOpenWebsiteFloodSelective_Click);
            // 
            // mnuOpenWebSiteTheHartfordTorrent
            // 
            this.mnuOpenWebSiteTheHartfordTorrent.Name = "mnuOpenWebSiteTheHartfordTorrent";
            this.mnuOpenWebSiteTheHartfordTorrent.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebSiteTheHartfordTorrent.Text = "The Hartford (Torrent)";
            this.mnuOpenWebSiteTheHartfordTorrent.Visible = false;
            this.mnuOpenWebSiteTheHartfordTorrent.Click += new System.EventHandler(this.mnuOpenWebSiteTheHartfordTorrent_Click);
            // 
            // mnuOpenWebsiteTowerHillFlood
            // 
            this.mnuOpenWebsiteTowerHillFlood.Name = "mnuOpenWebsiteTowerHillFlood";
            this.mnuOpenWebsiteTowerHillFlood.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteTowerHillFlood.Text = "Tower Hill";
            this.mnuOpenWebsiteTowerHillFlood.Visible = false;
            this.mnuOpenWebsiteTowerHillFlood.Click += new System.EventHandler(this.mnuOpenWebsiteTowerHillFlood_Click);
            // 
            // mnuOpenWebsiteTowerHillTorrent
            // 
            this.mnuOpenWebsiteTowerHillTorrent.Name = "mnuOpenWebsiteTowerHillTorrent";
            this.mnuOpenWebsiteTowerHillTorrent.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteTowerHillTorrent.Text = "Tower Hlil (Torrent)";
            this.mnuOpenWebsiteTowerHillTorrent.Visible = false;
            this.mnuOpenWebsiteTowerHillTorrent.Click += new System.EventHandler(this.mnuOpenWebsiteTowerHillTorrent_Click);
            // 
            // mnuOpenWebsiteUniversalNATorrent
            // 
            this.mnuOpenWebsiteUniversalNATorrent.Name = "mnuOpenWebsiteUniversalNATorrent";
            this.mnuOpenWebsiteUniversalNATorrent.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteUniversalNATorrent.Text = "Universal NA (Torrent)";
            this.mnuOpenWebsiteUniversalNATorrent.Visible = false;
            this.mnuOpenWebsiteUniversalNATorrent.Click += new System.EventHandler(this.mnuOpenWebsiteUniversalNATorrent_Click);
            // 
            // mnuOpenWebsiteMirabexFlood
            // 
            this.mnuOpenWebsiteMirabexFlood.Name = "mnuOpenWebsiteMirabexFlood";
            this.mnuOpenWebsiteMirabexFlood.Size = new System.Drawing.Size(232, 22);
            this.mnuOpenWebsiteMirabexFlood.Text = "Mirabex Flood";
            this.mnuOpenWebsiteMirabexFlood.Visible = false;
            this.mnuOpenWebsiteMirabexFlood.Click += new System.EventHandler(mnuOpenWebsiteMirabexFlood_Click);
            // 
            // mnuShowAllFloodCarriers
            // 
            this.mnuShowAllFloodCarriers.CheckOnClick = true;
            this.mnuShowAllFloodCarriers.Name = "mnuShowAllFloodCarriers";
            this.mnuShowAllFloodCarriers.Size = new System.Drawing.Size(232, 22);
            this.mnuShowAllFloodCarriers.Text = "Show All Flood Carriers";
            this.mnuShowAllFloodCarriers.Click += new System.EventHandler(mnuShowAllFloodCarriers_Click);
            // 
            // mnuOpenQRWeb
            // 
            this.mnuOpenQRWeb.Name = "mnuOpenQRWeb";
            this.mnuOpenQRWeb.Size = new System.Drawing.Size(183, 22);
            this.mnuOpenQRWeb.Text = "QRWeb";
            this.mnuOpenQRWeb.Click += new System.EventHandler(mnuOpenQRWeb_Click);
            // 
            // mnuOpenWebSiteCRM
            // 
            this.mnuOpenWebSiteCRM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenWebsiteCRMPrinoNo,
            this.mnuOpenWebSiteNowCerts});
            this.mnuOpenWebSiteCRM.Name = "mnuOpenWebSiteCRM";
            this.mnuOpenWebSiteCRM.Size = new System.Drawing.Size(183, 22);
            this.mnuOpenWebSiteCRM.Text = "CRM";
            // 
            // mnuOpenWebsiteCRMPrinoNo
            // 
            this.mnuOpenWebsiteCRMPrinoNo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mnuOpenWebsiteCRMPrinoNo.Name = "mnuOpenWebsiteCRMPrinoNo";
            this.mnuOpenWebsiteCRMPrinoNo.Size = new System.Drawing.Size(251, 22);
            this.mnuOpenWebsiteCRMPrinoNo.Text = "PrinoNo Demo";
            this.mnuOpenWebsiteCRMPrinoNo.Click += new System.EventHandler(mnuOpenWebsitePrinoNo_Click);
            // 
            // mnuOpenWebSiteNowCerts
            // 
            this.mnuOpenWebSiteNowCerts.Name = "mnuOpenWebSiteNowCerts";
            this.mnuOpenWebSiteNowCerts.Size = new System.Drawing.Size(251, 22);
            this.mnuOpenWebSiteNowCerts.Text = "Momentum (Formerly NowCerts)";
            this.mnuOpenWebSiteNowCerts.Click += new System.EventHandler(mnuOpenWebsiteNowCerts_Click);
            // 
            // mnuOpenWebsiteAMS
            // 
            this.mnuOpenWebsiteAMS.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenWebsiteAMSPrinoNo,
            this.mnuOpenWebsiteAgencyMatrix,
            this.mnuOpenWebsiteAppliedEpic});
            this.mnuOpenWebsiteAMS.Name = "mnuOpenWebsiteAMS";
            this.mnuOpenWebsiteAMS.Size = new System.Drawing.Size(183, 22);
            this.mnuOpenWebsiteAMS.Text = "AMS";
            // 
            // mnuOpenWebsiteAMSPrinoNo
            // 
            this.mnuOpenWebsiteAMSPrinoNo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.mnuOpenWebsiteAMSPrinoNo.Name = "mnuOpenWebsiteAMSPrinoNo";
            this.mnuOpenWebsiteAMSPrinoNo.Size = new System.Drawing.Size(199, 22);
            this.mnuOpenWebsiteAMSPrinoNo.Text = "PrinoNo Demo";
            this.mnuOpenWebsiteAMSPrinoNo.Click += new System.EventHandler(mnuOpenWebsitePrinoNo_Click);
            // 
            // mnuOpenWebsiteAgencyMatrix
            // 
            this.mnuOpenWebsiteAgencyMatrix.Name = "mnuOpenWebsiteAgencyMatrix";
            this.mnuOpenWebsiteAgencyMatrix.Size = new System.Drawing.Size(199, 22);
            this.mnuOpenWebsiteAgencyMatrix.Text = "Agency Matrix";
            this.mnuOpenWebsiteAgencyMatrix.Click += new System.EventHandler(mnuOpenWebsiteAgencyMatrix_Click);
            // 
            // mnuOpenWebsiteAppliedEpic
            // 
            this.mnuOpenWebsiteAppliedEpic.Name = "mnuOpenWebsiteAppliedEpic";
            this.mnuOpenWebsiteAppliedEpic.Size = new System.Drawing.Size(199, 22);
            this.mnuOpenWebsiteAppliedEpic.Text = "Applied Epic";
            this.mnuOpenWebsiteAppliedEpic.Click += new System.EventHandler(mnuOpenWebsiteAppliedEpic_Click);
            // 
            // mnuOpenWebsiteLeadVendors
            // 
            this.mnuOpenWebsiteLeadVendors.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenWebsiteLeadVendorsFMAP});
            this.mnuOpenWebsiteLeadVendors.Name = "mnuOpenWebsiteLeadVendors";
            this.mnuOpenWebsiteLeadVendors.Size = new System.Drawing.Size(183, 22);
            this.mnuOpenWebsiteLeadVendors.Text = "Lead Vendors";
            // 
            // mnuOpenWebsiteLeadVendorsFMAP
            // 
            this.mnuOpenWebsiteLeadVendorsFMAP.Name = "mnuOpenWebsiteLeadVendorsFMAP";
            this.mnuOpenWebsiteLeadVendorsFMAP.Size = new System.Drawing.Size(106, 22);
            this.mnuOpenWebsiteLeadVendorsFMAP.Text = "FMAP";
            this.mnuOpenWebsiteLeadVendorsFMAP.Click += new System.EventHandler(mnuOpenWebsiteLeadVendorsFMAP_Click);
            // 
            // mnuView
            // 
            this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.overlayMessageToolStripMenuItem,
            this.mnuViewReminders,
            this.docxQuoteTemplateToolStripMenuItem,
            this.outlookSignatureFilesToolStripMenuItem});
            this.mnuView.Name = "mnuView";
            this.mnuView.Size = new System.Drawing.Size(44, 20);
            this.mnuView.Text = "View";
            // 
            // overlayMessageToolStripMenuItem
            // 
            this.overlayMessageToolStripMenuItem.Name = "overlayMessageToolStripMenuItem";
            this.overlayMessageToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.overlayMessageToolStripMenuItem.Text = "Overlay Message";
            this.overlayMessageToolStripMenuItem.Click += new System.EventHandler(this.overlayMessageToolStripMenuItem_Click);
            // 
            // mnuViewReminders
            // 
            this.mnuViewReminders.Name = "mnuViewReminders";
            this.mnuViewReminders.Size = new System.Drawing.Size(196, 22);
            this.mnuViewReminders.Text = "Reminders";
            this.mnuViewReminders.Click += new System.EventHandler(mnuViewReminders_Click);
            // 
            // docxQuoteTemplateToolStripMenuItem
            // 
            this.docxQuoteTemplateToolStripMenuItem.Name = "docxQuoteTemplateToolStripMenuItem";
            this.docxQuoteTemplateToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.docxQuoteTemplateToolStripMenuItem.Text = "Docx Quote Template";
            this.docxQuoteTemplateToolStripMenuItem.Click += new System.EventHandler(docxQuoteTemplateToolStripMenuItem_Click);
            // 
            // outlookSignatureFilesToolStripMenuItem
            // 
            this.outlookSignatureFilesToolStripMenuItem.Name = "outlookSignatureFilesToolStripMenuItem";
            this.outlookSignatureFilesToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.outlookSignatureFilesToolStripMenuItem.Text = "Outlook Signature Files";
            this.outlookSignatureFilesToolStripMenuItem.Click += new System.EventHandler(outlookSignatureFilesToolStripMenuItem_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkFirewallToolStripMenuItem,
            this.mnuContactBelmeRo,
            this.mnuHelpBookAppointment,
            this.mnuHelpOpenLogsFolder,
            this.mnuHelpOpenJsonFile,
            this.mnuHelpOpenXMLFolder,
            this.mnuHelpTraining,
            this.mnuUpdateBelmeRo,
            this.supportScreencastToolStripMenuItem,
            this.mnuHelpSupportTools,
            this.mnuHelp_LeadFinder,
            this.excelToQRMapperToolStripMenuItem,
            this.mnuHelpClassicBelmeRoUpdate});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // checkFirewallToolStripMenuItem
            // 
            this.checkFirewallToolStripMenuItem.Name = "checkFirewallToolStripMenuItem";
            this.checkFirewallToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.checkFirewallToolStripMenuItem.Text = "Check Firewall";
            this.checkFirewallToolStripMenuItem.Click += new System.EventHandler(this.checkFirewallToolStripMenuItem_Click);
            // 
            // mnuContactBelmeRo
            // 
            this.mnuContactBelmeRo.Name = "mnuContactBelmeRo";
            this.mnuContactBelmeRo.Size = new System.Drawing.Size(213, 22);
            this.mnuContactBelmeRo.Text = "Contact BelmeRo";
            this.mnuContactBelmeRo.Click += new System.EventHandler(this.mnuContactBelmeRo_Click);
            // 
            // mnuHelpBookAppointment
            // 
            this.mnuHelpBookAppointment.Name = "mnuHelpBookAppointment";
            this.mnuHelpBookAppointment.Size = new System.Drawing.Size(213, 22);
            this.mnuHelpBookAppointment.Text = "Book an Appointment";
            this.mnuHelpBookAppointment.Click += new System.EventHandler(this.mnuHelpBookAppointment_Click);
            // 
            // mnuHelpOpenLogsFolder
            // 
            this.mnuHelpOpenLogsFolder.Name = "mnuHelpOpenLogsFolder";
            this.mnuHelpOpenLogsFolder.Size = new System.Drawing.Size(213, 22);
            this.mnuHelpOpenLogsFolder.Text = "Open Logs Folder";
            this.mnuHelpOpenLogsFolder.Click += new System.EventHandler(this.mnuHelpOpenLogsFolder_Click);
            // 
            // mnuHelpOpenJsonFile
            // 
            this.mnuHelpOpenJsonFile.Name = "mnuHelpOpenJsonFile";
            this.mnuHelpOpenJsonFile.Size = new System.Drawing.Size(213, 22);
            this.mnuHelpOpenJsonFile.Text = "Open Json File Folder";
            this.mnuHelpOpenJsonFile.Click += new System.EventHandler(this.mnuHelpOpenJsonFile_Click);
            // 
            // mnuHelpOpenXMLFolder
            // 
            this.mnuHelpOpenXMLFolder.Name = "mnuHelpOpenXMLFolder";
            this.mnuHelpOpenXMLFolder.Size = new System.Drawing.Size(213, 22);
            this.mnuHelpOpenXMLFolder.Text = "Open XML File Folder";
            this.mnuHelpOpenXMLFolder.Click += new System.EventHandler(this.mnuHelpOpenXMLFolder_Click);
            // 
            // mnuHelpTraining
            // 
            this.mnuHelpTraining.Name = "mnuHelpTraining";
            this.mnuHelpTraining.Size = new System.Drawing.Size(213, 22);
            this.mnuHelpTraining.Text = "Training Center";
            this.mnuHelpTraining.Click += new System.EventHandler(this.mnuHelpTrainingCenter_Click);
            // 
            // mnuUpdateBelmeRo
            // 
            this.mnuUpdateBelmeRo.Name = "mnuUpdateBelmeRo";
            this.mnuUpdateBelmeRo.Size = new System.Drawing.Size(213, 22);
            this.mnuUpdateBelmeRo.Text = "Update BelmeRo";
            this.mnuUpdateBelmeRo.Click += new System.EventHandler(this.mnuUpdateBelmeRo_Click);
            // 
            // supportScreencastToolStripMenuItem
            // 
            this.supportScreencastToolStripMenuItem.Name = "supportScreencastToolStripMenuItem";
            this.supportScreencastToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.supportScreencastToolStripMenuItem.Text = "Support (ScreenConnect)";
            this.supportScreencastToolStripMenuItem.Click += new System.EventHandler(this.supportScreencastToolStripMenuItem_Click);
            // 
            // mnuHelpSupportTools
            // 
            this.mnuHelpSupportTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpSupportToolsOpenLogsFolder,
            this.mnuHelpSupportToolsOpenXMLFileFolder,
            this.mnuHelp_Support_Tools_IsAVirtualBot,
            this.mnuSetQRID,
            this.quoteReportGeneratorToolStripMenuItem,
            this.mnuUpdateEarlyAccess,
            this.mnuUpdateCurrentRelease,
            this.mnuDisableChromeSandboxing});
            this.mnuHelpSupportTools.Name = "mnuHelpSupportTools";
            this.mnuHelpSupportTools.Size = new System.Drawing.Size(213, 22);
            this.mnuHelpSupportTools.Text = "Support Tools";
            this.mnuHelpSupportTools.Visible = false;
            // 
            // mnuHelpSupportToolsOpenLogsFolder
            // 
            this.mnuHelpSupportToolsOpenLogsFolder.Name = "mnuHelpSupportToolsOpenLogsFolder";
            this.mnuHelpSupportToolsOpenLogsFolder.Size = new System.Drawing.Size(253, 22);
            this.mnuHelpSupportToolsOpenLogsFolder.Text = "Open Logs Folder";
            this.mnuHelpSupportToolsOpenLogsFolder.Click += new System.EventHandler(mnuHelpOpenLogsFolder_Click);
            // 
            // mnuHelpSupportToolsOpenXMLFileFolder
            // 
            this.mnuHelpSupportToolsOpenXMLFileFolder.Name = "mnuHelpSupportToolsOpenXMLFileFolder";
            this.mnuHelpSupportToolsOpenXMLFileFolder.Size = new System.Drawing.Size(253, 22);
            this.mnuHelpSupportToolsOpenXMLFileFolder.Text = "Open XML File Folder";
            this.mnuHelpSupportToolsOpenXMLFileFolder.Click += new System.EventHandler(this.mnuHelpOpenXMLFolder_Click);
            // 
            // mnuHelp_Support_Tools_IsAVirtualBot
            // 
            this.mnuHelp_Support_Tools_IsAVirtualBot.CheckOnClick = true;
            this.mnuHelp_Support_Tools_IsAVirtualBot.Name = "mnuHelp_Support_Tools_IsAVirtualBot";
            this.mnuHelp_Support_Tools_IsAVirtualBot.Size = new System.Drawing.Size(253, 22);
            this.mnuHelp_Support_Tools_IsAVirtualBot.Text = "Is A VirtualBot";
            this.mnuHelp_Support_Tools_IsAVirtualBot.Click += new System.EventHandler(this.mnuHelp_Support_Tools_IsAVirtualBot_Click);
            // 
            // mnuSetQRID
            // 
            this.mnuSetQRID.Name = "mnuSetQRID";
            this.mnuSetQRID.Size = new System.Drawing.Size(253, 22);
            this.mnuSetQRID.Text = "Set Agency QRId";
            this.mnuSetQRID.Click += new System.EventHandler(this.mnuSetQRID_Click);
            // 
            // quoteReportGeneratorToolStripMenuItem
            // 
            this.quoteReportGeneratorToolStripMenuItem.Name = "quoteReportGeneratorToolStripMenuItem";
            this.quoteReportGeneratorToolStripMenuItem.Size = new System.Drawing.Size(253, 22);
            this.quoteReportGeneratorToolStripMenuItem.Text = "Quote Report Generator";
            this.quoteReportGeneratorToolStripMenuItem.Click += new System.EventHandler(quoteReportGeneratorToolStripMenuItem_Click);
            // 
            // mnuUpdateEarlyAccess
            // 
            this.mnuUpdateEarlyAccess.Name = "mnuUpdateEarlyAccess";
            this.mnuUpdateEarlyAccess.Size = new System.Drawing.Size(253, 22);
            this.mnuUpdateEarlyAccess.Text = "Update To Early Access Version";
            this.mnuUpdateEarlyAccess.Click += new System.EventHandler(this.mnuUpdateEarlyAccess_Click);
            // 
            // mnuUpdateCurrentRelease
            // 
            this.mnuUpdateCurrentRelease.Name = "mnuUpdateCurrentRelease";
            this.mnuUpdateCurrentRelease.Size = new System.Drawing.Size(253, 22);
            this.mnuUpdateCurrentRelease.Text = "Update To Current Release Version";
            this.mnuUpdateCurrentRelease.Click += new System.EventHandler(this.mnuUpdateCurrentRelease_Click);
            // 
            // mnuDisableChromeSandboxing
            // 
            this.mnuDisableChromeSandboxing.CheckOnClick = true;
            this.mnuDisableChromeSandboxing.Name = "mnuDisableChromeSandboxing";
            this.mnuDisableChromeSandboxing.Size = new System.Drawing.Size(253, 22);
            this.mnuDisableChromeSandboxing.Text = "Disable Chrome Sandboxing";
            this.mnuDisableChromeSandboxing.Click += new System.EventHandler(this.mnuDisableChromeSandboxing_Click);
            // 
            // mnuHelp_LeadFinder
            // 
            this.mnuHelp_LeadFinder.Name = "mnuHelp_LeadFinder";
            this.mnuHelp_LeadFinder.Size = new System.Drawing.Size(213, 22);
            this.mnuHelp_LeadFinder.Text = "Lead Finder";
            this.mnuHelp_LeadFinder.Click += new System.EventHandler(mnuHelp_LeadFinder_Click);
            // 
            // excelToQRMapperToolStripMenuItem
            // 
            this.excelToQRMapperToolStripMenuItem.BackColor = System.Drawing.Color.Yellow;
            this.excelToQRMapperToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.excelToQRMapperToolStripMenuItem.Name = "excelToQRMapperToolStripMenuItem";
            this.excelToQRMapperToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.excelToQRMapperToolStripMenuItem.Text = "Excel To QR Mapper";
            this.excelToQRMapperToolStripMenuItem.Click += new System.EventHandler(excelToQRMapperToolStripMenuItem_Click);
            // 
            // mnuHelpClassicBelmeRoUpdate
            // 
            this.mnuHelpClassicBelmeRoUpdate.Name = "mnuHelpClassicBelmeRoUpdate";
            this.mnuHelpClassicBelmeRoUpdate.Size = new System.Drawing.Size(213, 22);
            this.mnuHelpClassicBelmeRoUpdate.Text = "Classic BelmeRo Update";
            this.mnuHelpClassicBelmeRoUpdate.Click += new System.EventHandler(mnuHelpClassicBelmeRoUpdate_Click);
            // 
            // mnuLoggedInAs
            // 
            this.mnuLoggedInAs.Name = "mnuLoggedInAs";
            this.mnuLoggedInAs.Size = new System.Drawing.Size(12, 20);
            this.mnuLoggedInAs.Click += new System.EventHandler(mnuLoggedInAs_Click);
            // 
            // mnuBelmeRoAdmin
            // 
            this.mnuBelmeRoAdmin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            cloudSiteManagerToolStripMenuItem,
            userManagerToolStripMenuItem,
            mnuEnableUserSelection});
            this.mnuBelmeRoAdmin.Name = "mnuBelmeRoAdmin";
            this.mnuBelmeRoAdmin.Size = new System.Drawing.Size(121, 20);
            this.mnuBelmeRoAdmin.Text = "BelmeRo Admin";
            // 
            // cloudSiteManagerToolStripMenuItem
            // 
            this.cloudSiteManagerToolStripMenuItem.Name = "cloudSiteManagerToolStripMenuItem";
            this.cloudSiteManagerToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.cloudSiteManagerToolStripMenuItem.Text = "Site Manager";
            this.cloudSiteManagerToolStripMenuItem.Click += new System.EventHandler(cloudSiteManagerToolStripMenuItem_Click);
            // 
            // userManagerToolStripMenuItem
            // 
            this.userManagerToolStripMenuItem.Name = "userManagerToolStripMenuItem";
            this.userManagerToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.userManagerToolStripMenuItem.Text = "User Manager";
            this.userManagerToolStripMenuItem.Click += new System.EventHandler(userManagerToolStripMenuItem_Click);
            // 
            // mnuEnableUserSelection
            // 
            this.mnuEnableUserSelection.CheckOnClick = true;
            this.mnuEnableUserSelection.Name = "mnuEnableUserSelection";
            this.mnuEnableUserSelection.Size = new System.Drawing.Size(186, 22);
            this.mnuEnableUserSelection.Text = "Enable User Selection";
            this.mnuEnableUserSelection.Click += new System.EventHandler(mnuEnableUserSelection_Click);
            // 
            // mnuWebForms
            // 
            this.mnuWebForms.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWebFormsManageNew});
            this.mnuWebForms.Name = "mnuWebForms";
            this.mnuWebForms.Size = new System.Drawing.Size(79, 20);
            this.mnuWebForms.Text = "Web Forms";
            // 
            // mnuWebFormsManageNew
            // 
            this.mnuWebFormsManageNew.Name = "mnuWebFormsManageNew";
            this.mnuWebFormsManageNew.Size = new System.Drawing.Size(253, 22);
            this.mnuWebFormsManageNew.Text = "Manage HO and Auto Web Forms";
            this.mnuWebFormsManageNew.Click += new System.EventHandler(this.mnuWebFormsManageNew_Click);
            // 
            // mnuQuickLinks
            // 
            this.mnuQuickLinks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuickLinksAuto,
            this.mnuQuickLinksCounty,
            this.mnuQuickLinksFlood,
            this.mnuQuickLinksHome,
            this.mnuQuickLinksInspectors,
            this.mnuQuickLinksMGA,
            this.mnuQuickLinksOther,
            this.mnuQuickLinksSpecialty,
            this.mnuQuickLinksTakeouts,
            this.mnuQuickLinksManager});
            this.mnuQuickLinks.Name = "mnuQuickLinks";
            this.mnuQuickLinks.Size = new System.Drawing.Size(80, 20);
            this.mnuQuickLinks.Text = "Quick Links";
            // 
            // mnuQuickLinksAuto
            // 
            this.mnuQuickLinksAuto.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuickLinksAutoAtoM,
            this.mnuQuickLinksAutoNtoZ});
            this.mnuQuickLinksAuto.Name = "mnuQuickLinksAuto";
            this.mnuQuickLinksAuto.Size = new System.Drawing.Size(177, 22);
            this.mnuQuickLinksAuto.Text = "Auto";
            // 
            // mnuQuickLinksAutoAtoM
            // 
            this.mnuQuickLinksAutoAtoM.Name = "mnuQuickLinksAutoAtoM";
            this.mnuQuickLinksAutoAtoM.Size = new System.Drawing.Size(110, 22);
            this.mnuQuickLinksAutoAtoM.Text = "A to M";
            // 
            // mnuQuickLinksAutoNtoZ
            // 
            this.mnuQuickLinksAutoNtoZ.Name = "mnuQuickLinksAutoNtoZ";
            this.mnuQuickLinksAutoNtoZ.Size = new System.Drawing.Size(110, 22);
            this.mnuQuickLinksAutoNtoZ.Text = "N to Z";
            // 
            // mnuQuickLinksCounty
            // 
            this.mnuQuickLinksCounty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuickLinksCountyAtoE,
            this.mnuQuickLinksCountyFtoJ,
            this.mnuQuickLinksCountyKtoO,
            this.mnuQuickLinksCountyPtoZ,
            this.mnuQuickLinksCountyAtoB,
            this.mnuQuickLinksCountyC,
            this.mnuQuickLinksCountyDtoF,
            this.mnuQuickLinksCountyGtoH,
            this.mnuQuickLinksCountyItoK,
            this.mnuQuickLinksCountyLtoM,
            this.mnuQuickLinksCountyNtoR,
            this.mnuQuickLinksCountyStoT,
            this.mnuQuickLinksCountyUtoZ});
            this.mnuQuickLinksCounty.Name = "mnuQuickLinksCounty";
            this.mnuQuickLinksCounty.Size = new System.Drawing.Size(177, 22);
            this.mnuQuickLinksCounty.Text = "County";
            // 
            // mnuQuickLinksCountyAtoE
            // 
            this.mnuQuickLinksCountyAtoE.Name = "mnuQuickLinksCountyAtoE";
            this.mnuQuickLinksCountyAtoE.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyAtoE.Text = "A to E";
            // 
            // mnuQuickLinksCountyFtoJ
            // 
            this.mnuQuickLinksCountyFtoJ.Name = "mnuQuickLinksCountyFtoJ";
            this.mnuQuickLinksCountyFtoJ.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyFtoJ.Text = "F to J";
            // 
            // mnuQuickLinksCountyKtoO
            // 
            this.mnuQuickLinksCountyKtoO.Name = "mnuQuickLinksCountyKtoO";
            this.mnuQuickLinksCountyKtoO.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyKtoO.Text = "K to O";
            // 
            // mnuQuickLinksCountyPtoZ
            // 
            this.mnuQuickLinksCountyPtoZ.Name = "mnuQuickLinksCountyPtoZ";
            this.mnuQuickLinksCountyPtoZ.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyPtoZ.Text = "P to Z";
            // 
            // mnuQuickLinksCountyAtoB
            // 
            this.mnuQuickLinksCountyAtoB.Name = "mnuQuickLinksCountyAtoB";
            this.mnuQuickLinksCountyAtoB.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyAtoB.Text = "A to B";
            // 
            // mnuQuickLinksCountyC
            // 
            this.mnuQuickLinksCountyC.Name = "mnuQuickLinksCountyC";
            this.mnuQuickLinksCountyC.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyC.Text = "C";
            // 
            // mnuQuickLinksCountyDtoF
            // 
            this.mnuQuickLinksCountyDtoF.Name = "mnuQuickLinksCountyDtoF";
            this.mnuQuickLinksCountyDtoF.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyDtoF.Text = "D to F";
            // 
            // mnuQuickLinksCountyGtoH
            // 
            this.mnuQuickLinksCountyGtoH.Name = "mnuQuickLinksCountyGtoH";
            this.mnuQuickLinksCountyGtoH.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyGtoH.Text = "G to H";
            // 
            // mnuQuickLinksCountyItoK
            // 
            this.mnuQuickLinksCountyItoK.Name = "mnuQuickLinksCountyItoK";
            this.mnuQuickLinksCountyItoK.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyItoK.Text = "I to K";
            // 
            // mnuQuickLinksCountyLtoM
            // 
            this.mnuQuickLinksCountyLtoM.Name = "mnuQuickLinksCountyLtoM";
            this.mnuQuickLinksCountyLtoM.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyLtoM.Text = "L to M";
            // 
            // mnuQuickLinksCountyNtoR
            // 
            this.mnuQuickLinksCountyNtoR.Name = "mnuQuickLinksCountyNtoR";
            this.mnuQuickLinksCountyNtoR.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyNtoR.Text = "N to R";
            // 
            // mnuQuickLinksCountyStoT
            // 
            this.mnuQuickLinksCountyStoT.Name = "mnuQuickLinksCountyStoT";
            this.mnuQuickLinksCountyStoT.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyStoT.Text = "S to T";
            // 
            // mnuQuickLinksCountyUtoZ
            // 
            this.mnuQuickLinksCountyUtoZ.Name = "mnuQuickLinksCountyUtoZ";
            this.mnuQuickLinksCountyUtoZ.Size = new System.Drawing.Size(108, 22);
            this.mnuQuickLinksCountyUtoZ.Text = "U to Z";
            // 
            // mnuQuickLinksFlood
            // 
            this.mnuQuickLinksFlood.Name = "mnuQuickLinksFlood";
            this.mnuQuickLinksFlood.Size = new System.Drawing.Size(177, 22);
            this.mnuQuickLinksFlood.Text = "Flood";
            // 
            // mnuQuickLinksHome
            // 
            this.mnuQuickLinksHome.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuickLinksHomeAtoM,
            this.mnuQuickLinksHomeNtoZ});
            this.mnuQuickLinksHome.Name = "mnuQuickLinksHome";
            this.mnuQuickLinksHome.Size = new System.Drawing.Size(177, 22);
            this.mnuQuickLinksHome.Text = "Home";
            // 
            // mnuQuickLinksHomeAtoM
            // 
            this.mnuQuickLinksHomeAtoM.Name = "mnuQuickLinksHomeAtoM";
            this.mnuQuickLinksHomeAtoM.Size = new System.Drawing.Size(110, 22);
            this.mnuQuickLinksHomeAtoM.Text = "A to M";
            // 
            // mnuQuickLinksHomeNtoZ
            // 
            this.mnuQuickLinksHomeNtoZ.Name = "mnuQuickLinksHomeNtoZ";
            this.mnuQuickLinksHomeNtoZ.Size = new System.Drawing.Size(110, 22);
            this.mnuQuickLinksHomeNtoZ.Text = "N to Z";
            // 
            // mnuQuickLinksInspectors
            // 
            this.mnuQuickLinksInspectors.Name = "mnuQuickLinksInspectors";
            this.mnuQuickLinksInspectors.Size = new System.Drawing.Size(177, 22);
            this.mnuQuickLinksInspectors.Text = "Inspectors";
            // 
            // mnuQuickLinksMGA
            // 
            this.mnuQuickLinksMGA.Name = "mnuQuickLinksMGA";
            this.mnuQuickLinksMGA.Size = new System.Drawing.Size(177, 22);
            this.mnuQuickLinksMGA.Text = "MGA's";
            // 
            // mnuQuickLinksOther
            // 
            this.mnuQuickLinksOther.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuickLinksOtherAtoM,
            this.mnuQuickLinksOtherNtoZ});
            this.mnuQuickLinksOther.Name = "mnuQuickLinksOther";
            this.mnuQuickLinksOther.Size = new System.Drawing.Size(177, 22);
            this.mnuQuickLinksOther.Text = "Other";
            // 
            // mnuQuickLinksOtherAtoM
            // 
            this.mnuQuickLinksOtherAtoM.Name = "mnuQuickLinksOtherAtoM";
            this.mnuQuickLinksOtherAtoM.Size = new System.Drawing.Size(110, 22);
            this.mnuQuickLinksOtherAtoM.Text = "A to M";
            // 
            // mnuQuickLinksOtherNtoZ
            // 
            this.mnuQuickLinksOtherNtoZ.Name = "mnuQuickLinksOtherNtoZ";
            this.mnuQuickLinksOtherNtoZ.Size = new System.Drawing.Size(110, 22);
            this.mnuQuickLinksOtherNtoZ.Text = "N to Z";
            // 
            // mnuQuickLinksSpecialty
            // 
            this.mnuQuickLinksSpecialty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQuickLinksSpecialtyAtoM,
            this.mnuQuickLinksSpecialtyNtoZ});
            this.mnuQuickLinksSpecialty.Name = "mnuQuickLinksSpecialty";
            this.mnuQuickLinksSpecialty.Size = new System.Drawing.Size(177, 22);
            this.mnuQuickLinksSpecialty.Text = "Specialty";
            // 
            // mnuQuickLinksSpecialtyAtoM
            // 
            this.mnuQuickLinksSpecialtyAtoM.Name = "mnuQuickLinksSpecialtyAtoM";
            this.mnuQuickLinksSpecialtyAtoM.Size = new System.Drawing.Size(110, 22);
            this.mnuQuickLinksSpecialtyAtoM.Text = "A to M";
            // 
            // mnuQuickLinksSpecialtyNtoZ
            // 
            this.mnuQuickLinksSpecialtyNtoZ.Name = "mnuQuickLinksSpecialtyNtoZ";
            this.mnuQuickLinksSpecialtyNtoZ.Size = new System.Drawing.Size(110, 22);
            this.mnuQuickLinksSpecialtyNtoZ.Text = "N to Z";
            // 
            // mnuQuickLinksTakeouts
            // 
            this.mnuQuickLinksTakeouts.Name = "mnuQuickLinksTakeouts";
            this.mnuQuickLinksTakeouts.Size = new System.Drawing.Size(177, 22);
            this.mnuQuickLinksTakeouts.Text = "Takeouts";
            // 
            // mnuQuickLinksManager
            // 
            this.mnuQuickLinksManager.Name = "mnuQuickLinksManager";
            this.mnuQuickLinksManager.Size = new System.Drawing.Size(177, 22);
            this.mnuQuickLinksManager.Text = "QuickLink Manager";
            this.mnuQuickLinksManager.Click += new System.EventHandler(this.mnuQuickLinksManager_Click);
            // 
            // mnuBotManager
            // 
            this.mnuBotManager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStartLocalBot,
            this.mnuLocalBotSettings,
            this.mnuBotMonitor});
            this.mnuBotManager.Enabled = false;
            this.mnuBotManager.Name = "mnuBotManager";
            this.mnuBotManager.Size = new System.Drawing.Size(90, 20);
            this.mnuBotManager.Text = "BOT Manager";
            // 
            // mnuStartLocalBot
            // 
            this.mnuStartLocalBot.CheckOnClick = true;
            this.mnuStartLocalBot.Name = "mnuStartLocalBot";
            this.mnuStartLocalBot.Size = new System.Drawing.Size(206, 22);
            this.mnuStartLocalBot.Text = "Start Local QuoteBOT";
            this.mnuStartLocalBot.Visible = false;
            this.mnuStartLocalBot.Click += new System.EventHandler(this.mnuStartLocalBot_Click);
            // 
            // mnuLocalBotSettings
            // 
            this.mnuLocalBotSettings.Name = "mnuLocalBotSettings";
            this.mnuLocalBotSettings.Size = new System.Drawing.Size(206, 22);
            this.mnuLocalBotSettings.Text = "Local BOT Server Settings";
            this.mnuLocalBotSettings.Visible = false;
            this.mnuLocalBotSettings.Click += new System.EventHandler(this.mnuLocalBotSettings_Click);
            // 
            // mnuBotMonitor
            // 
            this.mnuBotMonitor.Name = "mnuBotMonitor";
            this.mnuBotMonitor.Size = new System.Drawing.Size(206, 22);
            this.mnuBotMonitor.Text = "BOT Monitor";
            this.mnuBotMonitor.Click += new System.EventHandler(this.mnuBotMonitor_Click);
            // 
            // mnuTestArea
            // 
            this.mnuTestArea.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.billsTestAreaToolStripMenuItem,
            this.gregsTestAreaToolStripMenuItem,
            this.mnuTestProgrammer,
            this.mnuTestRichard,
            this.muAttomDataRawJSON,
            this.mnuTestGeraldine,
            this.joshsTestAreaToolStripMenuItem});
            this.mnuTestArea.Name = "mnuTestArea";
            this.mnuTestArea.Size = new System.Drawing.Size(66, 20);
            this.mnuTestArea.Text = "Test Area";
            this.mnuTestArea.Visible = false;
            // 
            // alexsTestAreaToolStripMenuItem
            // 
            this.billsTestAreaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            mnuQQCatalystImportBillsTest,
            mainStreetAmericaInsuranceToolStripMenuItem,
            testAreaBillsMenuItemsClearinghouseViaHandsfree,
            mnuBillsTestPatriotSelectHandsFree,
            importExcelFileToolStripMenuItem,
            oldQQToolStripMenuItem});
            this.billsTestAreaToolStripMenuItem.Name = "alexsTestAreaToolStripMenuItem";
            this.billsTestAreaToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.billsTestAreaToolStripMenuItem.Text = "Alex's test area";
            // 
            // mnuQQCatalystImportAlexsTest
            // 
            this.mnuQQCatalystImportBillsTest.Name = "mnuQQCatalystImportAlexsTest";
            this.mnuQQCatalystImportBillsTest.Size = new System.Drawing.Size(242, 22);
            this.mnuQQCatalystImportBillsTest.Text = "Import Policy From QQ Catalyst";
            this.mnuQQCatalystImportBillsTest.Click += new System.EventHandler(this.mnuQQCatalystImportBillsTest_Click);
            // 
            // mainStreetAmericaInsuranceToolStripMenuItem
            // 
            this.mainStreetAmericaInsuranceToolStripMenuItem.Name = "mainStreetAmericaInsuranceToolStripMenuItem";
            this.mainStreetAmericaInsuranceToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.mainStreetAmericaInsuranceToolStripMenuItem.Text = "Main Street America Insurance";
            this.mainStreetAmericaInsuranceToolStripMenuItem.Click += new System.EventHandler(this.mainStreetAmericaInsuranceToolStripMenuItem_Click);
            // 
            // testAreaAlexsMenuItemsClearinghouseViaHandsfree
            // 
            this.testAreaBillsMenuItemsClearinghouseViaHandsfree.Name = "testAreaAlexsMenuItemsClearinghouseViaHandsfree";
            this.testAreaBillsMenuItemsClearinghouseViaHandsfree.Size = new System.Drawing.Size(242, 22);
            this.testAreaBillsMenuItemsClearinghouseViaHandsfree.Text = "Clearinghouse via HandsFree";
            this.testAreaBillsMenuItemsClearinghouseViaHandsfree.Click += new System.EventHandler(this.testAreaBillsMenuItemsClearinghouseViaHandsfree_Click);
            // 
            // mnuAlexsTestPatriotSelectHandsFree
            // 
            this.mnuBillsTestPatriotSelectHandsFree.Name = "mnuAlexsTestPatriotSelectHandsFree";
            this.mnuBillsTestPatriotSelectHandsFree.Size = new System.Drawing.Size(242, 22);
            this.mnuBillsTestPatriotSelectHandsFree.Text = "Patriot Select HandsFree";
            this.mnuBillsTestPatriotSelectHandsFree.Click += new System.EventHandler(this.mnuBillsTestPatriotSelectHandsFree_Click);
            // 
            // importExcelFileToolStripMenuItem
            // 
            this.importExcelFileToolStripMenuItem.Name = "importExcelFileToolStripMenuItem";
            this.importExcelFileToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.importExcelFileToolStripMenuItem.Text = "Import Excel File";
            this.importExcelFileToolStripMenuItem.Click += new System.EventHandler(this.importExcelFileToolStripMenuItem_Click);
            // 
            // oldQQToolStripMenuItem
            // 
            this.oldQQToolStripMenuItem.Name = "oldQQToolStripMenuItem";
            this.oldQQToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            // 
            // samsTestAreaToolStripMenuItem
            // 
            this.gregsTestAreaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chkHideHandsFREEArea});
            this.gregsTestAreaToolStripMenuItem.Name = "samsTestAreaToolStripMenuItem";
            this.gregsTestAreaToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.gregsTestAreaToolStripMenuItem.Text = "Sam's Test Area";
            // 
            // chkHideHandsFREEArea
            // 
            this.chkHideHandsFREEArea.CheckOnClick = true;
            this.chkHideHandsFREEArea.Name = "chkHideHandsFREEArea";
            this.chkHideHandsFREEArea.Size = new System.Drawing.Size(188, 22);
            this.chkHideHandsFREEArea.Text = "Hide HandsFREE Area";
            this.chkHideHandsFREEArea.Click += new System.EventHandler(this.hideHandsFREEAreaToolStripMenuItem_Click);
            // 
            // mnuTestProgrammer
            // 
            this.mnuTestProgrammer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.torrentFloodAPIToolStripMenuItem,
            this.mirabexFloodPrivateAPIToolStripMenuItem,
            this.mirabexFloodNFIPAPIToolStripMenuItem,
            this.mirabexFloodHiscoxAPIToolStripMenuItem,
            this.heritageAPIToolStripMenuItem,
            this.annexHomeownersAPIToolStripMenuItem,
            this.fenixAutoAPIToolStripMenuItem,
            this.olympusHomeAPIToolStripMenuItem,
            this.slideHomeAPIToolStripMenuItem,
            this.mnuUniversalNATest});
            this.mnuTestProgrammer.Name = "mnuTestProgrammer";
            this.mnuTestProgrammer.Size = new System.Drawing.Size(191, 22);
            this.mnuTestProgrammer.Text = "Robin's Test Area";
            // 
            // torrentFloodAPIToolStripMenuItem
            // 
            this.torrentFloodAPIToolStripMenuItem.Name = "torrentFloodAPIToolStripMenuItem";
            this.torrentFloodAPIToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.torrentFloodAPIToolStripMenuItem.Text = "Torrent Flood API";
            this.torrentFloodAPIToolStripMenuItem.Click += new System.EventHandler(this.torrentFloodAPIToolStripMenuItem_Click);
            // 
            // mirabexFloodPrivateAPIToolStripMenuItem
            // 
            this.mirabexFloodPrivateAPIToolStripMenuItem.Name = "mirabexFloodPrivateAPIToolStripMenuItem";
            this.mirabexFloodPrivateAPIToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.mirabexFloodPrivateAPIToolStripMenuItem.Text = "Mirabex Flood Private API";
            this.mirabexFloodPrivateAPIToolStripMenuItem.Click += new System.EventHandler(this.mirabexFloodPrivateAPIToolStripMenuItem_Click);
            // 
            // mirabexFloodNFIPAPIToolStripMenuItem
            // 
            this.mirabexFloodNFIPAPIToolStripMenuItem.Name = "mirabexFloodNFIPAPIToolStripMenuItem";
            this.mirabexFloodNFIPAPIToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.mirabexFloodNFIPAPIToolStripMenuItem.Text = "Mirabex Flood NFIP API";
            this.mirabexFloodNFIPAPIToolStripMenuItem.Click += new System.EventHandler(this.mirabexFloodNFIPAPIToolStripMenuItem_Click);
            // 
            // mirabexFloodHiscoxAPIToolStripMenuItem
            // 
            this.mirabexFloodHiscoxAPIToolStripMenuItem.Name = "mirabexFloodHiscoxAPIToolStripMenuItem";
            this.mirabexFloodHiscoxAPIToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.mirabexFloodHiscoxAPIToolStripMenuItem.Text = "Mirabex Flood Hiscox API";
            this.mirabexFloodHiscoxAPIToolStripMenuItem.Click += new System.EventHandler(this.mirabexFloodHiscoxAPIToolStripMenuItem_Click);
            // 
            // heritageAPIToolStripMenuItem
            // 
            this.heritageAPIToolStripMenuItem.Name = "heritageAPIToolStripMenuItem";
            this.heritageAPIToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.heritageAPIToolStripMenuItem.Text = "Heritage API";
            this.heritageAPIToolStripMenuItem.Click += new System.EventHandler(this.heritageAPIToolStripMenuItem_Click);
            // 
            // annexHomeownersAPIToolStripMenuItem
            // 
            this.annexHomeownersAPIToolStripMenuItem.Name = "annexHomeownersAPIToolStripMenuItem";
            this.annexHomeownersAPIToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.annexHomeownersAPIToolStripMenuItem.Text = "Annex Homeowners API";
            this.annexHomeownersAPIToolStripMenuItem.Click += new System.EventHandler(this.annexHomeownersAPIToolStripMenuItem_Click);
            // 
            // fenixAutoAPIToolStripMenuItem
            // 
            this.fenixAutoAPIToolStripMenuItem.Name = "fenixAutoAPIToolStripMenuItem";
            this.fenixAutoAPIToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.fenixAutoAPIToolStripMenuItem.Text = "Fenix Auto API";
            this.fenixAutoAPIToolStripMenuItem.Click += new System.EventHandler(this.fenixAutoAPIToolStripMenuItem_Click);
            // 
            // olympusHomeAPIToolStripMenuItem
            // 
            this.olympusHomeAPIToolStripMenuItem.Name = "olympusHomeAPIToolStripMenuItem";
            this.olympusHomeAPIToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.olympusHomeAPIToolStripMenuItem.Text = "Olympus Home API";
            this.olympusHomeAPIToolStripMenuItem.Click += new System.EventHandler(this.olympusHomeAPIToolStripMenuItem_Click);
            // 
            // slideHomeAPIToolStripMenuItem
            // 
            this.slideHomeAPIToolStripMenuItem.Name = "slideHomeAPIToolStripMenuItem";
            this.slideHomeAPIToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.slideHomeAPIToolStripMenuItem.Text = "Slide Home API";
            this.slideHomeAPIToolStripMenuItem.Click += new System.EventHandler(this.slideHomeAPIToolStripMenuItem_Click);
            // 
            // mnuUniversalNATest
            // 
            this.mnuUniversalNATest.Name = "mnuUniversalNATest";
            this.mnuUniversalNATest.Size = new System.Drawing.Size(203, 22);
            this.mnuUniversalNATest.Text = "Universal NA";
            this.mnuUniversalNATest.Click += new System.EventHandler(this.mnuUniversalNATest_Click);
            // 
            // mnuTestCasey
            // 
            this.mnuTestRichard.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRichardsMagicTestButton});
            this.mnuTestRichard.Name = "mnuTestCasey";
            this.mnuTestRichard.Size = new System.Drawing.Size(191, 22);
            this.mnuTestRichard.Text = "Casey's Test Area";
            // 
            // mnuCaseysMagicTestButton
            // 
            this.mnuRichardsMagicTestButton.Name = "mnuCaseysMagicTestButton";
            this.mnuRichardsMagicTestButton.Size = new System.Drawing.Size(220, 22);
            this.mnuRichardsMagicTestButton.Text = "Casey's Magic Test Button";
            this.mnuRichardsMagicTestButton.Click += new System.EventHandler(this.mnuRichardsMagicTestButton_Click);
            // 
            // muAttomDataRawJSON
            // 
            this.muAttomDataRawJSON.Name = "muAttomDataRawJSON";
            this.muAttomDataRawJSON.Size = new System.Drawing.Size(191, 22);
            this.muAttomDataRawJSON.Text = "Attom Data Raw JSON";
            this.muAttomDataRawJSON.Click += new System.EventHandler(this.muAttomDataRawJSON_Click);
            // 
            // mnuTestMorgan
            // 
            this.mnuTestGeraldine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuToolkit});
            this.mnuTestGeraldine.Name = "mnuTestMorgan";
            this.mnuTestGeraldine.Size = new System.Drawing.Size(191, 22);
            this.mnuTestGeraldine.Text = "Morgan's Test Area";
            // 
            // mnuToolkit
            // 
            this.mnuToolkit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGetAcordDocumentationFromJson});
            this.mnuToolkit.Name = "mnuToolkit";
            this.mnuToolkit.Size = new System.Drawing.Size(109, 22);
            this.mnuToolkit.Text = "Toolkit";
            // 
            // mnuGetAcordDocumentationFromJson
            // 
            this.mnuGetAcordDocumentationFromJson.Name = "mnuGetAcordDocumentationFromJson";
            this.mnuGetAcordDocumentationFromJson.Size = new System.Drawing.Size(281, 22);
            this.mnuGetAcordDocumentationFromJson.Text = "Get ACORD Documentation from JSON";
            this.mnuGetAcordDocumentationFromJson.ToolTipText = "Get ACORD documentation for a given form using the JSON response from ClientDynami" +
    "cs";
            this.mnuGetAcordDocumentationFromJson.Click += new System.EventHandler(this.mnuGetAcordDocumentationFromJson_Click);
            // 
            // taylorsTestAreaToolStripMenuItem
            // 
            this.joshsTestAreaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.americanTraditionsAPIToolStripMenuItem});
            this.joshsTestAreaToolStripMenuItem.Name = "taylorsTestAreaToolStripMenuItem";
            this.joshsTestAreaToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.joshsTestAreaToolStripMenuItem.Text = "Taylor\'s Test Area";
            // 
            // americanTraditionsAPIToolStripMenuItem
            // 
            this.americanTraditionsAPIToolStripMenuItem.Name = "americanTraditionsAPIToolStripMenuItem";
            this.americanTraditionsAPIToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.americanTraditionsAPIToolStripMenuItem.Text = "American Traditions API";
            this.americanTraditionsAPIToolStripMenuItem.Click += new System.EventHandler(this.mnuAmericanTraditionsAPI_Click);
            // 
            // mnuCarrierTesting
            // 
            this.mnuCarrierTesting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCarrierTestingAssuranceAmericaProductionQuote,
            this.mnuCarrierTestingHeritage,
            this.mnuCarrierTestingSlideSite,
            this.mnuCarrierTestingSlideAPI,
            this.mnuCarrierTestingFenixGeneralAPI,
            this.mnuCarrierTestingAmwinsAPI,
            this.mnuCarrierTestingAutoClubGroupAPI,
            this.mnuCarrierTestNatGenBeyondFloodAPI,
            this.mnuCarrierTestingPeoplesTrustAPI,
            this.mnuCarrierTestingRootAPI,
            this.mnuCarrierTestingCentauriBriteCoreAPI,
            this.mnuCarrierTestingQuabeToAPI,
            this.mnuCarrierTestingUniversalNAAPI});
            this.mnuCarrierTesting.Name = "mnuCarrierTesting";
            this.mnuCarrierTesting.Size = new System.Drawing.Size(94, 20);
            this.mnuCarrierTesting.Text = "Carrier Testing";
            this.mnuCarrierTesting.Visible = false;
            // 
            // mnuCarrierTestingAssuranceAmericaProductionQuote
            // 
            this.mnuCarrierTestingAssuranceAmericaProductionQuote.CheckOnClick = true;
            this.mnuCarrierTestingAssuranceAmericaProductionQuote.Name = "mnuCarrierTestingAssuranceAmericaProductionQuote";
            this.mnuCarrierTestingAssuranceAmericaProductionQuote.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingAssuranceAmericaProductionQuote.Text = "Production Quote Mode";
            this.mnuCarrierTestingAssuranceAmericaProductionQuote.Visible = false;
            // 
            // mnuCarrierTestingHeritage
            // 
            this.mnuCarrierTestingHeritage.Name = "mnuCarrierTestingHeritage";
            this.mnuCarrierTestingHeritage.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingHeritage.Text = "Heritage API";
            this.mnuCarrierTestingHeritage.Visible = false;
            this.mnuCarrierTestingHeritage.Click += new System.EventHandler(this.mnuCarrierTestingHeritage_Click);
            // 
            // mnuCarrierTestingSlideSite
            // 
            this.mnuCarrierTestingSlideSite.Name = "mnuCarrierTestingSlideSite";
            this.mnuCarrierTestingSlideSite.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingSlideSite.Text = "Slide Violet Test Site";
            this.mnuCarrierTestingSlideSite.Visible = false;
            this.mnuCarrierTestingSlideSite.Click += new System.EventHandler(this.slideVioletTestSiteToolStripMenuItem_Click);
            // 
            // mnuCarrierTestingSlideAPI
            // 
            this.mnuCarrierTestingSlideAPI.Name = "mnuCarrierTestingSlideAPI";
            this.mnuCarrierTestingSlideAPI.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingSlideAPI.Text = "Slide API";
            this.mnuCarrierTestingSlideAPI.Visible = false;
            this.mnuCarrierTestingSlideAPI.Click += new System.EventHandler(this.slideAPIToolStripMenuItem_Click);
            // 
            // mnuCarrierTestingFenixGeneralAPI
            // 
            this.mnuCarrierTestingFenixGeneralAPI.Name = "mnuCarrierTestingFenixGeneralAPI";
            this.mnuCarrierTestingFenixGeneralAPI.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingFenixGeneralAPI.Text = "Fenix General API";
            this.mnuCarrierTestingFenixGeneralAPI.Visible = false;
            this.mnuCarrierTestingFenixGeneralAPI.Click += new System.EventHandler(this.fenixGeneralAPIToolStripMenuItem_Click);
            // 
            // mnuCarrierTestingAmwinsAPI
            // 
            this.mnuCarrierTestingAmwinsAPI.Name = "mnuCarrierTestingAmwinsAPI";
            this.mnuCarrierTestingAmwinsAPI.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingAmwinsAPI.Text = "Amwins API";
            this.mnuCarrierTestingAmwinsAPI.Visible = false;
            this.mnuCarrierTestingAmwinsAPI.Click += new System.EventHandler(this.amwinsAPIToolStripMenuItem_Click);
            // 
            // mnuCarrierTestingAutoClubGroupAPI
            // 
            this.mnuCarrierTestingAutoClubGroupAPI.Name = "mnuCarrierTestingAutoClubGroupAPI";
            this.mnuCarrierTestingAutoClubGroupAPI.Size = new System.Drawing.Size(211, 22);
            this.mnuCarrierTestingAutoClubGroupAPI.Text = "AAA API";
        }
    }
}
