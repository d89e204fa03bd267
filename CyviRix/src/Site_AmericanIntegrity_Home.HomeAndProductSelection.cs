/*
 * Drives the home page and the product selection page of a quoting site through the shared browser
 * helper, posting each step to the info box and log. Each handler acts only on its first visit,
 * guarded by a visited flag, and later calls only wait. Both then poll until the page's marker
 * element is gone or a global next-site or cancel flag is set. They return "Closed Unexpectedly"
 * when a browser call reports "NoPage", and an empty string otherwise.
 */
using System;
using System.Windows.Forms;

namespace CyviRix
{
	public sealed partial class Site_AmericanIntegrity_Home : Automation.WebSitePropertyCarrier
	{
        private string Home()
        {
            infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName);
            // The flag is set before any action, so a retry after a failed click goes straight to
            // the wait loop.
            if (!HomeVisited)
            {
                HomeVisited = true;
                if (browser.LinkByIdExists("NewQuote", "NoRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked New Quote", LogFileName);
                    if (browser.LinkByIdClick("NewQuote", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                    infoBox.Update(browser.SafehWnd(), "Home Page Complete.", LogFileName);
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "New Quote button not found, verify logins have access to quote.", LogFileName);
                    // With no New Quote link, a zero quote is recorded with the reason before
                    // deciding whether to stop.
                    CreateZeroQuote("New Quote button not found, verify logins have access to quote.");
                    // Hands-free runs mark the quote invalid, sign out, dismiss any page dialog
                    // and close the browser.
                    if (handsFree)
                    {
                        valid = false;
                        result = "New Quote not found";
                        browser.LinkByIdClick("SignOut", "NoWait");
                        CF.WaitUsingTicks(1);
                        if (browser.DialogBoxExist("Message from webpage")) browser.CloseDialogNoTitle();
                        CF.WaitUsingTicks(1);
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                        return "";
                    }
                    // Outside hands-free mode the user is told to close the site and the method
                    // falls through to the wait loop.
                    infoBox.Update(browser.SafehWnd(), "New Quote button not found, Close site to continue with next quote", LogFileName, !handsFree);
                }
            }
            while ((browser.LinkByIdExists("NewQuote") || browser.LinkByIdExists("MyInboxViews")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

        private string ProductSelection()
        {
            infoBox.Update(browser.SafehWnd(), "Product Selection Page", LogFileName);
            // The first visit sets the effective date, then the state, clicks Continue and, after
            // one tick, clicks the form type link; the first "NoPage" ends the sequence.
            if (!ProductSelectionVisited)
            {
                ProductSelectionVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Effective Date", LogFileName);
                if (browser.TextBoxByIdSetValue("BasicPolicy.EffectiveDt", policyEffectiveDate, "Highlight", "NoRegEx", "Blur") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetBySelection("BasicPolicy.ControllingStateCd", state, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser.LinkByIdClick("Continue", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
                CF.WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Form Type", LogFileName);
                if (browser.LinkByTextClick(formTypeLink, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            while (browser.SelectListByIdExists("BasicPolicy.CarrierGroupCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";
        }

    }
}
