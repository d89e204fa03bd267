/*
 * Forms the shared base for auto insurance carrier bots. The constructor stores the policy, driver
 * and vehicle inputs and fills a table that maps insurer names to codes, and Translator drives
 * each quoting run. A run loads logins and builds a fresh quote record from global agency and bot
 * state. In hands-free mode it stops early with a zero-premium record when logins are missing;
 * otherwise it loads carrier defaults and hands control to the subclass through
 * CarrierSpecificTranslator. Subclasses report outcomes through CreateZeroQuote, which saves a $0
 * copy of the current record, or CreateQuote, which saves the record itself and folds its premium
 * into result so the lower value is kept. The record lives in one backing field shared by the lazy
 * AQ getter and Translator, so the order of these calls decides which record is saved.
 */
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.EllaNia;
using SystemTextJsonElement = System.Text.Json.JsonElement;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml.Serialization;
using OpenQA.Selenium.Interactions;
using DocumentFormat.OpenXml.Drawing.Charts;
using System.Text.Json.Serialization;
using System.ServiceModel.Channels;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Web.UI.WebControls;
#pragma warning disable CS0169
#pragma warning disable CS0168
#pragma warning disable CS0219

namespace CyviRix.Automation
{
    /// <summary>
    /// Base for carrier bots that quote auto insurance. It builds the quote record, records zero
    /// quotes and keeps the lower premium in `result`. Subclasses supply the carrier-specific work
    /// through CarrierSpecificTranslator.
    /// </summary>
    public abstract class ServiceAutoCarrier : ServiceCarrier
    {

        #region "Declaration"


        #region "Common Objects"

        /// <summary>
        /// The policy, driver and auto objects are held as passed to the constructor, and
        /// Translator reads autoPolicy.Id and GarageState from them.
        /// </summary>
        protected HO ho;
        /// <summary>
        /// Read in two places. Translator copies its Id into the new record without a null check,
        /// so a null policy fails that run with a NullReferenceException at that point.
        /// QuotingState uses ?. and returns null instead. The field holds the reference passed to
        /// the constructor, so changes the caller makes to that same policy object before a run are
        /// seen by the run.
        /// </summary>
        protected AutoPolicy autoPolicy;

        /// <summary>
        /// Nothing in this class reads this list or the one below; subclasses reach both as
        /// protected fields. Each field keeps the caller's list reference rather than a new list,
        /// so drivers added or removed through that reference after construction change what a
        /// subclass later sees.
        /// </summary>
        protected List<Driver> driversList;
        /// <summary>
        /// The constructor accepts null here without a check. This class never dereferences the
        /// list, so a null value only matters to code that reads the field.
        /// </summary>
        protected List<Auto> autosList;

        #endregion


        #region "Common Variables"

        /// <summary>
        /// Backing field for AQ. Translator replaces it with a fully populated record, so any AQ
        /// read before Translator runs sees a blank AutoQuote.
        /// </summary>
        private AutoQuote _autoQuote;
        /// <summary>
        /// Creates the quote on first read, so AQ is never null, even when CreateZeroQuote or
        /// CreateQuote runs without Translator.
        /// </summary>
        protected AutoQuote AQ { get => _autoQuote ?? (_autoQuote = new AutoQuote()); }

        /// <summary>
        /// CreateQuote copies this text into AQ.Messages. Subclasses append to it, so it must be
        /// filled in before CreateQuote is called.
        /// </summary>
        protected string aqMessages = "VIP Carrier Quote." + Environment.NewLine + Environment.NewLine;

        /// <summary>
        /// Maps an insurer name to its NAIC company code. Lookups are exact and case-sensitive,
        /// including any trailing spaces in a key. The codes are strings because some are not
        /// numbers ("NOLST", "NM") and one has a leading zero ("05695"), so they must not be parsed
        /// as integers.
        /// </summary>
        protected Dictionary<string, string> NAICCarriers = new Dictionary<string, string>();

        #endregion


        #endregion


        #region "Constructor"

        /// <summary>
        /// TreeNode is accepted here but never stored.
        /// </summary>
        public ServiceAutoCarrier(Client C, HO H, AutoPolicy AP, List<Driver> D, List<Auto> A, bool HandsFree = false, TreeNodeClass TreeNode = null) : base(C)
        {
            // Only subclasses can use ho, because nothing in this class reads it after this
            // assignment. Like the other inputs below, it is stored without validation, so a null
            // or inconsistent value only shows up where a run first uses it, not here.
            ho = H;
            // QuotingState and Translator both depend on this reference. Because it is assigned
            // here, they can only see null when a null argument was passed; the class has no other
            // path that clears or replaces it.
            autoPolicy = AP;
            driversList = D;
            autosList = A;
            // handsFree is a base-class field that Translator tests on every run. Its default of
            // false means a run started through this constructor without the flag does not stop on
            // missing logins and goes on to load defaults and call the carrier step. It only
            // changes later if code elsewhere assigns the field again.
            handsFree = HandsFree;
            // The table is filled once for each instance. Dictionary.Add throws ArgumentException
            // on a repeated key, so a duplicate name added below would make this constructor fail.
            InitNAICCarriers();
        }


        #endregion


        #region "Public Properties"


        /// <summary>
        /// Marks every subclass as auto line of business, which the base class uses for its shared
        /// behaviour.
        /// </summary>
        protected override LineOfBusiness LOB => LineOfBusiness.Auto;

        /// <summary>
        /// Recomputed on every read, so the name changes if client, CarrierName or logDateTime
        /// change between reads.
        /// </summary>
        public override string LogFileName => GetLogFileName();

        #endregion


        #region "Public Methods"

        /// <summary>
        /// Builds "HF_&lt;last name&gt;_&lt;carrier&gt;_VIP_&lt;logDateTime&gt;". Spaces in the
        /// last name become '-'. In the carrier name, dots are removed and spaces become '_'. For
        /// example, a last name of "Van Dyke" and a carrier of "Acme Ins. Co" give
        /// "HF_Van-Dyke_Acme_Ins_Co_VIP_" followed by logDateTime.
        /// </summary>
        protected virtual string GetLogFileName()
        {
            // When client or its last name is null, the ?. makes the name part null, which
            // concatenates as empty text and leaves "HF__..."; Trim('_') only strips underscores at
            // the two ends.
            return ("HF_" + client?.NameLast?.Replace(" ", "-") + "_" + CarrierName.Replace(".", "").Replace(" ", "_") + "_VIP_" + logDateTime).Trim('_');
        }



        #endregion


        #region "Internal Methods"

        /// <summary>
        /// The garage state of the auto policy decides the quoting state. When autoPolicy is null
        /// this is null.
        /// </summary>
        protected override string QuotingState => autoPolicy?.GarageState;
        
        /// <summary>
        /// Runs in a fixed order. Logins are loaded first so LoginsAreEmpty can test them. The
        /// quote record is built next, so a zero quote copies its user and agency ids. Carrier
        /// defaults are loaded only after the login check. Returns false only on the missing-login
        /// path; otherwise it returns whatever the carrier-specific step returns.
        /// </summary>
        protected override bool Translator()
        {
            // If this call throws, Translator exits before the quote record is replaced. AQ then
            // keeps whatever record an earlier run or the lazy getter produced, and no defaults
            // are loaded.
            GetQuotingLogins();

            // Sub is used without a null check, so a missing agency user throws here.
            AgencyUser Sub = CF.GetQuotingAgencyUser();
            // Replaces any AQ made earlier by the lazy getter. The premium starts at 0 until the
            // carrier step sets a real value.
            _autoQuote = new AutoQuote()
            {
                User_Id = Sub.Id,
                AgencyUser_Id = Sub.AgencyUser_Id,
                Agency_Id = QRGlobals.agency.Agency_Id,
                SiteName = CarrierName,
                LogFileName = LogFileName,
                AutoPolicy_Id = autoPolicy.Id,
                BotSubmission_Id = (QRGlobals.CurrentBotSubmission != null && QRGlobals.CurrentBotSubmission.Id != Guid.Empty) ? QRGlobals.CurrentBotSubmission.Id : Guid.Empty,
                FranchiseService_Id = (CLI?.UserAccessList == "FRANCHISE") ? QRGlobals.agency.FranchiseService_Id : Guid.Empty,
                Vip = true,
                VirtualBot = QRGlobals.IsVirtualBot,
                ExecutionType = QRGlobals.SendToBotPressed ? ExecutionType.Bot : CF.GetExecutionType(),
                Premium = 0,
                PremiumText = string.Format("{0:C}", 0)
            };

            // Missing logins stop the run only in hands-free mode. With a user present the run
            // carries on to defaults and the carrier step.
            if (LoginsAreEmpty() && handsFree)
            {
                // Records a $0 quote that copies the record built above. Setting "Missing Login"
                // in result lets CreateQuote later treat it as not numeric and overwrite it.
                CreateZeroQuote("Missing Login Credentials. Unable to quote at this time.", "", "", "");
                // The value is text, not a number, so a caller that reads result can tell this
                // path apart from a priced run, where CreateQuote stores a formatted premium. It
                // is set after CreateZeroQuote, so the zero quote is already saved when result
                // changes.
                result = "Missing Login";
                // Returning here skips both the defaults fetch and CarrierSpecificTranslator.
                // CarrierDefaults therefore keeps any value from an earlier run, and no
                // carrier-specific work is attempted, so no call to CreateQuote can follow from
                // this run.
                return false;
            }

            // The defaults are fetched for the quoting agency user and this carrier id.
            // GetDefaults then reads them, so the two calls must stay in this order.
            CarrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), this.Carrier_Id.ToString());
            // Because this sits after the missing-login check, a hands-free run without logins
            // never contacts the defaults service. A run with a user present reaches this point
            // even when logins are empty.
            GetDefaults();

            // The subclass step sees this run's record through AQ and the defaults just loaded.
            // Translator does not touch result on this path, so a value left from an earlier run
            // stays there until CreateQuote or the missing-login branch changes it.
            return CarrierSpecificTranslator();
        }

        #endregion


        #region "Internal Business Object Methods"


        /// <summary>
        /// Shorthand that passes empty policy id, messages and quote URL.
        /// </summary>
        protected override void CreateZeroQuote(string ReasonForZeroQuote)
        {
            // Calls the four-argument overload directly, not the three-argument override. Both
            // shorthand forms therefore end in the same method, and a subclass that overrides the
            // three-argument form does not intercept calls made through this one.
            CreateZeroQuote(ReasonForZeroQuote, "", "", "");
        }

        /// <summary>
        /// Forwards to the four-argument overload with an empty quote URL.
        /// </summary>
        protected override void CreateZeroQuote(string ReasonForZeroQuote, string PolicyID = "", string Messages = "")
        {
            // Only this overload and the one above are overridable. The four-argument method that
            // does the work is not virtual, so subclasses can change what these two entry points
            // pass along but cannot override how the $0 record itself is built.
            CreateZeroQuote(ReasonForZeroQuote, PolicyID, Messages, "");
        }

        /// <summary>
        /// Copies AQ into a new record and forces a $0 premium on the copy. AQ itself keeps its
        /// premium and messages, so later steps can still change it.
        /// </summary>
        protected void CreateZeroQuote(string ReasonForZeroQuote, string PolicyID = "", string Messages = "", string QuoteURL = "")
        {
            // Reading through AQ rather than _autoQuote means a call made before Translator builds
            // its record starts from a blank AutoQuote with no user, agency or policy ids. The
            // object initializer runs after the constructor, so the five values set below override
            // what the new record took from AQ. Every other field keeps AQ's value.
            AutoQuote ZeroQuote = new AutoQuote(AQ)
            {
                Premium = 0,
                PremiumText = string.Format("{0:C}", 0),
                PolicyId = PolicyID,
                Messages = Messages,
                urlQuote = QuoteURL
            };
            // The reason text goes to SetQuote separately from the record's Messages.
            AutoQuote.SetQuote(ZeroQuote, ReasonForZeroQuote);
        }

        /// <summary>
        /// Saves AQ with addDesc and then updates result. aqMessages replaces anything already in
        /// AQ.Messages.
        /// </summary>
        protected override void CreateQuote()
        {
            // aqMessages is never reset in this class. Every CreateQuote call writes its current
            // text, so text a subclass appends after one call also appears in the record saved by
            // the next call.
            AQ.Messages = aqMessages;
            // addDesc is a base-class value passed as the description. result is only updated
            // after SetQuote returns, so if SetQuote throws, result keeps its earlier value and
            // the comparison below never runs.
            AutoQuote.SetQuote(AQ, addDesc);
            // When result already holds a number from an earlier quote, the smaller value is kept.
            // For example, result "850.5" with a Premium of 900 keeps "850.5", and with a Premium
            // of 700 it becomes "700". A Premium of 0 beats any positive earlier value, and an
            // earlier "0" is kept against any positive Premium.
            if (CF.IsNumeric(result)) result = CF.ConvertStringToDouble(result) < AQ.Premium ? result : string.Format("{0}", AQ.Premium);  //Always return the lesser of two quotes
            else result = string.Format("{0}", AQ.Premium);

        }

        /// <summary>
        /// Called from the constructor. Several names share one code, such as short forms next to
        /// full company names, and that is allowed because only keys must be unique. Every key
        /// added here must be distinct or Add throws.
        /// </summary>
        void InitNAICCarriers()
        {
            #region "NAIC CARRIER Numbers"
            // The table begins here. Keys that differ only in an abbreviation, a suffix or spacing
            // are separate entries, as with this key and the next, which both yield 10675. The
            // Dictionary is built with its default comparer and does no normalizing, so keeping
            // several spellings is what lets a lookup succeed for each form a caller may hold.
            NAICCarriers.Add("AAA", "10675");
            NAICCarriers.Add("AAA MID-ATLANTIC INS CO", "10675");
            // A longer key that extends another one does not inherit its code. The key here adds a
            // state suffix to the key above and maps to 42960, not 10675, so a lookup has to match
            // the whole key and cannot be answered from a shorter key that forms its start.
            NAICCarriers.Add("AAA MID-ATLANTIC INS CO OF NJ", "42960");
            NAICCarriers.Add("AAA TEXAS COUNTY MUTUAL INSURANCE CO", "29327");
            NAICCarriers.Add("ACA INS CO", "10921");
            // This key and the next form a short-name and full-name pair with one code, 31325. The
            // same pattern repeats many times below. A new short alias needs its own Add line,
            // because the longer entry does not answer for it.
            NAICCarriers.Add("ACADIA", "31325");
            NAICCarriers.Add("ACADIA INS CO", "31325");
            NAICCarriers.Add("ACCESS INSURANCE COMPANY", "11711");
            NAICCarriers.Add("ACE AMERICAN INS CO", "22667");
            NAICCarriers.Add("ACE FIRE UNDERWRITERS", "20702");
            // The bare short key here maps to 10030, the same code as the key after it, and not to
            // 22667, the code of the longer name two entries up. A short alias is therefore tied
            // to one chosen member of a family of similar names, not to the first one listed.
            NAICCarriers.Add("ACE", "10030");
            NAICCarriers.Add("ACE INA", "10030");
            NAICCarriers.Add("ACE PROPERTY & CASUALTY", "20699");
            NAICCarriers.Add("ACUITY", "14184");
            NAICCarriers.Add("ACUITY MUT INS CO", "14184");
            // The key here shares code 10324 with the next key even though the two strings share
            // no words. The table therefore also works as an alias list, not only as a list of
            // spelling variants.
            NAICCarriers.Add("AIC", "10324");
            NAICCarriers.Add("ADDISON INS CO", "10324");
            NAICCarriers.Add("ADIRONDACK INS EXCHANGE", "12583");
            NAICCarriers.Add("ADIRONDACK INSURANCE EXCHANGE", "12583");
            NAICCarriers.Add("ADMIRAL INDEMNITY COMPANY", "44318");
            NAICCarriers.Add("ADMIRAL INSURANCE COMPANY", "24856");
            NAICCarriers.Add("AEGIS", "33898");
            NAICCarriers.Add("AEGIS SECURITY INS CO", "33898");
            NAICCarriers.Add("AETNA INSURANCE COMPANY OF CONNETICUT", "36153");
            NAICCarriers.Add("AFFIRMATIVE INS CO", "42609");
            NAICCarriers.Add("AFFIRMATIVE INSURANCE COMPANY OF MI", "12569");
            NAICCarriers.Add("AGENTS ALLIANCE INSURANCE COMPANY", "10389");
            NAICCarriers.Add("AGRICULTURAL WORKERS MUTUAL AUTO INS CO", "18430");
            NAICCarriers.Add("AIG ADVANTAGE INSURANCE COMPANY", "25232");
            // The short key here maps to 22225, which is also the value of an entry six keys below
            // rather than of its neighbours. Entries with one code need not sit next to each
            // other, so any change to a code has to be checked across the whole table.
            NAICCarriers.Add("AIG", "22225");
            NAICCarriers.Add("AIG CASUALTY COMPANY", "19402");
            NAICCarriers.Add("AIG CENTENNIAL INSURANCE COMPANY", "34789");
            NAICCarriers.Add("AIG HAWAII INS CO INC", "28487");
            NAICCarriers.Add("AIG INDEMNITY INSURANCE COMPANY", "43974");
            NAICCarriers.Add("AIG NATIONAL INSURANCE COMPANY INC", "36587");
            NAICCarriers.Add("AIG PREFERRED", "22225");
            NAICCarriers.Add("AIG PREMIER INSURANCE COMPANY", "20796");
            NAICCarriers.Add("AIU INS CO", "19399");
            NAICCarriers.Add("ALABAMA FIRST INS CO", "42064");
            NAICCarriers.Add("ALASKA NATIONAL INSURANCE COMPANY", "38733");
            NAICCarriers.Add("ALFA ALLIANCE", "18791");
            NAICCarriers.Add("ALFA ALLIANCE INSURANCE CORPORATION", "18791");
            NAICCarriers.Add("ALFA GENERAL INS CORP", "41661");
            NAICCarriers.Add("ALFA INSURANCE CORP", "22330");
            NAICCarriers.Add("ALFA MUT GENERAL INS CO", "19151");
            // Keys may contain slashes, commas, ampersands, parentheses and dots, as this one
            // does. Each of these characters is part of the exact text a lookup must match, so a
            // caller that strips or rewrites punctuation before looking up will miss such entries.
            NAICCarriers.Add("ALFA MUTUAL INS CO/FIRE", "19135");
            NAICCarriers.Add("ALFA SPECIALTY INSURANCE CORP", "11004");
            NAICCarriers.Add("ALFA VISION INSURANCE CORP", "12188");
            NAICCarriers.Add("ALISTAR INS CO", "10221");
            NAICCarriers.Add("ALL AMERICA INS CO", "20222");
            NAICCarriers.Add("ALLIANCE ASSURANCE CO OF AMER", "20273");
            NAICCarriers.Add("ALLIANCE INS CO, INC / INDEM", "33154");
            NAICCarriers.Add("ALLIANCE INSURANCE COMPANY INC", "19186");
            NAICCarriers.Add("ALLIANCE MUTUAL INS CO", "32743");
            NAICCarriers.Add("ALLIANCE UNITED INSURANCE CO", "10920");
            NAICCarriers.Add("ALLIED", "42579");
            NAICCarriers.Add("ALLIED PROP & CAS INS CO", "42579");
            NAICCarriers.Add("ALLMERICA FINANCIAL ALLIANCE INS CO", "10212");
            NAICCarriers.Add("ALLMERICA FINANCIAL BENEFIT INSURANCE CO", "41840");
            NAICCarriers.Add("ALLSTATE COUNTY MUT INS CO", "29335");
            NAICCarriers.Add("ALLSTATE FIRE & CASUALTY INSURANCE CO", "29688");
            NAICCarriers.Add("ALLSTATE FLORIDIAN INDEMNITY CORP", "10835");
            NAICCarriers.Add("ALLSTATE FLORIDIAN INS CO", "30511");
            NAICCarriers.Add("ALLSTATE INDEMNITY CO", "19240");
            NAICCarriers.Add("ALLSTATE INSURANCE CO", "19232");
            // Here the short key comes after the full key it mirrors. Order in this method only
            // decides which Add throws first if a key is ever repeated; each Add stands alone, and
            // a Dictionary lookup does not depend on insertion order.
            NAICCarriers.Add("ALLSTATE", "19232");
            NAICCarriers.Add("ALLSTATE NEW JERSEY INS CO", "10852");
            NAICCarriers.Add("ALLSTATE NEW JERSEY PROPERTY & CASUALTY", "12344");
            NAICCarriers.Add("ALLSTATE PROPERTY & CASUALTY INS CO", "17230");
            NAICCarriers.Add("ALLSTATE TEXAS LLOYDS", "26530");
            NAICCarriers.Add("ALPHA PROP & CAS INS CO", "38156");
            NAICCarriers.Add("AMCO INSURANCE CO", "19100");
            NAICCarriers.Add("AMER MODERN SURPLUS LINES INSURANCE CO", "12489");
            NAICCarriers.Add("AMERICA FIRST", "12696");
            NAICCarriers.Add("AMERICA FIRST INSURANCE COMPANY", "12696");
            NAICCarriers.Add("AMERICAN ACCESS CASUALTY COMPANY", "10730");
            NAICCarriers.Add("AMERICAN AGRI BUSINESS INS CO", "12548");
            NAICCarriers.Add("AMERICAN ALTERNATIVE INSURANCE CO", "19720");
            NAICCarriers.Add("AMERICAN AMBASSADOR CAS CO", "10073");
            // Parenthesised marks, as here, are part of the key text. This entry is only found by
            // a caller that includes the same parentheses, letters and spacing.
            NAICCarriers.Add("AMERICAN BANKERS INS CO (FL)", "10111");
            NAICCarriers.Add("AMERICAN CAS CO OF READING PA", "20427");
            NAICCarriers.Add("AMERICAN CENTENIAL INS CO (ACIC)", "10391");
            // Some names map to placeholder codes ("NOLST", "NOLSN", "NOLSR", "NM", "NOPRR")
            // rather than numeric codes. The "NO LISTED CARRIER", "NO MATCH" and "NO PRIOR
            // INSURANCE" entries further down use the same codes.
            NAICCarriers.Add("A.CENTRAL", "NOLSN");
            // This key resembles the abbreviated key just above it, but it maps to a numeric code,
            // 37915, while the abbreviated key returns a placeholder. Two spellings of what reads
            // as one name can therefore give different kinds of answer.
            NAICCarriers.Add("AMERICAN CENTRAL INS CO", "37915");
            NAICCarriers.Add("AMERICAN CENTURY CASUALTY COMPANY", "10807");
            NAICCarriers.Add("AMERICAN COLONIAL INS CO", "31151");
            NAICCarriers.Add("AMERICAN COMMERCE", "19941");
            NAICCarriers.Add("AMERICAN COMMERCE INS CO", "19941");
            NAICCarriers.Add("AMERICAN CONCEPT INS CO", "31909");
            NAICCarriers.Add("AMERICAN COUNTRY INS CO", "38237");
            NAICCarriers.Add("AMERICAN EMPIRE SURPLUS LINES", "35351");
            NAICCarriers.Add("AMERICAN EMPLOYERS INS CO", "20613");
            NAICCarriers.Add("AMERICAN FAMILY HOME INSURANCE", "23450");
            // The short key here matches the key below it, 10386, and not the home or mutual
            // variants around it, which use 23450 and 19275. Choosing the short form decides which
            // of the three codes a caller gets.
            NAICCarriers.Add("AMERICAN FAMILY", "10386");
            NAICCarriers.Add("AMERICAN FAMILY INS CO", "10386");
            NAICCarriers.Add("AMERICAN FAMILY MUT INS CO", "19275");
            NAICCarriers.Add("AMERICAN FARMERS & RANCHERS MUTUAL INS", "41475");
            NAICCarriers.Add("AMERICAN FEDERATED INS CO", "10170");
            NAICCarriers.Add("AMERICAN FEDERATION INSURANCE CO", "43699");
            NAICCarriers.Add("AMERICAN FEED INDUSTRY INS CO RRG", "44202");
            NAICCarriers.Add("AMERICAN FELLOWSHIP MUT INS CO", "13323");
            NAICCarriers.Add("AMERICAN FIRE & CAS CO", "24066");
            NAICCarriers.Add("AMERICAN FREEDOM INS CO", "10864");
            NAICCarriers.Add("AMERICAN GEN PROP FL", "22616");
            NAICCarriers.Add("AMERICAN GUARANTEE & LIABILITY INS CO", "26247");
            NAICCarriers.Add("AMERICAN GUARANTY INS CO", "35521");
            NAICCarriers.Add("AMERICAN HARDWARE MUT INS", "13331");
            NAICCarriers.Add("AMERICAN HEARTLAND INS", "10031");
            NAICCarriers.Add("AMERICAN HOME ASSURANCE CO", "19380");
            NAICCarriers.Add("AMERICAN HORIZON", "28100");
            NAICCarriers.Add("AMERICAN INDEMNITY CO", "19518");
            NAICCarriers.Add("AMERICAN INDEPENDENT INS", "17957");
            // The trailing ", THE" is part of this key. A caller holding the name with a leading
            // article, or with no article at all, gets no match, since nothing in the table maps
            // those forms to this code.
            NAICCarriers.Add("AMERICAN INS CO, THE", "21857");
            NAICCarriers.Add("AMERICAN INTERNAT PACIFIC INS CO", "23795");
            NAICCarriers.Add("AMERICAN INTERNAT SOUTH INS", "40258");
            NAICCarriers.Add("AMERICAN INTERNTL INS CO OF CA", "43761");
            NAICCarriers.Add("AMERICAN INTERNTL INS CO OF NJ", "10710");
            NAICCarriers.Add("AMERICAN INTERSTATE INS CO", "31895");
            NAICCarriers.Add("AMERICAN INTL INS CO OF DE", "44245");
            NAICCarriers.Add("AMERICAN MANUFACTURERS MUT INS", "30562");
            NAICCarriers.Add("AMERICAN MERCHANTS CAS CO", "43630");
            NAICCarriers.Add("AMERICAN MERCURY INS CO", "16810");
            NAICCarriers.Add("AMERICAN MERCURY LLOYDS INS CO", "25470");
            NAICCarriers.Add("AMERICAN MILLENIUM INS CO", "26140");
            NAICCarriers.Add("AMERICAN MODERN HOME INS", "23469");
            NAICCarriers.Add("AMERICAN MODERN LLOYDS INS CO", "42005");
            NAICCarriers.Add("AMERICAN MODERN SELECT INSURANCE COMPANY", "38652");
            NAICCarriers.Add("AMERICAN MOTORISTS INS CO", "22918");
            NAICCarriers.Add("AMERICAN NAT GENERAL INS CO", "39942");
            NAICCarriers.Add("AMERICAN NATIONAL COUNTY MUTUAL INS CO", "29319");
            NAICCarriers.Add("AMERICAN NATIONAL LLOYDS INS CO", "10043");
            NAICCarriers.Add("AMERICAN NATIONAL P&C CO", "28401");
            NAICCarriers.Add("AMERICAN RESOURCES INS CO", "41300");
            NAICCarriers.Add("AMERICAN SAFETY RISK RETENTION GRP", "25448");
            NAICCarriers.Add("AMERICAN SELECT INS CO", "19992");
            NAICCarriers.Add("AMERICAN SERVICE INS CO INC", "42897");
            NAICCarriers.Add("AMERICAN SKYLINE INSURANCE COMPANY INC", "11129");
            NAICCarriers.Add("AMERICAN SOUTHERN HOME INS CO", "41998");
            NAICCarriers.Add("AMERICAN STANDARD INS CO OF OH", "10387");
            NAICCarriers.Add("AMERICAN STANDARD INS CO OF WI", "19283");
            NAICCarriers.Add("AMERICAN STANDARD LLOYDS INS CO", "30023");
            NAICCarriers.Add("AMERICAN STATES INS CO", "19704");
            NAICCarriers.Add("AMERICAN STATES INS CO OF TX", "19712");
            NAICCarriers.Add("AMERICAN STATES PREFERRED INS CO", "37214");
            NAICCarriers.Add("AMERICAN STERLING INS CO", "40800");
            NAICCarriers.Add("AMERICAN STRATEGIC CO", "10872");
            // A Dictionary allows any number of keys per value, so this key and the one above can
            // both return 10872. The table offers no reverse lookup from a code to one name; a
            // search by value would find more than one key for many codes in this table.
            NAICCarriers.Add("ASI LLOYDS", "10872");
            NAICCarriers.Add("AMERICAN SUPERIOR INSURANCE COMPANY", "10876");
            NAICCarriers.Add("AMERICAN WEST INS CO", "44270");
            NAICCarriers.Add("AMERICAN WESTERN HOME INS CO", "35912");
            NAICCarriers.Add("AMERICAN ZURICH INSURANCE CO", "40142");
            NAICCarriers.Add("AMERIPRISE INSURANCE COMPANY", "12504");
            NAICCarriers.Add("AMERISURE INS CO", "19488");
            NAICCarriers.Add("AMERISURE MUT INS CO", "23396");
            NAICCarriers.Add("AMEX ASSURANCE CO", "27928");
            NAICCarriers.Add("AMICA", "19976");
            NAICCarriers.Add("AMICA MUTUAL INS CO", "19976");
            NAICCarriers.Add("AMICA PROPERTY & CASUALTY INSURANCE CO", "12287");
            NAICCarriers.Add("AMSTAR INS", "35840");
            NAICCarriers.Add("ANPAC LOUISIANA INS CO", "11140");
            NAICCarriers.Add("APEX LLOYDS", "43133");
            NAICCarriers.Add("APOLLO CAS CO", "10343");
            NAICCarriers.Add("APOLLO CASUALTY COMPANY OF FLORIDA", "12615");
            NAICCarriers.Add("ARBELLA INDEMNITY INS CO", "10017");
            NAICCarriers.Add("ARBELLA MUTUAL INS CO", "17000");
            NAICCarriers.Add("ARBELLA PROTECTION INS CO", "41360");
            NAICCarriers.Add("ARCH INSURANCE CO", "11150");
            // This key ends with a space, so only a lookup string with that same trailing space
            // finds it. A trimmed name misses the entry, and adding the trimmed form as a separate
            // key would not clash with it, because the two strings differ.
            NAICCarriers.Add("ARCH SPECIALTY INSURANCE COMPANY ", "21199");
            NAICCarriers.Add("ARDI EXCHANGE, A RISK RETENTION GRP", "25291");
            NAICCarriers.Add("ARGONAUT INS CO", "19801");
            NAICCarriers.Add("ARGUS FIRE & CASUALTY INSURANCE COMPANY", "10203");
            NAICCarriers.Add("ARIZONA AUTOMOBILE INSURANCE COMPANY", "11805");
            NAICCarriers.Add("ARIZONA HOME INS CO", "38490");
            NAICCarriers.Add("ARMED FORCES INS EXCHANGE", "41459");
            NAICCarriers.Add("ARTISAN & TRUCKERS CASUALTY COMPANY", "10194");
            NAICCarriers.Add("ASSOCIATED INDEMNITY CORP", "21865");
            NAICCarriers.Add("ASSURANCE CO OF AMERICA", "19305");
            NAICCarriers.Add("ASSURANCEAMERICA INSURANCE COMPANY", "11558");
            NAICCarriers.Add("ATHENA ASSURANCE CO", "41769");
            NAICCarriers.Add("ATLANTA INTERNATIONAL INSURANCE COMPANY", "20931");
            NAICCarriers.Add("ATLANTIC EMPLOYERS INS CO", "38938");
            NAICCarriers.Add("ATLANTIC INS CO", "22209");
            NAICCarriers.Add("ATLANTIC MUTUAL INS CO", "19895");
            NAICCarriers.Add("ATLANTIC PREFERRED INSURANCE COMPANY", "10064");
            NAICCarriers.Add("ATLANTIC SPECIALTY INSURANCE CO", "27154");
            NAICCarriers.Add("ATLANTIC STATES INSURANCE COMPANY", "22586");
            NAICCarriers.Add("AUDUBON INDEMNITY CO", "19925");
            NAICCarriers.Add("AUDUBON INSURANCE CO", "19933");
            NAICCarriers.Add("AUGUSTA MUTUAL INSURANCE COMPANY", "28851");
            NAICCarriers.Add("AUSTIN MUTUAL", "13412");
            NAICCarriers.Add("AUSTIN MUT INS CO", "13412");
            NAICCarriers.Add("AUTO CLUB CASUALTY CO", "11009");
            NAICCarriers.Add("AUTO CLUB FAMILY INS CO", "27235");
            NAICCarriers.Add("AUTO CLUB GROUP INS CO (AAA)", "21210");
            NAICCarriers.Add("AUTO CLUB INDEMNITY CO", "11008");
            NAICCarriers.Add("AUTO CLUB INS ASSOC (AAA)", "21202");
            NAICCarriers.Add("AUTO CLUB PROPERTY-CASUALTY INSURANCE CO", "11983");
            NAICCarriers.Add("AUTO CLUB SOUTH INS CO (AAA)", "41041");
            // The hyphen in this key and the next is literal. A name written with a space or with
            // no separator in that place is a different key and is not found.
            NAICCarriers.Add("AUTO-OWNERS", "18988");
            NAICCarriers.Add("AUTO-OWNERS INS CO", "18988");
            NAICCarriers.Add("AUTOMOBILE CLUB INTER-INSURANCE EXCHANGE", "15512");
            NAICCarriers.Add("AUTOMOBILE INS CO OF HARTFORD CT", "19062");
            NAICCarriers.Add("AUTOONE", "34460");
            NAICCarriers.Add("AUTOONE INSURANCE COMPANY", "34460");
            NAICCarriers.Add("AUTOONE SELECT INSURANCE COMPANY", "34479");
            NAICCarriers.Add("AVOMARK INS CO", "10792");
            NAICCarriers.Add("AXA RE P&C INS CO", "16187");
            NAICCarriers.Add("BADGER MUTUAL", "13420");
            NAICCarriers.Add("BADGER MUTUAL INS CO", "13420");
            NAICCarriers.Add("BALBOA", "24813");
            NAICCarriers.Add("BALBOA INSURANCE COMPANY", "24813");
            NAICCarriers.Add("BALTIMORE EQUITABLE SOCIETY", "16039");
            NAICCarriers.Add("BANKERS", "33162");
            NAICCarriers.Add("BANKERS INS CO", "33162");
            NAICCarriers.Add("BANKERS STD INS CO", "18279");
            NAICCarriers.Add("BARNSTABLE COUNTY INSURANCE CO", "41955");
            NAICCarriers.Add("BARNSTABLE MUTUAL INSURANCE CO", "13463");
            NAICCarriers.Add("BAY STATE INS CO", "19763");
            NAICCarriers.Add("BEACON MUTUAL INSURANCE COMPANY", "24017");
            NAICCarriers.Add("BEACON NATIONAL", "20028");
            NAICCarriers.Add("BEACON NATIONAL INS CO", "20028");
            NAICCarriers.Add("BEAR RIVER MUT INS CO", "13471");
            NAICCarriers.Add("BELL UNITED INSURANCE COMPANY", "19020");
            NAICCarriers.Add("BENCHMARK INSURANCE COMPANY", "41394");
            NAICCarriers.Add("BITUMINOUS CAS CORP", "20095");
            NAICCarriers.Add("BITUMINOUS FIRE & MARINE INS CO", "20109");
            NAICCarriers.Add("BLUE RIDGE INS CO/INDEM", "40754");
            NAICCarriers.Add("BLUE RIDGE INSURANCE COMPANY", "24503");
            NAICCarriers.Add("BREMEN FARMERS MUT", "15881");
            // This key and the next differ in spelling, in the form of the ending and in a
            // trailing ", THE", yet both return 13501. Each spelling a caller might hold needs its
            // own entry, because lookups do no fuzzy matching.
            NAICCarriers.Add("BRETHERN MUTUAL", "13501");
            NAICCarriers.Add("BRETHEREN MUT INS CO, THE", "13501");
            NAICCarriers.Add("BRIAR CREEK MUTUAL INS", "16918");
            NAICCarriers.Add("BRIERFIELD INS CO", "10993");
            // The short key here maps to 11034, the code of the casualty entry two keys down. The
            // key on the next line, which only adds one word, maps to 19658. Neighbouring keys
            // that look alike can therefore give different codes.
            NAICCarriers.Add("BRISTOL WEST", "11034");
            NAICCarriers.Add("BRISTOL WEST INSURANCE", "19658");
            NAICCarriers.Add("BRISTOL WEST CASUALTY INSURANCE COMPANY", "11034");
            NAICCarriers.Add("BRISTOL WEST PREFERRED INSURANCE COMPANY", "12774");
            NAICCarriers.Add("BROTHERHOOD MUT INS CO", "13528");
            NAICCarriers.Add("BUCKEYE STATE MUTUAL INS CO", "16713");
            NAICCarriers.Add("BUILDERS MUTUAL INSURANCE COMPANY", "10844");
            NAICCarriers.Add("BUNKER HILL INSURANCE COMPANY", "10394");
            NAICCarriers.Add("CALIBER ONE INDEMNITY COMPANY", "26743");
            NAICCarriers.Add("CALIFORNIA AUTO INS CO", "38342");
            NAICCarriers.Add("CALIFORNIA CAPITAL INS CO", "13544");
            NAICCarriers.Add("CALIFORNIA CAS & FIRE INS CO", "27464");
            NAICCarriers.Add("CALIFORNIA CAS INDM EXG", "20117");
            NAICCarriers.Add("CALIFORNIA CAS INS CO", "20125");
            NAICCarriers.Add("CALIFORNIA COMPENSATION INSURANCE CO", "22284");
            NAICCarriers.Add("CALIFORNIA INSURANCE COMPANY", "38865");
            NAICCarriers.Add("CALIFORNIA STATE AUTO ASSN INTER-INS BUR", "15539");
            NAICCarriers.Add("CAMBRIDGE MUT FIRE INS CO", "19771");
            NAICCarriers.Add("CAMDEN FIRE INS ASSN, THE", "21946");
            NAICCarriers.Add("CAMERON MUTUAL INS CO", "15725");
            NAICCarriers.Add("CAMERON NATL INS CO", "42498");
            NAICCarriers.Add("CANAL INDEM CO", "27790");
            NAICCarriers.Add("CANAL INS CO", "10464");
            NAICCarriers.Add("CAPACITY INSURANCE COMPANY", "32930");
            // The key here and the one two keys down share 36617 even though they differ by one
            // letter in the first word and in the rest of the name. A third key between them,
            // which also differs by that one letter, maps to 10472, so the letter alone does not
            // decide the code.
            NAICCarriers.Add("CAPITAL ASSURANCE INSURANCE CO", "36617");
            NAICCarriers.Add("CAPITOL INDEMNITY CORPORATION", "10472");
            NAICCarriers.Add("CAPITOL INSURANCE GROUP", "36617");
            NAICCarriers.Add("CAPITOL INS CO", "10480");
            NAICCarriers.Add("CARE WEST INSURANCE COMPANY", "10520");
            NAICCarriers.Add("CASCO INDEMNITY CO", "25950");
            NAICCarriers.Add("CASUALTY RECIPROCAL EXCHANGE", "21237");
            NAICCarriers.Add("CASUALTY UNDERWRITERS INSURANCE COMPANY", "26697");
            NAICCarriers.Add("CATAWABA INS CO", "24937");
            NAICCarriers.Add("CATHOLIC RELIEF INSURANCE COMPANY, THE", "10561");
            // The short key here returns 20176, the same as the next key, which ends in ", THE".
            // Only these two exact forms match; the full name without the trailing article is not
            // in the table.
            NAICCarriers.Add("CELINA", "20176");
            NAICCarriers.Add("CELINA MUT INS CO, THE", "20176");
            NAICCarriers.Add("CENTENNIAL INS CO", "19909");
            NAICCarriers.Add("CENTER MUT INS CO", "34606");
            NAICCarriers.Add("CENTRAL CO-OPERATIVE INSURANCE", "43826");
            NAICCarriers.Add("CENTRAL MUTUAL OF OH", "20230");
            NAICCarriers.Add("CENTRAL MUTUAL INS CO", "20230");
            NAICCarriers.Add("CENTRE INS CO", "34649");
            NAICCarriers.Add("CENTURY CASUALTY COMPANY", "10917");
            NAICCarriers.Add("CENTURY INDEMNITY CO", "20710");
            NAICCarriers.Add("CENTURY NATL INS CO", "26905");
            NAICCarriers.Add("CENTURY SURETY COMPANY", "36951");
            NAICCarriers.Add("CHAMPLAIN CAS CO OF VT", "25500");
            NAICCarriers.Add("CHARTER INDEMNITY CO", "37524");
            NAICCarriers.Add("CHARTER OAK FIRE INS CO, THE", "25615");
            NAICCarriers.Add("CHUBB CUSTOM INSURANCE CO", "38989");
            NAICCarriers.Add("CHUBB INDEMNITY CO", "12777");
            NAICCarriers.Add("CHUBB INS CO OF NJ", "41386");
            NAICCarriers.Add("CHUBB LLOYDS OF TX", "27774");
            // The bare short key maps to 12777, the code of the indemnity entry a few keys up, not
            // to the national, custom or state entries near it. A short alias can point at an
            // entry that is not its nearest neighbour.
            NAICCarriers.Add("CHUBB", "12777");
            NAICCarriers.Add("CHUBB NATL INS CO", "10052");
            NAICCarriers.Add("CIM INSURANCE (GMAC)", "22004");
            NAICCarriers.Add("CIMARRON INS CO INC", "20400");
            NAICCarriers.Add("CINCINNATI CASUALTY CO", "28665");
            NAICCarriers.Add("CINCINNATI EQUITABLE INS CO", "16721");
            NAICCarriers.Add("CINCINNATI INDEMN CO", "23280");
            NAICCarriers.Add("CINCINNATI", "10677");
            NAICCarriers.Add("CINCINNATI INS CO, THE", "10677");
            NAICCarriers.Add("CITICORP ASSURANCE CO", "45039");
            NAICCarriers.Add("CITIZENS INS CO OF AMERICA", "31534");
            NAICCarriers.Add("CITIZENS INS CO OF MIDWEST", "10395");
            NAICCarriers.Add("CITIZENS INS CO OF OHIO", "10176");
            NAICCarriers.Add("CITIZENS INSURANCE COMPANY OF ILLINOIS", "10714");
            NAICCarriers.Add("CIVIC PROPERTY & CASUALTY COMPANY", "10315");
            NAICCarriers.Add("CIVIL SERVICE EMPLOYEES INS CO", "10693");
            NAICCarriers.Add("CLARENDON AMERICA INS CO", "43095");
            NAICCarriers.Add("CLARENDON NATIONAL INSURANCE COMPANY", "20532");
            NAICCarriers.Add("CLARENDON SELECT INSURANCE CO", "22560");
            NAICCarriers.Add("CMI LLOYDS", "42382");
            NAICCarriers.Add("CO-OPERATIVE INS CO", "18686");
            NAICCarriers.Add("COAST NATIONAL INS CO", "25089");
            NAICCarriers.Add("COASTAL CASUALTY INSURANCE COMPANY", "12508");
            NAICCarriers.Add("COLONIAL COOPERATIVE INSURANCE CO", "13633");
            NAICCarriers.Add("COLONIAL COUNTY MUTUAL INSURANCE COMPANY", "29262");
            NAICCarriers.Add("COLONIAL INDEMNITY INS", "28991");
            // A recognised name can still map to a placeholder. This key returns "NOLST", the same
            // value as the unlisted-carrier entry, so a successful lookup does not by itself mean
            // a numeric code was found.
            NAICCarriers.Add("COLONIAL PENN", "NOLST");
            NAICCarriers.Add("COLONIAL LLOYDS", "40673");
            NAICCarriers.Add("COLORADO CASUALTY", "41785");
            NAICCarriers.Add("COLORADO CASUALTY INS CO", "41785");
            NAICCarriers.Add("COLORADO FARM BUR MUT", "13641");
            NAICCarriers.Add("COLORADO WESTERN INSURANCE CO", "28720");
            NAICCarriers.Add("COLUMBIA CASUALTY CO", "31127");
            NAICCarriers.Add("COLUMBIA LLOYDS INSURANCE CO", "20320");
            NAICCarriers.Add("COLUMBIA", "40371");
            NAICCarriers.Add("COLUMBIA MUTUAL INS CO", "40371");
            NAICCarriers.Add("COLUMBIA NATIONAL INS CO", "19640");
            NAICCarriers.Add("COMMERCE & INDUSTRY INS CO", "19410");
            NAICCarriers.Add("COMMERCE INS CO, THE", "34754");
            NAICCarriers.Add("COMMERCE WEST", "13161");
            NAICCarriers.Add("COMMERCE WEST INS CO", "13161");
            NAICCarriers.Add("COMMERCIAL MUTUAL INS CO", "13668");
            NAICCarriers.Add("COMMONWEALTH MUTUAL INSURANCE COMPANY", "10231");
            NAICCarriers.Add("CONCORD GENERAL MUT INS CO", "20672");
            NAICCarriers.Add("CONNECTICUT LIFE & CAS INS CO", "36609");
            NAICCarriers.Add("CONSOLIDATED AMERICAN INS CO", "24945");
            NAICCarriers.Add("CONSOLIDATED INS CO", "22640");
            NAICCarriers.Add("CONSTITUTIONAL CASUALTY", "11568");
            NAICCarriers.Add("CONSTITUTIONAL CASUALTY CO", "11568");
            NAICCarriers.Add("CONSUMERS COUNTY MUTUAL INSURANCE CO", "11196");
            NAICCarriers.Add("CONSUMERS INS USA", "10204");
            NAICCarriers.Add("CONTINENTAL CASUALTY CO", "20443");
            NAICCarriers.Add("CONTINENTAL HERITAGE INSURANCE CO", "39551");
            NAICCarriers.Add("CONTINENTAL INDEMNITY COMPANY", "28258");
            NAICCarriers.Add("CONTINENTAL INS CO", "35289");
            NAICCarriers.Add("CONTINENTAL INS CO OF NJ", "42625");
            NAICCarriers.Add("CONTINENTAL INSURANCE OF PR", "12440");
            NAICCarriers.Add("CONTINENTAL WESTERN INS CO", "10804");
            NAICCarriers.Add("COOPERATIVE MUTUAL INSURANCE CO", "16411");
            NAICCarriers.Add("COREGIS INDEM INS CO", "17400");
            NAICCarriers.Add("CORNERSTONE", "10783");
            NAICCarriers.Add("CORNERSTONE INSURANCE/NATL", "10783");
            NAICCarriers.Add("COTTON STATES MUT INS CO", "20966");
            NAICCarriers.Add("COUNTRY CASUALTY INS CO", "20982");
            NAICCarriers.Add("COUNTRY MUTUAL INS CO", "20990");
            NAICCarriers.Add("COUNTRY PREFERRED INS CO", "21008");
            // The short key here has no hyphen while the key below has one, and both return 10839.
            // The form without a hyphen followed by "INS CO" is not present, so that spelling
            // would miss.
            NAICCarriers.Add("COUNTRYWIDE", "10839");
            NAICCarriers.Add("COUNTRY-WIDE INS CO", "10839");
            NAICCarriers.Add("COUNTRYWAY INSURANCE CO", "10022");
            NAICCarriers.Add("COVENANT INS CO", "10062");
            NAICCarriers.Add("CRUM & FORSTER INS CO", "42471");
            // This key differs from the one above by one letter and by its ending, and it maps to
            // 31348 rather than 42471. Near matches like these are distinct entries with distinct
            // codes, so they cannot be merged when the table is edited.
            NAICCarriers.Add("CRUM & FOSTER INDEMNITY COMPANY", "31348");
            NAICCarriers.Add("CSE", "18953");
            NAICCarriers.Add("CSE SAFEGUARD INS CO", "18953");
            NAICCarriers.Add("CUMBERLAND", "10448");
            // The trailing dot is part of this key. The short key above gives the same 10448
            // without it, but a caller holding this longer name without the dot has no entry to
            // match.
            NAICCarriers.Add("CUMBERLAND INSURANCE COMPANY INC.", "10448");
            NAICCarriers.Add("CUMBERLAND MUT FIRE INS CO", "13684");
            NAICCarriers.Add("DAILY UNDERWRITERS OF AMERICA", "35483");
            NAICCarriers.Add("DAIRYLAND", "21164");
            NAICCarriers.Add("DAIRYLAND INS CO", "21164");
            NAICCarriers.Add("DAKOTA FIRE INS CO", "10863");
            NAICCarriers.Add("DANBURY INSURANCE COMPANY", "37346");
            NAICCarriers.Add("DANIELSON NATIONAL INSURANCE COMPANY", "19269");
            NAICCarriers.Add("DEERBROOK", "37907");
            NAICCarriers.Add("DEERBROOK INSURANCE CO", "37907");
            NAICCarriers.Add("DELOS INSURANCE COMPANY", "35408");
            NAICCarriers.Add("DELPHI CASUALTY COMPANY", "11862");
            NAICCarriers.Add("DELTA FIRE & CASUALTY INSURANCE COMPANY", "10898");
            NAICCarriers.Add("DELTA LLOYDS INS CO OF HOUSTON, TEXAS", "15458");
            NAICCarriers.Add("DEPOSITORS INS CO", "42587");
            NAICCarriers.Add("DIRECT GEN INS CO OF LA", "14630");
            NAICCarriers.Add("DIRECT GEN INS CO OF MS", "10889");
            NAICCarriers.Add("DIRECT", "37220");
            NAICCarriers.Add("DIRECT INS CO", "37220");
            NAICCarriers.Add("DIRECT NATIONAL INSURANCE COMPANY", "23736");
            NAICCarriers.Add("DONEGAL", "13692");
            NAICCarriers.Add("DONEGAL MUTUAL INS CO", "13692");
            NAICCarriers.Add("DORCHESTER MUTUAL INSURANCE CO", "13706");
            // The short key here is a prefix of the next key, but lookups never use prefixes. It
            // is its own entry that happens to return the same 10645.
            NAICCarriers.Add("DRIVE", "10645");
            NAICCarriers.Add("DRIVERS INSURANCE COMPANY", "10645");
            NAICCarriers.Add("DRYDEN MUTUAL INSURANCE COMPANY", "13919");
            NAICCarriers.Add("DTRIC INS CO LTD", "37265");
            NAICCarriers.Add("EAGLE WEST INS CO", "12890");
            NAICCarriers.Add("EASTERN CASUALTY INSURANCE CO", "39659");
            NAICCarriers.Add("ECONOMY FIRE & CASUALTY CO", "22926");
            NAICCarriers.Add("ECONOMY PREFERRED INS CO", "38067");
            NAICCarriers.Add("ECONOMY PREMIER ASSURANCE CO", "40649");
            NAICCarriers.Add("ELECTRIC", "21261");
            NAICCarriers.Add("ELECTRIC INS CO", "21261");
            NAICCarriers.Add("ELECTRIC LLOYDS OF TEXAS", "10961");
            NAICCarriers.Add("EMC", "25186");
            NAICCarriers.Add("EMC PROPERTY AND CASUALTY COMPANY", "25186");
            NAICCarriers.Add("EMCASCO INS CO", "21407");
            NAICCarriers.Add("EMPIRE FIRE & MARINE INS CO", "21326");
            NAICCarriers.Add("EMPIRE INSURANCE CO", "21350");
            NAICCarriers.Add("EMPLOYERS INSURANCE COMPANY OF WAUSAU", "21458");
            NAICCarriers.Add("EMPLOYERS MUTUAL CASUALTY CO", "21415");
            NAICCarriers.Add("EMPLOYERS FIRE INS CO, THE", "20648");
            NAICCarriers.Add("ENCOMPASS FLORIDIAN INDEMNITY COMPANY", "11996");
            NAICCarriers.Add("ENCOMPASS FLORIDIAN INSURANCE COMPANY", "11993");
            // The bare short key here returns 10072, the value of the property and casualty entry
            // eight keys below, not the 10358 of the plain insurance-company entry. Which member
            // of the family a short key follows is fixed entry by entry.
            NAICCarriers.Add("ENCOMPASS", "10072");
            NAICCarriers.Add("ENCOMPASS HOME AND AUTO INS CO", "11252");
            NAICCarriers.Add("ENCOMPASS INDEMNITY COMPANY", "15130");
            NAICCarriers.Add("ENCOMPASS INDEPENDENT INSURANCE COMPANY", "11251");
            NAICCarriers.Add("ENCOMPASS INSURANCE COMPANY", "10358");
            NAICCarriers.Add("ENCOMPASS INSURANCE COMPANY OF AMERICA", "10071");
            NAICCarriers.Add("ENCOMPASS INSURANCE COMPANY OF MA", "12154");
            NAICCarriers.Add("ENCOMPASS INSURANCE COMPANY OF NJ", "11599");
            NAICCarriers.Add("ENCOMPASS PROPERTY & CASUALTY COMPANY", "10072");
            NAICCarriers.Add("EQUITY INS CO", "28746");
            NAICCarriers.Add("EQUITY MUTUAL INS CO", "21245");
            NAICCarriers.Add("ERIE INS CO/INS EXCHANGE", "26271");
            NAICCarriers.Add("ERIE INS P&C CO", "26830");
            NAICCarriers.Add("ERIE INSURANCE CO OF NY", "16233");
            NAICCarriers.Add("ERIE", "26263");
            NAICCarriers.Add("ERIE INSURANCE COMPANY", "26263");
            // The short key here maps to 30210, the code of the property and casualty entry three
            // keys down, and not to 25712, the code of the entry directly below it that adds only
            // "INSURANCE COMPANY".
            NAICCarriers.Add("ESURANCE", "30210");
            NAICCarriers.Add("ESURANCE INSURANCE COMPANY", "25712");
            NAICCarriers.Add("ESURANCE INSURANCE COMPANY OF NEW JERSEY", "21741");
            NAICCarriers.Add("ESURANCE PROP & CAS INS", "30210");
            NAICCarriers.Add("EVEREST NATIONAL INSURANCE COMPANY", "10120");
            NAICCarriers.Add("EVEREST SECURITY INSURANCE COMPANY", "22110");
            NAICCarriers.Add("EVERGREEN NATIONAL INDEMNITY CO", "12750");
            NAICCarriers.Add("EXACT PROPERTY & CASUALTY CO", "10318");
            NAICCarriers.Add("EXCELSIOR INSURANCE CO", "11045");
            NAICCarriers.Add("EXPLORER", "40029");
            NAICCarriers.Add("EXPLORER INSURANCE COMPANY", "40029");
            NAICCarriers.Add("FAIRMONT PREMIER INSURANCE COMPANY", "25518");
            NAICCarriers.Add("FARM BUREAU CNTY MUT OF TX", "27820");
            NAICCarriers.Add("FARM BUREAU GEN INS CO OF MI", "21547");
            NAICCarriers.Add("FARM BUREAU MUT INS CO OF AR", "13757");
            NAICCarriers.Add("FARM BUREAU MUT INS CO OF ID", "13765");
            // The two-word key here takes 27820 from the county mutual entry four keys up. Every
            // other key in this group, each naming a state or an insurance form, has its own code,
            // so only this bare form shares a value.
            NAICCarriers.Add("FARM BUREAU", "27820");
            NAICCarriers.Add("FARM BUREAU MUT INS OF MI", "21555");
            NAICCarriers.Add("FARM BUREAU OF NORTH CAROLINA", "10034");
            NAICCarriers.Add("FARM BUREAU T&C INS CO OF MO", "26859");
            NAICCarriers.Add("FARM FAMILY CASUALTY INS CO", "13803");
            NAICCarriers.Add("FARMERS ALLIANCE MUT INS CO", "19194");
            NAICCarriers.Add("FARMERS AND MECHANICS FIRE &CAS INS, CO", "12611");
            // Like the other bare brand keys mapped to "NOLST", this key answers with the
            // placeholder, even though many longer keys starting with the same word below carry
            // numeric codes. A caller has to hold one of the full names to get a number.
            NAICCarriers.Add("FARMERS", "NOLST");
            NAICCarriers.Add("FARMERS AUTO INS ASSN, THE", "24201");
            NAICCarriers.Add("FARMERS CAS INS CO", "13811");
            NAICCarriers.Add("FARMERS FIRE INSURANCE COMPANY, THE", "11061");
            NAICCarriers.Add("FARMERS HOME MUT INS", "13846");
            NAICCarriers.Add("FARMERS INS CO INC", "21628");
            NAICCarriers.Add("FARMERS INS CO OF AZ", "21598");
            NAICCarriers.Add("FARMERS INS CO OF COLUMBUS", "36889");
            NAICCarriers.Add("FARMERS INS CO OF ID", "21601");
            NAICCarriers.Add("FARMERS INS CO OF OR", "21636");
            NAICCarriers.Add("FARMERS INS CO OF WASHINGTON", "21644");
            NAICCarriers.Add("FARMERS INS EXCHANGE", "21652");
            NAICCarriers.Add("FARMERS MUTUAL FIRE INS CO OF SALEM CITY", "13854");
            NAICCarriers.Add("FARMERS MUTUAL HOME INS CO (NE)", "13889");
            NAICCarriers.Add("FARMERS MUTUAL INS COMPANY (PA)", "17124");
            NAICCarriers.Add("FARMERS NEW CENTURY INS CO", "10806");
            NAICCarriers.Add("FARMERS REINS CO", "10873");
            NAICCarriers.Add("FARMERS TEXAS CTY MUT INS", "24392");
            NAICCarriers.Add("FARMERS UNION MUT INS", "16381");
            NAICCarriers.Add("FARMERS UNION MUTUAL INSURANCE CO (ND)", "32670");
            NAICCarriers.Add("FARMINGTON CAS INS CO", "41483");
            NAICCarriers.Add("FARMLAND MUTUAL INS CO", "13838");
            NAICCarriers.Add("FEDERAL INS CO", "20281");
            NAICCarriers.Add("FEDERATED MUT INS CO", "13935");
            NAICCarriers.Add("FEDERATED SERVICE", "28304");
            NAICCarriers.Add("FIDELITY & DEPOSIT CO OF MD", "39306");
            NAICCarriers.Add("FIDELITY & GUAR INS UNDWRS INC", "25879");
            NAICCarriers.Add("FIDELITY & GUARANTY INS CO", "35386");
            NAICCarriers.Add("FIDELITY FIRST INS CO", "11134");
            NAICCarriers.Add("FIDELITY NATIONAL INDEMNITY INSURANCE CO", "11523");
            NAICCarriers.Add("FIDELITY NATIONAL PROP & CAS INS CO", "16578");
            NAICCarriers.Add("FIDELITY", "11134");
            // This key begins with a digit joined to the name and returns 11134, like the bare key
            // above it and the first-insurance entry a few keys up. Lookups are exact, so a space
            // after the digit, or leaving the digit out, leads to a different key.
            NAICCarriers.Add("1FIDELITY", "11134");
            NAICCarriers.Add("FIDELITY NATL INS CO", "25180");
            NAICCarriers.Add("FINANCIAL INDEMNITY CO", "19852");
            NAICCarriers.Add("FINANCIAL PACIFIC INSURANCE COMPANY", "31453");
            NAICCarriers.Add("FINGER LAKES FIRE & CASUALTY INSURANCE CO", "43842");
            NAICCarriers.Add("FIRE INS EXCHANGE", "21660");
            NAICCarriers.Add("FIREMANS FUND CTY MUT INS CO", "29181");
            NAICCarriers.Add("FIREMANS FUND INDEM CORP", "11380");
            // The short key here and the next both return 21873. The longer keys that follow add a
            // state suffix and each carry their own code, so a state marker in the caller's name
            // changes the result.
            NAICCarriers.Add("FIREMANS FUND", "21873");
            NAICCarriers.Add("FIREMANS FUND INS CO", "21873");
            NAICCarriers.Add("FIREMANS FUND INS CO OF GA", "38482");
            NAICCarriers.Add("FIREMANS FUND INS CO OF HI", "39500");
            NAICCarriers.Add("FIREMANS FUND INS CO OF LA", "40681");
            NAICCarriers.Add("FIREMANS FUND INS CO OF MO", "42860");
            NAICCarriers.Add("FIREMANS FUND INS CO OF OH", "39640");
            NAICCarriers.Add("FIREMANS FUND INS CO OF WI", "37273");
            NAICCarriers.Add("FIREMENS INS CO OF WASHINGTON DC", "21784");
            NAICCarriers.Add("FIRST ACCEPTANCE INSURANCE CO OF GA", "11508");
            NAICCarriers.Add("FIRST ACCEPTANCE INSURANCE COMPANY, INC.", "10336");
            NAICCarriers.Add("FIRST AMERICAN", "37710");
            NAICCarriers.Add("FIRST AMERICAN PROP & CAS INS", "37710");
            NAICCarriers.Add("FIRST AMERICAN SPECIALTY INS", "34525");
            NAICCarriers.Add("FIRST CHICAGO INSURANCE COMPANY", "13587");
            NAICCarriers.Add("FIRST COLONIAL INS CO", "29980");
            NAICCarriers.Add("FIRST COMMERCIAL TRANS AND PROP INS", "41700");
            NAICCarriers.Add("FIRST FIRE & CAS INS OF HI INC", "41726");
            NAICCarriers.Add("FIRST FLORIDIAN AUTO & HOME INS", "10647");
            NAICCarriers.Add("FIRST INDEM INS CO OF HI INC", "41734");
            NAICCarriers.Add("FIRST INS CO OF HI", "41742");
            NAICCarriers.Add("FIRST JERSEY CASUALTY INSURANCE CO", "14940");
            NAICCarriers.Add("FIRST LIBERTY INS CO", "33588");
            NAICCarriers.Add("FIRST MARINE INS CO", "42722");
            NAICCarriers.Add("FIRST MAXFIELD MUT INS ASSN", "16760");
            NAICCarriers.Add("FIRST NATIONAL INS CO OF AMER", "24724");
            NAICCarriers.Add("FIRST PREFERRED INS CO", "20036");
            NAICCarriers.Add("FIRST PROTECTIVE INSURANCE", "10897");
            NAICCarriers.Add("FIRST SECURITY CASUALTY COMPANY", "24490");
            NAICCarriers.Add("FIRST SECURITY INS OF HI INC", "10938");
            NAICCarriers.Add("FIRST STATE INS CO", "21822");
            NAICCarriers.Add("FIRST TRENTON", "29930");
            NAICCarriers.Add("FIRSTLINE NATIONAL INSURANCE CO", "40100");
            NAICCarriers.Add("FITCHBURG MUT INS CO", "13943");
            // Abbreviations with dots and spaces, such as the "F. B." in this key, must be matched
            // character for character. Other entries spell the same letters as "F.B." without the
            // space, and the two forms are not interchangeable.
            NAICCarriers.Add("FLORIDA F. B. CAS INS CO", "31216");
            NAICCarriers.Add("FLORIDA F. B. GEN INS CO", "21817");
            NAICCarriers.Add("FLORIDA SELECT INSURANCE CO", "10663");
            NAICCarriers.Add("FMI INSURANCE COMPANY", "37699");
            NAICCarriers.Add("FOREMOST COUNTY MUTUAL INSURANCE CO", "29254");
            NAICCarriers.Add("FOREMOST INSURANCE CO GRAND RAPIDS, MI", "11185");
            // The short key here returns 29254, the county mutual entry's code two keys up, and
            // not 11185 from the entry with a city and state in its name. The entry right after it
            // has yet another code, 11800.
            NAICCarriers.Add("FOREMOST", "29254");
            NAICCarriers.Add("FOREMOST P&C INS CO", "11800");
            NAICCarriers.Add("FOUNDERS INS CO", "14249");
            NAICCarriers.Add("FOUNDERS INS CO OF MI", "18180");
            NAICCarriers.Add("FRANKENMUTH MUTUAL INS", "13986");
            NAICCarriers.Add("FRANKLIN INS", "10728");
            NAICCarriers.Add("FRANKLIN MUTUAL INSURANCE COMPANY", "16454");
            NAICCarriers.Add("FREDERICK MUTUAL INSURANCE CO", "14753");
            NAICCarriers.Add("FREMONT INSURANCE COMPANY", "13994");
            NAICCarriers.Add("FRONTIER INSURANCE COMPANY", "34266");
            NAICCarriers.Add("GALLANT INSURANCE CO", "39268");
            NAICCarriers.Add("GARRISON PROPERTY AND CASUALTY INS CO", "21253");
            NAICCarriers.Add("GEICO CASUALTY CO", "41491");
            // The short key here takes 35882 from the general entry on the next line, not 41491
            // from the casualty entry above or 22055 from the indemnity entry below.
            NAICCarriers.Add("GEICO", "35882");
            NAICCarriers.Add("GEICO GENERAL INS CO", "35882");
            NAICCarriers.Add("GEICO INDEMNITY CO", "22055");
            NAICCarriers.Add("GEM STATE INSURANCE COMPANY", "18457");
            // The bare key here returns "NOLST", while the two keys after it, which add a state
            // abbreviation, return 18821 and 24414. A caller must include the state part to get a
            // numeric code.
            NAICCarriers.Add("GENERAL CASUALTY", "NOLST");
            NAICCarriers.Add("GENERAL CASUALTY CO OF IL", "18821");
            NAICCarriers.Add("GENERAL CASUALTY CO OF WI", "24414");
            NAICCarriers.Add("GENERAL FIRE & CASUALTY CO", "37931");
            NAICCarriers.Add("GENERAL INS CO OF AMERICA", "24732");
            NAICCarriers.Add("GENERAL REINSURANCE CORP", "22039");
            NAICCarriers.Add("GENERAL STAR INDEMNITY CO", "37362");
            NAICCarriers.Add("GENERAL STAR NATIONAL INS CO", "11967");
            NAICCarriers.Add("GENERALI USB", "11231");
            NAICCarriers.Add("GENESEE PATRONS CO-OPERATIVE INS CO", "10364");
            NAICCarriers.Add("GENEVA INSURANCE COMPANY", "10648");
            NAICCarriers.Add("GEORGIA CASUALTY & SURETY CO", "11258");
            NAICCarriers.Add("GEORGIA FARM BUREAU CASUALTY INS CO", "34436");
            NAICCarriers.Add("GEORGIA FARM BUREAU MUTUAL INS.", "14001");
            NAICCarriers.Add("GERLING AMERICA INSURANCE COMPANY", "41343");
            NAICCarriers.Add("GERMAN MUT INS CO OF OH", "17884");
            NAICCarriers.Add("GERMANIA FARM MUT INS ASSOC", "29610");
            NAICCarriers.Add("GERMANIA FIRE AND CAS", "19470");
            NAICCarriers.Add("GERMANIA INS CO", "36854");
            NAICCarriers.Add("GERMANIA SELECT INSURANCE COMPANY", "11521");
            // The four keys from here look alike but split into two codes, 11282 and 14036,
            // depending on whether a mutual marker appears. The short and long forms in each pair
            // must stay matched to their own code, because collapsing them would send lookups to
            // the wrong code.
            NAICCarriers.Add("GERMANTOWN", "11282");
            NAICCarriers.Add("GERMANTOWN INSURANCE", "11282");
            NAICCarriers.Add("GERMANTOWN MUT INS CO", "14036");
            NAICCarriers.Add("GERMANTOWN MUTUAL", "14036");
            NAICCarriers.Add("GHS PROPERTY AND CASUALTY INSURANCE CO", "29718");
            NAICCarriers.Add("GLOBE AMERICAN CASUALTY CO", "11312");
            // The short key and the "DIRECT" form return 11054, while the "ONLINE" form two keys
            // down returns 11044. The codes differ in one digit, and nothing in this class checks
            // one entry against another.
            NAICCarriers.Add("GMAC", "11054");
            NAICCarriers.Add("GMAC DIRECT INS CO", "11054");
            NAICCarriers.Add("GMAC INS CO ONLINE", "11044");
            NAICCarriers.Add("GOLDEN EAGLE INS CORP", "10836");
            NAICCarriers.Add("GOODVILLE MUT CASUALTY CO", "14044");
            NAICCarriers.Add("GOVERNMENT EMP INS CO", "22063");
            NAICCarriers.Add("GRAIN DEALERS MUT INS CO", "22098");
            // The short key here maps to 14060, the code of the mutual casualty entry five keys
            // below. The indemnity, association, state and mutual-of-state variants between them
            // each have different codes.
            NAICCarriers.Add("GRANGE", "14060");
            NAICCarriers.Add("GRANGE INDEM INS CO", "10322");
            NAICCarriers.Add("GRANGE INS ASSN", "22101");
            NAICCarriers.Add("GRANGE INS CO OF MI", "11136");
            NAICCarriers.Add("GRANGE MUT INS CO OF OR", "44890");
            NAICCarriers.Add("GRANGE MUTUAL CAS CO", "14060");
            NAICCarriers.Add("GRANITE MUT INS CO", "14095");
            NAICCarriers.Add("GRANITE RE, INC", "26310");
            NAICCarriers.Add("GRANITE STATE INS CO", "23809");
            NAICCarriers.Add("GRAPHIC ARTS MUT INS CO", "25984");
            NAICCarriers.Add("GREAT AMERICAN ASSURANCE COMPANY", "26344");
            NAICCarriers.Add("GREAT AMERICAN CONTEMPORARY INS CO", "10646");
            NAICCarriers.Add("GREAT AMERICAN E&S INS CO", "37532");
            NAICCarriers.Add("GREAT AMERICAN", "16691");
            NAICCarriers.Add("GREAT AMERICAN INS CO", "16691");
            NAICCarriers.Add("GREAT AMERICAN INS CO NY", "22136");
            NAICCarriers.Add("GREAT AMERICAN LLOYDS INC", "38024");
            NAICCarriers.Add("GREAT AMERICAN SECURITY INS CO", "31135");
            NAICCarriers.Add("GREAT AMERICAN SPIRIT INS CO", "33723");
            NAICCarriers.Add("GREAT DIVIDE INS CO", "25224");
            NAICCarriers.Add("GREAT LAKES CASUALTY INS", "10787");
            NAICCarriers.Add("GREAT LAKES MUTUAL INSURANCE COMPANY", "30384");
            NAICCarriers.Add("GREAT MIDWEST INSURANCE CO", "18694");
            NAICCarriers.Add("GREAT NORTHERN INS CO", "20303");
            NAICCarriers.Add("GREAT NORTHWEST INS CO", "26654");
            NAICCarriers.Add("GREAT RIVER INS CO", "18468");
            NAICCarriers.Add("GREAT WEST CASUALTY CO", "11371");
            NAICCarriers.Add("GREATER NY MUT INS CO", "22187");
            NAICCarriers.Add("GREEN MOUNTAIN INS CO INC", "20680");
            NAICCarriers.Add("GREEN TREE INS CO, THE", "12726");
            NAICCarriers.Add("GREENVILLE CASUALTY INSURANCE COMPANY", "11128");
            NAICCarriers.Add("GRINNEL MUT REINSURANCE CO", "14117");
            NAICCarriers.Add("GRINNELL", "16144");
            // The key two entries up is spelled with one letter fewer and returns 14117. This key
            // and the one above it return 16144, so a single missing letter sends a lookup to a
            // different code.
            NAICCarriers.Add("GRINNELL SELECT INS CO", "16144");
            NAICCarriers.Add("GSA", "11576");
            NAICCarriers.Add("GUIDEONE AMERICAN INS CO", "42331");
            // Keys in this group use "INS. CO." with dots, unlike the "INS CO" form used in most
            // of the table. How the caller writes the abbreviation decides whether it matches; the
            // short key two lines down takes 42803 from this entry.
            NAICCarriers.Add("GUIDEONE ELITE INS. CO.", "42803");
            NAICCarriers.Add("GUIDEONE LLOYDS INS. CO. (TX)", "31283");
            NAICCarriers.Add("GUIDEONE", "42803");
            NAICCarriers.Add("GUIDEONE MUTUAL INS. CO.", "15032");
            NAICCarriers.Add("GUIDEONE SPECIALTY MUTUAL INS.CO.", "14559");
            NAICCarriers.Add("GULF UNDERWRITERS INS CO", "42811");
            NAICCarriers.Add("HAMILTON MUT INS CO", "14125");
            NAICCarriers.Add("HANOVER AMERICAN INS CO", "36064");
            NAICCarriers.Add("HANOVER", "22292");
            NAICCarriers.Add("HANOVER INS CO, THE", "22292");
            NAICCarriers.Add("HANOVER LLOYDS INS CO", "41602");
            NAICCarriers.Add("HANOVER NEW JERSEY INSURANCE COMPANY", "11705");
            NAICCarriers.Add("HARLEYSVIL INS CO OF NY", "33235");
            NAICCarriers.Add("HARLEYSVILLE PENNLAND INS CO", "40983");
            NAICCarriers.Add("HARLEYSVILLE", "23582");
            NAICCarriers.Add("HARLEYSVILLE INS CO", "23582");
            NAICCarriers.Add("HARLEYSVILLE INS CO OF OH", "10060");
            NAICCarriers.Add("HARLEYSVILLE LAKE STATES INS CO", "14516");
            NAICCarriers.Add("HARLEYSVILLE PREFERRED CO", "35696");
            NAICCarriers.Add("HARLEYSVILLE WORCESTER INS CO", "26182");
            NAICCarriers.Add("HARLEYSVILLE-ATLANTIC INS CO", "13382");
            NAICCarriers.Add("HARLEYSVILLE-GARDEN STATE INS CO", "30770");
            NAICCarriers.Add("HARTFORD ACCIDENT & INDEM CO", "22357");
            NAICCarriers.Add("HARTFORD CASUALTY INS CO", "29424");
            NAICCarriers.Add("HARTFORD FIRE INS CO", "19682");
            NAICCarriers.Add("HARTFORD INS CO OF IL", "38288");
            NAICCarriers.Add("HARTFORD INS CO OF THE MIDWEST", "37478");
            // Both short keys here return 19682, the fire entry's code three keys up. Other
            // entries that start with the second word of the next key use other codes, so that
            // alias is specific to this spelling.
            NAICCarriers.Add("HARTFORD", "19682");
            NAICCarriers.Add("HARTFORD OMNI", "19682");
            NAICCarriers.Add("HARTFORD INS CO OF THE S.E.", "38261");
            NAICCarriers.Add("HARTFORD LLOYDS INS CO", "38253");
            NAICCarriers.Add("HARTFORD STEAM BOILER INSPECTION & INS CO", "11452");
            NAICCarriers.Add("HARTFORD UNDERWRITERS INS CO", "30104");
            NAICCarriers.Add("HASTINGS MUTUAL", "14176");
            NAICCarriers.Add("HASTINGS MUT INS CO", "14176");
            NAICCarriers.Add("HAULERS INS CO INC", "31550");
            NAICCarriers.Add("HAWAIIAN INS & GUAR CO LTD", "22438");
            NAICCarriers.Add("HAWAIIAN INSURANCE AND GUARANTY CO LTD", "12767");
            NAICCarriers.Add("HAWKEYE SECURITY", "36919");
            NAICCarriers.Add("HAWKEYE-SECURITY INS CO", "36919");
            NAICCarriers.Add("HEARTLAND LLOYDS INSURANCE COMPANY", "10590");
            NAICCarriers.Add("HERITAGE CASUALTY INSURANCE COMPANY", "32077");
            NAICCarriers.Add("HERMITAGE INSURANCE COMPANY", "18376");
            NAICCarriers.Add("HIGHLANDS INS CO", "22489");
            NAICCarriers.Add("HINGHAM MUTUAL FIRE INSURANCE CO", "14192");
            NAICCarriers.Add("HOCHHEIM PRAIRIE CAS INS CO", "36862");
            NAICCarriers.Add("HOCHHEIM PRAIRIE FARM MUT", "31054");
            NAICCarriers.Add("HOLYOKE MUTUAL INS CO OF SALEM", "14206");
            NAICCarriers.Add("HOME AND FARM INSURANCE COMPANY", "17639");
            NAICCarriers.Add("HOME STATE CNTY MUTUAL INS CO", "30660");
            NAICCarriers.Add("HOME-OWNERS INS CO", "26638");
            NAICCarriers.Add("HOMESITE INDEMNITY", "20419");
            NAICCarriers.Add("HOMESITE INS CO OF CA", "11005");
            NAICCarriers.Add("HOMESITE INS CO OF IL", "11016");
            NAICCarriers.Add("HOMESITE INS CO OF NY", "10986");
            NAICCarriers.Add("HOMESITE INS CO OF PA", "10745");
            NAICCarriers.Add("HOMESITE INS CO OF THE MIDWEST", "13927");
            NAICCarriers.Add("HOOSIER INS CO", "27570");
            NAICCarriers.Add("HORACE MANN", "22578");
            NAICCarriers.Add("HORACE MANN INS CO", "22578");
            NAICCarriers.Add("HORACE MANN LLOYDS", "10996");
            NAICCarriers.Add("HORACE MANN P&C INS CO", "22756");
            NAICCarriers.Add("HOUSEHOLD INS CO", "27138");
            NAICCarriers.Add("HOUSING AUTHORITY PROPERTY, A MUTUAL CO", "10069");
            NAICCarriers.Add("HOUSTON GENERAL", "38849");
            NAICCarriers.Add("HOUSTON GENERAL INS CO", "38849");
            NAICCarriers.Add("HOUSTON GENERAL INSURANCE EXCHANGE", "11988");
            NAICCarriers.Add("HOUSTON GENERAL LLOYDS", "18643");
            NAICCarriers.Add("IDS PROPERTY CAS INS CO", "29068");
            // The three-letter short key here and the full form below share 31062. Very short keys
            // like this one match only input that is exactly those letters, with no other words
            // around them.
            NAICCarriers.Add("IFA", "31062");
            NAICCarriers.Add("IFA INS CO", "31062");
            NAICCarriers.Add("ILLINOIS EMCASCO INS CO", "32808");
            NAICCarriers.Add("ILLINOIS FARMERS INS CO", "21679");
            NAICCarriers.Add("ILLINOIS NATIONAL INS CO", "23817");
            NAICCarriers.Add("ILLINOIS UNION INSURANCE COMPANY", "27960");
            NAICCarriers.Add("IMT INSURANCE COMPANY", "14257");
            NAICCarriers.Add("INDEMNITY INSURANCE COMPANY OF N A", "43575");
            NAICCarriers.Add("INDEPENDENCE CAS & SURETY", "10024");
            NAICCarriers.Add("INDEPENDENT P & C INS CO", "42781");
            NAICCarriers.Add("INDIANA FARMERS", "22624");
            NAICCarriers.Add("INDIANA FARMERS MUT INS CO", "22624");
            // The one-word key here maps to 22659, which differs from the 22624 of the two-word
            // key just above it. A caller holding only the first word gets the insurance-company
            // code, not the farmers code.
            NAICCarriers.Add("INDIANA", "22659");
            NAICCarriers.Add("INDIANA INS CO", "22659");
            NAICCarriers.Add("INDIANA LUMBERMENS MUTUAL INSURANCE CO", "14265");
            NAICCarriers.Add("INDUSTRIAL UW INS CO", "21075");
            NAICCarriers.Add("INFINITY ASSURANCE INSURANCE COMPANY", "39497");
            NAICCarriers.Add("INFINITY", "22268");
            NAICCarriers.Add("INFINITY AUTO INSURANCE COMPANY", "11738");
            NAICCarriers.Add("INFINITY CASUALTY INSURANCE COMPANY", "21792");
            NAICCarriers.Add("INFINITY COUNTY MUTUAL INSURANCE CO", "13820");
            // This key ends with a space. Like the other keys with trailing spaces further down,
            // it only matches input that keeps the space, while the short key four entries up and
            // the full key two entries below it take 22268.
            NAICCarriers.Add("INFINITY GENERAL INSURANCE COMPANY ", "35211");
            NAICCarriers.Add("INFINITY INDEMNITY INSURANCE COMPANY", "10061");
            NAICCarriers.Add("INFINITY INS CO", "22268");
            NAICCarriers.Add("INFINITY PREFERRED INSURANCE COMPANY", "10195");
            NAICCarriers.Add("INFINITY PREMIER INSURANCE COMPANY", "37001");
            NAICCarriers.Add("INFINITY RESERVE INSURANCE COMPANY", "10968");
            NAICCarriers.Add("INFINITY SAFEGUARD INSURANCE COMPANY", "16802");
            NAICCarriers.Add("INFINITY SECURITY INSURANCE COMPANY", "38873");
            NAICCarriers.Add("INFINITY SELECT INS CO", "20260");
            NAICCarriers.Add("INFINITY SPECIALTY INSURANCE COMPANY", "31925");
            NAICCarriers.Add("INFINITY STANDARD INS CO", "12599");
            NAICCarriers.Add("INSURA PROP & CAS INS CO INC", "38806");
            NAICCarriers.Add("INSURANCE CO OF IL", "26700");
            NAICCarriers.Add("INSURANCE CO OF OH", "41599");
            NAICCarriers.Add("INSURANCE CO OF STATE OF PA", "19429");
            NAICCarriers.Add("INSURANCE COMPANY OF GREATER NEW YORK", "22195");
            NAICCarriers.Add("INSURANCE COMPANY OF NORTH AMERICA", "22713");
            NAICCarriers.Add("INSURANCE COMPANY OF THE SOUTH", "11162");
            NAICCarriers.Add("INSURMAX INS CO", "10922");
            NAICCarriers.Add("INTEGON CAS INS CO", "27930");
            NAICCarriers.Add("INTEGON INDEM COM", "22772");
            // The short key here maps to 27930, the casualty entry's code two keys up, and not to
            // the indemnity, national, preferred or specialty entries around it.
            NAICCarriers.Add("INTEGON", "27930");
            NAICCarriers.Add("INTEGON NATIONAL INS CO", "29742");
            NAICCarriers.Add("INTEGON PREFERRED INS CO", "31488");
            NAICCarriers.Add("INTEGON SPECIALTY INS CO", "37745");
            NAICCarriers.Add("INTEGRITY", "14303");
            NAICCarriers.Add("INTEGRITY MUT INS CO", "14303");
            NAICCarriers.Add("INTERBORO MUT INDEM INS CO", "14311");
            NAICCarriers.Add("INTERINSURANCE EXCHANGE OF AUTO CLUB", "15598");
            NAICCarriers.Add("INTERSTATE BANKERS CASUALTY COMPANY", "28126");
            NAICCarriers.Add("IOWA AMERICAN INS CO", "31577");
            NAICCarriers.Add("IOWA MUT INS CO", "14338");
            NAICCarriers.Add("IXONIA MUT INS CO", "11387");
            NAICCarriers.Add("JEWELERS MUTUAL INSURANCE COMPANY", "14354");
            // This bare key returns "NOLST", while the two keys after it, which add more words,
            // return numeric codes. As with other bare brand keys, only the fuller names give a
            // number.
            NAICCarriers.Add("KEMPER", "NOLST");
            NAICCarriers.Add("KEMPER INDEPENDENCE INS CO", "10914");
            NAICCarriers.Add("KEMPER LLOYDS INS CO", "41351");
            NAICCarriers.Add("KENTUCKY F. B. MUT INS CO", "22993");
            NAICCarriers.Add("KENTUCKY NATIONAL INS CO", "29149");
            NAICCarriers.Add("KEYSTONE INS CO", "11681");
            NAICCarriers.Add("KFB INSURANCE COMPANY INC", "21539");
            NAICCarriers.Add("LAFAYETTE INS CO", "18295");
            NAICCarriers.Add("LANCER INS CO", "26077");
            NAICCarriers.Add("LANDMARK AMERICAN INS CO", "33138");
            NAICCarriers.Add("LANDMARK INSURANCE COMPANY", "35637");
            NAICCarriers.Add("LE MARS INSURANCE COMPANY", "14389");
            NAICCarriers.Add("LEBANON MUTUAL INSURANCE COMPANY", "14370");
            NAICCarriers.Add("LEGION INDEMNITY CO", "29912");
            NAICCarriers.Add("LEGION INSURANCE CO", "24422");
            NAICCarriers.Add("LEXINGTON INS CO", "19437");
            NAICCarriers.Add("LIBERTY AMERICAN INS CO", "10955");
            NAICCarriers.Add("LIBERTY COUNTY MUTUAL INSURANCE COMPANY", "19544");
            NAICCarriers.Add("LIBERTY INS CORP", "42404");
            NAICCarriers.Add("LIBERTY LLOYDS OF TX INS CO", "11041");
            NAICCarriers.Add("LIBERTY MUTUAL FIRE INS CO", "23035");
            // Codes 23035 and 23043 sit next to each other and differ in two digits. The short key
            // takes the second, which matches the mutual insurance entry below it, not the fire
            // entry above.
            NAICCarriers.Add("LIBERTY MUTUAL", "23043");
            NAICCarriers.Add("LIBERTY MUTUAL INS CO", "23043");
            NAICCarriers.Add("LIBERTY MUTUAL MID-ATLANTIC INSURANCE CO", "14486");
            NAICCarriers.Add("LIBERTY NORTHWEST", "41939");
            NAICCarriers.Add("LIBERTY NORTHWEST INS CORP", "41939");
            NAICCarriers.Add("LIBERTY PERSONAL INS CO", "11746");
            NAICCarriers.Add("LIBERTY SURPLUS INS CORP", "10725");
            NAICCarriers.Add("LIGHTNING ROD MUT INS CO", "26123");
            NAICCarriers.Add("LINCOLN GENERAL INS CO", "33855");
            NAICCarriers.Add("LION INSURANCE COMPANY", "42340");
            NAICCarriers.Add("LITITZ MUT INS CO", "14400");
            // This key and the personal-insurance key two lines down both end with a space. They
            // only match input that keeps that space, and each keeps its own code, 36447 and
            // 36439.
            NAICCarriers.Add("LM GENERAL INSURANCE COMPANY ", "36447");
            NAICCarriers.Add("LM INS CO", "33600");
            NAICCarriers.Add("LM PERSONAL INSURANCE COMPANY ", "36439");
            NAICCarriers.Add("LM PROPERTY & CASUALTY INSURANCE COMPANY", "32352");
            NAICCarriers.Add("LMI INS CO", "23086");
            NAICCarriers.Add("LONDON ASSURANCE OF AMER INC", "20311");
            NAICCarriers.Add("LONG GROVE INS CO", "10892");
            NAICCarriers.Add("LONG ISLAND INS CO", "10982");
            NAICCarriers.Add("LOUISIANA F. B. CASUALTY", "40924");
            NAICCarriers.Add("LOUISIANA F. B. MUT INS CO", "14427");
            NAICCarriers.Add("LUMBERMANS MUTUAL CAS CO", "22977");
            NAICCarriers.Add("LYNDON SOUTHERN INSURANCE COMPANY", "10051");
            NAICCarriers.Add("MADISON MUTUAL INS CO (IL)", "14443");
            NAICCarriers.Add("MADISON MUTUAL INS CO (NY)", "30449");
            NAICCarriers.Add("MAIN STREET AMERICA", "29939");
            NAICCarriers.Add("MAIN STREET AMERICAN ASSURANCE CO", "29939");
            NAICCarriers.Add("MAINE BONDING & CAS CO", "19321");
            NAICCarriers.Add("MAINLAND INSURANCE", "10674");
            NAICCarriers.Add("MANUFACTURERS ALLIANCE INSURANCE CO", "36897");
            // The short key here and the full key with a state name both return 34932. This pair
            // has no other family members in the table, so any other form of the name misses.
            NAICCarriers.Add("MAPFRE", "34932");
            NAICCarriers.Add("MAPFRE INSURANCE COMPANY OF FLORIDA", "34932");
            NAICCarriers.Add("MARINE INDEM INS CO OF AMERICA", "29998");
            NAICCarriers.Add("MARKEL AMERICAN INSURANCE CO", "28932");
            NAICCarriers.Add("MARKEL INSURANCE COMPANY", "38970");
            NAICCarriers.Add("MARYLAND CASUALTY CO", "19356");
            NAICCarriers.Add("MARYLAND INSURANCE CO", "19348");
            NAICCarriers.Add("MARYLAND LLOYDS", "36242");
            NAICCarriers.Add("MASSACHUSETTS BAY INS CO", "22306");
            NAICCarriers.Add("MASSACHUSETTS HOMELAND INS CO", "40320");
            NAICCarriers.Add("MASSWEST INS CO", "34100");
            NAICCarriers.Add("MEEMIC INSURANCE (MI EDUC EMPL)", "16101");
            NAICCarriers.Add("MEMBERSELECT INSURANCE COMPANY", "21229");
            NAICCarriers.Add("MENDAKOTA INS CO", "22454");
            NAICCarriers.Add("MENDOTA", "33650");
            NAICCarriers.Add("MENDOTA INSURANCE CO", "33650");
            NAICCarriers.Add("MENNONITE MUT INS CO (OH)", "17299");
            NAICCarriers.Add("MERASTAR INSURANCE CO", "31968");
            NAICCarriers.Add("MERCHANTS INS OF NH INC", "23337");
            // The key here and the next share 23329 although their second words differ. The entry
            // just above, which adds a state marker, returns 23337.
            NAICCarriers.Add("MERCHANTS GROUP", "23329");
            NAICCarriers.Add("MERCHANTS MUTUAL INS CO", "23329");
            NAICCarriers.Add("MERCURY CASUALTY CO", "11908");
            NAICCarriers.Add("MERCURY COUNTY MUT INS CO", "29394");
            NAICCarriers.Add("MERCURY INDEM CO OF GA", "10015");
            NAICCarriers.Add("MERCURY INDEMINITY COMPANY OF AMERICA", "11201");
            NAICCarriers.Add("MERCURY", "27553");
            NAICCarriers.Add("MERCURY INS CO", "27553");
            NAICCarriers.Add("MERCURY INS CO OF FL", "11202");
            NAICCarriers.Add("MERCURY INS CO OF GA", "34410");
            NAICCarriers.Add("MERCURY INS CO OF IL", "34444");
            NAICCarriers.Add("MERCURY NATIONAL INSURANCE COMPANY", "27988");
            NAICCarriers.Add("MERIDIAN CITIZENS MUT INS CO", "10502");
            NAICCarriers.Add("MERIDIAN SECURITY", "23353");
            NAICCarriers.Add("MERITPLAN INS CO", "24821");
            NAICCarriers.Add("MERRIMACK MUT FIRE INS CO", "19798");
            NAICCarriers.Add("METGEN", "39950");
            NAICCarriers.Add("METLIFE", "26298");
            // Three keys in this group return 26298: the two short ones here and the "P & C" entry
            // below. The spaced "P & C" form is literal and differs from the "P&C" spelling used
            // in other keys.
            NAICCarriers.Add("METROPOLITAN", "26298");
            NAICCarriers.Add("METROPOLITAN CASUALTY INSURANCE COMPANY", "40169");
            NAICCarriers.Add("METROPOLITAN DIRECT P & C INS CO", "25321");
            NAICCarriers.Add("METROPOLITAN GROUP PROP & CAS INS CO", "34339");
            NAICCarriers.Add("METROPOLITAN LLOYDS INSURANCE CO OF TX", "13938");
            NAICCarriers.Add("METROPOLITAN P & C INS CO", "26298");
            NAICCarriers.Add("MGA INS CO", "40150");
            NAICCarriers.Add("MIAMI MUT INS CO", "16764");
            NAICCarriers.Add("MIC GENERAL INS CORP", "38660");
            NAICCarriers.Add("MIC PROP & CAS INS CORP", "38601");
            NAICCarriers.Add("MICHIGAN INS CO", "10857");
            NAICCarriers.Add("MICHIGAN MILLERS MUT INS CO", "14508");
            NAICCarriers.Add("MICO INSURANCE CO", "40932");
            NAICCarriers.Add("MID AMERICA INS CO", "37630");
            NAICCarriers.Add("MID-AMER F&C CO", "23507");
            NAICCarriers.Add("MID-CENTURY INS CO", "21687");
            NAICCarriers.Add("MID-CENTURY INS CO OF TX", "28673");
            NAICCarriers.Add("MID-CONTINENT", "23418");
            NAICCarriers.Add("MID-CONTINENT CAS CO", "23418");
            NAICCarriers.Add("MIDATLANTIC STATES CASUALTY CO", "25267");
            NAICCarriers.Add("MIDDLESEX INS CO", "23434");
            NAICCarriers.Add("MIDDLESEX MUT ASSURANCE CO", "14532");
            NAICCarriers.Add("MIDROX INSURANCE CO", "26835");
            NAICCarriers.Add("MIDWAY INS CO OF IL", "44768");
            NAICCarriers.Add("MIDWEST FAMILY MUT INS CO", "23574");
            NAICCarriers.Add("MIDWESTERN INDEMNITY", "23515");
            NAICCarriers.Add("MIDWESTERN INDEMN CO, THE", "23515");
            NAICCarriers.Add("MILBANK INS CO", "41653");
            NAICCarriers.Add("MILLERS CLASSIFIED INS CO", "40185");
            NAICCarriers.Add("MILLERS FIRST INS CO", "14583");
            NAICCarriers.Add("MILWAUKEE CASUALTY INSURANCE COMPANY", "26662");
            NAICCarriers.Add("MILWAUKEE SAFEGUARD INSURANCE COMPANY", "40703");
            NAICCarriers.Add("MISSISSIPPI F. B. CAS INS CO", "27669");
            NAICCarriers.Add("MISSOURI VALLEY MUTUAL INSURANCE COMPANY", "27766");
            NAICCarriers.Add("MONTEREY INS CO", "23540");
            // The short key here returns 14613, the same as the mutual entry below. The combined
            // key with a slash later in the table returns "NOLST", so the same word can lead to a
            // code or to a placeholder depending on the full key.
            NAICCarriers.Add("MONTGOMERY", "14613");
            NAICCarriers.Add("MONTGOMERY MUT INS CO", "14613");
            NAICCarriers.Add("MOTOR CLUB INS ASSN", "15660");
            NAICCarriers.Add("MOTORISTS MUTUAL INS CO", "14621");
            NAICCarriers.Add("MOTORS INS CORPORATION", "22012");
            NAICCarriers.Add("MOUNT VERNON FIRE INS CO", "26522");
            NAICCarriers.Add("MOUNTAIN LAUREL ASSURANCE COMPANY", "44180");
            NAICCarriers.Add("MOUNTAIN STATES MUTUAL CASUALTY COMPANY", "14648");
            NAICCarriers.Add("MOUNTAIN VALLEY INDEM CO", "10205");
            NAICCarriers.Add("MOUNTAIN WEST F.B. MUT INS", "29440");
            NAICCarriers.Add("MSI PREFERRED INS CO", "42951");
            // This key ends its abbreviation with a dot and the next does not, yet both return
            // 43982. The third key uses the dotted form with another code, 37974, so the dot does
            // not decide the code; the rest of the name does.
            NAICCarriers.Add("MT. WASHINGTON", "43982");
            NAICCarriers.Add("MT WASHINGTON ASSURANCE CO", "43982");
            NAICCarriers.Add("MT. HAWLEY INSURANCE COMPANY", "37974");
            NAICCarriers.Add("MUNICIPAL MUT INS CO OF WV", "14656");
            NAICCarriers.Add("MUTUAL BENEFIT", "14664");
            NAICCarriers.Add("MUTUAL BENEFIT INSURANCE COMPANY", "14664");
            NAICCarriers.Add("MUTUAL FIRE & AUTO INS CO", "14680");
            NAICCarriers.Add("MUTUAL OF ENUMCLAW INS CO", "14761");
            NAICCarriers.Add("NARRAGANSETT BAY INS CO", "43001");
            NAICCarriers.Add("NATIONAL ALLIANCE INS", "30945");
            NAICCarriers.Add("NATIONAL AMERICAN INS CO OF CA", "23671");
            NAICCarriers.Add("NATIONAL AMERICAN INSURANCE COMPANY (OK)", "23663");
            NAICCarriers.Add("NATIONAL AUTO & CAS INS CO", "23701");
            NAICCarriers.Add("NATIONAL CASUALTY COMPANY", "11991");
            NAICCarriers.Add("NATIONAL CONSUMER INS CO", "22937");
            NAICCarriers.Add("NATIONAL CONTINENTAL INS CO", "10243");
            NAICCarriers.Add("NATIONAL FARMERS UNION P&C CO", "16217");
            NAICCarriers.Add("NATIONAL FIRE INS CO OF HARTFORD", "20478");
            NAICCarriers.Add("NATIONAL GENERAL INS CO", "23728");
            NAICCarriers.Add("NATIONAL GUARANTY INSURANCE COMPANY", "12068");
            NAICCarriers.Add("NATIONAL INS ASSOCIATION", "27944");
            NAICCarriers.Add("NATIONAL INS CO", "12076");
            NAICCarriers.Add("NATIONAL INTERSTATE INS CO OF HI", "11051");
            NAICCarriers.Add("NATIONAL INTERSTATE INSURANCE CO", "32620");
            NAICCarriers.Add("NATIONAL LLOYDS INS CO", "15474");
            NAICCarriers.Add("NATIONAL MERIT INS CO", "39004");
            NAICCarriers.Add("NATIONAL MUT INS CO, THE", "20184");
            NAICCarriers.Add("NATIONAL SPECIALTY INSURANCE COMPANY", "22608");
            NAICCarriers.Add("NATIONAL STANDARD INS CO", "19364");
            NAICCarriers.Add("NATIONAL SURETY CORP", "21881");
            NAICCarriers.Add("NATIONAL UNION FIRE INS CO-PITTS PA", "19445");
            NAICCarriers.Add("NATIONAL UNION FIRE INSURANCE CO OF LA", "32298");
            NAICCarriers.Add("NATIONWIDE AFFINITY INS CO AM", "26093");
            NAICCarriers.Add("NATIONWIDE AGRIBUSINESS INS CO", "28223");
            NAICCarriers.Add("NATIONWIDE ASSURANCE CO", "10723");
            // The short key here returns 37877, the property and casualty entry's code six keys
            // down. It does not return the mutual insurance code, 23787, or the mutual fire code,
            // 23779.
            NAICCarriers.Add("NATIONWIDE", "37877");
            NAICCarriers.Add("NATIONWIDE GEN INS CO", "23760");
            NAICCarriers.Add("NATIONWIDE INS CO OF FL", "10948");
            NAICCarriers.Add("NATIONWIDE LLOYDS", "42110");
            NAICCarriers.Add("NATIONWIDE MUT FIRE INS CO", "23779");
            NAICCarriers.Add("NATIONWIDE MUTUAL INS CO", "23787");
            NAICCarriers.Add("NATIONWIDE PROP & CAS INS CO", "37877");
            NAICCarriers.Add("NAU COUNTRY INSURANCE COMPANY", "25240");
            NAICCarriers.Add("NAUTILUS INSURANCE COMPANY", "17370");
            NAICCarriers.Add("NEIGHBORHOOD SPIRIT P& C CO", "10317");
            NAICCarriers.Add("NETHERLANDS INS CO, THE", "24171");
            NAICCarriers.Add("NEVADA CAPITAL INSURANCE COMPANY", "11165");
            NAICCarriers.Add("NEVADA DIRECT INSURANCE CO", "12230");
            NAICCarriers.Add("NEW ENGLAND GUARANTY INS CO", "25852");
            NAICCarriers.Add("NEW ENGLAND INS CO", "21830");
            NAICCarriers.Add("NEW HAMPSHIRE INDEM CO INC", "23833");
            NAICCarriers.Add("NEW HAMPSHIRE INS CO", "23841");
            NAICCarriers.Add("NEW JERSEY CITIZENS UNITED RECIP EXCH", "37028");
            // Keys using the state abbreviation, here and at the short key three entries down,
            // return the same codes as the spelled-out forms, 12122 and 11453. The spelled-out
            // "ASSOC" entry returns 11454, one higher, so the abbreviated form only covers one of
            // the two.
            NAICCarriers.Add("NJ MANUFACTURERS", "12122");
            NAICCarriers.Add("NEW JERSEY MANUFACTURERS INS CO", "12122");
            NAICCarriers.Add("NEW JERSEY RE-INS CO", "35432");
            NAICCarriers.Add("NJ SKYLANDS", "11453");
            NAICCarriers.Add("NEW JERSEY SKYLANDS INS CO", "11453");
            NAICCarriers.Add("NEW JERSEY SKYLANDS INSURANCE ASSOC", "11454");
            NAICCarriers.Add("NEW LONDON CNTY MUT INS CO", "14826");
            NAICCarriers.Add("NEW MEXICO MUT CAS CO", "40627");
            NAICCarriers.Add("NEW SOUTH INS CO", "12130");
            NAICCarriers.Add("NEW YORK CENTRAL MUTUAL", "14834");
            NAICCarriers.Add("NEW YORK CENTRAL MUT FIRE INS CO", "14834");
            NAICCarriers.Add("NEW YORK MERCHANT BAKER S INS", "28568");
            NAICCarriers.Add("NEWARK INS CO", "24643");
            NAICCarriers.Add("NEWPORT INS CO", "24848");
            NAICCarriers.Add("NO LISTED CARRIER - UNLISTED", "NOLST");
            NAICCarriers.Add("NO LISTED CARRIER - UNLISTED NONSTD", "NOLSN");
            NAICCarriers.Add("NO LISTED CARRIER - UNLISTED RISK", "NOLSR");
            // The placeholder values are not all the same length. This one has two characters and
            // the others five, so no single width describes them.
            NAICCarriers.Add("NO MATCH", "NM");
            NAICCarriers.Add("NO PRIOR INSURANCE", "NOPRR");
            NAICCarriers.Add("NODAK MUTUAL INS CO", "34592");
            NAICCarriers.Add("NORFOLK & DEDHAM MUT FIRE INS CO", "23965");
            NAICCarriers.Add("NORTH AMERICAN SPECIALTY INSURANCE CO", "29874");
            NAICCarriers.Add("NORTH CAROLINA F. B. MUT INS CO", "14842");
            NAICCarriers.Add("NORTH EAST INS CO", "24007");
            NAICCarriers.Add("NORTH PACIFIC INS CO", "23892");
            NAICCarriers.Add("NORTH RIVER INS CO, THE", "21105");
            // The short key here is written as one word, while the full key below splits it into
            // two. Both return 42293, but the third key in this group, a mutual entry, returns
            // 14850.
            NAICCarriers.Add("NORTHSTAR", "42293");
            NAICCarriers.Add("NORTH STAR GENERAL INSURANCE CO", "42293");
            NAICCarriers.Add("NORTH STAR MUT INS CO", "14850");
            NAICCarriers.Add("NORTHBROOK INDEM CO", "36455");
            NAICCarriers.Add("NORTHERN ASSUR CO OF AMER, THE", "38369");
            NAICCarriers.Add("NORTHERN INS CO OF NY", "19372");
            NAICCarriers.Add("NORTHERN MUTUAL INSURANCE COMPANY (MI)", "30376");
            NAICCarriers.Add("NORTHERN NECK INSURANCE COMPANY", "10196");
            NAICCarriers.Add("NORTHERN SECURITY INS CO INC", "25992");
            NAICCarriers.Add("NORTHLAND INS CO", "24015");
            NAICCarriers.Add("NORTHWEST G F MUT INS CO", "14885");
            NAICCarriers.Add("NORTHWESTERN NAT INS CO", "23914");
            NAICCarriers.Add("NORTHWESTERN PACIFIC INDEM CO", "20338");
            NAICCarriers.Add("NUTMEG INS CO", "39608");
            NAICCarriers.Add("OCCIDENTAL", "23248");
            NAICCarriers.Add("OCCIDENTAL FIRE & CAS CO OF NC", "23248");
            NAICCarriers.Add("OCEAN HARBOR CASUALTY INSURANCE COMPANY", "12360");
            // This key, the one below with ", THE", and the state-suffixed entry after them differ
            // only in their endings. The first two return 24074, while the suffixed entry returns
            // 10937.
            NAICCarriers.Add("OHIO CASUALTY", "24074");
            NAICCarriers.Add("OHIO CAS INS CO, THE", "24074");
            NAICCarriers.Add("OHIO CAS NJ", "10937");
            NAICCarriers.Add("OHIO FARMERS INS CO", "24104");
            NAICCarriers.Add("OHIO MUT INS ASSOC", "10202");
            NAICCarriers.Add("OHIO SECURITY INS CO", "24082");
            NAICCarriers.Add("OKLAHOMA F.B. MUT INS CO", "21563");
            NAICCarriers.Add("OKLAHOMA SURETY CO", "23426");
            NAICCarriers.Add("OLD AMERICAN CTY MUT FIRE INS", "29378");
            NAICCarriers.Add("OLD DOMINION INS CO", "40231");
            NAICCarriers.Add("OLD GUARD INS CO", "17558");
            NAICCarriers.Add("OLD REPUBLIC SECURITY ASSURANCE COMPANY", "35424");
            NAICCarriers.Add("OLD UNITED CASUALTY COMPANY", "37060");
            // The slash in "P/C" here is literal, and the spelled-out entry below gives the same
            // 37540. Other keys write the same idea as "P&C" or "P & C", and those forms do not
            // match this one.
            NAICCarriers.Add("OMAHA P/C", "37540");
            NAICCarriers.Add("OMAHA PROPERTY & CAS INS CO", "37540");
            NAICCarriers.Add("OMNI INDEMNITY CO", "34940");
            NAICCarriers.Add("OMNI INS CO", "39098");
            NAICCarriers.Add("ONEBEACON AMERICA INS CO", "20621");
            // The spaced and unspaced short keys here both return 20621, the code of the first key
            // in this group. They do not return 21970, the code of the key that ends in "INSURANCE
            // COMPANY".
            NAICCarriers.Add("ONE BEACON", "20621");
            NAICCarriers.Add("ONEBEACON", "20621");
            NAICCarriers.Add("ONEBEACON INSURANCE COMPANY", "21970");
            NAICCarriers.Add("ONEBEACON LLOYDS OF TX", "39489");
            NAICCarriers.Add("ONEBEACON MIDWEST INS CO", "42650");
            NAICCarriers.Add("ONTARIO INSURANCE COMPANY", "22870");
            NAICCarriers.Add("OPTIMUM P&C INS CO", "16543");
            NAICCarriers.Add("OREGON AUTOMOBILE INS CO", "23922");
            NAICCarriers.Add("OREGON MUTUAL", "14907");
            NAICCarriers.Add("OREGON MUTUAL INS CO", "14907");
            NAICCarriers.Add("OSWEGO COUNTY MUTUAL INSURANCE CO", "43850");
            // This key and the next give generic names that map to the same placeholders as the
            // unlisted-carrier entries: "NOLST" here and "NOLSN" on the next line.
            NAICCarriers.Add("OTHER STANDARD", "NOLST");
            NAICCarriers.Add("OTHER NON-STANDARD", "NOLSN");
            NAICCarriers.Add("OWNERS INS CO", "32700");
            NAICCarriers.Add("PACIFIC EMPLOYERS INS CO", "22748");
            NAICCarriers.Add("PACIFIC INDEMN CO", "20346");
            NAICCarriers.Add("PACIFIC INS CO LTD", "10046");
            NAICCarriers.Add("PACIFIC NATIONAL INS CO", "23930");
            NAICCarriers.Add("PACIFIC PROPERTY & CASUALTY COMPANY", "11048");
            // The short key here returns 22050, the code of the association entry two keys down,
            // not 10791 from the "INS CO" entry between them.
            NAICCarriers.Add("PALISADES", "22050");
            NAICCarriers.Add("PALISADES INS CO", "10791");
            NAICCarriers.Add("PALISADES SAFETY AND INSURANCE ASSOCIATION", "22050");
            NAICCarriers.Add("PALMETTO CASUALTY INS CO", "42393");
            NAICCarriers.Add("PARAMOUNT INS CO", "40177");
            NAICCarriers.Add("PARIS RE AMERICA INSURANCE COMPANY", "11835");
            NAICCarriers.Add("PARTNERS MUTUAL INS", "13439");
            NAICCarriers.Add("PATRIOT GENERAL INS CO", "23442");
            // This code keeps its leading zero only because the values are strings.
            NAICCarriers.Add("PATRONS FIRE INS CO OF RI", "05695");
            NAICCarriers.Add("PATRONS MUT INS CO OF CT", "14923");
            NAICCarriers.Add("PATRONS OXFORD INS CO", "28290");
            NAICCarriers.Add("PAWTUCKET INSURANCE COMPANY", "14931");
            NAICCarriers.Add("PEAK PROP & CAS INS", "18139");
            NAICCarriers.Add("PEERLESS INDEMNITY INSURANCE COMPANY", "18333");
            // A key that joins two names with a slash returns the "NOLST" placeholder. The longer
            // keys for the first name nearby each carry a numeric code, and the short key for the
            // second name elsewhere in the table maps to 14613.
            NAICCarriers.Add("PEERLESS/MONTGOMERY", "NOLST");
            NAICCarriers.Add("PEERLESS INS CO", "24198");
            NAICCarriers.Add("PEKIN", "24228");
            NAICCarriers.Add("PEKIN INS CO", "24228");
            NAICCarriers.Add("PEMCO", "18805");
            NAICCarriers.Add("PEMCO INS CO", "18805");
            NAICCarriers.Add("PEMCO MUTUAL INS CO", "24341");
            NAICCarriers.Add("PENINSULA INDEMNITY COMPANY", "39900");
            NAICCarriers.Add("PENINSULA INSURANCE COMPANY", "14958");
            NAICCarriers.Add("PENN CHARTER MUT INS CO", "17620");
            NAICCarriers.Add("PENN MILLERS INS CO", "14982");
            // The short key here returns 14990, the same code as the mutual casualty entry five
            // keys below. The security entry directly after it returns 32441, so the nearest
            // longer key does not share its code.
            NAICCarriers.Add("PENN NATIONAL", "14990");
            NAICCarriers.Add("PENN NATIONAL SECURITY INSURANCE CO", "32441");
            NAICCarriers.Add("PENNSYLVANIA GEN INS CO", "21962");
            NAICCarriers.Add("PENNSYLVANIA LUMBERMENS MUTUAL INS CO", "14974");
            NAICCarriers.Add("PENNSYLVANIA MANUFACTURERS ASSN INS", "12262");
            NAICCarriers.Add("PENNSYLVANIA MANUFACTURERS INDEMNITY", "41424");
            NAICCarriers.Add("PENNSYLVANIA NAT MUT CAS INS CO", "14990");
            NAICCarriers.Add("PEOPLES SERVICE INSURANCE COMPANY", "15625");
            NAICCarriers.Add("PERMANENT GEN ASSURANCE CORP", "37648");
            NAICCarriers.Add("PERSONAL SERVICE INS CO, THE", "12289");
            NAICCarriers.Add("PETROLIA INS CO", "36935");
            NAICCarriers.Add("PHARMACISTS MUT INS CO", "13714");
            NAICCarriers.Add("PHILADELPHIA CONTRIB FOR THE INS OF HOUSES", "17930");
            NAICCarriers.Add("PHILADELPHIA INDEMNITY INSURANCE COMPANY", "18058");
            NAICCarriers.Add("PHILADELPHIA INSURANCE COMPANY", "23850");
            NAICCarriers.Add("PHOENIX INDEM INS CO", "34037");
            NAICCarriers.Add("PHOENIX INS CO, THE", "25623");
            NAICCarriers.Add("PHYSICIANS INS CO OF OHIO", "32999");
            NAICCarriers.Add("PILGRIM INSURANCE COMPANY", "21750");
            NAICCarriers.Add("PIONEER INS CO OF MN", "40312");
            NAICCarriers.Add("PIONEER STATE MUTUAL INS", "18309");
            NAICCarriers.Add("PLYMOUTH ROCK", "14737");
            NAICCarriers.Add("PLYMOUTH ROCK ASSURANCE CORP", "14737");
            NAICCarriers.Add("POTOMAC INS CO", "10238");
            NAICCarriers.Add("POTOMAC INS CO OF IL", "40134");
            NAICCarriers.Add("PRAETORIAN INSURANCE COMPANY", "37257");
            NAICCarriers.Add("PREFERRED MUTUAL", "15024");
            NAICCarriers.Add("PREFERRED MUT INS CO", "15024");
            NAICCarriers.Add("PREMIER INS CO OF MA", "12850");
            NAICCarriers.Add("PRESERVER INS CO", "15586");
            NAICCarriers.Add("PRINCETON INSURANCE CO", "42226");
            NAICCarriers.Add("PROCENTURY INSURANCE COMPANY", "21903");
            NAICCarriers.Add("PROFORMANCE", "10100");
            NAICCarriers.Add("PROFORMANCE INSURANCE CO", "10100");
            NAICCarriers.Add("PROGRESSIVE ADVANCED INSURANCE COMPANY", "11851");
            // The bare short key here returns 24252, the code of the entry directly below it, not
            // 24260 from the casualty entry. Most keys in this long family carry their own codes.
            NAICCarriers.Add("PROGRESSIVE", "24252");
            NAICCarriers.Add("PROGRESSIVE AMERICAN INS CO", "24252");
            NAICCarriers.Add("PROGRESSIVE BAYSIDE INS CO", "17350");
            NAICCarriers.Add("PROGRESSIVE CAS INS CO", "24260");
            NAICCarriers.Add("PROGRESSIVE CHOICE INSURANCE CO", "44288");
            NAICCarriers.Add("PROGRESSIVE CLASSIC INS CO", "42994");
            NAICCarriers.Add("PROGRESSIVE CNTY MUT INS CO", "29203");
            NAICCarriers.Add("PROGRESSIVE EXPRESS", "10193");
            NAICCarriers.Add("PROGRESSIVE FREEDOM INSURANCE CO", "12302");
            NAICCarriers.Add("PROGRESSIVE GARDEN STATE INSURANCE CO", "14800");
            NAICCarriers.Add("PROGRESSIVE GULF INS CO", "42412");
            NAICCarriers.Add("PROGRESSIVE HAWAII", "10067");
            NAICCarriers.Add("PROGRESSIVE MARATHON", "37605");
            NAICCarriers.Add("PROGRESSIVE MAX INS CO", "24279");
            NAICCarriers.Add("PROGRESSIVE MICHIGAN INS CO", "10187");
            NAICCarriers.Add("PROGRESSIVE MOUNTAIN INS CO", "35190");
            NAICCarriers.Add("PROGRESSIVE NORTHEASTERN", "10042");
            NAICCarriers.Add("PROGRESSIVE NORTHERN INS CO", "38628");
            NAICCarriers.Add("PROGRESSIVE NORTHWESTERN INS CO", "42919");
            NAICCarriers.Add("PROGRESSIVE PALOVERDE INS CO", "44695");
            NAICCarriers.Add("PROGRESSIVE PREFERRED INS CO", "37834");
            NAICCarriers.Add("PROGRESSIVE PREMIER INS OF IL", "21735");
            NAICCarriers.Add("PROGRESSIVE SECURITY INS CO", "10050");
            NAICCarriers.Add("PROGRESSIVE SELECT INSURANCE COMPANY", "10192");
            NAICCarriers.Add("PROGRESSIVE SOUTHEASTERN", "38784");
            NAICCarriers.Add("PROGRESSIVE SPECIALITY INS CO", "32786");
            NAICCarriers.Add("PROGRESSIVE UNIVERSAL OF IL", "21727");
            NAICCarriers.Add("PROGRESSIVE WEST INS CO", "27804");
            NAICCarriers.Add("PROPERTY & CASUALTY INS CO OF HARTFORD", "34690");
            NAICCarriers.Add("PROPERTY-OWNERS INS CO", "32905");
            NAICCarriers.Add("PROTECTIVE INSURANCE COMPANY", "12416");
            NAICCarriers.Add("PROVIDENCE MUTUAL FIRE INSURANCE CO", "15040");
            NAICCarriers.Add("PROVIDENCE PLANTATIONS INSURANCE CO", "33430");
            NAICCarriers.Add("PROVIDENCE WASHINGTON INS CO", "24295");
            NAICCarriers.Add("PUBLIC SERVICE MUT INS CO", "15059");
            NAICCarriers.Add("QBE INSURANCE CORPORATION", "39217");
            NAICCarriers.Add("QUAKER CITY INS CO", "23205");
            NAICCarriers.Add("QUANTA INDEMNITY COMPANY", "23752");
            NAICCarriers.Add("QUINCY MUT FIRE INS CO", "15067");
            NAICCarriers.Add("RAM MUT INS CO", "16330");
            NAICCarriers.Add("REDLAND INSURANCE COMPANY", "37303");
            NAICCarriers.Add("REGENT INS CO", "24449");
            NAICCarriers.Add("REGIS INSURANCE COMPANY", "37052");
            NAICCarriers.Add("REINSURANCE COMPANY OF AMERICA INC", "26549");
            NAICCarriers.Add("RELIANCE DIRECT INS CO", "10681");
            NAICCarriers.Add("RELIANCE INS CO", "24457");
            NAICCarriers.Add("RELIANCE INS CO OF IL", "24481");
            NAICCarriers.Add("RELIANCE LLOYDS", "39438");
            NAICCarriers.Add("RELIANCE NATIONAL INDEM CO", "24430");
            NAICCarriers.Add("RELIANCE NATIONAL INS CO", "40592");
            NAICCarriers.Add("RELIANCE REINSURANCE CO", "10019");
            NAICCarriers.Add("RELIANCE SURETY CO", "41980");
            NAICCarriers.Add("RELIANCE UNIVERSAL INS CO", "44482");
            NAICCarriers.Add("REPUBLIC FIRE & CAS INS CO", "10810");
            NAICCarriers.Add("REPUBLIC", "38318");
            NAICCarriers.Add("REPUBLIC INS CO", "38318");
            NAICCarriers.Add("REPUBLIC LLOYDS", "19208");
            NAICCarriers.Add("REPUBLIC UNDERWRITERS INS CO", "24538");
            NAICCarriers.Add("REPUBLIC-FRANKLIN INS CO", "12475");
            NAICCarriers.Add("REPUBLIC-VANGUARD INS CO", "40479");
            NAICCarriers.Add("RESPONSE INDEM CO", "10811");
            NAICCarriers.Add("RESPONSE INDEM CO OF CA", "10970");
            NAICCarriers.Add("RESPONSE INS CO", "43044");
            NAICCarriers.Add("RESPONSE WORLDWIDE DIRECT AUTO INSURANCE", "20133");
            NAICCarriers.Add("RESPONSE WORLDWIDE INSURANCE COMPANY", "26050");
            NAICCarriers.Add("RIDER INSURANCE COMPANY", "34509");
            NAICCarriers.Add("RLI INS CO", "13056");
            NAICCarriers.Add("ROCKFORD MUTUAL", "27065");
            NAICCarriers.Add("ROCKFORD MUTUAL INS CO", "27065");
            NAICCarriers.Add("ROCKINGHAM CAS CO", "42595");
            NAICCarriers.Add("ROCKINGHAM MUTUAL", "10214");
            NAICCarriers.Add("ROCKWOOD CASUALTY INSURANCE CO", "35505");
            NAICCarriers.Add("ROCKY MOUNTAIN FIRE & CAS", "22128");
            // This key and the next spell the same joining word differently, one with "AND" and
            // split words, the other with "&" and joined words, and both return 20370.
            NAICCarriers.Add("ROYAL AND SUN ALLIANCE", "20370");
            NAICCarriers.Add("ROYAL & SUNALLIANCE PERSONAL INS CO", "20370");
            NAICCarriers.Add("ROYAL INDEMNITY CO", "24678");
            NAICCarriers.Add("ROYAL SPECIAL RISKS INS", "17221");
            NAICCarriers.Add("ROYAL SURPLUS LINES INS CO", "41807");
            NAICCarriers.Add("RURAL MUT INS CO", "15091");
            NAICCarriers.Add("RUTGERS CASUALTY INSURANCE COMPANY", "41378");
            NAICCarriers.Add("RUTGERS ENHANCED INS CO", "11245");
            NAICCarriers.Add("SAFE AUTO INS CO", "25405");
            NAICCarriers.Add("SAFECO", "24740");
            NAICCarriers.Add("SAFECO INS CO OF AMERICA", "24740");
            NAICCarriers.Add("SAFECO INS CO OF IL", "39012");
            NAICCarriers.Add("SAFECO INS CO OF OR", "11071");
            NAICCarriers.Add("SAFECO INSURANCE COMPANY OF INDIANA", "11215");
            NAICCarriers.Add("SAFECO LLOYDS INS CO", "11070");
            NAICCarriers.Add("SAFECO NATIONAL INS CO", "24759");
            NAICCarriers.Add("SAFECO SURPLUS LINES INS CO", "11100");
            NAICCarriers.Add("SAFETY INDEMNITY INS CO", "33618");
            NAICCarriers.Add("SAFETY INSURANCE CO", "39454");
            NAICCarriers.Add("SAFEWAY DIRECT INS CO", "10939");
            NAICCarriers.Add("SAFEWAY INS CO", "12521");
            NAICCarriers.Add("SAFEWAY INS CO OF ALABAMA", "11223");
            NAICCarriers.Add("SAFEWAY INS CO OF GEORGIA", "25640");
            NAICCarriers.Add("SAFEWAY INS CO OF LOUISIANA", "10248");
            NAICCarriers.Add("SAGAMORE INSURANCE", "40460");
            NAICCarriers.Add("SAN DIEGO INS CO", "10837");
            NAICCarriers.Add("SAN FRANCISCO REINS CO", "21911");
            NAICCarriers.Add("SAUQUOIT VALLEY INSURANCE COMPANY", "10368");
            NAICCarriers.Add("SAVANT INSURANCE COMPANY", "18160");
            NAICCarriers.Add("SCOTTSDALE INDEM CO", "15580");
            NAICCarriers.Add("SCOTTSDALE SURPLUS LINES INS CO", "10672");
            NAICCarriers.Add("SEABOARD SURETY CO", "22535");
            NAICCarriers.Add("SEATON INS CO", "25763");
            NAICCarriers.Add("SECURA", "22543");
            NAICCarriers.Add("SECURA INS A MUTUAL CO", "22543");
            NAICCarriers.Add("SECURITY INDEMNITY INSURANCE CO", "26174");
            NAICCarriers.Add("SECURITY INS CO OF HARTFORD", "24902");
            NAICCarriers.Add("SECURITY MUTUAL INS CO", "15113");
            NAICCarriers.Add("SECURITY NATIONAL INS CO", "33120");
            NAICCarriers.Add("SELECTIVE AUTO INSURANCE CO NEW JERSEY", "11074");
            // The short key here returns 12572, matching the entry below it. The auto, state and
            // "WAY" variants around it all use different codes.
            NAICCarriers.Add("SELECTIVE", "12572");
            NAICCarriers.Add("SELECTIVE INS CO OF AMERICA", "12572");
            NAICCarriers.Add("SELECTIVE INS CO OF NY", "13730");
            NAICCarriers.Add("SELECTIVE INS OF SC", "19259");
            NAICCarriers.Add("SELECTIVE INS OF SE", "39926");
            NAICCarriers.Add("SELECTIVE WAY INS CO", "26301");
            NAICCarriers.Add("SENECA INSURANCE CO", "10936");
            NAICCarriers.Add("SENTINEL INS CO, LTD", "11000");
            NAICCarriers.Add("SENTRY INS A MUTUAL CO", "24988");
            NAICCarriers.Add("SENTRY LLOYDS OF TEXAS", "43370");
            NAICCarriers.Add("SENTRY SELECT INS CO", "21180");
            NAICCarriers.Add("SEQUOIA INS CO", "22985");
            NAICCarriers.Add("SERVICE LLOYDS INS CO", "43389");
            NAICCarriers.Add("SEVEN HILLS INSURANCE COMPANY", "24899");
            NAICCarriers.Add("SHEBOYGAN FALLS MUT INS CO", "15148");
            NAICCarriers.Add("SHELBY CASUALTY INSURANCE COMPANY", "30503");
            NAICCarriers.Add("SHELBY INS CO, THE", "15156");
            NAICCarriers.Add("SHELTER MUTUAL INSURANCE COMPANY", "23388");
            NAICCarriers.Add("SHIELD INSURANCE CO", "20974");
            NAICCarriers.Add("SKANDIA U.S. INS CO", "26107");
            NAICCarriers.Add("SOCIETY INS, A MUT CO", "15261");
            NAICCarriers.Add("SONNENBERG MUT INS CO", "10271");
            NAICCarriers.Add("SOUTH CAROLINA FARM BUREAU MUTUAL", "15164");
            NAICCarriers.Add("SOUTH CAROLINA INS CO", "24953");
            NAICCarriers.Add("SOUTHERN COUNTY", "27863");
            NAICCarriers.Add("SOUTHERN COUNTY MUTUAL INSURANCE COMPANY", "27863");
            NAICCarriers.Add("SOUTHERN F.B. CAS INS CO", "18325");
            NAICCarriers.Add("SOUTHERN FIRE & CAS INS CO", "22888");
            NAICCarriers.Add("SOUTHERN GENERAL INSURANCE COMPANY", "37141");
            NAICCarriers.Add("SOUTHERN GUARANTY INS CO", "19178");
            NAICCarriers.Add("SOUTHERN GUARANTY INS CO OF GA", "40762");
            NAICCarriers.Add("SOUTHERN INS CO OF VA", "26867");
            NAICCarriers.Add("SOUTHERN MUTUAL", "15172");
            NAICCarriers.Add("SOUTHERN MUTUAL INS CO", "15172");
            NAICCarriers.Add("SOUTHERN PILOT INS CO", "22861");
            NAICCarriers.Add("SOUTHERN PIONEER P&C INS CO", "16047");
            NAICCarriers.Add("SOUTHERN TRUST", "12610");
            NAICCarriers.Add("SOUTHERN TRUST INS CO", "12610");
            NAICCarriers.Add("SOUTHERN UNDERWRITERS INS CO", "10809");
            NAICCarriers.Add("SOUTHERN VANGUARD INS CO", "10925");
            NAICCarriers.Add("SOUTHERN-OWNERS INS CO", "10190");
            NAICCarriers.Add("SOUTHLAND LLOYDS INS CO", "20800");
            NAICCarriers.Add("SOUTHWEST CASUALTY CO", "10207");
            NAICCarriers.Add("SPRINGFIELD FIRE & CAS CO", "19780");
            NAICCarriers.Add("ST PAUL FIRE & MARINE INS CO", "24767");
            // This key mixes a dotted abbreviation and a slash and returns 36161, the code of a
            // property and casualty entry near the end of the table rather than of any key beside
            // it. The surrounding keys write the abbreviation without a dot.
            NAICCarriers.Add("ST. PAUL/TRAVELERS", "36161");
            NAICCarriers.Add("ST PAUL GUARDIAN INS CO", "24775");
            NAICCarriers.Add("ST PAUL MERCURY INSURANCE COMPANY", "24791");
            NAICCarriers.Add("ST PAUL PROTECTIVE INSURANCE COMPANY", "19224");
            NAICCarriers.Add("STANDARD FIRE INSURANCE COMPANY", "19070");
            NAICCarriers.Add("STANDARD MUTUAL", "15199");
            NAICCarriers.Add("STANDARD MUT INS CO", "15199");
            NAICCarriers.Add("STAR CASUALTY", "32387");
            NAICCarriers.Add("STAR CASUALTY INSURANCE COMPANY, INC", "32387");
            NAICCarriers.Add("STATE & CNTY MUT FIRE INS CO", "29408");
            NAICCarriers.Add("STATE AUTO INS CO OF WI", "31755");
            NAICCarriers.Add("STATE AUTO INSURANCE COMPANY OF OHIO", "11017");
            // The short key here returns 19530, the same as the national entry below it. The
            // state-suffixed, property and casualty, and mutual entries around it each have other
            // codes.
            NAICCarriers.Add("STATE AUTO", "19530");
            NAICCarriers.Add("STATE AUTO NATIONAL INS CO", "19530");
            NAICCarriers.Add("STATE AUTO PROP & CAS INS CO", "25127");
            NAICCarriers.Add("STATE AUTOMOBILE MUT INS CO", "25135");
            NAICCarriers.Add("STATE CAPITOL INS CO", "12661");
            NAICCarriers.Add("STATE FARM COUNTY MUT OF TX", "26816");
            NAICCarriers.Add("STATE FARM FIRE & CAS CO", "25143");
            NAICCarriers.Add("STATE FARM FL INS CO", "10739");
            NAICCarriers.Add("STATE FARM GUARANTY INSURANCE CO", "12251");
            NAICCarriers.Add("STATE FARM INDEMNITY CO", "43796");
            NAICCarriers.Add("STATE FARM LLOYDS", "43419");
            // The short key here returns 25178, the mutual auto entry's code on the next line. It
            // does not return any of the fire, guaranty, indemnity or county codes listed just
            // above.
            NAICCarriers.Add("STATE FARM", "25178");
            NAICCarriers.Add("STATE FARM MUT AUTO INS CO", "25178");
            // Another key with a trailing space. Only input that keeps that space matches, and no
            // trimmed form of this name exists in the table.
            NAICCarriers.Add("STATE NATIONAL INS CO ", "12831");
            NAICCarriers.Add("STATE-WIDE INS CO", "25275");
            NAICCarriers.Add("STATESMAN INS CO", "25208");
            NAICCarriers.Add("STATEWIDE INSURANCE COMPANY", "41416");
            NAICCarriers.Add("STEADFAST INS CO", "26387");
            NAICCarriers.Add("STERLING INS CO", "15210");
            NAICCarriers.Add("STOCKBRIDGE INSURANCE COMPANY", "23647");
            NAICCarriers.Add("STONEWALL INSURANCE COMPANY", "22276");
            NAICCarriers.Add("STRATFORD INSURANCE COMPANY", "40436");
            NAICCarriers.Add("SUBLIMITY INS CO", "26824");
            NAICCarriers.Add("SUMMIT INS CO", "37354");
            NAICCarriers.Add("SUNAPEE MUT FIRE", "28479");
            NAICCarriers.Add("SUNSHINE STATE INSURANCE CO", "10860");
            NAICCarriers.Add("SUPERIOR INSURANCE COMPANY", "12220");
            NAICCarriers.Add("SURETY BONDING CO OF AMER", "24047");
            NAICCarriers.Add("TARIFF REINS LTD US BRANCH", "27915");
            NAICCarriers.Add("TEACHERS AUTO INSURANCE CO OF NJ", "12212");
            NAICCarriers.Add("TEACHERS INS CO", "22683");
            NAICCarriers.Add("TENNESSEE FARMERS ASSURANCE CO", "41220");
            NAICCarriers.Add("TENNESSEE FARMERS MUT INS CO", "15245");
            NAICCarriers.Add("TEXAS BUILDERS INSURANCE CO", "27170");
            NAICCarriers.Add("TEXAS F. B. UNDERWRITERS", "25399");
            NAICCarriers.Add("TEXAS FARM BUREAU MUT INS CO", "25380");
            NAICCarriers.Add("TEXAS FARMERS INS CO", "21695");
            NAICCarriers.Add("TEXAS GENERAL INDEMN CO", "19526");
            NAICCarriers.Add("TEXAS PACIFIC INDEMNITY", "20389");
            NAICCarriers.Add("TEXAS SELECT LLOYDS INS CO", "43885");
            NAICCarriers.Add("THOMAS JEFFERSON INS CO", "25402");
            NAICCarriers.Add("TIG INS CO", "25534");
            NAICCarriers.Add("TIG LLOYDS INS CO", "42021");
            NAICCarriers.Add("TIG SPECIALTY INS CO", "25445");
            NAICCarriers.Add("TITAN INDEMNITY CO", "13242");
            NAICCarriers.Add("TITAN INSURANCE CO", "36269");
            NAICCarriers.Add("TOKIO MARINE & NICHIDO FIRE INS LTD USB", "12904");
            NAICCarriers.Add("TOPA INS CO", "18031");
            NAICCarriers.Add("TOWER HILL PREFERRED INSURANCE COMPANY", "29050");
            NAICCarriers.Add("TRADERS & GENERAL INS CO", "38857");
            NAICCarriers.Add("TRADERS & PACIFIC INS CO", "41718");
            NAICCarriers.Add("TRADERS INS CO", "42749");
            NAICCarriers.Add("TRADEWIND INS CO LTD", "22853");
            NAICCarriers.Add("TRANSCONTINENTAL INS CO", "20486");
            NAICCarriers.Add("TRANSGUARD INSURANCE CO OF AMERICA", "28886");
            NAICCarriers.Add("TRANSIT MUTUAL INSURANCE CORP OF WI", "21270");
            NAICCarriers.Add("TRANSPORTATION INS CO", "20494");
            NAICCarriers.Add("TRAVCO INS CO", "28188");
            NAICCarriers.Add("TRAVELERS AUTO INS CO OF NEW JERSEY", "10785");
            NAICCarriers.Add("TRAVELERS CAS & SUR CO", "19038");
            NAICCarriers.Add("TRAVELERS CAS & SUR CO OF AMER", "31194");
            NAICCarriers.Add("TRAVELERS CAS CO OF CT", "36170");
            NAICCarriers.Add("TRAVELERS COMMERCIAL INS CO", "36137");
            NAICCarriers.Add("TRAVELERS EXCESS & SURPLUS LINES CO", "29696");
            NAICCarriers.Add("TRAVELERS HOME & MARINE", "27998");
            NAICCarriers.Add("TRAVELERS INDEM CO", "25658");
            NAICCarriers.Add("TRAVELERS INDEM CO OF AMER", "25666");
            NAICCarriers.Add("TRAVELERS INDEM CO OF CT", "25682");
            NAICCarriers.Add("TRAVELERS LLOYDS INS CO", "41262");
            NAICCarriers.Add("TRAVELERS LLOYDS OF TX INC", "41564");
            // The bare short key returns 25658, the code of the indemnity entry five keys up. It
            // does not return 36161 from the property and casualty entry right after it.
            NAICCarriers.Add("TRAVELERS", "25658");
            NAICCarriers.Add("TRAVELERS P&C INS CO", "36161");
            NAICCarriers.Add("TRAVELERS PERSONAL INSURANCE COMPANY", "38130");
            NAICCarriers.Add("TRAVELERS PERSONAL SECURITY", "36145");
            NAICCarriers.Add("TRAVELERS PROPERTY CASUALTY CO OF AMER", "25674");
            NAICCarriers.Add("TRI-STATE CONSUMER INS CO", "23060");
            NAICCarriers.Add("TRI-STATE INS MINN", "31003");
            NAICCarriers.Add("TRINITY LLOYDS INS CO", "26689");
            NAICCarriers.Add("TRINITY UNIVERSAL INS CO", "19887");
            NAICCarriers.Add("TRINITY UNIVERSAL INS CO OF KS", "15954");
            NAICCarriers.Add("TRITON INS CO", "41211");
            NAICCarriers.Add("TRIUMPHE CASUALTY COMPANY", "41106");
            NAICCarriers.Add("TRUCK INS EXCHANGE", "21709");
            NAICCarriers.Add("TRUMBULL INS CO", "27120");
            NAICCarriers.Add("TRUSTAR INSURANCE COMPANY", "44229");
            NAICCarriers.Add("TRUSTGARD INS CO", "40118");
            NAICCarriers.Add("TUDOR INSURANCE COMPANY", "37982");
            NAICCarriers.Add("TWIN CITY FIRE INS CO", "29459");
            NAICCarriers.Add("TWIN LIGHTS INSURANCE COMPANY", "12357");
            NAICCarriers.Add("UFB CASUALTY INS CO", "23868");
            NAICCarriers.Add("UNDERWRITERS AT LLOYDS LONDON (KY)", "32727");
            NAICCarriers.Add("UNIGARD INDEMNITY CO", "25798");
            NAICCarriers.Add("UNIGARD", "25747");
            NAICCarriers.Add("UNIGARD INSURANCE CO", "25747");
            NAICCarriers.Add("UNION INS CO OF PROVIDENCE", "21423");
            NAICCarriers.Add("UNION INSURANCE CO", "25844");
            NAICCarriers.Add("UNION MUT FIRE INS CO", "25860");
            NAICCarriers.Add("UNION NATL FIRE INS CO", "12998");
            NAICCarriers.Add("UNION STANDARD INS CO", "38911");
            NAICCarriers.Add("UNION STANDARD LLOYDS", "43435");
            NAICCarriers.Add("UNIQUE INSURANCE COMPANY", "10655");
            NAICCarriers.Add("UNITED AGENTS INS OF LA", "10289");
            NAICCarriers.Add("UNITED AUTOMOBILE INSURANCE COMPANY", "35319");
            NAICCarriers.Add("UNITED CAPITOL INSURANCE COMPANY", "39330");
            NAICCarriers.Add("UNITED CAS INS OF AMER", "11142");
            NAICCarriers.Add("UNITED EQUITABLE INS CO", "24910");
            NAICCarriers.Add("UNITED FARM FAMILY INS", "29963");
            NAICCarriers.Add("UNITED FARM FAMILY MUTUAL", "15288");
            NAICCarriers.Add("UNITED FINANCIAL CAS CO", "11770");
            NAICCarriers.Add("UNITED FIRE & CASUALTY", "19496");
            NAICCarriers.Add("UNITED FIRE & CASUALTY CO/INDEM", "19496");
            NAICCarriers.Add("UNITED FIRE LLOYDS", "43559");
            NAICCarriers.Add("UNITED FRONTIER MUT INS CO", "16250");
            NAICCarriers.Add("UNITED HERITAGE P&C CO", "18939");
            NAICCarriers.Add("UNITED INTL INS CO", "31399");
            NAICCarriers.Add("UNITED LLOYDS INS CO", "43427");
            NAICCarriers.Add("UNITED OHIO INS CO", "13072");
            NAICCarriers.Add("UNITED PACIFIC INS CO", "24473");
            NAICCarriers.Add("UNITED PACIFIC INS CO OF NY", "36471");
            NAICCarriers.Add("UNITED SECURITY INS CO", "21776");
            NAICCarriers.Add("UNITED SERVICES AUTO ASSOC", "25941");
            NAICCarriers.Add("UNITED STATES FID & GUAR CO", "25887");
            NAICCarriers.Add("UNITED STATES FIRE INS CO", "21113");
            NAICCarriers.Add("UNITED STATES LIAB INS CO", "25895");
            NAICCarriers.Add("UNITRIN ADVANTAGE INSURANCE COMPANY", "10881");
            // The short key here returns 10226, the direct insurance entry's code three keys down,
            // not 16063 from the entry that follows it.
            NAICCarriers.Add("UNITRIN", "10226");
            NAICCarriers.Add("UNITRIN AUTO & HOME INS CO", "16063");
            NAICCarriers.Add("UNITRIN COUNTY MUTUAL INSURANCE COMPANY", "29351");
            NAICCarriers.Add("UNITRIN DIRECT INS CO", "10226");
            NAICCarriers.Add("UNITRIN DIRECT PROP & CAS CO", "10915");
            NAICCarriers.Add("UNITRIN PREFERRED INSURANCE COMPANY", "25909");
            NAICCarriers.Add("UNIVERSAL CAS CO", "42862");
            NAICCarriers.Add("UNIVERSAL FIRE & CASUALTY INSURANCE CO", "32867");
            // This bare key returns "NOLST", while every longer key around it that starts with the
            // same word has a numeric code.
            NAICCarriers.Add("UNIVERSAL", "NOLST");
            NAICCarriers.Add("UNIVERSAL INS CO OF NORTH AMERICA", "11986");
            NAICCarriers.Add("UNIVERSAL SURETY OF AMER", "13200");
            NAICCarriers.Add("UNIVERSAL UNDERWRITERS INS CO", "41181");
            NAICCarriers.Add("UNIVERSAL UNDERWRITERS OF TEXAS INS CO", "40843");
            NAICCarriers.Add("URBAN INS CO OF PA", "26675");
            NAICCarriers.Add("USA INSURANCE COMPANY", "10313");
            // The four-letter key here returns 18600, the same as the general indemnity entry two
            // keys down. The county mutual entry between them returns 10078.
            NAICCarriers.Add("USAA", "18600");
            NAICCarriers.Add("USAA COUNTY MUTUAL INSURANCE COMPANY", "10078");
            NAICCarriers.Add("USAA GENERAL INDEMNITY COMPANY", "18600");
            NAICCarriers.Add("USAGENCIES DIRECT INSURANCE COMPANY", "10413");
            NAICCarriers.Add("UTICA FIRST INS CO", "15326");
            NAICCarriers.Add("UTICA LLOYDS OF TX", "10990");
            NAICCarriers.Add("UTICA MUT INS CO", "25976");
            NAICCarriers.Add("UTICA NATIONAL", "10687");
            NAICCarriers.Add("UTICA NATIONAL ASSURANCE COMPANY", "10687");
            NAICCarriers.Add("UTICA NATL INS CO OF TX", "43478");
            NAICCarriers.Add("VALIANT INS CO", "26611");
            NAICCarriers.Add("VALLEY FORGE INS CO", "20508");
            NAICCarriers.Add("VALLEY INS CO/NATL", "14133");
            NAICCarriers.Add("VALLEY P&C INS CO", "10698");
            NAICCarriers.Add("VANGUARD FIRE & CAS CO", "10954");
            NAICCarriers.Add("VANLINER INSURANCE COMPANY", "21172");
            NAICCarriers.Add("VERMONT ACCIDENT INS CO INC", "13110");
            NAICCarriers.Add("VERMONT MUTUAL INS CO", "26018");
            NAICCarriers.Add("VESTA FIRE INSURANCE CORPORATION", "11762");
            NAICCarriers.Add("VESTA INSURANCE CORPORATION", "42668");
            NAICCarriers.Add("VICTORIA", "10644");
            NAICCarriers.Add("VICTORIA AUTOMOBILE INS CO", "10644");
            NAICCarriers.Add("VICTORIA FIRE & CAS CO", "42889");
            NAICCarriers.Add("VICTORIA NATIONAL INSURANCE COMPANY", "10778");
            NAICCarriers.Add("VICTORIA SELECT INS CO", "10105");
            NAICCarriers.Add("VICTORIA SPECIALTY INSURANCE COMPANY", "10777");
            NAICCarriers.Add("VIGILANT INS CO", "20397");
            NAICCarriers.Add("VIKING INS CO OF WI", "13137");
            NAICCarriers.Add("VILLANOVA INSURANCE COMPANY", "19577");
            NAICCarriers.Add("VINTAGE INSURANCE COMPANY", "10079");
            NAICCarriers.Add("VIRGINIA FARM BUREAU MUTUAL INSURANCE CO", "26034");
            NAICCarriers.Add("VIRGINIA SURETY COMPANY, INC.", "40827");
            NAICCarriers.Add("VOYAGER INDEMNITY INSURANCE COMPANY", "40428");
            NAICCarriers.Add("WARNER INSURANCE COMPANY", "26085");
            NAICCarriers.Add("WASATCH CREST INS CO", "13099");
            NAICCarriers.Add("WAUSAU BUSINESS INSURANCE COMPANY", "26069");
            NAICCarriers.Add("WAUSAU GENERAL INSURANCE COMPANY", "26425");
            NAICCarriers.Add("WAWANESA GENERAL INSURANCE CO", "10683");
            NAICCarriers.Add("WAWANESA MUT INS CO USB, THE", "31526");
            NAICCarriers.Add("WAYNE MUT INS CO", "16799");
            NAICCarriers.Add("WEST AMERICAN INS CO", "44393");
            NAICCarriers.Add("WEST BEND", "15350");
            NAICCarriers.Add("WEST BEND MUTUAL INS CO", "15350");
            NAICCarriers.Add("WEST VIRGINIA FARMERS MUTUAL INS ASSN", "15431");
            NAICCarriers.Add("WEST VIRGINIA FIRE & CAS CO", "38504");
            NAICCarriers.Add("WEST VIRGINIA NATL AUTO INS CO", "10911");
            NAICCarriers.Add("WESTBROOK INS CO", "10107");
            NAICCarriers.Add("WESTCHESTER FIRE INS CO", "21121");
            NAICCarriers.Add("WESTCHESTER SURP LIN", "10172");
            NAICCarriers.Add("WESTERN AGRICULTURAL INS CO", "27871");
            NAICCarriers.Add("WESTERN COMMUNITY INSURANCE COMPANY", "39519");
            NAICCarriers.Add("WESTERN DIVERSIFIED CASUALTY INS CO", "30830");
            NAICCarriers.Add("WESTERN HERITAGE INS CO", "37150");
            NAICCarriers.Add("WESTERN HOME INS CO", "26395");
            NAICCarriers.Add("WESTERN INDEM INS CO", "29548");
            NAICCarriers.Add("WESTERN MUTUAL INS CO", "13625");
            NAICCarriers.Add("WESTERN NAT ASSURANCE CO", "24465");
            // Here the short key follows its longer form and takes 24465 from the assurance entry
            // above. The mutual entry below, which also starts with the same words in abbreviated
            // form, returns 15377.
            NAICCarriers.Add("WESTERN NATIONAL", "24465");
            NAICCarriers.Add("WESTERN NAT MUT INS CO", "15377");
            NAICCarriers.Add("WESTERN PROTECTORS INS CO", "30961");
            NAICCarriers.Add("WESTERN RESERVE GROUP", "26131");
            NAICCarriers.Add("WESTERN RESERVE MUT CAS CO", "26131");
            NAICCarriers.Add("WESTERN SURETY CO", "13188");
            NAICCarriers.Add("WESTERN UNITED INS CO", "37770");
            NAICCarriers.Add("WESTFIELD INS CO", "24112");
            NAICCarriers.Add("WESTFIELD", "24112");
            NAICCarriers.Add("WESTFIELD NAT INS CO", "24120");
            NAICCarriers.Add("WESTPORT INSURANCE CORPORATION", "34207");
            NAICCarriers.Add("WHITE HALL MUTUAL INSURANCE CO", "17906");
            NAICCarriers.Add("WILSON MUTUAL", "19950");
            NAICCarriers.Add("WILSON MUT INS CO", "19950");
            NAICCarriers.Add("WINDSOR", "26166");
            NAICCarriers.Add("WINDSOR-MOUNT JOY MUTUAL INS CO", "26166");
            NAICCarriers.Add("WISCONSIN AMER MUT INS CO", "15393");
            NAICCarriers.Add("WISCONSIN MUT INS CO", "27022");
            NAICCarriers.Add("WOLVERINE MUTUAL INS CO", "15407");
            NAICCarriers.Add("WORKMENS AUTO INS CO", "13250");
            NAICCarriers.Add("WORLDWIDE CAS/INS CO", "39896");
            NAICCarriers.Add("WORTH CASUALTY COMPANY", "11090");
            NAICCarriers.Add("YORK INS CO", "24325");
            NAICCarriers.Add("YORK INS CO OF ME", "31267");
            NAICCarriers.Add("YORKTOWNE INSURANCE COMPANY", "17922");
            NAICCarriers.Add("YOSEMITE INS CO", "26220");
            NAICCarriers.Add("YOUNG AMERICA INS CO", "27090");
            NAICCarriers.Add("ZC SPECIALTY INS CO", "24317");
            // The three keys from here spell their first word differently from the last key in
            // this group. Each spelling is its own key, and lookups must use it exactly; the first
            // key and the last both return 18549.
            NAICCarriers.Add("ZURCIH", "18549");
            NAICCarriers.Add("ZURCIH AMERICAN COMPANY", "16535");
            NAICCarriers.Add("ZURCIH AMERICAN LLOYDS", "40347");
            NAICCarriers.Add("ZURICH AMERICAN INS CO (ILLINOIS)", "18549");
            // Keys that start with digits are placed at the end, after the alphabetic ones.
            // Placement has no effect on lookups, so new keys can go anywhere in this method as
            // long as no key repeats.
            NAICCarriers.Add("1ST AUTO & CASUALTY INS CO", "44725");
            NAICCarriers.Add("1ST CHOICE AUTO INSURANCE COMPANY INC", "10750");
            // The short key here returns 12963, matching the "INS CO" entry two keys down. It does
            // not match 36404 from the casualty entry between them or 10245 from the southwest
            // entry after them.
            NAICCarriers.Add("21ST CENTURY", "12963");
            NAICCarriers.Add("21ST CENTURY CAS CO", "36404");
            NAICCarriers.Add("21ST CENTURY INS CO", "12963");
            // This is the final Add. When the method returns, the constructor finishes with the
            // table fully populated, and nothing in this class adds, removes or changes entries
            // afterwards.
            NAICCarriers.Add("21ST CENTURY INS CO OF THE SOUTHWEST", "10245");
            #endregion
        }
        
        #endregion


    }
}
