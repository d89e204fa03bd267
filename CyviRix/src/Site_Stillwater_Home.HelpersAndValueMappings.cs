/*
 * Turns the answers of a home insurance quote into the exact option labels, codes and Y/N flags
 * that this site's pages expect, and supplies the browser steps for reading red error text,
 * checking whether an input is enabled and leaving the site. Most mapping methods take one
 * submitted string, branch on ho.State and the form flags HO3, HO4, HO6, DP1 and DP3, and return a
 * fixed string, with a default for answers they don't list. Several write shared fields instead:
 * SetUWValues fills the underwriting Y/N fields, GetImpactResistantRoof sets hailResistive,
 * GetClaims sets the five loss counts, GetCoverageC appends to pqMessages, and CompareAOPtoWind
 * overwrites the three deductible fields. CompareAOPtoWind reads aopDeductible and
 * hurricaneDeductible, so those must hold their values before it is called. CheckForRedTextError
 * hands off to LogoutAndCloseSite in hands-free mode, and that method ends the run by setting
 * valid to false.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Stillwater_Home : WebSitePropertyCarrier, IDisposable
    {
        #region Helper Functions

        //All site specific helper functions go below, they are called from within the quote process
        private void CheckForRedTextError()
        {
            // Any exception while searching the page or reading an element is swallowed here, so a
            // page that changes under the check, or an element that goes stale, simply ends the
            // check and the quote process carries on.
            try
            {
                // The search needs the AutomateChrome XPath calls, so for any other browser type
                // the whole check is skipped and nothing is reported.
                var autoChrome = browser as AutomateChrome;
                if (autoChrome != null)
                {
                    // Every span with the exact class "redtext" is collected; a span whose class
                    // list holds more than that one name does not match this XPath.
                    var spans = autoChrome.FindElementsByXPath("//span[@class=\"redtext\"]");
                    IWebElement redText = null;

                    // Keeps the first span that is visible, has non-blank text and contains no
                    // asterisk, then stops; a span such as a "* required" marker is passed over,
                    // and if none qualifies redText stays null.
                    foreach (var redTxt in spans)
                    {
                        if (redTxt.Displayed && !string.IsNullOrWhiteSpace(redTxt.Text) && !redTxt.Text.Contains("*")) 
                        { 
                            redText = redTxt; 
                            break;
                        }
                    }


                    // The roof message is looked for on its own, apart from the red span chosen
                    // above, so it is caught even when it is not shown in a redtext span.
                    if (browser.SpanByTextExists("Our aerial imagery shows the condition of the roof is unacceptable.", "UseRegEx"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Aerial imagery shows the condition of the roof is unacceptable", LogFileName, !handsFree);
                        // The zero quote carries the same wording that was sent to infoBox, so the
                        // reason recorded matches what was shown.
                        CreateZeroQuote("Aerial imagery shows the condition of the roof is unacceptable");

                        // In hands-free mode the result is set and the session is ended straight
                        // away; otherwise the code waits in the loop until the red text is no
                        // longer displayed, which leaves the person at the browser to deal with it
                        // before the method returns.
                        if (handsFree)
                        {
                            result = "No Insurance Score";
                            LogoutAndCloseSite();
                        }
                        else
                        {
                            while (redText.Displayed)
                                CF.WaitUsingTicks(1);
                        }
                    }


                    // This test follows the roof test rather than replacing it, so one call can
                    // create two zero quotes: one for the roof wording and one for the red span's
                    // own text. The visibility and asterisk checks are repeated because the span
                    // is read again after the roof branch has run.
                    if (redText != null && redText.Displayed && !redText.Text.Contains("*"))
                    {
                        // The span's own text is both shown and passed on, so each distinct red
                        // message becomes its own zero-quote reason.
                        infoBox.Update(browser.SafehWnd(), redText.Text, LogFileName, !handsFree);
                        CreateZeroQuote(redText.Text);
                      
                        // Same split as the roof branch: hands-free runs set the result and leave
                        // the site, while attended runs wait until the message is no longer
                        // displayed.
                        if (handsFree)
                        {
                            result = "No Insurance Score";
                            LogoutAndCloseSite();
                        }
                        else
                        {
                            while (redText.Displayed)
                                CF.WaitUsingTicks(1);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only when the named input is shown and its "disabled" attribute is absent
        /// or reads back as false; any other value, a hidden input or a lookup failure gives false.
        /// </summary>
        private bool IsRadioButtonActive(string btnName)
        {
            // A missing input, a stale element or a non-Chrome browser all end in the final return
            // false rather than an exception reaching the caller.
            try
            {
                var autoChrome = browser as AutomateChrome;
                if (autoChrome != null)
                {
                    // Selenium's FindElementByXPath throws when nothing matches, so an input name
                    // that is not on the page lands in the catch and yields false; when several
                    // inputs share the name only the first is checked.
                    var redTxtElmnt = autoChrome.FindElementByXPath("//input[@name=\"" + btnName + "\"]");

                    if (redTxtElmnt.Displayed)
                    {
                        // Selenium reports a boolean attribute such as disabled as "true" when
                        // present and null when absent, so an enabled input passes the
                        // IsNullOrEmpty test.
                        string disabledFlag = redTxtElmnt.GetAttribute("disabled");
                        if (string.IsNullOrEmpty(disabledFlag) || disabledFlag.Equals("false", StringComparison.OrdinalIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Leaves the site by one of two routes, chosen by whether the image named "qs1" is on the
        /// page, and sets valid to false at the end of both. Unlike the callers' checks this method
        /// has no try block, so a failing browser call propagates to whoever called it.
        /// </summary>
        private void LogoutAndCloseSite()
        {
            // An open "Message from webpage" dialog is closed first, before any click is tried on
            // the page behind it.
            if (browser.DialogBoxExist("Message from webpage"))
            {
                infoBox.Update(browser.SafehWnd(), "Closed Dialog Box", LogFileName);
                browser.CloseDialogNoTitle();
                CF.WaitUsingTicks(1);
            }

            // With the qs1 image present the run goes to the client list and logs out; without it
            // the quote is saved by clicking "Save Quote" and then confirming with "Yes".
            if (browser.ImageByNameExists("qs1"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Client List", LogFileName);
                // "NoWait" is passed for this click, and the fixed wait that follows gives the
                // page time before the Log Out link is looked for.
                browser.ImageByNameClick("qs1", "NoWait");
                CF.WaitUsingTicks(1);

                // The dialog is only looked for when the Log Out link is not yet visible after the
                // qs1 click; if the link is already there, the dialog check is skipped.
                if (!browser.LinkByTextExists("Log Out"))
                {
                    if (browser.DialogBoxExist("Message from webpage"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Closed Dialog Box", LogFileName);
                        browser.CloseDialogNoTitle();
                        CF.WaitUsingTicks(1);
                    }
                }

                //Ensure the browser is logged out
                infoBox.Update(browser.SafehWnd(), "Logging out. . .", LogFileName);
                // The link is clicked only when it exists; ForceClose below runs either way, so
                // the browser is closed even when logging out was not possible.
                if (browser.LinkByTextExists("Log Out"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Log Out", LogFileName);
                    browser.LinkByTextClick("Log Out");
                }

                browser.ForceClose();

            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Save Quote", LogFileName);
                // The "Yes" click that follows relies on a confirmation button appearing after
                // "Save Quote"; the one-tick wait sits between the two clicks.
                browser.ButtonByValueClick("Save Quote");
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Yes", LogFileName);
                browser.ButtonByValueClick("Yes");
                CF.WaitUsingTicks(2);

                // A dialog raised by the save is closed before ForceClose, in the same way as at
                // the start of the method.
                if (browser.DialogBoxExist("Message from webpage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Closed Dialog Box", LogFileName);
                    browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(1);
                }
                browser.ForceClose();
            }

            // Reached after both routes; callers that read valid see the run as finished even
            // though no exception was raised.
            valid = false;
        }

        /// <summary>
        /// Fills each underwriting field with "Y" or "N". Answers in ho.underwriting can turn a
        /// field to "Y"; afterwards only blank fields are given a default, so a value already held
        /// in a field before the call is kept unless an answer sets it to "Y".
        /// </summary>
        private void SetUWValues()
        {
            // trampoline is assigned outright on every call, unlike the others; no underwriting
            // object, or anything other than true, gives "N".
            trampoline = ho.underwriting != null && ho.underwriting.Trampoline == true ? "Y" : "N";


            if (ho.underwriting != null)
            {
                Underwriting uw = ho.underwriting;

                if (uw.ExistingDamage) preexistingDamage = "Y";
                // Any non-blank dog breed text, or farm or exotic animals, marks an animal as
                // owned.
                if (!string.IsNullOrWhiteSpace(uw.DogBreeds) || uw.FarmAnimals || uw.ExoticAnimals) ownAnimal = "Y";
                // Either a vicious dog or a dog with a bite history counts for viciousAnimal.
                if (uw.ViciousDog || uw.DogWithBiteHistory) viciousAnimal = "Y";
                if (uw.OilStorage) oilTank = "Y";
                if (uw.RoommatesBoarders) roommates = "Y";
                if (uw.AbandonedVehicle) vehicles = "Y";
                if (uw.DomesticEmployee) domesticWorkers = "Y";
                if (uw.NearIndustrial) commercial = "Y";
                if (uw.GarageConverted) garageLivingSpace = "Y";
                if (uw.Bankruptcy) bankruptcy = "Y";
                if (uw.PropertyConverted) propertyConverted = "Y";
            }


            
            // From here on only fields still blank are filled, so every field ends as "Y" or "N"
            // (or whatever it held before) and none is left blank.
            if (string.IsNullOrWhiteSpace(preexistingDamage)) preexistingDamage = "N";
            if (string.IsNullOrWhiteSpace(ownAnimal))
            {
                // ownAnimal has a second source: when underwriting left it blank, DogLiability
                // alone can still make it "Y".
                if (ho.DogLiability) ownAnimal = "Y";
                else ownAnimal = "N";
            }
            if (string.IsNullOrWhiteSpace(viciousAnimal)) viciousAnimal = "N";
            if (string.IsNullOrWhiteSpace(oilTank))
            {
                // Only this exact heat-source wording makes oilTank "Y"; any other wording,
                // including a different case, gives "N".
                if (ho.PrimaryHeatSource == "Oil tank located outside underground") oilTank = "Y";
                else oilTank = "N";
            }
            if (string.IsNullOrWhiteSpace(roommates)) roommates = "N";
            if (string.IsNullOrWhiteSpace(vehicles)) vehicles = "N";
            if (string.IsNullOrWhiteSpace(domesticWorkers)) domesticWorkers = "N";
            if (string.IsNullOrWhiteSpace(commercial)) commercial = "N";
            if (string.IsNullOrWhiteSpace(garageLivingSpace)) garageLivingSpace = "N";
            if (string.IsNullOrWhiteSpace(bankruptcy)) bankruptcy = "N";
            if (string.IsNullOrWhiteSpace(propertyConverted)) propertyConverted = "N";
        }

        /// <summary>
        /// Builds the site's form code from the form, structure and occupancy answers; any
        /// combination not listed below falls through to "Risk prohibited".
        /// </summary>
        private string GetFormType(string form, string structure, string occupancy)
        {
            switch (ho.State)
            {
                case "FL":
                    break;
                case "MA":
                    break;
                case "TX":
                    break;
            }

            switch (form)
            {
                case "HO-3: Home Owners Policy":
                    // A single family HO-3 gives "1" when Primary and "2" for any other occupancy
                    // except Rental; a Rental single family breaks out of the switch and so
                    // returns "Risk prohibited".
                    if (structure == "Single Family") //Dwelling
                    {
                        if (occupancy == "Primary") //Primary
                            return "1";
                        else if (occupancy != "Rental")
                            return "2";
                        
                    }
                    else if (structure.Contains("Townhouse") && occupancy == "Primary")
                    {
                        // Townhouse, rowhouse and duplex codes are matched with Contains, so End
                        // Unit and Center Unit share one code, and only a Primary occupancy gets a
                        // code; other occupancies for these structures give "Risk prohibited".
                        return "24";
                    }
                    else if (structure.Contains("Rowhouse") && occupancy == "Primary")
                    {
                        return "29";
                    }
                    else if (structure.Contains("Duplex") && occupancy == "Primary")
                    {
                        return "31";
                    }
                    break;
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    // HO-4 is chosen by structure alone and ignores occupancy; the rowhouse labels
                    // carry no space before the bracket, the same spelling GetStructureType and
                    // GetShareWalls match.
                    switch (structure)
                    {
                        case "Single Family":
                            return "32";
                        case "Townhouse (End Unit)":
                        case "Townhouse (Center Unit)":
                            return "26";
                        case "Rowhouse(End Unit)":
                        case "Rowhouse(Center Unit)":
                            return "30";
                        case "Duplex":
                            return "54";
                        case "Triplex":
                            return "55";
                        case "Quadplex":
                            return "56";
                        case "Condo":
                            return "23";
                        case "Apartment":
                            return "6";
                    }
                    break;
                case "HO-6: Condo Owners Policy":
                    // HO-6 only covers condos and townhouses; a Vacant occupancy, or any other
                    // structure, ends in "Risk prohibited". For example a Seasonal townhouse gives
                    // "28".
                    if (structure == "Condo")
                    {
                        if (occupancy == "Primary")
                            return "3";
                        else if (occupancy == "Rental")
                            return "4";
                        else if (occupancy == "Secondary" || occupancy == "Seasonal")
                            return "5";
                    }
                    else if (structure.Contains("Townhouse"))
                    {
                        if (occupancy == "Primary")
                            return "25";
                        else if (occupancy == "Rental")
                            return "27";
                        else if (occupancy == "Secondary" || occupancy == "Seasonal")
                            return "28";
                    }
                    break;
                case "DP-1: Dwelling Fire (Basic)":
                    // The dwelling fire forms ignore structure entirely: only Rental changes the
                    // code, so DP-1 with "Seasonal" gives "13" and DP-3 with "Rental" gives "18".
                    if (occupancy == "Rental")
                        return "14";
                    return "13";

                case "DP-3 Dwelling Fire/Renters":
                    if (occupancy == "Rental")
                        return "18";
                    return "17";
            }

            // Reached by unlisted forms, such as the mobile home forms, and by the combinations
            // above that break out of the switch.
            return "Risk prohibited";
        }

        /// <summary>
        /// Maps the form answer to the site's policy type; an unlisted form defaults to
        /// "Homeowners", while the MHO form gives an empty string.
        /// </summary>
        private string GetPolicyType(string Submitted)
        {
            switch (ho.State)
            {
                case "FL":
                    break;
                case "MA":
                    break;
                case "TX":
                    break;
            }

            switch (Submitted)
            {
                case "HO-3: Home Owners Policy":
                    return "Homeowners";
                case "HO-4: Renters Policy. (Renting property and just insuring contents.)":
                    return "Renters";
                case "HO-6: Condo Owners Policy":
                    return "Condo";
                case "DP-1: Dwelling Fire (Basic)":
                case "DP-3 Dwelling Fire/Renters":
                    // Either dwelling fire form becomes "Renters" when ho.UsageType is "Rental" or
                    // the HO4 flag is set; otherwise it stays "Dwelling Fire".
                    if (ho.UsageType == "Rental" || HO4) return "Renters";
                    return "Dwelling Fire";
                case "MHO: Mobile Home Owners Policy":
                    return "";
                case "MDP: Mobile Home Dwelling Fire/Renters":
                    return "Mobile Home";
                default:
                    return "Homeowners";
            }

        }

        /// <summary>
        /// Only FL, TX, MA and SC have deductible lists; every other state returns here and leaves
        /// the three deductible fields as they were. For the listed states the current
        /// aopDeductible and hurricaneDeductible are read, so they must already be set, and the
        /// result overwrites them and windHailDeductible.
        /// </summary>
        private void CompareAOPtoWind(string coverage)
        {
            // Each list mixes small numbers with dollar amounts, such as TX's 1 to 5 beside 500 to
            // 5000; the formatting after the call tells them apart by the length of the string
            // returned.
            List<double> countyHurrDed = new List<double>();
            List<double> aopDeds = new List<double>();

            switch (ho.State)
            {
                case "FL":
                    // FL's hurricane list pairs the small values 2, 5 and 10 with a single dollar
                    // value of 500.
                    countyHurrDed.AddRange(new List<double>() { 2, 5, 10, 500 });
                    aopDeds.AddRange(new List<double>() { 500, 1000, 2500, 5000, 7500, 10000 });
                    break;
                case "TX":
                    countyHurrDed.AddRange(new List<double>() { 1, 2, 3, 4, 5 });
                    aopDeds.AddRange(new List<double>() { 1, 2, 3, 4, 5, 500, 1000, 3000, 4000, 5000 });
                    break;
                case "MA":
                    countyHurrDed.AddRange(new List<double>() { 2, 5 });
                    aopDeds.AddRange(new List<double>() { 1, 2, 3, 500, 1000, 2000, 3000, 4000, 5000, 10000 });
                    break;
                case "SC":
                    countyHurrDed.AddRange(new List<double>() { 1, 2, 5, 10, 15, 2500, 5000, 7500, 10000 });
                    aopDeds.AddRange(new List<double>() { 500, 1000, 2000, 2500, 3000, 4000, 5000, 7500, 10000 });
                    break;
                default:
                    return;
            }

            //Get AOP and Wind Hail Deductible
            Tuple<string, string> aopWind = CF.GetBestAOPWindCombo(aopDeds.ToArray(), countyHurrDed.ToArray(),
                coverage, aopDeductible, hurricaneDeductible);


            aopDeductible = aopWind.Item1;
            // A one-character result is treated as a percent. For example "2" becomes "2 %", while
            // "500" stays as it is. A wind result of two characters, such as "10", is a percent too.
            if (aopDeductible.Length == 1) aopDeductible += " %";
            // The hurricane value allows two characters before it counts as a percent, because its
            // lists reach 10 and 15, while the AOP test allows only one.
            hurricaneDeductible = aopWind.Item2;
            if (hurricaneDeductible.Length <= 2) hurricaneDeductible += " %";

            // Wind/hail takes the same Item2 as the hurricane deductible and differs only in
            // formatting: in FL, Item2 "2" gives a hurricaneDeductible of "2 %" and a
            // windHailDeductible of "2%", while "5" gives "5 %" for both.
            windHailDeductible = aopWind.Item2;
            if (windHailDeductible.Length <= 2)
            {
                // Outside MA, a 1 or 2 percent wind/hail value is written without the space
                // ("2%"). Any other percent gets " %", matching the site's option labels.
                if ((windHailDeductible == "1" || windHailDeductible == "2") && ho.State != "MA") 
                    windHailDeductible += "%";
                else
                    windHailDeductible += " %";
            }
        }

        /// <summary>
        /// Turns the Coverage B percent into a small index from 0 to 5. With "Custom", the percent
        /// is first derived from covA and ho.CoverageB; any percent not listed, such as "25%",
        /// gives 1, the same as "2%", and "10%" gives 3.
        /// </summary>
        private int GetCoverageBByIndex(string covA)
        {
            string coverageBPercentage;

            if (ho.CoverageBPercent == "Custom")
                coverageBPercentage = CF.GetCoverageBPercent(covA, ho.CoverageB);
            else
                coverageBPercentage = ho.CoverageBPercent;

            switch (coverageBPercentage)
            {
                // Excluded and 1% share index 0, so the two answers can't be told apart
                // afterwards.
                case "0% - Excluded":
                case "1%":
                    return 0;
                case "2%":
                    return 1;
                case "5%":
                    return 2;
                case "10%":
                    return 3;
                case "15%":
                    return 4;
                case "20%":
                    return 5;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Turns the Coverage C percent into an index: FL splits it into three bands and other
        /// states into two. For example "40%" gives 1 in FL but 0 in TX, and "70%" gives 2 in FL
        /// and 1 elsewhere.
        /// </summary>
        private int GetCoverageCByIndex(string covA)
        {
            string coverageCPercentage;

            // With "Custom" the percent comes from covA and ho.CoverageC; otherwise the stored
            // percent string is used as it is.
            if (ho.CoverageCPercent == "Custom")
                coverageCPercentage = CF.GetCoverageCPercent(covA, ho.CoverageC);
            else
                coverageCPercentage = ho.CoverageCPercent;

            switch (ho.State)
            {
                case "FL":
                    switch (coverageCPercentage)
                    {
                        case "0% - Excluded":
                        case "20%":
                        case "25%":
                            return 0;

                        case "30%":
                        case "35%":
                        case "40%":
                        case "45%":
                        case "50%":
                            return 1;

                        case "55%":
                        case "60%":
                        case "65%":
                        case "70%":
                        case "75%":
                            return 2;
                    }
                    // An FL percent outside the listed ones, such as "80%", gives the middle index
                    // 1.
                    return 1;

                case "TX":
                case "SC":
                case "MA":
                default:
                    switch (coverageCPercentage)
                    {
                        case "0% - Excluded":
                        case "20%":
                        case "25%":
                        case "30%":
                        case "35%":
                        case "40%":
                        case "45%":
                        case "50%":
                            return 0;

                        case "55%":
                        case "60%":
                        case "65%":
                        case "70%":
                        case "75%":
                            return 1;
                    }
                    // Outside FL an unlisted percent breaks out here and ends with the final
                    // return 0.
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Turns the Coverage D percent into an index; both state branches use the same table, so
        /// up to 20% gives 0, "25%" or "30%" gives 1, and anything else gives 0.
        /// </summary>
        private int GetCoverageDByIndex(string covA)
        {
            string coverageDPercent;

            // With "Custom" the percent comes from covA and ho.CoverageD.
            if (ho.CoverageDPercent == "Custom")
                coverageDPercent = CF.GetCoverageDPercent(covA, ho.CoverageD);
            else
                coverageDPercent = ho.CoverageDPercent;

            switch (ho.State)
            {
                case "TX":
                case "FL":
                case "SC":
                case "MA":
                    switch (coverageDPercent)
                    {
                        case "0% - Excluded":
                        case "10%":
                        case "20%":
                            return 0;

                        case "25%":
                        case "30%":
                            return 1;
                    }
                    break;

                default:
                    switch (coverageDPercent)
                    {
                        case "0% - Excluded":
                        case "10%":
                        case "20%":
                            return 0;

                        case "25%":
                        case "30%":
                            return 1;
                    }
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Maps the loss assessment amount to the site's value. TX and SC raise small amounts to a
        /// floor of "1000" and group $2,000 to $5,000 as "5000"; other states send "" up to $1,000
        /// and "5000" for everything above.
        /// </summary>
        private string GetLossAssessment(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                case "SC":
                    switch (Submitted)
                    {
                        // A blank answer is treated like "$0" here, so TX gives "1000" even when
                        // nothing was entered.
                        case "":
                        case "$0":
                        case "$1,000":
                            return "1000";
                        case "$2,000":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                            return "5000";
                        case "$10,000":
                            return "10000";
                        case "$15,000":
                            return "15000";
                        case "$20,000":
                            return "20000";
                        case "$25,000":
                            return "25000";
                    }
                    break;

                case "MA":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "":
                        case "$0":
                        case "$1,000":
                            // Outside TX and SC, small amounts and blanks give an empty string,
                            // and so does any unlisted amount through the final return.
                            return "";
                        case "$2,000":
                        case "$3,000":
                        case "$4,000":
                        case "$5,000":
                        case "$10,000":
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                            return "5000";

                    }
                    break;
            }

            return "";
        }

        /// <summary>
        /// Business forms (Corporation, Entity, INC, LLC) give "Y", and individuals, estates and
        /// trusts give "N"; any other answer gives an empty string rather than a default.
        /// </summary>
        private string GetEntityType(string Submitted)
        {
            switch (Submitted)
            {
                case "Individual":
                    return "N";
                case "Corporation":
                    return "Y";
                case "Entity":
                    return "Y";
                case "Estate":
                    return "N";
                case "INC":
                    return "Y";
                case "LLC":
                    return "Y";
                case "Trust":
                    return "N";
            }
            return "";
        }

        /// <summary>
        /// Maps the foundation answer to the site's label; an unknown or blank answer gives "Slab".
        /// </summary>
        private string GetFoundation(string Submitted)
        {
            switch (Submitted)
            {
                case "Slab":
                    return "Slab";
                case "Open Foundation":
                    return "Other";
                // The three crawl space percentages collapse into one label, so the percent is not
                // passed on.
                case "Crawl Space (25%)":
                case "Crawl Space (50%)":
                case "Crawl Space (100%)":
                    return "Crawl Space";
                // Elevated piers are sent as "Suspended", and an open foundation as "Other".
                case "Piers (elevated)":
                    return "Suspended";
                case "Basement":
                    return "Basement";

            }
            return "Slab";
        }

        /// <summary>
        /// Passes the finished percent through unchanged for the listed values; a blank gives "0%",
        /// while any unlisted value falls to the default and gives "100%".
        /// </summary>
        private string GetBasementPercentFinished(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                    break;
                case "MA":
                    break;
                case "FL":
                    break;
            }

            switch (Submitted)
            {
                case "":
                case "0%":
                    return "0%";
                case "25%":
                    return "25%";
                case "50%":
                    return "50%";
                case "75%":
                    return "75%";
                case "100%":
                    return "100%";
                default:
                    return "100%";
            }
        }

        /// <summary>
        /// Returns the total number of bathrooms, counting each half bath as a whole one; for
        /// example "2" and "1" give "3".
        /// </summary>
        private string GetBathrooms(string fullBath, string halfBath)
        {
            switch (ho.State)
            {
                case "TX":
                    break;
                case "MA":
                    break;
                case "FL":
                    break;
            }

            // A blank, null or non-numeric count in either argument makes Int32.Parse throw, and
            // the catch sends the code to the final "1"; for example "2" and "" give "1", not "2".
            try
            {
                var fBath = Int32.Parse(fullBath);
                var hBath = Int32.Parse(halfBath);

                var fullBathroom = fBath + hBath;

                //Only go to 9 for DP1/DP3
                if ((DP3 || DP1) && fullBathroom > 9) fullBathroom = 9;

                // Outside DP1 and DP3 there is no upper limit, so "8" and "4" give "12".
                return fullBathroom.ToString();
            }
            catch
            {
            }

            return "1";
        }

        /// <summary>
        /// Rewrites the kitchen grade into the site's spelling, such as "Semi Custom" to
        /// "Semi-Custom"; an unknown grade gives "Builder's Grade".
        /// </summary>
        private string GetKitchenGrade(string Submitted)
        {
            switch (Submitted)
            {
                case "Basic":
                    return "Basic";
                case "Builders Grade":
                    return "Builder's Grade";
                case "Semi Custom":
                    return "Semi-Custom";
                case "Custom":
                    return "Custom";
                case "Designer":
                    return "Designer";
            }

            return "Builder's Grade";
        }

        /// <summary>
        /// A count from 1 to 6 means an appliance is present; it is sent as the primary heat source
        /// only when centralAir is exactly "No", and as supplemental otherwise.
        /// </summary>
        private string GetWoodStove(string Submitted, string centralAir)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                    return "No Solid Fuel Burning Appliance Exists";
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                    if (centralAir == "No") return "Yes, Primary Source of Heat";
                    return "Yes, Supplemental Source of Heat";
            }

            // Counts above 6, or any other text, are reported as no appliance; for example "7"
            // gives "No Solid Fuel Burning Appliance Exists".
            return "No Solid Fuel Burning Appliance Exists";
        }

        /// <summary>
        /// Only HO6 and HO4 forms are kept within limits; every other form returns the submitted
        /// string unchanged.
        /// </summary>
        private string GetCoverageC(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                    break;
                case "MA":
                    break;
                case "FL":
                    break;
            }


            if (HO6 || HO4)
            {
                // HO6 is checked first, so when both flags are set the 300000 limit applies.
                var maxAmt = HO6 ? 300000 : 100000;
                var coverageA = CF.ConvertStringToDouble(Submitted);

                // FL has no 10000 minimum, so a low FL amount is passed through; elsewhere, for
                // example "8000" becomes "10000" and a message is added to pqMessages.
                if (coverageA < 10000 && ho.State != "FL")
                {
                    pqMessages += "\nCoverage C increased to the minimum of 10k.\n";
                    return "10000";
                }
                else if (coverageA > maxAmt)
                {
                    // For example an HO4 amount of "150000" is sent as "100000", with a note in
                    // pqMessages naming the limit.
                    pqMessages += "\nCoverage C decreased to the maximum of " + maxAmt + ".\n";
                    return maxAmt.ToString();
                }
                // An amount inside the limits is returned in its original form, while an adjusted
                // one comes back as plain digits, so callers can see both forms.
                return Submitted;
            }
            else
            {
                return Submitted;
            }
        }

        /// <summary>
        /// Maps the Coverage F amount to the site's value; $2,500 through $10,000 all become
        /// "5000", and an unknown answer gives "1000".
        /// </summary>
        private string GetCoverageF(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                    break;
                case "MA":
                    break;
                case "SC":
                    break;
                case "FL":
                    break;
            }


            switch (Submitted)
            {
                case "$0":
                case "0":
                    // A zero amount only means no coverage on DP3; every other form is raised to
                    // "1000".
                    if (DP3) return "NO COVERAGE";
                    return "1000";
                case "$1,000":
                    return "1000";
                case "$2,000":
                    return "2000";
                case "$2,500":
                case "$3,000":
                case "$4,000":
                case "$5,000":
                case "$10,000":
                    return "5000";
            }

            return "1000";
        }

        /// <summary>
        /// SC always returns a Dwelling Limit label and uses 10% for unknown answers; other states
        /// send "" for 10% or unknown answers and a label only for 25% or 50%.
        /// </summary>
        private string GetAdditionalLawAndOrd(string Submitted)
        {
            switch (ho.State)
            {
                case "SC":
                    switch (Submitted)
                    {
                        case "10%": return "10% of Dwelling Limit";
                        case "25%": return "25% of Dwelling Limit";
                        case "50%": return "50% of Dwelling Limit";
                        default: return "10% of Dwelling Limit";
                    }

                case "TX":
                case "MA":
                case "FL":
                default:
                    switch (Submitted)
                    {
                        case "10%": return "";
                        case "25%": return "25% of Dwelling Limit";
                        case "50%": return "50% of Dwelling Limit";
                        default: return "";
                    }
            }

        }

        /// <summary>
        /// Maps the Coverage E amount to the nearest site value; $200,000 is raised to "300000" and
        /// $1,000,000 is lowered to "500000", while unknown answers give "100000".
        /// </summary>
        private string GetCoverageE(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                    break;
                case "MA":
                    break;
                case "SC":
                    break;
                case "FL":
                    break;
            }

            switch (Submitted)
            {
                case "$0":
                case "0":
                    // As with Coverage F, a zero amount only means no coverage on DP3; other forms
                    // get "100000".
                    if (DP3) return "NO COVERAGE";
                    return "100000";
                case "$100,000":
                    return "100000";
                case "$200,000":
                case "$300,000":
                    return "300000";
                case "$400,000":
                case "$500,000":
                case "$1,000,000":
                    return "500000";
            }

            return "100000";
        }

        /// <summary>
        /// Maps the all-other-perils deductible per state. Percent results are spelled with a
        /// space, such as "1 %", the same form CompareAOPtoWind produces; any answer not handled in
        /// the state's list ends in "1000".
        /// </summary>
        private string GetAOPDeductible(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                    switch (Submitted)
                    {
                        // In TX only HO3 keeps a percent; other forms asked for 1%, 2% or 5% are
                        // sent as "500".
                        case "1%":
                            if (HO3) return "1 %";
                            return "500";
                        case "2%":
                            if (HO3) return "2 %";
                            return "500";
                        case "5%":
                            if (HO3) return "5 %";
                            return "500";
                        case "$500":
                            return "500";
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                            // TX HO3 sends $2,500 as "3000", while other TX forms keep "2500".
                            if (HO3) return "3000";
                            return "2500";
                        case "$5,000":
                            return "5000";
                    }
                    break;

                case "MA":
                    switch (Submitted)
                    {
                        case "1%":
                        case "$500":
                            return "500";
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                            // MA sends $2,500 as "2000", and $5,000 stays "5000" only on HO3;
                            // other MA forms are capped at "2000".
                            return "2000";
                        case "$5,000": 
                            if (HO3) return "5000";
                            return "2000";
                    }
                    break;

                case "SC":
                    switch (Submitted)
                    {
                        // SC has no percent cases, so an answer such as "1%" falls through to the
                        // final "1000".
                        case "$500":
                            return "500";
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                            return "2500";
                        case "$5,000":
                            return "5000";
                    }
                    break;

                case "FL":
                default:
                    switch (Submitted)
                    {
                        // In FL and other states a 1% answer is sent as the $500 value.
                        case "1%":
                        case "$500":
                            return "500";
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                            return "2500";
                        case "$5,000":
                            return "5000";
                    }
                    break;
            }

            return "1000";
        }

        /// <summary>
        /// Maps the hurricane deductible. HO3 picks a fixed percent or "500"; other forms turn a
        /// percent into a dollar amount based on the coverageC field and round it up to the next
        /// step of 500, 1000, 2500 or 5000.
        /// </summary>
        private string GetHurricaneDeductible(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                    break;
                case "MA":
                    break;
                case "FL":
                    break;
            }

            if (HO3)
            {
                switch (Submitted)
                {
                    // For HO3 an "Excluded" answer is sent as the largest percent, "10 %", and an
                    // unknown answer as "2 %".
                    case "Excluded":
                        return "10 %";
                    case "$500":
                    case "$1,000":
                        return "500";
                    case "1%":
                    case "2%":
                        return "2 %";
                    case "3%":
                    case "5%":
                        return "5 %";
                    case "10%":
                        return "10 %";
                    default:
                        return "2 %";
                }
            }
            else
            {
                //HO4, HO6, DP1, DP3
                if (Submitted.Contains("%"))
                {
                    // The percent is multiplied by the coverageC amount and divided by 100; for
                    // example, if the two values come out as 2 and 60000, amt is 2 * 60000 / 100 =
                    // 1200, which gives "2500".
                    var amt = CF.ConvertStringToInteger(CF.GetNumbersOnly(Submitted)) * CF.ConvertStringToInteger(CF.GetNumbersOnly(coverageC)) / 100;

                    if (amt <= 500) return "500";
                    else if (amt <= 1000) return "1000";
                    else if (amt <= 2500) return "2500";
                    else return "5000";
                }
                else
                {
                    switch (Submitted)
                    {
                        // A non-HO3 "Excluded" answer is sent as the largest dollar step, "5000",
                        // and an unknown dollar answer as "1000".
                        case "Excluded":
                            return "5000";
                        case "$500":
                            return "500";
                        case "$1,000":
                            return "1000";
                        case "$2,500":
                            return "2500";
                        case "$5,000":
                            return "5000";
                        default:
                            return "1000";
                    }
                }
            }


        }

        /// <summary>
        /// Maps the wind/hail deductible per state. An answer holding "$" is a dollar amount and is
        /// turned into a percent of CovA before it is matched to a step; other answers are matched
        /// as labels. Formats differ by state: MA uses "2 %" and "5 %", while TX, FL and SC write 1
        /// and 2 without a space.
        /// </summary>
        private string GetWindHailDeductible(string Submitted, string CovA)
        {

            switch (ho.State)
            {
                case "MA":

                    // Despite its name, this flag is true for a dollar answer; a blank or null
                    // answer is false and goes to the label switch, where it reaches the default.
                    bool hasPercentWind;
                    if (string.IsNullOrWhiteSpace(Submitted)) hasPercentWind = false;
                    else hasPercentWind = Submitted.Contains("$");

                    //actual windHailDed comparison
                    if (hasPercentWind)
                    {
                        // The dollar amount is divided by CovA and scaled by 100; for example, if
                        // the two values come out as 3000 and 200000, the result is 1.5, which MA
                        // sends as "2 %".
                        var dedPercent = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) /
                                          Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;

                        if (dedPercent <= 2.0) return "2 %";
                        return "5 %";
                    }
                    else
                    {
                        switch (Submitted)
                        {
                            // MA sends "Excluded" as an empty string, while SC and the other
                            // states send "N/A".
                            case "Excluded":
                                return "";
                            case "1%":
                            case "2%":
                            case "3%":
                            case "4%":
                                return "2 %";
                            case "5%":
                            case "10%":
                                return "5 %";
                            default:
                                return "2 %";

                        }
                    }

                case "SC":
                    bool hasPercentHail;
                    if (string.IsNullOrWhiteSpace(Submitted)) hasPercentHail = false;
                    else hasPercentHail = Submitted.Contains("$");

                    //actual windHailDed comparison
                    if (hasPercentHail)
                    {
                        // For example, if a $ answer works out to 6 percent, SC gives "7.5 %";
                        // anything above 10 percent gives "15 %".
                        var dedPercent = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) /
                                          Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;

                        if (dedPercent <= 1) return "1%";
                        if (dedPercent <= 2) return "2%";
                        if (dedPercent <= 5) return "5 %";
                        if (dedPercent <= 7.5) return "7.5 %";
                        if (dedPercent <= 10) return "10 %";
                        return "15 %";
                    }
                    else
                    {
                        // SC percent labels: 3% and 4% are lowered to "2%", and an unknown or
                        // blank answer gives "2%".
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "N/A";
                            case "1%":
                                return "1%";
                            case "2%":
                            case "3%":
                            case "4%":
                                return "2%";
                            case "5%":
                                return "5 %";
                            case "10%":
                                return "10 %";
                            default:
                                return "2%";
                        }
                    }

                case "TX":
                case "FL":
                default:
                    bool hasPercent;
                    if (string.IsNullOrWhiteSpace(Submitted)) hasPercent = false;
                    else hasPercent = Submitted.Contains("$");
                    
                    //actual windHailDed comparison
                    if (hasPercent)
                    {
                        // TX, FL and other states have finer steps, with 1.5 and 2.5 percent; for
                        // example 2.2 percent gives "2.5%", and anything above 4 gives "5 %".
                        var dedPercent = (Convert.ToDouble(CF.GetNumbersOnly(Submitted)) / Convert.ToDouble(CF.GetNumbersOnly(CovA))) * 100;
                        if (dedPercent <= 1) return "1%";
                        else if (dedPercent <= 1.5) return "1.5%";
                        else if (dedPercent <= 2) return "2%";
                        else if (dedPercent <= 2.5) return "2.5%";
                        else if (dedPercent <= 3) return "3 %";
                        else if (dedPercent <= 4) return "4 %";
                        else return "5 %";
                    }
                    else
                    {
                        // A 10% label is capped at "5 %", and any unlisted or blank answer ends in
                        // the "2%" after the switch.
                        switch (Submitted)
                        {
                            case "Excluded":
                                return "N/A";
                            case "1%":
                                return "1%";
                            case "2%":
                                return "2%";
                            case "3%":
                                return "3 %";
                            case "4%":
                                return "4 %";
                            case "5%":
                                return "5 %";
                            case "10%":
                                return "5 %";
                        }
                        return "2%";
                    }


            }


        }

        /// <summary>
        /// Maps the water backup amount per state; the value "NO COVERAGE" comes back for unlisted
        /// answers in MA, SC and TX, and for a blank answer in FL and other states.
        /// </summary>
        private string GetWaterBackup(string Submitted)
        {
            switch (ho.State)
            {
                // MA and SC have two steps: a blank or up to $5,000 gives "5000", and $10,000 to
                // $50,000 gives "10000".
                case "MA":
                case "SC":
                    switch (Submitted)
                    {
                        case "":
                        case "$2,000":
                        case "$5,000":
                            return "5000";
                        case "$10,000":
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                        case "$30,000":
                        case "$50,000":
                            return "10000";
                    }
                    return "NO COVERAGE";

                case "TX":
                    // Any TX form whose ho.FormType contains "HO-6" gets "5000" whatever amount
                    // was asked for.
                    if (ho.FormType.Contains("HO-6")) return "5000";
                    switch (Submitted)
                    {
                        case "":
                        case "$2,000":
                        case "$5,000":
                            return "5000";
                        case "$10,000":
                            return "10000";
                        case "$15,000":
                            return "15000";
                        case "$20,000":
                            return "20000";
                        case "$25,000":
                        case "$30,000":
                            return "30000";
                        // TX has no 50000 step, so $50,000 is lowered to "40000".
                        case "$50,000":
                            return "40000";
                    }
                    return "NO COVERAGE";

                case "FL":
                default:
                    // FL and other states only offer one amount: every listed or unlisted
                    // non-blank answer gives "5000".
                    switch (Submitted)
                    {
                        case "":
                            return "NO COVERAGE";
                        case "$2,000":
                        case "$5,000":
                        case "$10,000":
                        case "$15,000":
                        case "$20,000":
                        case "$25,000":
                        case "$30,000":
                        case "$50,000":
                            return "5000";
                    }
                    return "5000";
            }
        }

        /// <summary>
        /// Besides returning the roof certificate label, sets the hailResistive field: "Y" for
        /// classes 1 to 4 and "N" for "0" or any other answer.
        /// </summary>
        private string GetImpactResistantRoof(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                    break;
            }

            switch (Submitted)
            {
                case "0": hailResistive = "N"; return "No Certificate of Installation";
                case "1": hailResistive = "Y"; return "Class 1 UL approved";
                case "2": hailResistive = "Y"; return "Class 2 UL approved";
                case "3": hailResistive = "Y"; return "Class 3 UL approved";
                case "4": hailResistive = "Y"; return "Class 4 UL approved";
                default: hailResistive = "N"; return "No Certificate of Installation";
            }
        }

        /// <summary>
        /// Maps the sprinkler answer to the site's label; any answer other than Partial or Full is
        /// sent as "No Sprinklers".
        /// </summary>
        private string GetSprinklers(string Submitted)
        {
            switch (ho.State)
            {
                case "TX":
                    break;
            }

            switch (Submitted)
            {
                case "None": return "No Sprinklers";
                case "Partial": return "Partial Sprinklers With Certificate";
                case "Full": return "Full Sprinklers With Certificate";
                default: return "No Sprinklers";
            }
        }

        /// <summary>
        /// Only an alarm reported to a central station gives "Y"; a local alarm, a blank or an
        /// unknown answer gives "N".
        /// </summary>
        private string GetBurglarAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "":
                case "None":
                case "Local Burglar Alarm":
                    return "N";
                case "Rep to Central Station":
                    return "Y";
                default:
                    return "N";
            }
        }

        /// <summary>
        /// Gives "Y" when the home is occupied fewer than six months, either as a count from 0 to 5
        /// or as "0 - 3 months"; six or more months, or any unknown answer, gives "N".
        /// </summary>
        private string GetMonthsOccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                    return "Y";
                case "6":
                case "7":
                case "8":
                case "9":
                case "10":
                case "11":
                case "12":
                    return "N";
                case "9 months or more": return "N";
                case "4 - 8 months": return "N";
                case "0 - 3 months": return "Y";
                default: return "N";
            }
        }

        /// <summary>
        /// Takes the same occupied-month answers as GetMonthsOccupied and turns them into an
        /// unoccupied band, so fewer months occupied gives a longer band; for example "7" gives
        /// "Between 3 and 6 months" and an unknown answer gives "Less than 3 months".
        /// </summary>
        private string GetMonthsUnoccupied(string Submitted)
        {
            switch (Submitted)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                    return "More than 6 months up to 12 months";
                case "6":
                case "7":
                case "8":
                    return "Between 3 and 6 months";
                case "9":
                case "10":
                case "11":
                case "12":
                    return "Less than 3 months";
                case "9 months or more": return "Less than 3 months";
                case "4 - 8 months": return "Between 3 and 6 months";
                case "0 - 3 months": return "More than 6 months up to 12 months";
                default: return "Less than 3 months";
            }
        }

        /// <summary>
        /// Maps the structure answer to the site's type; "Quadplex" is sent as "Fourplex", condos
        /// and apartments both become "Condominium", and an unknown answer gives "Single Family".
        /// </summary>
        private string GetStructureType(string Submitted)
        {
            switch (Submitted)
            {
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                    return "Townhouse";
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                    return "Rowhouse";
                case "Duplex":
                    return "Duplex";
                case "Triplex":
                    return "Triplex";
                case "Quadplex":
                    return "Fourplex";
                case "Condo":
                case "Apartment":
                    return "Condominium";
                case "Single Family":
                default:
                    return "Single Family";
            }
        }

        /// <summary>
        /// "Yes" for every structure that is joined to another unit; a single family home or an
        /// unknown answer gives "No".
        /// </summary>
        private string GetShareWalls(string Submitted)
        {
            switch (Submitted)
            {
                case "Townhouse (End Unit)":
                case "Townhouse (Center Unit)":
                case "Rowhouse(End Unit)":
                case "Rowhouse(Center Unit)":
                case "Duplex":
                case "Triplex":
                case "Quadplex":
                case "Condo":
                case "Apartment":
                    return "Yes";
                default:
                    return "No";
            }
        }

        /// <summary>
        /// Upper-cases the known occupancy answers; an unknown answer gives "PRIMARY".
        /// </summary>
        private string GetUsageType(string Submitted)
        {
            switch (Submitted)
            {
                case "Secondary":
                    return "SECONDARY";
                case "Seasonal":
                    return "SEASONAL";
                case "Rental":
                    return "RENTAL";
                case "Vacant":
                    return "VACANT";
                case "Primary":
                default:
                    return "PRIMARY";
            }
        }

        /// <summary>
        /// Passes the listed statuses through unchanged; any other answer, such as "Domestic
        /// Partner", gives "Single".
        /// </summary>
        private string GetMaritalStatus(string Submitted)
        {
            switch (Submitted)
            {
                case "Married":
                    return "Married";
                case "Widowed":
                    return "Widowed";
                case "Divorced":
                    return "Divorced";
                case "Separated":
                    return "Separated";
                case "Single":
                default:
                    return "Single";
            }
        }

        /// <summary>
        /// The count of fireplaces as digits; "None", blank or anything unreadable gives "0".
        /// </summary>
        private string GetFireplaces(string Submitted)
        {
            string count = CF.GetNumbersOnly(Submitted);
            return string.IsNullOrWhiteSpace(count) ? "0" : count;
        }

        /// <summary>
        /// Groups the construction answers into three site types; "Superior" counts as masonry,
        /// veneers stay separate, and an unknown answer gives "Frame".
        /// </summary>
        private string GetConstructionType(string Submitted)
        {
            switch (Submitted)
            {
                case "Masonry":
                case "Brick":
                case "Stone":
                case "Concrete Block":
                case "Superior":
                    return "Masonry";
                case "Masonry Veneer":
                case "Brick Veneer":
                case "Stone Veneer":
                    return "Masonry Veneer";
                case "Frame":
                case "Wood":
                case "Vinyl":
                case "Aluminum":
                case "Stucco":
                default:
                    return "Frame";
            }
        }

        /// <summary>
        /// Whole stories as the list shows them; half stories are rounded down and split levels
        /// count by their levels. An unknown answer gives "1".
        /// </summary>
        private string GetStories(string Submitted)
        {
            switch (Submitted)
            {
                case "1":
                case "1.5":
                    return "1";
                case "2":
                case "2.5":
                case "Bi-Level":
                    return "2";
                case "3":
                case "Tri-Level":
                    return "3";
                case "4":
                    return "4";
                default:
                    return "1";
            }
        }

        /// <summary>
        /// Only "Hip" and "Flat" are passed on; every other roof shape is sent as "Gable".
        /// </summary>
        private string GetRoofShape(string Submitted)
        {
            switch (Submitted)
            {
                case "Hip":
                    return "Hip";
                case "Flat":
                    return "Flat";
                case "Gable":
                default:
                    return "Gable";
            }
        }

        /// <summary>
        /// Tests run in this order and the first match wins, so "Metal Tile" gives "Tile" and "Wood
        /// over Tar" gives "Wood Shake". Contains is case-sensitive, so "metal" in lower case ends
        /// in "Asphalt Shingle".
        /// </summary>
        private string GetRoofMaterial(string Submitted)
        {
            if (string.IsNullOrWhiteSpace(Submitted)) return "Asphalt Shingle";
            if (Submitted.Contains("Tile")) return "Tile";
            if (Submitted.Contains("Slate")) return "Slate";
            if (Submitted.Contains("Metal") || Submitted.Contains("Tin") || Submitted.Contains("Aluminum") || Submitted.Contains("Copper")) return "Metal";
            if (Submitted.Contains("Wood") || Submitted.Contains("Shake")) return "Wood Shake";
            if (Submitted.Contains("Tar") || Submitted.Contains("Gravel") || Submitted.Contains("Rolled") || Submitted.Contains("Membrane")) return "Built-up";
            return "Asphalt Shingle";
        }

        /// <summary>
        /// Adds up the capacity of every garage, rounding the total up to a whole stall. No garage
        /// gives "0", which the page reads as "skip the garage type".
        /// </summary>
        private string GetGarageStalls(List<Garages> GarList)
        {
            double stalls = 0;
            // A null list is treated as empty; for example capacities "1.5" and "1" add up to 2.5,
            // which is rounded up to "3".
            foreach (var gar in GarList ?? new List<Garages>())
                stalls += CF.ConvertStringToDouble(CF.GetNumbersAndDecimalOnly(gar.Capacity));
            return stalls <= 0 ? "0" : Math.Ceiling(stalls).ToString();
        }

        /// <summary>
        /// Reads the first garage's type; no garage gives "None".
        /// </summary>
        private string GetGarageType(List<Garages> GarList)
        {
            if (GarList == null || GarList.Count == 0) return "None";
            string type = GarList[0].Type ?? "";
            // Only the Carport test ignores case; "detached" in lower case, or any other type,
            // ends in "Attached".
            if (type.StartsWith("Carport", StringComparison.OrdinalIgnoreCase)) return "Carport";
            if (type.StartsWith("Detached")) return "Detached";
            if (type == "Basement Level") return "Basement";
            return "Attached";
        }

        /// <summary>
        /// Only a central station fire alarm gives "Y"; every other answer gives "N".
        /// </summary>
        private string GetFireAlarm(string Submitted)
        {
            switch (Submitted)
            {
                case "Rep to Central Station":
                    return "Y";
                default:
                    return "N";
            }
        }

        /// <summary>
        /// Counts the lead's claims of the last five years into the loss boxes of the page:
        /// liability, water, weather, mold and other water losses.
        /// </summary>
        private void GetClaims(List<EllaNia.Claim> lstClaims)
        {
            int liability = 0, water = 0, weather = 0, mold = 0, otherWater = 0;
            foreach (var claim in lstClaims ?? new List<EllaNia.Claim>())
            {
                // Claims with no date, or dated five or more years back, are skipped and counted
                // nowhere.
                if (string.IsNullOrWhiteSpace(claim.Date) || CF.GetYearsDifferenceFromDate(claim.Date, false, false) >= 5) continue;
                // Each claim falls into one box at most, tested in this order, so a liability
                // claim is never also counted as water; claims with any other detail are not
                // counted.
                if (CF.IsClaimPersonalLiability(claim)) liability++;
                else if (claim.ClaimDetail == "Water Damage") water++;
                else if (claim.ClaimDetail == "Plumbing" || claim.ClaimDetail == "Flood") otherWater++;
                else if (claim.ClaimDetail == "Rot/Mold/Fungi") mold++;
                else if (claim.ClaimDetail == "Wind" || claim.ClaimDetail == "Hail" || claim.ClaimDetail == "Lightning" || claim.ClaimDetail == "Hurricane" || claim.ClaimDetail == "Tornado") weather++;
            }
            // The five loss fields are overwritten on each call, so they reflect only the last
            // list passed in, and an empty or null list sets them all to "0".
            liabilityLoss = liability.ToString();
            waterLoss = water.ToString();
            weatherLoss = weather.ToString();
            moldLoss = mold.ToString();
            otherWaterLoss = otherWater.ToString();
        }

        /// <summary>
        /// The label of the earthquake checkbox to tick, or empty when no earthquake coverage is
        /// asked for.
        /// </summary>
        private string GetEarthquakeDeductible(string Submitted)
        {
            // Any listed percent ticks the same "Earthquake" box, so the chosen percent itself is
            // not passed on.
            switch (Submitted)
            {
                case "5%":
                case "10%":
                case "15%":
                case "20%":
                case "25%":
                    return "Earthquake";
                default:
                    return "";
            }
        }
        #endregion
    }
}
