/*
 * Holds the main window's fixed option lists and initial settings, and starts the window up. Field
 * initializers run first and build text lists; several begin with an empty string, so index 0
 * carries no value. The constructor then builds the designer controls, sets the window icons and
 * gives each tab page an image by key. When the window loads, the first command-line argument can
 * end the process at once; otherwise a tooltip is set and `LoadQR` performs the remaining
 * start-up. The arguments are passed from the constructor to the Load handler through the `args`
 * field, so construction must come before loading.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;
using CyviRix.Properties;
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    public partial class FormBelmeRo : Form
    {
        #region Properties

        /// <summary>
        /// Starts as Chrome. It is `internal` and not readonly, so any code in the assembly can
        /// change it after construction.
        /// </summary>
        internal BrowserType browserType = BrowserType.Chrome;


        /// <summary>
        /// Internal and not readonly, so other code in the assembly can replace these carrier lists
        /// or edit their entries. The initializer only sets their starting contents.
        /// </summary>
        internal List<string> AutoCarriersWithDisclosure = new List<string> { "Auto Owners", "Bristol West", "Gainsco", "National General", "Progressive", "Safeco" };

        internal List<string> CarriersWithUpdatesRequired = new List<string> { "Florida Family", "Tower Hill" };
        /// <summary>
        /// Holds just the two entries "Yes" and "No", with no blank first item, unlike the lists
        /// that follow.
        /// </summary>
        internal List<string> yesNoList = new List<string> { "Yes", "No" };

        /// <summary>
        /// Index 0 is an empty string, so a blank entry comes before the four real answers and the
        /// list holds five items in all.
        /// </summary>
        List<string> currentlyInsuredMassList = new List<string> { "", "Maintained continuous insurance", "Owned and did not maintain continuous insurance", "Rented and did not maintain continuous insurance", "Did not own or rent a home; no insurance needed" };
        /// <summary>
        /// Begins with an empty entry like the list above. The limit texts are kept exactly as
        /// written, including the differing case of "million" and "Million".
        /// </summary>
        List<string> priorLiabilityLimit_MA = new List<string> { "", "Less than $1 million", "$1 Million or higher", "No prior carrier" };

        /// <summary>
        /// These two lists are not readonly, so the fields themselves can be reassigned, not just
        /// their contents changed.
        /// </summary>
        List<string> constructionFrameListMA = new List<string> { "", "Frame", "Frame - Stucco", "Aluminum Siding", "Vinyl Siding", "Wood Siding", "Masonry Veneer", "Brick Veneer", "Stone Veneer", "Logs", "Asbestos", "Wood Shakes" };
        List<string> roofMaterialMAList = new List<string> { "", "Asphalt Shingle", "Wood Shingle", "Composite Shingle", "Architectural Shingles", "Slate", "Barrel Tile", "Flat Tile", "Tile", "Tile-Concrete", "Metal", "Tar and Gravel", "Poured Concrete", "Superior Construction w/Poured Concrete", "Rubber", "Other" };

        /// <summary>
        /// `readonly` only fixes which list the field points to. Entries can still be added or
        /// removed with `Add` or `Remove`. Index 0 is empty and is followed by "A", "B" and "C".
        /// </summary>
        readonly List<string> windMitBuildingCode2012List = new List<string> { "", "A", "B", "C" };


        /// <summary>
        /// Starts with an empty string, then the builder names as fixed text. Some entries differ
        /// only slightly, for example spacing or spelling, and each is a separate item, so a lookup
        /// must match one of them exactly.
        /// </summary>
        readonly List<string> AccreditedBuildersList = new List<string> { "", "1st Choice Custom Homes", "Abbot Builders", "Aburton Homes", "Action Construction", "Acuff Builders", "Adams Homes", "Aho Homes", "All American Homes of Gainesville Inc", "American Dream Homes", "Anco Homes", "Armstrong Homes", "Arthur Rutenberg Homes", "Ashton Woods", "Atlantic Homes", "Austin Builders", "AV Homes", "Avatar Homes", "Avery Construction LLC", "Avtec Homes", "AWI Construction", "Badd & Badd Construction", "Banyan Homes", "Barry Davis Homes", "Baudo & Associates Homebuilders", "Bayview Construction Corp", "Bear Inc", "Beazer Homes", "Belk Construction", "Bella Homes", "Bellagio Custom Homes", "Benchmark Homes", "Best Home Builders", "Beverly Construction", "Blackwell Builders", "Bonterra Homes", "Brayseon Homes", "Brookline Homes", "Brunson Construction", "Bryan-Co Services, Inc", "Bryants Construction", "Buffington Homes", "C. Richard Dodson Builders", "CalAtlantic Homes", "Capitol City Homes", "Carlton Construction, Inc", "Carlton Naumann Construction Inc", "Carolina Cays", "Carrell Homes LTD", "Cason Homes", "Cassidy Homes", "Caviness and Cates", "CBV Resort Homes", "CDF Construction LLC dba Horizon Homes", "Center State Construction, Inc", "Centex Homes", "Century Communities", "Charlotte Harbor Construction, Inc", "Chelsea Building Group", "Chesmar Homes, Ltd", "Citrus Hills Construction LLC", "Coachman Homes Inc", "Coastal Contractors", "Collins Builders LLC", "Colony Homes", "Contemporary Builders", "Craft Build", "Craft Building & Design", "Crapse Construction", "Curington Contracting, Inc", "Custom Homes by Robert Lawson", "D McGuire Construction", "D.R. Horton", "Dan Ryan Builders", "David Weekley Builders", "David Weekley Homes", "Davidson Homes, LLC", "Davalia", "Delk Homes", "Dell Webb", "Dennis Sexton Home Builders", "Denny's Construction", "Dillard-Jones Builders", "Divosta Homes", "Dream Finder Homes, LLC", "Drees Homes", "DSLD Homes", "DSR Builders", "DTJ, LLC", "E S Johnson Builders", "Eastwood Homes", "Elite Florida Homebuilders Inc", "Engle Homes", "Epcon Builders", "Essex Homes", "Evans Coghill Builders", "Extreme Remodelers of Sarasota", "Fabian Dinkins Construction, Inc", "Farrel Construction", "Findley Construction", "First Choice Custom Homes", "First Coast Homes", "Five Star Builders, Inc", "Flagstar Construction", "Florida, LLC", "Foundation Homes", "Futrell Builders", "Future Homes by Jim Thompson", "G. Tupper III Construction", "Gallery Houses of Deland, Inc", "GHO Homes", "GL Homes", "Gooding Contractors", "Gray Line Homes", "Great Southern Homes", "Greater Homes", "GW Robinson Builders", "Hall Custom Homes", "Hampton Construction Co", "Hanover Homes", "Harbor Hills Development L.P.", "Harbor Homes", "Harden Tuten Custom Homes", "Hayes Barton Homes", "Heartland Homes", "HH Homes", "Hibiscus Homes of Florida", "Hickman Homes", "Hiester Construction", "Highland Homes", "Hoffman Custom Builder Homes, LLC", "Holder Johnson Homes", "Holiday Builders", "Hollison Homes", "Homes by Dickerson", "Homes by West Bay", "Housing & Urban Design Inc", "Howard Custom Builders", "Huish Homes", "Hulbert Homes", "Hull Construction Company", "ICI Homes", "Ike Construction", "Inland Homes", "J & J Homes Inc", "J. Cherry & Sons", "JD Smith Company", "Jeffrey M. Wilde, Builder Inc", "Jerry Gasque Homebuilders", "JEZ, LLC", "Jimmy Edwards Construction", "Joco Construction", "John Cannon Homes Inc", "John Hiedel Homes", "John Tilton Homes", "Jon Ruffy Homes", "Jones and Roberts Construction  Co", "JSL, LLC", "KB Homes", "K Hovnanian Homes", "Kearey Homes", "Keith Smith Builders, LLC", "Keystone Builders", "Kinsey Company", "KMW Custom Homes", "Kenco Communities", "Kolter Homes", "L.W. Paul Construction Co Inc", "Ladd  Company Homes", "Lakeview Construction", "Landmarc Custom Homes", "Landstar Homes", "Langford Construction", "Lauren Homes LLC", "Lazarus Homes", "LC Barnaba", "Leary Homes Inc", "Legacy Custom Homes", "Lennar/US Home Corp", "Lenner Homes", "Levit & Sons", "LGI Homes, LTD", "Linnane Homes", "LISI", "Little Construction Co", "Live Well Homes", "Lorenz Custom Homes", "Luxcom Builders", "M/I Homes", "Manatee", "Marco Polo Builders Inc", "Marick Home Builder", "Maronda Homes", "Marsella Enterprises Inc", "Marsh-Howard Builders", "Mattamy Homes", "Mayfair Corporation", "MCCR Homes", "McKee Homes", "MDC Holdings-American Homes", "Medallion Homes", "Mercedes Homes", "Meridian", "Meritage Homes", "Merritt Custom Homes", "MI Homes", "Midas Construction Group", "Midland Homes", "Milestone Custom Homes", "Minto Communities LLC", "Morrison Homes", "Mungo Homes", "Muprhy Kaufman Builders, Inc", "Murray Homes", "Mustang Builders", "Neal Community", "Nelson Homes Inc / Arthur Rutenberg Homes", "New Traditional Builders & Architects", "Newmark Homes", "Niblock Homes", "Norfleet Homes", "NVR Homes", "O Connell Signature Homes", "Oasis Custom Homes", "Olsen Custom Homes", "Pacific Homes", "Palmetto Custom Construction", "Paradime Construction", "Paragon Homes", "Patterson Residential", "Peachtree Residential Builders", "Pender Brothers Construction", "Peterson Homes Inc", "PGI Group Inc", "Pingry Homes Inc", "Pinnacle Builders", "Pioneer Homes", "Plantation Housing Corp", "Plattner Custom Builders", "Plymel Homes Inc", "Poinsett Homes", "Portrait", "Poulin Design & Building", "Powell Brothers", "Premier Construction & Development", "Premier Homes Inc", "Princeton Homes", "Pringle Development", "Providence Homes", "Pulte Homes", "Quinn & Satterfield Builders", "Randy Jeffcoast Builders", "Randy Walker Homes", "Reardon Brothers", "Reavis-Comer Development", "Reed Homes", "Residential Development Corp", "Richmond American Homes", "Rick Strawbridge Homes", "Robinshore Inc", "Robuck Homes", "Roumilant Builders", "Round Hill Development", "Royal Oaks Homes", "Ryan Homes", "Ryland Homes", "Ryman Construction", "S & H Enterprises", "S E Smith Construction", "Saltt Custom Homes", "Samuel Taylor Homes", "Saussy Burbank", "Scenic Homes", "Schmidt Brothers Homes Inc", "Schumaker Homes", "SeaGate Homes", "Sextion-Griffith Builders", "Shea Homes", "Sid Higginbotham Builder, Inc", "Simonini Builders", "Sintra Homes", "Socia Homes", "Southeast Custom Homes", "Southern Cottage Builders", "Southern Homes", "Spain & Cooper Construction", "Sparks Builders", "Spartan Construction Homes", "SPO Construction", "Standard Pacific Homes", "Stanley Homes, Inc", "Stone Construction", "Stonemill Builders Carolina, Inc", "Sunbelt Homes", "Sweetwater Homes of Citrus Inc", "Taylor Morrison Homes", "Terramor Homes", "Terry Pothress Homes", "The Home Group", "The Johnson Group", "The Villages of Lake Sumter", "Thomas Moore Homes", "Thomas W. Hunt", "TLC Construction", "Toll Brothers", "Tom Palmber Homes", "Tommy Waters Custom Homes Inc", "Tommy Williams Homes", "Tower Homes", "Transeastern Homes", "Traton Homes", "Treasury of Homes Builders", "Trophy Homes", "Tropical Homes", "True Homes USA", "Trusst Builder Group", "Tucker Building", "Tyler Homes of Polk County", "US Homes", "Vestor", "Vintage Estate Homes", "VSP Enterprise", "Walker Homes Inc", "Warren Norman & Company", "Watson Construction", "WCI", "Windjammer Home Builders", "Woodland Custom Homes", "Woodside Home Builders", "Woodside Homes of Southeast", "Zurich" };

        /// <summary>
        /// The 196 passed to the constructor sets only the starting capacity. If the initializer
        /// adds more items, the list grows by itself, so the number does not limit or check the
        /// count. Index 0 is an empty string.
        /// </summary>
        readonly List<string> dogBreedList = new List<string>(196) { "", "Affenpinscher", "Afghan Hound", "Airedale Terrier", "Akita", "Alaskan Malamute", "American Bandogge Mastiff", "American Bulldog", "American English Coonhound", "American Eskimo Dog", "American Foxhound", "American Hairless Terrier", "American Staffordshire Terrier", "American Water Spaniel", "Anatolian Shepherd", "Australian Cattle", "Australian Shepherd", "Australian Terrier", "Basenji", "Basset Hound", "Beagle", "Bearded Collie", "Beauceron", "Bedlington Terrier", "Belgian Malinois", "Belgian Sheepdog", "Belgian Tervuren", "Bergamasco", "Bernese Mountain Dog", "Bichon Frise", "Black and Tan Coonhound", "Black Russian Terrier", "Bloodhound", "Bluetick Coonhound", "Boerboel", "Border Collie", "Border Terrier", "Borzoi", "Boston Terrier", "Bouvier des Flandres", "Boxer", "Boykin Spaniel", "Brazilian Mastiffs", "Briard", "Brittany", "Brussels Griffon", "Bullmastiff", "Cairn Terrier", "Canaan Dog", "Cane Corso", "Cardigan Welsh Corgi", "Catahoula Leopard", "Caucasian Mountain Dog", "Cavalier King Charles Spaniel", "Cesky Terrier", "Chesapeake Bay Retriever", "Chihuahua", "Chinese Crested Dog", "Chinese Shar Pei", "Chinook", "Chow Chow", "Clumber Spaniel", "Cocker Spaniel", "Collie", "Coton de Tulear", "Curly-Coated Retriever", "Dachshund", "Dalmatian", "Dandie Dinmont Terrier", "Dingo", "Doberman Pinscher", "Dogue de Bordeaux", "English Bulldog", "English Cocker Spaniel", "English Foxhound", "English Setter", "English Springer Spaniel", "English Toy Spaniel", "Entlebucher Mountain Dog", "Field Spaniel", "Finnish Lapphund", "Finnish Spitz", "Flat-Coated Retriever", "French Bulldog", "Fox Terrier", "German Pinscher", "German Shepherd", "German Shorthaired Pointer", "German Wirehaired Pointer", "Giant Schnauzer", "Glen of Imaal Terrier", "Golden Retriever", "Gordon Setter", "Great Dane", "Great Pyrenees", "Greater Swiss Mountain Dog", "Greyhound", "Harrier", "Havanese", "Ibizan Hound", "Icelandic Sheepdog", "Irish Setter", "Irish Terrier", "Irish Water Spaniel", "Irish Wolfhound", "Italian Greyhound", "Japanese Chin", "Keeshond", "Kerry Blue Terrier", "Komondor", "Korean Jindo", "Kuvasz", "Kyiapso", "Labrador Retriever", "Lakeland Terrier", "Leonberger", "Lhasa Apso", "Lowchen", "Maltese", "Manchester Terrier", "Mastiff", "Miniature Bull Terrier", "Miniature Pinscher", "Miniature Schnauzer", "Mixed Breed", "Neapolitan Mastiff", "Newfoundland", "Norfolk Terrier", "Norwegian Buhund", "Norwegian Elkhound", "Norwegian Lundehund", "Norwich Terrier", "Nova Scotia Duck-Tolling Retriever", "Old English Sheepdog", "Otterhound", "Ovtcharka", "Papillon", "Parson Russell Terrier", "Pekingese", "Pembroke Welsh Corgi", "Petit Basset Griffon Vendeen", "Pharaoh Hound", "Pit Bull", "Plott", "Pointer", "Polish Lowland Sheepdog", "Pomeranian", "Poodle", "Portuguese Podengo Pequeno", "Portuguese Water Dog", "Presa Canario", "Pug", "Puli", "Pyrenean Shepherd", "Rat Terrier", "Redbone Coonhound", "Rhodesian Ridgeback", "Rottweiler", "Russell Terrier", "St. Bernard", "Saluki", "Samoyed", "Schipperke", "Scottish Deerhound", "Scottish Terrier", "Sealyham Terrier", "Shetland Sheepdog", "Shiba Inu", "Shih Tzu", "Siberian Husky", "Silky Terrier", "Skye Terrier", "Smooth Fox Terrier", "Soft-Coated Wheaten Terrier", "Spinone Italiano", "Staffordshire Bull Terrier", "Standard Schnauzer", "Sussex Spaniel", "Swedish Vallhund", "Thai Ridgeback", "Tibetan Mastiff", "Tibetan Spaniel", "Tibetan Terrier", "Treeing Walker Coonhound", "Vizsla", "Weimaraner", "Welsh Springer Spaniel", "Welsh Terrier", "West Highland White Terrier", "Whippet", "Wire Fox Terrier", "Wirehaired Pointing Griffon", "Wirehaired Vizsla", "Wolf", "Xoloitzcuintli", "Yorkshire Terrier" };

        /// <summary>
        /// Field initializers run before the constructor body, so `QRGlobals.BillingNumber` is read
        /// once, when the form is created. A later change to that value does not change this text.
        /// `Environment.NewLine` splits the message into two lines.
        /// </summary>
        private string noQuotingText = "Your Agency is set up for Take-out access only and is restricted from quoting using BelmeRo." + Environment.NewLine + "Please contact BelmeRo Administration at " + QRGlobals.BillingNumber + " for more information.";

        /// <summary>
        /// Starts at 0 for each new form instance.
        /// </summary>
        int emptyQueueAdditionalWait = 0;
        /// <summary>
        /// Starts false for each new form instance.
        /// </summary>
        bool userTriggerdFlWindMit = false;

        /// <summary>
        /// Starts empty and is not readonly, so the field can be replaced as well as filled.
        /// </summary>
        List<int> NeptuneAutomaticQuotingList = new List<int>();

        /// <summary>
        /// The `BindingSource` reference is readonly, but what it is bound to can still be set or
        /// changed later. The list on the next line starts empty and is not readonly.
        /// </summary>
        private readonly BindingSource handsFreeFloodQueueBindingSource = new BindingSource();
        List<HandsFreeSubmission> handsFreeFloodQueue = new List<HandsFreeSubmission>();

        /// <summary>
        /// Starts null and stays null unless other code assigns a container to it.
        /// </summary>
        private IContainer components = null;

        #endregion
        #region Constructor
        /// <summary>
        /// Because of `params`, calling the constructor with no arguments gives an empty array, not
        /// null. The Load handler's `Length` check accepts that. A caller who passes an explicit
        /// null array would reach that check with null.
        /// </summary>
        public FormBelmeRo(params string[] Args)
        {
            // Must come first, because every control used below, such as the tab controls, tab
            // pages and `QRNotifyIcon`, is created by this call. Touching them earlier would find
            // null references.
            InitializeComponent();
            // Saves the arguments so `Form1_Load` can read them later. Nothing in the constructor
            // inspects them.
            args = Args;
            // The window and `QRNotifyIcon` get the same icon resource, so both show the same
            // image.
            Icon = Resources.Thumbs_Up2;
            QRNotifyIcon.Icon = Resources.Thumbs_Up2;
            // Each string key added here must match an `ImageKey` set below, letter for letter. A
            // key that does not match leaves that tab with no image and raises no error.
            ImageList il1 = new ImageList();
            il1.ImageSize = new Size(32, 32);
            il1.Images.Add("Overview", Resources.file_person_ico_32x32);
            il1.Images.Add("Client", Resources.man_ico_32x32);
            il1.Images.Add("Home", Resources.house_ico_32x32);
            il1.Images.Add("RCE", Resources.construction_ico_32x32);
            il1.Images.Add("Predictor", Resources.tools_ico_32x32);
            il1.Images.Add("RunQuotes", Resources.lightning_ico_32x32);
            il1.Images.Add("Auto", Resources.car_ico_32x32);
            il1.Images.Add("Flood", Resources.caution_water_ico_32x32);

            // A separate list for the quotes tab control. "Home", "Auto" and "Flood" are added
            // again because each tab control looks keys up only in its own list.
            ImageList il2 = new ImageList();
            il2.ImageSize = new Size(32, 32);
            il2.Images.Add("Home", Resources.house_ico_32x32);
            il2.Images.Add("Auto", Resources.car_ico_32x32);
            il2.Images.Add("Flood", Resources.caution_water_ico_32x32);

            // A two-image list used only by the auto tab control.
            ImageList il3 = new ImageList();
            il3.ImageSize = new Size(32, 32);
            il3.Images.Add("DriverInformation", Resources.couple_ico_32x32);
            il3.Images.Add("VehicleInformation", Resources.van_ico_32x32);

            // Links each tab control to its own image list, so the same key, such as "Home", can
            // point to different list objects on different controls.
            tabControlMain.ImageList = il1;
            tabQuotes.ImageList = il2;
            tabControlAuto.ImageList = il3;

            // Pages are looked up by their `Name` in the collection. If a page has been renamed or
            // removed, the lookup returns null and setting `ImageKey` throws a
            // `NullReferenceException` in the constructor. The property page uses the "Home"
            // image.
            tabControlMain.TabPages[tabPageOverview.Name].ImageKey = "Overview";
            tabControlMain.TabPages[tabPageClient.Name].ImageKey = "Client";
            tabControlMain.TabPages[tabPageProperty.Name].ImageKey = "Home";
            tabControlMain.TabPages[tabPagePropertyRCE.Name].ImageKey = "RCE";
            tabControlMain.TabPages[tabPagePredictor.Name].ImageKey = "Predictor";
            tabControlMain.TabPages[tabPageRunQuotes.Name].ImageKey = "RunQuotes";
            tabControlMain.TabPages[tabPageAuto.Name].ImageKey = "Auto";
            tabControlMain.TabPages[tabPageFlood.Name].ImageKey = "Flood";

            // Keys are looked up in `il2`, which is a different list from `il1`, although the
            // image resources are the same.
            tabQuotes.TabPages[tabQuotesHome.Name].ImageKey = "Home";
            tabQuotes.TabPages[tabQuotesAuto.Name].ImageKey = "Auto";
            tabQuotes.TabPages[tabQuotesFlood.Name].ImageKey = "Flood";

            // The keys here exist only in `il3`.
            tabControlAuto.TabPages[tabPageDrivers.Name].ImageKey = "DriverInformation";
            tabControlAuto.TabPages[tabPageAutos.Name].ImageKey = "VehicleInformation";
        }
        #endregion
        #region Form Event Handlers
        /// <summary>
        /// Runs in this order: argument check, tooltip, then `LoadQR`. If the process is killed in
        /// the first step, the later steps never run.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Only the first argument is checked. Any further arguments are ignored here.
            if (args.Length != 0)
            {
                // The check is a substring match after `ToLower` with the current culture, so for
                // example "--Applied" becomes "--applied", contains "applie", and ends the
                // process. `Kill` ends the process at once, so the tooltip, `LoadQR` and any
                // closing handlers do not run.
                if (args[0].ToLower().Contains("applie")) { System.Diagnostics.Process.GetCurrentProcess().Kill(); }
            }

            // `Environment.NewLine` splits the tooltip into two lines. It is set before `LoadQR`,
            // so the tooltip is in place even if the later start-up steps take time.
            tooltipHelpText.SetToolTip(cboCreditPermission, "'Only If Required' option will select 'Yes' for Credit Permission" + Environment.NewLine + "for all carriers that require a Credit Score Check to provide a quote.");
            // The start-up: folders, logs, settings files, the agency and user from the front door.
            LoadQR();

        }
        #endregion
        #region Methods
    #endregion
    }
}
