/*
 * Clicks or tests for images in the page held by _driver, finding them with XPath built from one
 * attribute: id, name, title, alt, src or class. Click methods highlight the match and click it
 * through HighlightElement and ClickElement, and write progress and errors to LogFileName. They
 * return "" both when they click and when nothing matches, "NoPage" when the exception message
 * says the browser or session is gone, and "Failed" for any other exception. Exists methods return
 * bool and turn every exception into false. The id, name and title lookups also try image-type
 * input buttons when no img tag matches.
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
        #region Image Methods (Interface)

        /// <summary>
        /// Returns "" both after a click and when nothing matched, so the return value cannot tell
        /// these apart. Only the log records the miss.
        /// </summary>
        public string ImageByIdClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with an ID of " + identifier, LogFileName);
                //IF IT CAN FIND THE ELEMENT, IT EXISTS

                string theNameToUse = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//img[@id=\"{identifier}\"]" : $"//img[contains(@id, \"{identifier}\")]";
                // Without NoRegEx the identifier is matched as a substring through XPath
                // contains(), and no regular expression is involved. For example, "logo" matches
                // id "site-logo-2". With NoRegEx the whole attribute must equal the identifier.
                // The identifier sits between double quotes, so one that contains a double quote
                // gives an invalid expression, which ends in the catch as "Failed".
                ReadOnlyCollection<IWebElement> ListOfImage = _driver.FindElements(By.XPath(theNameToUse));

                // FindElements returns an empty collection rather than throwing when nothing
                // matches, so this count test is the not-found path. Only the first match in
                // document order is used.
                if (ListOfImage.Count > 0)
                {
                    //It exists
                    HighlightElement(ListOfImage[0]);
                    ClickElement(ListOfImage[0]);
                    return "";
                }
                else
                {

                    // Second lookup for <input type="image"> buttons, which show an image but are
                    // not img tags. It uses the same exact-or-substring rule as the first query.
                    theNameToUse = args.Contains("NoRegEx", StringComparison.Ordinal)
                        ? $"//input[@type=\"image\"][@id=\"{identifier}\"]"
                        : $"//input[@type=\"image\"][contains(@id, \"{identifier}\")]";

                    ListOfImage = _driver.FindElements(By.XPath(theNameToUse));
                    if (ListOfImage.Count > 0)
                    {
                        //It exists
                        HighlightElement(ListOfImage[0]);
                        ClickElement(ListOfImage[0]);
                        return "";
                    }
                    Logging.writeLog("IMAGE with an ID of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                // The first three phrases are compared against the lower-cased message, and the
                // last two against the message as is, so their case must match exactly. Any hit
                // gives "NoPage". Every other error, including a blocked click, gives "Failed".
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") ||
                   e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                   e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Works the same way as ImageByIdClick but matches the name attribute. It has the same
        /// image-input fallback and the same return codes.
        /// </summary>
        public string ImageByNameClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with an NAME of " + identifier, LogFileName);
                //IF IT CAN FIND THE ELEMENT, IT EXISTS

                string theNameToUse = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//img[@name=\"{identifier}\"]" : $"//img[contains(@name, \"{identifier}\")]";
                ReadOnlyCollection<IWebElement> ListOfImage = _driver.FindElements(By.XPath(theNameToUse));

                if (ListOfImage.Count > 0)
                {
                    //It exists
                    HighlightElement(ListOfImage[0]);
                    ClickElement(ListOfImage[0]);
                    return "";
                }
                else
                {

                    theNameToUse = args.Contains("NoRegEx", StringComparison.Ordinal)
                        ? $"//input[@type=\"image\"][@name=\"{identifier}\"]"
                        : $"//input[@type=\"image\"][contains(@name, \"{identifier}\")]";

                    ListOfImage = _driver.FindElements(By.XPath(theNameToUse));
                    if (ListOfImage.Count > 0)
                    {
                        //It exists
                        HighlightElement(ListOfImage[0]);
                        ClickElement(ListOfImage[0]);
                        return "";
                    }
                    Logging.writeLog("IMAGE with an NAME of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") ||
                   e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                   e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Like ImageByNameClick but on title, with two additions. UseJavaScript clicks by running
        /// arguments[0].click() in the page instead of calling ClickElement. The catch can also
        /// recover from a blocked click.
        /// </summary>
        public string ImageByTitleClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with a TITLE of " + identifier, LogFileName);
                //IF IT CAN FIND THE ELEMENT, IT EXISTS

                string theNameToUse2 = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//img[@title=\"{identifier}\"]" : $"//img[contains(@title, \"{identifier}\")]";
                ReadOnlyCollection<IWebElement> ListOfImage2 = _driver.FindElements(By.XPath(theNameToUse2));

                if (ListOfImage2.Count > 0)
                {
                    //It exists
                    HighlightElement(ListOfImage2[0]);
                    if (!args.Contains("UseJavaScript"))
                        ClickElement(ListOfImage2[0]);
                    else
                        js.ExecuteScript("arguments[0].click();", ListOfImage2[0]);
                    return "";
                }
                else
                {

                    theNameToUse2 = args.Contains("NoRegEx", StringComparison.Ordinal)
                        ? $"//input[@type=\"image\"][@title=\"{identifier}\"]"
                        : $"//input[@type=\"image\"][@type=\"image\"][contains(@title, \"{identifier}\")]";

                    ListOfImage2 = _driver.FindElements(By.XPath(theNameToUse2));
                    if (ListOfImage2.Count > 0)
                    {
                        //It exists
                        HighlightElement(ListOfImage2[0]);
                        if (!args.Contains("UseJavaScript"))
                            ClickElement(ListOfImage2[0]);
                        else
                            js.ExecuteScript("arguments[0].click();", ListOfImage2[0]);
                        return "";
                    }
                    Logging.writeLog("IMAGE with a TITLE of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // Runs when the click was blocked by another element or the element could not be
                // interacted with. The image is looked up again and its parent element ("./..") is
                // clicked instead. For example, with <a><img title="Save"></a> and the img
                // covered, the a is clicked. The retry searches only img tags, not image inputs,
                // and uses ClickElement even when UseJavaScript was passed.
                if (e.Message.Contains("element click intercepted: Element") || e.Message.Contains("not interactable"))
                {
                    try
                    {
                        string theNameToUse2 = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//img[@title=\"{identifier}\"]" : $"//img[contains(@title, \"{identifier}\")]";
                        ReadOnlyCollection<IWebElement> ListOfImage2 = _driver.FindElements(By.XPath(theNameToUse2));

                        if (ListOfImage2.Count > 0)
                        {
                            //It exists try to pull the parent and click on the
                            var parent = ListOfImage2[0].FindElement(By.XPath("./.."));
                            ClickElement(parent);
                            return "";
                        }
                        Logging.writeLog("IMAGE with a TITLE of " + identifier + " not found", LogFileName);
                        return "";
                    }
                    catch (Exception e1)
                    {
                        // If the retry throws too, its error is only logged. The original
                        // exception then decides between "NoPage" and "Failed".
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
        /// index is zero-based into the matches in document order. With three matches, index 2
        /// clicks the third, while index 3 logs not found and returns "". A negative index passes
        /// the Count &gt; index test, but the indexer then throws ArgumentOutOfRangeException,
        /// which the catch turns into "Failed". There is no image-input fallback here.
        /// </summary>
        public string ImageByTitleAndIndexClick(string identifier, int index, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with a TITLE of " + identifier, LogFileName);
                //IF IT CAN FIND THE ELEMENT, IT EXISTS

                string theNameToUse2 = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//img[@title=\"{identifier}\"]" : $"//img[contains(@title, \"{identifier}\")]";
                ReadOnlyCollection<IWebElement> ListOfImage2 = _driver.FindElements(By.XPath(theNameToUse2));

                if (ListOfImage2.Count > index)
                {
                    //It exists
                    HighlightElement(ListOfImage2[index]);
                    ClickElement(ListOfImage2[index]);
                    return "";
                }
                else
                {

                    Logging.writeLog("IMAGE with a TITLE of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                // Same parent-click recovery as in ImageByTitleClick, applied to the match at
                // index rather than the first one.
                if (e.Message.Contains("element click intercepted: Element") || e.Message.Contains("not interactable"))
                {
                    try
                    {
                        string theNameToUse2 = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//img[@title=\"{identifier}\"]" : $"//img[contains(@title, \"{identifier}\")]";
                        ReadOnlyCollection<IWebElement> ListOfImage2 = _driver.FindElements(By.XPath(theNameToUse2));

                        if (ListOfImage2.Count > index)
                        {
                            //It exists try to pull the parent and click on the
                            var parent = ListOfImage2[index].FindElement(By.XPath("./.."));
                            ClickElement(parent);
                            return "";
                        }
                        Logging.writeLog("IMAGE with a TITLE of " + identifier + " not found", LogFileName);
                        return "";
                    }
                    catch (Exception e1)
                    {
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
        /// Searches only img tags by alt. It has no image-input fallback and no retry on a blocked
        /// click.
        /// </summary>
        public string ImageByAltClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with an ALT of " + identifier, LogFileName);
                //IF IT CAN FIND THE ELEMENT, IT EXISTS

                string theNameToUse = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//img[@alt=\"{identifier}\"]" : $"//img[contains(@alt, \"{identifier}\")]";
                ReadOnlyCollection<IWebElement> ListOfImage = _driver.FindElements(By.XPath(theNameToUse));

                if (ListOfImage.Count > 0)
                {
                    //It exists
                    HighlightElement(ListOfImage[0]);
                    ClickElement(ListOfImage[0]);
                    return "";
                }
                else
                {


                    Logging.writeLog("IMAGE with an ALT of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") ||
                   e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                   e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        public string ImageBySrcClick(string identifier, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with a SRC of " + identifier, LogFileName);
                //IF IT CAN FIND THE ELEMENT, IT EXISTS

                string theNameToUse = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//img[@src=\"{identifier}\"]" : $"//img[contains(@src, \"{identifier}\")]";
                ReadOnlyCollection<IWebElement> ListOfImage = _driver.FindElements(By.XPath(theNameToUse));

                if (ListOfImage.Count > 0)
                {
                    //It exists
                    HighlightElement(ListOfImage[0]);
                    ClickElement(ListOfImage[0]);
                    return "";
                }
                else
                {
                    Logging.writeLog("IMAGE with a SRC of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") ||
                   e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                   e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// The Exists methods flip the default and match exactly unless UseRegEx is passed.
        /// FindElement throws when nothing matches, so absence and any other error both yield
        /// false. A present but hidden image also yields false, because Displayed is what is
        /// returned.
        /// </summary>
        public bool ImageBySrcExists(string identifier, params string[] args)
        {
            try
            {
                string theNameToUse = args.Contains("UseRegEx", StringComparison.Ordinal) ? $"//img[contains(@src, \"{identifier}\")]" : $"//img[@src=\"{identifier}\"]";
                IWebElement ImageElement = _driver.FindElement(By.XPath(theNameToUse));
                return ImageElement.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Zero-based index into the src matches, with the same bounds behaviour as
        /// ImageByTitleAndIndexClick. There is no recovery on a blocked click.
        /// </summary>
        public string ImageBySrcAndByIndexClick(string identifier, int IndexNumber, params string[] args)
        {
            try
            {
                Logging.writeLog("Attempting to CLICK IMAGE with a SRC of " + identifier, LogFileName);
                //IF IT CAN FIND THE ELEMENT, IT EXISTS

                string theNameToUse = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//img[@src=\"{identifier}\"]" : $"//img[contains(@src, \"{identifier}\")]";
                ReadOnlyCollection<IWebElement> ListOfImage = _driver.FindElements(By.XPath(theNameToUse));

                if (ListOfImage.Count > IndexNumber)
                {
                    //It exists
                    HighlightElement(ListOfImage[IndexNumber]);
                    ClickElement(ListOfImage[IndexNumber]);
                    return "";
                }
                else
                {
                    Logging.writeLog("IMAGE with a SRC of " + identifier + " not found", LogFileName);
                    return "";
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR " + e.Message, LogFileName);
                if (e.Message.ToLower().Contains("chrome not reachable") || e.Message.ToLower().Contains("invalid session id") ||
                   e.Message.ToLower().Contains("no such window: target window already closed") || e.Message.Contains("The HTTP request to the remote WebDriver server for URL") ||
                   e.Message.Contains("Unable to connect to the remote server"))
                    return "NoPage";
                return "Failed";
            }
        }

        /// <summary>
        /// Alt counterpart of ImageBySrcExists. It returns the first match's Displayed, so a hidden
        /// image reports false.
        /// </summary>
        public bool ImageByAltExists(string identifier, params string[] args)
        {
            try
            {
                string theNameToUse = args.Contains("UseRegEx", StringComparison.Ordinal) ? $"//img[contains(@alt, \"{identifier}\")]" : $"//img[@alt=\"{identifier}\"]";
                IWebElement ImageElement = _driver.FindElement(By.XPath(theNameToUse));
                return ImageElement.Displayed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tests existence only, with no visibility check. It falls back to image-type inputs, and
        /// UseRegEx governs both queries.
        /// </summary>
        public bool ImageByIdExists(string identifier, params string[] args)
        {
            try
            {
                //IF IT CAN FIND THE ELEMENT, IT EXISTS

                string theNameToUse = args.Contains("UseRegEx", StringComparison.Ordinal) ? $"//img[contains(@id, \"{identifier}\")]" : $"//img[@id=\"{identifier}\"]";
                ReadOnlyCollection<IWebElement> Image = _driver.FindElements(By.XPath(theNameToUse));

                if (Image.Count > 0)
                {
                    return true;
                }
                else
                {
                    theNameToUse = args.Contains("UseRegEx", StringComparison.Ordinal)
                        ? $"//input[@type=\"image\"][contains(@id, \"{identifier}\")]"
                        : $"//input[@type=\"image\"][@id=\"{identifier}\"]";
                    // Reached only when no img matched. The result then depends solely on whether
                    // an image input matches.
                    Image = _driver.FindElements(By.XPath(theNameToUse));

                    return Image.Count > 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the other Exists methods, this keeps the click methods' default: substring unless
        /// NoRegEx. With NoRegEx the whole class attribute must equal the identifier, so "btn" does
        /// not match class="btn primary". Substring matching also accepts "btn-large".
        /// </summary>
        public bool ImageByClassExists(string identifier, params string[] args)
        {
            try
            {
                //IF IT CAN FIND THE ELEMENT, IT EXISTS
                string theNameToUse = args.Contains("NoRegEx", StringComparison.Ordinal) ? $"//img[@class=\"{identifier}\"]" : $"//img[contains(@class, \"{identifier}\")]";
                IWebElement Image = _driver.FindElement(By.XPath(theNameToUse));
                return true;


            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Exact name match by default. It returns true as soon as FindElement finds an element,
        /// whether or not it is visible.
        /// </summary>
        public bool ImageByNameExists(string identifier, params string[] args)
        {
            try
            {
                //IF IT CAN FIND THE ELEMENT, IT EXISTS
                string theNameToUse = args.Contains("UseRegEx", StringComparison.Ordinal) ? $"//img[contains(@name, \"{identifier}\")]" : $"//img[@name=\"{identifier}\"]";
                IWebElement Image = _driver.FindElement(By.XPath(theNameToUse));
                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same shape as ImageByNameExists but for title. There is no visibility check, and a
        /// missing element surfaces as a thrown exception that becomes false.
        /// </summary>
        public bool ImageByTitleExists(string identifier, params string[] args)
        {
            try
            {
                string theNameToUse = args.Contains("UseRegEx", StringComparison.Ordinal) ? $"//img[contains(@title, \"{identifier}\")]" : $"//img[@title=\"{identifier}\"]";
                //IF IT CAN FIND THE ELEMENT, IT EXISTS
                IWebElement Image = _driver.FindElement(By.XPath(theNameToUse));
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
