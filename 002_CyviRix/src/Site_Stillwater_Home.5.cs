using OpenQA.Selenium;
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
    }
}
