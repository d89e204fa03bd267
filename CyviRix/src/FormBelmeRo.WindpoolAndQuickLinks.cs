using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region Windpool
        /// <summary>
        /// Florida: looks the property up on Citizens' public site and fills the answers it gives
        /// (wind-only eligibility, territory, protection class, BCEG, flood zone, terrain, wind
        /// speed design) into the form.
        /// </summary>
        private void CheckWindpoolFL()
        {
            btnCheckWindpool.Enabled = false;
            try
            {
                using (Site_CitizensWindPool windPool = new Site_CitizensWindPool(createPropertyObjectFromForm()))
                {
                    windPool.Start();
                    if (!windPool.Success)
                    {
                        MessageBox.Show(this, "The Citizens windpool check did not return any information for this property.", "Check Windpool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    Dictionary<string, string> r = windPool.Results;
                    if (r.ContainsKey("WindOnlyEligible")) cboWindOnlyEligible.Text = r["WindOnlyEligible"];
                    if (r.ContainsKey("Territory")) txtTerritory.Text = r["Territory"];
                    if (r.ContainsKey("ProtectionClass")) cboProtectionClass.Text = r["ProtectionClass"];
                    if (r.ContainsKey("BCEG")) cboBCEG.Text = r["BCEG"];
                    if (r.ContainsKey("FloodZone")) cboFloodZone.Text = r["FloodZone"];
                    if (r.ContainsKey("Terrain")) cboTerrain.Text = r["Terrain"];
                    if (r.ContainsKey("WindSpeedDesign")) cboWindSpeedDesign.Text = r["WindSpeedDesign"];
                    QRGlobals.LeadChanged = true;
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("CheckWindpoolFL: " + ex.Message, "BelmeRo");
            }
            finally
            {
                btnCheckWindpool.Enabled = true;
            }
        }

        /// <summary>
        /// South Carolina: runs the wind pool site check on its own thread while the window keeps
        /// painting; the site shows its answer to the user.
        /// </summary>
        private void CheckWindpoolSC()
        {
            HomeDetails hd = new HomeDetails
            {
                Address = txtPropertyAddress.Text,
                Address2 = txtPropertyAddress2.Text,
                City = txtPropertyCity.Text,
                State = cboPropertyState.Text,
                Zip = CF.GetNumbersOnly(txtPropertyZip.Text).Length > 5 ? CF.GetNumbersOnly(txtPropertyZip.Text).Substring(0, 5) : txtPropertyZip.Text,
                County = cboPropertyCounty.Text
            };
            btnCheckWindpool.Enabled = false;
            Thread t = new Thread(() => T_WindPoolSC.OpenSite(hd));
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            while (t.IsAlive && !hd.Finished && !hd.Error)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            btnCheckWindpool.Enabled = true;
        }
        #endregion

        #region Quick links
        /// <summary>
        /// The agency's quick links are edited in the manager; the menus are rebuilt afterwards.
        /// </summary>
        private void mnuQuickLinksManager_Click(object sender, EventArgs e)
        {
            using (FormQuickLinksManager form = new FormQuickLinksManager() { StartPosition = FormStartPosition.CenterParent })
                form.ShowDialog(this);
            QRGlobals.QuickLinkList = QRFrontDoorClient.GetQuickLinksDisplayInfo(QRGlobals.agency.QRId);
            BuildQuickLinks();
        }
        #endregion

        /// <summary>
        /// Enter in the lead search box runs the search.
        /// </summary>
        private void txtSeachLastName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                btnSearchLastName_Click(sender, e);
            }
        }
    }
}
