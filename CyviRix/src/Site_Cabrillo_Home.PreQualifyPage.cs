/*
 * Fills in the Cabrillo prequalify web form from the quote data held on the class, then waits
 * until the browser has left that page. PreQualify does the work. It finds each control's id by
 * its label text, types or sets the value, and writes progress to infoBox. A "NoPage" result from
 * any browser call ends the method at once with "NoPage". The form is filled only on the first
 * call, which is tracked by PreQualifyVisited. Each call then clicks NEXT in hands-free mode and
 * polls for knockout messages and coverages until the page goes away.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Keys = OpenQA.Selenium.Keys;

namespace CyviRix
{
    public sealed partial class Site_Cabrillo_Home : WebSitePropertyCarrier
    {
        // Prequalify Page
        string PreQualify()
        {
            // Returns either "NoPage", which is passed up from any browser call that reports it,
            // or an empty string once the prequalify page is no longer shown.
            infoBox.Update(browser.SafehWnd(), "PreQualify Page", LogFileName);
            // Field filling happens once per quote. A second call skips straight to the navigation
            // and the polling loop below, so values the user has changed by hand are not
            // overwritten.
            if (!PreQualifyVisited)
            {
                // The flag is set before any field is touched. If a field returns "NoPage" partway
                // through, a later call still skips the whole block rather than refilling.
                PreQualifyVisited = true;
                // Type of Insured
                controlId = this.SetSelectListIdByLabel("Type of Insured", "InsuredType");
                // An empty id means no select list matched the label, so the business/corporation
                // radio group is tried instead. This gives two ways to record the insured type.
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Type of Insured", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, entityType, "Highlight") == "NoPage") return "NoPage";
                }
                else
                {
                    // Clicks the option of the isbiz_1 group whose value equals entityCorporation,
                    // but only if the group is on the page.
                    if (browser.RadioButtonByNameExists("isbiz_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Is Business or Corporation", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("isbiz_1", entityCorporation, "Highlight") == "NoPage") return "NoPage";

                    }

                }

                // Date of Birth
                if (!string.IsNullOrEmpty(dateOfBirth))
                {
                    // The exact label is tried first. If that returns blank, the shorter "Date of"
                    // label is retried with the third argument set to true.
                    controlId = this.SetTextboxIdByLabel("Date of Birth", "dob", false);
                    if (string.IsNullOrWhiteSpace(controlId)) controlId = this.SetTextboxIdByLabel("Date of", "dob", true);

                    // If neither lookup finds a control, the date of birth is silently left unset.
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);
                        // Types the date one key at a time instead of setting it through jQuery.
                        if (browser.TextBoxByIdTypeUsingKeyboard(controlId, dateOfBirth, 0.01, "Highlight") == "NoPage") return "NoPage";
                    }
                }

                // Marital Status
                controlId = this.SetSelectListIdByLabel("Marital Status?", "maritalStatus");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                    // Every select-list field below follows the same shape. Look up the id by
                    // label. Skip the field if the id is empty. Set the value by jQuery and return
                    // "NoPage" at once if the call reports it.
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, maritalStatus, "Highlight") == "NoPage") return "NoPage";
                }

                // Any Chilren
                controlId = this.SetSelectListIdByLabel("Any Children Under Age 21 in the Household?", "children");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Any Children", LogFileName);
                    // The children question is always answered with the fixed value "no", not with
                    // quote data.
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, "no", "Highlight") == "NoPage") return "NoPage";
                }

                // BELOW IS FOR HO-6
                // Condo Association
                if (ho.FormType.Contains("HO-6"))
                {
                    // This block runs only for HO-6 forms. It resolves the condo association
                    // choice and, for a "NONE" choice, the neighborhood or complex name.
                    controlId = this.SetSelectListIdByLabel("Condo Association Address", "CondoAssoc");
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        // condoAssocValue is reset only when the condo select is found. If it is
                        // not found, the value kept from earlier decides whether the complex block
                        // below runs.
                        condoAssocValue = "";
                        // The list of option texts read here feeds the manual picker dialog.
                        List<string> selections = browser.SelectListByIdGetAllSelectionsReturnList(controlId);
                        // Hands-free mode has no association to choose from, so it uses "NONE".
                        // That value makes the complex-name block below run.
                        if (handsFree)
                        {
                            // In HandsFree we don't have a Condo Association to enter.
                            condoAssocValue = "NONE";
                        }
                        else
                        {
                            // The final true argument is passed on the user-facing prompt updates
                            // in this method, the ones that ask the operator to act.
                            infoBox.Update(browser.SafehWnd(), "Please Select Condo Association", LogFileName, true);
                            SetCoordinates();
                            // Shows a modal combo box placed at the coordinates SetCoordinates has
                            // just computed. It is filled with the page's own option texts, so the
                            // choice can be matched back to the page exactly.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                            CB.txtMessage.Text = "Please Select Condo Association";
                            CB.cboComboBox.DataSource = selections;

                            CB.lblEntry.Text = "Condo Association:";
                            // Set the "Not in this List" value if in the list
                            CB.cboComboBox.SelectedItem = "Not in This List";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            // Reads the user's choice after the modal dialog closes. The text is
                            // kept in condoAssoc and resolved against the live options below.
                            condoAssoc = CB.cboComboBox.Text;
                            CB = null;
                        }

                        // Step 1: Get the Dynamic WebElement Value
                        if (string.IsNullOrEmpty(condoAssocValue))
                        {
                            // Resolving the choice against the live options works only when the
                            // browser is an AutomateChrome. With any other browser,
                            // condoAssocValue stays empty when it is sent.
                            AutomateChrome dch = browser as AutomateChrome;
                            if (dch != null)
                            {
                                // Step 1: Get the Dynamic WebElement
                                var selectListElements = dch._driver.FindElements(By.Id(controlId));
                                if (selectListElements.Count > 0)
                                {
                                    // Wraps the first element with this id as a Selenium
                                    // SelectElement so that its options can be walked.
                                    SelectElement selectElement = new SelectElement(selectListElements[0]);
                                    foreach (IWebElement candidateValue in selectElement.Options)
                                    {
                                        try
                                        {
                                            // The comparison is exact and case-sensitive. If
                                            // several options match, the last one wins. An
                                            // exception while reading an option's text is
                                            // swallowed, and the loop goes on to the next option.
                                            if (candidateValue.Text == condoAssoc) condoAssocValue = candidateValue.Text;
                                        }
                                        catch
                                        {
                                        }
                                    }

                                }

                            }
                        }

                        // Step 2: Send the value to the Custom Method
                        infoBox.Update(browser.SafehWnd(), "Setting Condo Association", LogFileName);
                        // Sends the resolved option text. It is "NONE" in hands-free mode,
                        // otherwise the matched option text, or empty if nothing matched.
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, condoAssocValue, "Highlight") == "NoPage") return "NoPage";
                    }

                    // Complex Name
                    controlId = this.SetTextboxIdByLabel("Neighborhood/Complex", "Complex", false);
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        // The complex name is filled only when the condo value is exactly "NONE".
                        // That is always true in hands-free mode when the condo select was found.
                        // In manual mode it is true only if an option's text is literally "NONE".
                        if (condoAssocValue == "NONE")
                        {
                            String COMPLEX;
                            // In hands-free mode a fixed reminder string is written into the field
                            // so that the entry stands out for manual follow-up.
                            if (handsFree)
                            {
                                // We should never get here in HandsFree, but if we do
                                // we will go to a Manual Solution
                                COMPLEX = "Check Condo Association Address Options";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Enter name of Neighborhood/Complex", LogFileName, true);
                                // Modal text-entry dialog. Whatever the user types, including an
                                // empty string, is sent to the field.
                                FormFixEntry FE = new FormFixEntry();
                                FE.txtMessage.Text = "Enter name of Neighborhood/Complex";
                                FE.txtEntry.Text = "";
                                FE.lblEntry.Text = "Complex Name";
                                FE.TopMost = true;
                                FE.ShowDialog();
                                COMPLEX = FE.txtEntry.Text;
                                FE = null;
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Neighborhood/Complex Name", LogFileName);
                            // Unlike most of the calls in this method, this one puts "NoRegEx"
                            // before "Highlight". The argument order differs from call to call in
                            // this method.
                            if (browser.ControlByIdSetByValueUsingJQuery(controlId, COMPLEX, "NoRegEx", "Highlight") == "NoPage") return "NoPage";
                        }
                    }
                }

                // Distance to Fire Hydrant
                controlId = SetSelectListIdByLabel("Distance to Hydrant", "distanceToHydrant");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Hydrant", LogFileName);
                    // The two distance fields use the same lookup-and-set pattern with the
                    // "NoRegEx" option.
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, fireHydrant, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }

                // Distance to Fire Station
                controlId = SetSelectListIdByLabel("Distance to Fire Station", "distanceToStation");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Distance to Fire Station", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, fireStation, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }

                // Structure Type
                CF.WaitUsingTicks(1);
                // On HO-6 the structure type is chosen from a selectize widget of images, not from
                // a plain select list.
                if (ho.FormType.Contains("HO-6"))
                {

                    AutomateChrome dch = browser as AutomateChrome;
                    if (dch != null)
                    {
                        // Only the first selectize-input div on the page is used. If there are
                        // none, the structure type is left unset without an error.
                        var elements = dch.FindElementsByXPath("//div[@class=\"selectize-input\"]");
                        if (elements.Count > 0)
                        {
                            // The button must be clicked
                            elements[0].Click();
                            infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName);
                            // The results of the image click and the earlier div click are not
                            // checked for "NoPage", so a failure here does not stop the method.
                            browser.ImageBySrcClick(structureType, "RealClick", "Highlight");
                            // This needs time to Post
                            CF.WaitUsingTicks(1);
                            dch.HighlightElement(elements[0]);
                        }

                    }
                }
                else
                {
                    controlId = SetSelectListIdByLabel("Structure Type", "StructureType");
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Structure Type", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, structureType, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                }

                // Square Feet
                controlId = SetTextboxIdByLabel("Square Footage", "SquareFeet");
                // The square footage is set here from the "Square Footage" label. It is set again
                // further down from the "Total Living Area" label, using the same value, so
                // whichever label the form uses gets it.
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.SquareFeet, "Highlight") == "NoPage") return "NoPage";
                }

                // Roof Type
                controlId = SetSelectListIdByLabel("Roof Type", "RoofMaterial");
                if (!string.IsNullOrEmpty(controlId))
                {
                    // The roof type is set only if the current selection is empty or still shows
                    // the "Select One" placeholder. A value the page already carries is left
                    // alone.
                    string optionValue = browser.SelectListByIdGetSelection(controlId);
                    if (string.IsNullOrEmpty(optionValue) || optionValue.Contains("Select One"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, roofMaterial, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                }

                // Roof Style
                controlId = SetSelectListIdByLabel(" Roof Shape", "RoofShape");
                if (!string.IsNullOrEmpty(controlId))
                {
                    string curStyle = browser.SelectListByIdGetSelection(controlId);
                    // Unlike roof type, the roof shape is changed only when the current selection
                    // is non-empty and contains "Select One". An empty selection is left
                    // untouched.
                    if (!string.IsNullOrEmpty(curStyle) && curStyle.Contains("Select One"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, roofShape, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                }

                // Foundation Type
                controlId = SetSelectListIdByLabel("Foundation Type", "FoundationType");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, foundationType, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }

                // Number of Families
                controlId = SetSelectListIdByLabel("Number of Families", "families");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Families", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, families, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }

                // Wind Pool
                if (SC)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Is this risk part of SCWHUA’s Wind Pool, Zones 1 or 2 ?", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("scwhua_1", windPool, "Highlight") == "NoPage") return "NoPage";
                }

                // Year Built
                controlId = SetTextboxIdByLabel("Year Built", "YearBuilt", false);
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Year Built", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.YearBuilt, "Highlight") == "NoPage") return "NoPage";
                }

                // Total Living Area
                controlId = SetTextboxIdByLabel("Total Living Area", "SquareFeet", false);
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Square Feet", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.SquareFeet, "Highlight") == "NoPage") return "NoPage";
                }

                // Exclude wind/hail
                if (browser.RadioButtonByNameExists("xwind_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Exclude Wind", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("xwind_1", excludeWind, "Highlight") == "NoPage") return "NoPage";

                }

                // Surplus Line
                if (browser.RadioButtonByNameExists("surplusprime_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Surplus Line", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("surplusprime_1", "false", "Highlight") == "NoPage") return "NoPage";

                }

                // Address
                controlId = SetTextboxIdByLabel("Address", "Address", false);
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.Address, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                }

                // Unit
                if (!string.IsNullOrEmpty(ho.Address2))
                {
                    controlId = SetSelectListIdByLabel("Unit #", "UnitType");
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Unit Number Type", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, "UNIT", "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                    controlId = SetTextboxIdByLabel("Unit #", "UnitNumber", false);
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.Address2, "Highlight", "NoRegEx") == "NoPage") return "NoPage";
                    }
                }

                // City
                controlId = SetTextboxIdByLabel("City", "City");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.City, "Highlight") == "NoPage") return "NoPage";
                }

                // County
                controlId = SetSelectListIdByLabel("County", "County");
                if (!string.IsNullOrEmpty(controlId))
                {
                    string optionValue = browser.SelectListByIdGetSelection(controlId);
                    // The county is set only when the current selection still contains "Select". A
                    // county the page has already filled in, for example from the city, is kept.
                    if (!string.IsNullOrEmpty(optionValue) && optionValue.Contains("Select"))
                    {
                        // Upper-cases the county and abbreviates "SAINT". For example, "Saint
                        // Lucie" becomes "ST. LUCIE", which is then matched partially against the
                        // county options.
                        String stripST = ho.County.ToUpper().Replace("SAINT", "ST.");
                        infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                        // This needs to Fire JQueryCHG to make sure we see a county and have it set.
                        // Site Cabrillo allows a City to be in more than 1 County.   
                        if (browser.SelectListByIdSetBySelectionPartialMatch(controlId, stripST, "Highlight", "NoRegEx", "FireJQChg") == "NoPage") return "NoPage";
                    }
                }

                // State
                controlId = SetSelectListIdByLabel("State", "State");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, ho.State, "Highlight") == "NoPage") return "NoPage";
                }

                // New Purchase
                // This comes very late on the HO6
                if (browser.RadioButtonByNameExists("purch60_1"))
                {
                    // Condition B & C:  Purchase Date is less than 60 days from Expiration Date
                    if (CF.GetDaysDifferenceFromDate(purchaseDate) < 60)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("purch60_1", "true", "Highlight") == "NoPage") return "NoPage";
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("purch60_1", "false", "Highlight") == "NoPage") return "NoPage";
                    }
                }
                else if (browser.RadioButtonByNameExists("purch602_1"))
                {
                    // SCWHUA  -  The radio button on Site has been reversed <grr>.  Send the received value, not the opposite
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("purch602_1", newPurchase, "Highlight") == "NoPage") return "NoPage";
                }
                // The purchase date is typed only when one was supplied. This is independent of
                // which new-purchase radio group was found.
                if (!string.IsNullOrEmpty(purchaseDate))
                {
                    controlId = SetTextboxIdByLabel("Purchase Date", "PurchaseDate", false);
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Purchase Date", LogFileName);
                        if (browser.TextBoxByIdTypeUsingKeyboard(controlId, purchaseDate, 0.01, "Highlight") == "NoPage") return "NoPage";

                    }
                }

                // Cov A
                controlIdCovA = SetTextboxIdByLabel("Cov A - Dwelling", "CoverageA", false);
                // Falls back to the shorter "A - Dwelling" label, with the third argument set to
                // true, when the full Cov A label finds nothing.
                if (string.IsNullOrWhiteSpace(controlIdCovA)) controlIdCovA = this.SetTextboxIdByLabel("A - Dwelling", "CoverageA", true);
                if (!string.IsNullOrEmpty(controlIdCovA))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov A - Dwelling", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovA, coverageA, "Highlight") == "NoPage") return "NoPage";
                }

                // Cov B
                if (!string.IsNullOrEmpty(controlIdCovB = SetSelectListIdByLabel("Cov B - Other Structures", "CoverageB")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov B - Other Structures", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovB, coverageBPct, "Highlight") == "NoPage") return "NoPage";
                }
                else if (!string.IsNullOrEmpty(controlIdCovB = SetTextboxIdByLabel("Cov B - Other Structures", "CoverageB")))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov B - Other Structures", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovB, coverageB, "Highlight") == "NoPage") return "NoPage";
                }

                // Cov C
                controlIdCovC = SetTextboxIdByLabel("Cov C - Personal Property", "CoverageC", false);
                // Cov C tries the full text-box label, then the shorter one. If both fail, it
                // falls back to a dropdown that takes the percentage value coverageCPct instead of
                // the amount coverageC.
                if (string.IsNullOrWhiteSpace(controlIdCovC)) controlIdCovC = this.SetTextboxIdByLabel("C - Personal", "CoverageC", true);
                if (!string.IsNullOrEmpty(controlIdCovC))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov C - Personal Property", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovC, coverageC, "Highlight") == "NoPage") return "NoPage";
                }
                else
                {
                    // Cov C - Dropdown
                    controlIdCovC = SetSelectListIdByLabel("Cov C - Personal Property", "CoverageC");
                    if (!string.IsNullOrEmpty(controlIdCovC))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Cov C - Personal Property", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovC, coverageCPct, "Highlight") == "NoPage") return "NoPage";
                    }
                }

                // Cov D 
                controlIdCovD = SetTextboxIdByLabel("Cov D - Loss of Use", "CoverageD", false);
                // Cov D is set only as a text box, from the precomputed coverageD, and is skipped
                // if absent.
                if (!string.IsNullOrEmpty(controlIdCovD))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov D - Loss of Use", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovD, coverageD, "Highlight") == "NoPage") return "NoPage";
                }

                // Cov E
                controlIdCovE = SetSelectListIdByLabel("Cov E - Liability", "CoverageE");
                // If the full "Cov E - Liability" label finds nothing, the bare "Liability" label
                // is tried next.
                if (string.IsNullOrWhiteSpace(controlIdCovE)) controlIdCovE = this.SetSelectListIdByLabel("Liability", "CoverageE");
                if (!string.IsNullOrEmpty(controlIdCovE))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Cov E - Liability", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovE, coverageE, "Highlight") == "NoPage") return "NoPage";

                    // Cov F
                    controlIdCovF = SetSelectListIdByLabel("Cov F - Medical Payments", "CoverageF");
                    if (string.IsNullOrWhiteSpace(controlIdCovF)) controlIdCovF = this.SetSelectListIdByLabel("Medical Payments", "CoverageF");
                    if (!string.IsNullOrEmpty(controlIdCovF))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Cov F - Medical Payments", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovF, coverageF, "Highlight") == "NoPage") return "NoPage";
                    }
                }
                else
                {
                    // With no separate Cov E select, the form is taken to have a single combined
                    // liability and medical payments dropdown, which gets coverageEF.
                    if (!string.IsNullOrEmpty(controlIdCovE = SetSelectListIdByLabel("Liability and Med Pay", "CoverageE")))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Liability and Med Pay", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlIdCovE, coverageEF, "Highlight") == "NoPage") return "NoPage";
                    }
                }
            }

            // Navigate using Hands-Free first
            if (handsFree)
            {
                // Reads the current coverages before clicking NEXT, so the values shown on the
                // page are captured first.
                GetCurrentCoverages();

                infoBox.Update(browser.SafehWnd(), "PreQualify Page Complete.  Clicked Next", LogFileName);
                // The NEXT control is tried first as a link, then as a span. If neither exists,
                // nothing is clicked, and the loop below keeps waiting while the page stays.
                if (browser.LinkByTextExists("NEXT"))
                {
                    if (browser.LinkByTextClick("NEXT", "Highlight") == "NoPage") return "NoPage";
                }
                else if (browser.SpanByTextExists("NEXT"))
                {
                    if (browser.SpanByTextClick("NEXT", "Highlight") == "NoPage") return "NoPage";
                }
            }
            else
            {
                // In manual mode nothing is clicked. The user is prompted to check the entries and
                // press Next, and the loop below waits for that.
                infoBox.Update(browser.SafehWnd(), "PreQualify Page Complete.  Verify Entries and Click Next", LogFileName, true);
            }

            // While still on the PreQualify page, check for a Knockout Message and the current coverages
            while ((browser.DivByTextExists("Date of Birth", "NoRegEx") || browser.DivByTextExists("Type of Insured")) && !(QRGlobals.CancelQuoting == true) && QRGlobals.NextSite == false)
            {
                CF.WaitUsingTicks(1);
                // Each pass overwrites knockOut and refreshes the coverages, so the values kept
                // are from the last poll before the page changed.
                knockOut = KnockOutMessage();
                GetCurrentCoverages();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            // An empty string signals success to the caller, in contrast to "NoPage".
            return "";
        }

        /// <summary>
        /// Treats a string as a usable value only when it is non-empty and is not one of the
        /// sentinel results "0", "NoPage", "Failed" or "None". For example, "250000" passes and
        /// "Failed" does not.
        /// </summary>
        private bool CheckGoodValue(string test)
        {
            if (!string.IsNullOrEmpty(test) && test != "0" && test != "NoPage" && test != "Failed" && test != "None") return true;
            else return false;
        }
        /// <summary>
        /// Computes Cov D from Cov A as a whole-number string, using CF.ConvertStringToDouble to
        /// parse the input.
        /// </summary>
        private string GetCoverageD(string A)
        {
            // Cov D is always .1 * Cov A
            double Acoverage = CF.ConvertStringToDouble(A);
            // For example, an A of "123456" gives 12345.6, and an A of "250000" gives 25000.
            double Dvalue = Acoverage * .1;
            string Dstring = Dvalue.ToString();

            if (!string.IsNullOrEmpty(Dstring))
            {
                // A decimal result is truncated, not rounded. For example, "12345.6" becomes
                // "12345", and "9999.9" becomes "9999". A whole result such as "25000" is returned
                // as is.
                if (Dstring.Contains("."))
                {
                    // drop the decimals to avoid any rounding concerns
                    string[] sArray = Dstring.Split('.');
                    // Split on '.' always yields two parts when the string contains a dot, so the
                    // integer part is returned here.
                    if (sArray.Length > 1)
                    {
                        return sArray[0];
                    }
                    else return Dstring;
                }
                else
                    return Dstring;
            }
            else
                return Dstring;
        }
    }
}
