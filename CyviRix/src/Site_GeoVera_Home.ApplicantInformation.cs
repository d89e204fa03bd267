/*
 * Fills in the applicant information page of a web quoting form through the shared browser
 * wrapper. The values come from fields the class already holds: applicant, address, phone,
 * prior-insurance and flood data. ApplicantInformation types the fields only on its first call,
 * guarded by the ApplicantInformationVisited flag. It then clicks Next itself in hands-free mode
 * or asks the user to verify and click, and polls until the street box leaves the page or a global
 * next-site or cancel flag is set. SetFloodPolicyInfo is called from it only when the flood answer
 * is "Yes" and a Flood object exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;
using OpenQA.Selenium.Support.UI;
using CyviRix.EllaNia;
using Keys = System.Windows.Forms.Keys;

namespace CyviRix
{
    using System.Xml.XPath;
    using Automation;

    public sealed partial class Site_GeoVera_Home : WebSitePropertyCarrier
    {
        #region Applicant Information

        /// <summary>
        /// Returns "Closed Unexpectedly" as soon as a checked browser call reports "NoPage", and ""
        /// otherwise, including when CheckForError asks to close. It only reads values already
        /// split into parts, such as dateOfBirth and primaryPhone; it never builds them.
        /// </summary>
        private string ApplicantInformation()
        {
            infoBox.Update(browser.SafehWnd(), "Applicant Information Page", LogFileName);
            // The flag is set before any field is written, so a second call skips all typing even
            // if the first stopped early. That later call only shows the Next or verify step and
            // then waits in the polling loop at the end.
            if (!ApplicantInformationVisited)
            {
                ApplicantInformationVisited = true;
                infoBox.Update(browser.SafehWnd(), "Setting Insured Type", LogFileName);
                // entityType picks the owner-type entry here and also decides below which name
                // boxes are used. Any value other than exactly "Individual" takes the entity
                // branch. The short wait and error check let the page settle after the selection
                // before names are typed.
                if (browser.SelectListByIdSetBySelection("ddlPolicyOwnerType", entityType, "Highlight") == "NoPage") return "Closed Unexpectedly";

                CF.WaitUsingTicks(2);
                if (CheckForError() == QRGlobals.QuoteAction.Close) return "";
                // In the entity branch the applicant's own name goes into the txtCo* boxes next to
                // txtEntityName. These are the same boxes the individual branch uses for a
                // co-applicant.
                if (entityType != "Individual")
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Entity Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtEntityName", client.EntityName, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting Applicant First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtCoFirstName", client.NameFirst, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Applicant Middle Initial", LogFileName);
                        // Only the first character is typed; the IsNullOrWhiteSpace guard ensures
                        // there is at least one character. For example, a middle name of "Anne"
                        // becomes "A".
                        if (browser.TextBoxByIdSetValue("txtCoMiddleInitial", client.NameMiddle.Substring(0, 1), "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Applicant Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtCoLastName", client.NameLast, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    if (!string.IsNullOrWhiteSpace(clientSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Applicant Suffix", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlCoSuffix", clientSuffix, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    // dateOfBirth is read as three parts in the order month, day, year, for
                    // example {"07", "04", "1980"}. Any other length skips the date, and the empty
                    // catch swallows exceptions so the rest of the page is still filled.
                    try
                    {
                        if (dateOfBirth != null && dateOfBirth.Length == 3)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Applicant Date of Birth", LogFileName);

                            if (browser.TextBoxByIdSetValue("txtCoDOBMonth", dateOfBirth[0], "Highlight") == "NoPage") return "Closed Unexpectedly";

                            if (browser.TextBoxByIdSetValue("txtCoDOBDay", dateOfBirth[1], "Highlight") == "NoPage") return "Closed Unexpectedly";

                            if (browser.TextBoxByIdSetValue("txtCoDOBYear", dateOfBirth[2], "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                    }
                    catch { }
                }
                else
                {
                    // In the individual branch the applicant uses the plain txt* boxes, which
                    // leaves the txtCo* boxes free for an optional co-applicant.
                    infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtFirstName", client.NameFirst, "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(client.NameMiddle))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Middle Initial", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtMiddleInitial", client.NameMiddle.Substring(0, 1), "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtLastName", client.NameLast, "Highlight") == "NoPage")
                    {
                        return "Closed Unexpectedly";
                    }

                    if (!string.IsNullOrWhiteSpace(clientSuffix))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Applicant Suffix", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlSuffix", clientSuffix, "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    try
                    {
                        if (dateOfBirth != null && dateOfBirth.Length == 3)
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName);

                            if (browser.TextBoxByIdSetValue("txtDOBMonth", dateOfBirth[0], "Highlight") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }

                            if (browser.TextBoxByIdSetValue("txtDOBDay", dateOfBirth[1], "Highlight") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }

                            if (browser.TextBoxByIdSetValue("txtDOBYear", dateOfBirth[2], "Highlight") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }
                    }
                    catch { }

                    // A co-applicant is entered only when both first and last names are present; a
                    // lone first or last name is ignored. This happens only for an "Individual"
                    // owner type.
                    if (!string.IsNullOrWhiteSpace(client.CoApplicantNameFirst) &&
                        !string.IsNullOrWhiteSpace(client.CoApplicantNameLast))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting CoApplicant First Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoFirstName", client.CoApplicantNameFirst, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        if (!string.IsNullOrWhiteSpace(client.CoApplicantNameMiddle))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting CoApplicant Middle Initial", LogFileName);
                            if (browser.TextBoxByIdSetValue("txtCoMiddleInitial", client.CoApplicantNameMiddle.Substring(0, 1), "Highlight") == "NoPage")
                            {
                                return "Closed Unexpectedly";
                            }
                        }

                        infoBox.Update(browser.SafehWnd(), "Setting CoApplicant Last Name", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtCoLastName", client.CoApplicantNameLast, "Highlight") == "NoPage")
                        {
                            return "Closed Unexpectedly";
                        }

                        if (!string.IsNullOrWhiteSpace(clientCoAppSuffix))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting CoApplicant Suffix", LogFileName);
                            if (browser.SelectListByIdSetBySelection("ddlCoSuffix", clientCoAppSuffix, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }

                        try
                        {
                            // The guard tests the client's raw co-applicant birth-date text and
                            // the length of the three-part coAppDateOfBirth array. Any exception
                            // thrown inside is swallowed, leaving the date boxes blank.
                            if (!string.IsNullOrWhiteSpace(client.CoApplicantDateOfBirth) && coAppDateOfBirth.Length == 3)
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting CoApplicant Date of Birth", LogFileName);

                                if (browser.TextBoxByIdSetValue("txtCoDOBMonth", coAppDateOfBirth[0], "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }

                                if (browser.TextBoxByIdSetValue("txtCoDOBDay", coAppDateOfBirth[1], "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }

                                if (browser.TextBoxByIdSetValue("txtCoDOBYear", coAppDateOfBirth[2], "Highlight") == "NoPage")
                                {
                                    return "Closed Unexpectedly";
                                }
                            }
                        }
                        catch { }
                    }
                }

                // Lists that may be missing are probed first with the "UseRegEx" option. A page
                // without the control skips it instead of failing on the write.
                if (browser.SelectListByIdExists("ddlMaritalStatus", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlMaritalStatus", maritalStatus, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                if (browser.SelectListByIdExists("ddlChildrenResidingInHome", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Children under 18", LogFileName);
                    // The answer is fixed at "No"; no client value is consulted.
                    if (browser.SelectListByIdSetBySelection("ddlChildrenResidingInHome", "No", "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // The addresses are compared case-insensitively by uppercasing both, so "12 Oak
                // St" matches "12 OAK ST". When they match, the same-as-property box is checked
                // instead of typing a mailing address.
                if (client.Address.ToUpper() == ho.Address.ToUpper())
                {
                    infoBox.Update(browser.SafehWnd(), "Checked Mailing Address same as Property Address", LogFileName);
                    if (browser.CheckBoxByIdCheck("chkSameAsProperty", "Highlight") == "NoPage") return "Closed Unexpectedly";

                    CF.WaitUsingTicks(1);
                    // After a one-tick wait the copied street box is read by its full server-side
                    // id. If it is still empty, the checkbox is unchecked and checked once more to
                    // repeat the copy; no further retry follows.
                    if (string.IsNullOrWhiteSpace(browser.TextBoxByIdGetValue("ctl00_ContentPlaceHolder1_ctl04_txtStreet")))
                    {
                        if (browser.CheckBoxByIdUnCheck("chkSameAsProperty", "Highlight") == "NoPage") return "Closed Unexpectedly";
                        if (browser.CheckBoxByIdCheck("chkSameAsProperty", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    CF.WaitUsingTicks(2);
                }
                else
                {
                    // The international box is checked before the street and city are typed. When
                    // it is set, state and ZIP are skipped entirely.
                    if (client.International)
                    {
                        infoBox.Update(browser.SafehWnd(), "Checked Mailing Address International", LogFileName);
                        if (browser.CheckBoxByIdCheck("chkInternational", "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtStreet", client.Address, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtCity", client.City, "Highlight") == "NoPage") return "Closed Unexpectedly";

                    if (!client.International)
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting State", LogFileName);
                        // The state is uppercased and chosen by option value rather than visible
                        // text, so "fl" selects the option whose value is "FL".
                        if (browser.SelectListByIdSetByValue("ddlState", client.State.ToUpper(), "Highlight") == "NoPage") return "Closed Unexpectedly";

                        infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtZip", mailingZip, "Highlight") == "NoPage") return "Closed Unexpectedly";

                        // When a ZIP+4 value exists, it is written into its own "txtZip4" box,
                        // next to the five-digit ZIP typed just before.
                        if (!string.IsNullOrWhiteSpace(mailingZip4))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Zip4", LogFileName);
                            if (browser.TextBoxByIdSetValue("txtZip4", mailingZip4, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                    }

                    CF.WaitUsingTicks(2);
                }

                try
                {
                    // primaryPhone holds three parts, for example {"555", "123", "4567"}, typed
                    // into three boxes. The phone is skipped unless there are exactly three parts
                    // and the last one is non-blank. Exceptions, such as a null array, are
                    // swallowed.
                    if (!string.IsNullOrWhiteSpace(client.PhoneNumber) && primaryPhone.Length == 3 && !string.IsNullOrWhiteSpace(primaryPhone[2]))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Primary Phone", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtPhone1", primaryPhone[0], "Highlight") == "NoPage") return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("txtPhone2", primaryPhone[1], "Highlight") == "NoPage") return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("txtPhone3", primaryPhone[2], "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                catch
                {

                }

                try
                {
                    // The secondary phone follows the same three-part rule, driven by
                    // PhoneNumberAlt and secondaryPhone, and goes into the txtSPhone boxes.
                    if (!string.IsNullOrWhiteSpace(client.PhoneNumberAlt) && secondaryPhone.Length == 3 && !string.IsNullOrWhiteSpace(secondaryPhone[2]))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Secondary Phone", LogFileName);
                        if (browser.TextBoxByIdSetValue("txtSPhone1", secondaryPhone[0], "Highlight") == "NoPage") return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("txtSPhone2", secondaryPhone[1], "Highlight") == "NoPage") return "Closed Unexpectedly";
                        if (browser.TextBoxByIdSetValue("txtSPhone3", secondaryPhone[2], "Highlight") == "NoPage") return "Closed Unexpectedly";
                    }
                }
                catch
                {

                }

                // Email is typed only when non-blank, so an empty value leaves whatever the page
                // already holds.
                if (!string.IsNullOrWhiteSpace(emailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email", LogFileName);
                    if (browser.TextBoxByIdSetValue("txtEmail", emailAddress, "Highlight") == "NoPage") return "Closed Unexpectedly";
                }

                // The companion-auto answer comes from companionAutoPolicy when it is set.
                // Otherwise hands-free mode uses "No", and interactive mode asks the user through
                // a dialog.
                if (browser.SelectListByIdExists("ddlCompanionAutoPolicy", "UseRegEx"))
                {
                    if (string.IsNullOrWhiteSpace(companionAutoPolicy))
                    {
                        if (handsFree)
                        {
                            companionAutoPolicy = "No";
                        }
                        else
                        {
                            // SetCoordinates is called first because the dialog is placed at
                            // xCoordinate and yCoordinate. The dialog starts on "No", and
                            // ShowDialog blocks until the user closes it, after which the combo
                            // text becomes the answer.
                            SetCoordinates();
                            infoBox.Update(browser.SafehWnd(), "Is there an auto companion policy?", LogFileName, true);
                            CB = new FormFixComboBox(xCoordinate, yCoordinate, true)
                            {
                                txtMessage = { Text = "Is there an auto companion policy?" },
                                cboComboBox = { DataSource = yesNoList },
                                lblEntry = { Text = "Companion Auto Policy" },
                                TopMost = true
                            };
                            CB.cboComboBox.SelectedItem = "No";

                            CB.ShowDialog();
                            companionAutoPolicy = CB.cboComboBox.Text;

                            // When "always use" is ticked, the answer is saved as a carrier
                            // default for the current agency user under the name used below. The
                            // Id is that of an existing CarrierDefaults entry with the same name,
                            // or 0 when none is found.
                            if (CB.chkbxAlwaysUse.Checked)
                            {
                                var cds = new List<CarrierDefault>();
                                var cd = new CarrierDefault
                                {
                                    AgencyUser_Id = QRGlobals.User.AgencyUser_Id,
                                    Carrier_Id = Carrier_Id,
                                    DefaultName = "GeoVeraCompanionAutoPolicy",
                                    DefaultValue = CB.cboComboBox.Text,
                                    Id = CarrierDefaults.FirstOrDefault(x => x.DefaultName == "GeoVeraCompanionAutoPolicy")?.Id ?? 0
                                };
                                cds.Add(cd);
                                QRFrontDoorClient.SaveCarrierDefaults(cds);
                            }

                            // The dialog reference is cleared, so each prompt builds a new dialog.
                            CB = null;
                        }
                    }

                    infoBox.Update(browser.SafehWnd(), "Setting Companion Auto Policy", LogFileName);
                    // This list and the ones after it are set with the "FireChange" option and
                    // then given a two-tick wait before anything else is touched.
                    if (browser.SelectListByIdSetBySelection("ddlCompanionAutoPolicy", companionAutoPolicy, "Highlight", "FireChange") == "NoPage") return "Closed Unexpectedly";

                    CF.WaitUsingTicks(2);
                }

                if (browser.SelectListByIdExists("ddlPriorHomeownersInsurance", "UseRegEx"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Currently Insured", LogFileName);
                    if (browser.SelectListByIdSetBySelection("ddlPriorHomeownersInsurance", currentlyInsured, "Highlight", "FireChange") == "NoPage") return "Closed Unexpectedly";

                    CF.WaitUsingTicks(2);

                    // The match is exact, so only "Yes" opens the prior-policy fields; "yes" or
                    // "Y" skips them.
                    if (currentlyInsured == "Yes")
                    {
                        // The prior carrier may appear as a text box or as a list. Both are
                        // checked independently, and priorCarrier is written to whichever exists.
                        if (browser.TextBoxByIdExists("txtPriorPolicyCarrierName"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                            if (
                                browser.TextBoxByIdSetValue("txtPriorPolicyCarrierName", priorCarrier, "Highlight") ==
                                "NoPage") return "Closed Unexpectedly";
                        }

                        if (browser.SelectListByIdExists("ddlPriorPolicyCarrierName"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Carrier", LogFileName);
                            if (
                                browser.SelectListByIdSetBySelection("ddlPriorPolicyCarrierName", priorCarrier,
                                    "Highlight") == "NoPage") return "Closed Unexpectedly";

                            CF.WaitUsingTicks(2);

                            // If the list still reads "Select" after the attempt, priorCarrier did
                            // not match an entry, and "Other" is chosen instead.
                            if (browser.SelectListByIdGetSelection("ddlPriorPolicyCarrierName") == "Select")
                            {
                                if (browser.SelectListByIdSetBySelection("ddlPriorPolicyCarrierName", "Other", "Highlight") == "NoPage") return "Closed Unexpectedly";
                            }
                        }

                        // Unlike its neighbours, the expiration date is written without an
                        // existence check. currentExpirationDate is read as month, day, year, and
                        // any exception, such as a short array, is swallowed.
                        try
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Expiration Date", LogFileName);

                            if (browser.TextBoxByIdSetValue("txtPriorPolicyExpirationMonth", currentExpirationDate[0], "Highlight") == "NoPage") return "Closed Unexpectedly";

                            if (browser.TextBoxByIdSetValue("txtPriorPolicyExpirationDay", currentExpirationDate[1], "Highlight") == "NoPage") return "Closed Unexpectedly";

                            if (browser.TextBoxByIdSetValue("txtPriorPolicyExpirationYear", currentExpirationDate[2], "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }
                        catch
                        {

                        }

                        if (browser.TextBoxByIdExists("txtPriorPolicyNumber", "UseRegEx"))
                        {
                            infoBox.Update(browser.SafehWnd(), "Setting Prior Policy Number", LogFileName);
                            if (browser.TextBoxByIdSetValue("txtPriorPolicyNumber", priorPolicyNumber, "Highlight") == "NoPage") return "Closed Unexpectedly";
                        }

                        if (!string.IsNullOrWhiteSpace(coverageA))
                        {
                            if (browser.TextBoxByIdExists("txtPriorPolicyCovAmt", "UseRegEx"))
                            {
                                // The page takes the amount in thousands. For example, "250000"
                                // becomes 250, and integer division truncates, so 250999 also
                                // gives 250.
                                int cov = CF.ConvertStringToInteger(coverageA);
                                cov = cov / 1000;
                                infoBox.Update(browser.SafehWnd(), "Setting Prior Coverage Amount", LogFileName);
                                if (browser.TextBoxByIdSetValue("txtPriorPolicyCovAmt", cov.ToString(), "Highlight") == "NoPage") return "Closed Unexpectedly";
                            }
                        }

                        CF.WaitUsingTicks(2);
                    }
                }

                // The whole flood step sits in a try with an empty catch, and the
                // SetFloodPolicyInfo call has its own catch. Errors there never stop the page; the
                // flood details are simply left partly filled.
                if (browser.SelectListByIdExists("ddlFloodInsurance", "UseRegEx"))
                {
                    try
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Flood Policy", LogFileName);
                        if (browser.SelectListByIdSetBySelection("ddlFloodInsurance", floodPolicy, "Highlight", "FireChange") == "NoPage") return "Closed Unexpectedly";

                        if (floodPolicy == "Yes")
                        {
                            if (flood != null)
                            {
                                try
                                {
                                    SetFloodPolicyInfo(flood);
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                    catch
                    {

                    }
                }
               
            }

            // This step runs on every call, whether or not the fields were just typed.
            CF.WaitUsingTicks(2);
            if (handsFree)
            {
                // Hands-free mode clicks Next by its full server-side id; a "NoPage" result is the
                // only failure reported here.
                infoBox.Update(browser.SafehWnd(), "Applicant Information Page Completed.  Clicked Next", LogFileName);
                if (browser.ButtonByIdClick("ctl00_ContentPlaceHolder1_btnNext", "Highlight") == "NoPage") 
                {

                    return "Closed Unexpectedly";
                }
                
            }
            else
            {
                // For "SC" properties where the flood answer is "Yes" but no Flood object exists,
                // the user is told to enter the flood details by hand. Every other case gets the
                // plain verify prompt. The extra true argument is the same one used for the
                // companion-auto question.
                if (ho.State == "SC")
                {
                    if ((floodPolicy == "Yes") && (flood == null))
                        infoBox.Update(browser.SafehWnd(), "Applicant Information Page Completed. Verify entries, enter Flood Policy Information and Click Next", LogFileName, true);
                    else
                        infoBox.Update(browser.SafehWnd(), "Applicant Information Page Completed.   Verify entries and Click Next", LogFileName, true);
                }

                else
                {
                    infoBox.Update(browser.SafehWnd(), "Applicant Information Page Completed.   Verify entries and Click Next", LogFileName, true);
                }
                
            }

            // While txtStreet is still present, the page is treated as not yet submitted. The loop
            // waits one tick at a time and checks for errors, and stops when the box disappears,
            // when NextSite or CancelQuoting is set, or when CheckForError returns Close.
            while (browser.TextBoxByIdExists("txtStreet", "UseRegEx") && !QRGlobals.NextSite && !QRGlobals.CancelQuoting)
            {
                CF.WaitUsingTicks(1);
                if (CheckForError() == QRGlobals.QuoteAction.Close) return "";
            }

            return "";
        }

        /// <summary>
        /// The values typed here come from the fields floodCarrierName, floodExpirationDate,
        /// policyNumber and floodInsuranceLimit. A "NoPage" result just returns without telling the
        /// caller. An exception, such as floodExpirationDate having fewer than three parts, reaches
        /// the caller's empty catch.
        /// </summary>
        private void SetFloodPolicyInfo(Flood f)
        {
            CF.WaitUsingTicks(1);
            infoBox.Update(browser.SafehWnd(), "Setting Flood Insurance Carrier Name", LogFileName);
            if (browser.TextBoxByIdSetValue("txtFloodInsuranceCarrierName", floodCarrierName, "Highlight") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Flood Insurance Expiration Date", LogFileName);
            // floodExpirationDate is read as month, day, year, matching the other three-part dates
            // on this page.
            if (browser.TextBoxByIdSetValue("txtFloodInsuranceExpirationMonth", floodExpirationDate[0], "Highlight") == "NoPage") return;
            if (browser.TextBoxByIdSetValue("txtFloodInsuranceExpirationDay", floodExpirationDate[1], "Highlight") == "NoPage") return;
            if (browser.TextBoxByIdSetValue("txtFloodInsuranceExpirationYear", floodExpirationDate[2], "Highlight") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Flood Insurance Carrier Name", LogFileName);
            if (browser.TextBoxByIdSetValue("txtFloodInsurancePolicyNumber", policyNumber, "Highlight") == "NoPage") return;

            infoBox.Update(browser.SafehWnd(), "Setting Flood Insurance Carrier Name", LogFileName);
            // Nothing follows this write, so a "NoPage" result here changes nothing.
            if (browser.TextBoxByIdSetValue("txtFloodInsuranceLimit", floodInsuranceLimit, "Highlight") == "NoPage")
            { }
        }
        #endregion

    }
}
