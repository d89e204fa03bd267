using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using System;

namespace CyviRix
{
    public sealed partial class Site_Stillwater_Home : Automation.WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Returns when the overlay is hidden or about thirty seconds pass, whichever comes first.
        /// </summary>
        private void WaitForSpinner()
        {
            var absoluteStart = DateTime.Now;
            // The thirty-second cap prevents a hang if the overlay never clears.
            while (browser.DivByIdIsVisible("pageLoadingModal") && CF.ElapsedTime(absoluteStart) < 30)
                CF.WaitUsingTicks(1);
        }

        /// <summary>
        /// Controls on the quote pages are built on the fly, so their ids are found through the
        /// visible label. Returns the attribute of the first control of the given kind that follows
        /// the first label whose text contains labelText. Empty when the label or the control is
        /// not on the page or the browser is not Chrome; callers treat empty as "not present".
        /// </summary>
        private string GetControlAttributeByLabel(string labelText, string controlXPath, string attribute)
        {
            try
            {
                if (browser is AutomateChrome chrome)
                {
                    string text = labelText.Trim();
                    string literal = text.Contains("'") ? "\"" + text + "\"" : "'" + text + "'";
                    var labels = chrome._driver.FindElements(By.XPath("//*[self::label or self::span or self::td][contains(normalize-space(.), " + literal + ")]"));
                    foreach (IWebElement label in labels)
                    {
                        var controls = label.FindElements(By.XPath("following::" + controlXPath + "[1]"));
                        if (controls.Count > 0)
                            return controls[0].GetAttribute(attribute) ?? "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error finding control by label " + labelText + ": " + ex.Message, LogFileName);
            }
            return "";
        }

        private string GetSelectListIdByLabel(string labelText)
        {
            return GetControlAttributeByLabel(labelText, "select", "id");
        }

        private string GetSelectListNameByLabel(string labelText)
        {
            return GetControlAttributeByLabel(labelText, "select", "name");
        }

        private string GetTextBoxIdByLabel(string labelText)
        {
            return GetControlAttributeByLabel(labelText, "input[not(@type) or @type='text']", "id");
        }

        private string GetRadioNameByLabel(string labelText)
        {
            return GetControlAttributeByLabel(labelText, "input[@type='radio']", "name");
        }

        private string GetCheckboxIdByLabel(string labelText)
        {
            return GetControlAttributeByLabel(labelText, "input[@type='checkbox']", "id");
        }

        /// <summary>
        /// Picks the option at index in the select list that follows the label, then fires its
        /// change event so the page recalculates. Does nothing when the list is not found.
        /// </summary>
        private void SelectListByLabelSetByIndex(string labelText, int index)
        {
            string name = GetSelectListNameByLabel(labelText);
            if (string.IsNullOrWhiteSpace(name) || !(browser is AutomateChrome chrome)) return;
            try
            {
                IWebElement list = chrome._driver.FindElement(By.Name(name));
                chrome.HighlightElement(list);
                new SelectElement(list).SelectByIndex(index);
                ((IJavaScriptExecutor)chrome._driver).ExecuteScript("arguments[0].dispatchEvent(new Event('change', { bubbles: true }));", list);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error setting " + labelText + " by index " + index + ": " + ex.Message, LogFileName);
            }
        }
    }
}
