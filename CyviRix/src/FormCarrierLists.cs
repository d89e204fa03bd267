/*
 * Keeps one global and one local carrier list for each form type. The global list is stored
 * through the front-door client's agency globals, and the local list is a node in the remote quote
 * file. Choosing a form type refreshes the availableSites cache and rebuilds the list choices in
 * cboCarrierLists. Choosing a list fills the two boxes and enables only the save options that fit
 * that list. Saving joins the included sites and writes them to the chosen store, and a save or
 * delete then blanks and restores the form type so the same event chain reloads everything. agId
 * carries a loaded global record's Id through to the next global save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace CyviRix
{
    /// <summary>
    /// A fixed-border dialog with no minimize or maximize box. The Escape key and the Cancel button
    /// both close it through btnCancel.
    /// </summary>
    public class FormCarrierLists : Form
    {
        /// <summary>
        /// The Id that a global save sends back as AgencyGlobals.Id.
        /// cboCarrierLists_SelectedIndexChanged sets it and btnCreateNew_Click clears it. A local
        /// save never reads it.
        /// </summary>
        private int agId;
        private Panel pnlSiteSelection;
        private Label lblRemoveFromList;
        private Label lblAddToList;
        private Label lblIncludedSites;
        private Label lblAvailableSites;
        /// <summary>
        /// Holds the sites on the list being edited. The box is sorted, so btnSave_Click joins the
        /// sites in sorted order, not in the order they were added.
        /// </summary>
        private ListBox lstSitesIncluded;
        /// <summary>
        /// Holds the sites from availableSites that are not yet on the list. Both boxes are sorted,
        /// so a moved site lands in its sorted place rather than at the end.
        /// </summary>
        private ListBox lstAvailableSites;
        private ComboBox cboFormType;
        /// <summary>
        /// Holds every site the agency has for the current form type, and GetAvailableSites
        /// replaces it whole. The boxes are rebuilt from it, and moving items between the boxes
        /// never changes it.
        /// </summary>
        private List<string> availableSites = new List<string>();
        private Label lblFormType;
        private Label lblLists;
        /// <summary>
        /// Its DataSource is rebuilt for each form type. btnCreateNew_Click and the tooltip logic
        /// read that source's count to tell which list types already exist.
        /// </summary>
        private ComboBox cboCarrierLists;
        private Button btnSave;
        private Label lblHeader;
        private Panel pnlSelection;
        private Panel pnlUpdate;
        /// <summary>
        /// Stored only as AgencyGlobals.AlwaysUse on a global save. A local save ignores it.
        /// </summary>
        private CheckBox chkAlwaysUse;
        /// <summary>
        /// These two buttons pick the store at save time. btnSave_Click refuses to save when
        /// neither one is checked.
        /// </summary>
        private RadioButton rboSaveGlobal;
        private RadioButton rboSaveLocal;
        private Button btnDelete;
        private Button btnCreateNew;
        /// <summary>
        /// Shows balloon tooltips. The tip on btnCreateNew is rewritten each time cboCarrierLists
        /// gets a new data source.
        /// </summary>
        private ToolTip toolTip1;
        private Label lblStepThree;
        private Label lblStepTwo;
        private Label lblStepOne;
        private Label lblStepFour;
        private Button btnCancel;
        private Label lblName;

        /// <summary>
        /// InitializeComponent has to run before anything else here, because it creates cboFormType
        /// and wires its handlers.
        /// </summary>
        public FormCarrierLists()
        {
            InitializeComponent();

            // "Auto" and "Flood" are added after the form type options. Each entry must still map
            // through GetFormTypeAbbreviation, because every storage key is built from that
            // abbreviation.
            List<string> formTypes = HO.GetFormTypeOptions();

            formTypes.Add("Auto");
            formTypes.Add("Flood");

            // Binding a non-empty list selects its first entry, which normally raises
            // cboFormType_SelectedIndexChanged. The first form type's sites and lists are then
            // loaded while the dialog is still being built.
            cboFormType.DataSource = formTypes;
        }

        /// <summary>
        /// availableSites must be refreshed before the choices are rebuilt, because any list picked
        /// afterwards fills its available box from that cache.
        /// </summary>
        private void cboFormType_SelectedIndexChanged (object sender, EventArgs e)
        {
            ResetCarrierListChoice();
            GetAvailableSites();
            UpdateCarrierListChoices();
        }

        private void ResetCarrierListChoice()
        {
            // Blanking the text keeps the old form type's list name from showing while the new
            // choices are built.
            cboCarrierLists.Text = string.Empty;
        }

        /// <summary>
        /// Replaces the cache instead of adding to it, so no site from the previous form type stays
        /// in it.
        /// </summary>
        private void GetAvailableSites()
        {
            // The sites are cached per form type across all states. Loading or creating a list
            // fills the available box from this cache.
            availableSites = QRFrontDoor.QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), HO.GetFormTypeAbbreviation(cboFormType.Text), "ALL", true);
        }

        /// <summary>
        /// Reads both stores again on every call, so the choices match what is saved and not what
        /// the boxes currently show.
        /// </summary>
        private void UpdateCarrierListChoices()
        {
            // The leading empty entry is a "nothing selected" choice. The list count is therefore
            // 1 with no saved lists, 2 with one and 3 with both. cboCarrierLists_DataSourceChanged
            // and btnCreateNew_Click depend on these counts.
            List<string> carrierLists = new List<string>() { "" };

            // With no form type chosen, the list selector and every edit control stay disabled.
            if (string.IsNullOrWhiteSpace(cboFormType.Text))
            {
                // Both resets are called here because no new DataSource is assigned in this
                // branch, so cboCarrierLists_DataSourceChanged does not run to clear the boxes and
                // options.
                cboCarrierLists.SelectedItem = string.Empty;
                cboCarrierLists.Enabled = false;
                ResetListBoxes();
                ResetCarrierListOptions();
            }
            else
            {
                // A global list counts as present when its Name is non-blank. Its sites are read
                // from Value when the list is selected.
                var globalList = QRFrontDoor.QRFrontDoorClient.GetAgencyGlobals(HO.GetFormTypeAbbreviation(cboFormType.Text) + " - Carrier List", "");

                if (!string.IsNullOrWhiteSpace(globalList.Name))
                    carrierLists.Add(HO.GetFormTypeAbbreviation(cboFormType.Text) + " Global Carrier List");

                // The local list lives in the remote quote file under one node per form type
                // abbreviation, for example "Options/SelectCarriersXX".
                string localList = XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, $"Options/SelectCarriers{HO.GetFormTypeAbbreviation(cboFormType.Text)}");

                if (!string.IsNullOrWhiteSpace(localList))
                    carrierLists.Add(HO.GetFormTypeAbbreviation(cboFormType.Text) + " Local Carrier List");

                // The new list raises DataSourceChanged, which resets the tooltip, boxes and
                // options. It also selects the leading empty entry, so no list loads until one is
                // picked.
                cboCarrierLists.DataSource = carrierLists;
                cboCarrierLists.Enabled = true;
            }
        }
        
        /// <summary>
        /// Runs when the user picks a list and also when btnSave_Click sets the list name by text
        /// after a save.
        /// </summary>
        private void cboCarrierLists_SelectedIndexChanged (object sender, System.EventArgs e)
        {
            // Each change of list starts from empty boxes and disabled options. The branches below
            // turn on only the controls that apply to the chosen list.
            ResetListBoxes();
            ResetCarrierListOptions();

            if (string.IsNullOrWhiteSpace(cboCarrierLists.Text))
                return;

            //Initialize site list...
            //Add the full site list to [Available Sites]
            lstAvailableSites.Items.AddRange(availableSites.ToArray());

            // An agId of 0 marks a global list that has no stored record yet. Loading a global
            // list replaces it with the record's Id, so a later save updates that record.
            agId = 0;
            lstSitesIncluded.Items.Clear();
            List<string> carrierListSites = new List<string>();
            lblName.Text = cboCarrierLists.Text;

            // These text checks match the names built in UpdateCarrierListChoices, " Global
            // Carrier List" and " Local Carrier List". Renaming either one breaks loading,
            // deleting and the tooltip choice.
            if (cboCarrierLists.Text.Contains("Global"))
            {
                var globalList = QRFrontDoor.QRFrontDoorClient.GetAgencyGlobals(HO.GetFormTypeAbbreviation(cboFormType.Text) + " - Carrier List", "");

                // A blank Value leaves carrierListSites empty, so the list opens with every site
                // in the available box.
                if (!string.IsNullOrWhiteSpace(globalList.Value))
                    carrierListSites = globalList.Value.Split('*').ToList();

                // Only the global radio button is enabled, so editing this list cannot move it to
                // local storage.
                agId = globalList.Id;
                // The buttons were unchecked by ResetCarrierListOptions, so this check raises
                // rboSaveGlobal_CheckedChanged, which shows and enables chkAlwaysUse again.
                rboSaveGlobal.Checked = true;
                chkAlwaysUse.Checked = globalList.AlwaysUse;
                rboSaveGlobal.Enabled = true;
                rboSaveLocal.Enabled = false;
                btnDelete.Enabled = true;
                btnSave.Enabled = true;
            }
            else if (cboCarrierLists.Text.Contains("Local"))
            {
                string localList = XMLClass.GetNodeValue(QRGlobals.RemoteQuoteFile, $"Options/SelectCarriers{HO.GetFormTypeAbbreviation(cboFormType.Text)}");

                // When the node is blank, every option stays disabled and the list opens with
                // nothing included.
                if (!string.IsNullOrWhiteSpace(localList))
                {
                    rboSaveLocal.Checked = true;
                    rboSaveGlobal.Checked = false;
                    chkAlwaysUse.Checked = false;
                    rboSaveLocal.Enabled = true;
                    rboSaveGlobal.Enabled = false;
                    btnDelete.Enabled = true;
                    btnSave.Enabled = true;
                    carrierListSites = localList.Split('*').ToList();
                }
            }

            // The stored sites are added before the loop, so the loop can find and drop the ones
            // the agency no longer offers.
            lstSitesIncluded.Items.AddRange(carrierListSites.ToArray());

            // Each stored site is taken out of the available box. A stored site the agency no
            // longer offers for this form type is dropped from the included box instead, so saving
            // again removes it from the list.
            foreach(var site in carrierListSites)
            {
                // Example: stored "A*B" with available sites A and C. A leaves the available box
                // and B, which is not offered, leaves the included box. That leaves C available
                // and A included.
                if (lstAvailableSites.Items.Contains(site))
                    lstAvailableSites.Items.Remove(site);
                else if (lstSitesIncluded.Items.Contains(site))
                    lstSitesIncluded.Items.Remove(site);
            }
        }

        private void cboCarrierLists_DataSourceChanged (object sender, EventArgs e)
        {
            List<string> lists = cboCarrierLists.DataSource as List<string>;

            // The tooltip on the create button explains which kind of list can still be added for
            // the current form type.
            if (lists.Count == 3)
            {
                toolTip1.SetToolTip(btnCreateNew, $"Only 1 Global and 1 Local list is allowed per Form Type. Select List Type from drop down to edit.");
            }
            else if (lists.Count == 2)
            {
                // With a count of 2, lists[1] is the only saved list, and its name decides which
                // list type the button can still create.
                if (lists[1].Contains("Global"))
                    toolTip1.SetToolTip (btnCreateNew, $"Creates a Local Carrier List for {HO.GetFormTypeAbbreviation(cboFormType.Text)}");
                else if (lists[1].Contains("Local"))
                    toolTip1.SetToolTip(btnCreateNew, $"Creates a Global Carrier List for {HO.GetFormTypeAbbreviation(cboFormType.Text)}. Permission to Manage Global Carrier Lists will be required in to save the list.");
            }
            else
            {
                toolTip1.SetToolTip(btnCreateNew, $"Creates a Carrier List for {HO.GetFormTypeAbbreviation(cboFormType.Text)}. You will be able to select Local or Global before saving.");
            }

            // Replacing the data source clears the boxes and options, so nothing from the previous
            // form type stays editable.
            ResetListBoxes();
            ResetCarrierListOptions();
        }

        private void ResetListBoxes()
        {
            lstSitesIncluded.Items.Clear();
            lstAvailableSites.Items.Clear();
        }

        /// <summary>
        /// Unchecking rboSaveGlobal also hides chkAlwaysUse through its CheckedChanged handler. The
        /// caller sets the enabled states it needs after this runs.
        /// </summary>
        private void ResetCarrierListOptions()
        {
            rboSaveGlobal.Checked = false;
            rboSaveLocal.Checked = false;
            chkAlwaysUse.Checked = false;
            rboSaveGlobal.Enabled = false;
            rboSaveLocal.Enabled = false;
            chkAlwaysUse.Enabled = false;
            btnDelete.Enabled = false;
            btnSave.Enabled = false;
        }

        /// <summary>
        /// Runs for both the "&gt;&gt;" label's Click and the available box's DoubleClick.
        /// </summary>
        private void lblAddToList_Click (object sender, EventArgs e)
        {
            try
            {
                // Only the first selected item is moved, one carrier per click or double-click.
                if (lstAvailableSites.SelectedItems.Count > 0)
                {
                    var site = lstAvailableSites.SelectedItems[0].ToString();
                    lstSitesIncluded.Items.Add(site);
                    lstAvailableSites.Items.Remove(site);
                }
            }
            finally
            {
                // The selection is cleared even when nothing moved, so the next double-click
                // starts with no stale selection.
                lstAvailableSites.ClearSelected();
            }
        }

        /// <summary>
        /// Mirrors lblAddToList_Click in the other direction. It runs for the "&lt;&lt;" label's
        /// Click and the included box's DoubleClick.
        /// </summary>
        private void lblRemoveFromList_Click (object sender, EventArgs e)
        {
            try
            {
                if (lstSitesIncluded.SelectedItems.Count > 0)
                {
                    var site = lstSitesIncluded.SelectedItems[0].ToString();
                    lstAvailableSites.Items.Add(site);
                    lstSitesIncluded.Items.Remove(site);
                }
            }
            finally
            {
                // Cleared for the same reason as the available box in lblAddToList_Click.
                lstSitesIncluded.ClearSelected();
            }
        }

        /// <summary>
        /// The checks run in a fixed order: form type, at least one site, a chosen store, then the
        /// global permission. Any failure returns before anything is written.
        /// </summary>
        private void btnSave_Click (object sender, EventArgs e)
        {
            // A blank form type returns without showing any message.
            if (string.IsNullOrEmpty(cboFormType.Text))
                return;

            // An empty list is refused. A list with no carriers would be stored as an empty
            // string, which the load code treats as no list.
            if (lstSitesIncluded.Items.Count == 0)
            {
                MessageBox.Show(this, "You must select at least 1 carrier to save a Carrier Quote List", "No Carriers Selected", MessageBoxButtons.OK);
                return;
            }

            if (!rboSaveGlobal.Checked && !rboSaveLocal.Checked)
            {
                MessageBox.Show(this, "You must select if you want to save on PC or for everyone.", "No Save Option", MessageBoxButtons.OK);
                return;
            }

            // The permission is checked again here, because a loaded global list leaves the global
            // radio button enabled whatever the user's permissions.
            if (rboSaveGlobal.Checked && !QRGlobals.User.CanManageGlobalCarrierLists)
            {
                MessageBox.Show(this, "In order to Save Global Carrier Lists, your user must have the following permission(s)." + Environment.NewLine + Environment.NewLine +
                    "Manage Global Carrier Lists" + Environment.NewLine + Environment.NewLine +
                    "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen." + Environment.NewLine +
                    "(Not sure what the User Manager is? Click 'Help')", "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1, 0, "https://www.screencast.com/t/6LtJ7Dnuia");
                return;
            }

            try
            {
                // Sites are stored as one string joined by '*', for example "A*B*C". The load code
                // splits on the same character, so a site name that contains '*' would come back
                // as two sites.
                string carriers = string.Join("*", lstSitesIncluded.Items.Cast<string>());
                string message;
                string title = "Success!";

                if (rboSaveGlobal.Checked)
                {
                    AgencyGlobals carrierList = new AgencyGlobals();
                    carrierList.Id = agId;
                    // The Name must be the same key that UpdateCarrierListChoices, the load code
                    // and btnDelete_Click build, the abbreviation plus " - Carrier List".
                    // Otherwise the saved list is not found again.
                    carrierList.Name = HO.GetFormTypeAbbreviation(cboFormType.Text) + " - Carrier List";
                    carrierList.Value = carriers;
                    carrierList.AlwaysUse = chkAlwaysUse.Checked;
                    carrierList.ModifiedBy = QRGlobals.User.EmailAddress;
                    carrierList.Notes = "";
                    // If this call throws, the catch reports it and the form type is not reloaded,
                    // so the boxes keep the unsaved edits.
                    QRFrontDoor.QRFrontDoorClient.UpdateAgencyGlobals(carrierList);

                    // Blanking the form type and then restoring it changes the selected index
                    // twice. That reruns cboFormType_SelectedIndexChanged, which reloads the list
                    // choices so a newly created global list appears. Setting the list name
                    // afterwards reloads its sites from the server.
                    string text = cboFormType.Text;
                    cboFormType.Text = "";
                    cboCarrierLists.Text = "";
                    cboFormType.Text = text;
                    cboCarrierLists.Text = HO.GetFormTypeAbbreviation(text) + " Global Carrier List";

                    message = "Global Carrier List Saved";
                    title = "Success!";
                    // The message box is owned by a new TopMost form, so it appears above other
                    // windows.
                    MessageBox.Show(new Form() { TopMost = true, StartPosition = FormStartPosition.CenterParent }, "" + message, "" + title);
                    
                }
                else if (rboSaveLocal.Checked)
                {
                    // The joined sites go to the same node path that UpdateCarrierListChoices and
                    // the local load branch read back.
                    XMLClass.AddValueToNode(QRGlobals.RemoteQuoteFile, $"Options/SelectCarriers{HO.GetFormTypeAbbreviation(cboFormType.Text)}", carriers);
                    // Blanking and restoring the form type reloads the list choices, the same as
                    // for a global save, so a new local list appears before it is reselected.
                    string text = cboFormType.Text;
                    cboFormType.Text = "";
                    cboCarrierLists.Text = "";
                    cboFormType.Text = text;
                    cboCarrierLists.Text = HO.GetFormTypeAbbreviation(text) + " Local Carrier List";

                    message = "Local Carrier List Saved!";
                    MessageBox.Show(new Form() { TopMost = true, StartPosition = FormStartPosition.CenterParent }, "" + message, "" + title);
                }
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown. The boxes and options stay as they were,
                // so the user can try again.
                MessageBox.Show(this, "The Carrier List could not be saved." + Environment.NewLine + Environment.NewLine + ex.Message, "Save Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The kind of list is chosen by the same Global or Local text test used when a list is
        /// loaded.
        /// </summary>
        private void btnDelete_Click (object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cboCarrierLists.Text))
                return;

            if (cboCarrierLists.Text.Contains("Global"))
            {
                // Only global deletion needs the permission. A local list can be deleted by any
                // user.
                if (!QRGlobals.User.CanManageGlobalCarrierLists)
                {
                    MessageBox.Show(this, "In order to delete Global Carrier Lists, your user must have the following permission(s)." + Environment.NewLine + Environment.NewLine +
                    "Manage Global Carrier Lists" + Environment.NewLine + Environment.NewLine +
                    "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen." + Environment.NewLine +
                    "(Not sure what the User Manager is? Click 'Help')", "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1, 0, "https://www.screencast.com/t/6LtJ7Dnuia");
                    return;
                }

                // The record is found by its name built from the form type, not by agId.
                QRFrontDoor.QRFrontDoorClient.AgencyGlobalsMarkAsDeleted(HO.GetFormTypeAbbreviation(cboFormType.Text) + " - Carrier List");
                
                // Blanking and restoring the form type rebuilds the list choices without the
                // deleted list and clears the boxes.
                string text = cboFormType.Text;
                cboFormType.Text = "";
                // Unlike a save, no list name is set afterwards, so the dialog returns to the
                // empty choice with the boxes cleared.
                cboFormType.Text = text;
            }
            else if (cboCarrierLists.Text.Contains("Local"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(QRGlobals.RemoteQuoteFile);

                // The path is relative to the document node, so it matches only when "Options" is
                // the root element of the file.
                XmlNode node = xmlDoc.SelectSingleNode($"Options/SelectCarriers{HO.GetFormTypeAbbreviation(cboFormType.Text)}");
                // The node is null when this PC has no local list for the form type. The file is
                // saved in both cases.
                if (node != null)
                    node.ParentNode.RemoveChild(node);

                xmlDoc.Save(QRGlobals.RemoteQuoteFile);

                string text = cboFormType.Text;
                cboFormType.Text = "";
                cboFormType.Text = text;
            }
        }

        private void btnCreateNew_Click (object sender, EventArgs e)
        {
            // Cleared so that a new global list is sent with Id 0 and does not overwrite the list
            // that was loaded before.
            agId = 0;

            if (string.IsNullOrWhiteSpace(cboFormType.Text))
            {
                MessageBox.Show(this, "You must select a Form Type before you can create a new list.", "Cannot Create New List", MessageBoxButtons.OK);
                return;
            }

            List<string> lists = cboCarrierLists.DataSource as List<string>;

            // With both lists present, nothing is changed and the boxes keep what they showed
            // before.
            if (lists.Count == 3)
            {
                MessageBox.Show(this, $"You cannot create a new list because you already have a Local and a Global list for {HO.GetFormTypeAbbreviation(cboFormType.Text)}." +
                    $"{Environment.NewLine}Change the form type or select an existing list to edit.", "Cannot Create New List", MessageBoxButtons.OK);
                return;
            }
            else
            {
                // If blanking the text changes the selection, cboCarrierLists_SelectedIndexChanged
                // runs first and resets the boxes and options. The options are therefore set after
                // this line.
                cboCarrierLists.Text = "";
                btnSave.Enabled = true;

                // Only the list type that does not exist yet can be created. Both radio buttons
                // are then locked to that type.
                if (lists.Count == 2)
                {
                    if (lists[1].Contains("Global"))
                        rboSaveLocal.Checked = true;
                    else if (lists[1].Contains("Local"))
                        rboSaveGlobal.Checked = true;

                    // Example: with the choices "" and "XX Global Carrier List", only Local is
                    // checked and enabled, and Global stays disabled.
                    rboSaveLocal.Enabled = rboSaveLocal.Checked;
                    rboSaveGlobal.Enabled = rboSaveGlobal.Checked;
                }
                else
                {
                    // Global is offered only to users who may manage global lists. Local is
                    // preselected for everyone else.
                    rboSaveLocal.Enabled = true;
                    rboSaveGlobal.Enabled = QRGlobals.User.CanManageGlobalCarrierLists;
                    // A user with the permission starts with no type chosen, and the save is
                    // refused until one is picked.
                    rboSaveLocal.Checked = !QRGlobals.User.CanManageGlobalCarrierLists;
                }

                // The available box is refilled from the cached site list, so carriers moved by a
                // previous edit go back to it.
                if (lstAvailableSites.Items.Count > 0)
                    lstAvailableSites.Items.Clear();

                lstSitesIncluded.Items.Clear();
                // availableSites still holds the current form type's sites, because
                // GetAvailableSites ran when that form type was chosen.
                lstAvailableSites.Items.AddRange(availableSites.ToArray());
            }
        }

        private void rboSaveGlobal_CheckedChanged (object sender, EventArgs e)
        {
            // Always Use is stored only on global lists, so the box is shown and enabled only
            // while global is chosen.
            chkAlwaysUse.Visible = rboSaveGlobal.Checked;
            chkAlwaysUse.Enabled = rboSaveGlobal.Checked;
        }

        /// <summary>
        /// Closes without saving, so any moves between the boxes that were not saved are lost.
        /// </summary>
        private void btnCancel_Click (object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Holds components such as toolTip1, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the components only on an explicit dispose, then lets the base Form clean up
        /// its own resources.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three bordered panels. Form type and list selection sit at the top left, the save
        /// options below them, and the two sorted site boxes on the right. It also wires every
        /// event handler, so the handler names here must match the methods above. The header text
        /// is read from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCarrierLists));
            this.pnlSiteSelection = new System.Windows.Forms.Panel();
            this.lblStepThree = new System.Windows.Forms.Label();
            this.lblRemoveFromList = new System.Windows.Forms.Label();
            this.lblAddToList = new System.Windows.Forms.Label();
            this.lblIncludedSites = new System.Windows.Forms.Label();
            this.lblAvailableSites = new System.Windows.Forms.Label();
            this.lstSitesIncluded = new System.Windows.Forms.ListBox();
            this.lstAvailableSites = new System.Windows.Forms.ListBox();
            this.cboFormType = new System.Windows.Forms.ComboBox();
            this.lblFormType = new System.Windows.Forms.Label();
            this.lblLists = new System.Windows.Forms.Label();
            this.cboCarrierLists = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.pnlSelection = new System.Windows.Forms.Panel();
            this.lblStepTwo = new System.Windows.Forms.Label();
            this.lblStepOne = new System.Windows.Forms.Label();
            this.btnCreateNew = new System.Windows.Forms.Button();
            this.pnlUpdate = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStepFour = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.rboSaveGlobal = new System.Windows.Forms.RadioButton();
            this.rboSaveLocal = new System.Windows.Forms.RadioButton();
            this.chkAlwaysUse = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlSiteSelection.SuspendLayout();
            this.pnlSelection.SuspendLayout();
            this.pnlUpdate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSiteSelection
            // 
            this.pnlSiteSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSiteSelection.Controls.Add(this.lblStepThree);
            this.pnlSiteSelection.Controls.Add(this.lblRemoveFromList);
            this.pnlSiteSelection.Controls.Add(this.lblAddToList);
            this.pnlSiteSelection.Controls.Add(this.lblIncludedSites);
            this.pnlSiteSelection.Controls.Add(this.lblAvailableSites);
            this.pnlSiteSelection.Controls.Add(this.lstSitesIncluded);
            this.pnlSiteSelection.Controls.Add(this.lstAvailableSites);
            this.pnlSiteSelection.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSiteSelection.Location = new System.Drawing.Point(376, 143);
            this.pnlSiteSelection.Margin = new System.Windows.Forms.Padding(4);
            this.pnlSiteSelection.Name = "pnlSiteSelection";
            this.pnlSiteSelection.Size = new System.Drawing.Size(484, 375);
            this.pnlSiteSelection.TabIndex = 50;
            // 
            // lblStepThree
            // 
            this.lblStepThree.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStepThree.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepThree.Location = new System.Drawing.Point(0, 0);
            this.lblStepThree.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStepThree.Name = "lblStepThree";
            this.lblStepThree.Size = new System.Drawing.Size(482, 38);
            this.lblStepThree.TabIndex = 0;
            this.lblStepThree.Text = "Step 3: Double click carriers to move them between the \'Available Carriers\', left" +
    " and \'Carriers on the List\' right.";
            // 
            // lblRemoveFromList
            // 
            this.lblRemoveFromList.AutoSize = true;
            this.lblRemoveFromList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRemoveFromList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemoveFromList.Location = new System.Drawing.Point(229, 156);
            this.lblRemoveFromList.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRemoveFromList.Name = "lblRemoveFromList";
            this.lblRemoveFromList.Size = new System.Drawing.Size(21, 13);
            this.lblRemoveFromList.TabIndex = 0;
            this.lblRemoveFromList.Text = "<<";
            this.lblRemoveFromList.Click += new System.EventHandler(this.lblRemoveFromList_Click);
            // 
            // lblAddToList
            // 
            this.lblAddToList.AutoSize = true;
            this.lblAddToList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddToList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddToList.Location = new System.Drawing.Point(229, 122);
            this.lblAddToList.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAddToList.Name = "lblAddToList";
            this.lblAddToList.Size = new System.Drawing.Size(21, 13);
            this.lblAddToList.TabIndex = 0;
            this.lblAddToList.Text = ">>";
            this.lblAddToList.Click += new System.EventHandler(this.lblAddToList_Click);
            // 
            // lblIncludedSites
            // 
            this.lblIncludedSites.AutoSize = true;
            this.lblIncludedSites.Location = new System.Drawing.Point(255, 47);
            this.lblIncludedSites.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIncludedSites.Name = "lblIncludedSites";
            this.lblIncludedSites.Size = new System.Drawing.Size(132, 19);
            this.lblIncludedSites.TabIndex = 0;
            this.lblIncludedSites.Text = "Carriers on the List";
            // 
            // lblAvailableSites
            // 
            this.lblAvailableSites.AutoSize = true;
            this.lblAvailableSites.Location = new System.Drawing.Point(4, 47);
            this.lblAvailableSites.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAvailableSites.Name = "lblAvailableSites";
            this.lblAvailableSites.Size = new System.Drawing.Size(124, 19);
            this.lblAvailableSites.TabIndex = 0;
            this.lblAvailableSites.Text = "Available Carriers";
            // 
            // lstSitesIncluded
            // 
            this.lstSitesIncluded.FormattingEnabled = true;
            this.lstSitesIncluded.ItemHeight = 19;
            this.lstSitesIncluded.Location = new System.Drawing.Point(259, 72);
            this.lstSitesIncluded.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.lstSitesIncluded.Name = "lstSitesIncluded";
            this.lstSitesIncluded.Size = new System.Drawing.Size(215, 289);
            this.lstSitesIncluded.Sorted = true;
            this.lstSitesIncluded.TabIndex = 20;
            this.lstSitesIncluded.DoubleClick += new System.EventHandler(this.lblRemoveFromList_Click);
            // 
            // lstAvailableSites
            // 
            this.lstAvailableSites.FormattingEnabled = true;
            this.lstAvailableSites.ItemHeight = 19;
            this.lstAvailableSites.Location = new System.Drawing.Point(5, 72);
            this.lstAvailableSites.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.lstAvailableSites.Name = "lstAvailableSites";
            this.lstAvailableSites.Size = new System.Drawing.Size(215, 289);
            this.lstAvailableSites.Sorted = true;
            this.lstAvailableSites.TabIndex = 15;
            this.lstAvailableSites.DoubleClick += new System.EventHandler(this.lblAddToList_Click);
            // 
            // cboFormType
            // 
            this.cboFormType.FormattingEnabled = true;
            this.cboFormType.Location = new System.Drawing.Point(100, 23);
            this.cboFormType.Margin = new System.Windows.Forms.Padding(4);
            this.cboFormType.Name = "cboFormType";
            this.cboFormType.Size = new System.Drawing.Size(248, 27);
            this.cboFormType.TabIndex = 5;
            this.cboFormType.SelectedIndexChanged += new System.EventHandler(this.cboFormType_SelectedIndexChanged);
            // 
            // lblFormType
            // 
            this.lblFormType.AutoSize = true;
            this.lblFormType.Location = new System.Drawing.Point(13, 26);
            this.lblFormType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFormType.Name = "lblFormType";
            this.lblFormType.Size = new System.Drawing.Size(79, 19);
            this.lblFormType.TabIndex = 0;
            this.lblFormType.Text = "Form Type:";
            // 
            // lblLists
            // 
            this.lblLists.AutoSize = true;
            this.lblLists.Location = new System.Drawing.Point(8, 80);
            this.lblLists.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLists.Name = "lblLists";
            this.lblLists.Size = new System.Drawing.Size(84, 19);
            this.lblLists.TabIndex = 0;
            this.lblLists.Text = "Carrier List:";
            // 
            // cboCarrierLists
            // 
            this.cboCarrierLists.Enabled = false;
            this.cboCarrierLists.FormattingEnabled = true;
            this.cboCarrierLists.Location = new System.Drawing.Point(100, 77);
            this.cboCarrierLists.Margin = new System.Windows.Forms.Padding(4);
            this.cboCarrierLists.Name = "cboCarrierLists";
            this.cboCarrierLists.Size = new System.Drawing.Size(247, 27);
            this.cboCarrierLists.TabIndex = 10;
            this.cboCarrierLists.SelectedIndexChanged += new System.EventHandler(this.cboCarrierLists_SelectedIndexChanged);
            this.cboCarrierLists.DataSourceChanged += new System.EventHandler(this.cboCarrierLists_DataSourceChanged);
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(130, 172);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 32);
            this.btnSave.TabIndex = 0;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblHeader
            // 
            this.lblHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeader.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(0, 0);
            this.lblHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(866, 139);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = resources.GetString("lblHeader.Text");
            // 
            // pnlSelection
            // 
            this.pnlSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSelection.Controls.Add(this.lblStepTwo);
            this.pnlSelection.Controls.Add(this.lblStepOne);
            this.pnlSelection.Controls.Add(this.btnCreateNew);
            this.pnlSelection.Controls.Add(this.lblLists);
            this.pnlSelection.Controls.Add(this.cboCarrierLists);
            this.pnlSelection.Controls.Add(this.lblFormType);
            this.pnlSelection.Controls.Add(this.cboFormType);
            this.pnlSelection.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlSelection.Location = new System.Drawing.Point(4, 143);
            this.pnlSelection.Margin = new System.Windows.Forms.Padding(4);
            this.pnlSelection.Name = "pnlSelection";
            this.pnlSelection.Size = new System.Drawing.Size(364, 151);
            this.pnlSelection.TabIndex = 0;
            // 
            // lblStepTwo
            // 
            this.lblStepTwo.AutoSize = true;
            this.lblStepTwo.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepTwo.Location = new System.Drawing.Point(0, 54);
            this.lblStepTwo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStepTwo.Name = "lblStepTwo";
            this.lblStepTwo.Size = new System.Drawing.Size(331, 19);
            this.lblStepTwo.TabIndex = 0;
            this.lblStepTwo.Text = "Step 2: Select the list to edit or Create New List";
            // 
            // lblStepOne
            // 
            this.lblStepOne.AutoSize = true;
            this.lblStepOne.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStepOne.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepOne.Location = new System.Drawing.Point(0, 0);
            this.lblStepOne.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStepOne.Name = "lblStepOne";
            this.lblStepOne.Size = new System.Drawing.Size(348, 19);
            this.lblStepOne.TabIndex = 0;
            this.lblStepOne.Text = "Step 1: Select the Form Type the list will apply to.";
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Location = new System.Drawing.Point(124, 111);
            this.btnCreateNew.Name = "btnCreateNew";
            this.btnCreateNew.Size = new System.Drawing.Size(126, 32);
            this.btnCreateNew.TabIndex = 0;
            this.btnCreateNew.TabStop = false;
            this.btnCreateNew.Text = "Create New List";
            this.btnCreateNew.UseVisualStyleBackColor = true;
            this.btnCreateNew.Click += new System.EventHandler(this.btnCreateNew_Click);
            // 
            // pnlUpdate
            // 
            this.pnlUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlUpdate.Controls.Add(this.lblName);
            this.pnlUpdate.Controls.Add(this.btnCancel);
            this.pnlUpdate.Controls.Add(this.lblStepFour);
            this.pnlUpdate.Controls.Add(this.btnDelete);
            this.pnlUpdate.Controls.Add(this.rboSaveGlobal);
            this.pnlUpdate.Controls.Add(this.rboSaveLocal);
            this.pnlUpdate.Controls.Add(this.chkAlwaysUse);
            this.pnlUpdate.Controls.Add(this.btnSave);
            this.pnlUpdate.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlUpdate.Location = new System.Drawing.Point(4, 302);
            this.pnlUpdate.Margin = new System.Windows.Forms.Padding(4);
            this.pnlUpdate.Name = "pnlUpdate";
            this.pnlUpdate.Size = new System.Drawing.Size(364, 216);
            this.pnlUpdate.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 63);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(74, 19);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "List Name";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 32);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblStepFour
            // 
            this.lblStepFour.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStepFour.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStepFour.Location = new System.Drawing.Point(0, 0);
            this.lblStepFour.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStepFour.Name = "lblStepFour";
            this.lblStepFour.Size = new System.Drawing.Size(362, 63);
            this.lblStepFour.TabIndex = 0;
            this.lblStepFour.Text = "Step 4: Choose if the list will be for you, \"Local\", or all agents, \"Global\". To " +
    "save or edit as \"Global\", you need the appropriate user permissions";
            this.lblStepFour.DoubleClick += new System.EventHandler(this.lblRemoveFromList_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(23, 172);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 32);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.TabStop = false;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // rboSaveGlobal
            // 
            this.rboSaveGlobal.AutoSize = true;
            this.rboSaveGlobal.Enabled = false;
            this.rboSaveGlobal.Location = new System.Drawing.Point(7, 114);
            this.rboSaveGlobal.Name = "rboSaveGlobal";
            this.rboSaveGlobal.Size = new System.Drawing.Size(154, 23);
            this.rboSaveGlobal.TabIndex = 30;
            this.rboSaveGlobal.Text = "Global for everyone";
            this.toolTip1.SetToolTip(this.rboSaveGlobal, "Global List are for the entire agency, regardless of PC or User");
            this.rboSaveGlobal.UseVisualStyleBackColor = true;
            this.rboSaveGlobal.CheckedChanged += new System.EventHandler(this.rboSaveGlobal_CheckedChanged);
            // 
            // rboSaveLocal
            // 
            this.rboSaveLocal.AutoSize = true;
            this.rboSaveLocal.Enabled = false;
            this.rboSaveLocal.Location = new System.Drawing.Point(7, 85);
            this.rboSaveLocal.Name = "rboSaveLocal";
            this.rboSaveLocal.Size = new System.Drawing.Size(139, 23);
            this.rboSaveLocal.TabIndex = 25;
            this.rboSaveLocal.TabStop = true;
            this.rboSaveLocal.Text = "Local for yourself";
            this.toolTip1.SetToolTip(this.rboSaveLocal, "Local List are for your use only on this PC");
            this.rboSaveLocal.UseVisualStyleBackColor = true;
            // 
            // chkAlwaysUse
            // 
            this.chkAlwaysUse.AutoSize = true;
            this.chkAlwaysUse.Enabled = false;
            this.chkAlwaysUse.Location = new System.Drawing.Point(23, 143);
            this.chkAlwaysUse.Name = "chkAlwaysUse";
            this.chkAlwaysUse.Size = new System.Drawing.Size(312, 23);
            this.chkAlwaysUse.TabIndex = 35;
            this.chkAlwaysUse.Text = "Use for everyone, even if local list available";
            this.chkAlwaysUse.UseVisualStyleBackColor = true;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // FormCarrierLists
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(866, 526);
            this.Controls.Add(this.pnlUpdate);
            this.Controls.Add(this.pnlSelection);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.pnlSiteSelection);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCarrierLists";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Custom Carrier Lists";
            this.pnlSiteSelection.ResumeLayout(false);
            this.pnlSiteSelection.PerformLayout();
            this.pnlSelection.ResumeLayout(false);
            this.pnlSelection.PerformLayout();
            this.pnlUpdate.ResumeLayout(false);
            this.pnlUpdate.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
