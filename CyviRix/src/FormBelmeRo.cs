/*
 * Declares the fields of the main quoting window and, through the global alias, lets every file in
 * the project name this form FormQuoteRush. The fields hold its menu items, tab pages, panels,
 * input controls, result grids, two worker thread slots, three file watchers and two UI timers.
 * Handlers move data through these fields by reading control text and writing results back.
 * CheckWindpoolFL, for example, copies lookup answers into the territory, protection class, BCEG,
 * flood zone, terrain and wind speed controls. CheckWindpoolSC copies the property address
 * controls into a HomeDetails before it starts its worker. The global alias must stay above the
 * ordinary using directives, because C# requires global using directives to come before all others
 * in a file.
 */
global using FormQuoteRush = CyviRix.FormBelmeRo; // FormQuoteRush is the main form FormBelmeRo (carriers take it as their quoteRush parameter)
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        /// <summary>
        /// Kept as a field so the worker can still be checked or joined after the method that
        /// started it has returned. A new Thread is a foreground thread in the multithreaded
        /// apartment. Unless IsBackground is set before Start, a worker that is still running keeps
        /// the process alive after this window closes. A common dialog or clipboard call made on it
        /// needs SetApartmentState(ApartmentState.STA) before Start.
        /// </summary>
        private Thread MilesToCoastThread;
        /// <summary>
        /// Same rules as MilesToCoastThread. Every control on this form belongs to the UI thread,
        /// so code running on this worker must reach them through Invoke or BeginInvoke. Touching a
        /// control directly from here throws InvalidOperationException when the cross-thread check
        /// is on, as it is under the debugger.
        /// </summary>
        private Thread WindPoolThread;
        /// <summary>
        /// Null until assigned. Readers must allow for null as well as for an empty array.
        /// </summary>
        public string[] args; //command line arguments - filepath to open
        /// <summary>
        /// A form shown with Show is disposed when it closes and must be recreated before it is
        /// shown again. A form shown with ShowDialog is only hidden when closed, and the caller has
        /// to dispose it.
        /// </summary>
        private FormLoading frmLoading;
        /// <summary>
        /// A bool field starts out false, so every check of it reads false until code in this class
        /// sets it. Being private, it can only be changed from inside this class.
        /// </summary>
        private bool freshInstall;
        /// <summary>
        /// Holds the top menu. A ToolStripMenuItem field below is displayed only once it has been
        /// added to this strip's Items or to a parent item's DropDownItems, and its position in
        /// that collection is its position on screen.
        /// </summary>
        private MenuStrip menuStrip1;
        /// <summary>
        /// Public, like many controls below, so any class in the program can read and change it
        /// directly. Renaming or narrowing a public or internal control breaks those callers at
        /// compile time. A private control can be renamed within this class alone.
        /// </summary>
        public TabPage tabPageClient;
        /// <summary>
        /// Private, unlike tabPageClient and tabPageProperty, so only this class can remove, insert
        /// or select it. The TabPages rule noted on tabControlMain applies to it as well.
        /// </summary>
        private TabPage tabPageAuto;
        /// <summary>
        /// Top-level menu. Its children sit in its DropDownItems, and the order there is the order
        /// the user sees when it opens.
        /// </summary>
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem loadClientToolStripMenuItem;
        private ToolStripMenuItem mnuSettings;
        private ToolStripMenuItem siteManagerToolStripMenuItem;
        private ToolStripMenuItem mnuHelp;
        /// <summary>
        /// One ToolTip component serves many controls. Each control's text is attached through
        /// SetToolTip, not through a property on that control.
        /// </summary>
        private ToolTip tooltipHelpText;
        /// <summary>
        /// Public, so code outside the form can select this page or put controls on it. Selecting
        /// it has an effect only while it is in its TabControl's TabPages.
        /// </summary>
        public TabPage tabPagePropertyRCE;
        /// <summary>
        /// Public, like the other bath and kitchen combo boxes. Setting Text from code to a value
        /// found in Items selects that item. A value not found leaves SelectedIndex where it was,
        /// and only an editable DropDownStyle displays the new text. The same Text rule governs
        /// every combo box on this form that code fills by assigning Text.
        /// </summary>
        public ComboBox cboBathCount2;
        public ComboBox cboBathType2;
        public Label lblFullBathCount;
        public ComboBox cboBathCount1;
        public ComboBox cboBathType1;
        public Label lblKitchenType;
        public ComboBox cboKitchenType1;
        public ComboBox cboFireplaces;
        public Label lblFireplace;
        public ComboBox cboCentralHeatAndAir;
        public Label lblCentralHeatAir;
        private ToolStripMenuItem mnuDefaultsProperty;
        private ToolStripMenuItem mnuFileNewClient;
        private ToolStripMenuItem mnuOpenWebsite;
        private ToolStripMenuItem mnuFileSave;
        private ToolStripMenuItem exitToolStripMenuItem1;
        private ToolStripMenuItem mnuImportFromEZLynx;
        /// <summary>
        /// Every flooring share is a plain text box, so a total built from them must cope with
        /// empty boxes and non-numeric text in any of them.
        /// </summary>
        public TextBox txtFlooringTotal;
        private Label lblFlooringTotal;
        public TextBox txtFlooringVinyl;
        private Label lblVinylPercent;
        public TextBox txtFlooringTile;
        private Label lblTilePercent;
        public TextBox txtFlooringHardwood;
        private Label lblHardwoodPercent;
        public TextBox txtFlooringCarpet;
        private Label lblCarpetPercent;
        /// <summary>
        /// ShowDialog returns DialogResult.Cancel when the user backs out, so callers must check
        /// the result before trusting FileName.
        /// </summary>
        private OpenFileDialog openQRFile;
        private ToolStripMenuItem siteManagerAutotoolStripMenuItem;
        /// <summary>
        /// Public, so any class can change its icon or text. The tray icon stays until Visible is
        /// set to false or the component is disposed. If the process ends without either, a stale
        /// icon stays in the tray until the pointer passes over it.
        /// </summary>
        public NotifyIcon QRNotifyIcon;
        private ToolStripMenuItem mnuSettingsQuoteSummarySettings;
        private ToolStripMenuItem mnuBelmeRoAdmin;
        private ToolStripMenuItem mnuLoggedInAs;
        private ToolStripMenuItem cloudSiteManagerToolStripMenuItem;
        private ToolStripMenuItem userManagerToolStripMenuItem;
        /// <summary>
        /// Like the other common dialogs, this one must be shown from the UI thread or another
        /// thread set to STA.
        /// </summary>
        private FolderBrowserDialog folderBrowserDialog1;
        private ToolStripMenuItem mnuUpdateBelmeRo;
        private ToolStripMenuItem mnuTestArea;
        private Button btnPorchDeckPatioRemove;
        private ToolStripMenuItem mnuFloridaCarriers;
        private ToolStripMenuItem mnuSaveAsNewLead;
        public TextBox txtFlooringLaminate;
        private Label lblLaminatePercent;
        public TextBox txtFlooringMarble;
        private Label lblMarblePercent;
        private ToolStripMenuItem mnuEnableUserSelection;
        private ToolStripMenuItem mnuContactBelmeRo;
        private ToolStripMenuItem mnuEnableSaveAsNew;
        private TabPage tabPageOverview;
        private Panel pnlContactInformation;
        private TabPage tabPageRunQuotes;
        private Panel pnlNameFirst;
        private Label lblNameFirst;
        public TextBox txtNameFirst;
        private Panel pnlNameMiddle;
        private Label lblNameMiddle;
        public TextBox txtNameMiddle;
        private Panel pnlNameLast;
        public TextBox txtNameLast;
        private Label lblNameLast;
        private Panel pnlDateOfBirth;
        /// <summary>
        /// The date is entered as free text, not through a date control. Whatever reads it must
        /// cope with an empty string and with text that does not parse as a date.
        /// </summary>
        public TextBox txtDateOfBirth;
        private Label lblDateOfBirth;
        private Panel pnlMaritalStatus;
        public ComboBox cboMaritalStatus;
        private Label lblMaritalStatus;
        private Panel pnlEducation;
        public ComboBox cboEducationLevel;
        private Label lblEducation;
        private Panel pnlOccupation;
        public ComboBox cboOccupation;
        private Label lblOccupation;
        private Panel pnlMilitaryDiscount;
        public CheckBox chkMilitaryDiscount;
        private Panel pnlApplicantInformation;
        private Panel pnlPhoneNumber;
        public TextBox txtPhoneNumber;
        private Label lblPhomerNumber;
        private Panel pnlPhoneNumberaAlt;
        public TextBox txtPhoneNumberAlt;
        private Label lblPhoneNumberAlt;
        private Panel pnlPhoneCell;
        public TextBox txtPhoneCell;
        private Label lblPhoneCell;
        private Panel pnlEmailAddress;
        public TextBox txtEmailAddress;
        private Label lblEmailAddress;
        private Panel pnlMailingAddress;
        private Label lblMailingAddress;
        public TextBox txtMailingAddress;
        private Panel pnlMailingAddress2;
        public TextBox txtMailingAddress2;
        private Label lblMailingAddress2;
        private Panel pnlMailingCity;
        private Label lblMailingCity;
        public TextBox txtMailingCity;
        private Panel pnlMailingState;
        private Panel pnlMailingZip;
        public ComboBox cboMailingState;
        private Label lblMailingState;
        private Label lblMailingZip;
        public TextBox txtMailingZip;
        /// <summary>
        /// A FlowLayoutPanel places its children in the order of its Controls collection, following
        /// FlowDirection and WrapContents. A child whose Visible is false takes no space, so hiding
        /// a panel here closes the gap instead of leaving a hole.
        /// </summary>
        private FlowLayoutPanel flpKitchens;
        private Panel pnlKitchensBathsGarages;
        private Label lblKitchBathGarage;
        private Panel pnlKitchenCount;
        private Panel pnlFullBathCount;
        public Label lblFullBathType;
        private Panel pnlHalfBathCount;
        public Label lblHalfBathType;
        public Label lblHalfBathCount;
        /// <summary>
        /// Same flow rules as flpKitchens: the Controls order sets the placement, and hidden
        /// children take no room.
        /// </summary>
        private FlowLayoutPanel flpClimateControl;
        private Panel pnlClimateControl;
        private Label lblClimateControl;
        private Panel pnlCentralHeatAir;
        private Panel pnlFireplaces;
        /// <summary>
        /// Same flow rules as flpKitchens.
        /// </summary>
        private FlowLayoutPanel flpPorches;
        private Panel pnlPorches;
        private Label lblPorchesDecksPatio;
        private Panel pnlPorchDeckPatio;
        private Label lblPorchDeckPatio;
        private ComboBox cboPorchDeckPatio;
        private Panel pnlPorchDeckPatiosSquareFeet;
        private Label lblPorchDeckPatioSquareFeet;
        /// <summary>
        /// Square footage arrives as text, with the same parsing cases as txtYearBuilt. An empty
        /// box has to be given a meaning before it is used as a number.
        /// </summary>
        private TextBox txtPorchDeckPatioSquareFeet;
        private Panel pnlPorchDeckPatioModifier;
        private Button btnAddPorchDeckPatio;
        /// <summary>
        /// Same flow rules as flpKitchens.
        /// </summary>
        private FlowLayoutPanel flpFlooring;
        private Panel pnlFlooring;
        private Label lblFlooring;
        private Panel pnlFlooringCarpet;
        private Panel pnlFlooringHardwood;
        private Panel pnlFlooringTile;
        private Panel pnlFlooringVinyl;
        private Panel pnlFlooringMarble;
        private Panel pnlFlooringLaminate;
        private Panel pnlFlooringTotal;
        private GroupBox gbxAvailablePropertyCarriers;
        /// <summary>
        /// Public status text. TextBox.AppendText adds at the end and scrolls to the caret, while
        /// assigning Text replaces everything. A write from a worker thread has to go through
        /// Invoke, as for the quote grids.
        /// </summary>
        public TextBox txtQRStatus;
        /// <summary>
        /// CheckedItems is updated only after the ItemCheck event returns. Inside an ItemCheck
        /// handler, the new state of the item being toggled must therefore be read from the event's
        /// NewValue, not from CheckedItems or CheckedIndices.
        /// </summary>
        public CheckedListBox clbAvailablePropertyCarriers;
        private Button btnCancelQuoting;
        private Button btnExecuteProperty;
        private Button btnNextSite;
        private FlowLayoutPanel flpQuality;
        private Panel pnlQuality;
        private Label lblQualityDetails;
        private Panel pnlQualityGrade;
        public ComboBox cboWallHeight;
        public Label lblWallHeight;
        private Label lblQualityGrade;
        private Panel pnlWallHeight;
        private Panel pnlFoundationShape;
        private Label lblFoundationShape;
        private Button btnViewHome;
        private FlowLayoutPanel flpApplicantInfo;
        private FlowLayoutPanel flpContactInfo;
        private GroupBox groupBox7;
        /// <summary>
        /// A ListBox shows each item's ToString() unless DisplayMember names a property. Once
        /// DataSource is set, changing Items directly throws ArgumentException.
        /// </summary>
        private ListBox lstWebLeads;
        private GroupBox gbQuotes;
        private Label lblLoading;
        private ComboBox cboLeadType;
        private Panel pnlExecute;
        private ToolStripMenuItem setColorsToolStripMenuItem;
        private ToolStripMenuItem separatorBarsToolStripMenuItem;
        private ToolStripMenuItem clientBackgroundToolStripMenuItem;
        private ToolStripMenuItem clientForegroundToolStripMenuItem;
        private GroupBox gbSelectedSites;
        /// <summary>
        /// Its Items order is its display order. Reordering entries means changing Items itself, by
        /// removing an item and inserting it again at the new index.
        /// </summary>
        private ListBox lstSelectedSites;
        private Panel pnlSelectPropertyCarrierMacros;
        private GroupBox gbxMovePropertyCarrierMacroos;
        /// <summary>
        /// Moving a list entry up means Remove followed by Insert at index - 1, so the entry at
        /// index 2 ends at index 1. Index 0 cannot move up, and -1 means nothing is selected, so
        /// both cases must be checked first. SelectedIndex must also be set again, or the moved
        /// entry loses its selection.
        /// </summary>
        private Button btnSiteUp;
        /// <summary>
        /// The downward move mirrors btnSiteUp: Insert at index + 1. The last entry, at Count - 1,
        /// cannot move further down.
        /// </summary>
        private Button btnSiteDown;
        private ToolStripMenuItem mnuImportSemcat;
        /// <summary>
        /// txtSeachLastName_KeyDown calls this button's click handler directly, passing the text
        /// box as sender and the KeyEventArgs as e. That handler must therefore not assume that
        /// sender is this button or that e came from a click.
        /// </summary>
        private Button btnSearchLastName;
        /// <summary>
        /// txtSeachLastName_KeyDown catches Enter and sets SuppressKeyPress, so the key never
        /// reaches the box as a KeyPress. Without that, a single-line TextBox would sound the
        /// default beep on Enter. All other keys pass through untouched.
        /// </summary>
        private TextBox txtSeachLastName;
        private Label lblLastName;
        private ToolStripMenuItem mnuImportQRF;
        private ToolStripMenuItem mnuAllRisks;
        private ToolStripMenuItem mnuAmericanIntegrity;
        private ToolStripMenuItem mnuAmericanHome;
        private ToolStripMenuItem mnuAmericanTraditions;
        private ToolStripMenuItem mnuAmericanModern;
        private ToolStripMenuItem mnuCabrillo;
        private ToolStripMenuItem mnuFloridaFamily;
        private ToolStripMenuItem mnuFloridaPeninsula;
        private ToolStripMenuItem mnuFrontline;
        private ToolStripMenuItem mnuHomeownersChoice;
        private ToolStripMenuItem mnuHomeownersofAmerica;
        private ToolStripMenuItem mnuOlympus;
        private ToolStripMenuItem mnuProgressiveHome;
        private ToolStripMenuItem mnuSecurityFirst;
        private ToolStripMenuItem mnuTowerHill;
        private ToolStripMenuItem mnuUniversalNorthAmerica;
        private ToolStripMenuItem mnuUniversalPC;
        private Panel pnlEntityType;
        private Label lblEntityType;
        public ComboBox cboEntityType;
        private FlowLayoutPanel flpCoApp;
        private Panel pnlCoApplicantInformation;
        private Label lblCoAppInformation;
        private Panel pnlCoApplicantNameFirst;
        public TextBox txtCoApplicantNameFirst;
        private Label lblCoApplicantNameFirst;
        private Panel pnlCoApplicantNameMiddle;
        public TextBox txtCoApplicantNameMiddle;
        private Label lblCoApplicantNameMiddle;
        private Panel pnlCoApplicantNameLast;
        public TextBox txtCoApplicantNameLast;
        private Label lblCoApplicantNameLast;
        private Panel pnlCoApplicantDateOfBirth;
        /// <summary>
        /// Free-text date, with the same empty and unparsable cases as txtDateOfBirth.
        /// </summary>
        public TextBox txtCoApplicantDateOfBirth;
        private Label lblCoApplicantDateOfBirth;
        private Panel pnlCoApplicantMaritalStatus;
        public ComboBox cboCoApplicantMaritalStatus;
        private Label lblCoApplicantMaritalStatus;
        private Panel pnlCoApplicantEducation;
        public ComboBox cboCoApplicantEducation;
        private Label lblCoApplicantEducation;
        private Panel pnlCoApplicantOccupation;
        public ComboBox cboCoApplicantOccupation;
        private Label lblCoApplicantOccupation;
        private Panel pnlCoApplicantMilitaryDiscount;
        public CheckBox chkCoApplicantMilitaryDiscount;
        /// <summary>
        /// Groups the quick-view labels. Setting a GroupBox's Enabled or Visible to false carries
        /// over to every child inside it.
        /// </summary>
        private GroupBox gbxQuickView;
        private Label lblQuickViewFormType;
        private Label lblQuickViewEmail;
        private Label lblQuickViewPhoneNumber;
        private Label lblQuickViewName;
        private ToolStripMenuItem mnuGeoVera;
        private GroupBox gbStatus;
        private Button btnAddReminder;
        private Label lblAssigned;
        private ToolStripMenuItem mnuView;
        private ToolStripMenuItem mnuViewReminders;
        private ToolStripMenuItem mnuDuplicateClient;
        public Label lblKitchenCount;
        /// <summary>
        /// Value is a decimal and must lie between Minimum and Maximum. Assigning a value outside
        /// that range throws ArgumentOutOfRangeException, so a value coming from elsewhere has to
        /// be clamped before it is set.
        /// </summary>
        public NumericUpDown numKitchen1Count;
        private ToolStripMenuItem mnuPeoplesTrust;
        private Label lblFlooringTotalRequirement;
        private CheckBox chkPorchDeckPatioDeleteAll;
        private Button btnVerifyMailingAddress;
        private Button btnSaveLead;
        private Label lblRefresh;
        private ToolStripMenuItem mnuAtoK;
        private ToolStripMenuItem mnuLtoZ;
        private ToolStripMenuItem mnuSouthernOak;
        private ToolStripMenuItem mnuSpinnaker;
        private Panel pnlBottom;
        private Panel panelMain;
        private Panel pnlFlooringTerrazzo;
        private Label lblTerrazzoPercent;
        public TextBox txtFlooringTerrazzo;
        private TabPage tabPagePredictor;
        private Label lblPredictorMatches;
        /// <summary>
        /// Same UI-thread rule as dgvQuotes. While DataSource is set, Rows.Add throws
        /// InvalidOperationException, so this grid has to be filled either through binding or
        /// through Rows, not both.
        /// </summary>
        private DataGridView dgvPredictor;
        private GroupBox gbPredictorCriteria;
        /// <summary>
        /// A PictureBox cannot take focus and is skipped by Tab. An action hung on its Click can
        /// therefore be reached only with the mouse.
        /// </summary>
        private PictureBox pbPredictorZipCodeSave;
        /// <summary>
        /// Same mouse-only rule as pbPredictorZipCodeSave.
        /// </summary>
        private PictureBox pbPredictorSqftSave;
        /// <summary>
        /// A zip code held as free text, with the same parsing cases as txtYearBuilt. Parsing it as
        /// an int also drops leading zeros, so 02134 would become 2134.
        /// </summary>
        private TextBox txtPredictorZipCode;
        private Label lblPredictorZipCode;
        /// <summary>
        /// Same range rule as numKitchen1Count: setting Value outside Minimum..Maximum throws.
        /// </summary>
        private NumericUpDown numPredictorZipCode;
        private Label lblPredictorZipMatchFirst;
        private Label lblPredictorSqftPlusMinus;
        /// <summary>
        /// Same range rule as numKitchen1Count.
        /// </summary>
        private NumericUpDown numPredictorSqft;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtYearBuilt.
        /// </summary>
        private TextBox txtPredictorSqft;
        private Label lblPredictorSqft;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtYearBuilt. An empty box must not be read
        /// as year zero by accident.
        /// </summary>
        private TextBox txtPredictorYearBuilt;
        private Label lblPredictorYearBuilt;
        private Label lblPredictorCovPlusMinus;
        /// <summary>
        /// Same range rule as numKitchen1Count.
        /// </summary>
        private NumericUpDown numPredictorCoverage;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtCoverageA, including separators and
        /// currency symbols.
        /// </summary>
        private TextBox txtPredictorCoverage;
        private Label lblPredictorCoverage;
        private GroupBox gbPredictorAdditionalOptions;
        private CheckBox chkPredictorNoZeroPremiums;
        private Button btnPredictorSearch;
        private ComboBox cboPredictorConstruction;
        private Label lblPredictorConstructionType;
        private ComboBox cboPredictorFormType;
        private Label lblPredictorPolicyType;
        private Label lblPredictorMatchCount;
        private Label lblPredictorCoveragePercent;
        private ToolStripMenuItem mnuHeritageMajesco;
        private ToolStripMenuItem mnuHippo;
        private Panel pnlPredictor;
        private Panel pnlPredictorOptions;
        /// <summary>
        /// CheckedChanged fires only when the value actually changes. Setting Checked to the value
        /// it already has raises nothing, while a change made from code raises the event just as a
        /// click does.
        /// </summary>
        private CheckBox chkPauseBetweenQuotes;
        private FlowLayoutPanel flpAgencyIQ;
        private Panel pnlAgencyIQLeadId;
        public TextBox txtAgencyIQLeadId;
        private Label lblAgencyIQLeadId;
        private Panel pnlAgencyIQClientId;
        public TextBox txtAgencyIQClientId;
        private Label lblAgencyIQClientId;
        private ToolStripMenuItem mnuAutoUpdate;
        private Panel pnlAgencyIQPropertyId;
        public TextBox txtAgencyIQPropertyId;
        private Label lblAgencyIQPropertyId;
        private Panel pnlAgencyIQAutoPolicyId;
        public TextBox txtAgencyIQAutoPolicyId;
        private Label lblAgencyIQAutoPolicyId;
        /// <summary>
        /// Same CheckedChanged rule as chkPauseBetweenQuotes.
        /// </summary>
        private CheckBox chkShowAllCarriers;
        private Label lblFormTypeRestrictions;
        private Panel pnlFormTypeRestrictions;
        public CheckBox chkRCE;
        private ToolStripMenuItem mnuFromExcel;
        private Panel pnlEntityName;
        public TextBox txtEntityName;
        private Label lblEntityName;
        private GroupBox gbHandsFree;
        private Button btnHandsFreeRemove;
        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, and removing an item shifts every later
        /// index down by one. Code that deletes several entries by index should therefore work from
        /// the highest index to the lowest. For example, removing index 1 and then index 2 from
        /// five items actually removes the original items 1 and 3.
        /// </summary>
        private ListBox lstQueueLeads;
        private Button btnHandsFreeAdd;
        private Button btnStartHandsFree;
        private Label lblAltHandsFree;
        private ListBox lstCompleted;
        private ComboBox cboPredictorSpecificCarrier;
        private Label lblPredictorSpecificCarrier;
        /// <summary>
        /// Public list of entries, so outside code can add and remove them. The removal index rule
        /// shown at lstQueueLeads applies here too.
        /// </summary>
        public ListBox lstPorchDeckPatio;
        private ToolStripMenuItem mnuDisableNameAllUppercase;
        private ToolStripMenuItem mnuWebForms;
        private ToolStripMenuItem mnuExport;
        private ToolStripMenuItem mnuExportAllLeads;
        private Button btnAddAll;
        private Button btnRemoveAll;
        /// <summary>
        /// Public, so outside code can tick it. Setting Checked from code raises CheckedChanged
        /// just as a user click does, so a handler on it runs in both cases.
        /// </summary>
        public CheckBox chkMailingInternational;
        private Panel pnlMailingProvince;
        private Label lblMailingProvince;
        public TextBox txtMailingProvince;
        private Panel pnlMailingCountry;
        private Label lblMaillingCountry;
        /// <summary>
        /// Its Checked state is separate from the Checked state of chkShowAllCarriers. The two stay
        /// in step only if code copies one into the other.
        /// </summary>
        private ToolStripMenuItem mnuShowAllCarriers;
        private CheckBox chkPredictorOnlyMyCarriers;
        private TextBox txtPredictorPremium;
        private Label lblPredictorPremiumLessThan;
        /// <summary>
        /// Same range rule as tbQuoteHistory.
        /// </summary>
        private TrackBar trbPredictorRange;
        private Label lblPredictorTimeFrame;
        /// <summary>
        /// Public menu item, so outside code can show or hide it. With Visible set to false it
        /// stays hidden even when its parent menu opens.
        /// </summary>
        public ToolStripMenuItem mnuDebug;
        private ToolStripMenuItem mnuHelpOpenLogsFolder;
        /// <summary>
        /// Internal rather than public, so it is reachable from anywhere in this assembly but not
        /// from other assemblies.
        /// </summary>
        internal ComboBox cboFoundationShape;
        private Label lblPredictorResultsFound;
        private ToolStripMenuItem mnuOpenWebsiteAutoCarriers;
        private Panel pnlAllWebLeadsId;
        /// <summary>
        /// An id held as text, so any comparison is between strings: '007' and '7' do not match
        /// unless both are parsed first.
        /// </summary>
        public TextBox txtAllWebLeadsId;
        private Label lblAllWebLeadsId;
        public ComboBox cboQualityGrade;
        private ToolStripMenuItem mnuFileImportQRClientLead;
        /// <summary>
        /// Same mouse-only rule as pbPredictorZipCodeSave.
        /// </summary>
        private PictureBox pbPredictorCoverageSave;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem mnuFilePrintingPrintLead;
        private ToolStripMenuItem mnuSettingsSetColorsUseAlternateRequiredFieldColor;
        private ToolStripMenuItem mnuFileImportSemcatLeadFiles;
        internal CheckBox chkMyLeadsOnly;
        private ToolStripMenuItem mnuDefaultsAuto;
        private ToolStripMenuItem docxQuoteTemplateToolStripMenuItem;
        private ToolStripMenuItem outlookSignatureFilesToolStripMenuItem;
        private ToolStripMenuItem progressiveToolStripMenuItem;
        private ToolStripMenuItem safeCoToolStripMenuItem;
        private ToolStripMenuItem travelersToolStripMenuItem;
        private Button btnOpenFormHandsFree;
        private ToolStripMenuItem mnuEnableSaveGrouping;
        private ComboBox cboStatus;
        private PictureBox picEditStatus;
        private ToolStripMenuItem mnuFileExportQQSolutions;
        private ToolStripMenuItem mnuAtlasGeneral;
        private ToolStripMenuItem mnuLoadLeadsOnStartup;
        private ToolStripMenuItem mnuExportToHawksoft;
        private Label lblStatus;
        /// <summary>
        /// Events arrive on thread-pool threads unless SynchronizingObject is set to a control, so
        /// a handler that updates this form must marshal back to the UI thread. Nothing is raised
        /// until EnableRaisingEvents is true. One save by another program can raise Changed more
        /// than once, so handlers must tolerate repeated events and files that are still locked.
        /// </summary>
        internal FileSystemWatcher fswHawksoft;
        /// <summary>
        /// Same threading and repeated-event rules as fswHawksoft.
        /// </summary>
        internal FileSystemWatcher fswAMS360;
        internal CheckBox chkIEKiller;
        /// <summary>
        /// Written out in full because both System.Threading and System.Windows.Forms are imported
        /// and each declares a Timer, so a bare Timer would be ambiguous and would not compile.
        /// This timer raises Tick on the UI thread, so its handler may touch controls directly.
        /// Tick is not raised while that thread is busy, though, and a slow handler freezes the
        /// whole window.
        /// </summary>
        internal System.Windows.Forms.Timer timerRemoteQuote;
        private Button btnSendToBot;
        private ToolStripMenuItem mnuBotManager;
        /// <summary>
        /// A label whose Text is set from timerRemoteQuote's Tick handler needs no marshaling,
        /// because that timer ticks on the UI thread. A write from any other thread does need it.
        /// </summary>
        private Label lblRemoteQuoteStatus;
        private Panel pnlRunQuotes;
        internal Label lblQuickViewPropertyId;
        internal Label lblQuickViewClientId;
        private ToolStripMenuItem mnuOpenWebsiteAutoCarriersAutoOwners;
        private ToolStripMenuItem mnuDairyland;
        private ToolStripMenuItem MercuryToolStripMenuItem;
        private ToolStripMenuItem mnuSafepoint;
        private ToolStripMenuItem mnuOpenWebsiteAutoCarriersHartford;
        private Button btnDeleteAllQuotes;
        private ToolStripMenuItem updatesToolStripMenuItem;
        private ToolStripMenuItem mnuQuickLinks;
        private ToolStripMenuItem mnuQuickLinksHome;
        private ToolStripMenuItem mnuQuickLinksAuto;
        private ToolStripMenuItem mnuQuickLinksCounty;
        private ToolStripMenuItem mnuQuickLinksSpecialty;
        private ToolStripMenuItem mnuQuickLinksHomeAtoM;
        private ToolStripMenuItem mnuQuickLinksHomeNtoZ;
        private ToolStripMenuItem mnuQuickLinksCountyAtoE;
        private ToolStripMenuItem mnuQuickLinksCountyFtoJ;
        /// <summary>
        /// Its click handler shows FormQuickLinksManager modally, centred on this form, and
        /// disposes it through using. Only after that does it fetch QRGlobals.QuickLinkList for
        /// QRGlobals.agency.QRId and call BuildQuickLinks. The handler ignores the dialog's result,
        /// so the list is fetched and the menus rebuilt even when the user closes the manager
        /// without changes.
        /// </summary>
        private ToolStripMenuItem mnuQuickLinksManager;
        private ToolStripMenuItem mnuQuickLinksOther;
        private ToolStripMenuItem mnuQuickLinksAutoAtoM;
        private ToolStripMenuItem mnuQuickLinksAutoNtoZ;
        private ToolStripMenuItem mnuQuickLinksSpecialtyAtoM;
        private ToolStripMenuItem mnuQuickLinksSpecialtyNtoZ;
        private ToolStripMenuItem mnuQuickLinksOtherAtoM;
        private ToolStripMenuItem mnuQuickLinksOtherNtoZ;
        private ToolStripMenuItem mnuQuickLinksCountyKtoO;
        private ToolStripMenuItem mnuQuickLinksCountyPtoZ;
        private ToolStripMenuItem mnuQuickLinksFlood;
        private ToolStripMenuItem mnuStillwater;
        internal CheckBox chkUseRCEforAll;
        private ToolStripMenuItem mnuImportFromFMAPWebsite;
        /// <summary>
        /// Same threading and repeated-event rules as fswHawksoft. Unlike the other two watchers,
        /// this one is private to the form.
        /// </summary>
        private FileSystemWatcher fswApplied;
        private Panel pnlCreditPermission;
        private Label lblCreditPermission;
        private Panel pnlPreviousAddress;
        private ToolStripMenuItem mnuEdison;
        internal ComboBox cboCreditPermission;
        private ToolStripMenuItem mnuCentauri;
        private Panel pnlAssumedCreditScore;
        private Label lblAssumedCreditScore;
        internal ComboBox cboAssumedCreditScore;
        private Panel pnlPeak;
        private Label lblPeakLeadSource;
        private Label lblPeakAddress;
        private Label lblPeakAssignedTo;
        private Label lblPeakFormType;
        private Label lblPeakCoverageA;
        private Label lblPeakZipCode;
        private Label lblPeakYearBuilt;
        private Label lblPeakName;
        private ToolStripMenuItem noUpdatePromptToolStripMenuItem1;
        private ToolStripMenuItem mnuSettingsChecker;
        private ToolStripMenuItem mnuCitizensPolicyCenter;
        private ToolStripMenuItem mnuCitizens;
        private ToolStripMenuItem mnuColumbiaLloyds;
        private Panel pnlCoApplicantGender;
        public ComboBox cboCoApplicantGender;
        private Label lblCoApplicantGender;
        private Panel pnlGender;
        public ComboBox cboGender;
        private Label lblGender;
        private ToolStripMenuItem checkFirewallToolStripMenuItem;
        private ToolStripMenuItem gregsTestAreaToolStripMenuItem;
        private Panel pnlRCEStyle;
        internal ComboBox cboRCEStyle;
        private Label lblHomeStyle;
        internal CheckBox chkPreviousAddress;
        /// <summary>
        /// A LinkLabel reports activation of its link through LinkClicked. That event is raised for
        /// both mouse and keyboard use, so it is the event to handle for the link's action.
        /// </summary>
        private LinkLabel lblAddPrevAddress;
        private ToolStripMenuItem mnuTestProgrammer;
        private ToolStripMenuItem mnuTestRichard;
        private ToolStripMenuItem mnuNationalGeneral;
        private TabPage tabPageFlood;
        private Panel pnlFlood;
        private Panel pnlFloodZoneFlood;
        private Label lblFloodZoneFlood;
        private Panel pnlFloodDeductible;
        private Label lblFloodDeductible;
        private Panel pnlMapPanelSuffix;
        private Label lblMapPanelSuffix;
        private Panel pnlMapPanel;
        private Label lblMapPanel;
        private Panel pnlCommunityDesc;
        private Label lblCommunityDesc;
        private Panel pnlCommunityNumber;
        private Label lblCommunityNumber;
        private GroupBox gbFloodDetermination;
        private Label lblFloodId;
        internal ComboBox cboFloodDeductible;
        internal ComboBox cboMapPanelSuffix;
        internal TextBox txtCommunityDesc;
        internal TextBox txtCommunityNumber;
        /// <summary>
        /// Rows and cells of this grid may only be changed on the UI thread. A worker that adds
        /// quote rows must go through Invoke.
        /// </summary>
        public DataGridView dgvQuotes;
        internal TextBox txtMapPanel;
        private Panel pnlFloodDiagram;
        private ComboBox cboDiagram;
        private Label lblDiagram;
        private Panel pnlFloodPhotographDate;
        private TextBox txtPhotographDate;
        private Label lblFloodPhotographDate;
        private Panel pnlFloodCertDate;
        private TextBox txtElevationCertDate;
        private Label lblFloodCertDate;
        private CheckBox chkNoZeroPremiumsPrint;
        private ComboBox cboAssigned;
        private GroupBox gbSelectedSitesFlood;
        private ListBox lstSelectedSitesFlood;
        private GroupBox gbFloodQuotingSites;
        private Button btnCancelFlood;
        private TextBox txtStatusFlood;
        private Label lblFloodStatus;
        /// <summary>
        /// Same ItemCheck timing rule as clbAvailablePropertyCarriers.
        /// </summary>
        private CheckedListBox clbFloodAvailableCarriers;
        private PictureBox picEditSource;
        private ComboBox cboSource;
        private Label lblSource;
        private ToolStripMenuItem mnuShowAllAutoCarriers;
        private ToolStripMenuItem mnuAutoLogin;
        private ToolStripMenuItem mnuSafeco;
        private CheckBox chkRunCarriersRCEQuoteBot;
        /// <summary>
        /// Same range rule as numKitchen1Count.
        /// </summary>
        private NumericUpDown numPredictorYearBuilt;
        private Label lblPredictorYearBuiltPlusMinus;
        private PictureBox pbPredictorYearBuiltSave;
        private ToolStripMenuItem mnuHelpBookAppointment;
        private Panel pnlSiteAccess;
        private Panel pnlRCEResults;
        private GroupBox gbRCEResults;
        private Button btnDeleteRCE;
        private Button btnAddRCE;
        /// <summary>
        /// Same UI-thread rule as dgvQuotes. Its three text columns are RCECarrier, RCEAmount and
        /// RCEDate.
        /// </summary>
        private DataGridView dgvRCE;
        private Label lblSiteAccess;
        private ComboBox cboSiteAccess;
        private Button btnExecuteFlood;
        private Panel pnlQuoteBotCarriers;
        private Button btnSaveQuoteBotCarrierList;
        private Button btnQuoteBotLoadCarrierList;
        private ToolStripMenuItem mnuPreflightDefaults;
        private Panel pnlPolicyType;
        private ComboBox cboFloodPolicyType;
        private Label lblFloodPolicyType;
        private Panel pnlFloodLosses;
        private Panel pnlWaitingPeriod;
        internal ComboBox cboWaitingPeriod;
        private Label lblFloodWaitingPeriod;
        private ComboBox cboPriorFloodLoss;
        private Label lblFloodLoss;
        private ToolStripMenuItem mnuOpenWebsiteFloodCarriers;
        private ToolStripMenuItem mnuOpenWebsiteASIFlood;
        private ToolStripMenuItem mnuOpenWebsiteFloodPro;
        private ToolStripMenuItem mnuOpenWebsiteMirabexFlood;
        private ToolStripMenuItem mnuShowAllFloodCarriers;
        private ToolStripMenuItem mnuExportToBlitz;
        /// <summary>
        /// Same LinkClicked rule as lblAddPrevAddress.
        /// </summary>
        private LinkLabel lnkAdvancedSearch;
        private ToolStripMenuItem mnuAutoOwners;
        private Panel pnlIndustry;
        public ComboBox cboIndustry;
        private Label lblIndustry;
        private Panel pnlCoApplicantIndustry;
        public ComboBox cboCoApplicantIndustry;
        private Label lblCoApplicantIndustry;
        private ToolStripMenuItem mnuForemostStar;
        private ToolStripMenuItem GainscoToolStripMenuItem;
        private Panel pnlMailingCounty;
        private Label lblMailingCounty;
        private Button btnGetMailingCounty;
        private ToolStripMenuItem mnuHelpOpenXMLFolder;
        private TabPage tabPageUnderwriting;
        private Panel pnlUGInsured;
        private Panel pnlUGInsuredHeader;
        private Label lblUGInsuredHeader;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtYearBuilt.
        /// </summary>
        private TextBox txtUGBankruptcyYears;
        private Label lblUGBankruptcyYears;
        private CheckBox chkUGConviction;
        private CheckBox chkUGInsuranceCanceled;
        private CheckBox chkUGBankruptcy;
        private Panel pnlUGLocation;
        private Panel pnlUGLocationHeader;
        private Label lblUQLocationHeader;
        private CheckBox chkUGNearIndustrial;
        private CheckBox chkUGNotVisible;
        private CheckBox chkUGMoreThan5Acres;
        private CheckBox chkUGOverEarthquake;
        private CheckBox chkUGOnCliff;
        private Panel pnlUGConstructionHeader;
        private Label lblUGConstruction;
        private Panel pnlUGConstruction;
        private CheckBox chkUGFoundationSecured;
        private CheckBox chkUGGargageConverted;
        private CheckBox chkUGPropertyConverted;
        private CheckBox chkUGExistingDamage;
        private CheckBox chkUGWaterHeaterSecured;
        private CheckBox chkUGCrippleWallBraced;
        private CheckBox chkUGCrippleWalls;
        private Panel pnlUGMisc;
        private Panel pnlUGAnimals;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtYearBuilt. An empty box has to be told
        /// apart from a real zero.
        /// </summary>
        private TextBox txtUGElectricAmps;
        private Label lblUGAmps;
        private CheckBox chkUGCircuitBreakerType;
        private CheckBox chkUGOilStorageTank;
        private Panel pnlUGAnimalHeader;
        private Label lblUGAnimals;
        private CheckBox chkUGFireViolations;
        private Panel pnlUGMiscHeader;
        private Label lblUGMiscGHeader;
        private CheckBox chkUGAbandonedVehicle;
        private CheckBox chkUGRoommatesBoarders;
        private CheckBox chkUGDomesticEmployee;
        private CheckBox chkUGSinkholeActivity;
        private Panel pnlUGDogBreed;
        private Button btnRemoveDogBreed;
        private Button btnAddDogBreed;
        private Label lblDogBreeds;
        private CheckBox chkThisDogHasBitten;
        private Label lblExoticAnimalDesc;
        private Label lblFarmAnimalDesc;
        private CheckBox chkUGSkateboardRamp;
        internal CheckBox chkUGFarmAnimals;
        internal CheckBox chkUGExoticAnimals;
        internal TextBox txtExoticAnimalDesc;
        internal TextBox txtFarmAnimalDesc;
        private CheckBox chkUGRented;
        /// <summary>
        /// Internal, so any class in this assembly can read or change its selection. The Text rule
        /// from cboBathCount2 applies when it is set from code.
        /// </summary>
        internal ComboBox cboDogBreeds;
        /// <summary>
        /// Internal list, with the same removal index rule as lstQueueLeads.
        /// </summary>
        internal ListBox lstDogBreeds;
        internal CheckBox chkUGViciousDog;
        internal CheckBox chkUGDogWithBiteHistory;
        private ToolStripMenuItem mnuCarrierTesting;
        private Panel pnlAMSInsured;
        private Label lblAMSInsured;
        private Panel pnlAMSInsured2;
        private Label lblAMSInsured2;
        private Panel pnlAMSInsQuote;
        private Label lblAMSInsQuote;
        internal TextBox txtAMSInsured;
        internal TextBox txtAMSInsured2;
        internal TextBox txtAMSInsQuote;
        private ToolStripMenuItem mnuDuplicateLead;
        private Panel pnlCoApplicantRelationship;
        private Label lblCoApplicantRelationship;
        private Panel pnlUnderwritingHide;
        private Label lblUnderwritingHide;
        private CheckBox chkUGOverWater;
        private CheckBox chkUGForSale;
        private CheckBox chkUGForeclosure;
        internal ComboBox cboCoApplicantRelationship;
        private Panel pnlGarages;
        private ComboBox cboGarageType;
        private Label lblGarageSqFt;
        private Label lblGarageType;
        /// <summary>
        /// Square footage as text, with the same parsing cases as txtYearBuilt.
        /// </summary>
        private TextBox txtGarageSqFt;
        private Button btnRemoveGarage;
        private Button btnAddGarage;
        internal ListBox lstGarages;
        private ComboBox cboGarageCapacity;
        /// <summary>
        /// A ListBox stores object references. An object added here while it is still in lstGarages
        /// sits in both lists until it is removed from one of them.
        /// </summary>
        internal ListBox lstGaragesDelete;
        private ToolStripMenuItem mnuOpenWebsiteAMS;
        private ToolStripMenuItem mnuOpenWebsiteAgencyMatrix;
        private ToolStripMenuItem mnuExportToQRF;
        private ToolStripMenuItem disableMyLeadsOnlyToolStripMenuItem;
        /// <summary>
        /// Fully qualified for the same reason as timerRemoteQuote. Enabled is false until set, so
        /// nothing ticks until the timer is started.
        /// </summary>
        private System.Windows.Forms.Timer timerCheckUpdates;
        private ToolStripMenuItem mnuSageSure;
        private ToolStripMenuItem mnuTravelers;
        private ToolStripMenuItem mnuTrue;
        private ToolStripMenuItem mnuTypTap;
        internal CheckBox chkUGUnoccupied8Weeks;
        private ToolStripMenuItem mnuMercury;
        private ToolStripMenuItem mnuMountBeacon;
        private ToolStripMenuItem mnuAlliedTrust;
        private ToolStripMenuItem mnuAllstate;
        private ToolStripMenuItem mnuHelpTraining;
        private ToolStripMenuItem mnuAgencyMatrixExport;
        private ToolStripMenuItem mnuWellington;
        private ToolStripMenuItem supportScreencastToolStripMenuItem;
        private Panel pnlNotesAndSystem;
        private Panel pnlUpdate;
        private Label label153;
        private Button btnUpdateQuoteRush;
        private Panel pnlBrowserVersion;
        private Label lblWinVer;
        private GroupBox gbxOverviewNotes;
        /// <summary>
        /// TextBox.MaxLength defaults to 32767 characters and limits only typing. Assigning Text
        /// from code is not cut to that length.
        /// </summary>
        internal TextBox txtOverviewNotes;
        private ToolStripMenuItem mnuOpenWebsiteAmericanTraditionsTorrent;
        private ToolStripMenuItem mnuOpenWebsiteBankersTorrent;
        private ToolStripMenuItem mnuOpenWebsiteCentauriTorrent;
        private ToolStripMenuItem mnuOpenWebsiteFloridaFamilyTorrent;
        private ToolStripMenuItem mnuOpenWebsiteFrontlineTorrent;
        private ToolStripMenuItem mnuOpenWebsiteTowerHillTorrent;
        private ToolStripMenuItem mnuOpenWebsiteUniversalNATorrent;
        private ToolStripMenuItem mnuOpenWebsiteTowerHillFlood;
        private ToolStripMenuItem mnuAmericanRisk;
        private ToolStripMenuItem mnuElements;
        private ToolStripMenuItem mnuHelpSupportTools;
        private ToolStripMenuItem mnuHelpSupportToolsOpenLogsFolder;
        private ToolStripMenuItem mnuHelpSupportToolsOpenXMLFileFolder;
        private ToolStripMenuItem mnuPacificSpecialty;
        private ToolStripMenuItem mnuQQCatalystImport;
        private ToolStripMenuItem mnuImportFromHawksoft;
        private ToolStripMenuItem mnuExportToHawksoftAuto;
        private ToolStripMenuItem mnuAgencyDefaults;
        private Label lblCarrierMsgExcluded;
        private Label lblCarrierMsg;
        private ToolStripMenuItem mnuNeptune;
        private Panel pnlNamePrefix;
        public ComboBox cboNamePrefix;
        private Label lblNamePrefix;
        private Panel pnlNameSuffix;
        public ComboBox cboNameSuffix;
        private Label lblNameSuffix;
        private Panel pnlCoApplicantNamePrefix;
        public ComboBox cboCoApplicantNamePrefix;
        private Label lblCoApplicantNamePrefix;
        private Panel pnlCoApplicantNameSuffix;
        public ComboBox cboCoApplicantNameSuffix;
        private Label lblCoApplicantNameSuffix;
        private ToolStripMenuItem mnuWesternWorld;
        private ToolStripMenuItem mnuOpenWebsiteNationalGeneralTorrent;
        private ToolStripMenuItem mnuOpenWebsiteAutoNationalGeneral;
        private ToolStripMenuItem mnuHelp_Support_Tools_IsAVirtualBot;
        internal ComboBox cboFloodZoneFlood;
        /// <summary>
        /// A TabControl keeps its own SelectedIndex. Selecting one of its pages does not select the
        /// tab of any outer TabControl that holds it.
        /// </summary>
        private TabControl tabControlFlood;
        private TabPage tabPageFloodPolicy;
        private TabPage tabPageRunQuotesFlood;
        private GroupBox gbFloodCoverages;
        private Panel pnlFloodElevationDiff;
        private Label lblFloodElevationDiff;
        private Label lblFloodCarrierType;
        private Panel pnlFloodCarrier;
        private Label lblFloodCarrier;
        private Panel pnlFloodExpirationDate;
        private Label lblFloodExpirationDate;
        private Panel pnlFloodContentsCoverage;
        private Label lblFloodContentsCoverage;
        private Panel pnlFloodBuildingCoverage;
        private Label lblFloodBuildingCoverage;
        private Label lblCoverageMsg;
        public CheckBox chkHaveFloodElevationCert;
        internal ComboBox cboFloodElevationDifference;
        internal ComboBox cboFloodCarrierType;
        internal ComboBox cboFloodCarrier;
        private ToolStripMenuItem mnuOlympusFlood;
        /// <summary>
        /// Free-text date, with the same empty and unparsable cases as txtDateOfBirth.
        /// </summary>
        internal TextBox txtFloodExpirationDate;
        private Button btnRestoreDeletedQuotes;
        private ToolStripMenuItem mnuQuickLinksCountyAtoB;
        private ToolStripMenuItem mnuQuickLinksCountyC;
        private ToolStripMenuItem mnuQuickLinksCountyDtoF;
        private ToolStripMenuItem mnuQuickLinksCountyGtoH;
        private ToolStripMenuItem mnuQuickLinksCountyItoK;
        private ToolStripMenuItem mnuQuickLinksCountyLtoM;
        private ToolStripMenuItem mnuQuickLinksCountyNtoR;
        private ToolStripMenuItem mnuQuickLinksCountyStoT;
        private ToolStripMenuItem mnuQuickLinksCountyUtoZ;
        private Label lblPeakCounty;
        internal ComboBox cboMailingCounty;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtCoverageA.
        /// </summary>
        internal TextBox txtFloodContentsCoverage;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtCoverageA.
        /// </summary>
        internal TextBox txtFloodBuildingCoverage;
        public CheckBox chkEPolicy;
        /// <summary>
        /// A TabPage has no working switch to hide its tab. It has to be removed from TabPages and
        /// inserted again, and a page that is not in TabPages when the form closes is not disposed
        /// with the form.
        /// </summary>
        public TabControl tabControlMain;
        private ToolStripMenuItem mnuCarrierDefaultsFlood;
        private ToolStripMenuItem mnuQuickLinksTakeouts;
        private ToolStripMenuItem mnuQuickLinksInspectors;
        private ToolStripMenuItem mnuQuickLinksMGA;
        private DataGridViewTextBoxColumn RCECarrier;
        /// <summary>
        /// If amounts are stored in this column as strings, sorting it orders them as text. For
        /// example, 950 lands after 1,200 because the character 9 sorts after 1.
        /// </summary>
        private DataGridViewTextBoxColumn RCEAmount;
        private DataGridViewTextBoxColumn RCEDate;
        /// <summary>
        /// Public, so outside code can select or reorder this page. The TabPages rule noted on
        /// tabControlMain applies to it.
        /// </summary>
        public TabPage tabPageProperty;
        private FlowLayoutPanel flpOptionalInfo;
        private FlowLayoutPanel flpEndorsements;
        public CheckBox chkEquipmentBreakdown;
        internal CheckBox chkFloodEndorsement;
        private CheckBox chkWaterDamageFoundation;
        private CheckBox chkIdentityTheft;
        private CheckBox chkIncreaseReplacementCostOnDwelling;
        public CheckBox chkOpenWaterExposure;
        private CheckBox chkOptionalPersonalInjuryCoverage;
        public CheckBox chkPersonalPropertyReplacementCost;
        public CheckBox chkRefrigeratedContets;
        public CheckBox chkSmokers;
        public CheckBox chkServiceLine;
        internal CheckBox chkSinkholeCoverage;
        private CheckBox chkWaterDamageExclusion;
        /// <summary>
        /// Same flow rules as flpKitchens.
        /// </summary>
        private FlowLayoutPanel flpEndorsementCoverages_1;
        private Panel pnlLawAndOrd;
        private ComboBox cboAdditionalLaw;
        private Label lblLawAndOrdinance;
        private Panel pnlEarthquake;
        private ComboBox cboEarthquakeDeductible;
        private Label lblEarthquake;
        private Panel pnlMoldFungi;
        internal ComboBox cboFungusMold;
        private Label lblFungusMold;
        private Panel pnlLossAssessment;
        internal ComboBox cboLossAssessment;
        private Label lblLossAssessment;
        private FlowLayoutPanel flpEndorsementCoverages_2;
        private Panel pnlAccreditedBuilder;
        public CheckBox chkAccreditedBuilder;
        private Panel pnlWaterBackup;
        internal ComboBox cboWaterBackupAmount;
        public CheckBox chkWaterBackup;
        private Panel pnlOptional;
        private Label lblOptionCoverageAndDiscounts;
        private FlowLayoutPanel flpSecurityInfo;
        private Panel pnlBurglarAlarm;
        public ComboBox cboBurglarAlarm;
        public Label lblBurglarAlarm;
        private Panel pnlFireAlarm;
        public ComboBox cboFireAlarm;
        public Label lblFireAlarm;
        private Panel pnlFireStation;
        public ComboBox cboFireStationDistance;
        public Label lblDistanceToStation;
        private Panel pnlHydrant;
        public ComboBox cboHydrantDistance;
        public Label lblDistanceToHydrant;
        private Panel pnlSprinkler;
        public ComboBox cboSprinklers;
        public Label lblSprinklerSystem;
        private Panel pnlGatedCommunity;
        public ComboBox cboGatedCommunity;
        public Label lblSecuredCommunity;
        private Panel pnlLastSecurity;
        public ComboBox cboBusinessOrDaycare;
        public Label lblBusinessPremises;
        private Panel pnlSubdivision;
        private CheckBox chkProtectedSubdivision;
        private Label lblSubdivision;
        internal TextBox txtSubdivision;
        private Panel pnlSecurity;
        public CheckBox chkDeadbolts;
        public CheckBox chkFireExtinguisher;
        private Panel pnlSecurityInformation;
        private Label lblSecurityInformation;
        private FlowLayoutPanel flpWindMitOtherStates;
        private Panel pnlOpeningProtectionTX;
        private ComboBox cboOpeningProtectionTX;
        private Label lblOpeningProtectionTX;
        private Panel pnlImpactResistantRoof;
        private ComboBox cboImpactResistantRoof;
        private Label lblImpactResistantRoof;
        private Panel pnlIBHS;
        private ComboBox cboIBHS;
        private Label lblIBHS;
        private Panel pnlWindMitOtherStates;
        private FlowLayoutPanel flpWindMitFL;
        private Button btnApplyWindMitDefaults;
        private Panel pnlRoofCovering;
        public ComboBox cboRoofCovering;
        public Label lblRoofCovering;
        private Panel pnlRoofDeckAttachment;
        public ComboBox cboRoofDeckAttachment;
        public Label lblRoofDeckAttachment;
        private Panel pnlRoofWallConnection;
        public ComboBox cboRoofWallConnection;
        public Label lblRoofWallConnection;
        private Panel pnlSWR;
        public ComboBox cboSecondaryWaterResistance;
        public Label lblSecondaryWaterResistance;
        private Panel pnlOpeningProtection;
        internal CheckBox chkOpeningProtectionA3;
        public ComboBox cboOpeningProtection;
        public Label lblOpeningProtectionFL;
        private Panel pnlTerrain;
        /// <summary>
        /// CheckWindpoolFL writes Results["Terrain"] here only when that key is present. The write
        /// goes through the Text rule from cboBathCount2, so a value not in Items may leave the
        /// selection unchanged.
        /// </summary>
        public ComboBox cboTerrain;
        public Label lblTerrain;
        private Panel pnlWindSpeed;
        /// <summary>
        /// CheckWindpoolFL fills this field last, from the WindSpeedDesign key. All seven copies
        /// run one after another on the UI thread inside the using block, after Success has been
        /// checked.
        /// </summary>
        public ComboBox cboWindSpeedDesign;
        public Label lblWindSpeed;
        private Panel pnlBuildingCode;
        public ComboBox cboBuildingCode;
        public Label lblBuildingCode;
        private Panel pnlInspectionCompany;
        private Label lblInspectionCompany;
        internal TextBox txtWindMitInspectionCompany;
        private Panel pnlInspectorName;
        internal TextBox txtInspectorName;
        private Label lblInspectorName;
        private Panel pnlInspectorNumber;
        internal TextBox txtInspectorLicenseNumber;
        private Label lblInspectorNumber;
        private Panel pnlLastWindMit;
        /// <summary>
        /// Free-text date, with the same empty and unparsable cases as txtDateOfBirth.
        /// </summary>
        internal TextBox txtWindMitigationInspectionDate;
        private Label lblInspectionDate;
        private Panel pnlWindMitFL;
        private Label lblWindMitChkDisclaimerFL;
        internal CheckBox chkHaveWindMitFormFL;
        private Label lblWindMitInformationFL;
        private FlowLayoutPanel flpCoverageInfo;
        private Panel pnlCoverageA;
        private CheckBox chkCovAFromClient;
        /// <summary>
        /// Same mouse-only rule as pbPredictorZipCodeSave.
        /// </summary>
        private PictureBox picCalcCovA;
        private Label lvlCoverageA;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtYearBuilt. A currency amount may also
        /// contain separators or a symbol, which plain int parsing rejects.
        /// </summary>
        public TextBox txtCoverageA;
        private Panel pnlCoverageB;
        public ComboBox cboCoverageBPercent;
        private Label lblCoverageB;
        public TextBox txtCoverageB;
        private Panel pnlCoverageC;
        public ComboBox cboCoverageCPercent;
        private Label lblCoverageC;
        public TextBox txtCoverageC;
        private Panel pnlCoverageD;
        public TextBox txtCoverageD;
        public ComboBox cboCoverageDPercent;
        private Label lblCoverageD;
        private Panel pnlCoverageE;
        public ComboBox cboCoverageE;
        private Label lblCoverageE;
        private Panel pnlCoverageF;
        public ComboBox cboCoverageF;
        private Label lblCoverageF;
        private Panel pnlHurricaneDeductible;
        public ComboBox cboHurricaneDeductible;
        private Label lblHurricaneDeductible;
        private Panel pnlNamedStormDeductible;
        public ComboBox cboNamedStormDeductible;
        private Label lblNamedStorm;
        private Panel pnlWindHailDeductible;
        internal ComboBox cboWindHailDeductible;
        private Label lblWindHail;
        private Panel pnlAllOtherPerils;
        public ComboBox cboAllOtherPerils;
        private Label lblAllOtherPerils;
        private Panel pnlPropertyCurrentlyInsured;
        public ComboBox cboPropertyCurrentlyInsured;
        public Label lblCurrentlyInsured;
        private Panel pnlPropertyLapses;
        public ComboBox cboAnyLapses;
        private Label lblAnyLapses;
        private Panel pnlPriorLiability;
        private Label lblPriorLiabilityProperty;
        internal ComboBox cboPropertyPriorLiabilityLimits;
        private Panel pnlCurrentOrPriorCarrier;
        public ComboBox cboCurrentCarrier;
        private Label lblCurrentCarrier;
        private Panel pnlCurrentPolicyNumber;
        public TextBox txtPropertyCurrentPolicyNumber;
        private Label lblCurrentPolicyNumber;
        private Panel pnlCurrentAnnualPremium;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtCoverageA.
        /// </summary>
        public TextBox txtCurrentAnnualPremium;
        private Label lnlCurrentPremium;
        private Panel pnlEffectiveDate;
        private Button btnPropertyEffectiveDateNow;
        /// <summary>
        /// Free-text date, with the same empty and unparsable cases as txtDateOfBirth.
        /// </summary>
        public TextBox txtPropertyEffectiveDate;
        private Label lblEffectiveDate;
        private Panel pnlCurrentPolicyExpirationDate;
        /// <summary>
        /// Free-text date, with the same empty and unparsable cases as txtDateOfBirth.
        /// </summary>
        public TextBox txtPropertyCurrentPolicyExpDate;
        private Label lblExpirationDate;
        private Panel pnlBillTo;
        internal ComboBox cboMortgage;
        private Label lblMortgage;
        internal ComboBox cboBillTo;
        private Label lblBillTo;
        private Panel pnlPreviousClaims;
        private Label lblPreviousClaims;
        internal ComboBox cboClaims;
        private Button btnEditClaims;
        private Panel pnlClaimNotes;
        private Label lblPropertyNotes;
        private TextBox txtClaims;
        private Panel pnlLuxuryItems;
        private ComboBox cboLuxuryItems;
        private Panel pnlCoverageInformation;
        private CheckBox chkPriorSinkholeActivity;
        private Label lblCoverageInformation;
        private FlowLayoutPanel flpUpdateInfo;
        private Panel pnlRoofYear;
        public ComboBox cboUpdateRoofType;
        public Label lblRoofUpdateType;
        /// <summary>
        /// Year as text, with the same parsing cases as txtYearBuilt.
        /// </summary>
        public TextBox txtRoofUpdateYear;
        public Label lblRoofUpdateYear;
        private Panel pnlPlumbing;
        public ComboBox cboPlumbingType;
        public TextBox txtPlumbingUpdateYear;
        public Label lblPlumbingUpdateYear;
        public Label lblPlumbingUpdateType;
        private Panel pnlElectrical;
        public ComboBox cboElectricalType;
        public TextBox txtElectricalYear;
        public Label lblElectricalUpdateYear;
        public Label lblElectricalUpdateType;
        private Panel pnlPrimaryHeatSource;
        public ComboBox cboPrimaryHeatSource;
        public TextBox txtHeatingUpdateYear;
        public Label lblPrimaryHeatSourceYear;
        public Label lblPrimaryHeatSourceType;
        private Panel pnlWaterHeater;
        internal ComboBox cboWaterHeaterLocation;
        private Label lblWaterHeaterLocation;
        internal TextBox txtWaterHeaterYear;
        private Label lblWaterHeaterYear;
        private FlowLayoutPanel flpConstructionInfo;
        private Panel pnlYearBuilt;
        private Label lblYearBuilt;
        /// <summary>
        /// The number arrives as text. int.Parse throws FormatException on an empty string or stray
        /// characters, so readers should use TryParse and decide what an empty box means.
        /// </summary>
        public TextBox txtYearBuilt;
        private Panel pnlStructureType;
        private Button btnEditMobileHomeDetails;
        public ComboBox cboStructureType;
        public Label lblStructureType;
        private Panel pnlFamilies;
        public ComboBox cboFamilies;
        public Label lblFamilies;
        private Panel pnlStories;
        public ComboBox cboStories;
        public Label lblStories;
        private Panel pnlFloor;
        /// <summary>
        /// Internal numeric text, with the same parsing cases as txtYearBuilt.
        /// </summary>
        internal TextBox txtFloor;
        public Label lblFloor;
        private Panel pnlUnitsInBuilding;
        internal TextBox txtUnitsInBuilding;
        private Label lblUnitsInBuilding;
        private Panel pnlSquareFeet;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtYearBuilt.
        /// </summary>
        public TextBox txtSquareFeet;
        private Label lblSquareFeet;
        private Panel pnlWallType;
        public Label lblWallType;
        public ComboBox cboConstructionType;
        private Panel pnlWallConstruction;
        public Label lblWallConstruction;
        public ComboBox cboConstruction;
        private Panel pnlMasonryConstruction;
        internal ComboBox cboMasonryConstruction;
        private Label lblMasonryConstruction;
        private Panel pnlFrameConstruction;
        internal ComboBox cboFrameConstruction;
        private Label lblFrameConstruction;
        private Panel pnlUnitsInFirewall;
        private Label lblUnitsInFirewall;
        public ComboBox cboUnitsInFirewall;
        private Panel pnlFoundation;
        public ComboBox cboBasementPercentFinished;
        public Label lblBasementPercentFinished;
        public Label lblFoundation;
        public ComboBox cboFoundation;
        private Button btnViewHomeRoof;
        private Button btnViewHomePool;
        private Button btnZillow;
        private Panel pnlRoofShape;
        internal ComboBox cboRoofHipPercent;
        private Label lblHipPercent;
        private CheckBox chkRoofFlat;
        private PictureBox pbRoofShape;
        public ComboBox cboRoofShape;
        public Label lblRoofShape;
        private Panel pnlRoofMaterial;
        public ComboBox cboRoofMaterial;
        public Label lblRoofMaterial;
        private Panel pnlPool;
        public ComboBox cboPoolType;
        public Label lblPoolType;
        private Panel pnlScreenedEnclosure;
        internal ComboBox cboScreenedCoverage;
        private Label lblScreenedEnclosureCoverage;
        private Label lblScreenedEnclosureSQFT;
        /// <summary>
        /// Square footage as text, with the same parsing cases as txtYearBuilt.
        /// </summary>
        public TextBox txtScreenedEnclosureSquareFeet;
        public CheckBox chkPoolScreenedEnclosure;
        private Panel pnlFenced;
        private CheckBox chkPoolDivingboardSlide;
        private CheckBox chkPoolFence;
        private Panel pnlHotTub;
        internal CheckBox chkJacuzzi;
        public CheckBox chkHotTub;
        private Panel pnlConstructionRenovation;
        private CheckBox chkUnderRenovation;
        private CheckBox chkUnderConstruction;
        private Panel pnlConstructionInformation;
        private Label lblConstructionInformation;
        private FlowLayoutPanel flpPropertyInfo;
        private Panel pnlPropertyAddress;
        /// <summary>
        /// CheckWindpoolSC reads this box's Text into HomeDetails.Address on the UI thread before
        /// its worker starts. Strings are immutable, so edits made here afterwards do not reach a
        /// check already running.
        /// </summary>
        public TextBox txtPropertyAddress;
        private Label lblPrpoertyAddress;
        private Panel pnlPropertyAddress2;
        /// <summary>
        /// Copied into HomeDetails.Address2 the same way. An empty box goes across as an empty
        /// string, since a TextBox's Text is never null.
        /// </summary>
        public TextBox txtPropertyAddress2;
        private Label lblPropertyAddress2;
        private Panel pnlPropertyCity;
        /// <summary>
        /// Copied into HomeDetails.City before CheckWindpoolSC starts its worker, in the same way
        /// as txtPropertyAddress.
        /// </summary>
        public TextBox txtPropertyCity;
        private Label lblPropertyCity;
        private Panel pnlPropertyState;
        /// <summary>
        /// CheckWindpoolSC sends this combo box's displayed Text, not its SelectedItem. In an
        /// editable style that can be text that matches no item.
        /// </summary>
        public ComboBox cboPropertyState;
        private Label lblPropertyState;
        private Panel pnlPropertyZip;
        /// <summary>
        /// CheckWindpoolSC passes this text through CF.GetNumbersOnly, and only the result's length
        /// decides what is sent. A result of 9 characters is cut to its first 5 with Substring(0,
        /// 5). A result of 5 or fewer characters is discarded, and the box's raw Text is sent as
        /// typed.
        /// </summary>
        public TextBox txtPropertyZip;
        private Label lblPropertyZip;
        private Button btnGetPropertyCounty;
        private Label lblPropertyCounty;
        /// <summary>
        /// Sent to HomeDetails.County as the displayed Text, with the same caveat as
        /// cboPropertyState.
        /// </summary>
        public ComboBox cboPropertyCounty;
        private Panel pnlWithInCityLimits;
        private CheckBox chkWithInCityLimits;
        private Panel pnlPropertyNewPurchase;
        public ComboBox cboPropertyNewPurchase;
        public Label lblNewPurchase;
        private Panel pnlPropertyPurchaseDate;
        private Label lblPurchaseDate;
        /// <summary>
        /// Free-text date, with the same empty and unparsable cases as txtDateOfBirth.
        /// </summary>
        public TextBox txtPropertyPurchaseDate;
        private Panel pnlDaysVacant;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtYearBuilt.
        /// </summary>
        private TextBox txtDaysVacant;
        private Label lblDaysVacant;
        private Panel pnlUsageType;
        public ComboBox cboUsageType;
        public Label lblUsageType;
        private Panel pnlRentalTerm;
        public ComboBox cboRentalTerm;
        private Label lblRentalTerm;
        private Panel pnlMonthsOccupied;
        public ComboBox cboPropertyMonthsOwnerOccupied;
        public Label lblMonthsOccupied;
        private Panel pnlPurchasePrice;
        private Label lblPurchasePrice;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtCoverageA.
        /// </summary>
        public TextBox txtPurchasePrice;
        private Panel pnlMilesToCoastGroup;
        private Panel pnlMilesToCoast;
        private Label lblMilesToCoast;
        /// <summary>
        /// Public text box. A worker thread that fills it in must marshal the write to the UI
        /// thread.
        /// </summary>
        public TextBox txtMilesToCoast;
        private Button btnDistanceToCoast;
        private Button btnGetPropertyDetails;
        private Panel pnlBCEG;
        /// <summary>
        /// CheckWindpoolFL writes the BCEG key here when it is present, under the Text rule from
        /// cboBathCount2.
        /// </summary>
        internal ComboBox cboBCEG;
        private Label lblBCEG;
        private Panel pnlTerritory;
        /// <summary>
        /// CheckWindpoolFL copies Results["Territory"] here unchanged. Unlike the combo boxes it
        /// fills, a TextBox shows any string it is given.
        /// </summary>
        public TextBox txtTerritory;
        private Label lblTerritory;
        private Panel pnlFloodZone;
        /// <summary>
        /// CheckWindpoolFL sets this from the FloodZone key, under the same Text rule. If the key
        /// is absent from the results, the zone already chosen stays.
        /// </summary>
        internal ComboBox cboFloodZone;
        public CheckBox chkActiveFloodPolicy;
        private Label lblFloodZone;
        private Panel pnlProtectionClass;
        /// <summary>
        /// CheckWindpoolFL fills this from Results["ProtectionClass"] by assigning Text, so a class
        /// missing from Items may leave the earlier selection showing.
        /// </summary>
        public ComboBox cboProtectionClass;
        public Label lblProtectionClass;
        private Panel pnlWindOnly;
        private Label lblWindOnly;
        /// <summary>
        /// CheckWindpoolFL writes Results["WindOnlyEligible"] here only if that key exists, so a
        /// missing key leaves the old value. After a successful lookup it sets
        /// QRGlobals.LeadChanged to true even when no key matched. When Success is false, nothing
        /// on the form changes and the user sees an information box.
        /// </summary>
        internal ComboBox cboWindOnlyEligible;
        /// <summary>
        /// Both wind pool methods disable this button while they run. CheckWindpoolFL turns it back
        /// on in its finally block, so it is re-enabled even after the early return on a failed
        /// lookup or an exception logged under "CheckWindpoolFL: ". CheckWindpoolSC keeps it
        /// disabled while it polls every 100 ms with Application.DoEvents, until its STA worker
        /// ends or HomeDetails reports Finished or Error. The rest of the window stays live during
        /// that wait, so other handlers can run in between.
        /// </summary>
        private Button btnCheckWindpool;
        private Panel pnlPropertyInformation;
        private CheckBox chkPropertySameAsMailing;
        private Label lblPropertyInformation;
        private FlowLayoutPanel flpPolicyType;
        private Panel pnlFormType;
        private Label lblFormTypeTitle;
        /// <summary>
        /// Public, so outside code can change the form type. SelectedIndexChanged fires when code
        /// changes the selection as well as when the user does.
        /// </summary>
        public ComboBox cboFormType;
        private Button btnApplyDefaultsCoverages;
        private Panel pnl4PointInspection;
        private Label lbl4PointInspection;
        private Label lblQuoteHistorySlider;
        private ToolStripMenuItem mnuFileExportToZohoNew;
        private Panel pnlZoho_Id;
        public TextBox txtZoho_Id;
        private Label lblZoho_Id;
        private ToolStripMenuItem mnuOpenWebSiteCRM;
        private Panel pnlInspectionDateTX;
        internal TextBox txtWindMitigationInspectionDateTX;
        private Label lblInspectionDateTX;
        private ToolStripMenuItem mnuHelpOpenJsonFile;
        public CheckBox chkASIProgressiveAutoDiscount;
        private Panel pnlBuildingCodeDiscount;
        private ComboBox cboBuildingCodeDiscount;
        private Label lblBuildingCodeDiscount;
        private Button btnVerifyPropertyAddress;
        private Panel pnlWoodStoves;
        public ComboBox cboStoves;
        public CheckBox chkWoodBurningStove;
        private CheckBox chkTheftVandalism;
        private ToolStripMenuItem mnuOpenWebsiteSafepointTorrent;
        private ToolStripMenuItem mnuSetQRID;
        private Panel pnlYearsWithCurrentCarrier;
        public ComboBox cboYearsWithCurrentCarrier;
        private Label lblYearsWithCurrentCarrier;
        private ToolStripMenuItem mnuPrintHomeQuotes;
        private ToolStripMenuItem mnuPrintHomePDFSummary;
        private ToolStripMenuItem mnuPrintHomePDFDetails;
        private ToolStripMenuItem mnuPrintHomeWordDocSummary;
        private ToolStripMenuItem mnuPrintHomeHTMLDetails;
        private ToolStripMenuItem mnuPrintAutoQuotes;
        private ToolStripMenuItem mnuPrintAutoQuotesPDF;
        private ToolStripMenuItem mnuPrintAutoQuotesHTMLDetails;
        private ToolStripMenuItem mnuReports;
        private ToolStripMenuItem mnuQuoteReportGenerator;
        private ToolStripMenuItem muFileUsageReport;
        private ToolStripMenuItem mnuFileCarrierComparisonReport;
        private GroupBox gbxNotes;
        /// <summary>
        /// Internal notes box. The MaxLength note on txtOverviewNotes applies here too.
        /// </summary>
        internal TextBox txtNotes;
        private Button btnRefreshHomeQuotes;
        private Button btnOverviewAddQuote;
        private Button btnViewNotes;
        private Button btnPrintDetails;
        private ToolStripMenuItem mnuOpenWebsiteFloodRiskSolutions;
        private ToolStripMenuItem mnuOpenWebsiteFloodSelective;
        private ToolStripMenuItem mnuSettingsMaintainCarrierList;
        private Label lblContactInformation;
        private Label lblApplicantInformation;
        private Button btnFemaFloodMap;
        private ToolStripMenuItem mnuPrintFloodQuotes;
        private ToolStripMenuItem mnuPrintFloodQuotesPDF;
        private ToolStripMenuItem mnuPrintFloodQuotesHTMLDetails;
        private Button btnAddVIPCarriers;
        private ToolStripMenuItem mnuFileForms;
        private ToolStripMenuItem mnuFileFormsACORD80;
        private Panel pnlPropertyCounty;
        private Label lblLuxuryItems;
        private ToolStripMenuItem mnuOpenWebsiteBristolWest;
        private ToolStripMenuItem mnuOpenWebSiteNowCerts;
        private ToolStripMenuItem mnuOpenWebsiteFloodSafehold;
        private ToolStripMenuItem mnuRichardsMagicTestButton;
        private ToolStripMenuItem mnuWebFormsManageNew;
        private ToolStripMenuItem quoteReportGeneratorToolStripMenuItem;
        private Label lblWindMitChkDisclaimer;
        internal CheckBox chkHaveWindMitForm;
        private Label lblWindMitInformation;
        private ToolStripMenuItem mnuUpdateEarlyAccess;
        private ToolStripMenuItem mnuUpdateCurrentRelease;
        private ToolStripMenuItem mnuOpenWebsiteCRMPrinoNo;
        private ToolStripMenuItem mnuGuard;
        private ToolStripMenuItem mnuOpenWebsiteAMSPrinoNo;
        private ToolStripMenuItem mnuFileExportToNowCerts;
        private ToolStripMenuItem overlayMessageToolStripMenuItem;
        private ToolStripMenuItem mnuOpenWebsiteSafePort;
        /// <summary>
        /// Despite its prefix, this is a menu item, not a CheckBox. Its on/off state is
        /// ToolStripMenuItem.Checked, which toggles by itself on click only when CheckOnClick is
        /// true.
        /// </summary>
        private ToolStripMenuItem chkHideHandsFREEArea;
        private CheckBox chkPorchRoofDifferent;
        private ToolStripMenuItem mnuOpenWebsiteAutoKemper;
        private ToolStripMenuItem mnuTwia;
        private ToolStripMenuItem mnuTexasSecurityGeneral;
        private CheckBox chkHideCarrierNames;
        private ToolStripMenuItem muAttomDataRawJSON;
        private ToolStripMenuItem mnuHelp_LeadFinder;
        private ToolStripMenuItem mnuOpenWebsiteCypress;
        private Label lblChromeDriverVersion;
        private Label lblChromeBrowserVersion;
        private Label lblRunAsAdmin;
        private Label lblIEVersion;
        private Label lblAdmin;
        private ToolStripMenuItem mnuBassUnderwriters;
        private Panel pnlWPI8;
        public CheckBox chkWPI8;
        private ToolStripMenuItem mnuTexasFairPlan;
        private ToolStripMenuItem mnuNationalSummit;
        private ToolStripMenuItem excelToQRMapperToolStripMenuItem;
        private Panel pnlIBHSSC;
        private ComboBox cboIBHSSC;
        private Label label1;
        public ComboBox cboMailingCountry;
        /// <summary>
        /// Changing SelectedIndex from code raises Selecting before the switch and
        /// SelectedIndexChanged after it. Setting e.Cancel in Selecting keeps the current page.
        /// </summary>
        private TabControl tabQuotes;
        private TabPage tabQuotesHome;
        private TabPage tabQuotesAuto;
        private TabPage tabQuotesFlood;
        /// <summary>
        /// Same UI-thread rule as dgvQuotes. Internal rather than public, unlike the other two
        /// quote grids.
        /// </summary>
        internal DataGridView dgvFloodQuotes;
        /// <summary>
        /// Same UI-thread rule as dgvQuotes.
        /// </summary>
        public DataGridView dgvAutoQuotes;
        private Panel pnlRoofLossSettlement;
        private Label lblRoofLossSettlement;
        private ComboBox cboRoofLossSettlement;
        private Button btnSmaller;
        private Button btnLarger;
        private ToolStripMenuItem mnuSouthernInsuranceUnderwriters;
        private ToolStripMenuItem mnuFileProposals;
        private ToolStripMenuItem mnuFileProposalPrinoNo;
        private Panel pnlCoapplicantPhoneNumber;
        /// <summary>
        /// A phone number held as free text, so the same number can arrive with or without
        /// separators: "(555) 123-4567" and "5551234567" differ as strings.
        /// </summary>
        public TextBox txtCoApplicantPhoneNumber;
        private Label label2;
        private Panel pnlCoApplicantEmailAddres;
        public TextBox txtCoApplicantEmailAddress;
        private Label label3;
        private CheckBox chkHomeCBRAZone;
        private ToolStripMenuItem mnuOpenWebsiteCentauriStar;
        private Panel pnlActivePolicies;
        /// <summary>
        /// Internal. The three line-of-business boxes are independent CheckBoxes, not radio
        /// buttons, so any combination can be ticked, including none.
        /// </summary>
        internal CheckBox chkLob_Auto;
        internal CheckBox chkLob_Flood;
        internal CheckBox chkLob_Home;
        private Label lblPolicyTypes;
        private CheckBox chkMediationArbitration;
        private ToolStripMenuItem chromeWindowedModeToolStripMenuItem;
        private ToolStripMenuItem billsTestAreaToolStripMenuItem;
        private ToolStripMenuItem mnuOpenWebsiteMonarch;
        private ToolStripMenuItem mnuOpenWebsiteVYRD;
        private ToolStripMenuItem mnuQQCatalystImportBillsTest;
        private ToolStripMenuItem mainStreetAmericaInsuranceToolStripMenuItem;
        /// <summary>
        /// Same SelectedIndex rule as tabControlFlood: choosing one of its pages does not select an
        /// outer tab.
        /// </summary>
        private TabControl tabControlAuto;
        private TabPage tabPagePolicyAuto;
        private GroupBox gbxAutoNewPolicy;
        private CheckBox chkautoPolicySpousalLiability;
        private CheckBox chkAutoPolicyOBEL;
        private CheckBox chkAutoPolicyCombatTheft;
        private ComboBox cboAutoPolicyWageLoss;
        private Label lblAutoPolicyWageLoss;
        private ComboBox cboAutoPolicyAddlPIP;
        private Label lblAutoPolicyPIPAddlKY;
        private ComboBox cboPIPMedicalCoverage;
        private ComboBox cboPIPMedicalDeductible;
        private Label lblPIPMedicalDeduct;
        private ComboBox cboAutoPolicyPIPCoverage;
        private Label lblPIPCoverage;
        internal ComboBox cboAutoPolicyPIPDeductible;
        private Label lblAutoPIPDeductible;
        private Panel pnlAPOther;
        private Label lblAutoCurrentTerm;
        private ComboBox cboAutoPolicyCurrentPolicyTerm;
        /// <summary>
        /// Free-text date, with the same empty and unparsable cases as txtDateOfBirth.
        /// </summary>
        internal TextBox txtAutoPolicyEffectiveDate;
        private Label lblAutoEffectiveDate;
        /// <summary>
        /// An id held as text, with the same string-comparison rule as txtAllWebLeadsId.
        /// </summary>
        internal TextBox txtAutoPolicyID;
        private Label lblAutoPolicyID;
        private Label lblAutoAAAMember;
        private ComboBox cboAutoPolicyAAAMember;
        private CheckBox chkAutoPolicyEFT;
        public ComboBox cboAutoPolicyGarageState;
        private Label lblAutoPolicyGarageState;
        private CheckBox chkAutoPolicyStackedCoverage;
        private ComboBox cboAutoPolicyMedicalPayments;
        private Label lblAutoMedicalPayment;
        private ComboBox cboAutoPolicyPropertyDamage;
        private Label lblAutoPropertyDamage;
        private ComboBox cboAutoPolicyUninsuredMotorist;
        private Label lblAutoUninsuredBI;
        internal ComboBox cboAutoPolicyBodilyInjury;
        private Label lblAutoBodilyInjury;
        private GroupBox gbAutoPriorPolicy;
        public ComboBox cboAutoPolicyType;
        private Label lblAutoPolicyType;
        internal ComboBox cboAutoPolicyResidenceType;
        private Label lblAutoResidencyType;
        internal ComboBox cboAutoPolicyCurrentlyInsured;
        private Label lblAutoCurrentlyInsured;
        private Label lblAutoPriorLiability;
        internal ComboBox cboAutoPolicyPriorLiabilityLimits;
        public ComboBox cboAutoPolicyYearsAtCurrentResidence;
        private Label lblAutoYearsAtResidence;
        /// <summary>
        /// Numeric text, with the same parsing cases as txtCurrentAnnualPremium.
        /// </summary>
        private TextBox txtAutoPolicyCurrentAnnualPremium;
        private Label lblAutoCurrentCarrier;
        private Label lblAutoAnnualPremium;
        internal ComboBox cboAutoPolicyCurrentCarrier;
        internal ComboBox cboAutoPolicyYearsContinuouslyInsured;
        private Label lblAutoExpDate;
        private Label lblAutoYearsWithCarrier;
        private Label lblAutoYearsInsured;
        /// <summary>
        /// Free-text date, with the same empty and unparsable cases as txtDateOfBirth.
        /// </summary>
        internal TextBox txtAutoPolicyCurrentExpirationDate;
        private TabPage tabPageDrivers;
        private Button btnDriverAndAutoLookup;
        private Button btnDriverAdd;
        private DataGridView dgvDrivers;
        private TabPage tabPageAutos;
        private Button btnAddVehicle;
        private DataGridView dgvAutos;
        private TabPage tabPageRunQuotesAuto;
        private Panel panel1;
        private Button btnAddVIPCarriersAuto;
        private Button btnRemoveAllAuto;
        private Button btnAddAllAuto;
        private Panel pnlQuoteBotAutoCarriers;
        private Button btnSaveQuoteBotAutoCarrierList;
        private Button btnQuoteBotLoadAutoCarrierList;
        private Panel pnlAutoCarrierRestrictions;
        private CheckBox chkShowAllAutoCarriers;
        private Label lblAutoCarrierRestrictionMsg;
        private Label lblAutoCarrierMsg;
        private GroupBox gbxAutoMoveCarrierMacros;
        private Button btnSiteUpAuto;
        private Button btnSiteDownAuto;
        private GroupBox gbAutoHandsFree;
        internal CheckBox chkAutoIEKiller;
        private ListBox lstAutoCompleted;
        private Button btnAutoStartHandsFree;
        private Button btnAutoHandsFreeRemove;
        private ListBox lstAutoQueuedLeads;
        private Button btnAutoHandsFreeAdd;
        private GroupBox gbSelectedSitesAuto;
        private CheckBox chkPauseBetweenAutoQuotes;
        private Label lblAutoStatus;
        private Button btnAutoCancel;
        public TextBox txtQRStatusAuto;
        private ListBox lstSelectedSitesAuto;
        private Button btnExecuteAuto;
        private GroupBox gbQuotingSitesAuto;
        private GroupBox gbMoveDrivers;
        private Button btnDriverMoveDown;
        private Button btnDriverMoveUp;
        /// <summary>
        /// Same removal index rule as lstQueueLeads. Reordering follows the moves described at
        /// btnSiteUp and btnSiteDown.
        /// </summary>
        private ListBox lstDrivers;
        /// <summary>
        /// Same ItemCheck timing rule as clbAvailablePropertyCarriers.
        /// </summary>
        private CheckedListBox clbAutoAvailableCarriers;
        private LinkLabel lnkLabelHomeCompletedQuotes;
        private LinkLabel lnkLabelAutoCompletedQuotes;
        private LinkLabel lnkLabelFloodCompletedQuotes;
        /// <summary>
        /// Value must stay between Minimum and Maximum, and setting it outside that range throws
        /// ArgumentOutOfRangeException. Public, so other classes can move it too.
        /// </summary>
        public TrackBar tbQuoteHistory;
        internal ComboBox cboAccreditedBuilder;
        internal CheckBox chkUGTrampoline;
        private ToolStripMenuItem mnuOpenWebSiteTheHartfordTorrent;
        private Button btnApplyDefaultsVehicle;
        private Panel pnlAutoPolicyNYCoverages;
        private Panel pnlWageLoss;
        private Panel pnlAutoPolicyAddlPIP;
        private Panel pnlPIPMedical;
        private Panel pnlPIPCoverage;
        private Panel pnlPIPDeductible;
        private GroupBox groupBox1;
        private ToolStripMenuItem torrentFloodAPIToolStripMenuItem;
        private ToolStripMenuItem mirabexFloodPrivateAPIToolStripMenuItem;
        private Label lblAutoHandsFreeStatus;
        private Label label5;
        private ToolStripMenuItem mnuCarrierTestingAssuranceAmericaProductionQuote;
        internal ComboBox cboAutoPolicyYearsWithCurrentCarrier;
        private ToolStripMenuItem mnuOpenWebsiteAssuranceAmerica;
        private ToolStripMenuItem mirabexFloodNFIPAPIToolStripMenuItem;
        private ToolStripMenuItem mirabexFloodHiscoxAPIToolStripMenuItem;
        private ToolStripMenuItem mnuRocketMGA;
        internal CheckBox chkDogLiability;
        private ToolStripMenuItem mnuOpenWebSiteAAA;
        private ToolStripMenuItem mnuOpenWebSiteQuabeTo;
        private ToolStripMenuItem mnuOpenWebSiteAllstateAuto;
        private ToolStripMenuItem mnuOpenWebsiteAllstateTorrent;
        private ToolStripMenuItem heritageAPIToolStripMenuItem;
        /// <summary>
        /// A column whose Visible is false keeps its cell values readable, so an id column can stay
        /// out of sight and still serve lookups by row.
        /// </summary>
        private DataGridViewTextBoxColumn DriverId;
        private DataGridViewTextBoxColumn NameFirst;
        private DataGridViewTextBoxColumn NameMiddle;
        private DataGridViewTextBoxColumn NameLast;
        private DataGridViewTextBoxColumn DateOfBirth;
        /// <summary>
        /// A button column. Clicks arrive through the owning grid's CellContentClick, and a click
        /// on a header cell can arrive with RowIndex -1, which a handler must skip before it
        /// indexes Rows.
        /// </summary>
        private DataGridViewButtonColumn DriverEdit;
        private DataGridViewTextBoxColumn AutoId;
        private DataGridViewTextBoxColumn Year;
        private DataGridViewTextBoxColumn Make;
        private DataGridViewTextBoxColumn Model;
        /// <summary>
        /// Same click routing and header-row check as DriverEdit.
        /// </summary>
        private DataGridViewButtonColumn EditAuto;
        private ToolStripMenuItem annexHomeownersAPIToolStripMenuItem;
        private ToolStripMenuItem mnuAnnex;
        private ToolStripMenuItem mnuAmwins;
        private ToolStripMenuItem mnuCarrierTestingHeritage;
        private ToolStripMenuItem slideVioletToolStripMenuItem;
        private ToolStripMenuItem mnuCarrierTestingSlideSite;
        private ToolStripMenuItem fenixAutoAPIToolStripMenuItem;
        private ToolStripMenuItem mnuOpenWebsiteMideRix;
        private ToolStripMenuItem mnuHelpClassicBelmeRoUpdate;
        private ToolStripMenuItem olympusHomeAPIToolStripMenuItem;
        private ToolStripMenuItem mnuEnableLegacyScopedDirectory;
        private ToolStripMenuItem mnuDisableChromeSandboxing;
        private ToolStripMenuItem mnuFileExportToAppliedEpic;
        private ToolStripMenuItem mnuExportAppliedNewClient;
        private ToolStripMenuItem mnuExportAppliedNewClientAddPolicy;
        private ToolStripMenuItem mnuExportAppliedExistingClientAddPolicy;
        private ToolStripMenuItem mnuOpenWebsiteAppliedEpic;
        private ToolStripMenuItem mnuFileFormsACORD90FL;
        private ToolStripMenuItem mnuFileFormsACORD91;
        private ToolStripMenuItem mnuFileFormsACORD99;
        private ToolStripMenuItem mnuFileFormsACORD81;
        private ToolStripMenuItem mnuFileFormsACORD84;
        private ToolStripMenuItem mnuFileFormsACORD301;
        private ToolStripMenuItem mnuFileFormsACORD302;
        private ToolStripMenuItem mnuFileFormsACORD303;
        private ToolStripMenuItem slideHomeAPIToolStripMenuItem;
        private ToolStripMenuItem mnuOpenWebsiteOvation;
        private ToolStripMenuItem mnuCarrierTestingSlideAPI;
        private ToolStripMenuItem mnuCarrierTestingFenixGeneralAPI;
        private ToolStripMenuItem mnuCarrierTestingPeoplesTrustAPI;
        private ToolStripMenuItem mnuCarrierTestingRootAPI;
        private ToolStripMenuItem mnuCarrierTestingCentauriBriteCoreAPI;
        private ToolStripMenuItem mnuCarrierTestingAmwinsAPI;
        private ToolStripMenuItem mnuOpenWebsiteAutoFenixGeneral;
        private ToolStripMenuItem mnuOpenWebsiteAutoRootAPI;
        private ToolStripMenuItem mnuFileExportToApplied;
        /// <summary>
        /// Internal, so code elsewhere in the assembly can enable, disable or tick it. With Enabled
        /// set to false it is greyed out and raises no Click.
        /// </summary>
        internal ToolStripMenuItem mnuStartLocalBot;
        private ToolStripMenuItem mnuLocalBotSettings;
        private ToolStripMenuItem mnuBotMonitor;
        private Button btnOpenLeadQRWeb;
        private ToolStripMenuItem mnuOpenQRWeb;
        private ToolStripMenuItem mnuOpenWebsiteLeadVendors;
        private ToolStripMenuItem mnuOpenWebsiteLeadVendorsFMAP;
        private ToolStripMenuItem mnuTestGeraldine;
        private ToolStripMenuItem mnuToolkit;
        private ToolStripMenuItem mnuGetAcordDocumentationFromJson;
        private ToolStripMenuItem mnuAdvancedSearch;
        private ToolStripMenuItem mnuHeritageGuidewire;
        private ToolStripMenuItem testAreaBillsMenuItemsClearinghouseViaHandsfree;
        private Label lblFloodPriorPolicyId;
        internal TextBox txtFloodPriorPolicyId;
        private Button btnSwapApplicants;
        private ToolStripMenuItem mnuClearinghouse;
        private ToolStripMenuItem mnuBillsTestPatriotSelectHandsFree;
        private ToolStripMenuItem mnuHomePatriotSelect;
        private ToolStripMenuItem mnuAutoOpenWebsiteTheGeneral;
        private ToolStripMenuItem mnuLemonade;
        private ToolStripMenuItem mnuCentauriBriteCore;
        private ToolStripMenuItem mnuCarrierTestingQuabeToAPI;
        private ToolStripMenuItem mnuCarrierTestingAutoClubGroupAPI;
        private ToolStripMenuItem mnuCarrierTestNatGenBeyondFloodAPI;
        private ToolStripMenuItem mnuAnnexFlood;
        private Button btnDeleteSelectedQuotes;
        /// <summary>
        /// Clicking a button cell raises the grid's CellContentClick event; a button column has no
        /// Click event of its own. This grid has several button columns, so one handler must tell
        /// them apart by the event's ColumnIndex.
        /// </summary>
        private DataGridViewButtonColumn btnPropertyQuoteCarrier;
        private DataGridViewTextBoxColumn txtPropertyQuoteDescription;
        /// <summary>
        /// If premiums are stored here as strings, a sort on this column orders them as text, with
        /// 950 placed after 1,200. Numbers stored as decimal or int sort by value.
        /// </summary>
        private DataGridViewTextBoxColumn txtPropertyQuotePremium;
        private DataGridViewTextBoxColumn txtPropertyQuoteId;
        private DataGridViewButtonColumn btnPropertyQuoteMessages;
        private DataGridViewButtonColumn btnPropertyQuoteDoc;
        private DataGridViewButtonColumn btnPropertyQuoteEdit;
        /// <summary>
        /// A check box cell's Value changes only once its edit is committed. Reading it while the
        /// cell is still in edit mode returns the previous value. Code that collects the rows
        /// ticked here should end or commit the edit first, for example with EndEdit or CommitEdit.
        /// </summary>
        private DataGridViewCheckBoxColumn chkPropertyQuoteDelete;
        /// <summary>
        /// Same commit rule as chkPropertyQuoteDelete.
        /// </summary>
        private DataGridViewCheckBoxColumn chkPropertyQuoteHideOnSummary;
        /// <summary>
        /// Button cell clicks arrive through the grid's CellContentClick event, as for
        /// btnPropertyQuoteCarrier.
        /// </summary>
        private DataGridViewButtonColumn btnAutoQuoteCarrier;
        private DataGridViewTextBoxColumn txtAutoQuoteDescription;
        /// <summary>
        /// Same text-versus-number sorting rule as txtPropertyQuotePremium.
        /// </summary>
        private DataGridViewTextBoxColumn txtAutoQuotePremium;
        private DataGridViewTextBoxColumn txtAutoQuoteId;
        private DataGridViewButtonColumn btnAutoQuoteMessages;
        private DataGridViewButtonColumn btnAutoQuoteDoc;
        private DataGridViewButtonColumn btnAutoQuoteEdit;
        /// <summary>
        /// Same commit rule as chkPropertyQuoteDelete.
        /// </summary>
        private DataGridViewCheckBoxColumn chkAutoQuoteDelete;
        /// <summary>
        /// Same commit rule as chkPropertyQuoteDelete.
        /// </summary>
        private DataGridViewCheckBoxColumn chkAutoQuoteHideAutoOnSummary;
        /// <summary>
        /// Button cell clicks arrive through the grid's CellContentClick event, as for
        /// btnPropertyQuoteCarrier.
        /// </summary>
        private DataGridViewButtonColumn btnFloodQuoteCarrier;
        private DataGridViewTextBoxColumn txtFloodQuoteDescription;
        /// <summary>
        /// Same text-versus-number sorting rule as txtPropertyQuotePremium.
        /// </summary>
        private DataGridViewTextBoxColumn txtFloodQuotePremium;
        /// <summary>
        /// If dates are stored here as strings, text sorting puts 10/01 before 9/30, because the
        /// character 1 sorts before 9. DateTime values sort by date.
        /// </summary>
        private DataGridViewTextBoxColumn txtFloodQuoteEffectiveDate;
        private DataGridViewTextBoxColumn txtFloodQuoteId;
        private DataGridViewButtonColumn btnFloodQuoteMessages;
        private DataGridViewButtonColumn btnFloodQuoteDoc;
        private DataGridViewButtonColumn btnFloodQuoteEdit;
        /// <summary>
        /// Same commit rule as chkPropertyQuoteDelete.
        /// </summary>
        private DataGridViewCheckBoxColumn chkFloodQuoteDelete;
        /// <summary>
        /// Public, unlike the other quote columns, so code outside this class can reach it.
        /// Renaming or removing it breaks those callers at compile time.
        /// </summary>
        public DataGridViewTextBoxColumn txtPropertyQuoteDate;
        /// <summary>
        /// Public like txtPropertyQuoteDate, with the same consequence for renaming.
        /// </summary>
        public DataGridViewTextBoxColumn txtAutoQuoteDate;
        /// <summary>
        /// Public like txtPropertyQuoteDate, with the same consequence for renaming.
        /// </summary>
        public DataGridViewTextBoxColumn txtFloodQuoteDate;
        /// <summary>
        /// Internal, and independent of the other flood check boxes. Setting it from code raises
        /// CheckedChanged when the value changes.
        /// </summary>
        internal CheckBox chkFloodCBRAZone;
        internal CheckBox chkFloodGrandfathering;
        internal CheckBox chkFloodNonParticipatingCommunity;
        private ToolStripMenuItem mnuDefaultsFlood;
        private Button btnApplyFloodDefaults;
        private ToolStripMenuItem mnuLoggerhead;
        private ToolStripMenuItem importExcelFileToolStripMenuItem;
        private ToolStripMenuItem mnuTrident;
        private ToolStripMenuItem mnuOrion180;
        /// <summary>
        /// Controls added without a cell position fill the next free cell. When none is left,
        /// GrowStyle decides what happens: AddRows, the default, adds a row, while FixedSize throws
        /// ArgumentException.
        /// </summary>
        private TableLayoutPanel tlpQuoteHistory;
        private Panel pnlQuoteHistoryTools;
        private Label lblQRMasterHandsFreeSection;
        private Label lblFormTypeWindHelper;
        private PictureBox pbFormTypeWindHelper;
        private Button btnStopLocalBot;
        private GroupBox gbxFLoodHandsFree;
        private Label lblFloodHandsFreeStatus;
        internal CheckBox chkStopBrowserFlood;
        private ListBox lstFloodCompleted;
        private Button btnStartFloodHandsFree;
        private Button btnFloodHandsFreeRemove;
        /// <summary>
        /// Same removal index rule as lstQueueLeads.
        /// </summary>
        private ListBox lstFloodQueuedLeads;
        private Button btnFloodHandsFreeAdd;
        /// <summary>
        /// Same CheckedChanged rule as chkPauseBetweenQuotes.
        /// </summary>
        private CheckBox chkPauseBetweenFloodQuotes;
        private Panel pnlQuoteBotFloodCarriers;
        private Button btnSaveQuoteBotFloodCarrierList;
        private Button btnQuoteBotLoadFloodCarrierList;
        private Panel pnlSelectFloodCarrierMacros;
        private Button btnAddVIPCarriersFlood;
        private Button btnRemoveAllFlood;
        private Button btnAddAllFlood;
        private GroupBox gbxMoveFloodCarrierMacros;
        private Button btnSiteUpFlood;
        private Button btnSiteDownFlood;
        private ToolStripMenuItem mnuUniversalNATest;
        private ToolStripMenuItem mnuMiverelPersonalLines;
        private ToolStripMenuItem oldQQToolStripMenuItem;
        private ToolStripMenuItem mnuOpenWebsiteAutoClearcover;
        private ToolStripMenuItem joshsTestAreaToolStripMenuItem;
        private ToolStripMenuItem americanTraditionsAPIToolStripMenuItem;
        private ToolStripMenuItem mnuCarrierTestingUniversalNAAPI;
    }
}
