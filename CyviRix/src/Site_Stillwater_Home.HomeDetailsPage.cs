/*
 * Fills in a carrier quote site's home details page by driving the shared browser helper, with
 * HomeDetails as its single entry point. The method walks the page one question at a time: it sets
 * each control only when that control is present or active, using the answer held in a field of
 * the partial class. For a set of Yes/No questions whose field is blank, it asks the user in a
 * modal dropdown dialog, keeps the answer in the field for later calls, and can save it as a
 * carrier default. Once the form is filled, it clicks Next in hands-free mode or asks the user to
 * do so, then waits until the page goes away, quoting is cancelled, or the site is skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CyviRix.Automation;
using CyviRix;
using CyviRix.EllaNia;
using OpenQA.Selenium;

namespace CyviRix
{
	public sealed partial class Site_Stillwater_Home : WebSitePropertyCarrier, IDisposable
	{
		
		/// <summary>
		/// Fills the home details page and then blocks until the browser moves past it. Every exit
		/// returns an empty string, so callers learn nothing from the value; the effect is in the
		/// page, in the answer fields, and in any saved carrier defaults. An early return happens
		/// whenever a browser helper reports "NoPage", and the later questions are then left unset.
		/// </summary>
		private string HomeDetails()
		{
			// The last argument to infoBox.Update is false for progress messages and true for
			// messages that come right before a dialog or ask the user to act.
			infoBox.Update(browser.SafehWnd(), "Home Details Page", LogFileName, false);
			// HomeDetailsVisited is set before any control is touched, so only the first call
			// fills the form. A later call, for example after the page reloads, goes straight to
			// the Next and wait steps below. If a "NoPage" return cuts the first pass short, the
			// flag is still set and the rest of the form is never filled by this method.
			if (!HomeDetailsVisited)
			{
				HomeDetailsVisited = true;
				// Each optional question is guarded the same way. Radio groups are checked with
				// IsRadioButtonActive, and text boxes and select lists are checked with an Exists
				// call, so a question the page does not show is skipped and does not cause an
				// error.
				if(IsRadioButtonActive("homeInspection"))
				{
					// Asks the user only when no answer is held yet. Once filled, clientAdvised
					// keeps its value across later quotes on this instance, whether it was typed,
					// loaded elsewhere, or chosen here.
					if (string.IsNullOrWhiteSpace(clientAdvised))
				    {
				        infoBox.Update(browser.SafehWnd(), "Select Has Client Advised about Inspection", LogFileName, true);
				        SetCoordinates();
				        // The dialog is built from scratch for each question, at the position
				        // SetCoordinates has just stored in xCoordinate and yCoordinate. It is
				        // preloaded with yesNoList and a preselected answer, and it is shown
				        // modally and on top so the automation pauses until the user closes it.
				        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
				        CB.txtMessage.Text = "Has Client been advised about the Inspection?";
				        CB.lblEntry.Text = "Select Client Advised about Inspection";
				        CB.cboComboBox.DataSource = yesNoList;
				        CB.cboComboBox.SelectedItem = "Yes";
				        CB.TopMost = true;
				        CB.ShowDialog();
				        // The combo box text is read after the dialog closes, so the answer is
				        // whatever is shown at that moment. With "Yes" preselected, closing the
				        // dialog without a change gives "Yes".
				        clientAdvised = CB.cboComboBox.Text;
				        if (!string.IsNullOrWhiteSpace(clientAdvised))
				        {
				            // The "always use" checkbox turns this answer into a stored default
				            // under the fixed name "StillwaterClientAdvised". Only one
				            // CarrierDefault is sent per save.
				            if (CB.chkbxAlwaysUse.Checked)
				            {
				                var carrierDefaults = new List<CarrierDefault>
				                {
				                    new CarrierDefault
				                    {
				                        // The record carries the Id of an existing default with
				                        // the same DefaultName, so an earlier saved choice is
				                        // reused rather than matched by value. The Id is 0 when
				                        // CarrierDefaults is null or has no entry with that name.
				                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
				                        Carrier_Id = Carrier_Id,
				                        DefaultName = "StillwaterClientAdvised",
				                        DefaultValue = CB.cboComboBox.Text,
				                        Id = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "StillwaterClientAdvised")?.Id ?? 0
				                    }
				                };
				
				                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
				            }
				        }
				    }
				
				    // This check runs whether or not the dialog was shown, so a value already held
				    // from earlier goes straight to the page. If the dialog left the text blank,
				    // the radio is not clicked at all.
				    if (!string.IsNullOrWhiteSpace(clientAdvised))
				    {
				        infoBox.Update(browser.SafehWnd(), "Setting Client Advised about Inspection", LogFileName, false);
				        // The radio value is the first character of the answer. "Yes" gives "Y"
				        // and "No" gives "N", so the field must start with the letter the page
				        // uses as the radio value.
				        if(browser.RadioButtonByNameAndValueClick("homeInspection", clientAdvised.Substring(0, 1), 
				                                                  "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				    }
				}
				
				// The unit count and the families-per-unit count go into free text boxes as held,
				// with no check or conversion here.
				if (browser.TextBoxByNameExists("numUnitsOnProp"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Family Units on Property?", LogFileName, false);
				    if(browser.TextBoxByNameSetValue("numUnitsOnProp", familyUnits,
				                                                  "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				if (browser.TextBoxByNameExists("noFamilies"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Family Units on Property?", LogFileName, false);
				    if(browser.TextBoxByNameSetValue("noFamilies", familiesPerUnit,
				                                                  "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				// This block follows the same ask-once, optionally save, then click pattern, and
				// stores its answer under "StillwaterDiscount".
				if(IsRadioButtonActive("autoHomeDiscount"))
				{
					if (string.IsNullOrWhiteSpace(discount))
				    {
				        infoBox.Update(browser.SafehWnd(), "Select Apply Auto/Home Discount", LogFileName, true);
				        SetCoordinates();
				        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
				        CB.txtMessage.Text = "Apply Auto/Home Discount?";
				        CB.lblEntry.Text = "Select to Apply Auto/Home Discount";
				        CB.cboComboBox.DataSource = yesNoList;
				        CB.cboComboBox.SelectedItem = "Yes";
				        CB.TopMost = true;
				        CB.ShowDialog();
				        discount = CB.cboComboBox.Text;
				        if (!string.IsNullOrWhiteSpace(discount))
				        {
				            if (CB.chkbxAlwaysUse.Checked)
				            {
				                var carrierDefaults = new List<CarrierDefault>
				                {
				                    new CarrierDefault
				                    {
				                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
				                        Carrier_Id = Carrier_Id,
				                        DefaultName = "StillwaterDiscount",
				                        DefaultValue = CB.cboComboBox.Text,
				                        Id = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "StillwaterDiscount")?.Id ?? 0
				                    }
				                };
				
				                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
				            }
				        }
				    }
				
				    if (!string.IsNullOrWhiteSpace(discount))
				    {
				        infoBox.Update(browser.SafehWnd(), "Setting Apply Auto/Home Discount", LogFileName, false);
				        if(browser.RadioButtonByNameAndValueClick("autoHomeDiscount", discount.Substring(0, 1), 
				                                                  "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				    }
				}
				
				// The agency-control question uses the same pattern, but its dialog preselects
				// "No". Closing the dialog without a change therefore answers "N".
				if (IsRadioButtonActive("agentControlAuto"))
				{
				    if (string.IsNullOrWhiteSpace(agentControlAuto))
				    {
				        infoBox.Update(browser.SafehWnd(), "Select Will the agency control both the homeowner and automobile " +
				            "policies for the insured", LogFileName, true);
				        SetCoordinates();
				        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
				        CB.txtMessage.Text = "Will the agency control both the homeowner and automobile " +
				            "policies for the insured?";
				        CB.lblEntry.Text = "Both home and auto insurance with agency?";
				        CB.cboComboBox.DataSource = yesNoList;
				        CB.cboComboBox.SelectedItem = "No";
				        CB.TopMost = true;
				        CB.ShowDialog();
				        agentControlAuto = CB.cboComboBox.Text;
				        if (!string.IsNullOrWhiteSpace(agentControlAuto))
				        {
				            if (CB.chkbxAlwaysUse.Checked)
				            {
				                var carrierDefaults = new List<CarrierDefault>
				                {
				                    new CarrierDefault
				                    {
				                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
				                        Carrier_Id = Carrier_Id,
				                        DefaultName = "StillwaterAgentControlAuto",
				                        DefaultValue = CB.cboComboBox.Text,
				                        Id = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "StillwaterAgentControlAuto")?.Id ?? 0
				                    }
				                };
				
				                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
				            }
				        }
				    }
				    if (!string.IsNullOrWhiteSpace(agentControlAuto))
				    {
				        infoBox.Update(browser.SafehWnd(), "Setting Agent Controls Home and Auto?", LogFileName, false);
				        if(browser.RadioButtonByNameAndValueClick("agentControlAuto", agentControlAuto.Substring(0, 1), 
				                                                  "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				    }
				}
				
				// Unlike the prompted questions, these radios pass the answer field straight
				// through without Substring. preexistingDamage, multiFamily, tiles and
				// roofLessThan25 must already hold the exact radio value the page expects.
				if(IsRadioButtonActive("previousDamage"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Pre-existing damage to the Risk?", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("previousDamage", preexistingDamage, 
				                                              "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				if(IsRadioButtonActive("greater1Family"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Unit occupied by more than 1 Family?", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("greater1Family", multiFamily, 
				                                              "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				if(IsRadioButtonActive("tileRoofShape"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Barrel, Spanish, Mexican or Clay tiles", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("tileRoofShape", tiles, 
				                                              "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				if(IsRadioButtonActive("roofYears"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Roof less than 25 years old", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("roofYears", roofLessThan25, 
				                                              "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				if(IsRadioButtonActive("slateAfter1979"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Slate Roof installed after 1979", LogFileName, false);
				    // Slate-after-1979 always gets the fixed answer "Y", and the spray
				    // polyurethane roof below always gets "N", whatever the other fields hold.
				    if(browser.RadioButtonByNameAndValueClick("slateAfter1979", "Y", 
				                                              "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				if(IsRadioButtonActive("flatRoofPolyurethane"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting roof composed of spray polyurethane", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("flatRoofPolyurethane", "N", 
				                                              "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				// Roof condition is prompted with "No" preselected and saved under
				// "StillwaterRoofCondition" when the user asks for it to be kept.
				if(IsRadioButtonActive("roofCond"))
				{
					if (string.IsNullOrWhiteSpace(roofCondition))
				    {
				        infoBox.Update(browser.SafehWnd(), "Select Roof in Good Condition with no known damage", LogFileName, true);
				        SetCoordinates();
				        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
				        CB.txtMessage.Text = "Is the Roof in Good Condition without any known damage?";
				        CB.lblEntry.Text = "Good Roof Condition?";
				        CB.cboComboBox.DataSource = yesNoList;
				        CB.cboComboBox.SelectedItem = "No";
				        CB.TopMost = true;
				        CB.ShowDialog();
				        roofCondition = CB.cboComboBox.Text;
				        if (!string.IsNullOrWhiteSpace(roofCondition))
				        {
				            if (CB.chkbxAlwaysUse.Checked)
				            {
				                var carrierDefaults = new List<CarrierDefault>
				                {
				                    new CarrierDefault
				                    {
				                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
				                        Carrier_Id = Carrier_Id,
				                        DefaultName = "StillwaterRoofCondition",
				                        DefaultValue = CB.cboComboBox.Text,
				                        Id = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "StillwaterRoofCondition")?.Id ?? 0
				                    }
				                };
				
				                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
				            }
				        }
				    }
				
				    if (!string.IsNullOrWhiteSpace(roofCondition))
				    {
				        infoBox.Update(browser.SafehWnd(), "Setting Roof in Good Condition with no known damage", LogFileName, false);
				        if(browser.RadioButtonByNameAndValueClick("roofCond", roofCondition.Substring(0, 1), 
				                                                  "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				    }
				}
				
				// The permit-date and roof-shape clicks pass only "Highlight" as the option
				// string. The other radio clicks in this method also pass "Change" and "NoRegEx",
				// so these two calls behave according to whatever the helper does with fewer
				// options.
				if(IsRadioButtonActive("constPermitDated"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Dwelling Permit prior to 2002", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("constPermitDated", prior2002, 
				                                              "Highlight")== "NoPage") return "";
				}
				
				if(IsRadioButtonActive("hipRoof"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Shape of the Roof", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("hipRoof", hipRoof, 
				                                              "Highlight")== "NoPage") return "";
				}
				
				// The wood stove select list is set by selection text, so woodStove must match the
				// text of one of the page's options.
				if (browser.SelectListByNameExists("woodStove"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Wood Burning Stove", LogFileName, false);
				    if(browser.SelectListByNameSetBySelection("woodStove", woodStove, 
				                                              "Highlight")== "NoPage") return "";
				}
				
				// Animal ownership, bite history and fire hydrant distance are passed through as
				// held, just like the earlier direct radio answers.
				if(IsRadioButtonActive("ownDog"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Own Animal or plan on acquiring one within 12 months", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("ownDog", ownAnimal, 
				                                              "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				if(IsRadioButtonActive("biteHistory"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Vicious Dog", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("biteHistory", viciousAnimal, 
				                                              "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				if(IsRadioButtonActive("fireHydrant"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrant within 1000 Ft", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("fireHydrant", fireHydrant, 
				                                              "Highlight")== "NoPage") return "";
				}
				
				// The alternative water source question is prompted with "No" preselected and
				// saved under "StillwaterWaterSource".
				if(IsRadioButtonActive("altWaterSource"))
				{
					if (string.IsNullOrWhiteSpace(waterSource))
				    {
				        infoBox.Update(browser.SafehWnd(), "Select Company Approved Water Source", LogFileName, true);
				        SetCoordinates();
				        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
				        CB.txtMessage.Text = "Is there a company approved alternative water source?";
				        CB.lblEntry.Text = "Alternate Water Source?";
				        CB.cboComboBox.DataSource = yesNoList;
				        CB.cboComboBox.SelectedItem = "No";
				        CB.TopMost = true;
				        CB.ShowDialog();
				        waterSource = CB.cboComboBox.Text;
				        if (!string.IsNullOrWhiteSpace(waterSource))
				        {
				            if (CB.chkbxAlwaysUse.Checked)
				            {
				                var carrierDefaults = new List<CarrierDefault>
				                {
				                    new CarrierDefault
				                    {
				                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
				                        Carrier_Id = Carrier_Id,
				                        DefaultName = "StillwaterWaterSource",
				                        DefaultValue = CB.cboComboBox.Text,
				                        Id = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "StillwaterWaterSource")?.Id ?? 0
				                    }
				                };
				
				                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
				            }
				        }
				    }
				
				    if (!string.IsNullOrWhiteSpace(waterSource))
				    {
				        infoBox.Update(browser.SafehWnd(), "Setting Company Approved Water Source", LogFileName, false);
				        if(browser.RadioButtonByNameAndValueClick("altWaterSource", waterSource.Substring(0, 1), 
				                                                  "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				    }
				}
				
				if(IsRadioButtonActive("fireDepartment"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Fire Station within 5 Milest", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("fireDepartment", fireStation, 
				                                              "Highlight")== "NoPage") return "";
				}
				
				// nearForest is the only prompted question with a hands-free path. When handsFree
				// is set and no answer is held, it becomes "No" without a dialog and without
				// saving a default, so the radio gets "N".
				if(IsRadioButtonActive("nearForest"))
				{
					if (string.IsNullOrWhiteSpace(nearForest))
				    {
				        // In hands-free mode every other prompted question in this method still
				        // opens its modal dialog, so a blank field in those stops the run until
				        // the user answers.
				        if (handsFree)
				            nearForest = "No";
				        else
				        {
				            infoBox.Update(browser.SafehWnd(), "Select if dwelling is located within 400 ft of brush or forest area", LogFileName, true);
				            SetCoordinates();
				            CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
				            CB.txtMessage.Text = "Is the dwelling located within 400 ft of brush or forest area?";
				            CB.lblEntry.Text = "Near forest?";
				            CB.cboComboBox.DataSource = yesNoList;
				            CB.cboComboBox.SelectedItem = "No";
				            CB.TopMost = true;
				            CB.ShowDialog();
				            nearForest = CB.cboComboBox.Text;
				            if (!string.IsNullOrWhiteSpace(nearForest))
				            {
				                if (CB.chkbxAlwaysUse.Checked)
				                {
				                    var carrierDefaults = new List<CarrierDefault>
				                    {
				                        new CarrierDefault
				                        {
				                            AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
				                            Carrier_Id = Carrier_Id,
				                            DefaultName = "StillwaterForest",
				                            DefaultValue = CB.cboComboBox.Text,
				                            Id = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "StillwaterForest")?.Id ?? 0
				                        }
				                    };
				
				                    QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
				                }
				            }
				        }
				    }
				
				    if (!string.IsNullOrWhiteSpace(nearForest))
				    {
				        infoBox.Update(browser.SafehWnd(), "Setting dwelling near brush or forest area", LogFileName, false);
				        if(browser.RadioButtonByNameAndValueClick("nearForest", nearForest.Substring(0, 1), 
				                                                  "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				    }
				}
				
				// Vacancy is always answered with the fixed value "N".
				if(IsRadioButtonActive("vacant"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Dwelling Vacant", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("vacant", "N", 
				                                              "Highlight")== "NoPage") return "";
				}
				
				// The electrical panel question is a select list, so electrical must hold an
				// option's text rather than a one-letter radio value.
				if (browser.SelectListByNameExists("hasFuses"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Does the Electrical panel Utilize fuses?", LogFileName, false);
				    if(browser.SelectListByNameSetBySelection("hasFuses", electrical, 
				                                              "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				// Substring(0, 1) throws when the value is empty, so commercial and garageLivingSpace
				// must hold at least one character whenever these groups are active.
				if(IsRadioButtonActive("comOrInd"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting dwelling located within 100 feet of a commercial or industrial location?", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("comOrInd", commercial.Substring(0, 1), 
				                                              "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
				
				// The unusual construction question is prompted with "No" preselected and saved
				// under "StillwaterUnusualConstruction".
				if(IsRadioButtonActive("irrConstruction"))
				{
					if (string.IsNullOrWhiteSpace(unusualConstruction))
				    {
				        infoBox.Update(browser.SafehWnd(), "Select Does the dwelling have unusual or irreplaceable construction?", LogFileName, true);
				        SetCoordinates();
				        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
				        CB.txtMessage.Text = "Does the dwelling have unusual or irreplaceable construction?";
				        CB.lblEntry.Text = "Unusual/Irreplaceable construction?";
				        CB.cboComboBox.DataSource = yesNoList;
				        CB.cboComboBox.SelectedItem = "No";
				        CB.TopMost = true;
				        CB.ShowDialog();
				        unusualConstruction = CB.cboComboBox.Text;
				        if (!string.IsNullOrWhiteSpace(unusualConstruction))
				        {
				            if (CB.chkbxAlwaysUse.Checked)
				            {
				                var carrierDefaults = new List<CarrierDefault>
				                {
				                    new CarrierDefault
				                    {
				                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
				                        Carrier_Id = Carrier_Id,
				                        DefaultName = "StillwaterUnusualConstruction",
				                        DefaultValue = CB.cboComboBox.Text,
				                        Id = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "StillwaterUnusualConstruction")?.Id ?? 0
				                    }
				                };
				
				                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
				            }
				        }
				    }
				
				    if (!string.IsNullOrWhiteSpace(unusualConstruction))
				    {
				        infoBox.Update(browser.SafehWnd(), "Setting Does the dwelling have unusual or irreplaceable construction?", LogFileName, false);
				        if(browser.RadioButtonByNameAndValueClick("irrConstruction", unusualConstruction.Substring(0, 1), 
				                                                  "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				    }
				}
				
				// The oil tank, roommates, stored vehicles, domestic workers, bankruptcy and home
				// business radios all take their field value unchanged as the radio value.
				if (IsRadioButtonActive("underGroundFuel"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Underground Oil Tank on premises", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("underGroundFuel", oilTank,
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				if (IsRadioButtonActive("garageRenovated"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Garage converted into Living Space", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("garageRenovated", garageLivingSpace.Substring(0, 1),
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				if (IsRadioButtonActive("houseBoarding"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Roommates or Boarders", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("houseBoarding", roommates,
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				if (IsRadioButtonActive("abandVehicles"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Any commerical or not regularly used vehicles stored at location?", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("abandVehicles", vehicles,
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				if (IsRadioButtonActive("domWorkers"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Domestic workers employed more than 10 hours per week?", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("domWorkers", domesticWorkers,
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				if (IsRadioButtonActive("bankrupt"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Bankruptcy within 10 years", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("bankrupt", bankruptcy,
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				if (IsRadioButtonActive("homeBusiness"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Business on Property", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("homeBusiness", business,
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				// The pool select list also decides which follow-up questions are needed. The
				// exact option text "No Pool" is the only value that skips them.
				if (browser.SelectListByNameExists("poolEnclosed"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Pool", LogFileName, false);
				    if (browser.SelectListByNameSetBySelection("poolEnclosed", pool,
				                                               "Change", "Highlight") == "NoPage") return "";
				    // For any other pool value, including an empty one, the follow-ups are set
				    // without first checking that unusedPool or divingBoard exist on the page. A
				    // "NoPage" result from either one still ends the method.
				    if (pool != "No Pool")
				    {
				        infoBox.Update(browser.SafehWnd(), "Setting Unfenced or damaged pool", LogFileName, false);
				        if (browser.RadioButtonByNameAndValueClick("unusedPool", unfencedPool,
				                                                   "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				        infoBox.Update(browser.SafehWnd(), "Setting Pool with Slide or Diving Board", LogFileName, false);
				        if (browser.SelectListByNameSetBySelection("divingBoard", poolSlide,
				                                                   "Change", "Highlight") == "NoPage") return "";
				    }
				}
				
				// The four loss text boxes below are each set only if present, and they pass
				// "Highlight" and "Change" without "NoRegEx".
				if (browser.TextBoxByNameExists("liabilityLoss"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Liabilty Related Losses", LogFileName, false);
				    if (browser.TextBoxByNameSetValue("liabilityLoss", liabilityLoss,
				                                                  "Highlight", "Change") == "NoPage") return "";
				}
				
				if (browser.TextBoxByNameExists("waterLoss"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Water Related Losses", LogFileName, false);
				    if (browser.TextBoxByNameSetValue("waterLoss", waterLoss,
				                                                  "Highlight", "Change") == "NoPage") return "";
				}
				
				if (browser.TextBoxByNameExists("moldLosses"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Mold Related Losses", LogFileName, false);
				    if (browser.TextBoxByNameSetValue("moldLosses", moldLoss,
				                                                  "Highlight", "Change") == "NoPage") return "";
				}
				
				if (browser.TextBoxByNameExists("otherWaterLosses"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Other Water Related Losses", LogFileName, false);
				    if (browser.TextBoxByNameSetValue("otherWaterLosses", otherWaterLoss,
				                                                  "Highlight", "Change") == "NoPage") return "";
				}
				
				
				// Weather losses and all other losses are written without an existence check, so a
				// page without these boxes depends on how the helper handles a missing box. The
				// all-other box named "waterLosses" receives the same waterLoss value that was
				// written to the "waterLoss" box above.
				infoBox.Update(browser.SafehWnd(), "Setting Weather Related Losses", LogFileName, false);
				if (browser.TextBoxByNameSetValue("weatherLoss", weatherLoss,
				                                              "Highlight", "Change") == "NoPage") return "";
				
				infoBox.Update(browser.SafehWnd(), "Setting All Other Losses", LogFileName, false);
				if (browser.TextBoxByNameSetValue("waterLosses", waterLoss,
				                                              "Highlight", "Change") == "NoPage") return "";
				
				// Foundation and trampoline answers are passed through as held radio values.
				if (IsRadioButtonActive("permFoundation"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Permanent and solid foundation", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("permFoundation", foundation,
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				if (IsRadioButtonActive("trampolines"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Trampolines", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("trampolines", trampoline,
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				// The ATV question is prompted with "No" preselected and saved under
				// "StillwaterATV". The all-caps field name is used exactly as declared.
				if (IsRadioButtonActive("allTerrainVehicle"))
				{
				    if (string.IsNullOrWhiteSpace(ATV))
				    {
				        infoBox.Update(browser.SafehWnd(), "Select if the occupant has any type of all-terrain vehicle at this location", LogFileName, true);
				        SetCoordinates();
				        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
				        CB.txtMessage.Text = "Does the occupant have any type of all-terrain vehicle at this location?";
				        CB.lblEntry.Text = "ATV?";
				        CB.cboComboBox.DataSource = yesNoList;
				        CB.cboComboBox.SelectedItem = "No";
				        CB.TopMost = true;
				        CB.ShowDialog();
				        ATV = CB.cboComboBox.Text;
				        if (!string.IsNullOrWhiteSpace(ATV))
				        {
				            if (CB.chkbxAlwaysUse.Checked)
				            {
				                var carrierDefaults = new List<CarrierDefault>
				                {
				                    new CarrierDefault
				                    {
				                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
				                        Carrier_Id = Carrier_Id,
				                        DefaultName = "StillwaterATV",
				                        DefaultValue = CB.cboComboBox.Text,
				                        Id = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "StillwaterATV")?.Id ?? 0
				                    }
				                };
				
				                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
				            }
				        }
				    }
				
				    if (!string.IsNullOrWhiteSpace(ATV))
				    {
				        infoBox.Update(browser.SafehWnd(), "Setting all-terrain vehicle at this location", LogFileName, false);
				        if (browser.RadioButtonByNameAndValueClick("allTerrainVehicle", ATV.Substring(0, 1), 
				                                                   "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				    }
				}
				
				// The farm answer is prompted and saved under "StillwaterFarm". The same answer is
				// reused for the farming/commercial use radio that follows.
				if (IsRadioButtonActive("farmEquipment"))
				{
				    if (string.IsNullOrWhiteSpace(farm))
				    {
				        infoBox.Update(browser.SafehWnd(), "Select Any farm buildings, equipment or animals on the premises?", LogFileName, true);
				        SetCoordinates();
				        CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
				        CB.txtMessage.Text = "Any farm buildings, equipment or animals on the premises?";
				        CB.lblEntry.Text = "Farm building, equipment, or animals?";
				        CB.cboComboBox.DataSource = yesNoList;
				        CB.cboComboBox.SelectedItem = "No";
				        CB.TopMost = true;
				        CB.ShowDialog();
				        farm = CB.cboComboBox.Text;
				        if (!string.IsNullOrWhiteSpace(farm))
				        {
				            if (CB.chkbxAlwaysUse.Checked)
				            {
				                var carrierDefaults = new List<CarrierDefault>
				                {
				                    new CarrierDefault
				                    {
				                        AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
				                        Carrier_Id = Carrier_Id,
				                        DefaultName = "StillwaterFarm",
				                        DefaultValue = CB.cboComboBox.Text,
				                        Id = CarrierDefaults?.FirstOrDefault(x => x.DefaultName == "StillwaterFarm")?.Id ?? 0
				                    }
				                };
				
				                QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
				            }
				        }
				    }
				
				    if (!string.IsNullOrWhiteSpace(farm))
				    {
				        infoBox.Update(browser.SafehWnd(), "Setting Any farm buildings, equipment or animals on the premises?", LogFileName, false);
				        if (browser.RadioButtonByNameAndValueClick("farmEquipment", farm.Substring(0, 1), 
				                                                   "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				    }
				}
				
				// The farm/commercial radio has no prompt of its own. It is set from farm only
				// when farm is non-blank, so it is skipped if farmEquipment was inactive and
				// nothing was held from earlier.
				if (IsRadioButtonActive("farmComUse") && !string.IsNullOrWhiteSpace(farm))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting property used for farming/commercial use?", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("farmComUse", farm.Substring(0, 1), 
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				// Property conversion, utility updates and gated community answers are passed
				// through unchanged.
				if (IsRadioButtonActive("busConvRes"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Property Converted to residential use", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("busConvRes", propertyConverted, 
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				if (IsRadioButtonActive("utilUpdates"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Heating, Electrical and Plumbing Updates", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("utilUpdates", utilUpdates, 
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				if (IsRadioButtonActive("gatedCommunity"))
				{
				    infoBox.Update(browser.SafehWnd(), "Setting Located in Gated Community", LogFileName, false);
				    if (browser.RadioButtonByNameAndValueClick("gatedCommunity", gatedCommunity, 
				                                               "Highlight", "Change", "NoRegEx") == "NoPage") return "";
				}
				
				
				// Owning more than 25 rental properties is always answered "N".
				if(IsRadioButtonActive("greater25Properties"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Insured owns more than 25 rental properties", LogFileName, false);
				    if(browser.RadioButtonByNameAndValueClick("greater25Properties", "N", 
				                                              "Highlight", "Change", "NoRegEx")== "NoPage") return "";
				}
			}
			
			// This step runs on every call, including calls that skip filling because the page was
			// already visited. In hands-free mode it clicks Next itself; otherwise it only tells
			// the user to check the page and click Next.
			if(handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Home Details Page Complete.  Clicked Next", LogFileName, false);
			    // "NoWait" is passed to the Next click, so control goes straight to the wait loop
			    // below. That loop is what detects when the page has actually changed.
			    if(browser.ButtonByNameClick("next_top", "Highlight", "NoWait")== "NoPage") return "";
			}
			else
			    infoBox.Update(browser.SafehWnd(), "Home Details Page Completed.  Verify Information and Click Next", LogFileName, true);
			
			// The autoHomeDiscount radio group serves as the marker that this page is still
			// showing. The loop ends when that marker disappears, or when the global NextSite or
			// CancelQuoting flags are raised by other code.
			while(browser.RadioButtonByNameExists("autoHomeDiscount") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
			    CF.WaitUsingTicks(1);
			    // CheckForMessages is polled on every pass, and its result is stored in the shared
			    // valid field. A false result ends the method immediately, without the "Page
			    // Loading" message.
			    valid = CheckForMessages();
			    if(!valid)
			    	return "";
			}
			// This message is reached when the marker radio is gone or when a global flag stopped
			// the wait, so it also shows after a cancel or skip.
			infoBox.Update(browser.SafehWnd(), "Page Loading ...", LogFileName, false);
			
			// The method returns the same empty string here as on every other exit.
			return "";
		}
	}
}
