/*
 * Gets an API authorization value for the vendor in one of two ways. It first asks an
 * agency-portal endpoint, keyed by the current agency and user IDs, for a token. Failing that, it
 * drives a browser through the vendor login and consent pages until the redirect URL carries a
 * "code" query parameter. GetAuthTokenForAPI is the entry point and sets up the info box,
 * credentials, log and browser settings before anything else runs. CheckIfTokenAlreadyExists can
 * also overwrite loginFormUrl with a URL scraped from the portal's response, and later navigation
 * uses that URL. The shared isAuthenticated flag switches GetCreateSiteURL from the login form to
 * the portal endpoint.
 */
using System;
using System.IO;

using System.Net;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.Extensions;
using CyviRix.Automation;
using CyviRix.EllaNia;

namespace CyviRix
{
	public sealed class Site_QQCatalyst_Import : WebSiteIntegrationVendorImport
	{

		#region Private Properties and Global Variables

		/// <summary>
		/// Used only as the fallback in CheckIfTokenAlreadyExists, to download the portal response
		/// body when no token header came back.
		/// </summary>
		WebClient webby;

		string qrAgencyUserAuthURL;
		/// <summary>
		/// Once true, GetCreateSiteURL returns the portal endpoint instead of the login form, so
		/// set it only after a token or code has been obtained.
		/// </summary>
		bool isAuthenticated = false;
        string authToken;

        public override string IntegrationVendorName { get { return "QQCatalyst"; } }
		public override Guid IntegrationVendor_Id { get { return new Guid("a0661ee6-d5e2-4b7b-87b7-1abbb0ee8514"); } }

        /// <summary>
        /// Default login address; CheckIfTokenAlreadyExists may replace it with a login URL, query
        /// string included, parsed from the portal's HTML.
        /// </summary>
        string loginFormUrl = "https://login.qqcatalyst.com/Login.aspx";

		#endregion

		#region Constructors

		public Site_QQCatalyst_Import(BrowserType BrowserType = BrowserType.Chrome) : base(BrowserType)
		{
		}
		#endregion

		#region Overridden Methods
		protected override string GetCreateSiteURL()
		{
			if (!isAuthenticated)
				return loginFormUrl;
			else
				return GetAgencyAndAgencyUserId();
		}

        protected override void FillLogin()
        {
            try
            {
                browser.GoTo(GetCreateSiteURL());
                
                // With either credential blank, the user is asked to log in by hand; the wait loop
                // below covers both the manual and the automatic path.
                if (string.IsNullOrWhiteSpace(CLI.Password) || string.IsNullOrWhiteSpace(CLI.Username))
                {
                    infoBox.Update(browser.SafehWnd(), "Enter Your Login Credentials and click Submit. The Credentials can be saved by going to Site Manager and adding QQ Catalyst,", LogFileName, true);
                }
                else if(!string.IsNullOrWhiteSpace(CLI.Password) && !string.IsNullOrWhiteSpace(CLI.Username))
                {
                    if (browser.TextBoxByIdExists("txtEmail"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entering Email Address", LogFileName, false);
                        browser.TextBoxByIdSetValue("txtEmail", CLI.Username);
                    }
                    if (browser.TextBoxByIdExists("txtPassword"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Entering Password", LogFileName, false);
                        browser.TextBoxByIdSetValue("txtPassword", CLI.Password);
                    }
                    if (browser.LinkByIdExists("lnkSubmit"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Login Button", LogFileName, false);
                        browser.LinkByIdClick("lnkSubmit");
                    }
                }
                
                // There is no time limit here: the loop ends only when the submit link is no
                // longer on the page.
                while (browser.LinkByIdExists("lnkSubmit"))
                    CF.WaitUsingTicks(1);
            }
            catch (Exception error)
            {
                Logging.writeLog("Error in FillLogin Method: " + error.Message, this.LogFileName);
            }

        }
        public int GetNumberOfDriversOnSite(string nameToSearchFor)
        {
            int totalDriverCount = 0;
            this.CreateSite();
            // nameToSearchFor goes into the contact= field of the URL fragment exactly as given.
            string site = "https://app.qqcatalyst.com/Contacts/Search#adv=false&agen=-1&all=false&cats=_&contact=" + nameToSearchFor + "&contt=_&lob=-1&pa=-1&pef=&pet=&pexf=&pext=&pg=1&policy=&sc=&sd=&type=Contact";

            browser.GoTo(site);
            
            return totalDriverCount;
        }
        protected override void GetDefaults()
		{
		}


        public string GetAuthTokenForAPI()
        {
           
            leaveSiteOpen = false;

            CreateInfoBox();
            // CLI must be loaded here because FillLogin reads its Username and Password.
            CLI = LoginToolBox.GetCarrierLogins("QQ Catalyst", QRGlobals.User.EmailAddress, "FL", false, "Home");
            ClearLogFile();
            SetBrowserSettings();

            CF.LogAgencyAndPCDetails(this.LogFileName);
            if (QRGlobals.Debug)
                this.headless = false;

            authToken = CheckIfTokenAlreadyExists();
            // A stored token counts only if it is longer than 19 characters; in that case the
            // browser login is skipped entirely.
            if (!string.IsNullOrEmpty(authToken) && authToken.Length > 19)
            {
                isAuthenticated = true;
                return authToken; 
            }

            if (!isAuthenticated)
            {
                CreateSite();
                FillLogin();
               
                
                // The consent page may appear after login; its Yes button is clicked at most once.
                if (browser.ButtonByIdExists("btnYes"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Yes Button", LogFileName, false);
                    browser.ButtonByIdClick("btnYes");
                }
                // CallBackPage returns the value of the redirect's "code" parameter, or an empty
                // string, so the Length check cannot hit null; anything over 10 characters is
                // accepted.
                authToken = CallBackPage();
                if (authToken.Length > 10)
                {
					isAuthenticated = true;
				}

            }
            if (!string.IsNullOrWhiteSpace(authToken) && authToken.Length > 10)
            {
                isAuthenticated = true;
                return authToken;
            }
            else
            {
                CF.WaitUsingTicks(5);
                if (browser is AutomateChrome)
                {
                    if (browser is AutomateChrome)
                    {
                        // This kills every process named chromedriver on the machine, not only the
                        // one belonging to this session.
                        foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcessesByName("chromedriver"))
                        {
                            process.Kill();
                        }
                        CF.WaitUsingTicks(5);

                    }
                }
                if (isAuthenticated)
                    browser.Close();
                return authToken;

            }
        }

        private string CheckIfTokenAlreadyExists()
        {
            qrAgencyUserAuthURL = GetAgencyAndAgencyUserId();
            // Plain GET to the portal endpoint; a QQToken response header is returned as the token
            // straight away.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(qrAgencyUserAuthURL);
            webRequest.Method = "GET";
            string result;
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse())
                {
                    if (response.Headers["QQToken"] != null)
                       return response.Headers["QQToken"].ToString();
                }
                //Old Code in case we can't get a token
                webby = new WebClient();
                result = webby.DownloadString(qrAgencyUserAuthURL);
            }
            catch (WebException error)
            {
                Logging.writeLog("Error in CheckIfTokenAlreadyExists Method: " + error.Message, this.LogFileName);
                return "";
            }
            if (result.Contains("User Login | QQCatalyst powered by Vertafore"))
            {
                string[] parts = result.Replace(@"action=""./Login.aspx?", @"*/Login.aspx?").Replace("DesktopLogin=\"", "DesktopLogin=*\"").Replace("&amp;", "&").Trim().Split('*');
                loginFormUrl = "https://login.qqcatalyst.com" + parts[1];
            }
            // Returns empty even after rewriting loginFormUrl, so the caller still goes on to the
            // browser login.
            return "";
        }

        private string AcceptAPIPermissionsPage()
        {
           
            if (browser.ButtonByIdExists("btnYes"))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Yes Button", LogFileName, false);
                browser.ButtonByIdClick("btnYes");
            }
            return "";
        }

        private string CallBackPage()
        {
            // After login, the portal endpoint is expected to redirect to a URL with a "code"
            // parameter; the URL is polled until it appears or CF.ElapsedTime reaches 30.
            browser.GoTo(GetAgencyAndAgencyUserId());
            CF.WaitUsingTicks(2);
            DateTime startTime = DateTime.Now;
            while (!browser.GETURL().Contains("code=") && CF.ElapsedTime(startTime) < 30)
                CF.WaitUsingTicks(1);

            if(browser.GETURL().Contains("code="))
            {
                string url = browser.GETURL();
                
                try
                {
                    Uri uri = new Uri(url);
                    var query = System.Web.HttpUtility.ParseQueryString(uri.Query);
                    // Only the "code" parameter is taken; if it is missing, null is turned into an
                    // empty string.
                    return query.Get("code") ?? "";
                }
                catch (Exception error)
                {
                    Logging.writeLog("Error in CallBackPage Method: Parsing Code from Query String - " + error.Message, this.LogFileName);
                }
            }
            return "";
        }

        private string QR_AuthTokenPage()
        {
            // Works only with the Chrome driver: the first <pre> element's text is parsed as JSON
            // and its QQToken property is returned.
            if (browser is AutomateChrome)
            {
                var chrome = browser as AutomateChrome;
                if (chrome._driver.FindElements(By.TagName("pre")).Count > 0)
                {
                    System.Collections.ObjectModel.ReadOnlyCollection<IWebElement> table = chrome._driver.FindElements(By.TagName("pre"));
                    String data = table[0].Text;
                    var str = data;
                    str = chrome._driver.FindElements(By.TagName("pre"))[0].Text.ToString();
                    dynamic test = Newtonsoft.Json.Linq.JObject.Parse(str);

                    return test.QQToken;
                }

            }

            return "";
        }


        /// <summary>
        /// The same endpoint serves both the token lookup and the post-login callback, built from
        /// the global agency ID and agency-user ID.
        /// </summary>
        private string GetAgencyAndAgencyUserId()
        {
            string url = string.Format("https://agency-portal.example/qqcatalyst.php?Agency={0}&User={1}", QRGlobals.agency.Agency_Id, QRGlobals.User.AgencyUser_Id);
            return url;
        }

        protected override void PerformIntegration()
        {
            
        }

        #endregion




        protected override void VendorSpecificPostTranslator()
        {
            
        }

	}
}
