/*
 * Holds the process-wide state of a Windows Forms quoting program: agency ID constants and ID
 * lists, the current agency, lead and quote objects, carrier-name lists, and the folder and file
 * paths under the roaming AppData folder and the program directory. Most members are plain static
 * slots that other code fills in and reads, so their values live from the moment they are set
 * until the process exits. The replacement-cost helpers search PropertyRCEList in a fixed order of
 * precedence and may ask the user before reusing or dropping an entry. CreateBot and IsQRMaster
 * combine the current agency, settings read from XML files and service lookups keyed on the
 * machine name. The path fields are built by static initializers that run in textual order when
 * the class is first touched, and several of them build on earlier ones.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using CyviRix.EllaNia;
using CyviRix.Properties;
using static CyviRix.XMLClass;
using static CyviRix.EllaNia.QRFrontDoorClient;
using System.Text.Json;
using System.Runtime.ConstrainedExecution;
using static CyviRix.QRGlobals;
using System.Security.Cryptography.X509Certificates;

namespace CyviRix
{
    /// <summary>
    /// Every member is static, so each value exists once per process, and nothing in this class
    /// locks around reads or writes.
    /// </summary>
    static class QRGlobals
    {
        #region QRIDs
        /// <summary>
        /// Agency identifiers that are checked against agency.QRId. Several of these values also
        /// appear as literals in the ID lists further down, such as ObsaBexQRIDs and
        /// BelmeRoCompanyQRIDs. Changing a constant here does not change those lists, so both
        /// places must be edited together.
        /// </summary>
        internal const string QRID_BelmeRoMain = "QR6243778160";
        /// <summary>
        /// This value is repeated as a literal in BelmeRoCompanyQRIDs.
        /// </summary>
        internal const string QRID_QRTraining = "QR129114979879";
        internal const string QRID_BrileTro = "QR253622348036";
        internal const string QRID_QuareVel = "QR17154608825";
        internal const string QRID_AllstateSelrator = "QR305220681416";
        /// <summary>
        /// This value is repeated as a literal in TRUEAgencyNoQuoteQRIDs.
        /// </summary>
        internal const string QRID_IxroZa = "QR30713453802";
        internal const string QRID_VelriVio = "QR160400426838";
        internal const string QRID_AllRisks = "QR235403384705";
        internal const string QRID_AmericanIntegrity = "QR129200700458";
        internal const string QRID_Anchor = "QR101477546913";
        internal const string QRID_ASIProgressive = "QR242839387947";
        internal const string QRID_AssuranceAmerica = "QR335356264448";
        internal const string QRID_AutoClubGroup = "QR321019391347";
        internal const string QRID_BelderoInsuranceGroup = "QR172667043668";
        internal const string QRID_DalsarelSelreVex = "QR225716280577";
        internal const string QRID_Cabrillo = "QR155737556242";
        internal const string QRID_CapitolPreferredSouthernFidelity = "QR248880476188";
        internal const string QRID_LanteRa = "QR175772009022";
        internal const string QRID_Centauri = "QR278956424559";
        internal const string QRID_CentauriBriteCore = "QR425824757929";
        internal const string QRID_Clearcover = "QR432721406715";
        internal const string QRID_Cypress = "QR159380661667";
        internal const string QRID_EdisonFLPen = "QR95417000470";
        internal const string QRID_Monarch = "QR112883135341";
        internal const string QRID_FenixGeneral = "QR369247974301";
        internal const string QRID_FenraRo = "QR208529077329";
        internal const string QRID_FloridaFamily = "QR60790275877";
        internal const string QRID_MelnoTo = "QR248354434757";
        internal const string QRID_MelnoToCitizensTest = "QR303744016410";
        internal const string QRID_FloridaSpecialty = "QR173456951732";
        internal const string QRID_Frontline = "QR173101239534";
        internal const string QRID_TalsaNor = "QR194370120291";
        internal const string QRID_GalvozaLordanor = "QR232986146761";
        internal const string QRID_Heritage = "QR86702944885";
        internal const string QRID_HeritageRollOver = "QR135633854523";
        /// <summary>
        /// Repeated as a literal in ObsaBexQRIDs.
        /// </summary>
        internal const string QRID_SyneLiaFL = "QR3140048647";
        internal const string QRID_TalreLor = "QR111684907071";
        /// <summary>
        /// Repeated as a literal in ObsaBexQRIDs.
        /// </summary>
        internal const string QRID_SyneLiaMass = "QR9818884463";
        internal const string QRID_BriteNor = "QR42024015792";
        internal const string QRID_Loggerhead = "QR420115894408";
        internal const string QRID_SolleTec = "QR320238116000";
        internal const string QRID_Nationwide = "QR266425893297";
        internal const string QRID_ElnonexInsurance = "QR125336431362";
        internal const string QRID_Olympus = "QR239732961573";
        internal const string QRID_ElreNor = "QR208868065238";
        internal const string QRID_Orion180 = "QR418747386979";
        internal const string QRID_ZalveFen = "QR400084373316";
        internal const string QRID_MideRix = "QR379926190454";
        internal const string QRID_PeoplesTrust = "QR166726771216";
        /// <summary>
        /// Repeated as a literal in ObsaBexQRIDs.
        /// </summary>
        internal const string QRID_ZenveRex = "QR85662612534";
        internal const string QRID_CydeLor = "QR160130344811";
        internal const string QRID_Root = "QR413489011932";
        internal const string QRID_Safeco = "QR143034929229";
        internal const string QRID_SageSure = "QR406293401434";
        internal const string QRID_SecurityFirst = "QR224520038990";
        internal const string QRID_CalviMex = "QR164375043764";
        internal const string QRID_Slide = "QR371561620741";
        internal const string QRID_SouthernOak = "QR115313569326";
        internal const string QRID_QuabeTo = "QR430750401949";
        /// <summary>
        /// Repeated as a literal in ObsaBexQRIDs.
        /// </summary>
        internal const string QRID_Jalnetor = "QR138878117980";
        internal const string QRID_JallaNix = "QR211391636191";
        internal const string QRID_TheGeneral = "QR404391183135";
        internal const string QRID_SyraVia = "QR228138233714";
        internal const string QRID_Towerhill = "QR83261480110";
        internal const string QRID_TRUE = "QR325763316320";
        internal const string QRID_Trident = "QR409058397963";
        internal const string QRID_TypTap = "QR209128626027";
        internal const string QRID_UniversalNA = "QR158256336274";
        internal const string QRID_Valencia = "QR140453099504";
        internal const string QRID_VelocityRisk = "QR186415664159";
        internal const string QRID_VYRD = "QR337609878285";
        /// <summary>
        /// Repeated as a literal in AppliedExport_TestingQRIDs.
        /// </summary>
        internal const string QRID_TelnoTiaCorporateGaltenix = "QR50421142753";
        /// <summary>
        /// Repeated as a literal in AppliedExport_TestingQRIDs.
        /// </summary>
        internal const string QRID_TelnoTiaTraining = "QR73049302035";
        internal const string QRID_PellaTix = "QR162549159995";

        internal static CalculatorAmounts CalcAmounts;

        /// <summary>
        /// Until something assigns it, this field holds default(Color), which equals Color.Empty.
        /// </summary>
        public static Color RequiredBackGroundColor;
        #endregion

        #region Lead Globals
        /// <summary>
        /// Like most of the list members below, this stays null until other code assigns a list to
        /// it.
        /// </summary>
        public static List<WebLead> WebLeads;
        #endregion

        #region Agency Globals

        /// <summary>
        /// CreateBot reads this without a null check, so it must be set before any bot is created,
        /// while GetLeadSourceList tolerates a null agency.
        /// </summary>
        public static Agency agency;

        internal static bool IsQRMaster
        {
            // Both conditions are evaluated on every read. The QRMaster node of LoginSettingsFile
            // must equal "yes" in any letter case, and the employee found for this machine's
            // upper-cased name must have a non-blank Email. Each read therefore opens the settings
            // file and, when the first test passes, calls the service again, so callers that test
            // this in a loop repeat that work.
            get { return XMLClass.GetNodeValue(LoginSettingsFile, "/Login/QRMaster").ToLower() == "yes" && !string.IsNullOrWhiteSpace(QRFrontDoorClient.GetEmployeeByMachineName(PCName)?.Email); }
        }

        #endregion

        #region General / System

        internal static bool IsVirtualBot { get; set; }

        internal static bool QRHomeVersion { get; set; }

        internal static int BrowserTop { get; set; }
        internal static int BrowserLeft { get; set; }
        internal static int BrowserBottom { get; set; }
        internal static int BrowserRight { get; set; }

        public static string[] AllCities;

        public static bool LeadChanged { get; set; }

        public static string RCEValue { get; set; }

        public static string XMLFileName { get; set; }

        public static AgencyUser User { get; set; }
        public static Client client { get; set; }

        #endregion

        #region HO

        public static HO ho { get; set; }
        public static AutoPolicy autoPolicy { get; set; }
        public static List<Driver> DriversList { get; set; }
        public static List<Auto> AutosList { get; set; }

        public static Flood flood { get; set; }

        public static List<PropertyQuote> PropertyQuoteList { get; set; }
        
        public static List<FloodQuote> FloodQuoteList { get; set; }

        public static List<AutoQuote> AutoQuoteList { get; set; }

        /// <summary>
        /// The RCE helpers below enumerate this list directly, so it must be assigned before any of
        /// them is called. Its entries are keyed by SiteName, and the name "RCEAll" marks a value
        /// meant for every carrier.
        /// </summary>
        public static List<PropertyRCE> PropertyRCEList { get; set; }

        public static List<string> AgencyUsers { get; set; }
        public static PropertyQuote PropertyQuote { get; set; }

        public static AutoQuote AutoQuote { get; set; }
        
        public static FloodQuote FloodQuote { get; set; }

        public static List<string> StatesMappedList { get; set; }

        public static List<string> StatesMappedListHF { get; set; }

        public static int CLIId { get; set; }

        public static bool NextSite { get; set; }

        public static bool CancelQuoting { get; set; }

        public static bool Debug { get; set; }

        /// <summary>
        /// The program's own log, under LoggingFolder.
        /// </summary>
        internal const string LogFileName = "BelmeRo";

        /// <summary>
        /// What a carrier run does after a check of the carrier's page.
        /// </summary>
        internal enum QuoteAction
        {
            Continue,
            Close
        }

        /// <summary>
        /// Builds a fresh status record from the current agency, the local version string, this
        /// machine's name and the current UTC time. The two lists are read from RemoteQuoteFile
        /// each time, so edits to that file show up in the next bot that is created.
        /// </summary>
        public static QuoteBot CreateBot(string botType, string actionType)
        {
            var bot = new QuoteBot();
            bot.QRId = agency.QRId;
            bot.AgencyName = agency.AgencyName;
            bot.BelmeRoVersion =  QRVersionLocal;
            bot.MachineName = PCName;
            bot.Type = botType;
            bot.LastAction = actionType;
            // The time uses a 24-hour clock with a fixed pattern, so these strings sort by text in
            // the same order as by time.
            bot.ActionDate = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            bot.Offset = TimeZoneInfo.Utc.GetUtcOffset(DateTime.UtcNow).TotalHours;
            // The node text is split on '*', so "Ann*Bob" gives ["Ann", "Bob"], and text without
            // any '*' gives a one-element list.
            bot.AgentList = GetNodeValue(RemoteQuoteFile, "Options/Users").Split('*').ToList();
            bot.CarrierList = GetNodeValue(RemoteQuoteFile, "Options/Carriers").Split('*').ToList();
            return bot;
        }

        /// <summary>
        /// The name is recomputed, trimmed and upper-cased on every read, so lookups keyed on it
        /// match whatever letter case the machine name actually has.
        /// </summary>
        public static string PCName { get => Environment.MachineName.Trim().ToUpper(); }

        public static bool CloseRCE { get; set; }

        public static bool MultiUser { get; set; }

        public static string SelectedAgent { get; set; }

        #region SiteLists
        public static List<string> StateHomeSitesList { get; set; }
        public static List<string> StateAutoSitesList { get; set; }
        public static List<string> StateFloodSitesList { get; set; }
        public static List<string> AllUsers { get; set; }

        public static List<PropertyQuote> HomeQuotes { get; set; }
        #endregion

        #region Status
        public static List<string> StatusList { get; set; }

        /// <summary>
        /// Each read rebuilds the list through two service calls. Repeated reads cost repeated
        /// round trips and return separate list instances, so callers that bind it to a control
        /// should read it once.
        /// </summary>
        public static List<string> LeadSourceList { get => GetLeadSourceList(); }
        #endregion

        #region LeadSource
        /// <summary>
        /// Merges the agency's own lead sources with the global ones, strips the built-in filter
        /// names, and returns a sorted list with one blank entry first for "no selection".
        /// </summary>
        private static List<string> GetLeadSourceList()
        {
            // Without a database name no service call is made, and the result is an empty list,
            // which has no leading blank entry, unlike the normal path.
            if (agency?.DatabaseName == null)
            {
                return new List<string>();
            }
            List<string> _leadSourceList;
            _leadSourceList = QRFrontDoorClient.GetLeadSourceList(agency.DatabaseName);

            var globalLeadSourceList = QRFrontDoorClient.GetGlobalLeadSourceList(agency.DatabaseName);
            // Local entries keep their order, and global entries that are not already present are
            // appended after them.
            globalLeadSourceList.FindAll(x => !_leadSourceList.Contains(x)).ForEach(x => _leadSourceList.Add(x));
            // Distinct also collapses duplicates that came from the local list itself, keeping the
            // first occurrence of each.
            _leadSourceList = _leadSourceList.Distinct().ToList();
            // Blank entries and the filter-view names are dropped here so that they cannot show up
            // as selectable sources; the single blank is added back below.
            _leadSourceList.RemoveAll(x => 
            x == "" 
            || x == "All Leads" 
            || x == "Leads Assigned To Me" 
            || x == "New Web Leads" 
            || x == "By Zip Code" 
            || x == "By Property State");
            // Example: local ["Web", "", "Referral"] and global ["Referral", "All Leads", "Ads"]
            // merge to ["Web", "", "Referral", "All Leads", "Ads"], filter to ["Web", "Referral",
            // "Ads"], gain a blank to give ["", "Web", "Referral", "Ads"], and then sort.
            _leadSourceList.Insert(0, "");
            // The empty string sorts before any other text, so the blank stays at index 0 after
            // sorting, which gives ["", "Ads", "Referral", "Web"] in the example.
            _leadSourceList.Sort();
            return _leadSourceList;
        }
        #endregion

        public static List<string> ActionList { get; set; }
        #endregion

        public static bool SqFtGarage { get; set; }

        public static bool UseGarageList { get; set; }

        /// <summary>
        /// The whole list is scanned three times in order of precedence: an "RCEAll" entry first,
        /// then an entry named RCEType, then an entry named SiteName. If the list holds {SiteName
        /// "X", 250000} followed by {"RCEAll", 300000}, a call for "X" returns the RCEAll value
        /// 300000 as text, because the first pass wins even though X comes earlier in the list.
        /// </summary>
        internal static string GetRCEAmount(string SiteName, string RCEType)
        {
            foreach (PropertyRCE siteValue in PropertyRCEList)
            {
                if (siteValue.SiteName == "RCEAll")
                    return siteValue.RCE.ToString();
            }

            foreach (PropertyRCE siteValue in PropertyRCEList)
            {
                if (siteValue.SiteName == RCEType)
                    return siteValue.RCE.ToString();
            }

            foreach (PropertyRCE siteValue in PropertyRCEList)
            {
                if (siteValue.SiteName == SiteName)
                    return siteValue.RCE.ToString();
            }
            // Null means that no entry matched, which also covers an empty list.
            return null;
        }

        /// <summary>
        /// Uses the same precedence as GetRCEAmount, but an entry counts only if it is not more
        /// than 90 days old, so a stale RCEAll entry falls through to the RCEType and SiteName
        /// passes.
        /// </summary>
        internal static string GetRCEAmountWithin90Days(string SiteName, string RCEType)
        {
            foreach (var PropertyRCE in PropertyRCEList)
            {
                // Because the test is !(days > 90), an entry exactly 90 days old still qualifies,
                // and one 91 days old does not.
                if (PropertyRCE.SiteName == "RCEAll" && !(CF.GetDaysDifferenceFromDate(PropertyRCE.RCEDate) > 90))
                    return PropertyRCE.RCE.ToString();
            }
            foreach (var PropertyRCE in PropertyRCEList)
            {
                if (PropertyRCE.SiteName == RCEType && !(CF.GetDaysDifferenceFromDate(PropertyRCE.RCEDate) > 90))
                    return PropertyRCE.RCE.ToString();
            }
            foreach (var PropertyRCE in PropertyRCEList)
            {
                if (PropertyRCE.SiteName == SiteName && !(CF.GetDaysDifferenceFromDate(PropertyRCE.RCEDate) > 90))
                    return PropertyRCE.RCE.ToString();
            }
            return null;
        }

        /// <summary>
        /// Interactive lookup. An RCEAll entry is returned without asking, and every other match is
        /// offered to the user in a dialog owned by WindowHandle.
        /// </summary>
        internal static string GetRCEAmountAll(string SiteName, string RCEType, IntPtr WindowHandle, bool HandsFree = false)
        {
            foreach (PropertyRCE siteValue in PropertyRCEList)
            {
                if (siteValue.SiteName == "RCEAll")
                    return siteValue.RCE.ToString();
            }
            // In hands-free mode only an RCEAll entry can be used. Otherwise the result is an
            // empty string rather than null, so callers can tell this case apart from "no match".
            if (HandsFree)
                return "";

            // Each RCEType match is offered in turn. A reply other than Yes moves on to the next
            // match and then to the SiteName pass, and nothing is removed at this stage.
            foreach (PropertyRCE siteValue in PropertyRCEList)
            {
                if (siteValue.SiteName == RCEType)
                {
                    string RCEMsgText = GetRCEMsgText(siteValue.RCEDate, siteValue.RCE.ToString(), siteValue.SiteName);
                    FormMessageBox frmMsg = new FormMessageBox("Use Existing RCE", RCEMsgText, Resources.question_mark_red_3D, "RCE", 500, 150, WindowHandle, 0, 0);
                    if (frmMsg.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                        return siteValue.RCE.ToString();
                }
            }
            // Only the first SiteName match is offered, and its answer ends the method whatever it
            // is.
            foreach (PropertyRCE RCE in PropertyRCEList)
            {
                if (RCE.SiteName == SiteName)
                {
                    string RCEMsgText = GetRCEMsgText(RCE.RCEDate, RCE.RCE.ToString(), RCE.SiteName);
                    FormMessageBox frmMsg = new FormMessageBox("Use Existing RCE", RCEMsgText, Resources.question_mark_red_3D, "RCE", 500, 150, WindowHandle, 0, 0);
                    // Only this dialog gets a close box, which is why its result can be neither
                    // Yes nor No; in that case the entry is kept and null is returned.
                    frmMsg.ControlBox = true;
                    var result = frmMsg.ShowDialog();
                    if (result == DialogResult.Yes)
                        return RCE.RCE.ToString();
                    else if (result == DialogResult.No)
                    {
                        // Declining discards the stored estimate, so later lookups for this site
                        // find nothing and a new estimate has to be run. The method returns right
                        // after Remove, so the foreach never advances over the changed list.
                        PropertyRCEList.Remove(RCE);
                        return null;
                    }
                    else
                        return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Same precedence as GetRCEAmountAll, but it prompts with a standard Yes/No MessageBox. In
        /// hands-free mode it returns the first RCEType or SiteName match without asking, whereas
        /// GetRCEAmountAll returns an empty string in that case.
        /// </summary>
        internal static string GetRCEAmountMB(string SiteName, string RCEType, bool HandsFree)
        {
            foreach (PropertyRCE rce in PropertyRCEList)
            {
                // RCEAll is checked first even in hands-free mode, so a lead-wide value always
                // overrides the per-site values.
                if (rce.SiteName == "RCEAll")
                    return rce.RCE.ToString();
            }

            foreach (PropertyRCE siteValue in PropertyRCEList)
            {
                if (siteValue.SiteName == RCEType)
                {
                    if (HandsFree)
                        return siteValue.RCE.ToString();

                    string RCEMsgText = GetRCEMsgText(siteValue.RCEDate, siteValue.RCE.ToString(), siteValue.SiteName);
                    RCEMsgText = RCEMsgText + "  Click Yes to Use Existing RCE or No to Run New RCE.";
                    // The message box is owned by a new TopMost form so that it appears above
                    // other windows, such as the browser being driven.
                    DialogResult dRes = System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true }, RCEMsgText, "Use Existing RCE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dRes == DialogResult.Yes)
                        return siteValue.RCE.ToString();
                }
            }

            foreach (PropertyRCE rce in PropertyRCEList)
            {
                // Spaces are removed from the stored name only, so a stored "Site One" matches a
                // SiteName argument of "SiteOne", but not one of "Site One".
                if (rce.SiteName.Replace(" ", "") == SiteName)
                {
                    if (HandsFree)
                        return rce.RCE.ToString();

                    string RCEMsgText = GetRCEMsgText(rce.RCEDate, rce.RCE.ToString(), rce.SiteName);
                    RCEMsgText = RCEMsgText + "  Click Yes to Use Existing RCE or No to Run New RCE.";
                    DialogResult dRes = System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true }, RCEMsgText, "Use Existing RCE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dRes == DialogResult.Yes)
                        return rce.RCE.ToString();
                    else if (dRes == DialogResult.No)
                    {
                        // Answering No removes the entry and returns null, so the caller runs a
                        // new estimate. The immediate return keeps the foreach from continuing
                        // over the modified list.
                        PropertyRCEList.Remove(rce);
                        return null;
                    }
                    else
                        return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Example: RCEDate "D", RCE "250000" and SiteName "X" give "RCE was run on D with a value
        /// of $250000 for X."; the date text is used exactly as stored.
        /// </summary>
        internal static string GetRCEMsgText(string RCEDate, string RCE, string SiteName)
        {
            return "RCE was run on " + RCEDate + " with a value of $" + RCE + " for " + SiteName + ".";
        }

        /// <summary>
        /// Returns true when there is no RCEAll entry or the user chooses to keep it. Returns false
        /// only after No, which removes that entry so that the per-site lookups apply again.
        /// </summary>
        internal static bool KeepRCEAll()
        {
            var result = true;
            foreach (PropertyRCE siteValue in PropertyRCEList)
            {
                if (siteValue.SiteName == "RCEAll")
                {
                    var dialogResult = System.Windows.Forms.MessageBox.Show(new System.Windows.Forms.Form() { TopMost = true }, "You have previously set an RCE to be used for all quotes for this lead.\r\nDo you want to keep " + siteValue.RCE.ToString() + " as your RCE for all carriers?", "Current RCE = " + siteValue.RCE.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.No)
                    {
                        // Removal is followed straight away by return, so the enumeration never
                        // continues over the changed list.
                        QRGlobals.PropertyRCEList.Remove(siteValue);
                        return false;
                    }
                    else
                        break;
                }
            }
            return result;
        }
        public static bool HandsFreeRunning { get; set; }
        /// <summary>
        /// Read-only alias that always reflects HandsFreeRunning.
        /// </summary>
        public static bool handsFree => HandsFreeRunning;
        public static bool SendToBotPressed { get; set; }

        public static bool TimedOut { get; set; }

        public static string OSVersion { get; set; }

        public static string QRVersionLocal { get; set; }

        internal static List<QuickLink> QuickLinkList { get; set; }
        internal static List<QuickLink> QuickLinkListMaster { get; set; }

        public static BotSubmission CurrentBotSubmission { get; set; }

        public static bool QuoteBotRunning { get; set; }

        public static bool UseSubmittersCredentials { get; set; }

        public static string unattachedStructureDescription { get; set; }

        public static string planID { get; set; }

        public static string mhPark { get; set; }

        public static bool askedMHPark { get; set; }

        public static bool askedPlanID { get; set; }

        internal static string SupportNumber { get; set; } = "1-800-555-0100";

        internal static string BillingNumber { get; set; } = "1-813-555-0101";

        /// <summary>
        /// Besides values matching QRID_SyneLiaFL, QRID_ZenveRex, QRID_Jalnetor and
        /// QRID_SyneLiaMass, this list holds one ID that has no constant above.
        /// </summary>
        internal static List<string> ObsaBexQRIDs = new List<string> { "QR3140048647", "QR85662612534", "QR138878117980", "QR166440522312", "QR9818884463" };
         
        /// <summary>
        /// Only the first and sixth entries match constants (QRID_BelmeRoMain and QRID_QRTraining);
        /// the rest exist only here.
        /// </summary>
        internal static List<string> BelmeRoCompanyQRIDs = new List<string> { "QR6243778160", "QR213617106805", "QR216303657911", "QR147433257036", "QR199445233702", "QR129114979879", "QR266850761157", "QR286450354282" };
        /// <summary>
        /// Returns the same list instance, so anything added or removed through either name is seen
        /// through both.
        /// </summary>
        internal static List<string> QuoteRushCompanyQRIDs => BelmeRoCompanyQRIDs;

        internal static List<string> TestingAgenciesQRIDs = new List<string> { "QR326219360775" };

        /// <summary>
        /// Matches QRID_BelmeRoMain, QRID_TelnoTiaCorporateGaltenix and QRID_TelnoTiaTraining, plus
        /// one ID that has no constant.
        /// </summary>
        internal static List<string> AppliedExport_TestingQRIDs = new List<string> { "QR6243778160", "QR50421142753", "QR73049302035", "QR237561563269" };
        
        /// <summary>
        /// Among these IDs only QRID_IxroZa has a named constant.
        /// </summary>
        internal static List<string> TRUEAgencyNoQuoteQRIDs = new List<string> { "QR367241135000", "QR72350748812", "QR30713453802", "QR253716534023", "QR126708539837", "QR34943855444", "QR243870030117", "QR153225455066", "QR359373435000", "QR276688309233", "QR193395896689", "QR83948173741", "QR148913592495", "QR368190191000", "QR365573407000", "QR160481552794", "QR271166290414", "QR160479096291", "QR334143625000", "QR250013192484", "QR369977218000", "QR154971828877", "QR345059561049" };

        /// <summary>
        /// The carrier lists from here down hold carrier display names, not QR IDs, so an entry
        /// must be spelled exactly like the name it is compared with.
        /// </summary>
        internal static List<string> MFAFloodCarrierList = new List<string> { "Mirabex Flood" };

        internal static List<string> MFAAutoCarrierList = new List<string> { "Bristol West", "National General", "Allstate", "Safeco", "Travelers", "Dairyland", "AutoOwners" };

        internal static List<string> MFAHomeCarrierList = new List<string> { "National General", "Allstate", "Safeco", "Hippo", "Lemonade", "Travelers", "Clearinghouse", "Guard", "ForemostStar",  "Citizens Policy Center", "AutoOwners" };
        internal static List<string> AutoNonOwnerCarriers = new List<string> { "Bristol West", "Dairyland", "Gainsco", "Kemper", "National General", "Safeco" };

        internal static List<string> NoCredentialsRequiredCarriers = new List<string> { "Miverel Personal Lines" };

        /// <summary>
        /// The list is built once when the class initializes; because the field is not readonly, it
        /// can still be replaced or changed at run time.
        /// </summary>
        internal static List<string> NoAgencyIdList = new List<string>
        { "AAA", "Allied", "Allied Trust", "All Risks", "Allstate", "Allstate (Torrent)", "American Colonial", "American Integrity", "American Integrity Old", "American Modern", "American Mobile Insurance Exchange", "American Traditions", "American Traditions (Torrent)", "American Strategic", "Anchor Silver", "Anchor Premier", "Annex", "ASI-Ark Royal", "Atlas General", "Auto Owners", "Bass Underwriters", "Blitz", "Cabrillo", "Citizens Policy Center", "Citizens Wind Pool", "Clearcover", "Clearinghouse", "Columbia Lloyds", "Dairyland", "Edison", "Florida Family (Torrent)", "Florida Peninsula", "FloodPro", "Flood Risk Solutions", "FMAP", "ForemostStar", "Frontline (Torrent)", "GeoVera", "Guard", "Hartford", "Hippo", "HomeOwners Choice", "Homeowners of America", "Imperial", "Kemper", "Lemonade", "Maison", "Mission Select", "Momentum", "Mount Beacon", "National Summit", "Nationwide", "NowCerts", "Olympus Flood", "Orion180", "Ovation", "Pacific Specialty", "Peoples Trust", "Preferred Mutual", "Progressive", "Safehold Special Risk (Torrent)", "Safepoint", "Seacoast Brokers", "Security First", "Southern Fidelity", "Southern Fidelity PC", "Southern Insurance Underwriters", "Spinnaker", "State Auto", "Miverel Personal Lines", "St. James", "Stillwater", "Texas Fair Plan", "The Hartford (Torrent)", "Tower Group", "Tower Hill (Torrent)", "Travelers", "Trident", "TWIA", "TypTap", "Universal North America", "Universal PC", "Velocify", "Velocity", "Velocity Flex", "VYRD", "Wellington", "Western World"
        };

        /// <summary>
        /// Unlike most lists here, this one starts empty rather than null, so it can be enumerated
        /// before anything fills it.
        /// </summary>
        public static List<AgencyUserDefault> AgencyUserDefaults { get; set; } = new List<AgencyUserDefault>();

        /// <summary>
        /// The folder that contains the running assembly; the *ProgramDirectory paths below build
        /// on it.
        /// </summary>
        public static string BelmeRoProgramDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Alias that returns the same path string.
        /// </summary>
        public static string QuoteRushProgramDirectory => BelmeRoProgramDirectory;
        /// <summary>
        /// Static initializers run top to bottom, so each path here must come after the ones it
        /// combines. Moving one above its source would hand null to Path.Combine, which throws an
        /// ArgumentNullException during type initialization.
        /// </summary>
        public static string QRDocsFolderProgramDirectory = Path.Combine(BelmeRoProgramDirectory, "QRDocs");
        public static string BelmeRoFolderProgramDirectory = Path.Combine(QRDocsFolderProgramDirectory, "BelmeRo");

        /// <summary>
        /// Per-user roaming AppData; every path built on BelmeRoFolder lives under this user
        /// profile, not next to the program.
        /// </summary>
        public static string QRDocsFolder = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "QRDocs");
        public static string AppliedFolder = Path.Combine(QRDocsFolder, "AppliedImport");
        public static string BelmeRoFolder = Path.Combine(QRDocsFolder, "BelmeRo");

        /// <summary>
        /// The machine name is added as a last folder, so each computer that shares this profile
        /// gets its own folder.
        /// </summary>
        public static string SeleniumZipFolder = Path.Combine(QRDocsFolder, "BelmeRo", "SeleniumZip", Environment.MachineName ?? "");

        public static string SiteOptionsFolder = Path.Combine(BelmeRoFolder, "SiteOptions");
        public static string LoggingFolder = Path.Combine(BelmeRoFolder, "Logs");
        public static string RQLogFile = Path.Combine(LoggingFolder, "RQLogFile");
        /// <summary>
        /// The timestamp is taken once, when the class initializes, so a single process writes to
        /// one hands-free log name.
        /// </summary>
        public static string HandsFreeLogFile = Path.Combine(LoggingFolder, "HF" + DateTime.Now.ToString("MMddyyyy-hhmmss"));
        public static string FilesFolder = Path.Combine(BelmeRoFolder, "Files");
        public static string XMLFileFolder = Path.Combine(BelmeRoFolder, "XMLFiles");
        public static string JSONFileFolder = Path.Combine(BelmeRoFolder, "JSONFiles");
        /// <summary>
        /// This one sits under the program directory rather than AppData, and is likewise split by
        /// machine name.
        /// </summary>
        public static string SeleniumTempFolder = Path.Combine(BelmeRoFolderProgramDirectory, "SeleniumTempFiles", Environment.MachineName ?? "");
        public static string ExportFolder = Path.Combine(BelmeRoFolder, "Exports");
        public static string HistoryFolder = Path.Combine(BelmeRoFolder, "History");
        public static string RefDocsFolder = Path.Combine(BelmeRoFolder, "RefDocs");
        public static string AutoXMLFolder = Path.Combine(BelmeRoFolder, "AutoXML");
        public static string e2ValueXMLFolder = Path.Combine(BelmeRoFolder, "e2ValueXML");

        /// <summary>
        /// CreateBot reads RemoteQuoteFile and IsQRMaster reads LoginSettingsFile, so these files
        /// must exist with the expected nodes before those members are used.
        /// </summary>
        public static string DefaultsFile = Path.Combine(BelmeRoFolder, "Defaults.xml");
        public static string OptionsFile = Path.Combine(BelmeRoFolder, "Options.xml");

        public static string RemoteQuoteFile = Path.Combine(BelmeRoFolder, "RemoteQuote.xml");

        public static string HandsFreeOptionsFile = Path.Combine(BelmeRoFolder, "HandsFreeOptions.xml");
        public static string SurveyDataFile = Path.Combine(BelmeRoFolder, "SurveyData.xml");

        public static string LoginSettingsFile = Path.Combine(BelmeRoFolder, "LoginSettings.xml");

        public static string ClientSettingsFile = Path.Combine(BelmeRoFolder, "ClientSettings.xml");

        /// <summary>
        /// Creating a DirectoryInfo does not touch the disk, so the list builds even if these
        /// folders are missing. Exists is read from disk when first queried and then cached until
        /// Refresh is called.
        /// </summary>
        public static List<DirectoryInfo> PurgableFoldersInAppData = new List<DirectoryInfo>()
        {
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "ExcelMappings")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "Updates")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "UpdateHistory")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "Templates")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "SafeSites")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "Leads360Imports")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "LeadVendors")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "Hawksoft")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "AgencyIQ")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "AgencyMatrix")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "FloridaPeninsulaXML")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "Ads")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "QQSolutions")),
            new DirectoryInfo(Path.Combine(BelmeRoFolder, "Imports"))
        };

        /// <summary>
        /// The same file names appear under the program directory in PurgableFilesInQRDirectory.
        /// </summary>
        public static List<FileInfo> PurgableFilesInAppData = new List<FileInfo>()
        {
            new FileInfo(Path.Combine(FilesFolder, "compatList.txt")),
            new FileInfo(Path.Combine(FilesFolder, "FNIC-DP3.xml")),
            new FileInfo(Path.Combine(FilesFolder, "FNIC-HO3.xml")),
            new FileInfo(Path.Combine(FilesFolder, "FNIC-HO4.xml")),
            new FileInfo(Path.Combine(FilesFolder, "FNIC-HO6.xml"))
        };

        /// <summary>
        /// This list has 15 folders; it holds the 14 AppData folder names plus SiteOptions.
        /// </summary>
        public static List<DirectoryInfo> PurgableFoldersInQRDirectory = new List<DirectoryInfo>()
        {
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "ExcelMappings")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "Updates")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "UpdateHistory")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "Templates")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "SafeSites")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "Leads360Imports")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "LeadVendors")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "Hawksoft")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "AgencyIQ")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "AgencyMatrix")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "FloridaPeninsulaXML")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "Ads")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "QQSolutions")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "Imports")),
            new DirectoryInfo(Path.Combine(BelmeRoFolderProgramDirectory, "SiteOptions"))
        };
        /// <summary>
        /// Must stay above PurgableFilesInQRDirectory, whose initializer reads it.
        /// </summary>
        private static string FilesFolderQRDirectory = Path.Combine(BelmeRoFolderProgramDirectory, "Files");
        /// <summary>
        /// Apart from the five files in the Files folder, this also lists the Defaults.xml and
        /// LoginSettings.xml copies kept in the program directory. LoginSettingsFile itself points
        /// at the AppData copy.
        /// </summary>
        public static List<FileInfo> PurgableFilesInQRDirectory = new List<FileInfo>()
        {
            new FileInfo(Path.Combine(FilesFolderQRDirectory, "compatList.txt")),
            new FileInfo(Path.Combine(FilesFolderQRDirectory, "FNIC-DP3.xml")),
            new FileInfo(Path.Combine(FilesFolderQRDirectory, "FNIC-HO3.xml")),
            new FileInfo(Path.Combine(FilesFolderQRDirectory, "FNIC-HO4.xml")),
            new FileInfo(Path.Combine(FilesFolderQRDirectory, "FNIC-HO6.xml")),
            new FileInfo(Path.Combine(BelmeRoFolderProgramDirectory, "Defaults.xml")),
            new FileInfo(Path.Combine(BelmeRoFolderProgramDirectory, "LoginSettings.xml"))
        };

        /// <summary>
        /// Wrapping a single path in an array makes Path.Combine return that path unchanged, so the
        /// result is the Documents folder followed by BelmeRo\QQSolutions.
        /// </summary>
        public static string QQSolutionsMyDocsFolder = Path.Combine(new string[] { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"BelmeRo\QQSolutions") });

        /// <summary>
        /// Fixed at ten minutes; it is readonly rather than const, so it can hold a TimeSpan.
        /// </summary>
        public static readonly TimeSpan TimeoutLimit = TimeSpan.FromMinutes(10);
    }
}
