/*
 * Fills text inputs and sets or reads select lists in the driven browser, locating each element
 * with an XPath built from the given identifier and adjusting behaviour through string flags
 * passed in args. Every method uses the shared _driver, js and LogFileName members of the partial
 * class and logs what it attempts before acting. A missing element is logged and reported as "",
 * which is also what most setters return on success; the partial-match setters report "Success"
 * instead. Setters turn an exception into "NoPage" when its message points to a lost browser,
 * window or WebDriver connection, and into "Failed" otherwise. The getters swallow errors and
 * return the selected option's text or "".
 */
using AngleSharp.Text;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Keys = OpenQA.Selenium.Keys;

namespace CyviRix.Automation
{
	public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
	{
		/// <summary>
		/// Finds an input by name and types value into it, reading the flags Password, UseRegEx,
		/// CheckType, NoClick and UseJavaScript from args. It returns "" both when the text was
		/// entered and when no input matched, so only "Failed" or "NoPage" signals an error to the
		/// caller.
		/// </summary>
		public string TextBoxByNameTypeUsingKeyboard(string identifier, string value, double WaitTime, params string[] args)
		{
			try
			{
				if (!args.Contains("Password"))
				{
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + value, LogFileName);
				}
				else
				{
					// Masks the logged value with one asterisk per character, so "abc" is logged
					// as "***" and the log shows only the length. A null value throws here, and
					// the catch below turns that into "Failed".
					string valueToDisplay = "";
					for (int count = 0; count < value.Length; count++)
						valueToDisplay += "*";
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + valueToDisplay, LogFileName);
				}

				// UseRegEx switches to an XPath contains() substring test rather than a regular
				// expression, so "zip" matches a name of "billing_zip"; without it the name must
				// match exactly. The identifier sits inside double quotes, so an identifier
				// containing a double quote produces an invalid XPath and ends in "Failed".
				string locator = args.Contains("UseRegEx") ? "//input[contains(@name,\"" + identifier + "\")]" : "//input[@name=\"" + identifier + "\"]";

				// The extra predicate keeps only inputs whose type attribute is literally "text",
				// so an input with no type attribute is excluded even though a browser treats it
				// as a text box.
				if (args.Contains("CheckType"))
					locator += "[@type=\"text\"]";

				// FindElements returns an empty collection instead of throwing when nothing
				// matches, which is what lets the Count test below take the not-found path; no
				// wait is applied before the lookup.
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
					// When several inputs match, the first one in document order is used.
					var element = e[0];

					HighlightElement(element);

					// The script empties the field first because SendKeys types at the caret and
					// would otherwise append to any text already present.
					js.ExecuteScript("arguments[0].value = arguments[1]", element, "");
					// While in fast mode, the customer blackbox uses a state textbox which seems to
					// need a click before becoming available. (It was throwing an element not visible error before)
					if (!args.Contains("NoClick"))
						ClickElement(element);
					// With UseJavaScript the value is assigned directly through script, so no key
					// events fire for the characters; the Tab and blur below still run in both
					// modes.
					if (!args.Contains("UseJavaScript"))
					{
						element.SendKeys(value);
					}
					else
					{
						js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
					}
				

					// Tab moves focus out of the field, and the focus-then-blur script makes sure
					// the page's blur and change handlers see the new value even if Tab did not
					// leave the element.
					element.SendKeys(Keys.Tab);
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
				}
				else
				{
					Logging.writeLog("Textfield with a NAME of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				// The first three phrases are compared in lower case, while the last two are
				// case-sensitive, so they match only the exact casing shown.
				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Unlike the method above, this one always matches the name with contains() and ignores
		/// UseRegEx and CheckType. The index is zero-based into the matches, and the Count check
		/// only guards against zero matches: with two matches and index 2 the lookup throws and the
		/// method returns "Failed".
		/// </summary>
		public string TextBoxByNameAndIndexTypeUsingKeyboard(string identifier, int index, string value, double WaitTime, params string[] args)
		{
			try
			{
				if (!args.Contains("Password"))
				{
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + value, LogFileName);
				}
				else
				{
					string valueToDisplay = "";
					for (int count = 0; count < value.Length; count++)
						valueToDisplay += "*";
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a NAME of " + identifier + " to " + valueToDisplay, LogFileName);
				}

				string locator = "//input[contains(@name,\"" + identifier + "\")]";

				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
					var element = e[index];

					HighlightElement(element);

					js.ExecuteScript("arguments[0].value = arguments[1]", element, "");
					// While in fast mode, the customer blackbox uses a state textbox which seems to
					// need a click before becoming available. (It was throwing an element not visible error before)
					if (!args.Contains("NoClick"))
						ClickElement(element);
					if (!args.Contains("UseJavaScript"))
					{
						element.SendKeys(value);
					}
					else
					{
						js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
					}


					element.SendKeys(Keys.Tab);
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
				}
				else
				{
					Logging.writeLog("Textfield with a NAME of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Same flow as the name version but keyed on the class attribute, without the CheckType
		/// option. An exact match compares the whole attribute string, so "form-control" does not
		/// match class="form-control input-lg" unless UseRegEx is given, and with it "form-control"
		/// also matches "form-control-sm".
		/// </summary>
		public string TextBoxByClassTypeUsingKeyboard(string identifier, string value, double WaitTime, params string[] args)
		{
			try
			{
				if (!args.Contains("Password"))
				{
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a CLASS of " + identifier + " to " + value, LogFileName);
				}
				else
				{
					string valueToDisplay = "";
					for (int count = 0; count < value.Length; count++)
						valueToDisplay += "*";
					Logging.writeLog("Attempting to set the VALUE of a TEXTBOX with a CLASS of " + identifier + " to " + valueToDisplay, LogFileName);
				}

				string locator = args.Contains("UseRegEx")? "//input[contains(@class,\"" + identifier + "\")]" : "//input[@class=\"" + identifier + "\"]";

				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
					var element = e[0];

					HighlightElement(element);

					js.ExecuteScript("arguments[0].value = arguments[1]", element, "");
					// While in fast mode, the customer blackbox uses a state textbox which seems to
					// need a click before becoming available. (It was throwing an element not visible error before)
					if (!args.Contains("NoClick"))
						ClickElement(element);
					if (!args.Contains("UseJavaScript"))
					{
						element.SendKeys(value);
					}
					else
					{
						js.ExecuteScript("arguments[0].value = arguments[1]", element, value);
					}


					element.SendKeys(Keys.Tab);
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", element);
				}
				else
				{
					Logging.writeLog("Textfield with a CLASS of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Selects an option by its visible text in the first select whose id contains identifier,
		/// or equals it when NoRegEx is given. SkipWait, UseJavaScript and DispatchChange adjust
		/// the steps, and a "Cannot locate element with text" error gets one more attempt in the
		/// catch.
		/// </summary>
		public string SelectListByIdSetBySelection(string identifier, string value, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
				string locator = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
					var element = e[0];
					// The SkipWait flag is passed to ShouldWeSkipWaitForElementToBeClickAble, and
					// only a false result leads to waiting for the element to be clickable before
					// using it.
					if(!ShouldWeSkipWaitForElementToBeClickAble(args.Contains("SkipWait")))
						WaitForElementToBeClickable(element);

					HighlightElement(element);
					SelectElement oSelect = new SelectElement(element);
					if (!args.Contains("UseJavaScript"))
						// This will throw a no such element exception in the case where an option exists that contains the string being searched for
						oSelect.SelectByText(value);
					else
						js.ExecuteScript("arguments[0].value = arguments[1]", oSelect, value);
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", oSelect);

					

					// ElementByIdDispatchChange is given the identifier rather than the element,
					// so it works from the id string and not from the element found here.
					if (args.Contains("DispatchChange"))
						ElementByIdDispatchChange(identifier);
				}
				else
				{
					Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				//These additional attempts solve an issue where the expected value ends up in a select list option but the option group doesn't have any text causing "cannot find element with text" exceptions
				if (ex.Message.Contains("Cannot locate element with text"))
				{
					try
					{
						// The retry finds the list again and compares each option's text in lower
						// case with surrounding spaces trimmed, so a value of "Texas" matches an
						// option reading " TEXAS ". It then selects using the option's own text
						// and returns "" on a match.
						CF.WaitUsingTicks(1);
						Logging.writeLog("Second Attempt to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
						string locator2 = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
						ReadOnlyCollection<IWebElement> e2 = _driver.FindElements(By.XPath(locator2));
						// If the list is gone by now, e2[0] throws; the empty catch below swallows
						// that, and control falls through to the classification at the end of the
						// outer catch.
						SelectElement oSelect = new SelectElement(e2[0]);
						var options = oSelect.Options;
						if (options.Count > 0)
						{
							for (int i = 0; i < options.Count; i++)
							{
								if (options[i] != null)
								{
									var text = options[i].Text;
									if (text.ToString().ToLower().Trim() == value.ToLower().Trim())
									{
										// If selecting by the option's exact text still throws,
										// the empty catch below hides it and the method returns
										// "Failed" or "NoPage" based on the first exception.
										oSelect.SelectByText(text);
										return "";
									}
								}
							}
						}
					}
					catch
					{

					}
				}


				// This classification runs when the retry did not select an option, so the method
				// then returns "Failed" or "NoPage".
				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Picks the first option, in list order, whose text contains value regardless of case, and
		/// returns "Success". With no such option the method throws "Partial Match Not Found" so
		/// that the outer catch returns "Failed". An empty value matches the first option because
		/// every string contains "".
		/// </summary>
		public string SelectListByIdSetBySelectionPartialMatch(string identifier, string value, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
				string locator = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
                    HighlightElement(e[0]);
					SelectElement oSelect = new SelectElement(e[0]);
					var selectOptions = new List<string>();
					// Starts at -1 so that after the increment it equals the zero-based position
					// of the current option, which the fallback below uses to select by index.
					var count = -1;
					foreach (IWebElement x in oSelect.Options)
                    {
						count++;
						try
                        {
							if (x.Text.ToUpper().Contains(value.ToUpper()))
							{
								selectOptions.Add(x.Text);
								oSelect.SelectByText(x.Text);
								// NoBlur skips the focus and blur script, so blur or change
								// handlers on the list are not triggered by this method.
								if(!args.Contains("NoBlur"))
									js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", oSelect);
								return "Success";
							}
						}
						catch(Exception ex)
                        {
							// When selecting by the option's text fails with this message, the
							// same option is selected by its position instead. Any other error for
							// one option is ignored and the loop moves on to the next option.
							if (ex.Message.Contains("Cannot locate element with text"))
							{
								Logging.writeLog(ex.Message, LogFileName);
								Logging.writeLog(string.Format("Selecting option with index of: {0}", count), LogFileName);
								oSelect.SelectByIndex(count);
								return "Success";
							}
                        }
					}
					throw new Exception("Partial Match Not Found");
				}
				else
				{
					Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
		}

		/// <summary>
		/// Same partial text match as the ID version but found by name. Any exception while testing
		/// or selecting an option is swallowed and the next option is tried; there is no fallback
		/// to selecting by index, and the blur script always runs.
		/// </summary>
		public string SelectListByNameSetBySelectionPartialMatch(string identifier, string value, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
				string locator = args.Contains("NoRegEx") ? "//select[@name=\"" + identifier + "\"]" : "//select[contains(@name,\"" + identifier + "\")]";
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
					HighlightElement(e[0]);
					SelectElement oSelect = new SelectElement(e[0]);
					var selectOptions = new List<string>();
					foreach (IWebElement x in oSelect.Options)
					{
						try
						{
							if (x.Text.ToUpper().Contains(value.ToUpper()))
							{
								selectOptions.Add(x.Text);
								oSelect.SelectByText(x.Text);
								js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", oSelect);
								return "Success";
							}
						}
						catch
						{

						}
					}
					throw new Exception("Partial Match Not Found");
				}
				else
				{
					Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
		}

		/// <summary>
		/// Selects by exact visible text in the select at zero-based IndexNumber among the id
		/// matches, with no retry. An index past the last match throws and the method returns
		/// "Failed".
		/// </summary>
		public string SelectListByIdAndByIndexSetBySelection(string identifier, string value, int IndexNumber, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
				string locator = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
					HighlightElement(e[IndexNumber]);
					SelectElement oSelect = new SelectElement(e[IndexNumber]);
					oSelect.SelectByText(value);
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", oSelect);
				}
				else
				{
					Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Exact-text selection on the first select found by name; a "Cannot locate element with
		/// text" error triggers the same trimmed, case-insensitive retry as the ID version.
		/// </summary>
		public string SelectListByNameSetBySelection(string identifier, string value, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with a NAME of " + identifier + " to " + value, LogFileName);
				string locator = args.Contains("NoRegEx") ? "//select[@name=\"" + identifier + "\"]" : "//select[contains(@name,\"" + identifier + "\")]";
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
					HighlightElement(e[0]);
					SelectElement oSelect = new SelectElement(e[0]);
					oSelect.SelectByText(value);
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", oSelect);
				}
				else
				{
					Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				//These additional attempts solve an issue where the expected value ends up in a select list option but the option group doesn't have any text causing "cannot find element with text" exceptions
				if (ex.Message.Contains("Cannot locate element with text"))
				{
					try
					{
						CF.WaitUsingTicks(1);
						Logging.writeLog("Second Attempt to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
						string locator2 = args.Contains("NoRegEx") ? "//select[@name=\"" + identifier + "\"]" : "//select[contains(@name,\"" + identifier + "\")]";
						ReadOnlyCollection<IWebElement> e2 = _driver.FindElements(By.XPath(locator2));
						SelectElement oSelect = new SelectElement(e2[0]);
						var options = oSelect.Options;
						if (options.Count > 0)
						{
							for (int i = 0; i < options.Count; i++)
							{
								if (options[i] != null)
								{
									var text = options[i].Text;
									if (text.ToString().ToLower().Trim() == value.ToLower().Trim())
									{
										oSelect.SelectByText(text);
										return "";
									}
								}
							}
						}
					}
					catch
					{

					}
				}

				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Its steps match SelectListByNameSetBySelection one for one: name lookup, exact text
		/// selection, blur, and the same trimmed, case-insensitive retry.
		/// </summary>
		public string SelectListByNameSetBySelectionTowerHill2(string identifier, string value, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with a NAME of " + identifier + " to " + value, LogFileName);
				string locator = args.Contains("NoRegEx") ? "//select[@name=\"" + identifier + "\"]" : "//select[contains(@name,\"" + identifier + "\")]";
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
					HighlightElement(e[0]);
					SelectElement oSelect = new SelectElement(e[0]);
					oSelect.SelectByText(value);
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", oSelect);
				}
				else
				{
					Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				//These additional attempts solve an issue where the expected value ends up in a select list option but the option group doesn't have any text causing "cannot find element with text" exceptions
				if (ex.Message.Contains("Cannot locate element with text"))
				{
					try
					{
						CF.WaitUsingTicks(1);
						Logging.writeLog("Second Attempt to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
						string locator2 = args.Contains("NoRegEx") ? "//select[@name=\"" + identifier + "\"]" : "//select[contains(@name,\"" + identifier + "\")]";
						ReadOnlyCollection<IWebElement> e2 = _driver.FindElements(By.XPath(locator2));
						SelectElement oSelect = new SelectElement(e2[0]);
						var options = oSelect.Options;
						if (options.Count > 0)
						{
							for (int i = 0; i < options.Count; i++)
							{
								if (options[i] != null)
								{
									var text = options[i].Text;
									if (text.ToString().ToLower().Trim() == value.ToLower().Trim())
									{
										oSelect.SelectByText(text);
										return "";
									}
								}
							}
						}
					}
					catch
					{

					}
				}

				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Name-based counterpart of the ID-and-index setter: exact text in the select at
		/// zero-based IndexNumber, no retry, and "Failed" when the index is out of range.
		/// </summary>
		public string SelectListByNameAndByIndexSetBySelection(string identifier, string value, int IndexNumber, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with a NAME of " + identifier + " to " + value, LogFileName);
				string locator = args.Contains("NoRegEx") ? "//select[@name=\"" + identifier + "\"]" : "//select[contains(@name,\"" + identifier + "\")]";
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
					HighlightElement(e[IndexNumber]);
					SelectElement oSelect = new SelectElement(e[IndexNumber]);
					oSelect.SelectByText(value);
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", oSelect);
				}
				else
				{
					Logging.writeLog("SelectList with a NAME of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Matches the option's value attribute instead of its visible text, so a value of "TX"
		/// selects an option such as value="TX" shown as "Texas". There is no retry, so any
		/// mismatch returns "Failed".
		/// </summary>
		public string SelectListByIdSetByValue(string identifier, string value, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an ID of " + identifier + " to " + value, LogFileName);
				string locator = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
					var element = e[0];
					HighlightElement(element);
					SelectElement oSelect = new SelectElement(element);
					oSelect.SelectByValue(value);
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", oSelect);
				}
				else
				{
					Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Name-based counterpart of SelectListByIdSetByValue, with the same value-attribute
		/// matching and the same lack of retry.
		/// </summary>
		public string SelectListByNameSetByValue(string identifier, string value, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to set the SELECTION of a SELECTLIST with an NAME of " + identifier + " to " + value, LogFileName);
				string locator = args.Contains("NoRegEx") ? "//select[@name=\"" + identifier + "\"]" : "//select[contains(@name,\"" + identifier + "\")]";
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				if (e.Count > 0)
				{
					var element = e[0];
					HighlightElement(element);
					SelectElement oSelect = new SelectElement(element);
					oSelect.SelectByValue(value);
					js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", oSelect);
				}
				else
				{
					Logging.writeLog("SelectList with an NAME of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
				if (ex.Message.ToLower().Contains("chrome not reachable") || ex.Message.ToLower().Contains("invalid session id") || ex.Message.ToLower().Contains("no such window: target window already closed") || ex.Message.Contains("The HTTP request to the remote WebDriver server for URL") || ex.Message.Contains("Unable to connect to the remote server"))
					return "NoPage";
				else
					return "Failed";
			}
			return "";
		}

		/// <summary>
		/// Returns the visible text of the selected option in the first select whose id matches.
		/// Errors are only logged and yield "", so a missing list, a failure and a selected option
		/// with empty text all look the same to the caller, and "NoPage" is never returned.
		/// </summary>
		public string SelectListByIdGetSelection(string identifier, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to GET the SELECTION of a SELECTLIST with an ID of " + identifier, LogFileName);
				string locator = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				List<SelectElement> selectElements = new List<SelectElement>();
				// Every match is wrapped in a SelectElement even though only the first one is read
				// below.
				foreach (var element in e)
				{
					selectElements.Add(new SelectElement(element));
				}
				if (selectElements.Count > 0)
				{
					var element = selectElements[0];
					var text = element.SelectedOption.Text;
					Logging.writeLog("Selection Returned = " + text, LogFileName);
					return text;
				}
				else
				{
					Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
			}
			return "";
		}

		/// <summary>
		/// Same as the method above but reads the match at the zero-based index. An index past the
		/// last match throws inside the try and therefore yields "" rather than "Failed".
		/// </summary>
		public string SelectListByIdAndIndexGetSelection(string identifier, int index, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to GET the SELECTION of a SELECTLIST with an ID of " + identifier, LogFileName);
				string locator = args.Contains("NoRegEx") ? "//select[@id=\"" + identifier + "\"]" : "//select[contains(@id,\"" + identifier + "\")]";
				ReadOnlyCollection<IWebElement> e = _driver.FindElements(By.XPath(locator));
				List<SelectElement> selectElements = new List<SelectElement>();
				foreach (var element in e)
				{
					selectElements.Add(new SelectElement(element));
				}
				if (selectElements.Count > 0)
				{
					var element = selectElements[index];
					var text = element.SelectedOption.Text;
					Logging.writeLog("Selection Returned = " + text, LogFileName);
					return text;
				}
				else
				{
					Logging.writeLog("SelectList with an ID of " + identifier + " not found", LogFileName);
					return "";
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("ERROR " + ex.Message, LogFileName);
			}
			return "";
		}
	}
}
