/*
 * Fills a carrier's online quoting pages through the shared browser wrapper: the replacement-cost
 * estimator fields, the create-quote step, the plan selection step, and saving the estimator's
 * result. The form-filling methods read values held on the partial class (ho, coverageFormType,
 * foundation, pool, floor coverings and others set elsewhere) and return "Closed Unexpectedly" as
 * soon as a browser helper they check reports "NoPage", otherwise an empty string. The
 * createQuoteVisited and SelectPlanVisited flags make each page's one-time actions run only on the
 * first call, so the methods can be called again while the page is still showing. CreateQuotePage
 * can hand the quote over to another carrier's site class when the browser lands on that site, and
 * it clears valid when it does.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Linq;

namespace CyviRix
{
    public sealed partial class Site_AmericanStrategic_Home : WebSitePropertyCarrier
    {
        #region CarrierSpecificCode

        /// <summary>
        /// Keeps only the text before the first '.', so "245000.75" is saved as "245000". It stores
        /// that text in QRGlobals.RCEValue and sends it, converted to a double, as a PropertyRCE
        /// for the current property and carrier. Every failure is caught and only logged, so the
        /// caller gets no signal that the save did not happen.
        /// </summary>
        private void AddRCEHandsFree(string Result)
        {
            try
            {
                if ((!string.IsNullOrWhiteSpace(Result)) && Result.Contains("."))
                {
                    string[] split = Result.Split('.');
                    Result = split[0];
                }
                infoBox.Update(browser.SafehWnd(), "Saving RCE Value - " + Result, LogFileName, true);
                // The global is set before the conversion below, so a non-numeric value still ends
                // up in QRGlobals.RCEValue even though the database call is skipped.
                QRGlobals.RCEValue = Result;
                PropertyRCE pr = new PropertyRCE()
                {
                    Property_Id = ho.Id,
                    SiteName = CarrierName,
                    RCE = Convert.ToDouble(Result)
                };

                QRFrontDoorClient.SetPropertyRCE(CyviRix.QRGlobals.agency.DatabaseName, pr, "");
            }
            catch (Exception ex) { Logging.writeLog("Error Saving RCE Value, " + ex.Message, LogFileName); }
        }

        /// <summary>
        /// Sets the estimator's optional inputs. Each one is guarded either by a check that the
        /// element exists or by a non-null field value. The alarm checkbox results are not tested,
        /// so a page that has closed is only noticed at the next checked step.
        /// </summary>
        private string RCEOptional()
        {
            if (browser.SelectListByIdExists("Form_PLCostestimator_WallHeight"))
            {
                infoBox.Update(browser.SafehWnd(), "Setting Wall Height", LogFileName, false);
                // The wall height is set only when the list is present on the page. Otherwise the
                // estimator keeps its own default.
                if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_WallHeight", wallheight) == "NoPage") return "Closed Unexpectedly";
            }
            
            if (centralBurglarAlarm)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName, false);
                browser.CheckBoxByIdCheck("Form_PLCostestimator_AlarmSystemBurglar");
            }

            if (centralFireAlarm)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
                browser.CheckBoxByIdCheck("Form_PLCostestimator_AlarmSystemFire");
            }

            if (floorCovering1 != null)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 1 Type", LogFileName, false);
                // For slots 1 and 4, the type list is set without first checking that it exists.
                // The percentage box is filled only when it is present.
                if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_FloorCoveringType1", floorCovering1, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                
                if (browser.TextBoxByIdExists("Form_PLCostestimator_FloorCoveringPercentage1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 1 Percent", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Form_PLCostestimator_FloorCoveringPercentage1", floorCovering1Percent, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
            }
            
            if (floorCovering2 != null)
            {
                // Slots 2 and 3 check that both the type list and the percentage box exist before
                // filling them. Either one can be skipped on its own.
                if (browser.SelectListByIdExists("Form_PLCostestimator_FloorCoveringType2"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 2 Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_FloorCoveringType2", floorCovering2, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("Form_PLCostestimator_FloorCoveringPercentage2"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 2 Percent", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Form_PLCostestimator_FloorCoveringPercentage2", floorCovering2Percent, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
            }
            
            if (floorCovering3 != null)
            {
                if (browser.SelectListByIdExists("Form_PLCostestimator_FloorCoveringType3"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 3 Type", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_FloorCoveringType3", floorCovering3, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("Form_PLCostestimator_FloorCoveringPercentage3"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 3 Percent", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Form_PLCostestimator_FloorCoveringPercentage3", floorCovering3Percent, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                } 
            }

            if (floorCovering4 != null)
            {
                infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 4 Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_FloorCoveringType4", floorCovering4, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                if (browser.TextBoxByIdExists("Form_PLCostestimator_FloorCoveringPercentage4"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Floor Covering 4 Percent", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Form_PLCostestimator_FloorCoveringPercentage4", floorCovering4Percent, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
            }
            // An empty string tells the caller that every checked step succeeded.
            return "";
        }

        /// <summary>
        /// Fills the estimator fields the page requires, in page order. For the "Renters HO4" form
        /// type nothing is filled and an empty string is returned at once. Any checked helper that
        /// returns "NoPage" stops the method with "Closed Unexpectedly".
        /// </summary>
        private string RCERequired()
        {
            
            if (coverageFormType != "Renters HO4")
            {
                infoBox.Update(browser.SafehWnd(), "Setting Square Feet Living Area", LogFileName, false);
                if (browser.TextBoxByIdSetValue("Form_PLCostestimator_SquareFeet", ho.SquareFeet) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Substructure", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_Substructure", foundation) == "NoPage") return "Closed Unexpectedly";

                // Any substructure whose text contains "Basement" sets the basement percentage to
                // a fixed "100". The percent finished is taken from ho.BasementPercentFinished
                // after passing through CF.GetNumbersOnly.
                if (foundation.Contains("Basement"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Basement Percent", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Form_PLDwelling_BasementPct", "100") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Basement PercentFinished", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Form_PLDwelling_BasementPctFinished", CF.GetNumbersOnly(ho.BasementPercentFinished)) == "NoPage") return "Closed Unexpectedly";
                }

                // The pool list is set only when its existence check (with the "UseRegEx" option)
                // succeeds.
                if (browser.SelectListByIdExists("Form_PLCostestimator_SwimmingPool", new string[] { "UseRegEx" }))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_SwimmingPool", pool) == "NoPage") return "Closed Unexpectedly";
                }
                // The pool extras depend on the pool value alone, not on whether the list above
                // was found. A blank value or "None" skips them.
                if (!string.IsNullOrWhiteSpace(pool) && pool != "None")
                {
                    // A fence and a screened enclosure both tick the same single checkbox.
                    if (ho.PoolFence || ho.PoolScreenedEnclosure)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Screened / Fenced Pool ", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("Form_PLCostestimator_ScreenedPool", new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                    }
                    if (ho.PoolDivingboardSlide)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Divingboard / Slide ", LogFileName, false);
                        if (browser.CheckBoxByIdCheck("Form_PLCostestimator_DivingBoard") == "NoPage") return "Closed Unexpectedly";
                    }
                }

                // Garage, baths, bathroom grade, kitchen grade, cooling and heat source are set
                // without existence checks. A missing element surfaces only through whatever the
                // helper returns.
                infoBox.Update(browser.SafehWnd(), "Setting Gargage", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_Garage", garage) == "NoPage") return "Closed Unexpectedly";

                // Fireplace type and fireplace count are checked separately, so a page that shows
                // only one of them still gets that one.
                if (browser.SelectListByIdExists("Form_PLDwelling_FirePlaceType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fireplace", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Form_PLDwelling_FirePlaceType", fireplace) == "NoPage") return "Closed Unexpectedly";
                }
                if (browser.TextBoxByIdExists("Form_PLCostestimator_Fireplace"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fireplace Count", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Form_PLCostestimator_Fireplace", fireplaceCount) == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Full Baths", LogFileName, false);
                if (browser.TextBoxByIdSetValue("Form_PLCostestimator_NumFullBaths", ho.FullBathCount, new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                // A blank half-bath count is sent as "0", so the box is never left empty. The
                // result is stored in the halfBathCount field rather than a local variable.
                if (string.IsNullOrWhiteSpace(ho.HalfBathCount))
                    halfBathCount = "0";
                else
                    halfBathCount = ho.HalfBathCount;

                infoBox.Update(browser.SafehWnd(), "Setting Half Baths", LogFileName, false);
                if (browser.TextBoxByIdSetValue("Form_PLCostestimator_NumHalfBaths", halfBathCount) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Bathroom Grade", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_BathroomGrade", bathroomGrade) == "NoPage") return "Closed Unexpectedly";

                if (ho.HotTub)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hot Tub", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Form_PLCostestimator_Hottub") == "NoPage") return "Closed Unexpectedly";
                }

                if (ho.Jacuzzi)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Jacuzzi", LogFileName, false);
                    if (browser.CheckBoxByIdCheck("Form_PLCostestimator_Jacuzzi") == "NoPage") return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Kitchen Grade", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_KitchenGrade", kitchenGrade) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Cooling / Air", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_CentralHeatAir", airCooling) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Permanent Heat Source", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Form_PLDwelling_HeatSource", airHeating) == "NoPage") return "Closed Unexpectedly";

                // Each of the three porch boxes (open, screened, covered) is filled only if that
                // box exists on the page.
                if (browser.TextBoxByIdExists("Form_PLCostestimator_PorchSquareFeet"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Open Porch Square Feet", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Form_PLCostestimator_PorchSquareFeet", rceOpenPorchSqFeet, new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("Form_PLCostestimator_Porch"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Screened Porch Square Feet", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Form_PLCostestimator_Porch", rceScreenedPorchSquareFeet, new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdExists("Form_PLCostestimator_CoveredPorch"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Covered Porch Square Feet", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("Form_PLCostestimator_CoveredPorch", rceCoveredPorchSqFeet, new string[] { "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }

                // Deck type and deck square feet are always set, even when no deck was given.
                infoBox.Update(browser.SafehWnd(), "Setting Wood Deck Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("Form_PLCostestimator_WoodDeck", deckType, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Wood Deck Square Feet", LogFileName, false);
                if (browser.TextBoxByIdSetValue("Form_PLCostestimator_WoodDeckSqFt", rceDeckSqFeet, new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
            }
            return "";
        }

        /// <summary>
        /// Handles the create-quote page. On the first call only, when CheckIfLoginsCanQuoteState
        /// passes, it picks the state and clicks new quote. It then waits while the policy-ID box
        /// is still shown, and checks whether the browser has been redirected to another carrier's
        /// site that needs its own login or state choice. Anything thrown after the wait is
        /// swallowed, and the method returns an empty string unless it delegates.
        /// </summary>
        private string CreateQuotePage()
        {
            infoBox.Update(browser.SafehWnd(), "Create Quote Page", LogFileName, false);
            if (!createQuoteVisited)
            {
                // The flag is set before the state check, so a failed check is not retried on
                // later calls.
                createQuoteVisited = true;
                if (CheckIfLoginsCanQuoteState())
                {
                    // A browser that has already gone is reported before any element is touched.
                    if (!browser.Exists) return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
                    // ho.State holds an abbreviation. It is converted to the state name and
                    // matched partially against the options in the state list.
                    if (browser.SelectListByIdSetBySelectionPartialMatch("ddlNewStateList", CF.GetStateFromAbrev(ho.State), new string[] { "Highlight" }) == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Clicked New Quote", LogFileName, false);
                    if (browser.ButtonByIdClick("btnCreateNewQuote", new string[] { "Highlight", "NoRegEx" }) == "NoPage") return "Closed Unexpectedly";
                }
            }
            while (browser.TextBoxByIdExists("txtPolicyID") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);

            try
            {
                // This is reached once the policy-ID box is gone or the user has moved to the next
                // site or cancelled. After a short wait the wrapper attaches to the redirected
                // site by URL within AttachToPageTimeoutLength. If attaching fails, the empty
                // catch below sends control to the normal "Page Loading..." exit.
                CF.WaitUsingTicks(5);
                browser.AttachToPageByURL("foragentsonly.com", AttachToPageTimeoutLength);
                // A login box or a state list on the attached page shows that the quote has been
                // redirected to the other carrier's site.
                if (browser.Exists && (browser.TextBoxByIdExists("user1") || browser.SelectListByIdExists("QuoteStateList")))
                {
                    // Logins are looked up for the current user's email and the quoting state in
                    // upper case. The null-conditional operator passes null when QuotingState is
                    // null.
                    QRFrontDoor.CarrierLoginInfo progCli = LoginToolBox.GetCarrierLogins("Progressive", QRGlobals.User.EmailAddress, QuotingState?.ToUpper(), handsFree);
                    
                    // Missing credentials only matter when the state list is absent, that is,
                    // while the site is still at its login step. An empty username or password
                    // counts as missing.
                    if (!browser.SelectListByIdExists("QuoteStateList") && (string.IsNullOrWhiteSpace(progCli.Username) || string.IsNullOrWhiteSpace(progCli.Password)))
                    {
                        // In hands-free mode a zero quote records the reason, the quote is marked
                        // invalid, and the browser is closed.
                        if (handsFree)
                        {
                            CreateZeroQuote("Quote Redirected to Progressive. Progressive Logins are required to get a quote.");
                            valid = false;
                            browser.Close();
                        }
                        else
                        {
                            // Interactively, the user is told to update the logins. A zero quote
                            // is recorded and the method blocks while the login box remains, until
                            // the user moves to the next site or cancels.
                            infoBox.Update(browser.SafehWnd(), "No logins for Progressive entered in QuoteRush. Close site and update logins.", LogFileName, true);
                            CreateZeroQuote("Progressive Logins are required to get a quote.");
                            while (browser.TextBoxByIdExists("user1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                            valid = false;
                        }
                    }
                    else
                    {
                        // When logins exist or the state list is already showing, this quote is
                        // always marked invalid. The work passes to the other carrier's site
                        // class.
                        if (handsFree) CreateZeroQuote("Quote Redirected to Progressive, check Progressive quote for policy.");
                        valid = false;
                        if (handsFree)
                        {
                            // The hands-free run uses this instance's client and ho together with
                            // TN. Its StartQuote result becomes this method's return value. The
                            // using block disposes the other site object whether StartQuote
                            // returns or throws.
                            using (Site_Progressive_Home siteProgressiveHome = new Site_Progressive_Home(quoteRush, client, ho, QRGlobals.autoPolicy, QRGlobals.DriversList, QRGlobals.AutosList, true, TN, BrowserType.Chrome, true))
                            {
                                try
                                {
                                    return siteProgressiveHome.StartQuote();
                                }
                                catch (Exception ex)
                                {
                                    // A failure is noted in the hands-free log and written in full
                                    // to the other site's own log. Control then falls through to
                                    // the empty-string return.
                                    Logging.writeLog("Error occurred in " + siteProgressiveHome.CarrierName + " HF and recorded to the " + siteProgressiveHome.LogFileName + " Log File", "HandsFree");
                                    Logging.writeLog(@"ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, siteProgressiveHome.LogFileName);

                                }
                            }
                        }
                        else
                        {
                            // The interactive run builds the other site from QRGlobals.client and
                            // QRGlobals.ho instead of the instance fields. Its StartQuote result
                            // is discarded.
                            using (Site_Progressive_Home siteProgressiveHome = new Site_Progressive_Home(quoteRush, QRGlobals.client, QRGlobals.ho, QRGlobals.autoPolicy, QRGlobals.DriversList, QRGlobals.AutosList, false, null, BrowserType.Chrome, true))
                            {
                                try
                                {
                                    siteProgressiveHome.StartQuote();
                                }
                                catch (Exception ex)
                                {
                                    Logging.writeLog("Error occurred in " + siteProgressiveHome.CarrierName + " and recorded to the " + siteProgressiveHome.LogFileName + " Log File", "QuoteRush");
                                    Logging.writeLog(@"ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, siteProgressiveHome.LogFileName);
                                }
                            }
                        }
                        // Returned after an interactive run or a failed hands-free run.
                        return "";
                    }
                }
            }
            catch { }
            // Reached when no redirect landing element was found or anything in the block above
            // threw.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Handles the plan selection page once. It selects the coverage form type, waits for the
        /// residence-type list to appear, sets the structure type, clicks Next, and waits for the
        /// list to disappear. Each wait also ends when QRGlobals.NextSite or
        /// QRGlobals.CancelQuoting is set. Later calls only update the status and return an empty
        /// string.
        /// </summary>
        private string SelectPlan()
        {
            infoBox.Update(browser.SafehWnd(), "Select Plan Page", LogFileName, false);
            if (!SelectPlanVisited)
            {
                SelectPlanVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Form Type", LogFileName, false);
                // The residence-type list appears only after the form type has been chosen, so
                // this selection must come first.
                if (browser.SelectListByIdSetBySelection("dgPlansAvailable", coverageFormType, new string[] { "Highlight", "StopOnError" }) == "NoPage") return "Closed Unexpectedly";
                browser.WaitForComplete(10);
                while (!browser.SelectListByIdExists("ddlTypeResidence") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("ddlTypeResidence", homeStructureType, new string[] { "Highlight", "StopOnError" }) == "NoPage") return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Select Plan page complete. Next Clicked", LogFileName, false);
                // The click result is not checked. The loop below uses the residence-type list
                // disappearing as the sign that the next page has loaded.
                browser.ButtonByIdClick("btnNext", new string[] { "Highlight", "NoRegEx" });
                while (browser.SelectListByIdExists("ddlTypeResidence") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            }
            return "";
        }
        #endregion CarrierSpecificCode
    }
}
