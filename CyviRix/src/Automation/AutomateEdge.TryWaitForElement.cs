/*
 * Waits up to maxWait seconds for an XPath element on the page driven by _driver to reach a chosen
 * state, logging each step. The args flags pick the condition: visibility first, then
 * clickability, otherwise presence in the DOM. Any exception, including a timeout, is logged and
 * returned as false.
 */
using System;
using System.Linq;
using System.Windows.Automation;
using DocumentFormat.OpenXml.Office.CustomUI;
using DocumentFormat.OpenXml.Spreadsheet;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using Actions = OpenQA.Selenium.Interactions.Actions;

namespace CyviRix.Automation
{
    public partial class AutomateEdge : IAutomateBrowser, IAutomateSelenium
    {
        private bool TryWaitForElement(string xPath, int maxWait, params string[] args)
        {
            try
            {
                Logging.writeLog(string.Format("Waiting for elements for {0} seconds", maxWait), LogFileName);
                // WebDriverWait keeps re-checking the condition until it yields an element or the
                // timeout passes and it throws.
                var wait = new WebDriverWait(_driver, TimeSpan.FromSeconds(maxWait));

                // If both flags are passed, only visibility is awaited because this check runs
                // first.
                if (args.Contains("WaitForVisible"))
                {
                    Logging.writeLog("Waiting for element to be visible", LogFileName);
                    wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementIsVisible
                        (OpenQA.Selenium.By.XPath(xPath)));
                    return true;
                }
                if (args.Contains("WaitForClickable"))
                {
                    Logging.writeLog("Waiting for element to be clickable", LogFileName);
                    wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementToBeClickable
                        (OpenQA.Selenium.By.XPath(xPath)));
                    return true;
                }
                //default wait argument, where "WaitForExist" would just be added in args
                Logging.writeLog("Waiting for element to exist", LogFileName);
                wait.Until(SeleniumExtras.WaitHelpers.ExpectedConditions.ElementExists
                        (OpenQA.Selenium.By.XPath(xPath)));
                return true;

            }
            catch (Exception ex)
            {
                // A timeout lands here too, so callers get only false.
                Logging.writeLog(string.Format("ERROR elements could not be found after {0} seconds: {1}", maxWait, ex.Message), LogFileName);
                return false;
            }
        }
    }
}
