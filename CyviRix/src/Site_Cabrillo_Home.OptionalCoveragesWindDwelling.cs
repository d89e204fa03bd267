/*
 * Fills three pages of a carrier quoting site in a browser (additional coverages, wind mitigation,
 * dwelling), pauses on an additional insured page for manual entry, and reads the chosen
 * deductibles back into PQ. Each of the three fill methods sets its fields only on its first
 * visit, guarded by a Visited flag. It then clicks NEXT itself when handsFree is set, or asks the
 * user to do it, and polls until a heading text from that page is gone or quoting is cancelled or
 * moved to the next site. Select lists are located by trying label texts through
 * SetSelectListIdByLabel, whose result is kept in the shared controlId field and checked before
 * use. A "NoPage" result from a browser call ends the method early.
 */
#pragma warning disable IDE1006 // Naming Styles
namespace CyviRix
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using System.Net.Http;
	using System.Net.Http.Headers;

	using Automation;
	using EllaNia;
	using System.Text.Json;
	using DocumentFormat.OpenXml.Office.CustomXsn;

	public sealed partial class Site_Cabrillo_Home : WebSitePropertyCarrier
	{
		/// <summary>
		/// Sets the optional coverage controls from ho and class fields, then moves past the page.
		/// The return value is "NoPage" when a select-list or NEXT call reports "NoPage", and an
		/// empty string otherwise, including when a radio button call reports "NoPage" or the user
		/// navigates away.
		/// </summary>
		private string AdditionalCoverages2()
		{
			//Page has been reached
			infoBox.Update(browser.SafehWnd(), "Additional Coverage Page", LogFileName, false);

			// The flag is set before any field is touched, so a later call for the same page skips
			// straight to the NEXT/wait logic and never overwrites values the user has changed
			// since.
			if (!this.AdditionalCoverages2Visited)
			{
				this.AdditionalCoverages2Visited = true;

				//Roof Surfaces Payment Schedule Endorsement
				if (browser.RadioButtonByNameExists("rspse_1"))
				{
					// The endorsement radio defaults to "false" and becomes "true" only for an
					// exact "Actual Cash Value" roof settlement; any other value, including null,
					// leaves it "false".
					string value = "false";
					if (ho.RoofLossSettlement == "Actual Cash Value")
					{
						// The inclusion is recorded in two places: addDesc gets a space-padded
						// sentence, and pqMessages gets the same text followed by a blank line
						// (two CRLF pairs).
						addDesc = addDesc + " Roof Surfaces Payment Schedule Endorsement included. ";
						this.pqMessages = this.pqMessages + "Roof Surfaces Payment Schedule Endorsement included.\r\n\r\n";
						value = "true";
					}

					infoBox.Update(browser.SafehWnd(), "Setting Roof Surfaces Payment Schedule Endorsement", LogFileName, false);

					if (this.browser.RadioButtonByNameAndValueClick("rspse_1", value, new string[]
					{
					"Highlight"
					}) == "NoPage")
					{
						// A radio click that reports "NoPage" stops the method with an empty
						// string.
						return "";
					}
				}

				//Identify Fraud
				if (browser.RadioButtonByNameExists("ife_1"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Identity Fraud Expense", LogFileName, false);

					// The value is lower-cased so that a value printing as True or False matches a
					// radio value written in lower case.
					if (browser.RadioButtonByNameAndValueClick("ife_1", ho.IdentityTheft.ToString().ToLower(), new string[]
					{
					"Highlight"
					}) == "NoPage")
					{
						return ("");
					}
				}
				//Water Damage Exclusion
				if (browser.RadioButtonByNameExists("waterexc_1"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Water Damage Exclusion", LogFileName, false);

					if (browser.RadioButtonByNameAndValueClick("waterexc_1", waterDamageExclusion, new string[]
					{
					"Highlight"
					}) == "NoPage")
					{
						return ("");
					}
				}

				// Loss Assessment Enclosures
				controlId = SetSelectListIdByLabel("Loss Assessment - Increased Limits", "LossAssessment");
				// The site may label this list in either of two ways; the longer "Increased
				// Limits" label is tried first and the shorter one only when no id came back.
				if (String.IsNullOrWhiteSpace(controlId)) controlId = SetSelectListIdByLabel("Loss Assessment","LossAssessment");

				if (!string.IsNullOrEmpty(this.controlId))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Loss Assessment Enclosures", LogFileName, false);
					if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, lossAssessment, new string[]
					{
					"Highlight",
					"NoRegEx"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}

				// Screened Enclosures and Carports
				controlId = SetSelectListIdByLabel("Hurricane - Screened Enclosures and Carports Coverage", "screenEnclosure");
				// Up to three label texts are tried in order, each only when the previous lookup
				// gave a blank id; if all three fail, the screened enclosure step is skipped.
				if (String.IsNullOrWhiteSpace(controlId)) { controlId = SetSelectListIdByLabel("Hurricane Screened Enclosure and Carport", "screenEnclosure"); }
				if (String.IsNullOrWhiteSpace(controlId)) { controlId = SetSelectListIdByLabel("Hurricane - Limited Screened Enclosure and Carport Coverage", "screenEnclosure"); }

				if (!string.IsNullOrEmpty(this.controlId))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Screened Enclosures", LogFileName, false);
					if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, screenedCoverage, new string[]
					{
					"Highlight",
					"NoRegEx"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}

				// Harbor Master Package
				if (this.FL && this.HO6 && harborMaster == "Harbor Master Package")
				{
					// Jewelry
					controlId = SetSelectListIdByLabel("Special Limits - Jewelry, Watches, Furs", "Jewelry");
					// Under the FL, HO6 and Harbor Master Package condition, the two special
					// limits get fixed values ("2000" here and "1500" for silverware), not values
					// taken from the quote input.
					if (!string.IsNullOrEmpty(this.controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Special Limits - Jewelry, Watches, Furs", LogFileName, false);
						if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, "2000", new string[]
						{
					"Highlight",
					"NoRegEx"
						}) == "NoPage")
						{
							return ("NoPage");
						}
					}
					// Silverware
					controlId = SetSelectListIdByLabel("Special Limits - Silverware, Goldware, Pewterware", "Silver");
					if (!string.IsNullOrEmpty(this.controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Special Limits - Silverware, Goldware, Pewterware", LogFileName, false);
						if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, "1500", new string[]
						{
					"Highlight",
					"NoRegEx"
						}) == "NoPage")
						{
							return ("NoPage");
						}
					}
				}

				// Mold
				controlId = SetSelectListIdByLabel("Limited Fungi, Rot, Bacteria - Sec I", "fungi");

				// The fungi limit is set whenever the list is found, even when fungusMold is
				// empty, unlike several lists below that also require a non-empty value.
				if (!string.IsNullOrEmpty(this.controlId))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Limited Fungi, Rot, Bacteria", LogFileName, false);
					if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, fungusMold, new string[]
					{
					"Highlight",
					"NoRegEx"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}

				//Refridgerated Contents Coverage
				if (ho.RefrigeratedContents == true)
				{
					//Page has been reached
					if (browser.RadioButtonByNameExists("rpp_1"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Refrigerated Property Coverage", LogFileName, false);

						if (browser.RadioButtonByNameAndValueClick("rpp_1", "true", new string[]
						{
					"Highlight"
						}) == "NoPage")
						{
							return ("");
						}
					}
				}
			}

			//End Page
			if (handsFree == true)
			{
				//Click Next
				infoBox.Update(browser.SafehWnd(), "Additional Coverage Page Complete.  Clicked Next", LogFileName, false);

				// NEXT is tried as a link first and then as a span. If neither exists, nothing is
				// clicked and the loop below waits for the user.
				if (browser.LinkByTextExists("NEXT", new string[] { }))
				{
					if (browser.LinkByTextClick("NEXT", new string[]
					{
					"Highlight"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}
				else if (browser.SpanByTextExists("NEXT", new string[] { }))
				{
					if (browser.SpanByTextClick("NEXT", new string[]
					{
					"Highlight"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}
			}
			else
			{
				//In Automation Mode, Use Fix Errors
				infoBox.Update(browser.SafehWnd(), "Additional Coverage Page Complete.  Verify Entries and Click Next", LogFileName, true);
			}

			// The loop polls until the "Additional Optional Coverages" text disappears, which is
			// taken as having left the page, or until CancelQuoting or NextSite is raised. Each
			// pass calls CF.WaitUsingTicks(1) before checking again.
			while (browser.DivByTextExists("Additional Optional Coverages", new string[]
			{
		"NoRegEx"
			}) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
			{
				CF.WaitUsingTicks(1);
				//User must navigate to the next page with manual click
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return ("");
		}

		/// <summary>
		/// Fills nothing: it tells the user to enter the details, then blocks until the page's
		/// "Type of Insured" text is gone or quoting is cancelled or moved on. It always returns an
		/// empty string.
		/// </summary>
		private string AdditionalInsured()
		{
			//Page has been reached
			infoBox.Update(browser.SafehWnd(), "Additional Insured Page", LogFileName, false);

			//End Page
			infoBox.Update(browser.SafehWnd(), "Enter the Additional Insured details and Click Next", LogFileName, true);

			// The message box is modal to belmeRo, so the wait loop starts only after the user
			// dismisses it.
			MessageBox.Show(belmeRo, "Please Enter Additional Insured Details and Click Next when complete.", "Additional Insured", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

			while (browser.DivByTextExists("Type of Insured", new string[]
			{
		"NoRegEx"
			}) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
			{
				CF.WaitUsingTicks(1);
				//User must navigate to the next page with manual click
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return ("");
		}

		/// <summary>
		/// Copies the deductible selections shown on the page into PQ using the ids stored in
		/// controlIdAOP, controlIdHurr, controlIdWind and controlIdOL. Each value is copied only
		/// when CheckGoodValue accepts it, so a rejected value keeps whatever PQ already held.
		/// </summary>
		private void GetCurrentDeductibles()
		{
			// Any exception stops the remaining reads, but the values already copied stay.
			// Formatting after the catch runs in every case.
			try
			{
				// All Perils/Other than Wind Deductible
				string value = browser.SelectListByIdGetSelection(this.controlIdAOP);
				if (CheckGoodValue(value) == true)
					PQ.AllOtherPerils = CF.GetNumbersOnly(value);

				// Wind/Hail or Hurricane Deductible
				if (FL == true)
				{
					// In FL the hurricane deductible is forced to "Excluded" when either ho or
					// windExcluded says so. Once PQ holds "Excluded", the else-if prevents the
					// page selection from replacing it.
					if (ho.HurricaneDeductible == "Excluded" || windExcluded == true)
						PQ.HurricaneDeductible = "Excluded";
					else if (PQ.HurricaneDeductible != "Excluded")
					{
						// A value is read from the page only when no exclusion applies and PQ does
						// not already say "Excluded".
						value = browser.SelectListByIdGetSelection(controlIdHurr);
						if (CheckGoodValue(value) == true)
						{
							PQ.HurricaneDeductible = value.Trim();
						}
					}
				}
				else if (NC == true || SC == true || TX == true)
				{
					// NC, SC and TX use the wind/hail deductible with the same exclusion rules.
					// Any other state leaves both wind deductibles untouched here.
					if (ho.WindHailDeductible == "Excluded" || windExcluded == true)
						PQ.WindHailDeductible = "Excluded";
					else if (PQ.WindHailDeductible != "Excluded")
					{
						value = browser.SelectListByIdGetSelection(controlIdWind);
						if (CheckGoodValue(value) == true)
						{
							// Unlike the hurricane value, the wind/hail selection is passed
							// through DeductibleFormatter here and again after the catch.
							PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", value.Trim());
						}
					}
				}

				// Additional Law and Ordinance
				value = browser.SelectListByIdGetSelection(this.controlIdOL);
				// The law and ordinance value is the result of CF.GetNumbersOnly on the selection
				// with "%" appended.
				if (CheckGoodValue(value) == true)
					PQ.AdditionalLawOrdinance = CF.GetNumbersOnly(value) + "%";

				// This copy sits inside the try, so it is skipped if any earlier read throws.
				PQ.OptionalPersonalPropertyReplacementCost = ho.OptionalPersonalPropertyReplacementCost;

			}
			catch
			{
				// Couldn't locate dropdown. Use default value.
			}

			// Apply deductible formatting to all perils
			PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils);
			// All three deductibles go through DeductibleFormatter even when nothing was read, so
			// defaults and "Excluded" values are formatted too.
			PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible);
			PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);


		}

		/// <summary>
		/// Fills the wind mitigation selects once per quote when ho.HaveWindMitForm is true, then
		/// advances like the other pages. While it waits, it calls KnockOutMessage on every pass.
		/// </summary>
		private string WindMitigation()
		{
			//Page has been reached
			infoBox.Update(browser.SafehWnd(), "Wind Mitigation Page", LogFileName, false);

			if (!this.WindMitVisited)
			{
				this.WindMitVisited = true;

				// Without a wind mitigation form, no field is set, but the NEXT and wait steps
				// below still run.
				if (ho.HaveWindMitForm)
				{
					// Roof Cover
					controlId = SetSelectListIdByLabel("Roof Cover", "RoofCover");

					// Most selects here need both a found control and a non-empty input value, so
					// an empty input leaves the site's default in place.
					if (!string.IsNullOrEmpty(this.controlId) && !string.IsNullOrEmpty(roofCover))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName, false);
						if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, roofCover, new string[]
						{
					"Highlight",
					"NoRegEx"
						}) == "NoPage")
						{
							return ("NoPage");
						}
					}

					// Roof Deck Attachment
					controlId = SetSelectListIdByLabel("Roof Deck Attachment", "RoofDeck");

					if (!string.IsNullOrEmpty(this.controlId) && !string.IsNullOrEmpty(roofDeckAttachment))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName, false);
						if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, roofDeckAttachment, new string[]
						{
					"Highlight",
					"NoRegEx"
						}) == "NoPage")
						{
							return ("NoPage");
						}
					}

					// Roof Wall
					controlId = SetSelectListIdByLabel("Roof Wall", "RoofWall");
					// Three label wordings are tried in order, each only when the previous lookup
					// returned an empty id.
					if (String.IsNullOrEmpty(controlId)) controlId = SetSelectListIdByLabel("Roof Wall Connection", "RoofWall");
					if (String.IsNullOrEmpty(controlId)) controlId = SetSelectListIdByLabel("Roof to Wall Connection", "RoofWall");

					if (!string.IsNullOrEmpty(this.controlId) && !string.IsNullOrEmpty(roofWall))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Wall", LogFileName, false);
						if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, roofWall, new string[]
						{
					"Highlight",
					"NoRegEx"
						}) == "NoPage")
						{
							return ("NoPage");
						}
					}

					// Roof Deck
					controlId = SetSelectListIdByLabel("Roof Deck", "RoofDeck");

					// Roof Deck is set whenever the list is found, even when roofDeck is empty.
					if (!string.IsNullOrEmpty(this.controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Roof Deck", LogFileName, false);
						if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, roofDeck, new string[]
						{
					"Highlight",
					"NoRegEx"
						}) == "NoPage")
						{
							return ("NoPage");
						}
					}

					// Opening Protection
					controlId = SetSelectListIdByLabel("Window and Other Opening Protection", "OpeningProtection");
					if (String.IsNullOrEmpty(controlId)) controlId = SetSelectListIdByLabel("Opening Protection", "OpeningProtection");

					// The longer opening protection label is tried before the short one.
					if (!string.IsNullOrEmpty(this.controlId) && !string.IsNullOrEmpty(openingProtection))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);
						if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, openingProtection, new string[]
						{
					"Highlight",
					"NoRegEx"
						}) == "NoPage")
						{
							return ("NoPage");
						}
					}

					// Secondary Water Resistance
					controlId = SetSelectListIdByLabel("Secondary Water Resistance", "swr");

					if (!string.IsNullOrEmpty(this.controlId) && !string.IsNullOrEmpty(swr))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName, false);
						if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, swr, new string[]
						{
					"Highlight",
					"NoRegEx"
						}) == "NoPage")
						{
							return ("NoPage");
						}

					}
				}

			}

			if (handsFree == true)
			{
				//Click Next
				infoBox.Update(browser.SafehWnd(), "Wind Mitigation Page Complete.  Clicked Next", LogFileName, false);

				if (browser.LinkByTextExists("NEXT", new string[] { }))
				{
					if (browser.LinkByTextClick("NEXT", new string[]
					{
					"Highlight"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}
				else if (browser.SpanByTextExists("NEXT", new string[] { }))
				{
					if (browser.SpanByTextClick("NEXT", new string[]
					{
					"Highlight"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}
			}
			else
			{
				//In Automation Mode, Use Fix Errors
				infoBox.Update(browser.SafehWnd(), "Wind Mitigation Page Complete.  Verify Entries and Click Next", LogFileName, true);
			}
			// The page is taken as still showing while "Secondary Water Resistance" text exists.
			// KnockOutMessage runs on every pass until the text disappears or quoting is cancelled
			// or moved on.
			while (browser.DivByTextExists("Secondary Water Resistance", new string[]
			{
		"NoRegEx"
			}) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
			{
				CF.WaitUsingTicks(1);
				KnockOutMessage();
			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return ("");
		}

		/// <summary>
		/// Fills the dwelling page on the first visit: gated community, surplus lines
		/// acknowledgement, alarms, builder, lien holder, discounts, pool and payment plan. After
		/// clicking NEXT it keeps watching the page so that it can answer the pool fencing radio
		/// and click NEXT again.
		/// </summary>
		private string Dwelling()
		{
			//Page has been reached
			infoBox.Update(browser.SafehWnd(), "Dwelling Page", LogFileName, false);
			if (!this.DwellingVisited)
			{
				this.DwellingVisited = true;

				// Gated Communities
				if (!String.IsNullOrEmpty(ho.GatedCommunity))
				{
					// The 24-hour guard and passkey radios are set independently, so a
					// GatedCommunity text containing both "Manned" and "Passkey" sets both.
					if (browser.RadioButtonByNameExists("24hrguards_1") == true)
					{
						if (ho.GatedCommunity.Contains("Manned"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting 24-hour guards", LogFileName, false);
							if (this.browser.RadioButtonByNameAndValueClick("24hrguards_1", "true", new string[]
							{
						"Highlight"
							}) == "NoPage")
							{
								return ("");
							}
						}
					}
					if (browser.RadioButtonByNameExists("passkey_1") == true)
					{
						if (ho.GatedCommunity.Contains("Passkey"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Passkey gates", LogFileName, false);
							if (this.browser.RadioButtonByNameAndValueClick("passkey_1", "true", new string[]
							{
						"Highlight"
							}) == "NoPage")
							{
								return ("");
							}
						}
					}

					//2024
					if (ho.GatedCommunity.Contains("Single Entry") && browser.RadioButtonByNameExists("single1_1"))
					{
						// In this else-if chain only the first matching branch whose radio exists
						// runs, in the order Single Entry, Security, Manned, Passkey. A text
						// containing both "Manned" and "Passkey" therefore sets only single3_1.
						infoBox.Update(browser.SafehWnd(), "Setting Single Entry", LogFileName, false);
						if (this.browser.RadioButtonByNameAndValueClick("single1_1", "true", new string[]
						{
					"Highlight"
						}) == "NoPage")
						{
							return ("");
						}
					}
					else if (ho.GatedCommunity.Contains("Security") && browser.RadioButtonByNameExists("single2_1"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting 24-hour security", LogFileName, false);
						if (this.browser.RadioButtonByNameAndValueClick("single2_1", "true", new string[]
						{
					"Highlight"
						}) == "NoPage")
						{
							return ("");
						}
					}
					else if (ho.GatedCommunity.Contains("Manned") && browser.RadioButtonByNameExists("single3_1"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting 24-hour guards", LogFileName, false);
						if (this.browser.RadioButtonByNameAndValueClick("single3_1", "true", new string[]
						{
					"Highlight"
						}) == "NoPage")
						{
							return ("");
						}
					}
					else if (ho.GatedCommunity.Contains("Passkey") && browser.RadioButtonByNameExists("single4_1"))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Passkey gates", LogFileName, false);
						if (this.browser.RadioButtonByNameAndValueClick("single4_1", "true", new string[]
						{
					"Highlight"
						}) == "NoPage")
						{
							return ("");
						}
					}
				}


				// Surplus Lines Ack
				if (browser.RadioButtonByNameExists("srpls_ack1_1"))
				{
					//BelmeRo must ask, because agency may want to select "No" to eliminate Surplus Lines
					if (String.IsNullOrEmpty(surplusLine))
					{
						// With no stored answer, hands-free mode assumes "Yes"; otherwise the user
						// chooses in a dialog.
						if (handsFree == true)
						{
							surplusLine = "Yes"; //answer yes if hands free
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Please Select Have you attempted and been unable to place this risk with an admitted insurer?e?", LogFileName, true);

							SetCoordinates();
							// The dialog opens at the coordinates from SetCoordinates, preselects
							// "Yes" and blocks until it is closed. Its combo text becomes the
							// answer.
							CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
							CB.txtMessage.Text = "Please Select Have you attempted and been unable to place this risk with an admitted insurer?";
							CB.cboComboBox.DataSource = yesNoList;
							CB.lblEntry.Text = "Surplus Lines";
							CB.cboComboBox.SelectedItem = "Yes";
							CB.TopMost = true;
							CB.ShowDialog();

							//If chosen save
							surplusLine = CB.cboComboBox.Text;
							if (CB.chkbxAlwaysUse.Checked)
							{
								// When "always use" is ticked, the answer is saved as the
								// CabrilloSurplusLines default. It reuses the Id of an existing
								// entry in CarrierDefaults, or 0 when there is none.
								var states = new List<QRFrontDoor.CarrierDefault>();
								states.Add(new CarrierDefault
								{
									AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
									Carrier_Id = Carrier_Id,
									DefaultName = "CabrilloSurplusLines",
									DefaultValue = CB.cboComboBox.Text,
									Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "CabrilloSurplusLines")?.Id ?? 0
								});
								QRFrontDoorClient.SaveCarrierDefaults(states);

							}
							// The dialog reference is cleared after its values have been read.
							CB = null;
						}
					}

					// The comparison ignores case, so "YES" or "yes" give "true". Any other text,
					// such as "No", gives "false".
					if (surplusLine.ToLower() == "yes")
						surplusLineAnswer = "true";
					else
						surplusLineAnswer = "false";

					if (surplusLineAnswer == "false")
					{
						// A "false" answer closes the site and records a zero quote with the
						// ineligibility reason.
						siteClosed = true;
						string reason = "Risk Ineligible for Surplus coverage. You must attempt to place with an admitted Insurer before binding with Surplus carrier.";
						if (handsFree == true)
						{
							// In hands-free mode the method logs out, closes the browser and
							// returns at once, so no further field on this page is set.
							CreateZeroQuote(reason);
							result = "Risk Ineligible";
							browser.SpanByTextClick("Logout", new string[] { });
							CF.WaitUsingTicks(1);
							browser.Close();
							infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
							return ("");
						}
						else
						{
							infoBox.Update(browser.SafehWnd(), "Risk Ineligible for Surplus coverage. Fix Errors or Close Site to continue with next quote.", LogFileName, true);
							// In manual mode the zero quote is still created, but filling
							// continues and the radio below is set to "false".
							CreateZeroQuote(reason);

							//Take no exit here because Carrier page still needs to finish loading
						}
					}

					infoBox.Update(browser.SafehWnd(), "Setting attemped to place risk with admitted insurer", LogFileName, false);
					// The radio always gets the computed answer, so a "No" is entered on the page
					// as well as producing the zero quote.
					if (browser.RadioButtonByNameAndValueClick("srpls_ack1_1", surplusLineAnswer, new string[]
					{
				"Highlight"
					}) == "NoPage")
					{
						return ("");
					}
				}


				controlId = SetSelectListIdByLabel("Burglary Alarm", "BurglarAlarm");

				if (!string.IsNullOrEmpty(this.controlId) && !string.IsNullOrEmpty(burglarAlarm))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Burglary Alarm", LogFileName, false);
					if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, burglarAlarm, new string[]
					{
				"Highlight",
				"NoRegEx"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}

				controlId = SetSelectListIdByLabel("Fire Alarm", "FireAlarm");

				if (!String.IsNullOrEmpty(controlId) && !String.IsNullOrEmpty(fireAlarm))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName, false);
					if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, fireAlarm, new string[]
					{
				"Highlight",
				"NoRegEx"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}

				//2024
				// Accredited Builder Name
				controlId = string.Empty;
				// Builder is set only when a name is present. The JS call is followed by a
				// one-tick wait before the next field.
				controlId = SetSelectListIdByLabel("Accredited Builder", "AccreditedBuilder");
				if (!String.IsNullOrEmpty(controlId) && !String.IsNullOrEmpty(accreditedBuilderName))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Accredited Builder", LogFileName, false);
					//workaround follows: can only select by text (JS), not by selection as official code expects
					if (this.browser.SelectListByIdSetBySelectionUsingJS(controlId, accreditedBuilderName, new string[]
					{
				"Highlight",
				"NoRegEx"
					}) == "NoPage")
					{
						return ("NoPage");
					}
					//Workaround for setting dropdown on same page
					CF.WaitUsingTicks(1);
				}


				// Lien Holder
				if (browser.RadioButtonByNameExists("islienholder_1"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Lien Holder", LogFileName, false);

					if (browser.RadioButtonByNameAndValueClick("islienholder_1", lienHolder, new string[]
					{
				"Highlight"
				}) == "NoPage")
					{
						return ("");
					}
				}

				//This is the same selector as Service Type on UmbrellaSecondaryPerils Page
				if (browser.RadioButtonByNameExists("secalarmssprinkler_1"))
				{
					// Only "Full" or "Partial" sprinklers select "true"; any other value leaves
					// the radio as it is.
					if (ho.Sprinklers == "Full" || ho.Sprinklers == "Partial")
					{
						infoBox.Update(browser.SafehWnd(), "Setting Sprinklers", LogFileName, false);
						if (this.browser.RadioButtonByNameAndValueClick("secalarmssprinkler_1", "true", new string[]
						{
						"Highlight"
						}) == "NoPage")
						{
							return ("");
						}
					}
				}

				//Building Code Discount

				if (browser.RadioButtonByNameExists("buildcode_1"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Building Code Discount", LogFileName, false);

					if (browser.RadioButtonByNameAndValueClick("buildcode_1", buildingCodeDiscount, new string[]
					{
				"Highlight"
				}) == "NoPage")
					{
						return ("");
					}
				}

				//Opening Protection
				//2024
				if (browser.RadioButtonByNameExists("windowprot_1"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName, false);

					// openingProtection supplies this radio's value and also the Impact Resistant
					// Glass radio below, besides the wind mitigation select.
					if (browser.RadioButtonByNameAndValueClick("windowprot_1", openingProtection, new string[]
					{
				"Highlight"
					}) == "NoPage")
					{
						return ("");
					}
				}

				// 2024
				// IBHS Credit

				controlId = SetSelectListIdByLabel("IBHS Credit", "IBHS");
				if (!string.IsNullOrEmpty(this.controlId))
				{
					infoBox.Update(browser.SafehWnd(), "Setting IBHS Credit", LogFileName, false);
					if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, IBHS, new string[]
					{
				"Highlight",
				"NoRegEx"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}

				// 2024
				//Impact Resistant Glass
				if (browser.RadioButtonByNameExists("impactglass_1"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Impact Resistant Glass", LogFileName, false);

					if (browser.RadioButtonByNameAndValueClick("impactglass_1", openingProtection, new string[]
					{
				"Highlight"
					}) == "NoPage")
					{
						return ("");
					}
				}

				//Fire Hydrants within 1,000 Feet?
				if (browser.RadioButtonByNameExists("hydrantnear_1"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Fire Hydrants within 1000 Feet", LogFileName, false);

					if (browser.RadioButtonByNameAndValueClick("hydrantnear_1", fireHydrant, new string[]
					{
				"Highlight"
					}) == "NoPage")
					{
						return ("");
					}
				}

				// 2024
				// Pool
				poolOnPage = false;
				// poolOnPage is reset on each fill and set only when the pool question exists. The
				// wait loop uses it to decide whether the fencing radio must be answered.
				if (browser.RadioButtonByNameExists("uw9_1"))
				{
					poolOnPage = true;

					infoBox.Update(browser.SafehWnd(), "Setting Pool on Premises", LogFileName, false);

					// pool supplies the answer; the wait loop answers the fencing question only
					// when this value is exactly "true".
					if (browser.RadioButtonByNameAndValueClick("uw9_1", pool, new string[]
					{
				"Highlight"
					}) == "NoPage")
					{
						return ("");
					}


				}

				//Workaround for page resize, needed for Policy Payor field??
				CF.WaitUsingTicks(1);

				// Policy Payor
				// 2024
				controlId = SetSelectListIdByLabel("Policy Payor", "PolicyPayor");
				if (!string.IsNullOrEmpty(this.controlId))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Policy Payor", LogFileName, false);
					// The payor list is set from billTo whenever it is found. Plan below also
					// requires a non-empty payPlan.
					if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, billTo, new string[]
					{
				"Highlight",
				"NoRegEx"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}

				// Plan
				// 2024
				controlId = SetSelectListIdByLabel("Plan", "Plan");
				if (!string.IsNullOrEmpty(this.controlId) && !String.IsNullOrEmpty(payPlan))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Plan", LogFileName, false);
					if (this.browser.ControlByIdSetByValueUsingJQuery(controlId, payPlan, new string[]
					{
				"Highlight",
				"NoRegEx"
					}) == "NoPage")
					{
						return ("NoPage");
					}

				}

			}

			if (handsFree == true)
			{
				// A one-tick pause comes before clicking NEXT on this page only.
				CF.WaitUsingTicks(1);
				//Click Next
				infoBox.Update(browser.SafehWnd(), "Dwelling Page Complete.  Clicked Next", LogFileName, false);

				if (browser.LinkByTextExists("NEXT", new string[] { }))
				{
					if (browser.LinkByTextClick("NEXT", new string[]
					{
					"Highlight"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}
				else if (browser.SpanByTextExists("NEXT", new string[] { }))
				{
					if (browser.SpanByTextClick("NEXT", new string[]
					{
					"Highlight"
					}) == "NoPage")
					{
						return ("NoPage");
					}
				}
			}
			else
			{
				//In Automation Mode, Use Fix Errors
				infoBox.Update(browser.SafehWnd(), "Dwelling Page Complete.  Verify Entries and Click Next", LogFileName, true);

			}

			// 2024
			poolAnswered = false;

			// The page counts as still showing while "Fire Alarm" text exists. poolAnswered is
			// cleared just before, so the pool follow-up can run once per call.
			while (browser.DivByTextExists("Fire Alarm", new string[]
			{
		"NoRegEx"
			}) && !QRGlobals.CancelQuoting && !QRGlobals.NextSite)
			{
				CF.WaitUsingTicks(1);
				// 2024
				if (this.poolOnPage && pool == "true" && !poolAnswered)
				{
					//if pool is on quote, screening it must also be answered
					if (browser.RadioButtonByNameExists("poolfenced_1"))
					{
						// The fencing radio is set only if it exists during this pass. Either way
						// the follow-up is marked as done below.
						infoBox.Update(browser.SafehWnd(), "Setting Pool Screened", LogFileName, false);

						if (browser.RadioButtonByNameAndValueClick("poolfenced_1", poolScreened, new string[]
						{
					"Highlight"
						}) == "NoPage")
						{
							return ("");
						}
					}

					// Setting the flag before clicking NEXT again means that, if the page is still
					// showing on the next pass, the pool step does not repeat.
					poolAnswered = true; //flag that page has been answered, don't keep checking
					if (handsFree == true)
					{
						//Click Next Again
						infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName, false);

						// The second NEXT click uses the same link-then-span order as the first.
						if (browser.LinkByTextExists("NEXT", new string[] { }))
						{
							if (browser.LinkByTextClick("NEXT", new string[]
							{
						"Highlight"
							}) == "NoPage")
							{
								return ("NoPage");
							}
						}
						else if (browser.SpanByTextExists("NEXT", new string[] { }))
						{
							if (browser.SpanByTextClick("NEXT", new string[]
							{
						"Highlight"
							}) == "NoPage")
							{
								return ("NoPage");
							}
						}
						CF.WaitUsingTicks(1);
					}
					else
					{
						//In Automation Mode, Use Fix Errors
						infoBox.Update(browser.SafehWnd(), "Additional Required Pool Details Filled. Click Next Again", LogFileName, true);
						//Focus cursor on page
						browser.DivByIdClick("content");
						// In manual mode the content div is clicked to focus the page, and the
						// loop keeps waiting for the user to click NEXT.
						CF.WaitUsingTicks(1);
					}
				}

			}
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
			return ("");
		}

	}
}
