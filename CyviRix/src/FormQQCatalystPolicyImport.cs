/*
 * Gets an API token by opening a Chrome session, then searches policies and lists them in a grid
 * from which one row can be imported as a lead. FormQQCatalystPolicyImport_Shown (wired to both
 * Load and Shown in InitializeComponent) or the Authenticate button builds serviceQQ from the
 * token and shows the search panel. buttonSearch_Click fills fullPolicyList and binds it to
 * dataGridView1. ButtonImportSelectedPolicy_Click reads the selected row and uses the same index
 * into fullPolicyList, so grid rows and list items must keep the same positions. It then copies
 * the row's values into QRGlobals, asks serviceQQ to save a lead, and closes the form whatever the
 * outcome.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.QQ.Import;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormQQCatalystPolicyImport : Form
    {
        private Logging log;
        /// <summary>
        /// Created only after a non-empty token is returned; both the search and import handlers
        /// call it, so they rely on one of the two token handlers having set it first.
        /// </summary>
        private Service_QQCatalyst serviceQQ;
        private Site_QQCatalyst_Import site;
        bool isFinished { get; set; }
        readonly Client client = new Client();
        bool isClient { get; set; }
        bool isCoApplicant { get; set; }
        bool isAuto { get; set; }
        bool isHome { get; set; }
        /// <summary>
        /// Log name passed to every Logging.writeLog call in this form.
        /// </summary>
        private string LogFileName = "QQCatalyst_Policy_Import";
        /// <summary>
        /// Index of the grid row being imported; it is used to read fullPolicyList and to clear
        /// that row's selection afterward.
        /// </summary>
        int rowIndex = 0;
        /// <summary>
        /// Search results bound to the grid through a BindingSource; item i of this list is
        /// expected to be the grid's row i.
        /// </summary>
        private List<FullPolicyDetails> fullPolicyList;
        FullPolicyDetails selectedPolicy;
        /// <summary>
        /// Static, so the raw token is shared by every instance of this form; buttonSearch_Click
        /// rebuilds bearerToken from it on each search.
        /// </summary>
        public static string qqToken;
        /// <summary>
        /// bearerToken is "Bearer " followed by qqToken, passed to the service constructor and to
        /// each search call.
        /// </summary>
        public string bearerToken, PolicyDetailsId;
        private string urlForApi, lob, respContent;
        public QRLead lead;
        /// <summary>
        /// Entries of the form "#leadId - holder name - lob", created empty in the constructor and
        /// joined into the completion message.
        /// </summary>
        List<string> customersImported;
        public static string importedPolicyType;
        /// <summary>
        /// Written to the log at the end of a search only when it is not null or empty.
        /// </summary>
        private string apiCalls;
        /// <summary>
        /// Set by buttonSearch_Click from the checked radio button and then tested to choose the
        /// service call and the log and message text.
        /// </summary>
        bool searchByDateRange, searchByLastName;
        /// <summary>
        /// buttonSearch_Click declares a local with the same name, so the search reads the text box
        /// value from that local and not from this field.
        /// </summary>
        private string nameToSearchFor;

        /// <summary>
        /// InitializeComponent must run before the lines after it, because it creates the label
        /// those lines touch; lblComingSoon stays hidden until the date-range option is chosen.
        /// </summary>
        public FormQQCatalystPolicyImport()
        {
            
            InitializeComponent();
            customersImported = new List<string>();
            lblComingSoon.Visible = false;
        }

        #region Actions and Events

        /// <summary>
        /// The chained assignment stores the new session in both the using variable and the site
        /// field, so site refers to an object that the using block has disposed. An empty token
        /// changes nothing: the Authenticate panel stays visible for a retry.
        /// </summary>
        public void FormQQCatalystPolicyImport_Shown(object sender, EventArgs e)
        {
            using (Site_QQCatalyst_Import siteQQCatalyst_Import = site = new Site_QQCatalyst_Import(BrowserType.Chrome))
            {
                qqToken = site.GetAuthTokenForAPI();

                if (!string.IsNullOrEmpty(qqToken))
                {
                    bearerToken = "Bearer " + qqToken;
                    serviceQQ = new Service_QQCatalyst(bearerToken);
                    panelSearchPolicies.Visible = true;
                    panelAuthenticate.Visible = false;
                    // Only this handler relabels the two buttons; buttonAuthenticate_Click swaps
                    // the panels but leaves the button texts as they are.
                    btnImport.Text = "Get Policies For Client";
                    buttonSearch.Text = "Get Client List";
                }
            }
        }

        /// <summary>
        /// Obtains a token the same way as the Shown handler and builds serviceQQ from it.
        /// Searching depends on serviceQQ having been created here or in FormQQCatalystPolicyImport_Shown.
        /// </summary>
        private void buttonAuthenticate_Click(object sender, EventArgs e)
        {
            using (Site_QQCatalyst_Import siteQQCatalyst_Import = site = new Site_QQCatalyst_Import(BrowserType.Chrome))
            {
                qqToken = site.GetAuthTokenForAPI();
                if (!string.IsNullOrEmpty(qqToken))
                {
                    bearerToken = "Bearer " + qqToken;
                    serviceQQ = new Service_QQCatalyst(bearerToken);
                    panelSearchPolicies.Visible = true;
                    panelAuthenticate.Visible = false;
                }
            }
        }

        /// <summary>
        /// Validates input, runs one service search, binds the results, then arranges the grid
        /// columns. Every exit path re-enables the button and restores the cursor.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string nameToSearchFor = txtLastNameSearch.Text;
            string EffectiveDateRange = string.Empty;
            buttonSearch.Enabled = false;
            if (rbtSearchLastName.Checked)
            {
                searchByLastName = true;
                // Only null or empty text is rejected; a name made of spaces passes and is sent to
                // the service.
                if (string.IsNullOrEmpty(nameToSearchFor))
                {
                    MessageBox.Show("You must enter a Policy Holders Last Name to Continue");
                    buttonSearch.Enabled = true;
                    Cursor = Cursors.Default;
                    return;
                }
                Logging.writeLog("Starting API Search using last name: " + nameToSearchFor, LogFileName);
            }
            else if (rbtEffectiveDateSearch.Checked)
            {
                searchByDateRange = true;
                EffectiveDateRange = dtpEffectDateSearchStart.Text + " to " + dtpEffectDateSearchEnd.Text;
                Logging.writeLog("Starting API Search using date range.", LogFileName);
            }

            // Rebuilt from the static token, so a search uses whatever token the most recent
            // authentication stored.
            bearerToken = "Bearer " + qqToken;

            // Starting from an empty list means Count is 0 when neither flag is set, which leads
            // to the no-results branch below.
            fullPolicyList = new List<FullPolicyDetails>();
            if (searchByLastName)
            {
                respContent = serviceQQ.ProcessPolicySearchByLastName(nameToSearchFor, bearerToken);
                // The last-name path passes true as the third argument and the date-range path
                // passes false.
                fullPolicyList = serviceQQ.FetchResultsFromForm(respContent, bearerToken, true);
            }
            else if (searchByDateRange)
            {
                // The Short format text has its slashes replaced, e.g. "4/15/2024" becomes
                // "4-15-2024"; the exact text depends on the machine's date format.
                string _startDate = dtpEffectDateSearchStart.Text.Replace('/', '-');
                string _endDate = dtpEffectDateSearchEnd.Text.Replace('/', '-');
                respContent = serviceQQ.ProcessPolicySearchByDateRange(_startDate, _endDate, bearerToken);
                fullPolicyList = serviceQQ.FetchResultsFromForm(respContent, bearerToken, false);
            }

            // The three count branches differ only in what is logged or shown; all of them go on
            // to bind the list, so an empty grid is still displayed.
            if (fullPolicyList.Count == 0)
            {
                if (searchByLastName)
                {
                    Logging.writeLog("Searched using Policy Holder's Last Name of " + nameToSearchFor + ", and found NO POLICIES to import. Please try your search again.", LogFileName);
                    MessageBox.Show("No Results were found when searching by the Last Name of " + nameToSearchFor + ", check the spelling or log into QQ and confirm that a policy has been issued under the same name.");
                }
                else if (searchByDateRange)
                {
                    Logging.writeLog("Searched using Date Range and found NO POLICIES to import. Please try your search again.", LogFileName);
                    MessageBox.Show("No Results were found when searching by the Date Range entered, check the date range or log into QQ and confirm that a policy has been issued within that date range.");
                }

            }
            else if (fullPolicyList.Count == 1)
            {
                if (searchByLastName)
                {
                    Logging.writeLog("Searched using Policy Holders Last Name of " + nameToSearchFor + ", and found 1 Policy that can be imported", LogFileName);
                }
                else if (searchByDateRange)
                {
                    Logging.writeLog("Searched using Date Range and found 1 Policy that can be imported", LogFileName);
                }

            }
            else if (fullPolicyList.Count > 1)
            {
                if (searchByLastName)
                {
                    Logging.writeLog("Searched using Policy Holder's Last Name of " + nameToSearchFor + ", and found " + fullPolicyList.Count + " Policies that can be imported", LogFileName);
                }
                else if (searchByDateRange)
                {
                    Logging.writeLog("Searched using Date Range and found " + fullPolicyList.Count + " Policies that can be imported", LogFileName);
                }
            }
            
            // The columns come from the properties of FullPolicyDetails; each name looked up below
            // must match a generated column, because Columns[name] returns null for an unknown
            // name and setting Visible on it throws.
            var bindingSource = new BindingSource();
            bindingSource.DataSource = fullPolicyList;
            dataGridView1.DataSource = bindingSource;

            gbxAuthentication.Visible = false;
            gbxResultsAndImport.Visible = true;
            panelSelectPolicy.Visible = true;
                        
            dataGridView1.Visible = true;
            // Hidden columns keep their cell values, which is why the import handler can still
            // read firstName, lastName, phone and the other hidden fields.
            dataGridView1.Columns["locationId"].Visible = false;
            dataGridView1.Columns["entityId"].Visible = false;
            dataGridView1.Columns["phoneType"].Visible = false;
            dataGridView1.Columns["phone"].Visible = false;
            dataGridView1.Columns["firstName"].Visible = false;
            dataGridView1.Columns["middleName"].Visible = false;
            dataGridView1.Columns["lastName"].Visible = false;
            dataGridView1.Columns["address2"].Visible = false;
            dataGridView1.Columns["state"].Visible = false;
            dataGridView1.Columns["zip"].Visible = false;
            dataGridView1.Columns["county"].Visible = false;
            dataGridView1.Columns["displayName"].Visible = false;
            dataGridView1.Columns["status"].Visible = false;
            dataGridView1.Columns["customerID"].Visible = false;            
            // DisplayIndex only changes the on-screen order; cells are still found by column name.
            dataGridView1.Columns["policyHoldersName"].DisplayIndex = 0;
            dataGridView1.Columns["lob"].DisplayIndex = 1;
            dataGridView1.Columns["totalPremium"].DisplayIndex = 2;
            dataGridView1.Columns["carrierWriting"].DisplayIndex = 3;
            dataGridView1.Columns["effective"].DisplayIndex = 4;
            dataGridView1.Columns["expiration"].DisplayIndex = 5;
            dataGridView1.Columns["policyNumber"].DisplayIndex = 6;
            dataGridView1.Columns["address1"].DisplayIndex = 7;
            dataGridView1.Columns["city"].DisplayIndex = 8;
            dataGridView1.Columns["policyDetailsID"].DisplayIndex = 9;
            dataGridView1.Columns["policyID"].DisplayIndex = 10;

            btnImport.Visible = true;

            if (!string.IsNullOrEmpty(apiCalls))
                Logging.writeLog(apiCalls, LogFileName);
            buttonSearch.Enabled = true;
            Cursor = Cursors.Default;
            
        }

        /// <summary>
        /// The finally block always closes the form, including after the early return and after an
        /// exception, so each opening of the form allows at most one import.
        /// </summary>
        private void ButtonImportSelectedPolicy_Click(object sender, EventArgs e)
        {
            btnImport.Enabled = false;
            Cursor = Cursors.WaitCursor;

            try
            {
                // Any exception thrown in this block is logged and reported by the catch, and the
                // finally block still closes the form.
                if (dataGridView1.SelectedRows == null)
                {
                    MessageBox.Show("Please Select a Client to See Available Policies");
                    return;
                }
                int leadId = 0;
                // A row is imported only when exactly one is selected; with several rows selected
                // this block is skipped.
                if (dataGridView1.SelectedRows.Count == 1)
                {
                    rowIndex = dataGridView1.SelectedRows[0].Index;
                    DataGridViewRow row = dataGridView1.Rows[rowIndex];
                    DataGridViewCellCollection cells = row.Cells;

                    //Prepare the Data for Saving
                    QRGlobals.client.NameFirst = cells["firstName"].Value.ToString();
                    // firstName and lastName are read without checks, so a null value there throws
                    // and is handled by the catch. Every other field is copied only when its cell
                    // has a value; otherwise QRGlobals keeps whatever it held before.
                    if(cells["middleName"] != null && cells["middleName"].Value != null)
                        QRGlobals.client.NameMiddle = cells["middleName"].Value.ToString();
                    QRGlobals.client.NameLast = cells["lastName"].Value.ToString();
                    if (cells["phone"] != null && cells["phone"].Value != null)
                        QRGlobals.client.PhoneNumber = cells["phone"].Value.ToString();
                    if (cells["address1"] != null && cells["address1"].Value != null)
                        QRGlobals.client.Address = cells["address1"].Value.ToString();
                    if (cells["address2"] != null && cells["address2"].Value != null)
                        QRGlobals.client.Address2 = cells["address2"].Value.ToString();
                    if (cells["city"] != null && cells["city"].Value != null)
                        QRGlobals.client.City = cells["city"].Value.ToString();
                    if (cells["state"] != null && cells["state"].Value != null)
                        QRGlobals.client.State = cells["state"].Value.ToString();
                    if (cells["zip"] != null && cells["zip"].Value != null)
                        QRGlobals.client.Zip = cells["zip"].Value.ToString();
                    if (cells["county"] != null && cells["county"].Value != null)
                        QRGlobals.client.County = cells["county"].Value.ToString();
                    if (cells["status"] != null && cells["status"].Value != null)
                        QRGlobals.client.LeadStatus = cells["status"].Value.ToString();
                    //Current Policy Information
                    if (cells["totalPremium"] != null && cells["totalPremium"].Value != null)
                        QRGlobals.ho.CurrentAnnualPremium = cells["totalPremium"].Value.ToString();
                    // These values go to QRGlobals.ho, the current-policy record, while the fields
                    // above go to QRGlobals.client.
                    if (cells["carrierWriting"] != null && cells["carrierWriting"].Value != null)
                        QRGlobals.ho.CurrentCarrier = cells["carrierWriting"].Value.ToString();
                    if (cells["effective"] != null && cells["effective"].Value != null)
                        QRGlobals.ho.PolicyEffectiveDate = cells["effective"].Value.ToString();
                    if (cells["expiration"] != null && cells["expiration"].Value != null)
                        QRGlobals.ho.PropertyCurrentPolicyExpDate = cells["expiration"].Value.ToString();
                    if (cells["policyNumber"] != null && cells["policyNumber"].Value != null)
                        QRGlobals.ho.CurrentPolicyNumber = cells["policyNumber"].Value.ToString();

                    // Re-applies the column order set after the search so the grid looks the same
                    // while the import runs.
                    dataGridView1.Columns["policyHoldersName"].DisplayIndex = 0;
                    dataGridView1.Columns["lob"].DisplayIndex = 1;
                    dataGridView1.Columns["totalPremium"].DisplayIndex = 2;
                    dataGridView1.Columns["carrierWriting"].DisplayIndex = 3;
                    dataGridView1.Columns["effective"].DisplayIndex = 4;
                    dataGridView1.Columns["expiration"].DisplayIndex = 5;
                    dataGridView1.Columns["policyNumber"].DisplayIndex = 6;
                    dataGridView1.Columns["address1"].DisplayIndex = 7;
                    dataGridView1.Columns["city"].DisplayIndex = 8;
                    dataGridView1.Columns["policyDetailsID"].DisplayIndex = 9;
                    dataGridView1.Columns["policyID"].DisplayIndex = 10;

                    // Uses the grid row index directly as the list index.
                    selectedPolicy = fullPolicyList[rowIndex];

                    // Order matters: QRGlobals is filled first, then the selected policy is passed
                    // to the service, and only then is SaveLeadToQRDBGetLeadId called. That call
                    // takes no arguments, so whatever it saves comes from state set by the earlier
                    // steps.
                    serviceQQ.GetSelectedRowData(selectedPolicy);
                    row.DefaultCellStyle.BackColor = Color.Red;

                    leadId = serviceQQ.SaveLeadToQRDBGetLeadId();

                    // A positive lead id counts as success; zero or a negative value shows the
                    // error message and adds nothing to customersImported.
                    if (leadId > 0)
                    {
                        // lob here is the form field, not the row's lob cell.
                        customersImported.Add(string.Format("#{0} - {1} - {2}", leadId, cells["policyHoldersName"].Value, lob));
                        Logging.writeLog(String.Format("#{0} - {1} - {2}", leadId, cells["policyHoldersName"].Value, lob), LogFileName);
                    }
                    else
                    {
                        MessageBox.Show("Error occurred during the import process.");
                    }
                }

                // Entries are separated by a comma and two line breaks; two entries give "#12 -
                // name - x," followed by a blank line and then "#13 - name - y".
                string allNames = String.Join(", " + Environment.NewLine + Environment.NewLine, customersImported.ToArray());
                if (customersImported.Count > 0)
                {
                    MessageBox.Show("Import is now Completed. These clients were imported: " + Environment.NewLine + " " + Environment.NewLine + " " + allNames + " " + Environment.NewLine + " " + Environment.NewLine + " Review the Imported Data and report if any information is incorrect,");
                }

                // Runs whether or not a row was imported; rowIndex keeps its earlier value when no
                // single row was selected.
                dataGridView1.Rows[rowIndex].Selected = false;

            }
            catch (Exception ex)
            {
                // Only the exception message is logged and shown; the form still closes in the
                // finally block.
                Logging.writeLog("Import failed: " + ex.Message, LogFileName);
                MessageBox.Show("Error occurred during the import process: " + ex.Message);
            }
            finally
            {
                btnImport.Enabled = true;
                Cursor = Cursors.Default;
                Close();
            }
        }
        #endregion

        /// <summary>
        /// Empty virtual hooks that a derived form can override.
        /// </summary>
        protected virtual void VendorSpecificPreTranslator() { }
        protected virtual void VendorSpecificPostTranslator() { }

        /// <summary>
        /// Imports the first selected row using a second set of column names (LOB, PolicyNumber,
        /// CustomerName and others). It builds a dictionary of policy details, saves a lead and
        /// reports the result the same way the import button does.
        /// </summary>
        private void rbtEffectiveDateSearch_CheckedChanged(object sender, EventArgs e)
        {
            buttonSearch.Enabled = false;
            DataGridViewRow dgvr = null;
            List<int> rowIndexs = new List<int>();
            List<string> CustomersImported = new List<string>();
            if (dataGridView1.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dataGridView1.SelectedRows[0];
                rowIndexs.Add(row.Index);
                // rowIndexs holds the one selected index, so this loop body runs once.
                for (int i = 0; i < rowIndexs.Count; i++)
                {
                    int index = rowIndexs[i];
                    dgvr = dataGridView1.Rows[index];
                    Dictionary<string, string> policyDetails = new Dictionary<string, string>();
                    string _lob = dgvr.Cells["LOB"].Value.ToString();
                    policyDetails.Add("PolicyNumber", dgvr.Cells["PolicyNumber"].Value.ToString());
                    policyDetails.Add("EffectiveDate", dgvr.Cells["PolicyNumber"].Value.ToString());
                    policyDetails.Add("ExpirationDate", dgvr.Cells["ExpirationDate"].Value.ToString());
                    string writingCarrier = string.Empty;
                    // The WritingCarrier cell is used when it is not blank. Otherwise the MGA cell
                    // is used, but only when MGA has a value and lead.HO.CurrentCarrier is blank;
                    // failing both, the carrier stays empty.
                    if (!string.IsNullOrWhiteSpace(dgvr.Cells["WritingCarrier"].Value.ToString()))
                        writingCarrier = dgvr.Cells["WritingCarrier"].Value.ToString();
                    else if (dgvr.Cells["MGA"].Value != null && string.IsNullOrWhiteSpace(lead.HO.CurrentCarrier))
                        writingCarrier = dgvr.Cells["MGA"].Value.ToString();

                    policyDetails.Add("WritingCarrier", writingCarrier);
                    policyDetails.Add("PolicyId", dgvr.Cells["PolicyId"].Value.ToString());
                    policyDetails.Add("CustomerName", dgvr.Cells["CustomerName"].Value.ToString());
                    policyDetails.Add("CustomerId", dgvr.Cells["CustomerId"].Value.ToString());
                    policyDetails.Add("Status", dgvr.Cells["Status"].Value.ToString());
                    dataGridView1.Rows[index].Selected = false;
                    dataGridView1.Rows[index].DefaultCellStyle.BackColor = Color.Red;
                    // Update repaints the row right away, so the red marking shows before the save
                    // call blocks the UI thread.
                    dataGridView1.Update();

                    int leadId = serviceQQ.SaveLeadToQRDBGetLeadId();

                    if (leadId > 0)
                    {
                        CustomersImported.Add("#" + leadId.ToString() + " - " + dgvr.Cells["CustomerName"].Value.ToString() + " - " + _lob);
                        Logging.writeLog("#" + leadId.ToString() + " - " + dgvr.Cells["CustomerName"].Value.ToString() + " - " + _lob, LogFileName);
                    }
                    else
                    {
                        MessageBox.Show("Error occurred during the import process.");
                    }
                }
            }

            string allNames = String.Join(", " + Environment.NewLine + Environment.NewLine, CustomersImported.ToArray());
            // Re-enables the import button before the completion message is shown.
            btnImport.Enabled = true;
            if (CustomersImported.Count > 0)
            {
                MessageBox.Show("Import is now Completed. These clients were imported: " + Environment.NewLine + Environment.NewLine + allNames + Environment.NewLine + Environment.NewLine + " Close this search window to finalize the import, refresh leads on overview and double click to load the lead.");
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Choosing the date range hides the name box, shows the label and disables searching; the
        /// date pickers stay hidden, as set in InitializeComponent.
        /// </summary>
        private void rbtEffectiveDateSearch_CheckedChanged_1(object sender, EventArgs e)
        {
            if (rbtEffectiveDateSearch.Checked)
            {
                rbtSearchLastName.Checked = false;
                txtLastNameSearch.Visible = false;
                lblComingSoon.Visible = true;
                buttonSearch.Enabled = false;
            }
        }

        /// <summary>
        /// Undoes the date-range state: the name box and search button return and the label is
        /// hidden again.
        /// </summary>
        private void rbtSearchLastName_CheckedChanged_1(object sender, EventArgs e)
        {
            if (rbtSearchLastName.Checked)
            {
                rbtEffectiveDateSearch.Checked = false;
                txtLastNameSearch.Visible = true;
                lblComingSoon.Visible = false;
                buttonSearch.Enabled = true;
            }
        }
    }
}
