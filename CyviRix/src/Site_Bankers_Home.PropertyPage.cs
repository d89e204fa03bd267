/*
 * Fills in and submits the property detail page of a quote on this site, then waits for the site
 * to move past it. PropertyPage reads values from the ho record and from fields on the class, and
 * drives the page through the browser wrapper. Fields are filled only on the first call, guarded
 * by propertyVisited, so later calls go straight to submitting and waiting. The handsFree flag
 * chooses between two modes: running unattended, where it clicks through prompts, picks defaults
 * and gives up after a time limit, or handing control to the user through infoBox messages. A
 * failed attempt is recorded through CreateZeroQuote and valid.
 */
using System;
using System.Net.Http;
using System.Linq;
using System.Text.Json;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using RestSharp;
using CyviRix.Automation;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using Ex = System.Exception;

namespace CyviRix
{
    public sealed partial class Site_Bankers_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Returns "NoPage" when certain browser helpers report that the page is gone, and an empty
        /// string on every other exit. That includes the normal finish and the exits taken after a
        /// zero quote has been created.
        /// </summary>
        string PropertyPage()
        {
            infoBox.Update(browser.SafehWnd(), "Property Detail Page", LogFileName);
            // The flag is set before any field is touched. If filling stops early through a return
            // or an exception, a later call does not refill the form; it resumes at the continue
            // step and the waiting loop.
            if (!propertyVisited)
            {
                propertyVisited = true;
                // Any exception thrown while filling is swallowed by the empty catch at the end of
                // this block. The remaining fields stay unset and control falls through to the
                // continue step below.
                try
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    // Every text box write in this method checks the helper's result, and a
                    // "NoPage" result ends the method at once with "NoPage".
                    if (browser.TextBoxByIdSetValue("address1", ho.Address, new string[] { "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                    CF.WaitUsingTicks(.5);
                    // The second address box is clicked whether or not ho.Address2 has a value,
                    // but it is only filled when ho.Address2 is not null, empty or whitespace.
                    if (browser.ElementByIdClick("address2", new string[] { "Highlight" }) == "NoPage") return "NoPage";
                    if (!string.IsNullOrWhiteSpace(ho.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName);
                        if (browser.TextBoxByIdSetValue("address2", ho.Address2, new string[] { "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("city", ho.City, new string[] { "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Zip code", LogFileName);
                    if (browser.TextBoxByIdSetValue("zip", ho.Zip, new string[] { "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Clicked Find Property", LogFileName);
                    if (browser.ButtonByTextClick("Find Property") == "NoPage") return "NoPage";

                    // After Find Property, the code waits a fixed six ticks, then polls once per
                    // tick until no visible loader div remains. This loop has no upper bound.
                    CF.WaitUsingTicks(6);
                    while (browser.DivByClassIsVisible("loader")) CF.WaitUsingTicks(1);
                    // Either the address verification div or the issue heading means the site
                    // could not confirm the address. Unattended runs click Continue Anyway and
                    // carry on. Attended runs show a message and poll each tick until both
                    // indicators are gone, which happens once the user picks an option.
                    if (browser.DivByTextExists("Please verify your address") || browser.ElementByTagAndTextExists("h3", "One Sec! Looks Like There is an Issue"))
                    {
                        if (handsFree)
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue Anyway", LogFileName);
                            browser.ButtonByTextClick("Continue Anyway", new string[] { "Highlight" });
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "There was an issue retrieving the address, Select 'New Search' or 'Continue Anyway'", LogFileName, true);
                            while (browser.DivByTextExists("Please verify your address") || browser.ElementByTagAndTextExists("h3", "One Sec! Looks Like There is an Issue")) CF.WaitUsingTicks(1);
                        }
                    }

                    while (browser.DivByClassIsVisible("loader")) CF.WaitUsingTicks(1);
                    // A second loader wait and a four-tick pause separate the address lookup from
                    // writing Year Built.
                    CF.WaitUsingTicks(4);
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.TextBoxByIdSetValue("yearBuilt", ho.YearBuilt, new string[] { "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Building Type", LogFileName);
                    // The values for these select lists are class fields, not ho members, so they
                    // must already hold the site's option values when this method runs.
                    if (browser.SelectListByIdSetBySelection("buildingType", buildingType, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";



                    // Any formType containing the character 3, including DP3, gets the extra
                    // questions in the "3 forms" regions. These are foundation here, then garage,
                    // kitchen, bathrooms, porch, firewall units, pool and screened lanai further
                    // down.
                    if (formType.Contains("3"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                        if (browser.SelectListByIdSetBySelection("foundationType", foundationType, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                    }
                    // Quality Grade is answered only when the site shows that list, so a missing
                    // list is not treated as an error.
                    if (browser.SelectListByIdExists("qualityGrade", new string[] { "NoRegEx" }))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Quality Grade", LogFileName);
                        if (browser.SelectListByIdSetBySelection("qualityGrade", qualityGrade, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                    }
                    // The prefilled living area is passed through CF.GetNumbersOnly and compared
                    // with ho.SquareFeet. The box is rewritten only when the two differ, so a
                    // matching prefill is left untouched.
                    if (CF.GetNumbersOnly(browser.TextBoxByIdGetValue("totalLivingArea")) != ho.SquareFeet)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Total Living Area (sq ft.)", LogFileName);
                        if (browser.TextBoxByIdSetValue("totalLivingArea", ho.SquareFeet, new string[] { "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Construction", LogFileName);
                    if (browser.SelectListByIdSetBySelection("construction", construction, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";

                    #region 3 forms

                    if (formType.Contains("3"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Attached Garage", LogFileName);
                        // An attachedGarageSize of exactly "None" answers No. Any other value
                        // answers Yes and is then used as the garage size option.
                        if (attachedGarageSize == "None")
                        {
                            if (browser.RadioButtonByIdClick("attachedGarageN", new string[] { "Highlight" }) == "NoPage") return "";
                        }
                        else
                        {
                            if (browser.RadioButtonByIdClick("attachedGarageY", new string[] { "Highlight" }) == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Setting Garage Size", LogFileName);
                            try
                            {
                                // If the option list holds the value exactly, it is used as is.
                                // Otherwise a space is inserted before each opening parenthesis,
                                // so "2 Car(480)" is tried as "2 Car (480)". Any exception from
                                // reading or setting the list is ignored, which leaves the size
                                // unanswered.
                                if (browser.SelectListByIdGetAllSelectionsReturnList("garageSize").Contains(attachedGarageSize))
                                {
                                    if (browser.SelectListByIdSetBySelection("garageSize", attachedGarageSize, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";

                                }
                                else
                                {
                                    if (browser.SelectListByIdSetBySelection("garageSize", attachedGarageSize.Replace("(", " ("), new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                                }
                            }
                            catch { }
                        }
                    }
                    #endregion 3 forms
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Stories", LogFileName);
                    if (browser.SelectListByIdSetBySelection("numberOfStories", stories, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";

                    // Floor of Unit is written only when its box both exists and is visible.
                    if (browser.TextBoxByIdExists("floorOfUnit") && browser.TextBoxByIdIsVisible("floorOfUnit"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Floor of Unit", LogFileName);
                        if (browser.TextBoxByIdSetValue("floorOfUnit", floor, new string[] { "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                    }
                    // DP3 splits twelve months among the owner, tenant and unoccupied boxes.
                    // Vacant gives 0, 0 and 12. Otherwise unoccupied is 12 minus
                    // monthsOccupiedPerYear, so "9" gives "3". Rental puts the occupied months on
                    // the tenant box and 0 on the owner box; any other usage puts them on the
                    // owner box and 0 on the tenant box.
                    if (formType == "DP3")
                    {
                        string ot, oc, od;
                        if (ho.UsageType == "Vacant")
                        {
                            ot = "0";
                            oc = "0";
                            od = "12";
                        }
                        else
                        {
                            od = $"{12 - CF.ConvertStringToInteger(monthsOccupiedPerYear)}";
                            if (ho.UsageType == "Rental")
                            {
                                ot = "0";
                                oc = monthsOccupiedPerYear;
                            }
                            else
                            {
                                oc = "0";
                                ot = monthsOccupiedPerYear;
                            }
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Months Owner Occupied", LogFileName);
                        // Each of the three month boxes is written twice in a row with the same
                        // value and options. Either write returning "NoPage" ends the method.
                        if (browser.TextBoxByIdSetValue("numberOfMonthsOwnerOccupied", ot, new string[] { "Highlight", "PressTab", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                        if (browser.TextBoxByIdSetValue("numberOfMonthsOwnerOccupied", ot, new string[] { "Highlight", "PressTab", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Months Tenant Occupied", LogFileName);
                        if (browser.TextBoxByIdSetValue("numberOfMonthsTenantOccupied", oc, new string[] { "Highlight", "PressTab", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                        if (browser.TextBoxByIdSetValue("numberOfMonthsTenantOccupied", oc, new string[] { "Highlight", "PressTab", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Months Unoccupied", LogFileName);
                        if (browser.TextBoxByIdSetValue("numberOfMonthsUnoccupied", od, new string[] { "Highlight", "PressTab", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                        if (browser.TextBoxByIdSetValue("numberOfMonthsUnoccupied", od, new string[] { "Highlight", "PressTab", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Rental Income", LogFileName);
                        // For DP3, rental income is set to the fixed option "$1501 to $2500", and
                        // pqMessages records that this value was defaulted.
                        if (browser.SelectListByIdSetBySelection("rentalIncome", "$1501 to $2500", new string[] { "Highlight", "DispatchChange" }) == "NoPage") return "NoPage";
                        pqMessages += "Rental Income defaulted to $1501-$2500 per carrier" + Environment.NewLine;
                    }
                    else
                    {
                        // Other forms answer the occupancy and occupancyUse selects instead, with
                        // a two-tick pause between them.
                        infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                        if (browser.SelectListByIdSetBySelection("occupancy", occupancy, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                        CF.WaitUsingTicks(2);
                        infoBox.Update(browser.SafehWnd(), "Setting Occupancy Use", LogFileName);
                        if (browser.SelectListByIdSetBySelection("occupancyUse", occupancyUse, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                        // Only a use other than Primary asks for unoccupied months. The value is
                        // 12 minus monthsOccupiedPerYear, so "10" becomes "2", and it is written
                        // twice, as in the DP3 boxes.
                        if (occupancyUse != "Primary")
                        {
                            string os = $"{12 - CF.ConvertStringToInteger(monthsOccupiedPerYear)}";
                            infoBox.Update(browser.SafehWnd(), "Setting Months Unoccupied", LogFileName);
                            if (browser.TextBoxByIdSetValue("numberOfMonthsUnoccupied", os, new string[] { "Highlight", "PressTab", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                            if (browser.TextBoxByIdSetValue("numberOfMonthsUnoccupied", os, new string[] { "Highlight", "PressTab", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                        }
                    }
                    
                    #region 3 forms
                    if (formType.Contains("3"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Kitchen Size", LogFileName);
                        if (browser.SelectListByIdSetBySelection("kitchenSize", kitchen, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                        infoBox.Update(browser.SafehWnd(), "Setting Number of Bathrooms", LogFileName);
                        if (browser.SelectListByIdSetBySelection("numberOfBathrooms", bathCount, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                        infoBox.Update(browser.SafehWnd(), "Setting Covered Porch", LogFileName);
                        // The porch answers No only when attachedCoveredPorch is exactly "N". Any
                        // other value answers Yes and selects openCoveredPorch as the porch size.
                        if (attachedCoveredPorch == "N")
                        {
                            if (browser.RadioButtonByIdClick("coveredPorchN", new string[] { "Highlight" }) == "NoPage") return "";
                        }
                        else
                        {
                            if (browser.RadioButtonByIdClick("coveredPorchY", new string[] { "Highlight" }) == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Setting Porch Size", LogFileName);
                            if (browser.SelectListByIdSetBySelection("coveredPorchSize", openCoveredPorch, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Units within Firewall", LogFileName);
                        if (browser.SelectListByIdSetBySelection("unitsWithinFirewall", unitsFirewall, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                    }
                    #endregion 3 forms

                    infoBox.Update(browser.SafehWnd(), "Setting Exclude Wind", LogFileName);
                    // The same rule applies to wind: only "N" answers No. Any other excludeWind
                    // value, including null or empty, clicks Yes.
                    if (excludeWind == "N")
                    {
                        if (browser.RadioButtonByIdClick("excludeWindN", new string[] { "Highlight" }) == "NoPage") return "";
                    }
                    else
                    {
                        if (browser.RadioButtonByIdClick("excludeWindY", new string[] { "Highlight" }) == "NoPage") return "";
                    }
                    // Water heater year is written only when its box exists.
                    if (browser.TextBoxByIdExists("waterHeaterManufactureYear"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Water Heater Year", LogFileName);
                        if (browser.TextBoxByIdSetValue("waterHeaterManufactureYear", waterHeaterYear, new string[] { "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur" }) == "NoPage") return "NoPage";
                    }
                    // Unattended runs select "Garage" and add a note to pqMessages asking the user
                    // to check this eligibility question. Attended runs show a modal combo box
                    // filled with the site's own options, built from the coordinates
                    // SetCoordinates prepares. Whatever text the user leaves in that box is
                    // selected.
                    if (browser.SelectListByIdExists("waterHeaterLocation"))
                    {
                        string waterHeaterQuestionAnswer = "Garage";
                        if (handsFree)
                        {
                            pqMessages += "Please verify the ‘Location of Water Heater’ selection is correct on the Property Details page. This question determines underwriting eligibility." + Environment.NewLine +
                                          Environment.NewLine;
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Location of Water Heater", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please select Location of Water Heater?";
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("waterHeaterLocation");
                            CB.lblEntry.Text = "Water Heater Location:";
                            CB.TopMost = true;
                            // ShowDialog blocks until the user closes the form. CB is cleared
                            // afterwards so the field does not keep the closed form.
                            CB.ShowDialog();
                            waterHeaterQuestionAnswer = CB.cboComboBox.Text;
                            CB = null;
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Water Heater Locations", LogFileName);
                        if (browser.SelectListByIdSetBySelection("waterHeaterLocation", waterHeaterQuestionAnswer, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                    }
                    #region 3 forms
                    if (formType.Contains("3"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool", LogFileName);
                        // swimmingPoolType and screenedPool follow the same pattern: exactly
                        // "None" answers No, and anything else answers Yes and is used as the size
                        // option.
                        if (swimmingPoolType == "None")
                        {
                            if (browser.RadioButtonByIdClick("swimmingPoolN", new string[] { "Highlight" }) == "NoPage") return "";
                        }
                        else
                        {
                            if (browser.RadioButtonByIdClick("swimmingPoolY", new string[] { "Highlight" }) == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Setting Swimming Pool Size", LogFileName);
                            if (browser.SelectListByIdSetBySelection("swimmingPoolSize", swimmingPoolType, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                        }
                        infoBox.Update(browser.SafehWnd(), "Setting Screened Pool/Lanai", LogFileName);
                        if (screenedPool == "None")
                        {
                            if (browser.RadioButtonByIdClick("screenedPoolLanaiN", new string[] { "Highlight" }) == "NoPage") return "";
                        }
                        else
                        {
                            if (browser.RadioButtonByIdClick("screenedPoolLanaiY", new string[] { "Highlight" }) == "NoPage") return "";
                            infoBox.Update(browser.SafehWnd(), "Setting Screened Pool Size", LogFileName);
                            if (browser.SelectListByIdSetBySelection("screenedPoolLanaiSize", screenedPool, new string[] { "Highlight", "DispatchChange" }) == "No Page") return "";
                        }
                    }
                    #endregion 3 forms
                    // Roof material, roof shape and credit score are answered by clicking divs
                    // whose text matches these values, and only when the browser is the Chrome
                    // wrapper. With other browser types they stay unanswered. Credit score is
                    // clicked only if a div with that text exists after a one-tick pause.
                    if (browser is AutomateChrome)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Material", LogFileName);
                        if (browser.DivByTextClick(roofMaterial, new string[] { "Highlight" }) == "NoPage") return "NoPage";
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                        if (browser.DivByTextClick(roofShape, new string[] { "Highlight" }) == "NoPage") return "NoPage";
                        CF.WaitUsingTicks(1);
                        if (browser.DivByTextExists(creditScore))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Estimated Credit Score", LogFileName);
                            if (browser.DivByTextClick(creditScore, new string[] { "Highlight" }) == "NoPage") return "NoPage";
                        }
                    }
                }
                catch { }
            }

            // Unattended runs click Continue when the button exists. Attended runs leave that
            // click to the user.
            if (handsFree)
            {
                if (browser.ButtonByIdExists("continue"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                    if (browser.ButtonByIdClick("continue") == "NoPage") return "";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue.", LogFileName, true);
            }

            // The Number of Stories list marks that the property page is still showing. The loop
            // polls once per tick until it disappears or the global NextSite or CancelQuoting flag
            // is set. retryWind limits the wind retry to one attempt per call, and t starts the
            // unattended time limit.
            bool retryWind = false;
            DateTime t = DateTime.Now;
            while (browser.SelectListByIdExists("numberOfStories") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // Unattended runs still on the page after more than 30 as measured by
                // CF.ElapsedTime give up. They record a zero quote, mark the quote invalid and
                // click the × span. With Chrome, the pointer is moved over the first .fa.fa-bars
                // element before Save and Exit is clicked. Then the browser is closed and the
                // method returns. Attended runs have no time limit.
                if (handsFree && CF.ElapsedTime(t) > 30)
                {
                    CreateZeroQuote("Error Setting Values on the Property Page.");
                    valid = false;
                    browser.SpanByTextClick("×");
                    try
                    {
                        if (browser is AutomateChrome ac)
                        {
                            var elements = ac._driver.FindElements(By.CssSelector(".fa.fa-bars"));
                            if (elements.Count > 0)
                            {
                                ac.actions.MoveToElement(elements[0]).Perform();
                            }
                        }
                    }
                    catch { }
                    browser.DivByTextClick("Save and Exit", new string[] { "NoRegEx" });
                    browser.Close();
                    infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    return "";
                }
                CF.WaitUsingTicks(1);
                // CheckForError runs on each pass before the page's own messages are checked.
                CheckForError();
                // Either spelling of the coastal message, or the wind-unavailable message,
                // triggers this branch once per call and sets windExcluded. Unattended runs note
                // the change in addDesc, switch Exclude Wind to Yes and click retry if it exists.
                // Attended runs ask the user to do the same.
                if ((browser.TableCellByTextExists("Property outside of coastal guideline. Currently ineligibleto write risk with wind.") ||
                    browser.TableCellByTextExists("Property outside of coastal guideline. Currently ineligible to write risk with wind.") ||
                    browser.TableCellByTextExists("Wind Coverage is not available in this area")) && !retryWind)
                {
                    retryWind = true;
                    windExcluded = true;
                    if (handsFree)
                    {
                        addDesc += "Wind was set to Excluded in order to be Eligible. ";
                        if (browser.RadioButtonByIdClick("excludeWindY", new string[] { "Highlight" }) == "NoPage") return "";
                        if (browser.ButtonByIdExists("retry"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Clicked Continue Again", LogFileName);
                            if (browser.ButtonByIdClick("retry") == "NoPage") return "";
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Verify Message and Set 'Exclude Wind' to 'Yes' and click 'Yes, Everything is Accurate' to continue, or close site to continue with the next quote.", LogFileName, true);
                    }
                }

                // An error image or the "Error Saving Data" heading ends unattended runs the same
                // way as the time limit, with a zero quote asking for the quote to be run again.
                // Attended runs get a message, and the loop keeps polling so the user can fix the
                // page or close the site.
                if (browser.ImageByClassExists("error-image") || browser.ElementByTagAndTextExists("h2", "Error Saving Data"))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("Site has run into 'Error Saving Data', please try running quote again.");
                        valid = false;
                        browser.SpanByTextClick("×");
                        try
                        {
                            if (browser is AutomateChrome ac)
                            {
                                var elements = ac._driver.FindElements(By.CssSelector(".fa.fa-bars"));
                                if (elements.Count > 0)
                                {
                                    ac.actions.MoveToElement(elements[0]).Perform();
                                }
                            }
                        }
                        catch { }
                        browser.DivByTextClick("Save and Exit", new string[] { "NoRegEx" });
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        return "";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Fix errors or close site to continue with next quote", LogFileName, true);
                        CreateZeroQuote("Error Saving Data");
                    }
                }
            }
            // Reached once the stories list is gone or a global flag stops the loop. The empty
            // string is returned here as well.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

    }

}
