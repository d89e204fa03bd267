/*
 * Fills three home-quote pages in the browser: the insured details, the prior-loss details and the
 * additional coverages. Each method follows the same pattern. It sets a per-page visited flag,
 * fills only the fields whose label or radio name is found on the page, and leaves early when a
 * write reports "NoPage". Then it either clicks NEXT (in hands-free mode, on the loss and coverage
 * pages) or asks the agent to check the entries. Finally it polls once per tick until a marker
 * label for that page disappears, or until quoting is cancelled or moved to the next site. The
 * methods share class state: the visited flags, the controlId fields, the addDesc and pqMessages
 * text built up for the quote, and values such as waterBackup and harborMaster that one step sets
 * and a later step reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Web;

using CyviRix.Automation;
using CyviRix.EllaNia;
using OpenQA.Selenium;
using WebDriverManager.DriverConfigs.Impl;

namespace CyviRix
{
    public sealed partial class Site_Cabrillo_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the home Insured page once per quote, guarded by InsuredVisited, as MHInsured
        /// does for mobile homes; fields whose label is not on the page are skipped. Any later
        /// call skips straight to waiting for the agent. Returns "NoPage" when a field write
        /// reports the page is gone, and "" otherwise.
        /// </summary>
        private String Insured()
        {
            infoBox.Update(browser.SafehWnd(), "Insured Page", LogFileName, false);
            // The visited flag is set before any field is written. A call that returns "NoPage"
            // partway through therefore does not refill the page on a later call; it goes straight
            // to the wait loop.
            if (!InsuredVisited)
            {
                InsuredVisited = true;
                // The corporation radio is only present for some risks, so it is tested by name
                // first and then set to entityCorporation.
                if (browser.RadioButtonByNameExists("iscorp_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Named Insured Business or Corporation", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("iscorp_1", entityCorporation, "Highlight").Equals("NoPage")) return "NoPage";
                }
                // The label lookup yields a null or empty id when the label is not on the page,
                // and every field below treats that as "skip this field" rather than as an error.
                controlId = SetTextboxIdByLabel("First Name", "FirstName", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, client.NameFirst, "Highlight").Equals("NoPage")) return "NoPage";
                }
                controlId = SetTextboxIdByLabel("Last Name", "LastName", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, client.NameLast, "Highlight").Equals("NoPage")) return "NoPage";
                }
                // The middle initial box is looked up only when there is a middle name. That check
                // also keeps the Substring(0, 1) call below from failing on an empty string.
                if (!String.IsNullOrEmpty(client.NameMiddle))
                {
                    controlId = SetTextboxIdByLabel("Middle Initial", "Middle", false);
                    if (!String.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName, false);
                        // Only the first character is written. For example, a middle name of
                        // "Anne" is entered as "A".
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, client.NameMiddle.Substring(0, 1), "Highlight").Equals("NoPage")) return "NoPage";
                    }
                }
                // The date of birth is optional. With no value, the field is not even looked up.
                if (!String.IsNullOrEmpty(dateOfBirth))
                {
                    controlId = SetTextboxIdByLabel("Applicant's Date of Birth", "dob", false);
                    if (!String.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                        // Unlike the other fields on this page, the date is typed through the
                        // keyboard instead of being set by jQuery.
                        if (browser.TextBoxByIdTypeUsingKeyboard(controlId, dateOfBirth, .01, "Highlight").Equals("NoPage")) return "NoPage";
                    }
                }
                controlId = SetTextboxIdByLabel("Roof Age", "RoofAge", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Age", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, roofage, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                // Roof type is a select list. It is still filled through the same jQuery setter,
                // with the value from roofMaterial matched literally ("NoRegEx").
                controlId = SetSelectListIdByLabel("Roof Type", "RoofMaterial");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, roofMaterial, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                controlId = SetTextboxIdByLabel("Acreage?", "acres", false);
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Acreage", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, acreage, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
                // Both flood questions are radio groups found by fixed name, and each is clicked
                // only when the group exists on the page.
                if (browser.RadioButtonByNameExists("floodlivarea_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting SubGrade Living Area", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("floodlivarea_1", subGradeLivingArea, "Highlight").Equals("NoPage")) return "NoPage";
                }
                if (browser.RadioButtonByNameExists("floodoverwater_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Property over water", LogFileName, false);
                    if (browser.RadioButtonByNameAndValueClick("floodoverwater_1", overWater, "Highlight").Equals("NoPage")) return "NoPage";
                }
                // The number of prior losses chosen here is what the site uses to build the rows
                // that LossDetails later fills.
                controlId = SetSelectListIdByLabel("Number of Losses in Previous 5 Years?", "Losses");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Losses", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, claims, "Highlight").Equals("NoPage")) return "NoPage";
                }
                controlId = SetSelectListIdByLabel("Foundation Type", "FoundationType");
                if (!String.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Foundation Type", LogFileName, false);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, foundationTypeValue, "Highlight", "NoRegEx").Equals("NoPage")) return "NoPage";
                }
            }
            // Waits until the agent clicks Next, which removes the "Roof Age" and "Acreage?"
            // labels that mark this page, or until quoting is cancelled or skipped.
            infoBox.Update(browser.SafehWnd(), "Insured Page Complete.  Verify Entries and Click Next", LogFileName, true);
            // The loop keeps going while either marker label is still present. Leaving the page
            // clears both, and so does setting either global flag. Each tick also refreshes
            // knockOut from any knockout message on the page.
            while ((browser.DivByTextExists("Roof Age", "NoRegEx") || browser.DivByTextExists("Acreage?", "NoRegEx")) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CF.WaitUsingTicks(1);
                knockOut = KnockOutMessage();
            }
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Fills one row per recorded loss on the loss details page. Each row gets the date, type,
        /// paid amount and a subrogation answer. In hands-free mode it clicks NEXT; then it waits
        /// until the "Dwelling Losses" label is gone.
        /// </summary>
        private String LossDetails()
        {
            infoBox.Update(browser.SafehWnd(), "Loss Details Page", LogFileName);

            if (!LossDetailsVisited)
            {
                // The flag is set before the rows are filled, so a return of "NoPage" does not
                // cause the rows to be filled a second time.
                LossDetailsVisited = true;
                // The loop is bounded by claimDate, but it also indexes claimType and claimAmount
                // by x, so those lists must hold at least as many entries. With two dates, x is 0
                // and 1, and row 1 uses claimDate[1], claimType[1] and claimAmount[1].
                for (int x = 0; x < claimDate.Count(); x++)
                {
                    //Date of Loss
                    controlId = SetTextboxIdByLabelAndByIndex("Date of Loss", $"dateOfLoss{x.ToString()}", x);
                    // The lookup passes x so that the x-th "Date of Loss" label is used. For
                    // example, x = 1 selects the second row's box.
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Date of Loss", LogFileName);
                        // The loss date is typed through the keyboard, while the type and amount
                        // below are set through jQuery.
                        if (browser.TextBoxByIdTypeUsingKeyboard(controlId, claimDate[x], 0.01, "Highlight") == "NoPage")
                            return "NoPage";
                    }
                    //Type of Loss
                    controlId = SetSelectListIdByLabelAndByIndex("Type", $"typeOfLoss{x.ToString()}", x);
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Type of Loss", LogFileName);
                        // Type and amount pass their options as an array. "NoRegEx" makes the
                        // value match literally.
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, claimType[x], new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                    //Amount of Loss
                    controlId = SetTextboxIdByLabelAndByIndex("Paid Amount", $"amountOfLoss{x.ToString()}", x);
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Amount of Loss", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, claimAmount[x], new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Subrogation", LogFileName);
                    // Subrogation is always answered "false". There is no existence check for this
                    // radio, so only the click's own result decides whether the method stops.
                    if (browser.RadioButtonByNameAndValueClick("subrogation_1_1", "false", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }
            }
            // In hands-free mode NEXT is tried first as a link and then as a span. If neither is
            // present, nothing is clicked, and the wait loop below simply waits for the agent.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Loss Details Page Complete.  Clicked Next", LogFileName);

                if (browser.LinkByTextExists("NEXT"))
                {
                    if (browser.LinkByTextClick("NEXT", "Highlight") == "NoPage")
                        return "NoPage";
                }
                else if (browser.SpanByTextExists("NEXT"))
                {
                    if (browser.SpanByTextClick("NEXT", "Highlight") == "NoPage")
                        return "NoPage";
                }
            }
            else
                infoBox.Update(browser.SafehWnd(), "Loss Details Page Complete.  Verify Entries and Click Next", LogFileName, true);

            //Wait for Page to load
            while (browser.DivByTextExists("Dwelling Losses", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CyviRix.CommonFunctions.WaitUsingTicks(1);
                // Here the knockout check runs each tick but its result is not stored, unlike the
                // other wait loops.
                KnockOutMessage();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        /// <summary>
        /// Fills the additional coverage page: deductibles, flood and certificate details,
        /// endorsements, and either the Harbor Master package answers or the individual coverage
        /// answers. The agent may be prompted in two places: for the C2a flood value and for the
        /// package choice.
        /// </summary>
        private String AdditionalCoverage()
        {
            infoBox.Update(browser.SafehWnd(), "Additional Coverage Page", LogFileName);
            if (!AdditionalCoverageVisited)
            {
                // The flag is set first, so a later call after an early return skips straight to
                // the NEXT handling and the wait loop.
                AdditionalCoverageVisited = true;


                //Need these for subsequent wind deductible calls
                controlIdAOP = SetSelectListIdByLabel("AOP Deductible", "AOP");

                if (!string.IsNullOrEmpty(controlIdAOP))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting All Other Perils", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdAOP, allOtherPerils, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }
                controlIdHurr = SetSelectListIdByLabel("Hurricane Deductible", "Hurricane");
                if (!string.IsNullOrEmpty(controlIdHurr))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Hurricane Deductible", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdHurr, hurricaneDeductible, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                controlIdWind = SetSelectListIdByLabel("Wind/Hail Deductible", "WindHail");
                if (!string.IsNullOrEmpty(controlIdWind))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Wind Hail Deductible", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlIdWind, windHailDeductible, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                controlId = SetSelectListIdByLabel("Named Storm Deductible", "NamedStorm");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Named Storm Deductible", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, namedStormDeductible, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                // Like the other deductibles, the water deductible is chosen only when its label
                // is present. The value is taken from waterDeductible as is.
                controlId = SetSelectListIdByLabel("Water Deductible", "Water");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Deductible", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, waterDeductible, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                controlId = SetSelectListIdByLabel("Roof Deductible", "RoofDeductible");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Roof Deductible", LogFileName);
                    // The roof deductible is always set to "NA", whatever the quote data says.
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, "NA", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                // The water limitation radio takes waterLimitVal. The same value is used again for
                // the "waterd_1" radio near the end of the page.
                if (browser.RadioButtonByNameExists("waterlimit_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Limitation", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("waterlimit_1", waterLimitVal, "Highlight") == "NoPage")
                        return "";
                }

                if (browser.RadioButtonByNameExists("sink1_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting SinkHole Coverage", LogFileName);
                    // A bool rendered with ToString().ToLower() becomes "true" or "false", which
                    // is the form the radio values are matched against here and in the other
                    // coverage radios.
                    if (browser.RadioButtonByNameAndValueClick("sink1_1", ho.SinkholeCoverage.ToString().ToLower(), "Highlight") == "NoPage")
                        return "";
                }

                if (browser.RadioButtonByNameExists("swissflood_1"))
                {
                    // With the flood endorsement, the quote description is extended. If water
                    // backup was also requested, waterBackup is set to "false"; this later sends
                    // the water backup step to the "sump_1" radio with "false" instead of the
                    // amount select list.
                    if (ho.FloodEndorsement)
                    {
                        addDesc += " Quote includes Flood Endorsement.";

                        if (ho.WaterBackup)
                        {
                            waterBackup = "false";
                            pqMessages += "Water backup or sump overflow coverage is included in the Flood Coverage.\r\n";
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Flood Coverage", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("swissflood_1", ho.FloodEndorsement.ToString().ToLower(), "Highlight") == "NoPage")
                        return "";
                }

                // The code pauses one tick after the flood answer before it checks for the flood
                // certificate radio.
                CyviRix.CommonFunctions.WaitUsingTicks(1);

                if (browser.RadioButtonByNameExists("nfipcertslab_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Flood Certificate", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("nfipcertslab_1", flood.HaveFloodElevationCert.ToString().ToLower(), "Highlight") == "NoPage")
                        return "";

                    // The C2a box is looked for only when the certificate is held. controlId is
                    // cleared first, so a failed search leaves it empty and the entry step is
                    // skipped.
                    if (flood.HaveFloodElevationCert)
                    {
                        controlId = "";
                        try
                        {
                            AutomateChrome webDriver = browser as AutomateChrome;
                            // The search needs the Chrome automation object. With any other
                            // browser type the cast yields null, and the C2a value is not set.
                            if (webDriver != null)
                            {
                                // The XPath matches divs whose whole text is exactly "Value of C2a
                                // (ft)". Only the first match is used, and its parent element is
                                // taken next.
                                var elements = webDriver.FindElementsByXPath("//div[text()=\"Value of C2a (ft)\"]");
                                if (elements.Count > 0)
                                {
                                    elements = elements[0].FindElements(By.XPath("./.."));
                                    if (elements.Count > 0)
                                    {
                                        // The XPath starts with ".//", so it searches only under
                                        // the parent div. The first text input found there is
                                        // taken.
                                        var txtArray = elements[0].FindElements(By.XPath(".//input[@type=\"text\"]"));
                                        //No matter the position of the control in the array, the only txtbox with "Value of C2a (ft)" in front of it is the one we want.
                                        //Will not match anything if there are multiple instances of the text, which shouldn't happen unless they change the site.
                                        if (txtArray.Count > 0)
                                        {
                                            //Add unique id to the found object, so other functions like NOT HandsFree can find it.
                                            //Would be possible, but extremely hard to find otherwise.
                                            webDriver.js.ExecuteScript("arguments[0].setAttribute('id', 'ValueC2a');", txtArray[0]);
                                            controlId = txtArray[0].GetAttribute("id");
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any WebDriver or script error is logged and swallowed. controlId
                            // stays empty, so the page goes on without the C2a value.
                            Logging.writeLog("ERROR Setting Id for Flood Valiue of C2a" + ex.Message, LogFileName);
                        }

                        // Runs only when the box was found and given its id.
                        if (!string.IsNullOrWhiteSpace(controlId))
                        {
                            string floodC2;
                            if (handsFree)
                            {
                                // Hands-free runs cannot ask the agent, so they enter "0" and add
                                // a note that the value must be checked before binding.
                                floodC2 = "0";
                                pqMessages += "Flood Elevation value from C2a set to 0 in Hands Free quote.  Verify and update before binding.\r\n";
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "Enter number of feet from C2a from the Flood Elevation Certificate.", LogFileName, true);
                                // The modal entry form blocks until it is closed. Whatever text is
                                // in it then, even empty, is written to the C2a box.
                                FormFixEntry formFixEntry = new FormFixEntry();
                                formFixEntry.txtMessage.Text = $"Enter number of feet from C2a from the Flood Elevation Certificate.";
                                formFixEntry.txtEntry.Text = "";
                                formFixEntry.lblEntry.Text = "Value of C2a:";
                                formFixEntry.TopMost = true;
                                formFixEntry.ShowDialog();
                                floodC2 = formFixEntry.txtEntry.Text;
                                formFixEntry = null;
                            }
                            infoBox.Update(browser.SafehWnd(), "Setting Value of C2a", LogFileName, true);
                            if (browser.ControlByIdSetByValueUsingJQuery(controlId, floodC2, new[] { "NoRegEx", "Highlight" }) == "NoPage")
                                return "NoPage";
                        }
                    }
                }

                if (browser.RadioButtonByNameExists("rspse_1"))
                {
                    string rspse = "false";
                    // The endorsement is answered "true" only when the roof loss settlement is
                    // exactly "Actual Cash Value". Any other value leaves rspse at "false" and
                    // adds no description or message.
                    if (ho.RoofLossSettlement == "Actual Cash Value")
                    {
                        addDesc += " Roof Surfaces Payment Schedule Endorsement included. ";
                        pqMessages += "Roof Surfaces Payment Schedule Endorsement included.\r\n\r\n";
                        rspse = "true";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Roof Surfaces Payment Schedule Endorsement", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("rspse_1", rspse, "Highlight") == "NoPage")
                        return "";
                }

                if (browser.RadioButtonByNameExists("harbor_1"))
                {
                    // The package prompt appears only when no harborMaster value is set yet.
                    // Hands-free mode uses "None" instead of asking.
                    if (string.IsNullOrEmpty(harborMaster))
                    {
                        if (handsFree)
                        {
                            harborMaster = "None";
                        }
                        else
                        {
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Select Harbor Master Package Endorsement", LogFileName, true);
                            // The combo form is placed at the coordinates that SetCoordinates
                            // prepared. Its list comes from harborMasterList, and its text after
                            // the dialog closes becomes harborMaster.
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                            CB.txtMessage.Text = "Please Select Package - Selecting a Package applies a preset bundle of coverages and limits.";
                            CB.cboComboBox.DataSource = harborMasterList;
                            CB.lblEntry.Text = "Package";
                            CB.cboComboBox.SelectedItem = "";
                            CB.TopMost = true;
                            CB.ShowDialog();
                            harborMaster = CB.cboComboBox.Text;

                            // When "always use" is ticked, the choice is saved as the
                            // "CabrilloHarborMaster" carrier default for this user and carrier.
                            // The record reuses the Id of a matching existing default, or 0 when
                            // none is in CarrierDefaults.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                List<CarrierDefault> cdl = new List<CarrierDefault>();

                                CarrierDefault cd = new CarrierDefault()
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloHarborMaster")?.Id ?? 0,
                                    DefaultName = "CabrilloHarborMaster",
                                    DefaultValue = CB.cboComboBox.Text
                                };
                                cdl.Add(cd);
                                QRFrontDoorClient.SaveCarrierDefaults(cdl);

                            }
                            CB = null;
                        }
                    }

                    string harbor = string.Empty;
                    // Only the exact text "Harbor Master Package" answers the radio "true".
                    // "None", an empty choice or any other item answers "false".
                    if (harborMaster == "Harbor Master Package") harbor = "true"; else harbor = "false";

                    infoBox.Update(browser.SafehWnd(), "Setting Harbor Master Package", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("harbor_1", harbor, "Highlight") == "NoPage")
                        return "";
                }
                else if (runPackage)
                {
                    runPackage = false;
                    harborMaster = "None";
                }


                // When the package is chosen, the replacement cost, personal injury and water
                // backup radios are all answered "false". Ordinance or Law is limited to 25 or 50.
                if (harborMaster == "Harbor Master Package")
                {
                    addDesc += " Quote Includes Harbor Master Package Endorsement.";

                    if (browser.RadioButtonByNameExists("repcost1_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("repcost1_1", "false", "Highlight") == "NoPage")
                            return "";
                    }

                    // Personal property replacement cost is found by label first. The two fixed
                    // radio names are fallbacks, tried in order.
                    controlNamePPRC = SetRadioButtonNameByLabel("Replacement Cost - Personal Property", "PPRC");
                    if (!string.IsNullOrEmpty(controlNamePPRC))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(controlNamePPRC, "false", "Highlight") == "NoPage")
                            return "";
                    }
                    else if (browser.RadioButtonByNameExists("repcost2_1 "))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("repcost2_1 ", "false", "Highlight") == "NoPage")
                            return "";
                    }
                    else if (browser.RadioButtonByNameExists("repcost1_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("repcost1_1", "false", "Highlight") == "NoPage")
                            return "";
                    }

                    if (browser.RadioButtonByNameExists("persinj_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Coverage", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("persinj_1", "false", "Highlight") == "NoPage")
                            return "";
                    }

                    if (browser.RadioButtonByNameExists("sump_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("sump_1", "false", "Highlight") == "NoPage")
                            return "";
                    }

                    controlIdOL = SetSelectListIdByLabel("Ordinance or Law", "OrdinanceOrLaw");
                    if (!string.IsNullOrEmpty(controlIdOL))
                    {
                        // Values other than "25" and "50" are replaced with "25". For example,
                        // "10" or "" becomes "25", while "50" is kept.
                        if (ordinanceOrLaw != "25" && ordinanceOrLaw != "50")
                            ordinanceOrLaw = "25";

                        infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlIdOL, ordinanceOrLaw, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                }
                else
                {
                    controlId = SetSelectListIdByLabel("Increased Replacement Cost", "IncreasedReplacementCost");
                    // The "25" select option is used only when the list exists and the increase is
                    // wanted. In every other case, including when the list exists but the increase
                    // is not wanted, the "repcost1_1" radio is given the flag as "true" or
                    // "false".
                    if (!string.IsNullOrEmpty(controlId) && ho.IncreaseReplacementCostOnDwelling)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Increased Replacement Cost", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, "25", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                    else
                    {
                        if (browser.RadioButtonByNameExists("repcost1_1"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Extended Replacement Cost on Dwelling", LogFileName);
                            if (browser.RadioButtonByNameAndValueClick("repcost1_1", ho.IncreaseReplacementCostOnDwelling.ToString().ToLower(), "Highlight") == "NoPage")
                                return "";
                        }
                    }

                    // As in the package branch, the label lookup comes first, then the fixed
                    // names. Here the answer is taken from the quote's optional replacement cost
                    // flag.
                    controlNamePPRC = SetRadioButtonNameByLabel("Replacement Cost - Personal Property", "PPRC");
                    if (!string.IsNullOrEmpty(controlNamePPRC))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick(controlNamePPRC, ho.OptionalPersonalPropertyReplacementCost.ToString().ToLower(), "Highlight") == "NoPage")
                            return "";
                    }
                    else if (browser.RadioButtonByNameExists("repcost2_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("repcost2_1 ", ho.OptionalPersonalPropertyReplacementCost.ToString().ToLower(), "Highlight") == "NoPage")
                            return "";
                    }
                    else if (browser.RadioButtonByNameExists("repcost1_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Property Replacement Cost", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("repcost1_1", ho.OptionalPersonalPropertyReplacementCost.ToString().ToLower(), "Highlight") == "NoPage")
                            return "";
                    }

                    if (browser.RadioButtonByNameExists("persinj_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Coverage", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("persinj_1", ho.PersonalInjuryCoverage.ToString().ToLower(), "Highlight") == "NoPage")
                            return "";
                    }

                    // The water backup list appears under either of two labels, so the second
                    // label is tried only when the first is not found.
                    controlId = SetSelectListIdByLabel("Water backup or sump overflow?", "WaterBackup");
                    if (string.IsNullOrEmpty(controlId))
                        controlId = SetSelectListIdByLabel("Water Backup and Sump Overflow", "WaterBackup");

                    // The amount select list is used only when it exists, water backup was
                    // requested, and the flood step did not set waterBackup to "false". Otherwise
                    // "sump_1" gets the current waterBackup value.
                    if (!string.IsNullOrEmpty(controlId) && ho.WaterBackup && waterBackup != "false")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Water backup or sump overflow", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, waterBackupAmount, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                    else
                    {
                        if (browser.RadioButtonByNameExists("sump_1"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Water Backup", LogFileName);
                            if (browser.RadioButtonByNameAndValueClick("sump_1", waterBackup, "Highlight") == "NoPage")
                            return "";
                        }
                    }

                    controlId = SetSelectListIdByLabel("Earthquake", "Earthquake");
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Earthquake", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, earthquakeDeductible, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }

                    controlId = SetSelectListIdByLabel("Water Coverage", "WaterCov");
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Water Coverage", LogFileName);
                        // Water coverage, when offered, is always set to "full".
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, "full", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }

                    // Unlike the package branch, ordinanceOrLaw is passed through here without
                    // being limited to 25 or 50.
                    controlIdOL = SetSelectListIdByLabel("Ordinance or Law", "OrdinanceOrLaw");
                    if (!string.IsNullOrEmpty(controlIdOL))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Ordinance or Law", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlIdOL, ordinanceOrLaw, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                }

                controlId = SetSelectListIdByLabel("Limited Fungi, Rot, Bacteria - Sec I", "fungi");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi, Rot, Bacteria", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, fungusMold, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                if (browser.RadioButtonByNameExists("bulc_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Buried Utility Line / Service Line", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("bulc_1", ho.ServiceLine.ToString().ToLower(), "Highlight") == "NoPage")
                        return "";
                }

                if (browser.RadioButtonByNameExists("EBC_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Equipment Breakdown", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("EBC_1", ho.EquipmentBreakdown.ToString().ToLower(), "Highlight") == "NoPage")
                        return "";
                }

                // The loss assessment list is filled only for form types containing "DP-3". For
                // other forms it is left as the page shows it.
                if (ho.FormType.Contains("DP-3"))
                {
                    controlId = SetSelectListIdByLabel("Loss Assessment - Increased Limits", "LossAssessment");
                    if (!string.IsNullOrEmpty(controlId))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Enclosures", LogFileName);
                        if (browser.ControlByIdSetByValueUsingJQuery(controlId, lossAssessment, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                            return "NoPage";
                    }
                }

                if (browser.RadioButtonByNameExists("waterd_1"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Water Limit", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("waterd_1", waterLimitVal, "Highlight") == "NoPage")
                        return "";
                }

                controlId = SetRadioButtonNameByLabel("Theft Coverage", "TheftCoverage");
                // Theft coverage is answered "false" only when coverageC is exactly "0". For any
                // other value the radio is left untouched.
                if (!string.IsNullOrEmpty(controlId) && coverageC == "0")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting TheftCoverage", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick(controlId, "false", new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                controlId = SetTextboxIdByLabel("Hurricane - Screened Enclosures and Carports Coverage", "screenEnclosure", false);
                // The screened enclosure amount is written only when both the box and a value
                // exist.
                if (!string.IsNullOrEmpty(controlId) && !string.IsNullOrEmpty(screenedCoverage))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosures", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, screenedCoverage, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                // When there is no Animal Liability select list, the dog bite radio is used
                // instead, answered from DogLiability.
                controlId = SetSelectListIdByLabel("Animal Liability", "AnimalLiability");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Animal Liability", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, animalLiability, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }
                else
                {
                    if (browser.RadioButtonByNameExists("dogbite_1"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Dog Liability", LogFileName);
                        if (browser.RadioButtonByNameAndValueClick("dogbite_1", ho.DogLiability.ToString().ToLower(), "Highlight") == "NoPage")
                            return "";
                    }
                }

                controlId = SetRadioButtonNameByLabel("Animal Liability Exclusion", "AnimalLiability");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Animal Liability Exclusion", LogFileName);
                    // The exclusion is the inverse of dog liability: DogLiability true answers
                    // "false", and false answers "true".
                    if (browser.RadioButtonByNameAndValueClick(controlId, ((!ho.DogLiability).ToString().ToLower()), new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }

                //Enter default for select more coverages
                controlId = SetSelectListIdByLabel("Select More Coverages?", "CovSecondPage");
                if (!string.IsNullOrEmpty(controlId))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Select More Coverages", LogFileName);
                    if (browser.ControlByIdSetByValueUsingJQuery(controlId, includedAdditionalCoverages, new[] { "Highlight", "NoRegEx" }) == "NoPage")
                        return "NoPage";
                }
            }

            // The same hands-free NEXT handling as on the loss details page: link first, then
            // span, otherwise the agent clicks.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Additional Coverage Page Complete.  Clicked Next", LogFileName);
                if (browser.LinkByTextExists("NEXT"))
                {
                    if (browser.LinkByTextClick("NEXT", "Highlight") == "NoPage")
                        return "NoPage";
                }
                else if (browser.SpanByTextExists("NEXT"))
                {
                    if (browser.SpanByTextClick("NEXT", "Highlight") == "NoPage")
                        return "NoPage";
                }
            }
            else
                infoBox.Update(browser.SafehWnd(), "Additional Coverage Page Complete.  Verify Entries and Click Next", LogFileName, true);

            //Wait for page to load
            while (browser.DivByTextExists("AOP Deductible", "NoRegEx") && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
            {
                CyviRix.CommonFunctions.WaitUsingTicks(1);
                GetCurrentDeductibles();
                knockOut = KnockOutMessage();
            }

            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

    }
}
