using System;
using System.Linq;
using OpenQA.Selenium;
using CyviRix.Automation;

namespace CyviRix
{
    public sealed partial class Site_Travelers_Auto : WebSiteAutoCarrier
    {
        /// <summary>
        /// Id of the text field whose data-label is the given text (labels of required fields
        /// carry a leading "*"); "" when it is missing or hidden.
        /// </summary>
        private string GetTextFieldIDByDataLabel(string text)
        {
            return GetTextFieldIDByDataLabel(text, 0);
        }

        /// <summary>
        /// The index counts all matches, hidden ones included; a hidden element at that position
        /// or an index out of range gives "".
        /// </summary>
        private string GetTextFieldIDByDataLabel(string text, int index)
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var element = ac.FindElementsByXPath("//input[@data-label=\"" + text + "\"]")[index];
                    if (element.Displayed) return element.GetAttribute("id");
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting TextField ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
                return "";
            }
            return "";
        }

        private string GetControlIdForTextBox(string text, int index) => GetTextFieldIDByDataLabel(text, index);

        private string GetDriverTextFieldIDByDataLabel(string text, int index) => GetTextFieldIDByDataLabel(text, index);

        /// <summary>
        /// Id of the last displayed text field with this data-label, e.g. the mailing address
        /// block that opens below the residence address.
        /// </summary>
        private string GetLastTextFieldIDByDataLabel(string text)
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var element = ac.FindElementsByXPath("//input[@data-label=\"" + text + "\"]").LastOrDefault(x => x.Displayed);
                    return element?.GetAttribute("id") ?? "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting TextField ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Id of the index-th text field whose class holds the given class name; "" when it is
        /// missing or hidden.
        /// </summary>
        private string GetControlIdForTextBoxByClass(string className, int index)
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var element = ac.FindElementsByXPath("//input[contains(@class, \"" + className + "\")]")[index];
                    if (element.Displayed) return element.GetAttribute("id");
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting TextField ID using Class '" + className + "' - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Id of the first displayed select list with this data-label; "" when none is displayed.
        /// </summary>
        private string GetSelectListIDByDataLabel(string text)
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var element = ac.FindElementsByXPath("//select[@data-label=\"" + text + "\"]").First(x => x.Displayed);
                    return element.GetAttribute("id");
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting Selectlist ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
                return "";
            }
            return "";
        }

        private string GetSelectListIDByDataLabel(string text, int index)
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var element = ac.FindElementsByXPath("//select[@data-label=\"" + text + "\"]")[index];
                    if (element.Displayed) return element.GetAttribute("id");
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting Selectlist ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
                return "";
            }
            return "";
        }

        private string GetControlIdForSelectList(string text, int index) => GetSelectListIDByDataLabel(text, index);

        /// <summary>
        /// As GetControlIdForSelectList, but the data-label only has to contain the text, for the
        /// state forms of the uninsured motorist labels.
        /// </summary>
        private string GetSCControlIdForSelectList(string text, int index)
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var element = ac.FindElementsByXPath("//select[contains(@data-label, \"" + text + "\")]")[index];
                    if (element.Displayed) return element.GetAttribute("id");
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting Selectlist ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
            }
            return "";
        }

        private string GetLastSelectListIDByDataLabel(string text)
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var element = ac.FindElementsByXPath("//select[@data-label=\"" + text + "\"]").LastOrDefault(x => x.Displayed);
                    return element?.GetAttribute("id") ?? "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting Selectlist ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Name of the radio group under the span with this data-label; "" when the group is hidden
        /// or missing.
        /// </summary>
        private string GetRadioNamebySpanDataLabel(string text)
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    IWebElement element = ac.FindElementByXPath("//span[@data-label=\"" + text + "\"]");
                    if (element.FindElements(By.XPath(".//input"))[0].Displayed)
                    {
                        return element.FindElements(By.XPath(".//input"))[0].GetAttribute("name");
                    }
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting RadioButton Name using Span Text '" + text + "' - " + ex.Message, LogFileName);
                return "";
            }
            return "";
        }

        /// <summary>
        /// Radio buttons carry the data-label themselves, one input per option, so index counts
        /// options (two per Yes/No group) and option picks one within the group. Gives the id of
        /// that input, or "" when it is missing or hidden.
        /// </summary>
        private string GetControlIdForRadioButton(string text, int index, int option = 0)
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var element = ac.FindElementsByXPath("//input[@type=\"radio\" and @data-label=\"" + text + "\"]")[index + option];
                    if (element.Displayed) return element.GetAttribute("id");
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting RadioButton ID using Data Label '" + text + "' - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Name of the index-th radio input with this data-label; "" when it is missing or hidden.
        /// </summary>
        private string GetControlNameForRadioButton(string text, int index)
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var element = ac.FindElementsByXPath("//input[@type=\"radio\" and @data-label=\"" + text + "\"]")[index];
                    if (element.Displayed) return element.GetAttribute("name");
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting RadioButton Name using Data Label '" + text + "' - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// As GetControlNameForRadioButton, but the data-label only has to contain the text.
        /// </summary>
        private string GetControlNameForRadioButtonUseRegEx(string text, int index)
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var element = ac.FindElementsByXPath("//input[@type=\"radio\" and contains(@data-label, \"" + text + "\")]")[index];
                    if (element.Displayed) return element.GetAttribute("name");
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting RadioButton Name using Data Label '" + text + "' - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Text of the active tab in the page navigation, upper-cased ("VEHICLES", "DRIVERS",
        /// "COVERAGES", ...); "" when no tab is active.
        /// </summary>
        private string GetActiveTabText()
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var element = ac.FindElementsByXPath("//li[contains(concat(' ', normalize-space(@class), ' '), ' active ')]").FirstOrDefault(x => x.Displayed);
                    return element?.Text.Trim().ToUpper() ?? "";
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog(" Error Getting Active Tab Text - " + ex.Message, LogFileName);
            }
            return "";
        }

        /// <summary>
        /// Reads the visible error list. The errors are added to aqMessages and the first one is
        /// recorded as a zero quote; hands-free runs then close the site, others wait until the
        /// user has resolved the errors. Exceptions are only logged, so a failed check never stops
        /// quoting.
        /// </summary>
        private void CheckForError()
        {
            try
            {
                if (browser is AutomateChrome ac)
                {
                    var myList = ac.FindElementsByXPath("//div[@id=\"errors-list-container\"]");
                    if (myList.Count > 0 && myList[0].Displayed)
                    {
                        string firstCheck = "";
                        foreach (var alert in myList[0].FindElements(By.XPath(".//span")))
                        {
                            if (!string.IsNullOrEmpty(alert.Text))
                            {
                                if (firstCheck == "")
                                    firstCheck = alert.Text;
                                aqMessages += alert.Text + "\r\n";
                            }
                        }

                        if (firstCheck != "")
                        {
                            CreateZeroQuote(firstCheck, "", aqMessages);
                            if (handsFree)
                            {
                                result = "Error";
                                valid = false;
                                browser.Close();
                            }
                            else
                            {
                                infoBox.Update(browser.SafehWnd(), "There were errors on the site, resolve the issues or close the site to continue", LogFileName, true);
                                while (myList[0].Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                                    CF.WaitUsingTicks(1);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error checking for site errors - " + ex.Message, LogFileName);
            }
        }
    }
}
