/*
 * Signs in to the site and maps claim loss descriptions to the site's loss-type labels.
 * EnterUsername submits the username and GetLoginSiteAndPasswordId then works out which sign-in
 * page followed. It sets one flag and leaves the matching textbox id in passwordId for later
 * password entry. CheckForOpenPolicyMFA waits out a multi-factor prompt until the "Quotes" link
 * appears. GetLossType and the two package lists are lookups with no browser state.
 */
using CyviRix.Automation;
using System;
using System.Collections.Generic;

namespace CyviRix
{
    public sealed partial class Site_SouthernOak_Home : WebSitePropertyCarrier, IDisposable
    {
        #region helper methods
        /// <summary>
        /// Matching is exact and case-sensitive, so "hail" or a null value falls through to the
        /// default and returns "N/A".
        /// </summary>
        private string GetLossType(string Submitted)
        {
            switch (Submitted)
            {
                case "Falling Objects":
                    // Returns an empty string rather than "N/A", so a caller testing for "N/A"
                    // will not match this case.
                    return "";
                case "Lightning":
                    return "Lightning - Act of God";
                case "Hail":
                    return "Hail - Act of God";
                case "Wind":
                case "Hurricane":
                    return "Wind - Act of God";
                case "Earthquake":
                    return "Earthquake - Act of God";
                case "Landslide":
                    return "Earth Movement - Act of God";
                case "Flood":
                    return "Flood - Act of God";
                case "Tornado":
                    // Tornado gets the same label as Wind and Hurricane above, just through its
                    // own case label.
                    return "Wind - Act of God";
                case "Sinkhole":
                    return "Sinkhole - Act of God";
                case "Loss Assessment - Act of God":
                    return "All Other - Act of God";
                case "Loss Assessment - Non Act of God":
                    return "All Other - Non Act of God";
                case "Electrical Fire":
                case "Fireplace Fire":
                case "Heating System Fire":
                case "Woodburning Stove Fire":
                case "Grease Fire":
                case "Smoking, Matches Fire":
                case "Storage of combustible materials Fire":
                case "Off Premises Fire":
                case "Undetermined Fire":
                    return "Fire - Non Act of God";
                case "Animal Bite - Bodily Injury":
                case "Animal Related (non-bite) - Bodily Injury":
                case "Fall on Ice and Snow - Bodily Injury":
                case "Fall Inside Home - Bodily Injury":
                case "Fall Outside Home - Bodily Injury":
                case "Sports Related - Bodily Injury":
                case "Other Bodily Injury":
                    return "Liability - Non Act of God";
                case "Animal Related - Property Damage":
                case "Sports Related - Property Damage":
                    // Several unrelated inputs collapse to "N/A", the same value the default
                    // returns, so a caller cannot tell a listed-but-unmapped type from an unknown
                    // one.
                    return "N/A";
                case "Property Damage to Property of Others":
                    return "Damage to Property of Others - Non Act of God";
                case "Residence Employee Liability":
                case "Additional Dwelling Rented to Others Liability":
                case "Additional Dwelling Maintained by Insured Liability":
                case "Business Pursuits Liability":
                case "Incidental Office Occupancy Liability":
                case "Day Care Liability":
                case "All Terrain Vehicle Liability":
                case "Snowmobile Liability":
                case "Watercraft Liability":
                    return "Liability - Non Act of God";
                case "Theft":
                    return "Theft";
                case "Mysterious Disappearance - On Premises":
                case "Mysterious Disappearance - Off Premises":
                    return "Mysterious disappearance";
                case "Plumbing":
                case "Sewer Back-up":
                case "Water Damage":
                    return "Water Damage - Non Act of God";
                case "Credit Card":
                case "Money":
                case "Securities":
                case "Computer":
                case "Refrigerator Contents":
                    return "Extended coverage perils";
                case "SPP Physical Damage":
                case "Watercraft Physical Damage":
                    return "N/A";
                // Other Personal Property shares the extended coverage result with the other personal property types.
                case "Other Personal Property":
                    return "Extended coverage perils";
                case "Explosion":
                    return "Explosion";
                case "Falling Trees":
                case "Glass":
                    return "N/A";
                case "Smoke":
                    return "Smoke";
                case "Vandalism, Riot, Civil Commotion":
                    return "Vandalism and malicious mischief";
                case "Rot/Mold/Fungi":
                    return "N/A";
                case "Other Physical Damage":
                    return "N/A";
                // Any text not listed above, including null, ends here.
                default:
                    return "N/A";
            }
        }

        /// <summary>
        /// Gives the site's postback, started by a "Change" event, the given ticks and then waits
        /// for the page to finish loading before the next field is read.
        /// </summary>
        private void SpinnerWait(int SecsToWait = 1)
        {
            CF.WaitUsingTicks(SecsToWait);
            browser.WaitForComplete();
        }

        private void EnterUsername()
        {
            infoBox.Update(browser.SafehWnd(), "Filling User Name", LogFileName, false);
            // A "NoPage" result aborts the rest of the step, so Next is never clicked. If CLI is
            // null, the null-conditional passes a null username.
            if (browser.TextBoxByIdSetValue("i0116", CLI?.Username, "Highlight", "NoRegEx", "KeyDown") == "NoPage") return;
            CF.WaitUsingTicks(2);

            infoBox.Update(browser.SafehWnd(), "Clicked Next", LogFileName, false);
            if (browser.ButtonByIdClick("idSIButton9", "Highlight", "NoRegEx") == "NoPage") return;

            // Waits for the next page so that GetLoginSiteAndPasswordId sees the post-username
            // screen.
            browser.WaitForComplete(10);
        }

        /// <summary>
        /// Checks run in a fixed order and the first match sets its flag and returns. If nothing
        /// matches, no flag is set and passwordId is left at "input29", the last id tried.
        /// </summary>
        private void GetLoginSiteAndPasswordId()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Organization Login Screen...", LogFileName, false);
            CF.WaitUsingTicks(2);
            // The URL is read once, before any branch, so the URL checks below use the page as it
            // was after this wait.
            string CurURL = browser.GETURL();

            passwordId = "passwordEntry";
            if (browser.TextBoxByIdIsVisible(passwordId, "WaitTime:2", "WaitVisible"))
            {
                microsoftEntra = true;
                return;
            }
            else if (browser.ElementByTagAndAttributeValueExists("div", "aria-label", "Use your password", "Highlight", "UseRegEx"))
            {
                // This branch clicks the password option, so the page then shows the
                // "passwordEntry" box that the reassignment below points to.
                microsoftFingerprint = true;
                passwordId = "passwordEntry";
                infoBox.Update(browser.SafehWnd(), "Clicking use your password", LogFileName, false);
                browser.ElementByTagAndAttributeValueClick("div", "aria-label", "Use your password", 0, "Highlight", "UseRegEx");
                CF.WaitUsingTicks(1);
                browser.WaitForComplete(10);
                return;
            }
            else if (!string.IsNullOrWhiteSpace(CurURL))
            {
                // The comparison is done on the uppercased URL, so letter case in the address does
                // not matter. These branches leave passwordId as "passwordEntry".
                if (CurURL.ToUpper().Contains("GODADDY"))
                {
                    goDaddy = true;
                    return;
                }
                if (CurURL.ToUpper().Contains("HTTPS://APP.BYNDID.COM/"))
                {
                    beyondIdentity = true;
                    return;
                }
            }

            // Reached when neither the earlier ids nor the URL matched. Each later probe
            // overwrites passwordId before testing visibility.
            passwordId = "i0118";
            if (browser.TextBoxByIdIsVisible(passwordId, "WaitTime:1", "WaitVisible"))
            {
                microsoftRegular = true;
                return;
            }

            passwordId = "idTxtBx_OTC_Password";
            if (browser.TextBoxByIdIsVisible(passwordId, "WaitTime:1", "WaitVisible"))
            {
                microsoftOTC = true;
                return;
            }

            passwordId = "input29";
            if (browser.TextBoxByIdIsVisible(passwordId, "WaitTime:1", "WaitVisible"))
            {
                okta = true;
                return;
            }
        }

        /// <summary>
        /// The "Quotes" link serves as the sign that the search page is reachable.
        /// </summary>
        private void CheckForOpenPolicyMFA()
        {
            // Returns at once when no prompt is blocking, so the message and waits are skipped.
            if (browser.LinkByTextExists("Quotes"))
                return;
            infoBox.Update(browser.SafehWnd(), "Complete MFA to continue policy search.", LogFileName, true);
            DateTime sw = DateTime.Now;
            // Polls until the link appears or CF.ElapsedTime from the start reaches 150. Either
            // way execution continues, so a timeout is not reported here.
            while (!browser.LinkByTextExists("Quotes") && CF.ElapsedTime(sw) < 150)
                CF.WaitUsingTicks(1);
            // A final wait and page-complete check follow, so the caller starts on a loaded page.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            CF.WaitUsingTicks(1);
            browser.WaitForComplete(10);
        }

        /// <summary>
        /// Both lists start with "" and "None", so a blank or "None" package still counts as a
        /// listed value.
        /// </summary>
        public static readonly List<string> premiumPackages = new List<string> { "", "None", "Acorn Plus", "Canopy Plus", "Evergreen Plus" };
        public static readonly List<string> goldenLeafPackages = new List<string> { "", "None", "Acorn", "Canopy" };
        #endregion
    }
}
