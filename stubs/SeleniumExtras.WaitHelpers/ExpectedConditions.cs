// Small stand-in for the ExpectedConditions class of the DotNetSeleniumExtras.WaitHelpers package, which no
// registry here serves. It holds only the conditions the program calls, for use with WebDriverWait.Until:
// each returns null (or false) while its condition is not met, so the wait keeps polling.
using System;
using OpenQA.Selenium;

namespace SeleniumExtras.WaitHelpers
{
    public sealed class ExpectedConditions
    {
        private ExpectedConditions() { }

        /// <summary>
        /// The element once it is in the page, whether shown or not.
        /// </summary>
        public static Func<IWebDriver, IWebElement> ElementExists(By locator)
        {
            return (driver) =>
            {
                try
                {
                    return driver.FindElement(locator);
                }
                catch (NoSuchElementException)
                {
                    return null;
                }
            };
        }

        /// <summary>
        /// The element once it is in the page and displayed.
        /// </summary>
        public static Func<IWebDriver, IWebElement> ElementIsVisible(By locator)
        {
            return (driver) =>
            {
                try
                {
                    IWebElement element = driver.FindElement(locator);
                    return element.Displayed ? element : null;
                }
                catch (NoSuchElementException)
                {
                    return null;
                }
                catch (StaleElementReferenceException)
                {
                    return null;
                }
            };
        }

        /// <summary>
        /// The element once it is displayed and enabled.
        /// </summary>
        public static Func<IWebDriver, IWebElement> ElementToBeClickable(By locator)
        {
            return (driver) =>
            {
                try
                {
                    IWebElement element = driver.FindElement(locator);
                    return element.Displayed && element.Enabled ? element : null;
                }
                catch (NoSuchElementException)
                {
                    return null;
                }
                catch (StaleElementReferenceException)
                {
                    return null;
                }
            };
        }

        /// <summary>
        /// True once the element is not displayed or no longer in the page.
        /// </summary>
        public static Func<IWebDriver, bool> InvisibilityOfElementLocated(By locator)
        {
            return (driver) =>
            {
                try
                {
                    return !driver.FindElement(locator).Displayed;
                }
                catch (NoSuchElementException)
                {
                    return true;
                }
                catch (StaleElementReferenceException)
                {
                    return true;
                }
            };
        }

        /// <summary>
        /// The alert once one is open.
        /// </summary>
        public static Func<IWebDriver, IAlert> AlertIsPresent()
        {
            return (driver) =>
            {
                try
                {
                    return driver.SwitchTo().Alert();
                }
                catch (NoAlertPresentException)
                {
                    return null;
                }
            };
        }

        /// <summary>
        /// Switches the driver into the frame once it is found and can be entered; returns the driver.
        /// </summary>
        public static Func<IWebDriver, IWebDriver> FrameToBeAvailableAndSwitchToIt(By locator)
        {
            return (driver) =>
            {
                try
                {
                    return driver.SwitchTo().Frame(driver.FindElement(locator));
                }
                catch (NoSuchElementException)
                {
                    return null;
                }
                catch (NoSuchFrameException)
                {
                    return null;
                }
                catch (StaleElementReferenceException)
                {
                    return null;
                }
            };
        }
    }
}
