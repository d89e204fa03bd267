/*
 * Reads, clicks and tests radio inputs in the page held by _driver, finding them with XPath on
 * name, value, id or a fieldref attribute, always restricted to @type='radio'. The checked-state,
 * visibility and existence methods return bool and turn every exception into false. The one click
 * method returns "", "NoPage" or "Failed" in the same way as the class's other click methods.
 * Methods that read NoRegEx match by substring unless it is given. Methods that read UseRegEx
 * match exactly unless it is given.
 */
using System;
using System.Linq;
using OpenQA.Selenium;
using System.Collections.ObjectModel;
using AngleSharp.Text;



namespace CyviRix.Automation
{
    public partial class AutomateChrome
    {
        #region Radio Button Methods (Interface)
        //===============================-------(( IAutomateBrowser (and IAutomateSelenium ) Item Methods ))-------=================================


        public bool RadioButtonByNameAndValueChecked(string identifier, string identifier2, params string[] args)
        {
            // Only reads Selected on the first match and clicks nothing. The name follows NoRegEx,
            // but the value is always compared exactly and is placed in single quotes, so a value
            // containing an apostrophe breaks the expression. Not found, an exception and an
            // unchecked button all return false.
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with a NAME of " + identifier, LogFileName);
                string theNameToUse = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//input[@name=\"{identifier}\" and @value='{identifier2}'][@type='radio']" : $"//input[contains(@name, \"{identifier}\") and @value='{identifier2}'][@type='radio']";

                ReadOnlyCollection<IWebElement> ListOfRadioLink = _driver.FindElements(By.XPath(theNameToUse));

                if (ListOfRadioLink.Count > 0)
                {
                    HighlightElement(ListOfRadioLink[0]);
                    return ListOfRadioLink[0].Selected;
                }
                else
                {
                    Logging.writeLog("RADIOBUTTON with an NAME of " + identifier + " not found", LogFileName);
                    return false;
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
            }
            return false;
        }

        /// <summary>
        /// index is zero-based into all radios whose fieldref matches. UseJavaScript clicks through
        /// arguments[0].click() instead of ClickElement.
        /// </summary>
        public string RadioButtonByFieldRefAndIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK RADIOBUTTON with an FIELDREF of " + identifier, LogFileName);
                string theXpath = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//input[@fieldref=\"{identifier}\"][@type='radio']" : $"//input[contains(@fieldref, \"{identifier}\")][@type='radio']";

                ReadOnlyCollection<IWebElement> ListOfRadioLink = _driver.FindElements(By.XPath(theXpath));

                if (ListOfRadioLink.Count > index)
                {
                    HighlightElement(ListOfRadioLink[index]);
                    if (!args.Contains("UseJavaScript"))
                        ClickElement(ListOfRadioLink[index]);
                    else
                        js.ExecuteScript("arguments[0].click();", ListOfRadioLink[index]);

                    // Unless NoBlur is given, the script focuses and then blurs the element after
                    // the click, which fires the element's focus and blur events.
                    if (!args.Contains("NoBlur"))
                        js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", ListOfRadioLink[index]);
                    return "";
                }
                else
                {
                    Logging.writeLog($"RADIOBUTTON with an FIELDREF of {identifier} and INDEX {index} not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // Only an intercepted click is retried here, unlike the image methods, which also
                // catch "not interactable". The whole lookup, click and blur sequence runs once
                // more on freshly found elements.
                if (e.Message.Contains("element click intercepted: Element"))
                {
                    try
                    {
                        string theXpath = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//input[@fieldref=\"{identifier}\"][@type='radio']" : $"//input[contains(@fieldref, \"{identifier}\")][@type='radio']";

                        ReadOnlyCollection<IWebElement> ListOfRadioLink = _driver.FindElements(By.XPath(theXpath));

                        if (ListOfRadioLink.Count > index)
                        {
                            HighlightElement(ListOfRadioLink[index]);
                            if (!args.Contains("UseJavaScript"))
                                ClickElement(ListOfRadioLink[index]);
                            else
                                js.ExecuteScript("arguments[0].click();", ListOfRadioLink[index]);
                            if (!args.Contains("NoBlur"))
                                js.ExecuteScript("arguments[0].focus(); arguments[0].blur(); return true", ListOfRadioLink[index]);
                            return "";
                        }
                        else
                        {
                            Logging.writeLog($"RADIOBUTTON with an FIELDREF of {identifier} and INDEX {index} not found", LogFileName);
                            return "";
                        }
                    }
                    catch (Exception e1)
                    {
                        // A second failure is only logged. The original exception's message still
                        // picks "NoPage" or "Failed".
                        Logging.writeLog("ERROR " + e1.Message, LogFileName);
                    }
                }
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") ||
                   e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                   e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }
        /// <summary>
        /// Exact id by default. FindElement takes the first match and throws when there is none. A
        /// missing element and a hidden one both give false.
        /// </summary>
        public bool RadioButtonByIdIsVisible(string identifier, params string[] args)
        {
            try
            {
                //IF IT CAN FIND THE ELEMENT, IT EXISTS
                //If it is displayed it returns true
                string theXpath = args.Contains("UseRegEx", StringComparison.Ordinal) ? $"//input[contains(@id, \"{identifier}\")][@type='radio']" : $"//input[@id=\"{identifier}\"][@type='radio']";
                IWebElement theElement = _driver.FindElement(By.XPath(theXpath));
                return theElement.Displayed;

            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool RadioButtonByNameIsVisible(string identifier, params string[] args)
        {
            try
            {
                //IF IT CAN FIND THE ELEMENT, IT EXISTS
                //If it is displayed it returns true
                string theXpath = args.Contains("UseRegEx", StringComparison.Ordinal) ? $"//input[contains(@name, \"{identifier}\")][@type='radio']" : $"//input[@name=\"{identifier}\"][@type='radio']";
                IWebElement theElement = _driver.FindElement(By.XPath(theXpath));
                return theElement.Displayed;

            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Counts matches with FindElements, so this reports existence only. A hidden radio still
        /// gives true.
        /// </summary>
        public bool RadioButtonByIdExists(string identifier, params string[] args)
        {
            try
            {
                //IF IT CAN FIND THE ELEMENT, IT EXISTS
                string theXpath = args.Contains("UseRegEx", StringComparison.Ordinal) ? $"//input[contains(@id, \"{identifier}\")][@type='radio']" : $"//input[@id=\"{identifier}\"][@type='radio']";
                ReadOnlyCollection<IWebElement> ListOfRadioLink = _driver.FindElements(By.XPath(theXpath));
                if (ListOfRadioLink.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// True once FindElement returns. Its exception on no match is what produces false.
        /// </summary>
        public bool RadioButtonByNameExists(string identifier, params string[] args)
        {
            try
            {
                //IF IT CAN FIND THE ELEMENT, IT EXISTS
                string theXpath = args.Contains("UseRegEx", StringComparison.Ordinal) ? $"//input[contains(@name, \"{identifier}\")][@type='radio']" : $"//input[@name=\"{identifier}\"][@type='radio']";
                IWebElement ListOfRadioLink = _driver.FindElement(By.XPath(theXpath));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// UseRegEx turns both the name and the value into substring tests. For example, value "1"
        /// then also matches a radio whose value is "10".
        /// </summary>
        public bool RadioButtonByNameAndValueExists(string identifier, string value, params string[] args)
        {
            try
            {
                string theNameToUse = args.Contains("UseRegEx", StringComparison.Ordinal) ? $"//input[contains(@name, \"{identifier}\")][contains(@value, \"{value}\")][@type='radio']" : $"//input[@name=\"{identifier}\"][@value=\"{value}\"][@type='radio']";
                //IF IT CAN FIND THE ELEMENT, IT EXISTS
                IWebElement ListOfRadioLink = _driver.FindElement(By.XPath(theNameToUse));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Matches on value alone, across every radio group in the page. The first radio carrying
        /// that value is enough for true.
        /// </summary>
        public bool RadioButtonByValueExists(string identifier, params string[] args)
        {
            try
            {
                string theNameToUse = args.Contains("UseRegEx", StringComparison.Ordinal) ? $"//input[contains(@value, \"{identifier}\")][@type='radio']" : $"//input[@value=\"{identifier}\"][@type='radio']";
                //IF IT CAN FIND THE ELEMENT, IT EXISTS
                IWebElement ListOfRadioLink = _driver.FindElement(By.XPath(theNameToUse));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
