using OpenQA.Selenium;
using CyviRix.Automation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CyviRix
{
    public sealed partial class Site_AmericanModern_Home : WebSitePropertyCarrier
	{
		//Place this method in each Site Class that returns true or false if the quote contains an error message
		//place the method call just after the quote is created and submitted by selecting the insureds button but before the method that parses the quote information
		private bool CheckForError(bool productPage=false)
		{
			// Holds the first site message found; later checks only run while it is still blank,
			// so the earlier sources take priority.
			string equoteMessage = ""; //error message being displayed on the site
			
			try
			{
				//Only the Chrome automation can switch frames to check the site messages
				if (!(browser is AutomateChrome))
				{
					// Other automation types cannot switch frames, so they always report no error.
					return false;
				}
				AutomateChrome c = browser as AutomateChrome;
				// The top-level custom-error spans and the ng-repeat error list are read from this
				// frame before switching away.
				AttachToSouthWesternOrAmericanModern();
				//Step 1: Verify that we don't have an error message from the site
				//    a)   Error message may be visible on this page, check for the span message
				//	b)   Error message may also appear on the next page, that will have a modal dialog box for the error message we need to attach to the mainFrame and then we will be able to see the UWIssue span element
				//			b) option 2 - Err of Multiple people in the name box
				//This is where we verify there was not an error on the site and capture it in the secondary information page note
				//The Error Message Span is hidden at the Coverage page we need to switch frames to get at it
				IWebElement errMessageNG = null;
				try
				{
					// FindElements is counted first, so a missing error list leaves errMessageNG
					// null instead of throwing.
					if (c._driver.FindElements(By.XPath("//div[@ng-repeat=\"error in data.errors\"]")).Count > 0) errMessageNG = c.FindElementByXPath("//div[@ng-repeat=\"error in data.errors\"]");
				} 
				catch {	}
				string path = "//span[contains(@class, 'custom-error')]";
				ReadOnlyCollection<IWebElement> spans = c._driver.FindElements(By.XPath(path));
				// Only the first visible span with text is kept; hidden or empty spans are passed
				// over.
				IWebElement errSpan = null;
				foreach(IWebElement span in spans)
				{
					if (!String.IsNullOrWhiteSpace(span.Text) && span.Displayed)
					{
						equoteMessage = span.Text;
						errSpan = span;
						break;
					}
				}
				// The errortextred divs live in the inner main frame, so they are collected here
				// and examined later.
				AttachToOtherMainFrame();
				ReadOnlyCollection<IWebElement> edivs = null;
				try
				{
					edivs = c.FindElementsByXPath("//div[@class=\"errortextred\"]");
				}
				catch 
				{
				}
				// Returns to the outer frame so the ng-repeat message and the underwriting div are
				// checked where they were found.
				AttachToSouthWesternOrAmericanModern();

				// A visible ng-repeat error replaces any span message found above.
				if (errMessageNG != null && errMessageNG.Displayed) equoteMessage = errMessageNG.Text;

				if (String.IsNullOrWhiteSpace(equoteMessage))
				{
					//try again for Underwriting Issue
					if (browser.DivByTextExists("There are underwriting issues associated with this offering. Click here to view more details")) //web element works better than TagWithTConst here
					{
						equoteMessage = "There are underwriting issues associated with this offering.";
					}

					// The DWRError span sits in the inner main frame, so the frame switch must
					// come before the visibility check.
					AttachToOtherMainFrame();
					//This is where we verify there was not an error on the site and capture it in the secondary information page note
					//The Error Message Span is hidden at the Coverage page we need to switch frames to get at it
					if (browser.SpanByIdIsVisible("DWRError"))
					{
						bool errorFound = false;
						bool errorFoundAgain = false;

						//this is the id of the span that is used if there is a message on the site and it is visible - error, pending underwriting approval, ... display in MessageBox
						equoteMessage =  browser.SpanByIdGetText("DWRError");
						// Each known message gets one correction attempt. If the text is gone
						// after the correction, the method returns false and quoting goes on.
						if (!String.IsNullOrWhiteSpace(equoteMessage))
						{
							//The Agent/Subproducer code may need to be reset when the site reports an invalid Agent/Subproducer code
							if (equoteMessage.ToUpper().Contains("THE AGENT # IS NOT CORRECT OR A SUBPRODUCER # IS REQUIRED. CLICK THE CORRESPONDING 'SELECT' BUTTONS FOR AVAILABLE NUMBERS."))
							{
								Logging.writeLog("Agent Number and Subproducer Number issues detected, attempting to set after clearing now: "+equoteMessage, LogFileName);
								infoBox.Update(browser.SafehWnd(), "Attempting to get Agent Number and Subproducer code from site", LogFileName);
								//With this error we need to clear the Agent Code and all the drop down codes and then retry to make it work
								//the method for this site is FindAndSetAgencyIdAndSubProducerCode
								//With this site we find the codes for the launched state not just the partner codes, the agent code
								//needs to be Cleared with this method - set the last parameter to true
								FindAndSetAgencyIdAndSubProducerCode(true);  //This one clears the agentcode if the last parameter is true
								// Waits for the cleared codes to reload before the message is read
								// again. Without it the old text would still show and count as a
								// failure.
								CF.WaitUsingTicks(3); //give them time to load after clearing 

								equoteMessage = browser.SpanByIdGetText("DWRError");

								// If the same text is still shown after the reset, the code falls
								// through to the zero quote below.
								errorFound = (equoteMessage.ToUpper().Contains("THE AGENT # IS NOT CORRECT OR A SUBPRODUCER # IS REQUIRED. CLICK THE CORRESPONDING 'SELECT' BUTTONS FOR AVAILABLE NUMBERS.")); //truncated #
								if (!errorFound) return false; //jump out this correctiion worked we are good now
							}

							//The Subproducer Code may need to get cleared out, this applies to all states
							if (equoteMessage.ToUpper().Contains("OUR RECORDS INDICATE YOU DO NOT HAVE PRODUCT AUTHORITY IN THIS STATE WITH THE SELECTED EFFECTIVE DATE"))
							{
								Logging.writeLog("Agent Number and Subproducer Number issues detected, attempting to set after clearing now: " + equoteMessage, LogFileName);
								infoBox.Update(browser.SafehWnd(), "Clearing subproducer code.", LogFileName);

								// Only the subproducer box is cleared here, and a change event is
								// raised so the site checks the value again.
								browser.TextBoxByIdSetValue("basicInfoSubProducer", "", new String[] { "NoRegEx", "DispatchChange" });
								CF.WaitUsingTicks(3); //give them time to load after clearing 

								equoteMessage = browser.SpanByIdGetText("DWRError");

								errorFoundAgain = (equoteMessage.ToUpper().Contains("OUR RECORDS INDICATE YOU DO NOT HAVE PRODUCT AUTHORITY IN THIS STATE WITH THE SELECTED EFFECTIVE DATE"));
								if (!errorFoundAgain) return false; //jump out this correctiion worked we are good now
							}

							infoBox.Update(browser.SafehWnd(), equoteMessage, LogFileName);

							// Records a failed quote with the site text as its reason before
							// handsfree logout or the manual wait.
							CreateZeroQuote(equoteMessage);

							//jump out here if we are handsfree
							if (handsFree)
							{
								// In handsfree mode the site is logged out and closed, and true
								// tells the caller this quote is finished.
								browser.LinkByTextClick("Log-out");
								if (browser.Exists) browser.Close();
								return true;
							}
							//goes here if we are not handsfree to let them know where we are standing with the html issues
							infoBox.Update(browser.SafehWnd(), "Please fix errors or logout & close site to continue",LogFileName, true);

							// Wait on user response, modal boxes
							while ((browser.SpanByIdIsVisible("DWRError")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
							{
								// Polls until the message goes away or the user moves to the next
								// site or cancels quoting.
								CF.WaitUsingTicks(1);
							}

							return false; //jump out so quote doesn't continue - rely on proper catches for return values 
						}
					}
				}
				// Back in the outer frame before the errortextred divs and the list items are
				// checked.
				AttachToSouthWesternOrAmericanModern();
				// The divs are skipped on the product page. If more than one div has text, the
				// last one wins.
				if (String.IsNullOrWhiteSpace(equoteMessage) && !productPage)
				{
					//try again for Underwriting Issue
					//this errormessage doesn't appear for GetQuote Dwelling at various times divs need checking
					try
					{
						if (edivs != null)
						{
							AttachToOtherMainFrame();
						}
						if (edivs.Count > 0)
						{
							foreach (IWebElement edv in edivs)
							{
								if (!String.IsNullOrWhiteSpace(edv.Text))
								{
									errMessageNG = edv;
									equoteMessage = errMessageNG.Text;
									// Also adds the messagetext div to the notes kept with the
									// quote.
									pqMessages += browser.DivByClassGetText("messagetext");
								}
							}
							
						}
					}
					catch
					{
					}
				}
				if (String.IsNullOrWhiteSpace(equoteMessage))
				{
					// Used only when nothing else was found. formType puts the product into the
					// reason.
					if (browser.ListItemByTextExists("Not authorized for product selected"))
					{
						equoteMessage = "Not authorized for " + formType + " product selected.";
					}
				}

				//output any error messages to the user, a handsFree set zero quote
				if (!String.IsNullOrWhiteSpace(equoteMessage))
				{
					// The underwriting message only gives its detail after the link and the Yes
					// confirmation, so in handsfree mode they are clicked and the Short
					// Description cell replaces the generic text.
					if (handsFree && equoteMessage == "There are underwriting issues associated with this offering." && browser.LinkByTextExists("Click here")) //This message is only available as a link that has to be clicked
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Underwriting link", LogFileName);

						// "NoPage" means the site went away, so the quote is treated as ended.
						if (browser.LinkByTextClick("Click here", new String[] { "Highlight", "Change" }) == "NoPage") return true;

						infoBox.Update(browser.SafehWnd(), "Clicked Yes", LogFileName);
						if (browser.ButtonByTextClick("Yes", new String[] { "Highlight", "Change" }) == "NoPage") return true;

						ReadOnlyCollection<IWebElement> trs = c.FindElementsByXPath("//td[@title=\"Short Description\"]");
						if (trs.Count > 0) equoteMessage = trs[0].Text;
					}
					else if (equoteMessage.Contains("Please “View MSB”"))//"Due to the construction characteristics associated with this dwelling, we did not obtain MSB information. Please “View MSB” to review the construction characteristics associated with the dwelling and update or complete the information needed.")
					{
						//when the site issues this message that the MSB was not returned with the quote we need to go through the cycle of looking for the V in the MSB line at the Property page
						//Eligibility Issue are only evaluated at Quote time
						//in some cases this will not be the end of the world and they will also be able to move on without a valuation type of RCE
						if (!ValuationPageVisited)
						{
							// The valuation steps have not run yet, so the quote is allowed to go
							// on without handling the MSB message.
							return false;
						}
						if (!ho.RCE && !rceRan)
						{
							// rceRan is set before RunRCE, so the valuation cycle runs at most
							// once per quote. If the message comes back, the branches below are
							// used.
							rceRan = true;
							RunRCE();
							return false;
						}
						if (handsFree)
						{
							if(ho.RCE)
							{
								// The reason depends on whether RCE was already asked for: the
								// site failed on its own, or the RCE details still need to be
								// filled in.
								CreateZeroQuote("There was an issue retrieving information from MSB about the Dwelling, run the quote in 'Execute' to get a quote.");
							}
							else
							{
								CreateZeroQuote("The dwelling requires the MSB information to be updated. Complete the RCE information in BelmeRo and resubmit with RCE selected.");
							}
							try
							{
								// The logout may raise a browser confirmation dialog, which is
								// dismissed before the browser is closed.
								browser.LinkByTextClick("Log out", new String[] { "Highlight", "NoRegEx", "RealClick" });
								if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
							}
							catch { }
							CF.WaitUsingTicks(1);
							if (browser.Exists) browser.Close();
							return true;
						}
						//if the content didn't change we should stop at an error show the message here to update the site
						CreateZeroQuote(equoteMessage);
						infoBox.Update(browser.SafehWnd(), "There was an error getting data from MSB, click 'View MSB' and update the information required.", LogFileName, true);
						while ((errMessageNG ?? errSpan).Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1); //have to wait on the error disappearing since an error here will stop quote from continuing - this semi-sets up for continued manual intervention
						return false;
					}
					else if (equoteMessage.Contains("Insurer requires consent to view and obtain Claims/Loss History records"))
					{
						// Handsfree mode cannot give consent, so the quote is ended with a reason
						// that says which setting to change.
						if (handsFree)
						{
							CreateZeroQuote("Insurer requires consent to view and obtain Claims/Loss History records. Credit Permission may need to be set to Yes in BelmeRo to quote.");
							browser.LinkByTextClick("Log out", new String[] { "Highlight", "NoRegEx", "RealClick" });
							if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
							CF.WaitUsingTicks(1);
							if (browser.Exists) browser.Close();
							return true;
						}
						//if the content didn't change we should stop at an error show the message here to update the site
						CreateZeroQuote(equoteMessage);
						infoBox.Update(browser.SafehWnd(), "Insurer requires consent to view and obtain Claims/Loss History records. Credit Permission may need to be set to Yes in BelmeRo to quote.", LogFileName, true);
						while ((errMessageNG ?? errSpan).Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1); //have to wait on the error disappearing since an error here will stop quote from continuing - this semi-sets up for continued manual intervention
						return false;
					}
					else if (equoteMessage.Contains("Based on the name, it appears more than one person is being entered. Please enter one person at a time."))
					{
						// The site rejects more than one person in the name box. Handsfree mode
						// records this and ends the quote.
						if (handsFree)
						{
							CreateZeroQuote("The site is detecting that multiple names are being input. Please verify the names and contact the carrier if this is in error.");
							browser.LinkByTextClick("Log out", new String[] { "Highlight", "NoRegEx", "RealClick" });
							if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
							CF.WaitUsingTicks(1);
							if (browser.Exists) browser.Close();
							return true;
						}
						//if the content didn't change we should stop at an error show the message here to update the site
						CreateZeroQuote(equoteMessage);
						infoBox.Update(browser.SafehWnd(), "The site is detecting that multiple names are being input. Please verify the names and contact the carrier if this is in error.", LogFileName, true);
						while ((errMessageNG ?? errSpan).Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1); //have to wait on the error disappearing since an error here will stop quote from continuing - this semi-sets up for continued manual intervention
						return false;
					}
					// Any other message becomes the zero-quote reason as the site shows it.
					CreateZeroQuote(equoteMessage);
					if (handsFree)
					{
						browser.LinkByTextClick("Log out", new String[] { "Highlight", "NoRegEx", "RealClick" });
						if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
						CF.WaitUsingTicks(1);
						if (browser.Exists) browser.Close();
						return true;

					}
					// Manual mode waits while either error source is still shown, unless the user
					// skips the site or cancels.
					infoBox.Update(browser.SafehWnd(), "There was an error on site getting the premium, correct the errors or close the site to continue with the next quote.", LogFileName, true);
					//wait until the error disappears to make quoting continue for next site, this will be a messagebox displayed
					while ((errMessageNG != null && errMessageNG.Displayed || browser.ElementByTextExists("There are underwriting issues associated with this offering. Click here to view more details"))
						&& !QRGlobals.NextSite && !QRGlobals.CancelQuoting) 
						CF.WaitUsingTicks(1); //have to wait on the error disappearing since an error here will stop quote from continuing - this semi-sets up for continued manual intervention
				}
				//Now we check for similar errors for go-zeroQuotes
				if (browser.ElementByTagAndAttributeValueExists("div", "type", "warning"))
				{
					// Warning divs are checked even when no error was found above. Only the MSB
					// valuation warning is acted on.
					equoteMessage = browser.ElementByTagAndAttributeValueGetText("div", "type", "warning", new string[] { "WaitExist" });
					if (equoteMessage.ToUpper().Contains("ESTIMATED VALUATION DIFFERS FROM MSB VALUATION FOR REPLACEMENT COST"))
					{
						// The note gives the same 80%-120% band of the MSB value that
						// CompareCovAToMSBValue enforces.
						equoteMessage = "Estimated Valuation differs from MSB Valuation for Replacement Cost";
						pqMessages += "Dwelling #1: Estimated Valuation differs from MSB Valuation for Replacement Cost. Please change the Estimated Valuation to be within 80%-120% of MSB Valuation (subject to the maximum limit allowed for this policy type), or change the Valuation Type, or go to MSB to modify dwelling construction details.";
						infoBox.Update(browser.SafehWnd(), equoteMessage, LogFileName);
						CreateZeroQuote(equoteMessage);
						if (handsFree)
						{
							browser.LinkByTextClick("Log out", new String[] { "Highlight", "NoRegEx", "RealClick" });
							if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
							CF.WaitUsingTicks(1);
							if (browser.Exists) browser.Close();
							return true;
						}
					}
				}
				
			}
			catch
			{
			}
			// Any exception while checking counts as no error, so quoting goes on.
			return false;
		}

		/// <summary>
		/// Attaches to mainFrame, then to its second frame or iframe, but only if that frame is
		/// named amig_main. Otherwise it stays in mainFrame.
		/// </summary>
		private void AttachToOtherMainFrame()
		{
			//Home uses mainFrame all the time - then the next mainFrame
			if (browser.CheckFrameExistsById("mainFrame"))
			{
				browser.FrameAttachById("mainFrame");

				try
				{
					AutomateChrome c = browser as AutomateChrome;
					if (c != null)
					{
						ReadOnlyCollection<IWebElement> frames = c.FindElementsByXPath("//frame");
						// Some pages use iframes instead of frames, so those are tried when no
						// frame element exists.
						if (frames.Count == 0) frames = c.FindElementsByXPath("//iframe");
						// With fewer than two frames the index throws, the exception is swallowed,
						// and the driver stays in mainFrame.
						if (frames[1].GetAttribute("name") == "amig_main") c._driver.SwitchTo().Frame(frames[1]);
					}
				} 
				catch 
				{
				}
			}
		}//End AttachToOtherMainFrame

		//Sets the textbox value in the field associated with this label using the more universal DOM paths.
		private void SetTextBoxValueByLabel(string labelText, string value)
		{
			// Finds the label span, goes to its parent, then the next sibling div, and sets the
			// ng-model="model.value" input in that div.
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					IWebElement label = c.FindElementByText("span", labelText);
					if (label.Displayed && c.NextSibling(c.Parent(label, 1, "*"), 1, "").Displayed)
					{
						IWebElement div = c.NextSibling(c.Parent(label, 1, "*"), 1, "");
						IWebElement elem = div.FindElement(By.XPath(".//*[@ng-model=\"model.value\"]"));
						if (elem.Displayed)
						{
							string ID = elem.GetAttribute("Id");
							if (!String.IsNullOrWhiteSpace(ID))
							{
								// When the input has an id, the browser helper sets it so change
								// handling runs. Without an id, only the value attribute is
								// written.
								browser.TextBoxByIdSetValue(ID, value, new String[] { "NoRegEx", "Highlight", "Change" });
							}
							else 
							{
								c.SetAttribute(elem, "value", value);
							}
							
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error setting Textbox Value using label " + labelText + " - " + e.Message, LogFileName);
			}
		}//End SetTextBoxValueByLabel

		/// <summary>
		/// Returns the text of the first span in the div next to the label's parent, or "" when any
		/// part is missing.
		/// </summary>
		private string GetSpanValueByLabel(string labelText)
		{
			try
			{
				// The inner catch takes every failure quietly, so the log line in the outer catch
				// is not reached by these lookups.
				try
				{
					AutomateChrome c = browser as AutomateChrome;
					if (c != null)
					{
						IWebElement label = c.FindElementByText("span", labelText);

						if (c.NextSibling(c.Parent(label, 1, "*"), 1, "").Displayed)
						{
							IWebElement div = c.NextSibling(c.Parent(label, 1, "*"), 1, "");

							ReadOnlyCollection<IWebElement> spans = div.FindElements(By.TagName("span"));
							IWebElement span = spans[0];

							return span.Text;
							
						}
					}
				}
				catch
				{
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error Finding Span Value using label " + labelText + " - " + e.Message, LogFileName);
			}
			return "";
		}//End GetSpanValueByLabel

		/// <summary>
		/// Keeps Coverage A within the allowed share of the site's MSB estimate and adds a note
		/// when it has to change the value.
		/// </summary>
		private string CompareCovAToMSBValue(string siteCovA, string covA)
		{
			// Coverage A as a percentage of the site value. For example, 150000 against 200000
			// gives 75.
			double percentCovA = (Convert.ToDouble(CF.GetNumbersOnly(covA)) / Convert.ToDouble(CF.GetNumbersOnly(siteCovA)) * 100);
			double minPercent = 0.80;
			// Texas raises the lower bound from 80% to 90%.
			if (ho.State == "TX") minPercent = 0.90;
			// The bound itself counts as too low. For example, site 200000 and Coverage A 160000
			// gives 80%, and 200000 × 0.80 = 160000 is returned.
			if (percentCovA <= minPercent * 100)
			{
				pqMessages += string.Format("Coverage A increased to minimum of {0}% of the MSB Estimated Valuation ({1}).\n\n", minPercent * 100, CF.GetFormattedDollarAmount(siteCovA));
				return CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(siteCovA) * minPercent).ToString()); //min value
			}
			else if (percentCovA > 120)
			{
				pqMessages += "Coverage A reduced to max of 120% of the MSB Estimated Valuation (" + CF.GetFormattedDollarAmount(siteCovA) + ").\n\n";
				// One below 120% keeps the value under the cap. For example, site 200000 gives
				// 200000 × 1.20 − 1 = 239999 before rounding.
				return CF.RoundUpToNextWholeNumber((CF.ConvertStringToDouble(siteCovA) * 1.20 - 1).ToString()); //max value
			}
			else
				return covA;
		}//End CompareCovAToMSBValue

		/// <summary>
		/// Puts plain ids on the customer page fields, found by their ng-model or gw-pl-select
		/// binding, so the id-based helpers can fill them.
		/// </summary>
		private void SetCustomerDetailsPageFieldIDs()
		{
			SetIdUsingNGModel("accountHolderView.middleName.value", "middleName");
			SetIdUsingNGModel("accountHolderView.suffix.value", "suffix");

			SetIdUsingGSelect("accountHolderView.primaryPhoneType.value", "phoneType");
			SetIdUsingNGModel("accountHolderView.cellNumber.value", "phoneNumber");
			SetIdUsingNGModel("address.addressLine1.value", "addressLine1");
			SetIdUsingNGModel("address.addressLine2.value", "addressLine2");
			SetIdUsingNGModel("address.city.value", "city");
			SetIdUsingGSelect("address.state.value", "state");
			SetIdUsingNGModel("address.postalCode.value", "postalCode");
			AutomateChrome c = browser as AutomateChrome;
			if (c != null)
			{
				try
				{
					// The email box has no stable binding of its own. It is found from its label,
					// gets the id "email", and is typed into right away.
					IWebElement label = c.FindElementByText("span", "Email Address");
					if (c.NextSibling(c.Parent(label, 1, "*"), 1, "").Displayed)
					{
						IWebElement div = c.NextSibling(c.Parent(label, 1, "*"), 1, "");
						c.SetAttribute(div, "id", "email");
						IWebElement elem = div.FindElement(By.XPath(".//*[@ng-model=\"model.value\"]"));
						c.SetAttribute(elem, "id", "email");
						infoBox.Update(browser.SafehWnd(), "Setting Email Address", LogFileName);
						elem.SendKeys(client.EmailAddress);
					}
				}
				catch
				{
				}

			}
			SetIdUsingGSelect("newSubmissionView.state.value", "ratingState");
		}//End SetCustomerDetailsPageFieldIDs

		private void SetQualificationPageFieldIDs()
		{
			//This is for the NewSubmission - filling in a new address
			SetIdUsingNGModel("address.addressLine1.value", "addressLine1");
			SetIdUsingNGModel("address.addressLine2.value", "addressLine2");
			SetIdUsingNGModel("address.city.value", "city");
			SetIdUsingGSelect("address.state.value", "state");
			SetIdUsingNGModel("address.postalCode.value", "postalCode");
		}//End SetQualificationPageFieldIDs

		/// <summary>
		/// If the binding is not found, the id is left unset and nothing is reported. args is not
		/// used.
		/// </summary>
		private void SetIdUsingNGModel(string ngModel, string newID, params String[] args)
		{
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					IWebElement elem = c.FindElementByXPath("//*[@ng-model=\"" + ngModel + "\"]");
					c.SetAttribute(elem, "id", newID);
				}
			}
			catch 
			{
			}
		}//End SetIdUsingNGModel

		/// <summary>
		/// Same as SetIdUsingNGModel, but matches the gw-pl-select attribute that the site's
		/// drop-downs carry.
		/// </summary>
		private void SetIdUsingGSelect(string ngModel, string newID, params String[] args)
		{
			try 
			{ 
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					IWebElement elem = c.FindElementByXPath("//*[@gw-pl-select=\"" + ngModel + "\"]");
					c.SetAttribute(elem, "id", newID);
				}
			}
			catch 
			{
			}
		}//End SetIdUsingGSelect

		private void SetPropertyPageFieldIDs()
		{
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					ReadOnlyCollection<IWebElement> selects = c.FindElementsByXPath("//select");
					foreach (IWebElement elem in selects)
					{
						// Selects are told apart by their placeholder option text, and only
						// visible ones get an id.
						if (elem.Displayed && elem.Text.Contains("Choose Address")) c.SetAttribute(elem, "id", "address");
						else if (elem.Displayed && elem.Text.Contains("Choose Residence Type")) c.SetAttribute(elem, "id", "residence");
						else if (elem.Displayed && elem.Text.Contains("Choose Valuation Type")) c.SetAttribute(elem, "id", "replacementCost");
						else if (elem.Displayed && elem.Text.Contains("Choose dwelling occupied")) c.SetAttribute(elem, "id", "occupied");
					}
				}
			}
			catch
			{
			}

			//This is for the NewSubmission - filling in a new address
			SetIdUsingGSelect("address.addressLine1.value", "addressLine1");
			SetIdUsingGSelect("address.addressLine2.value", "addressLine2");
			SetIdUsingGSelect("address.city.value", "city");
			SetIdUsingGSelect("address.postalCode.value", "postalCode");
		}//End SetPropertyPageFieldIDs

		private void SetValuationPageFieldIDs()
		{
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					ReadOnlyCollection<IWebElement> selects = c.FindElementsByXPath("//select");
					foreach (IWebElement elem in selects)
					{
						// Matches on option text. If one option text shows up in more than one
						// select, each match gets the same id.
						if (elem.Text.Contains("Frame")) c.SetAttribute(elem, "id", "construction");
						else if (elem.Text.Contains("Bi-level")) c.SetAttribute(elem, "id", "stories");
						else if (elem.Text.Contains("3rd Floor or Higher")) c.SetAttribute(elem, "id", "unitFloor");
					}
				}
			}
			catch
			{
			}
		}//End SetValuationPageFieldIDs

		private void SetValuationPageFieldIDs2()
		{
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					ReadOnlyCollection<IWebElement> selects = c.FindElementsByXPath("//select");
					foreach (IWebElement elem in selects)
					{
						if (elem.Text.Contains("Crawl Space")) c.SetAttribute(elem, "id", "foundation");
						else if (elem.Text.Contains("Composition Shingle")) c.SetAttribute(elem, "id", "roofType");
						else if (elem.Text.Contains("Steep Pitch")) c.SetAttribute(elem, "id", "roofShape");
						else if (elem.Text.Contains("Natural Gas")) c.SetAttribute(elem, "id", "heating");
					}
				}
			}
			catch
			{
			}
		}//End SetValuationPageFieldIDs2

		private void SetCoveragePageFieldIDUsingOptionsText(string optionText, string newID)
		{
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					ReadOnlyCollection<IWebElement> selects = c.FindElementsByXPath("//select");
					foreach (IWebElement elem in selects)
					{
						if (elem.Text.Contains(optionText)) c.SetAttribute(elem, "id", newID);
					}
				}
			}
			catch
			{
			}
		}//End SetCoveragePageFieldIDUsingOptionsText

		/// <summary>
		/// Goes four levels up from the label span to the container that holds its input.
		/// </summary>
		private void SetCoveragePageTextFieldIDUsingLabel(string spanText, string newID)
		{
			//this method expects that there will be a textbox that is preceded by a span in a containing DIV element
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					IWebElement label = c.FindElementByText("span", spanText);

					if (label.Displayed && c.Parent(label, 4, "*").Displayed)
					{
						IWebElement div = c.Parent(label, 4, "*");
						// The Coverage C replacement field is a combo box, and its select list
						// gets the id instead of the input.
						if (newID != "coverageCReplacement")
						{	
							IWebElement elem = div.FindElement(By.XPath(".//input"));
							c.SetAttribute(elem, "id", newID);
						} 
						else
						{	//this one is special and I need the selectlist instead of the input box with the combo box
							IWebElement elem = div.FindElement(By.XPath(".//select"));
							c.SetAttribute(elem, "id", newID);
						}
					}
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error setting ID of Textfield with Label of " + spanText + " to " + newID + " - " + e.Message, LogFileName);
			}
		}//End SetCoveragePageTextFieldIDUsingLabel

		/// <summary>
		/// Same call as the up-arrow version; only the name and log text are different.
		/// </summary>
		private void SetSelectionByIdWithDownArrows(string ID, string value)
		{
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					browser.SelectListByIdSetBySelection(ID, value);
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error setting Select List with Id of " + ID + " to " + value + " - " + e.Message, LogFileName);
			}
		}//End SetSelectionByIdWithDownArrows

		private void SetSelectionByNameWithDownArrows(string Name, string value)
		{
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					browser.SelectListByNameSetBySelection(Name, value);
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error setting Select List with a Name of " + Name + " to " + value + " - " + e.Message, LogFileName);
			}
		}//End SetSelectionByNameWithDownArrows

		private void SetSelectionByIdWithUpArrows(string ID, string value)
		{
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					browser.SelectListByIdSetBySelection(ID, value);
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error setting Select List with Id of " + ID + " to " + value + " - " + e.Message, LogFileName);
			}
		}//End SetSelectionByIdWithUpArrows

		private void SetSelectionByNameWithUpArrows(string Name, string value)
		{
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					browser.SelectListByNameSetBySelection(Name, value);
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error setting Select List with Id of " + Name + " to " + value + " - " + e.Message, LogFileName);
			}
		}//End SetSelectionByNameWithUpArrows

		private void SetCoverageSelectionByIdWithArrows(string ID, string value)
		{
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					browser.SelectListByIdSetBySelection(ID, value);
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("Error setting Select List with Id of " + ID + " to " + value + " - " + e.Message, LogFileName);
			}
		}//End SetCoverageSelectionByIdWithArrows

		//Place the next five methods in each Site Class that might need them
		private string GetClaimDetail(string Submitted)
		{
			switch (Submitted)
			{
				case "Animal Bite - Bodily Injury":
				case "Animal Related - Property Damage":
				case "Animal Related (non-bite) - Bodily Injury":
				case "Computer":
				case "Credit Card":
					return "All Other";
				case "Earthquake":
					return "Earthquake / Earth Movement";
				case "Loss Assessment - Act of God":
				case "Loss Assessment - Non Act of God":
					return "All Other";
				case "Heating System Fire":
				case "Fireplace Fire":
				case "Grease Fire":
				case "Electrical Fire":
				case "Off Premises Fire":
				case "Smoking, Matches Fire":
				case "Storage of combustible materials Fire":
				case "Undetermined Fire":
				case "Woodburning Stove Fire":
					return "Fire";
				case "Additional Dwelling Maintained by Insured Liability":
				case "Additional Dwelling Rented to Others Liability":
				case "All Terrain Vehicle Liability":
				case "Business Pursuits Liability":
				case "Day Care Liability":
				case "Incidental Office Occupancy Liability":
				case "Residence Employee Liability":
				case "Snowmobile Liability":
				case "Watercraft Liability":
					return "Liability";
				case "Sports Related - Bodily Injury":
				case "Sports Related - Property Damage":
					return "Medical Payments";
				case "Money":
				case "Mysterious Disappearance - Off Premises":
				case "Mysterious Disappearance - On Premises":
				case "Theft":
					return "Theft / Burglary";
				case "Vandalism, Riot, Civil Commotion":
					return "Vandalism";
				// Names listed here, like any name that is not listed, are passed through
				// unchanged.
				case "Explosion":
				case "Fall Inside Home - Bodily Injury":
				case "Fall on Ice and Snow - Bodily Injury":
				case "Fall Outside Home - Bodily Injury":
				case "Falling Objects":
				case "Falling Trees":
				case "Flood":
				case "Glass":
				case "Hail":
				case "Hurricane":
				case "Landslide":
				case "Lightning":
				case "Other Bodily Injury":
				case "Other Personal Property":
				case "Other Physical Damage":
				case "Plumbing":
				case "Property Damage to Property of Others":
				case "Refrigerator Contents":
				case "Rot/Mold/Fungi":
				case "Securities":
				case "Sewer Back-up":
				case "Sinkhole":
				case "Smoke":
				case "SPP Physical Damage":
				case "Tornado":
				case "Water Damage":
				case "Watercraft Physical Damage":
				case "Wind":
				default:
					return Submitted;
			}
		}//End GetClaimDetail

		private string GetYesNoFromBool(bool Submitted)
		{
			if (Submitted)
				return "Yes";
			else
				return "No";
		}//End GetYesNoFromBool

		private void WaitForLoadingDiv()
		{
			while (LoadingDivIsVisible()) CF.WaitUsingTicks(1);
		}//End WaitForLoadingDiv

		/// <summary>
		/// A change on the site shows a "A change has been made to your policy .." div. Its
		/// parent's aria-hidden="false" means it is still loading.
		/// </summary>
		private bool LoadingDivIsVisible()
		{
			//When a change is made in the site the Loading change content div appears for a second or so wait for its appear that is how we will determine its reloaded?
			try
			{
				AutomateChrome c = browser as AutomateChrome;
				if (c != null)
				{
					IWebElement label = c.FindElementByText("div", "A change has been made to your policy ..");

					IWebElement parent = c.Parent(label, 1, "*");
					if (parent != null && parent.GetAttribute("aria-hidden") == "false") return true;
					return false;
				}
			}
			catch
			{
			}
			// If the div is missing or the lookup fails, the page counts as loaded, so
			// WaitForLoadingDiv does not block.
			return false;
		}//End LoadingDivIsVisible

		private void GetAgencyId()
		{
			List<string> agentList = new List<string>();
			// The select button fills the agent number box; the wait lets it load before the box
			// is read.
			browser.ImageByIdClick("agentSelectButton");
			CF.WaitUsingTicks(3);
			string a = browser.TextBoxByIdGetValue("basicInfoAgentNumber");
			// Comparison ignores case, so agencyId is replaced only when it is empty or the site
			// gave a different number.
			if (String.IsNullOrEmpty(agencyId) || a.ToUpper() != agencyId.ToUpper()) agencyId = a;
		}//End GetAgencyId 
	}
}
