using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Data;
using System.Threading.Tasks;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using CyviRix.EllaNia;

namespace CyviRix
{
    public class FormAdvancedSearch : Form
    {
        private bool cancelAction;
        private int recordsFound;
        private int currentIncrement;
        private int currentPage;
        private int pages;
        private Panel panel1;
        private DataGridView dgvResults;
        private Panel pnlResultSummary;
        private Button btnSearch;
        private GroupBox gbxSearchDate;
        private Label lblDateSearchEnd;
        private Label lblDateSearchStart;
        private TextBox txtSearch1;
        private Button btnExportToExcel;
        private Label lblLeadCount;
        private Button btnLoadLead;
        private Button btnDelete;
        private Label lblStatus;
        private ComboBox cboDateRangeSearch;
        private Button btnSendToQuoteBot;
        private GroupBox gbxSearchCriteria;
        private ComboBox cboSearch1;
        private TextBox txtSearch3;
        private TextBox txtSearch2;
        private ComboBox cboSearch3;
        private ComboBox cboSearch2;
        private GroupBox gbxBulkEdit;
        private PictureBox picEditStatus;
        private Button btnUpdateLeads;
        private ComboBox cboStatus;
        private GroupBox gbxExporting;
        private ComboBox cboAssignedTo;
        private ComboBox cboMultiItems1;
        private ComboBox cboMultiItems3;
        private ComboBox cboMultiItems2;
        private GroupBox gbxSearchPolicyType;
        private CheckBox chkLob_Home;
        private CheckBox chkLob_Flood;
        private CheckBox chkLob_Auto;
        private Button btnPrevCount;
        private Button btnNextCount;
        private ComboBox cboCountPerPage;
        private Label lblPageNumber;
        private Label lblRowCount;
        public NumericUpDown numPriorityLevel;
        private Label label5;
        private Panel pnlSendToQuoteBot;
        private Label lblSendToQuoteBot;
        private Button btnCancelSendToQuoteBot;
        private ToolTip ultraSearchToolTips;
        private CheckBox chkNewestFirst;
        private Button btnClosePanel;
        private Label lblExporting;
        private List<string> GetSearchTerms()
        {
            var list = new List<string>(searchTermsGeneral);

            if (rbtLob_Any.Checked || chkLob_Home.Checked || chkLob_Flood.Checked)
            {
                list.AddRange(searchTermsPropertyGeneric);
                if (rbtLob_Any.Checked || chkLob_Home.Checked) list.AddRange(searchTermsPropertySpecific);
                if (rbtLob_Any.Checked || chkLob_Flood.Checked) list.AddRange(searchTermsFlood);
            }

            if (rbtLob_Any.Checked || chkLob_Auto.Checked) list.AddRange(searchTermsAuto);

            return list;
        }
        private CheckBox chkSaveChanges;
        private Button btnViewLog;
        private DateTimePicker dateTimePickerEnd;
        private DateTimePicker dateTimePickerStart;
        private ComboBox cboState3;
        private ComboBox cboState2;
        private ComboBox cboState1;
        private ComboBox cboCounty3;
        private ComboBox cboCounty2;
        private ComboBox cboCounty1;
        private Label SearchForThree;
        private Label lblSearchForTwo;
        private Label SearchForOne;
        private Label lblSearchByThree;
        private Label lblSearchByTwo;
        private Label lblSearchByOne;
        private Label lblShowResultsPerPage;
        private Label lblResultPerPage;
        private Label lblSetStatus;
        private Label lblAssignLeadTo;
        private GroupBox gbxPriorityTwo;
        private Button btnSelectAll;
        private Button btnSelectAll2;
        private List<string> GetSearchTermDates()
        {
            var list = new List<string>(searchTermDatesGeneral);

            if (rbtLob_Any.Checked || chkLob_Home.Checked) list.AddRange(searchTermDatesProperty);
            if (rbtLob_Any.Checked || chkLob_Flood.Checked) list.AddRange(searchTermDatesFlood);
            if (rbtLob_Any.Checked || chkLob_Auto.Checked) list.AddRange(searchTermDatesAuto);

            return list;
        }
        private bool isAdmin = false;
        private readonly string logFileName = "Advanced_Search";
        private readonly string pl2LogFile = Path.Combine(QRGlobals.LoggingFolder, "PL2.log");
        private int currentOffset = 0;
        private readonly List<string> searchTermsGeneral = new List<string>()
        {
            "", "Id", "First Name", "Last Name", "Entity Name", "Mailing Address", "Mailing City", "Mailing State", "Mailing Zip", "Email Address", "Phone Number", "Assigned To", "Lead Status", "Lead Source", "Month Last Modified", "Has Quotes"
        };
        private readonly List<string> searchTermsPropertyGeneric = new List<string>()
        {
            "Property Address", "Property City", "Property State", "Property Zip", "Property County", "Subdivision", "> Miles To Coast", "< Miles To Coast", "Year Built Minimum", "Year Built Maximum", "Structure Type", "New Purchase"
        };
        private readonly List<string> searchTermsPropertySpecific = new List<string>()
        {
            "Form Type", "Current Carrier (HO)", "Effective Date Month (HO)", "Bill To", "Coverage A Minimum", "Coverage A Maximum"
        };
        private readonly List<string> searchTermsAuto = new List<string>()
        {
            "Garage State", "Current Carrier (Auto)", "Effective Date Month (Auto)", "Number of Drivers", "Number of Vehicles"
        };
        private readonly List<string> searchTermsFlood = new List<string>()
        {
            "Flood Zone", "Current Carrier (Flood)", "Flood Building Cov Minimum", "Flood Building Cov Maximum"
        };
        private readonly List<string> searchTermDatesGeneral = new List<string>()
        {
            "", "Date Entered", "Date Modified", "Date Of Birth"
        };
        private readonly List<string> searchTermDatesProperty = new List<string>()
        {
            "Effective Date (HO)", "Expiration Date (HO)"
        };
        private readonly List<string> searchTermDatesAuto = new List<string>()
        {
            "Effective Date (Auto)", "Expiration Date (Auto)"
        };
        private readonly List<string> searchTermDatesFlood = new List<string>()
        {
            "Expiration Date (Flood)"
        };
        private readonly List<string> searchValueMonths = new List<string>()
        {
            "", "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"
        };
        private readonly List<string> searchValueYesNo = new List<string>()
        {
            "", "Yes", "No"
        };
        private readonly List<string> searchValueNumbers = new List<string>()
        {
            "", "1", "2", "3", "4", "5", "6", "7", "8"
        };
        private FolderBrowserDialog folderBrowserDialog1;
        private GroupBox gbxSearchPolicyTypeFiltering;
        private RadioButton rbtLob_Any;
        private RadioButton rbtLob_Only;
        private RadioButton rbtLob_AtLeast;

        private IContainer components = null;

        public FormAdvancedSearch()
        {
            InitializeComponent();
        }

        private void FormAdvancedSearch_Load(object sender, EventArgs e)
        {
            cboCountPerPage.Text = "25";
            dateTimePickerEnd.MaxDate = DateTime.Today.AddMonths(6);
            dateTimePickerStart.MaxDate = DateTime.Today.AddMonths(6);
            dateTimePickerEnd.MinDate = dateTimePickerStart.Value;
            if (QRGlobals.agency.IsCarrier || QRGlobals.agency.IsIntegrationVendor)
                gbxPriorityTwo.Visible = false;

            Logging.writeLog("Advanced Search started by " + QRGlobals.User.EmailAddress + " on PC " + QRGlobals.PCName, logFileName);

            RefreshSearchTerms();

            Logging.writeLog("Populating Status List", "BelmeRo");
            var data = new List<string>(QRGlobals.StatusList);
            data.Sort();
            data.Insert(0, "");
            cboStatus.DataSource = data;

            Logging.writeLog("Populating Assigned To", "BelmeRo");
            data = new List<string>(QRGlobals.AgencyUsers);
            data.Sort();
            data.Insert(0, "");
            cboAssignedTo.DataSource = data;

            Logging.writeLog("Populating Lead Source List", "BelmeRo");
            cboLeadSource.DataSource = new List<string>(QRGlobals.LeadSourceList);
        }

        private async void RefreshSearchTerms()
        {
            var cbo1Task = Task.Run(() => UpdateSearchBoxes(cboSearch1));
            var cbo2Task = Task.Run(() => UpdateSearchBoxes(cboSearch2));
            var cbo3Task = Task.Run(() => UpdateSearchBoxes(cboSearch3));
            var choosenDateSearchType = cboDateRangeSearch.Text;
            cboDateRangeSearch.DataSource = GetSearchTermDates();
            cboDateRangeSearch.Text = choosenDateSearchType;
            await Task.WhenAll(cbo1Task, cbo2Task, cbo3Task);
        }

        private void UpdateSearchBoxes(ComboBox searchTermBox)
        {
            ComboBox stateBox = null;
            ComboBox countyBox = null;
            ComboBox multiBox = null;
            TextBox searchTextBox = null;

            if (searchTermBox == cboSearch1)
            {
                stateBox = cboState1;
                countyBox = cboCounty1;
                multiBox = cboMultiItems1;
                searchTextBox = txtSearch1;
            }
            else if (searchTermBox == cboSearch2)
            {
                stateBox = cboState2;
                countyBox = cboCounty2;
                multiBox = cboMultiItems2;
                searchTextBox = txtSearch2;
            }
            else if (searchTermBox == cboSearch3)
            {
                stateBox = cboState3;
                countyBox = cboCounty3;
                multiBox = cboMultiItems3;
                searchTextBox = txtSearch3;
            }
            if (stateBox == null) return;
            var searchDataSource = GetSearchTerms();

            if (searchTermBox.InvokeRequired)
            {
                var choosenTerm = searchTermBox.Invoke((Func<string>)(() => searchTermBox.Text)) as string;
                var choosenState = stateBox.Invoke((Func<string>)(() => stateBox.Text)) as string;
                var choosenCounty = countyBox.Invoke((Func<string>)(() => countyBox.Text)) as string;
                var choosenMulti = multiBox.Invoke((Func<string>)(() => multiBox.Text)) as string;
                var choosenText = searchTextBox.Invoke((Func<string>)(() => searchTextBox.Text)) as string;
                searchTermBox.Invoke((Action)(() => searchTermBox.DataSource = searchDataSource));
                searchTermBox.Invoke((Action)(() => searchTermBox.Text = choosenTerm));
                stateBox.Invoke((Action)(() => stateBox.Text = choosenState));
                countyBox.Invoke((Action)(() => countyBox.Text = choosenCounty));
                multiBox.Invoke((Action)(() => multiBox.Text = choosenMulti));
                choosenTerm = searchTermBox.Invoke((Func<string>)(() => searchTermBox.Text)) as string;
                if (string.IsNullOrWhiteSpace(choosenTerm)) searchTextBox.Invoke((Action)(() => searchTextBox.Clear()));
                else searchTextBox.Invoke((Action)(() => searchTextBox.Text = choosenText));
            }
            else
            {
                var choosenTerm = searchTermBox.Text;
                var choosenState = stateBox.Text;
                var choosenCounty = countyBox.Text;
                var choosenMulti = multiBox.Text;
                var choosenText = searchTextBox.Text;
                searchTermBox.DataSource = searchDataSource;
                searchTermBox.Text = choosenTerm;
                stateBox.Text = choosenState;
                countyBox.Text = choosenCounty;
                multiBox.Text = choosenMulti;
                if (string.IsNullOrWhiteSpace(searchTermBox.Text)) searchTextBox.Clear();
                else searchTextBox.Text = choosenText;
            }
        }

        private void rbtLob_Any_CheckedChanged(object sender, EventArgs e)
        {
            gbxSearchPolicyType.Visible = !rbtLob_Any.Checked;
            RefreshSearchTerms();
        }

        private void chkLob_CheckedChanged(object sender, EventArgs e)
        {
            RefreshSearchTerms();
        }

        public void cboSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            var searchTermBox = sender as ComboBox;
            ComboBox multiBox = null;
            TextBox textBox = null;
            ComboBox stateBox = null;
            ComboBox countyBox = null;

            if (searchTermBox == cboSearch1)
            {
                multiBox = cboMultiItems1;
                textBox = txtSearch1;
                stateBox = cboState1;
                countyBox = cboCounty1;
            }
            else if (searchTermBox == cboSearch2)
            {
                multiBox = cboMultiItems2;
                textBox = txtSearch2;
                stateBox = cboState2;
                countyBox = cboCounty2;
            }
            else if (searchTermBox == cboSearch3)
            {
                multiBox = cboMultiItems3;
                textBox = txtSearch3;
                stateBox = cboState3;
                countyBox = cboCounty3;
            }

            if (multiBox == null) return;

            multiBox.Visible = true;
            stateBox.Visible = false;
            countyBox.Visible = false;
            textBox.Visible = false;
            textBox.Clear();

            var searchTerm = searchTermBox.SelectedItem?.ToString();
            switch (searchTerm)
            {
                case "Property County":
                    countyBox.Visible = true;
                    stateBox.Visible = true;

                    multiBox.Visible = false;
                    multiBox.SelectedItem = null;

                    textBox.Visible = false;
                    textBox.Clear();

                    stateBox.DataSource = Address.GetStates(true);
                    break;

                case "Mailing State":
                case "Assigned To":
                case "Lead Status":
                case "Lead Source":
                case "Month Last Modified":
                case "Has Quotes":
                case "Property State":
                case "Structure Type":
                case "New Purchase":
                case "Form Type":
                case "Current Carrier (HO)":
                case "Effective Date Month (HO)":
                case "Garage State":
                case "Bill To":
                case "Current Carrier (Auto)":
                case "Effective Date Month (Auto)":
                case "Number of Drivers":
                case "Number of Vehicles":
                case "Flood Zone":
                case "Current Carrier (Flood)":
                    multiBox.Visible = true;
                    stateBox.Visible = false;
                    stateBox.SelectedItem = null;
                    countyBox.Visible = false;
                    countyBox.SelectedItem = null;
                    textBox.Visible = false;
                    textBox.Clear();

                    // Reset data-source
                    if (multiBox.DataSource != null) multiBox.DataSource = null;
                    else multiBox.Items.Clear();

                    // Set new data-source
                    switch (searchTerm)
                    {
                        case "Mailing State":
                        case "Property State":
                        case "Garage State":
                            multiBox.DataSource = Address.GetStates(true);
                            break;

                        case "Assigned To":

                            var users = new List<string>(QRGlobals.AgencyUsers);
                            users.Sort();
                            users.Insert(0, "");

                            multiBox.DataSource = users;

                            break;

                        case "Lead Status":

                            var statuses = new List<string>(QRGlobals.StatusList);
                            statuses.Sort();
                            statuses.Insert(0, "");
                            multiBox.DataSource = statuses;

                            break;

                        case "Lead Source":

                            multiBox.DataSource = new List<string>(QRGlobals.LeadSourceList);

                            break;

                        case "Month Last Modified":
                        case "Effective Date Month (HO)":
                        case "Effective Date Month (Auto)":
                            multiBox.DataSource = new List<string>(searchValueMonths);
                            break;

                        case "Has Quotes":
                            multiBox.DataSource = new List<string>(searchValueYesNo);
                            multiBox.SelectedItem = "Yes";
                            break;

                        case "Structure Type":
                            multiBox.DataSource = HO.GetStructureTypeOptions("ALL");
                            break;

                        case "New Purchase":
                            multiBox.DataSource = new List<string>(searchValueYesNo);
                            break;

                        case "Form Type":
                            multiBox.DataSource = HO.GetFormTypeOptions();
                            break;

                        case "Current Carrier (HO)":
                            multiBox.DataSource = QRFrontDoor.QRFrontDoorClient.GetNaicCarriersByLineOfBusiness(QRFrontDoor.LineOfBusiness.Home);
                            break;

                        case "Current Carrier (Auto)":
                            multiBox.DataSource = QRFrontDoor.QRFrontDoorClient.GetNaicCarriersByLineOfBusiness(QRFrontDoor.LineOfBusiness.Auto);
                            break;

                        case "Current Carrier (Flood)":
                            multiBox.DataSource = QRFrontDoor.QRFrontDoorClient.GetNaicCarriersByLineOfBusiness(QRFrontDoor.LineOfBusiness.Flood);
                            break;

                        case "Bill To":
                            multiBox.DataSource = HO.GetBillToOptions();
                            break;

                        case "Number of Drivers":
                        case "Number of Vehicles":
                            multiBox.DataSource = new List<string>(searchValueNumbers);
                            break;

                        case "Flood Zone":
                            multiBox.DataSource = HO.GetFloodZoneOptions();
                            break;
                    }
                    break;

                case "Id":
                case "First Name":
                case "Last Name":
                case "Entity Name":
                case "Mailing Address":
                case "Mailing City":
                case "Mailing Zip":
                case "Email Address":
                case "Phone Number":
                case "Property Address":
                case "Property City":
                case "Property Zip":
                case "Subdivision":
                case "> Miles To Coast":
                case "< Miles To Coast":
                case "Year Built Minimum":
                case "Year Built Maximum":
                case "Coverage A Minimum":
                case "Coverage A Maximum":
                case "Flood Building Coverage Minimum":
                case "Flood Building Coverage Maximum":
                default:
                    textBox.Visible = true;
                    stateBox.Visible = false;
                    stateBox.SelectedItem = null;
                    countyBox.Visible = false;
                    countyBox.SelectedItem = null;
                    multiBox.Visible = false;
                    multiBox.SelectedItem = null;
                    break;
            }
        }

        public void cboState_SelectedIndexChange(object sender, EventArgs e)
        {
            var stateBox = sender as ComboBox;
            ComboBox countyBox = null;

            if (stateBox == cboState1) countyBox = cboCounty1;
            else if (stateBox == cboState2) countyBox = cboCounty2;
            else if (stateBox == cboState3) countyBox = cboCounty3;

            if (countyBox == null) return;
            var counties = QRFrontDoor.QRFrontDoorClient.GetStateCounties(stateBox.Text);
            countyBox.DataSource = counties;
            countyBox.Text = "Select County";
            countyBox.Update();
        }

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar.ToString())
            {
                case ";":
                case "'":
                case "\"":
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        private void cboDateRangeSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cboDateRangeSearch.SelectedItem.ToString())
            {
                case "Date Entered":
                case "Date Modified":
                case "Date Of Birth":
                    dateTimePickerEnd.MaxDate = DateTime.Today.AddDays(1);
                    dateTimePickerStart.MaxDate = DateTime.Today;
                    dateTimePickerEnd.MinDate = DateTimePicker.MinimumDateTime.AddDays(1);
                    dateTimePickerStart.MinDate = DateTimePicker.MinimumDateTime;
                    break;

                default:
                    dateTimePickerEnd.MaxDate = DateTime.Today.AddMonths(6).AddDays(1);
                    dateTimePickerStart.MaxDate = DateTime.Today.AddMonths(6);
                    dateTimePickerEnd.MinDate = DateTimePicker.MinimumDateTime.AddDays(1);
                    dateTimePickerStart.MinDate = DateTimePicker.MinimumDateTime;
                    break;
            }
        }

        private void DatePickerStartDateSelected(object sender, EventArgs e)
        {
            if (dateTimePickerEnd.Value.CompareTo(dateTimePickerStart.Value) < 1)
                dateTimePickerEnd.Value = dateTimePickerStart.Value;
        }

        private void DatePickerEndDateSelected(object sender, EventArgs e)
        {
            if (dateTimePickerEnd.Value.CompareTo(dateTimePickerStart.Value) < 1)
                dateTimePickerStart.Value = dateTimePickerEnd.Value;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            InitialSearch();
            dgvResults.ClearSelection();
        }

        private void InitialSearch()
        {
            currentOffset = 0;
            currentIncrement = Convert.ToInt32(cboCountPerPage.Text.Replace(",", ""));
            btnPrevCount.Enabled = false;
            btnNextCount.Enabled = true;

            if (QRFrontDoor.QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password) == true)
            {
                QRFrontDoor.QRFrontDoorClient.AddFeatureUsage(new QRFrontDoor.FeatureUsage() { ApplicationName = Assembly.GetExecutingAssembly().GetName().Name, AgencyUser_Id= QRGlobals.User.AgencyUser_Id, Agency_Id=QRGlobals.agency.Agency_Id, FeatureName =this.btnSearch.Name, FeatureLocation=this?.Name});

                currentPage = 1;

                StartSearch(currentOffset);

                if (recordsFound % currentIncrement == 0) pages = recordsFound / currentIncrement;
                else pages = (recordsFound / currentIncrement) + 1;

                lblPageNumber.Text = string.Format("Page {0} of {1}", currentPage, string.Format("{0:n0}", pages));
                if (currentPage == pages) btnNextCount.Enabled = false;

                if (dgvResults?.Rows?.Count > 0) btnLoadLead.Enabled = true;
                else btnLoadLead.Enabled = false;
            }
            else
            {
                MessageBox.Show(new Form { TopMost = true }, "Username or Password Invalid)");
            }
        }

        private void StartSearch(int currentOffset)
        {
            List<QRFrontDoor.AdvancedSearchCriteria> searchCatagoryList = new List<QRFrontDoor.AdvancedSearchCriteria>();
            if (!string.IsNullOrWhiteSpace(cboSearch1.Text))
            {
                string searchValue = string.Empty;

                if (cboMultiItems1.Visible && string.IsNullOrWhiteSpace(cboMultiItems1.Text) == false) searchValue = cboMultiItems1.Text.ToString();
                else if (cboCounty1.Visible && string.IsNullOrWhiteSpace(cboCounty1.Text) == false) searchValue = cboCounty1.Text.ToString();
                else if (!string.IsNullOrWhiteSpace(txtSearch1.Text)) searchValue = txtSearch1.Text;

                if (!string.IsNullOrWhiteSpace(searchValue) && IsSearchValueValidForCatagory(cboSearch1.Text, searchValue))
                    searchCatagoryList.Add(new QRFrontDoor.AdvancedSearchCriteria() { SearchCatagory = cboSearch1.Text, SearchValue = searchValue });
            }

            if (!string.IsNullOrWhiteSpace(cboSearch2.Text))
            {
                string searchValue = string.Empty;

                if (cboMultiItems2.Visible && string.IsNullOrWhiteSpace(cboMultiItems2.Text) == false) searchValue = cboMultiItems2.Text.ToString();
                else if (cboCounty2.Visible && string.IsNullOrWhiteSpace(cboCounty2.Text) == false) searchValue = cboCounty2.Text.ToString();
                else if (!string.IsNullOrWhiteSpace(txtSearch2.Text)) searchValue = txtSearch2.Text;

                if (!string.IsNullOrWhiteSpace(searchValue) && IsSearchValueValidForCatagory(cboSearch2.Text, searchValue))
                    searchCatagoryList.Add(new QRFrontDoor.AdvancedSearchCriteria() { SearchCatagory = cboSearch2.Text, SearchValue = searchValue });
            }

            if (!string.IsNullOrWhiteSpace(cboSearch3.Text))
            {
                string searchValue = string.Empty;

                if (cboMultiItems3.Visible && string.IsNullOrWhiteSpace(cboMultiItems3.Text) == false) searchValue = cboMultiItems3.Text.ToString();
                else if (cboCounty3.Visible && string.IsNullOrWhiteSpace(cboCounty3.Text) == false) searchValue = cboCounty3.Text.ToString();
                else if (!string.IsNullOrWhiteSpace(txtSearch3.Text)) searchValue = txtSearch3.Text;

                if (!string.IsNullOrWhiteSpace(searchValue) && IsSearchValueValidForCatagory(cboSearch3.Text, searchValue))
                    searchCatagoryList.Add(new QRFrontDoor.AdvancedSearchCriteria() { SearchCatagory = cboSearch3.Text, SearchValue = searchValue });
            }
            
            var resultsTable = new DataTable("ResultTable");
            resultsTable.Columns.Add("Id", typeof(int));
            resultsTable.Columns.Add("Entity Name");
            resultsTable.Columns.Add("Last Name");
            resultsTable.Columns.Add("First Name");
            resultsTable.Columns.Add("Birth Date",typeof(DateTime));
            resultsTable.Columns.Add("Phone");
            resultsTable.Columns.Add("Cell Phone");
            resultsTable.Columns.Add("Email Address");
            resultsTable.Columns.Add("Mailing Address");
            resultsTable.Columns.Add("Mailing City");
            resultsTable.Columns.Add("Mailing State");
            resultsTable.Columns.Add("Mailing Zip");
            resultsTable.Columns.Add("Initial Entry",typeof(DateTime));
            resultsTable.Columns.Add("Last Modified",typeof(DateTime));
            resultsTable.Columns.Add("Lead Status");
            resultsTable.Columns.Add("Lead Source");
            resultsTable.Columns.Add("Assigned To");

            if (rbtLob_Any.Checked || chkLob_Home.Checked || chkLob_Flood.Checked)
            {
                if (rbtLob_Any.Checked || chkLob_Home.Checked) resultsTable.Columns.Add("Form Type");
                resultsTable.Columns.Add("Prop. Address");
                resultsTable.Columns.Add("Prop. City");
                resultsTable.Columns.Add("Prop. State");
                resultsTable.Columns.Add("Prop. Zip");
                resultsTable.Columns.Add("Prop. County");
                resultsTable.Columns.Add("Subdivision");
                resultsTable.Columns.Add("Miles To Coast");
                resultsTable.Columns.Add("Year Built");
                resultsTable.Columns.Add("Square Feet");
                resultsTable.Columns.Add("Structure Type");
                if (rbtLob_Any.Checked || chkLob_Home.Checked)
                {
                    resultsTable.Columns.Add("Roof Year");
                    resultsTable.Columns.Add("Electrical Year");
                    resultsTable.Columns.Add("Plumbing Year");
                    resultsTable.Columns.Add("Heating Year");
                    resultsTable.Columns.Add("Roof Material");
                    resultsTable.Columns.Add("Construction");
                    resultsTable.Columns.Add("Foundation Type");
                    resultsTable.Columns.Add("Coverage A");
                    resultsTable.Columns.Add("Effective Date (HO)", typeof(DateTime));
                    resultsTable.Columns.Add("Current Carrier (HO)");
                    resultsTable.Columns.Add("Bill To");
                }
                if (rbtLob_Any.Checked || chkLob_Flood.Checked)
                {
                    resultsTable.Columns.Add("Flood Zone");
                    resultsTable.Columns.Add("Flood Building Coverage");
                    resultsTable.Columns.Add("Current Carrier (Flood)");
                }
            }

            if (rbtLob_Any.Checked || chkLob_Auto.Checked)
            {
                resultsTable.Columns.Add("Garage State");
                resultsTable.Columns.Add("Drivers", typeof(int));
                resultsTable.Columns.Add("Vehicles", typeof(int));
                resultsTable.Columns.Add("Bodily Injury");
                resultsTable.Columns.Add("Uninsured Motorist");
                resultsTable.Columns.Add("Effective Date (Auto)", typeof(DateTime));
                resultsTable.Columns.Add("Current Carrier (Auto)");
            }

            dgvResults.DataSource = resultsTable;

            if (searchCatagoryList.Any(x => x.SearchCatagory == "Entity Name")) dgvResults.Columns["Entity Name"].Visible = true;
            else dgvResults.Columns["Entity Name"].Visible = false;

            try
            {
                Cursor = Cursors.WaitCursor;
                var advSearchRequest = new QRFrontDoor.AdvancedSearchRequest
                {
                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                    Agency_Id = QRGlobals.agency.Agency_Id,
                    StartDate = dateTimePickerStart.Text,
                    EndDate = dateTimePickerEnd.Text,
                    DateType = cboDateRangeSearch.Text,
                    SortDesc = chkNewestFirst.Checked,
                    HomeLead = chkLob_Home.Checked,
                    AutoLead = chkLob_Auto.Checked,
                    FloodLead = chkLob_Flood.Checked,
                    AtLeastLoB = rbtLob_AtLeast.Checked,
                    OnlyLoB = rbtLob_Only.Checked,
                    AnyLoB = rbtLob_Any.Checked,
                    SearchAllLeads = QRGlobals.User.CanSeeAllLeads,
                    Offset = currentOffset,
                    ResultsPerPage = Convert.ToInt32(cboCountPerPage.Text.Replace(",", "")),
                    AgencyUserEmailAddress = QRGlobals.User.EmailAddress,
                    CriteriaList = searchCatagoryList
                };

                QRFrontDoor.AdvancedSearchResult searchResults = QRFrontDoor.QRFrontDoorClient.PerformAdvancedSearch(advSearchRequest);

                if (searchResults == null)
                {
                    MessageBox.Show("No Results Returned", "Search Error");
                    return;
                }

                recordsFound = searchResults.TotalResults;
                lblLeadCount.Text = string.Format("{0:n0}", recordsFound) + " Records Found";
                lblLeadCount.Refresh();

                dgvResults.Columns["Birth Date"].DefaultCellStyle.Format = "MM/dd/yyyy";
                dgvResults.Columns["Initial Entry"].DefaultCellStyle.Format = "MM/dd/yyyy";
                dgvResults.Columns["Last Modified"].DefaultCellStyle.Format = "MM/dd/yyyy";

                if (searchResults.OffSetLeads != null)
                {
                    // Fill the table
                    foreach (QRFrontDoor.AdvancedSearchLead l in searchResults.OffSetLeads)
                    {
                        DataRow row = resultsTable.NewRow();
                        row["Id"] = $"{l.Client.Id}";
                        row["Entity Name"] = l.Client.EntityName ?? "";
                        row["First Name"] = l.Client.NameFirst ?? "";
                        row["Last Name"] = l.Client.NameLast ?? "";
                        row["Birth Date"] = ConvertToDateTime(l.Client.DateOfBirth);
                        row["Phone"] = l.Client.PhoneNumber ?? "";
                        row["Cell Phone"] = l.Client.PhoneCell ?? "";
                        row["Email Address"] = l.Client.EmailAddress ?? "";
                        row["Mailing Address"] = (l.Client.Address + " " + l.Client.Address2).Trim();
                        row["Mailing City"] = l.Client.City ?? "";
                        row["Mailing State"] = l.Client.State ?? "";
                        row["Mailing Zip"] = l.Client.Zip ?? "";
                        row["Initial Entry"] = ConvertToDateTime(l.Client.DateEntered);
                        row["Last Modified"] = ConvertToDateTime(l.Client.DateModified);
                        row["Lead Status"] = l.Client.LeadStatus ?? "";
                        row["Lead Source"] = l.Client.LeadSource ?? "";
                        row["Assigned To"] = l.Client.Assigned ?? "";
                        if (rbtLob_Any.Checked || chkLob_Home.Checked || chkLob_Flood.Checked)
                        {
                            if (rbtLob_Any.Checked || chkLob_Home.Checked) row["Form Type"] = l.HO?.FormType ?? "";
                            row["Prop. Address"] = CreateAddress(l.HO?.Address, l.HO?.Address2);
                            row["Prop. City"] = l.HO?.City ?? "";
                            row["Prop. State"] = l.HO?.State ?? "";
                            row["Prop. Zip"] = l.HO?.Zip ?? "";
                            row["Prop. County"] = l.HO?.County ?? "";
                            row["Subdivision"] = l.HO?.Subdivision ?? "";
                            row["Miles To Coast"] = l.HO?.MilesToCoast ?? "";
                            row["Year Built"] = l.HO?.YearBuilt ?? "";
                            row["Square Feet"] = l.HO?.SquareFeet ?? "";
                            row["Structure Type"] = l.HO?.StructureType ?? "";
                            if (rbtLob_Any.Checked || chkLob_Home.Checked)
                            {
                                row["Roof Year"] = l.HO?.UpdateRoofYear ?? "";
                                row["Electrical Year"] = l.HO?.UpdateElectricalYear ?? "";
                                row["Plumbing Year"] = l.HO?.UpdatePlumbingYear ?? "";
                                row["Heating Year"] = l.HO?.UpdateHeatingYear ?? "";
                                row["Roof Material"] = l.HO?.RoofMaterial ?? "";
                                row["Construction"] = l.HO?.Construction ?? "";
                                row["Foundation Type"] = l.HO?.FoundationType ?? "";
                                row["Coverage A"] = l.HO?.CoverageA ?? "";
                                row["Effective Date (HO)"] = ConvertToDateTime(l.HO?.PolicyEffectiveDate);
                                row["Current Carrier (HO)"] = l.HO?.CurrentCarrier ?? "";
                                row["Bill To"] = l.HO?.BillTo ?? "";
                            }
                            if (rbtLob_Any.Checked || chkLob_Flood.Checked)
                            {
                                row["Flood Zone"] = l.Flood?.FloodZone ?? "";
                                row["Flood Building Coverage"] = l.Flood?.BuildingCoverage ?? "";
                                row["Current Carrier (Flood)"] = l.Flood?.FloodCarrier ?? "";
                            }
                        }
                        if (rbtLob_Any.Checked || chkLob_Auto.Checked)
                        {
                            row["Garage State"] = l.GarageState ?? "";
                            row["Drivers"] = $"{l.DriverCount}";
                            row["Vehicles"] = $"{l.VehicleCount}";
                            row["Bodily Injury"] = l.AutoPolicy?.BodilyInjury ?? "";
                            row["Uninsured Motorist"] = l.AutoPolicy?.UninsuredMotorist ?? "";
                            row["Effective Date (Auto)"] = ConvertToDateTime(l.AutoPolicy?.EffectiveDate);
                            row["Current Carrier (Auto)"] = l.AutoPolicy?.CurrentCarrier ?? "";
                        }
                        resultsTable.Rows.Add(row);
                    }
                }

                lblRowCount.Text = string.Format("{0} record(s) shown", dgvResults.Rows.Count);
                lblPageNumber.Text = "Page ";
            }
            catch (Exception ex)
            {
                MessageBox.Show(new Form { TopMost = true }, ex.Message, "Search Related Error");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private bool IsSearchValueValidForCatagory(string catagory, string value)
        {
            switch (catagory)
            {
                case "Id":
                case "> Miles To Coast":
                case "< Miles To Coast":
                case "Year Built Minimum":
                case "Year Built Maximum":
                case "Coverage A Minimum":
                case "Coverage A Maximum":
                case "Flood Building Cov Minimum":
                case "Flood Building Cov Maximum":
                    if (!CF.IsNumeric(value)) return false;
                    break;
                default:
                    break;
            }
            return true;
        }

        private object ConvertToDateTime(string dateOfBirth)
        {
            if (string.IsNullOrWhiteSpace(dateOfBirth)) return DBNull.Value;
            try
            {
                var parsedDate = Convert.ToDateTime(dateOfBirth);
                return parsedDate == DateTime.MinValue ? DBNull.Value : parsedDate as object;
            }
            catch { }
            return DBNull.Value;
        }

        private object CreateAddress(string a, string a2)
        {
            if (string.IsNullOrWhiteSpace(a2)) return (a ?? "").Trim();
            else return (a + ", " + a2).Trim();
        }

        private void btnLoadLead_Click(object sender, EventArgs e)
        {
            RaiseLoadLeadEvent();
        }

        private void RaiseLoadLeadEvent()
        {
            if (dgvResults.SelectedCells.Count > 0)
            {
                string id = dgvResults.SelectedCells[0].OwningRow.Cells["Id"].Value.ToString();
                string ncID = dgvResults.Rows[dgvResults.SelectedCells[0].RowIndex].Cells[0].Value.ToString();

                if (!string.IsNullOrWhiteSpace(ncID)) LoadLead?.Invoke(this, new LoadLeadArgs(CF.ConvertStringToInteger(ncID)));
            }
        }

        public event EventHandler<LoadLeadArgs> LoadLead;

        private void CellLoadLead_DoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            RaiseLoadLeadEvent();
        }

        private void btnNextCount_Click(object sender, EventArgs e)
        {
            currentPage += 1;
            currentOffset += Convert.ToInt32(cboCountPerPage.Text);
            if (currentOffset > 0) btnPrevCount.Enabled = true;
            if (currentOffset >= recordsFound) btnNextCount.Enabled = false;

            StartSearch(currentOffset);
            lblPageNumber.Text = string.Format("Page {0} of {1}", currentPage, pages);
            if (currentPage >= pages) btnNextCount.Enabled = false;
            dgvResults.ClearSelection();
        }

        private void btnPrevCount_Click(object sender, EventArgs e)
        {
            currentPage -= 1;
            currentOffset -= Convert.ToInt32(cboCountPerPage.Text);
            if (currentOffset < 0) currentOffset = 0;
            StartSearch(currentOffset);
            lblPageNumber.Text = string.Format("Page {0} of {1}", currentPage, pages);
            if (currentPage <= 1) btnPrevCount.Enabled = false;
            if (currentPage < pages) btnNextCount.Enabled = true;
            dgvResults.ClearSelection();
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            if (dgvResults.SelectedRows.Count > 0) dgvResults.ClearSelection();
            else dgvResults.SelectAll();
        }

        private void picEditStatus_Click(object sender, EventArgs e)
        {
            var choosenStatus = cboStatus.Text;
            using (FormStatusEditor statusEditor = new FormStatusEditor())
            {
                statusEditor.StartPosition = FormStartPosition.CenterParent;
                statusEditor.ShowDialog(this);
            }
            var data = new List<string>(QRGlobals.StatusList);
            data.Sort();
            data.Insert(0, "");
            cboStatus.DataSource = data;
            cboStatus.Text = choosenStatus;
        }

        private void picEditLeadSource_Click(object sender, EventArgs e)
        {
            var choosenSource = cboLeadSource.Text;
            using (FormLeadSourceManager sourceManager = new FormLeadSourceManager())
            {
                sourceManager.StartPosition = FormStartPosition.CenterParent;
                sourceManager.ShowDialog(this);
            }
            cboLeadSource.DataSource = new List<string>(QRGlobals.LeadSourceList);
            cboLeadSource.Text = choosenSource;
        }

        private void btnUpdateLeads_Click(object sender, EventArgs e)
        {
            try
            {
                if (!QRGlobals.User.CanBulkEditLeads)
                {
                    MessageBox.Show(
                        this
                        , $"In order to use '{((Button)sender).Text}', your user must have the following permission(s)."
                          + Environment.NewLine + Environment.NewLine
                          + "Bulk Edit Leads"
                          + Environment.NewLine + Environment.NewLine
                          + "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen."
                          + Environment.NewLine + "(Not sure what the User Manager is? Click 'Help')"
                        , "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1
                        , 0
                        , "https://www.screencast.com/t/6LtJ7Dnuia");
                    return;
                }

                btnUpdateLeads.Enabled = false;
                if (dgvResults.GetCellCount(DataGridViewElementStates.Selected) > 0)
                {
                    bool updated = false;
                    var sel = dgvResults.SelectedRows.Count.ToString();

                    // Status update
                    var status = cboStatus.SelectedItem.ToString();
                    if (!string.IsNullOrWhiteSpace(status))
                    {
                        lblStatus.Text = "Updating Lead Status";
                        Logging.writeLog("Ready to Update Lead Status on " + sel + " leads to " + status, logFileName);
                        var leadIds = new List<int>();
                        for (int i = 0; i < dgvResults.SelectedRows.Count; i++)
                        {
                            var leadId = dgvResults.Rows[dgvResults.SelectedRows[i].Index].Cells[0].Value.ToString();
                            leadIds.Add(Convert.ToInt32(leadId));
                            lblStatus.Text = "Updating Lead Number " + leadId;
                        }

                        foreach (var id in leadIds)
                        {
                            QRFrontDoor.QRFrontDoorClient.UpdateStatus(status, id.ToString());
                        }

                        lblStatus.Text = "Finished Updating Status";
                        updated = true;
                    }

                    // Assigned To update
                    var assignedTo = cboAssignedTo.SelectedItem.ToString();
                    if (!string.IsNullOrWhiteSpace(assignedTo))
                    {
                        lblStatus.Text = "Updating Lead Assigned To";
                        Logging.writeLog("Ready to Update Lead Assigned To on " + sel + " leads to " + assignedTo, logFileName);
                        var leadIds = new List<int>();
                        for (int i = 0; i < dgvResults.SelectedRows.Count; i++)
                        {
                            var leadId = dgvResults.Rows[dgvResults.SelectedRows[i].Index].Cells[0].Value.ToString();
                            leadIds.Add(Convert.ToInt32(leadId));
                            lblStatus.Text = "Reassigned Lead Number " + leadId;
                        }

                        QRFrontDoor.QRFrontDoorClient.BulkUpdateAssignedTo(assignedTo, leadIds);

                        lblStatus.Text = "Finished Lead Reassignment";
                        updated = true;
                    }

                    // Lead source update
                    var leadSource = cboLeadSource.SelectedItem.ToString();
                    if (!string.IsNullOrWhiteSpace(leadSource))
                    {
                        lblStatus.Text = "Updating Lead Source";
                        Logging.writeLog("Ready to Update Lead Source on " + sel + " leads to " + leadSource, logFileName);
                        var leadIds = new List<int>();
                        for (int i = 0; i < dgvResults.SelectedRows.Count; i++)
                        {
                            var leadId = dgvResults.Rows[dgvResults.SelectedRows[i].Index].Cells[0].Value.ToString();
                            leadIds.Add(Convert.ToInt32(leadId));
                            lblStatus.Text = "Updating Lead Number " + leadId;
                        }

                        foreach (var id in leadIds)
                        {
                            QRFrontDoor.QRFrontDoorClient.UpdateLeadSource(id, leadSource);
                        }

                        lblStatus.Text = "Finished Updating Status";
                        updated = true;
                    }

                    // Search and refresh if updated
                    if (updated)
                    {
                        StartSearch(currentOffset);
                    }
                    else
                    {
                        Logging.writeLog("No Status/Assigned selected to update leads with.  No Change made.", logFileName);
                        MessageBox.Show(this, "No Status/Assigned selected to update.  You must select the Status/Assigned to update before clicking Update Lead Status.", "No Status/Assigned Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    Logging.writeLog("No Leads selected to update.  No Change made.", logFileName);
                    MessageBox.Show(this, "No Leads selected to update.  You must select the leads to update before clicking Update Lead Status.", "No Leads Selected", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Updating Lead Status");
                Logging.writeLog("Error Updating Lead Status: " + ex.Message, logFileName);
            }
            finally
            {
                btnUpdateLeads.Enabled = true;
                btnSearch.Enabled = true;
                Cursor = Cursors.Default;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (QRFrontDoor.QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password) == true)
            {
                Logging.writeLog("Delete clicked", logFileName);

                btnDelete.Enabled = false;
                btnSearch.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                try
                {
                    var numberOfRows = dgvResults.SelectedRows.Count;
                    if (numberOfRows >= 1)
                    {
                        var qrIdsToDelete = new List<int>();
                        var indexesToDelete = new List<int>();

                        if (!QRGlobals.User.CanDeleteLeads)
                        {
                            MessageBox.Show(
                                this
                                , $"In order to use '{((Button)sender).Text}', your user must have the following permission(s)."
                                  + Environment.NewLine + Environment.NewLine
                                  + "Delete Leads"
                                  + Environment.NewLine + Environment.NewLine
                                  + "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen."
                                  + Environment.NewLine + "(Not sure what the User Manager is? Click 'Help')"
                                , "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1
                                , 0
                                , "https://www.screencast.com/t/6LtJ7Dnuia");
                            return;
                        }

                        DialogResult dr = DialogResult.None;
                        if (numberOfRows == 1)
                        {
                            dr = MessageBox.Show(
                                this
                                , string.Format("You selected {0} lead to delete.{1}", numberOfRows, Environment.NewLine)
                                + Environment.NewLine + "ARE YOU SURE YOU WANT TO DELETE THIS LEAD?"
                                , "Delete Lead"
                                , MessageBoxButtons.YesNo, MessageBoxIcon.Question
                            );
                        }
                        else
                        {
                            dr = MessageBox.Show(
                                this
                                , "MULTIPLE LEADS SELECTED" + Environment.NewLine + Environment.NewLine + string.Format("You selected {0} leads to delete.{1}", numberOfRows, Environment.NewLine)
                                + Environment.NewLine + "ARE YOU SURE YOU WANT TO DELETE THESE LEADS?"
                                , "Delete Leads"
                                , MessageBoxButtons.YesNo, MessageBoxIcon.Question
                            );
                        }

                        if (dr == DialogResult.Yes)
                        {
                            foreach (DataGridViewRow row in dgvResults.SelectedRows)
                            {
                                var leadIdString = row.Cells[0].Value.ToString();
                                qrIdsToDelete.Add(Convert.ToInt32(leadIdString));
                                lblStatus.Text = "Deleting Lead(s)";
                                QRFrontDoor.QRFrontDoorClient.AddAudit(new QRFrontDoor.Audit { BeforeChange = string.Empty, AfterChange = string.Empty, AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Agency_Id = QRGlobals.agency.Agency_Id, AuditAction = QRFrontDoor.AuditAction.Deleted, IPAddress = QRFrontDoor.QRFrontDoorClient.GetPublicIP(), MachineName = QRGlobals.PCName, QRMaster = QRGlobals.IsQRMaster, ResourceType = "Lead", ResourceIdentifier = leadIdString });
                                indexesToDelete.Add(row.Index);
                            }
                            QRFrontDoor.QRFrontDoorClient.MarkLeadsAsDeleted(QRGlobals.agency.DatabaseName, qrIdsToDelete);
                            indexesToDelete.Sort();
                            indexesToDelete.Reverse();
                            foreach (var index in indexesToDelete)
                            {
                                dgvResults.Rows.RemoveAt(index);
                                dgvResults.Refresh();
                            }
                            lblStatus.Text = "Finished Deleting Selected Leads";
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Delete Error");
                    Logging.writeLog("Delete Error: " + ex.Message, logFileName);
                }
                finally
                {
                    btnDelete.Enabled = true;
                    btnSearch.Enabled = true;
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                MessageBox.Show(new Form { TopMost = true }, "Username or Password Invalid)");
            }
        }

        private void numPriorityLevel_Enter(object sender, EventArgs e)
        {
            if (this.numPriorityLevel.Value == 2)
            {
                this.ultraSearchToolTips.SetToolTip(this.numPriorityLevel, "Priority Level 2 leads will run AFTER all quotes normally submitted to your BOTs." + Environment.NewLine);
            }
            else
            {
                this.ultraSearchToolTips.SetToolTip(this.numPriorityLevel, "Priority Level 1 leads will be added to your current leads waiting to quote." + Environment.NewLine + "Any leads agents submit normally through BelmeRo will have to wait until these leads are finished.");
            }
        }

        private void numPriorityLevel_ValueChanged(object sender, EventArgs e)
        {
            if (this.numPriorityLevel.Value == 2)
            {
                this.ultraSearchToolTips.SetToolTip(this.numPriorityLevel, "Priority Level 2 leads will run AFTER all quotes normally submitted to your BOTs." + Environment.NewLine);
            }
            else
            {
                this.ultraSearchToolTips.SetToolTip(this.numPriorityLevel, "Priority Level 1 leads will be added to your current leads waiting to quote." + Environment.NewLine + "Any leads agents submit normally through BelmeRo will have to wait until these leads are finished.");
            }

            if (this.numPriorityLevel.Value == 1)
            {
                if (isAdmin == false)
                {
                    if (CF.IsAdmin() == false) this.numPriorityLevel.Value = 2;
                    else isAdmin = true;
                }
            }
        }

        private void chkSaveChanges_MouseHover(object sender, EventArgs e)
        {
            this.ultraSearchToolTips.SetToolTip(chkSaveChanges, "Saves new effective dates and any data applied from data provider and from defaults.");
        }

        private void btnSendToQuoteBot_Click(object sender, EventArgs e)
        {
            DateTime dateChosen;
            string choosenDateString = null;
            var reportName = $"{DateTime.Now.ToString("yyyyMMddHHmmssfff")}{CF.RandomNumberCreate(99)}";
            btnViewLog.Visible = false;
            cancelAction = false;
            var sites = new List<string>();
            var rejectedLeads = new List<string> { "Rejected Leads" };

            if (File.Exists(pl2LogFile))
            {
                File.Delete(pl2LogFile);
                CF.WaitUsingTicks(1);
            }

            if (this.dgvResults.SelectedRows.Count > 1000)
            {
                GetDialogForMoreThan1000LeadsSelected();
                return;
            }

            if (!QRGlobals.agency.Status.Contains("Active") && !QRGlobals.agency.Status.Contains("Extended Demo"))
            {
                GetMessageForPayingClientOnly();
                return;
            }

            if (this.numPriorityLevel.Value == 1)
            {
                GetMessageForSendingAllSelectedLeadsForPriority1();
                if (cancelAction)
                {
                    cancelAction = false;
                    return;
                }
            }            

            if (!QRGlobals.agency.HasVirtualBot && this.numPriorityLevel.Value == 2)
            {
                GetMessageForUserNotHavingPermissionToUseVirtualBotBulkQuoting();
                return;
            }            

            QRFrontDoor.QRFrontDoorClient.AddFeatureUsage(new QRFrontDoor.FeatureUsage() { ApplicationName = Assembly.GetExecutingAssembly().GetName().Name, AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Agency_Id = QRGlobals.agency.Agency_Id, FeatureName = this.btnSendToQuoteBot.Name, FeatureLocation = this?.Name });

            var sendToQSubmission = new DataTable();
            var defaultsList = new List<QRFrontDoor.WebFormDefault>();
            var stateList = new List<string>();
            var selections = new List<string>();
            var saveChanges = false;
            var selState = string.Empty;
            var selFormType = string.Empty;
            var sendToAllSites = string.Empty;
            var selSiteList = new Dictionary<string, string>();
            var ADsites = new List<string>();
            var botChosen = new List<string>();
            var newDefaults = new List<QRFrontDoor.WebFormDefault>();
            var sitesByState = new List<string>();

            using (var formDatePicker = new formDatePicker())
            {
                formDatePicker.ShowDialog();
                dateChosen = formDatePicker.dtpEffectiveDate.Value;
                choosenDateString = dateChosen.ToString("MM/dd/yyyy");
                if (formDatePicker.cancel)
                {
                    ShouldActionBeCanceled(true, true);
                    return;
                }
                else
                {
                    Cursor = Cursors.WaitCursor;
                    try
                    {
                        DataRow dr = null;
                        sendToQSubmission.Rows.Add();

                        // Add columns from selected grid rows
                        if(sendToQSubmission.Columns.Count < dgvResults.Columns.Count)
                        {
                            foreach (DataGridViewColumn item in dgvResults.Columns)
                            {
                                sendToQSubmission.Columns.Add(item.Name, item.ValueType);
                            }
                        }

                        // Populate Selected states
                        for (int i = 0; i < dgvResults.SelectedRows.Count; i++)
                        {
                            var row = dgvResults.SelectedRows[i];
                            string state = row.Cells["Prop. State"].Value.ToString();
                            stateList.Add(state);
                        }
                        stateList = stateList.Distinct().ToList();

                        for (int k = 0; k < stateList.Count; k++)
                        {
                            selState = stateList[k];
                            string selSites = string.Empty;

                            string ho3Sites = string.Empty;
                            string ho4Sites = string.Empty;
                            string ho6Sites = string.Empty;
                            string ho8Sites = string.Empty;
                            string dp1Sites = string.Empty;
                            string dp3Sites = string.Empty;

                            for (int ri = 0; ri < dgvResults.SelectedRows.Count; ri++)
                            {
                                selFormType = dgvResults.SelectedRows[ri].Cells["Form Type"].Value.ToString();
                                string sState = dgvResults.SelectedRows[ri].Cells["Prop. State"].Value.ToString();
                                if (sState == selState)
                                {
                                    // New Row to SendToQuote
                                    dr = sendToQSubmission.NewRow();

                                    // Choose and Build sites list
                                    if (selFormType.Contains("HO-3"))
                                    {
                                        // See if we have already been through this loop for the selected state if so just put those sites in
                                        if (!string.IsNullOrWhiteSpace(ho3Sites)) selSites = ho3Sites;
                                        else
                                        {
                                            // chose the sites
                                            var sitesByFormType = QRFrontDoor.QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), HO.GetFormTypeAbbreviation("HO-3: Home Owners Policy"), sState, true);
                                            var ho3SitesForm = new FormChooseCarriers("HO-3", sitesByFormType, sState);
                                            ho3SitesForm.ShowDialog();
                                            selSites = ho3SitesForm.sitesSelected;
                                            ho3Sites = selSites;
                                            // see if cancel
                                            if (ho3SitesForm.cancel)
                                            {
                                                ShouldActionBeCanceled(true, true);
                                                return;
                                            }
                                            ho3SitesForm = null;
                                            Logging.writeLog("Selected HO-3 sites..." + selSites.Replace("*", ", ").Trim(), "PL2.log");
                                        }
                                    }
                                    else if (selFormType.Contains("HO-4"))
                                    {
                                        // See if we have already been through this loop for the selected state if so just put those sites in
                                        if (!string.IsNullOrWhiteSpace(ho4Sites)) selSites = ho4Sites;
                                        else
                                        {
                                            // chose the sites
                                            var sitesByFormType = QRFrontDoor.QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), HO.GetFormTypeAbbreviation("HO-4: Renters Policy. (Renting property and just insuring contents.)"), sState, true);
                                            var ho4SitesForm = new FormChooseCarriers("HO-4", sitesByFormType, sState);
                                            ho4SitesForm.ShowDialog();
                                            selSites = ho4SitesForm.sitesSelected;
                                            ho4Sites = selSites;
                                            // see if cancel
                                            if (ho4SitesForm.cancel)
                                            {
                                                ShouldActionBeCanceled(true, true);
                                                return;
                                            }
                                            ho4SitesForm = null;
                                            Logging.writeLog("Selected HO-4 sites..." + selSites.Replace("*", ", ").Trim(), "PL2.log");
                                        }
                                    }
                                    else if (selFormType.Contains("HO-6"))
                                    {
                                        // See if we have already been through this loop for the selected state if so just put those sites in
                                        if (!string.IsNullOrWhiteSpace(ho6Sites)) selSites = ho6Sites;
                                        else
                                        {
                                            // chose the sites
                                            var sitesByFormType = QRFrontDoor.QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), HO.GetFormTypeAbbreviation("HO-6: Condo Owners Policy"), sState, true);
                                            var ho6SitesForm = new FormChooseCarriers("HO-6", sitesByFormType, sState);
                                            ho6SitesForm.ShowDialog();
                                            selSites = ho6SitesForm.sitesSelected;
                                            ho6Sites = selSites;
                                            //see if cancel
                                            if (ho6SitesForm.cancel)
                                            {
                                                ShouldActionBeCanceled(true, true);
                                                return;
                                            }
                                            ho6SitesForm = null;
                                            Logging.writeLog("Selected HO-6 sites..." + selSites.Replace("*", ", ").Trim(), "PL2.log");
                                        }
                                    }
                                    else if (selFormType.Contains("HO-8"))
                                    {
                                        // See if we have already been through this loop for the selected state if so just put those sites in
                                        if (!string.IsNullOrWhiteSpace(ho8Sites)) selSites = ho8Sites;
                                        else
                                        {
                                            // chose the sites
                                            var sitesByFormType = QRFrontDoor.QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), HO.GetFormTypeAbbreviation("HO-8: Actual Cash Value"), sState, true);
                                            var ho8SitesForm = new FormChooseCarriers("HO-8", sitesByFormType, sState);
                                            ho8SitesForm.ShowDialog();
                                            selSites = ho8SitesForm.sitesSelected;
                                            ho8Sites = selSites;
                                            // see if cancel
                                            if (ho8SitesForm.cancel)
                                            {
                                                ShouldActionBeCanceled(true, true);
                                                return;
                                            }
                                            ho8SitesForm = null;
                                            Logging.writeLog("Selected HO-8 sites..." + selSites.Replace("*", ", ").Trim(), "PL2.log");
                                        }
                                    }
                                    else if (selFormType.Contains("DP-1"))
                                    {
                                        // See if we have already been through this loop for the selected state if so just put those sites in
                                        if (!string.IsNullOrWhiteSpace(dp1Sites)) selSites = dp1Sites;
                                        else
                                        {
                                            // chose the sites
                                            var sitesByFormType = QRFrontDoor.QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), HO.GetFormTypeAbbreviation("DP-1: Dwelling Fire (Basic)"), sState, true);
                                            var ho8SitesForm = new FormChooseCarriers("DP-1", sitesByFormType, sState);
                                            ho8SitesForm.ShowDialog();
                                            selSites = ho8SitesForm.sitesSelected;
                                            dp1Sites = selSites;
                                            // see if cancel
                                            if (ho8SitesForm.cancel)
                                            {
                                                ShouldActionBeCanceled(true, true);
                                                return;
                                            }
                                            ho8SitesForm = null;
                                            Logging.writeLog("Selected DP-1 sites..." + selSites.Replace("*", ", ").Trim(), "PL2.log");
                                        }
                                    }
                                    else if (selFormType.Contains("DP-3"))
                                    {
                                        // See if we have already been through this loop for the selected state if so just put those sites in
                                        if (!string.IsNullOrWhiteSpace(dp3Sites)) selSites = dp3Sites;
                                        else
                                        {
                                            // chose the sites
                                            var sitesByFormType = QRFrontDoor.QRFrontDoorClient.GetAgencySitesByFormTypeAndState_V2(QRGlobals.agency.Agency_Id.ToString(), HO.GetFormTypeAbbreviation("DP-3 Dwelling Fire/Renters"), sState, true);
                                            var ho8SitesForm = new FormChooseCarriers("DP-3", sitesByFormType, sState);
                                            ho8SitesForm.ShowDialog();
                                            selSites = ho8SitesForm.sitesSelected;
                                            dp3Sites = selSites;
                                            // see if cancel
                                            if (ho8SitesForm.cancel)
                                            {
                                                ShouldActionBeCanceled(true, true);
                                                return;
                                            }
                                            ho8SitesForm = null;
                                            Logging.writeLog("Selected DP-3 sites..." + selSites.Replace("*", ", ").Trim(), "PL2.log");
                                        }
                                    }
                                    var key = dgvResults.SelectedRows[ri].Cells["id"].Value?.ToString() + "*" + dgvResults.SelectedRows[ri].Cells["First Name"].Value?.ToString() + " " + dgvResults.SelectedRows[ri].Cells["Last Name"].Value?.ToString();
                                    var val = dgvResults.SelectedRows[ri].Cells["Form Type"].Value?.ToString() + "*" + dgvResults.SelectedRows[ri].Cells["Prop. State"].Value?.ToString() + "~" + selSites;
                                    selSiteList.Add(key, val);

                                    // Populate Grid Row
                                    foreach (DataGridViewCell cell in dgvResults.SelectedRows[ri].Cells)
                                    {
                                        dr[cell.ColumnIndex] = cell.Value;
                                    }
                                    sendToQSubmission.Rows.Add(dr);
                                }
                            }
                        }

                        // Attempt to show the Defaults Chooser
                        using (var formDefaults = new FormWebFormDefaultsChooser())
                        {
                            formDefaults.ShowDialog();

                            if (formDefaults.cancel)
                            {
                                ShouldActionBeCanceled(true);
                                return;
                            }
                            saveChanges = chkSaveChanges.Checked;
                            QRFrontDoor.WebForm t =formDefaults.SelectedWebForm;
                            Logging.writeLog($"SaveDefaultsToLead = true, using SelectedWebForm = {t.FriendlyName}", "PL2.log");
                            defaultsList = QRFrontDoor.QRFrontDoorClient.GetWebFormDefaults(t.WebForm_Id.ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        Logging.writeLog("ERROR: " + ex.Message, "PL2.log");
                        MessageBox.Show(new Form { TopMost = true }, ex.Message, "Form Related Error");
                        return;
                    }
                    finally
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }

            try
            {
                if (this.dgvResults.SelectedRows.Count > 0) this.pnlSendToQuoteBot.Visible = true;

                int success = 0;
                rejectedLeads.Add("Rejected Leads Listed Below This Line...");
                List<string> cantQuoteList = new List<string>();
                Guid reportId = Guid.Empty;

                foreach (DataRow dgvRow in sendToQSubmission.Rows)
                {
                    Application.DoEvents();
                    if (cancelAction)
                    {
                        Logging.writeLog("cancelAction = true, Remaining Submission(s) Halted", "PL2.log");
                        lblSendToQuoteBot.Text = "Remaining Submission(s) Halted";
                        CF.WaitUsingTicks(2);
                        cancelAction = false;
                        this.pnlSendToQuoteBot.Visible = false;
                        break;
                    }

                    var leadId = CF.ConvertStringToInteger(dgvRow["Id"].ToString());
                    if (leadId > 0) // valid lead id
                    {
                        // Update progress
                        lblSendToQuoteBot.Text = $"Submitting Lead Id:{dgvRow["Id"]} {dgvRow["First Name"]} {dgvRow["Last Name"]}, {success + 1} of {sendToQSubmission.Rows.Count - 1} lead(s)";
                        Logging.writeLog(lblSendToQuoteBot.Text, "PL2.log");

                        // Get Lead
                        var fdLead = new QRLead
                        {
                            PreviousAddress = null,
                            Flood = null,
                            MobileHome = null,
                            AutoPolicy = null
                        };
                        fdLead.Client = QRFrontDoor.QRFrontDoorClient.GetClientById(leadId);
                        fdLead.HO = QRFrontDoor.QRFrontDoorClient.GetPropertyById(leadId);
                        fdLead.AutoPolicy = QRFrontDoor.QRFrontDoorClient.GetAutoPolicy(leadId);
                        fdLead.Autos = QRFrontDoor.QRFrontDoorClient.GetAutosList(fdLead.AutoPolicy.Id);
                        fdLead.Drivers = QRFrontDoor.QRFrontDoorClient.GetDrivers(QRGlobals.agency.DatabaseName, fdLead.AutoPolicy.Id);

                        // Verify underwriting is not null
                        if (fdLead.HO.underwriting == null) fdLead.HO.underwriting = new Underwriting();

                        // Populate missing mailing from property if possible
                        if (string.IsNullOrWhiteSpace(fdLead.HO.Address) && string.IsNullOrWhiteSpace(fdLead.HO.State)
                            && !string.IsNullOrWhiteSpace(fdLead.Client.Address) && !string.IsNullOrWhiteSpace(fdLead.Client.City))
                        {
                            fdLead.HO.Address = fdLead.Client.Address;
                            fdLead.HO.Address2 = fdLead.Client.Address2;
                            fdLead.HO.City = fdLead.Client.City;
                            fdLead.HO.State = fdLead.Client.State;
                            fdLead.HO.Zip = fdLead.Client.Zip;
                        }

                        // Apply Client defaults
                        if (defaultsList != null)
                        {
                            Logging.writeLog("Applying client defaults", "PL2.log");
                            defaultsList.AsParallel().ForAll(x => x.ApplyClientDefaults(fdLead.Client));
                        }

                        fdLead.Client.CreditPermission = "No";
                        Logging.writeLog("CreditPermission = No", "PL2.log");

                        var isMHOHomeOrRentersFormType = (
                            !(!string.IsNullOrWhiteSpace(fdLead.HO.FormType)
                            && fdLead.HO.FormType != "MHO: Mobile Home Owners Policy"
                            && fdLead.HO.FormType != "MDP: Mobile Home Dwelling Fire/Renters")
                            || fdLead.HO.FormType == "Mobile Home");

                        if (isMHOHomeOrRentersFormType)
                        {
                            Logging.writeLog($"Form Type for Lead {fdLead.Client.NameFirst} {fdLead.Client.NameLast} with Lead Id of {leadId} is invalid.", "PL2.log");
                            rejectedLeads.Add($"{leadId} - {fdLead.Client.NameFirst} {fdLead.Client.NameLast} Form Type is invalid");
                            cantQuoteList.Add($"Lead ID: {leadId} {fdLead.Client.NameFirst} {fdLead.Client.NameLast} Form Type is Invalid or Missing");
                        }
                        else
                        {
                            // Apply Property defaults
                            if (defaultsList != null)
                            {
                                Logging.writeLog("Applying property defaults", "PL2.log");
                                defaultsList.AsParallel().ForAll(x => x.ApplyPropertyDefaults(fdLead.HO));
                            }

                            // Apply effective date if changed on this screen
                            if (!string.IsNullOrWhiteSpace(choosenDateString))
                            {
                                if (string.IsNullOrWhiteSpace(fdLead.HO.PolicyEffectiveDate)
                                    || CF.DateIsPast(fdLead.HO.PolicyEffectiveDate)) fdLead.HO.PolicyEffectiveDate = choosenDateString;
                                if (string.IsNullOrWhiteSpace(fdLead.HO.PropertyCurrentPolicyExpDate)
                                    || CF.DateIsPast(fdLead.HO.PropertyCurrentPolicyExpDate)) fdLead.HO.PropertyCurrentPolicyExpDate = choosenDateString;

                                Logging.writeLog($"PolicyEffectiveDate = {choosenDateString} - PropertyCurrentPolicyExpDate = {choosenDateString}", "PL2.log");
                            }

                            // Save Lead if chosen
                            if (saveChanges)
                            {
                                Logging.writeLog("Saving Lead", "PL2.log");
                                QRFrontDoor.QRFrontDoorClient.SaveQRLead(fdLead);
                            }

                            // Check for missing items
                            List<string> missingItemsList = new List<string>();
                            missingItemsList = CheckForMissingItems(fdLead);
                            if (missingItemsList.Count > 0)
                            {
                                cantQuoteList.Add($"Lead ID: {leadId} {fdLead.Client.NameFirst} {fdLead.Client.NameLast} is missing {string.Join(",", missingItemsList)}");
                            }

                            // Check for missing or invalid item
                            if (!ClientIsValid(fdLead.Client))
                            {
                                var message =
                                    $"Client {fdLead.Client.NameLast} {fdLead.Client.NameFirst} with Id of {leadId} is missing one or more of these basic client values{Environment.NewLine}"
                                    + "First Name = " + fdLead.Client.NameFirst + Environment.NewLine
                                    + "Last Name = " + fdLead.Client.NameLast + Environment.NewLine
                                    + "Date Of Birth = " + fdLead.Client.DateOfBirth + Environment.NewLine
                                    + "Mailing Address = " + fdLead.Client.Address + Environment.NewLine
                                    + "Mailing City = " + fdLead.Client.City + Environment.NewLine
                                    + "Mailing State = " + fdLead.Client.State + Environment.NewLine
                                    + "Mailing Zip = " + fdLead.Client.Zip;
                                rejectedLeads.Add($"{leadId} - {fdLead.Client.NameFirst} {fdLead.Client.NameLast} : {message}");
                            }
                            else if (!PropertyIsValid(fdLead?.HO))
                            {
                                var message =
                                    $"Property of {fdLead.Client.NameLast} {fdLead.Client.NameFirst} ({leadId}) is missing on or more of these basic property values{Environment.NewLine}"
                                    + "Property Address = " + fdLead.HO.Address + Environment.NewLine
                                    + "Property City = " + fdLead.HO.City + Environment.NewLine
                                    + "Property State = " + fdLead.HO.State + Environment.NewLine
                                    + "Property Zip = " + fdLead.HO.Zip + Environment.NewLine
                                    + "Form Type = " + fdLead.HO.FormType + Environment.NewLine
                                    + "Usage Type = " + fdLead.HO.UsageType + Environment.NewLine
                                    + "Year Built = " + fdLead.HO.YearBuilt + Environment.NewLine
                                    + "Structure Type = " + fdLead.HO.StructureType + Environment.NewLine
                                    + "Families = " + fdLead.HO.Families + Environment.NewLine
                                    + "Stories = " + fdLead.HO.Stories + Environment.NewLine
                                    + "Square Feet = " + fdLead.HO.SquareFeet + Environment.NewLine
                                    + "Construction Type = " + fdLead.HO.ConstructionType + Environment.NewLine
                                    + "FoundationType = " + fdLead.HO.FoundationType + Environment.NewLine
                                    + "RoofShape = " + fdLead.HO.RoofShape + Environment.NewLine
                                    + "RoofMaterial = " + fdLead.HO.RoofMaterial + Environment.NewLine
                                    + "CoverageA = " + fdLead.HO.CoverageA;
                                rejectedLeads.Add($"{leadId} - {fdLead.Client.NameFirst} {fdLead.Client.NameLast} : {message}");
                            }
                            else
                            {
                                // Build submissionItem
                                Logging.writeLog($"Submitting to Remote Quote Table with Priority Level of {this.numPriorityLevel.Value}", "PL2.log");
                                foreach (KeyValuePair<string, string> keyval in selSiteList)
                                {
                                    if (keyval.Key.StartsWith(leadId.ToString()))
                                    {
                                        sites = keyval.Value.Split('~')[1].Split('*').ToList();
                                        break;
                                    }
                                }
                                sites = sites.Where(s => !string.IsNullOrWhiteSpace(s)).Distinct().ToList();

                                var siteQuoteabilityMap = QRFrontDoor.QRFrontDoorClient.GetQuotableSitesForLead(QRGlobals.agency.Agency_Id.ToString(), leadId, QRFrontDoor.LineOfBusiness.Home, true);

                                // Only keep carriers that are quoteable
                                sites = sites.Where(x => siteQuoteabilityMap.Any(y => y == x)).ToList();

                                if (sites.Count > 0)
                                {
                                    // Build the lead for submission
                                    var flatLead = new QRFrontDoor.QRLead
                                    {
                                        Client = fdLead.Client.ToQRFrontDoor(),
                                        HO = fdLead.HO.ToQRFrontDoor(),
                                        AutoPolicy = fdLead.AutoPolicy.ToQRFrontDoor(),
                                        Drivers = fdLead.Drivers.Select(x => x.ToQRFrontDoor()).ToList(),
                                        Autos = fdLead.Autos.Select(x => x.ToQRFrontDoor()).ToList()
                                    };

                                    // Create a new report for this batch for sake of houskeeping
                                    if (reportId == Guid.Empty) reportId = QRFrontDoor.QRFrontDoorClient.CreateBotSubmissionReport(new QRFrontDoor.BotSubmissionReport { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Name = $"Multi-lead Priority {Convert.ToInt16(this.numPriorityLevel.Value)}" } );

                                    // Submit lead as many times as there are sites to quote
                                    var masterSubmission = new QRFrontDoor.BotSubmission
                                    {
                                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                        LeadId = leadId,
                                        Priority = Convert.ToInt16(this.numPriorityLevel.Value),
                                        FormType = fdLead.HO.FormType.ToFormType(),
                                        QrLead = flatLead,
                                        Series_Id = Guid.NewGuid(),
                                        Report_Id = reportId
                                    };
                                    var indivSubmissions = sites.Select(x =>
                                    {
                                        var s = masterSubmission.CreateShallowCopy();
                                        s.CarrierName = x;
                                        return s;
                                    }).ToList();

                                    QRFrontDoor.QRFrontDoorClient.AddBatchToBotQueue(indivSubmissions);
                                }

                                success++;
                            }
                        }
                    }
                }
                if (rejectedLeads.Count > 2)
                {
                    lblSendToQuoteBot.Text = $"Submitted {success} lead(s) to BOT.{Environment.NewLine}Some leads may not have been submitted if{Environment.NewLine} they were missing information.";
                    this.btnViewLog.Visible = true;
                    Logging.writeLog("Rejected Lead Ids " + Environment.NewLine + string.Join(Environment.NewLine, rejectedLeads), "PL2.log");
                    var finalListOfLeadsMissingItems = "";
                    foreach (var lead in cantQuoteList) finalListOfLeadsMissingItems += $@"{lead}{Environment.NewLine}";
                    Logging.writeLog($@"Summary of leads missing items {Environment.NewLine}{finalListOfLeadsMissingItems}", "PL2.log");
                }
                else
                {
                    lblSendToQuoteBot.Text = $"Submitted {success} lead(s) to BOT.{Environment.NewLine}All leads were sent successfully!!";
                }

                Logging.writeLog(lblSendToQuoteBot.Text, "PL2.log");
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                Logging.writeLog("ERROR: " + ex.ToString(), "PL2.log");
                lblSendToQuoteBot.Text = "Submission stopped due to an error.";
                this.btnViewLog.Visible = true;
                MessageBox.Show(new Form { TopMost = true }, message, "Send To BOT Error");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        
        private void GetDialogForMoreThan1000LeadsSelected()
        {
            System.Windows.Forms.MessageBox.Show("A maximum of 1000 selections can be submitted at a time", "Maximum Selected Leads Exceeded");
        }

        private List<string> CheckForMissingItems(QRLead lead)
        {
            var missing = new List<string>();
            if (string.IsNullOrWhiteSpace(lead.Client.NameFirst)) missing.Add(" First Name");
            if (string.IsNullOrWhiteSpace(lead.Client.NameLast)) missing.Add(" Last Name");
            if (string.IsNullOrWhiteSpace(lead.Client.DateOfBirth)) missing.Add(" Date Of Birth");
            if (string.IsNullOrWhiteSpace(lead.Client.Address)) missing.Add(" Mailing Address");
            if (string.IsNullOrWhiteSpace(lead.Client.City)) missing.Add(" Mailing City");
            if (string.IsNullOrWhiteSpace(lead.Client.State)) missing.Add(" Mailing State");
            if (string.IsNullOrWhiteSpace(lead.Client.Zip)) missing.Add(" Mailing Zip");
            if (string.IsNullOrWhiteSpace(lead.HO.Address)) missing.Add(" Property Address");
            if (string.IsNullOrWhiteSpace(lead.HO.City)) missing.Add(" Property City");
            if (string.IsNullOrWhiteSpace(lead.HO.State)) missing.Add(" Property State");
            if (string.IsNullOrWhiteSpace(lead.HO.Zip)) missing.Add(" Property Zip");
            if (string.IsNullOrWhiteSpace(lead.HO.FormType)) missing.Add(" Form Type");
            if (string.IsNullOrWhiteSpace(lead.HO.UsageType)) missing.Add(" Usage Type");
            if (string.IsNullOrWhiteSpace(lead.HO.YearBuilt)) missing.Add(" Year Built");
            if (string.IsNullOrWhiteSpace(lead.HO.StructureType)) missing.Add(" Structure Type");
            if (string.IsNullOrWhiteSpace(lead.HO.Families)) missing.Add(" Families");
            if (string.IsNullOrWhiteSpace(lead.HO.Stories)) missing.Add(" Stories");
            if (string.IsNullOrWhiteSpace(lead.HO.SquareFeet)) missing.Add(" Square feet");
            if (string.IsNullOrWhiteSpace(lead.HO.ConstructionType)) missing.Add(" Construction Type");
            if (string.IsNullOrWhiteSpace(lead.HO.FoundationType)) missing.Add(" Foundation Type");
            if (string.IsNullOrWhiteSpace(lead.HO.RoofShape)) missing.Add(" Roof Shape");
            if (string.IsNullOrWhiteSpace(lead.HO.RoofMaterial)) missing.Add(" Roof Material");
            if (string.IsNullOrWhiteSpace(lead.HO.CoverageA)) missing.Add(" Coverage A");
            return missing;
        }

        private bool ClientIsValid(Client client)
        {
            var list = new List<object> { client.NameFirst, client.NameLast, client.DateOfBirth, client.Address, client.City, client.State, client.Zip };
            foreach (var i in list)
            {
                if (string.IsNullOrWhiteSpace(i?.ToString()))
                {
                    Logging.writeLog("Client Failed Validation", "PL2.log");
                    return false;
                }
            }
            return true;
        }

        private bool PropertyIsValid(HO ho)
        {
            if (ho == null) return false;
            var list = new List<string> { ho.FormType, ho.Address, ho.City, ho.State, ho.Zip, ho.UsageType,
                ho.YearBuilt, ho.StructureType, ho.Families, ho.Stories, ho.SquareFeet, ho.ConstructionType,
                ho.Construction, ho.FoundationType, ho.RoofShape, ho.RoofMaterial, ho.CoverageA };
            foreach (var i in list)
            {
                if (string.IsNullOrWhiteSpace(i))
                {
                    Logging.writeLog("Property Failed Validation", "PL2.log");
                    return false;
                }
            }
            return true;
        }

        private void GetMessageForPayingClientOnly()
        {
            System.Windows.Forms.MessageBox.Show("You must be paying client to use this feature.", "Active Account Required");
        }

        private void GetMessageForSendingAllSelectedLeadsForPriority1()
        {
            cancelAction = System.Windows.Forms.MessageBox.Show(this, "This will submit all the selected leads into the normal workflow of your BOTS. Any other leads submitted to your BOTS after these are submitted will have to wait for these quotes to finish. Are you sure you want to do this?", "Heads Up Buckaroo!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
        }

        private void GetMessageForUserNotHavingPermissionToUseVirtualBotBulkQuoting()
        {
            System.Windows.Forms.MessageBox.Show("To use Priority Level 2 quoting you need your administrator to call and add a VirtualBOT to your agency's account.", "VirtualBOT Required");
        }

        private void btnCancelSendToQuoteBot_Click(object sender, EventArgs e)
        {
            lblSendToQuoteBot.Text = "Cancelling Submissions";
            lblSendToQuoteBot.Refresh();
            cancelAction = true;
            this.pnlSendToQuoteBot.Visible = false;
        }

        private void ShouldActionBeCanceled(bool cancelAction, bool operationCanceledByUser = false)
        {
            if (!cancelAction) { return; }
            else if (cancelAction)
            {
                using (var formCancel = new FormCancel()) formCancel.ShowDialog();
                if (operationCanceledByUser) { Logging.writeLog("Operation Cancelled by user", "PL2.log"); }
            }
        }

        private void btnClosePanel_Click(object sender, EventArgs e)
        {
            this.pnlSendToQuoteBot.Visible = false;
            this.btnViewLog.Visible = false;
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            if (QRFrontDoor.QRFrontDoorClient.VerifyUser(QRGlobals.agency.QRId, QRGlobals.User.EmailAddress, QRGlobals.User.Password) == true)
            {
                if (QRGlobals.User.CanExportLeadsToExcel == false)
                {
                    System.Windows.Forms.MessageBox.Show(
                        this
                        , $"In order to use '{((Button)sender).Text}', your user must have the following permission(s)."
                          + Environment.NewLine + Environment.NewLine
                          + "Export Leads to Excel"
                          + Environment.NewLine + Environment.NewLine
                          + "These permissions are managed by your admin via the BelmeRo Admin - User Manager screen."
                          + Environment.NewLine + "(Not sure what the User Manager is? Click 'Help')"
                        , "Unauthorized User Permissions", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1
                        , 0
                        , "https://www.screencast.com/t/6LtJ7Dnuia");
                    return;
                }

                var dt = new DataTable();
                foreach (DataGridViewColumn column in dgvResults.Columns)
                    dt.Columns.Add(column.HeaderText);

                if (rbtLob_Any.Checked || chkLob_Home.Checked)
                {
                    dt.Columns.Add("Property Premium");
                    dt.Columns.Add("Property Carrier");
                }
                if (rbtLob_Any.Checked || chkLob_Auto.Checked)
                {
                    dt.Columns.Add("Auto Premium");
                    dt.Columns.Add("Auto Carrier");
                }
                if (rbtLob_Any.Checked || chkLob_Flood.Checked)
                {
                    dt.Columns.Add("Flood Premium");
                    dt.Columns.Add("Flood Carrier");
                }

                foreach (DataGridViewRow row in dgvResults.Rows)
                {
                    var newRow = dt.NewRow();
                    lblExporting.Text = $"Exporting {row.Cells[0].Value} - {row.Cells[1].Value}";
                    foreach (DataGridViewCell cell in row.Cells)
                        newRow[cell.ColumnIndex] = cell.Value;
                    if (rbtLob_Any.Checked || chkLob_Home.Checked)
                    {
                        PropertyQuote best = QRFrontDoor.QRFrontDoorClient.GetBestPropertyQuote(Convert.ToInt32(newRow[0]), TimeSpan.FromDays(30));
                        newRow["Property Premium"] = best.Premium;
                        newRow["Property Carrier"] = best.SiteName;
                    }

                    if (rbtLob_Any.Checked || chkLob_Auto.Checked)
                    {
                        AutoQuote best = QRFrontDoor.QRFrontDoorClient.GetBestAutoQuote(Convert.ToInt32(newRow[0]), TimeSpan.FromDays(30));
                        newRow["Auto Premium"] = best.Premium;
                        newRow["Auto Carrier"] = best.SiteName;
                    }

                    if (rbtLob_Any.Checked || chkLob_Flood.Checked)
                    {
                        FloodQuote best = QRFrontDoor.QRFrontDoorClient.GetBestFloodQuote(Convert.ToInt32(newRow[0]), TimeSpan.FromDays(30));
                        newRow["Flood Premium"] = best.Premium;
                        newRow["Flood Carrier"] = best.SiteName;
                    }

                    dt.Rows.Add(newRow);
                }
                dt.TableName = "BelmeRo Search Export";

                DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        path = Path.Combine(folderBrowserDialog1.SelectedPath, "BelmeRo_ExportFromAdvancedSearch.xlsx");
                        Process.Start(new Excel.ExcelTool().ExportDataToXLSX(dt, path));
                    }
                    catch (Exception exs)
                    {
                        Logging.writeLog($" * Advanced Search Excel Export Failed {exs.Message}", "AdvancedSearchExportComplete");
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(new Form { TopMost = true }, "Username or Password Invalid)");
            }
        }

        private void btnViewLog_Click(object sender, EventArgs e)
        {
            string logFile = Path.Combine(QRGlobals.LoggingFolder, "PL2.log");
            Process.Start("Notepad.exe", logFile);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyviRix.FormAdvancedSearch));
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbxPriorityTwo = new System.Windows.Forms.GroupBox();
            this.btnSelectAll2 = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSendToQuoteBot = new System.Windows.Forms.Button();
            this.chkSaveChanges = new System.Windows.Forms.CheckBox();
            this.numPriorityLevel = new System.Windows.Forms.NumericUpDown();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gbxExporting = new System.Windows.Forms.GroupBox();
            this.lblExporting = new System.Windows.Forms.Label();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.gbxBulkEdit = new System.Windows.Forms.GroupBox();
            this.picEditLeadSource = new System.Windows.Forms.PictureBox();
            this.lblSetLeadSource = new System.Windows.Forms.Label();
            this.cboLeadSource = new System.Windows.Forms.ComboBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnUpdateLeads = new System.Windows.Forms.Button();
            this.lblAssignLeadTo = new System.Windows.Forms.Label();
            this.lblSetStatus = new System.Windows.Forms.Label();
            this.cboAssignedTo = new System.Windows.Forms.ComboBox();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.picEditStatus = new System.Windows.Forms.PictureBox();
            this.gbxSearchCriteria = new System.Windows.Forms.GroupBox();
            this.SearchForThree = new System.Windows.Forms.Label();
            this.lblResultPerPage = new System.Windows.Forms.Label();
            this.gbxSearchPolicyType = new System.Windows.Forms.GroupBox();
            this.chkLob_Flood = new System.Windows.Forms.CheckBox();
            this.chkLob_Auto = new System.Windows.Forms.CheckBox();
            this.chkLob_Home = new System.Windows.Forms.CheckBox();
            this.chkNewestFirst = new System.Windows.Forms.CheckBox();
            this.lblSearchForTwo = new System.Windows.Forms.Label();
            this.lblShowResultsPerPage = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.SearchForOne = new System.Windows.Forms.Label();
            this.cboCountPerPage = new System.Windows.Forms.ComboBox();
            this.lblSearchByThree = new System.Windows.Forms.Label();
            this.lblSearchByTwo = new System.Windows.Forms.Label();
            this.lblSearchByOne = new System.Windows.Forms.Label();
            this.gbxSearchDate = new System.Windows.Forms.GroupBox();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.cboDateRangeSearch = new System.Windows.Forms.ComboBox();
            this.lblDateSearchEnd = new System.Windows.Forms.Label();
            this.lblDateSearchStart = new System.Windows.Forms.Label();
            this.cboCounty3 = new System.Windows.Forms.ComboBox();
            this.cboCounty2 = new System.Windows.Forms.ComboBox();
            this.cboCounty1 = new System.Windows.Forms.ComboBox();
            this.cboState3 = new System.Windows.Forms.ComboBox();
            this.cboState1 = new System.Windows.Forms.ComboBox();
            this.cboState2 = new System.Windows.Forms.ComboBox();
            this.txtSearch3 = new System.Windows.Forms.TextBox();
            this.txtSearch1 = new System.Windows.Forms.TextBox();
            this.cboMultiItems3 = new System.Windows.Forms.ComboBox();
            this.txtSearch2 = new System.Windows.Forms.TextBox();
            this.cboMultiItems2 = new System.Windows.Forms.ComboBox();
            this.cboMultiItems1 = new System.Windows.Forms.ComboBox();
            this.cboSearch3 = new System.Windows.Forms.ComboBox();
            this.cboSearch2 = new System.Windows.Forms.ComboBox();
            this.cboSearch1 = new System.Windows.Forms.ComboBox();
            this.btnLoadLead = new System.Windows.Forms.Button();
            this.lblLeadCount = new System.Windows.Forms.Label();
            this.dgvResults = new System.Windows.Forms.DataGridView();
            this.pnlResultSummary = new System.Windows.Forms.Panel();
            this.lblRowCount = new System.Windows.Forms.Label();
            this.lblPageNumber = new System.Windows.Forms.Label();
            this.btnPrevCount = new System.Windows.Forms.Button();
            this.btnNextCount = new System.Windows.Forms.Button();
            this.pnlSendToQuoteBot = new System.Windows.Forms.Panel();
            this.btnViewLog = new System.Windows.Forms.Button();
            this.btnClosePanel = new System.Windows.Forms.Button();
            this.lblSendToQuoteBot = new System.Windows.Forms.Label();
            this.btnCancelSendToQuoteBot = new System.Windows.Forms.Button();
            this.ultraSearchToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.gbxSearchPolicyTypeFiltering = new System.Windows.Forms.GroupBox();
            this.rbtLob_AtLeast = new System.Windows.Forms.RadioButton();
            this.rbtLob_Only = new System.Windows.Forms.RadioButton();
            this.rbtLob_Any = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.gbxPriorityTwo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPriorityLevel)).BeginInit();
            this.gbxExporting.SuspendLayout();
            this.gbxBulkEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditLeadSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditStatus)).BeginInit();
            this.gbxSearchCriteria.SuspendLayout();
            this.gbxSearchPolicyType.SuspendLayout();
            this.gbxSearchDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).BeginInit();
            this.pnlResultSummary.SuspendLayout();
            this.pnlSendToQuoteBot.SuspendLayout();
            this.gbxSearchPolicyTypeFiltering.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.gbxPriorityTwo);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.gbxExporting);
            this.panel1.Controls.Add(this.gbxBulkEdit);
            this.panel1.Controls.Add(this.gbxSearchCriteria);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1341, 310);
            this.panel1.TabIndex = 0;
            // 
            // gbxPriorityTwo
            // 
            this.gbxPriorityTwo.Controls.Add(this.btnSelectAll2);
            this.gbxPriorityTwo.Controls.Add(this.label5);
            this.gbxPriorityTwo.Controls.Add(this.btnSendToQuoteBot);
            this.gbxPriorityTwo.Controls.Add(this.chkSaveChanges);
            this.gbxPriorityTwo.Controls.Add(this.numPriorityLevel);
            this.gbxPriorityTwo.Location = new System.Drawing.Point(936, 9);
            this.gbxPriorityTwo.Name = "gbxPriorityTwo";
            this.gbxPriorityTwo.Size = new System.Drawing.Size(202, 158);
            this.gbxPriorityTwo.TabIndex = 2;
            this.gbxPriorityTwo.TabStop = false;
            this.gbxPriorityTwo.Text = "Priority Two Quoting";
            // 
            // btnSelectAll2
            // 
            this.btnSelectAll2.Location = new System.Drawing.Point(7, 21);
            this.btnSelectAll2.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectAll2.Name = "btnSelectAll2";
            this.btnSelectAll2.Size = new System.Drawing.Size(188, 32);
            this.btnSelectAll2.TabIndex = 0;
            this.btnSelectAll2.Text = "Select All Shown Leads";
            this.btnSelectAll2.UseVisualStyleBackColor = true;
            this.btnSelectAll2.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 57);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(97, 19);
            this.label5.TabIndex = 1;
            this.label5.Text = "Priority Level:";
            // 
            // btnSendToQuoteBot
            // 
            this.btnSendToQuoteBot.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendToQuoteBot.Location = new System.Drawing.Point(7, 117);
            this.btnSendToQuoteBot.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendToQuoteBot.Name = "btnSendToQuoteBot";
            this.btnSendToQuoteBot.Size = new System.Drawing.Size(188, 34);
            this.btnSendToQuoteBot.TabIndex = 5;
            this.btnSendToQuoteBot.Text = "Send Leads To VBOT";
            this.btnSendToQuoteBot.UseVisualStyleBackColor = true;
            this.btnSendToQuoteBot.Click += new System.EventHandler(this.btnSendToQuoteBot_Click);
            // 
            // chkSaveChanges
            // 
            this.chkSaveChanges.AutoSize = true;
            this.chkSaveChanges.Checked = true;
            this.chkSaveChanges.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSaveChanges.Location = new System.Drawing.Point(7, 86);
            this.chkSaveChanges.Margin = new System.Windows.Forms.Padding(4);
            this.chkSaveChanges.Name = "chkSaveChanges";
            this.chkSaveChanges.Size = new System.Drawing.Size(189, 23);
            this.chkSaveChanges.TabIndex = 3;
            this.chkSaveChanges.Text = "Save Changes To Lead(s)";
            this.chkSaveChanges.UseVisualStyleBackColor = true;
            this.chkSaveChanges.MouseHover += new System.EventHandler(this.chkSaveChanges_MouseHover);
            // 
            // numPriorityLevel
            // 
            this.numPriorityLevel.Location = new System.Drawing.Point(102, 55);
            this.numPriorityLevel.Margin = new System.Windows.Forms.Padding(0);
            this.numPriorityLevel.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numPriorityLevel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPriorityLevel.Name = "numPriorityLevel";
            this.numPriorityLevel.Size = new System.Drawing.Size(40, 27);
            this.numPriorityLevel.TabIndex = 2;
            this.ultraSearchToolTips.SetToolTip(this.numPriorityLevel, "Priority Level 2 leads will run AFTER all quotes normally submitted to QuoteBOTs." +
        "\r\n");
            this.numPriorityLevel.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numPriorityLevel.ValueChanged += new System.EventHandler(this.numPriorityLevel_ValueChanged);
            this.numPriorityLevel.Enter += new System.EventHandler(this.numPriorityLevel_Enter);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(937, 283);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(21, 19);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "...";
            // 
            // gbxExporting
            // 
            this.gbxExporting.Controls.Add(this.lblExporting);
            this.gbxExporting.Controls.Add(this.btnExportToExcel);
            this.gbxExporting.Location = new System.Drawing.Point(1146, 9);
            this.gbxExporting.Margin = new System.Windows.Forms.Padding(4);
            this.gbxExporting.Name = "gbxExporting";
            this.gbxExporting.Padding = new System.Windows.Forms.Padding(4);
            this.gbxExporting.Size = new System.Drawing.Size(181, 82);
            this.gbxExporting.TabIndex = 3;
            this.gbxExporting.TabStop = false;
            this.gbxExporting.Text = "Exporting";
            // 
            // lblExporting
            // 
            this.lblExporting.AutoSize = true;
            this.lblExporting.Location = new System.Drawing.Point(8, 53);
            this.lblExporting.Margin = new System.Windows.Forms.Padding(4);
            this.lblExporting.Name = "lblExporting";
            this.lblExporting.Size = new System.Drawing.Size(29, 19);
            this.lblExporting.TabIndex = 2;
            this.lblExporting.Text = ". . .";
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(8, 19);
            this.btnExportToExcel.Margin = new System.Windows.Forms.Padding(4);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(166, 32);
            this.btnExportToExcel.TabIndex = 0;
            this.btnExportToExcel.Text = "Export Results to Excel";
            this.btnExportToExcel.UseVisualStyleBackColor = true;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // gbxBulkEdit
            // 
            this.gbxBulkEdit.Controls.Add(this.picEditLeadSource);
            this.gbxBulkEdit.Controls.Add(this.lblSetLeadSource);
            this.gbxBulkEdit.Controls.Add(this.cboLeadSource);
            this.gbxBulkEdit.Controls.Add(this.btnDelete);
            this.gbxBulkEdit.Controls.Add(this.btnSelectAll);
            this.gbxBulkEdit.Controls.Add(this.btnUpdateLeads);
            this.gbxBulkEdit.Controls.Add(this.lblAssignLeadTo);
            this.gbxBulkEdit.Controls.Add(this.lblSetStatus);
            this.gbxBulkEdit.Controls.Add(this.cboAssignedTo);
            this.gbxBulkEdit.Controls.Add(this.cboStatus);
            this.gbxBulkEdit.Controls.Add(this.picEditStatus);
            this.gbxBulkEdit.Location = new System.Drawing.Point(691, 9);
            this.gbxBulkEdit.Margin = new System.Windows.Forms.Padding(4);
            this.gbxBulkEdit.Name = "gbxBulkEdit";
            this.gbxBulkEdit.Padding = new System.Windows.Forms.Padding(4);
            this.gbxBulkEdit.Size = new System.Drawing.Size(238, 297);
            this.gbxBulkEdit.TabIndex = 1;
            this.gbxBulkEdit.TabStop = false;
            this.gbxBulkEdit.Text = "Bulk Edit";
            // 
            // picEditLeadSource
            // 
            this.picEditLeadSource.BackColor = System.Drawing.Color.Transparent;
            this.picEditLeadSource.Image = ((System.Drawing.Image)(resources.GetObject("picEditLeadSource.Image")));
            this.picEditLeadSource.Location = new System.Drawing.Point(210, 159);
            this.picEditLeadSource.Margin = new System.Windows.Forms.Padding(4);
            this.picEditLeadSource.Name = "picEditLeadSource";
            this.picEditLeadSource.Size = new System.Drawing.Size(19, 19);
            this.picEditLeadSource.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEditLeadSource.TabIndex = 273;
            this.picEditLeadSource.TabStop = false;
            this.picEditLeadSource.Click += new System.EventHandler(this.picEditLeadSource_Click);
            // 
            // lblSetLeadSource
            // 
            this.lblSetLeadSource.AutoSize = true;
            this.lblSetLeadSource.Location = new System.Drawing.Point(8, 159);
            this.lblSetLeadSource.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblSetLeadSource.Name = "lblSetLeadSource";
            this.lblSetLeadSource.Size = new System.Drawing.Size(134, 19);
            this.lblSetLeadSource.TabIndex = 273;
            this.lblSetLeadSource.Text = "Set Lead Source To:";
            // 
            // cboLeadSource
            // 
            this.cboLeadSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLeadSource.FormattingEnabled = true;
            this.cboLeadSource.Location = new System.Drawing.Point(8, 182);
            this.cboLeadSource.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.cboLeadSource.Name = "cboLeadSource";
            this.cboLeadSource.Size = new System.Drawing.Size(221, 27);
            this.cboLeadSource.TabIndex = 274;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(8, 259);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(221, 34);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete Selected Lead";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(8, 19);
            this.btnSelectAll.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(221, 32);
            this.btnSelectAll.TabIndex = 0;
            this.btnSelectAll.Text = "Select All Shown Leads";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnUpdateLeads
            // 
            this.btnUpdateLeads.Location = new System.Drawing.Point(8, 217);
            this.btnUpdateLeads.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpdateLeads.Name = "btnUpdateLeads";
            this.btnUpdateLeads.Size = new System.Drawing.Size(221, 34);
            this.btnUpdateLeads.TabIndex = 5;
            this.btnUpdateLeads.Text = "Update Selected Leads";
            this.btnUpdateLeads.UseVisualStyleBackColor = true;
            this.btnUpdateLeads.Click += new System.EventHandler(this.btnUpdateLeads_Click);
            // 
            // lblAssignLeadTo
            // 
            this.lblAssignLeadTo.AutoSize = true;
            this.lblAssignLeadTo.Location = new System.Drawing.Point(4, 109);
            this.lblAssignLeadTo.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblAssignLeadTo.Name = "lblAssignLeadTo";
            this.lblAssignLeadTo.Size = new System.Drawing.Size(110, 19);
            this.lblAssignLeadTo.TabIndex = 3;
            this.lblAssignLeadTo.Text = "Assign Lead To:";
            // 
            // lblSetStatus
            // 
            this.lblSetStatus.AutoSize = true;
            this.lblSetStatus.Location = new System.Drawing.Point(4, 55);
            this.lblSetStatus.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblSetStatus.Name = "lblSetStatus";
            this.lblSetStatus.Size = new System.Drawing.Size(96, 19);
            this.lblSetStatus.TabIndex = 1;
            this.lblSetStatus.Text = "Set Status To:";
            // 
            // cboAssignedTo
            // 
            this.cboAssignedTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAssignedTo.FormattingEnabled = true;
            this.cboAssignedTo.Location = new System.Drawing.Point(8, 128);
            this.cboAssignedTo.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.cboAssignedTo.Name = "cboAssignedTo";
            this.cboAssignedTo.Size = new System.Drawing.Size(221, 27);
            this.cboAssignedTo.TabIndex = 4;
            // 
            // cboStatus
            // 
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(4, 78);
            this.cboStatus.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(221, 27);
            this.cboStatus.TabIndex = 2;
            // 
            // picEditStatus
            // 
            this.picEditStatus.BackColor = System.Drawing.Color.Transparent;
            this.picEditStatus.Image = ((System.Drawing.Image)(resources.GetObject("picEditStatus.Image")));
            this.picEditStatus.Location = new System.Drawing.Point(210, 55);
            this.picEditStatus.Margin = new System.Windows.Forms.Padding(4);
            this.picEditStatus.Name = "picEditStatus";
            this.picEditStatus.Size = new System.Drawing.Size(19, 19);
            this.picEditStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEditStatus.TabIndex = 272;
            this.picEditStatus.TabStop = false;
            this.picEditStatus.Click += new System.EventHandler(this.picEditStatus_Click);
            // 
            // gbxSearchCriteria
            // 
            this.gbxSearchCriteria.Controls.Add(this.gbxSearchPolicyTypeFiltering);
            this.gbxSearchCriteria.Controls.Add(this.SearchForThree);
            this.gbxSearchCriteria.Controls.Add(this.lblResultPerPage);
            this.gbxSearchCriteria.Controls.Add(this.gbxSearchPolicyType);
            this.gbxSearchCriteria.Controls.Add(this.chkNewestFirst);
            this.gbxSearchCriteria.Controls.Add(this.lblSearchForTwo);
            this.gbxSearchCriteria.Controls.Add(this.lblShowResultsPerPage);
            this.gbxSearchCriteria.Controls.Add(this.btnSearch);
            this.gbxSearchCriteria.Controls.Add(this.SearchForOne);
            this.gbxSearchCriteria.Controls.Add(this.cboCountPerPage);
            this.gbxSearchCriteria.Controls.Add(this.lblSearchByThree);
            this.gbxSearchCriteria.Controls.Add(this.lblSearchByTwo);
            this.gbxSearchCriteria.Controls.Add(this.lblSearchByOne);
            this.gbxSearchCriteria.Controls.Add(this.gbxSearchDate);
            this.gbxSearchCriteria.Controls.Add(this.cboCounty3);
            this.gbxSearchCriteria.Controls.Add(this.cboCounty2);
            this.gbxSearchCriteria.Controls.Add(this.cboCounty1);
            this.gbxSearchCriteria.Controls.Add(this.cboState3);
            this.gbxSearchCriteria.Controls.Add(this.cboState1);
            this.gbxSearchCriteria.Controls.Add(this.cboState2);
            this.gbxSearchCriteria.Controls.Add(this.txtSearch3);
            this.gbxSearchCriteria.Controls.Add(this.txtSearch1);
            this.gbxSearchCriteria.Controls.Add(this.cboMultiItems3);
            this.gbxSearchCriteria.Controls.Add(this.txtSearch2);
            this.gbxSearchCriteria.Controls.Add(this.cboMultiItems2);
            this.gbxSearchCriteria.Controls.Add(this.cboMultiItems1);
            this.gbxSearchCriteria.Controls.Add(this.cboSearch3);
            this.gbxSearchCriteria.Controls.Add(this.cboSearch2);
            this.gbxSearchCriteria.Controls.Add(this.cboSearch1);
            this.gbxSearchCriteria.Location = new System.Drawing.Point(4, 9);
            this.gbxSearchCriteria.Margin = new System.Windows.Forms.Padding(4);
            this.gbxSearchCriteria.Name = "gbxSearchCriteria";
            this.gbxSearchCriteria.Padding = new System.Windows.Forms.Padding(4);
            this.gbxSearchCriteria.Size = new System.Drawing.Size(679, 297);
            this.gbxSearchCriteria.TabIndex = 0;
            this.gbxSearchCriteria.TabStop = false;
            this.gbxSearchCriteria.Text = "Search Criteria";
            // 
            // SearchForThree
            // 
            this.SearchForThree.AutoSize = true;
            this.SearchForThree.Location = new System.Drawing.Point(233, 217);
            this.SearchForThree.Margin = new System.Windows.Forms.Padding(0);
            this.SearchForThree.Name = "SearchForThree";
            this.SearchForThree.Size = new System.Drawing.Size(33, 19);
            this.SearchForThree.TabIndex = 12;
            this.SearchForThree.Text = "For:";
            // 
            // lblResultPerPage
            // 
            this.lblResultPerPage.AutoSize = true;
            this.lblResultPerPage.Location = new System.Drawing.Point(132, 259);
            this.lblResultPerPage.Margin = new System.Windows.Forms.Padding(0, 0, 4, 0);
            this.lblResultPerPage.Name = "lblResultPerPage";
            this.lblResultPerPage.Size = new System.Drawing.Size(118, 19);
            this.lblResultPerPage.TabIndex = 18;
            this.lblResultPerPage.Text = "Results Per Page";
            // 
            // gbxSearchPolicyType
            // 
            this.gbxSearchPolicyType.Controls.Add(this.chkLob_Flood);
            this.gbxSearchPolicyType.Controls.Add(this.chkLob_Auto);
            this.gbxSearchPolicyType.Controls.Add(this.chkLob_Home);
            this.gbxSearchPolicyType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxSearchPolicyType.Location = new System.Drawing.Point(240, 27);
            this.gbxSearchPolicyType.Margin = new System.Windows.Forms.Padding(4);
            this.gbxSearchPolicyType.Name = "gbxSearchPolicyType";
            this.gbxSearchPolicyType.Padding = new System.Windows.Forms.Padding(4);
            this.gbxSearchPolicyType.Size = new System.Drawing.Size(225, 57);
            this.gbxSearchPolicyType.TabIndex = 0;
            this.gbxSearchPolicyType.TabStop = false;
            this.gbxSearchPolicyType.Text = "Policy Types";
            // 
            // chkLob_Flood
            // 
            this.chkLob_Flood.AutoSize = true;
            this.chkLob_Flood.Location = new System.Drawing.Point(148, 25);
            this.chkLob_Flood.Margin = new System.Windows.Forms.Padding(4);
            this.chkLob_Flood.Name = "chkLob_Flood";
            this.chkLob_Flood.Size = new System.Drawing.Size(63, 23);
            this.chkLob_Flood.TabIndex = 2;
            this.chkLob_Flood.Text = "Flood";
            this.ultraSearchToolTips.SetToolTip(this.chkLob_Flood, "Leads which are either\r\n- Marked for \"Flood\" Line of Business\r\n- Or have a Flood P" +
        "olicy Type\r\n\r\n");
            this.chkLob_Flood.UseVisualStyleBackColor = true;
            this.chkLob_Flood.CheckedChanged += new System.EventHandler(this.chkLob_CheckedChanged);
            // 
            // chkLob_Auto
            // 
            this.chkLob_Auto.AutoSize = true;
            this.chkLob_Auto.Location = new System.Drawing.Point(82, 25);
            this.chkLob_Auto.Margin = new System.Windows.Forms.Padding(4);
            this.chkLob_Auto.Name = "chkLob_Auto";
            this.chkLob_Auto.Size = new System.Drawing.Size(58, 23);
            this.chkLob_Auto.TabIndex = 1;
            this.chkLob_Auto.Text = "Auto";
            this.ultraSearchToolTips.SetToolTip(this.chkLob_Auto, "Leads which are either\r\n- Marked for \"Auto\" Line of Business\r\n- Or have 1 or more " +
        "drivers\r\n- Or have 1 or more vehicles\r\n\r\n");
            this.chkLob_Auto.UseVisualStyleBackColor = true;
            this.chkLob_Auto.CheckedChanged += new System.EventHandler(this.chkLob_CheckedChanged);
            // 
            // chkLob_Home
            // 
            this.chkLob_Home.AutoSize = true;
            this.chkLob_Home.Checked = true;
            this.chkLob_Home.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLob_Home.Location = new System.Drawing.Point(8, 25);
            this.chkLob_Home.Margin = new System.Windows.Forms.Padding(4);
            this.chkLob_Home.Name = "chkLob_Home";
            this.chkLob_Home.Size = new System.Drawing.Size(66, 23);
            this.chkLob_Home.TabIndex = 0;
            this.chkLob_Home.Text = "Home";
            this.ultraSearchToolTips.SetToolTip(this.chkLob_Home, "Leads which are either\r\n- Marked for \"Home\" Line of Business\r\n- Or have a Propert" +
        "y Address");
            this.chkLob_Home.UseVisualStyleBackColor = true;
            this.chkLob_Home.CheckedChanged += new System.EventHandler(this.chkLob_CheckedChanged);
            // 
            // chkNewestFirst
            // 
            this.chkNewestFirst.AutoSize = true;
            this.chkNewestFirst.Location = new System.Drawing.Point(266, 257);
            this.chkNewestFirst.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.chkNewestFirst.Name = "chkNewestFirst";
            this.chkNewestFirst.Size = new System.Drawing.Size(173, 23);
            this.chkNewestFirst.TabIndex = 19;
            this.chkNewestFirst.Text = "Order by Newest Desc";
            this.chkNewestFirst.UseVisualStyleBackColor = true;
            // 
            // lblSearchForTwo
            // 
            this.lblSearchForTwo.AutoSize = true;
            this.lblSearchForTwo.Location = new System.Drawing.Point(233, 164);
            this.lblSearchForTwo.Margin = new System.Windows.Forms.Padding(0);
            this.lblSearchForTwo.Name = "lblSearchForTwo";
            this.lblSearchForTwo.Size = new System.Drawing.Size(33, 19);
            this.lblSearchForTwo.TabIndex = 7;
            this.lblSearchForTwo.Text = "For:";
            // 
            // lblShowResultsPerPage
            // 
            this.lblShowResultsPerPage.AutoSize = true;
            this.lblShowResultsPerPage.Location = new System.Drawing.Point(8, 259);
            this.lblShowResultsPerPage.Margin = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblShowResultsPerPage.Name = "lblShowResultsPerPage";
            this.lblShowResultsPerPage.Size = new System.Drawing.Size(43, 19);
            this.lblShowResultsPerPage.TabIndex = 16;
            this.lblShowResultsPerPage.Text = "Show";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(514, 250);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(128, 32);
            this.btnSearch.TabIndex = 20;
            this.btnSearch.Text = "Start Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // SearchForOne
            // 
            this.SearchForOne.AutoSize = true;
            this.SearchForOne.Location = new System.Drawing.Point(233, 109);
            this.SearchForOne.Margin = new System.Windows.Forms.Padding(0);
            this.SearchForOne.Name = "SearchForOne";
            this.SearchForOne.Size = new System.Drawing.Size(33, 19);
            this.SearchForOne.TabIndex = 2;
            this.SearchForOne.Text = "For:";
            // 
            // cboCountPerPage
            // 
            this.cboCountPerPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCountPerPage.FormattingEnabled = true;
            this.cboCountPerPage.Items.AddRange(new object[] {
            "25",
            "50",
            "75",
            "100",
            "500",
            "1000"});
            this.cboCountPerPage.Location = new System.Drawing.Point(51, 255);
            this.cboCountPerPage.Margin = new System.Windows.Forms.Padding(0);
            this.cboCountPerPage.Name = "cboCountPerPage";
            this.cboCountPerPage.Size = new System.Drawing.Size(81, 27);
            this.cboCountPerPage.TabIndex = 17;
            // 
            // lblSearchByThree
            // 
            this.lblSearchByThree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearchByThree.AutoSize = true;
            this.lblSearchByThree.Location = new System.Drawing.Point(8, 192);
            this.lblSearchByThree.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSearchByThree.Name = "lblSearchByThree";
            this.lblSearchByThree.Size = new System.Drawing.Size(76, 19);
            this.lblSearchByThree.TabIndex = 10;
            this.lblSearchByThree.Text = "Search By:";
            // 
            // lblSearchByTwo
            // 
            this.lblSearchByTwo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearchByTwo.AutoSize = true;
            this.lblSearchByTwo.Location = new System.Drawing.Point(8, 138);
            this.lblSearchByTwo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSearchByTwo.Name = "lblSearchByTwo";
            this.lblSearchByTwo.Size = new System.Drawing.Size(76, 19);
            this.lblSearchByTwo.TabIndex = 5;
            this.lblSearchByTwo.Text = "Search By:";
            // 
            // lblSearchByOne
            // 
            this.lblSearchByOne.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSearchByOne.AutoSize = true;
            this.lblSearchByOne.Location = new System.Drawing.Point(8, 83);
            this.lblSearchByOne.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSearchByOne.Name = "lblSearchByOne";
            this.lblSearchByOne.Size = new System.Drawing.Size(76, 19);
            this.lblSearchByOne.TabIndex = 0;
            this.lblSearchByOne.Text = "Search By:";
            // 
            // gbxSearchDate
            // 
            this.gbxSearchDate.Controls.Add(this.dateTimePickerEnd);
            this.gbxSearchDate.Controls.Add(this.dateTimePickerStart);
            this.gbxSearchDate.Controls.Add(this.cboDateRangeSearch);
            this.gbxSearchDate.Controls.Add(this.lblDateSearchEnd);
            this.gbxSearchDate.Controls.Add(this.lblDateSearchStart);
            this.gbxSearchDate.Location = new System.Drawing.Point(489, 20);
            this.gbxSearchDate.Margin = new System.Windows.Forms.Padding(4);
            this.gbxSearchDate.Name = "gbxSearchDate";
            this.gbxSearchDate.Padding = new System.Windows.Forms.Padding(4);
            this.gbxSearchDate.Size = new System.Drawing.Size(182, 168);
            this.gbxSearchDate.TabIndex = 15;
            this.gbxSearchDate.TabStop = false;
            this.gbxSearchDate.Text = "Date Range";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(9, 131);
            this.dateTimePickerEnd.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(166, 27);
            this.dateTimePickerEnd.TabIndex = 4;
            this.dateTimePickerEnd.ValueChanged += new System.EventHandler(this.DatePickerEndDateSelected);
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStart.Location = new System.Drawing.Point(9, 78);
            this.dateTimePickerStart.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(166, 27);
            this.dateTimePickerStart.TabIndex = 2;
            this.dateTimePickerStart.ValueChanged += new System.EventHandler(this.DatePickerStartDateSelected);
            // 
            // cboDateRangeSearch
            // 
            this.cboDateRangeSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDateRangeSearch.FormattingEnabled = true;
            this.cboDateRangeSearch.Location = new System.Drawing.Point(9, 23);
            this.cboDateRangeSearch.Margin = new System.Windows.Forms.Padding(4);
            this.cboDateRangeSearch.Name = "cboDateRangeSearch";
            this.cboDateRangeSearch.Size = new System.Drawing.Size(166, 27);
            this.cboDateRangeSearch.TabIndex = 0;
            this.cboDateRangeSearch.SelectedIndexChanged += new System.EventHandler(this.cboDateRangeSearch_SelectedIndexChanged);
            // 
            // lblDateSearchEnd
            // 
            this.lblDateSearchEnd.AutoSize = true;
            this.lblDateSearchEnd.Location = new System.Drawing.Point(8, 109);
            this.lblDateSearchEnd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateSearchEnd.Name = "lblDateSearchEnd";
            this.lblDateSearchEnd.Size = new System.Drawing.Size(68, 19);
            this.lblDateSearchEnd.TabIndex = 3;
            this.lblDateSearchEnd.Text = "End Date";
            // 
            // lblDateSearchStart
            // 
            this.lblDateSearchStart.AutoSize = true;
            this.lblDateSearchStart.Location = new System.Drawing.Point(8, 55);
            this.lblDateSearchStart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDateSearchStart.Name = "lblDateSearchStart";
            this.lblDateSearchStart.Size = new System.Drawing.Size(74, 19);
            this.lblDateSearchStart.TabIndex = 1;
            this.lblDateSearchStart.Text = "Start Date";
            // 
            // cboCounty3
            // 
            this.cboCounty3.FormattingEnabled = true;
            this.cboCounty3.Location = new System.Drawing.Point(328, 214);
            this.cboCounty3.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.cboCounty3.Name = "cboCounty3";
            this.cboCounty3.Size = new System.Drawing.Size(137, 27);
            this.cboCounty3.TabIndex = 14;
            this.cboCounty3.Text = "<---Select State";
            this.cboCounty3.Visible = false;
            // 
            // cboCounty2
            // 
            this.cboCounty2.FormattingEnabled = true;
            this.cboCounty2.Location = new System.Drawing.Point(328, 161);
            this.cboCounty2.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.cboCounty2.Name = "cboCounty2";
            this.cboCounty2.Size = new System.Drawing.Size(137, 27);
            this.cboCounty2.TabIndex = 9;
            this.cboCounty2.Text = "<---Select State";
            this.cboCounty2.Visible = false;
            // 
            // cboCounty1
            // 
            this.cboCounty1.FormattingEnabled = true;
            this.cboCounty1.Location = new System.Drawing.Point(328, 106);
            this.cboCounty1.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.cboCounty1.Name = "cboCounty1";
            this.cboCounty1.Size = new System.Drawing.Size(137, 27);
            this.cboCounty1.TabIndex = 4;
            this.cboCounty1.Text = "<---Select State";
            this.cboCounty1.Visible = false;
            // 
            // cboState3
            // 
            this.cboState3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState3.FormattingEnabled = true;
            this.cboState3.Location = new System.Drawing.Point(266, 214);
            this.cboState3.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.cboState3.Name = "cboState3";
            this.cboState3.Size = new System.Drawing.Size(61, 27);
            this.cboState3.TabIndex = 13;
            this.cboState3.Visible = false;
            this.cboState3.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChange);
            // 
            // cboState1
            // 
            this.cboState1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState1.FormattingEnabled = true;
            this.cboState1.Location = new System.Drawing.Point(266, 106);
            this.cboState1.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.cboState1.Name = "cboState1";
            this.cboState1.Size = new System.Drawing.Size(61, 27);
            this.cboState1.TabIndex = 3;
            this.cboState1.Visible = false;
            this.cboState1.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChange);
            // 
            // cboState2
            // 
            this.cboState2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboState2.FormattingEnabled = true;
            this.cboState2.Location = new System.Drawing.Point(266, 161);
            this.cboState2.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.cboState2.Name = "cboState2";
            this.cboState2.Size = new System.Drawing.Size(61, 27);
            this.cboState2.TabIndex = 8;
            this.cboState2.Visible = false;
            this.cboState2.SelectedIndexChanged += new System.EventHandler(this.cboState_SelectedIndexChange);
            // 
            // txtSearch3
            // 
            this.txtSearch3.Location = new System.Drawing.Point(266, 214);
            this.txtSearch3.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.txtSearch3.Name = "txtSearch3";
            this.txtSearch3.Size = new System.Drawing.Size(199, 27);
            this.txtSearch3.TabIndex = 5;
            // 
            // txtSearch1
            // 
            this.txtSearch1.Location = new System.Drawing.Point(266, 106);
            this.txtSearch1.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.txtSearch1.Name = "txtSearch1";
            this.txtSearch1.Size = new System.Drawing.Size(199, 27);
            this.txtSearch1.TabIndex = 2;
            this.txtSearch1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // cboMultiItems3
            // 
            this.cboMultiItems3.FormattingEnabled = true;
            this.cboMultiItems3.Location = new System.Drawing.Point(266, 214);
            this.cboMultiItems3.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.cboMultiItems3.Name = "cboMultiItems3";
            this.cboMultiItems3.Size = new System.Drawing.Size(199, 27);
            this.cboMultiItems3.TabIndex = 6;
            this.cboMultiItems3.Visible = false;
            // 
            // txtSearch2
            // 
            this.txtSearch2.Location = new System.Drawing.Point(266, 161);
            this.txtSearch2.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.txtSearch2.Name = "txtSearch2";
            this.txtSearch2.Size = new System.Drawing.Size(199, 27);
            this.txtSearch2.TabIndex = 4;
            // 
            // cboMultiItems2
            // 
            this.cboMultiItems2.FormattingEnabled = true;
            this.cboMultiItems2.Location = new System.Drawing.Point(266, 161);
            this.cboMultiItems2.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.cboMultiItems2.Name = "cboMultiItems2";
            this.cboMultiItems2.Size = new System.Drawing.Size(199, 27);
            this.cboMultiItems2.TabIndex = 4;
            this.cboMultiItems2.Visible = false;
            // 
            // cboMultiItems1
            // 
            this.cboMultiItems1.FormattingEnabled = true;
            this.cboMultiItems1.Location = new System.Drawing.Point(266, 106);
            this.cboMultiItems1.Margin = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.cboMultiItems1.Name = "cboMultiItems1";
            this.cboMultiItems1.Size = new System.Drawing.Size(199, 27);
            this.cboMultiItems1.TabIndex = 3;
            this.cboMultiItems1.Visible = false;
            // 
            // cboSearch3
            // 
            this.cboSearch3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearch3.FormattingEnabled = true;
            this.cboSearch3.Location = new System.Drawing.Point(12, 214);
            this.cboSearch3.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.cboSearch3.Name = "cboSearch3";
            this.cboSearch3.Size = new System.Drawing.Size(221, 27);
            this.cboSearch3.TabIndex = 11;
            this.cboSearch3.SelectedIndexChanged += new System.EventHandler(this.cboSearch_SelectedIndexChanged);
            // 
            // cboSearch2
            // 
            this.cboSearch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearch2.FormattingEnabled = true;
            this.cboSearch2.Location = new System.Drawing.Point(12, 161);
            this.cboSearch2.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.cboSearch2.Name = "cboSearch2";
            this.cboSearch2.Size = new System.Drawing.Size(221, 27);
            this.cboSearch2.TabIndex = 6;
            this.cboSearch2.SelectedIndexChanged += new System.EventHandler(this.cboSearch_SelectedIndexChanged);
            // 
            // cboSearch1
            // 
            this.cboSearch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearch1.FormattingEnabled = true;
            this.cboSearch1.Location = new System.Drawing.Point(12, 106);
            this.cboSearch1.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.cboSearch1.Name = "cboSearch1";
            this.cboSearch1.Size = new System.Drawing.Size(221, 27);
            this.cboSearch1.TabIndex = 1;
            this.cboSearch1.SelectedIndexChanged += new System.EventHandler(this.cboSearch_SelectedIndexChanged);
            // 
            // btnLoadLead
            // 
            this.btnLoadLead.Location = new System.Drawing.Point(598, 11);
            this.btnLoadLead.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoadLead.Name = "btnLoadLead";
            this.btnLoadLead.Size = new System.Drawing.Size(195, 32);
            this.btnLoadLead.TabIndex = 1;
            this.btnLoadLead.Text = "Load Select Lead in QR";
            this.btnLoadLead.UseVisualStyleBackColor = true;
            this.btnLoadLead.Click += new System.EventHandler(this.btnLoadLead_Click);
            // 
            // lblLeadCount
            // 
            this.lblLeadCount.AutoSize = true;
            this.lblLeadCount.Location = new System.Drawing.Point(196, 17);
            this.lblLeadCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLeadCount.Name = "lblLeadCount";
            this.lblLeadCount.Size = new System.Drawing.Size(21, 19);
            this.lblLeadCount.TabIndex = 5;
            this.lblLeadCount.Text = "...";
            // 
            // dgvResults
            // 
            this.dgvResults.AllowUserToAddRows = false;
            this.dgvResults.AllowUserToOrderColumns = true;
            this.dgvResults.AllowUserToResizeRows = false;
            this.dgvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvResults.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResults.Location = new System.Drawing.Point(0, 310);
            this.dgvResults.Margin = new System.Windows.Forms.Padding(0);
            this.dgvResults.Name = "dgvResults";
            this.dgvResults.RowHeadersVisible = false;
            this.dgvResults.RowHeadersWidth = 5;
            this.dgvResults.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResults.Size = new System.Drawing.Size(1341, 553);
            this.dgvResults.TabIndex = 1;
            this.dgvResults.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellLoadLead_DoubleClick);
            // 
            // pnlResultSummary
            // 
            this.pnlResultSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlResultSummary.Controls.Add(this.lblRowCount);
            this.pnlResultSummary.Controls.Add(this.lblLeadCount);
            this.pnlResultSummary.Controls.Add(this.btnLoadLead);
            this.pnlResultSummary.Controls.Add(this.lblPageNumber);
            this.pnlResultSummary.Controls.Add(this.btnPrevCount);
            this.pnlResultSummary.Controls.Add(this.btnNextCount);
            this.pnlResultSummary.Location = new System.Drawing.Point(0, 868);
            this.pnlResultSummary.Margin = new System.Windows.Forms.Padding(0);
            this.pnlResultSummary.Name = "pnlResultSummary";
            this.pnlResultSummary.Size = new System.Drawing.Size(1341, 51);
            this.pnlResultSummary.TabIndex = 2;
            // 
            // lblRowCount
            // 
            this.lblRowCount.AutoSize = true;
            this.lblRowCount.Location = new System.Drawing.Point(16, 17);
            this.lblRowCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size(21, 19);
            this.lblRowCount.TabIndex = 4;
            this.lblRowCount.Text = "...";
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.AutoSize = true;
            this.lblPageNumber.Location = new System.Drawing.Point(1147, 17);
            this.lblPageNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new System.Drawing.Size(21, 19);
            this.lblPageNumber.TabIndex = 0;
            this.lblPageNumber.Text = "...";
            // 
            // btnPrevCount
            // 
            this.btnPrevCount.Location = new System.Drawing.Point(1087, 9);
            this.btnPrevCount.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrevCount.Name = "btnPrevCount";
            this.btnPrevCount.Size = new System.Drawing.Size(53, 34);
            this.btnPrevCount.TabIndex = 2;
            this.btnPrevCount.Text = "<--";
            this.btnPrevCount.UseVisualStyleBackColor = true;
            this.btnPrevCount.Click += new System.EventHandler(this.btnPrevCount_Click);
            // 
            // btnNextCount
            // 
            this.btnNextCount.Location = new System.Drawing.Point(1280, 9);
            this.btnNextCount.Margin = new System.Windows.Forms.Padding(4);
            this.btnNextCount.Name = "btnNextCount";
            this.btnNextCount.Size = new System.Drawing.Size(53, 34);
            this.btnNextCount.TabIndex = 3;
            this.btnNextCount.Text = "-->";
            this.btnNextCount.UseVisualStyleBackColor = true;
            this.btnNextCount.Click += new System.EventHandler(this.btnNextCount_Click);
            // 
            // pnlSendToQuoteBot
            // 
            this.pnlSendToQuoteBot.Controls.Add(this.btnViewLog);
            this.pnlSendToQuoteBot.Controls.Add(this.btnClosePanel);
            this.pnlSendToQuoteBot.Controls.Add(this.lblSendToQuoteBot);
            this.pnlSendToQuoteBot.Controls.Add(this.btnCancelSendToQuoteBot);
            this.pnlSendToQuoteBot.Location = new System.Drawing.Point(469, 371);
            this.pnlSendToQuoteBot.Margin = new System.Windows.Forms.Padding(4);
            this.pnlSendToQuoteBot.Name = "pnlSendToQuoteBot";
            this.pnlSendToQuoteBot.Size = new System.Drawing.Size(452, 206);
            this.pnlSendToQuoteBot.TabIndex = 3;
            this.pnlSendToQuoteBot.Visible = false;
            // 
            // btnViewLog
            // 
            this.btnViewLog.Location = new System.Drawing.Point(5, 168);
            this.btnViewLog.Margin = new System.Windows.Forms.Padding(4);
            this.btnViewLog.Name = "btnViewLog";
            this.btnViewLog.Size = new System.Drawing.Size(100, 34);
            this.btnViewLog.TabIndex = 1;
            this.btnViewLog.Text = "View Log";
            this.btnViewLog.UseVisualStyleBackColor = true;
            this.btnViewLog.Visible = false;
            this.btnViewLog.Click += new System.EventHandler(this.btnViewLog_Click);
            // 
            // btnClosePanel
            // 
            this.btnClosePanel.Location = new System.Drawing.Point(357, 165);
            this.btnClosePanel.Margin = new System.Windows.Forms.Padding(4);
            this.btnClosePanel.Name = "btnClosePanel";
            this.btnClosePanel.Size = new System.Drawing.Size(91, 37);
            this.btnClosePanel.TabIndex = 3;
            this.btnClosePanel.Text = "Close";
            this.btnClosePanel.UseVisualStyleBackColor = true;
            this.btnClosePanel.Click += new System.EventHandler(this.btnClosePanel_Click);
            // 
            // lblSendToQuoteBot
            // 
            this.lblSendToQuoteBot.AutoSize = true;
            this.lblSendToQuoteBot.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendToQuoteBot.Location = new System.Drawing.Point(20, 12);
            this.lblSendToQuoteBot.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSendToQuoteBot.Name = "lblSendToQuoteBot";
            this.lblSendToQuoteBot.Size = new System.Drawing.Size(29, 20);
            this.lblSendToQuoteBot.TabIndex = 0;
            this.lblSendToQuoteBot.Text = ". . .";
            // 
            // btnCancelSendToQuoteBot
            // 
            this.btnCancelSendToQuoteBot.Location = new System.Drawing.Point(140, 168);
            this.btnCancelSendToQuoteBot.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancelSendToQuoteBot.Name = "btnCancelSendToQuoteBot";
            this.btnCancelSendToQuoteBot.Size = new System.Drawing.Size(100, 34);
            this.btnCancelSendToQuoteBot.TabIndex = 2;
            this.btnCancelSendToQuoteBot.Text = "Cancel";
            this.btnCancelSendToQuoteBot.UseVisualStyleBackColor = true;
            this.btnCancelSendToQuoteBot.Click += new System.EventHandler(this.btnCancelSendToQuoteBot_Click);
            // 
            // ultraSearchToolTips
            // 
            this.ultraSearchToolTips.IsBalloon = true;
            this.ultraSearchToolTips.ShowAlways = true;
            // 
            // gbxSearchPolicyTypeFiltering
            // 
            this.gbxSearchPolicyTypeFiltering.Controls.Add(this.rbtLob_Any);
            this.gbxSearchPolicyTypeFiltering.Controls.Add(this.rbtLob_Only);
            this.gbxSearchPolicyTypeFiltering.Controls.Add(this.rbtLob_AtLeast);
            this.gbxSearchPolicyTypeFiltering.Location = new System.Drawing.Point(7, 27);
            this.gbxSearchPolicyTypeFiltering.Name = "gbxSearchPolicyTypeFiltering";
            this.gbxSearchPolicyTypeFiltering.Size = new System.Drawing.Size(226, 57);
            this.gbxSearchPolicyTypeFiltering.TabIndex = 21;
            this.gbxSearchPolicyTypeFiltering.TabStop = false;
            this.gbxSearchPolicyTypeFiltering.Text = "Policy Type Filtering";
            // 
            // rbtLob_AtLeast
            // 
            this.rbtLob_AtLeast.AutoSize = true;
            this.rbtLob_AtLeast.Checked = true;
            this.rbtLob_AtLeast.Location = new System.Drawing.Point(6, 24);
            this.rbtLob_AtLeast.Name = "rbtLob_AtLeast";
            this.rbtLob_AtLeast.Size = new System.Drawing.Size(80, 23);
            this.rbtLob_AtLeast.TabIndex = 0;
            this.rbtLob_AtLeast.TabStop = true;
            this.rbtLob_AtLeast.Text = "At Least";
            this.rbtLob_AtLeast.UseVisualStyleBackColor = true;
            // 
            // rbtLob_Only
            // 
            this.rbtLob_Only.AutoSize = true;
            this.rbtLob_Only.Location = new System.Drawing.Point(92, 24);
            this.rbtLob_Only.Name = "rbtLob_Only";
            this.rbtLob_Only.Size = new System.Drawing.Size(57, 23);
            this.rbtLob_Only.TabIndex = 1;
            this.rbtLob_Only.Text = "Only";
            this.rbtLob_Only.UseVisualStyleBackColor = true;
            // 
            // rbtLob_Any
            // 
            this.rbtLob_Any.AutoSize = true;
            this.rbtLob_Any.Location = new System.Drawing.Point(155, 24);
            this.rbtLob_Any.Name = "rbtLob_Any";
            this.rbtLob_Any.Size = new System.Drawing.Size(51, 23);
            this.rbtLob_Any.TabIndex = 2;
            this.rbtLob_Any.Text = "Any";
            this.rbtLob_Any.UseVisualStyleBackColor = true;
            this.rbtLob_Any.CheckedChanged += new System.EventHandler(this.rbtLob_Any_CheckedChanged);
            // 
            // FormAdvancedSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1346, 921);
            this.Controls.Add(this.pnlSendToQuoteBot);
            this.Controls.Add(this.pnlResultSummary);
            this.Controls.Add(this.dgvResults);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1362, 960);
            this.Name = "FormAdvancedSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Search";
            this.Load += new System.EventHandler(this.FormAdvancedSearch_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbxPriorityTwo.ResumeLayout(false);
            this.gbxPriorityTwo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPriorityLevel)).EndInit();
            this.gbxExporting.ResumeLayout(false);
            this.gbxExporting.PerformLayout();
            this.gbxBulkEdit.ResumeLayout(false);
            this.gbxBulkEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEditLeadSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEditStatus)).EndInit();
            this.gbxSearchCriteria.ResumeLayout(false);
            this.gbxSearchCriteria.PerformLayout();
            this.gbxSearchPolicyType.ResumeLayout(false);
            this.gbxSearchPolicyType.PerformLayout();
            this.gbxSearchDate.ResumeLayout(false);
            this.gbxSearchDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).EndInit();
            this.pnlResultSummary.ResumeLayout(false);
            this.pnlResultSummary.PerformLayout();
            this.pnlSendToQuoteBot.ResumeLayout(false);
            this.pnlSendToQuoteBot.PerformLayout();
            this.gbxSearchPolicyTypeFiltering.ResumeLayout(false);
            this.gbxSearchPolicyTypeFiltering.PerformLayout();
            this.ResumeLayout(false);

        }
        private PictureBox picEditLeadSource;
        private Label lblSetLeadSource;
        private ComboBox cboLeadSource;
    }
}
