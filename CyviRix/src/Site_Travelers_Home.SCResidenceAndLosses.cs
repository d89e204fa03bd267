/*
 * Drives the Travelers home quote's Residence and Losses pages in a browser session: each method
 * fills the page's fields from the customer and home data held in class fields, clicks Continue,
 * and then waits until the page goes away. Each method uses a visited flag, so a second call skips
 * the filling and only repeats the Continue click and the wait. A failed field write returns an
 * empty string and a failed button click returns "NoPage". A "NoPage" result from any browser
 * helper ends the method at once. Both wait loops also stop when QRGlobals.NextSite or
 * QRGlobals.CancelQuoting is set.
 */
using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using OpenQA.Selenium.Support.UI;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Runs in two passes on the first call. It fills the fields shown first, submits, and
        /// waits for the construction or stories list to appear. It then fills the fields that
        /// appear after the reload. Every call, including later ones, ends by clicking Continue, or
        /// by asking the user to do so, and then waits for the residence div to go away.
        /// </summary>
        private string SCResidence()
        {
            infoBox.Update(browser.SafehWnd(), "Residence Page", LogFileName);
            // Setting the flag before any field is written means that an early return on "NoPage"
            // still counts the page as visited, so a later call goes straight to Continue.
            if (!ResidenceVisited)
            {
                ResidenceVisited = true;

                // Set Feet From Hydrant
                infoBox.Update(browser.SafehWnd(), "Setting Feet From Hydrant", LogFileName);
                // Unlike most fields here, this one is written without an existence or visibility
                // check, so its result is the only guard.
                if (browser.TextBoxByIdSetValue("FeetFromHydrant_1", fireHydrant, "Highlight", "FireJQChg") == "NoPage") return "";

                // Set Miles From Fire Department if the textbox is empty
                if (browser.TextBoxByIdExists("MilesFromFireDepartment_1"))
                {
                    // The value is read first so that a miles figure the site already filled in is
                    // kept, and fireStation data only fills a blank box.
                    string value = browser.TextBoxByIdGetValue("MilesFromFireDepartment_1");
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Miles from Fire Department", LogFileName);
                        if (browser.TextBoxByIdSetValue("MilesFromFireDepartment_1", milesToFireStation, "Highlight", "FireJQChg") == "NoPage") return "";
                    }
                }

                // Set the Year Built.
                if (browser.TextBoxByIdExists("YearBuilt_1") && browser.TextBoxByIdIsVisible("YearBuilt_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByIdSetValue("YearBuilt_1", ho.YearBuilt, "Highlight", "FireJQChg") == "NoPage") return "";
                }

                // Set Occupancy
                if (browser.SelectListByIdExists("Occupancy_1") && browser.SelectListByIdIsVisible("Occupancy_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy / Families", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Occupancy_1", occupancy, "Highlight", "FireJQChg") == "NoPage") return "";
                }

                // Set Purchase Year / Month
                if (browser.TextBoxByIdExists("PurchaseMonthYear_1") && browser.TextBoxByIdIsVisible("PurchaseMonthYear_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Purchase Month/Year", LogFileName);
                    // PressTab is passed for the purchase date, which moves focus out of the box
                    // after typing. The other fields in this first group do not pass it.
                    if (browser.TextBoxByIdSetValue("PurchaseMonthYear_1", purchaseDate, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }

                // Set Primary Source Heat
                if (browser.SelectListByIdExists("PrimarySourceOfHeat_1") && browser.SelectListByIdIsVisible("PrimarySourceOfHeat_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Heat Source", LogFileName);
                    if (browser.SelectListByIdSetBySelection("PrimarySourceOfHeat_1", primaryHeatSource, "Highlight", "FireJQChg") == "NoPage") return "";
                }
                // Hands-free mode presses Submit itself, while manual mode only posts a prompt. In
                // both modes the wait loop below then holds until the reloaded page shows its
                // second set of fields.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Residence page complete. Clicked Continue Button", LogFileName);
                    if (browser.ButtonByIdClick("Submit", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Residence page complete. Verify Entries and Click Continue", LogFileName, true);
                }

                // 1-5-2022 - Wait for the page to reload so that the selections made after actually take.
                while (!string.IsNullOrWhiteSpace(browser.GETURL()) && !browser.SelectListByIdExists("ConstructionType_1") && !browser.SelectListByIdExists("NoOfStories_1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    // A county picker can appear during the reload. The client's county is matched
                    // by value in upper case, for example "Lake" becomes "LAKE", and then change
                    // and blur events are dispatched before its Continue button is clicked.
                    if (browser.SelectListByIdExists("selectcounty") && browser.DivByIdIsVisible("multipleCounty"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                        if (browser.SelectListByIdSetByValue("selectcounty", client.County.ToUpper(), "Highlight", "KeyPress") == "NoPage") return "";
                        browser.ElementByIdDispatchChange("selectcounty");
                        browser.ElementByIdDispatchBlur("selectcounty");
                        infoBox.Update(browser.SafehWnd(), "Customer Info page complete. Clicked Continue", LogFileName);
                        if (browser.ButtonByIdClick("countiesContinue", "Highlight", "KeyPress") == "NoPage") return "";
                    }
                    // Any exception from the territory overlay handling is swallowed, so the wait
                    // loop keeps polling instead of failing.
                    try
                    {
                        // 8-1-2025 - Added in a check for the Territory field and content if it exists
                        if (browser.DivByIdExists("TerritoryOverlay") && browser.DivByIdGetDisplayValue("TerritoryOverlay") != "none")
                        {
                            // The overlay is handled only when the browser object is an
                            // AutomateChrome, because the XPath lookup is done through that
                            // driver. With other browser types this step is skipped.
                            AutomateChrome myDriver = browser as AutomateChrome;
                            if (myDriver != null)
                            {
                                // The overlay counts as shown when its display style is anything
                                // but "none". The first input inside that div is clicked, and
                                // nothing is typed into it.
                                IWebElement territoryTextBox = myDriver.FindElementByXPath("//div[@id=\"TerritoryOverlay\"]").FindElement(By.XPath(".//input"));
                                territoryTextBox.Click();
                            }
                        }
                    }
                    catch { }
                    CF.WaitUsingTicks(1);
                }
                // An extra pause after the reload is detected, before the second group of fields
                // is written.
                CF.WaitUsingTicks(2);

                if (browser.SelectListByIdExists("NumberOfMortgagees_1") && browser.SelectListByIdIsVisible("NumberOfMortgagees_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Mortgages", LogFileName);
                    if (browser.SelectListByIdSetBySelection("NumberOfMortgagees_1", numberOfMortgages, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }

                if (browser.SelectListByIdExists("NoOfStories_1") && browser.SelectListByIdIsVisible("NoOfStories_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                    if (browser.SelectListByIdSetBySelection("NoOfStories_1", stories, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                if (browser.SelectListByIdExists("RoofType_1") && browser.SelectListByIdIsVisible("RoofType_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("RoofType_1", roofMaterial, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("AlternateSupplementalHeat"))
                {
                    // "Y" is chosen only when WoodBurningStove is true and
                    // CF.GetNumbersOnly(ho.Stoves) returns something other than "0". A false or
                    // null WoodBurningStove gives "N".
                    string radioBtnValue = ho.WoodBurningStove == true && CF.GetNumbersOnly(ho.Stoves) != "0" ? "Y" : "N";
                    infoBox.Update(browser.SafehWnd(), "Setting Alternate/Supplemental Heat", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("AlternateSupplementalHeat", radioBtnValue, "Highlight") == "NoPage") return "";

                    // Answering Yes to supplemental heat sets the stove question and its two
                    // follow-up questions to Yes. A note is appended to addDesc stating the
                    // assumptions that were made to keep the quote eligible.
                    if (radioBtnValue == "Y")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Wood/Coal/Pellet Stove", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("WoodCoalPelletStove", "Y", "Highlight", "FireJQChg") == "NoPage") return "";
                        addDesc += " Wood Stove was assumed professionally installed, cleaned annually, and UL Listed in order to be eligible.";
                        infoBox.Update(browser.SafehWnd(), "Setting Stove Professionally Installed/ Inspected", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("StoveProfInstalledInspected", "Y", "Highlight", "FireJQChg") == "NoPage") return "";
                        infoBox.Update(browser.SafehWnd(), "Setting Chimney Cleaned Annually", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("ChimneyCleanedAnnually", "Y", "Highlight", "FireJQChg") == "NoPage") return "";
                    }
                }
                if (browser.RadioButtonByNameExists("ElectricCircuitBreakers"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Electric - Circuit Breakers", LogFileName);
                    // Only the value "CIRC" maps to Yes. Any other circuitBreakersValue, including
                    // empty, answers No.
                    if (browser.RadioButtonByNameAndValueClick("ElectricCircuitBreakers", circuitBreakersValue == "CIRC" ? "Y" : "N", "Highlight") == "NoPage") return "";
                }
                if (browser.RadioButtonByNameExists("SeasonalDwelling"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Seasonal Dwelling", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("SeasonalDwelling", seasonalDwellingValue, "Highlight") == "NoPage") return "";
                }
                if (browser.TextBoxByIdExists("NoOfResidenceEmployees_1") && browser.TextBoxByIdIsVisible("NoOfResidenceEmployees_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting No Of Residence Employees", LogFileName);
                    if (browser.TextBoxByIdSetValue("NoOfResidenceEmployees_1", numberOfEmployees, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                if (browser.SelectListByIdExists("StormShuttersImpactGlass_1") && browser.SelectListByIdIsVisible("StormShuttersImpactGlass_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Storm Shutters / Impact Glass", LogFileName);
                    if (browser.SelectListByIdSetBySelection("StormShuttersImpactGlass_1", openingProtection, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                if (browser.SelectListByIdExists("FloodZone_1") && browser.SelectListByIdIsVisible("FloodZone_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Zone", LogFileName);
                    if (browser.SelectListByIdSetBySelection("FloodZone_1", floodZone, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                if (browser.SelectListByIdExists("ConstructionType_1") && browser.SelectListByIdIsVisible("ConstructionType_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ConstructionType_1", construction, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                if (browser.TextBoxByIdExists("YearRoofingReplaced_1") && browser.TextBoxByIdIsVisible("YearRoofingReplaced_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Roofing Replaced", LogFileName);
                    if (browser.TextBoxByIdSetValue("YearRoofingReplaced_1", roofYear, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                // This box is checked only for existence, not visibility, so a hidden heating-year
                // box still gets ho.UpdateHeatingYear.
                if (browser.TextBoxByIdExists("YearHeatingRenovatedReplaced_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Heating Renovated/Replaced", LogFileName);
                    if (browser.TextBoxByIdSetValue("YearHeatingRenovatedReplaced_1", ho.UpdateHeatingYear, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                if (browser.SelectListByIdExists("ResidenceType_1") && browser.SelectListByIdIsVisible("ResidenceType_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Residence Type", LogFileName);
                    // Residence type is chosen by option value, not by visible text as most other
                    // lists here are, so usageTypeValue must hold the site's value.
                    if (browser.SelectListByIdSetByValue("ResidenceType_1", usageTypeValue, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                if (browser.TextBoxByIdExists("NoOfUnitsBetweenFireWalls_1") && browser.TextBoxByIdIsVisible("NoOfUnitsBetweenFireWalls_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting No Of Units Between FireWalls", LogFileName);
                    if (browser.TextBoxByIdSetValue("NoOfUnitsBetweenFireWalls_1", unitsInFirewall, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                if (browser.TextBoxByIdExists("MilesFromSeacoast_1") && browser.TextBoxByIdIsVisible("MilesFromSeacoast_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Miles From Seacoast", LogFileName);
                    if (browser.TextBoxByIdSetValue("MilesFromSeacoast_1", ho.MilesToCoast, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                if (browser.TextBoxByIdExists("AptCondoFloor_1") && browser.TextBoxByIdIsVisible("AptCondoFloor_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Apt Condo Floor", LogFileName);
                    if (browser.TextBoxByIdSetValue("AptCondoFloor_1", ho.Floor, "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }
                // The coastal subzone is set to "Inland" only when nothing is selected yet, so a
                // selection the site already made is kept.
                if (browser.SelectListByIdExists("CoastalSubzone_1") && browser.SelectListByIdIsVisible("CoastalSubzone_1") && 
                    string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("CoastalSubzone_1")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coastal Subzone", LogFileName);
                    if (browser.SelectListByIdSetBySelection("CoastalSubzone_1", "Inland", "Highlight", "FireJQChg", "PressTab") == "NoPage") return "";
                }

                // 2-7-2025 - Added windpool eligible field in the vanilla treatment.
                if (browser.RadioButtonByNameExists("EligibleForWindstormPool"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Eligible For Windstorm Pool", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("EligibleForWindstormPool", windPoolEligible, "Highlight") == "NoPage") return "";
                }

            }
            // This click runs on every call, including calls after the first visit. It uses the
            // "Continue" button, while the earlier submit and the timed retry below use "Submit".
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Residence page complete. Clicked Continue Button", LogFileName);
                if (browser.ButtonByIdClick("Continue", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Residence page complete. Verify Entries and Click Continue", LogFileName, true);
            }
            // The timer starts after the Continue attempt and is used only for the single timed
            // retry in the loop below.
            DateTime start = DateTime.Now;
            bool continueWasClicked = false;
            // The loop polls while the residence div stays visible. It runs CheckForError on each
            // pass so that site errors are handled while waiting.
            while (browser.DivByIdIsVisible("CssResidence_ECALPER") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                // When the elapsed time passes 15 in hands-free mode, Submit is clicked once.
                // continueWasClicked stops any further clicks, so a page that never advances is
                // not submitted repeatedly.
                if (handsFree && CF.ElapsedTime(start) > 15 && !continueWasClicked)
                {
                    continueWasClicked = true;
                    infoBox.Update(browser.SafehWnd(), "Residence page complete. Clicked Continue Button", LogFileName);
                    if (browser.ButtonByIdClick("Submit", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                }
                CheckForError();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // An empty string is also returned when the loop exits because of NextSite or
            // CancelQuoting, so callers cannot tell that exit apart from normal completion.
            return "";
        }

        /// <summary>
        /// Fills out the Traveler's Losses tab based on information collected for the customer.
        /// </summary>
        private string Losses()
        {
            // On the first visit this fills blank catastrophe numbers and, in hands-free mode,
            // blank event types. It then adds the customer's recent claims one row at a time.
            // Every call then clicks Continue and polls until the losses sections give way to the
            // portfolio page, handling the insurance score and Cat # errors along the way.
            infoBox.Update(browser.SafehWnd(), "Losses Page", LogFileName);

            // i is the row index passed to the data-label ID lookups. It grows only when a claim
            // is actually added, so skipped claims leave no gap between rows.
            int i = 0;
            if (!LossesVisited)
            {
                // Like ResidenceVisited, this is set before any work, so an early return still
                // stops the fields from being filled again on the next call.
                LossesVisited = true;

                // First thing we need to do is find any empty catastrophe fields and set them to 00.
                try
                {
                    // The pre-fill of blank catastrophe and event fields runs only through an
                    // AutomateChrome driver, since it needs XPath element lists. Any exception in
                    // this block is swallowed and claims entry continues.
                    AutomateChrome myDriver = browser as AutomateChrome;
                    if (myDriver != null)
                    {
                        ReadOnlyCollection<IWebElement> allCasts = myDriver.FindElementsByXPath("//input[@data-label=\"Cat #\"]");

                        foreach(IWebElement cat in allCasts)
                        {
                            // Only inputs that are shown, enabled and empty are changed, so
                            // catastrophe numbers the site already gave are left alone.
                            if (cat.Displayed && string.IsNullOrWhiteSpace(cat.GetAttribute("value")) && cat.Enabled)
                            {
                                if (browser.TextBoxByIdSetValue(cat.GetAttribute("id"), "00", "Highlight", "NoRegEx", "DispatchChange") == "NoPage") return "";
                                // catMessageAdded makes the defaulting note appear in pqMessages
                                // only once, however many Cat # inputs are filled.
                                if (!catMessageAdded)
                                {
                                    pqMessages += " Catastrophic losses found by the site were defaulted to Cat # 00 in order to get a quote.\n";
                                    catMessageAdded = true;
                                }
                            }
                            
                        }


                        // Event types are defaulted only in hands-free mode. In manual mode blank
                        // event types are left for the user.
                        if (handsFree)
                        {
                            // Every event type select is wrapped in a SelectElement before any of
                            // them is changed, and the list is then walked in page order.
                            ReadOnlyCollection<IWebElement> allEventTypes = myDriver.FindElementsByXPath("//select[@data-label=\"Event Type\"]");
                            List<SelectElement> fullList = new List<SelectElement>();
                            
                            foreach(IWebElement eT in allEventTypes)
                            {
                                fullList.Add(new SelectElement(eT));
                            }

                            foreach(SelectElement e in  fullList)
                            {
                                try
                                {
                                    // SelectElement.SelectedOption throws when no option is
                                    // selected. The per-item catch then skips that select and
                                    // moves on to the next one.
                                    if (string.IsNullOrWhiteSpace(e.SelectedOption.Text) && e.WrappedElement.Enabled)
                                    {
                                        // The value is chosen as "Other" when the option list
                                        // contains it. Otherwise it is the first option's text, or
                                        // the second option's text when the first is blank. For
                                        // example, options "", "Fire", "Theft" give "Fire". A list
                                        // with only one blank option throws on Options[1], and
                                        // that select is skipped.
                                        string valueToSet = browser.SelectListByIdGetAllSelectionsReturnList(e.WrappedElement.GetAttribute("id")).Contains("Other") ? "Other" : !string.IsNullOrWhiteSpace(e.Options[0].Text) ? e.Options[0].Text : e.Options[1].Text;

                                        infoBox.Update(browser.SafehWnd(), "Setting Event Type", LogFileName);
                                        // A partial-match setter is used so that the chosen text
                                        // can match an option whose label contains it.
                                        if (browser.SelectListByIdSetBySelectionPartialMatch(e.WrappedElement.GetAttribute("id"), valueToSet, "Highlight", "FireJQChg") == "NoPage") return "";
                                    }
                                }
                                catch
                                {
                                    // Do Nothing
                                }

                            }

                        }
                    }
                }
                catch { }


                // Claims are entered only when ho.Claims is exactly "Yes" and the claim list is
                // not null or empty. Any other text, such as "yes", skips all claim rows.
                if (ho.Claims == "Yes" && clList != null && clList.Count > 0)
                {
                    // 1-24-2024 - Changed from for to foreach loop
                    foreach (QRFrontDoor.Claim cl in clList)
                    {
                        // 1-26-2024 - Also want to make sure that the claims date is under 84 months from today.
                        if (!string.IsNullOrEmpty(CF.GetNumbersOnlyOrReturnEmpty(cl.Date)) && CF.GetMonthsDifferenceFromDate(cl.Date) < 84)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Claim Date", LogFileName);
                            // The date goes into the i-th "Date of Loss" row, which is found by
                            // its data label plus index rather than by a fixed ID.
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Date of Loss", i), cl.Date, "Highlight", "FireJQChg") == "NoPage") return "";
                            //Need to map Cause of Loss list directly to Travelers options
                            //Traveler's Loss Cause options are:  WATER DAMAGE, THEFT, HURRICANE, WIND/HAIL, LIGHTNING, VANDALISM, RUNOFF WATER, FREEZING, OPEN METERED WATER, DOG, OTHER, EARTHMOVEMENT, SETTLING, FIRE, DEATH, SMOKE, ACCIDENT, BROKEN GLASS, CRIME, NEGLIGENCE
                            claimDetail = GetClaimDetail(cl.ClaimDetail);
                            infoBox.Update(browser.SafehWnd(), "Setting Loss Cause", LogFileName);
                            // The cause of loss is written from claimDetail, a class field set by
                            // GetClaimDetail from the claim's free-text detail, so its text must
                            // match one of the list's options.
                            if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Cause of Loss", i), claimDetail, "Highlight", "FireJQChg") == "NoPage") return "";
                            // The amount defaults to "0" only when the claim amount is null or
                            // empty. Otherwise it is whatever CF.GetNumbersOnlyOrReturnEmpty
                            // returns for it.
                            string amount = "0";
                            if (!string.IsNullOrEmpty(cl.Amount))
                                amount = CF.GetNumbersOnlyOrReturnEmpty(cl.Amount);
                            infoBox.Update(browser.SafehWnd(), "Setting Claim Amount", LogFileName);
                            if (browser.TextBoxByIdSetValue(GetTextFieldIDByDataLabel("Amount", i), amount, "Highlight", "FireJQChg") == "NoPage") return "";
                            //Traveler's Match Type OPTIONS  'PARTIAL', 'FULL', SUPPLEMENT', 'REOPEN', 'UNKNOWN'

                            infoBox.Update(browser.SafehWnd(), "Setting Claim Type", LogFileName);
                            // The match type is always set to UNKNOWN, because the claim data has
                            // nothing to map it from.
                            if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Match Type", i), "UNKNOWN", "Highlight", "FireJQChg") == "NoPage") return "";
                            //Traveler's Claim Status options are:  OPEN/CLOSED
                            if (cl.Paid)
                                claimStatus = "CLOSED";
                            else
                                claimStatus = "OPEN";
                            infoBox.Update(browser.SafehWnd(), "Setting Claim Status", LogFileName);
                            if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Claim Status", i), claimStatus, "Highlight", "FireJQChg") == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Setting Catastrophe", LogFileName);
                            // The catastrophe list for each added row is always set to UNKNOWN.
                            if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Cat", i), "UNKNOWN", "Highlight", "FireJQChg") == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Claim Detail entered. Clicked Add", LogFileName);
                            // Clicking Add commits the row. Incrementing i afterwards points the
                            // next claim at the new row's fields.
                            if (browser.ButtonByIdClick("homeAdmittedLosses-Add", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                            i++;
                        }
                    }
                }

                // An empty ID from the single-argument lookup means the page has no auto bodily
                // injury field. When the field exists, it is set to "No Car".
                if (!string.IsNullOrWhiteSpace(GetSelectListIDByDataLabel("Current Auto Policy Bodily Injury Limit")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Current Auto Policy Bodily Injury Limit", LogFileName);
                    if (browser.SelectListByIdSetBySelection(GetSelectListIDByDataLabel("Current Auto Policy Bodily Injury Limit"), "No Car", "Highlight", "FireJQChg") == "NoPage") return "";
                }
            }
            // dynamicContinueButton is used when present and btnContinue otherwise. The same
            // choice is repeated in the timed retry below.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Losses page complete. Clicked Continue Button", LogFileName);
                if (browser.ButtonByIdExists("dynamicContinueButton"))
                {
                    if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                }
                else
                {
                    if (browser.ButtonByIdClick("btnContinue", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                }
                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Losses page complete. Verify Entries and Click Continue", LogFileName, true);
            }
            bool continueWasClicked = false;
            DateTime start = DateTime.Now;
            // The loop waits while any of the three losses sections is visible, and stops early
            // once portfolioHome appears or a global flag is set.
            while ((browser.DivByIdIsVisible("lossesViolations") || browser.DivByIdIsVisible("ClaimLosses") || browser.DivByIdIsVisible("lossControl", LogFileName)) &&
                   !browser.DivByIdIsVisible("portfolioHome") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // The Continue button is clicked again once, in hands-free mode only, after more
                // than 15 by CF.ElapsedTime. continueWasClicked keeps it from being clicked on
                // later passes.
                if (handsFree && CF.ElapsedTime(start) > 15 && !continueWasClicked)
                {
                    continueWasClicked = true;
                    infoBox.Update(browser.SafehWnd(), "Residence page complete. Clicked Continue Button", LogFileName);
                    if (browser.ButtonByIdExists("dynamicContinueButton"))
                    {
                        if (browser.ButtonByIdClick("dynamicContinueButton", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        if (browser.ButtonByIdClick("btnContinue", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                    }
                }

                // Sometimes the Travelers home site will show a pop-up with the Insurance Score report being not found. Apparently this is expected sometimes and we should
                // continue on.
                infoBox.Update(browser.SafehWnd(), "A 'No Hit' was returned on the Insurance Score report. . . Clicked Continue", LogFileName);
                // The insurance score overlay's Continue button is clicked and logged on every
                // pass, whether or not the overlay is shown, and the loop stops only on a "NoPage"
                // result.
                if (browser.ButtonByIdClick("overlayButton-reports-dynamicContinue", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                CF.WaitUsingTicks(1);

                // The error list text decides the next step: a missing Cat # or an insurance score
                // error each get their own handling, and any other error text is left to
                // CheckForError.
                if (browser.DivByClassExists("error-list"))
                {
                    string errorText = browser.DivByClassGetText("error-list");
                    // A null errorText throws on Contains. The empty catch swallows that exception
                    // and the loop goes on polling.
                    try
                    {
                        if (errorText.Contains("Cat # is required."))
                        {
                            if (handsFree)
                            {
                                // In hands-free mode a required Cat # cannot be supplied. The run
                                // records a zero quote with the reason, marks itself invalid,
                                // closes the browser, and returns an empty string.
                                CreateZeroQuote("Catastrophe # needed to quote.  Unable to complete quote in Hands Free.");
                                result = "Catastrophe Number needed";
                                valid = false;
                                browser.Close();
                                return "";
                            }
                            // In manual mode the user is told to enter the number. The loop keeps
                            // polling until they continue and the sections go away.
                            infoBox.Update(browser.SafehWnd(), "Catastrophe Number must be added, enter the number and Click Continue Again", LogFileName, true);
                        }
                        else if (errorText.Contains("was returned on the Insurance Score report. Please verify the information and reorder the report"))
                        {
                            // In hands-free mode the report is reordered by clicking the same
                            // overlay Continue button. In manual mode the method waits until the
                            // error list disappears or a global flag is set.
                            if (handsFree)
                            {
                                infoBox.Update(browser.SafehWnd(), "Reordering Insurance Report", LogFileName);
                                if (browser.ButtonByIdClick("overlayButton-reports-dynamicContinue", "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Verify the Insurance Score prompt and Click Continue", LogFileName, true);
                                while (browser.DivByClassExists("error-list") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                            }
                        }
                    }
                    catch { }
                }
                // CheckForError runs on every pass, after the specific error handling, so other
                // site errors are handled while the page has not advanced.
                CheckForError();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

    }
}
