/*
 * Fills three pages of a homeowner quote form in a browser: property information, protective
 * devices and renovation. The values come from ho and from fields of this partial class. Each page
 * method fills its fields once, guarded by its Visited flag. It then clicks Next in hands-free
 * mode or asks the user to verify and click, and polls until a field known to be on that page is
 * gone. A "NoPage" result from any browser step makes the method return "Closed Unexpectedly"; an
 * empty string means the page ended normally or quoting stopped. PropertyInformation can call RCE
 * first, which resets coverageA and the coverage and deductible values derived from it.
 */
using System;

using OpenQA.Selenium;
using System.Management;
using System.Windows.Forms;
using CyviRix.Automation;

namespace CyviRix
{
	public sealed partial class Site_GeoVera_Home : WebSitePropertyCarrier
	{
		/// <summary>
		/// Returns "" when the page is left, when CheckForError answers Close, or when NextSite or
		/// CancelQuoting is raised, and returns "Closed Unexpectedly" as soon as any browser step
		/// reports "NoPage". Filling happens only on the first call; later calls skip straight to
		/// the Next click or prompt and the wait loop.
		/// </summary>
		private string PropertyInformation()
		{
			infoBox.Update(browser.SafehWnd(), "Property Information Page", LogFileName, false);
			// Marks when Next was last clicked, so the wait loop below can decide when to click it
			// again.
			DateTime startElapsed;
			if (!PropertyInformationVisited)
			{
				// The flag is set before any field is touched, so an early "Closed Unexpectedly"
				// return still counts the page as visited and a later call will not refill it.
				PropertyInformationVisited = true;
				// The estimate runs either because ho.RCE asks for it or because runRCE is set;
				// RCE changes coverageA, so it has to come before anything that uses that value.
				if (ho.RCE || runRCE)
				{
					RCE();
					CF.WaitUsingTicks(2);

					// After the estimate, a link with the text "here" is followed when the page
					// shows one, with pauses on both sides of the click.
					if (browser.LinkByTextExists("here"))
					{
						browser.LinkByTextClick("here");
					}

					CF.WaitUsingTicks(3);
				}

				// numberOfUnits is only worked out when it is still blank. In hands-free mode, a
				// structureType of exactly "Residential" gives "1 Family Unit" and every other
				// value gives "2 Family Units".
				if (string.IsNullOrWhiteSpace(this.numberOfUnits))
				{
					if (handsFree)
					{
						if (structureType == "Residential") numberOfUnits = "1 Family Unit";
						else numberOfUnits ="2 Family Units";
					}
					else
					{
						// Manual mode asks the user in a modal FormFixComboBox. It is filled with
						// the options read from the page's own units list and starts on the same
						// default the hands-free branch would pick.
						SetCoordinates();
						infoBox.Update(browser.SafehWnd(), "Select Number of Units in the Building", LogFileName, true);
						CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
						CB.txtMessage.Text = "Number of Units in the Building";
						CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("ctl00_ContentPlaceHolder1_ctl02_ddlNumberOfUnitsInBuilding");
						CB.lblEntry.Text = "Number of Units";
						if (structureType == "Residential") CB.cboComboBox.SelectedItem = "1 Family Unit";
						else CB.cboComboBox.SelectedItem = "2 Family Units";						
						CB.TopMost = true;
						CB.ShowDialog();
						// The choice is read from the combo box text only after ShowDialog
						// returns, and CB is then cleared so the form is not reused.
						numberOfUnits = CB.cboComboBox.Text;
						CB = null;
					}
				}
				
				// Fields that some versions of the page lack are checked for existence first;
				// fields set without a check are expected to be on every version of this page.
				if (browser.TextBoxByIdExists("txtYearBuilt"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
					if (browser.TextBoxByIdSetValue("txtYearBuilt", ho.YearBuilt, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

                if (browser.TextBoxByIdExists("txtLivingArea", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Area", LogFileName);
					if (browser.TextBoxByIdSetValue("txtLivingArea", ho.SquareFeet, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}
				
				if (browser.SelectListByIdExists("ddlLevels", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Levels", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlLevels", stories, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				infoBox.Update(browser.SafehWnd(), "Setting Number of Unit", LogFileName);
				// The units value set here is the one resolved above, whether it came from the
				// dialog, the hands-free default or an earlier nonblank value.
				if (browser.SelectListByIdSetBySelection("ddlNumberOfUnitsInBuilding", numberOfUnits, "Highlight") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Number of Unit Insured", LogFileName);

				// The page holds at least two selects whose id contains "ddlNumberOfUnits". The
				// second match, index 1, is taken as the units-insured list, and its full id is
				// passed with "NoRegEx" so it is used as written.
				string ddlNumberOfUnitsInsuredID = "";
				// The XPath lookup needs the Selenium driver, so it only runs when browser is an
				// AutomateChrome; in any other case, or when the lookup throws, the id stays "".
				AutomateChrome chrome = browser as AutomateChrome;
				if (chrome != null)
				{
					try
					{
						ddlNumberOfUnitsInsuredID = chrome._driver.FindElements(By.XPath("//select[contains(@id, \"ddlNumberOfUnits\")]"))[1].GetAttribute("id");
					}
					catch
					{
						// ignored
					}
				}

				if (browser.SelectListByIdSetBySelection(ddlNumberOfUnitsInsuredID, numberOfUnitsInsured, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
				if (browser.SelectListByIdSetBySelection("ddlConstructionType", constructionType, "Highlight") == "NoPage") return "Closed Unexpectedly";

				// The two-siding branch needs a nonblank siding2 and a primary siding list on the
				// page. The two percent values are taken from the parts of ho.Construction before
				// and after its first '-', so this branch relies on ho.Construction containing a
				// '-'.
				if (!string.IsNullOrWhiteSpace(siding2) && browser.SelectListByIdExists("ddlSidingTypePrimary"))
				{
					string[] siding = ho.Construction.Split('-');
					string percent = CF.GetNumbersOnly(siding[0]);
					string percentage = CF.GetNumbersOnly(siding[1]);

					infoBox.Update(browser.SafehWnd(), "Setting Siding Type", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlSidingTypePrimary", siding1, "Highlight") == "NoPage") return "Closed Unexpectedly";
					infoBox.Update(browser.SafehWnd(), "Setting Siding Percent", LogFileName);
					if (browser.TextBoxByIdSetValue("txtSidingTypePrimaryPercent", percent, "Highlight") == "NoPage") return "Closed Unexpectedly";
					infoBox.Update(browser.SafehWnd(), "Clicked Add Secondary Siding", LogFileName);
					// The secondary siding fields are only set after "Add Secondary Siding Type"
					// has been clicked, so these steps must stay in this order.
					if (browser.LinkByTextClick("Add Secondary Siding Type", "Highlight") == "NoPage") return "Closed Unexpectedly";
					infoBox.Update(browser.SafehWnd(), "Setting Siding Type", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlSidingTypeSecondary", siding2, "Highlight") == "NoPage") return "Closed Unexpectedly";
					infoBox.Update(browser.SafehWnd(), "Setting Siding Percent", LogFileName);
					if (browser.TextBoxByIdSetValue("txtSidingTypeSecondaryPercent", percentage, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}
				else
				{
					// With one siding type, a page that offers a single dominant list gets siding1
					// there. Otherwise siding1 goes into the primary list with its percent set to
					// "100", as the only siding.
					if (browser.SelectListByIdExists("ddlSidingTypeDominant"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Siding Type", LogFileName);
						if (browser.SelectListByIdSetBySelection("ddlSidingTypeDominant", siding1, "Highlight") == "NoPage") return "Closed Unexpectedly";
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Setting Siding Type", LogFileName);
						if (browser.SelectListByIdSetBySelection("ddlSidingTypePrimary", siding1, "Highlight") == "NoPage") return "Closed Unexpectedly";
						infoBox.Update(browser.SafehWnd(), "Setting Siding Percent", LogFileName);
						if (browser.TextBoxByIdSetValue("txtSidingTypePrimaryPercent", "100", "Highlight") == "NoPage") return "Closed Unexpectedly";
					}
				}

				infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
				if (browser.SelectListByIdSetBySelection("RoofShape", roofShape, "Highlight") == "NoPage") return "Closed Unexpectedly";

				// The restricted-shape list gets "Yes" when ho.RoofShape is exactly "Flat" or when
				// ho.RoofPortionFlat is true. For example, a "Gable" roof with RoofPortionFlat set
				// still answers "Yes".
				if (browser.SelectListByIdExists("ddlRestrictedRoofShapes"))
				{
					string flatRoof = "";
					if (ho.RoofShape == "Flat" || ho.RoofPortionFlat) flatRoof = "Yes"; else flatRoof = "No";
					infoBox.Update(browser.SafehWnd(), "Setting Flat Roof Portion", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlRestrictedRoofShapes", flatRoof, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				// The roof shape, roof material and foundation percent boxes all receive "100",
				// since only one primary value is chosen for each.
				if (browser.TextBoxByIdExists("txtRoofShapePrimaryPercent"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Roof Percent", LogFileName);
					if (browser.TextBoxByIdSetValue("txtRoofShapePrimaryPercent", "100", "Highlight") == "NoPage") return "Closed Unexpectedly";
				}
				
				infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
				if (browser.SelectListByIdSetBySelection("RoofMaterial", roofMaterial, "Highlight") == "NoPage") return "Closed Unexpectedly";

				if (browser.TextBoxByIdExists("txtRoofMaterialPrimaryPercent", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Roof Material Percent", LogFileName);
					if (browser.TextBoxByIdSetValue("txtRoofMaterialPrimaryPercent", "100", "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				infoBox.Update(browser.SafehWnd(), "Setting Foundation", LogFileName);
				if (browser.SelectListByIdSetBySelection("FoundationType", foundation, "Highlight") == "NoPage") return "Closed Unexpectedly";

				if (browser.TextBoxByIdExists("txtFoundationTypePrimaryPercent"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Foundation Percent", LogFileName);
					if (browser.TextBoxByIdSetValue("txtFoundationTypePrimaryPercent", "100", "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				// The elevation is always entered as "0" when the box exists, and a note saying so
				// is appended to pqMessages with a trailing newline.
				if (browser.TextBoxByIdExists("txtFoundationElevation", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Foundation Height", LogFileName);
					if (browser.TextBoxByIdSetValue("txtFoundationElevation", "0", "Highlight") == "NoPage") return "Closed Unexpectedly";
					pqMessages += "Foundation height set to 0 Feet for quote. Premium or eligibity could change based on actual height." + Environment.NewLine;
				}

				// Basement square footage is entered only when foundation is exactly "Basement",
				// and without first checking that the box exists.
				if (foundation == "Basement")
				{
					infoBox.Update(browser.SafehWnd(), "Setting Basement Sqft", LogFileName);
					if (browser.TextBoxByIdSetValue("txtFinishedBasement", basementSQFT, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				infoBox.Update(browser.SafehWnd(), "Setting Garage Type", LogFileName);
				if (browser.SelectListByIdSetBySelection("ddlGarageType", garageType, "Highlight") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Garage Size", LogFileName);
				if (browser.SelectListByIdSetBySelection("ddlGarageSize", garageSize, "Highlight") == "NoPage") return "Closed Unexpectedly";

				if (browser.TextBoxByIdExists("txtDistanceToFireStation", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Station", LogFileName);
					if (browser.TextBoxByIdSetValue("txtDistanceToFireStation", distanceToStation, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				if (browser.TextBoxByIdExists("txtDistanceToFireHydrant", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
					if (browser.TextBoxByIdSetValue("txtDistanceToFireHydrant", distanceToHydrant, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}
			}
			// In hands-free mode, a Close answer from CheckForError ends the method with "" before
			// Next is clicked.
			if (handsFree)
			{
				if (CheckForError() == QRGlobals.QuoteAction.Close) return "";
				infoBox.Update(browser.SafehWnd(), "Property Information Page Completed.  Clicked Next", LogFileName, false);
				if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Property Information Page Completed.   Verify entries and Click Next", LogFileName, true);
			}
			// txtLivingArea being present means the page has not advanced. In hands-free mode,
			// once CF.ElapsedTime(startElapsed) is above 5, Next is clicked again and the timer
			// restarts. In manual mode the loop just keeps checking for errors until the user
			// moves on.
			startElapsed = DateTime.Now;
			while (browser.TextBoxByIdExists("txtLivingArea", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				if (CheckForError() == QRGlobals.QuoteAction.Close) return "";
				if (handsFree && CF.ElapsedTime(startElapsed) > 5)
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName, false);
					if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
					startElapsed = DateTime.Now;
				}
			}
			// Waits for the next page to finish loading before returning to the caller.
			browser.WaitForComplete(30);
			return "";
		}

		/// <summary>
		/// Obtains a replacement cost, puts it into coverageA, and recomputes every value derived
		/// from coverageA. A nonblank value from QRGlobals.GetRCEAmountAll is used directly.
		/// </summary>
		private string RCE()
		{
			string value = QRGlobals.GetRCEAmountAll(CarrierName, "MSB", browser.SafehWnd(), handsFree);

            if (string.IsNullOrWhiteSpace(value))
            {
				// When no value came back, QRGlobals.RCEValue is cleared first, so a value found
				// after the estimator runs can only come from this run.
				QRGlobals.RCEValue = "";
				infoBox.Update(browser.SafehWnd(), "Clicked Edit RCE", LogFileName, false);
				if (browser.ButtonByValueClick("edit", "Highlight") == "NoPage") return "Closed Unexpectedly";

				// The update button only exists on some versions of the page; the edit button is
				// clicked without such a check.
				if (browser.ButtonByIdExists("btnUpdateReplacementCost"))
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Update Replacement Cost Estimate", LogFileName, false);
					if (browser.ButtonByIdClick("btnUpdateReplacementCost", "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				CF.WaitUsingTicks(5);

				// The using block disposes the estimator object even when StartRCE throws. An
				// exception is written to both logs and not rethrown, so quoting goes on with
				// coverageA unchanged.
				using (Site_MSB_RCE siteMSBRCE = new Site_MSB_RCE(quoteRush, browser, CarrierName, LogFileName, client, ho, handsFree, browserType, false, false, "", ""))
				{
					try
					{
						siteMSBRCE.StartRCE();
					}
					catch (Exception ex)
					{
						Logging.writeLog("Error occurred in " + siteMSBRCE.CarrierName + " and recorded to the " + siteMSBRCE.LogFileName + " Log File", "QuoteRush");
						Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, siteMSBRCE.LogFileName);
					}
				}

				infoBox.Update(browser.SafehWnd(), "RCE Complete.", LogFileName, false);

				// coverageA is replaced only when the estimator left a nonblank RCEValue, passed
				// through CF.RoundUp with 1000.
				if (!string.IsNullOrWhiteSpace(QRGlobals.RCEValue)) coverageA =  CF.RoundUp(QRGlobals.RCEValue, 1000);
			}
			else
			{
                coverageA = value;
			}

			// A coverage percentage marked "Custom" is recomputed from the new coverageA and that
			// coverage's amount on ho. These steps have to follow the coverageA update or they
			// would use the old amount.
			if (ho.CoverageBPercent == "Custom")
			{
				covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
				coverageBPercentage = GetCoverageBPct(covBPct);
			}

			if (ho.CoverageCPercent == "Custom")
			{
				covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
				coverageCPercentage = GetCoverageCPct(covCPct);
			}

			if (ho.CoverageDPercent == "Custom")
			{
				covDPct = CF.GetCoverageDPercent(coverageA, ho.CoverageD);
				coverageDPercentage = GetCoverageDPct(covDPct);
			}

			// For TX only, the all-other-perils and wind/hail deductibles are also recomputed from
			// coverageA.
			if (ho.State == "TX")
			{
				aopDeductible = GetAOPDeductible(ho.AllOtherPerilsDeductible, coverageA);
				windHailDeductible = GetWindHailDeductible(ho.WindHailDeductible, coverageA);
			}

			CF.WaitUsingTicks(5);
			
			return "";
		}
		/// <summary>
		/// Follows the same pattern as PropertyInformation: fill once per quote, then click Next or
		/// prompt, then wait. The method returns "" or "Closed Unexpectedly".
		/// </summary>
		private string ProtectiveDevices()
		{
			if (!ProtectiveDevicesVisited)
			{
				infoBox.Update(browser.SafehWnd(), "Protective Devices Page", LogFileName, false);
				ProtectiveDevicesVisited = true;
				
				infoBox.Update(browser.SafehWnd(), "Setting Central Fire Alarm", LogFileName);
				// The central fire and central burglar lists get "Yes" only when the matching ho
				// text contains "Central"; these two lists are set without an existence check.
				if (browser.SelectListByIdSetBySelection("ddlCentralFireAlarm", ho.FireAlarm.Contains("Central") ? "Yes" : "No", "Highlight") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Central Burglar Alarm", LogFileName);
				if (browser.SelectListByIdSetBySelection("ddlCentralBurglarAlarm", ho.BurglarAlarm.Contains("Central") ? "Yes" : "No", "Highlight") == "NoPage") return "Closed Unexpectedly";

				if (browser.SelectListByIdExists("ddlBurglarAlarm", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Local Burglar Alarm", LogFileName);
					// The local burglar list gets "Yes" for any nonblank value other than "None",
					// so a central alarm also answers "Yes" here.
					if (browser.SelectListByIdSetBySelection("ddlBurglarAlarm", (!string.IsNullOrWhiteSpace(ho.BurglarAlarm) && ho.BurglarAlarm != "None") ? "Yes" : "No", "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				if (browser.SelectListByIdExists("ddlGatedCommunity", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting 24 Hour Gated Community", LogFileName);
					// A GatedCommunity value containing "Gate" answers "Yes" for both the 24-hour
					// gated list and the gated-guarded list. "24 hr" counts only for the first
					// list and "Guard" only for the second.
					if (browser.SelectListByIdSetBySelection("ddlGatedCommunity", (ho.GatedCommunity.Contains("24 hr") || ho.GatedCommunity.Contains("Gate"))? "Yes" : "No", "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				if (browser.SelectListByIdExists("ddlGatedGuardedCommunity", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Gated Guarded Community", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlGatedGuardedCommunity", (ho.GatedCommunity.Contains("Guard") || ho.GatedCommunity.Contains("Gate")) ? "Yes" : "No", "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				if (browser.SelectListByIdExists("ddlInteriorSprinklerSystem", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Interior Sprinkler System", LogFileName);
					// The interior sprinkler list gets "Yes" only for exactly "Partial" or "Full".
					// The separate ddlSprinklers list below takes the sprinkler value unchanged.
					if (browser.SelectListByIdSetBySelection("ddlInteriorSprinklerSystem", (ho.Sprinklers == "Partial" || ho.Sprinklers == "Full") ? "Yes" : "No", "Highlight") == "NoPage") return "Closed Unexpectedly";
				}


				if (browser.SelectListByIdExists("ddlSprinklers", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Sprinkler System", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlSprinklers", sprinkler, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				if (browser.SelectListByIdExists("ddlSmokeDetectors", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Smoke Detectors", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlSmokeDetectors", smokeDetectors, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				if (browser.SelectListByIdExists("ddlDeadboltLocks", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting deadbolt", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlDeadboltLocks", deadbolt, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				if (browser.SelectListByIdExists("ddlFireExtinguisher", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Fire Extinguisher", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlFireExtinguisher", fireExtinguisher, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				if (browser.SelectListByIdExists("ddlSwimmingPool", "UseRegEx"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
					// The pool select alone is given the "FireJQChg" option, and the pause after
					// it comes before the fence, enclosure and enclosure square footage fields are
					// set.
					if (browser.SelectListByIdSetBySelection("ddlSwimmingPool", poolStyle, "Highlight", "FireJQChg") == "NoPage") return "Closed Unexpectedly";
					CF.WaitUsingTicks(2);

					// Those pool detail fields are filled for every poolStyle except exactly "No
					// Swimming Pool".
					if (poolStyle != "No Swimming Pool")
					{
						infoBox.Update(browser.SafehWnd(), "Setting Pool Fenced", LogFileName);
						if (browser.SelectListByIdSetBySelection("ddlApprovedFence", poolFenced, "Highlight") == "NoPage") return "Closed Unexpectedly";

						infoBox.Update(browser.SafehWnd(), "Setting Pool Enclosure", LogFileName);
						if (browser.SelectListByIdSetBySelection("ddlSwimmingPoolEnclosure", poolEnclosure, "Highlight") == "NoPage") return "Closed Unexpectedly";

						infoBox.Update(browser.SafehWnd(), "Setting Pool Enclosure Sqft", LogFileName);
						if (browser.TextBoxByIdSetValue("txtSwimmingPoolEnclosureSqFt", poolEnclosureSqft, "Highlight") == "NoPage") return "Closed Unexpectedly";
					}

				}
			}

			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Protective Devices Page Completed.  Clicked Next", LogFileName, false);
				if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Protective Devices Page Completed.   Verify entries and Click Next", LogFileName, true); 
			}

			// The page counts as still shown while either the smoke detector list or the interior
			// sprinkler list exists. Unlike the other two pages, this loop never clicks Next
			// again.
			while ((browser.SelectListByIdExists("ddlSmokeDetectors", "UseRegEx") || browser.SelectListByIdExists("ddlInteriorSprinklerSystem", "UseRegEx")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CheckForError();
				CF.WaitUsingTicks(1);
			}
			return "";
		}

		/// <summary>
		/// Fills update years and renovation answers once per quote, then clicks Next or prompts,
		/// then waits for txtWiringYear to disappear. The method returns "" or "Closed
		/// Unexpectedly".
		/// </summary>
		private string Renovation()
		{
			infoBox.Update(browser.SafehWnd(), "Renovation Page", LogFileName, false);
			if (!RenovationVisited)
			{
				RenovationVisited = true;

				infoBox.Update(browser.SafehWnd(), "Setting Electrical Update Year", LogFileName);
				// The four update-year boxes and both renovation lists are set without existence
				// checks. Only the polybutylene pipe and water shut-off valve lists are checked
				// first.
				if (browser.TextBoxByIdSetValue("txtWiringYear", electricalYear, "Highlight") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Plumbing Update Year", LogFileName);
				if (browser.TextBoxByIdSetValue("txtPlumbingYear", plumbingYear, "Highlight") == "NoPage") return "Closed Unexpectedly";

				if (browser.SelectListByIdExists("ddlPolybutylenePipes"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Polybutylene Pipes", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlPolybutylenePipes", PolybutylenePlumbing, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				if (browser.SelectListByIdExists("ddlAutomaticWaterShutoffValve"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Automatic Water Shut-off Valve", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlAutomaticWaterShutoffValve", waterShutOffValve, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}

				infoBox.Update(browser.SafehWnd(), "Setting Heating Update Year", LogFileName);
				if (browser.TextBoxByIdSetValue("txtHeatingYear", heatingYear, "Highlight") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Roof Update Year", LogFileName);
				if (browser.TextBoxByIdSetValue("txtRoofYear", roofYear, "Highlight") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Renovation before the property is Occupied", LogFileName);
				if (browser.SelectListByIdSetBySelection("WillRenovate", willRenovate, "Highlight") == "NoPage") return "Closed Unexpectedly";

				infoBox.Update(browser.SafehWnd(), "Setting Renovation Type", LogFileName);
				if (browser.SelectListByIdSetBySelection("RenovationType", renovationType, "Highlight") == "NoPage") return "Closed Unexpectedly";
				
				// When the WPI-8 list exists, manual mode asks for Yes or No from yesNoList in a
				// modal dialog. Hands-free mode sets "No" and appends a note to addDesc explaining
				// it.
				if (browser.SelectListByIdExists("ddlWPI8Certificate", "UseRegEx"))
				{
					if (!handsFree)
					{
						SetCoordinates();
						infoBox.Update(browser.SafehWnd(), "Select if you have a WPI-8 Certificate (Certificate Number must be entered):", LogFileName, true);
						CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
						CB.txtMessage.Text = "WPI-8 Certificate:";
						CB.cboComboBox.DataSource = yesNoList;
						CB.lblEntry.Text = "WPI-8 Certificate:";
						CB.TopMost = true;
						CB.ShowDialog();
						wpiCertificate = CB.cboComboBox.Text;
						CB = null;
					}
					else
					{
						wpiCertificate = "No";
						addDesc += "WPI-8 Certificate set to 'No' to be able to quote.";
					}
					infoBox.Update(browser.SafehWnd(), "Setting WPI-8 Certificate", LogFileName);
					if (browser.SelectListByIdSetBySelection("ddlWPI8Certificate", wpiCertificate, "Highlight") == "NoPage") return "Closed Unexpectedly";
				}
			}

			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Renovation Page Completed.  Clicked Next", LogFileName, false);
				if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
				// Hands-free mode pauses after clicking Next before the wait loop starts checking
				// the page.
				CF.WaitUsingTicks(3);
			}
			else
			{
				// A "Yes" certificate asks the user to type the certificate number, because no
				// code here fills it in.
				if (wpiCertificate == "Yes") infoBox.Update(browser.SafehWnd(), "Enter WPI-8 Certificate Number and Click Next", LogFileName, true);
				else infoBox.Update(browser.SafehWnd(), "Renovation Page Completed.   Verify entries and Click Next", LogFileName, true);
			}

			// Hands-free mode clicks Next again each time CF.ElapsedTime(startElapsed) is above 5
			// while txtWiringYear is still present, and restarts the timer after every click.
			DateTime startElapsed = DateTime.Now;
			while (browser.TextBoxByIdExists("txtWiringYear", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);
				if (handsFree && CF.ElapsedTime(startElapsed) > 5)
				{
					infoBox.Update(browser.SafehWnd(), "Renovation Page Completed.  Clicked Next Again", LogFileName, false);
					if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") return "Closed Unexpectedly";
					startElapsed = DateTime.Now;
				}
				CheckForError();
			}

			// This second wait keeps polling for errors until the renovation page is gone, and
			// stops early when quoting moves to the next site or is cancelled.
			while (browser.TextBoxByIdExists("txtWiringYear", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CheckForError();
				CF.WaitUsingTicks(1);
			}
			return "";
		}
	}
}
