/*
 * Drives a browser through one carrier's homeowners quoting site. It turns the lead's client and
 * home data into the text the site's lists and boxes expect, fills the pages, and reads back the
 * premium and the coverages the carrier applied. CarrierSpecificTranslator fills the many private
 * fields once, and the page methods only read them, so translation has to finish before any page
 * is filled. ScanForPage looks at the attached browser and returns the handler for the page
 * showing. Each handler fills its form once, guarded by a visited flag, then waits until the page
 * changes. On the premium page GetCurrentCoverages copies the carrier's values into PQ before the
 * quote is created, and CheckForErrors turns page error lists into messages or a zero quote.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI; //Required for WebDriverWait
using SeleniumExtras.WaitHelpers;//Required for WebDriverWait
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
	/// <summary>
	/// Sealed driver built on WebSitePropertyCarrier. It supplies the carrier identity, the choice
	/// of login address, the translation step and one handler per site page. Every translated value
	/// is kept in a private field that lives for the whole quoting run, so a value computed during
	/// translation is what the page handlers later type or select.
	/// </summary>
	public sealed class Site_PatriotSelect_Home : WebSitePropertyCarrier
	{
		#region Page 1

        //Site Flags
		private bool stagingEnv;
        #endregion

        #region Page 2

        #endregion

        #region Page 3

        #endregion

        #region Page 4

        #endregion

        #region Global

        #endregion

        //Driver Members
        private string excludeWindRadioButtonId;

		//Main Rating Variables
		private string planID;
        /// <summary>
        /// County name as the site's county list spells it. GetCounty strips the word "County" and
        /// fixes two spellings, and MainRatingPage then picks the list entry by this visible text.
        /// </summary>
        private string locCounty;
        /// <summary>
        /// Holds "1" when the home is over water and "2" otherwise. MainRatingPage sets this list
        /// by option value rather than by caption, so these codes have to match the option values
        /// on the site.
        /// </summary>
        private string overWater;
		/// <summary>
		/// Effective date produced by CF.DateSetPolicyEffectiveDate from the lead's date.
		/// MainRatingPage types it only when the date box shows a different value.
		/// </summary>
		private string policyEffectiveDate;
		
		//Coverage Selection Variables
		private string coverageA;
        /// <summary>
        /// Coverage B and C hold captions such as "2% of Coverage A". They are derived from
        /// percentages validated against the already adjusted coverageA, so coverageA has to be
        /// computed first.
        /// </summary>
        private string coverageB;
        private string coverageC;
        private string coverageE;
        private string coverageF;
        private string aopDeductible;
        /// <summary>
        /// Starts as the lead's raw hurricane, wind-hail or named storm deductible, which
        /// GetWindRadioId reads. It is then replaced by a site caption such as "$1,000", "2% of
        /// Coverage A" or "Excluded". The radio id has to be taken from the raw value, because the
        /// normalized captions can never equal "Exclude Wind".
        /// </summary>
        private string windHurrNamedDed;
        private string openingProtection;
        private string roofCover;
        private string roofDeckAttachment;
        private string roofWallConnection; 
        private string roofShape;
        private string roofMaterial;
        private string windSpeed;
        private string internalPressureDesign;
        private string secondaryWaterResistance;
        private string terrain;
        private string wbdr;
        private string roofUpdateYear;
        private string constructionType;
        private string foundation;
        private string occupancy;
        private string usageType;
        private string milesToCoast;
        private string elevationMaterial;
        private string elevationHeight;
        private string priorLoss;
        private string fireStation;
        private bool guardDogs;
        private string monthsOwnerOcc;
        private string dogsWithBiteHistory;
        private string numDogs;
        private string priorAddress;
        private string priorAddress2;
		private string priorCity;
		private string priorState;
		private string priorZip;
		private string livedInHouseForLessThan5Years;
        private string stories;
        private string packageType;
        private string protectionClass;
        private string fireStationDistance;
        private string increasedReplacementCostOnDwelling;
        private string optionalPersonalPropertyReplacementCost;
        private string personalPropertyLossSettlement;
        private string limitedFungiCoverage;
        private string screenEnclosureAndCarport;
        /// <summary>
        /// Set only as a side effect of GetScreenedEnclosureAndCarport. It stays null when no
        /// screened enclosure square footage was given, becomes "" when the coverage amount is
        /// "$0", and otherwise holds a limit caption such as "$10,000".
        /// </summary>
        private string screenEnclosureAndCarportLimitCoverage;
        private string sinkholeCoverage;
        private string lossAssessmentCoverage;
        private string ordinanceOrLaw;
        private bool waterBackUpAndSumpOverflow;
        private bool waterDamageExclusion;
        private bool limitedWaterDamageCoverage;
        private bool animalLiability;
        private bool personalInjury;
        private bool excludeWindHail;
        private bool eDelivery;
        private string estimatedInsuranceScore;
        /// <summary>
        /// Property claims loaded for the lead during translation. They feed the prior loss count
        /// and the water claim checks, and each of those treats a null or empty list as no claims.
        /// </summary>
        private List<Claim> carrierClaimsList;
        private int claimCount;
        private readonly List<string> specialDogBreedList = new List<string>() { "Akitas", "American Bulldogs", "Beaucerons", "Belgian Malinois", "Caucasian Mountain Dogs", "Chow Chows", "Doberman Pinschers", "German Shepherds", "Great Danes", "Huskies", "All Mastiff Breeds", "Presa Canario", "Cane Corso", "Pit Bulls", "Rottweilers", "Staffordshire", "American Staffordshire Terriers", "Wolf" };
        /// <summary>
        /// These "No" defaults stay in place unless the lead has at least one claim whose detail is
        /// "Water Damage". Only then are the three- and five-year checks run.
        /// </summary>
        private string waterClaims3Yr = "No";
        private string waterClaims5Yr = "No";
        private string burglarAlarm;
        private string fireAlarm;
        private string securedCommunityDiscount;
        private bool seniorDiscount;
        private bool hardiplankSiding;
        private bool woodBurningStove;
        /// <summary>
        /// GetRoofingMaterial sets this to true for "Flat Tile", "Tile-Concrete" or "Tile" before
        /// it reduces the material to a site caption. CoverageSelectionPage then ticks the flat
        /// tile roof box. Nothing in the shown code sets it back to false.
        /// </summary>
        private bool flatTileRoof;
        /// <summary>
        /// Starts empty, so the dog count is zero when the underwriting record lists no breeds.
        /// Otherwise it holds the breeds split on '*'. For example, "Beagle*Poodle" gives two
        /// entries, and GetNumAnimals turns that into "2".
        /// </summary>
        private List<string> dogBreedsList = new List<string>();
        private bool haveWindMitForm;
        private string sprinklers;
        private string gatedCommunity;
        private bool claimsinLast3Years;
        private bool claimsInLast5Years;
        private string isDogOnTheViciousDogList;
        private string dateOfBirth;
        /// <summary>
        /// SetPackageFields sets both package flags from packageType, and at most one can be true
        /// because each compares the same upper-cased text with a different word. Several
        /// translation helpers read these flags to force package values, so SetPackageFields has to
        /// run before them.
        /// </summary>
        private bool minutemanPackage;
        private bool patriotPackage;
        /// <summary>
        /// CheckForErrors tests each page error's text against these fragments with Contains. A
        /// match is copied once into pqMessages and is not counted as an error, so it can never by
        /// itself cause a zero quote.
        /// </summary>
        private readonly List<string> carrierMessages = new List<string>()
        {
            "When you select a coverage package",
            "Please submit an approved and completed structural inspection to UW review at binding",
            "Four Point Inspection required at binding, please hit next to continue"
        }; // Mesages displayed on site that are carrier messages just for informational purposes.

        //Misc 
        private bool siteMaxed;

        //Page Visited Flags
        private bool HomePageVisited;
        /// <summary>
        /// Each visited flag, like HomePageVisited above, lets its page handler fill the form only
        /// on its first call. A later call for the same page skips to the waiting step, so a page
        /// shown again is not filled twice.
        /// </summary>
        private bool PolicyLookUpPageVisited;
        private bool MainRatingPageVisited;
        private bool CoverageSelectionPageVisited;
        private bool PremiumPageVisited;


        /// <summary>
        /// Passes everything except stagingEnv to the base constructor. The stored staging flag can
        /// later be overwritten by GetCreateSiteURL or by GetDefaults.
        /// </summary>
        public Site_PatriotSelect_Home(FormBelmeRo belmeRo, Client C, HO H, 
                                       bool HandsFree = false, TreeNodeClass TreeNode = null, 
                                       BrowserType BrowserType = BrowserType.Chrome, bool stagingEnv = false)
            : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
			this.stagingEnv = stagingEnv;
        }

		public override string CarrierName
        {
            get
            {
                return "Patriot Select";
            }
        }
        /// <summary>
        /// Returns a fixed identifier. GetCreateSiteURL passes it to
        /// QRFrontDoorClient.GetCarrierDefaults to fetch this carrier's defaults. A new Guid is
        /// built on each read, always with the same value.
        /// </summary>
        public override Guid Carrier_Id
        {
            get
            {
                return new Guid("8051633f-28aa-418e-9049-e8442549c0be");
            }
        }

		/// <summary>
		/// Chooses the login address. For agencies whose QR id matches the listed ids, carrier
		/// defaults are fetched once, which sets packageType and may turn on staging. For every
		/// other agency staging is forced off. In the shown code GetDefaults is the only method
		/// that assigns packageType, so for other agencies packageType stays null and no package
		/// flag is set during translation.
		/// </summary>
		protected override string GetCreateSiteURL()
		{
            if (CF.CheckQRIdMatch(QRGlobals.BelmeRoCompanyQRIDs) || CF.CheckQRIdMatch("QR400084373316"))
            {
                // The null check keeps the fetch to the first call. Later calls reuse
                // CarrierDefaults and do not run GetDefaults again, so a staging flag changed
                // afterwards is not reset from the defaults.
                if (CarrierDefaults == null)
                {
                    CarrierDefaults = QRFrontDoorClient.GetCarrierDefaults(CF.GetQuotingAgencyUserId(), this.Carrier_Id.ToString());
                    GetDefaults();
                }
            }
            else
			{
				// Forcing false here overrides a stagingEnv passed to the constructor, so only the
				// matching agencies can reach the staging site.
				stagingEnv = false; 
			}

			// When staging is on, the fixed staging login address is returned instead of the base
			// class address. ScanForPage reads the same flag to decide which host to attach to, so
			// both must agree for the run to find its pages.
			if(stagingEnv) return "https://uatpatriotselect.insursys.com/Home_Login.asp";

            return base.GetCreateSiteURL();
		}

		/// <summary>
		/// Translates the lead into site values, stores them in fields for the page handlers, and
		/// always returns true. The order matters. SetPackageFields must run before the Coverage C,
		/// loss assessment, ordinance, water backup and personal injury helpers, which read the
		/// package flags. coverageA must be set before Coverage B and C are derived from it. The
		/// raw deductible must reach GetWindRadioId before GetHurricaneDeductible replaces it.
		/// Several helpers append to pqMessages, so running this twice would repeat those messages.
		/// </summary>
		protected override bool CarrierSpecificTranslator()
		{
			dateOfBirth = client.DateOfBirth;
			// A missing birth date becomes "01/01/1970". GetMatureOwner can then always parse it,
			// and the birth date box on the coverage page is never left empty.
			if(string.IsNullOrEmpty(dateOfBirth)) dateOfBirth = "01/01/1970";

			SetPackageFields(packageType);

			// The package line is added both to the quote description and to the quote messages.
			// Since SetPackageFields lets at most one flag be true, at most one of these two
			// blocks runs.
			if(patriotPackage)
			{
				string packDesc = "Quoted with the Patriot Package";
				addDesc = addDesc + packDesc + ", ";
                pqMessages = pqMessages + packDesc + Environment.NewLine + Environment.NewLine;
            }

            if (minutemanPackage)
            {
                string packDesc = "Quoted with the Minuteman Package";
                addDesc = addDesc + packDesc + ", ";
                pqMessages = pqMessages + packDesc + Environment.NewLine + Environment.NewLine;
            }

            eDelivery = ho.EPolicy;

			//Get Hurricane Deductible
			if(ho.HasHurricaneDeductible)
				windHurrNamedDed = ho.HurricaneDeductible;
			else if (ho.HasWindHailDeductible)
				windHurrNamedDed = ho.WindHailDeductible;
			else
				windHurrNamedDed = ho.NamedStormDeductible;

            //Set Exclude Wind Radio Button Id Based Off Wind Ded
            excludeWindRadioButtonId = GetWindRadioId(windHurrNamedDed);

			//Main Rating Page Variables
			planID = "Homeowners HO3";
			policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);
			locCounty = GetCounty(ho.County);
			overWater = ho.underwriting.OverWater ? "1" : "2";

			//Coverage Selection Variables
			coverageA = GetMinimumCoverageA(CF.GetNumbersOnly(ho.CoverageA));
			// Coverage B and C are validated against the already raised and rounded coverageA, not
			// the lead's original amount. A lead below the minimum is therefore checked against
			// 250000.
			coverageB = GetCoverageBPct(ho.GetValidatedCoverageBPct(CF.GetNumbersOnly(this.coverageA)));
			coverageC = GetCoverageCPct(ho.GetValidatedCoverageCPct(CF.GetNumbersOnly(this.coverageA)));
			coverageE = GetCoverageE(ho.CoverageE);
			coverageF = GetCoverageF(ho.CoverageF);
			aopDeductible = GetAllOtherPerils(ho.AllOtherPerilsDeductible);
			// First normalization of the raw deductible. "Excluded" passes through unchanged. Any
			// other value becomes one of "$1,000", "2% of Coverage A", "5% of Coverage A" or "10%
			// of Coverage A", which is what the comparison below and the best-combination call
			// receive.
			windHurrNamedDed = GetHurricaneDeductible(windHurrNamedDed);
			if(windHurrNamedDed != "Excluded")
			{
			    // arr1 matches the four dollar outputs of GetAllOtherPerils. arr2 holds the single
			    // $1,000 hurricane amount plus the 2, 5 and 10 percent options of
			    // GetHurricaneDeductible. CF.GetBestAOPWindCombo picks a pair from these against
			    // coverageA and the current choices, and both parts go through the mapping helpers
			    // again so the stored captions match the site lists. For example, an Item2 of "2"
			    // becomes "2%" and then "2% of Coverage A".
			    double[] arr1 = { 500, 1000, 2500, 5000 };
			    double[] arr2 = { 1000, 2, 5, 10 };
			    Tuple<string, string> bestAOPWind = CF.GetBestAOPWindCombo(arr1, arr2, this.coverageA, aopDeductible, windHurrNamedDed);
			    // Item1 is a bare amount, so it is turned into a dollar string before
			    // GetAllOtherPerils. That helper only keeps "$500", "$1,000", "$2,500" and
			    // "$5,000", and sends any other text to "$500".
			    aopDeductible = GetAllOtherPerils(Service_PatriotSelect_Home.ConvertToDollarAmount(bestAOPWind.Item1));
				windHurrNamedDed = GetHurricaneDeductible(bestAOPWind.Item2);
			}
			openingProtection = GetOpenProtection(ho.OpeningProtection);
			roofCover = GetRoofCover(ho.RoofCovering);
			roofWallConnection = GetRoofWallConnection(ho.RoofWallConnection);
			roofDeckAttachment = GetRoofDeckAttachment(ho.RoofDeckAttachment);
			// The first argument is ignored. The result is "Enclosed" plus a logged message when a
			// wind mitigation form exists, and "" otherwise.
			internalPressureDesign = GetInternalPressureDesign("Enclosed", ho.HaveWindMitForm);
			secondaryWaterResistance = GetSecondaryWaterResistance(ho.SecondaryWaterResistance);
			windSpeed = GetWindDesign(ho.WindSpeedDesign);
			// Year built is converted to an integer because GetTerrain can choose between "C" and
			// "HVHZ" by whether the home was built before 2002.
			terrain = GetTerrain(ho.Terrain, CF.ConvertStringToInteger(ho.YearBuilt));
			// Has to follow the terrain line, since the debris region is "Yes" exactly when
			// terrain is "HVHZ" or "C".
			wbdr = GetWindBorneDebrisRegion(terrain);
			roofShape = GetRoofShape(ho.RoofShape);
			roofMaterial = GetRoofingMaterial(ho.RoofMaterial);
			// Both the construction type and the detailed wall construction are passed, because
			// mixed masonry-frame homes are classed by their masonry share rather than by
			// material.
			constructionType = GetWallConstruction(ho.ConstructionType, ho.Construction);
			foundation = GetFoundation(ho.FoundationType);
			occupancy = GetOwnerOrTenant(ho.UsageType);
			usageType = GetUsage(ho.UsageType);
			protectionClass = GetProtectionClass(ho.ProtectionClass);
			fireStationDistance = GetDistanceToFireDept(ho.FireStation);
			fireStation = "Unknown";
			milesToCoast = GetMilesToCoast(ho.MilesToCoast);
			elevationMaterial = GetElevationMaterial(ho.FoundationType, ho.Construction);
			// Gives "Yes" when fewer than five years have passed since the purchase date.
			// CoverageSelectionPage later turns a "Yes" back to "No" when no prior address was
			// found.
			livedInHouseForLessThan5Years = GetLivedAtAddressForLessThanFiveYears(ho.PurchaseDate);
			// The prior address fields are filled only when a previous address with a non-blank
			// street line comes back. Otherwise they stay null, which CoverageSelectionPage treats
			// as having no prior address.
			PreviousAddress previousAddress = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
			if(previousAddress != null && !string.IsNullOrWhiteSpace(previousAddress.Address))
			{
				this.priorAddress = previousAddress.Address;
				this.priorAddress2 = previousAddress.Address2;
				this.priorCity = previousAddress.City;
				// The state is upper-cased before it is stored, so it is typed into the prior
				// state box in capitals.
				this.priorState = previousAddress.State.ToUpper();
				this.priorZip = previousAddress.Zip;
            }

			stories = GetStories(ho.Stories);
			// Also sets screenEnclosureAndCarportLimitCoverage as a side effect. This call must
			// therefore come before CoverageSelectionPage reads that field for the limit list.
			screenEnclosureAndCarport = GetScreenedEnclosureAndCarport(ho.ScreenedEnclosureSquareFeet, ho.ScreenedCoverage);
			elevationHeight = GetElevationHeight(ho.FoundationType); 
			estimatedInsuranceScore = GetEstimatedInsuranceScore(client.AssumedCreditScore);
			// Uses dateOfBirth rather than client.DateOfBirth, so the default date covers clients
			// with no birth date and DateTime.Parse gets a value it can read.
			seniorDiscount = GetMatureOwner(dateOfBirth);
			carrierClaimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
			// A null or empty claim list gives "None", one claim gives "1", two give "2", and
			// three or more give "2+".
			priorLoss = GetPriorLossCount(carrierClaimsList);
			List<Claim> waterClaimList = GetWaterClaims(carrierClaimsList);
			// The year checks run only when the lead has at least one "Water Damage" claim.
			// Otherwise both water claim fields keep their "No" defaults.
			if(waterClaimList.Count > 0)
			{
				waterClaims3Yr = GetWaterClaims3Years(carrierClaimsList);
				waterClaims5Yr = GetWaterClaims5Years(carrierClaimsList);
			}
			animalLiability = ho.DogLiability;
			personalInjury = GetPersonalInjuryCoverage(ho.PersonalInjuryCoverage);
			sinkholeCoverage = GetSinkhole(ho.SinkholeCoverage);
			lossAssessmentCoverage = GetLossAssessment(ho.LossAssessment);
			ordinanceOrLaw = GetOrdinanceOrLaw(ho.AdditionalLawOrdinance);
			limitedFungiCoverage = GetFungiCoverage(ho.FungusMold);
			waterDamageExclusion = GetWaterDamageExclusion(ho.WaterDamageExclusion, ho.YearBuilt);
			waterBackUpAndSumpOverflow = GetWaterBackup(ho.WaterBackup);
			burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
			fireAlarm = GetSprinklers(ho.Sprinklers, ho.FireAlarm);
			securedCommunityDiscount = GetSecurity(ho.GatedCommunity);
			// These package notes are appended after the per-coverage package messages that the
			// helper calls above have already added to pqMessages.
			if (patriotPackage)
			{
				pqMessages = pqMessages + "The Patriot Package includes includes a Jewelery/Watch/Fur of $3,000." + Environment.NewLine;
			}
			if (minutemanPackage)
			{
				pqMessages = pqMessages + "The Minuteman Package includes a Jewelery/Watch/Fur of $5,000." + Environment.NewLine;
				pqMessages = pqMessages + "The Minuteman Package includes includes a Silverware/Goldware/Pewterware of $4,000." + Environment.NewLine;
				pqMessages = pqMessages + "The Minuteman Package always includes Special Personal Property Coverage." + Environment.NewLine;
			}
			increasedReplacementCostOnDwelling = GetIncreasedReplacementCostOnDwelling(ho.IncreaseReplacementCostOnDwelling);
            optionalPersonalPropertyReplacementCost = GetReplacementCostOnContent(ho.OptionalPersonalPropertyReplacementCost);

			//Driver Variables
			if (!string.IsNullOrWhiteSpace(ho.underwriting.DogBreeds)) dogBreedsList = ho.underwriting.DogBreeds.Split('*').ToList();
			guardDogs = GetGuardDog();
			dogsWithBiteHistory = "No";
			// The vicious dog answer comes from the underwriting ViciousDog flag, giving "Yes" or
			// "No".
			isDogOnTheViciousDogList = GetViciousDogs(ho.underwriting.ViciousDog);
			// The number of split breed entries stands for the number of dogs. Without dog
			// liability the result is "Select One" whatever the count.
			numDogs = GetNumAnimals(dogBreedsList.Count, ho.DogLiability);
            //Driver Variables

            return true;
		}

		/// <summary>
		/// Reads the carrier's applied coverages from the premium page into PQ, fills any gaps from
		/// the translated values, and formats the deductibles. The table is read only when the
		/// browser is Chrome. With any other browser, or if reading throws, the table step is
		/// skipped silently, and PQ keeps its earlier values plus the fallbacks below.
		/// </summary>
		protected override void GetCurrentCoverages()
		{
			try
			{
				AutomateChrome Chrome = this.browser as AutomateChrome;
				if (Chrome != null)
				{
					// Only the first table with class coverageTable is read. If none exists,
					// nothing is read and only the fallbacks after the try block fill PQ.
					ReadOnlyCollection<IWebElement> coverageTableReadOnly = Chrome._driver.FindElements(By.XPath("//table[@class=\"coverageTable\"]"));
					if (coverageTableReadOnly.Count > 0)
					{
						//Coverage
						//Get coverage table
						IWebElement covTable = coverageTableReadOnly[0];
						ReadOnlyCollection<IWebElement> rows = covTable.FindElements(By.XPath(".//tr"));
						//From each row that is relatively complete get the valudes for each cell, then set them as needed
						foreach (IWebElement row in rows)
						{
							ReadOnlyCollection<IWebElement> cells = row.FindElements(By.XPath(".//td"));
							// A row must have at least a label and a value cell. The deductible,
							// ordinance and hurricane rows also read a third cell; a two-cell row
							// reads it as empty.
							if (cells.Count < 2) continue;//This row doesn't have what we need, see the next row.

							//We can be reasonably assured that this row might have something of use to us
							string cell1Txt = cells[0].Text.Trim();
							string cell2Txt = cells[1].Text;
							string cell3Txt = cells.Count > 2 ? cells[2].Text : "";

							//Get Applicable Coverages
							if (cell1Txt.Contains("Coverage A"))
							{
								// Coverage A has no emptiness guard, so a later row whose label
								// contains "Coverage A" overwrites an earlier one.
								this.PQ.CoverageA = CF.GetNumbersOnly(cell2Txt);
								Chrome.HighlightElement(cells[1]);
							}
							else if (string.IsNullOrWhiteSpace(PQ.CoverageB) && (cell1Txt == "Increase Other Structures To" || cell1Txt.Contains("Coverage B") ||
								cell1Txt == "Other Structures Included"))
							{
								// For Coverage B through F, the emptiness guard in each condition
								// means the first matching row wins. Later rows with the same
								// labels fall through to the deductible and ordinance branches
								// below.
								this.PQ.CoverageB = CF.GetNumbersOnly(cell2Txt);
								Chrome.HighlightElement(cells[1]);
							}
							else if (string.IsNullOrWhiteSpace(PQ.CoverageC) && (cell1Txt == "Contents" || cell1Txt.Contains("Coverage C") ||
								cell1Txt == "Increase Personal Property"))
							{
								this.PQ.CoverageC = CF.GetNumbersOnly(cell2Txt);
								Chrome.HighlightElement(cells[1]);
							}
							else if (string.IsNullOrWhiteSpace(PQ.CoverageD) && (cell1Txt == "Loss Of Use" || cell1Txt.Contains("Coverage D")))
							{
								this.PQ.CoverageD = CF.GetNumbersOnly(cell2Txt);
								Chrome.HighlightElement(cells[1]);
							}
							else if (string.IsNullOrWhiteSpace(PQ.CoverageE) && (cell1Txt == "Liability Included" || cell1Txt == "Increase Liability To" ||
								cell1Txt == "Increase Liability" || cell1Txt.Contains("Coverage E") || cell1Txt.Contains("Coverage L")))
							{
								this.PQ.CoverageE = CF.GetNumbersOnly(cell2Txt);
								Chrome.HighlightElement(cells[1]);
							}
							else if (string.IsNullOrWhiteSpace(PQ.CoverageF) && (cell1Txt.Contains("Coverage F") || cell1Txt.Contains("Coverage M") ||
								cell1Txt == "Medical Payments Included" || cell1Txt == "Increase Medical To" || cell1Txt == "Increase Medical Payments"))
							{
								this.PQ.CoverageF = CF.GetNumbersOnly(cell2Txt);
								Chrome.HighlightElement(cells[1]);
							}
							else if (cell1Txt == "Increase Deductibles (NHR / HUR)" || cell1Txt == "Deductibles NHR/HUR" || cell1Txt == "AOP/Hurricane Deductibles" || cell1Txt == "Increase Deductibles (NHR/HUR)")
							{
								// The combined row holds both deductibles in its third cell,
								// separated by '/'. For example, "$1,000 / 2%" splits into "$1,000
								// " for the AOP deductible and " 2%" for the hurricane deductible,
								// and each part then goes through CF.GetNumbersOnly. A cell
								// without a slash sets neither value, so the fallbacks below
								// apply.
								string[] aopAndHurr = cells[2].Text.Trim().Split('/');//Split to get AOP and HUR Deductibles on its own
								if (aopAndHurr.Length >= 2)
								{
									this.PQ.AllOtherPerils = CF.GetNumbersOnly(aopAndHurr[0]);
									this.PQ.HurricaneDeductible = CF.GetNumbersOnly(aopAndHurr[1]).Trim();
								}
								Chrome.HighlightElement(cells[2]);
							}
							else if (string.IsNullOrWhiteSpace(PQ.HurricaneDeductible) && cell1Txt == "Increase Deductibles HUR")
							{
								// A hurricane-only row can hold either a dollar amount or another
								// form. Only a result containing '$' is reduced by
								// CF.GetNumbersOnly, and anything else is kept as ParseWindDed
								// returned it.
								string hurrdeduc = Service_PatriotSelect_Home.ParseWindDed(cell3Txt);
								if (hurrdeduc.Contains('$'))
									this.PQ.HurricaneDeductible = CF.GetNumbersOnly(hurrdeduc);
								else
									this.PQ.HurricaneDeductible = hurrdeduc;
								Chrome.HighlightElement(cells[2]);
							}
							else if (string.IsNullOrWhiteSpace(PQ.AllOtherPerils) && cell1Txt == "Increase Deductibles NHR")
							{
								this.PQ.AllOtherPerils = CF.GetNumbersOnly(cell3Txt);
								Chrome.HighlightElement(cells[2]);
							}
							else if (cell1Txt == "Ordinance or Law" || cell1Txt == "Ordinance or Law Coverage") {
								// The ordinance cell is split on '%', and with three or more
								// pieces the third piece is used. For "10%/25%/50%" the pieces are
								// "10", "/25", "/50" and "", so "/50" is reduced and given back
								// its percent sign. A single value such as "25%" splits into two
								// pieces, so the whole cell is reduced instead.
								var alarmVals = cell3Txt.Split('%');
								if (alarmVals.Length > 2) this.PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(alarmVals[2]) + "%";
								else this.PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(cell3Txt) + "%";
								Chrome.HighlightElement(cells[2]);
							}
							else if (cell1Txt == "Replacement Cost on Contents" || cell1Txt == "Personal Property Replacement Cost") {
								// Finding either replacement cost label is enough to set the flag.
								// The cell's value is not read.
								PQ.OptionalPersonalPropertyReplacementCost = true;
							}
						}
					}
				}
			}
			catch { }

			// Gaps left by the table are filled from the translated values. PQ therefore always
			// carries the deductibles and ordinance chosen for the site, even when the table could
			// not be read.
			if (string.IsNullOrWhiteSpace(PQ.HurricaneDeductible)) PQ.HurricaneDeductible = windHurrNamedDed;
			if (string.IsNullOrWhiteSpace(PQ.AllOtherPerils)) PQ.AllOtherPerils = aopDeductible;
			if (string.IsNullOrWhiteSpace(PQ.AdditionalLawOrdinance)) PQ.AdditionalLawOrdinance = ordinanceOrLaw;
			
			// The effective date is taken from the page header rather than from
			// policyEffectiveDate, so a date changed by the carrier is reported as the site shows
			// it.
			PQ.EffectiveDate = CF.AddLeadingZerosToDate(browser.SpanByIdGetText("ctl00_phContent_HeaderHistory_lblInceptiondate"));//grab effective date of policy
			//Get Wind Mit Values
			PQ.HaveWindMit = ho.HaveWindMitForm;
			// A lead whose hurricane deductible is "Excluded" overrides whatever the table
			// reported, so an excluded deductible is never shown as an amount.
			if (ho.HurricaneDeductible == "Excluded") PQ.HurricaneDeductible = "Excluded";
			//Carrier Applied Values - End
			//Need to properly prefix coverages from this point on
			PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
			// Both deductibles go through DeductibleFormatter last, after the fallbacks. The same
			// formatting therefore applies whichever source supplied the value.
			PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
		}

		/// <summary>
		/// Reads two named defaults. A missing "PatriotPackages" entry leaves packageType null. A
		/// missing or non-boolean "PatriotSelectUAT" entry makes bool.TryParse write false into
		/// stagingEnv, so staging is on only when that default parses as true.
		/// </summary>
		protected override void GetDefaults()
		{
			packageType = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "PatriotPackages")?.DefaultValue;
			bool.TryParse(CarrierDefaults.FirstOrDefault(x => x.DefaultName == "PatriotSelectUAT")?.DefaultValue, out stagingEnv);
		}

		/// <summary>
		/// Opens a policy by id. It clicks whichever of the two menu buttons is present, types the
		/// id, and clicks whichever search button exists. Any helper call that reports "NoPage"
		/// ends the method at once and skips the remaining steps. If neither search button exists,
		/// the method still waits for the page to finish loading.
		/// </summary>
		protected override void OpenPolicy(String PolicyID)
		{
			if (browser.ButtonByNameExists("btnPolicyAdministration"))
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Policy Administration", LogFileName);
                if (browser.ButtonByNameClick("btnPolicyAdministration",
                    new string[] { "NoRegEx", "Highlight" }) == "NoPage") return;
            }
			else if (browser.ButtonByNameExists("btnRating"))
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Rating", LogFileName);
                if (browser.ButtonByNameClick("btnRating",
                    new string[]
                    {
						"NoRegEx",
						"Highlight"
                    }) 
                    == "NoPage") return;
            }
			else
			{
				//Do nothing, btnPolicyAdministration and btnRating probably on the page already.
			}

			//Timing Issue Work Around
			CF.WaitUsingTicks(1);
            browser.WaitForComplete(); //Implicitly waits for page to load
            infoBox.Update(browser.SafehWnd(), "Setting Policy Id", LogFileName);
            if (browser.TextBoxByIdSetValue("phContent_txtPolicyId", PolicyID,
                new string[] { "Highlight" })
                == "NoPage") return;

			// Two button ids are tried in turn, the short one first. The same options are passed
			// to both clicks, and the tick and load wait after the if chain run in every case.
			if (browser.ButtonByIdExists("btnSubmit"))
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                if (browser.ButtonByIdClick("btnSubmit",
                     new string[] {
                    "NoRegEx",
                    "NoWait",
                    "Highlight"
                     })
                    == "NoPage") return;
            }
			else if (browser.ButtonByIdExists("ctl00_phContent_btnSubmit"))
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName);
                if (browser.ButtonByIdClick("ctl00_phContent_btnSubmit",
                    new string[]
                    {
						"NoRegEx",
						"NoWait",
						"Highlight"
                    }) 
                    == "NoPage") return;
            }
			else
			{
				//Errors will be handled elsewhere
			}

            CF.WaitUsingTicks(1);//Timing Issue Work Around
            browser.WaitForComplete();
		}

		/// <summary>
		/// Picks the handler to run next by inspecting the attached browser, or returns null when
		/// no known page is showing. The checks are ordered: login box, home menu buttons, coverage
		/// list, then the main rating, expired password, premium and save page markers. A page
		/// showing several markers is handled by the earliest match. It also sets pageFound, and
		/// clears firstRun once a page or a new site is found.
		/// </summary>
		protected override WebSiteCarrier.PageCallback ScanForPage()
		{
			pageFound = false;

			// The host to attach to follows the same staging flag that GetCreateSiteURL used to
			// choose the login address.
			if(stagingEnv)
			{
				browser.AttachToPageByURL("uatpatriotselect.insursys.com", AttachToPageTimeoutLength);
			}
			else
			{
                browser.AttachToPageByURL("patriotselect.insursys.com", AttachToPageTimeoutLength);
            }

			// On the first scan an already open site is handled before anything else. A hands-free
			// run logs out and closes it. A user run is asked whether to keep it. Closing here
			// makes the browser check below return CreateSite.
			if (firstRun && browser.Exists)
			{
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName);
                    browser.LinkByTextClick("Logout");
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    //See if we are updating to avoid error
                    Form form = new Form { TopMost = true }; // Workaround to set the pop up window to the top in case the belmero form loses focus
                    // Answering No logs out and closes the window, so the next check starts a new
                    // site. Answering Yes keeps the session, and the scan goes on with the page
                    // already open.
                    if (MessageBox.Show(
                        form,
                        "BelmeRo has detected that you already have " + this.CarrierName + " open." + Environment.NewLine + Environment.NewLine +
                            "If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine +
                            "(No will close window and start a new session)",
                        this.CarrierName+" Already Open",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                    {
						infoBox.Update(browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
						browser.LinkByTextClick("Logout");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                }
			}

			// With no browser, only the first scan asks for a new site by returning CreateSite.
			// Any later scan returns null and leaves pageFound false.
			if(!browser.Exists)
			{
				if(firstRun)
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
				// siteMaxed makes the maximize and bring-to-front attempt happen once per run. Any
				// failure in it is ignored.
				if (!siteMaxed)
				{
					siteMaxed = true;
					try
					{
						browser.Maximize();
						browser.BringToFront();
					}
					catch { }
				}
				pageFound = true;
				firstRun = false;

                // The browser DNS error page address is checked before any element search, since
                // such a page has none of the markers below.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                    return DNSErrorPage;

                // A user id box means the login page, whatever else the page shows.
                if (browser.TextBoxByNameExists("txtUID"))
				{
					return LoginPage;
				}
				else
				{
                    // Need to confirm user is logged out, or moved onto main page
                    if (!LoginVisited) 
                    {
                        // When no login page has been seen yet and the run is hands-free, the
                        // driver clicks Logout to force a fresh login. If the user id box is not
                        // there one tick later, the session cannot be confirmed. A zero quote is
                        // then made, the browser is closed and null is returned.
                        if (handsFree)
                        {
                            // Selenium Specific Code
                            browser.ButtonByValueClick("Logout");
                            CF.WaitUsingTicks(1);
                            if (!browser.TextBoxByNameExists("txtUID"))
                            {
                                CreateZeroQuote("Carrier did not prompt to log in." + "Unable to log out or verify current session before quoting.");
                                browser.Close();
                                return null;
                            }
                        }
                    }

                    // Either menu button marks the home page. Any later page is recognized by the
                    // checks that follow.
                    if (browser.ButtonByNameExists("btnPolicyAdministration") || browser.ButtonByNameExists("btnRating"))
					{
                        //All that matters here is moving past this page, verification code will be handled elsewhere.
                        return HomePage;
					}
					else if (browser.SelectListByIdExists("03", new[] { "UseRegEx" }))
					{
						// The coverage selection page is recognized by a select list found with id
						// "03" under the UseRegEx option. CoverageSelectionPage fills
						// ctl00_phContent_03 with Coverage B.
						return CoverageSelectionPage;
					}
					else
					{
						// Before the remaining checks, a Chrome session clicks the first input
						// whose id is ctl00_phContent_btnInsert and stops looking. The inputs are
						// fetched again for each index instead of being kept in one list.
						if(this.browser is AutomateChrome)
						{
                            //https://stackoverflow.com/questions/30400390/how-to-find-element-by-attribute-value
                            AutomateChrome Chrome = this.browser as AutomateChrome;

							if (Chrome._driver.FindElements(By.TagName("input")).Count > 0)
							{

								int inputsCount = Chrome._driver.FindElements(By.TagName("input")).Count;
								for (int i = 0; i < inputsCount; i++)
								{

									if (Chrome._driver.FindElements(By.TagName("input"))[i].GetAttribute("id").Equals("ctl00_phContent_btnInsert"))
									{
                                        Chrome.HighlightElement(Chrome._driver.FindElements(By.TagName("input"))[i]);
                                        Chrome._driver.FindElements(By.TagName("input"))[i].Click();
                                        break;
									}
								}
								
							}
						}

						// The main rating page is found by its title text. After that, the order
						// of the expired password, premium and save checks decides which marker
						// wins.
						if (browser.SpanByTextExists("Main Rating - Page 1"))
                        {
							return MainRatingPage;
                        }
						else if (browser.TextBoxByNameExists("txt", new[] {"NoRegEx"}))
						{
							// A text box named "txt", matched with the NoRegEx option, marks the
							// expired password page.
							return PasswordExpiredPage;
						}
						else if (browser.LinkByIdExists("ctl00_phContent_QuotePrint"))
						{
							return PremiumPage;
						}
						else if (browser.SpanByIdExists("ctl00_phContent_lblProcessingPageTitle"))
						{
							return SavePage;
						}
						else
						{
							return null;
						}
					}
				}
			}
		}

		#region Site Pages
		/// <summary>
		/// Handles the login page. The first visit types the stored credentials. The method then
		/// loops until the user id box is gone or the user skips or cancels. Each pass looks for
		/// the incorrect credential message and for an email confirmation box. It always returns
		/// "", except for "Closed Unexpectedly" when the continue button reports "NoPage".
		/// </summary>
		protected override string LoginPage()
		{
			infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);

			if(!LoginVisited)
			{
				LoginVisited = true;

				FillLogin();
			}

			// The flag is local, so within one call the credentials are refreshed and typed again
			// at most once. A later call to LoginPage can try again.
			bool incorrectCredentialsPopUp = false;
			while (browser.TextBoxByNameExists("txtUID") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
                CF.WaitUsingTicks(1);
                #region Page SubIssues
                //Invalid Login Credentials Sub Issue
                try
                {
                    string accountLocked = "";
                    AutomateChrome Chrome = this.browser as AutomateChrome;
                    if (Chrome != null)
                    {
                        // The message is read from a fixed path in the wait table. When nothing is
                        // found, indexing the empty result throws, and the surrounding catch makes
                        // that pass act as if no message was shown.
                        ReadOnlyCollection<IWebElement> acctLocked = Chrome._driver.FindElements(By.XPath("//*[@id=\"waitTable\"]/center/table/tbody/tr[2]/td/table/tbody/tr[2]/td/center/b"));
                        accountLocked = acctLocked[0].Text;
                    }

                    if (!string.IsNullOrWhiteSpace(accountLocked) && accountLocked.Contains("User ID or password is incorrect"))
                    {
                        // In hands-free mode a bad login ends the run: a zero quote is made,
                        // result becomes "Invalid Logins", valid becomes false, and the window is
                        // closed.
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName);
                            CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                            this.result = "Invalid Logins";
                            this.valid = false;
                            browser.Close();
                        }
						else
						{
                            if (!incorrectCredentialsPopUp)
                            {
                                incorrectCredentialsPopUp = true;

                                infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                                //Try to update the creds
                                var tempCLI = CLI;

                                //Login Credentials
                                LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper(), false, "");
                                // LoginCheck may update the saved credentials, and
                                // GetQuotingLogins loads them into CLI. The username and password
                                // held in tempCLI from before the check are compared with the new
                                // ones. The form is typed again only if either changed, so an
                                // unchanged pair is not submitted again.
                                GetQuotingLogins();

                                bool updatedCLI = false;
                                if (tempCLI.Username != CLI.Username || tempCLI.Password != CLI.Password)
                                    updatedCLI = true;

                                if (updatedCLI)
                                    FillLogin();

                                CF.WaitUsingTicks(1);
                            }
						}
                    }
                } catch { };

                //Try to put something in here so that it stops the fun flicker restart (click button, click submit, press F5)
                if (browser.TextBoxByIdExists("txtEmail"))
                {
                    // When an email box appears during login, a hands-free run presses the login
                    // button to continue. A user run is asked to confirm the email and continue by
                    // hand.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        if (browser.ButtonByNameClick("btnLogin") == "NoPage") return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Confirm Email and Clicked Continue", LogFileName, true);
                    }
                }

                #endregion

            }

			//Page should lock while this is being done. just update and return
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			// Page handlers return "" once their waiting ends, and "Closed Unexpectedly" when a
			// browser helper reports "NoPage" during a fill.
			return "";
		}

		/// <summary>
		/// Types CLI.Username and CLI.Password and presses the login button. It stops early if
		/// either box reports "NoPage", and ignores a "NoPage" from the button click.
		/// </summary>
		protected override void FillLogin()
		{
			//Login check will set the CLI once confirmed
			infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
            if (browser.TextBoxByNameSetValue("txtUID", CLI.Username) == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
            // Only the password box gets the "Password" option.
            if (browser.TextBoxByNameSetValue("txtPWD", CLI.Password,
                new string[] { "Password" })
                == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName);
            if (browser.ButtonByNameClick("btnLogin") == "NoPage") 
			{
				//If page isn't found, just do nothing, error will be found elsewhere.
			}
		}

		/// <summary>
		/// Handles an expired password. A hands-free run gives up with a zero quote, closes the
		/// window, sets valid to false and sets result to "Password Expired". A user run is told to
		/// enter a new password. Both then wait while a box named "Password" is present, or until
		/// the user skips or cancels.
		/// </summary>
		private string PasswordExpiredPage()
		{
			infoBox.Update(browser.SafehWnd(), "Password Expired....", LogFileName);

			if (handsFree)
			{
				CreateZeroQuote("Password Expired. Unable to proceed with quote.");
				browser.Close();
				this.valid = false;
				this.result = "Password Expired";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Enter new password to continue quote, or close site to continue....", LogFileName, true);
			}

			while (browser.TextBoxByNameExists("Password", new[] { "NoRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
				CF.WaitUsingTicks(1);

			//Page should lock while this is being done. just update and return
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// On the first visit, clicks whichever of the two menu buttons is present, preferring the
		/// administration button. It then waits until neither button is on the page. A later call
		/// for the same page only waits.
		/// </summary>
		private string HomePage()
		{
			infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            if (!HomePageVisited)
            {
                HomePageVisited = true;

				if (browser.ButtonByNameExists("btnPolicyAdministration"))
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Policy Administration", LogFileName);
					if (browser.ButtonByNameClick("btnPolicyAdministration") == "NoPage") return "Closed Unexpectedly";
				}
				else if (browser.ButtonByNameExists("btnRating"))
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Rating", LogFileName);
					if (browser.ButtonByNameClick("btnRating") == "NoPage") return "Closed Unexpectedly";
				}
				else
				{
					//Do nothing, btnPolicyAdministration and btnRating probably on the page already.
				}
			}

			//Page should lock while this is being done. just update and return
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			// The wait also ends when QRGlobals.NextSite or CancelQuoting is set, so skipping or
			// cancelling never leaves the driver stuck on this page.
			while ((browser.ButtonByNameExists("btnPolicyAdministration", new string[] { "NoRegEx" }) || browser.ButtonByNameExists("btnRating")) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
				CF.WaitUsingTicks(1);
			return "";
		}


        private string PolicyLookUpPage()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Lookup Page", LogFileName);

            if (!PolicyLookUpPageVisited)
            {
                PolicyLookUpPageVisited = true;
				//Create New Quote
				if (!browser.ButtonByIdExists("btnInsert"))
				{
					infoBox.Update(browser.SafehWnd(), "Clicked New Quote", LogFileName);
					if(this.browser is AutomateChrome)
					{
						//5/27/2024 - Added because site has been crapping out on trying to click New Quote. And the max of trying two times seems to not be working, no error and goes back to the previous page.
						//https://sqa.stackexchange.com/questions/40638/how-to-find-an-element-in-c-sharp-driver-that-doesnt-have-the-attribute-id
						AutomateChrome Chrome = this.browser as AutomateChrome;
                        Chrome._driver.FindElement(By.Id("btnInsert")).Click();
                    }
				}
				else
				{
					//Errors will be handled elsewhere
					string errorMessage = "New Quote Button is Disabled.  Login Credentials don't have access to create a new Quote.";
                    infoBox.Update(browser.SafehWnd(), errorMessage, LogFileName, !handsFree);
					if(handsFree)
					{
                        CreateZeroQuote(errorMessage);
                        this.valid = false;
                        browser.Close();
						return "";
                    }
					else
					{
                        CreateZeroQuote(errorMessage);
                        infoBox.Update(browser.SafehWnd(), "Close Patriot Select to continue with next quote", LogFileName, true);
                    }
                }
			}

			while (browser.ButtonByIdExists("btnInsert", new[] { "NoRegEx" }) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                CF.WaitUsingTicks(1);
			//Page should lock while this is being done. just update and return
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the first rating page once: the wind radio button, plan, county, zip, insured
        /// name, address, city, effective date, square feet, year built and the over-water
        /// question, each only when its control exists. It then clicks Next in hands-free mode or
        /// hands over to the user, and loops while the page stays to handle address validation and
        /// page errors.
        /// </summary>
        private string MainRatingPage()
        {
            if (!MainRatingPageVisited)
            {
                infoBox.Update(browser.SafehWnd(), "Main Rating Page", LogFileName);
                MainRatingPageVisited = true;

                browser.WaitForComplete();
                CF.WaitUsingTicks(1); //Timing Issue Work Around
                //Click Exclude/Include Wind Option
                infoBox.Update(browser.SafehWnd(), "Clicked Exclude/Include Wind Option", LogFileName);
                // The wind choice is set before the other fields. Its radio id was chosen from the
                // lead's raw deductible during translation.
                if (browser.RadioButtonByIdClick(excludeWindRadioButtonId) == "NoPage") return "Closed Unexpectedly";
                

				if (!string.IsNullOrWhiteSpace(planID))
				{
                    infoBox.Update(browser.SafehWnd(), "Setting Plan ID", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_PlanID", planID,
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }


                if (browser.SelectListByIdExists("ctl00_phContent_LocCounty"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_LocCounty", locCounty,
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("ctl00_phContent_LocZipCode"))
				{
                    infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_LocZipCode", ho.Zip, new string[]
                        {
							"Highlight",
							"ClickAtEnd"
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }
                //Insured Name
                if (browser.TextBoxByIdExists("ctl00_phContent_bioFirstName"))
				{
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioFirstName", client.NameFirst,
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }
                    
                
                if (browser.TextBoxByIdExists("ctl00_phContent_bioLastName"))
				{
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioLastName", client.NameLast,
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }
				
				// A blank middle name skips the box. Otherwise only the first character is typed,
				// so "Anne" gives "A".
				if (!string.IsNullOrWhiteSpace(client.NameMiddle) && browser.TextBoxByIdExists("ctl00_phContent_bioMiddleInit"))
				{
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_bioMiddleInit", client.NameMiddle.Substring(0, 1),
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }
                    
                if (browser.TextBoxByIdExists("ctl00_phContent_LocAddress"))
				{
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_LocAddress", ho.Address,
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }
                //Enter Loc City, its disabled so SetValue won't work
				//only attempt to set city if its not disabled
				if(browser.TextBoxByIdExists("ctl00_phContent_LocCity") && !browser.TextBoxByIdIsDisabled("ctl00_phContent_LocCity"))
				{
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_LocCity", ho.City,
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }
				
                // The date is typed only when the box shows something else, using the "Change" and
                // "UseJavaScript" options, so a date that is already correct is left as it is.
                if (browser.TextBoxByIdGetValue("ctl00_phContent_EffectiveDate_EffectiveDate") != policyEffectiveDate)
				{
                    infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_EffectiveDate_EffectiveDate", policyEffectiveDate,
                        new string[]
                        {
							"Highlight",
							"Change",
							"UseJavaScript"
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }
                    
                if (browser.TextBoxByIdExists("ctl00_phContent_SquareFeet"))
				{
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_SquareFeet", ho.SquareFeet,
                        new string[]
                        {
							"Highlight",
							"Change"
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }
                    
                
                if (browser.TextBoxByIdExists("ctl00_phContent_YearBuilt"))
				{
                    infoBox.Update(browser.SafehWnd(), "Setting Year Home Built", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_YearBuilt", ho.YearBuilt,
                        new string[]
                        {
							"Highlight",
							"Change"
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }
					
				if (browser.SelectListByIdExists("ctl00_phContent_LocatedOpenWater"))
				{
                    infoBox.Update(browser.SafehWnd(), "Setting Is the home located entirely or partially over water, or on a barrier island?", LogFileName);
                    // The over-water list is set by option value, which is why overWater holds "1"
                    // or "2" rather than caption text.
                    if (browser.SelectListByIdSetByValue("ctl00_phContent_LocatedOpenWater", this.overWater,
                        new string[]
                        {
                            "Highlight",
                            "Change"
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }
			}

            //Click Next
            if (handsFree)
			{
                infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                if (browser.ButtonByIdClick("ctl00_phContent_btnNext",
                    new string[] { "NoRegEx" })
                    == "NoPage") return "Closed Unexpectedly";
            }
            else
			{
                infoBox.Update(browser.SafehWnd(), "Main Rating page complete. Verify Entries and Click Next", LogFileName, true);
            }


            #region Page SubIssues
            //Address Validation Page SubIssue
            while (browser.TextBoxByIdExists("bioFirstName", new[] { "UseRegEx" }) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
                // Each pass waits a tick, then lets CheckForErrors look for a page error list with
                // a three second wait. In hands-free mode that check can end the run with a zero
                // quote and close the browser.
                CF.WaitUsingTicks(1);
				CheckForErrors(3, false);
                // A suggested address is accepted by clicking the update button.
                if (browser.DivByIdExists("wucAddressValidator_SuggestedAddressPanel", new[] { "UseRegEx" }))
                    browser.ButtonByIdClick("wucAddressValidator_btnUpdateAddress");

				// When no address match is found, a hands-free run records a message and overrides
				// with the entered address. A user run waits until the address box is no longer
				// visible.
				if (browser.DivByIdExists("wucAddressValidator_NoHitAddressPanel", new[] { "UseRegEx" }))
                {
					if (handsFree)
					{
						pqMessages = pqMessages + "Address could not be validated" + Environment.NewLine;
						browser.ButtonByIdClick("wucAddressValidator_btnOverride");
					}
					else
					{
                        infoBox.Update(browser.SafehWnd(), "Address could not be validated. Fix address or click 'Use my entered address'", LogFileName, true);

                        while(browser.TextBoxByIdIsVisible("LocAddress", new [] {"UseRegEx"})) 
							CF.WaitUsingTicks(1);
					}
				}

                // In hands-free mode Next is clicked again on every pass, so the page keeps being
                // submitted until it is left.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                    if (browser.ButtonByIdClick("ctl00_phContent_btnNext",
                        new string[] { "NoRegEx" })
                        == "NoPage") return "Closed Unexpectedly";
                }
            }
			#endregion

			//Page should lock while this is being done. just update and return
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Fills the coverage selection page once with the translated values, then clicks Next in
		/// hands-free mode or hands over to the user. It loops while the email confirmation box
		/// remains. Each control is set only when it exists, and each checkbox is ticked only when
		/// unchecked, so a box the site already set is left alone. Any "NoPage" result returns
		/// "Closed Unexpectedly" and leaves the remaining fields unfilled.
		/// </summary>
		private string CoverageSelectionPage()
		{
			if (!CoverageSelectionPageVisited)
			{
				infoBox.Update(browser.SafehWnd(), "Coverage Selection Page", LogFileName);

				CoverageSelectionPageVisited = true;

                string tempValue = string.Empty;


                
                if (browser.TextBoxByIdExists("ctl00_phContent_DwellingCvg"))
                {
                    tempValue = browser.TextBoxByIdGetValue("ctl00_phContent_DwellingCvg");
                    // "$0" means the site has not filled the field yet, so Coverage A is entered.
                    // A disabled field holding a different amount means the carrier set Coverage
                    // A, so it is noted rather than overwritten.
                    if (tempValue != coverageA)
                    {
                        if (tempValue != "$0" && browser.TextBoxByIdIsDisabled("ctl00_phContent_DwellingCvg"))
                        {
                            pqMessages = pqMessages + "Coverage A was adjusted from " + coverageA + " to " + tempValue + " by the Carrier\n\r";
                        }else
                        {
						    if (tempValue != coverageA)
						    {
							    infoBox.Update(browser.SafehWnd(), "Entered Coverage A", LogFileName);
							    if (browser.TextBoxByIdSetValue("ctl00_phContent_DwellingCvg", coverageA,
								    new string[] { "Highlight" })
								    == "NoPage") return "Closed Unexpectedly";
						    }
                        }
				    }
			    }


				// Coverage B through F and both deductibles are chosen by visible text. The
				// translated captions, such as "2% of Coverage A" and "$1,000", therefore have to
				// match the site's list text exactly.
				if (browser.SelectListByIdExists("ctl00_phContent_03"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Coverage B", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_03", coverageB,
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }


                if (browser.SelectListByIdExists("ctl00_phContent_04"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Coverage C", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_04", coverageC,
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }


                if (browser.SelectListByIdExists("ctl00_phContent_06B"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Coverage E", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_06B", coverageE,
                        new string[] { "Highlight" })
                         == "NoPage") return "Closed Unexpectedly";
                }


                if (browser.SelectListByIdExists("ctl00_phContent_08B"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Coverage F", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_08B", coverageF,
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_44H"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected AOP Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_44H", aopDeductible,
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_44W"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Hurricane Deductible", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_44W", windHurrNamedDed,
                        new string[] { "Highlight" })
                        == "NoPage") return "Closed Unexpectedly";
                }

				// Several of the wind mitigation values from here on can be "" when the lead's
				// answer is unknown or has no mapping.
				if (browser.SelectListByIdExists("ctl00_phContent_RTStandardOpenProtectionID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Opening Protection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardOpenProtectionID", openingProtection,
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_RTStandardRoofCoverID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Roof Covering", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofCoverID", roofCover,
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }
					
				if (browser.SelectListByIdExists("ctl00_phContent_RTStandardRoofDeckAttachmentID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Roof Deck Attachment", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofDeckAttachmentID", roofDeckAttachment,
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_RTStandardRoofWallConnectionID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Roof Wall Connection", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofWallConnectionID", roofWallConnection,
                        new string[]
                        {
                            "Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_RTStandardRoofShapeID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Roof Shape", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardRoofShapeID", roofShape,
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_RoofingMaterial"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Roof Material", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RoofingMaterial", roofMaterial,
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_RTStandardFBCWindDesignID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Wind Speed Design", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardFBCWindDesignID", windSpeed,
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_RTStandardIntPressureDesignID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Internal Pressure Design", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardIntPressureDesignID", internalPressureDesign,
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_RTStandardSecondaryWaterResID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Secondary Water Resistance", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardSecondaryWaterResID", secondaryWaterResistance,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_RTStandardTerrainID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Terrain", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardTerrainID", terrain,
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_RTStandardWindBorneDebrisRegionID"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Wind Borne Debris Region", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_RTStandardWindBorneDebrisRegionID", wbdr,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				// The roof update year is typed straight from the lead, with the "UseRegEx" option
				// and no highlighting.
				if (browser.TextBoxByIdExists("ctl00_phContent_lbl_RenovRoofingDate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Entered Roof Update Year", LogFileName);
					if (browser.TextBoxByIdSetValue("ctl00_phContent_lbl_RenovRoofingDate", ho.UpdateRoofYear,
                        new string[]
                        {
							"UseRegEx",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.TextBoxByIdExists("ctl00_phContent_SquareFeet"))
                {
                    infoBox.Update(browser.SafehWnd(), "Entered Square Feet", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_SquareFeet", ho.SquareFeet,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_12"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Construction Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_12", constructionType,
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_Custom_Foundation"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Foundation", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_Custom_Foundation", foundation,
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_phContent_Custom_HomeUsage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Occupancy", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_Custom_HomeUsage", occupancy,
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_phContent_53B"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Usage Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_53B", usageType,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

                // If the carrier has locked the list and it shows a different class, that class is
                // noted in pqMessages and left as it is. Otherwise the translated class is
                // selected, including on a locked list that already shows the same class.
                if (browser.SelectListByIdExists("ctl00_phContent_02A"))
                {
					string protectionClassOnSite = browser.SelectListByIdGetSelection("ctl00_phContent_02A");
					if(browser.SelectListByIdIsDisabled("ctl00_phContent_02A") && protectionClassOnSite != protectionClass)
						pqMessages = pqMessages + "Protection Class set by carrier on site as: " + protectionClassOnSite + Environment.NewLine + Environment.NewLine;
					else
					{
						infoBox.Update(browser.SafehWnd(), "Setting Protection Class", LogFileName);
						if (browser.SelectListByIdSetBySelection("ctl00_phContent_02A", protectionClass,
							new string[]
							{
								"Highlight",
							})
							== "NoPage") return "Closed Unexpectedly";
					}
                }

				// BCEG follows the same rule as the protection class, but compares the site value
				// with ho.BCEG directly because that value is not translated.
				if (browser.SelectListByIdExists("ctl00_phContent_07"))
				{
					string bcegOnSite = browser.SelectListByIdGetSelection("ctl00_phContent_07");
					if(browser.SelectListByIdIsDisabled("ctl00_phContent_07") && bcegOnSite != ho.BCEG)
						pqMessages = pqMessages + "BCEG set by carrier on site as: " + bcegOnSite + Environment.NewLine + Environment.NewLine;
					else
					{
                        infoBox.Update(browser.SafehWnd(), "Setting BCEG", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ctl00_phContent_07", ho.BCEG,
                            new string[]
                            {
                            "Highlight",
                            })
                            == "NoPage") return "Closed Unexpectedly";
                    }
                }
					

				if (browser.SelectListByIdExists("ctl00_phContent_DistanceToFireDept"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Distance to Fire Station", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_DistanceToFireDept", fireStationDistance,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				// The fire department name box gets the fixed text "Unknown" that translation
				// stored in fireStation.
				if (browser.TextBoxByIdExists("ctl00_phContent_FireDeptName", new string[] { "NoRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Responding Fire Station", LogFileName);
                    if (browser.TextBoxByIdSetValue("ctl00_phContent_FireDeptName", fireStation,
                        new string[]
                        {
							"Highlight",
							"NoRegEx"
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_MarketingOpenWaterWithin1500Feet"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Distance to Coast", LogFileName);
                    // milesToCoast holds a band such as "501 to 1000 feet" or "1 mi to less than 2
                    // mi", or "Select One" when the lead gave no distance.
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_MarketingOpenWaterWithin1500Feet", milesToCoast,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_Custom_ElevationMaterial"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Elevation Material", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_Custom_ElevationMaterial", elevationMaterial,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_Custom_LivedAtThisAddress"))
				{
                    infoBox.Update(browser.SafehWnd(), "Selected Insured has lived at Address for Less than 5 Years", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_Custom_LivedAtThisAddress", livedInHouseForLessThan5Years,
                        new string[]
                        {
							"Highlight"
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

				// Per the message below, a prior address is required when the insured has lived
				// here for under five years. With none on file, the answer is switched to "No",
				// selected again and explained in pqMessages. Otherwise each prior address box
				// that exists is filled from the stored fields.
				if (livedInHouseForLessThan5Years == "Yes" && string.IsNullOrEmpty(priorAddress))
				{
					livedInHouseForLessThan5Years = "No";
                    infoBox.Update(browser.SafehWnd(), "Selected Insured has lived at Address for Less than 5 Years", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_Custom_LivedAtThisAddress", livedInHouseForLessThan5Years,
                        new string[]
                        {
							"Highlight"
                        })
                        == "NoPage") return "Closed Unexpectedly";

					pqMessages += "\r\nTo complete quote, has the insured lived at this current address for less than 5 years was set to 'No' given that previous address is required and was not provided.\r\n";
                }
				else
				{
					//Prior Address
					if (browser.TextBoxByIdExists("ctl00_phContent_priorAddress1") && !string.IsNullOrEmpty(priorAddress))
					{
						infoBox.Update(browser.SafehWnd(), "Entered Prior Address", LogFileName);
						if (browser.TextBoxByIdSetValue("ctl00_phContent_priorAddress1", priorAddress,
							new string[]
							{
								"Highlight",
							})
							== "NoPage") return "Closed Unexpectedly";
					}
					//Prior Address2
					if (browser.TextBoxByIdExists("ctl00_phContent_priorAddress2") && !string.IsNullOrEmpty(priorAddress2))
					{
						infoBox.Update(browser.SafehWnd(), "Entered Prior Address Unit or Suite Number", LogFileName);
						if (browser.TextBoxByIdSetValue("ctl00_phContent_priorAddress2", priorAddress2,
							new string[]
							{
								"Highlight",
							})
							== "NoPage") return "Closed Unexpectedly";
					}
					//Prior City
					if (browser.TextBoxByIdExists("ctl00_phContent_priorCity") && !string.IsNullOrEmpty(priorCity))
					{
						infoBox.Update(browser.SafehWnd(), "Entered Prior Address City", LogFileName);
						if (browser.TextBoxByIdSetValue("ctl00_phContent_priorCity", priorCity,
							new string[]
							{
								"Highlight",
							})
							== "NoPage") return "Closed Unexpectedly";
					}
					//Prior State
					if (browser.TextBoxByIdExists("ctl00_phContent_priorState") && !string.IsNullOrEmpty(priorCity))
					{
						infoBox.Update(browser.SafehWnd(), "Entered Prior Address State", LogFileName);
						if (browser.TextBoxByIdSetValue("ctl00_phContent_priorState", priorState,
							new string[]
							{
								"Highlight",
							})
							== "NoPage") return "Closed Unexpectedly";
					}
					//Prior Zip
					if (browser.TextBoxByIdExists("ctl00_phContent_priorZipCode") && !string.IsNullOrEmpty(priorCity))
					{
						infoBox.Update(browser.SafehWnd(), "Entered Prior Address Zip Code", LogFileName);
						if (browser.TextBoxByIdSetValue("ctl00_phContent_priorZipCode", priorZip,
							new string[]
							{
								"Highlight",
							})
							== "NoPage") return "Closed Unexpectedly";
					}
				}

				if (browser.SelectListByIdExists("ctl00_phContent_numStories"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Number of Stories", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_numStories", stories,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

                // At most one package box is ticked, because SetPackageFields lets at most one
                // flag be true.
                if (patriotPackage && browser.CheckBoxByIdExists("ctl00_phContent_25") && !browser.CheckBoxByIdChecked("ctl00_phContent_25"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checked Patriot Package", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_25",
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }

                if (minutemanPackage && browser.CheckBoxByIdExists("ctl00_phContent_25A") && !browser.CheckBoxByIdChecked("ctl00_phContent_25A"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checked Minuteman Package", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_25A",
                        new string[]
                        {
							"Highlight",
                        })
                        == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.SelectListByIdExists("ctl00_phContent_17"))
				{
                    infoBox.Update(browser.SafehWnd(), "Selected Increased Replacement Cost on Dwelling", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_17", increasedReplacementCostOnDwelling,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_phContent_24"))
				{
                    infoBox.Update(browser.SafehWnd(), "Selected Personal Property Loss Settlement", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_24", optionalPersonalPropertyReplacementCost,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ctl00_phContent_56"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Limited Fungi", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_56", limitedFungiCoverage,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }
					
				if (browser.SelectListByIdExists("ctl00_phContent_Custom_PoolCageCarportsReplacementCost"))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Screen Enclosure and Carport", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_Custom_PoolCageCarportsReplacementCost", screenEnclosureAndCarport,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				// The limit list is changed only when its current selection differs. The value
				// comes from the side effect of GetScreenedEnclosureAndCarport during translation.
				if (browser.SelectListByIdExists("ctl00_phContent_36") && browser.SelectListByIdGetSelection("ctl00_phContent_36") != screenEnclosureAndCarportLimitCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Screen Enclosure and Carport Limit Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_36", screenEnclosureAndCarportLimitCoverage,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				// Sinkhole is also set only when the current selection differs. The value is
				// either the sinkhole caption or the ground cover collapse caption.
				if (browser.SelectListByIdExists("ctl00_phContent_40") && browser.SelectListByIdGetSelection("ctl00_phContent_40") != sinkholeCoverage)
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Sinkhole", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_40", sinkholeCoverage,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				// Loss assessment and ordinance are skipped when empty. In the shown helpers both
				// always return a caption, so these lists are set whenever they exist.
				if (browser.SelectListByIdExists("ctl00_phContent_22") && !String.IsNullOrEmpty(lossAssessmentCoverage))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Loss Assessment", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_22", lossAssessmentCoverage,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (browser.SelectListByIdExists("ctl00_phContent_14") && !String.IsNullOrEmpty(ordinanceOrLaw))
                {
                    infoBox.Update(browser.SafehWnd(), "Selected Ordinance or Law", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ctl00_phContent_14", ordinanceOrLaw,
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				// When a package is chosen, GetWaterBackup has already forced this flag to true,
				// so the box is ticked in that case.
				if (waterBackUpAndSumpOverflow && browser.CheckBoxByIdExists("ctl00_phContent_32") && !browser.CheckBoxByIdChecked("ctl00_phContent_32"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checked Water Back Up and Sump Discharge or Overflow", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_32",
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				// Ticking the water damage exclusion is followed straight away by ticking
				// ctl00_phContent_23 in the same block. The exclusion is forced on for homes 40 or
				// more calendar years old.
				if (waterDamageExclusion && browser.CheckBoxByIdExists("ctl00_phContent_38") && !browser.CheckBoxByIdChecked("ctl00_phContent_38"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checked Water Damage Exclusion", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_38",
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";

					infoBox.Update(browser.SafehWnd(), "Checked Limited Water Damage Coverage", LogFileName);
					if (browser.CheckBoxByIdCheck("ctl00_phContent_23",
						new string[]
						{
							"Highlight",
						})
						== "NoPage") return "Closed Unexpectedly";
				}

				// The dog count, bite history and vicious dog lists are set only after animal
				// liability is ticked here. If that box was already checked, the whole block,
				// including these lists, is skipped.
				if (animalLiability && browser.CheckBoxByIdExists("ctl00_phContent_39") && !browser.CheckBoxByIdChecked("ctl00_phContent_39"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checked Animal Liability", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_39",
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";

					if (browser.SelectListByIdExists("ctl00_phContent_numAnimals"))
					{
						infoBox.Update(browser.SafehWnd(), "Entered Number of Dogs at Residence", LogFileName);
						if (browser.SelectListByIdSetBySelection("ctl00_phContent_numAnimals", numDogs,
							new string[]
							{
							"Highlight"
							})
							== "NoPage") return "Closed Unexpectedly";
					}

					if (browser.SelectListByIdExists("ctl00_phContent_Custom_GuardDog"))
					{
						infoBox.Update(browser.SafehWnd(), "Selected " + dogsWithBiteHistory + " for Dogs with Bite History", LogFileName);
						// dogsWithBiteHistory is always "No", because translation assigns it that
						// fixed value.
						if (browser.SelectListByIdSetBySelection("ctl00_phContent_Custom_GuardDog", dogsWithBiteHistory,
							new string[]
							{
							"Highlight"
							})
							== "NoPage") return "Closed Unexpectedly";
					}

					if (browser.SelectListByIdExists("ctl00_phContent_ViciousDogs"))
					{
						infoBox.Update(browser.SafehWnd(), "Selected " + isDogOnTheViciousDogList + " for Dog Breed on the Vicious Dog List", LogFileName);
						if (browser.SelectListByIdSetBySelection("ctl00_phContent_ViciousDogs", isDogOnTheViciousDogList,
							new string[]
							{
							"Highlight"
							})
							== "NoPage") return "Closed Unexpectedly";
					}
				}

				if (personalInjury && browser.CheckBoxByIdExists("ctl00_phContent_16") && !browser.CheckBoxByIdChecked("ctl00_phContent_16"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checked Personal Injury", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_16",
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }
					
				if (excludeWindHail && browser.CheckBoxByIdExists("ctl00_phContent_21") && !browser.CheckBoxByIdChecked("ctl00_phContent_21") && !browser.CheckBoxByIdIsDisabled("ctl00_phContent_21"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checked Exclude Wind/Hail", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_21",
                        new string[]
                        {
							"Highlight"
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

                if (!ho.EPolicy && !string.IsNullOrWhiteSpace(client.EmailAddress) && 
                    browser.CheckBoxByIdExists("ctl00_phContent_37M") && !browser.CheckBoxByIdChecked("ctl00_phContent_37M"))
                {
                    infoBox.Update(browser.SafehWnd(), "Un-Checked E-Policy", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_37M",
                        new string[]
                        {
							"Highlight"
						})
                        == "NoPage") return "Closed Unexpectedly";
                }
                    
				// The email is typed twice, into the email box and into the confirmation box. Both
				// are skipped when the client has no email address.
				if (!string.IsNullOrWhiteSpace(client.EmailAddress))
				{
                    if (browser.TextBoxByIdExists("ctl00_phContent_bioEmail_bioEmail"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
						if (browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_bioEmail", client.EmailAddress,
                            new string[]
                            {
							    "Highlight",
                            })
                            == "NoPage") return "Closed Unexpectedly";
                    }


                    if (browser.TextBoxByIdExists("ctl00_phContent_bioEmail_emlVal2"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Re-Entering Email Address", LogFileName);
						if (browser.TextBoxByIdSetValue("ctl00_phContent_bioEmail_emlVal2", client.EmailAddress,
                            new string[]
                            {
							    "Highlight",
                            })
                            == "NoPage") return "Closed Unexpectedly";
                    }
                }

				// After translation dateOfBirth is never blank, because of the default, so this
				// box is filled whenever it exists.
				if (!string.IsNullOrWhiteSpace(dateOfBirth) && browser.TextBoxByIdExists("ctl00_phContent_BirthDate"))
				{
					infoBox.Update(browser.SafehWnd(), "Entering Date of Birth", LogFileName);
					if (browser.TextBoxByIdSetValue("ctl00_phContent_BirthDate", dateOfBirth,
						new string[]
						{
							"Highlight",
						})
						== "NoPage") return "Closed Unexpectedly";
				}

				// estimatedInsuranceScore always holds a band, since unknown credit answers fall
				// back to "801-825".
				if (!string.IsNullOrWhiteSpace(estimatedInsuranceScore) && browser.SelectListByIdExists("ctl00_phContent_37B"))
				{
					infoBox.Update(browser.SafehWnd(), "Selected Estimated Insurance Score", LogFileName);
					if (browser.SelectListByIdSetBySelection("ctl00_phContent_37B", estimatedInsuranceScore,
						new string[]
						{
							"Highlight"
						})
						== "NoPage") return "Closed Unexpectedly";
				}

				// priorLoss is always "None", "1", "2" or "2+", so the list is set whenever it
				// exists.
				if (!string.IsNullOrWhiteSpace(priorLoss) && browser.SelectListByIdExists("ctl00_phContent_PreviousClaims"))
				{
					infoBox.Update(browser.SafehWnd(), "Selected Prior Claims", LogFileName);
					if (browser.SelectListByIdSetBySelection("ctl00_phContent_PreviousClaims", priorLoss,
						new string[]
						{
							"Highlight"
						})
						== "NoPage") return "Closed Unexpectedly";
				}

				// The alarm and community helpers return "" for none or unknown answers. Those
				// empty values leave the matching lists untouched.
				if (!string.IsNullOrWhiteSpace(burglarAlarm) && browser.SelectListByIdExists("ctl00_phContent_37D"))
				{
					infoBox.Update(browser.SafehWnd(), "Selected Burglar Alarm", LogFileName);
					if (browser.SelectListByIdSetBySelection("ctl00_phContent_37D", burglarAlarm,
						new string[]
						{
							"Highlight"
						})
						== "NoPage") return "Closed Unexpectedly";
				}

				if (!string.IsNullOrWhiteSpace(fireAlarm) && browser.SelectListByIdExists("ctl00_phContent_37C"))
				{
					infoBox.Update(browser.SafehWnd(), "Selected Fire Alarm", LogFileName);
					if (browser.SelectListByIdSetBySelection("ctl00_phContent_37C", fireAlarm,
						new string[]
						{
							"Highlight"
						})
						== "NoPage") return "Closed Unexpectedly";
				}
				
				if(!string.IsNullOrWhiteSpace(securedCommunityDiscount) && browser.SelectListByIdExists("ctl00_phContent_37A"))
				{
					infoBox.Update(browser.SafehWnd(), "Selected Secured Community", LogFileName);
					if (browser.SelectListByIdSetBySelection("ctl00_phContent_37A", securedCommunityDiscount,
						new string[]
						{
							"Highlight"
						})
						== "NoPage") return "Closed Unexpectedly";
				}

				// Hardiplank siding is read from the raw ho.Construction value, not from the
				// translated constructionType, which would have become "Frame".
				if (ho.Construction == "Hardiplank Siding" && browser.CheckBoxByIdExists("ctl00_phContent_37I") && !browser.CheckBoxByIdChecked("ctl00_phContent_37I"))
				{
					infoBox.Update(browser.SafehWnd(), "Checked Hardiplank Siding", LogFileName);
					if (browser.CheckBoxByIdCheck("ctl00_phContent_37I",
						new string[]
						{
							"Highlight",
						})
						== "NoPage") return "Closed Unexpectedly";
				}

				// seniorDiscount is true when the birth year is 60 or more calendar years before
				// the current year.
				if (seniorDiscount && browser.CheckBoxByIdExists("ctl00_phContent_37L") && !browser.CheckBoxByIdChecked("ctl00_phContent_37L"))
                {
                    infoBox.Update(browser.SafehWnd(), "Checked Senior Discount", LogFileName);
                    if (browser.CheckBoxByIdCheck("ctl00_phContent_37L",
                        new string[]
                        {
							"Highlight",
						})
                        == "NoPage") return "Closed Unexpectedly";
                }

				if (ho.WoodBurningStove && browser.CheckBoxByIdExists("ctl00_phContent_WoodBurningStove") && !browser.CheckBoxByIdChecked("ctl00_phContent_WoodBurningStove"))
				{
					infoBox.Update(browser.SafehWnd(), "Checked Wood Burning Stove", LogFileName);
					if (browser.CheckBoxByIdCheck("ctl00_phContent_WoodBurningStove",
						new string[]
						{
							"Highlight",
						})
						== "NoPage") return "Closed Unexpectedly";
				}

				// flatTileRoof was set by GetRoofingMaterial during translation.
				if (flatTileRoof && browser.CheckBoxByIdExists("ctl00_phContent_10J") && !browser.CheckBoxByIdChecked("ctl00_phContent_10J"))
				{
					infoBox.Update(browser.SafehWnd(), "Checked Flat Tile Roof", LogFileName);
					if (browser.CheckBoxByIdCheck("ctl00_phContent_10J",
						new string[]
						{
							"Highlight",
						})
						== "NoPage") return "Closed Unexpectedly";
				}

				if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                    if (browser.ButtonByIdClick("ctl00_phContent_btnNext",
                        new string[] { "NoRegEx" })
                        == "NoPage") return "Closed Unexpectedly";
                }
                else
				{
                    infoBox.Update(browser.SafehWnd(), "Coverage Selection page complete. Verify Entries and Click Next", LogFileName, true);
                }
			}

            #region Page SubIssues
            // While the email confirmation box stays, the page has not been accepted. Each pass
            // waits a tick, checks for page errors and, in hands-free mode, clicks Next again.
            while ((browser.TextBoxByIdExists("ctl00_phContent_bioEmail_emlVal2")
                ) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                CheckForErrors(3, false);
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
                    if (browser.ButtonByIdClick("ctl00_phContent_btnNext",
                        new string[] { "NoRegEx" })
                        == "NoPage") return "Closed Unexpectedly";
                }
            }
			#endregion

			//Page should lock while this is being done. just update and return
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// On the first visit, reads the total premium. If it is non-zero and differs from the last
		/// saved premium in wo, it records it, captures coverages and the policy id into PQ,
		/// creates the quote and, in hands-free mode, saves. It then waits while the premium label
		/// is present, until the premium becomes a new non-zero amount or the user skips or
		/// cancels.
		/// </summary>
		private string PremiumPage()
		{
			if (!PremiumPageVisited)
			{
				PremiumPageVisited = true;
				infoBox.Update(browser.SafehWnd(), "Premium Page", LogFileName);

				//Get the Premium from the site
				string premium = browser.SpanByIdGetText("ctl00_phContent_wucTotalsControl_lblTotalPremium", new string[] { "Highlight" });
				premium = CF.GetNumbersAndDecimalOnly(premium);
				// Comparing with wo keeps the same premium from being quoted twice. wo is updated
				// before the quote is built, so PQ.PremiumText gets the cleaned amount.
				if (premium != "0" && premium != wo)
				{
					//save the premium just in case
					wo = premium;

					//Get coverages
					GetCurrentCoverages();

					infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
					//Create the quote
					PQ.PolicyId = browser.SpanByIdGetText("ctl00_phContent_HeaderHistory_lblPolicyId", new string[] { "Highlight" });
					PQ.PremiumText = wo;

					if (!handsFree) infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
					// GetCurrentCoverages has already run, so PQ holds the coverages, policy id
					// and premium when CreateQuote is called.
					CreateQuote();

                    if (handsFree)
                        ClickSaveButton();

                    browser.WaitForComplete();
				}

				if (!handsFree) infoBox.Update(browser.SafehWnd(), "Close Patriot Select site to continue with next quote", LogFileName, true);
			}

			//Premium still on page wait for it to change
			while (browser.SpanByIdExists("ctl00_phContent_wucTotalsControl_lblTotalPremium") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                //Find Premium
                string premium = browser.SpanByIdGetText("ctl00_phContent_wucTotalsControl_lblTotalPremium");
                premium = CF.GetNumbersAndDecimalOnly(premium);
                // The wait ends only for a non-zero amount different from wo. A label that still
                // shows the saved premium or zero keeps the loop waiting.
                if (premium != wo && premium != "0")
                {
                    break;
                }
            }
			return "";
		}

		/// <summary>
		/// Closes the window at once in hands-free mode, then waits while the processing title is
		/// shown or until the user skips or cancels.
		/// </summary>
		private string SavePage()
		{
			infoBox.Update(browser.SafehWnd(), "Save Page", LogFileName);
			if (handsFree) browser.Close();

			//Page should lock while this is being done. just update and return
			while (browser.SpanByIdExists("ctl00_phContent_lblProcessingPageTitle") &&
				   !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }
            return "";
		}
		#endregion

		#region Driver Functions
		/// <summary>
		/// Collects page error messages and reacts to them. Listed errors are gathered first,
		/// skipping known carrier messages. Only when none remain are controls with a red dashed
		/// border used instead. A user run is shown the errors and waits until the error list goes
		/// away. A hands-free run tries to save, reads the policy id, adds the errors to
		/// pqMessages, creates a zero quote and closes the browser. The login branch does nothing.
		/// </summary>
		private void CheckForErrors(int waitTime = 3, bool loginErrorCheck = false)
        {
            //Args: waitTime in seconds and true/false to check for login errors
            string missingVals = "";
            int missValCount = 0;
            string missingValsForZeroQuote = "";
            string waitForHandsFree = "";

			if (loginErrorCheck)
            {
            }
			else
			{
				#region Not Login Errors - Page Errors
				List<IWebElement> errorsReadOnly = GetLIErrors(waitTime);

				// An empty list means no error container was found within waitTime, so the method
				// returns without adding messages.
				if (errorsReadOnly == null || errorsReadOnly.Count <= 0)
				{
					return;
				}

				//Collect all the errors
				foreach (IWebElement error in errorsReadOnly)
				{
					string innerText = error?.Text;
					bool knownMessage = false;
                    #region Carrier Specific - dont' add as error as it's just a message, add to pq messages, set flag and break out of loop
                    foreach (var message in carrierMessages)
                    {
                        if (innerText.Contains(message))
                        {
                            // Checking pqMessages first keeps the same carrier message from being
                            // copied more than once across repeated calls.
                            if (!pqMessages.Contains(message))
                            {
                                pqMessages = pqMessages + "Message from Carrier:" + Environment.NewLine + innerText + Environment.NewLine + Environment.NewLine;
                            }
                            knownMessage = true;
                            break;
                        }
                    }
                    if (knownMessage)
                        continue;
                    else
                    {
                        //Doesn't apply, move along now there's nothing to look at.
                    }
                    #endregion

					missingVals = missingVals + " " + innerText + Environment.NewLine;
					missValCount++;
				}

				// Reaching this with no text means every listed item was a known carrier message.
				// Red dashed controls are then read as the errors.
				if (string.IsNullOrWhiteSpace(missingVals))
				{
					//Get the Style Errors
					List<IWebElement> styleErrorsReadOnly = GetStyleErrors(waitTime);
					if (styleErrorsReadOnly.Count <= 0)
						return;

					IWebElement labelElement = null;
					foreach (IWebElement styleError in styleErrorsReadOnly)
					{
						try
						{
							// The label is taken from the first span under the error control's
							// parent. A lookup that fails with "Unable to locate element" is not
							// logged.
							labelElement = styleError?.FindElement(By.XPath("./..")).FindElement(By.TagName("span"));
						}
						catch (Exception ex)
						{
							if (!ex.Message.Contains("Unable to locate element"))
							{
								Logging.writeLog("Error while trying to find error label: " + ex.Message, LogFileName);
							}
						}

						// GrabStyle Error 
						missingVals = missingVals + " Please reivew (" + labelElement?.Text + ") and fix as needed" + Environment.NewLine;
						missValCount++;
					}
				}
				#endregion

				//Missing Values Message and Cleaning
				if (missValCount > 1)
				{
					// With more than one error, a general zero-quote reason is used and the full
					// list goes only into pqMessages. With exactly one, its trimmed text is both
					// the zero-quote reason and the prompt shown to the user.
					missingValsForZeroQuote = "Multiple errors were found, please check messages for more details. ";

					if (!handsFree)
	                    waitForHandsFree = "There are multiple errors, please check the page and fix accordingly or close site to continue quoting.";
				}
				else
				{
					missingVals = missingVals.Trim();
					missingValsForZeroQuote = missingVals;

					waitForHandsFree = "Fix: " + missingVals + " or close Patriot Select to continue with next quote.";
				}

	            #region Handle Errors
				// At least one error was counted by this point, because both empty cases returned
				// earlier.
				if (!handsFree)
				{
					infoBox.Update(browser.SafehWnd(), waitForHandsFree, LogFileName, true);

					// Go back to carrier if there are page errors and wait till correct called back
					while (TryGetErrorULElement(out IWebElement pageErrors, waitTime) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
					{
						// Each loop check calls TryGetErrorULElement with the same waitTime. Once
						// the list is gone, that check can wait up to twice waitTime before
						// returning false and ending the loop.
						CF.WaitUsingTicks(1);
					}
				}
				else
				{
					string policyId = "";

					// The page is saved first, so a policy id can be read from the save page and
					// attached to the zero quote. Without a save button the id stays empty.
					if (ClickSaveButton())
						policyId = GetPolicyIdFromSavePage();

					pqMessages += missingVals;
					if (!string.IsNullOrWhiteSpace(policyId))
					{
						CreateZeroQuote(missingValsForZeroQuote, policyId, pqMessages);
					}
					else
					{
						CreateZeroQuote(missingValsForZeroQuote, policyId, pqMessages);
					}
					browser.Close();
				}
				#endregion
			}
        }

		/// <summary>
		/// Finds the page's error list, only in Chrome, and returns false for any other browser. It
		/// first waits up to waitTime seconds for the error div. If the div is not found it waits
		/// again for the list element itself, so a missing container costs two waits. When the div
		/// is found, its child with class pageErrors is used.
		/// </summary>
		private bool TryGetErrorULElement(out IWebElement errorULElement, int waitTime = 3)
		{
			errorULElement = null;

			AutomateChrome Chrome = browser as AutomateChrome;
			if (Chrome != null)
			{
				var driver = Chrome._driver;

				//This should get the correct error container in IE Case 96525 fixed at site incorrect URL now working
				string xPath = XPathBuilder.Create("ctl00_phContent_errors", LogFileName, "div", "@id");
				string xPath2 = XPathBuilder.Create("pageErrors", LogFileName, "ul", "class");


				#region selenium chrome bug causing intermittent error catching failure
				IWebElement errorDiv = null;
				try
				{
					WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(waitTime));
					errorDiv = wait.Until(ExpectedConditions.ElementExists(By.XPath(xPath)));
				}
				catch (Exception Ex)
				{
					if (!Ex.Message.Contains("Unable to locate element"))
					{
						Logging.writeLog("Error while trying to find error div by id (ctl00_phContent_errors): " + Ex.Message, LogFileName);
					}
				}

				if (errorDiv == null)
				{
					try
					{
						WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(waitTime));
						errorULElement = wait.Until(ExpectedConditions.ElementExists(By.XPath(xPath2)));
					}
					catch (Exception Ex)
					{
						if (!Ex.Message.Contains("Unable to locate element"))
						{
							Logging.writeLog("Error while trying to find error ul class (pageErrors): " + Ex.Message, LogFileName);
						}
						// When neither container appears, false is returned at once, without
						// trying the div's child.
						return false;
					}
				}
				#endregion

				try
				{
					// errorDiv is null only when the list was found directly, so ?? keeps that
					// list. If the div has no such child, the exception is caught and
					// errorULElement stays null, which gives false.
					errorULElement = errorDiv?.FindElement(By.ClassName("pageErrors")) ?? errorULElement;
				}
				catch (Exception Ex)
				{
					if (!Ex.Message.Contains("Unable to locate element"))
					{
						Logging.writeLog("Error while trying to find error ul class (pageErrors): " + Ex.Message, LogFileName);
					}
				}

				if (errorULElement == null)
					return false;
			}
			else
				return false;

			return true;
		}

		/// <summary>
		/// Returns the li items of the error list. It returns an empty list when no list is found
		/// or when reading the items throws, and callers treat an empty list as no errors.
		/// </summary>
		private List<IWebElement> GetLIErrors(int waitTime = 3)
		{
			List<IWebElement> errors = new List<IWebElement>();

			IWebElement pageErrors;
			if (!TryGetErrorULElement(out pageErrors, waitTime))
				return errors;

			try
			{
				errors = pageErrors?.FindElements(By.TagName("li"))?.ToList();
			}
			catch (Exception Ex)
			{
				Logging.writeLog("Issue while trying to get li elements: " + Ex.Message, LogFileName);
			}

			return errors;
		}

        /// <summary>
        /// Collects every element whose style attribute matches the red dashed border marking. Only
        /// Chrome is searched. Another browser, or a search that throws, gives an empty list.
        /// </summary>
        private List<IWebElement> GetStyleErrors(int waitTime = 3)
        {
            List<IWebElement> errors = new List<IWebElement>();

            // Xpath for attributes, this is what will test for the style attribute
            string xPath =
                XPathBuilder.Create("border-color:Red;border-width:2px;border-style:Dashed;", LogFileName, "*", "style");

            //Collect all the errors
            AutomateChrome Chrome = browser as AutomateChrome;
            if (Chrome != null)
            {
                try
                {
                    errors = Chrome._driver.FindElements(By.XPath(xPath))?.ToList();
                }
                catch (Exception Ex)
                {
                    if (!Ex.Message.Contains("Unable to locate element"))
                    {
                        Logging.writeLog("Error while trying to find error div by style (border-color:Red;border-width:2px;border-style:Dashed;): " + Ex.Message, LogFileName);
                    }
                }
            }

            return errors;
        }

        #region Specific Site Functions
        #region Page 1
        /// <summary>
        /// Strips the word "County" and trims, then fixes two spellings. For example, "De Soto
        /// County" becomes "De Soto" and then "DeSoto", and "Miami-dade County" becomes
        /// "Miami-Dade". Other names pass through unchanged.
        /// </summary>
        private string GetCounty(string county)
		{
			string stripped = county.Replace("County", "").Trim();
			switch(stripped)
			{
				case "De Soto":
					return "DeSoto";
                case "Miami-dade":
                    return "Miami-Dade";
				default:
					return stripped;
			}
		}


        /// <summary>
        /// Blank input gives the 250000 minimum without a message. An amount below the minimum is
        /// raised to 250000 with a message, so "180000" gives "250000". Any other amount goes
        /// through CF.RoundUp with a step of 1000.
        /// </summary>
        private string GetMinimumCoverageA(string submitted)
        {
            if (String.IsNullOrWhiteSpace(submitted))
            {
                return "250000";
            }

            int minimum = 250000;
            if (CF.ConvertStringToInteger(submitted) < minimum)
            {
                pqMessages = pqMessages + String.Format("Coverage A was raised to the carrier minimum of {0}{1}{2}", minimum, System.Environment.NewLine, System.Environment.NewLine);
                return minimum.ToString();
            }

            return CF.RoundUp(submitted,1000);
        }
		#endregion

		#region Page 3
		/// <summary>
		/// Maps Coverage B percentages to list captions. "0% - Excluded" and "1%" both become "1%
		/// of Coverage A", the listed steps pass through, and unknown text falls back to 2%.
		/// </summary>
		private string GetCoverageBPct(string covBPct)
		{
			switch(covBPct)
			{
				case "0% - Excluded":
				case "1%":
					return "1% of Coverage A";
				case "2%":
					return "2% of Coverage A";
				case "5%":
					return "5% of Coverage A";
				case "10%":
					return "10% of Coverage A";
				case "15%":
					return "15% of Coverage A";
				case "20%":
					return "20% of Coverage A";
				default:
					return "2% of Coverage A";
				
			}
		}

		/// <summary>
		/// Maps Coverage C percentages to captions. minutemanPackage forces 70% before the switch
		/// is reached. patriotPackage raises "0% - Excluded", "20%" and "25%" to 50% with a
		/// message. Without a package, "0% - Excluded" stays "Excluded" and "20%" becomes 25%.
		/// Other values move up to the next step: "35%" gives 50%, "60%" gives 75% with a message,
		/// and unknown text gives 50%.
		/// </summary>
		private string GetCoverageCPct(string covCPct)
		{
			if (minutemanPackage)
			{
				pqMessages = pqMessages + "The Minuteman Package only accepts 70% Coverage C." + Environment.NewLine;
				return "70% of Coverage A";
			}
				

			switch (covCPct)
			{
				case "0% - Excluded":
					if (patriotPackage)
					{
						pqMessages = pqMessages + "The Patriot Package has a 50% Coverage C Minimum." + Environment.NewLine;
						return "50% of Coverage A";
					}
					else
						return "Excluded";
				case "20%":
				case "25%":
					if (patriotPackage)
					{
						pqMessages = pqMessages + "The Patriot Package has a 50% Coverage C Minimum." + Environment.NewLine;
						return "50% of Coverage A";
					}
					return "25% of Coverage A";
				
				case "30%":
				case "35%":
				case "40%":
				case "45%":
				case "50%":
					return "50% of Coverage A";
				
				case "55%":
				case "60%":
				case "65%":
				case "70%":
					if(!minutemanPackage)
					{
						pqMessages = pqMessages + "70% Coverage C is only available for the Minuteman Package. Setting to 75% Coverage C." + Environment.NewLine;
						return "75% of Coverage A";
					}
					return "70% of Coverage A";
				
                case "75%":
                    return "75% of Coverage A";
				
				default:
					return "50% of Coverage A";

			}
		}

		/// <summary>
		/// "$400,000" moves up to "$500,000", and "$1,000,000" comes down to "$500,000", the
		/// largest caption here. "$0" and unknown values become "$100,000".
		/// </summary>
		private string GetCoverageE(string coverageE)
		{
			switch(coverageE)
			{
				case "$0":
				case "$100,000":
					return "$100,000";
				case "$200,000":
					return "$200,000";
				case "$300,000":
					return "$300,000";
				case "$400,000":
				case "$500,000":
				case "$1,000,000":
					return "$500,000";
				default:
					return "$100,000";
			}
		}

		/// <summary>
		/// "$2,000" becomes "$2,500", amounts from "$3,000" to "$10,000" become "$5,000", and "$0"
		/// or unknown text becomes "$1,000".
		/// </summary>
		private string GetCoverageF(string coverageF)
		{
			switch(coverageF)
			{
				case "$0":
				case "$1,000":
					return "$1,000";
				case "$2,000":
					return "$2,500";
				case "$3,000":
				case "$4,000":
				case "$5,000":
				case "$10,000":
					return "$5,000";
				default:
					return "$1,000";
			}
		}

		/// <summary>
		/// "Excluded" and unknown values become "$500", and the four listed amounts pass through.
		/// Translation runs this twice, once on the lead value and once on the chosen best
		/// combination.
		/// </summary>
		private string GetAllOtherPerils(string aopDeductible)
		{
			switch(aopDeductible)
			{
				case "Excluded":
				case "$500":
					return "$500";
				case "$1,000":
					return "$1,000";
				case "$2,500":
					return "$2,500";
				case "$5,000":
					return "$5,000";
				default:
					return "$500";
			}
		}

		/// <summary>
		/// Accepts either a caption or a bare number. A bare number below 100 is treated as a
		/// percent and one of 100 or more as a dollar amount: "2" becomes "2%" and then "2% of
		/// Coverage A", while "2500" goes through ConvertToDollarAmount first. Every dollar caption
		/// from "$500" to "$5,000" maps to "$1,000". "1%" and "3%" map to 2%, and unknown text maps
		/// to 2%.
		/// </summary>
		private string GetHurricaneDeductible(string hurricaneDeductible)
		{
			string numericVal = hurricaneDeductible;
			if(numericVal != "Excluded" && !numericVal.Contains('$') && !numericVal.Contains('%'))
			{
				decimal decDed = (decimal)CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(numericVal));
				if(decDed < 100)
					numericVal = decDed + "%";
				else
					numericVal = Service_PatriotSelect_Home.ConvertToDollarAmount(decDed);
			}

			switch(numericVal)
			{
				case "Excluded":
					return "Excluded";
				case "$500":
				case "$1,000":
				case "$2,000":
				case "$2,500":
				case "$5,000":
					return "$1,000";
				case "1%":
				case "2%":
				case "3%":
					return "2% of Coverage A";
				case "5%":
					return "5% of Coverage A";
				case "10%":
					return "10% of Coverage A";
				default:
					return "2% of Coverage A";
			}
		}

		/// <summary>
		/// Unknown protection and any unmapped value become "None".
		/// </summary>
		private string GetOpenProtection(string openingProtection)
		{
			switch(openingProtection)
			{
				case "Unknown or None":
					return "None";
				case "Basic":
					return "Basic Impact";
				case "Hurricane Protection":
					return "Hurricane Impact";
				default:
					return "None";
			}
		}

		/// <summary>
		/// Unknown and unmapped roof covers become "". Both FBC years map to the same "FBC
		/// Equivalent" caption.
		/// </summary>
		private string GetRoofCover(string roofCover)
		{
			switch(roofCover)
			{
				case "Unknown":
					return "";
				case "Non-FBC":
					return "Non-FBC Equivalent";
				case "Meets FBC 2001":
				case "Meets FBC 1994":
					return "FBC Equivalent";
				case "Reinf Concrete Roof Deck":
					return "Reinforced Concrete Roof Deck";
				default:
					return "";
			}
		}

		/// <summary>
		/// "Unknown" and the metal deck type both go to the Level A caption. Unmapped values give
		/// "".
		/// </summary>
		private string GetRoofDeckAttachment(string roofDeck)
		{
			switch(roofDeck)
			{
				case "Unknown":
				case "Metal Deck - Type II or III":
				case "Level A":
					return "Level A: 6 D @ 6/12";
				case "Level B":
					return "Level B: 8 D @ 6/12";
				case "Level C":
					return "Level C: 8 D @ 6/6";
				case "Reinforced Concrete Roof Deck":
					return "Reinforced Concrete Roof Deck";
                case "Wood Deck - Type II only":
					return "Level D: 8 D @ 6/6 Dimensional Lumber Deck";
				default:
					return "";
			}
		}

		/// <summary>
		/// "Structural" maps to the reinforced concrete deck caption. "Unknown", "N/A" and unmapped
		/// values give "".
		/// </summary>
		private string GetRoofWallConnection(string roofWall)
		{
			switch (roofWall)
			{
				case "Unknown":
				case "N/A":
					return "";
				case "Structural":
					return "Reinforced Roof Concrete Deck";
				case "Toe Nails":
					return "Toenails";
                case "Clips":
                    return "Clips";
                case "Single Wraps":
					return "Single Wraps";
				case "Double Wraps":
					return "Double Wraps";
				default:
					return "";
			}
		}

		/// <summary>
		/// Only "Hip" maps to "Hip Roof". "Flat", "Gable" and "N/A" become "Other", and any other
		/// text gives "".
		/// </summary>
		private string GetRoofShape(string submitted)
		{
			switch(submitted)
			{
				case "Hip":
					return "Hip Roof";
				case "N/A":
				case "Flat":
				case "Gable":
					return "Other";
				default:
					return "";
			}
		}

		/// <summary>
		/// Besides mapping the material, this sets flatTileRoof for the three tile materials before
		/// the switch. Most listed shingle and tile types collapse to "Other", and unmapped text
		/// gives "".
		/// </summary>
		private string GetRoofingMaterial(string roofMaterial)
		{
			if(roofMaterial == "Flat Tile" || roofMaterial == "Tile-Concrete" || roofMaterial == "Tile")
				flatTileRoof = true;

			switch(roofMaterial)
			{
				case "Composite Shingle":
					return "Composition Shingle";
				case "Architectural Shingles":
				case "Asphalt Shingle":
				case "Barrel Tile":
				case "Flat Tile":
				case "Poured Concrete":
				case "Rolled Roofing":
				case "Rubber":
				case "Superior Construction w/Poured Concrete":
				case "Tile":
				case "Other":
					return "Other";
				case "Metal":
					return "Metal";
				case "Tar and Gravel":
					return "Gravel";
				case "Tile-Concrete":
					return "Concrete Tile";
				case "Wood Shingle":
					return "Wood Shingle";
				default:
					return "";
			}
		}

		/// <summary>
		/// Only 100, 110 and 120 map to a "Greater Than or Equal To" caption. Any other speed gives
		/// "".
		/// </summary>
		private string GetWindDesign(string windSpeed)
		{
			switch(windSpeed)
			{
				case "100":
					return @"Greater Than or Equal To 100";
				case "110":
					return @"Greater Than or Equal To 110";
				case "120":
					return @"Greater Than or Equal To 120";
				default:
					return "";
			}
		}

		private string GetInternalPressureDesign(string submitted, bool windMitForm)
		{
            if (windMitForm == false)
                return "";

			Logging.writeLog("Pressure Design set to Enclosed by default", LogFileName);
			pqMessages = pqMessages + "Pressure Design set to Enclosed by default" + Environment.NewLine + Environment.NewLine;
			return "Enclosed";
		}

		/// <summary>
		/// "No" and "Yes" map to the two captions. Anything else, including blank, gives "".
		/// </summary>
		private string GetSecondaryWaterResistance(string swr)
		{
			switch(swr)
			{
				case "No":
					return "No SWR";
				case "Yes":
					return "SWR";
				default:
					return "";
			}
		}

		private string GetTerrain(string submitted, int yearBuilt)
		{
			if(string.IsNullOrEmpty(submitted) && ho.County.ToUpper() == "BROWARD" || ho.County.ToUpper() == "MIAMI-DADE")
			{
				if(yearBuilt < 2002)
					return "C";
				else
					return "HVHZ";
			}
			else
			{
				// Exposure B or C maps to its letter, and any other text maps to "B".
				switch(submitted)
				{
					case "Exposure B":
						return "B";
					case "Exposure C":
						return "C";
					default:
						return "B";
				}
			}
		}

		/// <summary>
		/// "HVHZ" and "C" give "Yes", and every other terrain gives "No".
		/// </summary>
		private string GetWindBorneDebrisRegion(string terrain)
		{
			if(terrain == "HVHZ" || terrain == "C")
				return "Yes";
			else
				return "No";
		}

		/// <summary>
		/// For mixed masonry-frame homes only the 75% masonry split counts as "Masonry". The 50%
		/// and 67% splits and unknown splits count as "Frame". Other types map by wall material:
		/// block, brick and stone give "Masonry", siding, veneers and logs give "Frame", and
		/// unknown text gives "Other".
		/// </summary>
		private string GetWallConstruction(string wallType, string wallConstruction)
		{
			if(wallType == "Mixed Masonry-Frame")
			{
				switch(wallConstruction)
				{
					case "Masonry 50% - Frame 50%":
					case "Masonry 67% - Frame 33%":
						return "Frame";
					case "Masonry 75% - Frame 25%":
						return "Masonry";
					default:
						return "Frame";
				}
				
			}
			else
			{
				switch(wallConstruction)
				{
					case "Concrete Block":
					case "Concrete Block - Stucco":
					case "Solid Brick":
					case "Solid Stone":
						return "Masonry";
					case "Superior":
						return "Superior";
					case "Frame":
					case "Frame - Stucco":
					case "Aluminum Siding":
					case "Vinyl Siding":
					case "Wood Siding":
					case "Hardiplank Siding":
					case "Brick Veneer":
					case "Stone Veneer":
					case "Logs":
						return "Frame";
					case "Masonry Veneer":
						return "Masonry Veneer";
					case "Asbestos":
						return "Other";
					default:
						return "Other";
				}
			}
		}

		/// <summary>
		/// Blank text or "NONE" returns early and leaves both flags at their default of false.
		/// Otherwise the text is compared upper-cased, so "patriot" and "Patriot" both set
		/// patriotPackage, and any other text sets neither flag.
		/// </summary>
		private void SetPackageFields(string submitted)
		{
			if (string.IsNullOrWhiteSpace(submitted) || submitted.ToUpper() == "NONE")
				return;

			patriotPackage = submitted.ToUpper() == "PATRIOT";
			minutemanPackage = submitted.ToUpper() == "MINUTEMAN";
		}

		/// <summary>
		/// Only the exact raw value "Exclude Wind" selects the second radio button. Every other
		/// deductible, including a blank one, selects the first.
		/// </summary>
		private string GetWindRadioId(string hurricaneDeductible)
		{
			if (hurricaneDeductible == "Exclude Wind")
				return "ctl00_phContent_ExcludeWind_1";
			else
				return "ctl00_phContent_ExcludeWind_0";
		}
		#endregion

		#region Page 4
		/// <summary>
		/// Slab and basement give "Closed or Slab", open and crawl space foundations give "Open",
		/// and elevated piers give "Piers and Post". Unknown text gives "Closed or Slab".
		/// </summary>
		private string GetFoundation(string foundation)
		{
			switch(foundation)
			{
				case "Slab":
				case "Basement":
					return "Closed or Slab";
				case "Open Foundation":
				case "Crawl Space (25%)":
				case "Crawl Space (50%)":
				case "Crawl Space (100%)":
					return "Open";
				case "Piers (elevated)":
					return "Piers and Post";
				default:
					return "Closed or Slab";
			}
		}

		/// <summary>
		/// Only "Rental" gives "Tenant". Every other usage, including vacant and seasonal homes,
		/// gives "Owner".
		/// </summary>
		private string GetOwnerOrTenant(string usageType)
		{
			switch(usageType)
			{
				case "Primary":
				case "Vacant":
				case "Secondary":
				case "Seasonal":
					return "Owner";
				case "Rental":
					return "Tenant";
				default:
					return "Owner";
			}
		}

		/// <summary>
		/// Vacant homes are reported as "Primary", and secondary or seasonal homes share one
		/// caption. Unknown text gives "Primary".
		/// </summary>
		private string GetUsage(string usageType)
		{
			switch(usageType)
			{
				case "Primary":
				case "Vacant":
					return "Primary";
				case "Rental":
					return "Rental";
				case "Secondary":
				case "Seasonal":
					return "Secondary/Seasonal";
				default:
					return "Primary";
			}
		}

		/// <summary>
		/// Classes "1" to "10" pass through unchanged. Any other text, including blank or a value
		/// with letters, gives "1".
		/// </summary>
		private string GetProtectionClass(string protectionClass)
		{
			switch(protectionClass)
			{
				case "1":
					return "1";
				case "2":
					return "2";
				case "3":
					return "3";
				case "4":
					return "4";
				case "5":
					return "5";
				case "6":
					return "6";
				case "7":
					return "7";
				case "8":
					return "8";
				case "9":
					return "9";
				case "10":
					return "10";
				default:
					return "1";
			}
		}

		/// <summary>
		/// Only the two listed answers map, and unknown text gives the 4 to 5 mile band.
		/// </summary>
		private string GetDistanceToFireDept(string distanceToFireStation)
		{
			switch(distanceToFireStation)
			{
				case "Within 5 Miles":
					return "GREATER THAN 4 TO 5 MILES";
				case "More than 5 Mile":
					return "GREATER THAN 5 TO 6 MILES";
				default:
					return "GREATER THAN 4 TO 5 MILES";
			}
		}

		private string GetMilesToCoast(string milesToCoast)
		{
			if(String.IsNullOrWhiteSpace(milesToCoast))
				return "Select One";

			double convertedMilesToCoast0 = (Convert.ToDouble(milesToCoast));
			double convertedMilesToCoast = convertedMilesToCoast0 * 5280;

			if (convertedMilesToCoast0 < 1)
			{
				if (convertedMilesToCoast >= 0 && convertedMilesToCoast <= 500)
					return "0 to 500 feet";
				else if (convertedMilesToCoast >= 501 && convertedMilesToCoast <= 1000)
					return "501 to 1000 feet";
				else if (convertedMilesToCoast >= 1001 && convertedMilesToCoast <= 1500)
					return "1001 to 1500 feet";
				else if (convertedMilesToCoast >= 1501 && convertedMilesToCoast <= 2000)
					return "1501 to 2000 feet"; 
				else if (convertedMilesToCoast >= 2001 && convertedMilesToCoast <= 2500)
					return "2001 to 2500 feet"; 
				else if (convertedMilesToCoast >= 2501 && convertedMilesToCoast <= 5280)
					return "2501 ft to less than 1 mi";
				else
					return "2501 ft to less than 1 mi";
			}
			else if (convertedMilesToCoast0 >= 1 && convertedMilesToCoast0 < 2)
				return "1 mi to less than 2 mi";
			else if (convertedMilesToCoast0 >= 2 && convertedMilesToCoast0 < 3)
				return "2 mi to less than 3 mi";
			else if (convertedMilesToCoast0 >= 3 && convertedMilesToCoast0 < 4)
				return "3 mi to less than 4 mi";
			else if (convertedMilesToCoast0 >= 4 && convertedMilesToCoast0 < 5)
				return "4 mi to less than 5 mi";
			else if (convertedMilesToCoast0 >= 5 && convertedMilesToCoast0 < 10)
				return "5 mi to less than 10 mi";
			else if (convertedMilesToCoast0 >= 10 && convertedMilesToCoast0 < 15)
				return "10 mi to less than 15 mi";
			else if (convertedMilesToCoast0 >= 15 && convertedMilesToCoast0 < 20)
				return "15 mi to less than 20 mi";
			else if (convertedMilesToCoast0 >= 20 && convertedMilesToCoast0 < 25)
				return "20 mi to less than 25 mi";
			else if (convertedMilesToCoast0 >= 25 && convertedMilesToCoast0 < 30)
				return "25 mi to less than 30 mi";
			else if (30 >= convertedMilesToCoast0)
				return "30 mi and greater";
			else

				return "30 mi and greater";
		}

		/// <summary>
		/// A wall construction containing "Reinforced" gives "Reinforced Concrete" before the
		/// foundation is looked at. Elevated piers give "Piers", and every other foundation gives
		/// "None".
		/// </summary>
		private string GetElevationMaterial(string foundationType, string wallConstruction)
		{
			if(wallConstruction.Contains("Reinforced"))
				return "Reinforced Concrete";

			switch(foundationType)
			{
				case "Slab":
				case "Crawl Space (25%)":
				case "Crawl Space (50%)":
				case "Crawl Space (100%)":
				case "Basement":
				case "Open Foundation":
					return "None";
				case "Piers (elevated)":
					return "Piers";
				default:
					return "None";
			}
		}

		private string GetElevationHeight(string foundation)
		{
			switch(foundation)
			{
				case "Piers(elevated)":
					return "6-9 Ft";
				case "Slab":
					return "1-5 Ft";
				default:
					return "1-5 Ft";
			}
		}

		/// <summary>
		/// Gives "Yes" when CF.GetYearsDifferenceFromDate reports fewer than five years since the
		/// purchase date, and "No" otherwise.
		/// </summary>
		private string GetLivedAtAddressForLessThanFiveYears(string submitted)
		{
			if(CF.GetYearsDifferenceFromDate(submitted) < 5)
				return "Yes";
			else
				return "No";
		}

		/// <summary>
		/// Numeric story counts map to their captions. "Tri-Level" becomes "3 Stories", "Bi-Level"
		/// becomes "2 Stories (Bi-Level)", and unknown text becomes "1 Story".
		/// </summary>
		private string GetStories(string stories)
		{
			switch(stories)
			{
				case "1":
					return "1 Story";
				case "1.5":
					return "1.5 Stories";
				case "2":
					return "2 Stories";
				case "2.5":
					return "2.5 Stories";
				case "3":
					return "3 Stories";
				case "Tri-Level":
					return "3 Stories";
				case "4":
					return "4 Stories";
				case "Bi-Level":
					return "2 Stories (Bi-Level)";
				default:
					return "1 Story";

			}
		}

		private string GetHomeComputerCoverage()
		{
			return ""; //This isn't offered as an option on this site
		}

		/// <summary>
		/// Turns the lead's flag into the "Yes" or "No" caption for the replacement cost list.
		/// </summary>
		private string GetIncreasedReplacementCostOnDwelling(bool increaseReplacementCostOnDwellingQR)
		{
			if (increaseReplacementCostOnDwellingQR)
				return "Yes";
			else
				return "No";
		}
		
		/// <summary>
		/// true gives "Replacement Cost" and false gives "Actual Cash Value", the two loss
		/// settlement captions.
		/// </summary>
		private string GetReplacementCostOnContent(bool submitted)
		{
			if(submitted)
				return "Replacement Cost";
			else
				return "Actual Cash Value";
		}

		/// <summary>
		/// Returns the carport caption and sets the limit field as a side effect. Without square
		/// footage it returns "" and leaves the limit untouched. "$0" clears both. "$5,000" is
		/// raised to a "$10,000" limit, and other listed amounts keep their value. An amount not
		/// listed still returns "Replacement Cost" but leaves the limit as it was.
		/// </summary>
		private string GetScreenedEnclosureAndCarport(string enclosureSqFt, string enclosureCovAmt)
		{
			if (String.IsNullOrWhiteSpace(enclosureSqFt))
			{
				return "";
			}

			switch (enclosureCovAmt)
			{
                case "$0":
                    screenEnclosureAndCarportLimitCoverage = "";
                    return "";
                case "$5,000":
					screenEnclosureAndCarportLimitCoverage = "$10,000";
					break;
				case "$10,000":
					screenEnclosureAndCarportLimitCoverage = "$10,000";
					break;
                case "$15,000":
                    screenEnclosureAndCarportLimitCoverage = "$15,000";
					break;
				case "$20,000":
					screenEnclosureAndCarportLimitCoverage = "$20,000";
					break;
                case "$25,000":
                    screenEnclosureAndCarportLimitCoverage = "$25,000";
					break;
                case "$30,000":
                    screenEnclosureAndCarportLimitCoverage = "$30,000";
					break;
                case "$40,000":
                    screenEnclosureAndCarportLimitCoverage = "$40,000";
					break;
				case "$50,000":
					screenEnclosureAndCarportLimitCoverage = "$50,000";
					break;
			}

			return "Replacement Cost";
		}

		private string GetIncreasedLimitOfLiabilityJewelry()
		{
			return ""; //Not Available on this carrier
		}

		private string GetIncreasedLimitOfLiabilitySilverware()
		{
			return ""; //Not Available on this carrier
		}

		/// <summary>
		/// Only the three listed amounts map to a per-loss and aggregate caption. Any other value,
		/// including "$0", gives "".
		/// </summary>
		private string GetFungiCoverage(string fungi)
		{
			switch(fungi)
			{
				case "$10,000":
					return "$10,000 Each Covered Loss / $50,000 Policy Aggregate";
				case "$25,000":
					return "$25,000 Each Covered Loss / $50,000 Policy Aggregate";
				case "$50,000":
					return "$50,000 Each Covered Loss / $50,000 Policy Aggregate";
				default:
					return "";
			}
		}

		private string GetCustom_PoolCageCarportsReplacementCost()
		{
			return ""; //Not Available on this carrier
		}
		
		private string GetScreenedEnclosureAndCarportLimitCoverage(string screenedEnclosureLimitCoverage)
		{
			switch(screenedEnclosureLimitCoverage)
			{
                case "$0":
                    return "";
                case "$5,000":
                    return "$10,000";
                case "$10,000":
					return "$10,000";
				case "$15,000":
					return "$15,000";
				case "$20,000":
					return "$20,000";
				case "$25,000":
					return "$25,000";
				case "$30,000":
					return "$30,000";
                case "$35,000":
                    return "$35,000";
                case "$40,000":
					return "$40,000";
				case "$45,000":
					return "$45,000";
				case "$50,000":
					return "$50,000";
				default:
					return "";
			}
		}
		
		/// <summary>
		/// true gives "Sinkhole Coverage", and false gives "Catastrophic Ground Cover Collapse".
		/// </summary>
		private string GetSinkhole(bool sinkhole)
		{
			if(sinkhole)
				return "Sinkhole Coverage";
			else
				return "Catastrophic Ground Cover Collapse";
		}

		/// <summary>
		/// minutemanPackage forces "$10,000" and patriotPackage forces "$5,000", each with a
		/// message. Without a package, amounts move to the next offered step: "$3,000" gives
		/// "$5,000", "$15,000" to "$25,000" give "$10,000", and "$0" or unknown text gives
		/// "$1,000".
		/// </summary>
		private string GetLossAssessment(string lossAssessment)
		{
			if (minutemanPackage)
			{
				pqMessages = pqMessages + "The Minuteman Package only accepts $10,000 Loss Assessment." + Environment.NewLine;
				return "$10,000";
			}
			else if(patriotPackage)
			{
				pqMessages = pqMessages + "The Patriot Package only accepts $5,000 Loss Assessment." + Environment.NewLine;
				return "$5,000";
            }

			switch(lossAssessment)
			{
				case "$0":
				case "$1,000":
					return "$1,000";
				case "$2,000":
				case "$3,000":
				case "$4,000":
				case "$5,000":
					return "$5,000";
				case "$10,000":					
				case "$15,000":
				case "$20,000":
				case "$25,000":
					return "$10,000";
				default:
					return "$1,000";
			}
		}

		/// <summary>
		/// Either package forces 25% with a message. Otherwise 10, 25 and 50 percent pass through
		/// as captions, and unknown text gives 25%.
		/// </summary>
		private string GetOrdinanceOrLaw(string ordinanceOrLaw)
		{
			if (minutemanPackage || patriotPackage)
			{
				pqMessages = pqMessages + "The Patriot Package or Minuteman Package only accepts 25% Ordinance or Law." + Environment.NewLine;
				return "25% of Coverage A";
			}

			switch(ordinanceOrLaw)
			{
				case "10%":
					return "10% of Coverage A";
				case "25%":
					return "25% of Coverage A";
				case "50%":
					return "50% of Coverage A";
				default:
					return "25% of Coverage A";
			}
		}

        //Driver Functions
        private bool GetGuardDog()
        {
            return false; //deprecating this, use vicious dog breed list instead
        }

        /// <summary>
        /// Turns the underwriting vicious dog flag into the "Yes" or "No" answer for the vicious
        /// dog list.
        /// </summary>
        private string GetViciousDogs(bool hoViciousDog)
        {
            if (hoViciousDog)
                return "Yes";
            else
                return "No";
        }

        private string GetViciousDogs(List<string> dogBreedList)
        {
			for(int i = 0; i < dogBreedList.Count; i++)
            {
                string breed = dogBreedList[i];
                for(int j = 0; j < specialDogBreedList.Count; j++)
                {
                    if (specialDogBreedList[j].Contains(breed))
                    {
                        return "Yes";
                    }
                }
            }
            return "No";
        }
      
        /// <summary>
        /// Each credit tier maps to one score band. Any other tier, including blank, gets the top
        /// band "801-825".
        /// </summary>
        private string GetEstimatedInsuranceScore(string creditScore)
        {
            switch (creditScore)
            {
                case "Excellent":
                    return "801-825";

                case "Very Good":
                    return "726-750";

                case "Average":
                    return "701-725";

                case "Below Average":
                    return "676-700";

                case "Poor":
                    return "651-675";

                default:
                    return "801-825";
            }
        }

		/// <summary>
		/// Compares calendar years only, so an owner reaches 60 at the start of the year of their
		/// sixtieth birthday. DateTime.Parse throws on a date it cannot read, which the
		/// translator's default avoids for blank dates.
		/// </summary>
		private bool GetMatureOwner(string submitted)
		{
			DateTime date = DateTime.Parse(submitted);
			if((DateTime.Now.Year - date.Year) < 60)
				return false;
			return true;
		}
        /// <summary>
        /// The count is capped in the caption: three or more claims still give "2+".
        /// </summary>
        private string GetPriorLossCount(List<Claim> claims)
        {
            if (claims == null || claims?.Count <= 0)
                return "None";

            if (claims?.Count == 1)
                return "1";
            else if (claims?.Count == 2)
	            return "2";

            // else there are 3+
            return "2+";
        }

		/// <summary>
		/// Keeps only claims whose detail is exactly "Water Damage". A null or empty input gives an
		/// empty list, never null.
		/// </summary>
		private List<Claim> GetWaterClaims( List<Claim> claims )
		{
			List<Claim> waterClaims = new List<Claim>();
            if (claims == null || claims?.Count <= 0)
                return waterClaims;
            foreach(Claim c in claims)
            {
				if (c.ClaimDetail == "Water Damage")
					waterClaims.Add(c);
            }
			return waterClaims;
        }

		/// <summary>
		/// Homes whose build year is 40 or more years before the current year always get the
		/// exclusion. Newer homes keep the lead's choice.
		/// </summary>
		private bool GetWaterDamageExclusion(bool waterDamage, string yearBuilt)
		{
			int year = CF.ConvertStringToInteger(yearBuilt);
			int currentYear = DateTime.Now.Year;

			if (currentYear - year >= 40)
				return true;

			return waterDamage;
		}

		/// <summary>
		/// Either package forces water backup on, with a message. Otherwise the lead's choice is
		/// kept.
		/// </summary>
		private bool GetWaterBackup(bool submitted)
		{
			if (minutemanPackage || patriotPackage)
			{
				pqMessages = pqMessages + "The Patriot Package or Minuteman Package always includes Water Backup." + Environment.NewLine;
				return true;
			}

			return submitted;
		}

		/// <summary>
		/// Only the two alarm types map. "None" and unknown text give "", which leaves the list
		/// unset.
		/// </summary>
		private string GetBurglarAlarm(string burglarAlarm)
		{
			switch(burglarAlarm)
			{
				case "Rep to Central Station":
					return "Central/Police Station Reporting Burglar Alarm";
				case "Local Burglar Alarm":
					return "Local Burglar Alarm System";
				case "None":
					return "";
				default:
					return "";
			}
		}

		/// <summary>
		/// With no sprinklers, a fire alarm whose text contains "Central" still gives the central
		/// station caption. Full sprinklers give the sprinkler caption, or the combined caption
		/// when the alarm contains "Central". Partial, none and unknown give "".
		/// </summary>
		private string GetSprinklers(string sprinklers, string fireAlarm)
		{
			if (sprinklers == "None" && fireAlarm.Contains("Central"))
				return "Fire alarm reporting to fire or central station.";

			switch(sprinklers)
			{
				case "Partial":
					return "";
				case "Full":
					if (!fireAlarm.Contains("Central"))
						return "Complete Home Sprinkler System";
					else
						return "Complete Home Sprinkler system AND Fire alarm reporting to fire or central station";
				case "None":
					return "";
				default:
					return "";
			}
		}

		/// <summary>
		/// Single entry and 24 hour security share one caption, and manned and passkey gates share
		/// another. Unknown text gives "".
		/// </summary>
		private string GetSecurity(string security)
		{
			switch(security)
			{
				case "Single Entry":
					return "Single Entry or 24 Hour Security";
				case "24 hr Security":
					return "Single Entry or 24 Hour Security";
				case "24 hr Manned Gate":
					return "24h Manned gate or passkey gate on all entrances"; 
				case "Passkey Gate":
					return "24h Manned gate or passkey gate on all entrances"; 
				default:
					return "";
			}
		}

		/// <summary>
		/// Either package forces personal injury on, with a message. Otherwise the lead's choice is
		/// kept.
		/// </summary>
		private bool GetPersonalInjuryCoverage(bool submitted)
		{
			if(minutemanPackage || patriotPackage)
			{
				pqMessages = pqMessages + "The Patriot Package or Minuteman Package always includes Personal Injury." + Environment.NewLine;
				return true;
			}

			return submitted;
		}
        
        //Global Functions
        private string GetWaterClaims3Years(List<Claim> claims)
        {
            // Gives "Yes" when any claim dated within the last three calendar years, compared by
            // year number only, was paid at 10000 or more. Each claim's amount and date are
            // parsed, and DateTime.Parse throws on a date it cannot read.
            if (claims == null || claims?.Count <= 0)
                return "No";

			foreach (Claim c in claims)
			{
				double amount = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(c.Amount));
				var claimDate = DateTime.Parse(c.Date);
				if((DateTime.Now.Year - claimDate.Year) <= 3)
					if(c.Paid && amount >= 10000) return "Yes";
			}
            return "No";
		}

		/// <summary>
		/// Uses the same amount and paid test over five calendar years, but needs a count above
		/// two, so three qualifying claims give "Yes" and two give "No".
		/// </summary>
		private string GetWaterClaims5Years(List<Claim> claims)
		{
			if (claims == null || claims?.Count <= 0)
				return "No";
			int count = 0;
			foreach (Claim c in claims)
			{
				double amount = CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(c.Amount));
				var claimDate = DateTime.Parse(c.Date);
				if ((DateTime.Now.Year - claimDate.Year) <= 5)
				    if (c.Paid && amount >= 10000) count++;
			}

			if (count > 2)
				return "Yes";
			return "No";
		}

		private string GetDogsWithBiteHistory(string dogsWithBiteHistory)
		{
			if (!string.IsNullOrEmpty(dogsWithBiteHistory) && ho.underwriting.DogWithBiteHistory == true) return "Yes";
			return "No";
		}

		/// <summary>
		/// Returns false without clicking when the save button is absent. Otherwise it clicks and
		/// returns true without waiting for the save to finish.
		/// </summary>
		private bool ClickSaveButton()
		{
			if (!browser.ButtonByIdExists("ctl00_phContent_btnSave"))
				return false;

			infoBox.Update(browser.SafehWnd(), "Clicked Save Button", LogFileName);
			browser.ButtonByIdClick("ctl00_phContent_btnSave", new[] { "Highlight" });

			return true;
		}

		/// <summary>
		/// Takes the text between the first '(' and the next ')' in the posting div; for example,
		/// "Saved as (Q100) done" gives "Q100". A missing div, blank text or no '(' gives "".
		/// </summary>
		private string GetPolicyIdFromSavePage()
		{
			string policyId = "";
			if (!browser.DivByIdExists("ctl00_phContent_postingdiv"))
				return policyId;

			string savePage = browser.DivByIdGetText("ctl00_phContent_postingdiv");
			if (string.IsNullOrWhiteSpace(savePage))
				return policyId;

			var lines = savePage.Split('(');
			if (lines.Length < 2)
				return policyId;

			lines = lines[1].Split(')');
			if (lines.Length == 0)
				return policyId;

			policyId = lines[0];

			return policyId;
		}

		private void ClickSavePageBackButton()
		{
			infoBox.Update(browser.SafehWnd(), "Clicked Back Button", LogFileName);
			browser.ButtonByIdClick("ctl00_phContent_btnBack2", new[] { "Highlight" });
		}

		private void ClickBackButton()
		{
			infoBox.Update(browser.SafehWnd(), "Clicked Back Button", LogFileName);
			browser.ButtonByIdClick("ctl00_phContent_btnBack", new[] { "Highlight" });
		}

		/// <summary>
		/// Without animal liability the answer is "Select One". Otherwise zero or one dog gives
		/// "1", two give "2", and three or more give "3+".
		/// </summary>
		private string GetNumAnimals(int numAnimals, Boolean animalLiability)
		{
			if (!animalLiability)
				return "Select One";
			if (numAnimals <= 1)
				return "1";

			else if (numAnimals == 2)
				return "2";

			else
				return "3+";
        }
        #endregion
        #endregion
		#endregion
	}
}
