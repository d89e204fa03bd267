/*
 * Fills in a web quote's property details page one field at a time through the shared browser
 * helper, using values already held in this partial class's fields and in ho and client.
 * PropertyInformationPage writes the fields only on its first call, which
 * PropertyInformationVisited controls. Later calls go straight to the continue-or-wait step at the
 * end. Whenever a helper call returns the string "NoPage", the method returns "NoPage" at once and
 * the rest of the page is left untouched. In hands-free mode, missing answers get fixed defaults
 * and Continue is clicked; otherwise WinForms dialogs ask the user, and the method then loops
 * until the form type list disappears or a global flag is set.
 */
#region Using statements
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Interactions;

using AngleSharp.Browser;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Schema;

using RestSharp;

using CyviRix.Automation;
using System.Windows.Forms;
using CyviRix.EllaNia;
#endregion

namespace CyviRix
{
    public sealed partial class Site_NationalGeneral_Home : WebSitePropertyCarrier
    {
        #region Methods

        /// <summary>
        /// Returns one of three strings. "NoPage" comes back as soon as any fill step reports it.
        /// "Closed Unexpectedly" comes back if the hands-free Continue click does. The empty string
        /// comes back otherwise. The caller can tell these apart only by string comparison, so any
        /// new step should follow the same return-on-"NoPage" pattern. Most values written here,
        /// such as formType, occupancy, usage and roofType, are class fields this method reads but
        /// never assigns. The only ones it may assign are numberInHousehold,
        /// fireDivisionsInBuilding, monthsRented and hoa.
        /// </summary>
        private string PropertyInformationPage()
        {
            // The status text goes to the info box before the visited check, so it shows even on
            // repeat calls that skip the whole fill block.
            infoBox.Update(browser.SafehWnd(), "Property Information Page", LogFileName);

            #region Can Only Do Once

            // Everything inside this block runs only while PropertyInformationVisited is false. On
            // any later call the page fields are not written again, so values typed into the page
            // by the user are not overwritten, and control goes directly to the continue-or-wait
            // section.
            if (!PropertyInformationVisited)
            {
                #region Mark As Visited

                // The flag is set before any field is written. It therefore stays true even when a
                // later step returns "NoPage" part way through, and calling this method again will
                // not refill the page.
                PropertyInformationVisited = true;

                #endregion

                #region Form

                // The form type list is written only while it is enabled. When the page has
                // disabled it, the form type shown is kept, but formType is still tested below to
                // decide whether the occupancy and usage popup steps run.
                if (!browser.SelectListByIdIsDisabled("MainContent_ddlForm"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Form Type", LogFileName);

                    // Form type is matched by visible text with the "Highlight", "NoRegEx" and
                    // "FireJQChg" flags, the set used by most select lists in this method.
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlForm",
                                                             formType,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    // CF.WaitUsingTicks is called after the form type change and before any field
                    // that comes after it is read or written.
                    CF.WaitUsingTicks(2);
                }
                // The occupancy and popup steps run only when formType contains the substring
                // "DP". string.Contains is case-sensitive, so "DP3" qualifies while "dp3" or "HO3"
                // does not.
                if (formType.Contains("DP"))
                {
                    CF.WaitUsingTicks(1);

                    #region Occupancy

                    // Occupancy is written on every DP pass, with no existence or disabled check
                    // on its list.
                    infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);

                    // Occupancy adds the "ForceChange" flag to the usual three, as do the popup
                    // carrier lists below. The popup check that follows reads the page only after
                    // this change and a CF.WaitUsingTicks call.
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlOccupancy",
                                                             occupancy,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg", "ForceChange" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    CF.WaitUsingTicks(2);
                    // The usage popup is filled only if its div is visible after occupancy was
                    // set. If it stays hidden, the carrier, policy number, address and Done steps
                    // are all skipped and the method moves on to the residents section.
                    if (browser.DivByIdIsVisible("dvUsagePopUp"))
                    {
                        // Only the exact string "Yes" counts as currently insured. Any other
                        // value, including null or "yes", takes the else branch, which sets the
                        // carrier to "None".
                        if (ho.CurrentlyInsured == "Yes")
                        {
                            #region Prior Home Policy Carrier

                            infoBox.Update(browser.SafehWnd(), "Setting Primary Home Policy Carrier", LogFileName);

                            // The current carrier name is matched partially against the option
                            // texts, so the stored name need not equal an option's full text.
                            if (browser.SelectListByIdSetBySelectionPartialMatch("PopupContent_ucUsage_ddlHomePolicyCarrier",
                                                                                 ho.CurrentCarrier,
                                                                                 new string[] { "Highlight", "NoRegEx", "FireJQChg", "ForceChange" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                            // If the partial match left the list on the placeholder "-- Select --"
                            // or on a blank selection, the carrier is set to "Other Standard"
                            // instead. A carrier name not found in the list therefore still gives
                            // the popup an answer. The selection is read separately for each of
                            // the two tests.
                            if (browser.SelectListByIdGetSelection("PopupContent_ucUsage_ddlHomePolicyCarrier") == "-- Select --" ||
                                string.IsNullOrWhiteSpace(browser.SelectListByIdGetSelection("PopupContent_ucUsage_ddlHomePolicyCarrier")))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Primary Home Policy Carrier", LogFileName);

                                // This fallback uses the exact-selection helper and the same four
                                // flags as the partial match above.
                                if (browser.SelectListByIdSetBySelection("PopupContent_ucUsage_ddlHomePolicyCarrier",
                                                                         "Other Standard",
                                                                         new string[] { "Highlight", "NoRegEx", "FireJQChg", "ForceChange" }) == "NoPage")
                                {
                                    return "NoPage";
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region No Prior Home Policy Carrier

                            infoBox.Update(browser.SafehWnd(), "Setting Primary Home Policy Carrier", LogFileName);

                            // With no current insurance, the carrier is set to the literal "None"
                            // using the exact-selection helper rather than the partial one.
                            if (browser.SelectListByIdSetBySelection("PopupContent_ucUsage_ddlHomePolicyCarrier",
                                                                     "None",
                                                                     new string[] { "Highlight", "NoRegEx", "FireJQChg", "ForceChange" }) == "NoPage")
                            {
                                return "NoPage";
                            }

                            #endregion
                        }

                        #region Policy Number

                        // A policy number that is null, empty or only whitespace counts as
                        // missing. In that case the literal "Other" is typed into the policy
                        // number box instead, so this box is always written when the popup is
                        // shown.
                        if (!string.IsNullOrWhiteSpace(ho.CurrentPolicyNumber))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Primary Home Policy Number", LogFileName);

                            // Text boxes take only the "Highlight" and "NoRegEx" flags;
                            // "FireJQChg" is passed only to select lists.
                            if (browser.TextBoxByIdSetValue("PopupContent_ucUsage_txtHomePolicyNumber",
                                                            ho.CurrentPolicyNumber,
                                                            new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Primary Home Policy Number", LogFileName);

                            if (browser.TextBoxByIdSetValue("PopupContent_ucUsage_txtHomePolicyNumber",
                                                            "Other",
                                                            new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                        }

                        #endregion

                        #region Address

                        // The popup address is written in the order street, optional second line,
                        // city, state, zip. State is chosen by option value rather than visible
                        // text, so ho.State must hold the list's value form.
                        infoBox.Update(browser.SafehWnd(), "Setting Primary Street Address", LogFileName);

                        if (browser.TextBoxByIdSetValue("PopupContent_ucUsage_ucAddress_txtAddress",
                                                        ho.Address,
                                                        new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        {
                            return "NoPage";
                        }
                        // Address2 is skipped only when null or empty. A value made of spaces is
                        // still written, because this test is IsNullOrEmpty rather than the
                        // IsNullOrWhiteSpace used for the policy number.
                        if (!string.IsNullOrEmpty(ho.Address2))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Primary Street Address 2", LogFileName);

                            if (browser.TextBoxByIdSetValue("PopupContent_ucUsage_ucAddress_txtAddress2",
                                                            ho.Address2,
                                                            new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Primary City", LogFileName);

                        if (browser.TextBoxByIdSetValue("PopupContent_ucUsage_ucAddress_txtCity",
                                                        ho.City,
                                                        new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        {
                            return "NoPage";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Primary State", LogFileName);

                        if (browser.SelectListByIdSetByValue("PopupContent_ucUsage_ucAddress_ddlState",
                                                             ho.State,
                                                             new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        {
                            return "NoPage";
                        }

                        // Zip comes straight from ho.Zip and is written after state, as the last
                        // popup field.
                        infoBox.Update(browser.SafehWnd(), "Setting Primary Zip Code", LogFileName);

                        if (browser.TextBoxByIdSetValue("PopupContent_ucUsage_ucAddress_txtZipCode",
                                                        ho.Zip,
                                                        new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        {
                            return "NoPage";
                        }

                        #endregion

                        #region Done

                        // The popup is closed by clicking the link whose text is "Done", only
                        // after every popup field has been written. A CF.WaitUsingTicks call
                        // follows before the main page is touched again.
                        infoBox.Update(browser.SafehWnd(), "Clicked Done", LogFileName);
                        if (browser.LinkByTextClick("Done",
                                                    new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                        {
                            return "NoPage";
                        }
                        CF.WaitUsingTicks(1);

                        #endregion
                    }
                    #endregion
                }
                #endregion

                #region Number of Residents
                // The residents count is derived or asked for only when its text box exists on the
                // page.
                if (browser.TextBoxByIdExists("MainContent_txtNumberOfResidents"))
                {
                    if (handsFree)
                    {
                        // Hands-free count: both the co-applicant's first and last names must be
                        // non-blank to give "2". A co-applicant with a last name but a blank first
                        // name gives "1".
                        if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) &&
                            !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                            numberInHousehold = "2";
                        else
                            numberInHousehold = "1";
                    }
                    else
                    {
                        // SetCoordinates is called right before xCoordinate and yCoordinate are
                        // read by the dialog constructor. Every positioned prompt in this method
                        // uses the same order.
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Enter Number of Household Residents", LogFileName, true);
                        // The "Required" option is passed to FormTextBox here and in the fire
                        // divisions prompt.
                        TB = new FormTextBox(xCoordinate, yCoordinate, new string[] { "Required" });
                        TB.txtMessage.Text = "Click Box and Enter Number of Household Residents";
                        // The entry is pre-filled with "2", so a user who closes the dialog
                        // without typing leaves "2" as the value read afterwards.
                        TB.txtEntry.Text = "2";
                        TB.TopMost = true;
                        TB.ShowDialog();
                        // ShowDialog blocks until the dialog closes. The entry text is then read
                        // and later written to the page unchanged, with no numeric check in this
                        // method.
                        numberInHousehold = TB.txtEntry.Text;
                        // The reference is dropped once the text has been copied out. No Dispose
                        // call is made on the form here.
                        TB = null;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Household Residents", LogFileName);

                    if (browser.TextBoxByIdSetValue("MainContent_txtNumberOfResidents",
                                                    numberInHousehold,
                                                    new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Usage
                // Usage is written only when its list exists. Unlike the form type list, its
                // disabled state is not checked.
                if (browser.SelectListByIdExists("MainContent_ddlUsage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Usage", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlUsage",
                                                             usage,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Dwelling Type
                // The secondary dwelling list must exist and its list item container must be
                // visible. ListItemByIdIsVisible is called on this class, not on browser.
                if (browser.SelectListByIdExists("MainContent_ddlSecondaryDwelling") &&
                    ListItemByIdIsVisible("MainContent_liSecondaryDwelling"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is This a Secondary Dwelling", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlSecondaryDwelling",
                                                             secondaryUsage,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Structure Type
                // Structure type, year built and construction are written with no existence check,
                // unlike most of the optional lists around them.
                infoBox.Update(browser.SafehWnd(), "Setting Structure", LogFileName);

                if (browser.SelectListByIdSetBySelection("MainContent_ddlType",
                                                         structureType,
                                                         new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                {
                    return "NoPage";
                }
                #endregion

                #region Building Type
                // Building type, number of families, county and unoccupied status follow the same
                // pattern: each is written only if its list exists, and is otherwise skipped
                // silently.
                if (browser.SelectListByIdExists("MainContent_ddlBuildingType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Building Type", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlBuildingType",
                                                             buildingType,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Year Built
                // Year built is passed straight from ho.YearBuilt into the text box as a string.
                infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);

                if (browser.TextBoxByIdSetValue("MainContent_txtYearBuilt",
                                                ho.YearBuilt,
                                                new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                {
                    return "NoPage";
                }
                #endregion

                #region Number Of Families
                if (browser.SelectListByIdExists("MainContent_ddlNumberOfFamilies"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number Of Families", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlNumberOfFamilies",
                                                             families,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Construction
                infoBox.Update(browser.SafehWnd(), "Setting Construction", LogFileName);

                if (browser.SelectListByIdSetBySelection("MainContent_ddlConstruction",
                                                         construction,
                                                         new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                {
                    return "NoPage";
                }
                #endregion

                #region County
                // County is chosen by visible text from ho.County, unlike the popup's state list,
                // which goes by value.
                if (browser.SelectListByIdExists("MainContent_ddlCounty"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlCounty",
                                                             ho.County,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Miles to Fire Department
                // Miles to fire department, and feet to hydrant below, each need the list to exist
                // and be enabled. A disabled list keeps whatever the page already shows.
                if (browser.SelectListByIdExists("MainContent_ddlMilesToFireDepartment") &&
                    !browser.SelectListByIdIsDisabled("MainContent_ddlMilesToFireDepartment"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Miles to Fire Department", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlMilesToFireDepartment",
                                                             milesToFireDepartment,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Feet to Fire Hydrant
                if (browser.SelectListByIdExists("MainContent_ddlFeetToHydrant") &&
                    !browser.SelectListByIdIsDisabled("MainContent_ddlFeetToHydrant"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Feet To Hydrant", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlFeetToHydrant",
                                                             feetToHydrant,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Unoccupied
                if (browser.SelectListByIdExists("MainContent_ddlUnoccupiedThreeMonths"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Unoccupied 3 or more months", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlUnoccupiedThreeMonths",
                                                             unoccupied,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Named Insured Type
                // When ho.State is "TX", named insured type is chosen by visible text; for every
                // other state it is chosen by option value. The same insuredType string is used in
                // both cases, so its form must suit the state's page.
                infoBox.Update(browser.SafehWnd(), "Setting Named Insured Type", LogFileName);

                if (ho.State == "TX")
                {
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlNamedInsuredType",
                                                             insuredType,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    // If the text match left the list on "-- Select --", the TX path falls back to
                    // "Individual". The non-TX path has no such fallback.
                    if (browser.SelectListByIdGetSelection("MainContent_ddlNamedInsuredType") == "-- Select --")
                    {
                        if (browser.SelectListByIdSetBySelection("MainContent_ddlNamedInsuredType",
                                                                 "Individual",
                                                                 new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        {
                            return "NoPage";
                        }
                    }
                }
                else
                {
                    if (browser.SelectListByIdSetByValue("MainContent_ddlNamedInsuredType",
                                                         insuredType,
                                                         new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Date Purchased
                // Date purchased is written with no existence check, using purchaseDate exactly as
                // held.
                infoBox.Update(browser.SafehWnd(), "Setting Date Purchased", LogFileName);

                if (browser.TextBoxByIdSetValue("MainContent_txtDatePurchased",
                                                purchaseDate,
                                                new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                {
                    return "NoPage";
                }
                #endregion

                #region New Purchase
                // New purchase takes newPurchase only when its list exists.
                if (browser.SelectListByIdExists("MainContent_ddlNewPurchase"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlNewPurchase",
                                                             newPurchase,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Accredited Builder
                // Accredited builder is answered "None" whenever its list exists; no field is
                // consulted.
                if (browser.SelectListByIdExists("MainContent_ddlAccreditedBuilder"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlAccreditedBuilder",
                                                             "None",
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Square Footage
                // Square footage comes straight from ho.SquareFeet when its box exists.
                if (browser.TextBoxByIdExists("MainContent_txtSquareFootage"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);

                    if (browser.TextBoxByIdSetValue("MainContent_txtSquareFootage",
                                                    ho.SquareFeet,
                                                    new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Fire Division Units
                // Units in fire division needs three things: its list item visible, its text box
                // present, and ho.UnitsInFirewall non-empty. The same ho.UnitsInFirewall value
                // later decides the firewall answer.
                if (ListItemByIdIsVisible("MainContent_liUnitsFireDivision") &&
                    browser.TextBoxByIdExists("MainContent_txtUnitsInFireDivision") &&
                    !string.IsNullOrEmpty(ho.UnitsInFirewall))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Units In Fire Divisions", LogFileName);

                    if (browser.TextBoxByIdSetValue("MainContent_txtUnitsInFireDivision",
                                                    ho.UnitsInFirewall,
                                                    new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Fire Division
                // The fire division count uses the same visible-item plus existing-box test. In
                // hands-free mode it is fixed at "1"; otherwise the user is asked.
                if (ListItemByIdIsVisible("MainContent_liNumOfFireDivisions") &&
                    browser.TextBoxByIdExists("MainContent_txtFireDivisionsInBuilding"))
                {
                    if (handsFree)
                    {
                        fireDivisionsInBuilding = "1";
                    }
                    else
                    {
                        // This prompt has no pre-filled entry text, unlike the residents prompt.
                        // What the user leaves in the box is written to the page as is.
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Enter Number of Fire Divisions in the Building", LogFileName, true);
                        TB = new FormTextBox(xCoordinate, yCoordinate, new string[] { "Required" });
                        TB.txtMessage.Text = "Click Box and Enter Number of Fire Divisions in the Building";
                        TB.TopMost = true;
                        TB.ShowDialog();
                        fireDivisionsInBuilding = TB.txtEntry.Text;
                        TB = null;
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Number of Fire Divisions in the Building", LogFileName);

                    if (browser.TextBoxByIdSetValue("MainContent_txtFireDivisionsInBuilding",
                                                    fireDivisionsInBuilding,
                                                    new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Fire Wall
                // The firewall list is written whenever it exists, even when the
                // units-in-fire-division box above was skipped.
                if (browser.SelectListByIdExists("MainContent_ddlFirewall"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is there a firewall or parapet that extends through the roof between each unit", LogFileName);

                    // The answer is "Yes" only when ho.UnitsInFirewall is exactly "1". For
                    // example, "2", "4", null or any other text all give "No".
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlFirewall",
                                                             ho.UnitsInFirewall == "1" ? "Yes" : "No",
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Number of Stories
                // Stories are written only when the list item is visible and the list exists. As
                // with named insured type, TX selects by text and other states select by value,
                // both from the same stories string.
                if (ListItemByIdIsVisible("MainContent_liNumberOfStories") &&
                    browser.SelectListByIdExists("MainContent_ddlNumberOfStories"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number Of Stories", LogFileName);

                    if (ho.State == "TX")
                    {
                        if (browser.SelectListByIdSetBySelection("MainContent_ddlNumberOfStories",
                                                                 stories,
                                                                 new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        {
                            return "NoPage";
                        }
                    }
                    else
                    {
                        if (browser.SelectListByIdSetByValue("MainContent_ddlNumberOfStories",
                                                             stories,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                        {
                            return "NoPage";
                        }
                    }
                }
                #endregion

                #region Controlled Access
                // Controlled access goes to the first of two alternative lists that exists, never
                // both, and both receive gatedCommunity. When neither list exists, nothing is
                // written.
                if (browser.SelectListByIdExists("MainContent_ddlHomeWithFenceAnd24HourSecurity"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Controlled Acces", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlHomeWithFenceAnd24HourSecurity",
                                                             gatedCommunity,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                else if (browser.SelectListByIdExists("MainContent_ddlApartmentCondo24HourSecurityHO4"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Controlled Acces", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlApartmentCondo24HourSecurityHO4",
                                                             gatedCommunity,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Roof
                infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);

                // The impact resistant path is taken only when ho.State is "TX" and the result of
                // CF.GetNumbersOnly on ho.ImpactResistantRoof is anything but the string "0". The
                // test is a string comparison, so only an exact "0" result sends a TX quote to the
                // plain roof type branch.
                if (ho.State == "TX" && CF.GetNumbersOnly(ho.ImpactResistantRoof) != "0")
                {
                    // On this path the roof type list is fixed to "Impact Resistant" first.
                    // roofType then goes to the roof covering list, and impactResistantRoof to the
                    // UL class list, in that order. None of the three lists is checked for
                    // existence first.
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlRoofType",
                                                             "Impact Resistant",
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Impact Resistant Roof Covering", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlRoofCovering",
                                                             roofType,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting UL Class", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlULClassImpactResistant",
                                                             impactResistantRoof,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                else
                {
                    // Every other case, including any state other than TX, writes roofType
                    // directly into the roof type list and leaves the covering and UL class lists
                    // alone.
                    if (browser.SelectListByIdSetBySelection("MainContent_ddlRoofType",
                                                             roofType,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Galvanized Plumbing
                // Galvanized plumbing takes galvanizedPlumbing whenever its list exists, even when
                // null or empty.
                if (browser.SelectListByIdExists("MainContent_ddlGalvanizedPlumbing"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Galvanized Plumbing", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlGalvanizedPlumbing",
                                                             galvanizedPlumbing,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Plumbing Type
                // Plumbing type and both heat types are skipped when their value is null or empty,
                // even if the list is on the page, so the page's own default stays.
                if (!string.IsNullOrEmpty(plumbingType) &&
                    browser.SelectListByIdExists("MainContent_ddlPlumbingType"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Type", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlPlumbingType",
                                                             plumbingType,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Heating Type
                if (!string.IsNullOrEmpty(primaryHeat) &&
                    browser.SelectListByIdExists("MainContent_ddlPrimaryHeat"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Heat Type", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlPrimaryHeat",
                                                             primaryHeat,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                // Secondary heat is tested independently of primary heat, so either can be written
                // without the other.
                if (!string.IsNullOrEmpty(secondaryHeat) &&
                    browser.SelectListByIdExists("MainContent_ddlSecondaryHeat"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Heat Heat Type", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlSecondaryHeat",
                                                             secondaryHeat,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Solid Fuel Burning Stoves
                // The stove list takes sfbStoves whenever it exists.
                if (browser.SelectListByIdExists("MainContent_ddlStoveOnPremise"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Solid Fuel Burning Stoves", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlStoveOnPremise",
                                                             sfbStoves,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }

                    // The three follow-up stove questions are answered "Yes" only when sfbStoves
                    // is exactly "Yes". Each follow-up list is checked on its own, so a missing
                    // one does not stop the others.
                    if (sfbStoves == "Yes")
                    {
                        if (browser.SelectListByIdExists("MainContent_ddlStoveInstall"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Were all stoves professionally installed?", LogFileName);

                            if (browser.SelectListByIdSetBySelection("MainContent_ddlStoveInstall",
                                                                     "Yes",
                                                                     new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                        }
                        if (browser.SelectListByIdExists("MainContent_ddlStoveWalls"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Are all the stoves greater than 2 feet from any combustible walls?", LogFileName);

                            if (browser.SelectListByIdSetBySelection("MainContent_ddlStoveWalls",
                                                                     "Yes",
                                                                     new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                        }
                        if (browser.SelectListByIdExists("MainContent_ddlStoveChimney"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting UL approval", LogFileName);

                            if (browser.SelectListByIdSetBySelection("MainContent_ddlStoveChimney",
                                                                     "Yes",
                                                                     new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                            {
                                return "NoPage";
                            }
                        }
                    }
                }
                #endregion

                #region Pellet Stoves
                // Pellet stoves are answered with the lowercase literal "no" whenever the list
                // exists; no field is consulted.
                if (browser.SelectListByIdExists("MainContent_ddlPelletStoveOnPremises"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Pellet Stoves", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlPelletStoveOnPremises",
                                                             "no",
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Central Heat & Air
                // Central heat and air, and roof shape below, are written from their fields
                // whenever their lists exist.
                if (browser.SelectListByIdExists("MainContent_ddlModernCentralAir"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Modern Central Heat and Air", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlModernCentralAir",
                                                             centralHeatAndAir,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Roof Shape
                if (browser.SelectListByIdExists("MainContent_ddlRoofShape"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlRoofShape",
                                                             roofShape,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Roof Layers
                // Roof layers is fixed at "1 Layer" when the list is present.
                if (browser.SelectListByIdExists("MainContent_ddlRoofLayers"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Layers", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlRoofLayers",
                                                             "1 Layer",
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Roof Year
                // The roof and heating renovation years check both that a year is given and that
                // the box exists.
                if (!string.IsNullOrEmpty(ho.UpdateRoofYear) &&
                    browser.TextBoxByIdExists("MainContent_txtYearRoofRenovation"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);

                    if (browser.TextBoxByIdSetValue("MainContent_txtYearRoofRenovation",
                                                    ho.UpdateRoofYear,
                                                    new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Wiring Year
                // The wiring year, and the plumbing year below, check only that a year is given.
                // Their boxes are written without first checking that they exist.
                if (!string.IsNullOrEmpty(ho.UpdateElectricalYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wiring Year", LogFileName);

                    if (browser.TextBoxByIdSetValue("MainContent_txtYearWiringRenovation",
                                                    ho.UpdateElectricalYear,
                                                    new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Plumbing Year
                if (!string.IsNullOrEmpty(ho.UpdatePlumbingYear))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Plumbing Year", LogFileName);

                    if (browser.TextBoxByIdSetValue("MainContent_txtYearPlumbingRenovation",
                                                    ho.UpdatePlumbingYear,
                                                    new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Heat Year
                if (!string.IsNullOrEmpty(ho.UpdateHeatingYear) &&
                    browser.TextBoxByIdExists("MainContent_txtYearHeatingCoolingRenovation"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Heat Year", LogFileName);

                    if (browser.TextBoxByIdSetValue("MainContent_txtYearHeatingCoolingRenovation",
                                                    ho.UpdateHeatingYear,
                                                    new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Under Construction
                // Under construction and under renovation each take their field whenever their
                // list exists.
                if (browser.SelectListByIdExists("MainContent_ddlDwellingUnderConstruction"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Under Construction", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlDwellingUnderConstruction",
                                                             underConstruction,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Under Renovation
                if (browser.SelectListByIdExists("MainContent_ddlDwellingUnderRenovation"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Under Renovation", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlDwellingUnderRenovation",
                                                             underRenovation,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Smoke Detectors and Fire Extinguishers
                // Smoke detectors and dead bolt locks follow the same pattern: their field is
                // written only if the list exists.
                if (browser.SelectListByIdExists("MainContent_ddlSmokeDetectorsFireExtinguishers"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Smoke Detectors/Extinguishers", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlSmokeDetectorsFireExtinguishers",
                                                             smokeDetectorExtinguisher,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }

                }
                #endregion

                #region Dead Bolt Locks
                if (browser.SelectListByIdExists("MainContent_ddlDeadBoltLocks"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dead Bolt Locks", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlDeadBoltLocks",
                                                             deadBolts,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Burglar Alarm
                // Burglar alarm and fire alarm are written unconditionally, with no existence
                // check.
                infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);

                if (browser.SelectListByIdSetBySelection("MainContent_ddlBurglarAlarm",
                                                         burglarAlarm,
                                                         new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                {
                    return "NoPage";
                }
                #endregion

                #region Fire Alarm
                infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);

                if (browser.SelectListByIdSetBySelection("MainContent_ddlFireAlarmSystem",
                                                         fireAlarm,
                                                         new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                {
                    return "NoPage";
                }
                #endregion

                #region Propane Tank
                // Propane tank takes propaneTank when its list exists.
                if (browser.SelectListByIdExists("MainContent_ddlPropaneTankOnPremises"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Propane Tank", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlPropaneTankOnPremises",
                                                             propaneTank,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Highway 146
                // The highway direction list is answered "East" whenever it exists; no field is
                // consulted.
                if (browser.SelectListByIdExists("MainContent_ddlHighwayDirection"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting residence located East or West of Highway 146", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlHighwayDirection",
                                                             "East",
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Sprinkler System
                // Sprinklers takes sprinklers when its list exists.
                if (browser.SelectListByIdExists("MainContent_ddlSprinklerSystem"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Sprinkler System", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlSprinklerSystem",
                                                             sprinklers,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Months Rented
                // Months rented needs its list item visible and its box present.
                if (ListItemByIdIsVisible("MainContent_liDurationRented") &&
                    browser.TextBoxByIdExists("MainContent_txtDurationRented"))
                {
                    // A non-empty monthsRented is written as is, and is neither derived nor asked
                    // for again. A value set by an earlier prompt therefore carries into later
                    // calls.
                    if (string.IsNullOrEmpty(monthsRented))
                    {
                        if (handsFree)
                        {
                            // Hands-free: only a UsageType of exactly "Rental" derives the months,
                            // via GetMonthsOccupied from ho.MonthsOwnerOccupied. Any other usage
                            // gives "0".
                            if (ho.UsageType == "Rental")
                                monthsRented =
                                    GetMonthsOccupied(ho.MonthsOwnerOccupied);
                            else
                                monthsRented = "0";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Number of Months Rented per Year?", LogFileName, true);

                            SetCoordinates();

                            // The third constructor argument is false here and true for the HOA
                            // prompt. Only the HOA prompt reads chkbxAlwaysUse afterwards.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please Select Number of Months Rented per Year?";
                            CB.lblEntry.Text = "Months Rented:";
                            // The choices are the thirteen strings "0" to "12", with "0"
                            // pre-selected. The value read back afterwards is the box's Text, not
                            // its SelectedItem.
                            CB.cboComboBox.DataSource = new List<string>() { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" };
                            CB.cboComboBox.SelectedItem = "0";
                            CB.TopMost = true;
                            CB.ShowDialog();

                            monthsRented = CB.cboComboBox.Text;

                            CB = null;
                        }
                    }
                    // The months value is written whichever of the three sources, held, derived or
                    // asked, produced it.
                    infoBox.Update(browser.SafehWnd(), "Setting Months Rented", LogFileName);

                    if (browser.TextBoxByIdSetValue("MainContent_txtDurationRented",
                                                    monthsRented,
                                                    new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Number of Vehicles at Primary Insured Location
                // The vehicles count box is handled only when it exists. The hands-free and
                // interactive branches differ in how the count is found and in how the box is
                // written.
                if (browser.TextBoxByIdExists("MainContent_txtNumberOfVehAtPrimaryLocation"))
                {
                    if (handsFree)
                    {
                        // Hands-free: the count starts at 1 and becomes 2 when the co-applicant's
                        // last name is non-empty. The first name is not checked, so a co-applicant
                        // with only a last name gives 1 resident but 2 vehicles.
                        int vehicleCount = 1;

                        if (!string.IsNullOrEmpty(client.CoApplicantNameLast))
                        {
                            vehicleCount = 2;                        
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting The Number of Vehicles Garaged at the Primary Insured Location", LogFileName);

                        // This set passes only the "Highlight" flag, without "NoRegEx".
                        if (browser.TextBoxByIdSetValue("MainContent_txtNumberOfVehAtPrimaryLocation",
                                                        vehicleCount.ToString(),
                                                        new string[] { "Highlight" }) == "NoPage")
                        {
                            return "NoPage";
                        }
                        // pqMessages records that the vehicle count was set automatically, with
                        // the chosen number. Each entry ends with the "\n\r" pair.
                        pqMessages += "To Get a Quote the Number of Vehicles Garaged was set to " + vehicleCount.ToString() + "\n\r";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Enter The Number of Vehicles Garaged at the Primary Insured Location", LogFileName, true);
                        // This prompt uses FormFixEntry inside a using block, so it is disposed
                        // when the block ends. It is centred on its parent rather than placed with
                        // SetCoordinates like the other prompts.
                        using (FormFixEntry F = new FormFixEntry() { StartPosition = FormStartPosition.CenterParent })
                        {
                            F.txtMessage.Text = "Enter The Number of Vehicles Garaged at the Primary Insured Location";
                            // The entry box starts with the text "Vehicle Count" rather than a
                            // number.
                            F.txtEntry.Text = "Vehicle Count";
                            F.lblEntry.Text = "Number of Vehicles Garaged:";
                            F.TopMost = true;
                            F.StartPosition = FormStartPosition.CenterParent;
                            F.ShowDialog();
                            // The typed text is written only if it is non-empty, after passing
                            // through CF.GetNumbersOnly. An empty entry leaves the page's box as
                            // it was.
                            if (!string.IsNullOrEmpty(F.txtEntry.Text))
                                browser.TextBoxByIdSetValue("MainContent_txtNumberOfVehAtPrimaryLocation", CF.GetNumbersOnly(F.txtEntry.Text), new string[] { "Highlight" });
                        }
                    }
                }
                #endregion

                #region Wind Mitigation
                // Storm shutters take stormShutters when the windstorm devices list exists.
                if (browser.SelectListByIdExists("MainContent_ddlWindstormProtectiveDevices"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Shutters", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlWindstormProtectiveDevices",
                                                             stormShutters,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region HOA
                if (browser.SelectListByIdExists("MainContent_ddlHomeownersAssociation"))
                {
                    // An answer already in hoa is used without asking. Otherwise hands-free mode
                    // uses "No" and interactive mode asks the user.
                    if (string.IsNullOrEmpty(hoa))
                    {
                        if (handsFree)
                        {
                            hoa = "No";
                        }
                        else
                        {
                            infoBox.Update(browser.SafehWnd(), "Select Does the applicant belong to a homeowner's association?", LogFileName, true);

                            SetCoordinates();

                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select Does the applicant belong to a homeowner's association?";
                            // The combo box choices are read live from the page's HOA list, so
                            // they match the page's options exactly. "No" is pre-selected.
                            CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("MainContent_ddlHomeownersAssociation");
                            CB.lblEntry.Text = "HOA:";
                            CB.cboComboBox.SelectedItem = "No";
                            CB.TopMost = true;
                            CB.ShowDialog();

                            // The chosen text is stored in hoa, so any later pass through this
                            // section uses it without asking again.
                            hoa = CB.cboComboBox.Text;

                            // When the user ticks the always-use box, the chosen answer is saved
                            // as a carrier default for the current agency user and this Carrier_Id
                            // through QRFrontDoorClient.SaveCarrierDefaults.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> CarrierDefault = new List<CarrierDefault>();
                                // The Id reuses the Id of the entry in CarrierDefaults with the
                                // same DefaultName, or 0 when there is no such entry. The list
                                // holds exactly one default.
                                CarrierDefault.Add(new CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "NationalGeneralHOA",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "NationalGeneralHOA")?.Id ?? 0
                                });
                                // The save runs before the answer is written to the page, and its
                                // result is not examined in this method.
                                QRFrontDoorClient.SaveCarrierDefaults(CarrierDefault);
                            }
                            CB = null;
                        }
                    }
                    // The HOA answer is written by visible text whichever way it was obtained.
                    infoBox.Update(browser.SafehWnd(), "Setting HOA", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlHomeownersAssociation",
                                                             hoa,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion

                #region Oil Tank
                // Oil tank is the last field written in the first-call block, and only when its
                // list exists.
                if (browser.SelectListByIdExists("MainContent_ddlOilTank"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Oil Tank", LogFileName);

                    if (browser.SelectListByIdSetBySelection("MainContent_ddlOilTank",
                                                             oilTank,
                                                             new string[] { "Highlight", "NoRegEx", "FireJQChg" }) == "NoPage")
                    {
                        return "NoPage";
                    }
                }
                #endregion
            }
            #endregion

            #region Continue or Pause for User Entry
            // This section runs on every call, including repeat calls that skipped the fill block.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Next Button", LogFileName);
                if (browser.ButtonByIdClick("MainContent_btnContinue",
                                            new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                {
                    // A "NoPage" from the Continue click comes back as "Closed Unexpectedly"
                    // rather than "NoPage". The caller therefore sees a different string for a
                    // failure here than for one during filling.
                    return "Closed Unexpectedly";
                }
            }
            else
            {
                // In interactive mode nothing is clicked. The user is told to verify the entries
                // and press Next, and the loop below waits for that.
                infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Next.", LogFileName, true);
            }

            // The loop keeps going while the form type list is still on the page, and ends once it
            // is gone or QRGlobals.NextSite or QRGlobals.CancelQuoting is set. There is no time
            // limit, so in interactive mode it waits as long as the user takes.
            while (browser.SelectListByIdExists("MainContent_ddlForm") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                // CheckForError is called on every pass of the loop, each pass followed by
                // CF.WaitUsingTicks(1).
                CheckForError();
                CF.WaitUsingTicks(1);
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);

            #endregion

            // The empty string is returned whichever condition ended the loop, a cancel included.
            // A cancel shows only in QRGlobals.CancelQuoting, not in the return value.
            return "";
        }
        #endregion
    }
}
