/*
 * Fills the credit and prior-insurance part of an auto quote form in a Selenium-driven Chrome or
 * Edge browser, then follows the "<Back to Auto" link. AdvisorProEditCreditManually runs the same
 * steps in each browser branch and posts progress through infoBox before each action. It returns
 * "Closed Unexpectedly" as soon as a browser helper reports "NoPage", and otherwise returns an
 * empty string. It reads the shared fields currentInsuranceCompany, priorBodilyInjury and
 * expirationDate, and may overwrite yearsCoverage and append to addDesc. The two helpers at the
 * end collect elements by CSS class and pick the first whose text holds a driver's date of birth
 * and last name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime;
using System.Windows.Forms;

using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

using CyviRix;
using CyviRix.Automation;
using RestSharp;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Data.OleDb;
using System.Collections;
using System.Text.Json;

namespace CyviRix
{
	public sealed partial class Site_Allstate_Auto : WebSiteAutoCarrier
	{        
        /// <summary>
        /// Returns "Closed Unexpectedly" on the first helper call that yields "NoPage", otherwise
        /// string.Empty. If browser is neither AutomateChrome nor AutomateEdge, nothing on the page
        /// is touched and string.Empty is returned. Callers should expect yearsCoverage to become
        /// "None" in two cases, with a note appended to addDesc each time.
        /// </summary>
        private string AdvisorProEditCreditManually()
        {
            // The Chrome branch and the Edge branch below hold the same sequence of steps, so a
            // change made to one must be copied to the other.
            if (browser is AutomateChrome)
            {
                AutomateChrome chromeBrowser = (AutomateChrome)browser;

                // Collects every select whose id matches this pattern, because "UseRegEx" is
                // passed. With no match the loop body never runs and the credit step is skipped.
                ReadOnlyCollection<IWebElement> newCreditRating = chromeBrowser.FindElementsById("select", "QuoteOrPolicy.Policy.CreditScoreInfo", new string[] { "UseRegEx" });
                foreach (IWebElement element in newCreditRating)
				{
					// A failure on one credit select is swallowed, so the other selects and the
					// rest of the form are still processed.
					try
					{

                    var ele = new SelectElement(element);
                    string elementId = element.GetAttribute("id");
                    IList<IWebElement> creditOptions = ele.Options;
					// The option text is chosen from the list length: six or fewer options select
					// "3", more than six select "12". For example, a list with 7 options gets "12"
					// and one with 5 gets "3".
					string selectCriteria = "3";
                    if (creditOptions.Count > 6)
					{
						selectCriteria = "12";
					}
					infoBox.Update(browser.SafehWnd(), "Setting Estimated Credit Report Information", LogFileName, false);
					chromeBrowser.HighlightElement(element);
                    // The false argument asks for an exact text match. If no option has that exact
                    // text, Selenium throws, and the catch below absorbs it.
                    ele.SelectByText(selectCriteria,false); 

				    // Focusing and then blurring the select through JavaScript raises those events
				    // on the element after the selection was made in code.
				    chromeBrowser.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", ele);
					}
					catch {}
				}

				// When the years-insured list is absent, the whole prior-insurance section is
				// skipped, but the method still goes back to the auto page.
				if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.LengthTimeInsured.NumUnits"))
				{
					if (yearsCoverage != "None")
					{
						// A current carrier of "OTHER" forces the years to "None". Because addDesc
						// is appended with +=, every pass that takes this path adds the sentence
						// again.
						if (currentInsuranceCompany == "OTHER")
						{
							yearsCoverage = "None";
							addDesc += "Current Years Insured set to 'None' in order to get a quote.";
						}
					}

					infoBox.Update(browser.SafehWnd(), "Setting Years of Continuous Coverage", LogFileName, false);
					// Only a "NoPage" result ends the method. Any other return value from the
					// helper is ignored.
					if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.LengthTimeInsured.NumUnits", yearsCoverage, new string[] { "Highlight", "NoRegEx" })=="NoPage")
					{
						return "Closed Unexpectedly";
					}
					// A one-tick pause follows each list selection before the next control is
					// used.
					CF.WaitUsingTicks(1);

					// This is checked again because the step above may have just changed
					// yearsCoverage to "None". In that case the company search and all the
					// prior-policy fields below are skipped.
					if (yearsCoverage != "None")
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Company Search", LogFileName, false);
						if (browser.ButtonByTextClick("Company Search", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
						{
							return "Closed Unexpectedly";
						}


						infoBox.Update(browser.SafehWnd(), "Searching for company", LogFileName, false);
						// Types the carrier name into the search box, then dispatches a change
						// event and presses Tab before Search is clicked.
						if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].InsurerNameSearchText", currentInsuranceCompany, new string[] { "Highlight", "NoRegEx", "DispatchChange", "PressTab" }) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
						CF.WaitUsingTicks(1);

						infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
						if (browser.ButtonByTextClick("Search", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
						{
							return "Closed Unexpectedly";
						}

                        // Looks for "Select" links in the search results. When there are none, the
                        // fallback sets the years to "None", logs that in addDesc, cancels the
                        // dialog and selects "None" again in the years list.
                        ReadOnlyCollection<IWebElement> searchedCompany = chromeBrowser.FindElementsByXPath("//a[@data-uid=\"rp-auto-CompanySearch-Select\"]");
                        if (searchedCompany.Count == 0)
						{
							yearsCoverage = "None";
							addDesc += "Current Years Insured set to 'None' in order to get a quote.";

							infoBox.Update(browser.SafehWnd(), "Clicked Cancel", LogFileName, false);
							if (browser.ButtonByIdClick("searchCancel", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
							{
								return "Closed Unexpectedly";
							}

							infoBox.Update(browser.SafehWnd(), "Setting Years of Continuous Coverage", LogFileName, false);
							if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.LengthTimeInsured.NumUnits", yearsCoverage, new string[] { "Highlight", "NoRegEx" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
						}
						else
						{
							// Clicks the first result only. Any failure here is swallowed, so the
							// cleanup check below decides whether the dialog still needs to be
							// cancelled.
							try {
								infoBox.Update(browser.SafehWnd(), "Selecting Company", LogFileName, false);

								chromeBrowser.ClickElement(searchedCompany[0]);
							}
							catch{}
						}
                        // If the search form body is still shown after picking a company or
                        // cancelling, Cancel is clicked so the later fields are filled with the
                        // dialog closed. Exceptions from the lookup are swallowed, but a "NoPage"
                        // result still ends the method.
                        try
                        {
                            var companySearch = chromeBrowser.FindElementsByXPath("//div[@data-uid=\"COMPANY_SEARCH_FORM_body\"]");
                            if (companySearch.Count > 0 && companySearch[0].Displayed)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Cancel", LogFileName, false);
                                if (browser.ButtonByIdClick("searchCancel", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                            }
                        }
                        catch { }

                        // Both continuous-coverage lists receive the same yearsCoverage text,
                        // which is "None" if the search found no company. These two calls pass
                        // only "Highlight", without "NoRegEx".
                        if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.LengthTimeWithAllInsurers.NumUnits"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Years of Continuous Coverage", LogFileName, false);
							if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.LengthTimeWithAllInsurers.NumUnits", yearsCoverage, new string[] { "Highlight" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
							CF.WaitUsingTicks(1);
						}
						if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.NumMonthsPriorContinuousStdInsurance"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Years of Continuous Coverage", LogFileName, false);
							if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.NumMonthsPriorContinuousStdInsurance", yearsCoverage, new string[] { "Highlight" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
							CF.WaitUsingTicks(1);
						}

						if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].Limit[0].FormatText"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Current Bodily Injury", LogFileName, false);
							// Selects the prior bodily-injury limit from priorBodilyInjury, but
							// only when that list is present on the page.
							if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].Limit[0].FormatText", priorBodilyInjury, new string[] { "Highlight", "NoRegEx" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
							CF.WaitUsingTicks(1);
						}

						if (browser.TextBoxByIdExists("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].ContractTerm.ExpirationDt", new string[] { "NoRegEx" }))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Expiration Date", LogFileName, false);
							// Fills the prior policy's expiration date from the expirationDate
							// field and blurs the box afterwards.
							if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].ContractTerm.ExpirationDt", expirationDate, new string[] { "NoRegEx", "Highlight", "Blur", "NoRegEx" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
						}

						if (browser.TextBoxByIdExists("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].PolicyNumber", new string[] { "NoRegEx" }))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Current Policy Number", LogFileName, false);
							// The prior policy number is always filled with the literal "Unknown".
							if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].PolicyNumber", "Unknown", new string[] { "NoRegEx", "Highlight", "Blur", "NoRegEx" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
						}
					}
				}

				// Runs after either path through the section above, including when the
				// years-insured list was missing.
				infoBox.Update(browser.SafehWnd(), "Clicked Back to Auto", LogFileName, false);
				if (browser.LinkByTextClick("<Back to Auto", new string[] { "Highlight", "NoRegEx" })=="NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			else
			if (browser is AutomateEdge)
			{
				// Despite its name, this local holds the AutomateEdge instance. From here on,
				// every step matches the Chrome branch above.
				AutomateEdge chromeBrowser = (AutomateEdge)browser;

				ReadOnlyCollection<IWebElement> newCreditRating = chromeBrowser.FindElementsById("select", "QuoteOrPolicy.Policy.CreditScoreInfo", new string[] { "UseRegEx" });
				foreach (IWebElement element in newCreditRating)
				{
					try
					{

                        var ele = new SelectElement(element);
                    string elementId = element.GetAttribute("id");
					IList<IWebElement> creditOptions = ele.Options;
					string selectCriteria = "3";
					if (creditOptions.Count > 6)
					{
						selectCriteria = "12";
					}
					infoBox.Update(browser.SafehWnd(), "Setting Estimated Credit Report Information", LogFileName, false);
					chromeBrowser.HighlightElement(element);
					ele.SelectByText(selectCriteria, false);

                    // The same focus-then-blur script as in the Chrome branch, run on the selected
                    // credit list.
                    chromeBrowser.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", ele);
					}
					catch {}
				}

				if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.LengthTimeInsured.NumUnits"))
				{
					if (yearsCoverage != "None")
					{
						if (currentInsuranceCompany == "OTHER")
						{
							yearsCoverage = "None";
							addDesc += "Current Years Insured set to 'None' in order to get a quote.";
						}
					}

					infoBox.Update(browser.SafehWnd(), "Setting Years of Continuous Coverage", LogFileName, false);
					if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.LengthTimeInsured.NumUnits", yearsCoverage, new string[] { "Highlight", "NoRegEx" })=="NoPage")
					{
						return "Closed Unexpectedly";
					}
					CF.WaitUsingTicks(1);

					// As in the Chrome branch, a yearsCoverage of "None" at this point skips the
					// company search and the prior-policy fields.
					if (yearsCoverage != "None")
					{
						infoBox.Update(browser.SafehWnd(), "Clicked Company Search", LogFileName, false);
						if (browser.ButtonByTextClick("Company Search", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
						{
							return "Closed Unexpectedly";
						}


						infoBox.Update(browser.SafehWnd(), "Searching for company", LogFileName, false);
						if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].InsurerNameSearchText", currentInsuranceCompany, new string[] { "Highlight", "NoRegEx", "DispatchChange", "PressTab" }) == "NoPage")
						{
							return "Closed Unexpectedly";
						}
						CF.WaitUsingTicks(1);

						infoBox.Update(browser.SafehWnd(), "Clicked Search", LogFileName, false);
						if (browser.ButtonByTextClick("Search", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
						{
							return "Closed Unexpectedly";
						}

                        // An empty result set triggers the same fallback: the years are set to
                        // "None", a note is logged and the dialog is cancelled.
                        ReadOnlyCollection<IWebElement> searchedCompany = chromeBrowser.FindElementsByXPath("//a[@data-uid=\"rp-auto-CompanySearch-Select\"]");
						if (searchedCompany.Count == 0)
						{
							yearsCoverage = "None";
							addDesc += "Current Years Insured set to 'None' in order to get a quote.";

							infoBox.Update(browser.SafehWnd(), "Clicked Cancel", LogFileName, false);
							if (browser.ButtonByIdClick("searchCancel", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
							{
								return "Closed Unexpectedly";
							}

							infoBox.Update(browser.SafehWnd(), "Setting Years of Continuous Coverage", LogFileName, false);
							if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.LengthTimeInsured.NumUnits", yearsCoverage, new string[] { "Highlight", "NoRegEx" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
						}
						else
						{
							try {
								infoBox.Update(browser.SafehWnd(), "Selecting Company", LogFileName, false);

								chromeBrowser.ClickElement(searchedCompany[0]);
							}
							catch{}
						}
                        try
                        {
                            // The leftover search form is closed here before the coverage, limit,
                            // date and policy-number fields are set.
                            var companySearch = chromeBrowser.FindElementsByXPath("//div[@data-uid=\"COMPANY_SEARCH_FORM_body\"]");
                            if (companySearch.Count > 0 && companySearch[0].Displayed)
                            {
                                infoBox.Update(browser.SafehWnd(), "Clicked Cancel", LogFileName, false);
                                if (browser.ButtonByIdClick("searchCancel", new string[] { "Highlight", "NoRegEx" }) == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                            }
                        }
                        catch { }

                        if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.LengthTimeWithAllInsurers.NumUnits"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Years of Continuous Coverage", LogFileName, false);
							if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.LengthTimeWithAllInsurers.NumUnits", yearsCoverage, new string[] { "Highlight" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
							CF.WaitUsingTicks(1);
						}
						if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.NumMonthsPriorContinuousStdInsurance"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Years of Continuous Coverage", LogFileName, false);
							if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.NumMonthsPriorContinuousStdInsurance", yearsCoverage, new string[] { "Highlight" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
							CF.WaitUsingTicks(1);
						}

						if (browser.SelectListByIdExists("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].Limit[0].FormatText"))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Current Bodily Injury", LogFileName, false);
							if (browser.SelectListByIdSetBySelection("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].Limit[0].FormatText", priorBodilyInjury, new string[] { "Highlight", "NoRegEx" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
							CF.WaitUsingTicks(1);
						}

						if (browser.TextBoxByIdExists("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].ContractTerm.ExpirationDt", new string[] { "NoRegEx" }))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Expiration Date", LogFileName, false);
							if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].ContractTerm.ExpirationDt", expirationDate, new string[] { "NoRegEx", "Highlight", "Blur", "NoRegEx" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
						}

						if (browser.TextBoxByIdExists("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].PolicyNumber", new string[] { "NoRegEx" }))
						{
							infoBox.Update(browser.SafehWnd(), "Setting Current Policy Number", LogFileName, false);
							if (browser.TextBoxByIdSetValue("QuoteOrPolicy.Policy.OtherOrPriorPolicy[0].PolicyNumber", "Unknown", new string[] { "NoRegEx", "Highlight", "Blur", "NoRegEx" })=="NoPage")
							{
								return "Closed Unexpectedly";
							}
						}
					}
				}

				infoBox.Update(browser.SafehWnd(), "Clicked Back to Auto", LogFileName, false);
				if (browser.LinkByTextClick("<Back to Auto", new string[] { "Highlight", "NoRegEx" })=="NoPage")
				{
					return "Closed Unexpectedly";
				}
			}
			// Reached after a full pass through either branch, or right away when the browser type
			// matched neither branch.
			return string.Empty;
        }

        /// <summary>
        /// Returns every element that has this CSS class from the underlying Selenium driver,
        /// whatever its tag, despite the "Divs" name. When nothing matches, the list is empty.
        /// </summary>
        private IList<IWebElement> GetDivsCollectionByClass(string className, AutomateChrome chromeBrowser)
        {
            return chromeBrowser._driver.FindElements(By.ClassName(className));
        }

        /// <summary>
        /// Scans the list in order and returns the first element whose text contains both the
        /// driver's date of birth and last name, or null if none does. For example, the text
        /// "Smith, John 01/02/1980" matches DateOfBirth "01/02/1980" with NameLast " Smith ",
        /// because the name is trimmed and upper-cased before comparing.
        /// </summary>
        private IWebElement TryGetDivFromCollection(IList<IWebElement> divsCollection, Driver driver)
        {
            for (int i = 0; i < divsCollection.Count; i++)
            {
                string divText = string.Empty;
                try
                {
                    // Reading Text can throw, for example on an element that is no longer
                    // attached. That error is swallowed and divText stays as initialised.
                    divText = divsCollection[i].Text.ToString();
                }
                catch { }

                // The element text is upper-cased but DateOfBirth is used exactly as stored, so
                // any letters in it must already be uppercase to match.
                if (divText.ToUpper().Contains(driver.DateOfBirth))
                {
                    // The last name is trimmed and upper-cased so that spacing and case
                    // differences against the page text do not matter.
                    if (divText.ToUpper().Contains(driver.NameLast.Trim().ToUpper()))
                    {
                        return divsCollection[i];
                    }
                }
            }
            return null;
        }
    }
}
