/*
 * Wraps one Selenium Edge WebDriver session for browser automation: starting the browser,
 * navigating, reading page text and cookies, moving between windows and frames, waiting for page
 * loads and finding elements. CreateNewInstance must succeed first, since it sets _driver, js and
 * actions, which most other members use directly. The window-attach methods move the driver
 * between window handles and may set _driver to null when the session can no longer be reached,
 * which Exists then reports. Most read and navigation helpers catch their own exceptions and
 * return an empty string, false or nothing, logging to LogFileName. In the frame and element
 * helpers, an args entry of "UseRegEx" switches XPath matching from exact equality to a substring
 * contains() test.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;

using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using Keys = OpenQA.Selenium.Keys;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Support.Extensions;
using System.IO;
using OpenQA.Selenium.Support.Events;
using Process = System.Diagnostics.Process;
using Microsoft.Win32;
using System.Windows;
using System.Web;
using OpenQA.Selenium.DevTools;
using System.Net.Http;
using Newtonsoft.Json;
using OpenQA.Selenium.Edge;

namespace CyviRix.Automation
{
	public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
	{
		/// <summary>
		/// Full path of the log that every writeLog call in this class writes to; the constructor
		/// builds it from a sanitized name, while SetLogFileName replaces it verbatim.
		/// </summary>
		public string LogFileName { get; private set; }

		/// <summary>
		/// Null until CreateNewInstance succeeds; the attach methods reset it to null when the
		/// browser session is lost, and Exists only tests this field.
		/// </summary>
		public IWebDriver _driver;
		/// <summary>
		/// Script executor cast from the same driver in CreateNewInstance; HardRefresh and
		/// SetAttribute run their scripts through it.
		/// </summary>
		public IJavaScriptExecutor js;
		public Actions actions;
		string CarrierName;

		/// <summary>
		/// Reads the title from the live driver, so it throws when _driver is null or the session
		/// is gone; SafehWnd calls it inside a try.
		/// </summary>
		public string Title
		{
			get { return _driver.Title; }
		}

		/// <summary>
		/// Uses WebDriverManager to set up the Edge driver matching the installed browser version;
		/// virtual-bot runs pass their own binary and variable services. CreateNewInstance calls
		/// this when the first start fails on a version mismatch.
		/// </summary>
		public static void VerifyEdgeDriver()
		{
			if (QRGlobals.IsVirtualBot)
				new WebDriverManager.DriverManager(new QuoteRushBinaryService(), new WebDriverManager.Services.Impl.VariableService()).SetUpDriver(new WebDriverManager.DriverConfigs.Impl.EdgeConfig(), "MatchingBrowser");
			else
				new WebDriverManager.DriverManager().SetUpDriver(new WebDriverManager.DriverConfigs.Impl.EdgeConfig(), "MatchingBrowser");
		}

		/// <summary>
		/// Seconds applied to the driver's page-load timeout in CreateNewInstance: 60 on a virtual
		/// bot, otherwise 30; changing it afterwards does not affect a driver that is already
		/// running.
		/// </summary>
		public int PageLoadTimeout = QRGlobals.IsVirtualBot ? 60 : 30;
		/// <summary>
		/// Seconds of implicit wait set on the driver, so a FindElement miss polls this long before
		/// throwing and a FindElements miss waits this long before returning an empty list.
		/// </summary>
		internal double ImplictWaitTimeout = 10;
		internal double ElementReadyTimeout = 10;

		public AutomateEdge(string logFileName)
		{
			// Splits the name on invalid file-name characters and rejoins with underscores, so
			// "A/B:C" becomes "A_B_C.log" in the logging folder, and "a<>b" gives "a__b". The
			// browser itself is not started here.
			LogFileName = Path.Combine(QRGlobals.LoggingFolder, String.Join("_", logFileName.Split(Path.GetInvalidFileNameChars())) + ".log");
   }

		public void SetLogFileName(string logFileName)
		{
			// Unlike the constructor, the value is not combined with the logging folder, sanitized
			// or given an extension.
			LogFileName = logFileName;
		}
		
		public void SetCarrierName(string carrierName)
		{
			CarrierName = carrierName;
		}

		/// <summary>
		/// Finds the OS window handle of the browser by matching a process main-window title built
		/// from the page title plus the fixed suffix Edge adds; returns a zero handle when there is
		/// no driver, no exact title match or any error.
		/// </summary>
		public IntPtr SafehWnd()
		{
			if (_driver != null)
			{
				try
				{
					string title = Title + " - Profile 1 - Microsoft\u200B Edge";
					// Only each process's main window title is compared, so a page that is not the
					// active tab of the window will not match.
					Process p = Process.GetProcesses().FirstOrDefault(x => x.MainWindowTitle == title);
					if (p != null)
					{
						return p.MainWindowHandle;
					}
				}
				catch
				{ }
			}
			return new IntPtr(0);
		}

		public void GoTo(string url)
		{
			// Unlike GoToNoWait, navigation errors, including the page-load timeout set in
			// CreateNewInstance, reach the caller.
			_driver.Navigate().GoToUrl(url);
		}

		public void GoTo(Uri uri)
		{
			_driver.Navigate().GoToUrl(uri);
		}
		/// <summary>
		/// Same navigation as GoTo, but any failure such as the page-load timeout is logged and
		/// swallowed, so the caller carries on with whatever has loaded.
		/// </summary>
		public void GoToNoWait(string url)
		{
			try
			{
				_driver.Navigate().GoToUrl(url);
			}
			catch (Exception ex)
			{
				Logging.writeLog("Error loading website - " + ex.Message, LogFileName);
			}
		}
		/// <summary>
		/// The Uri overload discards the error without logging it.
		/// </summary>
		public void GoToNoWait(Uri uri)
		{
			try
			{
				_driver.Navigate().GoToUrl(uri);
			}
			catch { }
		}

		/// <summary>
		/// Ends any running Edge and driver processes, builds the service and options, starts the
		/// driver, sets the timeouts, clears cookies and wires js and actions. Returns true on
		/// success; when the error text reports a driver and browser version mismatch it fetches a
		/// matching driver and retries once, otherwise it returns false.
		/// </summary>
		public bool CreateNewInstance(bool NoAddons, bool startMaximized = true, bool incognito = false, bool headLess = false)
		{
			try
			{
				// The windowed setting in the defaults file overrides the caller's startMaximized
				// request.
				if (XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/OpenBrowserWindowed"))
					startMaximized = false;

				// Ends leftover Edge and driver processes first, so the new session does not start
				// while an earlier one is still using the same profile folder and port.
				BrowserKiller.TerminateDriverAndBrowser(BrowserType.Edge);

				Logging.writeLog("Creating Edgedriver Service", LogFileName);
				EdgeDriverService ds = EdgeDriverService.CreateDefaultService();
				ds.HideCommandPromptWindow = true;
				EdgeOptions options = new EdgeOptions();

				// Unless the legacy setting is on, the browser uses a fixed profile folder under
				// SeleniumTempFolder, stays running when the driver is disposed, and opens
				// debugging port 9222.
				if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory"))
				{
					options.AddArguments(new string[]
					{
					"--user-data-dir=" + QRGlobals.SeleniumTempFolder + "\\profile",
					}); //Adds the path to store your browser profile (recommended) & cookies (added by default)
					options.LeaveBrowserRunning = true;

					options.AddArgument("--remote-debugging-port=9222");
				}

				if (headLess)
				{
					options.AddArgument("headless");
				}

				Logging.writeLog("Initializing Edgedriver", LogFileName);
				// The third argument is the command timeout: each WebDriver command may wait up to
				// three minutes for the driver to answer before failing.
				_driver = new EdgeDriver(ds, options, TimeSpan.FromMinutes(3));

				_driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(ImplictWaitTimeout);
				_driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(PageLoadTimeout);

				_driver.Manage().Cookies.DeleteAllCookies();
				js = (IJavaScriptExecutor)_driver;
				actions = new Actions(_driver);

				if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory"))
				{
					// With the persistent profile, the driver is moved to a window titled "New
					// Tab" when the current window has a different title.
					AttachToPageByTitle("New Tab", 1); //start off: attached to a new tab
				}

				return true;
			}
			catch (Exception ex)
			{
				// Processes are ended again so the version-mismatch retry below starts from no
				// running browser.
				Logging.writeLog("Error creating instance of Edge: " + ex.Message, LogFileName);
				BrowserKiller.TerminateDriverAndBrowser(BrowserType.Edge);

				try
				{
					// The mismatch is recognised only by these message texts; any other start-up
					// error skips the retry and returns false.
					if (ex.Message.Contains("This version of MSEdgeDriver only supports MSEdge version") || ex.Message.Contains("Microsoft Edge version must be"))
					{
						Logging.writeLog("Attempting fix for error regarding Edge version.", LogFileName);
						// This downloads a driver that matches the installed Edge, and then the
						// whole set-up is rebuilt with the same options as the first attempt,
						// plus --start-maximized when requested.
						VerifyEdgeDriver();

						EdgeDriverService ds = EdgeDriverService.CreateDefaultService();
						ds.HideCommandPromptWindow = true;
						EdgeOptions options = new EdgeOptions();
						if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory"))
						{
							options.AddArguments(new string[]
							{
						"--user-data-dir=" + QRGlobals.SeleniumTempFolder + "\\profile",
							}); //Adds the path to store your browser profile (recommended) & cookies (added by default)
							options.LeaveBrowserRunning = true;
							options.AddArgument("--remote-debugging-port=9222");
						}

						if (startMaximized)
							options.AddArgument("--start-maximized");

						if (headLess)
						{
							options.AddArgument("headless");
						}

						Logging.writeLog("Initializing Edgedriver", LogFileName);
						_driver = new EdgeDriver(ds, options, TimeSpan.FromMinutes(3));

						_driver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(ImplictWaitTimeout);
						_driver.Manage().Timeouts().PageLoad = TimeSpan.FromSeconds(PageLoadTimeout);

						_driver.Manage().Cookies.DeleteAllCookies();
						js = (IJavaScriptExecutor)_driver;
						actions = new Actions(_driver);

						if (!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile, "Defaults/EnableLegacyScopedDirectory"))
						{
							AttachToPageByTitle("New Tab", 1); //start off: attached to a new tab
						}

						return true;
					}
				}
				catch (Exception exx)
				{
					Logging.writeLog("Error creating instance of Edge: " + exx.Message, LogFileName);
				}

				return false;
			}
		}

		/// <summary>
		/// Only tests for a driver object; it does not check that the browser still responds.
		/// </summary>
		public bool Exists
		{
			get
			{
				return _driver != null;
			}
		}

		/// <summary>
		/// Does nothing when the defaults file asks for a windowed browser.
		/// </summary>
		public void Maximize()
		{
			if(!XMLClass.GetBooleanNodeValue(QRGlobals.DefaultsFile,"Defaults/OpenBrowserWindowed"))
			_driver.Manage().Window.Maximize();
		}

		public void BringToFront()
		{
			_driver.SwitchTo().Window(_driver.CurrentWindowHandle);
		}

		/// <summary>
		/// A stored flag only; nothing here reads it or applies it to the browser.
		/// </summary>
		public bool Visible
		{
			get;
			set;
		}

		/// <summary>
		/// Tries to close the browser instance
		/// </summary>
		public void Close()
		{
			// Closes only the window the driver currently targets, not the whole session; any
			// error is ignored.
			try
			{
				_driver.Close();
			}
			catch
			{ }
		}

		/// <summary>
		/// Closes the current browser window
		/// </summary>
		public void ForceClose()
		{
			// Runs the same close call as Close, with errors ignored.
			try
			{
				_driver.Close();
			}
			catch
			{ }
		}

		public void Refresh()
		{
			try
			{
				_driver.Navigate().Refresh();
			}
			catch { }
		}

		/// <summary>
		/// Reloads through a script in the page instead of the driver's refresh command; errors are
		/// ignored.
		/// </summary>
		public void HardRefresh()
		{
			try
			{
				js.ExecuteScript("location.reload(true);");
			}
			catch { }
		}

		/// <summary>
		/// Returns an empty string instead of throwing when the driver fails, which AttachToNewPage
		/// relies on when it reads the starting URL.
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
		/// Copies each cookie the driver returns for the current page into a BrowserCookie; on any
		/// error it logs and returns an empty list.
		/// </summary>
		public List<BrowserCookie> GetBrowserCookies()
		{
			try
			{
				var cookies = _driver.Manage().Cookies.AllCookies;
				var col = cookies.Select(cookie => new BrowserCookie()
				{
					Name = cookie.Name,
					Value = cookie.Value,
					Domain = cookie.Domain,
					Path = cookie.Path,
					Expiry = cookie.Expiry
				});
				// ToList runs the lazy Select inside the try, so a conversion error is caught here
				// and not by the caller.
				return col.ToList();
			}
			catch (Exception ex)
			{
				Logging.writeLog("Error in CaptureCookie.GetCookies: " + ex.Message, LogFileName);
			}
			return new List<BrowserCookie>();
		}

		/// <summary>
		/// An empty list returns false without touching the browser, and a null list fails inside
		/// the try and also returns false. The driver adds cookies only for the current page's
		/// domain, so a rejected cookie stops the loop, keeps the ones already added and returns
		/// false.
		/// </summary>
		public bool LoadBrowserCookies(List<BrowserCookie> cookies)
		{
			try
			{
				if (cookies.Count == 0)
					return false;

				foreach (var cookie in cookies)
				{
					var loadingCookie = new Cookie(cookie.Name, cookie.Value, cookie.Domain, cookie.Path, cookie.Expiry);
					_driver.Manage().Cookies.AddCookie(loadingCookie);
				}
				// Reloads so the page is requested again with the newly added cookies.
				Refresh();
				return true;
			}
			catch (Exception ex)
			{
				Logging.writeLog("Error loading cookies from json: " + ex.Message, LogFileName);
			}
			return false;
		}

		public void Back()
		{
			try
			{
				_driver.Navigate().Back();
			}
			catch { }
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
		/// Returns the visible text of the body element, or an empty string if it is missing after
		/// the implicit wait or the driver fails.
		/// </summary>
		public string GetText()
		{
			try
			{
				IWebElement htmlElement = _driver.FindElement(By.TagName("body"));
				return htmlElement.Text;
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Allows for dynamically changing attributes on the DOM
		/// for example: element.setAttribute("enabled")
		/// </summary>
		/// <param name="e">The element to change</param>
		/// <param name="attribute">The attribute to change</param>
		/// <param name="value">The value to change it to</param>
		public void SetAttribute(IWebElement e, string attribute, string value)
		{
			try
			{
				js.ExecuteScript("arguments[0].setAttribute(arguments[1], arguments[2]);", e, attribute, value);
			}
			catch { }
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
		/// Reads the body text the same way as GetText, returning an empty string on failure.
		/// </summary>
		public string GetDocumentText(params string[] args)
		{
			IWebElement bodyText;
			try
			{
				bodyText = _driver.FindElement(By.TagName("body"));
				return bodyText.Text;
			}
			catch
			{

			}
			return "";
		}

		/// <summary>
		/// Remembers the current URL, then switches to a window whose URL contains URL. If one is
		/// found, it goes back to the starting window by exact URL, optionally closes it, and
		/// switches to the matching window again. Returns whether a match was found.
		/// </summary>
		public bool AttachToNewPage(string URL, int TimeOut, bool UseRegEx, bool CloseOldSite, params string[] args)
		{
			bool foundPage = false;
			string before = GETURL();
			CF.WaitUsingTicks(1);

			AttachToPageByURL(URL, TimeOut, true);

			try
			{
				// Exists is checked because the attach call above may have set _driver to null.
				if (Exists && GETURL().Contains(URL))
				{
					foundPage = true;
					AttachToPageByURL(before, TimeOut, false);
					if (CloseOldSite)
						Close();
					// After Close the driver has no current window, so in this call
					// CurrentWindowHandle throws and the fallback loop over all handles makes the
					// switch.
					AttachToPageByURL(URL, TimeOut, true);
				}
			}
			catch
			{ }
			return foundPage;
		}

		/// <summary>
		/// Matches by substring when UseRegEx is true or args holds "partial", and by exact
		/// equality otherwise; no regular expression is used. The current window is tried first,
		/// then each other handle. After a miss the driver switches back, so when nothing matches
		/// it stays where it started.
		/// </summary>
		public void AttachToPageByURL(string URL, int TimeOut, bool UseRegEx, params string[] args)
		{
			Logging.writeLog("AttachToPageByURL, " + URL, LogFileName);
			if (_driver != null)
			{
				try
				{
					// Returns to the top-level document, so a driver left inside a frame reads the
					// window's own URL below.
					_driver.SwitchTo().DefaultContent();
				}
				catch (Exception ex)
				{
					// These messages mean the session is gone: the driver is quit and set to null
					// so Exists reports false and later calls stop early.
					if (ex.Message.Contains("chrome not reachable") || ex.Message.Contains("Unable to connect to the remote server"))
					{
						_driver.Quit();
						_driver = null;
						return;
					}
				}

				try
				{
					if (args.Contains("partial") || UseRegEx)
					{
						if (_driver.Url.Contains(URL))
						{
							Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
							return;
						}
					}
					else
					{
						if (_driver.Url == URL)
						{
							Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
							return;
						}
					}
				}
				catch (Exception ex)
				{
					Logging.writeLog(ex.Message, LogFileName);
				}
				try
				{
					string defaultWindowHandle = _driver.CurrentWindowHandle;

					List<string> windowHandles = new List<string>(_driver.WindowHandles);


					foreach (string handle in windowHandles)
					{
						if (handle != defaultWindowHandle)
						{
							_driver.SwitchTo().Window(handle);
							if (args.Contains("partial") || UseRegEx)
							{
								if (_driver.Url.Contains(URL))
								{
									Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
									return;
								}
								else
								{
									Logging.writeLog("Page not found, switching to default window with URL of " + GETURL(), LogFileName);
									// Switching back after each miss keeps a failed search from
									// leaving the driver on an unrelated window.
									_driver.SwitchTo().Window(defaultWindowHandle);
								}
							}
							else
							{
								if (_driver.Url == URL)
								{
									Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
									return;
								}
								else
								{
									_driver.SwitchTo().Window(defaultWindowHandle);
									Logging.writeLog("Page not found, switching to default window with URL of " + GETURL(), LogFileName);
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					Logging.writeLog(ex.Message, LogFileName);
					try
					{
						// Reached when the current handle cannot be read, for example after its
						// window was closed; every handle is tried and no switch-back is done, so
						// a miss leaves the driver on the last handle.
						List<string> windowHandles = new List<string>(_driver.WindowHandles);
						foreach (string handle in windowHandles)
						{
							_driver.SwitchTo().Window(handle);

							if (args.Contains("partial") || UseRegEx)
							{
								if (_driver.Url.Contains(URL))
								{
									Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
									return;
								}
							}
							else
							{
								if (_driver.Url == URL)
								{
									Logging.writeLog("Attached to Browser with URL of " + GETURL(), LogFileName);
									return;
								}
							}
						}
					}
					catch (Exception ex1)
					{
						// A second failure is treated as a lost session and the driver is set to
						// null without Quit.
						_driver = null;
						Logging.writeLog(ex1.Message, LogFileName);
						return;
					}
				}
			}
		}


		/// <summary>
		/// Follows the same current-window, other-windows, then fallback-loop order as
		/// AttachToPageByURL, but compares titles by exact equality only.
		/// </summary>
		public void AttachToPageByTitle(string Title, int Timeout, bool UseRegEx = false)
		{
			if (_driver != null)
			{

				try
				{
					if (_driver.Title == Title)
					{
						return;
					}

				}
				catch (Exception ex)
				{
					Logging.writeLog(ex.Message, LogFileName);
				}

				try
				{
					string defaultWindowHandle = _driver.CurrentWindowHandle;

					List<string> windowHandles = new List<string>(_driver.WindowHandles);

					foreach (string handle in windowHandles)
					{
						if (handle != defaultWindowHandle)
						{
							_driver.SwitchTo().Window(handle);

							if (_driver.Title == Title)
							{
								return;
							}
							_driver.SwitchTo().Window(defaultWindowHandle);
						}
					}
				}
				catch (Exception ex)
				{
					Logging.writeLog(ex.Message, LogFileName);
					try
					{
						List<string> windowHandles = new List<string>(_driver.WindowHandles);
						foreach (string handle in windowHandles)
						{
							_driver.SwitchTo().Window(handle);
							if (_driver.Title == Title)
							{
								return;
							}
						}
					}
					catch (Exception ex1)
					{
						_driver = null;
						Logging.writeLog(ex1.Message, LogFileName);
						return;
					}

				}

			}
		}

		/// <summary>
		/// With "UseRegEx" it switches into the first iframe, then the first frame, whose id
		/// contains the identifier; otherwise it uses the driver's string frame lookup. Frame
		/// switches are relative to the current context, so nested frames need one call per level.
		/// </summary>
		public bool FrameAttachById(string identifier, params string[] args)
		{
			Logging.writeLog("Attempting to FrameAttachById with an ID of " + identifier, LogFileName);
			IWebElement frame;
			if (args.Contains("UseRegEx"))
			{
				try
				{
					// The identifier sits inside single quotes, so one containing an apostrophe
					// produces an invalid XPath, which is logged before the method returns false.
					frame = _driver.FindElement(By.XPath("//iframe[contains(@id,'" + identifier + "')]"));
					_driver.SwitchTo().Frame(frame);
					return true;
				}
				catch (Exception ex)
				{
					// The frame-element lookup is tried only when no iframe was found; other
					// errors go straight to the log.
					if (ex.Message.Contains("no such element"))
					{
						try
						{
							IWebElement framex = _driver.FindElement(By.XPath("//frame[contains(@id,'" + identifier + "')]"));
							_driver.SwitchTo().Frame(framex);
							return true;
						}
						catch (Exception e) { }
					}
					Logging.writeLog("Not able to attach to FRAME with ID of '" + identifier + "' - " + ex.Message, LogFileName);
				}
			}
			else
			{
				try
				{
					// The string overload of Frame selects a frame whose name or id equals the
					// value.
					_driver.SwitchTo().Frame(identifier);
					return true;
				}
				catch (Exception ex)
				{
					Logging.writeLog("Not able to attach to FRAME with ID of '" + identifier + "' - " + ex.Message, LogFileName);
				}
			}
			return false;
		}

		/// <summary>
		/// Works like FrameAttachById, but the "UseRegEx" path tests the name attribute with
		/// contains().
		/// </summary>
		public bool FrameAttachByName(string frameName, params string[] args)
		{
			Logging.writeLog("Attempting to FrameAttachByName with a NAME of " + frameName, LogFileName);
			IWebElement frame;
			if (args.Contains("UseRegEx"))
			{
				try
				{
					frame = _driver.FindElement(By.XPath("//iframe[contains(@name,'" + frameName + "')]"));
					_driver.SwitchTo().Frame(frame);
					return true;
				}
				catch (Exception ex)
				{
					if (ex.Message.Contains("no such element"))
					{
						try
						{
							IWebElement framex = _driver.FindElement(By.XPath("//frame[contains(@name,'" + frameName + "')]"));
							_driver.SwitchTo().Frame(framex);
							return true;
						}
						catch (Exception e) { }
					}
					Logging.writeLog("Not able to attach to FRAME with NAME of '" + frameName + "' - " + ex.Message, LogFileName);
				}
			}
			else
			{
				try
				{
					// Because this overload matches name or id, a frame whose id equals frameName
					// is selected too.
					_driver.SwitchTo().Frame(frameName);
					return true;
				}
				catch (Exception ex)
				{
					Logging.writeLog("Not able to attach to FRAME with NAME of '" + frameName + "' - " + ex.Message, LogFileName);
				}
			}
			return false;
		}

		public bool FrameAttachBySrc(string frameSrc, params string[] args)
		{
			Logging.writeLog("Attempting to FrameAttachBySrc with a SRC of " + frameSrc, LogFileName);
			IWebElement frame;
			if (args.Contains("UseRegEx"))
			{
				try
				{
					frame = _driver.FindElement(By.XPath("//iframe[contains(@src,'" + frameSrc + "')]"));
					_driver.SwitchTo().Frame(frame);
					return true;
				}
				catch (Exception ex)
				{
					if (ex.Message.Contains("no such element"))
					{
						try
						{
							IWebElement framex = _driver.FindElement(By.XPath("//frame[contains(@src,'" + frameSrc + "')]"));
							_driver.SwitchTo().Frame(framex);
							return true;
						}
						catch (Exception e) { }
					}
					Logging.writeLog("Not able to attach to FRAME with SRC of '" + frameSrc + "' - " + ex.Message, LogFileName);
				}
			}
			else
			{
				try
				{
					IWebElement framex = _driver.FindElement(By.XPath("//iframe[@src='" + frameSrc + "']"));
					_driver.SwitchTo().Frame(framex);
					return true;
				}
				catch (Exception ex)
				{
					if (ex.Message.Contains("no such element"))
					{
						try
						{
							IWebElement framex = _driver.FindElement(By.XPath("//frame[@src='" + frameSrc + "']"));
							_driver.SwitchTo().Frame(framex);
							return true;
						}
						catch (Exception e) { }
					}
					Logging.writeLog("Not able to attach to FRAME with SRC of '" + frameSrc + "' - " + ex.Message, LogFileName);
				}
			}
			return false;
		}

		/// <summary>
		/// Same lookup as FrameAttachBySrc, with the iframe-then-frame order and the "UseRegEx"
		/// choice handled in one try block.
		/// </summary>
		public bool FrameFindByURL(string url, params string[] args)
		{
			try
			{
				Logging.writeLog("Attempting to FrameFindByURL with a URL of " + url, LogFileName);
				IWebElement frame;
				if (args.Contains("UseRegEx"))
					frame = _driver.FindElement(By.XPath("//iframe[contains(@src,'" + url + "')]"));
				else
					frame = _driver.FindElement(By.XPath("//iframe[@src='" + url + "']"));
				_driver.SwitchTo().Frame(frame);
				return true;
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains("no such element"))
				{
					try
					{
						IWebElement framex;
						if (args.Contains("UseRegEx"))
							framex = _driver.FindElement(By.XPath("//frame[contains(@src,'" + url + "')]"));
						else
							framex = _driver.FindElement(By.XPath("//frame[@src='" + url + "']"));

						_driver.SwitchTo().Frame(framex);
						return true;
					}
					catch (Exception e) { }
				}
				Logging.writeLog("Not able to attach to FRAME with URL of '" + url + "' - " + ex.Message, LogFileName);
			}
			return false;
		}

		/// <summary>
		/// FindElements returns an empty list instead of throwing, but with the implicit wait each
		/// miss takes the full wait, so an absent frame costs about 10 + 10 = 20 seconds. Values
		/// are quoted with double quotes here.
		/// </summary>
		public bool CheckFrameExistsById(string frameId, params string[] args)
		{
			try
			{
				ReadOnlyCollection<IWebElement> elements;
				if (args.Contains("UseRegEx"))
					elements = _driver.FindElements(By.XPath("//iframe[contains(@id,\"" + frameId + "\")]"));
				else
					elements = _driver.FindElements(By.XPath("//iframe[@id=\"" + frameId + "\"]"));
				if (elements.Count > 0)
				{
					return true;
				}
				if (args.Contains("UseRegEx"))
					elements = _driver.FindElements(By.XPath("//frame[contains(@id,\"" + frameId + "\")]"));
				else
					elements = _driver.FindElements(By.XPath("//frame[@id=\"" + frameId + "\"]"));
				if (elements.Count > 0)
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("Not able to find a FRAME with ID of '" + frameId + "' - " + ex.Message, LogFileName);
			}
			return false;
		}

		/// <summary>
		/// Same iframe-then-frame check as CheckFrameExistsById, on the name attribute.
		/// </summary>
		public bool CheckFrameExistsByName(string frameName, params string[] args)
		{
			try
			{
				ReadOnlyCollection<IWebElement> elements;
				if (args.Contains("UseRegEx"))
					elements = _driver.FindElements(By.XPath("//iframe[contains(@name,\"" + frameName + "\")]"));
				else
					elements = _driver.FindElements(By.XPath("//iframe[@name=\"" + frameName + "\"]"));
				if (elements.Count > 0)
				{
					return true;
				}

				if (args.Contains("UseRegEx"))
					elements = _driver.FindElements(By.XPath("//frame[contains(@name,\"" + frameName + "\")]"));
				else
					elements = _driver.FindElements(By.XPath("//frame[@name=\"" + frameName + "\"]"));
				if (elements.Count > 0)
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("Not able to find a FRAME with NAME of '" + frameName + "' - " + ex.Message, LogFileName);
			}
			return false;
		}

		/// <summary>
		/// Same iframe-then-frame check as CheckFrameExistsById, on the src attribute as written in
		/// the markup.
		/// </summary>
		public bool CheckFrameExistsBySrc(string frameSrc, params string[] args)
		{
			try
			{
				ReadOnlyCollection<IWebElement> elements;
				if (args.Contains("UseRegEx"))
					elements = _driver.FindElements(By.XPath("//iframe[contains(@src,\"" + frameSrc + "\")]"));
				else
					elements = _driver.FindElements(By.XPath("//iframe[@src=\"" + frameSrc + "\"]"));
				if (elements.Count > 0)
				{
					return true;
				}

				if (args.Contains("UseRegEx"))
					elements = _driver.FindElements(By.XPath("//frame[contains(@src,\"" + frameSrc + "\")]"));
				else
					elements = _driver.FindElements(By.XPath("//frame[@src=\"" + frameSrc + "\"]"));
				if (elements.Count > 0)
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				Logging.writeLog("Not able to find a FRAME with SRC of '" + frameSrc + "' - " + ex.Message, LogFileName);
			}
			return false;
		}

		/// <summary>
		/// Polls document.readyState until it reads "complete" or timeout seconds pass. The script
		/// runs in the current context, so inside a frame it waits for that frame's document. It
		/// returns early when there is no driver or the session is dead.
		/// </summary>
		public void WaitForComplete(int timeout = 10)
		{
			try
			{
				if (_driver == null)
					return;

				//
				//The device doesn't get dropped until we actually try and do something with it.
				//
				try
				{
					string x = _driver.Title;
				}
				catch
				{
					return;
				}

				// WebDriverWait re-runs the script until it returns "complete" or the timeout
				// passes, then throws.
				new WebDriverWait(_driver, TimeSpan.FromSeconds(timeout)).Until(d => ((IJavaScriptExecutor)d).ExecuteScript("return document.readyState").Equals("complete"));
			}
			catch (WebDriverException ex)
			{
				// Errors from a crashed or closed browser are not logged.
				if (!ex.Message.Contains("invalid session") && !ex.Message.Contains("not reachable"))               //If the browser crashed, don't log the selenium log error
					Logging.writeLog(ex.Message, LogFileName);
			}
			catch (TimeoutException ex)
			{
				Logging.writeLog(string.Format("Chrome Timed out after {0} seconds - {1}", timeout, ex.Message), LogFileName);
			}
			catch (Exception)
			{
				Logging.writeLog("Browser Wait Completed", LogFileName);
			}
		}

		/// <summary>
		/// Throws when nothing matches after the implicit wait; FindElementsByXPath returns an
		/// empty collection instead.
		/// </summary>
		public IWebElement FindElementByXPath(string XPath)
		{
			return _driver.FindElement(By.XPath(XPath));
		}

		public ReadOnlyCollection<IWebElement> FindElementsByXPath(string XPath)
		{
			return _driver.FindElements(By.XPath(XPath));
		}

		public IWebElement FindElementById(string Tag, string Id, params string[] args)
		{
			if (args.Contains("UseRegEx"))
				return _driver.FindElement(By.XPath("//" + Tag + "[contains(@id, \"" + Id + "\")]"));
			else
				return _driver.FindElement(By.XPath("//" + Tag + "[@id=\"" + Id + "\"]"));
		}
	}
}
