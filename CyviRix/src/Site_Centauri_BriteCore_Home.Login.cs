/*
 * Signs a user into the site by filling the login form from the stored credentials in CLI, with
 * progress shown in infoBox. Only the Chrome driver enters the password: it clears the field by
 * script, types, fires focus and blur, then tabs away before clicking Sign In. After the click it
 * either reports bad credentials or waits for the landing page. If any step throws while the login
 * form is still shown, the user is asked to finish signing in by hand.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.Extensions;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using RestSharp;
using ToolTip = System.Windows.Forms.ToolTip;

namespace CyviRix
{
    public partial class Site_Centauri_BriteCore_Home : WebSitePropertyCarrier
    {
        protected override void FillLogin()
        {
            infoBox.Update(browser.SafehWnd(), "Entering Username", LogFileName, false);
            // A "NoPage" result from the browser helper ends the login at once; the Sign In click
            // uses the same check.
            if (browser.TextBoxByNameSetValue("username", CLI?.Username, "NoRegEx", "Highlight") ==
                "NoPage") return;


            // Other browser types get only the username filled.
            if (browser is AutomateChrome)
            {
                try
                {
                    AutomateChrome browserChrome = (AutomateChrome)browser;
                    var passElement = browserChrome.FindElementByXPath("//input[@type=\"password\"]");

                    infoBox.Update(browser.SafehWnd(), "Entering Password", LogFileName, false);

                    browserChrome.HighlightElement(passElement);
                    IJavaScriptExecutor js = (IJavaScriptExecutor)browserChrome._driver;
                    // Setting the value to empty by script before typing stops SendKeys from
                    // adding to text the field already holds.
                    browserChrome.js.ExecuteScript("arguments[0].value = arguments[1]", passElement, "");

                    passElement.SendKeys(CLI?.Password);
                    // Focus then blur run the field's focus and blur handlers as if a user had
                    // left it; the Tab that follows moves focus on as well.
                    browserChrome.js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", passElement);
                    passElement.SendKeys(OpenQA.Selenium.Keys.Tab);

                    infoBox.Update(browser.SafehWnd(), "Clicking Sign In", LogFileName, false);
                    if (browser.SpanByTextClick("Sign In", "NoRegEx", "Highlight")
                        == "NoPage") return;

                    // On a credential error the method shows the message, pauses and ends without
                    // retrying.
                    if (browser.ElementByTextExists("Invalid username or password"))
                    {
                        infoBox.Update(browser.SafehWnd(),
                            "Invalid credentials, please update username and password in Site Manager", LogFileName,
                            true);
                        CF.WaitUsingTicks(5);
                    }
                    else
                    {
                        try
                        {

                            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);

                            WebDriverWait wait =
                                new WebDriverWait(browserChrome._driver, TimeSpan.FromSeconds(15));
                            // A timeout here throws, and the empty catch below keeps it from
                            // reaching the outer handler.
                            wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible(By.ClassName("intro-message")));
                        }
                        catch
                        {
                            //element wasn't found so nothing really needs to happen here
                        }
                    }


                }
                catch (Exception e)
                {
                    // Exceptions are dropped silently unless the username box is still present.
                    if (browser.TextBoxByNameExists("username"))
                    {
                        Logging.writeLog(e.Message, LogFileName);
                        DateTime startTime = DateTime.Now;
                        infoBox.Update(browser.SafehWnd(),
                            "There was an error singin in, please enter password and click Sign In",
                            LogFileName, true);
                        // The loop polls once per tick until the user leaves the login page or
                        // CF.ElapsedTime reaches 15.
                        while (browser.TextBoxByNameExists("username") &&
                               CF.ElapsedTime(startTime) < 15)
                            CF.WaitUsingTicks(1);
                    }
                }



            }



        }
    }
}
