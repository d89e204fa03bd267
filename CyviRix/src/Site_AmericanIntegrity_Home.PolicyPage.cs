/*
 * Fills in the insurer's policy page of a homeowner quote by driving a browser automation object
 * one field at a time, then moves on to the next page. Policy runs the fill only on its first
 * call, guarded by PolicyVisited; later calls only check errors and wait for the page to change.
 * Each field write whose result is compared with "NoPage" ends the method with "Closed
 * Unexpectedly" on that result, and reaching the end returns an empty string. Values come from
 * instance fields of the partial class. Outside hands-free mode, some answers are asked of the
 * user through modal combo-box dialogs, and progress text goes to infoBox and the log at each
 * step.
 */
using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Timers;
using System.Web;
using System.Windows.Automation;
using System.Windows.Forms;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using AngleSharp.Dom;
using AngleSharp;
using DocumentFormat.OpenXml.Packaging;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using CyviRix.Automation;
using RestSharp;
using Cookie = System.Net.Cookie;

namespace CyviRix
{
    public sealed partial class Site_AmericanIntegrity_Home : WebSitePropertyCarrier
    {

        /// <summary>
        /// Returns "Closed Unexpectedly" as soon as a checked browser call reports "NoPage".
        /// Otherwise it returns "" once the policy page is gone, or once NextSite or CancelQuoting
        /// is raised. The fill block runs once per instance because PolicyVisited is set before any
        /// field is touched. A second call, including one after an early return, goes straight to
        /// the error check and wait loop at the end, so a half-filled page is not filled again.
        /// </summary>
        private string Policy()
        {
            infoBox.Update(browser.SafehWnd(), "Policy Page", LogFileName);
            // Shared by every wait loop below. Each loop resets it just before it starts, so no
            // loop counts time spent by an earlier one.
            DateTime startTime;
            if (!PolicyVisited)
            {
                // Set before the first field is written, so the steps below are not repeated on a
                // later call even when this pass returns early with "Closed Unexpectedly".
                PolicyVisited = true;
                // Form type is set before the fields below are probed for existence or visibility,
                // so those probes see the page as it stands for formType. The write, with its
                // "Change" argument, happens only when the select does not already show formType.
                if (browser.SelectListByIdGetSelection("RewriteToProductVersionIdRef") != formType)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Product / Form Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("RewriteToProductVersionIdRef", formType, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // New purchase is set only when its select is on the page. If the select is
                // absent, the step is skipped and no error results.
                if (browser.SelectListByIdExists("BasicPolicy.NewPurchase"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting New Purchase", LogFileName);
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.NewPurchase", ho.NewPurchase, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // A known prior carrier goes through the partial-match setter rather than the
                // exact one. Blank or whitespace currentCarrier skips this step and is handled by
                // the placeholder check further down.
                if (!string.IsNullOrWhiteSpace(currentCarrier))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("BasicPolicy.PreviousCarrierCd", currentCarrier, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // For forms whose type contains "HO-4", the mobile-home answer is always written
                // as "No". Other forms leave that select as the page has it.
                if (ho.FormType.Contains("HO-4"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Mobile Home", LogFileName);
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.MobileHomeInd", "No", "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // Reading the select back covers two cases: currentCarrier was blank, or its name
                // matched no option. Either way the select still shows the "Select..." placeholder
                // at this point.
                if (browser.SelectListByIdGetSelection("BasicPolicy.PreviousCarrierCd") == "Select...") // If no prior insurance
                {
                    if (handsFree) // HandsFREE Selects "No Prior Carrier"
                    {
                        // Overwrites the currentCarrier field itself with "Other"; no local copy
                        // is made.
                        currentCarrier = "Other";
                    }
                    else
                    {
                        // Shows a modal FormFixComboBox at the coordinates from SetCoordinates,
                        // listing every option of the prior-carrier select with "Other"
                        // preselected. ShowDialog blocks until the user closes it, and the combo
                        // box text at that moment becomes currentCarrier.
                        infoBox.Update(browser.SafehWnd(), "Select Prior Insurance Carrier", LogFileName, true);
                        SetCoordinates();
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please Select Prior Insurance Carrier";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("BasicPolicy.PreviousCarrierCd");
                        CB.lblEntry.Text = "Prior Carrier";
                        CB.cboComboBox.SelectedItem = "Other";
                        CB.TopMost = true;
                        CB.ShowDialog();
                        currentCarrier = CB.cboComboBox.Text;
                    }
                    // Whichever path chose the carrier, the same partial-match write applies it.
                    // For example, in hands-free mode "Other" is written into a select that showed
                    // "Select...".
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                    if (browser.SelectListByIdSetBySelectionPartialMatch("BasicPolicy.PreviousCarrierCd", currentCarrier, "Highlight", "NoRegEx", "Change") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // The prior expiration date is written only when propertyCurrentPolicyExpDate has
                // text. It is sent with "Blur", as the birth dates are below.
                if (!string.IsNullOrWhiteSpace(propertyCurrentPolicyExpDate))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Expiration Date", LogFileName);
                    if (browser.TextBoxByIdSetValue("BasicPolicy.PreviousExpirationDt", propertyCurrentPolicyExpDate, "Highlight", "NoRegEx","Blur") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // Checked by visibility rather than existence, so a liability-limit select that is
                // present but hidden is left untouched.
                if (browser.SelectListByIdIsVisible("BasicPolicy.PreviousHomeLiabilityInsLimit"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Previous Home Liability Limit", LogFileName);
                    if (browser.SelectListByIdSetBySelection("BasicPolicy.PreviousHomeLiabilityInsLimit", priorLiabilityLimits, "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // GetPropertyLocation is called only for form types containing "MH", and nothing
                // it returns is checked here.
                if (ho.FormType.Contains("MH"))
                    GetPropertyLocation();

                // Entity type is written with "Change" before any name field, because the branch
                // below waits for the name box that matches this choice.
                infoBox.Update(browser.SafehWnd(), "Setting Entity Type", LogFileName);
                if (browser.SelectListByIdSetBySelection("Insured.EntityTypeCd", entityType, "Highlight", "NoRegEx", "Change") == "NoPage") // Individual
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(2);
                // "Individual" and "Joint" fill the personal name fields. Every other entity type
                // takes the else branch, which writes client.EntityName as a commercial name plus
                // a contact first and last name.
                if (entityType == "Individual" || entityType == "Joint")
                {
                    // Waits for InsuredName.GivenName to exist. The loop ends early when the URL
                    // no longer contains either of the two host strings, when 15 by CF.ElapsedTime
                    // has passed, or when NextSite or CancelQuoting is raised. A timeout is not
                    // treated as an error, and the name writes below are still attempted.
                    startTime = DateTime.Now;
                    while ((browser.GETURL().Contains("iscs.com") || browser.GETURL().Contains("aiiflorida.com")) && !browser.TextBoxByIdExists("InsuredName.GivenName", "NoRegEx") && CF.ElapsedTime(startTime) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredName.GivenName", client.NameFirst, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    // Middle name is optional and skipped when null, empty or whitespace.
                    if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredName.OtherGivenName", client.NameMiddle, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredName.Surname", client.NameLast, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    // Suffix is tested with IsNullOrEmpty rather than IsNullOrWhiteSpace, so a
                    // whitespace-only suffix is still written.
                    if (!string.IsNullOrEmpty(client.NameSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredName.SuffixCd", client.NameSuffix, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Date Of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredPersonal.BirthDt", dateOfBirth, "Highlight", "NoRegEx", "Blur") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    // Marital status needs both conditions: the select must be present and
                    // maritalStatus must have text. Otherwise the step is skipped silently.
                    if (browser.SelectListByIdExists("InsuredPersonal.MaritalStatusCd") && !string.IsNullOrWhiteSpace(maritalStatus))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                        if (browser.SelectListByIdSetBySelection("InsuredPersonal.MaritalStatusCd", maritalStatus, "Highlight", "NoRegEx", "Change") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                   
                    // For individual and joint insureds, fullName also goes into
                    // InsuredName.CommercialName, the same box the else branch fills with the
                    // entity name.
                    infoBox.Update(browser.SafehWnd(), "Setting Full Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredName.CommercialName", fullName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                else
                {
                    // Same wait as the individual branch, but it watches for
                    // InsuredName.CommercialName instead of the given-name box.
                    startTime = DateTime.Now;
                    while ((browser.GETURL().Contains("iscs.com") || browser.GETURL().Contains("aiiflorida.com")) && !browser.TextBoxByIdExists("InsuredName.CommercialName", "NoRegEx") && CF.ElapsedTime(startTime) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                    {
                        CF.WaitUsingTicks(1);
                    }

                    // The entity name goes into CommercialName, and the client's own first and
                    // last name become the contact person.
                    infoBox.Update(browser.SafehWnd(), "Setting Trust Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredName.CommercialName", client.EntityName, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Contact First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredName.ContactGivenName", client.NameFirst, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Contact Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredName.ContactSurname", client.NameLast, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // When the score-estimate select exists, a note is appended to pqMessages before
                // insuranceScore is written. The note starts with "Per carrier, " only when
                // client.AssumedCreditScore is null or empty. In both cases the value reported and
                // written is insuranceScore.
                if (browser.SelectListByIdExists("Insured.InsuranceScoreEstimate"))
                {
                    if (string.IsNullOrEmpty(client.AssumedCreditScore))
                        pqMessages += "Per carrier, Quoted with Assumed Insurance Score of " + insuranceScore + ". Final rate may change." + Environment.NewLine;
                    else
                        pqMessages += "Quoted with Assumed Insurance Score of " + insuranceScore + ". Final rate may change." + Environment.NewLine;

                    infoBox.Update(browser.SafehWnd(), "Setting Insurance Score", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Insured.InsuranceScoreEstimate", insuranceScore, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                    CF.WaitUsingTicks(1);
                }

                if (entityType == "Joint") // Enter co-applicant name
                {
                    // Joint entities get the co-applicant written after the insurance score, into
                    // InsuredNameJoint and InsuredPersonalJoint fields. These mirror the primary
                    // applicant's steps, with optional middle name and suffix.
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.GivenName", client.CoApplicantNameFirst, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Middle Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredNameJoint.OtherGivenName", client.CoApplicantNameMiddle, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.Surname", client.CoApplicantNameLast, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Suffix", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredNameJoint.SuffixCd", client.CoApplicantNameSuffix, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Date Of Birth", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredPersonalJoint.BirthDt", dateOfBirthCoApp, "Highlight", "NoRegEx", "Blur") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    // The guard reads the primary applicant's select and maritalStatus, while the
                    // value written into the joint select is coAppMaritalStatus.
                    if (browser.SelectListByIdExists("InsuredPersonal.MaritalStatusCd") && !string.IsNullOrWhiteSpace(maritalStatus))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Marital Status", LogFileName);
                        if (browser.SelectListByIdSetBySelection("InsuredPersonalJoint.MaritalStatusCd", coAppMaritalStatus, "Highlight", "NoRegEx", "Change") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                }

                // Phone type and number are written only when phoneNumber has text, with the type
                // select set before the number box.
                if (!string.IsNullOrWhiteSpace(phoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Phone", LogFileName);
                    if (browser.SelectListByIdSetBySelection("InsuredPhonePrimary.PhoneName", phoneType, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Phone Number", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredPhonePrimary.PhoneNumber", phoneNumber, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // An e-mail address is written with "DispatchChange". Without one, the no-e-mail
                // checkbox is ticked instead, so exactly one of the two is filled for the primary
                // insured.
                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting E-mail Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredEmail.EmailAddr", emailAddress, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                else
                {
                    infoBox.Update(browser.SafehWnd(), "Checking No E-mail Address", LogFileName);
                    if (browser.CheckBoxByIdCheck("InsuredEmail.NoEmailInd", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // Check if there is a last name on coApplicant (Not always sent in)
                if (!string.IsNullOrEmpty(client.CoApplicantNameLast))
                {
                    // Same choice for the co-applicant, reached only when CoApplicantNameLast is
                    // non-empty. The address box is located by element name through
                    // TextBoxByNameSetValue, not by id.
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantEmail))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting CoApplicant E-mail Address", LogFileName);
                        if (browser.TextBoxByNameSetValue("InsuredEmailJoint.EmailAddr", client.CoApplicantEmail, "Highlight", "NoRegEx", "DispatchChange") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    else
                    {
                        infoBox.Update(browser.SafehWnd(), "Checking No E-mail Address", LogFileName);
                        if (browser.CheckBoxByIdCheck("InsuredEmailJoint.NoEmailInd", "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                }

                // Smokers, adult count and child count are each written only when their select
                // exists on the page. Absent selects are skipped without error.
                if (browser.SelectListByIdExists("Insured.ResidentSmokersInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Resident Smokers", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Insured.ResidentSmokersInd", smokers, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("Insured.NumberOfAdultResident"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Residents over 18", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Insured.NumberOfAdultResident", numberOfAdults, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (browser.SelectListByIdExists("Insured.NumberOfChildrenResident"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Number of Residents over 17", LogFileName);
                    if (browser.SelectListByIdSetBySelection("Insured.NumberOfChildrenResident", numberOfChildren, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // The residence address is built from strAddress parts in page order: number,
                // optional pre-direction, street name, optional suffix, then optional
                // post-direction. Optional parts that are null or whitespace are skipped.
                infoBox.Update(browser.SafehWnd(), "Setting Street Number", LogFileName);
                if (browser.TextBoxByIdSetValue("InsuredResidentAddr.PrimaryNumber", strAddress.StreetNumber, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(strAddress.PreStreetDirection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Pre Street Direction", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredResidentAddr.PreDirectional", strAddress.PreStreetDirection, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                if (browser.TextBoxByIdSetValue("InsuredResidentAddr.StreetName", strAddress.StreetName, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                if (!string.IsNullOrWhiteSpace(strAddress.StreetType))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Street Suffix", LogFileName);
                    // The street type is passed through CF.MakeFirstLetterCapital before it is
                    // matched against the suffix select's options.
                    if (browser.SelectListByIdSetBySelection("InsuredResidentAddr.Suffix", CF.MakeFirstLetterCapital(strAddress.StreetType), "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                if (!string.IsNullOrWhiteSpace(strAddress.PostStreetDirection))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Post Street Direction", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredResidentAddr.PostDirectional", strAddress.PostStreetDirection, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // A non-blank ho.Address2 is always entered with "Unit" as the secondary
                // designator and Address2 as its number. No other designator is ever chosen.
                if (!string.IsNullOrWhiteSpace(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("InsuredResidentAddr.SecondaryDesignator", "Unit", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Unit", LogFileName);
                    if (browser.TextBoxByIdSetValue("InsuredResidentAddr.SecondaryNumber", ho.Address2, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                if (browser.TextBoxByIdSetValue("InsuredResidentAddr.City", ho.City, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                // Uses the county select when it both exists and is visible, matched by option
                // value with "UseRegEx". Otherwise it uses the free-text county box if that
                // exists. If neither exists, county is skipped silently, though the status line
                // above has already been shown.
                if (browser.SelectListByIdExists("InsuredResidentAddrCountySelect") && browser.SelectListByIdIsVisible("InsuredResidentAddrCountySelect"))
                {
                    if (browser.SelectListByIdSetByValue("InsuredResidentAddrCountySelect", ho.County, "Highlight", "UseRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
                else if (browser.TextBoxByIdExists("InsuredResidentAddrCountyFillIn"))
                {
                    if (browser.TextBoxByIdSetValue("InsuredResidentAddrCountyFillIn", ho.County, "Highlight", "UseRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                if (browser.SelectListByIdSetBySelection("InsuredResidentAddr.StateProvCd", state, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                if (browser.TextBoxByIdSetValue("InsuredResidentAddr.PostalCode", ho.Zip, "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                infoBox.Update(browser.SafehWnd(), "Verifying Address", LogFileName);
                // Clicking the verify image starts the page's address check. After a pause, the
                // loop below waits up to 15 for the status image to appear.
                if (browser.ElementByIdClick("InsuredResidentAddr.addrVerifyImg", "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(2);

                startTime = DateTime.Now;
                while ((browser.GETURL().Contains("iscs.com") || browser.GETURL().Contains("aiiflorida.com")) && !browser.ImageByIdExists("InsuredResidentAddr.verifyStatusImg") && CF.ElapsedTime(startTime) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                {
                    CF.WaitUsingTicks(1);
                }

                // Starts false, so non-Chrome browsers and any exception during the lookup both
                // count as a validated address.
                bool carrierUnableToValidateAddress = false;
                if (browser is AutomateChrome chromeObject)
                {
                    string sXPath = @"//img[@id=""InsuredResidentAddr.verifyStatusImg""]";
                    try
                    {
                        // Queries the Selenium driver directly for the status image instead of
                        // going through the automation wrapper.
                        ReadOnlyCollection<IWebElement> elements = chromeObject._driver.FindElements(By.XPath(sXPath));
                        if (elements.Count > 0)
                        {
                            // A status image whose src contains the escalated-exclamation gif
                            // marks failure, and any other src leaves the flag false. A null src
                            // makes Contains throw, and the empty catch then leaves the flag as it
                            // was.
                            if (elements[0].GetAttribute("src").Contains("img/escalated-exclamation.gif"))
                                carrierUnableToValidateAddress = true;
                            else
                                carrierUnableToValidateAddress = false;
                        }
                        else
                        {
                            // When no status image is found at all, the page text "Could not match
                            // address:" serves as the failure signal instead.
                            if (browser.ElementByTextExists("Could not match address:", "UseRegEx"))
                                carrierUnableToValidateAddress = true;
                        }
                    }
                    catch
                    {
                    }
                }

                // Validation failure does not stop the run. It is logged, a premium warning goes
                // into pqMessages, and any "Message from webpage" dialog and any visible dialogOK
                // button are dismissed, with pauses between, so they do not block the next fields.
                if (carrierUnableToValidateAddress)
                {
                    infoBox.Update(browser.SafehWnd(), "Carrier unable to Validate Address", LogFileName);
                    Logging.writeLog("Carrier was unable to validate address", LogFileName);
                    pqMessages += "Carrier was unable to validate the address. Premium may change if address is validated." + Environment.NewLine + Environment.NewLine;
                    CF.WaitUsingTicks(1);
                    // AI sometimes has a Message from webpage dialog the may pop up
                    if (browser.DialogBoxExist("Message from webpage"))
                        browser.CloseDialogNoTitle();
                    CF.WaitUsingTicks(1);
                    if (browser.ButtonByIdVisible("dialogOK"))
                        browser.ButtonByIdClick("dialogOK");
                    CF.WaitUsingTicks(1);
                }

                if (browser.SelectListByIdExists("ConstructionCd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Construction Type", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ConstructionCd", construction, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }

                // Occupancy is written with "Change" before the questions that depend on it.
                infoBox.Update(browser.SafehWnd(), "Setting Occupancy", LogFileName);
                if (browser.SelectListByIdSetBySelection("OccupancyCd", occupancy, "Highlight", "NoRegEx", "Change") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                // A "Vacant" occupancy skips months occupied, property managed, the HO-4
                // requirement and short-term rental.
                if (occupancy != "Vacant")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Months Occupied", LogFileName);
                    if (browser.SelectListByIdSetBySelection("MonthsOccupied", monthsOccupied, "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    if (occupancy == "Tenant Occupied" && !ho.FormType.Contains("HO-4")) // Tenant Occupied (HO4s don't have property manged)
                    {
                        if (browser.SelectListByIdExists("PropertyManagedInd")) // Ohio doesn't have Property Managed Option
                        {
                            // In hands-free mode the answers are fixed rather than asked. HO-6
                            // forms get Property Managed "Yes". Other tenant-occupied forms get
                            // "No" plus Owner Less Than 100 Miles Away "Yes", without first
                            // probing that owner select. Each fixed answer is noted in pqMessages.
                            if (handsFree)
                            {
                                // HandsFREE Requirement (ask underwriter). See ticket #387
                                if (ho.FormType.Contains("HO-6"))
                                {
                                    // only applies to HO-6 forms
                                    infoBox.Update(browser.SafehWnd(), "Setting Property Managed", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("PropertyManagedInd", "Yes", "Highlight", "NoRegEx") == "NoPage")
                                    {
                                        return "Closed Unexpectedly";
                                    }
                                    pqMessages += $"Property Managed set to Yes for HandsFREE.\r\n";
                                }
                                else
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Property Managed", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("PropertyManagedInd", "No", "Highlight", "NoRegEx") == "NoPage")
                                    {
                                        return "Closed Unexpectedly";
                                    }

                                    pqMessages += "Property Managed set to No for HandsFREE.\r\n";

                                    infoBox.Update(browser.SafehWnd(), "Setting Owner Less Than 100 Miles Away", LogFileName);
                                    if (browser.SelectListByIdSetBySelection("OwnerLT100MilesAwayInd", "Yes", "Highlight", "NoRegEx") == "NoPage")
                                    {
                                        return "Closed Unexpectedly";
                                    }

                                    pqMessages += $"Owner Less Than 100 Miles Away set to Yes for HandsFREE.\r\n";
                                }
                            }
                            else
                            {
                                // Outside hands-free mode, a modal dialog offers the page's
                                // PropertyManagedInd options with "No" preselected. The chosen
                                // text is written back to the select.
                                infoBox.Update(browser.SafehWnd(), "Setting Property Managed", LogFileName, true);
                                SetCoordinates();
                                CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                CB.txtMessage.Text = "Please Select Property Managed";
                                CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("PropertyManagedInd");
                                CB.lblEntry.Text = "Property Managed?";
                                CB.cboComboBox.SelectedItem = "No";
                                CB.TopMost = true;
                                CB.ShowDialog();
                                string selectedValue = CB.cboComboBox.Text;
                                if (browser.SelectListByIdSetBySelection("PropertyManagedInd", selectedValue, "Highlight", "NoRegEx") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                                if (selectedValue == "No" && browser.SelectListByIdExists("OwnerLT100MilesAwayInd")) // Only asked if property manged is no.
                                {
                                    // A second dialog follows, offering the owner-distance options
                                    // with "Yes" preselected. Its chosen text is written the same
                                    // way.
                                    infoBox.Update(browser.SafehWnd(), "Setting Owner Less Than 100 Miles Away", LogFileName, true);
                                    SetCoordinates();
                                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                                    CB.txtMessage.Text = "Please Select Owner Less Than 100 Miles Away";
                                    CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("OwnerLT100MilesAwayInd");
                                    CB.lblEntry.Text = "Owner Less Than 100 Miles Away?";
                                    CB.cboComboBox.SelectedItem = "Yes";
                                    CB.TopMost = true;
                                    CB.ShowDialog();
                                    selectedValue = CB.cboComboBox.Text;
                                    if (browser.SelectListByIdSetBySelection("OwnerLT100MilesAwayInd", selectedValue, "Highlight", "NoRegEx") == "NoPage")
                                    {
                                        return "Closed Unexpectedly";
                                    }
                                }
                            }
                        }
                    }

                    // The HO-4 requirement and short-term rental are answered from
                    // requiredHO4Policy and shortTermRental whenever their selects exist, for any
                    // non-vacant occupancy.
                    if (browser.SelectListByIdExists("RequireHO4PolicyInd"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Do you require all tenants(s), at the insured location, to maintain an active renters (HO4) insurance policy?", LogFileName);
                        if (browser.SelectListByIdSetBySelection("RequireHO4PolicyInd", requiredHO4Policy, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }
                    if (browser.SelectListByIdExists("ShortTermRental"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Short Term Rental", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ShortTermRental", shortTermRental, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                }

                if (browser.SelectListByIdExists("Insured.PriorAddressInd"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting resided at the risk address for less than 2 years", LogFileName);
                    // The under-2-years answer goes through a jQuery-based setter, and its result
                    // is not compared with "NoPage".
                    browser.ControlByIdSetByValueUsingJQuery("Insured.PriorAddressInd", atAddressLessThan2Years, "Highlight", "NoRegEx");
                    // The prior address is filled only when priorAddress is non-null and the
                    // answer is exactly "Yes". Its parts come from preStrAddress and the prior*
                    // fields, not from priorAddress itself.
                    if (priorAddress != null && atAddressLessThan2Years == "Yes")
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Street Number", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredPriorAddr.PrimaryNumber", preStrAddress.StreetNumber, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        if (!string.IsNullOrWhiteSpace(preStrAddress.PreStreetDirection))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Pre Street Direction", LogFileName);
                            if (browser.TextBoxByIdSetValue("InsuredPriorAddr.PreDirectional", preStrAddress.PreStreetDirection, "Highlight", "NoRegEx") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Street Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredPriorAddr.StreetName", preStrAddress.StreetName, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        if (!string.IsNullOrWhiteSpace(preStrAddress.StreetType))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Street Suffix", LogFileName);
                            if (browser.SelectListByIdSetBySelection("InsuredPriorAddr.Suffix", CF.MakeFirstLetterCapital(preStrAddress.StreetType), "Highlight", "NoRegEx") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(preStrAddress.PostStreetDirection))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Post Street Direction", LogFileName);
                            if (browser.TextBoxByIdSetValue("InsuredPriorAddr.PostDirectional", preStrAddress.PostStreetDirection, "Highlight", "NoRegEx") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }

                        if (!string.IsNullOrWhiteSpace(priorAddress2))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Type", LogFileName);
                            if (browser.SelectListByIdSetBySelection("InsuredPriorAddr.SecondaryDesignator", "Unit", "Highlight", "NoRegEx") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }

                            infoBox.Update(browser.SafehWnd(), "Setting Unit", LogFileName);
                            if (browser.TextBoxByIdSetValue("InsuredPriorAddr.SecondaryNumber", priorAddress2, "Highlight", "NoRegEx") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredPriorAddr.City", priorCity, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName);
                        // The prior county always goes into a text box, with no
                        // select-versus-fill-in choice as for the residence address.
                        if (browser.TextBoxByIdSetValue("InsuredPriorAddr.County", priorCounty, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                        if (browser.SelectListByIdSetBySelection("InsuredPriorAddr.StateProvCd", priorState, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                        if (browser.TextBoxByIdSetValue("InsuredPriorAddr.PostalCode", priorZip, "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        infoBox.Update(browser.SafehWnd(), "Verifying Address", LogFileName);
                        // After clicking verify, the code pauses 3 and dismisses any "Message from
                        // webpage" dialog before waiting up to 15 for the status image.
                        if (browser.ElementByIdClick("InsuredPriorAddr.addrVerifyImg", "Highlight", "NoRegEx") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        CF.WaitUsingTicks(3);
                        // AI sometimes has a Message from webpage dialog the may pop up
                        if (browser.DialogBoxExist("Message from webpage"))
                        {
                            browser.CloseDialogNoTitle();
                        }
                        startTime = DateTime.Now;
                        while ((browser.GETURL().Contains("iscs.com") || browser.GETURL().Contains("aiiflorida.com")) && !browser.ImageByIdExists("InsuredPriorAddr.verifyStatusImg") && CF.ElapsedTime(startTime) < 15 && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
                        {
                            CF.WaitUsingTicks(1);
                        }

                        // Only the status image's src is checked here. When no image is found, the
                        // flag stays false, with no page-text fallback as for the residence
                        // address.
                        bool priorAddressUnableToValidateAddress = false;
                        if (browser is AutomateChrome chromeObject2)
                        {
                            string sXPath = @"//img[@id=""InsuredPriorAddr.verifyStatusImg""]";
                            try
                            {
                                ReadOnlyCollection<IWebElement> elements = chromeObject2._driver.FindElements(By.XPath(sXPath));
                                if (elements.Count > 0)
                                {
                                    if (elements[0].GetAttribute("src").Contains("img/escalated-exclamation.gif"))
                                        priorAddressUnableToValidateAddress = true;
                                }
                            }
                            catch
                            {
                            }
                        }

                        // Handled like the residence-address failure, except that the pqMessages
                        // note carries no premium warning.
                        if (priorAddressUnableToValidateAddress)
                        {
                            infoBox.Update(browser.SafehWnd(), "Carrier unable to Validate Previous Address", LogFileName);
                            Logging.writeLog("Carrier was unable to validate previous address", LogFileName);
                            pqMessages += "Carrier was unable to validate the previous address." + Environment.NewLine + Environment.NewLine;
                            CF.WaitUsingTicks(1);
                            // AI sometimes has a Message from webpage dialog the may pop up
                            if (browser.DialogBoxExist("Message from webpage"))
                                browser.CloseDialogNoTitle();
                            CF.WaitUsingTicks(1);
                            if (browser.ButtonByIdVisible("dialogOK"))
                                browser.ButtonByIdClick("dialogOK");
                            CF.WaitUsingTicks(1);
                        }
                    }
                }

                infoBox.Update(browser.SafehWnd(), "Clicked Save", LogFileName);
                // Save is clicked with "RealClick", followed by a pause of 3 before leaving the
                // once-only block.
                if (browser.LinkByIdClick("Save", "Highlight", "NoRegEx", "RealClick") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }

                CF.WaitUsingTicks(3);
            } // New Policy Page Loading

            // Runs on every call, including later calls where the fill block is skipped.
            CheckForErrors("Policy");

            // Hands-free mode clicks NextPage itself. Otherwise the user is told to verify the
            // entries and click it.
            if (handsFree)
            {
                infoBox.Update(browser.SafehWnd(), "Policy Page Complete. Clicked Next Page", LogFileName);
                if (browser.LinkByIdClick("NextPage", "Highlight", "NoRegEx") == "NoPage")
                {
                    return "Closed Unexpectedly";
                }
            }
            else
                infoBox.Update(browser.SafehWnd(), "Policy Page Complete.  Verify Entries and Click Next Page", LogFileName, true);

            startTime = DateTime.Now;
            // Presence of the prior-carrier select is taken to mean the browser is still on the
            // policy page. There is no time limit, so outside hands-free mode the loop waits on
            // the user until the select disappears or NextSite or CancelQuoting is raised.
            while (browser.SelectListByIdExists("BasicPolicy.PreviousCarrierCd") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting) // And sometimes the page may just fail to load...
            {
                CF.WaitUsingTicks(1);
                CheckForErrors("Policy");
                // From 15 onward in hands-free mode, each pass also runs the general error check
                // with an empty page name.
                if (handsFree && CF.ElapsedTime(startTime) > 15)
                {
                    CheckForErrors(""); // Maybe there's an error, issue not correct?
                }

                // Past 30 the timer restarts and NextPage is clicked again. On a stuck page this
                // gives: click at 0, extra error checks from just past 15, a second click just
                // past 30, then the same cycle repeating.
                if (handsFree && CF.ElapsedTime(startTime) > 30)
                {
                    startTime = DateTime.Now;
                    infoBox.Update(browser.SafehWnd(), "Policy Page Complete. Clicked Next Page Again", LogFileName);
                    if (browser.LinkByIdClick("NextPage", "Highlight", "NoRegEx") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }
                }
            }

            // Returns "" whether the page changed or the loop ended on NextSite or CancelQuoting,
            // so this value alone does not tell the caller which happened.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName);
            return "";

        } // Policy
    }
}
