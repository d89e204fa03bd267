using CyviRix.Excel;
using System.Windows.Forms;
using System;
using CyviRix.Automation;
using System.Net.NetworkInformation;
using System.Windows.Automation;

namespace CyviRix
{
    public sealed partial class Site_AmericanIntegrity_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Sets the Property Location,private or park, which is handled by the Carrier scraping code.
        /// If it's a park, it also looks up the park name.
        /// 1) Checking if mobile home park is no
        /// 2) If not, look up the park
        /// 3) If not found, set it as private and display an info message.
        /// </summary>
        private void GetPropertyLocation()
        {
            var alreadyExisting = false;

            infoBox.Update(browser.SafehWnd(), $"Setting Property Type", LogFileName, false);
            // Private property is chosen when the park answer is "No" or there is no park or
            // subdivision name, since the lookup has nothing to search for without one.
            if (mobileHomePark == "No" || string.IsNullOrWhiteSpace(mh.ParkSubdivision))
            {
                browser.RadioButtonByIdClick("BasicPolicy.MHPropertyTypeCd_2", new string[] { "Highlight" });

            }
            else
            {
                browser.RadioButtonByIdClick("BasicPolicy.MHPropertyTypeCd_1", new string[] { "Highlight" });
                // Brief pause so the form can react to the park selection before the lookup icon
                // is clicked.
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), $"Looking up Park Name", LogFileName, false);
                // Index 1 picks the second image with this source, so the order of the lookup
                // icons on the page matters.
                browser.ImageBySrcAndByIndexClick("https://ai.iscs.com/img/lookup-small.png", 1, new string[] { "Highlight" });
                CF.WaitUsingTicks(2);

                if (!alreadyExisting)
                {
                    infoBox.Update(browser.SafehWnd(), $"Park not found, setting as Private Property.", LogFileName, false);
                    // Same radio button as the private branch above.
                    browser.RadioButtonByIdClick("BasicPolicy.MHPropertyTypeCd_2",new string[]{"Highlight"});
                }
            }
        }
    }
}
