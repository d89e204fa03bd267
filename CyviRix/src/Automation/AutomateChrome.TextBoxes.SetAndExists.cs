using System;
using System.Collections.ObjectModel;
using System.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using WebDriverManager;
using WebDriverManager.DriverConfigs.Impl;
using RestSharp;

using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;
using Action = System.Action;
using OpenQA.Selenium.Chrome;
using AngleSharp.Dom;
using AngleSharp.Text;
using Microsoft.CSharp.RuntimeBinder;

namespace CyviRix.Automation
{
	public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
	{
		/// <summary>
		/// Fills the first input, or else the first textarea, whose fieldref attribute holds the
		/// identifier. By default it matches on "contains", so "Zip" also hits "ZipCode"; "NoRegEx"
		/// switches to an exact match. The method returns "" both on success and when nothing is
		/// found, so callers cannot tell the two apart by the result. It returns "NoPage" or
		/// "Failed" only when an exception is thrown. The flags in args are matched by exact,
		/// case-sensitive name.
		/// </summary>
		public string TextBoxByFieldRefSetValue(string identifier, string value, params string[] args)
		{
			try
			{
				// Check if the arguments passed have the "Password" text
				if (!args.Contains("Password", StringComparison.Ordinal))
				{
					// Log description about entering a value into the textbox
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an FIELDREF of " + identifier + " to " + value, LogFileName);
				}
				else
				{
					// Build an asterisk-based password to log
					string asswordasterisk = "";
					// The mask keeps only the length, so a 9-character password is logged as
					// "*********". A null value throws here, and that exception is caught below as
					// "Failed".
					for (int ctr = 0; ctr < value.Length; ctr++) asswordasterisk += "*";

					// The real value never reaches the log when "Password" is passed, so every
					// message that might include it has to go through this branch.
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an FIELDREF of " + identifier + " to " + asswordasterisk, LogFileName);
				}


				// Build a base text box xpath. Search only with input elements using the WebElement's FIELDREF attribute
				string elementsfilter = (args.Contains("NoRegEx", StringComparison.Ordinal)) ? ("//input[@fieldref=\"" + identifier + "\"]") : ("//input[contains(@fieldref,\"" + identifier + "\")]");
				// Textareas are searched only when no input matches, so an input always wins over
				// a textarea with the same fieldref.
				ReadOnlyCollection<IWebElement> foundelements = _driver.FindElements(By.XPath(elementsfilter));

				// Check if no WebElements were found
				if (foundelements.Count == 0)
				{
					// Update the base xpath to have this approach be more generic and account for text area elements
					elementsfilter = (args.Contains("NoRegEx", StringComparison.Ordinal)) ? ("//textarea[@fieldref=\"" + identifier + "\"]") : ("//textarea[contains(@fieldref,\"" + identifier + "\")]");
					foundelements = _driver.FindElements(By.XPath(elementsfilter));
				}


				// Check if the xpath has any resulting web elements
				if (foundelements.Count > 0)
				{
					// Set the current web element to the web element located in the index of 0
					IWebElement el = foundelements[0];

                    // Check if the arguments passed require the app to wait until the web element is mouse clickable
                    if (!args.Contains("DontWaitForClickable", StringComparison.Ordinal)) WaitForElementToBeClickable(el);

					// Check if the arguments passed require the app to highlight the web element that's being focused on to set the value into
					if (args.Contains("Highlight", StringComparison.Ordinal) && !args.Contains("NoHighlight", StringComparison.Ordinal)) HighlightElement(el);


					// Check how the app should want to clear the text in the web element
					if (args.Contains("ClearUsingKeyboard", StringComparison.Ordinal))
					{
						// Clear the text through key presses
						el.SendKeys(Keys.Control + "a");
						// Ctrl+A followed by Delete clears the field through real key events. This
						// lets page scripts that watch keystrokes see the field emptied, which the
						// JS assignment in the other branch does not trigger.
						el.SendKeys(Keys.Delete);
					}
					else
					{
						// Clear the text through JS
						js.ExecuteScript("arguments[0].value = arguments[1]", el, "");
					}

					// Check how the application should want to enter the value inside the web element
					if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
					{
						// Enter the value through key presses
						el.SendKeys(value);
					}
					else
					{
						// Enter the value through JS
						js.ExecuteScript("arguments[0].value = arguments[1]", el, value);
					}

					// Check if the arguments passed have the "WaitBeforeBlur" text
					if (args.Contains("WaitBeforeBlur", StringComparison.Ordinal)) CF.WaitUsingTicks(1);

					// Check if the arguments passed want the web element to NOT blur from the selected element
					if (!args.Contains("NoBlur", StringComparison.Ordinal)) js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);


					// Check if the arguments passed want the web element to dispatch the change event
					if (args.Contains("DispatchChange", StringComparison.Ordinal))
					{
						// Dispatch the change event onto the web element
						js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", el);
					}


					// Check if the arguments passed want the web element to dispatch the keydown event
					if (args.Contains("KeydownJS", StringComparison.Ordinal))
					{
						// Build a new JS event for the keydown event
						string js2 = "const event = new Event(\"keydown\");" +
						"arguments[0].dispatchEvent(event);";

						// Run the keydown event script
						js.ExecuteScript(js2, el);
					}


					// Check if the arguments passed do NOT want the web element to dispatch the tab event (since they want to NOT blur away from the event)
					if (!args.Contains("NoTab", StringComparison.Ordinal)) el.SendKeys(Keys.Tab);


					// Check if the arguments passed require the web element to press the enter key
					if (args.Contains("PressEnter", StringComparison.Ordinal))
					{
						// Check if the arguments passed require the web element to wait before pressing the enter key
						if (args.Contains("WaitBeforeEnter", StringComparison.Ordinal))
						{
							// CF.WaitUsingTicks(1) is a pause of one unit in CF's own scale before
							// Enter.
							CF.WaitUsingTicks(1);
						}

						// Press the enter key
						el.SendKeys(Keys.Enter);
					}

					// Check if web element requires the down and enter key clicks
					if (args.Contains("DownAndEnter", StringComparison.Ordinal))
					{
						// Down then Enter picks the first entry of a suggestion list that opens
						// under the field, which is why it must follow the typing and tabbing
						// steps above.
						el.SendKeys(Keys.Down);
						// Enter confirms the highlighted suggestion.
						el.SendKeys(Keys.Enter);
					}

					// Check if the arguments passed want the tab event to be pressed again
					if (args.Contains("TabAgain", StringComparison.Ordinal)) el.SendKeys(Keys.Tab);




					// Check if the carrier name is "Citizens Policy Center" and the arguments passed do NOT want to perform the additional check
					if (CarrierName == "Citizens Policy Center" && !args.Contains("RemovePolicyCenterCheck", StringComparison.Ordinal))
					{
						// Get the current web element's value
						string val = el.GetAttribute("value");

						// Check if the web element is empty OR the value does NOT contain the text that was supposed to have been entered
						if (string.IsNullOrWhiteSpace(val) ||
							!val.ToUpper().Contains(value.ToUpper()))
						{
                            // Log description about the textbox not be a valid value, so trying again
                            Logging.writeLog("Textfield with a FIELDREF of " + identifier + " has value '" + val +
                                              "', attempting to set value again", LogFileName);
                            
                            // Wait for the web element to be mouse clickable
                            WaitForElementToBeClickable(el);

                            // Clear the text through JS
							js.ExecuteScript("arguments[0].value = arguments[1]", el, "");
							
							// Check how the application should want to enter the value inside the web element
							if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
							{
								// Enter the value through key presses
								el.SendKeys(value);
							}
							else
							{
								// Enter the value through JS
								js.ExecuteScript("arguments[0].value = arguments[1]", el, value);
							}


							// Check if the arguments passed want the web element to NOT blur from the selected element
							if (!args.Contains("NoBlur", StringComparison.Ordinal)) js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);


							// Check if the arguments passed want the web element to dispatch the change event
							if (args.Contains("DispatchChange", StringComparison.Ordinal))
							{
								// Dispatch the change event onto the web element
								js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", el);
							}


							// Check if the arguments passed do NOT want the web element to dispatch the tab event (since they want to NOT blur away from the event)
							if (!args.Contains("NoTab", StringComparison.Ordinal)) el.SendKeys(Keys.Tab);
						}
					}

				}
				else
				{
					// Log description about any web element not being found
					Logging.writeLog("Textfield with a FIELDREF of " + identifier + " not found", LogFileName);
					// A missing field is only logged, and the empty result is the same one
					// returned on success.
					return "";
				}

			}
			catch (Exception e)
			{
				Logging.writeLog("ERROR " + e.Message, LogFileName);

				// Only these messages mean the browser session or driver connection is gone, so
				// they return "NoPage"; any other exception returns "Failed". The first three are
				// matched after lowercasing, the last two case-sensitively, so a wording change in
				// the driver's message moves a lost session from "NoPage" to "Failed".
				if (e.Message.ToLower().Contains("chrome not reachable") ||
					e.Message.ToLower().Contains("invalid session id") ||
					e.Message.ToLower().Contains("no such window: target window already closed") ||
					e.Message.ToLower().Contains("no such window: target window already closed") ||
                    e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    e.Message.Contains("Unable to connect to the remote server"))
				{
					return "NoPage";
				}
				else
					return "Failed";
			}
			// Reached after a successful fill, including when the retry for the one carrier still
			// leaves the wrong value; the value is not checked a second time.
			return "";
		}
		/// <summary>
		/// Same flow as the fieldref setter, but the attribute name is passed in and spliced
		/// straight into the XPath, so it must be a bare attribute name such as "name" or
		/// "placeholder". One difference: here the method always waits for the element to be
		/// clickable and ignores "DontWaitForClickable".
		/// </summary>
		public string TextBoxByAttributeSetValue(string attribute, string identifier, string value, params string[] args)
		{
			try
			{
				// Check if the arguments passed have the "Password" text
				if (!args.Contains("Password", StringComparison.Ordinal))
				{
					// Log description about entering a value into the textbox
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an " + attribute + " of " + identifier + " to " + value, LogFileName);
				}
				else
				{
					// Build an asterisk-based password to log
					string asswordasterisk = "";
					// One asterisk is logged per character, so the log shows the password's length
					// but not its content.
					for (int ctr = 0; ctr < value.Length; ctr++) asswordasterisk += "*";

					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an " + attribute + " of " + identifier + " to " + asswordasterisk, LogFileName);
				}


				// Build a base text box xpath. Search only with input elements using the WebElement's passed attribute
				string elementsfilter = (args.Contains("NoRegEx", StringComparison.Ordinal)) ? ("//input[@" + attribute + "=\"" + identifier + "\"]") : ("//input[contains(@" + attribute + ",\"" + identifier + "\")]");
				// Textareas are tried only if no input carries the attribute, so inputs always
				// take priority.
				ReadOnlyCollection<IWebElement> foundelements = _driver.FindElements(By.XPath(elementsfilter));

				// Check if no WebElements were found
				if (foundelements.Count == 0)
				{
					// Update the base xpath to have this approach be more generic and account for text area elements
					elementsfilter = (args.Contains("NoRegEx", StringComparison.Ordinal)) ? ("//textarea[@" + attribute + "=\"" + identifier + "\"]") : ("//textarea[contains(@" + attribute + ",\"" + identifier + "\")]");
					foundelements = _driver.FindElements(By.XPath(elementsfilter));
				}


				// Check if the xpath has any resulting web elements
				if (foundelements.Count > 0)
				{
					// Set the current web element to the web element located in the index of 0
					IWebElement el = foundelements[0];

                    // Wait for the web element to be mouse clickable
                    WaitForElementToBeClickable(el);

                    // Check if the arguments passed require the app to highlight the web element that's being focused on to set the value into
                    if (args.Contains("Highlight", StringComparison.Ordinal) && !args.Contains("NoHighlight", StringComparison.Ordinal)) HighlightElement(el);


					// Check how the app should want to clear the text in the web element
					if (args.Contains("ClearUsingKeyboard", StringComparison.Ordinal))
					{
						// Clear the text through key presses
						el.SendKeys(Keys.Control + "a");
						// Clearing by keys fires the page's key handlers; the JS branch only sets
						// the property.
						el.SendKeys(Keys.Delete);
					}
					else
					{
						// Clear the text through JS
						js.ExecuteScript("arguments[0].value = arguments[1]", el, "");
					}

					// Check how the application should want to enter the value inside the web element
					if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
					{
						// Enter the value through key presses
						el.SendKeys(value);
					}
					else
					{
						// Enter the value through JS
						js.ExecuteScript("arguments[0].value = arguments[1]", el, value);
					}

					// Check if the arguments passed have the "WaitBeforeBlur" text
					if (args.Contains("WaitBeforeBlur", StringComparison.Ordinal)) CF.WaitUsingTicks(1);

					// Check if the arguments passed want the web element to NOT blur from the selected element
					if (!args.Contains("NoBlur", StringComparison.Ordinal)) js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);


					// Check if the arguments passed want the web element to dispatch the change event
					if (args.Contains("DispatchChange", StringComparison.Ordinal))
					{
						// Dispatch the change event onto the web element
						js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", el);
					}


					// Check if the arguments passed do NOT want the web element to dispatch the tab event (since they want to NOT blur away from the event)
					if (!args.Contains("NoTab", StringComparison.Ordinal)) el.SendKeys(Keys.Tab);


					// Check if the arguments passed require the web element to press the enter key
					if (args.Contains("PressEnter", StringComparison.Ordinal))
					{
						// Check if the arguments passed require the web element to wait before pressing the enter key
						if (args.Contains("WaitBeforeEnter", StringComparison.Ordinal))
						{
							// Gives the page one wait unit before Enter.
							CF.WaitUsingTicks(1);
						}

						// Press the enter key
						el.SendKeys(Keys.Enter);
					}

					// Check if web element requires the down and enter key clicks
					if (args.Contains("DownAndEnter", StringComparison.Ordinal))
					{
						// Picks the first entry of a suggestion list that has opened under the
						// field.
						el.SendKeys(Keys.Down);
						el.SendKeys(Keys.Enter);
					}

					// Check if the arguments passed want the tab event to be pressed again
					if (args.Contains("TabAgain", StringComparison.Ordinal)) el.SendKeys(Keys.Tab);




					// Check if the carrier name is "Citizens Policy Center" and the arguments passed do NOT want to perform the additional check
					if (CarrierName == "Citizens Policy Center" && !args.Contains("RemovePolicyCenterCheck", StringComparison.Ordinal))
					{
						// Get the current web element's value
						string val = el.GetAttribute("value");

						// Check if the web element is empty OR the value does NOT contain the text that was supposed to have been entered
						if (string.IsNullOrWhiteSpace(val) ||
							!val.ToUpper().Contains(value.ToUpper()))
						{
                            // Log description about the textbox not be a valid value, so trying again
                            Logging.writeLog("Textfield with a " + attribute + " of " + identifier + " has value '" + val +
                                              "', attempting to set value again", LogFileName);

                            // Wait for the web element to be mouse clickable
                            WaitForElementToBeClickable(el);

                            // Clear the text through JS
							js.ExecuteScript("arguments[0].value = arguments[1]", el, "");
							
							// Check how the application should want to enter the value inside the web element
							if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
							{
								// Enter the value through key presses
								el.SendKeys(value);
							}
							else
							{
								// Enter the value through JS
								js.ExecuteScript("arguments[0].value = arguments[1]", el, value);
							}


							// Check if the arguments passed want the web element to NOT blur from the selected element
							if (!args.Contains("NoBlur", StringComparison.Ordinal)) js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);


							// Check if the arguments passed want the web element to dispatch the change event
							if (args.Contains("DispatchChange", StringComparison.Ordinal))
							{
								// Dispatch the change event onto the web element
								js.ExecuteScript("arguments[0].dispatchEvent(new Event('change'))", el);
							}


							// Check if the arguments passed do NOT want the web element to dispatch the tab event (since they want to NOT blur away from the event)
							if (!args.Contains("NoTab", StringComparison.Ordinal)) el.SendKeys(Keys.Tab);
						}
					}

				}
				else
				{
					// Log description about any web element not being found
					Logging.writeLog("Textfield with a " + attribute + " of " + identifier + " not found", LogFileName);
					// Not found returns "", the same as success.
					return "";
				}

			}
			catch (Exception e)
			{
				Logging.writeLog("ERROR " + e.Message, LogFileName);

				// A lost browser or driver connection returns "NoPage" and anything else returns
				// "Failed". The first three messages are compared after lowercasing, the last two
				// with their case as written.
				if (e.Message.ToLower().Contains("chrome not reachable") ||
					e.Message.ToLower().Contains("invalid session id") ||
					e.Message.ToLower().Contains("no such window: target window already closed") ||
					e.Message.ToLower().Contains("no such window: target window already closed") ||
                    e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    e.Message.Contains("Unable to connect to the remote server"))
				{
					return "NoPage";
				}
				else
					return "Failed";
			}
			// Success, including after a single retry for the one carrier that is not verified
			// again.
			return "";
		}
		/// <summary>
		/// Fills an element the caller has already located. Unlike the finder-based setters, it
		/// does not wait for clickability and always blurs the field; only "Highlight",
		/// "UseJavaScript", "NoTab" and "Password" are read.
		/// </summary>
		public string TextBoxByElementSetValue(IWebElement el, string value, params string[] args)
		{
			try
			{
				// Check if the arguments passed have the "Password" text
				if (!args.Contains("Password", StringComparison.Ordinal))
				{
					// Log description about entering a value into the textbox
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX to " + value, LogFileName);
				}
				else
				{
					// Build an asterisk-based password to log
					string asswordasterisk = "";
					// One asterisk per character, so the log shows only the length.
					for (int ctr = 0; ctr < value.Length; ctr++) asswordasterisk += "*";

					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX to " + asswordasterisk, LogFileName);
				}


				// Check if the arguments passed require the app to highlight the web element that's being focused on to set the value into
				if (args.Contains("Highlight", StringComparison.Ordinal) && !args.Contains("NoHighlight", StringComparison.Ordinal)) HighlightElement(el);


				// Clear the text through JS
				js.ExecuteScript("arguments[0].value = arguments[1]", el, "");
				
				// Check how the application should want to enter the value inside the web element
				if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
				{
					// Enter the value through key presses
					el.SendKeys(value);
				}
				else
				{
					// Enter the value through JS
					js.ExecuteScript("arguments[0].value = arguments[1]", el, value);
				}


				// Have the web element blur from the event
				js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);


				// Check if the arguments passed do NOT want the web element to dispatch the tab event (since they want to NOT blur away from the event)
				if (!args.Contains("NoTab", StringComparison.Ordinal)) el.SendKeys(Keys.Tab);
			}
			catch (Exception e)
			{
				Logging.writeLog("ERROR " + e.Message, LogFileName);

				// "NoPage" is returned only for a lost session or driver connection; every other
				// exception, including an element going stale, returns "Failed".
				if (e.Message.ToLower().Contains("chrome not reachable") ||
					e.Message.ToLower().Contains("invalid session id") ||
					e.Message.ToLower().Contains("no such window: target window already closed") ||
					e.Message.ToLower().Contains("no such window: target window already closed") ||
                    e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    e.Message.Contains("Unable to connect to the remote server"))
				{
					return "NoPage";
				}
				else
					return "Failed";
			}
			// Returns "" on success; "NoPage" or "Failed" only come from exceptions.
			return "";
		}
		/// <summary>
		/// Types the value one character at a time, pausing WaitTime units before each key. With
		/// "UseRandom", each pause is WaitTime times a factor from 0 up to 1, so a WaitTime of 2
		/// gives pauses somewhere between 0 and 2. When both "UseRandom" and "UseJavaScript" are
		/// passed, "UseRandom" wins. The field is highlighted unless "NoHighlight" is passed, and
		/// it is clicked unless "NoClick" is passed. Tab is sent before the JS blur here, which is
		/// the reverse of the order in the other setters.
		/// </summary>
		public string TextBoxByElementTypeUsingKeyboard(IWebElement el, string value, double WaitTime, params string[] args)
		{
			try
			{
				// Check if the arguments passed have the "Password" text
				if (!args.Contains("Password", StringComparison.Ordinal))
				{
					// Log description about entering a value into the textbox
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX element " + el + " to " + value, LogFileName);
				}
				else
				{
					// Build an asterisk-based password to log
					string asswordasterisk = "";
					// One asterisk per character; only the length reaches the log.
					for (int ctr = 0; ctr < value.Length; ctr++) asswordasterisk += "*";

					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX element" + el + " to " + asswordasterisk, LogFileName);
				}


				// Check if the arguments passed do NOT require the app to highlight the web element that's being focused on to set the value into
				if (!args.Contains("NoHighlight", StringComparison.Ordinal)) HighlightElement(el);


				// Clear the text through JS
				js.ExecuteScript("arguments[0].value = arguments[1]", el, "");


				// Check if the arguments passed do NOT require the web element to be clicked before entering the value
				if (!args.Contains("NoClick", StringComparison.Ordinal)) ClickElement(el);


				// Check if the arguments passed require random wait times between key presses
				if (args.Contains("UseRandom", StringComparison.Ordinal))
				{
					// Create a random number generating instance
					Random rand = new Random();

					// Reference each character of the value's string
					foreach (char character in value)
					{
						// Generate a random wait time
						double RandWaitTime = WaitTime * rand.NextDouble();

						// Wait for the random number of ticks
						CF.WaitUsingTicks(RandWaitTime);

						// Add a character into unto web element
						el.SendKeys(character.ToString());
					}
				}
				// Check if the arguments passed do NOT have text specifying how the app should type the value into the web element
				else if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
				{
					// Reference each character of the value's string
					foreach (char character in value)
					{
						// Wait for a set number of ticks
						CF.WaitUsingTicks(WaitTime);

						// Add a character into unto web element
						el.SendKeys(character.ToString());
					}
				}
				// Enter the value through JS
				else
				{
					// Setting the value through JS skips per-key events, so the WaitTime pacing
					// has no effect on this path.
					js.ExecuteScript("arguments[0].value = arguments[1]", el, value);
				}


				// Check if the arguments passed do NOT want the web element to dispatch the tab event (since they want to NOT blur away from the event)
				if (!args.Contains("NoTab", StringComparison.Ordinal)) el.SendKeys(Keys.Tab);

				// Check if the arguments passed do NOT want the web element to blur from the selected element
				if (!args.Contains("NoBlur", StringComparison.Ordinal)) js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);






				// Check if the arguments passed require the web element to be clicked again
				if (args.Contains("ClickAgain", StringComparison.Ordinal))
				{
					// A second click comes after the Tab and the blur, so it puts focus back on
					// the field before any Down/Enter or Enter keys are sent.
					ClickElement(el);
				}

				// Check if web element requires the down and enter key clicks
				if (args.Contains("DownAndEnter", StringComparison.Ordinal))
				{
					// Selects the first suggestion shown for the typed text.
					el.SendKeys(Keys.Down);
					el.SendKeys(Keys.Enter);
				}

				// Check if the arguments passed require the web element to press the enter key
				if (args.Contains("PressEnter", StringComparison.Ordinal))
				{
					// Check if the arguments passed require the web element to wait before pressing the enter key
					if (args.Contains("WaitBeforeEnter", StringComparison.Ordinal))
					{
						CF.WaitUsingTicks(1);
					}

					// "WaitBeforeEnter" and "WaitMoreBeforeEnter" add up when both are given: 1 +
					// 2 = 3 units before Enter.
					if (args.Contains("WaitMoreBeforeEnter", StringComparison.Ordinal))
					{
						CF.WaitUsingTicks(2);
					}

					// Press the enter key
					el.SendKeys(Keys.Enter);
				}
			}
			catch (Exception e)
			{
				Logging.writeLog("ERROR " + e.Message, LogFileName);

				// This list holds one copy of the closed-window text. The result is the same
				// "NoPage" or "Failed" split as in the other setters.
				if (e.Message.ToLower().Contains("chrome not reachable") ||
					e.Message.ToLower().Contains("invalid session id") ||
					e.Message.ToLower().Contains("no such window: target window already closed") ||
                    e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    e.Message.Contains("Unable to connect to the remote server"))
				{
					return "NoPage";
				}
				else
					return "Failed";
			}
			// An empty string means the keys were sent; the typed value is not read back.
			return "";
		}
		/// <summary>
		/// Fills the match at the given zero-based position among inputs whose id contains the
		/// identifier, or exactly equals it with "NoRegEx". An index at or past the count throws,
		/// and that is returned as "Failed". The field is always highlighted, and Tab is always
		/// sent, with no "NoTab" or "NoBlur" checks.
		/// </summary>
		public string TextBoxByIdAndIndexSetValue(string identifier, int index, string value, params string[] args)
		{
			try
			{
				// Check if the arguments passed have the "Password" text
				if (!args.Contains("Password", StringComparison.Ordinal))
				{
					// Log description about entering a value into the textbox
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + value, LogFileName);
				}
				else
				{
					// Build an asterisk-based password to log
					string asswordasterisk = "";
					// The log shows only the password's length, as asterisks.
					for (int ctr = 0; ctr < value.Length; ctr++) asswordasterisk += "*";

					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + asswordasterisk, LogFileName);
				}


				// Build a base text box xpath. Search only with input elements using the WebElement's ID attribute
				string elementsfilter = (args.Contains("NoRegEx", StringComparison.Ordinal)) ? ("//input[@id=\"" + identifier + "\"]") : ("//input[contains(@id,\"" + identifier + "\")]");
				ReadOnlyCollection<IWebElement> foundelements = _driver.FindElements(By.XPath(elementsfilter));
				
				// Check if the xpath has any resulting web elements
				if (foundelements.Count > 0)
				{
					// Set the current web element to the web element located in the passed index
					IWebElement el = foundelements[index];

					// Highlight the web element that's being focused on to set the value into
					HighlightElement(el);


					// Clear the text through JS
					js.ExecuteScript("arguments[0].value = arguments[1]", el, "");


					// Check if the arguments passed do NOT require the web element to be clicked before entering the value
					if (!args.Contains("NoClick", StringComparison.Ordinal)) ClickElement(el);


					// Check how the application should want to enter the value inside the web element
					if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
					{
						// Enter the value through key presses
						el.SendKeys(value);
					}
					else
					{
						// Enter the value through JS
						js.ExecuteScript("arguments[0].value = arguments[1]", el, value);
					}


					// Blur from the web element
					el.SendKeys(Keys.Tab);
					// Tab moves focus away first, and the JS then focuses and blurs the same
					// element so that its blur handlers run even if the Tab went elsewhere.
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);
				}
				else
				{
					// Log description about any web element not being found
					Logging.writeLog("Textfield with a ID of " + identifier + " not found", LogFileName);
					// Not found returns "", the same as success.
					return "";
				}

			}
			catch (Exception e)
			{
				Logging.writeLog("ERROR " + e.Message, LogFileName);

				// "NoPage" marks a dead session or driver connection; every other exception,
				// including a bad index, returns "Failed".
				if (e.Message.ToLower().Contains("chrome not reachable") ||
					e.Message.ToLower().Contains("invalid session id") ||
					e.Message.ToLower().Contains("no such window: target window already closed") ||
                    e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    e.Message.Contains("Unable to connect to the remote server"))
				{
					return "NoPage";
				}
				else
					return "Failed";
			}
			return "";
		}
		/// <summary>
		/// Fills the first input whose id contains the identifier, or exactly equals it with
		/// "NoRegEx". Textareas are never searched. The field is always highlighted and always
		/// tabbed out of and blurred.
		/// </summary>
		public string TextBoxByIdTypeText(string identifier, string value, params string[] args)
		{
			try
			{
				// Check if the arguments passed have the "Password" text
				if (!args.Contains("Password", StringComparison.Ordinal))
				{
					// Log description about entering a value into the textbox
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + value, LogFileName);
				}
				else
				{
					// Build an asterisk-based password to log
					string asswordasterisk = "";
					// One asterisk per character is logged in place of the password.
					for (int ctr = 0; ctr < value.Length; ctr++) asswordasterisk += "*";

					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with an ID of " + identifier + " to " + asswordasterisk, LogFileName);
				}


				// Build a base text box xpath. Search only with input elements using the WebElement's ID attribute
				string elementsfilter = (args.Contains("NoRegEx", StringComparison.Ordinal)) ? ("//input[@id=\"" + identifier + "\"]") : ("//input[contains(@id,\"" + identifier + "\")]");
				ReadOnlyCollection<IWebElement> foundelements = _driver.FindElements(By.XPath(elementsfilter));
				
				// Check if the xpath has any resulting web elements
				if (foundelements.Count > 0)
				{
					// Set the current web element to the web element located in the index of 0
					IWebElement el = foundelements[0];

					// Highlight the web element that's being focused on to set the value into
					HighlightElement(el);


					// Clear the text through JS
					js.ExecuteScript("arguments[0].value = arguments[1]", el, "");


					// Check if the arguments passed do NOT require the web element to be clicked before entering the value
					if (!args.Contains("NoClick", StringComparison.Ordinal)) ClickElement(el);


					// Check how the application should want to enter the value inside the web element
					if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
					{
						// Enter the value through key presses
						el.SendKeys(value);
					}
					else
					{
						// Enter the value through JS
						js.ExecuteScript("arguments[0].value = arguments[1]", el, value);
					}


					// Blur from the web element
					el.SendKeys(Keys.Tab);
					// Tab first, then a scripted focus and blur, so the field's blur handlers fire
					// either way.
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);
				}
				else
				{
					// Log description about any web element not being found
					Logging.writeLog("Textfield with a ID of " + identifier + " not found", LogFileName);
					// Not found returns "", the same as success.
					return "";
				}

			}
			catch (Exception e)
			{
				Logging.writeLog("ERROR " + e.Message, LogFileName);

				// Only a lost session or driver connection returns "NoPage"; a missing or
				// non-interactable element that throws returns "Failed".
				if (e.Message.ToLower().Contains("chrome not reachable") ||
					e.Message.ToLower().Contains("invalid session id") ||
					e.Message.ToLower().Contains("no such window: target window already closed") ||
                    e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    e.Message.Contains("Unable to connect to the remote server"))
				{
					return "NoPage";
				}
				else
					return "Failed";
			}
			return "";
		}
		/// <summary>
		/// Matches only when the class attribute equals the identifier exactly, with no "contains"
		/// mode. A field with classes "a b" is found only by passing "a b" in that order.
		/// </summary>
		public string TextBoxByClassSetValue(string identifier, string value, params string[] args)
		{
			try
			{
				// Check if the arguments passed have the "Password" text
				if (!args.Contains("Password", StringComparison.Ordinal))
				{
					// Log description about entering a value into the textbox
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a CLASS of " + identifier + " to " + value, LogFileName);
				}
				else
				{
					// Build an asterisk-based password to log
					string asswordasterisk = "";
					// One asterisk per character is logged in place of the password.
					for (int ctr = 0; ctr < value.Length; ctr++) asswordasterisk += "*";

					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a CLASS of " + identifier + " to " + asswordasterisk, LogFileName);
				}


				// Build a base text box xpath. Search only with input elements using the WebElement's CLASS attribute
				string elementsfilter = ("//input[@class=\"" + identifier + "\"]");
				ReadOnlyCollection<IWebElement> foundelements = _driver.FindElements(By.XPath(elementsfilter));
				
				// Check if the xpath has any resulting web elements
				if (foundelements.Count > 0)
				{
					// Set the current web element to the web element located in the index of 0
					IWebElement el = foundelements[0];

					// Highlight the web element that's being focused on to set the value into
					HighlightElement(el);


					// Clear the text through JS
					js.ExecuteScript("arguments[0].value = arguments[1]", el, "");


					// Check if the arguments passed do NOT require the web element to be clicked before entering the value
					if (!args.Contains("NoClick", StringComparison.Ordinal)) ClickElement(el);


					// Check how the application should want to enter the value inside the web element
					if (!args.Contains("UseJavaScript", StringComparison.Ordinal))
					{
						// Enter the value through key presses
						el.SendKeys(value);
					}
					else
					{
						// Enter the value through JS
						js.ExecuteScript("arguments[0].value = arguments[1]", el, value);
					}


					// Blur from the web element
					el.SendKeys(Keys.Tab);
					// Tab, then a scripted focus and blur, so the field's blur handlers fire.
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", el);
				}
				else
				{
					// Log description about any web element not being found
					Logging.writeLog("Textfield with a CLASS of " + identifier + " not found", LogFileName);
					// Not found returns "", the same as success.
					return "";
				}

			}
			catch (Exception e)
			{
				Logging.writeLog("ERROR " + e.Message, LogFileName);

				// "NoPage" means the session or driver connection is gone, and "Failed" covers
				// every other exception.
				if (e.Message.ToLower().Contains("chrome not reachable") ||
					e.Message.ToLower().Contains("invalid session id") ||
					e.Message.ToLower().Contains("no such window: target window already closed") ||
                    e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                    e.Message.Contains("Unable to connect to the remote server"))
				{
					return "NoPage";
				}
				else
					return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Like the setters, this defaults to a "contains" match and needs "NoRegEx" for an exact
		/// one. Only inputs are checked, and any exception counts as not found.
		/// </summary>
		public bool TextBoxByAttributeExists(string attribute, string attributevalue, params string[] args)
		{
			// Try
			try
			{
				// Build a base text box xpath. Search only with input elements using the WebElement's passed attribute
				string identifier = (args.Contains("NoRegEx", StringComparison.Ordinal)) ? ("//input[@" + attribute + "=\"" + attributevalue + "\"]") : ("//input[contains(@" + attribute + ",\"" + attributevalue + "\")]");
				ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(identifier));

				// Provide final result as to whether any web element has the expected web element attribute and value
				if (elements.Count > 0) { return true; } else { return false; }
			}

			// Catch
			catch
			{
				// Return false since the expected web element doesn't exist
				return false;
			}
		}
		/// <summary>
		/// Unlike the setters, the default here is an exact id match, and "UseRegEx" turns on
		/// "contains". Passing "NoRegEx" has no effect.
		/// </summary>
		public bool TextBoxByIdExists(string identifier, params string[] args)
		{

			// Try
			try
			{
				// Build a base text box xpath. Search only with input elements using the WebElement's attribute or attribute value
				string tempidentifier = (args.Contains("UseRegEx", StringComparison.Ordinal)) ? ("//input[contains(@id,\"" + identifier + "\")]") : ("//input[@id=\"" + identifier + "\"]");
				ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(tempidentifier));

				// Provide final result as to whether any web element has the expected web element attribute and value
				if (elements.Count > 0) { return true; } else { return false; }
			}

			// Catch
			catch (Exception)
			{
				// Return false since the expected web element doesn't exist
				return false;
			}
		}
		/// <summary>
		/// The default is an exact fieldref match; "UseRegEx" switches to "contains". With
		/// "NotReadOnly", a match whose readonly attribute reads as "true" counts as absent. Only
		/// the first match is checked.
		/// </summary>
		public bool TextBoxByFieldRefExists(string identifier, params string[] args)
		{

			// Try
			try
			{
				// Build a base text box xpath. Search only with input elements using the WebElement's attribute or attribute value
				string tempidentifier = (args.Contains("UseRegEx", StringComparison.Ordinal)) ? ("//input[contains(@fieldref,\"" + identifier + "\")]") : ("//input[@fieldref=\"" + identifier + "\"]");
				ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(tempidentifier));

				// Provide final result as to whether any web element has the expected web element attribute and value
				if (elements.Count > 0)
				{
					// Check if web element exists but we want to check that it's NOT readonly
					if (args.Contains("NotReadOnly", StringComparison.Ordinal))
					{
						// Get the value of READONLY attribute
						String readOnlyAttributeValue = elements[0].GetAttribute("readonly");

						// Evaluate value of the READONLY attribute
						if (readOnlyAttributeValue != "true")
						{
							// A readonly attribute that is absent, or that reads back as anything
							// but "true", counts as editable.
							return true;
						}
						else
						{
							return false;
						}
					}
					else
					{
						// Return the element since it exists
						return true;
					}
				}
				else { return false; }
			}

			// Catch
			catch (Exception)
			{
				// Return false since the expected web element doesn't exist
				return false;
			}
		}
		/// <summary>
		/// FindElement throws when nothing matches, and the catch turns that into false. When
		/// several inputs match, only the first one's visibility decides the result.
		/// </summary>
		public bool TextBoxExtendedByIdExists(string identifier, params string[] args)
		{

			// Try
			try
			{
				// Build a base text box xpath. Search only with input elements using the WebElement's attribute or attribute value
				string tempidentifier = (args.Contains("UseRegEx", StringComparison.Ordinal)) ? ("//input[contains(@id,\"" + identifier + "\")]") : ("//input[@id=\"" + identifier + "\"]");
				IWebElement find = _driver.FindElement(By.XPath(tempidentifier));

				// Provide final result as to whether the web element is displayed
				return find.Displayed;
			}

			// Catch
			catch (Exception)
			{
				// Return false since the expected web element doesn't exist
				return false;
			}
		}

		/// <summary>
		/// True only when the element at the zero-based index is both displayed and enabled. An
		/// index past the matches throws, and the empty catch turns that into false.
		/// </summary>
		public bool TextBoxByIdAndIndexExists(string identifier, int index, params string[] args)
		{
			// Try
			try
			{
				// Build a base text box xpath. Search only with input elements using the WebElement's passed attribute
				string tempidentifier = (args.Contains("UseRegEx", StringComparison.Ordinal)) ? ("//input[contains(@id,\"" + identifier + "\")]") : ("//input[@id=\"" + identifier + "\"]");
				ReadOnlyCollection<IWebElement> elements = _driver.FindElements(By.XPath(tempidentifier));

				// Check if the xpath has any resulting web elements
				if (elements.Count > 0)
				{
					// Check if the current web element is displayed and enabled
					if (elements[index].Displayed && elements[index].Enabled)
						return true;
				}
			}
			catch (Exception)
			{
			}

			// Return false since the expected web element doesn't exist
			return false;
		}

	}
}
