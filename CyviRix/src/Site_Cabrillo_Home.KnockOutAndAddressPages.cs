/*
 * Drives a browser through a quoting site's error, address-verification, complex and
 * mailing-address pages. KnockOutMessage reads the first error text it finds from several page
 * containers in a fixed order. It then either corrects the form and clicks NEXT again, or records
 * a zero quote and ends the site. VerifyAddress, Complex and Address each work on one page: in
 * hands-free mode they fill or confirm fields and click NEXT, otherwise they prompt the user. Each
 * then polls until the page's marker text disappears or quoting is cancelled or moved to the next
 * site. All of them share state on the partial class, such as message, controlId, handsFree and
 * the windExcluded, zipClosed and AddressVisited flags.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using CyviRix;
using CyviRix.Automation;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

namespace CyviRix
{
	public sealed partial class Site_Cabrillo_Home : WebSitePropertyCarrier
	{
		/// <summary>
		/// Returns true only when the message ends quoting on this site, either after logging out
		/// in hands-free mode or after the user leaves the error page. Corrections that clicked
		/// NEXT again, unmatched cases, an already-set zipClosed and any exception swallowed by the
		/// empty catch all return false.
		/// </summary>
		private bool KnockOutMessage()
		{
			try
			{
				// Cleared first so a message left by an earlier call cannot trigger a branch when
				// no container is found now.
				message = string.Empty;
				Logging.writeLog("Checking Div with Class:  input-wrapper wrong-data", LogFileName);
				if (browser.DivByClassExists("input-wrapper wrong-data"))
				{
					if (browser is AutomateChrome myBrowser)
					{
						// Only the AutomateChrome browser is queried by XPath here; with any other
						// browser type message stays empty for this container.
						ReadOnlyCollection<IWebElement> divQuestion = myBrowser.FindElementsByXPath("//div[@class=\"input-wrapper wrong-data\"]");
						if (divQuestion.Count > 0)
						{
							// A single li gives just that item's text; zero or two or more li
							// elements fall back to the whole div text, e.g. two list items yield
							// both lines together.
							ReadOnlyCollection<IWebElement> liten = divQuestion[0].FindElements(By.TagName("li"));
							if (liten.Count == 1)
								message = liten[0].Text;
							else
								message = divQuestion[0].Text;
						}
					}
				}
				// Each later container is checked only while no message has been found, so the
				// first container in this order that has text wins.
				if (string.IsNullOrWhiteSpace(message))
				{
					Logging.writeLog("Checking Div with Class:  modal-notification alert ng-binding", LogFileName);
					if (browser.DivByClassExists("modal-notification alert ng-binding"))
					{
						if (browser is AutomateChrome myBrowser)
						{
							ReadOnlyCollection<IWebElement> divQuestion = myBrowser.FindElementsByXPath("//div[@class=\"modal-notification alert ng-binding\"]");
							if (divQuestion.Count > 0)
							{
								ReadOnlyCollection<IWebElement> liten = divQuestion[0].FindElements(By.TagName("li"));
								if (liten.Count == 1)
									message = liten[0].Text;
								else
									message = divQuestion[0].Text;
							}
						}
					}
				}
				if (string.IsNullOrEmpty(message))
				{
					Logging.writeLog("Checking Div with Class:  input-wrapper clearfix wrong-data", LogFileName);
					if (browser.DivByClassExists("input-wrapper clearfix wrong-data"))
					{
						if (browser is AutomateChrome myBrowser)
						{
							ReadOnlyCollection<IWebElement> divQuestion = myBrowser.FindElementsByXPath("//div[@class=\"input-wrapper clearfix wrong-data\"]");
							if (divQuestion.Count > 0)
							{
								ReadOnlyCollection<IWebElement> liten = divQuestion[0].FindElements(By.TagName("li"));
								if (liten.Count == 1)
									message = liten[0].Text;
								else
									message = divQuestion[0].Text;
							}
						}
					}
				}
				if (string.IsNullOrEmpty(message))
				{
					Logging.writeLog("Checking Unable to Quote Modal", LogFileName);
					// The quote-refusal modal is read from the first element with class add-margin
					// inside alert-modal-quote; if it has none, message stays empty.
					if (browser.DivByIdExists("alert-modal-quote", "UseRegEx"))
					{
						if (browser is AutomateChrome myBrowser)
						{
							ReadOnlyCollection<IWebElement> x = myBrowser._driver.FindElements(By.Id("alert-modal-quote"));
							if (x.Count > 0)
							{
								ReadOnlyCollection<IWebElement> y = x[0].FindElements(By.ClassName("add-margin"));
								if (y.Count > 0)
								{
									message = y[0].Text;
								}
							}
						}
					}
				}
				Logging.writeLog("Done checking Divs", LogFileName);
				if (!string.IsNullOrEmpty(message))
				{
					// Removes line breaks and the dropdown placeholder text, which would otherwise
					// be mixed into the message taken from a whole div.
					message = message.Replace("\r\n", "").Replace("-- Select One --", "");
					// The site changed a coverage value itself, so only NEXT is clicked again and
					// the caller keeps going through the pages.
					if (message.Contains("This coverage has been adjusted to be"))
					{
						infoBox.Update(browser.SafehWnd(), "Coverage Adjusted and Clicked Next Again", LogFileName);
						if (browser.LinkByTextExists("NEXT"))
						{
							if (browser.LinkByTextClick("NEXT", "Highlight") == "NoPage")
								return false;
						}
						else if (browser.SpanByTextExists("NEXT"))
						{
							if (browser.SpanByTextClick("NEXT", "Highlight") == "NoPage")
								return false;
						}
						// Returns false whether or not NEXT was found, so the caller handles
						// whatever page comes next.
						return false;
					}
					else if (message.Contains("exclude wind coverage to continue") && !windExcluded)
					{
						// windExcluded is checked in the condition above, so a repeat of this
						// message on a later call falls into the other branches instead of
						// excluding wind again.
						windExcluded = true;
						addDesc += " Wind Excluded by Carrier.";
						hurricaneDeductible = "EXC";
						if (ho.FormType.Contains("MH"))
						{
							openingProtection = "false";
						}
						infoBox.Update(browser.SafehWnd(), "Setting Exclude Wind", LogFileName);
						// Answers the exclude-wind question with true on the radio group xwind_1
						// before resubmitting.
						if (browser.RadioButtonByNameAndValueClick("xwind_1", "true", "Highlight") == "NoPage")
							return false;
						infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
						if (browser.LinkByTextExists("NEXT"))
						{
							if (browser.LinkByTextClick("NEXT", "Highlight") == "NoPage")
								return false;
						}
						else if (browser.SpanByTextExists("NEXT"))
						{
							if (browser.SpanByTextClick("NEXT", "Highlight") == "NoPage")
								return false;
						}
						// Falls through to the final return false after this short wait.
						CF.WaitUsingTicks(1);
					}
					else if (message.Contains("Roof Surfaces Payment Schedule Endorsement is required"))
					{
						// The endorsement note is appended to addDesc, and its radio rspse_1 is
						// set to true before the optional flood question.
						addDesc += " Roof Surfaces Payment Schedule Endorsement required.";
						infoBox.Update(browser.SafehWnd(), "Setting Roof Surfaces Payment Schedule Endorsement", LogFileName);
						if (browser.RadioButtonByNameAndValueClick("rspse_1", "true", "Highlight") == "NoPage")
							return false;
						// The flood-certificate radio is handled only when the page shows it; its
						// value is the lowercased bool, "true" or "false".
						if (browser.RadioButtonByNameExists("nfipcertslab_1"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Flood Certificate", LogFileName);
							if (browser.RadioButtonByNameAndValueClick("nfipcertslab_1", flood.HaveFloodElevationCert.ToString().ToLower(), "Highlight") == "NoPage")
								return false;
							if (flood.HaveFloodElevationCert)
							{
								controlId = "";
								try
								{
									if (browser is AutomateChrome myBrowser)
									{
										// Finds the text input that belongs to the label "Value of
										// C2a (ft)": it locates the label div, moves to its
										// parent, and takes the first text input inside it.
										ReadOnlyCollection<IWebElement> divl = myBrowser.FindElementsByXPath("//div[text()=\"Value of C2a (ft)\"]");
										if (divl.Count > 0)
										{
											divl = divl[0].FindElements(By.XPath("./.."));
											if (divl.Count > 0)
											{
												ReadOnlyCollection<IWebElement> input = divl[0].FindElements(By.XPath(".//input[@type=\"text\"]"));
												if (input.Count > 0)
												{
													// Gives the input the id ValueC2a through
													// JavaScript, so the id-based setter below can
													// target it.
													myBrowser.js.ExecuteScript("arguments[0].setAttribute('id', 'ValueC2a');", input[0]);
													controlId = input[0].GetAttribute("id");
												}
											}
										}
									}
								}
								catch (Exception e)
								{
									// On failure controlId stays empty, and the C2a value is not
									// entered.
									Logging.writeLog("ERROR Setting Id for Flood Valiue of C2a" + e.Message, LogFileName);
								}
								if (!string.IsNullOrWhiteSpace(controlId))
								{
									string sVal;
									// Hands-free quotes enter 0 and add a warning to pqMessages;
									// otherwise the user is asked for the value.
									if (handsFree == true)
									{
										sVal = "0";
										pqMessages += "Flood Elevation value from C2a set to 0 in Hands Free quote.  Verify and update before binding." + "\r\n";
									}
									else
									{
										infoBox.Update(browser.SafehWnd(), "Enter number of feet from C2a from the Flood Elevation Certificate.", LogFileName, true);
										FormFixEntry frm = new FormFixEntry();
										frm.txtMessage.Text = "Enter number of feet from C2a from the Flood Elevation Certificate.";
										frm.txtEntry.Text = "";
										frm.lblEntry.Text = "Value of C2a:";
										frm.TopMost = true;
										// ShowDialog blocks until the form closes, and whatever
										// text is in the box is used, including an empty string.
										frm.ShowDialog();
										sVal = frm.txtEntry.Text;
										frm = null;
									}
									infoBox.Update(browser.SafehWnd(), "Setting Value of C2a", LogFileName, true);
									if (browser.ControlByIdSetByValueUsingJQuery(controlId, sVal, "NoRegEx", "Highlight") == "NoPage")
										return false;
								}
							}
						}
						infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
						if (browser.LinkByTextExists("NEXT"))
						{
							if (browser.LinkByTextClick("NEXT", "Highlight") == "NoPage")
								return false;
						}
						else if (browser.SpanByTextExists("NEXT"))
						{
							if (browser.SpanByTextClick("NEXT", "Highlight") == "NoPage")
								return false;
						}
						CF.WaitUsingTicks(1);
					}
					else if (message.Contains("nline binding") 
						|| message.Contains("zip code is currently closed") 
						|| message.Contains("The available capacity for this home is not sufficient.")
						|| message.Contains("not eligible") 
						|| message.Contains("Risk ineligible")
						|| message.Contains("maximum accumulated capacity")
						|| message.Contains("Cov A doesn’t meet")
						|| message.Contains("Cov A doesn't meet")
						|| message.Contains("Coverage A cannot exceed")
						|| message.Contains("not accepting business")
						|| message.Contains("does not match")
						|| message.Contains("roof must have been replaced")
						|| message.Contains("minimum distance to water/coast requirements")
						|| message.Contains("Risk is ineligible")
						|| message.Contains("Risk may not be bound. Refer to Underwriting.")
						|| message.Contains("Values under")
						|| message.Contains("Enter whole dollar values only")
						|| message.Contains("maximum accumulated capacity"))
					{
						// In hands-free mode a "Values under" message raises Coverage A to the
						// value CF.GetNumbersOnly returns for the message. It then resubmits and
						// returns false without checking for NoPage. If the Coverage A box is not
						// found, it falls through to the knockout handling below.
						if (message.Contains("Values under") && handsFree == true)
						{
							controlIdCovA = SetTextboxIdByLabel("Cov A - Dwelling", "CoverageA", false);
							if (!string.IsNullOrEmpty(controlIdCovA))
							{
								coverageA = CF.GetNumbersOnly(message);
								infoBox.Update(browser.SafehWnd(), "Increasing Coverage A", LogFileName);
								browser.ControlByIdSetByValueUsingJQuery(controlIdCovA, coverageA, "Highlight");
								// Called after Coverage A is set and before NEXT is clicked.
								GetCurrentCoverages();
								infoBox.Update(browser.SafehWnd(), "Clicked Next Again", LogFileName);
								if (browser.LinkByTextExists("NEXT"))
								{
									browser.LinkByTextClick("NEXT", "Highlight");
								}
								else if (browser.SpanByTextExists("NEXT"))
								{
									browser.SpanByTextClick("NEXT", "Highlight");
								}
								return false;
							}
						}
						// zipClosed makes this knockout run once; on a later call it stays true,
						// so this branch does nothing and the method returns false.
						if (!zipClosed)
						{
							zipClosed = true;
							// Only the first sentence is shown and recorded, e.g. "Risk
							// ineligible. Call us" becomes "Risk ineligible".
							quoteMessage = message.Split('.');
							// Message text that contains this foundation-type option list is
							// replaced with a plain reason.
							if (quoteMessage[0].Contains("Slab  Closed  Open"))
								quoteMessage[0] = "Foundation Type Ineligible";
							// Splitting on '.' cuts this message to "Risk may not be bound", so
							// the full two-sentence text is put back.
							if (quoteMessage[0].Contains("Risk may not be bound"))
								quoteMessage[0] = "Risk may not be bound. Refer to underwriting.";
							infoBox.Update(browser.SafehWnd(), quoteMessage[0], LogFileName);
							if (handsFree)
							{
								// Hands-free ending: the quote is marked invalid, a zero quote is
								// recorded, the result is set, and the site is logged out and
								// closed before returning true.
								valid = false;
								CreateZeroQuote(quoteMessage[0]);
								result = "Risk Ineligible";
								browser.SpanByTextClick("Logout");
								CF.WaitUsingTicks(1);
								browser.Close();
								infoBox.Update(browser.SafehWnd(), "", LogFileName);
								return true;
							}
							else
							{
								CreateZeroQuote(quoteMessage[0]);
								infoBox.Update(browser.SafehWnd(), "Close Cabrillo site to continue with next quote", LogFileName, true);
								// Manual mode keeps the page open and polls while either error div
								// is still shown, until the user changes the page or quoting moves
								// to the next site or is cancelled.
								while ((browser.DivByClassExists("input-wrapper wrong-data") || browser.DivByClassExists("input-wrapper clearfix wrong-data")) && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
									CF.WaitUsingTicks(1);
								return true;
							}
						}
					}
					else
					{
						// Any other message is treated as a knockout. Quotes and the two-character
						// sequences \r and \n are stripped; these are literal backslash text, not
						// real line breaks, which were removed earlier.
						message = message.Replace("\"", "").Replace("\\r", "").Replace("\\n", "");
						infoBox.Update(browser.SafehWnd(), message, LogFileName);
						if (handsFree)
						{
							valid = false;
							CreateZeroQuote(message);
							result = "Risk Ineligible";
							browser.SpanByTextClick("Logout");
							CF.WaitUsingTicks(1);
							browser.Close();
							infoBox.Update(browser.SafehWnd(), "", LogFileName);
							return true;
						}
						else
						{
							CreateZeroQuote(message);
							infoBox.Update(browser.SafehWnd(), "Close Cabrillo site to continue with next quote", LogFileName, true);
							while ((browser.DivByClassExists("input-wrapper wrong-data") || browser.DivByClassExists("input-wrapper clearfix wrong-data")) && !(QRGlobals.NextSite || QRGlobals.CancelQuoting))
								CF.WaitUsingTicks(1);
							return true;
						}
					}
				}
			}
			catch
			{
			}
			// Also reached when an exception is swallowed by the empty catch, so an error during
			// checking reads as "not knocked out".
			return false;
		}

		/// <summary>
		/// Returns "NoPage" when a click reports the page is gone, otherwise an empty string once
		/// the address question has left the page.
		/// </summary>
		private string VerifyAddress()
		{
			infoBox.Update(browser.SafehWnd(), "Verify Address Page", LogFileName);
			if (handsFree == true)
			{
				infoBox.Update(browser.SafehWnd(), "Setting Address Verified as Correct", LogFileName);
				// Hands-free mode answers the address question with true on the radio group
				// verify_1 before clicking NEXT.
				if (browser.RadioButtonByNameAndValueClick("verify_1", "true", "Highlight") == "NoPage")
					return "NoPage";
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Address Verified.  Clicked Next", LogFileName);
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
			{
				infoBox.Update(browser.SafehWnd(), "Verify Address, click Yes if correct and Click Next", LogFileName, true);
			}
			// Polls until the question text disappears, covering both the automatic click and the
			// user's own answer, or until quoting is cancelled or moved on.
			while (browser.DivByTextExists("Is this address correct for the home being insured?", "NoRegEx") && !(QRGlobals.CancelQuoting || QRGlobals.NextSite))
				CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Same pattern as VerifyAddress but with no fields to set: hands-free just clicks NEXT,
		/// then both modes wait for "Complex Verification" to disappear.
		/// </summary>
		private string Complex()
		{
			infoBox.Update(browser.SafehWnd(), "Complex Page", LogFileName);
			if (handsFree == true)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName);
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
			{
				infoBox.Update(browser.SafehWnd(), "Verify Complex and Click Next", LogFileName, true);
			}
			while (browser.DivByTextExists("Complex Verification", "NoRegEx") && !(QRGlobals.CancelQuoting || QRGlobals.NextSite))
				CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}

		/// <summary>
		/// Fills the mailing address page once per quote. On a return visit AddressVisited skips
		/// all field entry and only resubmits or waits.
		/// </summary>
		private string Address()
		{
			infoBox.Update(browser.SafehWnd(), "Mailing Address Page", LogFileName);
			if (!AddressVisited)
			{
				AddressVisited = true;
				// International clients get a note in pqMessages; the country compare is
				// case-insensitive through ToUpper, and only Canada gets the extra update
				// reminder.
				if (client.International)
				{
					if (client.Country.ToUpper() == "CANADA")
					{
						pqMessages += "Cabrillo only supports mailing addresses in US and Canada. International addresses are quoted with the property address as the mailing address.  Update the mailing address to the Canada address before binding." + "\r\n";
					}
					else
					{
						pqMessages += "Cabrillo only supports mailing addresses in US and Canada. International addresses are quoted with the property address as the mailing address." + "\r\n";
					}
				}
				// newPurchase is compared as the string "true". In that case the prior address
				// goes into the first set of fields and the mailing address into the indexed
				// second set; otherwise only one set is filled.
				if (newPurchase == "true")
				{
					// Fields are found by label text, and the index picks between fields with the
					// same label: here 1 for the prior address and 3 for the mailing address.
					controlId = SetTextboxIdByLabelAndByIndex("Address", "Address", 1);
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, priorAddress, "Highlight", "NoRegEx") == "NoPage")
							return "NoPage";
					}
					if (!string.IsNullOrEmpty(priorAddress2))
					{
						// HO-6 forms take the unit from a field labelled "Unit #"; other forms use
						// the second "Address"-labelled field.
						if (ho.FormType.Contains("HO-6"))
							controlId = SetTextboxIdByLabel("Unit #", "Unit", false);
						else
							controlId = SetTextboxIdByLabelAndByIndex("Address", "Unit", 2);
						if (!string.IsNullOrEmpty(controlId))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Previous Address 2", LogFileName);
							if (browser.ControlByIdSetByValueUsingJQuery(controlId, priorAddress2, "Highlight", "NoRegEx") == "NoPage")
								return "NoPage";
						}
					}
					controlId = SetTextboxIdByLabel("City", "City", false);
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, priorCity, "Highlight") == "NoPage")
							return "NoPage";
					}
					controlId = SetSelectListIdByLabel("State", "State");
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, priorState, "Highlight") == "NoPage")
							return "NoPage";
					}
					controlId = SetTextboxIdByLabel("ZipCode", "ZipCode", false);
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Previous Zip Code", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, priorZip, "Highlight") == "NoPage")
							return "NoPage";
					}
					// controlId is cleared before the mailing-address lookup, so an empty result
					// leaves it empty and the field is skipped.
					controlId = "";
					controlId = SetTextboxIdByLabelAndByIndex("Address", "Address2", 3);
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, mailingAddress, "Highlight", "NoRegEx") == "NoPage")
							return "NoPage";
					}
					if (!string.IsNullOrEmpty(mailingAddress2))
					{
						// For the mailing unit, HO-6 forms use "Address" index 2 and other forms
						// index 4, which matches the different unit labelling noted above.
						if (ho.FormType.Contains("HO-6"))
							controlId = SetTextboxIdByLabelAndByIndex("Address", "Unit2", 2);
						else
							controlId = SetTextboxIdByLabelAndByIndex("Address", "Unit2", 4);
						if (!string.IsNullOrEmpty(controlId))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
							if (browser.ControlByIdSetByValueUsingJQuery(controlId, mailingAddress2, "Highlight", "NoRegEx") == "NoPage")
								return "NoPage";
						}
					}
					// The second City, State and ZipCode fields are found with index 1 and the new
					// ids City2, State2 and ZipCode2, so they are not confused with the
					// prior-address fields.
					controlId = SetTextboxIdByLabelAndByIndex("City", "City2", 1);
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, mailingCity, "Highlight") == "NoPage")
							return "NoPage";
					}
					controlId = SetSelectListIdByLabelAndByIndex("State", "State2", 1);
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, mailingState, "Highlight") == "NoPage")
							return "NoPage";
					}
					controlId = SetTextboxIdByLabelAndByIndex("ZipCode", "ZipCode2", 1);
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, mailingZip, "Highlight") == "NoPage")
							return "NoPage";
					}
				}
				else
				{
					// When newPurchase is not "true", only the mailing address is entered, using
					// the first set of fields.
					controlId = SetTextboxIdByLabelAndByIndex("Address", "Address", 1);
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, mailingAddress, "Highlight", "NoRegEx") == "NoPage")
							return "NoPage";
					}
					if (!string.IsNullOrEmpty(mailingAddress2))
					{
						if (ho.FormType.Contains("HO-6"))
							controlId = SetTextboxIdByLabel("Unit #", "Unit", false);
						else
							controlId = SetTextboxIdByLabelAndByIndex("Address", "Unit", 2);
						if (!string.IsNullOrEmpty(controlId))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Address 2", LogFileName);
							if (browser.ControlByIdSetByValueUsingJQuery(controlId, mailingAddress2, "Highlight", "NoRegEx") == "NoPage")
								return "NoPage";
						}
					}
					controlId = SetTextboxIdByLabel("City", "City", false);
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, mailingCity, "Highlight") == "NoPage")
							return "NoPage";
					}
					controlId = SetSelectListIdByLabel("State", "State");
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, mailingState, "Highlight") == "NoPage")
							return "NoPage";
					}
					controlId = SetTextboxIdByLabel("ZipCode", "ZipCode", false);
					if (!string.IsNullOrEmpty(controlId))
					{
						infoBox.Update(browser.SafehWnd(), "Setting Zip Code", LogFileName);
						if (browser.ControlByIdSetByValueUsingJQuery(controlId, mailingZip, "Highlight") == "NoPage")
							return "NoPage";
					}
				}
			}
			// Runs on every visit, so a page shown again after an error is resubmitted without the
			// fields being re-entered.
			if (handsFree == true)
			{
				infoBox.Update(browser.SafehWnd(), "Mailing Address Page Complete.  Clicked Next", LogFileName);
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
			{
				infoBox.Update(browser.SafehWnd(), "Mailing Address Page Complete.  Verify Entries and Click Next", LogFileName, true);
			}
			// The page counts as left once no div with the text "City" remains, or quoting is
			// cancelled or moved to the next site.
			while (browser.DivByTextExists("City", "NoRegEx") && !(QRGlobals.CancelQuoting || QRGlobals.NextSite))
				CF.WaitUsingTicks(1);
			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
			return "";
		}
	}
}
