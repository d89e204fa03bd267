/*
 * Drives three sections of a browser-based quote form in order: wind mitigation details,
 * discounts, and coverages. Each page method fills its fields only on the first visit, guarded by
 * a visited flag that is set before any field is touched. It then either clicks the next section
 * heading (handsFree) or prompts the user to do it. After that it polls until a label unique to
 * its own section disappears, or until QRGlobals.NextSite or QRGlobals.CancelQuoting is set. Most
 * browser calls are checked, and the method returns "NoPage" as soon as one reports the page is
 * gone; otherwise it returns "". The methods share ho, customID, pqMessages and the per-field
 * index and value fields.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Security.Cryptography;
using System.Media;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Net.Http;
using RestSharp;
using CyviRix.Automation;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using OpenQA.Selenium;

namespace CyviRix
{
  public sealed partial class Site_Frontline_Home : WebSitePropertyCarrier
  {
    /// <summary>
    /// Fills the wind mitigation section. The flag is set to true before filling starts, so if the
    /// method returns "NoPage" partway through, a later call will not refill the fields. The fields
    /// set depend on ho.State: FL with a wind mitigation form gets roof deck or cover details, SC
    /// gets building code compliance radios, and Opening Protection is handled for every state.
    /// </summary>
    private string WindMitInfoPage()
    {
      infoBox.Update(browser.SafehWnd(), "Wind Mit Info Section", LogFileName);
      if (!WindMitigationInfoVisited)
      {
        WindMitigationInfoVisited = true;
        infoBox.Update(browser.SafehWnd(), "Setting Roof Year", LogFileName);
        // Every field ID is found from its visible label through GetIdBySpan. Each setter is
        // followed by a short CF.WaitUsingTicks pause before the next field is touched.
        if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Roof Year"), ho.UpdateRoofYear, "UseRegEx", "Highlight") == "NoPage") return "NoPage"; CF.WaitUsingTicks(2);
        infoBox.Update(browser.SafehWnd(), "Setting Roof Type", LogFileName);
        if (browser.SelectListByIdSetBySelection(GetIdBySpan("Roof Type"), roofType, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(2);
        // The free-text description is filled from ho.RoofMaterial only when the roof type chosen
        // was exactly "Other".
        if (roofType == "Other")
        {
          infoBox.Update(browser.SafehWnd(), "Setting Other Roof Type Description", LogFileName);
          if (browser.ControlByIdSetByValueUsingJQuery(GetIdBySpan("Describe Other"), ho.RoofMaterial, "NoRegEx", "Highlight") == "NoPage") return "NoPage"; CF.WaitUsingTicks(2);
        }
        CF.WaitUsingTicks(1);
        infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
        if (browser.SelectListByIdSetBySelection(GetIdBySpan("Roof Shape"), roofShape, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(2);
        // Roof Shape is read back after it is set. If it still shows the placeholder "Select", it
        // is set one more time; there is no further retry.
        if (browser.SelectListByIdGetSelection(GetIdBySpan("Roof Shape")) == "Select")
        {
          infoBox.Update(browser.SafehWnd(), "Setting Roof Shape", LogFileName);
          if (browser.SelectListByIdSetBySelection(GetIdBySpan("Roof Shape"), roofShape, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(2);
        }
        // Terrain is written only while it is still at the placeholder, so a value the page
        // already holds is left alone.
        if (browser.SelectListByIdGetSelection(GetIdBySpan("Terrain")) == "Select")
        {
          infoBox.Update(browser.SafehWnd(), "Setting Terrain", LogFileName);
          if (browser.SelectListByIdSetBySelection(GetIdBySpan("Terrain"), terrain, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(1);
        }
        // For FL clients we will set a number of items manually. Set roofCovering in the FL LOBMappings file
        if (ho.State == "FL" && ho.HaveWindMitForm)
        {
          // Added this so I could test if an entry existed and then just test for null. Some templates may have just "Terrain"
          if (browser.SelectListByIdGetSelection(GetIdBySpan("Terrain")) == "Select" || !string.IsNullOrWhiteSpace(ho.Terrain))
          {
            infoBox.Update(browser.SafehWnd(), "Setting Terrain", LogFileName);
            if (browser.SelectListByIdSetBySelection(GetIdBySpan("Terrain"), terrain, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(2);
          }
          // Chooses between the roof deck branch and the cover/connection/attachment branch by
          // year built. For example, "2002" converts to 2002 and takes the deck branch, while
          // "2001" takes the else branch.
          if (CF.ConvertStringToInteger(ho.YearBuilt) > 2001)
          {
            string filteredQuestion = "";
            // Tries the combined label first. If no ID comes back for it, the lookup falls back to
            // the shorter "Roof Deck" label. Either way the value written is roofCovering.
            filteredQuestion = GetIdBySpan("Roof Cover/Roof Deck");
            if (string.IsNullOrWhiteSpace(filteredQuestion))
              filteredQuestion = GetIdBySpan("Roof Deck");
            infoBox.Update(browser.SafehWnd(), "Setting Roof Deck", LogFileName);
            if (browser.SelectListByIdSetBySelection(filteredQuestion, roofCovering, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(2);
            // FBC Wind Speed is filled only if it is still at "Select" and ho.WindSpeedDesign is
            // non-blank. The value actually written is the windSpeed field.
            if (browser.SelectListByIdGetSelection(GetIdBySpan("FBC Wind Speed")) == "Select" && !string.IsNullOrWhiteSpace(ho.WindSpeedDesign))
            {
              infoBox.Update(browser.SafehWnd(), "Setting FBC Wind Speed", LogFileName);
              if (browser.SelectListByIdSetBySelection(GetIdBySpan("FBC Wind Speed"), windSpeed, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(2);
            }
          }
          else
          {
            // Due to differences in forms the Roof Deck question may be worded slighty differently
            if (!string.IsNullOrWhiteSpace(roofCovering))
            {
              string filteredQuestion = "";
              // Same fallback as the deck branch, but here the shorter label is "Roof Cover".
              filteredQuestion = GetIdBySpan("Roof Cover/Roof Deck");
              if (string.IsNullOrWhiteSpace(filteredQuestion))
                filteredQuestion = GetIdBySpan("Roof Cover");

              infoBox.Update(browser.SafehWnd(), "Setting Roof Cover", LogFileName);
              if (browser.SelectListByIdSetBySelection(filteredQuestion, roofCovering, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(1);
            }

            // Roof wall connection and roof deck attachment are each skipped when their value is
            // blank, so a partial set of answers is allowed.
            if (!string.IsNullOrWhiteSpace(roofWallConnection))
            {
              infoBox.Update(browser.SafehWnd(), "Setting Roof Wall Connection", LogFileName);
              if (browser.SelectListByIdSetBySelection(GetIdBySpan("Roof Wall Connection"), roofWallConnection, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(1);
            }
            if (!string.IsNullOrWhiteSpace(roofDeckAttachment))
            {
              infoBox.Update(browser.SafehWnd(), "Setting Roof Deck Attachment", LogFileName);
              if (browser.SelectListByIdSetBySelection(GetIdBySpan("Roof Deck Attachment"), roofDeckAttachment, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(1);
            }
          }
          // swrIndex chooses which option in the Secondary Water Resistance radio group is
          // clicked. A blank ID means the group was not found, and the click is skipped.
          customID = GetRadioButtonIdByLabel("Secondary Water Resistance", swrIndex);
          if (!string.IsNullOrWhiteSpace(customID))
          {
            infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
            if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage";
          }
        }
        else if (ho.State == "SC")
        {
          // The three compliance radios are answered only if the question text is on the page and
          // either the updated roof year is 2006 or later or ho.BuildingCodeDiscount is "Yes". For
          // example, a roof year of 2005 with "No" skips all three.
          if (browser.SpanByTextExists("Is the Roof Cover Construction Building Code Compliant?") && (CF.ConvertStringToInteger(ho.UpdateRoofYear) >= 2006 || ho.BuildingCodeDiscount == "Yes"))
          {
            // No index is passed here, so GetRadioButtonIdByLabel uses its default option for each
            // compliance question.
            customID = GetRadioButtonIdByLabel("Is the Roof Cover Construction Building Code Compliant?");
            if (!string.IsNullOrWhiteSpace(customID))
            {
              infoBox.Update(browser.SafehWnd(), "Setting Roof Cover Construction Building Code Compliant", LogFileName);
              if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage";
            }

            customID = GetRadioButtonIdByLabel("Is the roof wall connection building code compliant?");
            if (!string.IsNullOrWhiteSpace(customID))
            {
              infoBox.Update(browser.SafehWnd(), "Setting Is the roof wall connection building code compliant", LogFileName);
              if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage";
            }

            customID = GetRadioButtonIdByLabel("Is the roof deck attachment building code compliant?");
            if (!string.IsNullOrWhiteSpace(customID))
            {
              infoBox.Update(browser.SafehWnd(), "Setting Is the roof deck attachment building code compliant", LogFileName);
              if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage";
            }
          }

          // In SC, Secondary Water Resistance is set whether or not the compliance block above
          // ran.
          customID = GetRadioButtonIdByLabel("Secondary Water Resistance", swrIndex);
          if (!string.IsNullOrWhiteSpace(customID))
          {
            infoBox.Update(browser.SafehWnd(), "Setting Secondary Water Resistance", LogFileName);
            if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage";
          }
        }
        // Opening Protection is applied for any state, but only when a value was mapped.
        if (!string.IsNullOrWhiteSpace(openingProtection))
        {
          infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
          if (browser.SelectListByIdSetBySelection(GetIdBySpan("Opening Protection"), openingProtection, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(2);
        }

        // Sometimes the wind speed questions cause the Opening Protection to revert to Select. We need to be sure that it is filled
        if (browser.SelectListByIdGetSelection(GetIdBySpan("Opening Protection")) == "Select")
        {
          // This runs even when openingProtection was blank. The notice appended to pqMessages is
          // followed by a blank line.
          pqMessages += "Opening Protection set to Hurricane so the quote can complete." + Environment.NewLine + Environment.NewLine;
          infoBox.Update(browser.SafehWnd(), "Setting Opening Protection", LogFileName);
          if (browser.SelectListByIdSetBySelection(GetIdBySpan("Opening Protection"), "Hurricane", "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; CF.WaitUsingTicks(2);
        }
      }
      // In handsFree mode, the method tries the full heading text first and then the shorter
      // variant, clicking the first match. This only happens when the browser is AutomateChrome.
      // Any exception is swallowed, so a missed click just leaves the wait loop below to keep
      // polling.
      if (handsFree)
      {
        infoBox.Update(browser.SafehWnd(), "Clicked Dwelling Protection, Discounts and Surcharges Information", LogFileName);
        try
        {
          if (browser is AutomateChrome ch)
          {
            ReadOnlyCollection<IWebElement> els = ch.FindElementsByXPath("//h3[contains(text(), \"Dwelling Protection, Discounts and Surcharges\")]");
            if (els.Count > 0)
            {
              ch.ClickElement(els[0]);
            }
            else
            {
              els = ch.FindElementsByXPath("//h3[contains(text(), \"Dwelling Protection & Discounts\")]");
              if (els.Count > 0)
              {
                ch.ClickElement(els[0]);
              }
            }
          }
          WaitForSpinner(2);
        }
        catch { }
      }
      else
      {
        // Without handsFree, the user is asked to check the entries and move on by hand. The call
        // passes the extra true argument used for these prompts.
        infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Dwelling Protection, Discounts, and Surcharges", LogFileName, true);
      }
      // Blocks once per tick while "Roof Year" is still on the page, calling CheckForErrors on
      // each pass. Only leaving the section, or one of the two global flags, ends the loop.
      while (browser.SpanByTextExists("Roof Year", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); CheckForErrors(); }
      infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
      WaitForSpinner(1, 3);
      return "";
    }
    /// <summary>
    /// Fills the discounts section once, guarded by DiscountsVisited. Each radio group is clicked
    /// at the option given by its index field, and a group is skipped when its ID comes back blank.
    /// </summary>
    private string DiscountsPage()
    {
      infoBox.Update(browser.SafehWnd(), "Discount Section", LogFileName);
      if (!DiscountsVisited)
      {
        DiscountsVisited = true;
        // Counts the Alarm Type selects already set before the fire alarm, and is passed to
        // GetIdBySpan for the fire alarm's Alarm Type. It is 1 when the burglar alarm type was set
        // and 0 otherwise.
        int filteredProtection = 0;

        // FL AUS does not have these items
        if (ho.State != "FL")
        {
          customID = GetRadioButtonIdByLabel("Senior Citizen", seniorCitizenIndex);
          if (!string.IsNullOrWhiteSpace(customID)) { infoBox.Update(browser.SafehWnd(), "Setting Senior Citizen", LogFileName); if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage"; }
          customID = GetRadioButtonIdByLabel("Retiree", retireeIndex);
          if (!string.IsNullOrWhiteSpace(customID)) { infoBox.Update(browser.SafehWnd(), "Setting Retiree", LogFileName); if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage"; }
          customID = GetRadioButtonIdByLabel("Military", militaryIndex);
          if (!string.IsNullOrWhiteSpace(customID)) { infoBox.Update(browser.SafehWnd(), "Setting Military", LogFileName); if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage"; }
        }
        customID = GetRadioButtonIdByLabel("Burglar Alarm", burglarAlarmIndex);
        if (!string.IsNullOrWhiteSpace(customID))
        {
          infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm", LogFileName);
          if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage";
          // Waits for the spinner after the radio click, before the Alarm Type select is set.
          WaitForSpinner(1, 1);
          // Index 0 is the only case where an alarm type is chosen, and it is always "Central
          // Station".
          if (burglarAlarmIndex == 0)
          {
            infoBox.Update(browser.SafehWnd(), "Setting Burglar Alarm Type", LogFileName);
            if (browser.SelectListByIdSetBySelection(GetIdBySpan("Alarm Type"), "Central Station", "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage"; filteredProtection++;
          }
        }
        customID = GetRadioButtonIdByLabel("Guarded Community", guardedCommunityIndex);
        if (!string.IsNullOrWhiteSpace(customID)) { infoBox.Update(browser.SafehWnd(), "Setting Guarded Community", LogFileName); if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage"; }
        customID = GetRadioButtonIdByLabel("Gated Community", gatedCommunityIndex);
        if (!string.IsNullOrWhiteSpace(customID)) { infoBox.Update(browser.SafehWnd(), "Setting Gated Community", LogFileName); if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage"; }
        customID = GetRadioButtonIdByLabel("Fire Alarm", fireAlarmIndex);
        if (!string.IsNullOrWhiteSpace(customID))
        {
          infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm", LogFileName);
          if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage";
          WaitForSpinner(1, 1);
          if (fireAlarmIndex == 0)
          {
            // For the NHW template the alarm index varies but is always after the burglar alarm. So fireAlarmIndex should hold that number
            infoBox.Update(browser.SafehWnd(), "Setting Fire Alarm Type", LogFileName);
            // Example: burglarAlarmIndex 0 sets the first Alarm Type and raises filteredProtection
            // to 1, so this lookup is called with "Alarm Type" and 1.
            if (browser.SelectListByIdSetBySelection(GetIdBySpan("Alarm Type", filteredProtection), "Central Station", "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
          }
        }
        customID = GetRadioButtonIdByLabel("Smoke Alarm", smokeAlarmIndex);
        if (!string.IsNullOrWhiteSpace(customID)) { infoBox.Update(browser.SafehWnd(), "Setting Smoke Alarm", LogFileName); if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage"; }
        customID = GetRadioButtonIdByLabel("Fire Sprinklers", fireSprinklerIndex);
        if (!string.IsNullOrWhiteSpace(customID))
        {
          infoBox.Update(browser.SafehWnd(), "Setting Fire Sprinklers", LogFileName);
          if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage";
          WaitForSpinner(1, 1);
          // SC, FL and NC NHW
          if (fireSprinklerIndex == 0)
          {
            infoBox.Update(browser.SafehWnd(), "Setting Sprinkler System Type", LogFileName);
            // The sprinkler type is taken straight from ho.Sprinklers, and only when
            // fireSprinklerIndex is 0.
            if (browser.SelectListByIdSetBySelection(GetIdBySpan("Sprinkler System Type"), ho.Sprinklers, "NoRegEx", "Highlight", "DispatchChange") == "NoPage") return "NoPage";
          }
        }
        // The fire extinguisher question is answered only when the underwriting flag is true. It
        // uses the radio group's default option.
        if (ho.underwriting.FireExtinguisher)
        {
          customID = GetRadioButtonIdByLabel("One or more fire extinguishers in the home?");
          if (!string.IsNullOrWhiteSpace(customID)) {
            infoBox.Update(browser.SafehWnd(), "Setting fire extinguishers", LogFileName);
            if (browser.RadioButtonByIdClick(customID, "NoRegEx", "Highlight", "UseJavaScript", "FireJQChg") == "NoPage") return "NoPage"; }
        }
      }
      // If the Coverages heading is not found, the exception is swallowed. WaitForSpinner(2) still
      // runs, even when the browser is not AutomateChrome.
      if (handsFree)
      {
        infoBox.Update(browser.SafehWnd(), "Clicked Coverages", LogFileName);
        if (browser is AutomateChrome ch)
        {
          try
          {
            ch.ClickElement(ch.FindElementByXPath("//h3[contains(text(), \"Coverages\")]"));
          }
          catch { }
        }
        WaitForSpinner(2);
      }
      else
      {
        infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Coverages", LogFileName, true);
      }
      // Keeps waiting while either Burglar Alarm or Fire Sprinklers is still on the page. The page
      // must lose both labels before the loop ends.
      while ((browser.SpanByTextExists("Burglar Alarm", "UseRegEx") || browser.SpanByTextExists("Fire Sprinklers", "UseRegEx")) && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) { CF.WaitUsingTicks(1); CheckForErrors(); }
      infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
      WaitForSpinner(1, 3);
      return "";
    }
    /// <summary>
    /// Sets up the coverages section, requests a quote, and then reads the premium. The setup and
    /// quote request happen once, guarded by CoverageSVisited. The deductible notice check and
    /// Premium run on every call.
    /// </summary>
    private string CoveragesPage()
    {
      infoBox.Update(browser.SafehWnd(), "Coverages Section", LogFileName);
      if (!CoverageSVisited)
      {
        CoverageSVisited = true;
        // Customize is clicked only when the "Custom 1" div is absent. The spinner wait gives the
        // page time to load before coverages are read.
        if (!browser.DivByIdExists("Custom 1"))
        {
          infoBox.Update(browser.SafehWnd(), "Clicked Customize", LogFileName);
          if (browser.ButtonByTextClick("Customize", "Highlight", "FireJQChg") == "NoPage") return "NoPage";
          WaitForSpinner();
        }
        CheckForErrors();
        // The consent dialog is dismissed if it is shown. The result of this OK click is not
        // checked for "NoPage".
        if (browser.ElementByTagAndTextExists("h3", "Consent to Rate Premium has been added to the following Quote(s).", "NoRegEx")) browser.ButtonByTextClick("OK");
        // SetCoverageIds runs before SetCoverages, and any "NoPage" from SetCoverages ends the
        // method.
        SetCoverageIds();
        if (SetCoverages() == "NoPage") return "NoPage";
        if (handsFree)
        {
          infoBox.Update(browser.SafehWnd(), "Clicked Calculate Quote", LogFileName);
          if (browser is AutomateChrome ch)
          {
            try
            {
              ReadOnlyCollection<IWebElement> buts = ch.FindElementsByText("button", "Calculate quote", "UseRegEx");
              // The last matching "Calculate quote" button on the page is clicked. If none is
              // found, Last() throws and the empty catch swallows it.
              ch.ClickElement(buts.Last(), "Highlight");
            }
            catch { }
          }
        }
        else
        {
          infoBox.Update(browser.SafehWnd(), "Verify Entries and Click Calculate Quote at the Top of the page.", LogFileName, true);
        }

        WaitForSpinner(3, 6);

        if (browser.ElementByTextExists("Only Premises Liability is available when the unit is tenant occupied.", "UseRegEx"))
        {
          // Each dialog's message is appended to pqMessages only if a matching text is not already
          // present. The dialog is then dismissed with OK.
          if (!pqMessages.Contains("Only Premises Liability is available when the unit is tenant occupied.")) pqMessages += "Only Premises Liability is available when the unit is tenant occupied" + Environment.NewLine;
          if (browser.ButtonByTextClick("OK") == "NoPage") return "NoPage";
        }
        if (browser.ElementByTextExists("Optional Sinkhole Loss Coverage", "UseRegEx"))
        {
          // The duplicate check lowercases pqMessages, so it matches regardless of case.
          if (!pqMessages.ToLower().Contains("optional sinkhole loss coverage will require an inspection")) pqMessages += "Optional Sinkhole Loss Coverage will require an inspection and must be reviewed by UW prior to binding." + Environment.NewLine;
          if (browser.ButtonByTextClick("OK") == "NoPage") return "NoPage";
        }
        // GetQuoteBoxInfo is read once here and then polled while it returns "0".
        theQuote = GetQuoteBoxInfo();
        // It takes a second or two to compose the options. We seem to be getting a Quote number of 0 but the quote
        // wait for a valid quote. NB I'd prefer to wait for the left hand menu to load first but this is the last thing on the page
        DateTime quoteTime = DateTime.Now;
        // The loop also ends once "Property Endorsements" is gone, so theQuote may still be "0"
        // afterwards. In handsFree mode, CheckForErrors is called only after CF.ElapsedTime of
        // quoteTime exceeds 30; otherwise it is called on every tick.
        while (theQuote == "0" && !QRGlobals.NextSite && !QRGlobals.CancelQuoting && browser.SpanByTextExists("Property Endorsements"))
        {
          CF.WaitUsingTicks(1);
          theQuote = GetQuoteBoxInfo();
          if (!handsFree || CF.ElapsedTime(quoteTime) > 30) CheckForErrors();
        }
        CheckForErrors();
        string theReferer = browser.GETURL();
        // Re-attaches to the page whose URL matches the site domain. If the browser no longer
        // exists afterwards, the method returns "NoPage" before waiting for the coverage spinner.
        browser.AttachToPageByURL("frontlineinsurance.com", AttachToPageTimeoutLength, true);
        if (!browser.Exists) return "NoPage";
        WaitForCoverageSpinner(0, 1);
      }
      // This check sits outside the visited guard, so it runs on every call and appends to both
      // addDesc and pqMessages each time the text appears.
      if (browser.DivByTextExists("$500 AOP deductible is not available for this risk. You will not be able to bind the policy with this deductible option without prior underwriting approval.", "NoRegEx"))
      {
        addDesc += "$500 AOP ded not available for this risk. UW approval required.";
        pqMessages += "$500 AOP deductible is not available for this risk. You will not be able to bind the policy with this deductible option without prior underwriting approval." + Environment.NewLine;
      }

      // Premium is always called last. Its "NoPage" is passed up, and any other result ends the
      // method with "".
      if (Premium() == "NoPage") return "NoPage";
      return "";
    }
  }
}
