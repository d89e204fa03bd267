/*
 * Automates one carrier's web quoting site. It fills a property quote from the lead held in the
 * base class, reads back the premium and coverages, and records either a quote or a zero quote
 * with the reason. ScanForPage inspects whichever page and frame is showing and returns the page
 * method to run. Each page method fills its fields once, guarded by a visited flag, then waits
 * until its marker element goes away or QRGlobals.NextSite or CancelQuoting is set.
 * CarrierSpecificTranslator turns lead values into the site's option text and stores them in
 * fields; until it has run, the page methods read nulls.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using CyviRix.EllaNia;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Sealed page driver built on WebSitePropertyCarrier. It overrides ScanForPage, LoginPage,
    /// FillLogin, OpenPolicy, GetCurrentCoverages, GetDefaults and CarrierSpecificTranslator. The
    /// private page methods are reached only through the callbacks that ScanForPage returns. In
    /// hands-free mode every button is clicked by code. In interactive mode the code fills fields,
    /// shows a message and waits for the user to press the button.
    /// </summary>
    public sealed class Site_AmericanRisk_Home : WebSitePropertyCarrier
    {
        #region Local to QR Variables

        /// <summary>
        /// Set the first time ScanForPage finds the browser open, so the window is maximized and
        /// raised at most once per run. Any exception from that step is ignored, and the flag still
        /// stays set, so a failing window is not retried.
        /// </summary>
        private bool siteMaxed = false;

        /// <summary>
        /// Set on the first HomePage call. HomePage fills the new-quote fields only while this is
        /// false. Once it is true, ScanForPage stops routing to HomePage even if the start-quote
        /// image is still showing.
        /// </summary>
        private bool homePageVisited = false;

        /// <summary>
        /// Set as soon as ApplicantPage runs. ScanForPage routes to ApplicantPage only while this
        /// is false, so a second scan of the same applicant page falls through to the other checks.
        /// </summary>
        private bool applicantPageVisited = false;

        /// <summary>
        /// Guards the one-time entry of loss history and underwriting answers in AppInfoPage. A
        /// later visit repeats only the continue step and the wait.
        /// </summary>
        private bool appInfoPageVisited = false;

        /// <summary>
        /// Premium text for the current premium page. It is taken from the first source that yields
        /// a non-blank value, then passed through CF.GetNumbersAndDecimalOnly before it is compared
        /// with wo.
        /// </summary>
        private string theQuote = null;

        /// <summary>
        /// Heating option for HeatType1_1, filled by GetPrimaryHeatSource. Blank, None and unknown
        /// lead values all come out as Electric.
        /// </summary>
        private string primaryHeating = null;

        /// <summary>
        /// Option for GarageType_1. It is derived from the first garage in ho.GarageList only.
        /// </summary>
        private string garage = null;

        /// <summary>
        /// Site line of business from GetFormType, which CarrierSpecificTranslator may then change
        /// to High Value Homes. GetUsageType, GetCoverageE, GetCoverageF, GetDeductibles and
        /// several checks in Main branch on it. It is an empty string for a lead form GetFormType
        /// does not recognize.
        /// </summary>
        private string formType = null;

        /// <summary>
        /// Name typed into ApplicantName on the home page. It joins the letters-only first name,
        /// optional middle name and last name with single spaces.
        /// </summary>
        private string fullName = null;

        /// <summary>
        /// Guards the one-time fill of the property and coverage page. A return to Main after an
        /// error repeats only the rate step and its wait.
        /// </summary>
        private bool mainVisited = false;

        /// <summary>
        /// Occupancy option for Occupancy_1. The same lead value can map to Primary or to Owner
        /// Occupied, depending on formType.
        /// </summary>
        private string usageType = null;

        /// <summary>
        /// Stays null when the lead has no protection class, and Main then skips ProtectionClass_1.
        /// Otherwise it holds the class with 'Protection Class ' in front.
        /// </summary>
        private string fireClass = null;

        /// <summary>
        /// This field and the next three hold the site wording for DwellingType_1,
        /// ConstructionType_1, Foundation_1 and RoofCovering_1. Each mapper falls back to a default
        /// option instead of leaving the value blank.
        /// </summary>
        private string structureType = null;

        private string wallConstruction = null;

        private string foundation = null;

        private string roofMaterial = null;

        /// <summary>
        /// Yes or No for SwimmingPool_1. GetCoverageE and the pool check in
        /// CarrierSpecificTranslator also read it to cap liability, so it must be set before
        /// coverageE is computed.
        /// </summary>
        private string poolVal = null;

        private string fireAlarm = null;

        private string burglarAlarm = null;

        /// <summary>
        /// Dwelling limit typed into DwellingLimit_1. It starts as the lead's Coverage A passed
        /// through CF.GetNumbersOnly. Main can replace it with a returned RCE amount, and Error
        /// recomputes it when the site rejects the limit.
        /// </summary>
        private string coverageA = null;

        /// <summary>
        /// The Custom Coverage B and C percentages are computed by CF from coverageA and the lead's
        /// dollar amount. They are kept here before GetCoverageBPct and GetCoverageCPct snap them
        /// to a site option. All four percentage fields stay null when coverageA is empty.
        /// </summary>
        private string covBPct = null;

        private string coverageBPercent = null;

        private string covCPct = null;

        private string coverageCPercent = null;

        /// <summary>
        /// Years since the birth year found at the end of client.DateOfBirth. A value of 65 or more
        /// makes Main set the senior citizen credit.
        /// </summary>
        private int clientAge;

        /// <summary>
        /// Liability option and, in the next field, medical payments option. Their number format
        /// depends on the line of business: commas for the homeowners-style lists, none for
        /// dwelling fire.
        /// </summary>
        private string coverageE = null;

        private string coverageF = null;

        /// <summary>
        /// True when the purchase date is at most 36 months back. Main then sets
        /// NewPurchaseCredit_1 and the matching age bucket.
        /// </summary>
        private bool newPurchaseDiscount;

        /// <summary>
        /// True when the purchase date is at most 3 years back. Main uses it only together with
        /// ho.AccreditedBuilder.
        /// </summary>
        private bool preferredBuilderDiscount;

        /// <summary>
        /// Age-of-purchase bucket for NewPurchaseDate_1, computed from monthsDifference.
        /// </summary>
        private string purchaseDiscount = null;

        private string purchaseDate = null;

        /// <summary>
        /// Assigned only when GetNewPurchaseDiscount returns true. Otherwise it keeps its default
        /// of 0, and purchaseDiscount becomes '0-3 months'. Main never types that bucket, because
        /// newPurchaseDiscount is then false.
        /// </summary>
        private int monthsDifference;

        /// <summary>
        /// Holds either the installment plan text or Pay in Full. Any plan other than Pay in Full
        /// makes Main answer the EFT question from ho.EPolicy.
        /// </summary>
        private string payPlan = null;

        /// <summary>
        /// Normalized wind/hail and all-other-perils values, kept after deductibles is built. Error
        /// reuses them to rebuild the combined option with a higher wind/hail minimum while keeping
        /// the same all-other-perils part.
        /// </summary>
        private string windHailDed = null;

        private string allOtherPerils = null;

        /// <summary>
        /// Combined deductible option for DeductibleSelection_1, for example '2% / 1%' for
        /// homeowners or '2% (wind excluded)' for dwelling fire.
        /// </summary>
        private string deductibles = null;

        /// <summary>
        /// Yes or No for the contents replacement cost list. It also feeds the dwelling replacement
        /// cost list when policyForm is Form TDP +.
        /// </summary>
        private string replacementCostVal = null;

        /// <summary>
        /// Either an empty string, which makes Main skip MoldCoverage_1, or '5,000' when the lead
        /// asks for fungus or mold coverage.
        /// </summary>
        private string moldCoverage = null;

        /// <summary>
        /// Answer for ACHCustomerFlag. Main assigns it only for installment plans.
        /// </summary>
        private string EFT = null;

        /// <summary>
        /// Effective date in MM/dd/yyyy form. It is moved to 30 days from now when the lead asks
        /// for a later date.
        /// </summary>
        private string policyEffectiveDate = null;

        /// <summary>
        /// Site policy form for PolicyForm_1. Error may switch it to Form HV-A when the site
        /// reports a per-square-foot dwelling limit.
        /// </summary>
        private string policyForm = null;

        private bool ErrorPageVisited = false;

        /// <summary>
        /// Companion auto carrier name, used with the next field for the policy number. Both come
        /// from saved carrier defaults; when one is blank, SetAutoCompanionDiscount asks for it.
        /// They are typed only when the companion answer is Yes.
        /// </summary>
        private string autoCarrierName;

        private string autoPolicyNumber;

        /// <summary>
        /// Saved default policy form for dwelling fire quotes. When blank, Form TDP + is used.
        /// </summary>
        private string dpFormType;

        /// <summary>
        /// Saved answer for hail roof documentation. When it is empty in interactive mode, the user
        /// is asked and may store the answer as a default.
        /// </summary>
        private string hailDocumentation;

        /// <summary>
        /// Saved auto companion answer. When it is blank in interactive mode, the user is asked
        /// once, with No preselected.
        /// </summary>
        private string autoCompanion;

        /// <summary>
        /// This field and the next three hold the site options for NumberStories_1,
        /// NumberofUnits_1, SecurityGate_1 and AssumedCredit_1. assumedCredit is empty for ratings
        /// GetCreditScore does not know, which makes Main skip that list.
        /// </summary>
        private string stories;

        private string units;

        private string securityGate;

        private string assumedCredit;

        /// <summary>
        /// Set once a premium has been saved. From then on ScanForPage ignores the quote pages and
        /// looks only for the application pages inside the frame named main.
        /// </summary>
        private bool premiumReached = false;

        /// <summary>
        /// Start time of the bounded wait for SecuredBuildingCredit_1 in Error. It is compared
        /// against 8 through CF.ElapsedTime.
        /// </summary>
        private DateTime dtNow;

        /// <summary>
        /// Distance value for DistanceFireHydrant_1. It and the next field each take one value on
        /// either side of the lead's threshold.
        /// </summary>
        private string fireHydrant;

        private string fireStation;

        #endregion Local to QR Variables

        #region Properties

        /// <summary>
        /// Used in dialog titles, prompts and the credentials re-check in LoginPage, and passed to
        /// the RCE lookup in Main.
        /// </summary>
        public override string CarrierName
        {
            get
            {
                //This will get referenced a good bit so doing it this way instead of variable
                return "American Risk";
            }
        }

        /// <summary>
        /// Each read parses the same fixed string, so every returned Guid compares equal. It tags
        /// the carrier defaults saved from Main and from SetAutoCompanionDiscount.
        /// </summary>
        public override Guid Carrier_Id
        {
            get
            {
                //This will be referenced throughout the code
                return new Guid("a0ff275d-33b1-11ea-b9f6-000d3a7ae61a");
            }
        }

        #endregion Properties

        /// <summary>
        /// Passes every argument to the base class unchanged. All page state lives in the fields
        /// above and starts at their declared defaults.
        /// </summary>
        public Site_AmericanRisk_Home(FormBelmeRo belmeRo, Client C, HO H, bool HandsFree = false, TreeNodeClass TreeNode = null, BrowserType BrowserType = BrowserType.Chrome) : base(belmeRo, C, H, HandsFree, TreeNode, BrowserType)
        {
        }

        #region OpenPolicy Methods

        /// <summary>
        /// Reopens a saved quote. It attaches to the MainIS17 frame, clicks the start-quote image,
        /// types the quote number and clicks Continue without waiting for the next page. A step
        /// that returns NoPage ends the method silently, and the later steps are skipped.
        /// </summary>
        protected override void OpenPolicy(string PolicyID)
        {
            CF.WaitUsingTicks(3);
            browser.FrameAttachById("MainIS17");
            infoBox.Update(browser.SafehWnd(), "Going to Quote Page", LogFileName);
            if (browser.ImageBySrcClick("themes/BLUE2/start_quote.jpg", "NoRegEx", "Highlight") == "NoPage")
            {
                return;
            }

            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Entering Policy ID", LogFileName);
            if (browser.TextBoxByIdSetValue("QuoteNumber", PolicyID, "Highlight", "NoRegEx") == "NoPage")
            {
                return;
            }

            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
            browser.ButtonByValueClick("Continue", "Highlight", "NoRegEx", "NoWait");
        }

        #endregion OpenPolicy Methods

        #region Go To Page Methods

        protected override PageCallback ScanForPage()
        {
            // pageFound ends up true whenever the browser exists, even when no page matches and
            // null is returned. It stays false only when the browser is gone after the first scan.
            pageFound = false;
            // Attaches to the site's top page and, when the MainIS17 frame exists, moves into that
            // frame, where the DNS and quote-list checks below run.
            browser.AttachToPageByURL("https://isi.americanriskins.com/", AttachToPageTimeoutLength, true);
            if (browser.CheckFrameExistsById("MainIS17"))
            {
                browser.FrameAttachById("MainIS17");
            }

            // Runs only on the first scan. In hands-free mode an already open site is logged out
            // and closed. In interactive mode the user chooses whether to reuse it, and answering
            // No logs out and closes it as well.
            if (firstRun && browser.Exists)
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open. Closing site before running HandsFree", LogFileName);
                    browser.ImageByAltClick("Logout", "UseRegEx");
                    browser.Close();
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Site already open.  Do you want to use open session?", LogFileName, true);
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    if (MessageBox.Show(new Form { TopMost = true }, $"BelmeRo has detected that you already have {CarrierName} open.{Environment.NewLine}{Environment.NewLine}If this is the same lead you are running now, would you like to fill the existing page?{Environment.NewLine}(No will close window and start a new session)", $"{CarrierName} Already Open", buttons, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        //close site if user doesn't want to continue with open session
                        infoBox.Update(browser.SafehWnd(), $"Closing {CarrierName}", LogFileName);
                        browser.ImageByAltClick("Logout", "UseRegEx");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                }
            }

            // When no browser exists, the first scan returns CreateSite and clears firstRun. Any
            // later scan without a browser returns null.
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
                // siteMaxed is set before trying, so a window whose Maximize or BringToFront
                // throws is not tried again.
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
                // firstRun is cleared here too, so the open-session question is asked at most once
                // per run.
                firstRun = false;
                // The DNS error page is checked first. When the quote list header is showing, the
                // Start link is clicked, and after a two-tick wait the scan carries on with the
                // checks below.
                if (browser.GETURL().Contains("res://ieframe.dll/dnserror.htm#"))
                {
                    return DNSErrorPage;
                }
                else if(browser.DivByIdExists("QuoteList_HeaderTableCellDiv_1"))
                {
                    browser.LinkByTextClick("Start");
                    CF.WaitUsingTicks(2);
                }
                // Before a premium is saved, the checks run in a fixed order and the first match
                // wins. The order is the login form, then the home page (only until HomePage has
                // run), then inside MainIS17 the coverage page, the premium page and the error
                // page.
                if (!premiumReached)
                {
                    if (browser.TextBoxByNameExists("userloginname"))
                    {
                        return LoginPage;
                    }
                    else
                    {
                        // Re-attaches to the top page because the home-page images are looked for
                        // there. It then moves into MainIS17 again for the remaining checks.
                        browser.AttachToPageByURL("https://isi.americanriskins.com/", AttachToPageTimeoutLength, true);
                        if (!homePageVisited && (browser.ImageBySrcExists("https://isi.americanriskins.com/is/root/themes/BLUE2/start_new_quote.jpg") || browser.ImageBySrcExists("./themes/BLUE2/btNewQuote.gif", "UseRegEx")))
                        {
                            return HomePage;
                        }

                        if (browser.CheckFrameExistsById("MainIS17"))
                        {
                            browser.FrameAttachById("MainIS17");
                        }

                        // Either DwellingLimit_1 or ContentsLimit_1 on its own is enough to route
                        // to Main.
                        if (browser.TextBoxByIdExists("DwellingLimit_1") || browser.TextBoxByIdExists("ContentsLimit_1"))
                        {
                            return Main;
                        }
                        else if (browser.LinkByTextExists("View/Print Quote"))
                        {
                            return Premium;
                        }
                        else if (browser.TableCellByTextExists("ERRORS - Please correct and try again")
                            || browser.TableCellByTextExists("Rating Validation", LogFileName)
                            || browser.TableCellByTextExists("RATING ERROR"))
                        {
                            return Error;
                        }
                    }
                }
                else
                {
                    // After a premium has been saved, the scan works inside the frame named main.
                    // It picks the applicant page (until visited), then the rating info page, then
                    // the application info page.
                    browser.FrameAttachById("main");
                    if (browser.TextBoxByNameExists("ApplicantFirstzzzz1") && !applicantPageVisited)
                    {
                        return ApplicantPage;
                    }
                    else if (browser.TextBoxByNameExists("DwellingLimit_1"))
                    {
                        return RatingInfoPage;
                    }
                    else if (browser.TextBoxByNameExists("PurchasePrice_1"))
                    {
                        return AppInfoPage;
                    }
                }
                // No page was recognized: null is returned while pageFound stays true.
                return null;
            }
        }

        #endregion Go To Page Methods

        #region Pages

        /// <summary>
        /// Fills the application questions once, including optional loss details in a separate
        /// dialog frame. It then continues, or prompts the user, and waits until PurchasePrice_1
        /// disappears. Any field that returns NoPage ends it with 'Closed Unexpectedly'.
        /// </summary>
        private string AppInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "App Info Page", LogFileName);
            if (!appInfoPageVisited)
            {
                appInfoPageVisited = true;
                // Loss history is entered only when ho.Claims is exactly 'Yes'. Claims for this
                // lead and agency are fetched from QRFrontDoorClient, and the Details dialog is
                // opened only when that call returns a list.
                if (ho.Claims == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting losses", LogFileName);
                    if (browser.SelectListByNameSetBySelection("AnyLosses", "Yes", "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(1);
                    var propertyClaims = QRFrontDoorClient.GetPropertyClaimsByLeadId(QRGlobals.agency.QRId, client.Id);
                    if (propertyClaims != null)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Details", LogFileName);
                        if (browser.ButtonByValueClick("Details", "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        // The Details dialog lives in the frame named help under the top page, so
                        // the code re-attaches there before typing rows.
                        browser.AttachToPageByURL("https://isi.americanriskins.com/", AttachToPageTimeoutLength, true);
                        browser.FrameAttachById("help");
                        // Rows are numbered from 1 in the field names, and Add Another is clicked
                        // only between claims. With three claims, rows 1, 2 and 3 are filled and
                        // Add Another is clicked twice, never after the last row.
                        var count = 1;
                        foreach (var pc in propertyClaims)
                        {
                            infoBox.Update(browser.SafehWnd(), $"Setting Loss Date {count}", LogFileName);
                            if (browser.TextBoxByNameSetValue($"DateOfLossxxxx{count}", pc.Date, "Highlight") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }

                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), $"Setting Loss Type {count}", LogFileName);
                            if (browser.TextBoxByNameSetValue($"TypeOfLossxxxx{count}", pc.ClaimDetail, "Highlight") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }

                            CF.WaitUsingTicks(1);
                            infoBox.Update(browser.SafehWnd(), $"Setting Loss Amount {count}", LogFileName);

                            if (browser.TextBoxByNameSetValue($"AmountOfLossxxxx{count}", pc.Amount, "Highlight") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }

                            CF.WaitUsingTicks(1);

                            if (count < propertyClaims.Count)
                            {
                                count += 1;
                                infoBox.Update(browser.SafehWnd(), "Clicking Add Another", LogFileName);
                                if (browser.ButtonByValueClick("Add Another", "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                            }
                        }

                        // Save closes out the rows typed in the help frame. A NoPage here stops
                        // the whole page like any other field.
                        infoBox.Update(browser.SafehWnd(), "Clicking Save", LogFileName);
                        if (browser.ButtonByValueClick("Save", "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    // Returns to the frame named main whether or not the Details dialog was used,
                    // so the fields below can be found.
                    browser.AttachToPageByURL("https://isi.americanriskins.com/", AttachToPageTimeoutLength, true);
                    browser.FrameAttachById("main");
                }

                infoBox.Update(browser.SafehWnd(), "Setting Prior Coverage", LogFileName);
                // Prior coverage has three outcomes. It is New Purchase when ho.NewPurchase is
                // 'Yes'; otherwise Yes plus the carrier name when ho.CurrentCarrier is not blank;
                // otherwise No.
                if (ho.NewPurchase == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName);
                    if (browser.SelectListByNameSetBySelection("PriorCoverage_1", "New Purchase", "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(1);
                }
                else if (!string.IsNullOrWhiteSpace(ho.CurrentCarrier))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Coverage", LogFileName);
                    if (browser.SelectListByNameSetBySelection("PriorCoverage_1", "Yes", "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(1);
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                    if (browser.TextBoxByNameSetValue("PriorCarrier_1", ho.CurrentCarrier, "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(1);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                    if (browser.SelectListByNameSetBySelection("PriorCoverage_1", "No", "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(1);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Purchase Price", LogFileName);
                if (browser.TextBoxByNameSetValue("PurchasePrice_1", ho.PurchasePrice, "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting home well-maintained and show pride of ownership?", LogFileName);
                // Always answered Yes; no lead value is consulted for this question.
                if (browser.SelectListByNameSetBySelection("Housekeeping_1", "Yes", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting home currently in foreclosure", LogFileName);
                // The Yes/No underwriting answers in this block come straight from the
                // ho.underwriting flags. Visibility to neighbors is the inverse of NotVisible.
                if (browser.SelectListByNameSetBySelection("ApplicationForeclosures_1", ho.underwriting.Foreclosure ? "Yes" : "No", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
                if (browser.TextBoxByNameSetValue("DistanceFireHydrant_1", fireHydrant, "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Station", LogFileName);
                if (browser.TextBoxByNameSetValue("DistanceFireStation_1", fireStation, "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                // There is no lead value for unconventional construction. Hands-free answers No.
                // Interactive mode shows a combo box that starts blank, and whatever text is left
                // in it, blank included, is sent to MobileRowDome_1.
                string selection;
                if (handsFree)
                {
                    selection = "No";
                }
                else
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Is home any type of unconventional construction?", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Is the dwelling a shell home, dome home, log home, do-it-yourself home, or home of any type of unconventional construction using unconventional parts not meeting building codes?";
                    CB.cboComboBox.DataSource = new List<string> { "", "Yes", "No" };
                    CB.lblEntry.Text = "Unconventional Construction";
                    CB.cboComboBox.SelectedItem = "";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    selection = CB.cboComboBox.Text;
                    CB = null;
                }

                infoBox.Update(browser.SafehWnd(), "Setting unconventional construction", LogFileName);
                if (browser.SelectListByNameSetBySelection("MobileRowDome_1", selection, "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting entirely over water on stilts or pilings", LogFileName);
                if (browser.SelectListByNameSetBySelection("HomeOnPoles_1", ho.underwriting.OverWater ? "Yes" : "No", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting visible to neighbors and located on an all weather roeadway", LogFileName);
                if (browser.SelectListByNameSetBySelection("VisibleToNeighborsORRoad_1", (!ho.underwriting.NotVisible) ? "Yes" : "No", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting months occupied", LogFileName);
                // Occupancy is Yes only for the exact text '9 months or more'. Every other value,
                // blank included, gives No.
                if (browser.SelectListByNameSetBySelection("OccupancyUse_1", ho.MonthsOwnerOccupied == "9 months or more" ? "Yes" : "No", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting risk converted", LogFileName);
                if (browser.SelectListByNameSetBySelection("OccupiedComm_1", ho.underwriting.PropertyConverted ? "Yes" : "No", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName);
                if (browser.TextBoxByNameSetValue("NumberFamilies_1", ho.Families, "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Number of Acres", LogFileName);
                // Acreage is always typed as 1.
                if (browser.TextBoxByNameSetValue("NumberofAcres_1", "1", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Within City Limits", LogFileName);
                // City limits and dog liability here use the ID-based setter with the same option
                // order as the other lists.
                if (browser.SelectListByIdSetBySelection("WithinCity_1", ho.WithinCityLimits ? "Yes" : "No", "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Dog Liability", LogFileName);
                if (browser.SelectListByIdSetBySelection("AnyPets1_1", ho.DogLiability ? "Yes" : "No", "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Exotic Pets", LogFileName);
                // Exotic pets is Yes when either farm animals or exotic animals is flagged.
                if (browser.SelectListByIdSetBySelection("ExoticPets_1", ho.underwriting.FarmAnimals || ho.underwriting.ExoticAnimals ? "Yes" : "No", "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Primary Heating", LogFileName);
                if (browser.SelectListByIdSetBySelection("HeatType1_1", primaryHeating, "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                // A secondary heat source is set only when the fireplace count converts to more
                // than 0. Otherwise HeatType2_1 keeps whatever the page shows.
                if (CF.ConvertStringToInteger(ho.Fireplaces) > 0)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Heating", LogFileName);
                    if (browser.SelectListByIdSetBySelection("HeatType2_1", "Fireplace", "NoRegEx", "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(1);
                }

                infoBox.Update(browser.SafehWnd(), "Setting Garage Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("GarageType_1", garage, "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Convictions", LogFileName);
                if (browser.SelectListByIdSetBySelection("LossFireTheftWater_1", ho.underwriting.Conviction ? "Yes" : "No", "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
            }
            // Hands-free clicks CONTINUE itself. Interactive mode only shows a message and leaves
            // the click to the user. Both then wait on the same loop.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking CONTINUE", LogFileName);
                browser.ButtonByValueClick("CONTINUE");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click CONTINUE.", LogFileName, true);
            }

            // Waits while the purchase price field is still on the page, so the method returns
            // only after the page changes or the user skips or cancels.
            while ((browser.TextBoxByNameExists("PurchasePrice_1")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            // In hands-free mode the browser is closed once this page has been left.
            if (handsFree)
                browser.Close();
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Enters nothing. It continues, or asks the user to, and waits while DwellingLimit_1 is
        /// still present in the main frame.
        /// </summary>
        private string RatingInfoPage()
        {
            infoBox.Update(browser.SafehWnd(), "Raiting Info Page", LogFileName);
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking CONTINUE", LogFileName);
                browser.ButtonByValueClick("CONTINUE");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click CONTINUE.", LogFileName, true);
            }

            while ((browser.TextBoxByNameExists("DwellingLimit_1")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Enters nothing either. The visited flag is set first so that ScanForPage will not route
        /// here again.
        /// </summary>
        private string ApplicantPage()
        {
            infoBox.Update(browser.SafehWnd(), "Applicant Page", LogFileName);
            applicantPageVisited = true;
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking CONTINUE", LogFileName);
                browser.ButtonByValueClick("CONTINUE");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click CONTINUE.", LogFileName, true);
            }

            while ((browser.TextBoxByNameExists("ApplicantFirstzzzz1")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills credentials only on the first visit. It then stays while LoginButton is present,
        /// checking each tick for an invalid-credentials message or the forced password change
        /// screen.
        /// </summary>
        protected override string LoginPage()
        {
            infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName);
            if (!LoginVisited)
            {
                LoginVisited = true;
                FillLogin();
            }

            // Limits the credentials re-check to once per LoginPage call, so a message that stays
            // on screen does not reopen the check every tick.
            var loginInvalidMsgShown = false;
            infoBox.Update(browser.SafehWnd(), "Login Page Completed.", LogFileName);
            while (browser.ButtonByNameExists("LoginButton") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);


                // Three message variants count as invalid credentials. They are matched as plain
                // text, not as patterns.
                if (browser.TableCellByTextExists("(3)You have entered an invalid Password, ID or Username.", "NoRegEx")
                    || browser.TableCellByTextExists("(0)You have entered an invalid ID or Agent Code and/or Username", "NoRegEx")
                    || browser.TableCellByTextExists("(1)You have entered an invalid ID or Agent Code and/or Username", "NoRegEx"))
                {
                    // Hands-free records a zero quote, sets the result to 'Invalid Logins', marks
                    // the run invalid and closes the browser.
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials - Creating 0 Quote", LogFileName);
                        CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
                        result = "Invalid Logins";
                        valid = false;
                        browser.Close();
                    }
                    else
                    {
                        if (!loginInvalidMsgShown)
                        {
                            loginInvalidMsgShown = true;
                            infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
                            // LoginCheck.CheckForCredentials is called for this carrier and the
                            // upper-cased ho.State, and GetQuotingLogins reloads CLI. FillLogin
                            // runs again only when Username or Password on CLI differs from
                            // OriginalCLI.
                            var OriginalCLI = CLI;
                            LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
                            GetQuotingLogins();
                            var changed = false;
                            if (OriginalCLI.Username != CLI.Username || OriginalCLI.Password != CLI.Password)
                            {
                                changed = true;
                            }

                            if (changed)
                            {
                                FillLogin();
                            }

                            CF.WaitUsingTicks(1);
                        }
                    }
                }

                // On the password change screen, hands-free records a zero quote and closes the
                // browser, while interactive mode asks the user to update the password. In both
                // cases the loop then waits while the oldpassword field exists.
                if (browser.TableCellByTextExists("For your own security, please re-enter your existing password, enter a new password and then re-enter your new password.","NoRegEx"))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("Your password has Expired.  Log in manually and update password to quote.");
                        browser.Close();
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Your password has Expired.  Update password to continue with quote.", LogFileName, true);

                    }

                    while (browser.TextBoxByNameExists("oldpassword") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
                        CF.WaitUsingTicks(1);
                }

            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Types the agency ID, username and password, then clicks LoginButton without waiting. Any
        /// step that returns NoPage stops the method. If a browser dialog shows up after the click,
        /// it is closed.
        /// </summary>
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Agent Code", LogFileName);
            if (browser.TextBoxByNameSetValue("userloginid", CLI.AgencyId, "Highlight", "NoRegEx", "Password") == "NoPage")
            {
                return;
            }

            infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName);
            if (browser.TextBoxByNameSetValue("userloginname", CLI.Username, "Highlight", "NoRegEx") == "NoPage")
            {
                return;
            }

            infoBox.Update(browser.SafehWnd(), "Filling Password", LogFileName);
            if (browser.TextBoxByNameSetValue("password", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage")
            {
                return;
            }

            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
            if (browser.ButtonByNameClick("LoginButton", "Highlight", "NoRegEx", "NoWait") == "NoPage")
            {
                return;
            }

            if (browser.DialogBoxExist("Message from webpage"))
            {
                browser.CloseDialogNoTitle();
            }
        }

        protected override void GetCurrentCoverages()
        {
            // The coverage table is read only through AutomateChrome. Other browsers skip straight
            // to the deductible formatting below, which then works on whatever values PQ already
            // holds.
            if (browser is AutomateChrome ac)
            {
                try
                {
                    // The table is the one containing the 'Policy Term' cell. Every row with at
                    // least two cells and a non-empty second cell is matched by its first cell's
                    // label.
                    var lastListItem = ac.FindElementByText("td", "Policy Term");
                    var firstTable = ac.ContainingTable(lastListItem);
                    var elements = firstTable.FindElements(By.XPath(".//tr"));
                    foreach (var e in elements)
                    {
                        var dataPoints = e.FindElements(By.XPath(".//td"));
                        if (dataPoints.Count >= 2 && !string.IsNullOrEmpty(dataPoints[1].Text))
                        {
                            // Site labels do not line up with the PQ property letters. 'Other
                            // Structures' goes to PQ.CoverageB, 'Coverage B - Contents' to
                            // PQ.CoverageC, 'Loss of Use' to PQ.CoverageD, 'Coverage C - Personal
                            // Liability' to PQ.CoverageE and 'Coverage D - Medical Payments to
                            // Others' to PQ.CoverageF. Only the Coverage A label is matched with
                            // Contains; the others need an exact match.
                            if (dataPoints[0].Text.Contains("Coverage A - Dwelling"))
                            {
                                // '.00' is removed before CF.GetNumbersOnly for the four property
                                // limits. The liability and medical amounts skip that step.
                                PQ.CoverageA = CF.GetNumbersOnly(dataPoints[1].Text.Replace(".00", ""));
                                ac.HighlightElement(dataPoints[1]);
                            }
                            else if (dataPoints[0].Text == "Other Structures")
                            {
                                PQ.CoverageB = CF.GetNumbersOnly(dataPoints[1].Text.Replace(".00", ""));
                                ac.HighlightElement(dataPoints[1]);
                            }
                            else if (dataPoints[0].Text == "Coverage B - Contents")
                            {
                                PQ.CoverageC = CF.GetNumbersOnly(dataPoints[1].Text.Replace(".00", ""));
                                ac.HighlightElement(dataPoints[1]);
                            }
                            else if (dataPoints[0].Text == "Loss of Use")
                            {
                                PQ.CoverageD = CF.GetNumbersOnly(dataPoints[1].Text.Replace(".00", ""));
                                ac.HighlightElement(dataPoints[1]);
                            }
                            else if (dataPoints[0].Text == "Coverage C - Personal Liability")
                            {
                                PQ.CoverageE = CF.GetNumbersOnly(dataPoints[1].Text);
                                ac.HighlightElement(dataPoints[1]);
                            }
                            else if (dataPoints[0].Text == "Coverage D - Medical Payments to Others")
                            {
                                PQ.CoverageF = CF.GetNumbersOnly(dataPoints[1].Text);
                                ac.HighlightElement(dataPoints[1]);
                            }
                            else if (dataPoints[0].Text == "Deductibles")
                            {
                                // The Deductibles value is split on '/'. Two parts give wind/hail
                                // and all-other-perils in that order, as in '2% / 1%'. A single
                                // part containing 'excluded' makes wind/hail Excluded, and any
                                // other single value is used for both deductibles.
                                var amounts = dataPoints[1].Text.Split('/');
                                if (amounts.Length == 2)
                                {
                                    PQ.WindHailDeductible = CF.GetNumbersOnly(amounts[0]);
                                    PQ.AllOtherPerils = CF.GetNumbersOnly(amounts[1]);
                                }
                                else
                                {
                                    if (amounts[0].Contains("excluded"))
                                    {
                                        PQ.WindHailDeductible = "Excluded";
                                        PQ.AllOtherPerils = CF.GetNumbersOnly(amounts[0]);
                                    }
                                    else
                                    {
                                        PQ.AllOtherPerils = CF.GetNumbersOnly(amounts[0]);
                                        PQ.WindHailDeductible = PQ.AllOtherPerils;
                                    }
                                }

                                ac.HighlightElement(dataPoints[1]);
                            }
                            else if (dataPoints[0].Text== "Wind, Hurricane and Hail / All Other Peril Deductibles")
                            {
                                PQ.AllOtherPerils = CF.GetNumbersOnly(dataPoints[1].Text);
                                PQ.WindHailDeductible = PQ.AllOtherPerils;
                            }
                            else if(dataPoints[0].Text == "Replacement Cost for Personal Property")
                            {
                                PQ.OptionalPersonalPropertyReplacementCost = true;
                                ac.HighlightElement(dataPoints[1]);
                            }

                        }
                    }
                }
                catch { }
            }
            // Both deductibles go through DeductibleFormatter after the table read, even when the
            // read threw or was skipped. The hurricane deductible is always cleared.
            PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
            PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
            PQ.HurricaneDeductible = "";
        }

        /// <summary>
        /// Loads five saved per-user carrier defaults by name. A name with no saved entry leaves
        /// its field null, and the page methods then prompt for it, skip it or fall back to a fixed
        /// value.
        /// </summary>
        protected override void GetDefaults()
        {
            hailDocumentation = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanRiskDocumentation")?.DefaultValue;
            autoCompanion = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanRiskAutoCompanion")?.DefaultValue;
            autoCarrierName = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanRiskCarrierName")?.DefaultValue;
            autoPolicyNumber = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanRiskPolicyNumber")?.DefaultValue;
            dpFormType = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanRiskDPFormType")?.DefaultValue;
        }

        /// <summary>
        /// Starts a new quote and fills the quick-quote form once. It then waits while the
        /// start-quote images stay visible, leaving early when the coverage-page fields appear in
        /// MainIS17.
        /// </summary>
        private string HomePage()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            if (!homePageVisited)
            {
                homePageVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicked Start a New Quote", LogFileName);
                // With AutomateChrome, the first link whose href contains 'new_quote' inside
                // MainIS17 is clicked, and a failure there is ignored so filling continues. Other
                // browsers click the new-quote image and stop on NoPage.
                if(browser is AutomateChrome c)
                {
                    browser.FrameAttachById("MainIS17");
                    try
                    {
                        var lnk = c.FindElementByXPath("//a[contains(@href, \"new_quote\")]");
                        c.ClickElement(lnk);
                    }
                    catch { }
                }
                else
                {
                    if (browser.ImageBySrcClick("https://isi.americanriskins.com/is/root/themes/BLUE2/btNewQuote.gif", "NoRegEx", "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName);
                // formType selects the policy type. For an unrecognized lead form it is an empty
                // string.
                if (browser.SelectListByNameSetBySelection("PolicyTypeCode", formType, "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Name", LogFileName);
                if (browser.TextBoxByNameSetValue("ApplicantName", fullName, "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByNameSetValue("ApplicantAddress1", ho.Address, "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                if (browser.TextBoxByNameSetValue("ApplicantAddress2", ho.Address2, "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                // The date of birth is typed exactly as stored on the client. GetClientAge reads
                // the same text, so both depend on its format.
                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByNameSetValue("ApplicantBirthDate", client.DateOfBirth, "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByNameSetValue("ApplicantCity", ho.City, "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Zipcode", LogFileName);
                if (browser.TextBoxByNameSetValue("ApplicantZip", ho.Zip, "NoRegEx", "Highlight") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                // Only hands-free presses Quick Quote. Interactive mode leaves that click to the
                // user after the values have been checked.
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Quick Quote", LogFileName);
                    if (browser.ButtonByValueClick("Quick Quote", "NoRegEx", "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Verify Info and click Quick Quote", LogFileName, true);
                }
            }

            // The wait alternates between two places. The start images are checked on the top
            // page, while in MainIS17 the appearance of DwellingLimit_1 or ContentsLimit_1 ends
            // the loop even if the images are still there.
            browser.AttachToPageByURL("https://isi.americanriskins.com/", AttachToPageTimeoutLength, true);
            while ((browser.ImageBySrcExists("https://isi.americanriskins.com/is/root/themes/BLUE2/start_new_quote.jpg") || browser.ImageBySrcExists("./themes/BLUE2/btNewQuote.gif", "UseRegEx")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (browser.CheckFrameExistsById("MainIS17"))
                {
                    browser.FrameAttachById("MainIS17");
                }

                if (browser.TextBoxByIdExists("DwellingLimit_1") || browser.TextBoxByIdExists("ContentsLimit_1"))
                {
                    break;
                }

                browser.AttachToPageByURL("https://isi.americanriskins.com/", AttachToPageTimeoutLength, true);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the property and coverage page once, in a fixed order, then rates or asks the user
        /// to. It waits until the RATE button and any browser dialogs are gone. Dialog texts met
        /// along the way are added to pqMessages, and a dialog during the rate wait becomes a zero
        /// quote.
        /// </summary>
        private string Main()
        {
            infoBox.Update(browser.SafehWnd(), "Property and Quote Information Page", LogFileName);
            if (!mainVisited)
            {
                mainVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByNameSetValue("EffectiveDate", policyEffectiveDate, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantAddress1_1", ho.Address, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdSetValue("ApplicantAddress1", ho.Address, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                // A dialog raised after the address is typed has its text appended to pqMessages
                // before it is closed.
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    pqMessages += "\r\n " + browser.GetDialogText(browser.Title) + ".\r\n";
                    browser.CloseDialogNoTitle();
                }

                infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantAddress2_1", ho.Address2, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdSetValue("ApplicantAddress2", ho.Address2, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantCity_1", ho.City, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdSetValue("ApplicantCity", ho.City, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                // Both state lists are set to TEXAS only when ApplicantState_1 shows something
                // else, so an existing TEXAS selection is left untouched.
                if (browser.SelectListByIdGetSelection("ApplicantState_1") != "TEXAS")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ApplicantState_1", "TEXAS", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    if (browser.SelectListByIdSetBySelection("ApplicantState", "TEXAS", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantZip_1", ho.Zip, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                if (browser.TextBoxByIdSetValue("ApplicantZip", ho.Zip, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Home Phone Number", LogFileName);
                // The home phone is typed through CF.GetNumbersOnly followed by a Tab press. After
                // the work phone, up to two dialogs in a row are closed before the email is typed.
                if (browser.TextBoxByIdSetValue("ApplicantHomePhonezzzz1", CF.GetNumbersOnly(client.PhoneNumber), "Highlight", "NoRegEx", "PressTab") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Work Phone Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("ApplicantWorkPhonezzzz1", CF.GetNumbersOnly(client.PhoneNumberAlt), "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.DialogBoxExist("Message from webpage"))
                {
                    browser.CloseDialogNoTitle();
                    if (browser.DialogBoxExist("Message from webpage"))
                    {
                        browser.CloseDialogNoTitle();
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantEMailzzzz1", client.EmailAddress, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("ApplicantBirthDatezzzz1", client.DateOfBirth, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                // From here on, many fields are set only when the site currently shows them;
                // missing ones are skipped without error.
                if (browser.TextBoxByIdExists("PurchaseDate_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date Purchased", LogFileName);
                    if (browser.TextBoxByIdSetValue("PurchaseDate_1", purchaseDate, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("Occupancy_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Occupancy_1", usageType, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.TextBoxByIdExists("ConstructionYear_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByIdSetValue("ConstructionYear_1", ho.YearBuilt, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.TextBoxByIdExists("SquareFootage_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Footage", LogFileName);
                    if (browser.TextBoxByIdSetValue("SquareFootage_1", ho.SquareFeet, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("NumberStories_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Stories", LogFileName);
                    if (browser.SelectListByIdSetBySelection("NumberStories_1", stories, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // ProtectionClass_1 is set only when fireClass was built from a non-empty lead
                // class.
                if (!string.IsNullOrWhiteSpace(fireClass))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Fire Protection Class", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ProtectionClass_1", fireClass, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Type of Dwelling", LogFileName);
                if (browser.SelectListByIdSetBySelection("DwellingType_1", structureType, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("ConstructionType_1", wallConstruction, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("NumberofUnits_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Units", LogFileName);
                    // The units list is set with DispatchChange, unlike the neighbouring lists.
                    if (browser.SelectListByIdSetBySelection("NumberofUnits_1", units, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // The security gate list is set only when it exists and its current selection is
                // not '1'.
                if (browser.SelectListByIdExists("SecurityGate_1") && browser.SelectListByIdGetSelection("SecurityGate_1") != "1")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Security Gate", LogFileName);
                    if (browser.SelectListByIdSetBySelection("SecurityGate_1", securityGate, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("Foundation_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Foundation_1", foundation, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("RoofCovering_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Type of Roof Covering", LogFileName);
                    if (browser.SelectListByIdSetBySelection("RoofCovering_1", roofMaterial, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.TextBoxByIdExists("RoofConstructionYear_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year of Roof", LogFileName);
                    if (browser.TextBoxByIdSetValue("RoofConstructionYear_1", ho.UpdateRoofYear, "Highlight", "NoRegEx", "DispatchChange", "PressTab") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("SwimmingPool_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is there a Swimming Pool", LogFileName);
                    // The pool list is set with NoWait. The script below then schedules a change
                    // event on SwimmingPool_1 500 ms later, so the page's change handlers run for
                    // the chosen value. Script errors are ignored.
                    if (browser.SelectListByIdSetBySelection("SwimmingPool_1", poolVal, "Highlight", "NoRegEx", "NoWait") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                try
                {
                    string script = string.Format(@"setTimeout(""{0}"", 500);", @"var el = document.getElementById('SwimmingPool_1'); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)");
                    browser.RunScript(script);
                }
                catch { }

                if (browser.DialogBoxExist("Message from webpage"))
                {
                    pqMessages = pqMessages + "\r\n " + browser.GetDialogText(browser?.Title) + ".\r\n";
                    browser.CloseDialogNoTitle();
                }

                infoBox.Update(browser.SafehWnd(), "Setting Payment Plan", LogFileName);
                // The payment plan follows the same pattern as the pool list: a NoWait selection,
                // a delayed change event, a one-tick wait and a guarded read of any dialog.
                if (browser.SelectListByIdSetBySelection("PaymentPlanOption", payPlan, "Highlight", "NoRegEx", "NoWait") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }


                try
                {
                    string script = string.Format(@"setTimeout(""{0}"", 500);", @"var el = document.getElementById('PaymentPlanOption'); var e = document.createEvent('HTMLEvents'); e.initEvent('change', true, true); el.dispatchEvent(e)");
                    browser.RunScript(script);
                }
                catch { }

                CF.WaitUsingTicks(1);

                if (browser.DialogBoxExist("Message from webpage"))
                {
                    try
                    {
                        pqMessages = pqMessages + "\r\n" + browser.GetDialogText("") + "\r\n";
                        browser.CloseDialogNoTitle();
                    }
                    catch { }
                }

                // Skipped when the site has no assumed credit list or GetCreditScore returned an
                // empty string.
                if (browser.SelectListByIdExists("AssumedCredit_1") && !string.IsNullOrWhiteSpace(assumedCredit))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Assumed Insurance Score", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AssumedCredit_1", assumedCredit, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // EFT is decided here rather than in CarrierSpecificTranslator, and only for
                // installment plans. The result of setting it is not checked for NoPage.
                if (payPlan != "Pay in Full")
                {
                    EFT = ho.EPolicy ? "Yes" : "No";
                    infoBox.Update(browser.SafehWnd(), "Setting installments through EFT", LogFileName);
                    browser.SelectListByIdSetBySelection("ACHCustomerFlag", EFT, "Highlight", "NoRegEx");
                }

                infoBox.Update(browser.SafehWnd(), "Setting Policy Form", LogFileName);
                if (browser.SelectListByIdSetBySelection("PolicyForm_1", policyForm, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                // CheckTerritory runs after the policy form and before the county. In hands-free
                // mode it may record a zero quote and close the browser. In interactive mode it
                // may block until RATE disappears.
                CF.WaitUsingTicks(.5);

                CheckTerritory();

                // The county is chosen only while the list still shows SELECT COUNTY, using
                // ho.County in upper case.
                if (browser.SelectListByIdGetSelection("CountyCode_1") == "SELECT COUNTY")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                    if (browser.SelectListByIdSetBySelection("CountyCode_1", ho.County.ToUpper(), "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("DeductibleSelection_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Deductibles", LogFileName);
                    if (browser.SelectListByIdSetBySelection("DeductibleSelection_1", deductibles, "Highlight", "NoRegEx", "NoWait") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                CF.WaitUsingTicks(1);

                if (browser.DialogBoxExist("Message from webpage"))
                {
                    pqMessages = pqMessages + "\r\n" + browser.GetDialogText(browser.Title) + "\r\n";
                }

                if (browser.SelectListByIdExists("BurglarAlarmCredit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
                    if (browser.SelectListByIdSetBySelection("BurglarAlarmCredit_1", burglarAlarm, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
                if (browser.SelectListByIdSetBySelection("FireAlarmCredit_1", fireAlarm, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                // Renters and condominium quotes skip the RCE step. An empty RCE amount clears
                // QRGlobals.RCEValue, clicks the launch image and waits five ticks. A returned
                // amount replaces coverageA before DwellingLimit_1 is typed.
                if (ho.RCE && formType != "Renters and Condominium")
                {
                    var rceAmount = QRGlobals.GetRCEAmountAll(CarrierName, "360Value", browser.SafehWnd(), handsFree);
                    if (string.IsNullOrEmpty(rceAmount))
                    {
                        QRGlobals.RCEValue = "";
                        infoBox.Update(browser.SafehWnd(), "Clicked Launch 360", LogFileName);
                        browser.ImageBySrcClick("images/360valuepoweredby.gif", "Highlight", "Change", "Blur");
                        CF.WaitUsingTicks(5);
                    }
                    else
                    {
                        coverageA = rceAmount;
                    }

                    Logging.writeLog("Back from RCE", LogFileName);
                }

                if (browser.TextBoxByIdExists("DwellingLimit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName);
                    if (browser.TextBoxByIdSetValue("DwellingLimit_1", coverageA, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(1);
                }

                // Other structures and contents are picked as percentage options. The separate
                // contents limit box below takes ho.CoverageC as it is.
                if (browser.SelectListByIdExists("AddlOtherStructuresLimit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Additional Limits for Other Structures", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AddlOtherStructuresLimit_1", coverageBPercent, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("AddlContentsLimit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Additional Limits for Contents", LogFileName);
                    if (browser.SelectListByIdSetBySelection("AddlContentsLimit_1", coverageCPercent, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.TextBoxByIdExists("ContentsLimit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Coverage B - Contents", LogFileName);
                    if (browser.TextBoxByIdSetValue("ContentsLimit_1", ho.CoverageC, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(1);
                }

                if (browser.SelectListByIdExists("ReplacementCostContents_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost for Personal Property", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ReplacementCostContents_1", replacementCostVal, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // The dwelling replacement cost list is used only for Form TDP +, and it gets the
                // same Yes/No as the contents replacement cost.
                if (browser.SelectListByIdExists("ReplacementCost_1") && policyForm == "Form TDP +")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Replacement Cost for Dwelling", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ReplacementCost_1", replacementCostVal, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Coverage C - Personal Liability", LogFileName);
                if (browser.SelectListByIdSetBySelection("PersonalLiabilityLimit_1", coverageE, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Coverage D - Medical Payments to Others", LogFileName);
                if (browser.SelectListByIdSetBySelection("MedicalLimit_1", coverageF, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                // Unit owners rental is Yes only for usage 'Rental'. The condo loss assessment
                // below is always the $5,000 option whenever the lead's loss assessment digits are
                // not '0'.
                if (browser.SelectListByIdExists("UnitOwnersRental_1") && ho.UsageType == "Rental")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unit Owners Rental to Others", LogFileName);
                    if (browser.SelectListByIdSetBySelection("UnitOwnersRental_1", "Yes", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("CondoLossAssessment_1") && CF.GetNumbersOnly(ho.LossAssessment) != "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Condominium Loss Assessment Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("CondoLossAssessment_1", "$5,000", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // The wind/hail exclusion follows the raw lead value 'Excluded', the same value
                // that GetWindHailDeductible maps to Excluded.
                if (ho.WindHailDeductible == "Excluded")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Windstorm or Hail Exclusion", LogFileName);
                    if (browser.SelectListByIdSetBySelection("WindHailExclusion_1", "Yes", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (ho.DogLiability && browser.SelectListByIdExists("DogLiability_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dog Liability Buyback", LogFileName);
                    if (browser.SelectListByIdSetBySelection("DogLiability_1", "Yes", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // Service line and, further down, mold are set with NoWait. A dialog either one
                // raises is closed right away without keeping its text.
                if (ho.ServiceLine && browser.SelectListByIdExists("HSPCoverageFlag_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Service Line Covearge", LogFileName);
                    if (browser.SelectListByIdSetBySelection("HSPCoverageFlag_1", "Yes", "Highlight", "NoRegEx", "NoWait") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    if (browser.DialogBoxExist("Message from webpage"))
                    {
                        browser.CloseDialogNoTitle();
                    }
                }

                //If seasonal dwelling usage selected, need to set TX Seasonal Dwelling to Yes (Under the Policy Options Secion)
                if (formType == "Dwelling Fire" && ho.UsageType == "Seasonal")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Texas Seasonal Dwelling", LogFileName);
                    if (browser.SelectListByIdSetBySelection("TXSeasonalDwelling_1", "Yes", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("MoldCoverage_1") && !string.IsNullOrWhiteSpace(moldCoverage))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Mold Coverage", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MoldCoverage_1", moldCoverage, "Highlight", "NoRegEx", "NoWait") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    if (browser.DialogBoxExist("Message from webpage"))
                    {
                        browser.CloseDialogNoTitle();
                    }
                }

                // The hail-resistant credit is set to Yes for any roof value other than blank or
                // None. The documentation question is answered whenever the list reads Yes,
                // including a Yes that was already selected before this step.
                if (browser.SelectListByIdExists("HailResistantRoofCredit_1"))
                {
                    if (!string.IsNullOrWhiteSpace(ho.ImpactResistantRoof) && ho.ImpactResistantRoof != "None")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Hail Resistant Roof Credit", LogFileName);
                        if (browser.SelectListByIdSetBySelection("HailResistantRoofCredit_1", "Yes", "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    if (browser.SelectListByIdGetSelection("HailResistantRoofCredit_1") == "Yes")
                    {
                        // When no answer is saved, hands-free selects Yes directly. Interactive
                        // mode asks with Yes preselected and can store the answer under the
                        // default name GetDefaults reads. The stored record reuses the Id of a
                        // loaded default with that name, or 0 when none was loaded.
                        if (string.IsNullOrEmpty(hailDocumentation))
                        {
                            if (handsFree)
                            {
                                if (browser.SelectListByIdSetBySelection("HailCreditDocumentation_1", "Yes", "Highlight", "NoRegEx") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                            }
                            else
                            {
                                SetCoordinates();
                                infoBox.Update(browser.SafehWnd(), "Has applicant provided state approved documentation for Hail Resistant Roof Credit?", LogFileName, true);
                                CB = new FormFixComboBox(xCoordinate, yCoordinate,true);
                                CB.txtMessage.Text = "Select if applicant has provided documentation for Hail Resistant Roof:";
                                CB.cboComboBox.DataSource = yesNoList;
                                CB.lblEntry.Text = "";
                                CB.cboComboBox.SelectedItem = "Yes";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                hailDocumentation = CB.cboComboBox.Text;
                                if (CB.chkbxAlwaysUse.Checked)
                                {
                                    List<CarrierDefault> carrierDefaults = new List<CarrierDefault>();
                                    carrierDefaults.Add(new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "AmericanRiskDocumentation", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanRiskDocumentation")?.Id ?? 0 });
                                    QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                                }
                                CB = null;
                            }
                        }

                        if (browser.SelectListByIdSetBySelection("HailCreditDocumentation_1", hailDocumentation, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                }

                // The secured building credit uses the same gated-community test as securityGate.
                // The selection is followed by a one-tick wait and the closing of any dialog.
                if (browser.SelectListByIdExists("SecuredBuildingCredit_1") && !string.IsNullOrWhiteSpace(ho.GatedCommunity) && ho.GatedCommunity != "No")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secured Community/Building Credit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("SecuredBuildingCredit_1", "Yes", "Highlight", "NoRegEx", "NoWait", "DispatchChangeNoWait") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(1);

                    if (browser.DialogBoxExist("Message from webpage"))
                    {
                        browser.CloseDialogNoTitle();
                    }
                }

                // The new purchase credit needs both the list and newPurchaseDiscount. The bucket
                // list NewPurchaseDate_1 is set half a tick later.
                if (browser.SelectListByIdExists("NewPurchaseCredit_1") && newPurchaseDiscount)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase Discount", LogFileName);
                    if (browser.SelectListByIdSetBySelection("NewPurchaseCredit_1", "Yes", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(.5);
                    if (browser.SelectListByIdSetBySelection("NewPurchaseDate_1", purchaseDiscount, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // Auto companion answers are set before the preferred builder block. In hands-free
                // mode this call changes nothing.
                SetAutoCompanionDiscount();
                // The preferred builder credit needs a purchase within 3 years and
                // ho.AccreditedBuilder. If the builder name is not in the list and the selection
                // stays at ' -- Please Select --', the credit is switched back to No.
                if (browser.SelectListByIdExists("PreferredBuilder_1") && preferredBuilderDiscount && ho.AccreditedBuilder)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Preferred Builder Discount", LogFileName);
                    if (browser.SelectListByIdSetBySelection("PreferredBuilder_1", "Yes", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(.5);

                    if (browser.SelectListByIdExists("PreferredBuilderName_1"))
                    {
                        if (browser.SelectListByIdSetBySelection("PreferredBuilderName_1", ho.AccreditedBuilderName, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        if (browser.SelectListByIdGetSelection("PreferredBuilderName_1") == " -- Please Select --")
                        {
                            if (browser.SelectListByIdSetBySelection("PreferredBuilder_1", "No", "Highlight", "NoRegEx") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }
                    }
                }

                // An age of 65 or more sets the senior credit: 64 skips it and 65 sets it.
                if (!(clientAge < 65))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Senior Citizen Discount", LogFileName);
                    if (browser.SelectListByIdSetBySelection("SeniorCitizenCredit_1", "Yes", "Highlight", "NoRegEx", "NoWait") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // Any bankruptcy years text, or the bankruptcy flag, sets
                // FinancialResponsibilityCredit_1 to Yes. The list is set without first checking
                // that it exists.
                if (!string.IsNullOrEmpty(ho.underwriting.BankruptcyYears) || ho.underwriting.Bankruptcy)
                {
                    if (browser.SelectListByIdSetBySelection("FinancialResponsibilityCredit_1", "Yes", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
            }

            // This runs on every call, not only the first. Hands-free clicks RATE without waiting,
            // while interactive mode asks the user to click it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Rate Button", LogFileName);
                if (browser.ButtonByValueClick("RATE", "NoRegEx", "Highlight", "NoWait") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Rate", LogFileName, true);
            }

            // The loop runs while RATE is visible or a dialog is open. A dialog is read and
            // closed. Hands-free turns its text into a zero quote with result 'Error', logs out,
            // closes the browser and returns. Interactive mode records the zero quote and then
            // waits for RATE to disappear.
            while ((browser.DialogBoxExist("Message from webpage") || browser.ButtonByValueExists("RATE")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    string error = browser.GetDialogText("");
                    browser.CloseDialogNoTitle();
                    if (handsFree)
                    {
                        CreateZeroQuote(error);
                        result = "Error";
                        if (browser.ImageByAltExists("Logout", "UseRegEx"))
                            browser.ImageByAltClick("Logout");
                        browser.Close();
                        valid = false;
                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "An error has occurred, update entries or close American Risk site to continue with next Quote", LogFileName, true);
                        CreateZeroQuote(error);

                        while (browser.ButtonByValueExists("RATE") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) // Added so it will only silently end when loading next lead if there is an error here
                            CF.WaitUsingTicks(1); // Added so it will only silently end when loading next lead if there is an error here
                    }
                }

                CF.WaitUsingTicks(1);
            }

            // After two more ticks, the text of a late dialog is appended to pqMessages and the
            // dialog is closed.
            CF.WaitUsingTicks(2);
            if (browser.DialogBoxExist("Message from webpage"))
            {
                pqMessages = pqMessages + "\r\n" + browser.GetDialogText(browser.Title) + "\r\n";
                browser.CloseDialogNoTitle();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Handles the territory question row QuestionDiv60_1. A message containing 'not allowed'
        /// ends the quote with a zero quote; otherwise an empty TerritoryCode_1 gets the option at
        /// index 1. Nothing happens when the row is absent.
        /// </summary>
        private void CheckTerritory()
        {
            infoBox.Update(browser.SafehWnd(), "Checking Territory", LogFileName);


            if (browser.TableRowByIdExists("QuestionDiv60_1"))
            {
                // The row text is read only through AutomateChrome. With other browsers it stays
                // empty, so the message branch cannot fire, and the territory fallback, which also
                // needs AutomateChrome, does nothing.
                string text = "";
                try
                {
                    if (browser is AutomateChrome ac)
                    {
                        text = ac.FindElementById("tr", "QuestionDiv60_1").Text;
                    }
                }
                catch { }
                // When 'try' occurs after the first character, the text is cut to start at index
                // 12 and end two characters before 'try'. For example, with 'try' at 40,
                // Substring(12, 26) keeps indexes 12 to 37. That cut text becomes the zero-quote
                // message.
                var ndx = text.IndexOf("try");
                if (ndx > 0) text = text.Substring(12, ndx - 14);
                if (text.Contains("not allowed"))
                {
                    // Hands-free records the zero quote, sets the result, logs out if it can,
                    // closes the browser and marks the run invalid. Interactive mode records the
                    // zero quote and waits while RATE exists.
                    if (handsFree)
                    {
                        CreateZeroQuote(text);
                        result = "Quote Unavailable, error occured";
                        if (browser.ImageByAltExists("Logout", "UseRegEx"))
                            browser.ImageByAltClick("Logout");
                        browser.Close();
                        valid = false;
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), text + " Close American Risk site to continue with next Quote", LogFileName, true);
                        CreateZeroQuote(text);
                        while (browser.ButtonByValueExists("RATE") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                            CF.WaitUsingTicks(1);
                    }
                }
                else if (browser.SelectListByIdExists("TerritoryCode_1") && string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("TerritoryCode_1")))
                {
                    // An empty territory selection is filled with the option at index 1 through
                    // Selenium's SelectElement. Errors are ignored.
                    try
                    {
                        if (browser is AutomateChrome ac)
                        {
                            var ele = ac.FindElementById("select", "TerritoryCode_1");
                            var select = new SelectElement(ele);
                            select.SelectByIndex(1);
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// In hands-free mode nothing is set. Interactive mode asks for the companion answer only
        /// when no default is saved, and may save it as a default. For Yes it fills
        /// CompanionPolicy_1, then the carrier name and policy number, asking for each one that has
        /// no saved value.
        /// </summary>
        private void SetAutoCompanionDiscount()
        {
            if (handsFree)
            {
            }
            else
            {
                if (string.IsNullOrWhiteSpace(autoCompanion))
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Setting Auto Companion Discount", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                    CB.txtMessage.Text = "Auto Companion Discount - Does the Insured have an Auto Policy with your Agency?:";
                    CB.cboComboBox.DataSource = yesNoList;
                    CB.lblEntry.Text = "";
                    CB.cboComboBox.SelectedItem = "No";
                    CB.TopMost = true;
                    CB.ShowDialog();
                    autoCompanion = CB.cboComboBox.Text;
                    if (CB.chkbxAlwaysUse.Checked)
                    {
                        List<CarrierDefault> carrierDefaults = new List<CarrierDefault>();
                        carrierDefaults.Add(new CarrierDefault { AgencyUser_Id = QRGlobals.User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "AmericanRiskAutoCompanion", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AmericanRiskAutoCompanion")?.Id ?? 0 });
                        QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                    }

                    CB = null;
                }

                if (autoCompanion == "Yes")
                {
                    browser.SelectListByIdSetBySelection("CompanionPolicy_1", autoCompanion, "Highlight", "NoRegEx");
                    if (string.IsNullOrWhiteSpace(autoCarrierName))
                    {
                        infoBox.Update(browser.SafehWnd(), "Auto Carrier Name", LogFileName, true);
                        // The entered text is used exactly as typed. These three sets are not
                        // checked for NoPage.
                        FormFixEntry frm = new FormFixEntry("") { txtMessage = { Text = "Auto Carrier Name: " }, lblEntry = { Text = "" }, TopMost = true };
                        frm.ShowDialog();
                        autoCarrierName = frm.txtEntry.Text;
                        frm = null;
                    }

                    browser.TextBoxByIdSetValue("CompanionCarrier_1", autoCarrierName, "Highlight");
                    if (string.IsNullOrWhiteSpace(autoPolicyNumber))
                    {
                        infoBox.Update(browser.SafehWnd(), "Policy Number of Auto Policy", LogFileName, true);
                        FormFixEntry frm = new FormFixEntry("") { txtMessage = { Text = "Set Policy Number of Auto Policy: " }, lblEntry = { Text = "(Only Numbers)" }, TopMost = true };
                        frm.ShowDialog();
                        autoPolicyNumber = frm.txtEntry.Text;
                        frm = null;
                    }

                    browser.TextBoxByIdSetValue("CompanionPolicyID_1", autoPolicyNumber, "Highlight");
                }
            }
        }

        /// <summary>
        /// Reads the premium and saves a quote once per distinct non-zero premium, together with
        /// coverages, quote number and effective date. It then waits while View/Print Quote is
        /// present.
        /// </summary>
        private string Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Premium Page - Getting Quote Amount", LogFileName);
            if (browser is AutomateChrome ac)
            {
                // On the AutomateChrome path, the code finds the header containing 'Premium
                // Amount', takes its parent row and then the next row. When that row holds exactly
                // two header cells, the second one's text is the premium.
                var ele = ac._driver.FindElements(By.XPath("//th[contains(text(), 'Premium Amount')]"));
                var fixedThTag = ele[0];
                var tr = ac.Parent(fixedThTag, 1, "*");
                var firstSiblingOfTr = ac.NextSibling(tr);
                var thInTable = firstSiblingOfTr.FindElements(By.TagName("th"));
                if (thInTable.Count == 2)
                {
                    theQuote = thInTable[1].Text;
                }
            }

            // Fallbacks are tried only while the premium is still blank: first the cell next to
            // 'Total Premium and Fees.', then the cell next to 'Total Premium, Taxes and Fees.'.
            if (string.IsNullOrWhiteSpace(theQuote))
                theQuote = browser.TableCellByTextGetNextSiblingText("Total Premium and Fees.");
            if (string.IsNullOrWhiteSpace(theQuote))
                theQuote = browser.TableCellByTextGetNextSiblingText("Total Premium, Taxes and Fees.");

            theQuote = CF.GetNumbersAndDecimalOnly(theQuote);
            // wo holds the last premium saved, so reading the same premium again on a later visit
            // does not create a second quote. A premium of '0' is never saved.
            if (theQuote != "0" && theQuote != wo)
            {
                wo = theQuote;
                GetCurrentCoverages();
                infoBox.Update(browser.SafehWnd(), "Saving Quote", LogFileName);
                PQ.PremiumText = wo;
                
                if(browser is AutomateChrome chr)
                {
                    try
                    {
                        // The quote number is everything after the first colon: 'Quote #: 12345'
                        // gives ' 12345' with its leading space. The effective date skips the
                        // colon and one more character. Lookup errors are ignored, and the values
                        // are then left as they were.
                        var td = chr.FindElementByText("td", "Quote #:", "UseRegEx");
                        var tdText = td.Text;
                        var location = tdText.IndexOf(":");
                        if (location > 0)
                            PQ.PolicyId = tdText.Substring(location + 1);

                        td = chr.FindElementByText("td", "Requested Effective Date:", "UseRegEx");
                        tdText = td.Text;
                        location = tdText.IndexOf(":");
                        if (location > 0)
                            PQ.EffectiveDate = tdText.Substring(location+2);
                    }
                    catch { }
                }

                // Hands-free saves the quote, marks premiumReached, clicks APPLICATION and closes
                // the browser. Interactive mode saves the quote and leaves APPLICATION or logout
                // to the user.
                if (handsFree)
                {
                    CreateQuote();
                    premiumReached = true;
                    if (browser.ButtonByValueClick("APPLICATION") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    browser.Close();
                    CF.WaitUsingTicks(2);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                    premiumReached = true;
                    CreateQuote();
                    infoBox.Update(browser.SafehWnd(), $"Logout and Close {CarrierName}  to continue with next quote, or click 'APPLICATION' to continue", LogFileName, true);
                }
            }

            // Waits while the View/Print Quote link is present. It returns early when the total
            // cell shows a non-zero premium different from wo, for example after a re-rate.
            while ((browser.LinkByTextExists("View/Print Quote")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                string pText = browser.TableCellByTextGetNextSiblingText("Total Premium and Fees.");
                pText = CF.GetNumbersAndDecimalOnly(pText);
                if (pText != wo && pText != "0")
                {
                    break;
                }
            }

            return "";
        }

        /// <summary>
        /// Reads the site's error text. For a known set of rating rejections it corrects the
        /// deductible, dwelling limit or policy form and rates again; other errors become a zero
        /// quote. Any exception ends the method with an empty result.
        /// </summary>
        private string Error()
        {
            infoBox.Update(browser.SafehWnd(), "Error Page", LogFileName);
            try
            {
                var errors = "";
                try
                {
                    if(browser is AutomateChrome ac)
                    {
                        // The error text is the fourth td on the page. A RATING ERROR header
                        // switches to the fifth td, with a fixed message if that cell is blank. An
                        // ERRORS header joins every cell of the rate table with ', '.
                        errors = ac.FindElementsByXPath("//td")[3].Text;
                        if (errors.Contains("RATING ERROR - Quote cannot be rated and should not be approved"))
                        {
                            try
                            {
                                errors = ac.FindElementsByXPath("//td")[4].Text;
                            }
                            catch { }

                            if (string.IsNullOrWhiteSpace(errors))
                                errors = "RATING ERROR - Quote cannot be rated and should not be approved. ";
                        }
                        else if (errors.Contains("ERRORS - Please correct and try again"))
                        {
                            try
                            {
                                var errorList = ac.FindElementsByXPath("//table[@class = \"RateTable ISiVeryBasicTable ISiVeryBasicTDPadding4 ISiRowHighlighting\"]/tbody/tr/td").Select(x => x.Text).ToList();
                                if (errorList.Any())
                                {
                                    errors = "";
                                    errors = string.Join(", ", errorList);
                                }
                            }
                            catch { }
                        }
                    }
                }
                catch { }

                // Five correctable cases are flagged: the 2% and 3% wind/hail minimums, the
                // $1,000,000 dwelling maximum, the over-20-years program age rule and the
                // per-square-foot dwelling limit. The 2% case also checks the collected error
                // text; the others check page cells only.
                bool wh4 = false;
                bool wh5 = false;
                bool du = false;
                bool ag = false;
                bool h1 = false;

                if (errors.Contains("Minimum 2% Wind/Hail Deductible is required") || errors.Contains("(Wind, Hurricane and Hail) needs to be a minimum of 2%") || browser.TableCellByTextExists("Minimum 2% Wind/Hail Deductible is required "))
                    wh4 = true;

                if (browser.TableCellByTextExists("Minimum 3% Wind/Hail Deductible is required") || browser.TableCellByTextExists("(Wind, Hurricane and Hail) needs to be a minimum of 3%") || browser.TableCellByTextExists("Minimum 3% Wind/Hail Deductible is required "))
                    wh5 = true;

                if (browser.TableCellByTextExists("Maximum Dwelling Limit of $1,000,000 for this program"))
                    du = true;

                if (browser.TableCellByTextExists("Risks over 20 years of age are not eligible for HOB program."))
                    ag = true;

                if (browser.TableCellByTextExists("Maximum Dwelling Limit Amount is $250 SF"))
                    h1 = true;

                // For a correctable case, hands-free clicks BACK, while interactive mode waits
                // until the user has left the error page. The corrections are then typed onto
                // whatever page follows.
                if (wh4 || wh5 || du || ag || h1)
                {
                    if (handsFree)
                    {
                        browser.ButtonByValueClick("BACK");
                        CF.WaitUsingTicks(1);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Click back to correct errors and rate again, or logout and close the site to continue.", LogFileName, true);
                        while ((browser.TableCellByTextExists("ERRORS - Please correct and try again") || browser.TableCellByTextExists("Rating Validation", LogFileName) || browser.TableCellByTextExists("RATING ERROR")))
                            CF.WaitUsingTicks(1);
                    }

                    // When both minimums are flagged, the 3% one wins because it is applied last.
                    // For homeowners with an all-other-perils value of '1%', a 2% minimum gives
                    // '2% / 1%' and a 3% minimum gives '3% / 1%'. Dwelling fire gives '2%' or
                    // '5%'.
                    if (wh4 || wh5)
                    {
                        if (wh4)
                            deductibles = GetDeductibles("2%", allOtherPerils);
                        if (wh5)
                            deductibles = GetDeductibles("3%", allOtherPerils);

                        pqMessages = pqMessages + " Changed deductible to " + deductibles;
                        infoBox.Update(browser.SafehWnd(), "Setting Deductible", LogFileName);
                        if (browser.SelectListByIdSetBySelection("DeductibleSelection_1", deductibles, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    if (du || ag)
                    {
                        // Separators such as commas and a decimal part do not stop the
                        // correction. A blank value counts as zero.
                        var intSquareFeet = CF.ConvertStringToInteger(ho.SquareFeet);
                        // When both flags are set, 250 per square foot is capped at 1,000,000:
                        // 3,000 square feet gives 750000 and 5,000 gives 1000000. The age rule
                        // alone uses 250 per square foot without a cap, and the maximum alone uses
                        // 1000000.
                        if (du && ag)
                        {
                            if (intSquareFeet * 250 < 1000000)
                                coverageA = (intSquareFeet * 250).ToString();
                            else
                                coverageA = "1000000";
                        }
                        else if (ag)
                            coverageA = (intSquareFeet * 250).ToString();
                        else
                            coverageA = "1000000";

                        if (browser.TextBoxByIdExists("DwellingLimit_1"))
                        {
                            pqMessages = pqMessages + " Changed coverageA to " + coverageA;
                            infoBox.Update(browser.SafehWnd(), "Setting Coverage A - Dwelling", LogFileName);
                            if (browser.TextBoxByIdSetValue("DwellingLimit_1", coverageA, "Highlight", "NoRegEx") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }
                    }

                    // A per-square-foot maximum switches the policy form to Form HV-A and notes
                    // the change in pqMessages.
                    if (h1)
                    {
                        policyForm = "Form HV-A";
                        pqMessages += " Changed policy form to HV-A";
                        infoBox.Update(browser.SafehWnd(), "Setting Policy Form", LogFileName);
                        if (browser.SelectListByIdSetBySelection("PolicyForm_1", policyForm, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    // Hands-free re-checks the territory, clicks RATE and returns. Interactive
                    // mode prompts the user and re-attaches to the top page, leaving the next step
                    // to the scan.
                    if (handsFree)
                    {
                        CF.WaitUsingTicks(1);
                        CheckTerritory();
                        if (browser.ButtonByValueClick("RATE", "NoRegEx", "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Info and click Quick Quote", LogFileName, true);
                    }

                    browser.AttachToPageByURL("https://isi.americanriskins.com/", AttachToPageTimeoutLength, true);
                    return "";
                }
                else
                {
                    // For any other error, the visible td cells are searched for three known
                    // messages, and the first one found wins. Either of the two zip messages
                    // replaces the error text.
                    try
                    {
                        if(browser is AutomateChrome ctr)
                        {
                            foreach (var ele in ctr.FindElementsByXPath("//td"))
                            {
                                try
                                {
                                    if (ele.Displayed && !string.IsNullOrWhiteSpace(ele.Text))
                                    {
                                        if (ele.Text.Contains("This Zip Code is temporarily closed for new business"))
                                        {
                                            errors = "This Zip Code is temporarily closed for new business";
                                            break;
                                        }
                                        else if (ele.Text.Contains("Zip/County selection is not available for New Business."))
                                        {
                                            errors = "Zip/County selection is not available for New Business.";
                                            break;
                                        }
                                        else if (ele.Text.Contains("If Secured Building/Community discount is selected, you must enter access/gate code."))
                                        {
                                            // When a gate code is required, hands-free goes back,
                                            // waits up to 8 seconds for SecuredBuildingCredit_1,
                                            // sets it to No with a note in pqMessages and rates
                                            // again. Interactive mode records a zero quote and
                                            // returns.
                                            if (handsFree)
                                            {
                                                browser.ButtonByValueClick("BACK");
                                                CF.WaitUsingTicks(1);
                                                dtNow = DateTime.Now;
                                                while (!browser.SelectListByIdExists("SecuredBuildingCredit_1") && CF.ElapsedTime(dtNow) < 8 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                                    CF.WaitUsingTicks(1);


                                                pqMessages += "\r\nCarrier may not have a field available to enter access/gate code. Secured Community set to No. Please contact carrier for additional details.\r\n\r\n";
                                                infoBox.Update(browser.SafehWnd(), "Setting Secured Community/Building Credit", LogFileName);
                                                if (browser.SelectListByIdSetBySelection("SecuredBuildingCredit_1", "No", "Highlight", "NoRegEx", "NoWait", "DispatchChangeNoWait") == "NoPage")
                                                {
                                                    return "Closed Unexpectedly";
                                                }

                                                CF.WaitUsingTicks(1);

                                                if (browser.DialogBoxExist("Message from webpage"))
                                                {
                                                    browser.CloseDialogNoTitle();
                                                }

                                                if (browser.ButtonByValueClick("RATE", "NoRegEx", "Highlight") == "NoPage")
                                                {
                                                    return "Closed Unexpectedly";
                                                }

                                                return "";
                                            }
                                            else
                                            {
                                                infoBox.Update(browser.SafehWnd(), "Access/gate code required. Click Back and enter Access/Gate code or set Secured Community to No and click Rate again or logout and close the site to continue.", LogFileName, true);
                                                CreateZeroQuote(errors);
                                                return "";
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }

                    // An Ineligible Territory error is replaced by the zip/county message when
                    // that cell is present. A bare 'Rating Validation' text is replaced by the
                    // text of the first heading1g cell.
                    if (errors.Contains("Ineligible Territory") && browser.TableCellByTextExists("Zip/County selection is not available for New Business."))
                        errors = "Zip/County selection is not available for New Business.";
                    if (errors.Trim() == "Rating Validation")
                    {
                        errors = browser.TableCellByClassAndByIndexGetText("heading1g", 0);
                    }

                    // The zero quote also carries pqMessages. Hands-free then logs out if it can,
                    // closes the browser and marks the run invalid. Interactive mode waits while
                    // RATE or BACK is present.
                    CreateZeroQuote(errors, "", pqMessages);
                    if (handsFree)
                    {
                        result = "Quote Unavailable";
                        if (browser.ImageByAltExists("Logout", "UseRegEx"))
                            browser.ImageByAltClick("Logout");
                        browser.Close();
                        valid = false;
                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "An error has occurred, update entries or close American Risk site to continue with next Quote", LogFileName, true);
                        while ((browser.ButtonByValueExists("RATE") || browser.ButtonByValueExists("BACK")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                        }

                        return "";
                    }
                }
            }
            catch { return ""; }
        }

        #endregion Pages

        #region Carrier Specific Translator

        /// <summary>
        /// Converts lead values into site options and stores them in fields for the page methods.
        /// It records a zero quote with result 'Invalid Name' and returns false when the first or
        /// last name has no letters. Order matters: formType comes before the mappers that read it,
        /// poolVal before coverageE, and GetNewPurchaseDiscount before GetPurchaseDate uses
        /// monthsDifference.
        /// </summary>
        protected override bool CarrierSpecificTranslator()
        {
            purchaseDate = ho.PurchaseDate;
            policyEffectiveDate = CF.DateSetPolicyEffectiveDate(ho.PolicyEffectiveDate, LogFileName);

            // An effective date more than 30 days out is moved to 30 days from now. For a new
            // purchase whose purchase date equals the requested effective date, purchaseDate moves
            // with it.
            if (CF.GetDaysDifferenceFromDate(policyEffectiveDate) > 30)
            {
                policyEffectiveDate = (DateTime.Now.AddDays(30)).ToString("MM/dd/yyyy");
                if (ho.NewPurchase == "Yes" && ho.PurchaseDate == ho.PolicyEffectiveDate)
                {
                    purchaseDate = policyEffectiveDate;
                }
            }

            formType = GetFormType(ho.FormType);

            // A Homeowners quote with Coverage A over 450,000 becomes High Value Homes with Form
            // HV-B. At 300,000, a home built more than 20 years ago gets Form HO-A + and a newer
            // one gets Form HO-B.
            if (formType == "Homeowners")
            {
                if (CF.ConvertStringToDouble(ho.CoverageA) > 450000)
                {
                    formType = "High Value Homes";
                    policyForm = "Form HV-B";
                }
                else
                {
                    if (CF.GetYearsDifferenceFromYear(ho.YearBuilt) > 20)
                    {
                        policyForm = "Form HO-A +";
                    }
                    else
                    {
                        policyForm = "Form HO-B";
                    }
                }
            }
            else if (formType == "Renters and Condominium")
            {
                // A lead form containing HO-6 maps to Condominium Owner; every other renters/condo
                // form maps to Renters.
                policyForm = ho.FormType.Contains("HO-6") ? "Condominium Owner" : "Renters";
            }
            else
            {
                // Dwelling fire, and an unrecognized form that left formType empty, take the saved
                // DP default or else Form TDP +.
                if (!string.IsNullOrWhiteSpace(dpFormType)) policyForm = dpFormType;
                else policyForm = "Form TDP +";
            }

            // Names are reduced to letters before they are checked. The middle name is included
            // whenever the raw middle name is not blank.
            var nf = CF.GetLettersOnly(client.NameFirst);
            var nm = CF.GetLettersOnly(client.NameMiddle);
            var nl = CF.GetLettersOnly(client.NameLast);
            if (string.IsNullOrWhiteSpace(nf))
            {
                CreateZeroQuote("First Name is not valid for American Risk. Make sure it is spelled correctly.");
                result = "Invalid Name";
                valid = false;
                return false;
            }

            if (string.IsNullOrWhiteSpace(nl))
            {
                CreateZeroQuote("Last Name is not valid for American Risk. Make sure it is spelled correctly.");
                result = "Invalid Name";
                valid = false;
                return false;
            }

            if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                fullName = nf + " " + nm + " " + nl;
            else
                fullName = nf + " " + nl;

            // GetUsageType reads formType, so it must run after the form type has been settled
            // above.
            usageType = GetUsageType(ho.UsageType);

            stories = GetStories(ho.Stories);
            units = GetUnits(ho.UnitsInBuilding);

            assumedCredit = GetCreditScore(client.AssumedCreditScore);

            // A gated-community value that is blank or 'No' gives No, and any other value gives
            // Yes. This is the same test Main uses for the secured building credit.
            securityGate = string.IsNullOrWhiteSpace(ho.GatedCommunity) || ho.GatedCommunity == "No" ? "No" : "Yes";
            if (!string.IsNullOrEmpty(ho.ProtectionClass)) fireClass = "Protection Class " + ho.ProtectionClass;
            structureType = GetStructureType(ho.StructureType);
            wallConstruction = GetConstruction(ho.Construction);
            foundation = GetFoundation(ho.FoundationType);
            roofMaterial = GetRoofMaterial(ho.RoofMaterial);
            if (!string.IsNullOrWhiteSpace(ho.Pool) && ho.Pool != "None") poolVal = "Yes"; else poolVal = "No";
            coverageA = CF.GetNumbersOnly(ho.CoverageA);
            // Percentages are computed only when coverageA is not empty. A 'Custom' choice is
            // first turned into a percentage from the lead's dollar amount and then snapped to a
            // site option.
            if (!string.IsNullOrEmpty(coverageA))
            {
                if (ho.CoverageBPercent == "Custom")
                {
                    covBPct = CF.GetCoverageBPercent(coverageA, ho.CoverageB);
                    coverageBPercent = GetCoverageBPct(covBPct);
                }
                else
                {
                    coverageBPercent = GetCoverageBPct(ho.CoverageBPercent);
                }

                if (ho.CoverageCPercent == "Custom")
                {
                    covCPct = CF.GetCoverageCPercent(coverageA, ho.CoverageC);
                    coverageCPercent = GetCoverageCPct(covCPct);
                }
                else
                {
                    coverageCPercent = GetCoverageCPct(ho.CoverageCPercent);
                }
            }

            // Age is computed from the last four characters of the birth date; see GetClientAge.
            clientAge = GetClientAge(client.DateOfBirth);

            // With a pool on Form HO-A +, liability is 25,000 when the lead's Coverage E is 0 and
            // 100,000 otherwise, in place of the usual mapping.
            if (poolVal == "Yes" && policyForm == "Form HO-A +")
            {
                if (CF.GetNumbersOnly(ho.CoverageE) == "0")
                    coverageE = "25,000";
                else
                    coverageE = "100,000";
            }
            else
            {
                coverageE = GetCoverageE(ho.CoverageE);
            }

            // DP forms take liability without commas, so '100,000' becomes '100000'.
            if(ho.FormType.Contains("DP"))
                coverageE = coverageE.Replace(",", "");
            coverageF = GetCoverageF(ho.CoverageF);

            // monthsDifference is filled by GetNewPurchaseDiscount, so these calls must stay in
            // this order.
            newPurchaseDiscount = GetNewPurchaseDiscount();
            preferredBuilderDiscount = GetPreferredBuilderDiscount();
            purchaseDiscount = GetPurchaseDate(monthsDifference);
            payPlan = GetPaymentPlan(ho.BillTo);
            // Wind/hail and all-other-perils are each normalized against the lead's Coverage A
            // before being combined; for homeowners, '2%' and '1%' combine to '2% / 1%'.
            windHailDed = GetWindHailDeductible(ho.WindHailDeductible, ho.CoverageA);
            allOtherPerils = GetAOPDeductible(ho.AllOtherPerilsDeductible, ho.CoverageA);
            deductibles = GetDeductibles(windHailDed, allOtherPerils);

            if (ho.OptionalPersonalPropertyReplacementCost) replacementCostVal = "Yes"; else replacementCostVal = "No";
            moldCoverage = "";
            // Any fungus or mold value other than blank or '$0' selects 5,000.
            if (!string.IsNullOrWhiteSpace(ho.FungusMold) && ho.FungusMold != "$0")
                moldCoverage = "5,000";

            burglarAlarm = GetBurglarAlarm(ho.BurglarAlarm);
            fireAlarm = GetFireAlarm(ho.FireAlarm);

            fireHydrant = GetFireHydrant(ho.FireHydrant);
            fireStation = GetFireStation(ho.FireStation);
            primaryHeating = GetPrimaryHeatSource(ho.PrimaryHeatSource);
            // GarageList is read through LINQ in GetGarage, so only its first entry affects the
            // result.
            garage = GetGarage(ho.GarageList);

            return true;
        }

        /// <summary>
        /// Maps the assumed credit rating to the site's exact option text, spacing included. An
        /// unknown rating gives an empty string.
        /// </summary>
        private string GetCreditScore(string Submitted)
        {
            switch (Submitted)
            {
                case "Excellent":
                    return "Excellent (780+)";
                case "Very Good":
                    return "Very Good  (720-779)";
                case "Average":
                    return "Average (640-719)";
                case "Below Average":
                    return "Below Average (604-639)";
                case "Poor":
                    return "Poor (<650)";
                default:
                    return "";
            }
        }

        /// <summary>
        /// A count of 1 or less gives '1', exactly 2 gives '2' and anything higher gives '3+'; for
        /// example, 4 units gives '3+'.
        /// </summary>
        private string GetUnits(string Submitted)
        {
            var x = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted));
            if (x <= 1) return "1";
            if (x == 2) return "2";
            return "3+";
        }

        /// <summary>
        /// Takes the last four characters of the birth date as the year and returns the years since
        /// then, so the date must end in a four-digit year.
        /// </summary>
        private int GetClientAge(string Submitted)
        {
            string year = Submitted.Substring(Submitted.Length - 4);
            return CF.GetYearsDifferenceFromYear(year);
        }

        /// <summary>
        /// Half levels and split levels round up: '1.5' and 'Bi-Level' give '2', and 'Tri-Level'
        /// gives '3+'. An unknown value gives an empty string.
        /// </summary>
        private string GetStories(string Submitted)
        {
            //Values
            //Stories are one level
            //1.5
            //2 & 2.5  referred to as two levels
            //Stories occur without separation between any two exposed sides of the residence
            //3 & 4     Referred to as three levels
            //Stories that have a ceiling height at least 5 feet above ground on both sides of the unit
            //Framed Cat A, B, C
            //Coastal Cat A, B, C
            //Fast Action Peril Cat A, B, C
            switch (Submitted)
            {
                case "1":
                    return "1";
                case "1.5": case "2": case "Bi-Level": case "2.5":
                    return "2";
                case "3": case "4": case "Tri-Level":
                    return "3+";
                default:
                    return "";
            }
        }


        /// <summary>
        /// Blank and Insured Pay Plan select the ten-payment EFT plan. Every other value, mortgage
        /// billing included, pays in full.
        /// </summary>
        private string GetPaymentPlan(string Submitted)
        {
            switch (Submitted)
            {
                case "": case "Insured Pay Plan":
                    //Standard Pay plan for American risk
                    return "10 PAY EFT - 25% Down";
                case "Insured Full Pay": case "Mortgage Billed":
                    //Pay in full for American Risk
                    return "Pay in Full";
                default:
                    return "Pay in Full";
            }
        }

        /// <summary>
        /// Computes the month difference between now and the purchase date, and keeps it only when
        /// it is 36 or less.
        /// </summary>
        private bool GetNewPurchaseDiscount()
        {
            if (CF.GetMonthsDifferenceBetweenDates(DateTime.Now.ToString(), ho.PurchaseDate) <= 36)
            {
                monthsDifference = CF.GetMonthsDifferenceBetweenDates(DateTime.Now.ToString(), ho.PurchaseDate);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The same test counted in years: 3 or less qualifies.
        /// </summary>
        private bool GetPreferredBuilderDiscount()
        {
            if (CF.GetYearsDifferenceBetweenDates(DateTime.Now.ToString(), ho.PurchaseDate) <= 3)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The buckets are 0-3 gives '0-3 months', 4-12 gives '4-12 months', 13-24 gives '12-24
        /// months' and 25-36 gives '24-36 months'; anything above gives an empty string. For
        /// example, 12 gives '4-12 months' and 13 gives '12-24 months'.
        /// </summary>
        private string GetPurchaseDate(int Submitted)
        {
            //Values: 
            //0-3 months
            //4-12
            //12-24
            //24-36
            if (Submitted < 4) return "0-3 months";
            if (Submitted < 13) return "4-12 months";
            if (Submitted < 25) return "12-24 months";
            if (Submitted < 37) return "24-36 months";
            return "";
        }

        /// <summary>
        /// Matches the lead form text exactly. HO-8 is quoted as Homeowners, and any other text
        /// gives an empty string.
        /// </summary>
        private string GetFormType(string Submitted)
        {
            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                case "HO-8: Actual Cash Value":
                    return "Homeowners";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                case "HO-6: Condo Owners Policy":
                    return "Renters and Condominium";
                case "DP-1: Dwelling Fire (Basic)":
                case "DP-3 Dwelling Fire/Renters":
                    return "Dwelling Fire";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Primary occupancy is kept for the homeowners, high value and renters/condo lines and
        /// becomes Owner Occupied for every other line. Rental maps to Tenant, and unknown values
        /// map to Primary. formType must already be set.
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Primary":
                    if (formType == "Homeowners" || formType == "High Value Homes" || formType == "Renters and Condominium") //Primary usage only valid for homeowners
                        return "Primary";
                    else
                        return "Owner Occupied"; //All other lines of business 
                case "Secondary":
                    return "Secondary";
                case "Seasonal":
                    return "Seasonal";
                case "Rental":
                    return "Tenant";
                default:
                    return "Primary";
            }
        }

        private int GetAgeOfHomeNum(string YearBuilt)
        {
            //Convert the string year to a number
            int yearBuilt = CF.ConvertStringToInteger(YearBuilt);

            //Subtract that from this year giving you age
            return DateTime.Now.Year - yearBuilt;
        }

        /// <summary>
        /// Single family, triplex, quadplex and any unknown type map to Dwelling. The townhouse and
        /// rowhouse variants map to Townhouse.
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Single Family":
                case "Triplex":
                case "Quadplex":
                    return "Dwelling";
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Townhouse";
                case "Duplex":
                    return "Duplex";
                case "Condo":
                    return "Condominium";
                case "Apartment":
                    return "Apartment House";
                case "Mobile Home":
                    return "Mobile Home";
                default:
                    return "Dwelling";
            }
        }

        /// <summary>
        /// Maps lead wall types onto the four site options. Masonry at 75% maps to Stucco, lower
        /// masonry mixes map to Frame, and unknown values map to Stucco.
        /// </summary>
        private string GetConstruction(string Submitted)
        {
            //Current Options
            //Stucco
            //Brick
            //Brick Veneer
            //Frame
            switch (Submitted)
            {
                case "Frame - Stucco":
                case "Concrete Block - Stucco":
                    return "Stucco";
                case "Concrete Block": case "Solid Brick": case "Solid Stone":
                    return "Brick";
                case "Masonry Veneer": case "Brick Veneer": case "Stone Veneer":
                    return "Brick Veneer";
                case "Frame": case "Aluminum Siding": case "Vinyl Siding": case "Wood Siding": case "Hardiplank Siding": case "Logs": case "Asbestos": case "Masonry 50% - Frame 50%": case "Masonry 67% - Frame 33%":
                    return "Frame";
                case "Masonry 75% - Frame 25%":
                    return "Stucco";
                case "Superior":
                    return "Brick";
                default:
                    return "Stucco";
            }
        }

        /// <summary>
        /// Open foundation and all crawl-space percentages map to one option. Unknown values give
        /// Other.
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab - Closed Foundation";
                case "Open Foundation": case "Crawl Space (25%)": case "Crawl Space (50%)": case "Crawl Space (100%)":
                    return "Crawl Space - Open Foundation";
                case "Piers (elevated)":
                    return "Pier and Beam";
                case "Basement":
                    return "Basement";
                default: // No match so other
                    return "Other";
            }
        }

        /// <summary>
        /// Shingle types collapse to Comp, and poured or tile concrete to Concrete. Unknown values
        /// give Other.
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            switch (Submitted)
            {
                case "Asphalt Shingle":
                    return "Comp";
                case "Composite Shingle":
                    return "Comp";
                case "Architectural Shingles":
                    return "Comp";
                case "Tar and Gravel":
                    return "Tar";
                case "Superior Construction w/Poured Concrete":
                    return "Concrete";
                case "Poured Concrete":
                    return "Concrete";
                case "Wood Shingle":
                    return "Wood Shingles";
                case "Barrel Tile":
                    return "Clay Tile";
                case "Flat Tile":
                    return "Flat Roof (Any composition)";
                case "Metal":
                    return "Metal";
                case "Rolled Roofing":
                    return "Other";
                case "Rubber":
                    return "Other";
                case "Tile":
                    return "Tile";
                case "Tile-Concrete":
                    return "Concrete";
                case "Other":
                    return "Other";
                default:
                    return "Other";
            }
        }

        /// <summary>
        /// Lead percentages up to 10% all select the site's included 10% option. 15% and 20% pass
        /// through, and anything else gives the included option.
        /// </summary>
        private string GetCoverageBPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded": case "1%": case "2%": case "5%": case "10%":
                    return "10% (included)";
                case "15%":
                    return "15%";
                case "20%":
                    return "20%";
                default:
                    return "10% (included)";
            }
        }

        /// <summary>
        /// Percentages up to 40% select the included 40% option. 45% to 75% in steps of 5 pass
        /// through, and anything else gives the included option.
        /// </summary>
        private string GetCoverageCPct(string Submitted)
        {
            switch (Submitted)
            {
                case "0% - Excluded": case "20%": case "25%": case "30%": case "35%": case "40%":
                    return "40% (included)";
                case "45%":
                    return "45%";
                case "50%":
                    return "50%";
                case "55%":
                    return "55%";
                case "60%":
                    return "60%";
                case "65%":
                    return "65%";
                case "70%":
                    return "70%";
                case "75%":
                    return "75%";
                default:
                    return "40% (included)";

            }
        }

        /// <summary>
        /// Liability options depend on formType and, for homeowners and high value, on poolVal. For
        /// example, '$500,000' gives 500,000 without a pool and 300,000 with one, 300,000 for
        /// renters/condo and 100,000 for other lines. '$0' maps to 25,000.
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (Submitted)
            {
                case "$0":
                    return "25,000";
                case "$100,000":
                    return "100,000";
                case "$200,000": case "$300,000":
                    if (formType == "Homeowners" || formType == "High Value Homes" || formType == "Renters and Condominium")
                        return "300,000";
                    else
                        return "100,000";
                case "$400,000": case "$500,000": case "$1,000,000":
                    if (formType == "Homeowners" || formType == "High Value Homes")
                        if (poolVal == "Yes")
                            return "300,000";
                        else
                            return "500,000";
                    else if (formType == "Renters and Condominium")
                        return "300,000";
                    else
                        return "100,000";
                default:
                    return "100,000";
            }
        }

        /// <summary>
        /// Homeowners-style lines use comma-formatted options and round up to 2,500 or 5,000. Other
        /// lines use 1000 for every listed amount. '$0' gives an empty string on both.
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            if (formType == "Homeowners" || formType == "High Value Homes" || formType == "Renters and Condominium")
            {
                switch (Submitted)
                {
                    case "$0":
                        return "";
                    case "$1,000":
                        return "1,000";
                    case "$2,000": case "$3,000":
                        return "2,500";
                    case "$4,000": case "$5,000": case "$10,000":
                        return "5,000";
                    default:
                        return "1,000";
                }
            }
            else // Dwelling Fire
            {
                switch (Submitted)
                {
                    case "$0":
                        return "";
                    case "$1,000": case "$2,000": case "$3,000": case "$4,000": case "$5,000":
                        return "1000";
                    default:
                        return "1000";
                }
            }
        }

        /// <summary>
        /// Homeowners and high value combine wind/hail and all-other-perils into one 'x / y'
        /// option. A 2% wind/hail keeps an all-other-perils value of 1% or 2%, and anything else,
        /// such as '$1,000', gives '2% / 2%'. Other lines use one percentage, with 3% raised to 5%,
        /// or an 'x% (wind excluded)' option picked by all-other-perils.
        /// </summary>
        private string GetDeductibles(string windHail, string AOP)
        {
            if (formType == "Homeowners" || formType == "High Value Homes")
            {
                switch (windHail)
                {
                    case "1%":
                        return "1% / 1%";
                    case "2%":
                        if (AOP == "1%" || AOP == "2%")
                            return windHail + " / " + AOP;
                        else
                            return "2% / 2%";
                    case "3%":
                        return "3% / 1%";
                    case "5%":
                        return "5% / 5%";
                    case "Excluded":
                        return windHail + " / " + AOP;
                    default: //Off options out of state
                        return "2% / 2%";
                }
            }
            else // DP 1 and DP 3
            {
                switch (windHail)
                {
                    case "1%":
                        return "1%";
                    case "2%":
                        return "2%";
                    case "3%":
                    case "5%":
                        return "5%";
                    case "Excluded":
                        switch (AOP)
                        {
                            case "1%":
                                return "1% (wind excluded)";
                            case "2%":
                                return "2% (wind excluded)";
                            case "5%":
                                return "5% (wind excluded)";
                            default:
                                return "2% (wind excluded)";
                        }
                }
                return "2%"; //Default
            }
        }

        /// <summary>
        /// A dollar amount becomes a percentage of Coverage A and is rounded up to 1, 2, 3 or 5
        /// percent. If the numbers come back as 5000 and 250000, the ratio is 2 and the result
        /// '2%'; 8000 gives 3.2 and '5%'. Percentages 4 and 10 also become '5%', and unknown text
        /// gives '2%'.
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string CovA)
        {
            if (!string.IsNullOrEmpty(Submitted) && Submitted.Contains("$"))
            {
                var otherDed = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;
                if (otherDed <= 1)
                    return "1%";
                if (otherDed <= 2)
                    return "2%";
                if (otherDed <= 3)
                    return "3%";
                return "5%";
            }
            switch (Submitted)
            {
                case "Excluded":
                    return "Excluded";
                case "1%":
                    return "1%";
                case "2%":
                    return "2%";
                case "3%":
                    return "3%";
                case "4%": case "5%": case "10%":
                    return "5%";               
                default:
                    return "2%";
            }
        }

        /// <summary>
        /// '$1,000' and '1%' pass through. '2%' and '5%' pass through only when ho.State is TX. Any
        /// other non-empty value goes through the same Coverage A ratio as wind/hail, but without a
        /// 3% step. Empty gives '2%'.
        /// </summary>
        private string GetAOPDeductible(string Submitted, string CovA)
        {
            if (!string.IsNullOrEmpty(Submitted))
            {
                if (Submitted == "$1,000")
                {
                    return "$1,000";
                }
                else if(Submitted == "1%")
                {
                    return "1%";
                }
                else if (Submitted == "2%" && ho.State == "TX")
                {
                    return "2%";
                }
                else if (Submitted == "5%" && ho.State == "TX")
                {
                    return "5%";

                }
                else
                {
                     var otherDed = Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA)) * 100;
                        if (otherDed <= 1)
                            return "1%";
                        if (otherDed <= 2)
                            return "2%";
                        return "5%";
                }
            }
            return "2%";
        }

        /// <summary>
        /// Only the two named alarm types map to options; None and anything else give None. The
        /// fire alarm mapping below also treats a smoke alarm as None.
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "Rep to Central Station":
                    return "Central Station";
                case "Local Burglar Alarm":
                    return "Local";
                case "None":
                default:
                    return "None";
            }
        }

        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "Rep to Central Station":
                    return "Central Station";
                case "Local Fire Alarm":
                    return "Local";
                case "Smoke Alarm": case "None":
                default:
                    return "None";
            }
        }

        /// <summary>
        /// Blank and 'Within 1000 Feet' give 999, and 'More than 1000 Feet' gives 1001, one value
        /// on each side of 1000. Unknown values give 999. The fire station mapping below uses 4 and
        /// 6 around 5 miles in the same way.
        /// </summary>
        private string GetFireHydrant(string Submitted)
        {
            switch (Submitted)
            {
                case "": case "Within 1000 Feet":
                    return "999";
                case "More than 1000 Feet":
                    return "1001";
                default:
                    return "999";
            }
        }

        private string GetFireStation(string Submitted)
        {
            switch (Submitted)
            {
                case "": case "Within 5 Miles":
                    return "4";
                case "More than 5 Miles":
                    return "6";
                default:
                    return "4";
            }
        }

        /// <summary>
        /// Gas and propane share the Gas option, and every oil tank location gives Oil. Blank, None
        /// and unknown values give Electric.
        /// </summary>
        private string GetPrimaryHeatSource(string Submitted)
        {
            switch (Submitted)
            {
                case "": case "None":
                    return "Electric";
                case "Gas":
                case "Propane":
                    return "Gas";
                case "Electric":
                    return "Electric";
                case "Oil tank located inside": case "Oil tank located outside above ground": case "Oil tank located outside underground":
                    return "Oil";
                default:
                    return "Electric";
            }
        }

        /// <summary>
        /// Only the first garage counts. An empty list gives None. Attached or Built in, or a type
        /// containing Detached or Carport, picks the matching option, and any other type gives
        /// Garage Attached.
        /// </summary>
        private string GetGarage(List<Garages> garages)
        {
            if (!garages.Any())
            {
                return "None";
            }

            var firstGarage = garages.First();
            if (firstGarage.Type == "Attached" || firstGarage.Type == "Built in")
            {
                return "Garage Attached";
            }

            if (firstGarage.Type.Contains("Detached"))
            {
                return "Garage Detached";
            }

            if (firstGarage.Type.Contains("Carport"))
            {
                return "Carport Attached";
            }

            return "Garage Attached";
        }

        #endregion Carrier Specific Translator
    }
}
