/*
 * Fills in the site's underwriting page and then reads the premium page, driving a
 * Selenium-controlled browser from the `ho` record. UnderwritingPage fills the page only on its
 * first call, guarded by `underwritingVisited`, and always hands over to Premium. Premium stores
 * the quote amount and quote number in `PQ` and adds any error-table text to `pqMessages`. It then
 * either finishes on its own when `handsFree` is set (create the quote, optionally step through
 * the "SC" packages, save and close) or prompts the user. CheckForError and CheckForErrors2 turn
 * on-page errors into zero quotes and set `valid` to false. The label helpers find element ids or
 * names from a table cell's exact text, and the deductible setters turn `allOtherPerils` codes
 * into `PQ` display strings.
 */
using Microsoft.Win32;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Support.Extensions;
using CyviRix.Automation;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Newtonsoft.Json;
using CyviRix;

namespace CyviRix
{
    public sealed partial class Site_Bankers_Home : WebSitePropertyCarrier
    {
        #region UnderwritingPage
        /// <summary>
        /// Ticks the underwriting check boxes and fills the text boxes from `ho`, then calls
        /// Premium. It returns an empty string when it finishes or when a check box or button step
        /// reports "NoPage", and returns "NoPage" when a text box step reports it. Each check box
        /// is found by its label text, so a label change on the site leaves that field unset or
        /// ends the call.
        /// </summary>
        private string UnderwritingPage()
        {
            infoBox.Update(browser.SafehWnd(), "Underwriting Page", LogFileName);
            if (!underwritingVisited)
            {
                // The flag is set before any field is filled, so a call that returns early at a
                // "NoPage" still counts as a visit. The next call then skips the form and goes
                // straight to Premium.
                underwritingVisited = true;
                if (ho.BusinessOnPremises == "Daycare")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Day Care on Premises", LogFileName);
                    if (browser.CheckBoxByIdCheck("Day Care on Premises (Must Have a Separate Liability Policy with $1 Million in Coverage)", "NoRegEx") == "NoPage") return "";
                }

                if (ho.PoolFence)
                {
                    // The fence and diving-board boxes are ticked only when the page shows them.
                    // The day care and trampoline boxes are ticked without first checking that
                    // they exist.
                    if (browser.CheckBoxByIdExists("Pool Protected by a Self-Latching Fence at Least 4 Feet High"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Fenced Pool", LogFileName);
                        if (browser.CheckBoxByIdCheck("Pool Protected by a Self-Latching Fence at Least 4 Feet High", "NoRegEx") == "NoPage") return "";
                    }
                }

                if (ho.PoolDivingboardSlide)
                {
                    if(browser.CheckBoxByIdExists("Diving Board or Pool Slide (Informational Only)"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Diving Board or Pool Slide", LogFileName);
                        if (browser.CheckBoxByIdCheck("Diving Board or Pool Slide (Informational Only)", "NoRegEx") == "NoPage") return "";
                    }
                }    

                if (ho.underwriting.Trampoline)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Trampoline", LogFileName);
                    if (browser.CheckBoxByIdCheck("Trampoline on Premises (Informational Only)", "NoRegEx") == "NoPage") return "";
                }

                if (!string.IsNullOrEmpty(ho.underwriting.DogBreeds))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Dogs Owned", LogFileName);
                    // Two spellings of the label are tried, "Than" and "than", and at most one is
                    // ticked. If neither exists, the dog count below is still entered.
                    if (browser.CheckBoxByIdExists("Dogs Owned or Kept by Applicant (No More Than 4 Dogs)"))
                    {
                        if (browser.CheckBoxByIdCheck("Dogs Owned or Kept by Applicant (No More Than 4 Dogs)", "NoRegEx") == "NoPage") return "";
                    }
                    else if (browser.CheckBoxByIdExists("Dogs Owned or Kept by Applicant (No More than 4 Dogs)"))
                    {
                        if (browser.CheckBoxByIdCheck("Dogs Owned or Kept by Applicant (No More than 4 Dogs)", "NoRegEx") == "NoPage") return "";
                    }
                    // Breeds are stored as one '*'-separated string. A non-empty string always
                    // yields at least one entry, so the count written below is between 1 and 4.
                    string[] dogs = ho.underwriting.DogBreeds.Split('*');
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome cb = browser as AutomateChrome;
                        // The dog-count input is found by its formControlName attribute and given
                        // the id "Number of Dogs" through JavaScript. TextBoxByIdSetValue can then
                        // find it by id. The id is only assigned when the first match is
                        // displayed.
                        ReadOnlyCollection<IWebElement> eList = cb._driver.FindElements(By.XPath("//input[@formControlName=\"numberOfDogsOnPremise\"]"));
                        if (eList.Count > 0)
                            if (eList[0].Displayed)
                                cb.js.ExecuteScript("sId=function(e, i){e.id = i;};sId(arguments[0], arguments[1]);", eList[0], "Number of Dogs");
                    }
                    // The count is capped at four. For example, "Lab*Pug*Boxer*Beagle*Collie"
                    // splits into 5 entries and writes "4", while "Lab*Pug" writes "2".
                    int dogsNumber = dogs.Count() > 4 ? 4 : dogs.Count();
                    if (browser.TextBoxByIdSetValue("Number of Dogs", dogsNumber.ToString(), "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage")
                        return "NoPage";
                }

                // This is true when any dog breeds are listed, when exotic animals are set, or
                // when farm animals are set. For example, empty breeds with ExoticAnimals false
                // and FarmAnimals false leaves the box unticked, and adding one breed ticks it.
                if (!(string.IsNullOrEmpty(ho.underwriting.DogBreeds) && !ho.underwriting.ExoticAnimals) || ho.underwriting.FarmAnimals)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Farm/Exotic Animals", LogFileName);
                    if (browser.CheckBoxByIdCheck("Farm/Exotic Animals or Dogs on the Premises (Informational Only)", "NoRegEx") == "NoPage") return "";

                }

                // The box is ticked only for a non-empty value other than "No" that contains
                // "Gate" (case-sensitive). A value such as "Yes" alone does not tick it.
                if (ho.GatedCommunity != "" && ho.GatedCommunity != "No" && ho.GatedCommunity.Contains("Gate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Located in a Gated Community", LogFileName);
                    if (browser.CheckBoxByIdCheck("Located in Gated Community", "NoRegEx") == "NoPage") return "";
                    string gcName;
                    // A blank or whitespace subdivision falls back to the literal "Other" for the
                    // community name.
                    if (!string.IsNullOrWhiteSpace(ho.Subdivision)) gcName = ho.Subdivision; else gcName = "Other";
                    if (browser.TextBoxByIdSetValue("gatedCommunityAdditionalInformation", gcName, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage")
                        return "NoPage";
                }

                // Whenever the site shows this box it is ticked, whatever `ho` holds. The
                // overseer's name is set to "Other" and `phoneNumber` is entered as digits only.
                if (browser.CheckBoxByIdExists("Seasonal/Secondary Home Overseen"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Overseen", LogFileName);
                    if (browser.CheckBoxByIdCheck("Seasonal/Secondary Home Overseen", "NoRegEx") == "NoPage") return "";
                    if (browser.TextBoxByIdSetValue("seasonalOrSecondaryHomeOverseenByFirstName", "Other", "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage")
                        return "NoPage";
                    if (browser.TextBoxByIdSetValue("seasonalOrSecondaryHomeOverseenByLastName", "Other", "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage")
                        return "NoPage";
                    if (browser.TextBoxByIdSetValue("seasonalOrSecondaryHomeOverseenByPhone", CF.GetNumbersOnly(phoneNumber), "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage")
                        return "NoPage";
                }

                if (browser.TextBoxByIdExists("homePurchaseDate"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Home Purchase Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("homePurchaseDate", ho.PurchaseDate, "NoRegEx", "Highlight", "DispatchInput", "DispatchBlur") == "NoPage")
                        return "NoPage";
                }

                // This short pause comes before Continue is clicked. It gives the page time to
                // react to the input and blur events dispatched on the last field.
                CF.WaitUsingTicks(2);
                if (handsFree)
                {
                    if (browser.ButtonByIdExists("continue"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                        if (browser.ButtonByIdClick("continue") == "NoPage") return "";
                    }
                }
                else
                {
                    // Passing true appears to turn the status update into a prompt that waits for
                    // the user to check the page and click Continue.
                    infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Continue", LogFileName, true);
                }


                // The dog and day care check boxes are used as markers that the underwriting page
                // is still shown. CheckForError is called repeatedly until both have gone, and in
                // hands-free mode it closes the browser when it finds an error.
                while (browser.CheckBoxByIdExists("Dogs Owned or Kept by Applicant (No More Than 4 Dogs)") || browser.CheckBoxByIdExists("Day Care on Premises (Must Have a Separate Liability Policy with $1 Million in Coverage)"))
                    CheckForError();
            }

            // Premium also runs on repeat calls where the form was skipped, so re-entering this
            // method resumes at the premium step.
            Premium();
            return "";
        }
        #endregion

        #region Premium
        /// <summary>
        /// Reads the premium and quote number into `PQ`, records site errors, and finishes the
        /// quote. It then stays in the final loop until the bankers page can no longer be attached.
        /// The returns after the Continue click's "NoPage" and after a package is queued happen
        /// inside the try block, so they skip that final loop.
        /// </summary>
        private void Premium()
        {
            infoBox.Update(browser.SafehWnd(), "Getting Premium...", LogFileName);
            try
            {
                // Both values are cleared first so that a failed read below cannot leave figures
                // from an earlier quote in `PQ`.
                theQuote = "";
                pid = "";

                // Only digits are kept from the quote-amount span. For example, "$1,234.00"
                // becomes "123400", so the stored text holds no separators and includes the cents
                // digits.
                theQuote = CF.GetNumbersOnly(browser.SpanByClassGetText("quote-amount"));
                if (browser is AutomateChrome)
                {
                    AutomateChrome cb = browser as AutomateChrome;
                    string xPath = "//span[text() = \"Quote Number\"]";
                    ReadOnlyCollection<IWebElement> eList = cb._driver.FindElements(By.XPath(xPath));
                    // The quote number is the text of the element that directly follows the span
                    // whose text is exactly "Quote Number". It is read only under Chrome;
                    // otherwise `pid` stays empty.
                    if (eList.Count > 0) pid = eList[0].FindElement(By.XPath("following-sibling::*")).Text;
                }

                // The quote is recorded when an amount was read or when a package was already
                // added, even if the amount is empty.
                if (!string.IsNullOrEmpty(theQuote) || packageExistsAndAdded)
                {
                    PQ.EffectiveDate = policyEffectiveDate;
                    PQ.PolicyId = pid;
                    PQ.PremiumText = CF.GetNumbersOnly(theQuote);

                    if (browser.ButtonByIdExists("continue"))
                    {
                        if (browser.ButtonByIdClick("continue") == "NoPage") return;
                    }

                    // Polls once per tick until an "Errors" span appears or CF.ElapsedTime reaches
                    // 5. The errors are read only if the span exists after that wait.
                    DateTime start = DateTime.Now;
                    while (!browser.SpanByTextExists("Errors") && CF.ElapsedTime(start) < 5) CF.WaitUsingTicks(1);
                    if (browser.SpanByTextExists("Errors"))
                    {
                        try
                        {
                            if (browser is AutomateChrome)
                            {
                                AutomateChrome cb = browser as AutomateChrome;
                                ReadOnlyCollection<IWebElement> eList = cb._driver.FindElements(By.ClassName("error-table"));
                                if (eList.Count > 0)
                                {
                                    // Takes the third cell of the second row of the first error
                                    // table, skipping what appears to be the header row. The text
                                    // is appended to `pqMessages` with no separator. A table with
                                    // fewer rows or cells throws, and the empty catch ignores it.
                                    pqMessages += eList[0].FindElements(By.TagName("tr"))[1].FindElements(By.TagName("td"))[2].Text;
                                }
                            }
                        }
                        catch { }
                    }

                    if (handsFree)
                    {
                        CreateQuote();

                        // For state "SC" each pass moves the package one step: none becomes
                        // "Protect 360 Package", that becomes "Protect 360 Plus Package", and any
                        // other value turns `runPackage` off. The quote created just above belongs
                        // to the package in place before this step.
                        if (ho.State == "SC" && runPackage)
                        {
                            if (string.IsNullOrEmpty(bankersPackage))
                            {
                                bankersPackage = "Protect 360 Package";
                            }
                            else if (bankersPackage == "Protect 360 Package")
                            {
                                bankersPackage = "Protect 360 Plus Package";
                            }
                            else
                            {
                                runPackage = false;
                            }
                            if (runPackage)
                            {
                                infoBox.Update(browser.SafehWnd(), "Adding " + bankersPackage, LogFileName);
                                // Any open "Cancel" link is clicked before the Coverages tab, so
                                // the coverage page is left in a state where the next package can
                                // be chosen.
                                if (browser.LinkByTextExists("Cancel", "UseRegEx"))
                                {
                                    browser.LinkByTextClick("Cancel", "UseRegEx");
                                }
                                browser.SpanByTextClick("Coverages", "Highlight");
                                CF.WaitUsingTicks(3);
                                //Need to get back to premium page
                                return;
                            }
                        }
                        // Any non-null `pqMessages`, even an empty string, triggers the Cancel
                        // click before saving.
                        if (pqMessages != null)
                        {
                            CF.WaitUsingTicks(2);
                            browser.LinkByTextClick("Cancel", "UseRegEx");
                        }
                        // In hands-free mode the run ends here. `valid` is cleared, the quote is
                        // saved and the browser is closed. The empty status update resets the info
                        // box.
                        valid = false;
                        browser.DivByTextClick("Save and Exit", "NoRegEx");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName);
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Adjust description as desired and Click Add Entry", LogFileName, true);
                        CreateQuote();
                        // The wording of the closing prompt depends on whether the "lenderType"
                        // select list is present.
                        if (browser.SelectListByIdExists("lenderType"))
                            infoBox.Update(browser.SafehWnd(), "Logout and Close the Bankers site to continue with next quote", LogFileName, true);
                        else
                            infoBox.Update(browser.SafehWnd(), "If wanted, Submit to Underwriting. Logout and Close the Bankers site to continue with next quote", LogFileName, true);
                    }
                }
            }
            catch { }
            // The empty catch above means this loop runs even when reading the premium failed. The
            // method keeps checking for errors once per tick and returns only after
            // `browser.Exists` turns false, for example after the user or CheckForError closes the
            // site.
            browser.AttachToPageByURL("bankers", AttachToPageTimeoutLength, true);
            while (browser.Exists)
            {
                CheckForError();
                CF.WaitUsingTicks(1);
                browser.AttachToPageByURL("bankers", AttachToPageTimeoutLength, true);
            }
        }
        #endregion

        #region CheckIfErrorExists
        /// <summary>
        /// Reports whether an error or warning triangle icon is shown and, if so, returns the text
        /// of the element that follows the icon's parent in `temp`. Error-colored icons are
        /// searched first, and warning-colored ones only when no error icon exists. The XPath
        /// compares the whole class attribute, so the classes must appear exactly in this order. If
        /// no sibling follows the parent, `First` throws and the exception goes to the caller.
        /// Under any other browser than Chrome it returns false with an empty `temp`.
        /// </summary>
        private bool CheckIfErrorExists(out string temp)
        {
            bool b1 = false;
            bool b2 = false;
            temp = string.Empty;
            if (browser is AutomateChrome)
            {
                AutomateChrome cb = browser as AutomateChrome;
                string xPath = "//i[@class = \"fa fa-exclamation-triangle warning-icon error-color\"]";
                ReadOnlyCollection<IWebElement> eList = cb._driver.FindElements(By.XPath(xPath));
                if (eList.Count > 0)
                {
                    b1 = true;
                }
                else
                {
                    xPath = "//i[@class = \"fa fa-exclamation-triangle warning-icon warning-color\"]";
                    eList = cb._driver.FindElements(By.XPath(xPath));
                    b1 = eList.Count > 0 ? true : false;
                }
                // `eList` here holds whichever search matched. The index is reached only when `b1`
                // is true, so it has at least one element.
                b2 = b1 ? eList[0].FindElements(By.XPath("./..")).Count > 0 : false;
                if (b2)
                    temp = eList[0].FindElements(By.XPath("./..")).First().FindElements(By.XPath("following-sibling::*")).First().Text;
            }
            return b1 && b2 ? true : false;
        }
        #endregion

        #region CheckForError
        /// <summary>
        /// Turns a shown error message into a zero quote. In hands-free mode it saves and closes
        /// the site; otherwise it prompts and waits until the error clears, or until the next site
        /// or cancel flag is set. All exceptions, including those from CheckIfErrorExists, are
        /// ignored, so callers that loop on it simply call again.
        /// </summary>
        private void CheckForError()
        {
            try
            {
                string temp = string.Empty;
                if (CheckIfErrorExists(out temp))
                {
                    // Blank texts and the two wind-availability messages are ignored, so they
                    // never produce a zero quote.
                    if (!string.IsNullOrWhiteSpace(temp) && !temp.Contains("Wind Coverage is not available in this area.") && !temp.Contains("Currently ineligible to write risk with wind"))
                    {
                        // Two site messages are replaced by fixed texts before they are stored.
                        // For example, any text containing "Territory Invalid" becomes the
                        // address-validation message.
                        if (temp.Contains("Roofing renovation dates are required"))
                            temp = "Roofing renovation age is greater than the maximum permitted.";
                        else if (temp.Contains("Territory Invalid"))
                            temp = "Unable to validate address, contact Bankers Customer Service for assistance.";
                        if (handsFree)
                        {
                            CreateZeroQuote(temp);
                            valid = false;
                            browser.DivByTextClick("Save and Exit", "NoRegEx");
                            browser.Close();
                            infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                            return;
                        }
                        infoBox.Update(browser.SafehWnd(), "Fix errors or close site to continue with next quote", LogFileName, true);
                        // In interactive mode the zero quote is created before the wait. It stays
                        // recorded even if the user then fixes the error.
                        CreateZeroQuote(temp);
                        // CheckIfErrorExists rewrites `temp` on each pass, so the wait ends once
                        // the icon disappears, once its text is blank, or once the user moves on
                        // or cancels.
                        while (!string.IsNullOrWhiteSpace(temp) && CheckIfErrorExists(out temp) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                        }
                    }
                }
                else if (browser.DivByTextExists("Only New Home Purchase is eligible"))
                {
                    if (handsFree)
                    {
                        CreateZeroQuote("Ineligible Risk, Only New Home Purchase is eligible");
                        valid = false;
                        browser.DivByTextClick("Save and Exit", "NoRegEx");
                        browser.Close();
                        infoBox.Update(browser.SafehWnd(), "", LogFileName, false);
                        return;
                    }
                    infoBox.Update(browser.SafehWnd(), "Fix errors or close site to continue with next quote", LogFileName, true);
                    CreateZeroQuote("Ineligible Risk, Only New Home Purchase is eligible");
                    while (browser.DivByTextExists("Only New Home Purchase is eligible") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                }
            }
            catch { }
        }
        #endregion

        #region ClickContinueButton
        /// <summary>
        /// Clicks the first displayed button whose text matches "Continue". When none is displayed,
        /// or under another browser than Chrome, it falls back to clicking Continue by text and
        /// index 1. All exceptions are ignored.
        /// </summary>
        private void ClickContinueButton()
        {
            try
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
                if (browser is AutomateChrome)
                {
                    AutomateChrome cb = browser as AutomateChrome;
                    ReadOnlyCollection<IWebElement> eList = cb.FindElementsByText("button", "Continue", "UseRegEx");
                    if (eList.Count > 0 && eList.Any(x => x.Displayed))
                    {
                        IWebElement el = eList.First(x => x.Displayed);
                        cb.ClickElement(el);
                    }
                    else
                    {
                        browser.ButtonByTextAndByIndexClick("Continue", 1, "Highlight");
                    }
                }
                else
                {
                    browser.ButtonByTextAndByIndexClick("Continue", 1, "Highlight");
                }
            }
            catch { }
        }
        #endregion

        #region GetCheckboxIdByLabel
        /// <summary>
        /// Returns the id of the first check box in the table row whose cell text equals `Text`
        /// exactly. If no cell matches, no check box exists or any lookup throws, the result is an
        /// empty string. When several cells match, the first one in document order wins.
        /// </summary>
        private string GetCheckboxIdByLabel(string Text)
        {
            string returnValue = "";
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome cb = browser as AutomateChrome;
                    IWebElement eTd = cb._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == Text);
                    if (eTd != null)
                    {
                        // The XPath searches the row that holds this cell. It returns the first
                        // check box in that row.
                        returnValue = eTd.FindElements(By.XPath("./..//input[@type=\"checkbox\"]"))[0].GetAttribute("id");
                        return returnValue;
                    }
                }
            }
            catch
            {
            }
            return returnValue;
        }
        #endregion

        #region GetSelectListIdByLabel
        /// <summary>
        /// Returns the id of the first select list in the row of the first cell whose text equals
        /// `Text`. The cell must also be displayed; a hidden first match is not skipped in favor of
        /// a later one. Both a caught exception and a missing cell lead to the "NOT FOUND" log
        /// line, so an exception logs two lines before the empty result.
        /// </summary>
        private string GetSelectListIdByLabel(string Text)
        {
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome cb = browser as AutomateChrome;
                    IWebElement eTd = cb._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == Text);
                    if (eTd != null && eTd.Displayed)
                    {
                        IWebElement tr = eTd.FindElement(By.XPath("./.."));
                        return tr.FindElements(By.TagName("select"))[0].GetAttribute("id");
                    }
                }
            }
            catch (Exception e)
            {
                Logging.writeLog("ERROR getting TableCell for " + Text + ": " + e.Message, LogFileName);
            }
            Logging.writeLog("ERROR - TABLECELL NOT FOUND: " + Text, LogFileName);
            return "";
        }
        #endregion

        #region GetRadioButtonNameByLabel
        /// <summary>
        /// Returns the name of the first radio button in the cell right after the matching label
        /// cell. Radio buttons in one group share a name, so the name identifies the whole group.
        /// The result is empty on no match or on any exception.
        /// </summary>
        private string GetRadioButtonNameByLabel(string Text)
        {
            string returnValue = "";
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome cb = browser as AutomateChrome;
                    IWebElement eTd = cb._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == Text);
                    if (eTd != null)
                    {
                        eTd = eTd.FindElement(By.XPath("following-sibling::*"));
                        // The search is relative to the sibling cell, so the result is the first
                        // radio button inside that cell.
                        returnValue = eTd.FindElements(By.XPath(".//input[@type=\"radio\"]"))[0].GetAttribute("name");
                        return returnValue;
                    }
                }
            }
            catch
            {
            }
            return returnValue;
        }
        #endregion

        #region GetCheckBoxNameByLabel
        /// <summary>
        /// Same lookup as the radio version but for a check box: `r[0]` is the nearest following
        /// sibling cell. An empty string is returned when the cell, the sibling or the check box is
        /// missing.
        /// </summary>
        private string GetCheckBoxNameByLabel(string Text)
        {
            string returnValue = "";
            try
            {
                if (browser is AutomateChrome)
                {
                    AutomateChrome cb = browser as AutomateChrome;
                    IWebElement eTd = cb._driver.FindElements(By.TagName("td")).FirstOrDefault(t => t.Text == Text);
                    if (eTd != null)
                    {
                        ReadOnlyCollection<IWebElement> r = eTd.FindElements(By.XPath("following-sibling::*"));
                        returnValue = r[0].FindElements(By.XPath(".//input[@type=\"checkbox\"]"))[0].GetAttribute("name");
                        return returnValue;
                    }
                }
            }
            catch
            {
            }
            return returnValue;
        }
        #endregion

        #region SpinnerWait
        /// <summary>
        /// Waits while the "contentTxt" element is displayed. It shows a loading status until
        /// `SecsToWait` is exceeded, then keeps waiting silently with no limit. The wait ends early
        /// only when NextSite or CancelQuoting is set, or when reading the element throws. If the
        /// element is absent, FindElement throws and the method returns at once.
        /// </summary>
        private void SpinnerWait(int SecsToWait, FormSiteInfo InfoBox)
        {
            if (browser is AutomateChrome)
            {
                try
                {
                    AutomateChrome cb = browser as AutomateChrome;
                    IWebElement eContent = cb._driver.FindElement(By.Id("contentTxt"));
                    DateTime start = DateTime.Now;
                    while (eContent.Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        double seconds = CF.ElapsedTime(start);
                        if (seconds > SecsToWait)
                        {
                            break;
                        }
                        infoBox.Update(browser.SafehWnd(), "Waiting for Page to Load...", LogFileName);
                        CF.WaitUsingTicks(1);
                    }
                    while (eContent.Displayed && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);
                }
                catch
                {
                }
            }
        }
        #endregion

        #region CheckForErrors2
        /// <summary>
        /// Handles an error message shown on the page. An address-verification request is either
        /// answered in hands-free mode or passed to the user. Any other non-empty message makes a
        /// zero quote and sets `valid` to false. `closed` ends true only for hands-free runs, for
        /// the decline, closed and unlicensed messages, and for messages containing "you could
        /// quote another product now".
        /// </summary>
        private void CheckForErrors2()
        {
            closed = false;
            string temp = browser.DivByIdGetText("divbody");
            // Only an exact match to the verification text takes this branch. Extra whitespace or
            // wording sends the text down the error path instead.
            if (temp == "Please verify this address is correct.")
            {
                if (handsFree)
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName);
                    if (browser.RadioButtonByNameAndValueClick("ADRVF", "Y", "Highlight") == "NoPage") return;
                    infoBox.Update(browser.SafehWnd(), "Clicked Get Estimate", LogFileName);
                    if (browser.ButtonByValueClick("Get Estimate", "Highlight") == "NoPage") return;
                }
                else
                    infoBox.Update(browser.SafehWnd(), "Verify / Update address and Click Yes or Close site to continue with next quote", LogFileName, true);
            }
            else
            {
                // An empty divbody text leads to a scan of every div for the decline text, which
                // then stands in as a fixed message. The scan reads each div's text, so it is slow
                // on large pages.
                if (string.IsNullOrEmpty(temp))
                {
                    if (browser is AutomateChrome)
                    {
                        AutomateChrome cb = browser as AutomateChrome;
                        ReadOnlyCollection<IWebElement> eList = cb._driver.FindElements(By.TagName("div"));
                        foreach (IWebElement e in eList)
                        {
                            if (!string.IsNullOrEmpty(e.Text) && e.Text.Contains("Decline to quote at this time")) temp = "Decline to quote at this time.";
                        }
                    }
                }
                if (!string.IsNullOrEmpty(temp))
                {
                    closed = true;
                    valid = false;
                    // Listed prefixes are removed wherever they occur. For example, "BH03148 -
                    // Risk not eligible" becomes "Risk not eligible", and "Code 1" is removed from
                    // anywhere in the text.
                    temp = temp.Replace("EXP0044 - ", "").Replace("BH03148 - ", "").Replace("BGB0012 - ", "").Replace("Code 1", "").Replace("SYS0300 - ", "");
                    if (temp.Contains("Territory Invalid")) 
                        temp = "Unable to validate address, contact Bankers Customer Service for assistance."; 
                    infoBox.Update(browser.SafehWnd(), temp, LogFileName);
                    // The hands-free run logs out and closes at once, records the zero quote, and
                    // sets `result` to "Risk Ineligible".
                    if (handsFree)
                    {
                        CreateZeroQuote(temp);
                        result = "Risk Ineligible";
                        browser.LinkByTextClick("Logout");
                        browser.Close();
                        return;
                    }
                    // These three messages end the quote: a zero quote is recorded and `closed`
                    // stays true. Other messages, except the another-product one, leave `closed`
                    // false so the user can correct the fields and continue.
                    if (temp.Contains("Decline to quote") || temp.Contains("Currently Closed") || temp.Contains("Producer Not Licensed"))
                    {
                        CreateZeroQuote(temp);
                        infoBox.Update(browser.SafehWnd(), temp + " - Close site to continue with next quote", LogFileName, true);
                    }
                    else if (!temp.Contains("you could quote another product now"))
                    {
                        infoBox.Update(browser.SafehWnd(), temp + " - Verify and Update, or Close site to continue with next quote", LogFileName, true);
                        closed = false;
                    }
                    // The wait holds while any of these text boxes is present, and ends when the
                    // site moves off them, is closed, or the user moves on or cancels. Exceptions
                    // from the checks end the wait.
                    try
                    {
                        while ((browser.TextBoxByIdExists("ADDR1") || browser.TextBoxByIdExists("COCCOV01", LogFileName) || browser.TextBoxByIdExists("TADDR1")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) CF.WaitUsingTicks(1);                        
                    }
                    catch { }
                }
            }
        }
        #endregion

        #region SetPQDeductibles
        /// <summary>
        /// Converts the `allOtherPerils` code into a dollar string in `PQ`: "1" gives "$500", "3"
        /// gives "$2,500", and any unknown code, including null, gives "$1,000". The hurricane
        /// deductible is "Excluded" when wind is excluded and otherwise copies `ho`.
        /// </summary>
        private void SetPQDeductibles(string temp)
        {
            switch (allOtherPerils)
            {
                case "1":
                    PQ.AllOtherPerils = "$500";
                    break;
                case "2":
                    PQ.AllOtherPerils = "$1,000";
                    break;
                case "3":
                    PQ.AllOtherPerils = "$2,500";
                    break;
                case "4":
                    PQ.AllOtherPerils = "$5,000";
                    break;
                default:
                    PQ.AllOtherPerils = "$1,000";
                    break;
            }
            if (windExcluded)
                PQ.HurricaneDeductible = "Excluded";
            else
                PQ.HurricaneDeductible = ho.HurricaneDeductible;
        }
        #endregion

        #region SetTXPQDeductibles
        /// <summary>
        /// Maps codes for Texas-style quotes in pairs: "1" and "2" give "$1,000", "3" and "4" give
        /// "$2,500", "5" gives "$5,000", and anything else gives "$1,000". The wind/hail deductible
        /// is copied from `ho` as-is, with no exclusion check.
        /// </summary>
        private void SetTXPQDeductibles()
        {
            switch (allOtherPerils)
            {
                case "1":
                case "2":
                    PQ.AllOtherPerils = "$1,000";
                    break;
                case "3":
                case "4":
                    PQ.AllOtherPerils = "$2,500";
                    break;
                case "5":
                    PQ.AllOtherPerils = "$5,000";
                    break;
                default:
                    PQ.AllOtherPerils = "$1,000";
                    break;
            }
            PQ.WindHailDeductible = ho.WindHailDeductible;
        }
        #endregion
    }
}
