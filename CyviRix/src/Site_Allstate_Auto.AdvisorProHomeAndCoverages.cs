/*
 * Drives a browser through a carrier quoting site's prospect-entry page and its coverages page,
 * filling form fields from the client, driver, vehicle and policy data held by the class.
 * AdvisorProHome fills the insured's name, birth date, gender, address and phone once, submits or
 * asks the user to, then polls while the entry form is still shown, answering the
 * address-standardization and duplicate-prospect dialogs. AdvisorProCoveragesPage sets each
 * vehicle's coverage select lists once, using GetMatchingSelectlistOption to turn a wanted value
 * into the exact option text. It then polls AdvisorProGetPemiumAmount until a non-zero premium
 * appears and hands off to AdvisorProPremiumPage. Both page methods return "Closed Unexpectedly"
 * as soon as a checked browser call reports "NoPage", and "" otherwise; visited flags, handsFree
 * and the QRGlobals NextSite/CancelQuoting switches are the state they share with the rest of the
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using RestSharp;
using static System.Windows.Forms.LinkLabel;

namespace CyviRix
{
    public sealed partial class Site_Allstate_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Fills the coverage selects on the first call, then recalculates (handsFree) or prompts
        /// the user, and waits for a premium. Returns "" when a premium was handled or the
        /// coverages form went away, and "Closed Unexpectedly" when a browser call reports
        /// "NoPage".
        /// </summary>
        private string AdvisorProCoveragesPage()
        {
            infoBox.Update(browser.SafehWnd(), "Coverages Page", LogFileName);
            string result = "";

            // Per Vehicle
            if (!AdvisorProCoveragesPageVisited)
            {
                // The flag is set before any field is touched, so a later call skips the whole
                // fill and goes straight to recalculating and waiting, leaving earlier entries and
                // user edits alone.
                AdvisorProCoveragesPageVisited = true;
                // The index i names the QuoteVehicles[i] element ids and also picks
                // siteAutosList[i], so page rows are paired with vehicles purely by position.
                for (int i = 0; i < siteAutosList.Count; i++)
                {
                    // One try covers every field of a vehicle: an exception on any field skips
                    // that vehicle's remaining fields and the loop moves on to the next vehicle.
                    try
                    {
                        // Each coverage is set only when its select exists, so a coverage the page
                        // does not offer is skipped without error.
                        if (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].coverages.AA", i)))
                        {
                            // result is the full option text, e.g. a wanted "100/300" against the
                            // option "100/300 $45" gives "100/300 $45", which then selects exactly
                            // because "NoRegEx" is passed.
                            result = GetMatchingSelectlistOption(string.Format("UserSelection.QuoteVehicles[{0}].coverages.AA", i), bodilyInjury);
                            infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName);
                            if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].coverages.AA", i), result, "NoRegEx", "Highlight", "Change", "Blur").Equals("NoPage"))
                            {
                                return "Closed Unexpectedly";
                            }
                        }

                        if (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].coverages.BB", i)))
                        {
                            result = GetMatchingSelectlistOption(string.Format("UserSelection.QuoteVehicles[{0}].coverages.BB", i), propertyDamage);
                            infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName);
                            if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].coverages.BB", i), result, "NoRegEx", "Highlight", "Change", "Blur").Equals("NoPage"))
                            {
                                return "Closed Unexpectedly";
                            }
                        }

                        // Uninsured motorist and medical payments are set only on the first
                        // vehicle row; the other rows get just the per-vehicle limits and
                        // deductibles.
                        if (i == 0)
                        {
                            // For a TX garage state no uninsured motorist select is touched at
                            // all; medical payments below are still set.
                            if (autoPolicy.GarageState == "TX")
                            {
                                //skip set the value as it is non-stackable state (TX)
                            }
                            else
                            {
                                // The stacked select ST is used when stacking is requested or
                                // there is only one vehicle; otherwise the non-stacked select SV
                                // is filled and ST is cleared.
                                if (autoPolicy.StackedCoverage || siteAutosList.Count == 1)
                                {
                                    if (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].coverages.ST", i)))
                                    {
                                        result = GetMatchingSelectlistOption(string.Format("UserSelection.QuoteVehicles[{0}].coverages.ST", i), uninsuredMotorist);
                                        infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Stacked", LogFileName);
                                        if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].coverages.ST", i), result, "NoRegEx", "Highlight", "Change", "Blur").Equals("NoPage"))
                                        {
                                            return "Closed Unexpectedly";
                                        }
                                    }
                                }
                                else
                                {
                                    if (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].coverages.SV", i)))
                                    {
                                        result = GetMatchingSelectlistOption(string.Format("UserSelection.QuoteVehicles[{0}].coverages.SV", i), uninsuredMotorist);
                                        infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist Non-Stacked", LogFileName);
                                        if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].coverages.SV", i), result, "NoRegEx", "Highlight", "Change", "Blur").Equals("NoPage"))
                                        {
                                            return "Closed Unexpectedly";
                                        }
                                        // ST is set straight to "Not Desired" with no existence
                                        // check or option matching, and only when SV exists; a
                                        // failure here lands in the vehicle's catch.
                                        if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].coverages.ST", i), "Not Desired", "NoRegEx", "Highlight", "Change", "Blur").Equals("NoPage"))
                                        {
                                            return "Closed Unexpectedly";
                                        }
                                    }
                                }
                            }
                            // This block sits outside the TX check, so medical payments are set
                            // for every state, on the first vehicle only.
                            if (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].coverages.CC", i)))
                            {
                                result = GetMatchingSelectlistOption(string.Format("UserSelection.QuoteVehicles[{0}].coverages.CC", i), medicalPayments);
                                infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
                                if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].coverages.CC", i), result, "NoRegEx", "Highlight", "Change", "Blur").Equals("NoPage"))
                                {
                                    return "Closed Unexpectedly";
                                }
                            }
                        }

                        if (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].coverages.DD", i)))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Collision Deductible", LogFileName);
                            // Per-vehicle deductibles and options come from siteAutosList[i],
                            // converted by the Get* helper before being matched against the
                            // dropdown's options.
                            string collision = GetCollision(siteAutosList[i].Collision);
                            result = GetMatchingSelectlistOption(string.Format("UserSelection.QuoteVehicles[{0}].coverages.DD", i), (collision));
                            if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].coverages.DD", i), result, "NoRegEx", "Highlight", "Change", "Blur").Equals("NoPage"))
                            {
                                return "Closed Unexpectedly";
                            }
                        }

                        if (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].coverages.HH", i)))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Comprehensive Deductible", LogFileName);
                            string comprehensive = GetComprehensive(siteAutosList[i].Comprehensive);
                            result = GetMatchingSelectlistOption(string.Format("UserSelection.QuoteVehicles[{0}].coverages.HH", i), (comprehensive));
                            if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].coverages.HH", i), result, "NoRegEx", "Highlight", "Change", "Blur").Equals("NoPage"))
                            {
                                return "Closed Unexpectedly";
                            }
                        }

                        if (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].coverages.JJ", i)))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Towing", LogFileName);
                            string towing = GetTowing(siteAutosList[i].Towing);
                            result = GetMatchingSelectlistOption(string.Format("UserSelection.QuoteVehicles[{0}].coverages.JJ", i), (towing));
                            if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].coverages.JJ", i), result, "NoRegEx", "Highlight", "Change", "Blur").Equals("NoPage"))
                            {
                                return "Closed Unexpectedly";
                            }
                        }

                        if (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].coverages.UU", i)))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Rental Reimbursement", LogFileName);
                            string rental = GetRental(siteAutosList[i].Rental);
                            result = GetMatchingSelectlistOption(string.Format("UserSelection.QuoteVehicles[{0}].coverages.UU", i), (rental));
                            if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].coverages.UU", i), result, "NoRegEx", "Highlight", "Change", "Blur").Equals("NoPage"))
                            {
                                return "Closed Unexpectedly";
                            }
                            //UU option for each quoted vehicle
                        }

                        // The PIP deductible is handled only once, on the first vehicle row.
                        if (i == 0)
                        {
                            // The status text is shown even for TX, where nothing is then set.
                            infoBox.Update(browser.SafehWnd(), "Setting PIP Deductible", LogFileName);
                            if (autoPolicy.GarageState == "TX")
                            {
                                //skip set the value as it is not required (TX)
                            }
                            else
                            {
                                // PIP is set only when the select exists and a non-blank pip value
                                // was supplied.
                                if (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[{0}].coverages.VA_DED", i)) && !string.IsNullOrWhiteSpace(pip))
                                {
                                    result = GetMatchingSelectlistOption(string.Format("UserSelection.QuoteVehicles[{0}].coverages.VA_DED", i), (pip));
                                    if (browser.SelectListByIdSetBySelection(string.Format("UserSelection.QuoteVehicles[{0}].coverages.VA_DED", i), result, "NoRegEx", "Highlight", "Change", "Blur").Equals("NoPage"))
                                    {
                                        return "Closed Unexpectedly";
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }


            }

            // In handsFree mode the recalculate button is clicked; otherwise the user is asked to
            // check the entries and click it themselves.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Recalculate", LogFileName);
                if (browser.ButtonByIdClick("rp-policy-coverages-btn", "Highlight", "NoRegEx").Equals("NoPage"))
                {
                    return "Closed Unexpectedly";
                }
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Validate/Recalculate.", LogFileName, true);
            }

            // Polls while the first vehicle's AA select is still on the page and quoting was
            // neither skipped nor cancelled. Each pass checks for errors, waits a tick and reads
            // the premium. If the select disappears the loop ends and "" is returned; if it was
            // never present the loop does not run.
            while (browser.SelectListByIdExists(string.Format("UserSelection.QuoteVehicles[0].coverages.AA")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
                // "0" is what AdvisorProGetPemiumAmount returns when no total is found or reading
                // it throws, so the loop keeps waiting until a real amount shows up.
                string TotalPremium = AdvisorProGetPemiumAmount();
                if (TotalPremium != "0")
                {
                    // A non-zero total means recalculation finished, so the premium page is
                    // processed right away from inside this method.
                    AdvisorProPremiumPage();
                    return "";
                }

            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            return "";
        }

        /// <summary>
        /// Reads the total premium through one of two XPath locators and returns the string from
        /// CF.GetNumbersAndDecimalOnly, or "0" when nothing can be read. Only the Chrome and Edge
        /// wrappers are handled.
        /// </summary>
        private string AdvisorProGetPemiumAmount()
        {
            ReadOnlyCollection<IWebElement> elements;
            string Total;

            if (browser is AutomateChrome)
            {
                try
                {
                    elements = ((AutomateChrome)browser).FindElementsByXPath("//div[contains(@data-uid, \"Total-auto\")]");
                    // Chrome requires non-blank text before using the first locator; the Edge
                    // branch checks only the count, so blank text there throws and yields "0"
                    // instead of trying the fallback.
                    if (elements.Count > 0 && !string.IsNullOrWhiteSpace(elements[0].Text))
                    {
                        // Only the text before '(' is parsed, e.g. "$1,234.56 (6 months)" passes
                        // "$1,234.56 ". Text without '(' makes IndexOf return -1, Substring
                        // throws, and the catch returns "0".
                        Total = CF.GetNumbersAndDecimalOnly(elements[0].Text.Substring(0, elements[0].Text.IndexOf('(')));
                    }
                    else
                    {
                        // The fallback locator is read without a count check; if it matches
                        // nothing, elements[0] throws and the catch turns that into "0".
                        elements = ((AutomateChrome)browser).FindElementsByXPath("//div[contains(@data-uid, \"rp-auto-PremiumTotalAmount\")]");
                        Total = CF.GetNumbersAndDecimalOnly(elements[0].Text);
                    }
                }
                catch
                {
                    Total = "0";
                }
            }
            else if (browser is AutomateEdge)
            {
                try
                {
                    elements = ((AutomateEdge)browser).FindElementsByXPath("//div[contains(@data-uid, \"Total-auto\")]");
                    if (elements.Count > 0)
                    {
                        Total = CF.GetNumbersAndDecimalOnly(elements[0].Text.Substring(0, elements[0].Text.IndexOf('(')));
                    }
                    else
                    {
                        elements = ((AutomateEdge)browser).FindElementsByXPath("//div[contains(@data-uid, \"rp-auto-PremiumTotalAmount\")]");
                        Total = CF.GetNumbersAndDecimalOnly(elements[0].Text);
                    }
                }
                catch
                {
                    Total = "0";
                }
            }
            else
            {
                // Any other browser type always gives "0", so the coverages polling loop waits
                // until the page changes or quoting is cancelled.
                Total = "0";
            }

            return Total;
        }

        /// <summary>
        /// Returns the first option in the select with the given id whose text, cut before its
        /// first '$' and trimmed, equals value exactly and case-sensitively. Option text without
        /// '$' is compared whole and untrimmed. If nothing matches, the select is missing or the
        /// browser is neither Chrome nor Edge, value itself is returned.
        /// </summary>
        private string GetMatchingSelectlistOption(string id, string value)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    SelectElement selectElement = new SelectElement(((AutomateChrome)browser).FindElementById("select", id));
                    IList<IWebElement> objOptions = selectElement.Options;
                    foreach (IWebElement currentOption in objOptions)
                    {
                        // Each option has its own try, so one option whose text can't be read is
                        // skipped instead of ending the search.
                        try
                        {
                            string CheckOption = currentOption.Text;
                            if (CheckOption.Contains("$"))
                                CheckOption = CheckOption.Substring(0, CheckOption.IndexOf('$')).Trim();

                            if (CheckOption == value)
                            {
                                return currentOption.Text;   //return the matching value from dropdown list
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                else if (browser is AutomateEdge)
                {
                    SelectElement selectElement = new SelectElement(((AutomateEdge)browser).FindElementById("select", id));
                    IList<IWebElement> objOptions = selectElement.Options;
                    foreach (IWebElement currentOption in objOptions)
                    {
                        try
                        {
                            string CheckOption = currentOption.Text;
                            if (CheckOption.Contains("$"))
                                CheckOption = CheckOption.Substring(0, CheckOption.IndexOf('$')).Trim();

                            if (CheckOption == value)
                            {
                                return currentOption.Text;   //return the matching value from dropdown list
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch { }


            //return same value if not found in drop-down
            return value;
        }

        /// <summary>
        /// Maps the submitted suffix to the site's form: the roman numerals pass through, "Sr." and
        /// "Jr." become "SR" and "JR", and professional titles, unknown text and null all give ""
        /// (a null string goes to default).
        /// </summary>
        private string GetNameSuffix(string Submitted)
        {
            switch (Submitted)
            {
                case "I":
                    return "I";
                case "II":
                    return "II";
                case "III":
                    return "III";
                case "IV":
                    return "IV";
                case "Sr.":
                    return "SR";
                case "Jr.":
                    return "JR";
                case "Esq.":
                    return "";
                case "D.D.S":
                case "D.D.S.":
                    return "";
                case "M.D.":
                    return "";
                case "Ph.D.":
                    return "";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Fills the new-prospect form on the first call, then submits it (handsFree) or prompts
        /// the user, and waits until the form leaves the page while answering the dialogs it
        /// raises. Returns "Closed Unexpectedly" on "NoPage", else "".
        /// </summary>
        private string AdvisorProHome()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);

            if (!AdvisorProHomeVisited)
            {
                // The flag is set first, so a later call only resubmits and waits instead of
                // typing the fields again.
                AdvisorProHomeVisited = true;
                infoBox.Update(browser.SafehWnd(), "Clicking Quoting", LogFileName);
                if (browser.ButtonByTextClick("Quoting", "Highlight", "NoRegEx").Equals("NoPage"))
                {
                    return "Closed Unexpectedly";
                }
                // After the first click, the page load and a short tick wait come before the
                // dialog checks below.
                browser.WaitForComplete(10);
                CF.WaitUsingTicks(5);
                // Two optional dialogs, found by their h3 heading text, are dismissed if present;
                // the results of these clicks are not checked.
                if (browser.ElementByTagAndTextExists("h3", "NEEDS ANALYSIS TERMS OF SERVICE"))
                {
                    browser.ButtonByTextClick("I Agree");
                    CF.WaitUsingTicks(1);
                }
                if (browser.ElementByTagAndTextExists("h3", "New in Advisor Pro"))
                {
                    browser.ButtonByTextClick("Got It");
                    CF.WaitUsingTicks(1);
                }

                // Waits until the create button exists or CF.ElapsedTime reaches 30, then clicks
                // anyway; a still-missing button stops the method only if the click reports
                // "NoPage".
                DateTime addStart = DateTime.Now;
                while (!browser.ButtonByTextExists("Create New Prospect") && CF.ElapsedTime(addStart) < 30)
                    CF.WaitUsingTicks(1);

                infoBox.Update(browser.SafehWnd(), "Clicking Create New Prospect", LogFileName);
                if (browser.ButtonByTextClick("Create New Prospect", "Highlight", "NoRegEx").Equals("NoPage"))
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(1);
                // populate insured driver details
                insuredDriver = driversList.Where(x => x.Relationship == "Insured").FirstOrDefault();

                if (insuredDriver == null)
                    insuredDriver = driversList.Where(x => x.NameFirst == client.NameFirst && x.NameLast == client.NameLast && x.NameMiddle == client.NameMiddle && x.DateOfBirth == client.DateOfBirth).FirstOrDefault();

                if (insuredDriver == null)
                    insuredDriver = driversList.FirstOrDefault();

                // With no drivers at all nothing is filled and "" is returned; the visited flag is
                // already set, so the next call goes straight to submitting the empty form.
                if (insuredDriver == null)
                    return "";

                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                if (browser.TextBoxByIdSetValue("ConsumerData.People[0].Name.GivenName", insuredDriver.NameFirst, "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(insuredDriver.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                    // Only the first character of the middle name is entered, as an initial.
                    if (browser.TextBoxByIdSetValue("ConsumerData.People[0].Name.OtherGivenName", insuredDriver.NameMiddle.Substring(0, 1), "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                if (browser.TextBoxByIdSetValue("ConsumerData.People[0].Name.Surname", insuredDriver.NameLast, "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                if (browser.TextBoxByIdSetValue("ConsumerData.People[0].Personal.BirthDt", insuredDriver.DateOfBirth, "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName);
                // The gender value is selected exactly as stored on the driver, with no option
                // matching like the coverages page uses.
                if (browser.SelectListByIdSetBySelection("ConsumerData.People[0].Personal.GenderCd.SrcCd", insuredDriver.Gender, "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                // Address, city, state and zip come from the client record, not from the chosen
                // driver.
                if (browser.TextBoxByIdSetValue("ConsumerData.Assets.Properties[0].Addr.Addr1", client.Address, "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";

                if (!string.IsNullOrWhiteSpace(client.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                    if (browser.TextBoxByIdSetValue("ConsumerData.Assets.Properties[0].Addr.AdditionalAddressFields.Apartment", client.Address2, "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("ConsumerData.Assets.Properties[0].Addr.City", client.City, "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetBySelection("ConsumerData.Assets.Properties[0].Addr.StateProvCd.SrcCd", client.State, "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("ConsumerData.Assets.Properties[0].Addr.PostalCode", client.Zip, "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Phone Type", LogFileName);
                // The phone type is always "Home", whatever number is entered next.
                if (browser.SelectListByIdSetBySelection("ConsumerData.People[0].Communications.PhoneTypeCd", "Home", "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";

                infoBox.Update(browser.SafehWnd(), "Setting Phone", LogFileName);
                if (browser.TextBoxByIdSetValue("ConsumerData.People[0].Communications.PhoneNumber", phoneNumber, "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";
            }

            // In handsFree mode the continue button is clicked without checking its result;
            // otherwise the user must verify and submit.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicking Create New Prospect", LogFileName);
                browser.ButtonByIdClick("PrimaryApplicant-Continue-button");
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Create New Prospect", LogFileName, true);
            }

            // Loops while the given-name box is still on the page and quoting was neither skipped
            // nor cancelled; dialogs that block submission are answered on each pass.
            while (browser.TextBoxByIdExists("ConsumerData.People[0].Name.GivenName") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CheckForError();
                CF.WaitUsingTicks(1);                

                // When the standardized-address dialog is up, handsFree picks the "corrected"
                // address and confirms; otherwise the user is told to do it.
                if (browser.ElementByTagAndTextExists("h3", "Standardized Address"))
                {
                    if (handsFree)
                    {
                        infoBox.Update(browser.SafehWnd(), "Selecting Validated Address", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("snaACOption", "corrected", "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";
                        infoBox.Update(browser.SafehWnd(), "Clicked Confirm", LogFileName);
                        if (browser.ButtonByIdClick("addressChangeSNAModalConfirmChanges", "Highlight", "NoRegEx").Equals("NoPage")) return "Closed Unexpectedly";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Select Validated Address and Click Confirm", LogFileName, true);
                    }
                }
                // deal with duplicate names
                if (browser.ElementByTagAndTextExists("h3", "This Prospect May Already Exist") || browser.ElementByTagAndTextExists("h3", "This Prospect Already Exists"))
                {
                    // Both options are clicked when both exist, so as radio buttons of one name
                    // "1" ends up selected; if only one exists, that one is chosen.
                    if (browser.RadioButtonByNameAndValueExists("sfmOption", "0")) browser.RadioButtonByNameAndValueClick("sfmOption", "0", "Highlight");
                    if (browser.RadioButtonByNameAndValueExists("sfmOption", "1")) browser.RadioButtonByNameAndValueClick("sfmOption", "1", "Highlight");
                    // Continue is clicked even when neither option was found; its result is not
                    // checked.
                    browser.ButtonByTextClick("Continue with Selected");
                }
            }

            // Reached once the form has gone or quoting was stopped; the next page is left to load
            // for the caller.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }
    }
}
