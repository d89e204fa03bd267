/*
 * Wait conditions, plus a polling wait built on Selenium's DefaultWait. The static factories
 * return predicates that report false instead of throwing when an element has gone stale, so a
 * wait keeps polling until the page settles or the timeout hits. Driver-level conditions suit
 * WebDriverWait, while element-level ones receive the element being waited on, as WebElementWait
 * supplies it.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix.Automation
{
    public sealed class ExpectedConditionsExtensions
    {
        /// <summary>
        /// The private constructor leaves the static factories as the only way to use this class.
        /// </summary>
        private ExpectedConditionsExtensions() { }


        public static Func<IWebDriver, System.Boolean> TextToBePresentInElementStyle(IWebElement element, string text)
        {
            return (_) =>
            {
                try
                {
                    return element.GetAttribute("style")?.Contains(text) ?? false;
                }
                catch (StaleElementReferenceException)
                {
                    return false;
                }
            };
        }


        /// <summary>
        /// A missing style attribute counts as gone and returns true; a WebDriverTimeoutException
        /// from reading the attribute also counts as gone.
        /// </summary>
        public static Func<IWebDriver, Boolean> TextToBeGoneInElementStyle(IWebElement element, string text)
        {
            return (_) =>
            {
                try
                {
                    return !(element.GetAttribute("style")?.Contains(text) ?? false);
                }
                catch (StaleElementReferenceException)
                {
                    return false;
                }
                catch (WebDriverTimeoutException)
                {
                    return true;
                }
            };
        }

        /// <summary>
        /// Returns null on a stale parent so the wait retries. An empty list is a non-null result,
        /// so a DefaultWait-based wait accepts it at once.
        /// </summary>
        public static Func<IWebDriver, List<IWebElement>> ChildElementsToBePresentByTagName(IWebElement element, string tagName)
        {
            return (_) =>
            {
                try
                {
                    return element.FindElements(By.TagName(tagName)).ToList();
                }
                catch (StaleElementReferenceException)
                {
                    return null;
                }
            };
        }

        /// <summary>
        /// A null element counts as not interactable instead of causing an exception.
        /// </summary>
        public static Func<IWebElement, bool> ElementIsInteractable()
        {
            return (element) =>
            {
                if (element == null)
                {
                    return false;
                }

                try
                {
                    return element.Displayed && element.Enabled;
                }
                catch (StaleElementReferenceException)
                {
                    return false;
                }
            };
        }



        public static Func<IWebElement, bool> ElementIsVisible()
        {
            return (element) =>
            {
                try
                {
                    return element.Displayed;
                }
                catch (StaleElementReferenceException)
                {
                    return false;
                }
            };
        }


        public static Func<IWebElement, bool> ElementIsEnabled()
        {
            return (element) =>
            {
                try
                {
                    return element.Enabled;
                }
                catch (StaleElementReferenceException)
                {
                    return false;
                }
            };
        }

        /// <summary>
        /// Never throws, so it succeeds as soon as the wait's input element is non-null.
        /// </summary>
        public static Func<IWebElement, bool> ElementExists()
        {
            return (element) =>
            {
                if (element == null)
                {
                    return false;
                }
                return true;
            };
        }
    }

    /// <summary>
    /// Polls the given element every 500 ms by default until a condition passes or the timeout
    /// elapses. NotFoundException, the base of Selenium's element-not-found exceptions, is ignored
    /// between polls.
    /// </summary>
    public class WebElementWait : DefaultWait<IWebElement>
    {
        private static TimeSpan DefaultSleepTimeout
        {
            get { return TimeSpan.FromMilliseconds(500); }
        }
        public WebElementWait(IWebElement element, TimeSpan timeout) : this(new OpenQA.Selenium.Support.UI.SystemClock(), element, timeout, DefaultSleepTimeout)
        {

        }

        public WebElementWait(OpenQA.Selenium.Support.UI.IClock clock,IWebElement element, TimeSpan timeout, TimeSpan sleepInterval)
            : base(element, clock)
        {
            Timeout = timeout;
            PollingInterval = sleepInterval;
            IgnoreExceptionTypes(typeof(NotFoundException));
        }
    }
}
