/*
 * Wraps a Selenium Chrome session (`_driver`, plus the script executor `js`) with page, window,
 * cookie, script and element-navigation helpers. Most methods put a single driver call in a
 * try/catch and return a neutral value instead of throwing, so callers must check the result: ""
 * for text, false for existence checks, null for elements, or an empty list. `Eval` passes its
 * failures to `CheckExceptionForNoPage`, which sorts them into "", "NoPage" or "Failed".
 * `ContainingTableRow` and `ContainingTable` climb the DOM through repeated `Parent` calls. Log
 * lines go to `LogFileName` through `Logging.writeLog`.
 */
using AngleSharp.Text;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using WebDriver = OpenQA.Selenium.WebDriver;
using System.Diagnostics;
using Timeout = System.Threading.Timeout;

namespace CyviRix.Automation
{
	public partial class AutomateChrome : IAutomateBrowser, IAutomateSelenium
    {
		public void BringToFront() { _driver.SwitchTo().Window(_driver.CurrentWindowHandle); }

		public void Close()
		{
			try
			{
				_driver.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Makes the same call as `Close`: it closes the driver's current window and discards any
		/// error, such as one from a window that is already gone.
		/// </summary>
		public void ForceClose()
		{
			try
			{
				_driver.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reloads through the driver's navigation command; the log line is written before the
		/// reload, and any error after it is discarded.
		/// </summary>
		public void Refresh()
		{
			try
			{
				Logging.writeLog("REFRESHING", LogFileName);
				_driver.Navigate().Refresh();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Reloads through page script, passing true to `location.reload`, rather than through the
		/// driver; script errors are discarded just as driver errors are.
		/// </summary>
		public void HardRefresh()
		{
			try
			{
				Logging.writeLog("HARD REFRESHING", LogFileName);
				js.ExecuteScript("location.reload(true);");
			}
			catch
			{
			}
		}

		/// <summary>
		/// When reading the URL throws, for example after the session has ended, this returns ""
		/// rather than propagating the error.
		/// </summary>
		public string GETURL()
		{
			try
			{
				return _driver.Url;
			}
			catch
			{
				return "";
			}
		}

        /// <summary>
        /// Copies name, value, domain, path and expiry from each driver cookie into a
        /// `BrowserCookie`; any other cookie fields are dropped. On failure it logs and returns an
        /// empty list, never null.
        /// </summary>
        public List<BrowserCookie> GetBrowserCookies()
        {
            try
            {
                var cookies = _driver.Manage().Cookies.AllCookies;
                var cookieList = cookies
                    .Select(cookie => new BrowserCookie
                    {
                        Name = cookie.Name,
                        Value = cookie.Value,
                        Domain = cookie.Domain,
                        Path = cookie.Path,
                        Expiry = cookie.Expiry
                    })
                    .ToList();

                return cookieList;
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error in CaptureCookie.GetCookies: " + ex.Message, LogFileName);
            }
            var emptyCookieList = new List<BrowserCookie>();
            return emptyCookieList;
        }

        /// <summary>
        /// Adds each cookie to the current session, then reloads so the page is requested again
        /// with them. Returns false for an empty list, without reloading, or when any add throws;
        /// cookies added before the failure stay in the session.
        /// </summary>
        public bool LoadBrowserCookies(List<BrowserCookie> cookies)
        {
            try
            {
                if (cookies.Count == 0)
                    return false;

                foreach (var cookie in cookies)
                {
                    var seleniumCookie = new Cookie(
                        cookie.Name,
                        cookie.Value,
                        cookie.Domain,
                        cookie.Path,
                        cookie.Expiry
                    );
                    _driver.Manage().Cookies.AddCookie(seleniumCookie);
                }

                    

                // Refresh swallows its own errors, so a failed reload still returns true.
                Refresh();                
                return true;
            }

            catch (Exception ex)
            {
                Logging.writeLog($"Error loading cookies from json: {ex.Message}", LogFileName);
            }
            return false;
        }

		public void Back()
		{
			try
			{
				_driver.Navigate().Back();
			}
			catch
			{
			}
		}

		public string Html()
		{
			try
			{
				return _driver.PageSource;
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Reads the rendered text of the `body` element, not the page markup; `Html` returns the
		/// markup.
		/// </summary>
		public string GetText()
		{
			try
			{
				return _driver.FindElement(By.TagName("body")).Text;
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Sets the attribute through page script, so it works for any attribute name, and discards
		/// errors.
		/// </summary>
		public void SetAttribute(IWebElement e, string attribute, string value)
		{
			try
			{
				js.ExecuteScript("arguments[0].setAttribute(arguments[1], arguments[2]);", e, attribute, value);
			}
			catch
			{
			}
		}

		public string GetPageTitle(params string[] args)
		{
			try
			{
				return _driver.Title;
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Does the same as `GetText`; `args` is not read.
		/// </summary>
		public string GetDocumentText(params string[] args)
		{
			try
			{
				var body = _driver.FindElement(By.TagName("body"));
				return body.Text;
			}
			catch
			{
				return "";
			}
        }

		/// <summary>
		/// Runs a script and returns its result as a string, or "" when the result is null. For
		/// example, "document.title" becomes "return document.title" before it runs, while a script
		/// that already contains "return" or starts with "var" runs unchanged.
		/// </summary>
		public string Eval(string javascript)
		{
			try
			{
				if (!javascript.Contains("return") && javascript.Substring(0, 3) != "var")
					javascript = "return " + javascript;

				// Strips every "javascript:" prefix, so values copied from a bookmarklet-style
				// href still run as plain script.
				if (javascript.Contains("javascript:"))
					javascript = javascript.Replace("javascript:", "");
				object _javascript = js.ExecuteScript(javascript);

				if (_javascript != null)
						return _javascript.ToString();
			}
			catch (Exception ex)
			{
				try
				{
					// On this error the script is retried with each "return " removed, so it runs
					// for its side effects. The retry usually yields null, which falls through to
					// "".
					if (ex.Message.Contains("Object reference chain is too long"))
					{
						if (javascript.Contains("return"))
							javascript = javascript.Replace("return ", "");

						object _javascript = js.ExecuteScript(javascript);

						if (_javascript != null)
							return _javascript.ToString();
					}
					else
					{
						Logging.writeLog("Error running Eval function '" + javascript + "' - " + ex.Message, LogFileName);
						// Other errors are logged and mapped to "", "NoPage" or "Failed" so
						// callers can tell a lost browser from an ordinary script failure.
						return CheckExceptionForNoPage(ex);
					}
				}
				catch (Exception ex2)
				{
					Logging.writeLog("Error running Eval function '" + javascript + "' - " + ex2.Message,
						LogFileName);
					return CheckExceptionForNoPage(ex);
				}
			}

			return "";
		}

		/// <summary>
		/// Without "NoRegEx" in `args`, the match is a substring `contains()` on the id, not a
		/// regular expression. "NoRegEx" asks for an exact id. Any lookup error yields false.
		/// </summary>
		public bool ParaByIdExists(string identifier, params string[] args)
		{
			try
			{
				string path = "";
				if (args.Contains("NoRegEx"))
					path = "//p[@id=\"" + identifier + "\"]";
				else
					path = "//p[contains(@id,\"" + identifier + "\")]";
				var list = _driver.FindElements(By.XPath(path));
				if (list.Count > 0)
				{
					return true;
				}
				return false;
			}
			catch (Exception e)
			{
			}
			return false;
		}

		/// <summary>
		/// `text()` looks at the paragraph's own text nodes, so text inside child elements such as
		/// a span is not matched.
		/// </summary>
		public bool ParaByTextExists(string identifier, params string[] args)
		{
			try
			{
				string path = "";
				if (args.Contains("NoRegEx"))
					path = "//p[text()=\"" + identifier + "\"]";
				else
					path = "//p[contains(text(),\"" + identifier + "\")]";
				var list = _driver.FindElements(By.XPath(path));
				if (list.Count > 0)
				{
					return true;
				}
				return false;
			}
			catch (Exception e)
			{
			}
			return false;
		}

		/// <summary>
		/// Returns true when `skipWait` is set or when `LogFileName` contains any of ten fixed
		/// substrings. The check is case-sensitive and matches anywhere in the name, so one
		/// carrier-specific fragment is enough.
		/// </summary>
		public bool ShouldWeSkipWaitForElementToBeClickAble(bool skipWait)
		{
			if (skipWait)
				return true;
			else if (LogFileName.Contains("Policy_Center"))
				return true;
			else if (LogFileName.Contains("Security_First"))
				return true;
			else if (LogFileName.Contains("Tower"))
				return true;
			else if (LogFileName.Contains("True"))
				return true;
			else if (LogFileName.Contains("Cabrillo"))
				return true;
			else if (LogFileName.Contains("American_Modern"))
				return true;
			else if (LogFileName.Contains("National_General"))
				return true;
			else if (LogFileName.Contains("Edison"))
				return true;
			else if (LogFileName.Contains("Peninsula"))
				return true;
			else if (LogFileName.Contains("Applied_Epic"))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Builds an XPath sibling step from the arguments. For example, tag "td" with index 2
		/// gives "following-sibling::td[2]", the second `td` after `e`; an empty tag gives
		/// "following-sibling::*[1]", the next element of any tag. Returns null when none exists.
		/// </summary>
		public IWebElement NextSibling(IWebElement e, int index = 1, string tag = "")
		{
			try
			{
				var intag = !string.IsNullOrWhiteSpace(tag) ? "::" + tag : "::*";
				var element = e.FindElement(By.XPath(string.Format("following-sibling{0}[{1}]", intag, index)));
				return element;
			}
			catch (Exception ex)
			{
			}
			return null;
		}

		/// <summary>
		/// Counts backwards from `e`: index 1 is the element just before it, and `tag` filters the
		/// same way as in `NextSibling`.
		/// </summary>
		public IWebElement PreviousSibling(IWebElement e, int index = 1, string tag = "")
		{
			try
			{
				var intag = !string.IsNullOrWhiteSpace(tag) ? "::" + tag : "::*";
				var element = e.FindElement(By.XPath(string.Format("preceding-sibling{0}[{1}]", intag, index)));
				return element;
			}
			catch (Exception ex)
			{
			}
			return null;
		}

		/// <summary>
		/// Index 1 returns the direct parent, and each further step climbs one more level, so index
		/// 3 returns the great-grandparent. Returns null if any step fails; `tag` is not used.
		/// </summary>
		public IWebElement Parent(IWebElement e, int index = 1, string tag = "*")
		{
			try
			{
				var start = e.FindElement(By.XPath("./.."));
				for (var x = 0; x < index - 1; x++)
				{
					start = start.FindElement(By.XPath("./.."));
				}

				return start;
			}
			catch (Exception ex)
			{
			}
			return null;
		}

		/// <summary>
		/// Climbs one parent at a time until it reaches a `tr`. When no `tr` is above `e`, `Parent`
		/// eventually returns null and reading `TagName` throws. The catch then returns that null.
		/// </summary>
		public IWebElement ContainingTableRow(IWebElement e)
		{
			IWebElement element = null;
			try
			{
				element = Parent(e);
				while (element.TagName != "tr")
					element = Parent(element);

				return element;
			}
			catch
			{
			}
			return element;
		}

		/// <summary>
		/// Same climb as `ContainingTableRow`, stopping at `table`; returns null when no table
		/// encloses `e`.
		/// </summary>
		public IWebElement ContainingTable(IWebElement e)
		{
			IWebElement element = null;
			try
			{
				element = Parent(e);
				while (element.TagName != "table")
					element = Parent(element);
				return element;
			}
			catch
			{
			}
			return element;
		}

		public void InjectJQuery()
		{
			try
			{
				// Defines a helper that appends a `script` tag to `head`, then uses it to request
				// jQuery and jQuery UI. Removing the line breaks leaves one line of script that
				// still parses, because each statement ends with a semicolon or a closing brace.
				var javascript = @"
                 function loadScript(scriptUrl)
                 {
                     var head =  document.getElementsByTagName('head')[0];
                     var script = document.createElement('script');
                     script.type = 'text/javascript';
                     script.src = scriptUrl;
                     head.appendChild(script);
                 }
                 loadScript('https://ajax.googleapis.com/ajax/libs/jquery/1.7.1/jquery.js');
                 loadScript('https://ajax.googleapis.com/ajax/libs/jqueryui/1.8.16/jquery-ui.js');
                 ".Replace("\r\n", "");

				// RunScript catches its own errors, so this inner catch rarely fires. Script tags load
				// asynchronously, so jQuery is not ready when this returns.
				try
				{
					RunScript(javascript);
				}
				catch
				{

				}
			}
			catch (Exception ex)
			{
				var x = ex.Message;
			}
		}

		/// <summary>
		/// Uses an exact id match only; `args` is not read.
		/// </summary>
		public bool FormByIdExists(string identifier, params string[] args)
		{
			try
			{
				var path = "//form[@id=\"" + identifier + "\"]";
				var list = _driver.FindElements(By.XPath(path));
				if (list.Count > 0)
				{
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				// Frame 0 is the frame where the exception was thrown. Its line number is 0 when
				// no debug symbols are present.
				var st = new StackTrace(ex, true);
				var frame = st.GetFrame(0);
				var line = frame.GetFileLineNumber();
				Logging.writeLog($"AutomateChrome FormByIdExists error at line number {line}. {ex.Message}", LogFileName);
			}
			return false;
		}

		/// <summary>
		/// Runs the script for its side effects only. Its return value and any error are discarded,
		/// and "" is always returned.
		/// </summary>
		public string RunScript(string script, params string[] args)
		{
			try
			{
				js.ExecuteScript(script);
			}
			catch
			{
			}
			return "";
		}

        /// <summary>
        /// Extracts the quoted `ng-model` value from an element's outer HTML. For `&lt;input
        /// ng-model="user.name" class="x"&gt;`, cutting everything before "ng-model" leaves
        /// `ng-model="user.name" class="x"&gt;`. The first space is at index 20, so the text from
        /// there up to the final character is removed, leaving `ng-model="user.name"&gt;`.
        /// </summary>
        public string ParseHTMLforNGModel(string OuterHtml)
		{
			try
			{
				var position = OuterHtml.IndexOf("ng-model");
				// When "ng-model" is absent, `IndexOf` gives -1, `Remove` throws, and the method
				// returns "".
				var value = OuterHtml.Remove(0, position);
				position = value.IndexOf(" ");
				if (position != -1)
					value = value.Remove(position, value.Length - 1 - position);
				// Quotes become `*`, so the example becomes `ng-model=*user.name*>` and piece 1 of
				// the split is `user.name`.
				value = value.Replace("\"", "*");
				value = value.Split('*')[1];
				return value;
			}
			catch
			{

			}
			return "";
		}

		public void HighlightElement(IWebElement el)
		{
			try
			{
				// Replaces the whole `style` attribute, so any inline styles the element already
				// had are lost.
				js.ExecuteScript("arguments[0].setAttribute('style', 'background: yellow; border: 1px solid yellow;');", el);
            }
			catch
			{
			}
		}

		/// <summary>
		/// Blocks for up to `timeout` seconds until `document.readyState` is "complete". Every
		/// failure is logged, never thrown, so callers cannot tell a timeout from success by the
		/// return.
		/// </summary>
		public void WaitForComplete(int timeout = 10)
		{
			Logging.writeLog("WAITING for CHROME to return READY STATE as COMPLETE", LogFileName);
			try
			{
				if (_driver == null)
				{
					Logging.writeLog("Chrome Driver was not found.", LogFileName);
					return;
				}

				try
				{
					// Reading the title is only a probe: if the session is dead it throws here,
					// and the method returns before starting the wait.
					var newTitle = _driver.Title;
				}
				catch
				{
					Logging.writeLog("Chrome Driver is not valid.", LogFileName);
					return;
				}
				var wait = new WebDriverWait(_driver, TimeSpan.FromSeconds(timeout));
				wait.Until(d => ((IJavaScriptExecutor)d)
					.ExecuteScript("return document.readyState")
					.Equals("complete"));
			}
			catch (Exception e)
			{
				// Failures are sorted only by message text. A message containing none of the three
				// phrases is logged as it stands.
				if (e.Message.Contains("timeout"))
					Logging.writeLog($"Chrome Timed out after " + timeout + " seconds - " + e.Message, LogFileName);
				else if (e.Message.Contains("invalid session"))
					Logging.writeLog("Chrome invalid session: " + e.Message, LogFileName);
				else if (e.Message.Contains("not reachable"))
					Logging.writeLog("Chrome not reachable: " + e.Message, LogFileName);
				else
					Logging.writeLog(e.Message, LogFileName);
			}
		}

		/// <summary>
		/// Gives a loading indicator one second to appear. Only if it shows up does the method wait
		/// up to ten more seconds for it to disappear. A second timeout is logged by the outer
		/// catch, not thrown.
		/// </summary>
		public void LoadingWait(string tag, string attribute, string value, bool useRegEx)
		{
			try
			{
				IWebElement loadingEl = null;
				var wait = new WebDriverWait(_driver, TimeSpan.FromSeconds(1));
				var path = XPathBuilder.Create(value, LogFileName, tag, attribute, 0, useRegEx, false);
				try
				{
					// The element not appearing within the second is normal here, so that timeout
					// is ignored and `loadingEl` stays null.
					loadingEl = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath(path)));
				}
				catch
				{
				}

				if (loadingEl != null)
				{
					Logging.writeLog("Waiting for loading icon...", LogFileName);
					wait = new WebDriverWait(_driver, TimeSpan.FromSeconds(10));
					wait.Until(ExpectedConditions.InvisibilityOfElementLocated(By.XPath(path)));
                }
			}
			catch (Exception e)
			{
				Logging.writeLog(e.Message, LogFileName);
			}
		}

        /// <summary>
        /// Classifies a failure. It returns "" for a blank message or a
        /// `WebDriverTimeoutException`. It returns "NoPage" when the lower-cased message names a
        /// lost browser, session, window or driver connection. Anything else is logged and returns
        /// "Failed".
        /// </summary>
        public string CheckExceptionForNoPage(Exception ex)
        {
            if (string.IsNullOrWhiteSpace(ex?.Message) || ex is WebDriverTimeoutException)
            {
                return "";
            }
			var msg = ex?.Message?.ToLower();
			if (msg.Contains("chrome not reachable") || msg.Contains("invalid session id") || 
				msg.Contains("no such window: target window already closed") || 
				msg.Contains("an http request to the remote webdriver server for url") ||
                msg.Contains("the http request to the remote webdriver server for url") || 
				msg.Contains("unable to connect to the remote server") || 
                msg.Contains("interface is unknown") || 
				msg.Contains("rpc server is unavailable") ||
                msg.Contains("object invoked has disconnected"))
			{
				return "NoPage";
            }
			Logging.writeLog("Current exception not returning NoPage: " + msg, LogFileName);
			return "Failed";
        }

		private void UnhandledAlertException()
		{
			try
			{
			}
			catch (UnhandledAlertException ev)
			{
				Logging.writeLog("UnhandledAlertException: " + ev.Message, LogFileName);
			}
		}

		private void NoSuchFrameException()
		{
			try
			{
			}
			catch (NoSuchFrameException ev)
			{
				Logging.writeLog("NoSuchFrameException: " + ev.Message, LogFileName);
			}
		}

		private void NoSuchWindowException()
		{
			try
			{
			}
			catch (NoSuchWindowException ev)
			{
				Logging.writeLog("NoSuchWindowException: " + ev.Message, LogFileName);
			}
		}

		private void TimeoutException()
		{
			try
			{
			}
			catch (System.TimeoutException ev)
			{
				Logging.writeLog("TimeoutException: " + ev.Message, LogFileName);
			}
		}

		/// <summary>
		/// Returns the text of each `li` that is a direct child of the matching `ul`, in document
		/// order. Nested lists are skipped because the path uses "/li". Returns an empty list when
		/// no `ul` matches or on error.
		/// </summary>
		public List<string> UnorderedListByGetListItemsText(string identifier, params string[] args)
		{
			try
			{
				var path = "";
				// "UseRegEx" makes both the existence check and the li lookup use a partial id
				// match; otherwise the id must match exactly.
				if (args.Contains("UseRegEx"))
					path = "//ul[contains(@id, '" + identifier + "')]";
				else
					path = "//ul[@id='" + identifier + "']";
				var list = _driver.FindElements(By.XPath(path));
				if (list.Count > 0)
				{
					// When several `ul` elements match a partial id, their items are combined into
					// a single list.
					var liststList = _driver.FindElements(By.XPath(path + "/li"));
					var ret = new List<string>();
					foreach (var el in liststList)
					{
						ret.Add(el.Text);
					}
					return ret;
				}
			}
			catch
			{

			}
			return new List<string>();
        }
	}
}
