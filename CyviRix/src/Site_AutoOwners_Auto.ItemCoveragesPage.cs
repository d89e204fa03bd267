
/*
 * Fills the carrier's item coverages page in a Chrome session. ItemCoveragesPage sets the
 * policy-level limits once per run, then passes each vehicle to FillAutoCoverages. It moves to the
 * next result page before the fourth and seventh vehicles. Then it either clicks Continue
 * (hands-free) or leaves the click to the user, and waits until the page is gone. Fields are found
 * through their visible label text by XPath, and the lookup helpers return the label's "for"
 * attribute as the select list id. They return an empty string when nothing matches, and many
 * steps treat that empty id as a sign the page does not offer that coverage and skip it. When a
 * value is missing, hands-free mode uses "No" and interactive mode asks through a combo-box
 * dialog, which can also save the answer as a carrier default.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

using CyviRix.Automation;
using CyviRix.EllaNia;


using RestSharp;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;


using IWebElement = OpenQA.Selenium.IWebElement;
using static CyviRix.QRGlobals;

namespace CyviRix
{
  public sealed partial class Site_AutoOwners_Auto : CyviRix.Automation.WebSiteAutoCarrier, IDisposable
  {
    /// <summary>
    /// Returns "" once the page is left, or "Closed Unexpectedly" as soon as any selection or click
    /// reports "NoPage". Filling happens only on the first call; a later call skips straight to the
    /// continue-and-wait part.
    /// </summary>
    string ItemCoveragesPage()
    {
      infoBox.Update(browser.SafehWnd(), "Item Coverages Page", LogFileName);
      if (!ItemCoveragesPageVisited)
      {
        // The flag is set before any field is touched, so a fill that stops early is not repeated
        // on a later call.
        ItemCoveragesPageVisited = true;
        string id = "";
        //Bodily Injury
        if (!string.IsNullOrWhiteSpace(bodilyInjury))
        {
          // The check is case-sensitive. A value with neither "Split" nor "CSL" goes into the
          // Bodily Injury list after the combined list is set to "N/A - (Split Limits)". A value
          // such as "CSL 300,000" goes straight into the Combined Single Limits list instead.
          if (!bodilyInjury.Contains("Split") && !bodilyInjury.Contains("CSL"))
          {
            id = GetFieldIdByLabel("Combined Single Limits");
            infoBox.Update(browser.SafehWnd(), "Setting Combined Single Limits", LogFileName);
            if (browser.SelectListByIdSetBySelection(id, "N/A - (Split Limits)", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            id = GetFieldIdByLabel("Bodily Injury");
            infoBox.Update(browser.SafehWnd(), "Setting Bodily Injury", LogFileName);
            if (browser.SelectListByIdSetBySelection(id, bodilyInjury, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
          }
          else
          {
            id = GetFieldIdByLabel("Combined Single Limits");
            infoBox.Update(browser.SafehWnd(), "Setting Combined Single Limits", LogFileName);
            if (browser.SelectListByIdSetBySelection(id, bodilyInjury, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
          }
        }
        //Property Damage
        if (!string.IsNullOrWhiteSpace(propertyDamage))
        {
          id = GetFieldIdByLabel("Property Damage");
          infoBox.Update(browser.SafehWnd(), "Setting Property Damage", LogFileName);
          if (browser.SelectListByIdSetBySelection(id, propertyDamage, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
        }
        //Uninsured Motorist
        if (state == "FL")
        {
          id = GetFieldIdByLabel("Uninsured Motorist");
          infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
          if (browser.SelectListByIdSetBySelection(id, uninsuredMotorist, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
        }
        else
        {
          if (!string.IsNullOrWhiteSpace(uninsuredMotorist))
          {
            id = GetFieldIdByLabel("Uninsured Motorist BI");
            infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist", LogFileName);
            if (browser.SelectListByIdSetBySelection(id, uninsuredMotorist, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            id = GetFieldIdByLabel("Underinsured Motorist BI");
            if (!string.IsNullOrWhiteSpace(id))
            {
              infoBox.Update(browser.SafehWnd(), "Setting Underinsured Motorist", LogFileName);
              if (browser.SelectListByIdSetBySelection(id, uninsuredMotorist, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
          }
          // The underinsured PD list is only looked for once the uninsured PD list has been found,
          // and both get the same value.
          if (!string.IsNullOrWhiteSpace(uninsuredMotoristPD))
          {
            id = GetFieldIdByLabel("Uninsured Motorist PD");
            if (!string.IsNullOrWhiteSpace(id))
            {
              infoBox.Update(browser.SafehWnd(), "Setting Uninsured Motorist PD", LogFileName);
              if (browser.SelectListByIdSetBySelection(id, uninsuredMotoristPD, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
              id = GetFieldIdByLabel("Underinsured Motorist PD");
              if (!string.IsNullOrWhiteSpace(id))
              {
                infoBox.Update(browser.SafehWnd(), "Setting Underinsured Motorist PD", LogFileName);
                if (browser.SelectListByIdSetBySelection(id, uninsuredMotoristPD, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
              }
            }
          }

        }
        //Stacked Coverage
        if (!string.IsNullOrWhiteSpace(uninsuredMotorist))
        {
          id = GetFieldIdByLabel("Stacked Uninsured");
          if (!string.IsNullOrWhiteSpace(id))
          {
            infoBox.Update(browser.SafehWnd(), "Setting Stacked Coverage", LogFileName);
            if (browser.SelectListByIdSetBySelection(id, stackedCoverage, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
          }
        }

        //Personal Injury Protection
        if (!string.IsNullOrWhiteSpace(pipProtection))
        {
          id = GetFieldIdByLabel("Personal Injury Protection");
          if (!string.IsNullOrWhiteSpace(id))
          {
            infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Protection", LogFileName);
            if (browser.SelectListByIdSetBySelection(id, pipProtection, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
          }



          //PIP Deductible
          CF.WaitUsingTicks(1);
          id = GetFieldIdByLabel("Personal Injury Protection Deductible");
          if (!string.IsNullOrWhiteSpace(id))
          {
            if (!browser.SelectListByIdIsDisabled(id))
            {
              infoBox.Update(browser.SafehWnd(), "Setting Personal Injury Protection Deductible", LogFileName);
              if (browser.SelectListByIdSetBySelection(id, pipDeductible, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
          }
          //Wage Loss
          if (!string.IsNullOrWhiteSpace(wageLoss))
          {
            // The label lookup only confirms that Wage Loss is shown. The selection itself targets
            // the fixed id "policyCoverageDropDown7", not the id found here.
            id = GetFieldIdByLabel("Wage Loss");
            if (!string.IsNullOrWhiteSpace(id))
            {
              infoBox.Update(browser.SafehWnd(), "Setting Wage Loss", LogFileName);
              if (browser.SelectListByIdSetBySelection("policyCoverageDropDown7", wageLoss, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
          }
        }

          //Medical Payments
          id = GetFieldIdByLabel("Medical Payments:");
          if (!string.IsNullOrWhiteSpace(id))
          {
            infoBox.Update(browser.SafehWnd(), "Setting Medical Payments", LogFileName);
            if (browser.SelectListByIdSetBySelection(id, medicalPayments, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
          }
          //Excess Medical
          id = GetFieldIdByLabel("Excess Medical Payments");
          // Excess medical is set only when its field exists and medicalPayments is non-empty and
          // not "No Coverage". Hands-free mode always uses "No"; otherwise the user picks from
          // yesNoList.
          if (!string.IsNullOrWhiteSpace(id))
          {
            if (!string.IsNullOrWhiteSpace(medicalPayments))
            {
              if (medicalPayments != "No Coverage")
              {
                string excessmedical = "";
                if (handsFree)
                {
                  excessmedical = "No";
                }
                else
                {
                  infoBox.Update(browser.SafehWnd(), "Select Excess Medical Payments:", LogFileName, true);
                  SetCoordinates();
                  CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                  {
                    txtMessage = { Text = "Please Select if you want Excess Medical Payments:" },
                    cboComboBox = { DataSource = yesNoList, SelectedItem = "No" },
                    lblEntry = { Text = "Excess Medical Payments:" },
                    TopMost = true
                  };
                  CB.ShowDialog();
                  // The choice is read from the combo text after the modal dialog closes. CB is
                  // then cleared, and the choice is kept only in this local.
                  excessmedical = CB.cboComboBox.Text.Trim();
                  CB = null;
                }
                infoBox.Update(browser.SafehWnd(), "Setting Excess Medical Payments", LogFileName);
                if (browser.SelectListByIdSetBySelection(id, excessmedical, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
              }
            }
          }
          //Diminishing Deductible

          id = GetFieldIdByLabel("Diminishing Deductible");
          // An empty or "NoFile" diminishingDeductible is replaced by "No" in hands-free mode or
          // by the user's pick. The dialog's options come from the fixed list
          // "policyCoverageDropDown9". The result is kept in the shared field.
          if (!string.IsNullOrWhiteSpace(id))
          {
            if (string.IsNullOrWhiteSpace(diminishingDeductible) || diminishingDeductible == "NoFile")
            {
              if (handsFree)
              {
                diminishingDeductible = "No";
              }
              else
              {
                infoBox.Update(browser.SafehWnd(), "Select Diminishing Deductible", LogFileName, true);
                SetCoordinates();
                CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                {
                  txtMessage = { Text = "Please Select if you want to Include Diminishing Deductible" },
                  cboComboBox = { DataSource = browser.SelectListByIdGetAllSelectionsReturnList("policyCoverageDropDown9"), SelectedItem = "No" },
                  lblEntry = { Text = "Diminishing Deductible" },
                  TopMost = true
                };
                CB.ShowDialog();
                diminishingDeductible = CB.cboComboBox.Text.Trim();
                // With "always use" checked, the pick is sent as the carrier default
                // "AutoOwnersDiminishingDeductible". It carries the Id of an existing default with
                // that name, or the type's default Id when none is loaded.
                if (CB.chkbxAlwaysUse.Checked)
                {
                  List<CarrierDefault> carrierDefaults = new List<CarrierDefault>();
                  carrierDefaults.Add(new CarrierDefault { AgencyUser_Id = User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "AutoOwnersDiminishingDeductible", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "AutoOwnersDiminishingDeductible")?.Id ?? default });
                  QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
                }
                CB = null;
              }
            }
            // The id is looked up again from the same label before the final selection.
            id = GetFieldIdByLabel("Diminishing Deductible");
            infoBox.Update(browser.SafehWnd(), "Setting Diminishing Deductible", LogFileName);
            if (browser.SelectListByIdSetBySelection(id, diminishingDeductible, "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
          }
          //Paging per Vehicle
          for (int x = 0; x < autosList.Count; x++)
          {
            //Paging for Vehicles
            if (x == 3 || x == 6)
            {
              if (browser.LinkByClassClick("pagingNext", "Highlight", "NoRegEx") == "NoPage") return "Closed Unexpectedly";
            }
            FillAutoCoverages(x);
          }
      }
      // This part runs on every call, including calls after the fill was skipped.
      if (handsFree)
      {
        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
        if (browser.ButtonByValueClick("Continue", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
      }
      else
      {
        infoBox.Update(browser.SafehWnd(), "Item Coverages Page Complete.  Verify Entries and Click Continue", LogFileName, true);
      }
      // Polls every two ticks while "policyCoverageDropDown0" still exists, calling CheckForErrors
      // each round. It stops when the page changes or NextSite or CancelQuoting is set.
      while (browser.SelectListByIdExists("policyCoverageDropDown0") && !NextSite && !CancelQuoting)
      {
        CF.WaitUsingTicks(2);
        CheckForErrors();
      }

      return "";
    }
    /// <summary>
    /// x indexes autosList, and y is that vehicle's position among the matching labels on the
    /// current page. A "NoPage" result only ends this method; the caller carries on with the next
    /// vehicle.
    /// </summary>
    private void FillAutoCoverages(int x)
    {
      string id = "";
      int y = x % 3;
      // Each page holds three vehicles, so y wraps back to 0 at 3 and 6.
      if (x == 3 || x == 6) y = 0;
    //Comprehensive
    string comprehensive = GetComprehensive(autosList[x].Comprehensive);
      if (!string.IsNullOrWhiteSpace(comprehensive))
      {
        id = GetCoverageFieldByLabelAndIndex("Comprehensive Deductible", y);
        infoBox.Update(browser.SafehWnd(), "Setting Comprehensive", LogFileName);
        if (browser.SelectListByIdSetBySelection(id, comprehensive, "Highlight", "NoRegEx") == "NoPage") return;
      }
      //Collision
      string collision = GetCollision(autosList[x].Collision);
      if (!string.IsNullOrWhiteSpace(collision))
      {
        // The helper leaves out labels containing "Waiver", so index y counts only the collision
        // deductible labels and not "Waiver of Collision Deductible".
        id = GetCoverageFieldByLabelAndIndex("Collision Deductible:", y);
        infoBox.Update(browser.SafehWnd(), "Setting Collision", LogFileName);
        if (browser.SelectListByIdSetBySelection(id, collision, "Highlight", "NoRegEx") == "NoPage") return;
      }
      // The waiver is set to "No" when the policy's uninsured motorist is "No Coverage" or this
      // vehicle's collision is "No Coverage".
      if (uninsuredMotorist == "No Coverage" || collision =="No Coverage")
      {
        id = GetCoverageFieldByLabelAndIndex("Waiver of Collision Deductible", y);
        if (!string.IsNullOrWhiteSpace(id))
        {
          infoBox.Update(browser.SafehWnd(), "Setting Waiver of Collision Deductible", LogFileName);
          if (browser.SelectListByIdSetBySelection(id, "No", "Highlight", "NoRegEx") == "NoPage") return;
        }
      }

      //Towing
      string towing = GetTowing(autosList[x].Towing);
      if (!string.IsNullOrWhiteSpace(towing))
      {
        id = GetCoverageFieldByLabelAndIndex("Road Trouble Service", y);
        // Falls back to a "Towing" label when "Road Trouble Service" is not found at this
        // position.
        if (string.IsNullOrWhiteSpace(id)) id = GetCoverageFieldByLabelAndIndex("Towing", y);
        if (!string.IsNullOrWhiteSpace(id))
        {
          infoBox.Update(browser.SafehWnd(), "Setting Towing", LogFileName);
          if (browser.SelectListByIdSetBySelection(id, towing, "Highlight", "NoRegEx") == "NoPage") return;
        }
      }
      //Rental
      string rental = GetRental(autosList[x].Rental, comprehensive, collision);
      if (!string.IsNullOrWhiteSpace(rental))
      {

        id = GetCoverageFieldByLabelAndIndex("Additional Expense", y);
        if (!string.IsNullOrWhiteSpace(id))
        {
          infoBox.Update(browser.SafehWnd(), "Setting Rental", LogFileName);
          if (browser.SelectListByIdSetBySelection(id, rental, "Highlight", "NoRegEx") == "NoPage") return;
        }
      }
      //Physical Damage Plus
      id = GetCoverageFieldByLabelAndIndex("Physical Damage Plus", y);
      // physicalDamagePlus is a shared field. Once it has been chosen or defaulted for one
      // vehicle, later vehicles reuse it without asking again. The prompt shows y, the 0-based
      // position on the page, not x.
      if (!string.IsNullOrWhiteSpace(id))
      {
        if (string.IsNullOrWhiteSpace(physicalDamagePlus))
        {
          if (handsFree)
          {
            physicalDamagePlus = "No";
          }
          else
          {
            infoBox.Update(browser.SafehWnd(), "Select Physical Damage Plus", LogFileName, true);
            SetCoordinates();
            CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
            {
              txtMessage = { Text = "Please Select if you want to Include Physical Damage Plus for Vehicle " + y },
              cboComboBox = { DataSource = browser.SelectListByIdGetAllSelectionsReturnList(id), SelectedItem = "No" },
              lblEntry = { Text = "Physical Damage Plus" },
              TopMost = true
            };
            CB.ShowDialog();
            physicalDamagePlus = CB.cboComboBox.Text.Trim();
            // With "always use" checked, the pick is saved as carrier default
            // "AutoOwnersPhysicalDamagePlus". It reuses the Id of an existing entry with that name
            // when one is loaded.
            if (CB.chkbxAlwaysUse.Checked)
            {
              List<CarrierDefault> carrierDefaults = new List<CarrierDefault>();
              carrierDefaults.Add(new CarrierDefault { AgencyUser_Id = User.AgencyUser_Id, Carrier_Id = Carrier_Id, DefaultName = "AutoOwnersPhysicalDamagePlus", DefaultValue = CB.cboComboBox.Text, Id = CarrierDefaults.FirstOrDefault(d => d.DefaultName == "AutoOwnersPhysicalDamagePlus")?.Id ?? default });
              QRFrontDoorClient.SaveCarrierDefaults(carrierDefaults);
            }
            CB = null;
          }
        }
        infoBox.Update(browser.SafehWnd(), "Setting Physical Damage Plus", LogFileName);
        if (browser.SelectListByIdSetBySelection(id, physicalDamagePlus, "Highlight", "NoRegEx") == "NoPage") return;
      }
      //Original Owner
      id = GetCoverageFieldByLabelAndIndex("Original Titleholder", y);
      if (!string.IsNullOrWhiteSpace(id))
      {
        // Original Titleholder comes from the vehicle's boolean. Only when that is "Yes" is
        // Purchase Price Guarantee looked for, and it is always set to "No".
        string originalowner = autosList[x].OriginalOwner ? "Yes" : "No";
        infoBox.Update(browser.SafehWnd(), "Setting Original Titleholder", LogFileName);
        if (browser.SelectListByIdSetBySelection(id, originalowner, "Highlight", "NoRegEx") == "NoPage") return;
        //Guaranteed Purchase?
        if (originalowner == "Yes")
        {
          id = GetCoverageFieldByLabelAndIndex("Purchase Price Guarantee", y);
          if (!string.IsNullOrWhiteSpace(id))
          {
            infoBox.Update(browser.SafehWnd(), "Setting Purchase Price Guarantee", LogFileName);
            if (browser.SelectListByIdSetBySelection(id, "No", "Highlight", "NoRegEx") == "NoPage") return;
          }
        }
      }
      //Rideshare
      id = GetCoverageFieldByLabelAndIndex("Limited Transportation Network Company Driver", y);
      if (!string.IsNullOrWhiteSpace(id))
      {
        // Rideshare and OEM parts are written straight from the vehicle's booleans as "Yes" or
        // "No", only when their labels exist at this position.
        string rideshare = autosList[x].RideShare ? "Yes" : "No";
        infoBox.Update(browser.SafehWnd(), "Setting Limited Transportation Network Company Driver Coverage:", LogFileName);
        if (browser.SelectListByIdSetBySelection(id, rideshare, "Highlight", "NoRegEx") == "NoPage") return;
      }

      //OEM Parts
      id = GetCoverageFieldByLabelAndIndex("Original Equipment Manufacturer Parts Plus", y);
      if (!string.IsNullOrWhiteSpace(id))
      {
        string oemparts = autosList[x].OEMPartsEndorsement ? "Yes" : "No";
        infoBox.Update(browser.SafehWnd(), "Setting Original Equipment Manufacturer Parts Plus", LogFileName);
        if (browser.SelectListByIdSetBySelection(id, oemparts, "Highlight", "NoRegEx") == "NoPage") return;
      }
    }
    /// <summary>
    /// Collects every label whose text contains the given text (RegEx true), or equals it exactly
    /// (RegEx false), and returns the "for" of the one at position index. If the index is out of
    /// range, the exception is caught and "" is returned. For example, with y = 2 and only two
    /// matching labels, the result is "". Browsers other than AutomateChrome also get "".
    /// </summary>
    string GetCoverageFieldByLabelAndIndex(string label, int index, bool RegEx = true)
    {
      try
      {
        if (browser is AutomateChrome ac)
        {
          List<IWebElement> lbls = new List<IWebElement>();
          // The label text is placed between double quotes inside the XPath expression.
          ReadOnlyCollection<IWebElement> webElement = RegEx ? ac.FindElementsByXPath("//label[contains(text(), \"" + label + "\")]") : ac.FindElementsByXPath("//label[text() = \"" + label + "\"]");
          //Filter out the collision elements that we need to
          if (label.Contains("Collision Deductible"))
          {
            foreach (var lbl in webElement)
            {
              if (!lbl.Text.Contains("Waiver"))
              {
                lbls.Add(lbl);
              }
            }
          }
          else
          {
            foreach (var lbl in webElement)
            {
              lbls.Add(lbl);
            }
          }
          // Labels come back in document order, so index 0 is the first matching label on the
          // current page.
          IWebElement element = lbls[index];
          return element.GetAttribute("for");
        }
      }
      catch (Exception e)
      {
        string E = e.Message;
      }
      return "";
    }

    /// <summary>
    /// Returns the "for" of the first label matching the text. Any exception, such as no matching
    /// label, gives "", which callers treat as "field not shown". Because matching is by contains,
    /// a shorter label text can also match a longer label.
    /// </summary>
    string GetFieldIdByLabel(string label, bool RegEx = true)
    {
      try
      {
        if (browser is AutomateChrome ac)
        {
          IWebElement element = RegEx ? ac.FindElementByXPath("//label[contains(text(), \"" + label + "\")]") : ac.FindElementByXPath("//label[text() = \"" + label + "\"]");
          return element.GetAttribute("for");
        }
      }
      catch { }
      return "";
    }

    /// <summary>
    /// Starts from the first matching label and returns the id of the first select inside the
    /// element that ac.Parent returns for it. If there is no label or no select, the exception is
    /// swallowed and "" is returned.
    /// </summary>
    string GetSelectlistIdByLabelDiv(string label)
    {
      try
      {
        if (browser is AutomateChrome ac)
        {
          IWebElement element = ac.FindElementByXPath("//label[contains(text(), \"" + label + "\")]");
          IWebElement div = ac.Parent(element, 1, "*");
          return div.FindElements(OpenQA.Selenium.By.XPath(".//select"))[0].GetAttribute("id");
        }
      }
      catch { }
      return "";
    }

    /// <summary>
    /// Same continue-or-wait pattern as the item coverages page. Here the wait polls every tick
    /// while "personalAutoPlusPackage" exists and does not call CheckForErrors. It returns "" or
    /// "Closed Unexpectedly".
    /// </summary>
    string AdditionalCoveragesPage()
    {
      if (handsFree)
      {
        infoBox.Update(browser.SafehWnd(), "Clicked Continue", LogFileName);
        if (browser.ButtonByValueClick("Continue", "NoRegEx", "Highlight") == "NoPage") return "Closed Unexpectedly";
      }
      else
      {
        infoBox.Update(browser.SafehWnd(), "Enter Addtional Policy Coverages and Click Continue", LogFileName, true);
      }
      while (browser.SelectListByIdExists("personalAutoPlusPackage") && !NextSite && !CancelQuoting) CF.WaitUsingTicks(1);

      return "";
    }
  }//Cls
}
