/*
 * Automates a carrier's online quoting site through the browser wrapper to produce a property
 * quote for one client. CarrierSpecificTranslator first turns ho and client data into the exact
 * option texts, checkbox ids and percentages the site expects, and stores them in private fields
 * that the page handlers later read. On each call, ScanForPage inspects the open page by element
 * ids and text in a fixed priority order and returns the matching handler. Each handler fills its
 * page once behind a Visited flag, then clicks continue in hands-free mode or prompts the user,
 * and polls until the page changes. PremiumPage records the quote; failure pages record zero
 * quotes.
 */
namespace CyviRix
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using System.Collections.ObjectModel;
	using OpenQA.Selenium;
	using OpenQA.Selenium.Support.UI;
	using OpenQA.Selenium.Interactions;
	using OpenQA.Selenium.Support.Extensions;
	using CyviRix.Automation;
	using CyviRix.EllaNia;
	using System.Linq.Expressions;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Overrides the carrier hooks (defaults, data translation, page scanning, login, policy
	/// opening and coverage readback) and keeps all quoting state in instance fields. The Visited
	/// flags are never reset, so an instance fills each page only once.
	/// </summary>
	public sealed class Site_Wellington_Home : WebSitePropertyCarrier
	{
		/// <summary>
		/// Set the first time ScanForPage finds an open browser, so maximizing and bringing the
		/// window to the front happens once per instance.
		/// </summary>
		private bool siteMaxed;
		/// <summary>
		/// Each page handler tests its flag and sets it before filling fields, so when the same
		/// page is scanned again only the continue/prompt and polling part runs.
		/// VirtualMarketplacePageWithWindVisited, ApplicantPageVisited and HomePageVisited also
		/// decide whether ScanForPage routes to their handlers at all.
		/// </summary>
		private bool HomePageVisited;
		private bool AddressPageVisited;
		private bool PropertyPageVisited;
		private bool ProductSelectionPageVisited;
		private bool ApplicantPageVisited;
		private bool VirtualMarketplacePageWithWindVisited;
		private bool VirtualMarketplacePageWithoutWindVisited;
		private bool RiskNotApplicablePageVisited;
		/// <summary>
		/// Current product name: one of the productList entries or "SelectPLUS". It comes from
		/// saved defaults, the translator fallback, GetFormType, PromptForProduct, or a swap in
		/// ProductSelectionPage. Many mappers branch on it, so UpdateCoverages is re-run after it
		/// changes.
		/// </summary>
		private string product;
		/// <summary>
		/// Text of the coverage-type option. It is preset for DP-3 forms or loaded from saved
		/// defaults. If it is still blank when ApplicantPage runs, hands-free mode uses a fixed
		/// value and manual mode asks the user.
		/// </summary>
		private string coverageType;
		/// <summary>
		/// "Yes" or "No" for the auto-policy checkbox, taken from saved defaults or asked for on
		/// ApplicantPage when blank.
		/// </summary>
		private string autoPolicy;
		private string formTypeId;
		/// <summary>
		/// Effective date in MM/dd/yyyy form. The translator clamps it before AddressPage types it.
		/// </summary>
		private string policyEffectiveDate;
		private string address;
		private string construction;
		private string roofMaterial;
		private string stories;
		private string buildingStandard;
		private string roofAge;
		private string units;
		private string phoneNumber;
		private string dobMonth;
		/// <summary>
		/// Date of birth split on '/' and expected as month/day/year. ApplicantPage reads elements
		/// 1 and 2 for the day and year selects. Hands-free mode substitutes a placeholder date
		/// when fewer than three parts exist.
		/// </summary>
		private string[] dob;
		private string usageType;
		private string smoker;
		private string occupancy;
		/// <summary>
		/// Purchase date split on '/'. ApplicantPage uses element 2 as the purchase year and
		/// purchaseMonth for the month select.
		/// </summary>
		private string[] purchaseDate;
		private string occupancyValue;
		/// <summary>
		/// Id of the claims radio button to click, either the "-N" id or the "-Y" id. The "-Y" id
		/// is used only when a claim within 60 months is found.
		/// </summary>
		private string claimsId;
		private string purchaseMonth;
		private string fireHydrant;
		private string fireStation;
		private string cityLimits;
		/// <summary>
		/// Coverage A holds digits only. The other coverage fields hold the display texts of the
		/// site's select options, so they must match those options character for character.
		/// </summary>
		private string coverageA;
		private string coverageBPct;
		private string replacementCost;
		private string coverageCPct;
		private string coverageC;
		private string coverageE;
		private string coverageF;
		/// <summary>
		/// Deductibles as percent strings such as "2.0%". ApplicantPage appends option suffixes for
		/// Select products, and CheckForError can replace the named-storm value while the run is
		/// under way.
		/// </summary>
		private string aopDeductible;
		private string windHailDeductible;
		private string namedStormDeductible;
		/// <summary>
		/// Choices offered by PromptForProduct. ProductSelectionPage removes two entries for DP
		/// forms, and because the list is an instance field those removals remain for the rest of
		/// the run.
		/// </summary>
		internal List<string> productList = new List<string>() { "Select", "Standard", "Value", "Stated Value" };
		/// <summary>
		/// Set when the user must type auto policy details by hand. It only changes the prompt text
		/// shown after ApplicantPage is filled.
		/// </summary>
		private bool autoPolicyInfoRequired;
		/// <summary>
		/// Checkbox ids for protective devices. An empty or null id means the box is left alone.
		/// SetBurglarAndFireAlarm clears and recomputes the three alarm ids each time
		/// UpdateCoverages runs.
		/// </summary>
		private string burglarAlarmId;
		private string fireAlarmId;
		private string burglarFireAlarmId;
		private string fireExtinguisherId;
		private string sprinklersId;
		private string smokeDetectorId;
		private string deadBoltId;
		private string coAppRelationship;
		/// <summary>
		/// Raw percent labels for coverages B and C, such as "20%". When ho marks them "Custom" (or
		/// C is blank), they are derived from dollar amounts before being mapped to site options.
		/// </summary>
		private string covCPct;
		private string covBPct;
		/// <summary>
		/// Replaced by the service result when ho.Claims is "Yes". GetClaimsWithin5Years then
		/// removes entries from it, and ApplicantPage enters whatever remains as numbered loss
		/// rows.
		/// </summary>
		private List<Claim> claimsList = new List<Claim>();
		private string waterBackupAmount;
		private bool CountyPageVisited;
		private bool WebsiteBusyPageVisited;

		#region Site Information

		public override string CarrierName
		{
			get
			{
				return "Wellington";
			}
		}

		/// <summary>
		/// A new Guid is built from the same constant on every read. It is stamped on every
		/// CarrierDefault record this class saves.
		/// </summary>
		public override Guid Carrier_Id => new Guid("a0ff21a0-33b1-11ea-b9f6-000d3a7ae61a");

		#endregion Site Information

		#region New/Startup

		/// <summary>
		/// All arguments go straight to the base constructor. Site-specific values are prepared
		/// later by GetDefaults and CarrierSpecificTranslator.
		/// </summary>
		public Site_Wellington_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
		{
		}

		#endregion New/Startup

		#region Public Methods

		/// <summary>
		/// Opens an existing quote by number from the Quote Registry. The search box is found as
		/// the first INPUT inside the "searchform" div. Only the AutomateChrome wrapper is handled,
		/// and any exception leaves the page as it is.
		/// </summary>
		protected override void OpenPolicy(string PolicyID)
		{
			CF.WaitUsingTicks(3);
			infoBox.Update(this.browser.SafehWnd(), "Click Quotes Registry", LogFileName);
			this.browser.LinkByTextClick("Quote Registry");
			var b = this.browser as AutomateChrome;
			if (b != null)
			{
				try
				{
					var searchform = b.FindElementById("div", "searchform");
					var policyNumberInput = searchform.FindElement(By.XPath(".//INPUT"));
					infoBox.Update(this.browser.SafehWnd(), "Entering Policy Id", LogFileName);
					// The input is emptied through JavaScript before SendKeys, so the typed id
					// does not get appended to text already in the field.
					b.js.ExecuteScript("arguments[0].value = arguments[1]", policyNumberInput, "");
					policyNumberInput.SendKeys(PolicyID);

					if (this.browser.ButtonByIdClick("regSearch", "Highlight", "NoWait") == "NoPage") return;
				}
				catch { }
			}
		}

		#endregion Public Methods

		#region URL/Info Given

		/// <summary>
		/// Loads per-user saved defaults by name. A missing entry leaves the field null, and later
		/// code treats null as unset through IsNullOrWhiteSpace checks. The names match those saved
		/// from the product, coverage-type and auto-policy prompts.
		/// </summary>
		protected override void GetDefaults()
		{
			product = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "WellingtonProduct")?.DefaultValue;
			coverageType = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "WellingtonCoverageType")?.DefaultValue;
			autoPolicy = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "WellingtonAutoPolicy")?.DefaultValue;
		}

		/// <summary>
		/// Converts ho and client data into site option texts before any page is visited. Order
		/// matters: product must be settled before UpdateCoverages, and coverageA before the
		/// deductible percentages. Always returns true.
		/// </summary>
		protected override bool CarrierSpecificTranslator()
		{
			#region FormType

			// Runs before the blank-product fallback, so a null product reaches GetFormType's
			// default branches: for HO-3 it returns "prod-standardHO". GetFormType can also
			// overwrite product itself (DP-1 becomes Value, DP-3 with Select becomes Standard).
			this.formTypeId = this.GetFormType(this.ho.FormType, this.product);

			// Fallback when neither defaults nor GetFormType set a product: Rental usage starts on
			// Standard, everything else on Select.
			if (string.IsNullOrWhiteSpace(product))
			{
				if (this.ho.UsageType == "Rental")
					product = "Standard";
				else
					product = "Select";
			}

			addDesc += " Starting quote as " + product + " product.";

			// DP-3 forms override any saved coverage-type default with this fixed option, so
			// ApplicantPage never prompts for it on DP-3.
			if (this.ho.FormType.Contains("DP-3"))
				this.coverageType = "Fire, Extended & Vandalism";

			#endregion FormType

			#region Effective Date

			// When CF.GetDaysDifferenceFromDate reports more than 60, the date is replaced with
			// today plus 60 days. When it reports less than 2, the date becomes today plus 2 days.
			// Otherwise the date is kept as set.
			this.policyEffectiveDate = CF.DateSetPolicyEffectiveDate(this.ho.PolicyEffectiveDate, LogFileName);

			if (CF.GetDaysDifferenceFromDate(this.policyEffectiveDate) > 60)
				this.policyEffectiveDate = DateTime.Now.AddDays(60).ToString("MM/dd/yyyy");
			else if (CF.GetDaysDifferenceFromDate(this.policyEffectiveDate) < 2)
				this.policyEffectiveDate = DateTime.Now.AddDays(2).ToString("MM/dd/yyyy");

			#endregion Effective Date

			#region Address

			// Address2, when present, is appended after a single space because the site has only
			// one street field.
			this.address = this.ho.Address;
			if (!string.IsNullOrWhiteSpace(this.ho.Address2))
			{
				this.address += " " + this.ho.Address2;
			}

			#endregion Address

			#region Property

			this.construction = this.GetConstruction(this.ho.Construction);
			this.roofMaterial = this.GetRoofMaterial(this.ho.RoofMaterial);
			this.stories = this.GetStories(this.ho.Stories);

			// The kitchen type is checked first. "Semi" is tested before "Custom" because a text
			// such as "Semi-Custom" contains both words and must map to the semi-custom option.
			buildingStandard = "On-site builder standard";
			if (!string.IsNullOrWhiteSpace(this.ho.Kitchen1Type))
			{
				if (this.ho.Kitchen1Type.Contains("Semi"))
				{
					buildingStandard = "On-site semi-custom kitchen and/or bathroom(s)";
				}
				else if (this.ho.Kitchen1Type.Contains("Custom"))
				{
					buildingStandard = "On-site custom kitchen and/or bathroom(s)";
				}
			}

			// The bath type can still raise the standard unless a custom kitchen was already
			// found. The leading space in " custom" matches "On-site custom…" but not
			// "semi-custom" (hyphen), so a semi-custom kitchen can still be upgraded to custom by
			// a custom bath.
			if (!buildingStandard.Contains(" custom"))
			{
				if (!string.IsNullOrWhiteSpace(this.ho.FullBathType))
				{
					if (this.ho.FullBathType.Contains("Semi"))
					{
						buildingStandard = "On-site semi-custom kitchen and/or bathroom(s)";
					}
					else if (this.ho.FullBathType.Contains("Custom"))
					{
						buildingStandard = "On-site custom kitchen and/or bathroom(s)";
					}
				}
			}

			this.roofAge = this.GetRoofAge(this.ho.UpdateRoofYear);

			this.units = this.GetStructureType(this.ho.StructureType,this.ho.UnitsInBuilding);

			#endregion Property

			#region Applicant

			// Takes the first of primary, alternate and cell phone that has at least ten digits.
			// If none qualifies, phoneNumber stays null until the hands-free fallback below.
			if (CF.GetNumbersOnly(this.client.PhoneNumber).Length >= 10)
				phoneNumber = this.client.PhoneNumber;
			else if (CF.GetNumbersOnly(this.client.PhoneNumberAlt).Length >= 10)
				phoneNumber = this.client.PhoneNumberAlt;
			else if (CF.GetNumbersOnly(this.client.PhoneCell).Length >= 10)
				phoneNumber = this.client.PhoneCell;

			// String.Split always returns at least one element, so the month mapping always runs.
			// An unrecognised month becomes "Jan" through GetShortMonth's default.
			this.dob = this.client.DateOfBirth.Split(new char[] { '/' });
			if (this.dob.Length >= 1)
			{
				this.dobMonth = this.GetShortMonth(this.dob[0]);
			}

			if (this.ho.Smokers)
				this.smoker = "Yes";
			else
				this.smoker = "No";

			this.coAppRelationship = this.GetRelationship(this.client.CoApplicantRelationship);

			this.usageType = this.GetUsageType(this.ho.UsageType);

			// occupancyValue is the select's option value code and occupancy is its label.
			// ApplicantPage uses one or the other depending on product, and UpdateCoverages
			// recomputes the label.
			this.occupancyValue = this.GetOccupancyValue(this.ho.UsageType);
			this.occupancy = this.GetOccupancy(this.ho.UsageType, this.product);

			// An unrecognised purchase month gives an empty purchaseMonth, since GetFullMonth's
			// default is "".
			this.purchaseDate = this.ho.PurchaseDate.Split(new char[] { '/' });
			if (this.purchaseDate.Length >= 1)
			{
				this.purchaseMonth = this.GetFullMonth(this.purchaseDate[0]);
			}

			// The site asks for numeric distances, so ho's distance bands are turned into
			// representative numbers inside each band.
			this.fireHydrant = this.GetFireHydrant(this.ho.FireHydrant);
			this.fireStation = this.GetFireStation(this.ho.FireStation);
			if (this.ho.WithinCityLimits)
				this.cityLimits = "Inside";
			else
				this.cityLimits = "Outside";

			#endregion Applicant

			#region Coverages

			this.coverageA = CF.GetNumbersOnly(this.ho.CoverageA);

			// With "Custom", the percent is derived from the dollar amount of coverage B relative
			// to coverage A; otherwise ho's percent label is used unchanged.
			if (ho.CoverageBPercent == "Custom")
				covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
			else
				covBPct = ho.CoverageBPercent;

			this.coverageBPct = this.GetCoverageBPct(covBPct);

			// Coverage C is derived from dollars when ho marks it "Custom" or leaves the percent
			// blank.
			if (ho.CoverageCPercent == "Custom" || string.IsNullOrWhiteSpace(ho.CoverageCPercent))
				covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
			else
				covCPct = ho.CoverageCPercent;

			// Must follow the coverageA, product and covCPct assignments above. For DP-1 forms,
			// GetCoverageC inside it may lower coverageA, and the deductible percentages computed
			// below then use the reduced figure.
			UpdateCoverages();

			// Rental usage forces Actual Cash Value even when replacement cost was requested, and
			// adds a message explaining this.
			if (this.ho.OptionalPersonalPropertyReplacementCost)
			{
				if (this.ho.UsageType == "Rental")
				{
					this.replacementCost = "Actual Cash Value";
					this.pqMessages += "Replacement Cost is not available when dwelling is Tenant occupied.\r\n";
				}
				else
				{
					this.replacementCost = "Replacement Cost";
				}
			}
			else
			{
				this.replacementCost = "Actual Cash Value";
			}

			this.aopDeductible = this.GetAOPDeductible(this.ho.AllOtherPerilsDeductible, coverageA);
			this.windHailDeductible = this.GetWindHailDeductible(this.ho.WindHailDeductible, coverageA);

			// When wind/hail is not excluded and differs from AOP, CF.GetBestAOPWindCombo chooses
			// a pair from whole percents 1 to 5, and the two values are rebuilt with ".0%". For
			// example, a returned pair of 2 and 3 becomes "2.0%" and "3.0%".
			if (windHailDeductible != "None" && aopDeductible != windHailDeductible)
			{
				var aopDeds = new double[] { 1, 2, 3, 4, 5 };
				var windDeds = new double[] { 1, 2, 3, 4, 5 };
				var dedTuple = CF.GetBestAOPWindCombo(aopDeds, windDeds, coverageA, aopDeductible, windHailDeductible);

				aopDeductible = dedTuple.Item1 + ".0%";
				windHailDeductible = dedTuple.Item2 + ".0%";
			}

			// On dwelling-fire forms the wind/hail deductible is raised above AOP. Example: AOP
			// "2.0%" and wind "2.0%" gives 2 >= 2, so wind becomes 2 + 1 = 3 and then "3.0%".
			if (ho.FormType.Contains("DP-"))
			{
				//Ded equals ded error
				if (CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(aopDeductible)) >= CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(windHailDeductible)))
				{
					windHailDeductible = (CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(aopDeductible)) + 1).ToString();
					windHailDeductible += ".0%";
				}
			}

			// Starting named-storm option. CheckForError switches it to a 2% or 3% option, or to
			// "None", when the site rejects the current choice.
			this.namedStormDeductible = "Does not Apply";

			if (this.ho.underwriting.FireExtinguisher)
			{
				this.fireExtinguisherId = "protectiveDevices-fireExtinguisher";
			}

			if (this.ho.Sprinklers == "Partial" || this.ho.Sprinklers == "Full")
			{
				this.sprinklersId = "protectiveDevices-sprinkler";
			}

			if (!string.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm != "None")
			{
				this.smokeDetectorId = "protectiveDevices-smokeDetector";
			}

			if (this.ho.underwriting.Deadbolts)
			{
				this.deadBoltId = "protectiveDevices-deadBolt";
			}

			// Defaults to the "no claims" radio. Only when ho.Claims is "Yes" are the claims
			// fetched; GetClaimsWithin5Years then both decides the answer and removes old entries
			// from claimsList.
			this.claimsId = "nonWeatherClaims-N";
			if (this.ho.Claims == "Yes")
			{
				this.claimsList = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, this.client.Id);

				if (this.GetClaimsWithin5Years(this.claimsList))
				{
					this.claimsId = "nonWeatherClaims-Y";
				}
			}

			this.waterBackupAmount = this.GetWaterBackupAmount(this.ho.WaterBackupAmount);

			#endregion Coverages

			#region Hands Free Values If Values Missing

			// Hands-free runs cannot stop to ask, so a placeholder birth date and phone fill
			// required fields that would otherwise be empty.
			if (handsFree)
			{
				if (dob.Length < 3 || string.IsNullOrWhiteSpace(dobMonth))
				{
					dob = "01/01/1970".Split(new char[] { '/' });
					dobMonth = "Jan";
				}

				if (string.IsNullOrWhiteSpace(phoneNumber))
				{
					phoneNumber = "(561)555-1234";
				}
			}

			#endregion Hands Free Values If Values Missing

			#region Standardize Number

			// Runs after the fallback, so the placeholder phone is reduced to digits as well as
			// real numbers.
			phoneNumber = CF.GetNumbersOnly(phoneNumber);

			#endregion Standardize Number

			return true;
		}

		#endregion URL/Info Given

		#region Site Driver

		/// <summary>
		/// Identifies the current page and returns its handler. Null means nothing is recognised or
		/// the browser closed after the first run. Checks run in priority order and the first match
		/// wins, so a page showing several markers goes to the earliest test. pageFound is set on
		/// every path.
		/// </summary>
		protected override WebSiteCarrier.PageCallback ScanForPage()
		{
			pageFound = false;
			browser.AttachToPageByURL("wellingtoninsgroup.com", base.AttachToPageTimeoutLength);
			// On the first scan an already-open session is either closed (hands-free) or offered
			// to the user for reuse. Choosing No logs out and closes it, so the next branch starts
			// a fresh site.
			if (firstRun && browser.Exists)
			{
				if (handsFree)
				{
					infoBox.Update(this.browser.SafehWnd(), "Site already open.  Closing site before running HandsFree", LogFileName);
					this.browser.LinkByTextClick("Logout");
					this.browser.Close();
				}
				else
				{
					infoBox.Update(this.browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
					// The message box is owned by a new TopMost form so it appears above the
					// browser window.
					if (MessageBox.Show(new Form { TopMost = true },
						"BelmeRo has detected that you already have " + CarrierName + " open." + Environment.NewLine + Environment.NewLine +
						"If this is the same lead you are running now, would you like to fill the existing page?" + Environment.NewLine +
						"(No will close window and start a new session)",
						CarrierName + " Already Open",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question
						) == DialogResult.No)
					{
						infoBox.Update(this.browser.SafehWnd(), "Closing " + CarrierName, LogFileName);
						this.browser.LinkByTextClick("Logout");
						this.browser.Close();
					}
				}
			}

			// With no browser, the first scan returns the base CreateSite handler and clears
			// firstRun; any later scan returns null.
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
				// Maximizing and bringing the window to the front are attempted once per instance,
				// and any failure is ignored.
				if (!siteMaxed)
				{
					siteMaxed = true;
					try
					{
						this.browser.Maximize();
						this.browser.BringToFront();
					}
					catch { }
				}

				pageFound = true;
				firstRun = false;
				// Browser-level errors are checked before any site page so they are never mistaken
				// for a form page.
				if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#")) return DNSErrorPage;
				else if (browser.ElementByTextExists("Access Denied")) return AccessDeniedErrorPage;
				else if (browser.TextBoxByIdExists("user2"))
				{
					return LoginPage;
				}
				else
				{
					// In hands-free mode without a login during this run, the session is logged
					// out to force a login prompt. If the user2 box does not then appear, a zero
					// quote is recorded and the browser closed, because the session cannot be
					// verified.
					if (!LoginVisited && handsFree)
					{
						browser.LinkByTextClick("Logout");
						CF.WaitUsingTicks(1);
						if (!browser.TextBoxByIdExists("user2"))
						{
							CreateZeroQuote("Carrier did not prompt to log in. Unable to log out or verify current session before quoting.");
							this.browser.Close();
							return null;
						}
					}

					// The marketplace and applicant handlers are picked only before their first
					// visit. The product page is chosen only while no "Total Premium" cell exists.
					// UWErrorPage matches either a non-empty uwProblemsTxt div or the support
					// link, because && binds tighter than ||.
					if (browser.ElementByIdExists("product_title") && !VirtualMarketplacePageWithWindVisited)
						return VirtualMarketPlacePage;
					else if (browser.TextBoxByIdExists("firstName") && !ApplicantPageVisited)
						return ApplicantPage;
					else if (browser.TextBoxByIdExists("city"))
						return AddressPage;
					else if (browser.DivByClassExists("card-outline-warning", "UseRegEx"))
						return RiskNotApplicablePage;
					else if (browser.SelectListByIdExists("fips"))
						return CountyPage;
					else if (browser.TextBoxByIdExists("sqFt"))
						return PropertyPage;
					else if (browser.ButtonByIdExists("print"))
						return PremiumPage;
					else if ((browser.DivByIdExists("HOproducts") || browser.DivByIdExists("DFproducts")) && !browser.TableCellByTextExists("Total Premium"))
						return ProductSelectionPage;
					else if (browser.LinkByTextExists("New Quote") && !HomePageVisited)
						return HomePage;
					else if (browser.DivByIdExists("uwProblemsTxt") && !string.IsNullOrWhiteSpace(browser.DivByIdGetText("uwProblemsTxt")) || browser.LinkByTextExists("quotesupport@wellingtoninsgroup.com", "UseRegEx"))
						return UWErrorPage;
					else if (browser.DivByTextExists("Thank you for applying for coverage with Wellington Risk Insurance Agency. Based on the information provided we are unable to place coverage for this risk."))
						return DeclinationPage;
					else if (browser.DivByTextExists("No Products are available for this property."))
						return NoProductPage;
					else if (browser.ElementByTextExists("The website is too busy to show the webpage"))
						return WebsiteBusyPage;
					else
					{
						return null;
					}
				}
			}
		}

		/// <summary>
		/// Records a zero quote in both modes; only hands-free mode marks the run invalid and
		/// closes the browser. It then polls until the denial text disappears or quoting is skipped
		/// or cancelled.
		/// </summary>
		private string AccessDeniedErrorPage()
		{
			if (handsFree)
			{
				infoBox.Update(this.browser.SafehWnd(), "Access Denied", LogFileName);
				CreateZeroQuote("Login credentials do not have access to create a new quote. If you feel this is in error, please contact Wellington customer support.");
				result = "Access Denied";
				valid = false;
				browser.Close();
			}
			else
			{
				infoBox.Update(this.browser.SafehWnd(), "Access Denied. Verify logins or contact Wellington customer support. Close site to continue with next quote.", LogFileName, true);
				CreateZeroQuote("Logins credentials do not have access to create a new quote. If you feel this is in error, please contact Wellington customer support.");
			}

			//Loop until site is closed
			while (this.browser.ElementByTextExists("Access Denied") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
				CF.WaitUsingTicks(1);

			return "";
		}

		/// <summary>
		/// Reads final coverage amounts back off the premium page by the label in each row's first
		/// cell. Labels differ between HO-3 Value/Stated Value, other HO-3 products and
		/// dwelling-fire forms. Dwelling-fire forms report D, E and F as "0".
		/// </summary>
		protected override void GetCurrentCoverages()
		{
			if (this.ho.FormType.Contains("HO-3"))
			{
				if (this.product == "Value" || this.product == "Stated Value")
				{
					PQ.CoverageA = GetAmountFromTableCellNextSibling("Coverage A: Dwelling", true);
					PQ.CoverageB = GetAmountFromTableCellNextSibling("Coverage A: Other Structures", true);
					PQ.CoverageC = GetAmountFromTableCellNextSibling("Coverage B: Personal Property", true);
					PQ.CoverageD = GetAmountFromTableCellNextSibling("LOSS OF USE", true);
					PQ.CoverageE = GetAmountFromTableCellNextSibling("Coverage C Personal Liability", true);
					PQ.CoverageF = GetAmountFromTableCellNextSibling("Coverage D: Medical Payments to Others", true);
					PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
				}
				else
				{
					PQ.CoverageA = GetAmountFromTableCellNextSibling("Coverage A: Dwelling Protection", true);
					PQ.CoverageB = GetAmountFromTableCellNextSibling("Coverage B: Other Structures Protection", true);
					PQ.CoverageC = GetAmountFromTableCellNextSibling("Coverage C: Personal Property Protection", true);
					PQ.CoverageD = GetAmountFromTableCellNextSibling("Additional Living Expense", true);
					PQ.CoverageE = GetAmountFromTableCellNextSibling("Family Liability Protection", true);
					PQ.CoverageF = GetAmountFromTableCellNextSibling("Guest Medical Protection", true);
					// Select and SelectPLUS always report replacement cost, whatever ho requested.
					if (this.product == "Select" || this.product == "SelectPLUS")
						PQ.OptionalPersonalPropertyReplacementCost = true;
					else
						PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
				}
			}
			else
			{
				PQ.CoverageA = GetAmountFromTableCellNextSibling("Coverage A: Dwelling", true);
				PQ.CoverageB = GetAmountFromTableCellNextSibling("Covg A Other Structures", true);
				PQ.CoverageC = GetAmountFromTableCellNextSibling("Coverage B: Personal Property", true);
				PQ.CoverageD = "0";
				PQ.CoverageE = "0";
				PQ.CoverageF = "0";
				PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;
			}

			// Applied last, so an Actual Cash Value run never reports replacement cost even where
			// a branch above set it true.
			if (replacementCost == "Actual Cash Value")
				PQ.OptionalPersonalPropertyReplacementCost = false;

			PQ.AllOtherPerils = CF.GetNumbersAndDecimalOnly(aopDeductible.Replace(".0", "")) + "%";

			// An excluded wind deductible passes through as the word "Excluded"; any other value
			// is reduced to digits and passed through DeductibleFormatter.
			if (ho.WindHailDeductible == "Excluded")
			{
				PQ.WindHailDeductible = "Excluded";
			}
			else
			{
				PQ.WindHailDeductible = windHailDeductible.Replace(".0", "");
				PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", CF.GetNumbersOnly(PQ.WindHailDeductible));
			}

			PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
		}

		#region Login

		/// <summary>
		/// Fills the login form only on the first visit, then polls while the user2 box remains. On
		/// a login error, hands-free mode records a zero quote and closes. Manual mode re-checks
		/// credentials once per call and refills the form only if the username or password changed.
		/// </summary>
		protected override string LoginPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Login Page", LogFileName);
			if (!LoginVisited)
			{
				LoginVisited = true;

				this.FillLogin();
			}

			infoBox.Update(this.browser.SafehWnd(), "Page Completed", LogFileName);
			bool needRefreshCredentials = false;

			//Wait until page is left
			while (browser.TextBoxByIdExists("user2") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				browser.AttachToPageByURL("wellingtoninsgroup.com", base.AttachToPageTimeoutLength);
				//Check for invalid login
				if (browser.DivByIdExists("loginError"))
				{
					if (handsFree)
					{
						infoBox.Update(this.browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
						CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
						result = "Invalid Logins";
						valid = false;
						this.browser.Close();
					}
					else
					{
						if (!needRefreshCredentials)
						{
							needRefreshCredentials = true;
							infoBox.Update(this.browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);

							// Username and password are compared before and after the credential
							// check and GetQuotingLogins, so an unchanged pair does not resubmit
							// the same failing login.
							var oldCLI = CLI;
							LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
							GetQuotingLogins();

							bool refillLogin = false;

							if (oldCLI.Username != CLI.Username || oldCLI.Password != CLI.Password)
								refillLogin = true;

							if (refillLogin)
								FillLogin();
						}
					}
				}
			}

			infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Each step stops if the browser reports "NoPage". The username and password fields use
		/// PressTab and DispatchChange so the site registers the values before the second "login"
		/// button (index 1) is clicked.
		/// </summary>
		protected override void FillLogin()
		{
			infoBox.Update(this.browser.SafehWnd(), "Setting User Name", LogFileName);
			if (this.browser.TextBoxByIdSetValue("user2", CLI.Username, "Highlight", "NoRegEx", "PressTab", "DispatchChange") == "NoPage") return;
			infoBox.Update(this.browser.SafehWnd(), "Setting Password", LogFileName);
			if (this.browser.TextBoxByIdSetValue("pass2", CLI.Password, "Highlight", "NoRegEx", "Password", "PressTab", "DispatchChange") == "NoPage") return;
			CF.WaitUsingTicks(1);
			infoBox.Update(this.browser.SafehWnd(), "Clicked Log In Button", LogFileName);
			if (this.browser.ButtonByValueAndByIndexClick("login", 1, "Highlight", "NoWait") == "NoPage") return;
			CF.WaitUsingTicks(2);

			// Some logins land on an intermediate page offering the registry link, and this
			// follows it when present.
			if (this.browser.LinkByTextExists("Go to Quotes Registry"))
				this.browser.LinkByTextClick("Go to Quotes Registry");
		}

		#endregion Login

		#region Product Selection

		/// <summary>
		/// Runs once per instance. Cards of class price_form with a real price are grouped by
		/// program type and keyed by subtype, and one is chosen for Customize. If none qualifies, a
		/// wind-excluded listing is tried, and if that fails too a "no policies" outcome is
		/// recorded.
		/// </summary>
		private string VirtualMarketPlacePage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Virtual Marketplace Page.", LogFileName);
			if (!VirtualMarketplacePageWithWindVisited)
			{
				VirtualMarketplacePageWithWindVisited = true;

				//If not eligible for site
				if (browser.ElementByTextExists("No Products are available for this property", "UseRegEx"))
				{
					string noProducts = "No Products are available for this property.";
					if (handsFree)
					{						
						CreateZeroQuote(noProducts);
						result = "Risk Invalid";
						this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
						this.browser.Close();
						return "";
					}
					else
					{
						infoBox.Update(this.browser.SafehWnd(), noProducts + ", close " + CarrierName + " site and continue with next quote.", LogFileName, true);
						CreateZeroQuote(noProducts);
					}
					//Loop until site is closed
					while (browser.ElementByTextExists(noProducts, "UseRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
						CF.WaitUsingTicks(1);

					return "";
				}
				//If eligible for site
				else
				{
					bool programTypeFound = false;
					bool excludedWindProgramTypeFound = false;
					var eb = this.browser as AutomateChrome;
					if (eb != null)
					{
						//Look for Products
						if (eb._driver.FindElements(By.ClassName("price_form")).Count > 0)
						{
							infoBox.Update(this.browser.SafehWnd(), "Checking Available Quotes being offered.", LogFileName);
							//Get all elements with class of price_form
							ReadOnlyCollection<IWebElement> priceForms = eb._driver.FindElements(By.ClassName("price_form"));

							//Dictionaries to store program subProgram types
							Dictionary<string, string> stateValueProgramTypes = new Dictionary<string, string>();
							Dictionary<string, string> valueProgramTypes = new Dictionary<string, string>();
							Dictionary<string, string> standardProgramTypes = new Dictionary<string, string>();
							Dictionary<string, string> selectProgramTypes = new Dictionary<string, string>();
							Dictionary<string, string> selectPLUSProgramTypes = new Dictionary<string, string>();

							//Loop each quote form add found program types
							if (priceForms.Count > 0)
							{
								for (int i = 0; i < priceForms.Count; i++)
								{
									string price = GetProgramPrice(priceForms[i]);

									// Prices that are empty, "N/A" or "N/A*" mean the program is
									// not offered, and such cards are skipped.
									if (!String.IsNullOrEmpty(price) && price != "N/A" && price != "N/A*")
									{
										infoBox.Update(this.browser.SafehWnd(), "Checking Program Types and Sub Program Types", LogFileName);
										string programType = GetProgramType(priceForms[i]);
										string subProgramType = GetProgramSubType(priceForms[i]);

										switch (programType)
										{
											case "Stated Value":
												stateValueProgramTypes.Add(subProgramType, price);
												break;

											case "Value":
												valueProgramTypes.Add(subProgramType, price);
												break;

											case "Standard":
												standardProgramTypes.Add(subProgramType, price);
												break;

											case "Select":
												selectProgramTypes.Add(subProgramType, price);
												break;

											case "SelectPLUS":
												selectPLUSProgramTypes.Add(subProgramType, price);
												break;
										}
									}
								}
							}

							//Check Valid, Choose Valid and stop Search
							if (standardProgramTypes.Count > 0)
							{
								foreach (KeyValuePair<string, string> kvp in standardProgramTypes)
								{
									if (kvp.Key == "Admitted")
									{
										infoBox.Update(this.browser.SafehWnd(), "Clicking Standard Admitted Quote Customize Button", LogFileName);
										ClickCustomizeButton("Standard", kvp.Key, kvp.Value);
										programTypeFound = true;
										break;
									}
									else if (kvp.Key == "Surplus Lines")
									{
										infoBox.Update(this.browser.SafehWnd(), "Clicking Standard Surplus Lines Quote Customize Button", LogFileName);
										ClickCustomizeButton("Standard", kvp.Key, kvp.Value);
										programTypeFound = true;
										break;
									}
								}
							}
							else if (valueProgramTypes.Count > 0)
							{
								foreach (KeyValuePair<string, string> kvp in valueProgramTypes)
								{
									if (kvp.Key == "Admitted")
									{
										infoBox.Update(this.browser.SafehWnd(), "Clicking Value Admitted Quote Customize Button", LogFileName);
										ClickCustomizeButton("Value", kvp.Key, kvp.Value);
										programTypeFound = true;
										break;
									}
									else if (kvp.Key == "Surplus Lines")
									{
										infoBox.Update(this.browser.SafehWnd(), "Clicking Value Surplus Lines Quote Customize Button", LogFileName);
										ClickCustomizeButton("Value", kvp.Key, kvp.Value);
										programTypeFound = true;
										break;
									}
								}
							}
							else if (stateValueProgramTypes.Count > 0)
							{
								foreach (KeyValuePair<string, string> kvp in stateValueProgramTypes)
								{
									if (kvp.Key == "Admitted")
									{
										infoBox.Update(this.browser.SafehWnd(), "Clicking Stated Value Admitted Quote Customize Button", LogFileName);
										ClickCustomizeButton("Stated Value", kvp.Key, kvp.Value);
										programTypeFound = true;
										break;
									}
									else if (kvp.Key == "Surplus Lines")
									{
										infoBox.Update(this.browser.SafehWnd(), "Clicking Stated Value Surplus Lines Quote Customize Button", LogFileName);
										ClickCustomizeButton("Stated Value", kvp.Key, kvp.Value);
										programTypeFound = true;
										break;
									}
								}
							}
							else if (selectProgramTypes.Count > 0)
							{
								foreach (KeyValuePair<string, string> kvp in selectProgramTypes)
								{
									if (kvp.Key == "Surplus Lines")
									{
										infoBox.Update(this.browser.SafehWnd(), "Clicking Select Surplus Lines Quote Customize Button", LogFileName);
										ClickCustomizeButton("Select", kvp.Key, kvp.Value);
										programTypeFound = true;
										break;
									}
								}
							}
							else if (selectPLUSProgramTypes.Count > 0)
							{
								foreach (KeyValuePair<string, string> kvp in selectPLUSProgramTypes)
								{
									if (kvp.Key == "Surplus Lines")
									{
										infoBox.Update(this.browser.SafehWnd(), "Clicking SelectPLUS Surplus Lines Quote Customize Button", LogFileName);
										ClickCustomizeButton("SelectPLUS", kvp.Key, kvp.Value);
										programTypeFound = true;
										break;
									}
								}
							}
							
							// The fallback presses the first button whose text contains "Go to
							// Products" to reload the listing without wind, then repeats the
							// grouping with only Stated Value, Value and Standard. Any program
							// chosen here adds " X-Wind " to the description.
							if (!programTypeFound)
							{
								if(eb._driver.FindElements(By.TagName("button")).Count > 0)
								{
									ReadOnlyCollection<IWebElement> allButtons = eb._driver.FindElements(By.TagName("button"));
									for (int iNpc = 0; iNpc < allButtons.Count; iNpc++)
									{
										if (allButtons[iNpc].Text.Contains("Go to Products")) {
											eb.HighlightElement(allButtons[iNpc]);
											allButtons[iNpc].Click();
											break;
										}
									}
								}

								//Look for Products
								if (eb._driver.FindElements(By.ClassName("price_form")).Count > 0)
								{
									infoBox.Update(this.browser.SafehWnd(), "Checking Available Quotes being offered.", LogFileName);
									//Get all elements with class of price_form
									ReadOnlyCollection<IWebElement> excludedWindpriceForms = eb._driver.FindElements(By.ClassName("price_form"));

									//Dictionaries to store program subProgram types
									stateValueProgramTypes = new Dictionary<string, string>();
									valueProgramTypes = new Dictionary<string, string>();
									standardProgramTypes = new Dictionary<string, string>();									

									//Loop each quote form add found program types
									if (excludedWindpriceForms.Count > 0)
									{
										for (int i = 0; i < excludedWindpriceForms.Count; i++)
										{
											string price = GetProgramPrice(excludedWindpriceForms[i]);

											if (!String.IsNullOrEmpty(price) && price != "N/A" && price != "N/A*")
											{
												string programType = GetProgramType(excludedWindpriceForms[i]);
												string subProgramType = GetProgramSubType(excludedWindpriceForms[i]);

												switch (programType)
												{
													case "Stated Value":
														stateValueProgramTypes.Add(subProgramType, price);
														break;

													case "Value":
														valueProgramTypes.Add(subProgramType, price);
														break;

													case "Standard":
														standardProgramTypes.Add(subProgramType, price);
														break;
												}
											}
										}
									}

									//Check Valid, Choose Valid and stop Search
									if (standardProgramTypes.Count > 0)
									{
										this.addDesc += " X-Wind ";
										foreach (KeyValuePair<string, string> kvp in standardProgramTypes)
										{
											if (kvp.Key == "Admitted")
											{
												infoBox.Update(this.browser.SafehWnd(), "Clicking Excluded Wind Standard Admitted Quote Customize Button", LogFileName);
												ClickCustomizeButton("Standard", kvp.Key, kvp.Value);
												excludedWindProgramTypeFound = true;
												break;
											}
											else if (kvp.Key == "Surplus Lines")
											{
												infoBox.Update(this.browser.SafehWnd(), "Clicking Excluded Wind Standard Surplus Lines Quote Customize Button", LogFileName);
												ClickCustomizeButton("Standard", kvp.Key, kvp.Value);
												excludedWindProgramTypeFound = true;
												break;
											}
										}
									}
									else if (valueProgramTypes.Count > 0)
									{
										this.addDesc += " X-Wind ";
										foreach (KeyValuePair<string, string> kvp in valueProgramTypes)
										{
											if (kvp.Key == "Admitted")
											{
												infoBox.Update(this.browser.SafehWnd(), "Clicking Excluded Wind Value Admitted Quote Customize Button", LogFileName);
												ClickCustomizeButton("Value", kvp.Key, kvp.Value);
												excludedWindProgramTypeFound = true;
												break;
											}
											else if (kvp.Key == "Surplus Lines")
											{
												infoBox.Update(this.browser.SafehWnd(), "Clicking Excluded Wind Value Surplus Lines Quote Customize Button", LogFileName);
												ClickCustomizeButton("Value", kvp.Key, kvp.Value);
												excludedWindProgramTypeFound = true;
												break;
											}
										}
									}
									else if (stateValueProgramTypes.Count > 0)
									{
										this.addDesc += " X-Wind ";
										foreach (KeyValuePair<string, string> kvp in stateValueProgramTypes)
										{
											if (kvp.Key == "Admitted")
											{
												infoBox.Update(this.browser.SafehWnd(), "Clicking Excluded Wind Stated Value Admitted Quote Customize Button", LogFileName);
												ClickCustomizeButton("Stated Value", kvp.Key, kvp.Value);
												excludedWindProgramTypeFound = true;
												break;
											}
											else if (kvp.Key == "Surplus Lines")
											{
												infoBox.Update(this.browser.SafehWnd(), "Clicking Excluded Wind Stated Value Surplus Lines Quote Customize Button", LogFileName);
												ClickCustomizeButton("Stated Value", kvp.Key, kvp.Value);
												excludedWindProgramTypeFound = true;
												break;
											}
										}
									}
								}
							}

							// Reached when neither pass clicked a program. Hands-free mode records
							// a zero quote and closes; manual mode only asks the user to close the
							// site.
							if (!programTypeFound && !excludedWindProgramTypeFound) {
								if (handsFree)
								{
									infoBox.Update(this.browser.SafehWnd(), "No Valid Policies are available at this time.", LogFileName);
									CreateZeroQuote("No Valid Policies are available at this time.");
									result = "No Policies Available";
									valid = false;
									this.browser.Close();
								}
								else
								{
									infoBox.Update(this.browser.SafehWnd(), "No Valid Policies are available at this time. Close this site to proceed with quoting.", LogFileName, true);
								}
							} 
						}
					}
				}
			}

			infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Elements are looked up again rather than reused from the caller, so the click targets
		/// the current DOM. It clicks the "customize"-named element in the first priced card whose
		/// type and subtype both match, and does nothing when no card matches.
		/// </summary>
		private void ClickCustomizeButton(string programType, string subProgramType, string premium)
		{
			var eb = this.browser as AutomateChrome;
			if (eb != null)
			{
				ReadOnlyCollection<IWebElement> priceForms = eb._driver.FindElements(By.ClassName("price_form"));

				for (int i = 0; i < priceForms.Count; i++)
				{
					string price = GetProgramPrice(priceForms[i]);

					//Selected Premium
					if (!String.IsNullOrEmpty(price) && price != "N/A" && price != "N/A*")
					{
						string pt = GetProgramType(priceForms[i]);
						string spt = GetProgramSubType(priceForms[i]);

						if (pt.Equals(programType) && spt.Equals(subProgramType))
						{
							//Click Customize Button
							if (priceForms[i].FindElements(By.Name("customize")).Count > 0)
							{
								eb.HighlightElement(priceForms[i].FindElement(By.Name("customize")));
								priceForms[i].FindElement(By.Name("customize")).Click();
								break;
							}
						}
					}
				}
			}
		}

		#endregion Product Selection

		#region Policy Info Page 1

		/// <summary>
		/// On the first visit it clicks the Quotes link and then New Quote, each only if present.
		/// It then waits until the New Quote link disappears or an effective-date or square-footage
		/// box appears.
		/// </summary>
		private string HomePage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Home Page", LogFileName);
			if (!HomePageVisited)
			{
				HomePageVisited = true;
				infoBox.Update(this.browser.SafehWnd(), "Clicked New Quote", LogFileName);
				var eb = this.browser as AutomateChrome;
				if (eb != null)
				{
					if (eb._driver.FindElements(By.LinkText("Quotes")).Count > 0)
						eb._driver.FindElement(By.LinkText("Quotes")).Click();

					if (eb._driver.FindElements(By.LinkText("New Quote")).Count > 0)
						eb._driver.FindElement(By.LinkText("New Quote")).Click();
				}
			}

			while (browser.LinkByTextExists("New Quote") && !browser.TextBoxByIdExists("effDate") && !browser.TextBoxByIdExists("sqFt") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
				CF.WaitUsingTicks(1);
			infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Fills the effective date, address, city, zip and state once, then clicks continue
		/// (hands-free) or asks the user to. It polls while the city box remains and handles any
		/// topError shown there.
		/// </summary>
		private string AddressPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Address Page", LogFileName);
			if (!AddressPageVisited)
			{
				AddressPageVisited = true;

				infoBox.Update(this.browser.SafehWnd(), "Setting Effective Date", LogFileName);
				// PressTab moves focus off the date box so the site accepts the typed date before
				// the address fields are filled.
				if (this.browser.TextBoxByIdSetValue("effDate", this.policyEffectiveDate, "Highlight", "NoRegEx", "PressTab") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(this.browser.SafehWnd(), "Setting Address", LogFileName);
				if (this.browser.TextBoxByIdSetValue("address", this.address, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(this.browser.SafehWnd(), "Setting City", LogFileName);
				if (this.browser.TextBoxByIdSetValue("city", this.ho.City, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(this.browser.SafehWnd(), "Setting Zip", LogFileName);
				if (this.browser.TextBoxByIdSetValue("zip", this.ho.Zip, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(this.browser.SafehWnd(), "Setting State", LogFileName);
				// The state option text is built as the abbreviation, " - ", and the name returned
				// by CF.GetStateFromAbrev.
				if (this.browser.SelectListByIdSetBySelection("state", ho.State + " - " + CF.GetStateFromAbrev(ho.State), "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "Closed Unexpectedly";

			}

			if (handsFree)
			{
				infoBox.Update(this.browser.SafehWnd(), "Clicked Continue", LogFileName);
				if (this.browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(this.browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
			}
			CheckForError();
			bool addressCorrected = false;
			while (browser.TextBoxByIdExists("city") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);

				if (browser.DivByIdExists("topError"))
				{
					try
					{
						string errorMsg = browser.DivByIdGetText("topError");

						// The first "Invalid address: @" error is answered by clicking continue
						// once more and returning, so the next scan handles whatever page follows.
						// addressCorrected prevents a second retry within this call.
						if (errorMsg.Contains("Invalid address: @") && !addressCorrected)
						{
							addressCorrected = true;
							if (this.browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
							CF.WaitUsingTicks(1);
							return "";
						}

						// Any other address error records a zero quote with the site's text and
						// waits until the error box is gone. Exceptions while reading it are
						// ignored and polling continues.
						if (handsFree)
						{
							CreateZeroQuote(errorMsg);
							result = "Risk Invalid";
							this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
							this.browser.Close();
						}
						else
						{
							infoBox.Update(this.browser.SafehWnd(), "Fix errors or close the Wellington site to continue with next quote.", LogFileName, true);
							CreateZeroQuote(errorMsg);
						}
						//Loop until site is closed
						while (browser.DivByIdExists("topError") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
							CF.WaitUsingTicks(1);
					}
					catch
					{ }
				}
			}
			infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Selects the county in "fips" by upper-case name. If nothing ends up selected, hands-free
		/// mode takes the first option in the list and manual mode shows every option in a
		/// combo-box dialog. It then polls, calling CheckForError, until the select is gone.
		/// </summary>
		private string CountyPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "County Page", LogFileName);
			if (!CountyPageVisited)
			{
				CountyPageVisited = true;

				infoBox.Update(this.browser.SafehWnd(), "Setting County", LogFileName);
				SelectListByIdSetSelectionAndSpan("fips", ho.County.ToUpper());
				if (string.IsNullOrWhiteSpace(this.browser.SelectListByIdGetSelection("fips")))
				{
					List<string> options = this.browser.SelectListByIdGetAllSelectionsReturnList("fips");
					if (handsFree)
					{
						infoBox.Update(this.browser.SafehWnd(), "Setting County Again", LogFileName);
						SelectListByIdSetSelectionAndSpan("fips", options[0]);
					}
					else
					{
						SetCoordinates();
						infoBox.Update(this.browser.SafehWnd(), "Select County", LogFileName, true);
						CB = new FormFixComboBox(this.xCoordinate, this.yCoordinate, true);
						CB.txtMessage.Text = "Please Select County";
						CB.cboComboBox.DataSource = options;
						CB.lblEntry.Text = " County:";
						CB.cboComboBox.SelectedItem = "";
						CB.TopMost = true;
						CB.ShowDialog();
						string county = CB.cboComboBox.Text;
						CB = null;
						infoBox.Update(this.browser.SafehWnd(), "Setting County Again", LogFileName);
						SelectListByIdSetSelectionAndSpan("fips", county);
					}
				}
			}

			if (handsFree)
			{
				infoBox.Update(this.browser.SafehWnd(), "Clicked Continue", LogFileName);
				if (this.browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";

			}
			else
			{
				infoBox.Update(this.browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
			}

			while (browser.SelectListByIdExists("fips") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				CheckForError();
			}
			infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Fills the property details once. Year built is skipped when the box is disabled. A
		/// square footage already set by the site is kept, and a message notes when it differs from
		/// ho.SquareFeet.
		/// </summary>
		private string PropertyPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Property Page", LogFileName);
			if (!PropertyPageVisited)
			{
				PropertyPageVisited = true;

				if (!this.browser.TextBoxByIdIsDisabled("yearBuilt"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Year Built", LogFileName);
					if (this.browser.TextBoxByIdSetValue("yearBuilt", this.ho.YearBuilt, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}

				infoBox.Update(this.browser.SafehWnd(), "Setting Construction", LogFileName);
				SelectListByIdSetSelectionAndSpan("construction", this.construction);

				infoBox.Update(this.browser.SafehWnd(), "Setting Roof Material", LogFileName);
				SelectListByIdSetSelectionAndSpan("roof", this.roofMaterial);

				infoBox.Update(this.browser.SafehWnd(), "Setting Number of Stories", LogFileName);
				SelectListByIdSetSelectionAndSpan("stories", this.stories);

				if (string.IsNullOrWhiteSpace(this.browser.TextBoxByIdGetValue("sqFt")))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Square Feet", LogFileName);
					if (this.browser.TextBoxByIdSetValue("sqFt", this.ho.SquareFeet, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}
				else
				{
					string sqFt = CF.GetNumbersOnly(this.browser.TextBoxByIdGetValue("sqFt"));
					if (sqFt != this.ho.SquareFeet)
						this.pqMessages += " Square Feet set to " + sqFt + " by Wellington. Square Feet in BelmeRo is " + this.ho.SquareFeet + ".\n";
				}

				infoBox.Update(this.browser.SafehWnd(), "Setting Building Standard", LogFileName);
				SelectListByIdSetSelectionAndSpan("buildingStandard", this.buildingStandard);

				infoBox.Update(this.browser.SafehWnd(), "Setting Age of Roof", LogFileName);
				SelectListByIdSetSelectionAndSpan("roofAge", this.roofAge);

				infoBox.Update(this.browser.SafehWnd(), "Setting Number of units", LogFileName);
				SelectListByIdSetSelectionAndSpan("structure", this.units);
			}

			if (handsFree)
			{
				infoBox.Update(this.browser.SafehWnd(), "Clicked Continue", LogFileName);
				if (this.browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(this.browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);				
			}

			// After continue, the loop polls while the square-footage box remains. Once a topError
			// shows or 20 seconds pass, each iteration looks for the exclamation-triangle icon and
			// takes its parent's text as the error. Any exception while locating it is swallowed
			// and polling goes on.
			DateTime startTiming = DateTime.Now;
			while (browser.TextBoxByIdExists("sqFt") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				// If there was an error, wait until it is removed before continuing.
				CF.WaitUsingTicks(1);

				// Can't find error on site for all changes. If no error in 20 seconds then leave.
				if (browser.DivByIdExists("topError") || CF.ElapsedTime(startTiming) > 20)
				{
					try
					{
						var eb = this.browser as AutomateChrome;
						if (eb != null)
						{
							var ErrorImage = eb.FindElementByXPath("//*[@class=\"fa fa-exclamation-triangle\"]");
							var ErrorDiv = eb.Parent(ErrorImage, 1, "*");
							string errorMsg = ErrorDiv.Text;

							if (handsFree)
							{
								CreateZeroQuote(errorMsg);
								result = "Risk Invalid";
								this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
								this.browser.Close();
							}
							else
							{
								infoBox.Update(this.browser.SafehWnd(), "Fix errors or close the Wellington site to continue with next quote.", LogFileName, true);
								CreateZeroQuote(errorMsg);
							}
							//Loop until div is no longer visible
							while (ErrorDiv.Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
								CF.WaitUsingTicks(1);
						}
					}
					catch
					{ }
				}
			}
			infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Picks the requested product on the product list once per instance. Dwelling-fire forms
		/// first open the DF tab. It then checks availability, prompts for a product if none is
		/// set, and clicks its quote or Customize button. Afterwards it waits up to 30 seconds for
		/// the list to give way to a premium table.
		/// </summary>
		private string ProductSelectionPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Product Selection Page", LogFileName);

			if (!ProductSelectionPageVisited)
			{
				ProductSelectionPageVisited = true;

				//Expand Product List
				string controlId = "";

				try
				{
					controlId = "HOproducts";

					if (ho.FormType.Contains("DP"))
					{
						CF.WaitUsingTicks(1);
						
						// Wait on site to load results block
						this.browser.WaitForComplete(10);
						infoBox.Update(this.browser.SafehWnd(), "Clicked Dwelling Fire Programs", LogFileName);
						if (this.browser.DivByIdClick("DF", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
						CF.WaitUsingTicks(1);
						this.browser.WaitForComplete(10);
						CF.WaitUsingTicks(1);
						// Switching to the DF tab also switches the container id to "DFproducts",
						// and drops the two products not offered for dwelling fire from the prompt
						// list.
						controlId = controlId.Replace("HO", "DF");
						productList.Remove("Stated Value");
						productList.Remove("Select");
					}

					//Verify Product is available
					CheckIfProductAvailable(controlId);
				}
				catch { }

				//Prompt user for product
				if (string.IsNullOrWhiteSpace(product))
					PromptForProduct();


				#region Select Product and Coverage

				//Click desired product
				try
				{
					infoBox.Update(this.browser.SafehWnd(), "Selecting Product. . .", LogFileName);

					var eb = this.browser as AutomateChrome;
					if (eb != null)
					{
						IWebElement quoteForm = null;
						IList<IWebElement> productTitle = null;
						string triedProducts = product;
						string classAttValue = null;

						//All of the available products
						var divProducts = eb.FindElementsById("div", controlId);
						
						if (divProducts.Count > 0)
						{
							var divProduct = divProducts[0];
							var productTitles = divProduct.FindElements(By.XPath(".//p[@class=\"product_title\"]"));
							
							// Repeats until a product title is settled. A title whose form shows
							// "N/A" with a hidden button clears productTitle and moves product to
							// the first listed title that does not contain the tried name, which
							// sends the loop round again.
							while (productTitle == null) {
								productTitle = divProduct.FindElements(By.XPath(".//p[contains(text(), \"" + product + "\")]"));
								if (productTitle.Count > 0)
									classAttValue = productTitle[0].GetAttribute("class");
								
								try
								{
									// The quote form is the next sibling of the title's
									// grandparent. If lookup fails (for example, no title
									// matched), quoteForm keeps its earlier value, which on the
									// first pass is null and leads to the "not found" branch.
									quoteForm = eb.NextSibling(eb.Parent(productTitle[0], 2), 1);
								}
								catch
								{ }

								if (quoteForm != null)
								{
									ReadOnlyCollection<IWebElement> quoteButton = quoteForm.FindElements(By.XPath(".//button"));
									ReadOnlyCollection<IWebElement> quoteNA = quoteForm.FindElements(By.XPath(".//span[contains(text(), \"N/A\")]"));
									if (quoteButton.Count > 0)
									{
										if (quoteNA.Count > 0 && !quoteButton[0].Displayed)
										{
											infoBox.Update(this.browser.SafehWnd(), product + " is not available for this range. Selecting another.", LogFileName);

											triedProducts = product;
											productTitle = null;
											foreach (IWebElement pt in productTitles) {
												if (!pt.Text.Contains(triedProducts)) {
													product = pt.Text;
													infoBox.Update(this.browser.SafehWnd(), "Setting product to " + product + ".", LogFileName);
													break;
												}
											}
										}
										else {
											eb.ClickElement(quoteButton[0]);

											if(!string.IsNullOrWhiteSpace(product))
												UpdateCoverages();

											// Example: starting with "Select" and switching to
											// "Standard", "Standard" does not contain "Select", so
											// the change is recorded in the description.
											if(!product.Contains(triedProducts))
												addDesc += "Product changed to " + product + " in order to get a quote.";
										}
									}
									else
									{
										//Excluding wind option is available for 'Standard'
										ReadOnlyCollection<IWebElement> windLabel = quoteForm.FindElements(By.XPath(".//div[text()=\"Wind/Hail coverage not available for this product in Tier 1\"]"));

										// No button but a visible Tier 1 wind notice means only a
										// wind-excluded Standard quote is offered. The wind_button
										// click reloads the list, and Standard's button is located
										// afresh and clicked.
										if (windLabel.Count > 0 && windLabel[0].Displayed)
										{
											infoBox.Update(this.browser.SafehWnd(), "Clicked Go To Products Excluding Wind", LogFileName);
											if (this.browser.ButtonByClassClick("wind_button", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
											
											divProducts = eb.FindElementsById("div", controlId);
											productTitle = divProducts[0].FindElements(By.XPath(".//p[contains(text(), \"Standard\")]"));
											quoteForm = eb.NextSibling(eb.Parent(productTitle[0], 2), 1);
											quoteButton = quoteForm.FindElements(By.XPath(".//button"));
											eb.ClickElement(quoteButton[0]);
											addDesc += " Policy excludes Wind.";
										}
										else
										{
											if (handsFree)
											{
												CreateZeroQuote("Products are not eligible for this risk.");
												result = "Risk Invalid";
												this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
												this.browser.Close();

												break;
											}
											else
											{
												infoBox.Update(this.browser.SafehWnd(), "Products not eligible for this risk, close Wellington site to continue with next quote.", LogFileName, true);
												CreateZeroQuote("Products not are eligible for this risk.");
											}
											//Loop until site is closed
											while (browser.DivByIdExists("products"))
												CF.WaitUsingTicks(1);
										}
									}
								}
								else
								{
									if (handsFree)
									{
										CreateZeroQuote("Products not found for this risk.");
										result = "Risk Invalid";
										this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
										this.browser.Close();

										break;
									}
									else
									{
										infoBox.Update(this.browser.SafehWnd(), "Products not eligible for this risk, close Wellington site to continue with next quote.", LogFileName, true); ;
										CreateZeroQuote("Products not found for this risk.");

										break;
									}
								}
							}
							
							// handle unusual driven product sites
							try
							{
								/*
								 <div class="f row product_card_header col">
								 <p class="product_title">STANDARD</p>
								 <p class="product_sub_title">(Non-Admitted)</p>
								 </div>
								*/

								var elements = eb._driver.FindElements(By.ClassName("product_card_header"));
								// Card-based layouts are matched by case-insensitive containment
								// of the product name in each card header. The header's
								// grandparent must carry the product_group class; clicking it
								// expands the card so its Customize button can be found.
								if (elements.Count > 0) // there are cards, walk thru entire card until we find the product choosen by the user
								{
									for (int i = 0; i < elements.Count; i++) // look at each product available 
									{
										if (elements[i].Text.ToString().ToUpper().Contains(product.ToUpper())) // found the product we are looking for.
										{
											var productElement = eb.Parent(elements[i], 1);
											var productGroupElement = eb.Parent(productElement, 1);
											var strClass = productGroupElement.GetAttribute("class");
											if (productGroupElement.GetAttribute("class").Contains("product_group")) // right div
											{
												// a click here expands this "product_group"
												productGroupElement.Click();
												CF.WaitUsingTicks(0.5);

												// twirl using this element to find the "customize" button
												var buttons = productGroupElement.FindElements(By.TagName("button"));
												for (int x = 0; x < buttons.Count; x++)
												{
													// the class the customize button has. This check shouldn't be needed as we are looking for the customize button further down
													if (buttons[x].GetAttribute("class").Contains("product_card_customize"))
													{
														if (buttons[x].FindElements(By.TagName("span")).Count > 0)
														{
															var spanText = buttons[x].FindElement(By.TagName("span")).Text.ToString();
															if (spanText.Contains("Customize")) // found the customize button
															{
																buttons[x].Click();
																CF.WaitUsingTicks(2); //give it time to load.
																break;
															}
														}
													}
												}
											}
										}
									}
								}
								else // handling of page sets that are not card based
								{
									//Excluding wind option is available for 'Standard'
									ReadOnlyCollection<IWebElement> windLabel = quoteForm.FindElements(By.XPath(".//div[text()=\"Wind/Hail coverage not available for this product in Tier 1\"]"));

									if (windLabel.Count > 0 && windLabel[0].Displayed)
									{
										infoBox.Update(this.browser.SafehWnd(), "Clicked Go To Products Excluding Wind", LogFileName);
										if (this.browser.ButtonByClassClick("wind_button", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";

										divProducts = eb.FindElementsById("div", controlId);
										productTitle = divProducts[0].FindElements(By.XPath(".//p[contains(text(), \"Standard\")]"));
										quoteForm = eb.NextSibling(eb.Parent(productTitle[0], 2), 1);
										var quoteButton = quoteForm.FindElements(By.XPath(".//button"));
										eb.ClickElement(quoteButton[0]);
										addDesc += " Policy excludes Wind.";
									}
									else
									{
										if (handsFree)
										{
											CreateZeroQuote("Products not are eligible for this risk.");
											result = "Risk Invalid";
											this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
											this.browser.Close();

										}
										else
										{
											infoBox.Update(this.browser.SafehWnd(), "Products not eligible for this risk, close Wellington site to continue with next quote.", LogFileName, true);
											CreateZeroQuote("Products not are eligible for this risk.");
										}
										//Loop until site is closed
										while (browser.DivByIdExists("products"))
											CF.WaitUsingTicks(1);
									}
								}
							}
							catch { }

						}
					}
				}
				catch (Exception)
				{
				}

				#endregion Select Product and Coverage
			}
			// 3-18-2020 Wellington sites no longer load both ID DIV and total premium.  Ether one or the other.

			var pageTimer = DateTime.Now;
			while ((browser.DivByIdExists("HOproducts") || browser.DivByIdExists("DFproducts")) && !browser.TableCellByTextExists("Total Premium") && CF.ElapsedTime(pageTimer) < 30 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				// Sometimes the site gets stuck at the product selection page, clicking the apply button on this page forces the page to update itself.
				if (browser.ButtonByValueExists("Apply") && ApplicantPageVisited)
				{
					infoBox.Update(this.browser.SafehWnd(), "Clicked Apply", LogFileName);
					if (this.browser.ButtonByValueClick("Apply", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				CF.WaitUsingTicks(1);
			}
			infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		#endregion Policy Info Page 1

		#region Policy Info Page 2

		/// <summary>
		/// Fills the applicant, risk and coverage fields once. Optional controls are set only when
		/// the site shows them. In hands-free mode it then clicks Update Premium, fixes a wind
		/// minimum alert and dismisses modals, and finally polls with CheckForError until the
		/// applicant form is gone.
		/// </summary>
		private string ApplicantPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Applicant Page", LogFileName);
			if (!ApplicantPageVisited)
			{
				ApplicantPageVisited = true;

				infoBox.Update(this.browser.SafehWnd(), "Setting First Name", LogFileName);
				if (this.browser.TextBoxByIdSetValue("firstName", this.client.NameFirst, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(this.browser.SafehWnd(), "Setting Last Name", LogFileName);
				if (this.browser.TextBoxByIdSetValue("lastName", this.client.NameLast, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

				if (!string.IsNullOrWhiteSpace(this.client.NameMiddle))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Middle Name", LogFileName);
					if (this.browser.TextBoxByIdSetValue("middleName", this.client.NameMiddle, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}

				infoBox.Update(this.browser.SafehWnd(), "Setting Phone Number", LogFileName);
				if (this.browser.TextBoxByIdSetValue("priPhone", this.phoneNumber, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(this.browser.SafehWnd(), "Setting Date of Birth", LogFileName);
				// The day and year come from dob[1] and dob[2]; this needs the month/day/year
				// split from the translator.
				SelectListByIdSetSelectionAndSpan("dateOfBirth-month", this.dobMonth);
				SelectListByIdSetSelectionAndSpan("dateOfBirth-day", this.dob[1]);
				SelectListByIdSetSelectionAndSpan("dateOfBirth-year", this.dob[2]);

				if (browser.SelectListByIdExists("smoker"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Smoker", LogFileName);
					SelectListByIdSetSelectionAndSpan("smoker", this.smoker);
				}

				if (browser.SelectListByIdExists("residenceType"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Residence Usage Type", LogFileName);
					SelectListByIdSetSelectionAndSpan("residenceType", this.usageType);
				}

				CF.WaitUsingTicks(1);

				if (browser.SelectListByIdExists("occType"))
				{
					// Value products set occType by visible label. Other products set it by option
					// value code and then overwrite the select2 display span with the label, so
					// the page shows the chosen occupancy.
					if (this.product == "Value" || this.product == "Stated Value")
					{
						infoBox.Update(this.browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
						SelectListByIdSetSelectionAndSpan("occType", this.occupancy);
					}
					else
					{
						infoBox.Update(this.browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
						if (this.browser.SelectListByIdSetByValue("occType", occupancyValue, "NoRegEx") == "NoPage") return "Closed Unexpectedly";

						try
						{
							var eb = this.browser as AutomateChrome;
							if (eb != null)
							{
								var combo = eb.FindElementById("div", "s2id_occType");
								var span = combo.FindElements(By.XPath(".//span"));
								if (span.Count > 0)
								{
									// The span gets the temporary id "spId" so the jQuery selector
									// can reach it, and the id is cleared afterwards to avoid
									// duplicate ids on later calls.
									eb.SetAttribute(span[0], "id", "spId");
									this.browser.Eval(string.Format("$('#spId').text('{0}')", this.occupancy));
									this.browser.Eval(string.Format("$(\"[id='{0}']\").css(\"background-color\", \"yellow\");", span[0].GetAttribute("id")));
									eb.SetAttribute(span[0], "id", "");
								}
							}
						}
						catch { }
					}
				}

				infoBox.Update(this.browser.SafehWnd(), "Setting Claims", LogFileName);
				if (this.browser.RadioButtonByIdClick(claimsId, "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";

				// Claim rows are numbered from 1 ("loss-date1", "loss-type1", …) in claimsList
				// order. The list has already been trimmed by GetClaimsWithin5Years.
				if (this.claimsId == "nonWeatherClaims-Y")
				{
					int claimNum = 1;
					foreach (Claim claim in this.claimsList)
					{
						infoBox.Update(this.browser.SafehWnd(), "Setting Claim Date", LogFileName);
						if (this.browser.TextBoxByIdSetValue("loss-date" + claimNum.ToString(), claim.Date, "Highlight", "NoRegEx", "PressTab") == "NoPage") return "Closed Unexpectedly";

						string cd = GetClaimDetail(claim.ClaimDetail);
						infoBox.Update(this.browser.SafehWnd(), "Setting Claim Detail", LogFileName);

						SelectListByIdSetSelectionAndSpan("loss-type" + claimNum.ToString(), cd);

						claimNum++;
					}
				}

				if (this.browser.SelectListByIdExists("yearPurchased-month"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Purchase Month", LogFileName);
					SelectListByIdSetSelectionAndSpan("yearPurchased-month", this.purchaseMonth);
				}

				if (this.browser.SelectListByIdExists("yearPurchased-year"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Purchase Year", LogFileName);
					SelectListByIdSetSelectionAndSpan("yearPurchased-year", this.purchaseDate[2]);
				}

				infoBox.Update(this.browser.SafehWnd(), "Setting Feet to Fire Hydrant", LogFileName);
				if (this.browser.TextBoxByIdSetValue("fireHydrant", this.fireHydrant, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(this.browser.SafehWnd(), "Setting Miles to Fire Station", LogFileName);
				if (this.browser.TextBoxByIdSetValue("fireDept", this.fireStation, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(this.browser.SafehWnd(), "Setting City Limits", LogFileName);
				SelectListByIdSetSelectionAndSpan("cityLimits", this.cityLimits);

				if (browser.SelectListByIdExists("coverageType"))
				{
					if (string.IsNullOrWhiteSpace(this.coverageType))
					{
						if (handsFree)
						{
							coverageType = "Fire/Lightning Only";
						}
						else
						{
							SetCoordinates();
							infoBox.Update(this.browser.SafehWnd(), "Select Coverage Type", LogFileName, true);
							CB = new FormFixComboBox(this.xCoordinate, this.yCoordinate, true);
							CB.txtMessage.Text = "Please Select Coverage Type";
							CB.cboComboBox.DataSource = this.browser.SelectListByIdGetAllSelectionsReturnList("coverageType");
							CB.lblEntry.Text = " Coverage Type:";
							CB.cboComboBox.SelectedItem = "";
							CB.TopMost = true;
							CB.ShowDialog();
							coverageType = CB.cboComboBox.Text;
							// Ticking "always use" saves the choice as a CarrierDefault under the
							// name GetDefaults reads. It carries the existing record's Id when one
							// exists, and the default value otherwise.
							if (CB.chkbxAlwaysUse.Checked)
							{
								List<CarrierDefault> carrierDefaults = new List<CarrierDefault>();
								carrierDefaults.Add(new CarrierDefault
								{
									AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
									Carrier_Id = Carrier_Id,
									DefaultName = "WellingtonCoverageType",
									DefaultValue = CB.cboComboBox.Text,
									Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "WellingtonCoverageType")?.Id ?? default
								});
								QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
							}
							CB = null;	
						}
					}
					infoBox.Update(this.browser.SafehWnd(), "Setting Coverage Type", LogFileName);
					SelectListByIdSetSelectionAndSpan("coverageType", this.coverageType);
				}

				infoBox.Update(this.browser.SafehWnd(), "Setting Dwelling - Coverage A", LogFileName);
				if (this.browser.TextBoxByIdSetValue("dwellingLimit", this.coverageA, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

				if (browser.SelectListByIdExists("otherStructuresPct"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Other Structures - Coverage B", LogFileName);
					SelectListByIdSetSelectionAndSpan("otherStructuresPct", this.coverageBPct);
				}

				if (browser.SelectListByIdExists("contentsType"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Contents Type", LogFileName);
					SelectListByIdSetSelectionAndSpan("contentsType", this.replacementCost);
				}

				// Three layouts are tried in order: "contents" and "contentsPct" take the percent
				// label, and "contentsLimit" takes the dollar amount coverageC.
				if (browser.SelectListByIdExists("contents"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Personal Property - Coverage C", LogFileName);
					SelectListByIdSetSelectionAndSpan("contents", this.coverageCPct);
				}
				else if (browser.SelectListByIdExists("contentsPct"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Personal Property - Coverage C", LogFileName);
					SelectListByIdSetSelectionAndSpan("contentsPct", this.coverageCPct);
				}
				else if (browser.TextBoxByIdExists("contentsLimit"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Personal Property - Coverage C", LogFileName);
					if (this.browser.TextBoxByIdSetValue("contentsLimit", this.coverageC, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}

				if (browser.SelectListByIdExists("liabilityLimit"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Liability - Coverage E", LogFileName);
					SelectListByIdSetSelectionAndSpan("liabilityLimit", this.coverageE);
				}

				if (browser.SelectListByIdExists("medicalLimit"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Medical- Coverage F", LogFileName);
					SelectListByIdSetSelectionAndSpan("medicalLimit", this.coverageF);
				}

				// For Select products the option text needs the " All Other Perils" suffix. The
				// field itself is changed, so GetCurrentCoverages later sees the suffixed string;
				// its digit extraction still works on it.
				if(browser.SelectListByIdExists("deductAmt")) {
					if (product == "Select" || product == "SelectPLUS")
					{
						aopDeductible += " All Other Perils";
					}
					infoBox.Update(this.browser.SafehWnd(), "Setting All Other Perils", LogFileName);
					SelectListByIdSetSelectionAndSpan("deductAmt", this.aopDeductible);
				}
					

				if (browser.SelectListByIdExists("windDeductAmt"))
				{
					if (product == "Select" || product == "SelectPLUS")
					{
						// Select products need a wind/hail option even when wind was "None", so it
						// is derived from the AOP text with the suffix swapped. A half percent
						// rounds up: "1.5% All Other Perils" becomes "1.5% Wind/Hail", then "1%
						// Wind/Hail", digits 1, plus 1, giving "2.0% Wind/Hail".
						if (windHailDeductible == "None")
						{
							windHailDeductible = aopDeductible.Replace(" All Other Perils", " Wind/Hail");
							if (windHailDeductible.Contains(".5"))
							{
								int p = CF.ConvertStringToInteger(CF.GetNumbersOnly(windHailDeductible.Replace(".5", "")));
								windHailDeductible = (p + 1).ToString() + ".0% Wind/Hail";
							}
						}
						else
						{
							// An existing wind value keeps its whole part: ".5" becomes ".0", so
							// "2.5%" becomes "2.0% Wind/Hail".
							windHailDeductible = windHailDeductible.Replace(".5", ".0") + " Wind/Hail";
						}
					}

					infoBox.Update(this.browser.SafehWnd(), "Setting Wind/Hail", LogFileName);
					SelectListByIdSetSelectionAndSpan("windDeductAmt", this.windHailDeductible);
				}
					
				if (browser.SelectListByIdExists("cycloneDeductAmt"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Named Storm", LogFileName);
					// Without a separate wind select, the named-storm option reuses the wind/hail
					// percent, with "1.0%" raised to "2.0%". Otherwise namedStormDeductible, which
					// CheckForError may have changed, is used.
					if (!browser.SelectListByIdExists("windDeductAmt"))
					{
						if (windHailDeductible == "1.0%")
							windHailDeductible = "2.0%";

						SelectListByIdSetSelectionAndSpan("cycloneDeductAmt", windHailDeductible + " Named Windstorm");
					}
					else
					{
						SelectListByIdSetSelectionAndSpan("cycloneDeductAmt", namedStormDeductible);
					}
				} 
					

				if (browser.SelectListByIdExists("hailResistantRoof") && !string.IsNullOrWhiteSpace(ho.ImpactResistantRoof))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Hail Resistant Roof", LogFileName);
					SelectListByIdSetSelectionAndSpan("hailResistantRoof", ho.ImpactResistantRoof);
				}

				if (browser.CheckBoxByIdExists("autoPolicy"))
				{
					if (string.IsNullOrWhiteSpace(this.autoPolicy))
					{
						if(handsFree)
						{
							autoPolicy = "No";
						}
						else
						{
							SetCoordinates();
							infoBox.Update(this.browser.SafehWnd(), "Select if Automobile Insurance provided by this agency", LogFileName, true);
							CB = new FormFixComboBox(this.xCoordinate, this.yCoordinate, true);
							CB.txtMessage.Text = "Please Select if Automobile Insurance provided by this agency";
							CB.cboComboBox.DataSource = new List<string> { "No", "Yes" };
							CB.lblEntry.Text = "Auto Policy:";
							CB.cboComboBox.SelectedItem = "No";
							CB.TopMost = true;
							CB.ShowDialog();
							autoPolicy = CB.cboComboBox.Text;
							if (CB.chkbxAlwaysUse.Checked)
							{
								List<CarrierDefault> carrierDefaults = new List<CarrierDefault>();
								carrierDefaults.Add(new CarrierDefault
								{
									AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
									Carrier_Id = Carrier_Id,
									DefaultName = "WellingtonAutoPolicy",
									DefaultValue = CB.cboComboBox.Text,
									Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "WellingtonAutoPolicy")?.Id ?? default
								});
								QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
							}
							CB = null;
						}
					}

					if (this.autoPolicy == "Yes")
					{
						if (!browser.CheckBoxByIdChecked("autoPolicy"))
						{
							infoBox.Update(this.browser.SafehWnd(), "Checking Auto Policy", LogFileName);
							if (this.browser.CheckBoxByIdCheck("autoPolicy", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
						}

						// Hands-free mode fills a placeholder policy number and an expiry six
						// months from today. Manual mode leaves these to the user and changes the
						// final prompt.
						if (handsFree)
						{
							infoBox.Update(this.browser.SafehWnd(), "Setting Auto Policy Num", LogFileName);
							if (this.browser.TextBoxByIdSetValue("autoPolicyNum", "00000", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

							infoBox.Update(this.browser.SafehWnd(), "Setting Expiration Date", LogFileName);
							if (this.browser.TextBoxByIdSetValue("autoPolicyExp", DateTime.Today.AddMonths(6).ToShortDateString(), "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
						}
						else
						{
							autoPolicyInfoRequired = true;
						}
					}
					else
					{
						if (browser.CheckBoxByIdChecked("autoPolicy"))
						{
							infoBox.Update(this.browser.SafehWnd(), "Checking Auto Policy", LogFileName);
							if (this.browser.CheckBoxByIdUnCheck("autoPolicy", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
						}
					}
				}

				// Each protective device is ticked only if the translator produced an id and the
				// page has that checkbox. Products differ in which devices they list.
				if (!string.IsNullOrWhiteSpace(this.burglarAlarmId) && browser.CheckBoxByIdExists(this.burglarAlarmId))
				{
					infoBox.Update(this.browser.SafehWnd(), "Checking Burglar Alarm", LogFileName);
					if (this.browser.CheckBoxByIdCheck(this.burglarAlarmId, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}

				if (!string.IsNullOrWhiteSpace(this.fireAlarmId) && browser.CheckBoxByIdExists(this.fireAlarmId))
				{
					infoBox.Update(this.browser.SafehWnd(), "Checking Fire Alarm", LogFileName);
					if (this.browser.CheckBoxByIdCheck(this.fireAlarmId, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}

				if (!string.IsNullOrWhiteSpace(this.burglarFireAlarmId) && browser.CheckBoxByIdExists(this.burglarFireAlarmId))
				{
					infoBox.Update(this.browser.SafehWnd(), "Checking Burglar and Fire Alarm", LogFileName);
					if (this.browser.CheckBoxByIdCheck(this.burglarFireAlarmId, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}

				if (!string.IsNullOrWhiteSpace(this.fireExtinguisherId) && browser.CheckBoxByIdExists(this.fireExtinguisherId))
				{
					infoBox.Update(this.browser.SafehWnd(), "Checking Fire Extinguisher", LogFileName);
					if (this.browser.CheckBoxByIdCheck(this.fireExtinguisherId, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}

				if (!string.IsNullOrWhiteSpace(this.sprinklersId) && browser.CheckBoxByIdExists(this.sprinklersId))
				{
					infoBox.Update(this.browser.SafehWnd(), "Checking Fire Sprinklers", LogFileName);
					if (this.browser.CheckBoxByIdCheck(this.sprinklersId, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}

				if (!string.IsNullOrWhiteSpace(this.smokeDetectorId) && browser.CheckBoxByIdExists(this.smokeDetectorId))
				{
					infoBox.Update(this.browser.SafehWnd(), "Checking Smoke Detectors", LogFileName);
					if (this.browser.CheckBoxByIdCheck(this.smokeDetectorId, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}

				if (!string.IsNullOrWhiteSpace(this.deadBoltId) && browser.CheckBoxByIdExists(this.deadBoltId))
				{
					infoBox.Update(this.browser.SafehWnd(), "Checking DeadBolts", LogFileName);
					if (this.browser.CheckBoxByIdCheck(this.deadBoltId, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}

				if (!string.IsNullOrWhiteSpace(ho.LossAssessment) && browser.SelectListByIdExists("lossAssessment"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Setting Loss Assessment", LogFileName);
					SelectListByIdSetSelectionAndSpan("lossAssessment", "$5,000");
				}

				// CPC2 is ticked when water damage is not excluded, which is the opposite sense of
				// the ho flag.
				if (!ho.WaterDamageExclusion && browser.CheckBoxByIdExists("CPC2"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Checking Water Damage", LogFileName);
					if (this.browser.CheckBoxByIdCheck("CPC2", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
				}

				string animalLiabilityCheckboxId = "";
				if (ho.DogLiability)
				{
					// Endorsement checkboxes are found by their label text. The matching amount
					// select's id is the checkbox id plus "Amt"; the same pattern is used for
					// water backup below.
					animalLiabilityCheckboxId = GetCheckboxId("Animal Liability");
					if (!string.IsNullOrWhiteSpace(animalLiabilityCheckboxId))
					{
						infoBox.Update(this.browser.SafehWnd(), "Checking Animal Liability", LogFileName);
						if (this.browser.CheckBoxByIdCheck(animalLiabilityCheckboxId, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

						animalLiabilityCheckboxId += "Amt";
						infoBox.Update(this.browser.SafehWnd(), "Setting Animal Liability Amount", LogFileName);
						SelectListByIdSetSelectionAndSpan(animalLiabilityCheckboxId, "$25,000 Liability / $250 Medical");
					}
				}

				#region Pool Liability

				if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None")
				{
					//Swimming Pool Liability
					string poolLiabilityCheckboxId = GetCheckboxId("Swimming Pool Liability");
					// If the full pool-liability label is absent, the limited version is tried;
					// neither is ticked when both are missing.
					if (string.IsNullOrWhiteSpace(poolLiabilityCheckboxId))
					{
						//Limited
						poolLiabilityCheckboxId = GetCheckboxId("Limited Swimming Pool Liability");
					}

					if (!string.IsNullOrWhiteSpace(poolLiabilityCheckboxId))
					{
						infoBox.Update(this.browser.SafehWnd(), "Checking Pool Liability", LogFileName);
						if (this.browser.CheckBoxByIdCheck(poolLiabilityCheckboxId, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";						
					}
				}

				#endregion

				#region Water Backup

				if(ho.WaterBackup)
				{
					string waterBackUpCheckbox = GetCheckboxId("Water Backup");

					if (!string.IsNullOrWhiteSpace(waterBackUpCheckbox))
					{
						infoBox.Update(this.browser.SafehWnd(), "Checking Water Backup", LogFileName);
						if (this.browser.CheckBoxByIdCheck(waterBackUpCheckbox, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

						waterBackUpCheckbox = waterBackUpCheckbox + "Amt";

						if (browser.SelectListByIdExists(waterBackUpCheckbox))
						{
							infoBox.Update(this.browser.SafehWnd(), "Setting Water Backup Amount", LogFileName);
							SelectListByIdSetSelectionAndSpan(waterBackUpCheckbox, waterBackupAmount);
						}
					}
				}

				#endregion

				#region co

				// A co-applicant needs both first and last names. The middle name, when present,
				// goes between them in the single name box.
				if (!string.IsNullOrWhiteSpace(this.client.CoApplicantNameFirst) && !string.IsNullOrWhiteSpace(this.client.CoApplicantNameLast) && browser.CheckBoxByIdExists("addIns", "NoRegEx"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Checking Additional Named Insured", LogFileName);
					if (this.browser.CheckBoxByIdCheck("addIns", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
					CF.WaitUsingTicks(1);

					infoBox.Update(this.browser.SafehWnd(), "Setting Co Applicant Name", LogFileName);
					if (!string.IsNullOrWhiteSpace(this.client.CoApplicantNameMiddle))
					{
						if (this.browser.TextBoxByIdSetValue("addInsName1", this.client.CoApplicantNameFirst + " " + this.client.CoApplicantNameMiddle + " " + this.client.CoApplicantNameLast, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
					}
					else
					{
						if (this.browser.TextBoxByIdSetValue("addInsName1", this.client.CoApplicantNameFirst + " " + this.client.CoApplicantNameLast, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
					}

					infoBox.Update(this.browser.SafehWnd(), "Setting Relationship", LogFileName);
					SelectListByIdSetSelectionAndSpan("addInsRelationship1", this.coAppRelationship);
				}

				#endregion
			}

			if (handsFree)
			{
				infoBox.Update(this.browser.SafehWnd(), "Clicked Update Premium", LogFileName);
				if (this.browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";

				if (browser.DivByClassExists("alert"))
				{
					string msg = browser.DivByClassGetText("alert");
					// The site's minimum-2% alert is answered by setting wind/hail to "2.0%
					// Wind/Hail" and noting the change for the quote messages.
					if (msg.Contains("Minimum Value of 2.0% required"))
					{
						infoBox.Update(this.browser.SafehWnd(), "Setting Wind/Hail", LogFileName);
						SelectListByIdSetSelectionAndSpan("windDeductAmt", "2.0% Wind/Hail");
						pqMessages += "Adjusted Wind/Hail to 2% to get a quote\n\r";
					}
				}

				HandleModals();
			}
			else
			{
				if (autoPolicyInfoRequired)
					infoBox.Update(this.browser.SafehWnd(), "Enter Auto Policy Info, Verify Entries and Click Continue", LogFileName, true);
				else
					infoBox.Update(this.browser.SafehWnd(), "Verify Entries and Click Update Premium", LogFileName, true);

				HandleModals();
			}

			while (browser.TextBoxByIdExists("firstName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CheckForError();
				CF.WaitUsingTicks(1);
			}
			infoBox.Update(this.browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Two modal cases are handled: the e-mail/phone notice is passed with "Continue To Quote",
		/// and any other modal is closed with its btn-modal button when visible. Returns "Closed
		/// Unexpectedly" only if the page is gone during the first case, and "" otherwise.
		/// </summary>
		private string HandleModals()
		{
			//Wellington added modals to the site which when active take the Focus off the full browser which causes the rest of 
			//the quoting functions to fail.  This function checks for the modal and closes it so we can continue with the quote.
			CF.WaitUsingTicks(2);
			if (browser.DivByClassIsVisible("modal-dialog"))
			{
				infoBox.Update(this.browser.SafehWnd(), "Modal Detected", LogFileName);
				if (browser.ElementByTextExists("Applicant's e-mail address and mobile phone number are required"))
				{
					infoBox.Update(this.browser.SafehWnd(), "Clicking Continue To Quote Button", LogFileName);
					if (browser.ButtonByTextClick("Continue To Quote") == "NoPage") return "Closed Unexpectedly";
					CF.WaitUsingTicks(2);
				}
				else
				{
					var eb = this.browser as AutomateChrome;
					if (eb != null)
					{
						try
						{
							//If modal hasn't already been dismissed close it.
							var dismissButton = eb.FindElementByXPath(XPathBuilder.Create("btn-modal", LogFileName, "button", "class", 0, true, false));
							if (dismissButton.Displayed)
							{
								infoBox.Update(this.browser.SafehWnd(), "Closing Modal", LogFileName);
								eb.HighlightElement(dismissButton);
								eb.ClickElement(dismissButton);
							}
						}
						catch { }
					}
				}
			}

			return "";
		}

		#endregion Policy Info Page 2

		#region Premium Page

		/// <summary>
		/// For dwelling-fire forms it first picks the liability option. It then reads the quote
		/// number and total premium, refreshes coverages through GetCurrentCoverages, and creates a
		/// quote only when a premium was found. It polls while premium markers remain and returns
		/// null.
		/// </summary>
		private string PremiumPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Premium Page - Getting Quote Amount", LogFileName);
			string price = "";
			string quoteNumber = "";

			if (ho.FormType.Contains("DP"))
			{
				if (browser.TableCellByTextExists("Comprehensive Personal Liability"))
				{
					SetDPLiability();
				}
			}

			var eb = this.browser as AutomateChrome;
			if (eb != null)
			{
				try
				{
					ReadOnlyCollection<IWebElement> foundQuote = eb.FindElementsByText("*", "Quote:", "UseRegEx");
					if (foundQuote.Count > 0)
					{
						IWebElement p = eb.Parent(foundQuote[0], 1, "*");
						// The quote number is the parent element's text with the "Quote:" label
						// removed, taken from the first element containing that label.
						quoteNumber = p.Text.Replace("Quote:", "").Trim();
					}
				}
				catch
				{ }

				try
				{
					ReadOnlyCollection<IWebElement> totalPremiumCell = eb.FindElementsByXPath("//td[@class=\"bold strong premium total\"]");
					if (totalPremiumCell.Count > 0)
					{
						price = CF.GetNumbersAndDecimalOnly(totalPremiumCell[0].Text);
					}
				}
				catch
				{ }
			}
			GetCurrentCoverages();

			if (!string.IsNullOrWhiteSpace(price))
			{
				addDesc += " Premium may change once quote is opened. ";
				// Example: "1234.00" becomes "1234" before being stored as PremiumText.
				price = price.Replace(".00", "");

				PQ.PolicyId = quoteNumber;
				PQ.PremiumText = CF.GetNumbersAndDecimalOnly(price);

				if (this.handsFree)
				{
					this.CreateQuote();
					result = price;

					infoBox.Update(this.browser.SafehWnd(), "Clicked Logout", LogFileName);
					this.browser.LinkByTextClick("Logout");
					this.browser.Close();

					// After logout and close, it waits until the browser URL no longer points at
					// the carrier's domain before clearing the status text.
					while (browser.GETURL().ToLower().Contains("wellingtoninsgroup.com"))
						CF.WaitUsingTicks(0.1);

					infoBox.Update(this.browser.SafehWnd(), "", LogFileName);
				}
				else
				{
					infoBox.Update(this.browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
					this.CreateQuote();
					infoBox.Update(this.browser.SafehWnd(), "Close site to continue with next quote", LogFileName, true);
				}
			}

			while ((browser.SpanByTextExists("Estimated Premium", "NoRegEx") || browser.TableCellByTextExists("Total Premium", "NoRegEx")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
			}
			infoBox.Update(this.browser.SafehWnd(), "", LogFileName);
			return null;
		}

		/// <summary>
		/// Selects the personal liability option on the dwelling-fire premium page when ho asks for
		/// liability or medical cover. Example: E "$0" and F "$2,000" choose the $100,000 / $2,000
		/// option. It clicks the first link inside the matching cell and does nothing when no cell
		/// matches.
		/// </summary>
		private void SetDPLiability()
		{
			if (CF.GetNumbersOnly(ho.CoverageF) != "0" || CF.GetNumbersOnly(ho.CoverageE) != "0")
			{
				string desiredLiabText;

				if (CF.GetNumbersOnly(ho.CoverageE) == "0")
				{
					if (ho.CoverageF == "$1,000")
						desiredLiabText = "SDF-D11.1 Comprehensive Personal Liability ($50,000) & Medical Payments ($1,000/$25,000)";
					else
						desiredLiabText = "SDF-D11.1 Comprehensive Personal Liability ($100,000) & Medical Payments ($2,000/$25,000)";
				}
				else
				{
					if (ho.CoverageE == "$100,000")
						desiredLiabText = "SDF-D11.1 Comprehensive Personal Liability ($100,000) & Medical Payments ($2,000/$25,000)";
					else
						desiredLiabText = "SDF-D11.1 Comprehensive Personal Liability ($300,000) & Medical Payments ($2,000/$25,000)";
				}

				var eb = this.browser as AutomateChrome;
				if (eb != null)
				{
					var la = eb.FindElementsByText("td", desiredLiabText);
					if (la.Count > 0)
					{
						var ls = la[0].FindElements(By.XPath(".//a"));
						if (ls.Count > 0)
							eb.ClickElement(ls[0]);
					}
				}
			}
		}

		#endregion Premium Page

		#region Other Pages

		/// <summary>
		/// Takes the underwriting text from uwProblemsTxt, shortening the long disqualification
		/// sentence. If that is empty, it uses the last div containing "The risk is ineligible",
		/// and then a generic message. The element found is kept in e so the final loop can also
		/// poll its text.
		/// </summary>
		private string UWErrorPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Underwriting Error Page", LogFileName);
			string errorMessage = browser.DivByIdGetText("uwProblemsTxt");
            IWebElement e = null;
			if (errorMessage.Contains("One or more of the Answers given in the previous section have disqualified the risk for coverage under the program selected."))
				errorMessage = "One or more of the Answers given have disqualified the risk for coverage under the program selected.";

			if (string.IsNullOrEmpty(errorMessage))
			{
				if (browser is AutomateChrome)
				{
					try
					{
						var cb = (AutomateChrome)browser;
						e = cb.FindElementByXPath("(//div[contains(., 'The risk is ineligible')])[last()]");
						errorMessage = e.GetAttribute("innerText");
					}
					catch
					{
						errorMessage = null;
                    }
				}
			}

			if (string.IsNullOrEmpty(errorMessage))
				errorMessage = "Risk does not meet underwriting guidelines.";

			if (handsFree)
			{
				CreateZeroQuote(errorMessage);
				result = "Risk Invalid";
				valid = false;
				this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
				this.browser.Close();
			}
			else
			{
				infoBox.Update(this.browser.SafehWnd(), "The risk is ineligible, close Wellington site to continue with next quote.", LogFileName, true);
				CreateZeroQuote(errorMessage);
			}

			while (!string.IsNullOrWhiteSpace(browser.DivByIdGetText("uwProblemsTxt")) || ((e != null) && !string.IsNullOrEmpty(e.GetAttribute("innerText"))))
				CF.WaitUsingTicks(1);

			return "";
		}

		/// <summary>
		/// A zero quote is recorded only when the decline paragraph's text can be read; it carries
		/// the full site text as its detail. The page is then polled until the decline text goes
		/// away.
		/// </summary>
		private string DeclinationPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Declination Page", LogFileName);

			string declineMessage = "";
			try
			{
				var eb = this.browser as AutomateChrome;
				if (eb != null)
				{
					ReadOnlyCollection<IWebElement> foundDecline = eb.FindElementsByText("para", "Thank you for applying for coverage with Wellington Risk Insurance Agency. Based on the information provided we are unable to place coverage for this risk", "UseRegEx");
					if (foundDecline.Count > 0)
						declineMessage = foundDecline[0].Text;
				}
			}
			catch { }

			if (!string.IsNullOrWhiteSpace(declineMessage))
			{
				if (handsFree)
				{
					CreateZeroQuote("Risk not eligible for coverage, check quote messages for details.", "", declineMessage);
					result = "Risk Invalid";
					valid = false;
					this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
					this.browser.Close();
				}
				else
				{
					infoBox.Update(this.browser.SafehWnd(), "The risk is ineligible, close Wellington site to continue with next quote.", LogFileName, true);
					CreateZeroQuote("Risk not eligible for coverage, check quote messages for details.", "", declineMessage);
				}
			}

			//Loop until decline page is left
			while (browser.DivByTextExists("Thank you for applying for coverage with Wellington Risk Insurance Agency. Based on the information provided we are unable to place coverage for this risk."))
				CF.WaitUsingTicks(1);

			return "";
		}

		private string QuoteDetailsInfoPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Quote Details Info Page", LogFileName);

			if (!string.IsNullOrEmpty(this.client.NameFirst) && browser.TextBoxByIdExists("firstName"))
			{
				if (this.browser.TextBoxByIdSetValue("firstName", this.client.NameFirst, "Highlight") == "NoPage") return "";
			}

			if (!string.IsNullOrEmpty(this.client.NameMiddle) && browser.TextBoxByIdExists("middleName"))
			{
				if (this.browser.TextBoxByIdSetValue("middleName", this.client.NameMiddle, "Highlight") == "NoPage") return "";
			}

			if (!string.IsNullOrEmpty(this.client.NameLast) && browser.TextBoxByIdExists("lastName"))
			{
				if (this.browser.TextBoxByIdSetValue("lastName", this.client.NameLast, "Highlight") == "NoPage") return "";
			}

			if (!string.IsNullOrEmpty(this.client.PhoneNumber) && browser.TextBoxByIdExists("priPhone"))
			{
				if (this.browser.TextBoxByIdSetValue("priPhone", this.client.PhoneNumber, "Highlight") == "NoPage") return "";
			}

			if (!string.IsNullOrEmpty(this.client.PhoneNumberAlt) && browser.TextBoxByIdExists("secPhone"))
			{
				if (this.browser.TextBoxByIdSetValue("secPhone", this.client.PhoneNumberAlt, "Highlight") == "NoPage") return "";
			}

			if (!string.IsNullOrEmpty(this.client.NameFirst) && browser.TextBoxByIdExists("firstName"))
			{
				if (this.browser.TextBoxByIdSetValue("firstName", this.client.NameFirst, "Highlight") == "NoPage") return "";
			}

			if (!string.IsNullOrEmpty(this.client.NameFirst) && browser.TextBoxByIdExists("firstName"))
			{
				if (this.browser.TextBoxByIdSetValue("firstName", this.client.NameFirst, "Highlight") == "NoPage") return "";
			}

			if (!string.IsNullOrEmpty(this.client.DateOfBirth) && browser.TextBoxByIdExists("s2id_autogen1_search"))
			{
				string dob = CF.Get3LetterMonthFromDate(this.client.DateOfBirth);
				if (this.browser.TextBoxByIdSetValue("s2id_autogen1_search", dob, "Highlight") == "NoPage") return "";
			}

			return "";
		}

		/// <summary>
		/// Runs once per instance. It marks the run invalid in both modes when the warning card has
		/// text. Hands-free mode logs out and closes; manual mode waits while a "Return" link is
		/// present.
		/// </summary>
		private string RiskNotApplicablePage()
		{
			if (!RiskNotApplicablePageVisited)
			{
				RiskNotApplicablePageVisited = true;
				string riskMessage = browser.DivByClassGetText("card-outline-warning", "UseRegEx");

				if (!string.IsNullOrWhiteSpace(riskMessage))
				{
					infoBox.Update(this.browser.SafehWnd(), "Risk not applicable, please check messages for review.", LogFileName);
					CreateZeroQuote("This risk is not applicable. Please check messages for review.", "", riskMessage);
					result = "Risk Not Applicable";
					valid = false;
					if (handsFree)
					{
						infoBox.Update(this.browser.SafehWnd(), "Logging out...", LogFileName);
						this.browser.LinkByTextClick("Logout", "Highlight");
						this.browser.Close();
					}
					else
					{
						infoBox.Update(this.browser.SafehWnd(), "Please logout to continue quoting.", LogFileName, true);
						while (browser.LinkByTextExists("Return"))
						{
							CF.WaitUsingTicks(1);
						}
					}
				}
			}

			return "";
		}

		/// <summary>
		/// Records a zero quote on every call. Hands-free mode also marks the run invalid and
		/// closes, then polls until the no-products text disappears.
		/// </summary>
		private string NoProductPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "No Product Page", LogFileName);
			CreateZeroQuote("No Products are available for this property.");
			if (handsFree)
			{
				result = "Risk Invalid";
				valid = false;
				this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
				this.browser.Close();
			}
			else
			{
				infoBox.Update(this.browser.SafehWnd(), "The risk is ineligible, close Wellington site to continue with next quote.", LogFileName, true);
			}

			//Loop until page is closed
			while (browser.DivByTextExists("No Products are available for this property."))
				CF.WaitUsingTicks(1);

			return "";
		}

		/// <summary>
		/// The first busy page gets one refresh and a wait for the load to complete. A second busy
		/// page records a zero quote and waits while the busy text remains.
		/// </summary>
		private string WebsiteBusyPage()
		{
			infoBox.Update(this.browser.SafehWnd(), "Website Busy Page", LogFileName);
			if (!WebsiteBusyPageVisited)
			{
				WebsiteBusyPageVisited = true;

				this.browser.Refresh();
				try
				{
					this.browser.WaitForComplete(60);
				}
				catch { }
				
				CF.WaitUsingTicks(1);
			}
			else
			{
				CreateZeroQuote("Wellington site has run into a technical error.");
				if (handsFree)
				{
					result = "Risk Invalid";
					valid = false;
					this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
					this.browser.Close();
				}
				else
				{
					infoBox.Update(this.browser.SafehWnd(), "Site error, resolved or close site to continue.", LogFileName, true);
				}
				while (browser.ElementByTextExists("The website is too busy to show the webpage"))
					CF.WaitUsingTicks(1);
			}

			return "";
		}

		#endregion Other Pages

		#endregion Site Driver

		#region Site Specific Methods

		#region Validation

		/// <summary>
		/// Reads the visible topError alert after a submit. In hands-free mode it repairs known
		/// cases: coverage A limits, named-storm minimums and disallowed deductibles. Each repair
		/// resubmits only if no premium is shown yet. Any other message records a zero quote and
		/// closes; manual mode records the message and waits for the user.
		/// </summary>
		private void CheckForError()
		{
			if (browser.DivByIdExists("topError") && browser.DivByIdIsVisible("topError"))
			{
				string errorMsg = browser.DivByClassGetText("input-group alert red", "UseRegEx");
				if (!string.IsNullOrWhiteSpace(errorMsg))
				{
					if (handsFree)
					{
						#region Max Dwelling

						if (errorMsg.Contains("Maximum allowable limit is") || errorMsg.Contains("Maximum allowable limit in"))
						{
							// The limit is taken from the message's digits, so the message must
							// contain only that number. "Maximum allowable limit is $500,000"
							// gives "500000". The description note is added once per run.
							coverageA = CF.GetNumbersOnly(errorMsg);
							if (string.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains("Coverage A was reduced"))
							{
								addDesc += "Coverage A was reduced to the max allowable limit of " + CF.GetFormattedDollarAmount(coverageA);
							}

							infoBox.Update(this.browser.SafehWnd(), "Setting Dwelling - Coverage A", LogFileName);
							if (this.browser.TextBoxByIdSetValue("dwellingLimit", this.coverageA, "Highlight", "NoRegEx") == "NoPage") return;
							if (!browser.SpanByTextExists("Estimated Premium", "NoRegEx") && !browser.TableCellByTextExists("Total Premium", "NoRegEx"))
							{
								infoBox.Update(this.browser.SafehWnd(), "Clicked Update Premium", LogFileName);
								if (this.browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") return;
								HandleModals();
							}
						}

						#endregion Max Dwelling

						#region Min Dwelling

						else if (errorMsg.Contains("Minimum allowable limit is") || errorMsg.Contains("Minimum allowable limit in"))
						{
							coverageA = CF.GetNumbersOnly(errorMsg);
							if (string.IsNullOrWhiteSpace(addDesc) || !addDesc.Contains("Coverage A was increased"))
							{
								addDesc += "Coverage A was increased to the minimum allowable limit of " + CF.GetFormattedDollarAmount(coverageA);
							}

							infoBox.Update(this.browser.SafehWnd(), "Setting Dwelling - Coverage A", LogFileName);
							if (this.browser.TextBoxByIdSetValue("dwellingLimit", this.coverageA, "Highlight", "NoRegEx") == "NoPage") return;
							if (!browser.SpanByTextExists("Estimated Premium", "NoRegEx") && !browser.TableCellByTextExists("Total Premium", "NoRegEx"))
							{
								infoBox.Update(this.browser.SafehWnd(), "Clicked Update Premium", LogFileName);
								if (this.browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") return;
								HandleModals();
							}
						}

						#endregion Min Dwelling

						#region Named Storm

						else if (errorMsg.Contains("Minimum Value of 2.0% required. If the All-Other Perils Deductible satisfies this minimum condition, you may set the Named Windstorm Deductible")
							|| errorMsg.Contains("Minimum Value of 2.0% required. If the Wind/Hail Deductible satisfies this minimum condition, you may set the Named Windstorm Deductible"))
						{
							namedStormDeductible = "2.0% Named Windstorm";
							addDesc += " Deductibles changed to get a quote. Verify amounts on the site. ";
							infoBox.Update(this.browser.SafehWnd(), "Setting Named Storm", LogFileName);
							SelectListByIdSetSelectionAndSpan("cycloneDeductAmt", namedStormDeductible);
							CF.WaitUsingTicks(1);
							if (!browser.SpanByTextExists("Estimated Premium", "NoRegEx") && !browser.TableCellByTextExists("Total Premium", "NoRegEx"))
							{
								infoBox.Update(this.browser.SafehWnd(), "Clicked Update Premium", LogFileName);
								if (this.browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") return;
								HandleModals();
							}

							// need to wait for the page to do it's thing.
							DateTime start = DateTime.Now;
							// Waits up to 15 for the alert text to change, so the next scan does
							// not react to the stale message.
							while (browser.DivByClassGetText("input-group alert red", "UseRegEx") == errorMsg && CF.ElapsedTime(start) < 15)
								CF.WaitUsingTicks(1);
						}
						else if (errorMsg.Contains("Minimum Value of 3.0% required"))
						{
							namedStormDeductible = "3.0% Named Windstorm";
							addDesc += " Deductibles changed to get a quote. Verify amounts on the site. ";
							infoBox.Update(this.browser.SafehWnd(), "Setting Named Storm", LogFileName);
							SelectListByIdSetSelectionAndSpan("cycloneDeductAmt", namedStormDeductible);
							CF.WaitUsingTicks(1);
							if (!browser.SpanByTextExists("Estimated Premium", "NoRegEx") && !browser.TableCellByTextExists("Total Premium", "NoRegEx"))
							{
								infoBox.Update(this.browser.SafehWnd(), "Clicked Update Premium", LogFileName);
								if (this.browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") return;
								HandleModals();
							}

							// need to wait for the page to do it's thing.
							DateTime start = DateTime.Now;
							while (browser.DivByClassGetText("input-group alert red", "UseRegEx") == errorMsg && CF.ElapsedTime(start) < 15)
								CF.WaitUsingTicks(1);
						}

						#endregion Named Storm

						#region Named Storm Excluded

						//Can't switch to NS excluded site will add back Named storm and leave
						else if (errorMsg.Contains("Deductible not allowed with options chosen.") && this.namedStormDeductible != "Does not Apply")
						{
							namedStormDeductible = "Does not Apply";
							addDesc += "Deductibles changed to get a quote. Verify amounts on the site.";
							infoBox.Update(this.browser.SafehWnd(), "Setting Named Storm", LogFileName);
							SelectListByIdSetSelectionAndSpan("cycloneDeductAmt", namedStormDeductible);
							CF.WaitUsingTicks(1);
							if (!browser.SpanByTextExists("Estimated Premium", "NoRegEx") && !browser.TableCellByTextExists("Total Premium", "NoRegEx"))
							{
								infoBox.Update(this.browser.SafehWnd(), "Clicked Update Premium", LogFileName);
								if (this.browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") return;
								HandleModals();
							}

							// need to wait for the page to do it's thing.
							DateTime start = DateTime.Now;
							while (browser.DivByClassGetText("input-group alert red", "UseRegEx") == errorMsg && CF.ElapsedTime(start) < 15)
								CF.WaitUsingTicks(1);
						}
						else if (errorMsg.Contains("Deductible not allowed with options chosen.") && browser.SelectListByIdGetSelection("deductAmt") == "None" && this.namedStormDeductible != "None")
						{
							namedStormDeductible = "None";
							addDesc += "Deductibles changed to get a quote. Verify amounts on the site.";
							infoBox.Update(this.browser.SafehWnd(), "Setting Named Storm", LogFileName);
							SelectListByIdSetSelectionAndSpan("cycloneDeductAmt", namedStormDeductible);
							CF.WaitUsingTicks(1);
							if (!browser.SpanByTextExists("Estimated Premium", "NoRegEx") && !browser.TableCellByTextExists("Total Premium", "NoRegEx"))
							{
								infoBox.Update(this.browser.SafehWnd(), "Clicked Update Premium", LogFileName);
								if (this.browser.ButtonByIdClick("continue", "NoRegEx", "Highlight") == "NoPage") return;
								HandleModals();
							}

							// need to wait for the page to do it's thing.
							DateTime start = DateTime.Now;
							while (browser.DivByClassGetText("input-group alert red", "UseRegEx") == errorMsg && CF.ElapsedTime(start) < 15)
								CF.WaitUsingTicks(1);
						}

						#endregion Named Storm Excluded

						#region Else

						else
						{
							CreateZeroQuote(errorMsg);
							result = "Risk Invalid";
							this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
							this.browser.Close();
						}

						#endregion Else
					}
					else
					{
						infoBox.Update(this.browser.SafehWnd(), "Resolve errors or close Wellington to continue with the next quote.", LogFileName, true);
						CreateZeroQuote(errorMsg);
						//Loop until error is no longer displayed
						while (browser.DivByIdExists("topError") && browser.DivByIdIsVisible("topError") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
							CF.WaitUsingTicks(1);
					}
				}
			}
		}

		/// <summary>
		/// A missing product container means the site offered no products. It records a zero quote,
		/// closes in hands-free mode, and waits while the "products" div remains.
		/// </summary>
		private void CheckIfProductAvailable(string controlId)
		{
			var eb = this.browser as AutomateChrome;
			if (eb != null)
			{
				var divProducts = eb.FindElementsById("div", controlId);
				if (divProducts.Count == 0)
				{
					if (handsFree)
					{
						CreateZeroQuote("Products not are eligible for this risk.");
						result = "Risk Invalid";
						this.browser.LinkByTextClick("Logout", "No Regex", "NoWait");
						this.browser.Close();
					}
					else
					{
						infoBox.Update(this.browser.SafehWnd(), "Products not eligible for this risk, close Wellington site to continue with next quote.", LogFileName, true);
						CreateZeroQuote("Products not are eligible for this risk.");
					}
					//Loop until quote page is left
					while (browser.DivByIdExists("products"))
						CF.WaitUsingTicks(1);
				}
			}
		}

		/// <summary>
		/// Manual mode offers productList (starting on Standard) and can save the choice as a
		/// default. Hands-free mode always uses Standard and notes this in the description.
		/// </summary>
		private void PromptForProduct()
		{
			if (!handsFree)
			{
				SetCoordinates();
				infoBox.Update(this.browser.SafehWnd(), "Select Wellington Product", LogFileName, true);
				CB = new FormFixComboBox(this.xCoordinate, this.yCoordinate, true);
				CB.txtMessage.Text = "Please Select Wellington Product";
				CB.cboComboBox.DataSource = productList;
				CB.lblEntry.Text = "Product:";
				CB.cboComboBox.SelectedItem = "Standard";
				CB.TopMost = true;
				CB.ShowDialog();
				product = CB.cboComboBox.Text;
				if (CB.chkbxAlwaysUse.Checked)
				{
					List<CarrierDefault> carrierDefaults = new List<CarrierDefault>();
					carrierDefaults.Add(new CarrierDefault
					{
						AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
						Carrier_Id = Carrier_Id,
						DefaultName = "WellingtonProduct",
						DefaultValue = CB.cboComboBox.Text,
						Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "WellingtonProduct")?.Id ?? default
					});
					QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
				}
				CB = null;
			}
			else
			{
				product = "Standard";
				addDesc = addDesc + " Quoted as " + product + " product.";
			}
		}

		#endregion Validation

		#region Custom Browser/Website Methods/Info

		/// <summary>
		/// Returns the digits of the cell next to the labelled cell. It tries a td with the label,
		/// then a td with the upper-case label, then any element whose parent's next sibling holds
		/// the value. Returns "" when none is found, on any exception, or without AutomateChrome.
		/// </summary>
		private string GetAmountFromTableCellNextSibling(string Text, bool highlight = false)
		{
			var b = this.browser as AutomateChrome;
			if (b != null)
			{
				try
				{
					var tableCells = b.FindElementsByText("td", Text, "UseRegEx");
					if (tableCells.Count > 0)
					{
						if (highlight) { b.HighlightElement(b.NextSibling(tableCells[0])); }
						return CF.GetNumbersOnly(b.NextSibling(tableCells[0]).Text);
					}

					tableCells = b.FindElementsByText("td", Text.ToUpper(), "UseRegEx");
					if (tableCells.Count > 0)
					{
						if (highlight) { b.HighlightElement(b.NextSibling(tableCells[0])); }
						return CF.GetNumbersOnly(b.NextSibling(tableCells[0]).Text);
					}

					tableCells = b.FindElementsByText("*", Text, "UseRegEx");
					if (tableCells.Count > 0)
					{
						if (highlight) { b.HighlightElement(b.NextSibling(b.Parent(tableCells[0], 1, "*"))); }
						return CF.GetNumbersOnly(b.NextSibling(b.Parent(tableCells[0], 1, "*")).Text);
					}
				}
				catch
				{ }
			}
			return "";
		}

		/// <summary>
		/// Sets a select by exact option text and retries with a partial match if the read-back
		/// differs. It then highlights the select2 wrapper's first span (id "s2id_" + the select
		/// id, for example "s2id_roof") and logs instead of throwing when the wrapper or span is
		/// missing.
		/// </summary>
		private void SelectListByIdSetSelectionAndSpan(string SelListId, string Value)
		{
			if (browser.SelectListByIdSetBySelection(SelListId, Value, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return;

			if (browser.SelectListByIdGetSelection(SelListId) != Value)
			{
				if (browser.SelectListByIdSetBySelectionPartialMatch(SelListId, Value, "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return;
			}

			try
			{
				string SelectId = "s2id_" + SelListId;

				var eb = this.browser as AutomateChrome;
				if (eb != null)
				{
					var els = eb.FindElementsById("div", SelectId);
					if (els.Count > 0)
					{
						var la = els[0].FindElements(By.XPath(".//span"));
						if (la.Count > 0)
						{
							eb.SetAttribute(la[0], "id", "spId");

							this.browser.Eval(string.Format("$(\"[id='{0}']\").css(\"background-color\", \"yellow\");", "spId"));

							eb.SetAttribute(la[0], "id", "");
						}
						else
						{
							Logging.writeLog("*******************************  ERROR: SPAN Not found for Select List with id - " + SelListId + "******************************* ", this.LogFileName);
						}
					}
					else
					{
						Logging.writeLog("*******************************  ERROR DIV Not found with id - " + SelectId + "******************************* ", this.LogFileName);
					}
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("Error setting select list " + SelListId + " to Value " + Value + "  Error Msg: " + ex.Message, LogFileName);
			}
		}

		/// <summary>
		/// Endorsement checkboxes sit immediately before their label, so the id comes from the
		/// label's previous sibling. Returns "" when the label is not found.
		/// </summary>
		private string GetCheckboxId(string Text)
		{
			var b = this.browser as AutomateChrome;
			if (b != null)
			{
				try
				{
					var label = b.FindElementByText("label", Text);
					return b.PreviousSibling(label).GetAttribute("id");
				}
				catch { }
			}
			return "";
		}

		/// <summary>
		/// "Surplus Lines" is tested first, so a card mentioning both words counts as Surplus
		/// Lines. Returns "" when neither appears.
		/// </summary>
		private string GetProgramSubType(IWebElement priceForm)
		{
			if (priceForm.Text.Contains("Surplus Lines"))
			{
				return "Surplus Lines";
			}
			else if (priceForm.Text.Contains("Admitted"))
			{
				return "Admitted";
			}
			return "";
		}

		private string GetProgramPrice(IWebElement priceForm)
		{
			// Selenium's FindElement throws when either element is missing, so every price_form
			// passed in must contain a product_price_wrapper with a span.
			var quoteSection = priceForm.FindElement(By.ClassName("product_price_wrapper"));
			string price = quoteSection.FindElement(By.TagName("span")).Text;
			return price;
		}

		/// <summary>
		/// The program heading is the previous sibling of the card's fourth ancestor, and its
		/// product_title text must exactly equal a known name. Other texts give "". Earthquake is
		/// recognised here, but the marketplace grouping has no bucket for it.
		/// </summary>
		private string GetProgramType(IWebElement priceForm)
		{
			var eb = this.browser as AutomateChrome;
			if (eb != null)
			{
				//There are multiple levels of parent elements

				var p1 = eb.Parent(priceForm);
				var p2 = eb.Parent(p1);
				var p3 = eb.Parent(p2);
				var p4 = eb.Parent(p3);
				var headingSection = eb.PreviousSibling(p4);
				var section = headingSection.FindElement(By.ClassName("product_title"));
				switch (section.Text.Trim())
				{
					case "Value":
						return "Value";

					case "Stated Value":
						return "Stated Value";

					case "Standard":
						return "Standard";

					case "Earthquake":
						return "Earthquake";

					case "Select":
						return "Select";

					case "SelectPLUS":
						return "SelectPLUS";
				}
			}

			return "";
		}

		/// <summary>
		/// Maps ho's relationship to the site's option text. Other Relative, Spouse and Roommate
		/// become "Co-Owner" on HO forms and the non-resident co-owner option on other forms.
		/// </summary>
		private string GetRelationship(string Submitted)
		{
			switch (Submitted)
			{
				case "":
					return "Co-Owner";

				case "Child":
					return "Daughter";

				case "Parent":
					return "Mother";

				case "Grandchild":
					return "Grandchild";

				case "Grandparent":
					return "Grandparent";

				case "Other Relative":
				case "Spouse":
				case "Roommate":
					return ho.FormType.Contains("HO") ? "Co-Owner" : "Co-Owner not residing in dwelling";
				default:
					return "Co-Owner";
			}
		}

		/// <summary>
		/// Recomputes every product-dependent value. It runs from the translator and again after a
		/// product is clicked on the product page, so coverages match the product actually quoted.
		/// </summary>
		private void UpdateCoverages()
		{
			coverageC = GetCoverageC(this.ho.CoverageC, this.product);
			coverageCPct = GetCoverageCPct(covCPct, this.ho.OptionalPersonalPropertyReplacementCost, this.product);
			coverageE = GetCoverageE(this.ho.CoverageE, this.product);
			coverageF = GetCoverageF(this.ho.CoverageF, this.product);
			occupancy = GetOccupancy(this.ho.UsageType, this.product);
			SetBurglarAndFireAlarm(this.ho.BurglarAlarm, this.ho.FireAlarm, this.product);
		}

		#endregion Custom Browser/Website Methods/Info

		#region Data Conversion

		/// <summary>
		/// Iterates a copy so removal from claimsList is allowed. It returns true at the first
		/// claim dated within 60 months; earlier claims that are undated or older are removed, and
		/// later ones stay. Example: claims 72 and 12 months old drop the first and return true.
		/// Exceptions give false.
		/// </summary>
		private bool GetClaimsWithin5Years(List<Claim> lstClaims)
		{
			try
			{
				foreach (Claim cl in lstClaims.ToList())
				{
					if (!string.IsNullOrWhiteSpace(cl.Date))
						if (CF.GetMonthsDifferenceFromDate(cl.Date) <= 60)
							return true;

					claimsList.Remove(cl);
				}
			}
			catch { }

			return false;
		}

		/// <summary>
		/// Accepts month numbers with or without a leading zero; anything else maps to "Jan".
		/// </summary>
		private string GetShortMonth(string Submitted)
		{
			switch (Submitted)
			{
				case "1":
				case "01":
					return "Jan";

				case "2":
				case "02":
					return "Feb";

				case "3":
				case "03":
					return "Mar";

				case "4":
				case "04":
					return "Apr";

				case "5":
				case "05":
					return "May";

				case "6":
				case "06":
					return "Jun";

				case "7":
				case "07":
					return "Jul";

				case "8":
				case "08":
					return "Aug";

				case "9":
				case "09":
					return "Sep";

				case "10":
					return "Oct";

				case "11":
					return "Nov";

				case "12":
					return "Dec";

				default:
					return "Jan";
			}
		}

		private string GetFullMonth(string Submitted)
		{
			switch (Submitted)
			{
				case "1":
				case "01":
					return "January";

				case "2":
				case "02":
					return "February";

				case "3":
				case "03":
					return "March";

				case "4":
				case "04":
					return "April";

				case "5":
				case "05":
					return "May";

				case "6":
				case "06":
					return "June";

				case "7":
				case "07":
					return "July";

				case "8":
				case "08":
					return "August";

				case "9":
				case "09":
					return "September";

				case "10":
					return "October";

				case "11":
					return "November";

				case "12":
					return "December";

				default:
					return "";
			}
		}

		/// <summary>
		/// Reduces detailed claim causes to the site's loss-type labels. Anything unlisted is
		/// treated as "Other Non-Weather".
		/// </summary>
		private string GetClaimDetail(string Submitted)
		{
			switch (Submitted)
			{
				case "Falling Objects":
					return "Other Non-Weather";

				case "Lightning":
				case "Hail":
				case "Wind":
				case "Hurricane":
				case "Earthquake":
				case "Landslide":
				case "Flood":
				case "Tornado":
				case "Sinkhole":
					return "Weather/Natural Cause";

				case "Loss Assessment - Act of God":
				case "Loss Assessment - Non Act of God":
				case "Electrical Fire":
				case "Fireplace Fire":
				case "Heating System Fire":
				case "Woodburning Stove Fire":
				case "Grease Fire":
				case "Smoking, Matches Fire":
				case "Storage of combustible materials Fire":
				case "Off Premises Fire":
				case "Undetermined Fire":
					return "Other Non-Weather";

				case "Animal Bite - Bodily Injury":
				case "Animal Related (non-bite) - Bodily Injury":
				case "Fall on Ice and Snow - Bodily Injury":
				case "Fall Inside Home - Bodily Injury":
				case "Fall Outside Home - Bodily Injury":
				case "Sports Related - Bodily Injury":
				case "Other Bodily Injury":
					return "Liability/Medical Payment";

				case "Animal Related - Property Damage":
				case "Sports Related - Property Damage":
				case "Property Damage to Property of Others":
					return "Other Non-Weather";

				case "Residence Employee Liability":
				case "Additional Dwelling Rented to Others Liability":
				case "Additional Dwelling Maintained by Insured Liability":
				case "Business Pursuits Liability":
				case "Incidental Office Occupancy Liability":
				case "Day Care Liability":
				case "All Terrain Vehicle Liability":
				case "Snowmobile Liability":
				case "Watercraft Liability":
					return "Liability/Medical Payment";

				case "Theft":
				case "Mysterious Disappearance - On Premises":
				case "Mysterious Disappearance - Off Premises":
					return "Theft";

				case "Plumbing":
				case "Sewer Back-up":
				case "Water Damage":
					return "Water";

				case "Credit Card":
				case "Money":
				case "Securities":
					return "Theft";

				case "Computer":
				case "Refrigerator Contents":
				case "SPP Physical Damage":
					return "Other Non-Weather";

				case "Watercraft Physical Damage":
				case "Other Personal Property":
				case "Explosion":
				case "Falling Trees":
					return "Other Non-Weather";

				case "Glass":
					return "Glass";

				case "Smoke":
				case "Vandalism, Riot, Civil Commotion":
					return "Other Non-Weather";

				case "Rot/Mold/Fungi":
					return "Mold";

				case "Other Physical Damage":
				default:
					return "Other Non-Weather";
			}
		}

		/// <summary>
		/// Returns a product element id for the form type and may also change the product field as
		/// a side effect: DP-1 forces Value, and DP-3 with Select becomes Standard. Unlisted form
		/// types return "".
		/// </summary>
		private string GetFormType(string Submitted, string Product)
		{
			switch (Submitted)
			{
				case "HO-3: Home Owners Policy":
					if (Product == "Select")
						return "prod-selectHO";
					else if (Product == "Value")
						return "prod-valueHO";
					else
						return "prod-standardHO";

				case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
					return "";

				case "HO-6: Condo Owners Policy":
					return "";

				case "HO-8: Actual Cash Value":
					return "";

				case "DP-1: Dwelling Fire (Basic)":
					this.product = "Value";
					return "prod-valueDF";

				case "DP-3 Dwelling Fire/Renters":
					if (Product == "Select")
					{
						this.product = "Standard";
						return "prod-standardDF";
					}
					else if (Product == "Value")
						return "prod-valueDF";
					else
						return "prod-standardDF";

				default:
					return "";
			}
		}

		/// <summary>
		/// Rental maps to "Primary" here because the tenant distinction is carried by occupancy,
		/// not residence type.
		/// </summary>
		private string GetUsageType(string Submitted)
		{
			switch (Submitted)
			{
				case "Primary":
					return "Primary";

				case "Secondary":
					return "Secondary/Seasonal";

				case "Seasonal":
					return "Secondary/Seasonal";

				case "Rental":
					return "Primary";

				default:
					return "Primary";
			}
		}

		private string GetOccupancyValue(string Submitted)
		{
			switch (Submitted)
			{
				case "Primary":
					return "P:O";

				case "Secondary":
					return "S:O";

				case "Seasonal":
					return "S:O";

				case "Rental":
					return "R:T";

				default:
					return "P:O";
			}
		}

		/// <summary>
		/// Only Rental gives "Tenant Occupied"; every other usage is owner occupied.
		/// </summary>
		private string GetOccupancy(string Submitted, string Product)
		{
			switch (Submitted)
			{
				case "Primary":
					return "Owner Occupied";

				case "Secondary":
					return "Owner Occupied";

				case "Seasonal":
					return "Owner Occupied";

				case "Rental":
					return "Tenant Occupied";

				default:
					return "Owner Occupied";
			}
		}

		/// <summary>
		/// Half stories round up ("1.5" gives "2 Stories", "2.5" gives "3 Stories"). Split levels
		/// count their levels, "4" is over three, and anything else is "1 Story".
		/// </summary>
		private string GetStories(string Submitted)
		{
			switch (Submitted)
			{
				case "1":
					return "1 Story";

				case "1.5":
					return "2 Stories";

				case "2":
					return "2 Stories";

				case "2.5":
					return "3 Stories";

				case "3":
					return "3 Stories";

				case "4":
					return "Over 3 Stories";

				case "Bi-Level":
					return "2 Stories";

				case "Tri-Level":
					return "3 Stories";

				default:
					return "1 Story";
			}
		}

		/// <summary>
		/// Groups wall types into the site's construction classes. Mixed masonry counts as Frame
		/// unless masonry is 75%, and unknown values default to Masonry / Brick.
		/// </summary>
		private string GetConstruction(string Submitted)
		{
			switch (Submitted)
			{
				case "Concrete Block":
				case "Concrete Block - Stucco":
				case "Solid Brick":
				case "Solid Stone":
					return "Masonry / Brick";

				case "Superior":
					return "Semi Fire-Resistive";

				case "Frame":
					return "Frame";

				case "Frame - Stucco":
					return "Asbestos / Stucco";

				case "Aluminum Siding":
				case "Vinyl Siding":
				case "Wood Siding":
					return "Frame";

				case "Hardiplank Siding":
				case "Masonry Veneer":
				case "Brick Veneer":
				case "Stone Veneer":
					return "Brick Veneer / HardiPlank";

				case "Asbestos":
					return "Asbestos / Stucco";

				case "Logs":
				case "Masonry 50% - Frame 50%":
				case "Masonry 67% - Frame 33%":
					return "Frame";

				case "Masonry 75% - Frame 25%":
					return "Masonry / Brick";

				default:
					return "Masonry / Brick";
			}
		}

		/// <summary>
		/// Roof materials without a site equivalent, including asphalt shingle, map to "Not
		/// Listed".
		/// </summary>
		private string GetRoofMaterial(string Submitted)
		{
			switch (Submitted)
			{
				case "Asphalt Shingle":
					return "Not Listed";

				case "Superior Construction w/Poured Concrete":
					return "Not Listed";

				case "Wood Shingle":
					return "Wood Shingle";

				case "Composite Shingle":
					return "Composition Shingle";

				case "Architectural Shingles":
					return "Composition Shingle";

				case "Barrel Tile":
					return "Clay Tile";

				case "Flat Tile":
					return "Clay Tile";

				case "Tile":
					return "Clay Tile";

				case "Tile-Concrete":
					return "Concrete Tile";

				case "Metal":
					return "Steel";

				case "Tar and Gravel":
					return "Built-up/Tar Gravel";

				case "Poured Concrete":
					return "Not Listed";

				case "Rolled Roofing":
					return "Not Listed";

				case "Rubber":
					return "Rubber";

				case "Other":
					return "Not Listed";

				default:
					return "Not Listed";
			}
		}

		/// <summary>
		/// Ages are bucketed inclusively by the years since the update year; 7 years gives "6-10
		/// years".
		/// </summary>
		private string GetRoofAge(string Submitted)
		{
			int roofAge = CF.GetYearsDifferenceFromYear(Submitted);
			if (roofAge <= 5)
				return "0-5 years";
			else if (roofAge <= 10)
				return "6-10 years";
			else if (roofAge <= 15)
				return "11-15 years";
			else
				return "16+ years";
		}

		/// <summary>
		/// Townhouses and rowhouses use the unit count, which defaults to 5 when it has no digits.
		/// "Townhouse (End Unit)" with "3" gives "Triplex", and with a blank count gives "5+".
		/// </summary>
		private string GetStructureType(string Submitted, string UnitsInBuilding)
		{
			int units = 5;

			if (!string.IsNullOrWhiteSpace(CF.GetNumbersOnlyOrReturnEmpty(UnitsInBuilding)))
			{
				units = CF.ConvertStringToInteger(CF.GetNumbersOnlyOrReturnEmpty(UnitsInBuilding));
			}

			switch (Submitted)
			{
				case "Single Family":
					return "Single Family";

				case "Townhouse (End Unit)":
				case "Townhouse (Center Unit)":
				case "Rowhouse(End Unit)":
				case "Rowhouse(Center Unit)":
					if (units <= 1)
						return "Single Family";
					else if (units <= 2)
						return "Duplex";
					else if (units <= 3)
						return "Triplex";
					else if (units <= 4)
						return "Fourplex";
					else
						return "5+";

				case "Duplex":
					return "Duplex";

				case "Triplex":
					return "Triplex";

				case "Quadplex":
					return "Fourplex";

				case "Condo":
				case "Apartment":
					return "5+";

				case "Mobile Home":
					return "Single Family";

				default:
					return "Single Family";
			}
		}

		private string GetNumberOfUnits(string Submitted)
		{
			if (Submitted == "1")
				return "1";
			else if (Submitted == "2")
				return "3";
			else if (Submitted == "3")
				return "3";
			else if (Submitted == "4")
				return "4";
			else
				return "1";
		}

		/// <summary>
		/// Percents up to 10% round to the 10% option, 15% and 20% to 20%, and anything else to
		/// 10%.
		/// </summary>
		private string GetCoverageBPct(string Submitted)
		{
			switch (Submitted)
			{
				case "0% - Excluded":
				case "1%":
				case "2%":
				case "5%":
				case "10%":
					return "10% of Coverage A";

				case "15%":
				case "20%":
					return "20% of Coverage A";

				default:
					return "10% of Coverage A";
			}
		}

		/// <summary>
		/// Select products offer 50/60/75% options. Other products offer 50/60% with replacement
		/// cost or 40/50% with actual cash value. Example: "45%" without replacement cost on
		/// Standard gives "50% of Coverage A (ACV)".
		/// </summary>
		private string GetCoverageCPct(string Submitted,bool PPRC, string Product)
		{
			if (Product == "Select" || Product == "SelectPLUS")
			{
				switch (Submitted)
				{
					case "0% - Excluded":
					case "20%":
					case "25%":
					case "30%":
					case "35%":
					case "40%":
					case "45%":
					case "50%":
						return "50% of Coverage A";

					case "55%":
					case "60%":
						return "60% of Coverage A";

					case "65%":
					case "70%":
					case "75%":
						return "75% of Coverage A";

					default:
						return "50% of Coverage A";
				}
			}
			else
			{
				if (PPRC)
				{
					switch (Submitted)
					{
						case "0% - Excluded":
						case "20%":
						case "25%":
						case "30%":
						case "35%":
						case "40%":
						case "45%":
						case "50%":
							return "50% of Coverage A (RPC)";

						case "55%":
						case "60%":
						case "65%":
						case "70%":
						case "75%":
							return "60% of Coverage A (RPC)";

						default:
							return "50% of Coverage A (RPC)";
					}
				}
				else
				{
					switch (Submitted)
					{
						case "0% - Excluded":
						case "20%":
						case "25%":
						case "30%":
						case "35%":
						case "40%":
							return "40% of Coverage A (ACV)";

						case "45%":
						case "50%":
						case "55%":
						case "60%":
						case "65%":
						case "70%":
						case "75%":
							return "50% of Coverage A (ACV)";

						default:
							return "40% of Coverage A (ACV)";
					}
				}
			}
		}

		/// <summary>
		/// Returns coverage C as digits. DP-1 caps coverageA (the field itself) at 250000 and
		/// returns 30% of A when contents exceed that share: A 300000 becomes 250000, and contents
		/// of 90000 are 36%, so "75000" is returned. Rental DP risks cap contents at 1000 (Value)
		/// or 5000, each with a message.
		/// </summary>
		private string GetCoverageC(string Submitted, string Product)
		{
			string cov = CF.GetNumbersOnly(Submitted);
			int covAmt = CF.ConvertStringToInteger(cov);

			if (ho.FormType.Contains("DP"))
			{
				if (this.ho.FormType.Contains("DP-1"))
				{
					int a = int.Parse(this.coverageA);
					if (a > 250000)
					{
						this.coverageA = "250000";
						pqMessages += "Coverage A was reduced to site's max of $250,000.\n";
					}
					double c = System.Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / System.Convert.ToDouble(CF.GetNumbersOnly(coverageA)) * 100;
					if (c > 30)
					{
						return (System.Convert.ToDouble(this.coverageA) * .3).ToString();
					}
				}

				if (ho.UsageType == "Rental")
				{
					if (Product == "Value")
					{
						if (covAmt > 1000)
						{
							cov = "1000";

							// An earlier $5,000 message, from a run before the product changed to
							// Value, has its amount rewritten instead of a second message being
							// added.
							if (!string.IsNullOrWhiteSpace(pqMessages) && pqMessages.Contains("Contents coverage cannot exceed $5,000"))
								pqMessages = pqMessages.Replace("$5,000", "$1,000");
							else
								pqMessages += "Contents coverage cannot exceed $1,000 when Tenant occupied on Value Product.  Quoted with $1000.\r\n";
						}							
					}
					else
					{
						if (covAmt > 5000)
						{
							cov = "5000";
							pqMessages += "Contents coverage cannot exceed $5,000 when Tenant occupied.  Quoted with $5000.\r\n";
						}							
					}
				}
			}

			return cov;
		}

		/// <summary>
		/// Value offers only $25,000 (for $0) or $100,000. Select products round $400,000 up and
		/// $1,000,000 down to $500,000. Other products cap at $300,000. Unlisted amounts give
		/// $100,000.
		/// </summary>
		private string GetCoverageE(string Submitted, string Product)
		{
			if (product == "Value")
			{
				switch (Submitted)
				{
					case "$0":
						return "$25,000";

					case "$100,000":
					case "$200,000":
					case "$300,000":
					case "$400,000":
					case "$500,000":
					case "$1,000,000":
						return "$100,000";

					default:
						return "$100,000";
				}
			}
			if (product == "Select" || product == "SelectPLUS")
			{
				switch (Submitted)
				{
					case "$0":
						return "$25,000";

					case "$100,000":
						return "$100,000";

					case "$200,000":
						return "$200,000";

					case "$300,000":
						return "$300,000";

					case "$400,000":
						return "$500,000";

					case "$500,000":
						return "$500,000";

					case "$1,000,000":
						return "$500,000";

					default:
						return "$100,000";
				}
			}
			else
			{
				switch (Submitted)
				{
					case "$0":
						return "$25,000";

					case "$100,000":
						return "$100,000";

					case "$200,000":
						return "$200,000";

					case "$300,000":
						return "$300,000";

					case "$400,000":
						return "$300,000";

					case "$500,000":
						return "$300,000";

					case "$1,000,000":
						return "$300,000";

					default:
						return "$100,000";
				}
			}
		}

		/// <summary>
		/// Value allows at most $2,000 medical payments. Other products round up to the $1,000,
		/// $2,500 or $5,000 options, and $0 becomes the minimum $1,000.
		/// </summary>
		private string GetCoverageF(string Submitted, string Product)
		{
			//Value Product
			if (Product == "Value")
			{
				switch (Submitted)
				{
					case "$0":
						return "$500";

					case "$1,000":
						return "$1,000";

					case "$2,000":
					case "$3,000":
					case "$4,000":
					case "$5,000":
					case "$10,000":
						return "$2,000";
					default:
						return "$1,000";
				}
			}
			else
			{
				switch (Submitted)
				{
					case "$0":
						return "$1,000";

					case "$1,000":
						return "$1,000";

					case "$2,000":
						return "$2,500";

					case "$3,000":
						return "$5,000";

					case "$4,000":
						return "$5,000";

					case "$5,000":
					case "$10,000":
						return "$5,000";

					default:
						return "$1,000";
				}
			}
		}

		/// <summary>
		/// Dollar deductibles become a percent of coverage A, rounded up to the next whole percent
		/// with 5% as the cap. Example: $2,500 on 200000 is 1.25%, giving "2.0%". Percent labels
		/// map directly, 10% becomes 5%, Excluded becomes "None", and others become 2%.
		/// </summary>
		private string GetWindHailDeductible(string Submitted, string CovA)
		{
			if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("$"))
			{
				double hODed = System.Convert.ToDouble(CF.GetNumbersOnly(Submitted));
				double hOA = System.Convert.ToDouble(CF.GetNumbersOnly(CovA));
				double hODedPct = (hODed / hOA) * 100;
				if (hODedPct <= 1)
					return "1.0%";

				else if (hODedPct <= 2)
					return "2.0%";

				else if (hODedPct <= 3)
					return "3.0%";

				else if (hODedPct <= 4)
					return "4.0%";

				else
					return "5.0%";
			}
			else
			{
				switch (Submitted)
				{
					case "Excluded":
						return "None";

					case "1%":
						return "1.0%";

					case "2%":
						return "2.0%";

					case "3%":
						return "3.0%";

					case "4%":
						return "4.0%";

					case "5%":
						return "5.0%";

					case "10%":
						return "5.0%";

					default:
						return "2.0%";
				}
			}
		}

		private string GetNamedStormDeductible(string Submitted, string CovA)
		{
			if (!string.IsNullOrWhiteSpace(Submitted) && Submitted.Contains("$"))
			{
				double nscDed = System.Convert.ToDouble(CF.GetNumbersOnly(Submitted));
				double nscA = System.Convert.ToDouble(CF.GetNumbersOnly(CovA));
				double nscDedPct = (nscDed / nscA) * 100;
				if (nscDedPct <= 2)
					return "2.0%";

				else if (nscDedPct <= 2.5)
					return "2.5%";

				else if (nscDedPct <= 3)
					return "3.0%";

				else if (nscDedPct <= 4)
					return "4.0%";

				else
					return "5.0%";
			}
			else
			{
				switch (Submitted)
				{
					case "Excluded":
						return "None";

					case "1%":
					case "2%":
						return "2.0%";

					case "3%":
						return "3.0%";

					case "4%":
						return "4.0%";

					case "5%":
					case "10%":
						return "5.0%";

					default:
						return "2.0%";
				}
			}
		}

		/// <summary>
		/// The 1%, 2% and 5% labels map directly. Dollar amounts become a percent of coverage A,
		/// rounded up to half-percent steps up to 3% and then to 4% or 5%. Example: $3,000 on
		/// 200000 is 1.5%, giving "1.5%".
		/// </summary>
		private string GetAOPDeductible(string Submitted, string CovA)
		{
			if (Submitted == "1%")
				return "1.0%";
			else if (Submitted == "2%")
				return "2.0%";
			else if (Submitted == "5%")
				return "5.0%";
			else
			{
				double aopCovA = CF.ConvertStringToDouble(CF.GetNumbersOnly(CovA));
				double aopDedAmt = CF.ConvertStringToDouble(CF.GetNumbersOnly(Submitted));
				double aopDedPct = (aopDedAmt / aopCovA) * 100;

				if (aopDedPct <= 1) return "1.0%";
				else if (aopDedPct <= 1.5) return "1.5%";
				else if (aopDedPct <= 2) return "2.0%";
				else if (aopDedPct <= 2.5) return "2.5%";
				else if (aopDedPct <= 3) return "3.0%";
				else if (aopDedPct <= 4) return "4.0%";
				else return "5.0%";
			}
		}

		/// <summary>
		/// An empty choice uses the $5,000 minimum, larger amounts cap at $25,000, and unlisted
		/// values give $10,000.
		/// </summary>
		private string GetWaterBackupAmount(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "$2,000":
				case "$5,000":
					return "$5,000";

				case "$10,000":
					return "$10,000";

				case "$15,000":
				case "$20,000":
				case "$25,000":
				case "$30,000":
				case "$50,000":
					return "$25,000";

				default:
					return "$10,000";
			}
		}

		/// <summary>
		/// All three alarm ids are cleared first, so a product change cannot leave a stale id. HO-3
		/// Standard with central burglar and fire alarms uses the single combined checkbox;
		/// otherwise each alarm maps on its own.
		/// </summary>
		private void SetBurglarAndFireAlarm(string Burglar, string Fire, string Product)
		{
			burglarAlarmId = "";
			fireAlarmId = "";
			burglarFireAlarmId = "";

			if(ho.FormType.Contains("HO-3") && product == "Standard" && !string.IsNullOrWhiteSpace(ho.BurglarAlarm) && ho.BurglarAlarm.Contains("Central") && 
				!string.IsNullOrWhiteSpace(ho.FireAlarm) && ho.FireAlarm.Contains("Central"))
			{
				burglarFireAlarmId = "protectiveDevices-centralBurglarFire";
			}
			else
			{
				burglarAlarmId = GetBurglarAlarm(ho.BurglarAlarm);
				fireAlarmId = GetFireAlarm(ho.FireAlarm);
			}				
		}

		private string GetBurglarAlarm(string Submitted)
		{
			switch (Submitted)
			{
				case "None":
					return "";

				case  "Rep to Central Station":
					return "protectiveDevices-centralBurglar";

				case "Local Burglar Alarm":
					return "protectiveDevices-localBurglar";

				default:
					return "";
			}
		}

		/// <summary>
		/// A smoke alarm gives no fire-alarm checkbox here; the translator sets the smoke-detector
		/// id separately.
		/// </summary>
		private string GetFireAlarm(string Submitted)
		{
			switch (Submitted)
			{
				case "None":
					return "";

				case "Smoke Alarm":
					return "";
					
				case "Rep to Central Station":
					return "protectiveDevices-centralFire";

				case "Local Fire Alarm":
					return "protectiveDevices-localFire";

				default:
					return "";
			}
		}

		/// <summary>
		/// Fire-station bands become a mileage inside the band: 3 for within 5 miles or blank, 6
		/// beyond.
		/// </summary>
		private string GetFireStation(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "Within 5 Miles":
					return "3";

				case "More than 5 Miles":
					return "6";

				default:
					return "3";
			}
		}

		/// <summary>
		/// Hydrant bands become a distance in feet: 500 for within 1000 feet or blank, 1001 beyond.
		/// </summary>
		private string GetFireHydrant(string Submitted)
		{
			switch (Submitted)
			{
				case "":
				case "Within 1000 Feet":
					return "500";

				case "More than 1000 Feet":
					return "1001";

				default:
					return "500";
			}
		}

		#endregion Data Conversion
	}

	#endregion Site Specific Methods
}
