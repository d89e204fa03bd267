/*
 * Drives the first two pages of a browser-based quote: choosing the product, state, policy type
 * and effective date on the home page, then accepting the eligibility agreement. Each method does
 * its one-time setup once, guarded by a visited flag, and then polls once a second until the page
 * changes or QRGlobals.NextSite or QRGlobals.CancelQuoting is set. The handsFree flag decides
 * whether the code clicks the buttons itself or shows a prompt in infoBox and waits for the user.
 * When access is missing in hands-free mode, the code records a zero quote, sets valid to false,
 * clicks Save and Exit and closes the browser. Both methods return an empty string on every path.
 */
using OpenQA.Selenium;
using System;
using System.Collections.ObjectModel;

namespace CyviRix
{
  public sealed partial class Site_Bankers_Home : CyviRix.Automation.WebSitePropertyCarrier
  {
    /// <summary>
    /// For FL, TX, LA, and SC when portalLink is set, the quote starts through a portal link and
    /// the product, state and subline select lists. Every other state instead looks for an anchor
    /// whose text equals formType and whose href names the state.
    /// </summary>
    private string HomePage()
    {
      infoBox.Update(browser.SafehWnd(), "Home Page", LogFileName, false);
      // Once homePageVisited is set, later calls skip all setup and only run the wait at the end.
      if (this.homePageVisited == false)
      {
        this.homePageVisited = true;
        // Any exception during setup is swallowed by the empty catch, and control still reaches
        // the wait that follows.
        try
        {
          CF.WaitUsingTicks(2.5);
          // SC needs a non-null portalLink to use this branch; FL, TX and LA use it whatever
          // portalLink holds.
          if (ho.State == "FL" || ho.State == "TX" || ho.State == "LA" || (ho.State == "SC" && portalLink != null))
          {
            if (this.browser.LinkByTextExists(portalLink))
            {
              infoBox.Update(browser.SafehWnd(), "Selecting Product", LogFileName, false);
              if (browser is CyviRix.Automation.AutomateChrome) //needs an extra click
              {
                browser.LinkByTextClick("Products", "Highlight");
              }
              // A "NoPage" result aborts the rest of the setup with an empty string.
              if (this.browser.LinkByTextClick(portalLink, "Highlight") == "NoPage") return "";
              CF.WaitUsingTicks(1);
              System.DateTime startTime = System.DateTime.Now;
              // Polls once a second until the product list appears or CF.ElapsedTime reaches 30.
              // Each pass attaches to the point-of-sale window. When that window is found, the
              // code attaches to another page, closes it, and then attaches to the point-of-sale
              // window again.
              while (!browser.SelectListByIdExists("product") && CF.ElapsedTime(startTime) < 30)
              {
                this.browser.AttachToPageByURL("homeowners.bankersinsurance.com/pos", AttachToPageTimeoutLength);
                if (this.browser.Exists)
                {
                  this.browser.AttachToPageByURL("bintechpartners.com", AttachToPageTimeoutLength);
                  // If the second attach found nothing, or landed back on the point-of-sale URL,
                  // the code attaches to the company page instead, so the Close below does not
                  // target the point-of-sale window.
                  if (browser.Exists == false || browser.GETURL().Contains("homeowners.bankersinsurance.com/pos"))
                    this.browser.AttachToPageByURL("bankersinsurance.com/Company", AttachToPageTimeoutLength);
                  this.browser.Close();
                  this.browser.AttachToPageByURL("homeowners.bankersinsurance.com/pos", AttachToPageTimeoutLength);
                }
                CF.WaitUsingTicks(1);
              }
            }
            else if (product == "Dwelling Fire" && this.browser.LinkByTextExists("Dwelling Property"))
            {
              // portalLink is overwritten here, so any later message that uses it shows this link
              // text.
              portalLink = "Dwelling Property";
              infoBox.Update(browser.SafehWnd(), "Selecting Product", LogFileName, false);
              if (this.browser.LinkByTextClick(portalLink, "Highlight") == "NoPage") return "";
              CF.WaitUsingTicks(1);
              System.DateTime startTime = System.DateTime.Now;
              // Here a window found at the point-of-sale URL is closed outright. The loop keeps
              // going until the product list exists or 30 elapses.
              while (!browser.SelectListByIdExists("product") && CF.ElapsedTime(startTime) < 30)
              {
                this.browser.AttachToPageByURL("homeowners.bankersinsurance.com/pos", AttachToPageTimeoutLength);
                if (this.browser.Exists)
                {
                  this.browser.Close();
                }
                CF.WaitUsingTicks(1);
              }
            }
            else
            {
              if (handsFree)
              {
                // The message strips " Texas" from the link text, so a link named "X Texas" is
                // reported as "X".
                CreateZeroQuote("There was an error trying to click the portal link for '" + portalLink.Replace(" Texas", "") + "'. Verify the logins have access to quoting.");
                valid = false;
                this.browser.DivByTextClick("Save and Exit", "NoRegEx");
                this.browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                return "";
              }
              else
              {
                // After the prompt, waits until the product list shows up, the URL turns blank, or
                // quoting is skipped or cancelled.
                infoBox.Update(browser.SafehWnd(), "We weren't able to find the link for the portal '" + portalLink.Replace(" Texas", "") + "'. Verify the logins have access to quoting for this portal and manually click it to continue with the quote.", LogFileName, true);
                while (!this.browser.SelectListByIdExists("product") && !string.IsNullOrWhiteSpace(this.browser.GETURL()) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
              }
            }
            // The estimator only runs when the quote asks for RCE and the page offers the 360
            // link.
            if (ho.RCE && this.browser.LinkByTextExists("360 Replacement Cost Estimator"))
            {
              // If an amount is already available, it is used directly. An empty result means the
              // estimator site has to be run in this browser.
              string rceAmount = QRGlobals.GetRCEAmountAll(CarrierName, "360Value", this.browser.SafehWnd(), handsFree);
              if (string.IsNullOrEmpty(rceAmount))
              {
                infoBox.Update(browser.SafehWnd(), "Getting RCE", LogFileName, false);
                // RCEValue is cleared first, so a value left over from an earlier quote cannot be
                // mistaken for this run's result.
                QRGlobals.RCEValue = "";
                infoBox.Update(browser.SafehWnd(), "Clicked 360 Replacement Cost Estimator", LogFileName, false);
                if (this.browser.LinkByTextClick("360 Replacement Cost Estimator", "Highlight") == "NoPage") return "";
                // The estimator shares this browser and quote data. Its exceptions are written to
                // the log and not rethrown, so quoting goes on without an RCE value.
                using (Site_360Value_RCE rce = new Site_360Value_RCE(this.belmeRo, this.browser, this.CarrierName, this.LogFileName, this.client, this.ho, this.handsFree, this.browserType, false))
                {
                  try
                  {
                    rce.StartRCE();
                  }
                  catch (Exception ex)
                  {
                    Logging.writeLog("Error occurred in " + rce.CarrierName + " and recorded to the " + rce.LogFileName + " Log File", "BelmeRo");
                    Logging.writeLog("ERROR - " + ex.Message + Environment.NewLine + ex.StackTrace, rce.LogFileName);
                  }
                }
                // coverageA changes only when the estimator produced a value.
                if (!string.IsNullOrEmpty(QRGlobals.RCEValue)) coverageA = CF.RoundUp(QRGlobals.RCEValue, 1E2);
              }
              else
              {
                QRGlobals.RCEValue = rceAmount;
                if (!string.IsNullOrEmpty(rceAmount)) coverageA = CF.RoundUp(rceAmount, 1E2);
              }
              // Coverages are recomputed in both branches, after coverageA may have changed.
              SetCoverages();
            }
            infoBox.Update(browser.SafehWnd(), "Setting Product", LogFileName, false);
            if (this.browser.SelectListByIdSetBySelection("product", this.product, "Highlight", "DispatchChange") == "No Page") return "";
            // The state list holds full state names, so the abbreviation is converted before it is
            // looked up. If the name is missing, the logins cannot quote that state.
            if (this.browser.SelectListByIdGetAllSelectionsReturnList("state").Contains(CF.GetStateFromAbrev(ho.State)))
            {
              infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName, false);
              if (this.browser.SelectListByIdSetBySelection("state", CF.GetStateFromAbrev(ho.State), "Highlight", "DispatchChange") == "No Page") return "";
            }
            else
            {
              if (handsFree)
              {
                CreateZeroQuote("The Logins used do not have access to quote " + ho.State + " " + this.formType);
                valid = false;
                this.browser.DivByTextClick("Save and Exit", "NoRegEx");
                this.browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                return "";
              }
              else
              {
                infoBox.Update(browser.SafehWnd(), "The Logins used do not have access to quote " + ho.State + " " + this.formType + ". Close site to continue with next quote", LogFileName, true);
                // The zero quote is recorded in both modes. In manual mode the code then waits for
                // the state list to disappear, meaning the user closed the site, before returning.
                CreateZeroQuote("The Logins used do not have access to quote " + ho.State + " " + this.formType);
                while (this.browser.SelectListByIdExists("state")) CF.WaitUsingTicks(1);
                return "";
              }
            }
            // The subline list must contain formType exactly. Otherwise the same no-access
            // handling as for the state list applies.
            if (this.browser.SelectListByIdGetAllSelectionsReturnList("subline").Contains(this.formType))
            {
              infoBox.Update(browser.SafehWnd(), "Setting Policy Type", LogFileName, false);
              if (this.browser.SelectListByIdSetBySelection("subline", this.formType, "Highlight", "DispatchChange") == "No Page") return "";
            }
            else
            {
              if (handsFree)
              {
                CreateZeroQuote("The Logins used do not have access to quote " + ho.State + " " + this.formType);
                valid = false;
                this.browser.DivByTextClick("Save and Exit", "NoRegEx");
                this.browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                return "";
              }
              else
              {
                infoBox.Update(browser.SafehWnd(), "The Logins used do not have access to quote " + ho.State + " " + this.formType + ". Close site to continue with next quote", LogFileName, true);
                CreateZeroQuote("The Logins used do not have access to quote " + ho.State + " " + this.formType);
                while (this.browser.SelectListByIdExists("state")) CF.WaitUsingTicks(1);
                return "";
              }
            }
            infoBox.Update(browser.SafehWnd(), "Setting Effective Date...", LogFileName, false);
            // Opens the first calendar icon. GetCalendarID then supplies the suffix that the
            // datepicker element ids are built from.
            if (this.browser.SpanByClassAndByIndexClick("glyphicon glyphicon-calendar", 0) == "NoPage") return "";
            calendarID = GetCalendarID();
            // Two title clicks are needed so that the year spans, and then the month spans, can be
            // clicked in the next steps.
            if (this.browser.ButtonByIdClick("datepicker--"+ calendarID + "-title") == "NoPage") return "";
            if (this.browser.ButtonByIdClick("datepicker--" + calendarID + "-title") == "NoPage") return "";
            if (this.browser.SpanByTextClick(this.year) == "NoPage") return "";
            infoBox.Update(browser.SafehWnd(), "Setting Month", LogFileName, false);
            if (this.browser.SpanByTextClick(this.month) == "NoPage") return "";
            // Counts the visible spans whose text equals the day, because the picker can also show
            // days from a neighbouring month. Only Chrome is counted; other browsers keep 0.
            int numOfDays = 0;
            if (browser is CyviRix.Automation.AutomateChrome)
            {
              CyviRix.Automation.AutomateChrome chrome = browser as CyviRix.Automation.AutomateChrome;
              ReadOnlyCollection<IWebElement> iwebelements = chrome._driver.FindElements(By.XPath("//span[text()='" + day + "']"));
              numOfDays = iwebelements.Count;
            }
            int dayOfWeek;
            // With two or more matches, low days take the first match and high days the second.
            // For example, day "5" uses index 0 and day "20" uses index 1.
            if (numOfDays > 1)//Check to see if there is another month that contains the same day
            {//Click on the nearest month that contains the day of the month
              if (CF.ConvertStringToInteger(day) < 14) dayOfWeek = 0;
              else dayOfWeek = 1;
            }
            else
            {//No month contained day of the month so click on the only day of the month
              dayOfWeek = 0;
            }
            infoBox.Update(browser.SafehWnd(), "Setting Day", LogFileName, false);
            if (this.browser.SpanByTextAndIndexClick(this.day, dayOfWeek) == "NoPage") return "";
            // Counts again after the click. If any span with that day text is still present, the
            // other index is clicked, for example index 1 followed by index 0. With a count of 0
            // there is no second click.
            int numOfDays2 = 0;
            if (browser is CyviRix.Automation.AutomateChrome)
            {
              CyviRix.Automation.AutomateChrome chrome = browser as CyviRix.Automation.AutomateChrome;
              ReadOnlyCollection<IWebElement> iwebelements = chrome._driver.FindElements(By.XPath("//span[text()='" + day + "']"));
              numOfDays2 = iwebelements.Count;
            }
            if (numOfDays2 != 0)//Recheck to see if there is another month that contains the same day
            {//Click on the nearest month that contains the day of the month
              if (dayOfWeek == 0) dayOfWeek = 1; else dayOfWeek = 0;
              infoBox.Update(browser.SafehWnd(), "Setting Day", LogFileName, false);
              if (this.browser.SpanByTextAndIndexClick(this.day, dayOfWeek) == "NoPage") return "";
            }
            #region Click Begin Quote or Requote
            // In hands-free mode Begin Quote is clicked only if the button exists. Either way, the
            // loop below waits until the product list has gone.
            if (handsFree)
            {
              if (browser.ButtonByIdExists("beginQuote"))
              {
                infoBox.Update(browser.SafehWnd(), "Clicked Begin Quote", LogFileName, false);
                if (this.browser.ButtonByIdClick("beginQuote") == "NoPage") return "";
              }
            }
            else
            {
              infoBox.Update(browser.SafehWnd(), "Click Begin Quote to Continue", LogFileName, true);
            }
            while (this.browser.SelectListByIdExists("product") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
              CF.WaitUsingTicks(1);
            }
            #endregion
          }
          else
          {
            // Other states have no portal step; the quote starts from a form-type link tied to the
            // state.
            bool findLink = false;
            infoBox.Update(browser.SafehWnd(), "Clicking FormType Link. . .", LogFileName, false);
            if (browser is CyviRix.Automation.AutomateChrome)
            {
              CyviRix.Automation.AutomateChrome chrome = browser as CyviRix.Automation.AutomateChrome;
              // Only Chrome is searched here, so in any other browser findLink stays false and the
              // no-link handling runs.
              ReadOnlyCollection<IWebElement> iwebelements = chrome._driver.FindElements(By.XPath("//a[text()='" + formType + "']"));
              foreach (IWebElement iwebelement in iwebelements)
              {
                // The first anchor whose href contains "State=" plus the abbreviation is clicked,
                // and the search stops.
                if (iwebelement.GetAttribute("href").Contains("State=" + ho.State))
                {
                  findLink = true;
                  infoBox.Update(browser.SafehWnd(), "Form Link Found", LogFileName, false);
                  chrome.ClickElement(iwebelement);
                  break;
                }
              }
            }
            if (!findLink)
            {
              if (handsFree)
              {
                CreateZeroQuote("There was an error trying to click the link to begin the quote. Verify the logins have access to quoting.");
                valid = false;
                this.browser.DivByTextClick("Save and Exit", "NoRegEx");
                this.browser.Close();
                infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                return "";
              }
              else
              {
                infoBox.Update(browser.SafehWnd(), "There was an error trying to click the link to begin the quote. Verify the logins have access to quoting for this portal and manually click it to continue with the quote.", LogFileName, true);
                // Once a second, the code attaches to the servlet page and stops as soon as the
                // TPADR1 box is present. Otherwise it attaches to the general site again. The loop
                // also ends when the browser is gone or quoting is skipped or cancelled.
                while (!this.browser.TextBoxByIdExists("TPADR1") && this.browser.Exists && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                  CF.WaitUsingTicks(1);//Wait till the browser is closed or denied access
                  this.browser.AttachToPageByURL("https://secure4.bankersinsurance.com/servlet", AttachToPageTimeoutLength);
                  if (this.browser.Exists && this.browser.TextBoxByIdExists("TPADR1")) { break; }
                  this.browser.AttachToPageByURL("bankersinsurance.com", AttachToPageTimeoutLength);
                }
              }
            }
          }
        }
        catch { }
      }
      // This wait runs on every call, not just the first. FL and TX wait for the product list to
      // disappear. Every other state, LA and SC included, waits while either left-menu cell is
      // still present.
      if (ho.State == "FL" || ho.State == "TX")
      {
        while (this.browser.SelectListByIdExists("product") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
      }
      else
      {
        // The flag is not set in this method. When it is true, the user is asked to close the
        // site, which ends the wait below.
        if(confirmCreditMessageDisplayed) infoBox.Update(browser.SafehWnd(), "Close site to continue with the next quote.", LogFileName, true);
        while ((this.browser.TableCellByIdExists("menuLeft") || this.browser.TableCellByIdExists("leftmenu")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
      }
      infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
      return "";
    }
    /// <summary>
    /// Ticks the eligibility agreement once, then moves on or prompts the user, and waits until the
    /// agreement checkbox has left the page.
    /// </summary>
    private string EligibilityPage()
    {
      infoBox.Update(browser.SafehWnd(), "Eligibility Page", LogFileName, false);
      if (this.eligibilityVisited == false)
      {
        this.eligibilityVisited = true;
        try
        {
          infoBox.Update(browser.SafehWnd(), "Accepting Agreement", LogFileName, false);
          // The box is only checked when it is currently unchecked, so an agreement that is
          // already ticked is left alone.
          if (!this.browser.CheckBoxByIdChecked("eligibilityFlag1", "Highlight"))
          {
            if (this.browser.CheckBoxByIdCheck("eligibilityFlag1", "Highlight") == "NoPage") return "";
          }
        }
        catch { }
      }
      // This runs on every call. A repeat call can click Continue again even though the agreement
      // step is skipped.
      if (handsFree)
      {
        if (this.browser.ButtonByIdExists("continue"))
        {
          infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName, false);
          if (this.browser.ButtonByIdClick("continue", "Highlight") == "NoPage") return "";
        }
      }
      else
      {
        infoBox.Update(browser.SafehWnd(), "Verify Entry and click Continue.", LogFileName, true);
      }
      // The page counts as left once eligibilityFlag1 no longer exists. Until then, the code polls
      // once a second unless quoting is skipped or cancelled.
      while (this.browser.CheckBoxByIdExists("eligibilityFlag1") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
        CF.WaitUsingTicks(1);
      infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
      return "";
    }
  }
}
