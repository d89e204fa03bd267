/*
 * Answers two rental-property questions on a Foremost home quote page: whether a management
 * company runs the property, and how many rental or vacant properties are insured. Each method
 * first posts a status message to infoBox. When handsFree is set it writes fixed default answers
 * into the page. Otherwise it prompts the user with modal dialogs, keeps the answers in shared
 * fields and then writes them into the named form controls. A "NoPage" result from any browser
 * helper ends the method early.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Web.Services;

namespace CyviRix
{
    public sealed partial class Site_ForemostStar_Home : WebSitePropertyCarrier, IDisposable
    {
        /// <summary>
        /// Dog Breeds ineligible, as per this module's exclusions.
        /// </summary>
        private static readonly List<string> dogBreedsIneligible = new List<string>
                    {  "Akita",
                    "American Staffordshire Terrier",
                    "Chow Chow",
                    "Doberman Pinscher",
                    "Pit Bull",
                    "Presa Canario",
                    "Rottweiler",
                    "Wolf"
                    };

        /// <summary>
        /// Sets if the property is managed by a management company
        /// </summary>
        private void SetManagementCompany()
        {
            infoBox.Update(browser.SafehWnd(), "Selecting Is the Property managed by a management company ? ", LogFileName, false);
            if (handsFree)
            {
                // In hands-free mode the select is always set to "No" and the company-name box is
                // left untouched.
                if (browser.SelectListByNameSetBySelection("propertyManaged", "No", new string[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage")
                    return;
            }
            else
            {
                // SetCoordinates runs before the dialog is built so that xCoordinate and
                // yCoordinate hold the position passed to the combo box dialog.
                SetCoordinates();
                infoBox.Update(browser.SafehWnd(), "Select if the Property managed by a management company?", LogFileName, true);

                // The dialog offers yesNoList with "No" preselected. ShowDialog blocks until the
                // user closes it, and the combo box text is then read into managementCompany.
                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                CB.txtMessage.Text = "Is the Property managed by a management company?";
                CB.cboComboBox.DataSource = yesNoList;
                CB.lblEntry.Text = "";
                CB.cboComboBox.SelectedItem = "No";
                CB.TopMost = true;
                CB.ShowDialog();
                managementCompany = CB.cboComboBox.Text;

                // The user's choice goes into the propertyManaged select before any name is asked
                // for.
                if (browser.SelectListByNameSetBySelection("propertyManaged", managementCompany, new string[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage")
                    return;
                // The name prompt appears only on "Yes"; on any other answer managementCompanyName
                // keeps whatever value it already held.
                if (managementCompany == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Enter the Name of the management Company", LogFileName, true);

                    FormFixEntry e = new FormFixEntry(new string[] { "" });
                    e.txtMessage.Text = "Name of management Company:";
                    e.lblEntry.Text = "";
                    e.TopMost = true;
                    e.ShowDialog();
                    managementCompanyName = e.txtEntry.Text;
                }
                // Runs on both answers, writing the current managementCompanyName into the
                // managementcompany text box.
                if (browser.TextBoxByNameSetValue("managementcompany", managementCompanyName, new string[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage")
                    return;
            }
        }

        /// <summary>
        /// Sets number of properties
        /// </summary>
        private void SetNumberOfProperties()
        {
            infoBox.Update(browser.SafehWnd(), "Setting Number of rental/vacant site-built properties insured by Foremost", LogFileName, false);
            if (handsFree)
            {
                // Hands-free mode always reports one property, the one being quoted.
                if (browser.TextBoxByNameSetValue("noOfRental", "1", new string[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage")
                    return;
            }
            else
            {
                SetCoordinates();

                infoBox.Update(browser.SafehWnd(), "Select if there are rental/vacant site-built properties, including this one, insured by Foremost: ", LogFileName, true);

                // The dialog asks about other insured properties, and its answer is kept in
                // rentalSites to choose the branch below.
                CB = new FormFixComboBox(xCoordinate, yCoordinate, true);
                CB.txtMessage.Text = "Any other properties insured by Foremost?";
                CB.cboComboBox.DataSource = yesNoList;
                CB.lblEntry.Text = "";
                CB.cboComboBox.SelectedItem = "No";
                CB.TopMost = true;
                CB.ShowDialog();
                rentalSites = CB.cboComboBox.Text;
                if (rentalSites == "Yes")
                {
                    infoBox.Update(browser.SafehWnd(), "Number of Properties", LogFileName, true);
                    FormFixEntry d = new FormFixEntry(new string[] { "" });
                    d.txtMessage.Text = "Amount of Properties also insured by Foremost:";
                    d.lblEntry.Text = "";
                    d.TopMost = true;
                    d.ShowDialog();
                    // The typed text is passed through CF.GetNumbersOnly, and the result is stored
                    // as the count that is written to noOfRental below.
                    numberOfProperties = CF.GetNumbersOnly(d.txtEntry.Text);
                }
                else
                {
                    // A "No" answer writes the same "1" as hands-free mode and returns without
                    // reaching the final write.
                    if (browser.TextBoxByNameSetValue("noOfRental", "1", new string[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage")
                        return;
                    return;
                }
                // Reached only after a "Yes" answer, so the user-entered count replaces the
                // default.
                if (browser.TextBoxByNameSetValue("noOfRental", numberOfProperties, new string[] { LogFileName, "Highlight", "NoRegEx" }) == "NoPage")
                    return;
            }
        }
    }
}
