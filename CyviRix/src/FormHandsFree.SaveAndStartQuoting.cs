using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms;
using System.Xml.Linq;
using CyviRix.EllaNia;

namespace CyviRix
{
    public partial class FormHandsFree : Form
    {
        /// <summary>
        /// Rebuilds the flat node list from the queue tree and replaces the stored Hands Free queue
        /// with it, so the database mirrors whatever the tree shows at the moment of the call.
        /// </summary>
        private void SaveToDatabase()
        {
            this.UseWaitCursor = true;
            try
            {
                treeNodeList = new List<TreeNodeClass>();
                // Top-level nodes are passed an empty parent id and lead id 0; SaveTree uses the
                // empty parent id to recognise lead nodes and passes each lead's id down to its
                // carrier children.
                SaveTree(tvQueuedLeads.Nodes, "", 0);
                // An empty list would wipe the whole stored queue, so that case asks the user
                // first and leaves the stored queue untouched on No.
                if (treeNodeList.Count == 0)
                {
                    if (MessageBox.Show(this, "This will remove all leads from the Hands Free Queue. Are you sure you want to do this?", "Sobriety Check!",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        QRFrontDoorClient.SaveHandsFreeTreeView(treeNodeList);
                    }
                }
                else
                {
                    QRFrontDoorClient.SaveHandsFreeTreeView(treeNodeList);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("ERROR in SAVE TO DATABASE - " + ex.Message + Environment.NewLine + ex.StackTrace, logeFileName);
                MessageBox.Show(this, ex.Message, "Hands Free Form SaveToDatabase");
            }
            // The wait cursor is reset after the catch, so it is cleared on both success and a
            // handled failure.
            this.UseWaitCursor = false;
        }

        /// <summary>
        /// Removes the first top-level node whose text matches exactly and stops there; later
        /// duplicates stay, and child nodes are never searched.
        /// </summary>
        private void NodeExists(string NodeString)
        {
            for (int i = 0; i < tvQueuedLeads.Nodes.Count; i++)
            {
                string NodeText = tvQueuedLeads.Nodes[i].Text;
                if (NodeString == NodeText)
                {
                    tvQueuedLeads.Nodes.RemoveAt(i);
                    return;
                }

            }
        }
        /// <summary>
        /// Writes every default to the options file one key at a time, so an exception partway
        /// through leaves the earlier keys saved and the later ones unchanged. Check boxes are
        /// stored as "True" or "False".
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/Foundation", cboFoundation.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/RoofUpdateType", cboRoofUpdateType.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CoverageBPercent", cboCoverageBPercent.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CovBOverride", chkCovBOverride.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CoverageCPercent", cboCoverageCPercent.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CovCOverride", chkCovCOverride.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CoverageDPercent", cboCoverageDPercent.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CovDOverride", chkCovDOverride.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CoverageE", cboCoverageE.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CovEOverride", chkCovEOverride.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CoverageF", cboCoverageF.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CovFOverride", chkCovFOverride.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/HurricaneDeductible", cboHurricaneDeductible.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/HurrOverride", chkHurrOverride.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/WindHailDeductible", cboWindHailDeductible.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/WindHailOverride", chkWindHailOverride.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/AllOtherPerils", cboAllOtherPerils.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/AOPOverride", chkAOPOverride.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CreditScore", cboCreditScore.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CreditScoreOverride", chkCreditScoreOverride.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/chkWindMit", chkWindMit.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/WindMitYearBuiltLessThan", txtWindMitYearBuiltLessThan.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/RoofCovering", cboRoofCovering.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/RoofDeckAttachment", cboRoofDeckAttachment.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/RoofWallConnection", cboRoofWallConnection.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/SecondaryWaterResistance", cboSecondaryWaterResistance.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/OpeningProtection", cboOpeningProtection.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/Terrain", cboTerrain.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/WindSpeedDesign", cboWindSpeedDesign.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/BuildingCode", cboBuildingCode.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/WindMitInspectionCompany", txtWindMitInspectionCompany.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/WindMitigationInspectionDate", txtWindMitigationInspectionDate.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/WindMitigationInspectorName", txtWindMitInspectorName.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/WindMitigationInspectorNumber", txtWindMitInspectorNumber.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/FireStationWithin5", chkFireStationWithin5.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/HydrantWithin1000", chkHydrantWithin1000.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/FireAlarm", cboFireAlarm.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/FireExtinguisher", chkFireExtinguisher.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/Deadbolts", chkDeadbolts.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/KitchenType", cboKitchenType.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/KitchenCount", cboKitchenCount.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/BathType1", cboBathType1.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/BathCount1", cboBathCount1.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/BathType2", cboBathType2.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/BathCount2", cboBathCount2.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/GarageType1", cboGarageType1.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/Garage1Capacity", cboGarage1Capacity.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/FungusMold", cboFungusMold.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/ForceFungusMold", chkForceFungusMold.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/AddDays", cboAddDays.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/ForceAddDays", chkForceAddDays.Checked.ToString());
            // FungusMold, ForceFungusMold and ForceAddDays are written a second time below with
            // the same values; the last write per key is what remains.
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/FungusMold", cboFungusMold.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/ForceFungusMold", chkForceFungusMold.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/PersonalPropertyReplacementCost", chkPersonalPropertyReplacementCost.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/ForceAddDays", chkForceAddDays.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/SinkholeCoverage", chkSinkholeCoverage.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/NoSinkholeCoverage", chkNoSinkholeCoverage.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/WaterBackup", chkWaterBackup.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CalcCovABySqFt", chkCalcCovABySqFt.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CalcCovABySqFtAmount", txtCalcCovABySqFtAmount.Text);
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CalcSqFtByCovA", chkCalcSqFtByCovA.Checked.ToString());
            XMLClass.SetNodeValue(QRGlobals.HandsFreeOptionsFile, "Options/CalcSqFtByCovAAmount", txtCalcSqFtByCovAAmount.Text);

            MessageBox.Show(this, "Defaults Saved Succesfully!", "WooHoo!", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Walks the tree depth first and adds each parent before its children, so consumers of the
        /// list can rely on a lead entry coming before its carrier entries.
        /// </summary>
        private void SaveTree(TreeNodeCollection TNC, string ParentId, int LeadId)
        {
            foreach (TreeNode TN in TNC)
            {

                TreeNodeClass myNode = new TreeNodeClass();

                // Periods are stripped from the node name, and the stripped name is also what
                // children receive as their ParentId, so both sides match.
                myNode.Name = TN.Name.Replace(".", "");
                myNode.ParentId = ParentId;
                myNode.NodeText = TN.Text;
                myNode.Agent_Id = QRGlobals.User.Id;

                if (string.IsNullOrWhiteSpace(myNode.ParentId))
                {
                    // Only top-level nodes carry a lead id and premium parsed from their text;
                    // child nodes take the carrier name from their text with colons removed.
                    myNode.Lead_Id = this.GetLeadId(TN.Text);
                    myNode.CurrentPremium = this.GetPremium(TN.Text);
                }
                else
                {
                    myNode.Lead_Id = LeadId;
                    myNode.Carrier = TN.Text.Replace(":", "").Trim();
                }
                treeNodeList.Add(myNode);
                this.SaveTree(TN.Nodes, myNode.Name, myNode.Lead_Id);
            }
        }
        /// <summary>
        /// Reads the digits in the window of up to 15 characters that starts at "Prem:". For "Smith
        /// *1042 Prem: 1,850" the window is "Prem: 1,850", which gives 1850 if GetNumbersOnly keeps
        /// only the digits. Returns 0 when the marker is missing or the text is blank.
        /// </summary>
        private int GetPremium(string Submitted)
        {
            int leadId = 0;
            if (!string.IsNullOrWhiteSpace(Submitted))
            {
                int x = Submitted.IndexOf("Prem:");
                if (x > -1)
                {
                    string temp = Submitted.Substring(x, Math.Min(15, Submitted.Length - x)).Trim();
                    // Convert.ToInt32 throws when the extracted text holds no digits or is longer
                    // than an int can hold; the only caller shown is SaveTree inside
                    // SaveToDatabase, whose catch logs the error and shows it.
                    leadId = Convert.ToInt32(CF.GetNumbersOnly(temp));
                }
            }
            return leadId;
        }
        /// <summary>
        /// Takes every digit from the first "*" to the end of the text, so any digits after the id,
        /// such as a premium, are joined onto it. Returns 0 when there is no "*".
        /// </summary>
        private int GetLeadId(string Submitted)
        {
            int leadId = 0;
            if (!string.IsNullOrWhiteSpace(Submitted))
            {
                int x = Submitted.IndexOf("*");
                if (x > -1)
                {
                    string temp = Submitted.Substring(x);
                    leadId = Convert.ToInt32(CF.GetNumbersOnly(temp));
                }
            }
            return leadId;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Loops backwards so that removing a node does not shift the indexes still to be
            // visited.
            for (int i = tvQueuedLeads.Nodes.Count - 1; i >= 0; i--)
            {
                if (tvQueuedLeads.Nodes[i].IsSelected)
                {
                    tvQueuedLeads.Nodes[i].Remove();
                    i--;
                    // Saves again after every removal, so each removed lead is written to the
                    // database as it is removed.
                    SaveToDatabase();
                }
            }
        }

        /// <summary>
        /// Clears the tree and the stored queue without calling SaveToDatabase, which avoids asking
        /// for confirmation a second time.
        /// </summary>
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "This will remove all leads from the Hands Free Queue. Are you sure you want to do this?", "Sobriety Check!",
               MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                tvQueuedLeads.Nodes.Clear();
                treeNodeList = new List<TreeNodeClass>();
                QRFrontDoorClient.SaveHandsFreeTreeView(treeNodeList);
            }
        }

        private void btnStartQuoting_Click(object sender, EventArgs e)
        {
            if (!mainForm.AgreeToTermsAndCondition("Start Hands Free Quoting")) return;
            tvCurrentResults.Nodes.Clear();
            QRGlobals.CancelQuoting = false;
            string seriesName = txtSeriesName.Text;
            // With no series name, the start time is used so each run is still grouped under its
            // own label.
            if (string.IsNullOrWhiteSpace(seriesName)) seriesName = DateTime.Now.ToString("MM/dd/yy HH:mm:ss");

            string hfOptFile = System.IO.Path.Combine(QRGlobals.SiteOptionsFolder, "HandsFree.xml");
            string responseToInterruptedRun = XMLClass.GetNodeValue(hfOptFile, "Options/HandsFreeIEKiller");
            // Asks only when no saved answer exists ("NoFile" or blank) and the kill option is
            // unchecked; a saved "No" also skips the question without checking the box.
            if ((string.IsNullOrWhiteSpace(responseToInterruptedRun) || responseToInterruptedRun == "NoFile") && !chkIEKiller.Checked)
            {
                FormAnswerQuestion answerForm = new FormAnswerQuestion(true);
                answerForm.txtMessage.Text = "When running a Hands Free quote, quoting may be interrupted due to carrier site issues or undetected messages." + Environment.NewLine +
                    "In the event that quoting is interrupted, ALL open instances of browsers will be closed." + Environment.NewLine + Environment.NewLine +
                    $"Do you want Quote Rush to close all Open browser windows after ${QRGlobals.TimeoutLimit.TotalMinutes} Minutes?";
                answerForm.selAnswer.SelectedItem = "Yes";
                answerForm.TopMost = true;
                answerForm.ShowDialog();
                responseToInterruptedRun = answerForm.selAnswer.Text;
                if (!string.IsNullOrWhiteSpace(responseToInterruptedRun))
                {
                    if (responseToInterruptedRun == "Yes") chkIEKiller.Checked = true;
                    if (answerForm.cbDefault.Checked)
                        XMLClass.SetNodeValue(hfOptFile, "Options/HandsFreeIEKiller", responseToInterruptedRun);
                }
                answerForm = null;
            }

            // Quoting works from the server's copy of the queue, not from the tree on screen, so
            // unsaved tree edits have no effect on this run.
            List<TreeNodeClass> treeNodeList = QRFrontDoorClient.GetMyHandsFreeItems();

            StartQuoting(seriesName, treeNodeList);

            PopulateResultTypes();
            // The cancel flag is reset after the run, so a cancel request does not carry over to
            // the next start.
            QRGlobals.CancelQuoting = false;
        }


        /// <summary>
        /// Walks the flat list in which each lead entry comes before its carrier entries. The
        /// on-screen queue is consumed from the front: finished carrier nodes are removed from the
        /// first lead, and that lead is removed when the next lead starts. This only stays in step
        /// if the tree order matches the server list order.
        /// </summary>
        private void StartQuoting(string SeriesName, List<TreeNodeClass> treeNodeList)
        {
            string currentPremium = "";
            int idToExclude = 0;
            QRGlobals.CancelQuoting = false;
            QRGlobals.HandsFreeRunning = true;
            TreeNode currParentNode = null;
            int idToRemove = 0;
            Client lead = null;
            HO ho = null;
            for (int i = 0; i < treeNodeList.Count; i++)
            {
                if (QRGlobals.CancelQuoting)
                {
                    break;
                }

                if (string.IsNullOrWhiteSpace(treeNodeList[i].ParentId))
                {
                    // The previous lead is removed from the queue only when the next lead begins,
                    // so a cancel partway through leaves that lead queued.
                    if (idToRemove > 0)
                    {
                        if (!QRGlobals.CancelQuoting)
                        {
                            tvQueuedLeads.Nodes.RemoveAt(0);
                            QRFrontDoorClient.HandsFreeTreeDeleteById(idToRemove.ToString());
                        }
                    }
                    treeNodeList[i].SeriesName = SeriesName;
                    QRFrontDoorClient.SaveToHandsFreeResultsTree(treeNodeList[i]);
                    idToRemove = treeNodeList[i].Id;
                    lead = null;
                    ho = null;
                    idToExclude = treeNodeList[i].Id;
                    // A lead or property lookup that returns null throws here, and nothing in this
                    // method catches it.
                    lead = QRFrontDoorClient.GetClientById(treeNodeList[i].Lead_Id);
                    lead.PhoneNumber = CF.FormatPhoneNumber(lead.PhoneNumber);
                    lead.PhoneNumberAlt = CF.FormatPhoneNumber(lead.PhoneNumberAlt);
                    lead.PhoneCell = CF.FormatPhoneNumber(lead.PhoneCell);
                    ho = QRFrontDoorClient.GetPropertyById(lead.Id);
                    // RCE is forced off, so the two extra timeout minutes added below for RCE
                    // never apply in this method.
                    ho.RCE = false;
                    lead.CreditPermission = "No";
                    // The saved credit score fills an empty assumed score, and replaces an
                    // existing one only when the override box is checked.
                    if (!string.IsNullOrWhiteSpace(cboCreditScore.Text))
                    {
                        if (string.IsNullOrWhiteSpace(lead.AssumedCreditScore))
                            lead.AssumedCreditScore = cboCreditScore.Text;
                        else if (chkCreditScoreOverride.Checked)
                            lead.AssumedCreditScore = cboCreditScore.Text;
                    }
                    ApplyDefaultsAndStandards(ho);
                    // The premium is read after the defaults are applied, and each carrier result
                    // for this lead is compared against it.
                    currentPremium = ho.CurrentAnnualPremium;
                    TreeNode newNode = new TreeNode();
                    treeNodeList[i].SeriesName = SeriesName;
                    newNode.Name = treeNodeList[i].Name;
                    newNode.Tag = treeNodeList[i].ParentId;
                    newNode.Text = treeNodeList[i].NodeText;
                    tvCurrentResults.Nodes.Add(newNode);
                    currParentNode = newNode;
                    // DoEvents keeps the form painting and lets a Cancel click set the flag during
                    // this long loop on the UI thread.
                    Application.DoEvents();
                }
                else
                {
                    // Carrier entries are skipped when no lead has been loaded yet, which covers
                    // carrier rows that appear before any lead row.
                    if (idToExclude > 0 && lead != null && ho != null && !string.IsNullOrWhiteSpace(treeNodeList[i].Carrier))
                    {
                        TreeNode newNode = new TreeNode();
                        treeNodeList[i].SeriesName = SeriesName;
                        newNode.Text = treeNodeList[i].Carrier + " ...working...";
                        currParentNode.Nodes.Add(newNode);
                        currParentNode.Expand();
                        Application.DoEvents();
                        treeNodeList[i].Property_Id = ho.Id;
                        string result;
                        // Example timeout: a base of 10 minutes for an MFA carrier gives 16
                        // minutes, and for Safepoint gives 12. The additions stack when more than
                        // one condition applies.
                        TimeSpan timeout = QRGlobals.TimeoutLimit;
                        if (ho.RCE) timeout += TimeSpan.FromMinutes(2);
                        if (QRGlobals.MFAHomeCarrierList.Contains(treeNodeList[i].Carrier)) timeout += TimeSpan.FromMinutes(6);
                        if (treeNodeList[i].Carrier == "Citizens Policy Center" || treeNodeList[i].Carrier == "Safepoint") timeout += TimeSpan.FromMinutes(2);
                        // The kill timer exists only for the duration of the quote; disposing it
                        // when the using block ends stops it. With the option off the resource is
                        // null, which a using block accepts.
                        using (chkIEKiller.Checked ? Automation.BrowserKiller.CreateBrowserKillTimer(timeout,
                            CF.GetBrowserTypeForHome(treeNodeList[i].Carrier)) : null)
                        {
                            result = RunSiteQuote(lead, ho, treeNodeList[i].Carrier, treeNodeList[i]);
                        }

                        newNode.Text = treeNodeList[i].Carrier + " - " + result;
                        // Results below the current premium are highlighted in yellow.
                        if (ResultLessThanCurrentPremium(result, currentPremium)) newNode.BackColor = System.Drawing.Color.Yellow;
                        string status = cboSetStatus.Text;
                        if (string.IsNullOrWhiteSpace(status)) status = "Quoted";
                        // The status is updated after each carrier, so a lead quoted at several
                        // carriers is updated once per carrier.
                        QRFrontDoorClient.UpdateStatus(status, lead.Id.ToString());
                        if (!QRGlobals.CancelQuoting)
                        {
                            try
                            {
                                // Always removes the first child of the first queued lead. If the
                                // tree is out of step with the list, the error is only logged; the
                                // logging line itself throws if no top-level node is left.
                                tvQueuedLeads.Nodes[0].Nodes.RemoveAt(0);
                                QRFrontDoorClient.HandsFreeTreeDeleteById(treeNodeList[i].Id.ToString());
                            }
                            catch (Exception ex)
                            {
                                Logging.writeLog("Error removing Nodes:  " + ex.Message, logeFileName);
                                Logging.writeLog("tvQueuedLeads Nodes Count = " + tvQueuedLeads.Nodes[0].Nodes.Count.ToString(), logeFileName);
                            }
                        }
                        Application.DoEvents();
                    }
                }
            }
            // The last lead never meets a following lead row, so it is removed here once it is the
            // only node left.
            if (!QRGlobals.CancelQuoting && tvQueuedLeads.Nodes.Count == 1)
            {
                tvQueuedLeads.Nodes.RemoveAt(0);
                QRFrontDoorClient.HandsFreeTreeDeleteById(idToRemove.ToString());
                Application.DoEvents();
            }
            QRGlobals.HandsFreeRunning = false;
        }
        private void ApplyDefaultsAndStandards(HO ho)
        {
            ApplyUserDefaults(ho);
            ApplyQuotingStandards(ho);
        }
        /// <summary>
        /// Fills in derived or default values only where a field is empty, invalid or past, so
        /// values already entered on the property are kept. The only exceptions are the ZIP code,
        /// which is cut to its first five characters, and the expiration-date reset in the
        /// currently-insured block.
        /// </summary>
        private void ApplyQuotingStandards(HO ho)
        {
            if (!string.IsNullOrWhiteSpace(ho.Zip) && ho.Zip.Length > 5)
                ho.Zip = ho.Zip.Substring(0, 5);
            if (string.IsNullOrWhiteSpace(ho.Families)) ho.Families = "1";
            if (string.IsNullOrWhiteSpace(ho.Construction))
            {
                if (ho.ConstructionType == "Frame")
                    ho.Construction = "Frame - Stucco";
                else if (ho.ConstructionType == "Masonry")
                    ho.Construction = "Concrete Block - Stucco";
            }
            if (string.IsNullOrWhiteSpace(ho.UpdateRoofYear)) ho.UpdateRoofYear = ho.YearBuilt;
            // Coverages B, C and D are each derived from whichever of amount and percent is
            // present. They all need Coverage A, and when both or neither are present nothing
            // changes.
            if (!string.IsNullOrWhiteSpace(ho.CoverageA))
            {
                if (string.IsNullOrWhiteSpace(ho.CoverageB) && !string.IsNullOrWhiteSpace(ho.CoverageBPercent))
                    ho.CoverageB = CF.GetCoverageBFromPercent(ho.CoverageA, ho.CoverageBPercent);
                else if (!string.IsNullOrWhiteSpace(ho.CoverageB) && string.IsNullOrWhiteSpace(ho.CoverageBPercent))
                    ho.CoverageBPercent = CalculateCoverageBPercent(ho.CoverageA, ho.CoverageB);

                if (string.IsNullOrWhiteSpace(ho.CoverageC) && !string.IsNullOrWhiteSpace(ho.CoverageCPercent))
                    ho.CoverageC = CF.GetCoverageCByPercent(ho.CoverageA, ho.CoverageCPercent);
                else if (!string.IsNullOrWhiteSpace(ho.CoverageC) && string.IsNullOrWhiteSpace(ho.CoverageCPercent))
                    ho.CoverageCPercent = CalculateCoverageCPercent(ho.CoverageA, ho.CoverageC);

                if (string.IsNullOrWhiteSpace(ho.CoverageD) && !string.IsNullOrWhiteSpace(ho.CoverageDPercent))
                    ho.CoverageD = CF.GetCoverageDFromPercent(ho.CoverageA, ho.CoverageDPercent);
                else if (!string.IsNullOrWhiteSpace(ho.CoverageD) && string.IsNullOrWhiteSpace(ho.CoverageDPercent))
                    ho.CoverageDPercent = CalculateCoverageDPercent(ho.CoverageA, ho.CoverageD);
            }
            // An effective date that is missing, invalid or past is replaced by the current
            // policy's expiration date if that date is still ahead; otherwise it is set to today
            // plus the forced day count, or to tomorrow.
            if (string.IsNullOrWhiteSpace(ho.PolicyEffectiveDate) || !CF.IsDate(ho.PolicyEffectiveDate) || CF.DateIsPast(ho.PolicyEffectiveDate))
            {
                if (!string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate) && CF.IsDate(ho.PropertyCurrentPolicyExpDate) && !CF.DateIsPast(ho.PropertyCurrentPolicyExpDate))
                    ho.PolicyEffectiveDate = ho.PropertyCurrentPolicyExpDate;
                else
                {
                    if (chkForceAddDays.Checked && !string.IsNullOrWhiteSpace(cboAddDays.Text) && cboAddDays.Text != "0")
                        ho.PolicyEffectiveDate = DateTime.Now.AddDays(Convert.ToInt32(cboAddDays.Text)).ToString("MM/dd/yyyy");
                    else
                        ho.PolicyEffectiveDate = DateTime.Now.AddDays(1).ToString("MM/dd/yyyy");
                }
            }

            if (ho.CurrentlyInsured == "Yes")
            {
                // Runs after the effective date is settled, so a missing expiration date takes the
                // new effective date.
                if (string.IsNullOrWhiteSpace(ho.PropertyCurrentPolicyExpDate) || !CF.IsDate(ho.PropertyCurrentPolicyExpDate))
                    ho.PropertyCurrentPolicyExpDate = ho.PolicyEffectiveDate;

                if (string.IsNullOrWhiteSpace(ho.AnyLapses)) ho.AnyLapses = "No";
                // With no lapse declared, an expiration date more than 30 days old is moved to the
                // effective date so that coverage appears continuous; this assumes the helper
                // returns negative values for past dates.
                if (ho.AnyLapses != "Yes" && CF.GetDaysDifferenceFromDate(ho.PropertyCurrentPolicyExpDate) < -30)
                    ho.PropertyCurrentPolicyExpDate = ho.PolicyEffectiveDate;

            }


            if (string.IsNullOrWhiteSpace(ho.Claims)) ho.Claims = "No";
            if (string.IsNullOrWhiteSpace(ho.BurglarAlarm)) ho.BurglarAlarm = "None";
            if (string.IsNullOrWhiteSpace(ho.FireAlarm)) ho.FireAlarm = "None";
        }

    }
}
