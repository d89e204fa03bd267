/*
 * Drives a carrier's web quoting flow for homeowner and renter leads in a browser, one page at a
 * time. CarrierSpecificTranslator first turns the lead (client and ho) into the site's wording and
 * stores it in fields. ScanForPage then identifies the current page from visible text, element
 * names or ids, and returns that page's handler. Each handler fills its page on the first visit,
 * advances it or prompts the user, and waits until the page changes. CoveragesPage sets amounts
 * and hands off to PremiumPage, which reads the premium and calls CreateQuote. Rejection pages
 * record zero quotes instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyviRix.Automation;
using System.Windows.Forms;
using OpenQA.Selenium;

namespace CyviRix
{
    /// <summary>
    /// Holds all per-run state in plain instance fields, so a new instance starts with every flag
    /// false and every string null. Members such as browser, infoBox, handsFree, client, ho, PQ,
    /// LoginVisited and CreateZeroQuote are not declared here and are inherited from
    /// WebSitePropertyCarrier.
    /// </summary>
    public sealed class Site_Lemonade_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Filled only for renter form types, from the auto policy found for client.Id. Its only
        /// use is in DoesInsuredHaveCar, which sets hasCar.
        /// </summary>
        List<Auto> autos;
        /// <summary>
        /// Set by GetFormType, which only ever sets one of these two flags to true and never clears
        /// either. RentOrOwnPage reads homeowners first, so it wins if both are set. The renters
        /// flag also controls the household and car lookups in CarrierSpecificTranslator.
        /// </summary>
        bool homeowners;
        bool renters;
        /// <summary>
        /// Makes ScanForPage maximize the window and bring it to the front only once per instance.
        /// Later scans skip that step even if the browser is reattached.
        /// </summary>
        bool siteMaxed;
        /// <summary>
        /// Each *Visited flag below is set the first time its page handler runs. Later scans that
        /// land on the same page then skip data entry and only advance or wait. The
        /// address-validation and previous-address flags also steer ScanForPage, because both pages
        /// share the geosuggest text box and only the flag tells them apart.
        /// </summary>
        bool dashboardPageVisited;
        bool clientNamePageVisited;
        bool rentOrOwnPageVisited;
        bool liveWithOthersPageVisited;
        bool addressValidationPageVisited;
        bool newPurchaseExistingCoveragePageVisited;
        bool previousAddressPageVisited;
        bool structureTypePageVisited;
        bool buildingTypePageVisited;
        bool primaryResidencePageVisited;
        bool flooringPagePageVisited;
        bool countertopPageVisited;
        bool qualityGradePageVisited;
        bool renovationPageVisited;
        bool situationPageVisited;
        bool manualAddressPageVisited;
        bool yearBuiltPageVisited;
        bool roofReplacedPageVisited;
        bool securityPageVisited;
        bool dogPageVisited;
        bool mortgagePageVisited;
        bool autoDiscountPageVisited;
        bool emailBirthDatePageVisited;
        bool coveragesPageVisited;
        bool swimmingPoolPageVisited;
        bool swimmingPoolFencePageVisited;
        bool squareFootPageVisited;
        bool roofShapePageVisited;
        bool foundYourHomeDetailsVisited;
        bool InsuranceCanceledPageVisited;
        bool PetBitingHistoryPageVisited;
        bool HomeInspectionReportPageVisited;
        bool BuildingRegulationsPageVisited;
        bool PlumbingMaterialPageVisited;
        bool WaterHeaterPageVisited;
        bool UnrepairedDamagePageVisited;
        bool HazardousConditionsPageVisited;
        bool ForeclosurePageVisited;
        bool HomeRentedPageVisited;
        bool ValuablesPageVisited;
        bool ElectronicsPageVisited;
        bool ActiveRentersInsurancePageVisted;
        bool HasACarPageVisited;
        bool ClaimsPageVisited;
        bool MobileHomePageVisited;
        bool KnobAndTubePageVisited;
        bool HomeVacantPageVisited;
        bool privateMortgagePageVisited;
        bool EverythingIsRightPageVisited;
        bool AnalysisCompletePageVisited;
        /// <summary>
        /// Security answers computed in CarrierSpecificTranslator from the lead's alarm and
        /// sprinkler strings. SecurityPage clicks one tile for each flag that is true and leaves
        /// the others untouched.
        /// </summary>
        bool fireAlarm;
        bool burglarAlarm;
        bool sprinklerSystem;
        /// <summary>
        /// Household flags set only by GetLiveWithInformation, which runs only for renters whose
        /// co-applicant has both a first and a last name. At most one of the three becomes true per
        /// call. LiveWithPage clicks the matching tiles.
        /// </summary>
        bool hasRoomate;
        bool hasPartner;
        bool hasKid;
        /// <summary>
        /// True only when DoesInsuredHaveCar finds an auto whose primary driver matches the
        /// client's full name. It stays false for homeowners, because the auto lookup runs only for
        /// renters.
        /// </summary>
        bool hasCar;
        /// <summary>
        /// Requested coverage amounts as integers, derived in CarrierSpecificTranslator from the
        /// lead's coverage strings. CoveragesPage passes each one to SetCoverage as the target the
        /// site's stepper is moved toward.
        /// </summary>
        int coverageA;
        int coverageB;
        int coverageC;
        int coverageD;
        int coverageE;
        int coverageF;
        /// <summary>
        /// Prior address used by PreviousAddressPage. It is filled only when the new-purchase test
        /// in CarrierSpecificTranslator passes, either from the stored previous address or, if that
        /// has no street, from the client's current address. Otherwise these fields stay null.
        /// </summary>
        string priorAddress;
        string priorAddress2;
        string priorCity;
        string priorState;
        string priorZip;
        /// <summary>
        /// Either "House" or "Condo", as returned by GetStructureType. StructureTypePage clicks the
        /// tile with exactly this text, and BuildingTypePage uses it to choose a fallback.
        /// </summary>
        string structureType;
        /// <summary>
        /// Radio value for BuildingTypePage, set only as a side effect of GetStructureType. Some
        /// inputs leave it unchanged, so it can still be null when the building type page appears.
        /// </summary>
        string buildingType;
        /// <summary>
        /// Comes from the saved carrier default, from a HandsFree fallback of "Standard", or from
        /// the user's answer in QualityGradePage. It is lowercased there to form the radio id, for
        /// example "Standard" becomes "standard".
        /// </summary>
        string qualityGrade;
        /// <summary>
        /// Comes from the saved carrier default, from a HandsFree fallback of "No", or from the
        /// prompt in AutoDiscountPage. It is lowercased to form the tile text that gets clicked.
        /// </summary>
        string autoPolicy;
        string emailAddress;
        /// <summary>
        /// Kept as the string "true" or "false" rather than a bool because DogPage passes it
        /// straight through as the dog_owner radio value. LiveWithPage compares it against "true".
        /// </summary>
        string hasDog;
        /// <summary>
        /// Text the site shows once SetCoverage has finished with each coverage, or "0" when
        /// SetCoverage failed. GetCurrentCoverages copies only the numbers from these into PQ, so
        /// the saved figures are what the page settled on, not what was requested.
        /// </summary>
        string finalCoverageA;
        string finalCoverageB;
        string finalCoverageC;
        string finalCoverageD;
        string finalCoverageE;
        string finalCoverageF;
        /// <summary>
        /// Site deductible label chosen by GetAOPDeductible, for example "$1,000". CoveragesPage
        /// compares it with the dropdown text and searches the options for it.
        /// </summary>
        string aopDeductible;
        /// <summary>
        /// Set only inside the AOP block of CoveragesPage. It stays null when no span reading
        /// "Deductible" is found or when an exception ends that block.
        /// </summary>
        string finalAopDeductible;
        /// <summary>
        /// Set only when the wind/hail dropdown is found and its class does not contain "disabled".
        /// Otherwise it stays null, and GetCurrentCoverages copies from that null.
        /// </summary>
        string finalWindHail;
        string roofShape;
        /// <summary>
        /// Dropdown option texts produced by GetBathrooms, GetStories, GetFoundation,
        /// GetSidingAndFrame and GetRoofMaterial. EverythingIsRightPage selects them by text, so
        /// they must match the site's option wording exactly.
        /// </summary>
        string bathrooms;
        string stories;
        string foundation;
        string siding;
        /// <summary>
        /// Written only as a side effect of GetSidingAndFrame, which must therefore run before
        /// EverythingIsRightPage selects the frame option.
        /// </summary>
        string frame;
        string roofMaterial;
        /// <summary>
        /// garageType is returned by GetGarageTypeAndSize, and garageSize is set as a side effect
        /// of that same call. Both default to "None" when no usable garage record exists.
        /// </summary>
        string garageType;
        string garageSize;

        /// <summary>
        /// Used in user prompts, in status messages, and as the carrier key passed to
        /// LoginCheck.CheckForCredentials.
        /// </summary>
        public override string CarrierName => "Lemonade";
        /// <summary>
        /// Carrier key stored with any saved defaults and passed to the MFA pass-through in
        /// FillLogin.
        /// </summary>
        public override Guid Carrier_Id => new Guid("76f9cbe0-c2e7-43c7-b6eb-c29d8531917e");

        /// <summary>
        /// Passes every argument to the base constructor and does nothing else, so all fields in
        /// this class start at their default values.
        /// </summary>
        public Site_Lemonade_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        /// <summary>
        /// Reopens a stored quote by searching the dashboard for PolicyID and choosing Edit Quote
        /// from the settings dropdown. It works only when browser is an AutomateChrome. Any
        /// exception at any step is caught and ignored, which leaves the browser wherever it
        /// stopped.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            if (browser is AutomateChrome a)
            {
                try
                {
                    var searchBar = a.FindElementsByXPath("//input[@placeholder='Search']");
                    DateTime start = DateTime.Now;
                    // Keeps re-querying the search box until one is found or CF.ElapsedTime(start)
                    // reaches 15. The id is typed only if a box turned up.
                    while (searchBar.Count == 0 && CF.ElapsedTime(start) < 15)
                    {
                        searchBar = a.FindElementsByXPath("//input[@placeholder='Search']");
                    }
                    browser.WaitForComplete(10);
                    // When no search box appeared in time, nothing is typed, but the dropdown and
                    // Edit Quote steps below still run against the current page.
                    if (searchBar.Count > 0)
                    {
                        searchBar[0].SendKeys(PolicyID);
                        searchBar[0].SendKeys(OpenQA.Selenium.Keys.Enter);
                    }
                    browser.WaitForComplete(10);
                    CF.WaitUsingTicks(1);
                    browser.ImageBySrcClick("settings_dropdown.png", "UseRegEx");
                    CF.WaitUsingTicks(1);
                    // First with a Displayed predicate throws when no visible "Edit Quote" element
                    // exists. The surrounding catch absorbs that, so no click happens.
                    var editButton = a.FindElementsByText("*", "Edit Quote", "UseRegEx").First(x => x.Displayed);
                    a.ClickElement(editButton);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Looks up saved defaults by name. The ?. leaves a field null when no default exists,
        /// which later triggers a prompt in QualityGradePage or AutoDiscountPage, or a fixed
        /// fallback in HandsFree runs.
        /// </summary>
        protected override void GetDefaults()
        {
            qualityGrade = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "LemonadeQualityGrade")?.DefaultValue;
            autoPolicy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "LemonadeAutoPolicy")?.DefaultValue;
        }

        /// <summary>
        /// Turns the lead record into the site's wording before any page is filled. GetFormType
        /// must run first because the renters flag it sets decides the household and car lookups
        /// below. This method returns false when it has just recorded a zero quote for
        /// an invalid name.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            GetFormType(ho.FormType);
            // Stored for EmailBirthDatePage, which types it into the email-input box.
            emailAddress = CF.GetValidEMail(client.EmailAddress);

            // All three conditions must hold: both co-applicant names present, and a renter form
            // type. Otherwise the household flags stay false and LiveWithPage clicks no household
            // tiles apart from dogs.
            if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(client.CoApplicantNameLast) && renters)
            {
                GetLiveWithInformation(client.CoApplicantRelationship);
            }

            if (renters == true)
            {
                // Looks up the auto policy by client id, then fetches the autos for that policy's
                // Id. The result feeds only the has-a-car answer.
                autos = QRFrontDoor.QRFrontDoorClient.GetAutosList(QRFrontDoor.QRFrontDoorClient.GetAutoPolicy(client.Id).Id);
                hasCar = DoesInsuredHaveCar(autos);
            }

            // The prior-address block runs when NewPurchase is "Yes", or when a purchase date
            // exists and CF.GetDaysDifferenceFromDate returns -60 or more for it. For example, a
            // result of -30 runs the block and -90 skips it.
            if ((ho.NewPurchase ==  "Yes") || (!string.IsNullOrEmpty(ho.PurchaseDate) && CF.GetDaysDifferenceFromDate(ho.PurchaseDate) >= -60))
            {
                // The second argument is an empty string. The lookup key is the client id as text.
                PreviousAddress previousAddress = QRFrontDoor.QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(),"");
                if (previousAddress != null && !string.IsNullOrEmpty(previousAddress.Address))
                {
                    priorAddress = previousAddress.Address;
                    priorAddress2 = previousAddress.Address2;
                    priorCity = previousAddress.City;
                    priorState = previousAddress.State;
                    priorZip = previousAddress.Zip;
                }
                else
                {
                    // Falls back to the client's current address, so PreviousAddressPage always
                    // has a street whenever this block ran.
                    priorAddress = client.Address;
                    priorAddress2 = client.Address2;
                    priorCity = client.City;
                    priorState = client.State;
                    priorZip = client.Zip;
                }
            }

            // These mappers are called here because several of them also set other fields as side
            // effects: buildingType from GetStructureType, frame from GetSidingAndFrame, and
            // garageSize from GetGarageTypeAndSize. The page handlers read those fields later.
            structureType = GetStructureType(ho.StructureType);
            roofShape = GetRoofShape(ho.RoofShape);
            stories = GetStories(ho.Stories);
            foundation = GetFoundation(ho.FoundationType, ho.BasementPercentFinished);
            siding = GetSidingAndFrame(ho.ConstructionType);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            fireAlarm = GetFireAlarm(ho.FireAlarm);
            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            sprinklerSystem = GetSprinklers(ho.Sprinklers);
            bathrooms = GetBathrooms(ho.FullBathCount, ho.HalfBathCount);
            garageType = GetGarageTypeAndSize(ho.GarageList);
            hasDog = GetHasDog();
            // Each coverage string goes through CF.GetNumbersOnly and then
            // CF.ConvertStringToInteger, and the result becomes the integer target used by
            // SetCoverage.
            coverageA = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageA));
            coverageB = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageB));
            coverageC = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageC));
            coverageD = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageD));
            coverageE = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageE));
            coverageF = CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.CoverageF));
            // Chooses the site's deductible label from the lead's value. Both the AOP dropdown and
            // the wind/hail option search use this text.
            aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible);

            // HandsFree runs have no user to answer prompts, so blank answers get fixed values
            // here. Values that are already set, including ones loaded by GetDefaults, are kept.
            if(handsFree)
            {
                // Default selects if missing
                if (string.IsNullOrWhiteSpace(ho.Mortgage)) ho.Mortgage = "No";
                if (string.IsNullOrWhiteSpace(qualityGrade)) qualityGrade = "Standard";
                if (string.IsNullOrWhiteSpace(autoPolicy)) autoPolicy = "No";
            }

            //  Lemonade doesn't like numbers in the FIRST OR LAST names of the client record.
            bool cancelQuote = false;
            // Spaces are removed first. Any remaining character that is not a letter, including
            // digits, hyphens, apostrophes or periods, fails the check. For example, "Mary Ann"
            // passes, while "O'Neil" and "Anne-Marie" both fail and produce a zero quote.
            if (!string.IsNullOrWhiteSpace(client.NameFirst))
            {
                var invalidFirstName = client.NameFirst.Replace(" ", "").Trim();
                if (invalidFirstName.Any(x => !Char.IsLetter(x)))
                {
                    CreateZeroQuote("First Name can not contain numbers in a Name field. Please Correct the name and then resubmit");
                    cancelQuote = true;
                }
            }
            if (!string.IsNullOrWhiteSpace(client.NameLast))
            {
                var invalidLastName = client.NameLast.Replace(" ", "").Trim();
                // The last-name zero quote is only created when the first name has not already
                // failed the check.
                if (invalidLastName.Any(x => !Char.IsLetter(x)) && !cancelQuote) { CreateZeroQuote("Last Name can not contain numbers in a Name field. Please Correct the name and then resubmit"); cancelQuote = true; }
            }
            // Returns false whenever either name check recorded a zero quote, and true otherwise.
            return !cancelQuote;
        }

        /// <summary>
        /// Returns the handler for the page now showing, or null when nothing matches or the
        /// browser is gone after the first run. Tests run from top to bottom and the first match
        /// wins, so a page whose text also fits an earlier test is claimed by that earlier handler.
        /// On the first run it also deals with a session that was already open.
        /// </summary>
        protected override WebSiteCarrier.PageCallback ScanForPage()
        {
            // Cleared at the start so that each exit path below decides pageFound for itself.
            pageFound = false;
            // Attaches to a window whose URL contains the carrier's domain, waiting up to the
            // inherited AttachToPageTimeoutLength.
            browser.AttachToPageByURL("lemonade.com", AttachToPageTimeoutLength);

            //  If site is already open, determine if it is the current one (client name page) or an old one.
            if (firstRun && browser.Exists)
            {
                // A HandsFree run cannot ask whether the open session belongs to this lead, so it
                // always logs out and closes. The close is attempted only if the window still
                // exists after the logout click.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
                    browser.DivByTextClick("Log Out");
                    if (browser.Exists)
                    {
                        browser.Close();
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    // The form is created only to act as the owner of the message box, so that
                    // TopMost keeps the question above the browser. The form itself is never
                    // shown.
                    Form f = new Form { TopMost = true };
                    DialogResult result = MessageBox.Show(f, "BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine + "" +
                        "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine + "(No will close window and start a new session)",
                        CarrierName + " Already Open", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    // Answering Yes skips this block, so the scan goes on to identify the
                    // already-open page.
                    if (result == DialogResult.No)
                    {
                        infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
                        browser.DivByTextClick("Log Out");
                        if (browser.Exists)
                        {
                            browser.Close();
                        }
                    }
                }
            }

            // With no browser, the first run returns CreateSite to open one and clears firstRun.
            // Any later scan returns null with pageFound false.
            if (!browser.Exists)
            {
                if (firstRun)
                {
                    firstRun = false;
                    pageFound = true;
                    return CreateSite;
                }
                else
                {
                    pageFound = false;
                    return null;
                }
            }
            else
            {
                // Window sizing happens once per instance. Failures are ignored so that scanning
                // continues.
                if (!siteMaxed)
                {
                    siteMaxed = true;
                    try { browser.Maximize(); browser.BringToFront(); } catch { }
                }
                pageFound = true;
                // firstRun is cleared here, so the already-open prompt above can only appear on
                // the very first scan.
                firstRun = false;

                //  LOGIN...
                if (browser.LabelByTextExists("EMAIL ADDRESS") && !LoginVisited) return LoginPage;

                // A HandsFree run must log in itself. If the login page was not seen, it clicks
                // Logout and expects the EMAIL ADDRESS label to appear. If the label appears, a
                // later scan returns LoginPage. If not, it records a zero quote, closes the
                // browser and returns null.
                if (!LoginVisited && handsFree)
                {
                    browser.LinkByTextClick("Logout", LogFileName);
                    CF.WaitUsingTicks(1);
                    if (!browser.LabelByTextExists("EMAIL ADDRESS"))
                    {
                        CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
                        browser.Close();
                        return null;
                    }
                }

                //  Dash board
                if (browser.ButtonByTextExists("Create new Quote") || browser.DivByTextExists("Create new Quote") || browser.SpanByTextExists("Create new quote")) return DashboardPage;

                //  Client info
                if (browser.ElementByNameExists("user_first_name")) return ClientNamePage;

                //  Own or rent
                if (browser.ElementByTagAndTextExists("p", " rent or own the", "UseRegEx")) return RentOrOwnPage;

                //  Lived with others
                if (browser.ElementByTagAndTextExists("h3", "Do they share their home with any", "UseRegEx")) return LiveWithPage;

                // The review page is tested before the address checks. The geosuggest test that
                // follows maps the box to AddressValidationPage only until
                // addressValidationPageVisited is set. After that, the same box is taken to be the
                // prior-address page further down.
                if (browser.ElementByTagAndTextExists("h3", "Let’s make sure everything ", "UseRegEx")) return EverythingIsRightPage;

                //  Address
                if (browser.TextBoxByIdExists("geosuggest", "UseRegEx") && !addressValidationPageVisited) return AddressValidationPage;

                //  address
                if (browser.ElementByTagAndTextExists("h3", "please add in the missing", "UseRegEx")) return ManualAddressPage;
                // The manual-address and confirm-address headings are both tested before the
                // policy note and new-purchase questions.
                if (browser.ElementByTagAndTextExists("h3", "confirm, is this your correct", "UseRegEx")) return ConfirmAddressPage;

                //  Verification Page
                if (browser.ElementByTagAndTextExists("h3", "A note about your policy", "UseRegEx")) return ANoteAboutPolicyPage;

                //  New purchase vs existing coverage
                if (browser.ElementByTagAndTextExists("p", "closing on a new home or")) return NewPurchaseExistingCoveragePage;

                //  Situation
                if (browser.ElementByTagAndTextExists("p", "Which best describes their", "UseRegEx")) return SituationPage;

                //  Prior address
                if (browser.TextBoxByIdExists("geosuggest", "UseRegEx") && !previousAddressPageVisited) return PreviousAddressPage;

                //  type of property
                if (browser.ElementByTagAndTextExists("p", "What type of property", "UseRegEx")) return StructureTypePage;

                //  Building type
                if (browser.ElementByTagAndTextExists("p", "What kind of building", "UseRegEx")) return BuildingTypePage;

                //  Roof shape
                if (browser.ElementByTagAndTextExists("h3", "What’s the shape of the", "UseRegEx")) return RoofShapePage;

                //  Primary residence
                if (browser.ElementByTagAndTextExists("p", "residence?", "UseRegEx")) return PrimaryResidencePage;

                //  Flooring
                if (browser.ElementByTagAndTextExists("h3", "flooring", "UseRegEx")) return FlooringPage;

                //  Countertops
                if (browser.ElementByTagAndTextExists("h3", "countertops", "UseRegEx")) return CountertopPage;

                //  Year built
                if (browser.ElementByTagAndTextExists("h3", "When was their house", "UseRegEx")) return YearBuiltPage;
                // Both the house and building wording lead to the same handler, which fills the
                // year only once per instance.
                if (browser.ElementByTagAndTextExists("h3", "When was their building", "UseRegEx")) return YearBuiltPage;

                //  Analysis Complete
                if (browser.ElementByTagAndTextExists("h3", "We’re almost done...")) return AnalysisCompletePage;

                //  More questions notifcation
                if (browser.ElementByTagAndTextExists("p", "need to ask you some more questions", "UseRegEx")) return MoreQuestionsPage;
                // Notification pages with no inputs. Their handlers only click next or wait.
                if (browser.ElementByTagAndTextExists("p", "In order to finalize this quote, I need to ask a few follow", "UseRegEx")) return FollowUpQuestionsPage;

                //  Conditions Page
                if (browser.ElementByTagAndTextExists("p", "had a policy canceled or non-renewed by an insurer", "UseRegEx")) return InsuranceCanceledPage;
                if (browser.ElementByTagAndTextExists("p", "Is this a mobile", "UseRegEx")) return MobileHomePage;

                if (browser.ElementByTagAndTextExists("p", "Do you have a swimming", "UseRegEx")) return SwimmingPoolPage;

                if (browser.ElementByTagAndTextExists("p", "Is your pool, or the property on which it resides, fully enclosed by a", "UseRegEx")) return SwimmingPoolFencePage;

                if (browser.ElementByTagAndTextExists("p", "own a pet with a history of", "UseRegEx")) return PetBitingHistoryPage;

                if (browser.ElementByTagAndTextExists("p", "have a home inspection", "UseRegEx")) return HomeInspectionReportPage;

                if (browser.ElementByTagAndTextExists("p", "If their house was renovated, was it done according to building", "UseRegEx")) return BuildingRegulationsPage;

                if (browser.ElementByTagAndTextExists("p", "plumbing made of cast iron or galvanized", "UseRegEx")) return PlumbingMaterialPage;
                
                // The quality-grade page is recognised by the radio id "standard" rather than by
                // heading text. Its handler's wait loop uses the same id.
                if (browser.RadioButtonByIdExists("standard")) return QualityGradePage;

                if (browser.ElementByTagAndTextExists("h3", "Were any of these systems fully renovated", "UseRegEx")) return RenovationPage;

                if (browser.ElementByTagAndTextExists("h3", "How old is the water", "UseRegEx")) return WaterHeaterPage;
                if (browser.ElementByTagAndTextExists("p", "Is there any unrepaired damage", "UseRegEx")) return UnrepairedDamagePage;
                if (browser.ElementByTagAndTextExists("p", "Any hazardous conditions nearby", "UseRegEx")) return HazardousConditionsPage;
                if (browser.ElementByTagAndTextExists("p", "home been vacant", "UseRegEx")) return HomeVacantPage;
                // Both phrases must be present, so a page that mentions foreclosure without the
                // state question is not claimed here.
                if (browser.ElementByTagAndTextExists("p", "Is the property in a state of", "UseRegEx") && browser.ElementByTagAndTextExists("p", "foreclosure", "UseRegEx")) return ForeclosurePage;

                if (browser.ElementByTagAndTextExists("p", "Does the property contain knob-and-tube", "UseRegEx")) return KnobAndTubePage;

                if (browser.ElementByTagAndTextExists("p", "rent out their home, or parts of it", "UseRegEx")) return HomeRentedPage;
                if (browser.ElementByTagAndTextExists("p", "or anyone living with them, filed a claim", "UseRegEx")) return ClaimsPage;

                // These renter questions are recognised by their radio group names rather than by
                // question text.
                if (browser.RadioButtonByNameExists("expensive_items", "UseRegEx")) return ValuablePage;

                if (browser.RadioButtonByNameExists("portable_electronics", "UseRegEx")) return ElectronicsPage;

                if (browser.RadioButtonByNameExists("currently_insured", "UseRegEx")) return ActiveRentersInsurancePage;

                if (browser.RadioButtonByNameExists("car_owner", "UseRegEx")) return HasACarPage;


                //  Square feet / Roof replaced
                if (browser.ElementByTagAndTextExists("h3", "s the size of the", "UseRegEx")) return SquareFootPage;
                // Tested after the renter radio groups and before the summary and security
                // headings.
                if (browser.ElementByTagAndTextExists("h3", "When was the roof built or", "UseRegEx")) return RoofReplacedPage;

                //  Summary Page
                if (browser.ElementByTagAndTextExists("h3", "make sure we got everything", "UseRegEx")) return SummaryPage;

                //  Security Page
                if (browser.ElementByTagAndTextExists("h3", "have any of these at the", "UseRegEx")) return SecurityPage;

                //  Dog page
                if (browser.RadioButtonByNameExists("dog_owner")) return DogPage;

                //  Mortgage
                if (browser.ElementByTagAndTextExists("p", "Do they have a mortgage or loan on this", "UseRegEx")) return MortgagePage;
                // Two different phrases lead to PrivateMortgagePage. The second one is tested
                // after NotInAreaPage.
                if (browser.ElementByTagAndTextExists("p", "do they have a private", "UseRegEx")) return PrivateMortgagePage;

                if (browser.ElementByTagAndTextExists("h3", "We haven't launched in your area yet", "UseRegEx")) return NotInAreaPage;

                if (browser.ElementByTagAndTextExists("p", "That’s a loan from a family", "UseRegEx")) return PrivateMortgagePage;

                if (browser.ElementByTagAndTextExists("p", "may be eligible for a discount, do they have an auto policy through your", "UseRegEx")) return AutoDiscountPage;

                //  Email / Date of Birth
                if (browser.ElementByTagAndTextExists("h3", "Alright! Last 2 things about", "UseRegEx")) return EmailBirthDatePage;

                // Rejection pages such as this one, the coverage denial and the underwriting error
                // are tested late in the chain. Any earlier specific page wins over them.
                if (browser.ElementByTagAndTextExists("h3", "Due to coastal proximity, wind, hail, and hurricanes aren’t", "UseRegEx")) return HurricaneNotCoveredPage;

                if (browser.ElementByTagAndTextExists("h3", "Hmm...", "UseRegEx")) return CoverageDenyPage;

                //  Coverage page
                if (browser.ElementByTagAndTextExists("h2", "Coverage Amounts", "UseRegEx")) return CoveragesPage;

                //  Let's go! Page
                if (browser.ButtonByTextExists("Let's go!", "UseRegEx")) return QuoteReadyPage;

                // Both paragraphs must be present before the underwriting rejection handler runs.
                if (browser.ElementByTagAndTextExists("p", "According to the info you provided, we still can", "UseRegEx") && browser.ElementByTagAndTextExists("p", "insure your property at this time", "UseRegEx")) return UnderwritingErrorPage;
                if (browser.ElementByTextExists("We found your home details.", "UseRegEx")) return FoundYourHomeDetails;

                if (browser.ElementByTextExists("Sorry, we're unable to offer you a quote", "UseRegEx")) return LimitedCapacityErrorPage;
            }

            // Reached when the browser exists but no test matched. pageFound is still true in this
            // case, because the else branch set it before the tests.
            return null;
        }

        /// <summary>
        /// On the first visit, clicks the div whose text equals roofShape (Hip, Flat or Gable, from
        /// GetRoofShape). Like most handlers below, it then clicks Next in HandsFree mode or asks
        /// the user to. It then blocks while the heading is still present, and returns "" so the
        /// next scan can identify the following page.
        /// </summary>
        string RoofShapePage()
        {
            infoBox.Update(browser.SafehWnd(), "Roof Shape Page", LogFileName);
            if (!roofShapePageVisited)
            {
                roofShapePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                browser.DivByTextClick(roofShape);
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            // This loop has no time limit. It ends only when the heading disappears or when
            // QRGlobals.NextSite or QRGlobals.CancelQuoting is set.
            while (browser.ElementByTagAndTextExists("h3", "What’s the shape of the", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Answers the pool-enclosure question from the lead's PoolFence flag, choosing Yes when it
        /// is true and No otherwise. This page normally follows a Yes on SwimmingPoolPage.
        /// </summary>
        string SwimmingPoolFencePage()
        {
            infoBox.Update(browser.SafehWnd(), "Swimming Pool Fence Page", LogFileName);
            if (!swimmingPoolFencePageVisited)
            {
                swimmingPoolFencePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool Fenced", LogFileName);

                if (ho.PoolFence)
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "Is your pool, or the property on which it resides, fully enclosed by a", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Clicks LOOKS GOOD on the first visit in both modes, because this handler has no
        /// HandsFree branch. Later scans of the same page only wait for it to change.
        /// </summary>
        string FoundYourHomeDetails()
        {
            infoBox.Update(browser.SafehWnd(), "Found Your Home Details Page", LogFileName);
            if (!foundYourHomeDetailsVisited)
            {
                foundYourHomeDetailsVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking Looks Good", LogFileName);
                browser.ButtonByTextClick("LOOKS GOOD");
            }

            // Waits on the full heading sentence, while ScanForPage matches only its opening
            // words.
            while (browser.ElementByTagAndTextExists("h3", "We found your home details. Have a look and make sure everything’s right.", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Answers Yes when the lead's underwriting record marks insurance as canceled, and No
        /// otherwise.
        /// </summary>
        string InsuranceCanceledPage()
        {
            infoBox.Update(browser.SafehWnd(), "Insurance Canceled Page", LogFileName);
            if (!InsuranceCanceledPageVisited)
            {
                InsuranceCanceledPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Insurance Canceled", LogFileName);

                if (ho.underwriting.InsuranceCanceled)
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "had a policy canceled or non-renewed by an insurer", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Compares the lead's raw StructureType, not the mapped structureType field. Only the
        /// exact text "Mobile Home" produces Yes.
        /// </summary>
        string MobileHomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Mobile Home Page", LogFileName);
            if (!MobileHomePageVisited)
            {
                MobileHomePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Is this a mobile Home?", LogFileName);
                if (ho.StructureType == "Mobile Home")
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "Is this a mobile", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Answers from the underwriting DogWithBiteHistory flag. In HandsFree mode it returns
        /// right after clicking Next without waiting. If the page is still showing at the next
        /// scan, the visited flag skips the answer and Next is clicked again.
        /// </summary>
        string PetBitingHistoryPage()
        {
            infoBox.Update(browser.SafehWnd(), "Pet Biting History Page", LogFileName);
            if (!PetBitingHistoryPageVisited)
            {
                PetBitingHistoryPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Pet Biting History", LogFileName);

                if (ho.underwriting.DogWithBiteHistory)
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
                while (browser.ElementByTagAndTextExists("p", "own a pet with a history of", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
                {
                    CF.WaitUsingTicks(1);
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Yes requires all three conditions: HaveWindMitForm is true, the inspection date passes
        /// CF.IsDate, and CF.GetMonthsDifferenceFromDate returns less than 12. For example, a
        /// result of 5 gives Yes, while 12 or an unparseable date gives No.
        /// </summary>
        string HomeInspectionReportPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Inspection Report Page", LogFileName);
            if (!HomeInspectionReportPageVisited)
            {
                HomeInspectionReportPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Home Inspection Report", LogFileName);

                if (ho.HaveWindMitForm && CF.IsDate(ho.WindMitigationInspectionDate) && CF.GetMonthsDifferenceFromDate(ho.WindMitigationInspectionDate) < 12)
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "have a home inspection", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Walks a review page in four sections. The sections cover year, size, baths and stories;
        /// foundation, siding and frame; roof year and material; and garage type and size. Sections
        /// are separated by ClickLooksGoodUpdate. Before each section it waits for that section's
        /// label, so its dropdowns exist before selection. Any setter returning "NoPage" ends the
        /// handler with "Closed Unexpectedly".
        /// </summary>
        string EverythingIsRightPage()
        {
            infoBox.Update(browser.SafehWnd(), "Everything is Right Page", LogFileName);
            if (!EverythingIsRightPageVisited)
            {
                EverythingIsRightPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Building Renovations", LogFileName);

                // LabelByTextGetFor returns the id that the label points at, and the text box is
                // then addressed by that id. The value is retyped only when the existing text
                // differs from ho.YearBuilt.
                var newId = browser.LabelByTextGetFor("YEAR BUILT", "NoRegEx");
                if (browser.TextBoxByIdIsVisible(newId))
                {
                    var existing = browser.TextBoxByIdGetValue(newId);
                    if(existing != ho.YearBuilt)
                    {
                        infoBox.Update(browser.SafehWnd(), "Updating Year Built", LogFileName);
                        if (browser.TextBoxByIdSetValue(newId, ho.YearBuilt, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                newId = browser.LabelByTextGetFor("SQUARE FEET", "NoRegEx");
                if (browser.TextBoxByIdIsVisible(newId))
                {
                    var existing = browser.TextBoxByIdGetValue(newId);
                    if(existing != ho.SquareFeet)
                    {
                        infoBox.Update(browser.SafehWnd(), "Updating Square Feet", LogFileName);
                        if (browser.TextBoxByIdSetValue(newId, ho.SquareFeet) == "NoPage") return "Closed Unexpectedly";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Updating Bathrooms", LogFileName);
                // The trailing number picks which select control in the current section receives
                // the option. Bathrooms uses 1 and stories uses 2. The foundation section later
                // reuses the numbers 1 to 3.
                browser.ElementByTagAndAttributeValueClickLiSelectOption("div", "data-testid", "select", bathrooms, 1, "WaitExpected", "WaitTime:3");

                infoBox.Update(browser.SafehWnd(), "Updating Stories", LogFileName);
                browser.ElementByTagAndAttributeValueClickLiSelectOption("div", "data-testid", "select", stories, 2, "WaitExpected", "WaitTime:3");

                ClickLooksGoodUpdate();

                // Waits for the next section's FOUNDATION label, with no time limit apart from the
                // two global flags, and then allows two extra ticks before selecting.
                while(!browser.LabelByTextExists("FOUNDATION") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                }
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Updating Foundation", LogFileName);
                browser.ElementByTagAndAttributeValueClickLiSelectOption("div", "data-testid", "select", foundation, 1, "WaitExpected", "WaitTime:3");

                infoBox.Update(browser.SafehWnd(), "Updating Siding", LogFileName);
                browser.ElementByTagAndAttributeValueClickLiSelectOption("div", "data-testid", "select", siding, 2, "WaitExpected", "WaitTime:3");

                infoBox.Update(browser.SafehWnd(), "Updating Frame", LogFileName);
                browser.ElementByTagAndAttributeValueClickLiSelectOption("div", "data-testid", "select", frame, 3, "WaitExpected", "WaitTime:3");

                ClickLooksGoodUpdate();

                while (!browser.LabelByTextExists("YEAR INSTALLED/REPLACED") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                }
                CF.WaitUsingTicks(2);
                
                // Roof year is typed with ClearUsingKeyboard. As with year built, it is skipped
                // when the field already equals ho.UpdateRoofYear.
                newId = browser.LabelByTextGetFor("YEAR INSTALLED/REPLACED", "NoRegEx");
                if (browser.TextBoxByIdIsVisible(newId))
                {
                    var existing = browser.TextBoxByIdGetValue(newId);
                    if(existing != ho.UpdateRoofYear)
                    {
                        infoBox.Update(browser.SafehWnd(), "Updating Roof Year", LogFileName);
                        if (browser.TextBoxByIdSetValue(newId, ho.UpdateRoofYear, "ClearUsingKeyboard", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Updating Roof Material", LogFileName);
                browser.ElementByTagAndAttributeValueClickLiSelectOption("div", "data-testid", "select", roofMaterial, 1, "WaitExpected", "WaitTime:3");

                ClickLooksGoodUpdate();

                while (!browser.LabelByTextExists("GARAGE TYPE") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                }
                CF.WaitUsingTicks(2);

                infoBox.Update(browser.SafehWnd(), "Updating Garage Type", LogFileName);
                browser.ElementByTagAndAttributeValueClickLiSelectOption("div", "data-testid", "select", garageType, 1, "WaitExpected", "WaitTime:3");

                infoBox.Update(browser.SafehWnd(), "Updating Garage Size", LogFileName);
                browser.ElementByTagAndAttributeValueClickLiSelectOption("div", "data-testid", "select", garageSize, 2, "WaitExpected", "WaitTime:3");
            }

            // Only HandsFree confirms the last, garage section automatically. A manual run leaves
            // that click to the user.
            if (handsFree)
            {
                ClickLooksGoodUpdate();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Looks Good/Update", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h3", "Let’s make sure everything ", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Yes when CF.CheckIfHomeRenovated(ho) returns true, and otherwise the "Never renovated"
        /// option rather than a plain No.
        /// </summary>
        string BuildingRegulationsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Building Renovations Page", LogFileName);
            if (!BuildingRegulationsPageVisited)
            {
                BuildingRegulationsPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Building Renovations", LogFileName);
                if (CF.CheckIfHomeRenovated(ho))
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Never renovated", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "If their house was renovated, was it done according to", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string PlumbingMaterialPage()
        {
            infoBox.Update(browser.SafehWnd(), "Plumbing Page", LogFileName);
            if (!PlumbingMaterialPageVisited)
            {
                PlumbingMaterialPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Plumbing", LogFileName);

                if (ho.PlumbingType == "Galvanized")
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    browser.LinkByTextClick("I don't know");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "plumbing made of cast iron or galvanized", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Yes when ho.Pool is non-blank and not "None". Setting swimmingPoolPageVisited here also
        /// stops CoveragesPage from adding the pool option a second time.
        /// </summary>
        string SwimmingPoolPage()
        {
            infoBox.Update(browser.SafehWnd(), "Swimming Pool Page", LogFileName);
            if (!swimmingPoolPageVisited)
            {
                swimmingPoolPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);

                if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "Do you have a swimming", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Notification page with no inputs. HandsFree returns straight after clicking "next", and
        /// only a manual run waits for the message to go away.
        /// </summary>
        string MoreQuestionsPage()
        {
            infoBox.Update(browser.SafehWnd(), "More Questions Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);

                while (browser.ElementByTagAndTextExists("p", "Based on your credit and insurance score I'll need to ask you some more questions", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
                {
                    CF.WaitUsingTicks(1);
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Unlike MoreQuestionsPage, this handler waits for its message to disappear in both modes.
        /// </summary>
        string FollowUpQuestionsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Follow-Up Questions Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            while (browser.ElementByTagAndTextExists("p", "In order to finalize this quote, I need to ask a few follow", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Has no visited flag, so every scan that finds this page clicks "Looks good" again in
        /// HandsFree mode.
        /// </summary>
        string ConfirmAddressPage()
        {
            infoBox.Update(browser.SafehWnd(), " Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Looks good");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Address is Correct and Click Looks Good.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h3", "confirm, is this your correct", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Acknowledges the policy note by clicking GOT IT in HandsFree mode. There is no visited
        /// flag, so each scan that finds the note clicks again.
        /// </summary>
        string ANoteAboutPolicyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Note Page", LogFileName);

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking GOT IT", LogFileName);
                browser.ButtonByTextClick("GOT IT");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Address is Correct and Click Looks Good.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h3", "A note about your policy", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Runs in three stages. It first dismisses any heads-up overlay. On the first visit only,
        /// it sets coverages, optional add-ons and deductibles. On every visit it then records the
        /// figures and reads the premium through PremiumPage. A return to this page after the user
        /// changes the premium therefore skips the setting stage and saves the new figures.
        /// </summary>
        string CoveragesPage()
        {
            // Runs before any control is touched, so an overlay cannot intercept the clicks below.
            CheckForHeadsUp();

            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            if (!coveragesPageVisited)
            {
                coveragesPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Coverage A", LogFileName);
                // Each call steps one h4-labelled control toward its target and returns the text
                // shown at the end. Coverage E is set before D.
                finalCoverageA = SetCoverage("RECONSTRUCTION COSTS", coverageA);

                infoBox.Update(browser.SafehWnd(), "Setting Coverage B", LogFileName);
                finalCoverageB = SetCoverage("Other Structures", coverageB);

                infoBox.Update(browser.SafehWnd(), "Setting Coverage C", LogFileName);
                finalCoverageC = SetCoverage("Personal Property", coverageC);

                infoBox.Update(browser.SafehWnd(), "Setting Coverage E", LogFileName);
                finalCoverageE = SetCoverage("Personal Liability", coverageE);

                infoBox.Update(browser.SafehWnd(), "Setting Coverage D", LogFileName);
                finalCoverageD = SetCoverage("Loss of use", coverageD);

                infoBox.Update(browser.SafehWnd(), "Setting Coverage F", LogFileName);
                finalCoverageF = SetCoverage("MEDICAL PAYMENTS TO OTHERS", coverageF);

                //  Co-Insured
                if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting CoApplicant", LogFileName);

                    // Opens the secondary_insured option, fills the names through their labels,
                    // and confirms with "add". Only the first name is checked for blank, so a
                    // blank last name is still typed.
                    ButtonByDivNameClick("secondary_insured");
                    var nameFirstId = browser.LabelByTextGetFor("First Name", "NoRegEx");
                    if (browser.TextBoxByIdExists(nameFirstId))
                    {
                        if (browser.TextBoxByIdSetValue(nameFirstId, client.CoApplicantNameFirst) == "NoPage") return "Closed Unexpectedly";
                    }

                    var nameLastId = browser.LabelByTextGetFor("Last Name", "NoRegEx");
                    if (browser.TextBoxByIdExists(nameLastId))
                    {
                        if (browser.TextBoxByIdSetValue(nameLastId, client.CoApplicantNameLast) == "NoPage") return "Closed Unexpectedly";
                    }
                    if (browser.LinkByTextClick("add") == "NoPage") return "Closed Unexpectedly";
                }

                //  Water Backup
                if (ho.WaterBackup)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName);

                    // The water back-up amount is stepped with SetCoverage like the main
                    // coverages, but its returned text is not kept. The loop after "add" waits
                    // until the add link is gone.
                    ButtonByDivNameClick("water_backup");

                    SetCoverage("WATER BACK-UP", CF.ConvertStringToInteger(CF.GetNumbersOnly(ho.WaterBackupAmount)));
                    
                    if (browser.LinkByTextClick("add", "UseRegEx") == "NoPage") return "Closed Unexpectedly";
                    while(browser.LinkByTextExists("add", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                }

                //  Swimming Pool
                if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None" && !swimmingPoolPageVisited)
                {
                    // Adds the pool option only when the lead has a pool and SwimmingPoolPage
                    // never ran in this instance.
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                    ButtonByDivNameClick("swimming_pool");
                }

                //  Personal Injury
                if (ho.PersonalInjuryCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Personal Injury", LogFileName);

                    ButtonByDivNameClick("personal_injury");
                }

                //  Equipment Breakdown
                if (ho.EquipmentBreakdown)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown", LogFileName);

                    ButtonByDivNameClick("equipment_breakdown");
                }

                //  Foundation Coverage
                if (ho.WaterDamageFoundation)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Water Damage", LogFileName);

                    ButtonByDivNameClick("foundation");
                }

                // Waits for the page to finish loading after the add-on clicks, before the
                // deductible dropdowns are read.
                browser.WaitForComplete(10);
                infoBox.Update(browser.SafehWnd(), "Setting AOP", LogFileName);
                // One try covers both deductibles. An exception in the AOP part therefore also
                // skips wind/hail, leaving both final values as they were, which is null on a
                // first visit.
                try
                {
                    if (browser is AutomateChrome a)
                    {
                        // Finds the span whose text is exactly "Deductible". The dropdown is taken
                        // to be its next sibling.
                        var listOfDeductibles = a.FindElementsByXPath("//span[text()=\"Deductible\"]");
                        if (listOfDeductibles.Count > 0)
                        {
                            var aopDropdown = a.NextSibling(listOfDeductibles[0], 1);
                            // The dropdown is opened only when its displayed text differs from
                            // aopDeductible. If it already matches, the wanted text is recorded
                            // directly.
                            if (aopDropdown.Text != aopDeductible)
                            {
                                aopDropdown.Click();
                                // The XPath starts with //, so Selenium searches the whole
                                // document rather than only inside the dropdown. The first
                                // "Dropdown-option" div anywhere with matching text is taken. If
                                // none matches, nothing is clicked.
                                var options = aopDropdown.FindElements(By.XPath("//div[@class='Dropdown-option']"));
                                var option = options.FirstOrDefault(d => d.Text == aopDeductible);
                                option?.Click();
                                // Reads the dropdown text after the click, so the recorded value
                                // is whatever the page now shows.
                                finalAopDeductible = aopDropdown.Text;
                            }

                            else
                            {
                                finalAopDeductible = aopDeductible;
                            }
                        }
                    }

                    //  Wind/Hail deductible
                    infoBox.Update(browser.SafehWnd(), "Setting Wind/Hail", LogFileName);

                    if (browser is AutomateChrome a1)
                    {
                        var listOfWindHail = a1.FindElementsByXPath("//span[text()=\"Wind/Hail Deductible\"]");
                        if (listOfWindHail.Count > 0)
                        {
                            var windHailDropdown = a1.NextSibling(listOfWindHail[0], 1);
                            // A class containing "disabled" means no attempt is made, and
                            // finalWindHail keeps its previous value.
                            if (!windHailDropdown.GetAttribute("class").Contains("disabled"))
                            {
                                windHailDropdown.Click();
                                var options = windHailDropdown.FindElements(By.XPath("//div[@class='Dropdown-option']"));
                                var option = options.FirstOrDefault(d => d.Text == aopDeductible);
                                option?.Click();
                                finalWindHail = windHailDropdown.Text;
                            }
                        }
                    }
                }
                catch
                {

                }
            }

            // Runs on every visit, so later visits record the final values from the first visit in
            // the same way.
            GetCurrentCoverages();

            //  Show premium
            PremiumPage();

            return "";
        }

        /// <summary>
        /// Finds the h4 with the header text and takes the element two siblings on as a stepper. It
        /// then clicks the down control (first descendant) or up control (third descendant) until
        /// the number shown reaches coverage, the button's class contains "disabled", or
        /// CF.ElapsedTime(Start) reaches 10. It returns the stepper text, or "0" on any exception
        /// or when browser is not an AutomateChrome.
        /// </summary>
        string SetCoverage(string header, int coverage)
        {
            try
            {
                if (browser is AutomateChrome a)
                {
                    var headerElement = a.FindElementByText("h4", header);
                    var dropdown = a.NextSibling(a.NextSibling(headerElement, 1), 1);
                    // When the stepper's digits read "0", the element one sibling further on is
                    // used instead. Only one such hop is tried.
                    if (CF.GetNumbersOnly(dropdown.Text) == "0") //  Skip over CoverageA reserved field
                    {
                        dropdown = a.NextSibling(dropdown, 1);
                    }
                    // An exact match returns at once without any clicking. The braced block below
                    // then runs only when the values differ.
                    if (CF.ConvertStringToInteger(CF.GetNumbersOnly(dropdown.Text)) == coverage) return dropdown.Text;
                    {
                        DateTime Start = DateTime.Now;
                        if (CF.ConvertStringToInteger(CF.GetNumbersOnly(dropdown.Text)) > coverage)
                        {
                            var downButton = dropdown.FindElements(By.XPath(".//*"))[0];
                            // Stepping down stops at the first shown value at or below the target.
                            // For example, a target of 300000 with steps of 20000 from 350000
                            // stops at 290000.
                            while (!downButton.GetAttribute("class").Contains("disabled") && CF.ConvertStringToInteger(CF.GetNumbersOnly(dropdown.Text)) > coverage
                                && CF.ElapsedTime(Start) < 10)
                            {
                                downButton.Click();
                                CF.WaitUsingTicks(.5);
                            }
                        }
                        else
                        {
                            var upButton = dropdown.FindElements(By.XPath(".//*"))[2];
                            // Stepping up stops at the first shown value at or above the target.
                            // For example, from 250000 in steps of 20000 toward 300000, the shown
                            // value goes 270000, 290000, 310000 and stops at 310000. dropdown.Text
                            // is re-read after each CF.WaitUsingTicks(.5) call.
                            while (!upButton.GetAttribute("class").Contains("disabled") && CF.ConvertStringToInteger(CF.GetNumbersOnly(dropdown.Text)) < coverage
                                && CF.ElapsedTime(Start) < 10)
                            {
                                upButton.Click();
                                CF.WaitUsingTicks(.5);
                            }
                        }
                    }

                    return dropdown.Text;
                }
            }
            catch
            {

            }
            return "0";
        }

        /// <summary>
        /// Clicks the first button inside the first div whose name attribute equals divName, and
        /// does nothing when no such div exists. If the div has no button, Selenium's FindElement
        /// throws, the catch absorbs it, and the three-tick wait is skipped as well.
        /// </summary>
        void ButtonByDivNameClick(string divName)
        {
            try
            {
                if (browser is AutomateChrome a)
                {
                    var divs = a.FindElementsByXPath("//div[@name='" + divName + "']");
                    if (divs.Count > 0)
                    {
                        var button = divs[0].FindElement(By.TagName("button"));
                        a.ClickElement(button);
                    }
                }

                CF.WaitUsingTicks(3);
            }
            catch { }
        }

        string EmailBirthDatePage()
        {
            infoBox.Update(browser.SafehWnd(), "Email/Birth Date Page", LogFileName);
            if (!emailBirthDatePageVisited)
            {
                emailBirthDatePageVisited = true;
                // Any setter returning "NoPage" ends the handler with "Closed Unexpectedly" before
                // the remaining fields are filled.
                if (browser.TextBoxByIdSetValue("email-input", emailAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";

                // DateOfBirth must hold month, day and year separated by slashes. For example,
                // "04/15/1980" splits into "04", "15" and "1980", which fill the month, day and
                // year boxes in that order.
                var dob = client.DateOfBirth.Split('/').ToArray();

                if (browser.TextBoxByNameSetValue("birth_month", dob[0], "Highlight") == "NoPage") return "Closed Unexpectedly";

                if (browser.TextBoxByNameSetValue("birth_day", dob[1], "Highlight") == "NoPage") return "Closed Unexpectedly";

                if (browser.TextBoxByNameSetValue("birth_year", dob[2], "Highlight") == "NoPage") return "Closed Unexpectedly";

                CF.WaitUsingTicks(2);
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h3", "Alright! Last 2 things about", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                // Checks for an error span on every pass of the wait, so a rejection after Next
                // becomes a zero quote instead of an endless wait.
                CheckForError();

                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Reads the error-message span. The connectivity message gets one page refresh and a
        /// re-read. Any text still present becomes a zero quote. HandsFree then marks the run
        /// invalid and closes the browser, while a manual run asks the user to resolve it. In both
        /// cases it waits until the span is gone or blank.
        /// </summary>
        void CheckForError()
        {
            if (browser.SpanByClassExists("error-message"))
            {
                var error = browser.SpanByClassGetText("error-message");
                if (error.Contains("We're having some connectivity problems. Please try again."))
                {
                    // Only one refresh is attempted. If the connectivity text is still there after
                    // it, that text itself becomes the zero-quote reason.
                    browser.Refresh();
                    error = browser.SpanByClassGetText("error-message");
                }
                if (!String.IsNullOrWhiteSpace(error))
                {
                    CreateZeroQuote(error);
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), error, LogFileName);
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Please Resolve issue or close site to continue.", LogFileName, true);
                    }

                    // After a HandsFree close, the span checks presumably no longer find the span,
                    // so this loop ends. In a manual run it lasts until the user clears the
                    // message or one of the global flags is set.
                    while (browser.SpanByClassExists("error-message") && !string.IsNullOrWhiteSpace(browser.SpanByClassGetText("error-message"))
                        && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
            }
        }

        /// <summary>
        /// Answers the agency auto-policy question. When there is no saved default and the run is
        /// not HandsFree, it asks the user with a Yes/No dialog. If "always use" is ticked, the
        /// answer is saved as the LemonadeAutoPolicy default. The answer is lowercased before the
        /// tile is clicked, so "Yes" becomes "yes".
        /// </summary>
        string AutoDiscountPage()
        {
            infoBox.Update(browser.SafehWnd(), "Auto Discount Page", LogFileName);
            if (!autoDiscountPageVisited)
            {
                autoDiscountPageVisited = true;

                if (!handsFree && string.IsNullOrWhiteSpace(autoPolicy))
                {
                    // SetCoordinates runs first because the dialog is placed at xCoordinate and
                    // yCoordinate.
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Does the client have an auto policy through your agency?", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate)
                    {
                        txtMessage =
                        {
                            Text = @"Does the client have an auto policy through your agency?"
                        },
                        cboComboBox =
                        {
                            DataSource = new List<String> {"", "Yes", "No"}
                        },
                        lblEntry =
                        {
                            Text = @"Also Insure Auto"
                        },
                        TopMost = true
                    };
                    // Starts on the blank entry. If the user leaves it blank, autoPolicy becomes
                    // "" and the tile click below looks for empty text.
                    CB.cboComboBox.SelectedItem = "";

                    CB.ShowDialog();

                    autoPolicy = CB.cboComboBox.Text;

                    #region QR Process
                    if (CB.chkbxAlwaysUse.Checked)
                    {
                        var CarrierDefaultList = new List<QRFrontDoor.CarrierDefault>();
                        // The saved record reuses the Id of the loaded default with the same name
                        // when one exists, and 0 otherwise. That way a saved default is updated
                        // rather than duplicated.
                        var single = new QRFrontDoor.CarrierDefault
                        {
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                            Carrier_Id = Carrier_Id,
                            DefaultName = "LemonadeAutoPolicy",
                            DefaultValue = CB.cboComboBox.Text,
                            Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "LemonadeAutoPolicy")?.Id ?? 0
                        };
                        CarrierDefaultList.Add(single);
                        QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(CarrierDefaultList);
                    }
                    #endregion

                    // Releases the reference held in CB once its answers have been read.
                    CB = null;
                }

                infoBox.Update(browser.SafehWnd(), "Setting Auto Policy", LogFileName);
                browser.ElementByTagAndAttributeValueClick("h5", "text", autoPolicy.ToLower(), 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "may be eligible for a discount, do they have an auto policy through your", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Clicks the tile whose text equals ho.Mortgage exactly, so the lead value must match the
        /// site's wording, such as "Yes" or "No". HandsFree runs have already replaced a blank
        /// value with "No".
        /// </summary>
        string MortgagePage()
        {
            infoBox.Update(browser.SafehWnd(), "Mortgage Page", LogFileName);
            if (!mortgagePageVisited)
            {
                mortgagePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking Yes", LogFileName);
                browser.ElementByTagAndAttributeValueClick("h5", "text", ho.Mortgage, 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "Do they have a mortgage or loan on this", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Always selects the "false" value of private_mortgage, whatever the lead says.
        /// </summary>
        string PrivateMortgagePage()
        {
            infoBox.Update(browser.SafehWnd(), "Private Mortgage Page", LogFileName);
            if (!privateMortgagePageVisited)
            {
                privateMortgagePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking No", LogFileName);
                browser.RadioButtonByNameAndValueClick("private_mortgage", "false");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "do they plan on getting a private", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Clicks one tile for each true flag: fire, burglar, sprinkler, deadbolts, extinguisher.
        /// With none true, no tile is clicked. HandsFree returns right after Next, and only a
        /// manual run waits for the heading to change.
        /// </summary>
        string SecurityPage()
        {
            infoBox.Update(browser.SafehWnd(), "Security Page", LogFileName);
            if (!securityPageVisited)
            {
                securityPageVisited = true;
                if (fireAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Fire Alarm", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "FIRE ALARM", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                if (burglarAlarm)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Burglar Alarm", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "BURGLAR ALARM", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                if (sprinklerSystem)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Sprinkler System", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "SPRINKLER SYSTEM", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                if (ho.underwriting.Deadbolts)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Deadbolts", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "DEADBOLTS", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                if (ho.underwriting.FireExtinguisher)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Fire Extinguisher", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "FIRE EXTINGUISHER", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);

                while (browser.ElementByTagAndTextExists("h3", "have any of these at the", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
                {
                    CF.WaitUsingTicks(1);
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Passes the "true" or "false" string from GetHasDog as the radio value. The wait watches
        /// the dog_owner radio group, the same marker ScanForPage uses.
        /// </summary>
        string DogPage()
        {
            infoBox.Update(browser.SafehWnd(), "Has a dog page", LogFileName);
            if (!dogPageVisited)
            {
                dogPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking if lead owns a dog.", LogFileName);
                browser.RadioButtonByNameAndValueClick("dog_owner", hasDog);
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.RadioButtonByNameExists("dog_owner") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// HandsFree only: compares the square feet shown with ho.SquareFeet and corrects it if
        /// they differ, then clicks LOOKS GOOD. Failures in the correction step are ignored, and
        /// the LOOKS GOOD click still happens. A manual run just prompts and waits.
        /// </summary>
        string SummaryPage()
        {
            infoBox.Update(browser.SafehWnd(), "Summary Page", LogFileName);

            if (handsFree)
            {
                try
                {
                    if (browser is AutomateChrome a)
                    {
                        var squareFeetElement = a.FindElementsByText("div", "SQUARE FEET");
                        if (squareFeetElement.Count > 0)
                        {
                            // Goes up one level from the "SQUARE FEET" div to find both the
                            // displayed span and, after "Make Changes", the input with id
                            // number-input.
                            var parent = a.Parent(squareFeetElement[0], 1, "*");
                            var span = parent.FindElement(By.XPath(".//span[@id=\"number-input\"]"));
                            var value = span.Text;
                            if (CF.GetNumbersOnly(value) != ho.SquareFeet)
                            {
                                browser.LinkByTextClick("Make Changes");
                                var input = parent.FindElement(By.XPath(".//input[@id=\"number-input\"]"));
                                // The input is given the temporary name "squarefeet" so that the
                                // name-based setter can reach it. The name is cleared again
                                // afterwards.
                                a.SetAttribute(input, "name", "squarefeet");
                                browser.TextBoxByNameSetValue("squarefeet", ho.SquareFeet);
                                a.SetAttribute(input, "name", "");
                            }
                        }
                    }
                }
                catch { }
                infoBox.Update(browser.SafehWnd(), "Clicking Looks Good", LogFileName);
                browser.ButtonByTextClick("LOOKS GOOD");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Attributes and Click Looks Good.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h3", "make sure we got everything", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Opens the years-ago list by clicking the grandparent of the "YEARS AGO" div. It then
        /// picks the entry for the years since ho.UpdateRoofYear, or ho.YearBuilt when that is
        /// blank. HandsFree clicks Next and then LOOKS GOOD after five ticks.
        /// </summary>
        string RoofReplacedPage()
        {
            infoBox.Update(browser.SafehWnd(), "Roof Replaced Page", LogFileName);
            if (!roofReplacedPageVisited)
            {
                roofReplacedPageVisited = true;
                if (browser is AutomateChrome a)
                {
                    var list = a._driver.FindElements(By.XPath("//div[contains(text(), 'YEARS AGO')]")).Count;
                    if (list > 0)
                    {
                        IWebElement element = a._driver.FindElement(By.XPath("//div[contains(text(), 'YEARS AGO')]"));
                        var elementDiv = a.Parent(element, 1, "*");
                        var elementDiv2 = a.Parent(elementDiv, 1, "*");
                        a.HighlightElement(elementDiv2);
                        elementDiv2.Click();

                        infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);
                        // The years value is kept both as text, for matching option labels, and as
                        // a number, for the greater-than-one test.
                        string yearMessage = CF.GetYearsDifferenceFromYear(string.IsNullOrWhiteSpace(ho.UpdateRoofYear) ? ho.YearBuilt : ho.UpdateRoofYear).ToString();
                        int value = Convert.ToInt16(yearMessage);

                        IWebElement parent = elementDiv2.FindElement(By.TagName("ul"));
                        var children = parent.FindElements(By.TagName("li"));
                        // A result of 1 looks for "1 Year Ago". A result of 8 looks for "8 Years
                        // Ago". A result of 0 matches nothing, so no entry is clicked. The first
                        // list item whose text contains the label wins.
                        for (int i = 0; i < children.Count; i++)
                        {
                            if (yearMessage == "1")
                            {
                                if (children[i].Text.Contains("1 Year Ago"))
                                {
                                    a.HighlightElement(children[i]);
                                    children[i].Click();
                                    break;
                                }
                            }
                            else
                            {
                                if (value > 1 && children[i].Text.Contains(yearMessage + " Years Ago"))
                                {
                                    a.HighlightElement(children[i]);
                                    children[i].Click();
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
                // Allows five ticks between Next and LOOKS GOOD so the confirmation button can
                // appear.
                CF.WaitUsingTicks(5);
                infoBox.Update(browser.SafehWnd(), "Clicking LOOKS GOOD", LogFileName);
                browser.ButtonByTextClick("LOOKS GOOD");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h3", "When was the roof built or", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string YearBuiltPage()
        {
            infoBox.Update(browser.SafehWnd(), "Year Built Page", LogFileName);
            if (!yearBuiltPageVisited)
            {
                yearBuiltPageVisited = true;
                // Finds the input by the label "YEAR" and types ho.YearBuilt into it. ScanForPage
                // sends both the house and building wording here.
                var yearElement = browser.LabelByTextGetFor("YEAR");
                if (browser.TextBoxByIdExists(yearElement))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue(yearElement, ho.YearBuilt) == "NoPage") return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            while (browser.ElementByTagAndTextExists("h3", "When was their house", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string AnalysisCompletePage()
        {
            infoBox.Update(browser.SafehWnd(), "Analysis Completed Page", LogFileName);
            if (!AnalysisCompletePageVisited)
            {
                AnalysisCompletePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking Next", LogFileName);
                if (browser is AutomateChrome a)
                {
                    // Scans every button on the page and clicks the first whose text, uppercased,
                    // equals "NEXT". This happens on the first visit in both modes.
                    var list = a._driver.FindElements(By.TagName("button"));
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].Text.ToUpper().Equals("NEXT"))
                        {
                            a.HighlightElement(list[i]);
                            list[i].Click();
                            break;
                        }
                    }
                }
            }

            // Only a manual run waits here. HandsFree returns straight after the click.
            if (!handsFree)
            {
                while (browser.ElementByTagAndTextExists("h3", "We're almost done") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
                {
                    CF.WaitUsingTicks(1);
                }
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Fills street, unit and city by their labels. The unit is filled only when ho.Address2 is
        /// non-blank and the field exists. The under-construction tile is clicked when
        /// ho.UnderConstruction is set.
        /// </summary>
        string ManualAddressPage()
        {
            infoBox.Update(browser.SafehWnd(), "Manual Address Page", LogFileName);
            if (!manualAddressPageVisited)
            {
                manualAddressPageVisited = true;
                var addressElement = browser.LabelByTextGetFor("street and number", "UseRegEx");
                if (browser.TextBoxByIdExists(addressElement))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue(addressElement, ho.Address) == "NoPage") return "Closed Unexpectedly";
                }

                var address2Element = browser.LabelByTextGetFor("APT/UNIT #", "NoRegEx");
                if (!string.IsNullOrWhiteSpace(ho.Address2) && browser.TextBoxByIdExists(address2Element))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                    if (browser.TextBoxByIdSetValue(address2Element, ho.Address2) == "NoPage") return "Closed Unexpectedly";
                }

                var cityElement = browser.LabelByTextGetFor("city", "NoRegEx");
                if (browser.TextBoxByIdExists(cityElement))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue(cityElement, ho.City) == "NoPage") return "Closed Unexpectedly";
                }

                if (ho.UnderConstruction)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Under Construction", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "This home is still under construction", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h3", "please add in the missing", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Has no visited flag, so each scan that lands here records another zero quote. HandsFree
        /// marks the run invalid and closes the browser. The wait accepts either form of the
        /// "Hmm..." heading.
        /// </summary>
        string CoverageDenyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverage Denial Page", LogFileName);
            CreateZeroQuote("According to the info you provided, Lemonade can't insure your property at this time.");
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "According to the info you provided, Lemonade can't insure your property at this time. Close site to continue quoting.", LogFileName);
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "According to the info you provided, Lemonade can't insure your property at this time.", LogFileName, true);
            }

            while ((browser.ElementByTagAndTextExists("h3", "Hmm... Seems like we need to hit pause", "UseRegEx") || browser.ElementByTagAndTextExists("h3", "Hmm... seems like")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Only HandsFree records the zero quote, sets result to "Area Not Covered" and closes. A
        /// manual run just tells the user and waits.
        /// </summary>
        string HurricaneNotCoveredPage()
        {
            infoBox.Update(browser.SafehWnd(), "Hurricane Not Covered Page", LogFileName);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Due to coastal proximity, wind, hail, and hurricanes aren’t covered.", LogFileName);
                CreateZeroQuote("Due to coastal proximity, wind, hail, and hurricanes aren’t covered.");
                result = "Area Not Covered";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Due to coastal proximity, wind, hail, and hurricanes aren’t covered. Close site to continue quoting.", LogFileName, true);
            }

            while (browser.ElementByTagAndTextExists("h3", "Due to coastal proximity, wind, hail, and hurricanes aren’t", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Same handling as the hurricane page. HandsFree records a zero quote, sets result and
        /// closes, while a manual run leaves the decision to the user.
        /// </summary>
        string NotInAreaPage()
        {
            infoBox.Update(browser.SafehWnd(), "Not In Area Page", LogFileName);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Not Available in Area", LogFileName);
                CreateZeroQuote("Lemonade is not yet available in this area.");
                result = "Area Not Covered";
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Lemonade is not yet available in this area. Close site to continue quoting.", LogFileName, true);
            }

            while (browser.ElementByTagAndTextExists("h3", "We haven't launched in your area yet", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string SituationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Situation Page", LogFileName);
            if (!situationPageVisited)
            {
                situationPageVisited = true;
                // The first matching rule wins: not currently insured, then insurer canceled, then
                // a new purchase (answered with the refinancing tile), and otherwise "NONE OF
                // THESE".
                if (ho.CurrentlyInsured == "No")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Home Isn't Covered", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "THEIR HOME ISN’T COVERED", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else if (ho.underwriting.InsuranceCanceled)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Insurer Canceled", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "INSURER CANCELED THEIR POLICY", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else if (ho.NewPurchase == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Refinancing", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "THEY ARE REFINANCING", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Refinancing", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "NONE OF THESE", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }


            while (browser.ElementByTagAndTextExists("p", "Which best describes their", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string SquareFootPage()
        {
            infoBox.Update(browser.SafehWnd(), "Square Foot Page", LogFileName);
            if (!squareFootPageVisited)
            {
                // The field is found by the label "Square ft." and filled with ho.SquareFeet.
                var squarefootElement = browser.LabelByTextGetFor("Square ft.", "NoRegEx");
                if (browser.TextBoxByIdExists(squarefootElement))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Foot", LogFileName);
                    if (browser.TextBoxByIdSetValue(squarefootElement, ho.SquareFeet) == "NoPage") return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }


            while (browser.ElementByTagAndTextExists("h3", "s the size of the", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Each non-blank update year goes to one select control: electrical to 1, plumbing to 2,
        /// heating to 3. Blank years leave their control untouched.
        /// </summary>
        string RenovationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Renovation Page", LogFileName);
            if (!renovationPageVisited)
            {
                renovationPageVisited = true;
                if (!String.IsNullOrWhiteSpace(ho.UpdateElectricalYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Electrical Year", LogFileName);
                    browser.ElementByTagAndAttributeValueClickLiSelectOption("div", "data-testid", "select", ho.UpdateElectricalYear, 1);
                }

                if (!String.IsNullOrWhiteSpace(ho.UpdatePlumbingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Year", LogFileName);
                    browser.ElementByTagAndAttributeValueClickLiSelectOption("div", "data-testid", "select", ho.UpdatePlumbingYear, 2);
                }

                if (!String.IsNullOrWhiteSpace(ho.UpdateHeatingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Heating Year", LogFileName);
                    browser.ElementByTagAndAttributeValueClickLiSelectOption("div", "data-testid", "select", ho.UpdateHeatingYear, 3);
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h3", "Were any of these systems fully renovated", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string WaterHeaterPage()
        {
            infoBox.Update(browser.SafehWnd(), "Water Heater Page", LogFileName);
            if (!WaterHeaterPageVisited)
            {
                WaterHeaterPageVisited = true;
                string year = "";
                if (!string.IsNullOrWhiteSpace(ho.WaterHeaterYear))
                {
                    year = CF.GetYearsDifferenceFromYear(ho.WaterHeaterYear) == 1 ? CF.GetYearsDifferenceFromYear(ho.WaterHeaterYear) + " year old" : CF.GetYearsDifferenceFromYear(ho.WaterHeaterYear) + " years old";
                }
                else
                {
                    year = "I don't know";
                }
                // Any age above 14 maps to the top bucket. For example, "20 years old" becomes
                // "15+ years old".
                if (CF.ConvertStringToInteger(CF.GetNumbersOnly(year)) > 14)
                {
                    year = "15+ years old";
                }

                infoBox.Update(browser.SafehWnd(), "Clicking Dropdown", LogFileName);
                // Opens the dropdown through the div reading "Select" and then clicks the element
                // whose text is the label built above.
                if (browser.DivByTextClick("Select") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicking Year", LogFileName);
                if (browser.ElementByTextClick(year) == "NoPage") return "Closed Unexpectedly";

            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h3", "How old is the water", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string UnrepairedDamagePage()
        {
            infoBox.Update(browser.SafehWnd(), "Unrepaired Damage Page", LogFileName);
            if (!UnrepairedDamagePageVisited)
            {
                UnrepairedDamagePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking No", LogFileName);
                // Always answers No, whatever the lead holds.
                browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "Is there any unrepaired damage", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string HazardousConditionsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Hazardous Conditions Page", LogFileName);
            if (!HazardousConditionsPageVisited)
            {
                HazardousConditionsPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking No", LogFileName);
                // Always answers No, whatever the lead holds.
                browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "Any hazardous conditions nearby", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string HomeVacantPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Vacant Page", LogFileName);
            if (!HomeVacantPageVisited)
            {
                HomeVacantPageVisited = true;
                // Yes only when ho.UsageType is exactly "Vacant".
                if (ho.UsageType == "Vacant")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Yes to Vacant", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking No to Vacant", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "home been vacant", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string ForeclosurePage()
        {
            infoBox.Update(browser.SafehWnd(), "Foreclosure Page", LogFileName);
            if (!ForeclosurePageVisited)
            {
                ForeclosurePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking No", LogFileName);
                // Always selects the "false" value. After the wait, two more ticks pass before
                // returning.
                browser.RadioButtonByNameAndValueClick("foreclosure", "false");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            while (browser.ElementByTagAndTextExists("p", "Is this property in a state of", "UseRegEx") && browser.ElementByTagAndTextExists("p", "foreclosure", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }
            CF.WaitUsingTicks(2);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string KnobAndTubePage()
        {
            infoBox.Update(browser.SafehWnd(), "Knob and Tube Page", LogFileName);
            if (!KnobAndTubePageVisited)
            {
                KnobAndTubePageVisited = true;

                // Sends "true" only for an ElectricalType of exactly "Knob and Tube", and "false"
                // for every other value.
                if (ho.ElectricalType == "Knob and Tube")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Yes", LogFileName);
                    browser.RadioButtonByNameAndValueClick("knob_and_tube_wiring", "true");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Yes", LogFileName);
                    browser.RadioButtonByNameAndValueClick("knob_and_tube_wiring", "false");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "Does the property contain knob-and-tube", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string HomeRentedPage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Rented Page", LogFileName);
            if (!HomeRentedPageVisited)
            {
                HomeRentedPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking No", LogFileName);
                // Always answers No to renting out the home.
                browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "rent out their home, or parts of it", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string ClaimsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Claims Page", LogFileName);
            if (!ClaimsPageVisited)
            {
                ClaimsPageVisited = true;
                // Answers Yes only when Claims is "Yes" and at least one stored claim has a valid
                // date under 36 months old by CF.GetMonthsDifferenceFromDate. For example, claims
                // at 40 and 10 months give Yes on the second. Claims at 40 and 50 months keep No.
                string answer = "No";
                if (ho.Claims == "Yes")
                {
                    // Claims are fetched by the agency's QRId and the client id.
                    var claims = QRFrontDoor.QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
                    if (claims.Count > 0)
                    {
                        foreach (var claim in claims)
                        {
                            if (CF.IsDate(claim.Date) && CF.GetMonthsDifferenceFromDate(claim.Date) < 36)
                            {
                                answer = "Yes";
                                break;
                            }
                        }
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Clicking " + answer, LogFileName);
                browser.ElementByTagAndAttributeValueClick("h5", "text", answer, 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "or anyone living with them, filed a claim", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string ValuablePage()
        {
            infoBox.Update(browser.SafehWnd(), "Valuables Page", LogFileName);
            if (!ValuablesPageVisited)
            {
                ValuablesPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking No", LogFileName);
                // Always answers No to owning valuables.
                browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "Do they own any valuable ", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string ElectronicsPage()
        {
            infoBox.Update(browser.SafehWnd(), "Electronics Page", LogFileName);
            if (!ElectronicsPageVisited)
            {
                ElectronicsPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking No", LogFileName);
                // Always answers No to portable electronics.
                browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.RadioButtonByNameExists("portable_electronics", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string ActiveRentersInsurancePage()
        {
            infoBox.Update(browser.SafehWnd(), "Active Renters Insurance Page", LogFileName);
            if (!ActiveRentersInsurancePageVisted)
            {
                ActiveRentersInsurancePageVisted = true;
                // A blank CurrentCarrier answers No. Any carrier name answers Yes.
                if (string.IsNullOrWhiteSpace(ho.CurrentCarrier))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking No Active Insurance", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Yes Active Insurance", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.RadioButtonByNameExists("currently_insured", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string HasACarPage()
        {
            infoBox.Update(browser.SafehWnd(), "Has A Car Page", LogFileName);
            if (!HasACarPageVisited)
            {
                HasACarPageVisited = true;
                // Uses hasCar, which stays false for every non-renter lead.
                if (!hasCar)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking No Car", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Has a Car", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.RadioButtonByNameExists("car_owner", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Clicks "Let's go!" on every visit in both modes, because there is no HandsFree branch or
        /// visited flag.
        /// </summary>
        string QuoteReadyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Quote Ready Page Page", LogFileName);

            infoBox.Update(browser.SafehWnd(), "Clicking Let's Go", LogFileName);
            browser.ButtonByTextClick("Let's go!");
            while (browser.ElementByTagAndTextExists("p", "quote is ready", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string UnderwritingErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Error page", LogFileName);
            // Records the zero quote on each visit. Only HandsFree marks the run invalid and
            // closes the browser.
            CreateZeroQuote("According to the info you provided, Lemonade can't insure your property at this time.");

            if (handsFree)
            {
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "According to the info you provided, Lemonade can't insure your property at this time.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "According to the info you provided, we still can", "UseRegEx") && browser.ElementByTagAndTextExists("p", "insure your property at this time", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string LimitedCapacityErrorPage()
        {
            infoBox.Update(browser.SafehWnd(), "Limited Capacity Error page", LogFileName);
            // Records the zero quote on each visit. The wait needs both the h3 and the p text to
            // still be present.
            CreateZeroQuote("Lemonade is unable to offer a quote at this time. At the moment, capacity for new business is limited.");

            if (handsFree)
            {
                valid = false;
                browser.Close();
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Lemonade is unable to offer a quote at this time. At the moment, capacity for new business is limited.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("h3", "Sorry, we're unable to offer you a quote", "UseRegEx") && browser.ElementByTagAndTextExists("p", "At the moment, our capacity for new business is", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Chooses the quality grade radio. When there is no saved default and the run is not
        /// HandsFree, it prompts with Basic to Premium and can save the answer as the
        /// LemonadeQualityGrade default. The radio id is the lowercased answer, for example "High"
        /// becomes "high".
        /// </summary>
        string QualityGradePage()
        {
            infoBox.Update(browser.SafehWnd(), "Quality Grade Page", LogFileName);
            if (!qualityGradePageVisited)
            {
                qualityGradePageVisited = true;

                if (!handsFree && string.IsNullOrWhiteSpace(qualityGrade))
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "How do they describe the quality grade of their home?", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate)
                    {
                        txtMessage =
                        {
                            Text = @"How do they describe the quality grade of their home?"
                        },
                        cboComboBox =
                        {
                            DataSource = new List<String> {"", "Basic", "Standard", "High", "Superb", "Premium"}
                        },
                        lblEntry =
                        {
                            Text = @"Quality Grade of Their Home"
                        },
                        TopMost = true
                    };
                    CB.cboComboBox.SelectedItem = "";

                    CB.ShowDialog();

                    qualityGrade = CB.cboComboBox.Text;

                    #region QR Process
                    if (CB.chkbxAlwaysUse.Checked)
                    {
                        var CarrierDefaultList = new List<QRFrontDoor.CarrierDefault>();
                        var single = new QRFrontDoor.CarrierDefault
                        {
                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                            Carrier_Id = Carrier_Id,
                            DefaultName = "LemonadeQualityGrade",
                            DefaultValue = CB.cboComboBox.Text,
                            Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "LemonadeQualityGrade")?.Id ?? 0
                        };
                        CarrierDefaultList.Add(single);
                        QRFrontDoor.QRFrontDoorClient.SaveCarrierDefaults(CarrierDefaultList);
                    }
                    #endregion

                    CB = null;
                }

                infoBox.Update(browser.SafehWnd(), "Clicking " + qualityGrade, LogFileName);
                // A blank answer gives an empty id here. A "NoPage" result ends the handler with
                // "Closed Unexpectedly".
                if (browser.RadioButtonByIdClick(qualityGrade.ToLower(), "Highlight") == "NoPage") return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            // Waits while the "standard" radio exists, the same marker ScanForPage uses to
            // recognise this page.
            while (browser.RadioButtonByIdExists("standard") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string PrimaryResidencePage()
        {
            infoBox.Update(browser.SafehWnd(), "Primary Residence Page", LogFileName);
            if (!primaryResidencePageVisited)
            {
                primaryResidencePageVisited = true;
                // Yes only for a UsageType of exactly "Primary".
                if (ho.UsageType == "Primary")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Yes", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "Yes", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking No", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "No", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }


            while (browser.ElementByTagAndTextExists("p", "residence?", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string FlooringPage()
        {
            infoBox.Update(browser.SafehWnd(), "Flooring Page", LogFileName);
            if (!flooringPagePageVisited)
            {
                // Ticks a checkbox for each floor field that is non-blank and not "0", so several
                // can be ticked at once.
                flooringPagePageVisited = true;

                // Check flooring options (can have multiple values)
                if (!string.IsNullOrWhiteSpace(ho.Carpet) && ho.Carpet != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Carpet", LogFileName);
                    browser.CheckBoxByNameCheck("carpet_floor", "WaitExists");
                }
                if (!string.IsNullOrWhiteSpace(ho.Hardwood) && ho.Hardwood != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Hardwood", LogFileName);
                    browser.CheckBoxByNameCheck("hardwood_floor", "WaitExists");
                }
                if (!string.IsNullOrWhiteSpace(ho.Tile) && ho.Tile != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Ceramic/Clay Tile", LogFileName);
                    browser.CheckBoxByNameCheck("ceramic_or_clay_tile_floor", "WaitExists");
                }
                if (!string.IsNullOrWhiteSpace(ho.Vinyl) && ho.Vinyl != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Laminate/Vinyl Sheet", LogFileName);
                    browser.CheckBoxByNameCheck("laminate_or_sheet_vinyl_floor", "WaitExists");
                }
                if (!string.IsNullOrWhiteSpace(ho.Laminate) && ho.Laminate != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Vinyl Plank", LogFileName);
                    browser.CheckBoxByNameCheck("vinyl_plank_floor", "WaitExists");
                }
                if (!string.IsNullOrWhiteSpace(ho.Marble) && ho.Marble != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Marble/Granite", LogFileName);
                    browser.CheckBoxByNameCheck("marble_or_granite_floor", "WaitExists");
                }
                if (!string.IsNullOrWhiteSpace(ho.Terrazzo) && ho.Terrazzo != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Checking Terrazzo", LogFileName);
                    browser.CheckBoxByNameCheck("terrazzo_floor", "WaitExists");
                }

                CF.WaitUsingTicks(2);
                // After two ticks, a Next button whose class shows it disabled means nothing was
                // ticked. Hardwood is then ticked, and the default is noted in pqMessages and the
                // log.
                if (browser.ElementByTagAndAttributeValueExists("button", "class", "btn-standard btn-pink disabled"))
                {
                    pqMessages += "No Flooring was selected, defaulting to Hardwood.";
                    Logging.writeLog("No Flooring was selected, defaulting to Hardwood.", LogFileName);
                    infoBox.Update(browser.SafehWnd(), "Checking Hardwood", LogFileName);
                    browser.CheckBoxByNameCheck("hardwood_floor", "WaitExists");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }


            while (browser.ElementByTagAndTextExists("h3", "flooring", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string CountertopPage()
        {
            infoBox.Update(browser.SafehWnd(), "Countertop Page", LogFileName);

            if (!countertopPageVisited)
            {
                // Basic and Builders Grade map to laminate, Semi Custom and Custom to granite, and
                // Designer to marble. Any other or missing type falls back to laminate.
                switch (ho.Kitchen1Type)
                {
                    case "Basic":
                    case "Builders Grade":
                        infoBox.Update(browser.SafehWnd(), "Checking Laminate", LogFileName);
                        browser.CheckBoxByNameCheck("plastic_laminate_countertop", "WaitExists");
                        break;
                    case "Semi Custom":
                    case "Custom":
                        infoBox.Update(browser.SafehWnd(), "Checking Granite", LogFileName);
                        browser.CheckBoxByNameCheck("granite_countertop", "WaitExists");
                        break;
                    case "Designer":
                        infoBox.Update(browser.SafehWnd(), "Checking Marble", LogFileName);
                        browser.CheckBoxByNameCheck("marble_countertop", "WaitExists");
                        break;
                    default:
                        infoBox.Update(browser.SafehWnd(), "Checking Laminate", LogFileName);
                        browser.CheckBoxByNameCheck("plastic_laminate_countertop", "WaitExists");
                        break;
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Next", LogFileName);
                browser.ButtonByTextClick("Next", "Highlight");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }


            while (browser.ElementByTagAndTextExists("h3", "countertops", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string BuildingTypePage()
        {
            infoBox.Update(browser.SafehWnd(), "Building Type Page", LogFileName);
            if (!buildingTypePageVisited)
            {
                buildingTypePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking Building Type", LogFileName);
                // Clicks the radio whose value is buildingType. If Next is still disabled three
                // ticks later, the selection is treated as failed.
                browser.RadioButtonByValueClick(buildingType, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                CF.WaitUsingTicks(3);
                if (browser.ElementByTagAndAttributeValueExists("button", "class", "btn-standard btn-pink disabled"))
                {
                    if (structureType == "House")
                    {
                        pqMessages += "No Building Type was selected, defaulting to Single Family.";
                        Logging.writeLog("No Building Type was selected, defaulting to Single Family.", LogFileName);
                        infoBox.Update(browser.SafehWnd(), "Clicking Single Family Home", LogFileName);
                        // GetStructureType is called again only to reset buildingType for the
                        // fallback. In GA or TX "Single Family" gives "single_family", and
                        // elsewhere it gives "Single family house". For "Condo" outside GA and TX,
                        // buildingType is left unchanged.
                        structureType = GetStructureType("Single Family");
                        browser.RadioButtonByValueClick(buildingType, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                    }
                    else if (structureType == "Condo")
                    {
                        pqMessages += "No Building Type was selected, defaulting to Condo.";
                        Logging.writeLog("No Building Type was selected, defaulting to Condo.", LogFileName);
                        infoBox.Update(browser.SafehWnd(), "Clicking Condo", LogFileName);
                        structureType = GetStructureType("Condo");
                        browser.RadioButtonByValueClick(buildingType, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                    }
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }


            while (browser.ElementByTagAndTextExists("p", "What kind of building", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                if (handsFree)
                {
                    // In HandsFree mode the wait re-clicks the dwelling_type radio whenever
                    // buildingType is not checked, so a lost selection is restored before the page
                    // moves on.
                    if (!browser.RadioButtonByNameAndValueChecked("dwelling_type", buildingType))
                    {
                        browser.RadioButtonByNameAndValueClick("dwelling_type", buildingType);
                    }
                }
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string StructureTypePage()
        {
            infoBox.Update(browser.SafehWnd(), "Structure Type Page", LogFileName);
            if (!structureTypePageVisited)
            {
                structureTypePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking Structure Type", LogFileName);
                // Clicks the tile whose text equals structureType, either "House" or "Condo".
                browser.ElementByTagAndAttributeValueClick("h5", "text", structureType, 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }
            while (browser.ElementByTagAndTextExists("p", "What type of property", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string PreviousAddressPage()
        {
            infoBox.Update(browser.SafehWnd(), "Previous Address Page", LogFileName);
            if (!previousAddressPageVisited)
            {
                previousAddressPageVisited = true;
                // Builds "street, city, state, USA" from the prior address, with "VLG" replaced by
                // "VILLAGE" anywhere in the city. It is typed with 0.2 as the keyboard helper's
                // delay argument.
                var fullAddress = priorAddress + ", " + priorCity.Replace("VLG", "VILLAGE") + ", " + priorState + ", USA";
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByIdTypeUsingKeyboard("geosuggest", fullAddress, 0.2, "UseRegEx") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);
                // The unit field is looked for after two ticks and filled only when priorAddress2
                // is non-blank and the field exists.
                var address2Element = browser.LabelByTextGetFor("APT/UNIT #", "NoRegEx");
                if (!string.IsNullOrWhiteSpace(priorAddress2) && browser.TextBoxByIdExists(address2Element))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                    if (browser.TextBoxByIdSetValue(address2Element, priorAddress2, "UseRegEx") == "NoPage") return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }


            while (browser.TextBoxByIdExists("geosuggest", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string NewPurchaseExistingCoveragePage()
        {
            infoBox.Update(browser.SafehWnd(), "New Purchase or Existing Coverage Page", LogFileName);
            if (!newPurchaseExistingCoveragePageVisited)
            {
                newPurchaseExistingCoveragePageVisited = true;
                if (browser is AutomateChrome a)
                {
                    // A new purchase picks "closing on a new home". Otherwise a named current
                    // carrier picks "thinking of switching", and anything else picks "Other". None
                    // of this runs unless browser is an AutomateChrome.
                    if (ho.NewPurchase == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Closing on a New Home", LogFileName);
                        browser.ElementByTagAndAttributeValueClick("h5", "text", "closing on a new home", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                    }
                    else if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Thinking of Switching", LogFileName);
                        browser.ElementByTagAndAttributeValueClick("h5", "text", "thinking of switching", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Other", LogFileName);
                        browser.ElementByTagAndAttributeValueClick("h5", "text", "Other", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                    }
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }


            while (browser.ElementByTagAndTextExists("p", "closing on a new home or") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string AddressValidationPage()
        {
            infoBox.Update(browser.SafehWnd(), "Address Validation Page", LogFileName);
            if (!addressValidationPageVisited)
            {
                addressValidationPageVisited = true;
                // Same steps as PreviousAddressPage, but for the property's own address. Setting
                // addressValidationPageVisited makes ScanForPage send later geosuggest pages to
                // PreviousAddressPage.
                var fullAddress = ho.Address + ", " + ho.City.Replace("VLG", "VILLAGE") + ", " + ho.State + ", USA";
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByIdTypeUsingKeyboard("geosuggest", fullAddress, 0.2, "UseRegEx") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(2);
                var address2Element = browser.LabelByTextGetFor("APT/UNIT #", "NoRegEx");
                if (!string.IsNullOrWhiteSpace(ho.Address2) && browser.TextBoxByIdExists(address2Element))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                    if (browser.TextBoxByIdSetValue(address2Element, ho.Address2, "UseRegEx") == "NoPage") return "Closed Unexpectedly";
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }


            while (browser.TextBoxByIdExists("geosuggest", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string ClientNamePage()
        {
            infoBox.Update(browser.SafehWnd(), "Client Name Page", LogFileName);
            // The names are typed on every visit, including repeat visits.
            if (clientNamePageVisited)
            {
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByNameSetValue("user_first_name", client.NameFirst) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByNameSetValue("user_last_name", client.NameLast) == "NoPage") return "Closed Unexpectedly";
            }

            if (!clientNamePageVisited)
            {
                clientNamePageVisited = true;

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByNameSetValue("user_first_name", client.NameFirst) == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByNameSetValue("user_last_name", client.NameLast) == "NoPage") return "Closed Unexpectedly";
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Let's Do This", LogFileName);
                browser.ButtonByTextClick("Let's do this");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Let's Do This.", LogFileName, true);
            }


            while (browser.TextBoxByNameExists("user_first_name") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                // While the page stays, any name box found empty is refilled from the client
                // record and the submit step is repeated. This covers a page that clears the
                // fields.
                if (string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("user_first_name"))
                    || string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("user_last_name")))
                {
                    if (string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("user_first_name")))
                    {
                        browser.TextBoxByNameSetValue("user_first_name", client.NameFirst);
                    }
                    if (string.IsNullOrWhiteSpace(browser.TextBoxByNameGetValue("user_last_name")))
                    {
                        browser.TextBoxByNameSetValue("user_last_name", client.NameLast);
                    }


                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicking Let's Do This", LogFileName);
                        browser.ButtonByTextClick("Let's do this");
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Let's Do This.", LogFileName, true);
                    }
                }

                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string RentOrOwnPage()
        {
            infoBox.Update(browser.SafehWnd(), "Rent Or Own Page", LogFileName);
            if (!rentOrOwnPageVisited)
            {
                rentOrOwnPageVisited = true;
                // homeowners is tested first, so it wins if both flags are set. If neither is set,
                // nothing is clicked.
                if (homeowners)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Owner", LogFileName);
                    browser.RadioButtonByValueClick("owner", "NoRegEx" ,"Highlight", "Click Next Sibling", "WaitExist");
                }
                else if (renters)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Renter", LogFileName);
                    browser.RadioButtonByValueClick("renter", "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }


            while (browser.ElementByTagAndTextExists("p", " rent or own the", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string LiveWithPage()
        {
            infoBox.Update(browser.SafehWnd(), "Live with Others Page", LogFileName);
            if (!liveWithOthersPageVisited)
            {
                liveWithOthersPageVisited = true;
                // Each true flag clicks its own tile. Dogs are added when hasDog is "true", and
                // with no flags set no tile is clicked.
                if (hasRoomate)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Roomates", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "ROOMMATES", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                if (hasPartner)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Partner", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "PARTNER", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                if (hasKid)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Kids", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "KIDS", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
                if (hasDog == "true")
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking Dogs", LogFileName);
                    browser.ElementByTagAndAttributeValueClick("h5", "text", "DOGS", 0, "NoRegEx", "Highlight", "Click Next Sibling", "WaitExist");
                }
            }

            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Next", LogFileName);
                browser.ButtonByTextClick("Next");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }


            while (browser.ElementByTagAndTextExists("h3", "Do they share their home with any", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        string DashboardPage()
        {
            infoBox.Update(browser.SafehWnd(), "Dashboard Page", LogFileName);
            if (!dashboardPageVisited)
            {
                dashboardPageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking Create a Quote", LogFileName);
                // Clicks whichever element type, button or div or span, carries the create-quote
                // text. It then reattaches to the new start page, waiting up to
                // AttachToPageTimeoutLength.
                if (browser.ButtonByTextExists("Create new Quote"))
                {
                    if (browser.ButtonByTextClick("Create new Quote") == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.DivByTextExists("Create new Quote"))
                {
                    // When the dashboard shows a div, the click uses the same "Create new Quote"
                    // wording that was found.
                    if (browser.DivByTextClick("Create new Quote") == "NoPage") return "Closed Unexpectedly";
                }
                else if (browser.SpanByTextExists("Create new quote"))
                {
                    if (browser.SpanByTextClick("Create new quote") == "NoPage") return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                browser.AttachToNewPage("lemonade.com/start/", AttachToPageTimeoutLength);
            }

            // Waits on the "Create a Quote" wording, which differs from the "Create new Quote"
            // text clicked above.
            while ((browser.ButtonByTextExists("Create a Quote") || browser.DivByTextExists("Create a Quote")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Clicks GOT IT only when both the animated exclamation image and the button are present.
        /// Otherwise it returns with nothing clicked.
        /// </summary>
        void CheckForHeadsUp()
        {
            infoBox.Update(browser.SafehWnd(), "Checking for Heads Up overlay...", LogFileName);
            if (browser.ImageByAltExists("exclamation-mark with animation"))
            {
                if (browser.ButtonByTextExists("GOT IT"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicking GOT IT...", LogFileName);
                    if (browser.ButtonByTextClick("GOT IT") == "No Page") return;
                }
            }
        }

        protected override void GetCurrentCoverages()
        {
            // Copies only the numbers of each final value into PQ. A coverage that SetCoverage
            // reported as "0" is recorded as that.
            PQ.CoverageA = CF.GetNumbersOnly(finalCoverageA);
            PQ.CoverageB = CF.GetNumbersOnly(finalCoverageB);
            PQ.CoverageC = CF.GetNumbersOnly(finalCoverageC);
            PQ.CoverageD = CF.GetNumbersOnly(finalCoverageD);
            PQ.CoverageE = CF.GetNumbersOnly(finalCoverageE);
            PQ.CoverageF = CF.GetNumbersOnly(finalCoverageF);
            PQ.AllOtherPerils = CF.GetNumbersOnly(finalAopDeductible);
            PQ.WindHailDeductible = CF.GetNumbersOnly(finalWindHail);
            // Both deductibles are passed through DeductibleFormatter. The hurricane value is
            // formatted from whatever PQ already holds, because this class never sets it.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
        }
        
        /// <summary>
        /// Fills the login once, then waits while a login or next button remains. If the site
        /// reports a bad email or password, HandsFree records a zero quote, sets result to "Invalid
        /// Logins" and closes. A manual run asks for new credentials once per call and refills the
        /// form only if they changed.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }
            infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName);

            bool LoginCheckDone = false;
            while ((browser.ButtonByTextExists("Log In") || browser.ButtonByTextExists("Log in") || browser.ButtonByTextExists("NEXT")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);

                // The five error texts cover an unknown email, an invalid email format and a wrong
                // password, whether shown in a span or a div.
                if (browser.SpanByTextExists("Sorry, we couldn’t find your email in our records") || browser.DivByTextExists("Sorry, we couldn’t find your email in our records")
                    || browser.SpanByTextExists("This doesn't look like a valid email") || browser.SpanByTextExists("Your password is incorrect", "UseRegEx")
                    || browser.DivByTextExists("Your password is incorrect", "UseRegEx"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        // LoginCheckDone limits the credential prompt to once per LoginPage call.
                        // Later errors in the same call only keep the wait going.
                        if (!LoginCheckDone)
                        {
                            LoginCheckDone = true;

                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            QRFrontDoor.CarrierLoginInfo OriginalCLI = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());

                            GetQuotingLogins();

                            // Start Logic to see if the credentials were changed
                            bool changed = false;
                            // Refills the form only when the username or password read after
                            // GetQuotingLogins differs from the values held before the prompt.
                            if (OriginalCLI.Username != CLI.Username || OriginalCLI.Password != CLI.Password)
                                changed = true;

                            if (changed)
                                FillLogin();
                        }
                    }
                }
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        protected override void FillLogin()
        {
            // Login is two steps. The email is entered first and submitted with "Log in" or
            // "Next", whichever exists. The password field is then found by its label and
            // submitted with NEXT. Any "NoPage" result returns early.
            var emailAddressId = browser.LabelByTextGetFor("EMAIL ADDRESS", "NoRegEx");
            if (browser.TextBoxByIdExists(emailAddressId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                if (browser.TextBoxByIdSetValue(emailAddressId, CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;
                CF.WaitUsingTicks(1);

                if (browser.ButtonByTextExists("Log in"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
                    if (browser.ButtonByTextClick("Log in", "Highlight", "NoRegEx") == "NoPage") return;
                }
                else if (browser.ButtonByTextExists("Next"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                    if (browser.ButtonByTextClick("Next", "Highlight", "NoRegEx") == "NoPage") return;
                }
            }

            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);

            var passwordId = browser.LabelByTextGetFor("PASSWORD", "NoRegEx");
            if (browser.TextBoxByIdExists(passwordId))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
                if (browser.TextBoxByIdSetValue(passwordId, CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ButtonByTextClick("NEXT", "Highlight", "NoRegEx") == "NoPage") return;
            }

            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);

            //Check for Lemonade MFA
            if (browser.ElementByTagAndAttributeValueExists("input", "autocomplete", "one-time-code"))
            {
                // A one-time-code input signals MFA. HandsFree needs an MFA-ready quoting user and
                // a code from the pass-through service. If either is missing, it records a zero
                // quote, marks the run invalid and closes. A manual run gives the user up to 180
                // seconds, measured by CF.ElapsedTime, to enter the code.
                if (handsFree)
                {
                    if (!QRFrontDoor.AgencyUserExtensions.IsMfaReady(CF.GetQuotingAgencyUser()))
                    {
                        infoBox.Update(browser.SafehWnd(), "Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.", LogFileName);
                        CreateZeroQuote("Multi-factor Authentication support requires the quoting user to have a phone number or email address entered in BelmeRo.");
                        result = "MFA Requires Phone/Email";
                        valid = false;
                        browser.Close();
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Waiting for MFA Code...", LogFileName);
                    // The pass-through request is keyed by Carrier_Id and the client id. A blank
                    // result is treated as failure.
                    string PassThroughCode = new MFA.MultiFactorPassThrough(LogFileName).StartPassThrough(Carrier_Id, client.Id);
                    if (string.IsNullOrWhiteSpace(PassThroughCode))
                    {
                        infoBox.Update(browser.SafehWnd(), "Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.", LogFileName);
                        CreateZeroQuote("Unable to Complete Carrier's Multi Factor Authentication Check. Run quote using Execute.");
                        valid = false;
                        browser.Close();
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Entered MFA Code", LogFileName);
                    browser.ElementByTagAndAttributeValueSetText("input", "autocomplete", "one-time-code", PassThroughCode,0,"Highlight", "WaitTime:3", "WaitVisible", "NoClear");
                    CF.WaitUsingTicks(2);
                    browser.WaitForComplete(10);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Please Enter your authentication code", LogFileName, true);
                    DateTime startTime = DateTime.Now;
                    while (browser.ElementByTagAndAttributeValueExists("input", "autocomplete", "one-time-code") && CF.ElapsedTime(startTime) < 180 && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                    {
                        CF.WaitUsingTicks(1);
                    }
                }
            }

            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);
        }

        /// <summary>
        /// Reads the monthly figure from the top-bar pay button and multiplies it by 12. For
        /// example, 12.5 becomes "150". A new non-zero value saves a quote, with PolicyId taken
        /// from the URL and HandsFree logging off and closing. The wait then ends when the premium
        /// changes, so CoveragesPage can save again.
        /// </summary>
        string PremiumPage()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);
            var woText = browser.ElementByIdGetText("gtm_button_pay_topbar");

            //Get true value by multiplying by 12
            woText = (CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(woText)) * 12).ToString();

            // A top bar without digits gives "0", and an unchanged premium equals wo. Neither
            // saves a new quote.
            if (woText != "0" && woText != wo)
            {
                wo = woText;
                GetCurrentCoverages();
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                PQ.PolicyId = browser.GETURL().Split('/')[4];
                PQ.PremiumText = wo;
                if (handsFree)
                {
                    CreateQuote();
                    browser.LinkByTextClick("Logoff", "HighLight", "NoRegEx", "NoWait");
                    if (CF.DialogBoxExist("Message from webpage")) DialogAutomation.CloseDialogNoTitle(browser.SafehWnd());
                    CF.WaitUsingTicks(1);
                    if (browser.Exists) browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), "Logout and Close " + CarrierName + " site to continue with next quote", LogFileName, true);
                }
            }

            while (browser.ElementByTagAndTextExists("h2", "Coverage Amounts", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) //  We are still here...
            {
                CF.WaitUsingTicks(1);
                var newWOText = browser.ElementByIdGetText("gtm_button_pay_topbar");
                //Get true value by multiplying by 12
                newWOText = (CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(newWOText)) * 12).ToString();

                // Leaving the loop on a changed premium lets the next scan return to CoveragesPage
                // and capture the adjusted quote.
                if (newWOText != wo && newWOText != "0")
                {
                    break;
                }
            }

            return "";
        }

        /// <summary>
        /// Five homeowner form names and four renter or dwelling-fire form names are listed. Any
        /// other text, including null, counts as homeowners. Flags are only ever set to true.
        /// </summary>
        void GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                case "HO-5: Comprehensive Home Owners Policy":
                case "HO-6: Condo Owners Policy":
                case "HO-8: Actual Cash Value":
                case "MHO: Mobile Home Owners Policy":

                    homeowners = true;
                    break;

                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                case "DP-1: Dwelling Fire (Basic)":
                case "DP-3 Dwelling Fire/Renters":
                case "MDP: Mobile Home Dwelling Fire/Renters":

                    renters = true;
                    break;

                default:

                    homeowners = true;
                    break;
            }
        }

        /// <summary>
        /// GA and TX use underscore radio values and always return "House", even for Condo. Other
        /// states use readable labels and return "Condo" for Condo and Apartment. There, Condo,
        /// Apartment, Mobile Home and unknown inputs leave buildingType unchanged.
        /// </summary>
        string GetStructureType(string Submitted)
        {
            if (ho.State == "GA" || ho.State == "TX")
            {
                switch (Submitted)
                {
                    case "Single Family":
                    case "Condo":
                    case "Mobile Home":
                        buildingType = "single_family";
                        return "House";

                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":

                        buildingType = "townhouse";
                        return "House";

                    case "Duplex":
                    case "Triplex":
                    case "Quadplex":

                        buildingType = "multi_family";
                        return "House";

                    case "Apartment":
                        buildingType = "apartment";
                        return "House";

                    default:

                        buildingType = "single_family";
                        return "House";
                }
            }
            else
            {
                switch (Submitted)
                {
                    case "Single Family":
                    case "Townhouse (End Unit)":
                    case "Townhouse (Center Unit)":
                    case "Rowhouse(End Unit)":
                    case "Rowhouse(Center Unit)":
                        buildingType = "Single family house";
                        return "House";
                    case "Duplex":
                        buildingType = "Duplex";
                        return "House";
                    case "Triplex":
                    case "Quadplex":
                        buildingType = "Triplex / Fourplex";
                        return "House";
                    case "Condo":
                    case "Apartment":
                        return "Condo";
                    case "Mobile Home":
                        return "House";
                    default:
                        return "House";
                }
            }
        }

        /// <summary>
        /// Percentage and small deductibles map to "$500", "$2,500" and "$5,000" map to "$2,500",
        /// and "$1,000" or anything else gives "$1,000". For example, "$250" gives "$500".
        /// </summary>
        string GetAOPDeductible(string Submitted)
        {
            switch (Submitted)
            {
                case "1%":
                case "2%":
                case "5%":
                case "$100":
                case "$250":
                case "$500":

                    return "$500";

                case "$1,000":

                    return "$1,000";

                case "$2,500":
                case "$5,000":

                    return "$2,500";

                default:

                    return "$1,000";
            }
        }

        /// <summary>
        /// True only for the central-station and local burglar alarm values. Blank or unknown text
        /// gives false.
        /// </summary>
        bool GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":

                    return false;

                case "Rep to Central Station":
                case "Local Burglar Alarm":

                    return true;

                default:

                    return false;
            }
        }

        /// <summary>
        /// Smoke alarms count as no fire alarm. Only central-station or local fire alarm values
        /// give true.
        /// </summary>
        bool GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "None":
                case "Smoke Alarm":

                    return false;

                case "Rep to Central Station":
                case "Local Fire Alarm":

                    return true;

                default:

                    return false;
            }
        }

        /// <summary>
        /// Partial and full sprinklers both give true. Any other value gives false.
        /// </summary>
        bool GetSprinklers(string Submitted)
        {
            switch (Submitted)
            {
                case "None":

                    return false;

                case "Partial":
                case "Full":

                    return true;

                default:

                    return false;
            }
        }
        
        /// <summary>
        /// Any one of these gives "true": a bite history, a vicious-dog flag, or listed breeds.
        /// </summary>
        string GetHasDog()
        {
            if (ho.underwriting.DogWithBiteHistory || ho.underwriting.ViciousDog || !String.IsNullOrWhiteSpace(ho.underwriting.DogBreeds)) return "true";
            else return "false";
        }

        /// <summary>
        /// Hip and Flat pass through unchanged. Gable, "N/A" and every other value give "Gable".
        /// </summary>
        string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip";

                case "Flat":
                    return "Flat";

                case "Gable":
                    return "Gable";

                case "N/A":
                    return "Gable";
            }

            return "Gable";
        }

        /// <summary>
        /// Half baths count only when HalfBathType contains "Half". For example, FullBathCount "2"
        /// with HalfBathCount "1" and a matching type gives "2 1/2 Bathrooms". Six to nine full
        /// baths give "6+ Bathrooms", ignoring halves, and any other count gives "1 Bathroom".
        /// </summary>
        string GetBathrooms(string subNumBaths, string subNumHalfBaths)
        {
            int numHalfBaths = CF.ConvertStringToInteger(CF.GetNumbersOnly(subNumHalfBaths));
            if (!ho.HalfBathType.Contains("Half"))
                numHalfBaths = 0;

            // Lemonade allows either: 
            // 1-9 Full Baths (if no halfs)
            // 1-9 Full Baths, with a half Bath.
            switch (subNumBaths)
            {
                case "1":
                    if (numHalfBaths > 0)
                        return "1 1/2 Bathrooms";
                    else
                        return "1 Bathroom";
                case "2":
                    if (numHalfBaths > 0)
                        return "2 1/2 Bathrooms";
                    else
                        return "2 Bathrooms";
                case "3":
                    if (numHalfBaths > 0)
                        return "3 1/2 Bathrooms";
                    else
                        return "3 Bathrooms";
                case "4":
                    if (numHalfBaths > 0)
                        return "4 1/2 Bathrooms";
                    else
                        return "4 Bathrooms";
                case "5":
                    if (numHalfBaths > 0)
                        return "5 1/2 Bathrooms";
                    else
                        return "5 Bathrooms";
                case "6":
                case "7":
                case "8":
                case "9":
                    return "6+ Bathrooms";
                default:
                    return "1 Bathroom";
            }
        }

        /// <summary>
        /// Half stories map to the "1/2" labels, for example "2.5" to "2 1/2 Stories". Bi-Level and
        /// Tri-Level share the split label, and unknown values give "1 Story".
        /// </summary>
        string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":

                    return "1 Story";

                case "1.5":

                    return "1 1/2 Stories";

                case "2":

                    return "2 Stories";

                case "2.5":

                    return "2 1/2 Stories";

                case "3":

                    return "3 Stories";

                case "4":

                    return "4 Stories";

                case "Bi-Level":
                case "Tri-Level":

                    return "Split or Bi-Level";

                default:

                    return "1 Story";
            }
        }

        /// <summary>
        /// Slab and open foundations map to "Concrete Slab", and every crawl space percentage to
        /// "Crawl Space". A basement is graded by basementPercent: "0%" or unknown is unfinished,
        /// 25 to 75 percent is semi-finished, and "100%" is finished.
        /// </summary>
        string GetFoundation(string Submitted, string basementPercent)
        {
            switch (Submitted)
            {
                case "Slab":
                case "Open Foundation":
                    return "Concrete Slab";

                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":

                    return "Crawl Space";

                case "Basement":

                    switch (basementPercent)
                    {
                        case "0%":
                            return "Basement Unfinished";
                        case "25%":
                        case "50%":
                        case "75%":
                            return "Semi-Finished Basement";
                        case "100%":
                            return "Basement Finished";
                        default:
                            return "Basement Unfinished";
                    }

                case "Piers (elevated)":

                    return "Pilings or Stilts";
            }

            return "Concrete Slab";
        }

        /// <summary>
        /// Returns the siding label and also sets frame, to "Masonry" or "Wood". Mixed masonry and
        /// frame values recurse on the lead's FrameConstruction or MasonryConstruction, so frame
        /// ends up set by that inner call. Unknown values give masonry stucco.
        /// </summary>
        string GetSidingAndFrame(string Submitted)
        {
            switch (Submitted)
            {
                case "Concrete Block - Stucco":

                    frame = "Masonry";
                    return "Masonry Stucco";

                case "Solid Brick":

                    frame = "Masonry";
                    return "Brick";

                case "Concrete Block":
                case "Solid Stone":

                    frame = "Masonry";
                    return "Solid Stone";

                case "Superior":

                    frame = "Masonry";
                    return "Solid Stone";

                case "Frame":
                case "Frame - Stucco":
                case "Asbestos":

                    frame = "Wood";
                    return "Wood Siding";

                case "Aluminum Siding":

                    frame = "Wood";
                    return "Metal Siding";

                case "Vinyl Siding":

                    frame = "Wood";
                    return "Vinyl Siding";

                case "Wood Siding":
                case "Hardiplank Siding":

                    frame = "Wood";
                    return "Wood Siding";

                case "Brick Veneer":

                    frame = "Wood";
                    return "Brick Veneer";

                case "Masonry Veneer":
                case "Stone Veneer":

                    frame = "Wood";
                    return "Stone Veneer";

                case "Logs":

                    frame = "Wood";
                    return "Log";

                case "Masonry 50% - Frame 50%":
                case "Masonry 67% - Frame 33%":

                    return GetSidingAndFrame(ho.FrameConstruction);

                case "Masonry 75% - Frame 25%":

                    return GetSidingAndFrame(ho.MasonryConstruction);

                default:

                    frame = "Masonry";
                    return "Masonry Stucco";
            }
        }

        /// <summary>
        /// Shingle, tile, metal, tar and rubber values map to the site's labels. Poured concrete,
        /// superior construction and "Other" become "Architectural Shingles" with a note added to
        /// pqMessages. Unknown values get the same label without a note.
        /// </summary>
        string GetRoofMaterial(string Submitted)
        {
           string roofitem = "";     
           switch (Submitted)
           {
               case "Asphalt Shingle":
               case "Composite Shingle":
               case "Rolled Roofing":
                   roofitem = "Asphalt or Composite";
                   break;
               case "Architectural Shingles":
                   roofitem = "Architectural Shingles";
                   break;
               case "Wood Shingle":
                   roofitem = "Wood Shake / Shingle";
                   break;
               case "Tile-Concrete":
                   roofitem = "Concrete Tile";
                   break;
               case "Barrel Tile":
               case "Flat Tile":
               case "Tile":
                   roofitem = "Clay Tile";
                   break;
               case "Metal":
                   roofitem = "Metal Sheet";
                   break;
               case "Tar and Gravel":
                   roofitem = "Tar or Gravel";
                   break;
               case "Rubber":
                   roofitem = "Foam or Membrane";
                   break;
               case "Poured Concrete":
               case "Superior Construction w/Poured Concrete":
               case "Other":
                       pqMessages = pqMessages + "Roof Material defaulted to Architectural Shingle so quote could complete" + Environment.NewLine + Environment.NewLine;
                       roofitem = "Architectural Shingles";
                   break;
               default:
                   roofitem = "Architectural Shingles";
                   break;
           }
            return roofitem;
        }

        /// <summary>
        /// Only the first garage is used. Capacity maps to a size label, with 4 to 5 giving "4+
        /// Car". Type maps to attached, detached, detached with living area, or carport, and
        /// anything else gives "None". A null list compares as not less than 1, but FirstOrDefault
        /// through ?. then yields null, so both results still end up "None".
        /// </summary>
        string GetGarageTypeAndSize(List<Garages> garages)
        {
            // Reset first so garageSize is never left from an earlier call.
            garageSize = "None";

            if (garages?.Count < 1) return "None";
            {
                var garage = garages?.FirstOrDefault();

                switch (garage?.Capacity)
                {
                    case "1":
                        garageSize = "1 Car";
                        break;

                    case "1.5":
                        garageSize = "1.5 Car";
                        break;

                    case "2":
                        garageSize = "2 Car";
                        break;

                    case "2.5":
                        garageSize = "2.5 Car";
                        break;

                    case "3":
                        garageSize = "3 Car";
                        break;

                    case "3.5":
                        garageSize = "3.5 Car";
                        break;

                    case "4":
                    case "4.5":
                    case "5":
                        garageSize = "4+ Car";
                        break;

                    default:
                        garageSize = "None";
                        break;
                }

                // Carport types are matched case-sensitively, which is why both "Carport" and
                // "CarPort" spellings are listed.
                switch (garage?.Type)
                {
                    case "Attached":
                    case "Built in":
                        return "Attached / Built-In";

                    case "Detached":
                        return "Detached";

                    case "Detached w/ Living Area Above":
                        return "Detached garage w/ living area";

                    case "Carport":
                    case "Carport - 1 Wall":
                    case "Carport - 1 Wall-Storage 4x6":
                    case "Carport - 1 Wall-Storage 4x12":
                    case "Carport - 1 Wall-Storage 4x16":
                    case "Carport - 1 Wall-Storage 4x20":
                    case "Carport - 2 Wall":
                    case "Carport - 2 Wall-Storage 4x6":
                    case "CarPort - 2 Wall-Storage 4x12":
                    case "CarPort - 2 Wall-Storage 4x16":
                    case "CarPort - 2 Wall-Storage 4x20":
                    case "CarPort - 3 Wall":
                    case "CarPort - 3 Wall-Storage 4x6":
                    case "CarPort - 3 Wall-Storage 4x12":
                    case "CarPort - 3 Wall-Storage 4x16":
                    case "CarPort - 3 Wall-Storage 4x20":
                        return "Carport";
                }

                return "None";
            }
        }

        /// <summary>
        /// At most one household flag is set per call. Relationships not listed leave all three
        /// false.
        /// </summary>
        void GetLiveWithInformation(string Submitted)
        {
            switch (Submitted)
            {
                case "Spouse":
                case "Domestic Partner":

                    hasPartner = true;
                    break;

                case "Child":

                    hasKid = true;
                    break;

                case "Parent":
                case "Grandchild":
                case "Grandparent":
                case "Other Relative":
                case "Roommate":

                    hasRoomate = true;
                    break;
            }
        }

        /// <summary>
        /// Builds "First Last", or "First Middle Last" when a middle name exists, and looks for an
        /// auto whose primary driver matches it ignoring case. An empty list, a null list or no
        /// match gives false.
        /// </summary>
        bool DoesInsuredHaveCar(List<Auto> autos)
        {
            if (autos?.Count < 1) return false;
            var insured = client.NameFirst + " " + client.NameLast;
            if (!String.IsNullOrEmpty(client.NameMiddle))
                insured = client.NameFirst + " " + client.NameMiddle + " " + client.NameLast;
            var auto = autos?.FirstOrDefault(a => a.PrimaryDriver.ToUpper() == insured.ToUpper());
            if (auto == null) return false;
            return true;
        }

        /// <summary>
        /// Clicks LOOKS GOOD if present, otherwise UPDATE. If neither button exists, nothing is
        /// clicked and the caller's wait for the next section continues.
        /// </summary>
        void ClickLooksGoodUpdate()
        {
            infoBox.Update(browser.SafehWnd(), "Clicked Looks Good/Update", LogFileName);
            if(browser.ButtonByTextExists("LOOKS GOOD"))
            {
                browser.ButtonByTextClick("LOOKS GOOD","Highlight");
            }
            else if (browser.ButtonByTextExists("UPDATE"))
            {
                browser.ButtonByTextClick("UPDATE", "Highlight");
            }
        }

    }
}
