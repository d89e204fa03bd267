/*
 * Drives a homeowners carrier's web site through login, the home page and product selection, and
 * later reads the quoted coverages back into PQ. Each page method posts status to infoBox and
 * fills its page only once, guarded by a Visited flag. It then polls until a key element of that
 * page disappears, or until QRGlobals.NextSite or QRGlobals.CancelQuoting is set. In hands-free
 * mode the code clicks through itself, and on a dead end it records a zero quote, sets result and
 * valid = false, and closes the browser. In attended mode it leaves the click to the user and
 * waits.
 */
using System;
using System.Collections.ObjectModel;
using CyviRix.Automation;
using OpenQA.Selenium;
using System.Windows.Forms;
using CyviRix.Excel;
using System.Linq;

namespace CyviRix
{
	public sealed partial class Site_UniversalNorthAmerica_Home : WebSitePropertyCarrier
    {
		/// <summary>
		/// Each coverage is found by locating a div whose text contains a label, then reading the
		/// element one sibling after it. This only runs for an AutomateChrome browser. The reads
		/// sit inside a try with an empty catch, so a failure keeps whatever PQ fields were already
		/// set, and the wind and deductible handling after the try still runs.
		/// </summary>
		protected override void GetCurrentCoverages()
		{
			try
			{
				if (browser is AutomateChrome automateChrome)
				{
					var divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Dwelling Limit\")]");
					// Only the first matching label is used, and its sibling text is passed
					// through CF.GetNumbersOnly. If the label is absent, CoverageA keeps its
					// earlier value.
					if (divElems.Count > 0) PQ.CoverageA = CF.GetNumbersOnly(automateChrome.NextSibling(divElems[0], 1).Text);

					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Other Structures\")]");
					if (divElems.Count > 0) PQ.CoverageB = CF.GetNumbersOnly(automateChrome.NextSibling(divElems[0], 1).Text);

					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Personal Property\")]");
					if (divElems.Count > 0) PQ.CoverageC = CF.GetNumbersOnly(automateChrome.NextSibling(divElems[0], 1).Text);

					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Loss of Use\")]");
					// Loss of Use is tried first and Fair Rental Value is the fallback, so
					// whichever label the page shows fills CoverageD.
					if (divElems.Count == 0) divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Fair Rental Value\")]");
					if (divElems.Count > 0) PQ.CoverageD = CF.GetNumbersOnly(automateChrome.NextSibling(divElems[0], 1).Text);

					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Personal Liability\")]");
					// The labels are tried in order and the first one found wins, so "C -
					// Premises" is used only when "Personal Liability" is absent.
					if (divElems.Count == 0) divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"C - Premises Liability Limit\")]");
					if (divElems.Count == 0) divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"L - Premises Liability Limit\")]");
					if (divElems.Count > 0) PQ.CoverageE = CF.GetNumbersOnly(automateChrome.NextSibling(divElems[0], 1).Text);
					// When the value read from the page is longer than 10 characters, it is
					// replaced by the digits of the coverageE field.
					if (PQ.CoverageE.Length > 10)
					{
						PQ.CoverageE = CF.GetNumbersOnly(coverageE);
					}

					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Medical Payments to Others\")]");
					if (divElems.Count == 0) divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"D - Medical Payments to Others\")]");
					if (divElems.Count == 0) divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"M - Medical Payments to Others\")]");
					if (divElems.Count > 0) PQ.CoverageF = CF.GetNumbersOnly(automateChrome.NextSibling(divElems[0], 1).Text);

					// Any of these five endorsement labels sets the flag to true. None of them
					// ever sets it to false, so with no match it keeps its prior value.
					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Replacement Cost for Personal Property without ACV Holdback (UI 04 90)\")]");
					if (divElems.Count > 0) PQ.OptionalPersonalPropertyReplacementCost = true;
					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Replacement Cost for Personal Property with ACV Holdback (UI 04 90)\")]");
					if (divElems.Count > 0) PQ.OptionalPersonalPropertyReplacementCost = true;
					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Replacement of Personal Property (HO-101)\")]");
					if (divElems.Count > 0) PQ.OptionalPersonalPropertyReplacementCost = true;
					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Replacement Cost of Personal Property (TDP-002)\")]");
					if (divElems.Count > 0) PQ.OptionalPersonalPropertyReplacementCost = true;
					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Pers Prop Replace Cost (HO 04 90)\")]");
					if (divElems.Count > 0) PQ.OptionalPersonalPropertyReplacementCost = true;


					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Ordinance or Law Increased Amount of Coverage (UIC OL)\")]");
					// The ordinance or law percentage is chosen by state and by whether the UIC OL
					// label is present. In SC it is 25% when present and 10% when not; in every
					// other state it is 50% when present and 25% when not.
					if (ho.State == "SC")
					{
						if (divElems.Count > 0)
							PQ.AdditionalLawOrdinance = "25%";
						else
							PQ.AdditionalLawOrdinance = "10%";
					}
					else
					{
						if (divElems.Count > 0)
							PQ.AdditionalLawOrdinance = "50%";
						else
							PQ.AdditionalLawOrdinance = "25%";
					}

					divElems = automateChrome.FindElementsByXPath("//div[contains(text(),\"Deductible\")]");
					// At least two "Deductible" divs are required, and the second match (index 1)
					// supplies the value. The first match is skipped.
					if (divElems.Count > 1) PQ.AllOtherPerils = CF.GetNumbersOnly(automateChrome.NextSibling(divElems[1], 1).Text);

					// For TX with a form type containing "HO", the page value is overwritten with
					// allOtherPerilsPQ.
					if (ho.State == "TX" && ho.FormType.Contains("HO"))
						PQ.AllOtherPerils = CF.GetNumbersOnly(allOtherPerilsPQ);
				}
				// This sits outside the Chrome check, so it runs for any browser. In SC,
				// hurrDeductPQ fills WindHailDeductible and HurricaneDeductible is left alone.
				// Elsewhere it fills HurricaneDeductible, and a wind/hail value of "Excl" becomes
				// "Excluded".
				if (ho.State == "SC")
				{
					PQ.WindHailDeductible = hurrDeductPQ;
				}
				else
				{
					PQ.HurricaneDeductible = hurrDeductPQ;
					PQ.WindHailDeductible = windHailDeductPQ == "Excl" ? "Excluded" : windHailDeductPQ;
				}
			}
			catch { }

			#region "check for wind mitigation forms and messages, and add to comments"
			// This runs after the try block, so the wind mitigation flag is copied even if reading
			// the page failed.
			PQ.HaveWindMit = ho.HaveWindMitForm;

			if (ho.HurricaneDeductible == "Excluded") PQ.HurricaneDeductible = "Excluded";

			// A "Wind Exclude" note in addDesc forces the hurricane deductible to "Excluded",
			// overriding the value set above.
			if (!string.IsNullOrWhiteSpace(addDesc) && addDesc.Contains("Wind Exclude"))
				PQ.HurricaneDeductible = "Excluded";
			#endregion

			// Formatting comes last so that the "Excluded" overrides and the state-specific
			// assignments all pass through DeductibleFormatter.
			PQ.AllOtherPerils = string.Format(new DeductibleFormatter(), "{0}", PQ.AllOtherPerils); PQ.HurricaneDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.HurricaneDeductible); PQ.WindHailDeductible = string.Format(new DeductibleFormatter(), "{0}", PQ.WindHailDeductible);
		}



		#region 'Login Page'
		/// <summary>
		/// Fills the login form once, then stays on the page while the username box is still
		/// present. It watches the message span for an "Invalid" error the whole time. It always
		/// returns an empty string.
		/// </summary>
		protected override string LoginPage()
		{
			infoBox.Update(browser.SafehWnd(), "Login Page", LogFileName); // display comment in InfoBox if user wants

			#region 'Login' 
			//page must be visited immediately. Returns back to orchestration on each exit
			if (!LoginVisited) { LoginVisited = true; FillLogin(); }
			infoBox.Update(browser.SafehWnd(), "Page Completed", LogFileName); // display comment in InfoBox if user wants
			#endregion

			#region 'Wait for Module Specific Login Completed'
			bool InvalidLoginMessageShown = false;
			// The loop ends when the username box disappears after a successful login, or when the
			// user moves on or cancels.
			while (browser.TextBoxByIdExists("ctl00_ctl00_cphContent_cphBody_txtUsername") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);

				string Message = browser.SpanByIdGetText("ctl00_ctl00_cphContent_cphBody_lblMessage1");
				if (!string.IsNullOrWhiteSpace(Message) && Message.Contains("Invalid"))
				{
					// In hands-free mode, invalid credentials end the quote with a zero quote and
					// close the browser.
					if (handsFree)
					{
						infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName);
						CreateZeroQuote("INVALID LOGIN CREDENTIALS. Unable to quote at this time.");
						result = "Invalid Logins";
						valid = false;
						browser.Close();
					}
					else
					{
						// The credentials prompt is shown at most once per call. Afterwards the
						// previous CLI is compared with the one reloaded by GetQuotingLogins, and
						// the form is refilled only if the username or password differs.
						if (!InvalidLoginMessageShown)
						{
							InvalidLoginMessageShown = true;
							infoBox.Update(browser.SafehWnd(), "Invalid Login Credentials", LogFileName, true);
							var LastLogin = CLI;
							LoginCheck.CheckForCredentials(CarrierName, true, ho.State.ToUpper());
							GetQuotingLogins();
							bool LoginChanged = false;
							if (LastLogin.Username != CLI.Username || LastLogin.Password != CLI.Password) LoginChanged = true;
							if (LoginChanged) FillLogin();
						}
					}
				}
			}
			#endregion

			infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName); // display comment in InfoBox if user wants
			return "";
		}

		/// <summary>
		/// Waits up to 30 units of CF.ElapsedTime for the username box, then either continues an
		/// existing session or types the credentials and submits. Any step returning "NoPage"
		/// aborts the rest.
		/// </summary>
		protected override void FillLogin()
		{
			#region 'Wait until Login Page is Ready'
			DateTime startTime = DateTime.Now;
			while (!browser.TextBoxByIdExists("ctl00_ctl00_cphContent_cphBody_txtUsername") && CF.ElapsedTime(startTime) < 30)
				CF.WaitUsingTicks(1);
			#endregion 

			#region 'Login Setter'
			// A disabled username box already holding CLI.Username (compared case-insensitively)
			// means the user is already signed in. In that case the "My Universal" link is
			// followed instead of logging in again.
			if (browser.TextBoxByIdIsDisabled("ctl00_ctl00_cphContent_cphBody_txtUsername")
				&& browser.TextBoxByIdGetValue("ctl00_ctl00_cphContent_cphBody_txtUsername").ToUpper() == CLI.Username.ToUpper())
			{
				infoBox.Update(browser.SafehWnd(), "Clicked My Universal", LogFileName);
				if (browser.LinkByTextClick("My Universal", "Highlight", "NoRegEx") == "NoPage") return;
			}
			else
			{
				#region 'Set User Name and Password'
				infoBox.Update(browser.SafehWnd(), "Setting User Name", LogFileName);
				if (browser.TextBoxByIdSetValue("ctl00_ctl00_cphContent_cphBody_txtUsername", CLI.Username, "Highlight", "NoRegEx") == "NoPage") return;

				infoBox.Update(browser.SafehWnd(), "Setting Password", LogFileName);
				if (browser.TextBoxByIdSetValue("ctl00_ctl00_cphContent_cphBody_txtPassword", CLI.Password, "Highlight", "NoRegEx", "Password") == "NoPage") return;
				#endregion

				#region 'Click Log In'
				// A short pause comes between typing the password and clicking Log In.
				CF.WaitUsingTicks(1);
				infoBox.Update(browser.SafehWnd(), "Clicked Log In Button", LogFileName);
				if (browser.ButtonByIdClick("ctl00_ctl00_cphContent_cphBody_cmdLogin", "Highlight", "NoRegEx") == "NoPage") return;
				#endregion
			}
			#endregion
		}
		#endregion

		/// <summary>
		/// Reports that these credentials reach an outdated site and records a zero quote with that
		/// message. In hands-free mode it logs out and closes the browser. Otherwise it waits until
		/// the browser leaves the site's domain or the user moves on or cancels.
		/// </summary>
		string OldSitePage()
		{
			#region 'Logic to verify no results are being returned in Site'
			infoBox.Update(browser.SafehWnd(), "Universal North America Old Site", LogFileName);

			string msg = "Universal NA has updated their Web site.  Please contact Universal NA to update your login credentials to use the new site.";
			infoBox.Update(browser.SafehWnd(), msg, LogFileName);

			if (handsFree)
			{
				CreateZeroQuote(msg);
				result = "Error";
				valid = false;
				browser.LinkByIdClick("ctl00_lnkLoginLogout");
				browser.Close();
				return "";
			}
			else
			{
				CreateZeroQuote(msg);
				infoBox.Update(browser.SafehWnd(), "LOGOUT and Close Universal North America site to continue with next quote", LogFileName, updateHist: true);

				while (browser.GETURL().ToLower().Contains("uihna.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
				return "";
			}
			#endregion
		}

		#region 'HomePage'
		/// <summary>
		/// On the first visit this checks for a binding restriction notice and then starts a new
		/// quote, or ends the quote when that link is missing. On every call it then waits for the
		/// state select list of the product page.
		/// </summary>
		string HomePage()
		{
			infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName); // display comment in InfoBox if user wants		
			browser.BringToFront();
			browser.WaitForComplete();

			#region 'Start a New Quote'
			if (!HomePageVisited)
			{
				firstRun = false;
				HomePageVisited = true;

				try
				{
					if (browser is AutomateChrome automateChrome)
					{
						// The restriction is recorded only if the paragraph is displayed. Its text
						// and the next sibling's text are appended to pqMessages, and a note is
						// added to addDesc.
						ReadOnlyCollection<IWebElement> p = automateChrome.FindElementsByXPath("//p[contains(text(), \"business has been temporarily restricted\")]");
						if (p.Count > 0 && p[0].Displayed)
						{
							infoBox.Update(browser.SafehWnd(), $"Getting Binding Restriction message.", LogFileName);
							addDesc += "Binding Restriction in place, check messages for details.";
							pqMessages += "\n" + p[0].Text + "\n\n" + automateChrome.NextSibling(p[0], 1).Text + "\n";
						}
					}
				}
				catch { }



				// A missing "Begin a New Quote" link is treated as the credentials lacking quoting
				// access.
				if (browser.LinkByTextExists("Begin a New Quote"))
				{
					infoBox.Update(browser.SafehWnd(), "Clicked Begin a New Quote", LogFileName);
					browser.LinkByTextClick("Begin a New Quote", "NoRegEx", "Highlight");
				}
				else
				{
					string msg = "Login credentials do not have access to Begin a new Quote";
					infoBox.Update(browser.SafehWnd(), msg, LogFileName);

					if (handsFree)
					{
						CreateZeroQuote(msg);
						result = "No Begin New Quote";
						valid = false;
						browser.LinkByIdClick("ctl00_lnkLoginLogout");
						browser.Close();
						return "";
					}
					else
					{
						CreateZeroQuote(msg);
						infoBox.Update(browser.SafehWnd(), "LOGOUT and Close Universal North America site to continue with next quote", LogFileName, updateHist: true);

						// In attended mode this falls through to the wait below instead of
						// returning.
						while (browser.GETURL().ToLower().Contains("uihna.com") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
					}
				}
			}
			#endregion

			#region 'wait here until the Product State / LOB Selection Page passes thru onLoad'
			DateTime startTime = DateTime.Now;
			// The wait ends when the state list appears, the browser leaves the site's domain, or
			// the user moves on or cancels.
			while (browser.GETURL().Contains("uihna.com") && !browser.SelectListByIdExists("ctl00_cphBody_ddlState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); }
			#endregion

			return "";
		}
		#endregion

		#region 'ProductSelection'
		/// <summary>
		/// Sets state, line of business and effective date once. It then clicks Begin Quote in
		/// hands-free mode, or asks the user to click it, and waits until the state list
		/// disappears.
		/// </summary>
		string ProductSelectionPage()
		{
			infoBox.Update(browser.SafehWnd(), "Product Selection Page", LogFileName); // display comment in InfoBox if user wants
			browser.BringToFront();
			browser.WaitForComplete();

			#region 'Product Selection'

			if (!ProductSelectionVisited)
			{
				ProductSelectionVisited = true;
				#region 'Set the State'
				infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
				// The state is selected by its upper-cased code, with a jQuery change event fired.
				if (browser.SelectListByIdSetBySelection("ctl00_cphBody_ddlState", ho.State.ToUpper(), "Highlight", "FireJQChg") == "NoPage") return "";
				#endregion

				#region 'Set LOB'
				// The line of business list is set only when the page shows it.
				if (browser.SelectListByIdExists("ctl00_cphBody_ddlLOB"))
				{
					infoBox.Update(browser.SafehWnd(), "Setting Line of Business", LogFileName);
					if (browser.SelectListByIdSetBySelection("ctl00_cphBody_ddlLOB", lineOfBusiness, "Highlight", "FireJQChg") == "NoPage") return "";
				}
				#endregion

				#region 'Set Eff Date'
				infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
				if (browser.TextBoxByIdSetValue("ctl00_cphBody_txtEffectiveDate_new", policyEffectiveDate, "Highlight", "FireJQChg") == "NoPage") return "";
				// The pause after the date gives its change handling time before Begin Quote is
				// clicked.
				CF.WaitUsingTicks(3);
				#endregion
			}

			#region 'Orchestration pass back to User if unattended'  // -> Use HandsFree
			if (handsFree)
			{
				infoBox.Update(browser.SafehWnd(), "Clicked Begin Quote", LogFileName);
				if (browser.ButtonByIdClick("ctl00_cphBody_btnBeginPLQuote", "Highlight") == "NoPage") return "";
			}
			else
			{
				infoBox.Update(browser.SafehWnd(), "Product Selection Page Complete.  Verify Entries and Click Begin Quote", LogFileName, updateHist: true);
			}
			#endregion
			#endregion

			#region 'wait here until the window changes url'
			DateTime startTime = DateTime.Now;
			while (browser.SelectListByIdExists("ctl00_cphBody_ddlState") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
			{
				CF.WaitUsingTicks(1);

				#region 'possible effective date issue didnt get set, so being set again'
				// The date is re-entered on every poll while the "valid date" error stays on the
				// page. In hands-free mode Begin Quote is clicked again each time.
				if (browser.DivByTextExists("Please select a valid date"))
				{
					#region 'Set Eff Date Again'
					infoBox.Update(browser.SafehWnd(), "Setting Effective Date Again", LogFileName);
					if (browser.TextBoxByIdSetValue("ctl00_cphBody_txtEffectiveDate_new", policyEffectiveDate, "Highlight", "FireJQChg") == "NoPage") return "";
					#endregion

					if (handsFree)
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Begin Quote Again", LogFileName);
						if (browser.ButtonByIdClick("ctl00_cphBody_btnBeginPLQuote", "Highlight") == "NoPage") return "";
					}
					else
					{
						infoBox.Update(browser.SafehWnd(), "Effective date entered again, please click Begin Quote again", LogFileName, updateHist: true);
					}
				}
				#endregion

				#region 'HandsFree - check for Product Selection error'
				// The 60-unit timeout applies only in hands-free mode. Attended mode waits until
				// the page changes or the user moves on or cancels.
				if (handsFree && CF.ElapsedTime(startTime) > 60)
				{
					CreateZeroQuote("Error starting the quote, please try agian.");
					result = "Error";
					valid = false;
					browser.LinkByIdClick("ctl00_lnkLoginLogout");
					browser.Close();
					return "";
				}
				#endregion
			}
			#endregion

			return "";
		}
		#endregion
	}
}
