/*
 * Fills the general-information page of a quote in the attached browser. It enters applicant,
 * co-applicant, contact, address, membership and prior-coverage fields by element ID, drawing on
 * client, ho and class fields. Every browser setter's result is compared with "NoPage", and
 * General stops at the first match and passes "NoPage" back; otherwise it returns an empty string
 * once the page is left. GeneralVisited lets the filling run only on the first call, while the
 * next-page step and wait loop run on every call. In hands-free mode most dialogs are replaced by
 * defaults and Next is clicked automatically; otherwise the operator answers modal dialogs and
 * clicks Next. After each Verify Address click, CheckAddressValidation handles an address-error
 * page and reattaches to the quote page.
 */
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Windows.Forms;
using static CyviRix.QRGlobals;

namespace CyviRix
{
    public sealed partial class Site_AAA_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// The steps run in a fixed order because later ones depend on earlier ones: for example,
        /// yearsAtAddress is entered first and then decides whether the prior-address block runs.
        /// Any "NoPage" from a setter, click or selection ends the method at once with that value,
        /// so fields after that point are left untouched.
        /// </summary>
        private String General()
        {
            // The last argument is false for plain progress messages and true only where the
            // operator must act, such as before a dialog or at the final manual check.
            infoBox.Update(browser.SafehWnd(), "General Page", LogFileName, false);
            // GeneralVisited is set before any field is entered. A repeat call, including one
            // after a "NoPage" return partway through, therefore skips all filling and goes
            // straight to the next-page step and wait loop.
            if (!GeneralVisited)
            {
                GeneralVisited = true;
                //select product
                infoBox.Update(browser.SafehWnd(), "Setting Program (Form Type)", LogFileName, false);
                // Every setter in this method receives "Highlight". "Blur" is added only for the
                // three date fields, and "Change" only for the AAA join date.
                if (browser.SelectListByIdSetBySelection("BasicPolicy.ProgramCd", formType, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                //Enter Prefix if there is one
                if (!String.IsNullOrWhiteSpace(client.NamePrefix))
                {
                    // Prefix and suffix are skipped when blank or whitespace-only, while the
                    // middle name and most other optional values are skipped only when null or
                    // empty.
                    infoBox.Update(browser.SafehWnd(), "Setting Prefix", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredName.PrefixCd", client.NamePrefix, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                //Enter Applicant First name
                infoBox.Update(browser.SafehWnd(), "Setting First Name", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredName.GivenName", client.NameFirst, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                //Enter Middle Intial if there is one
                if (!String.IsNullOrEmpty(client.NameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Middle Name", LogFileName, false);
                    // Only the first character is typed, so "Robert" becomes "R". The
                    // IsNullOrEmpty guard guarantees at least one character, so Substring(0, 1)
                    // cannot go out of range.
                    if (browser.TextBoxByIdSetValue("InsuredName.OtherGivenName", client.NameMiddle.Substring(0, 1), new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                //Enter Applicant Last name
                infoBox.Update(browser.SafehWnd(), "Setting Last Name", LogFileName, false);
                // The surname goes through CF.RemoveSpecialCharacters before entry, while the
                // first name is typed exactly as stored.
                if (browser.TextBoxByIdSetValue("InsuredName.Surname", CF.RemoveSpecialCharacters(client.NameLast), new String[] { "Highlight" }) == "NoPage") return "NoPage";
                //Enter Suffix if there is one
                if (!String.IsNullOrWhiteSpace(client.NameSuffix))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Suffix", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredName.SuffixCd", client.NameSuffix, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                //Enter Applicant Birthdate
                if (!String.IsNullOrEmpty(client.DateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Date of Birth", LogFileName, false);
                    // The stored date string is typed without any reformatting, and the step is
                    // skipped entirely when that string is empty.
                    if (browser.TextBoxByIdSetValue("InsuredPersonal.BirthDt", client.DateOfBirth, new String[] { "Highlight", "Blur" }) == "NoPage") return "NoPage";
                }
                //Select Marital Status
                infoBox.Update(browser.SafehWnd(), "Setting Marital Status", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("InsuredPersonal.MaritalStatusCd", maritalStatus, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                //Select Gender if blank
                if (String.IsNullOrEmpty(gender))
                {
                    // With no gender known, hands-free mode assumes "Male". Otherwise the operator
                    // picks from the page's own GenderCd options, with "Male" preselected. Either
                    // way the result lands in the gender field and is entered at the set step
                    // below.
                    if (handsFree)
                    {
                        gender = "Male";
                    }
                    else
                    {
                        // SetCoordinates refreshes xCoordinate and yCoordinate, which position the
                        // dialog. It is called before each dialog that is built from those two
                        // fields.
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Select Applicant Gender", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please Select Gender for " + client.NameFirst + " " + client.NameLast;
                        // The choices come from the live select list, so the operator can only
                        // pick text the page itself offers for GenderCd.
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("InsuredPersonal.GenderCd");
                        CB.lblEntry.Text = "Gender";
                        CB.cboComboBox.SelectedItem = "Male";
                        CB.TopMost = true;
                        // ShowDialog blocks until the dialog closes. Its result is discarded and
                        // the combo box text is read however the dialog was closed, so closing
                        // without choosing yields whatever text the box shows.
                        _ = CB.ShowDialog();
                        gender = CB.cboComboBox.Text;
                        CB = null;
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Gender", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("InsuredPersonal.GenderCd", gender, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                //Set the Insurance Score permission
                infoBox.Update(browser.SafehWnd(), "Setting Order Insurance Score", LogFileName, false);
                // creditPermission is selected without a presence check, so whatever the field
                // holds, including an empty string, is passed to the setter.
                if (browser.SelectListByIdSetBySelection("BasicPolicy.DenyNCFOrderIndApplicant", creditPermission, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                //Set the name on policy so the name will not have a qualifier added, clicking update names is the only solution.
                infoBox.Update(browser.SafehWnd(), "Clicked Reset to set Name on Policy", LogFileName, false);
                if (browser.LinkByIdClick("ResetCommercialName", new String[] { "Highlight" }) == "NoPage") return "NoPage";
                //Enter Co-Applicant stuff if they are there
                if (!String.IsNullOrEmpty(client.CoApplicantNameFirst))
                {
                    // Only a co-applicant first name sets coAppEntered. A co-applicant with just a
                    // last name leaves it false but still has that surname typed below.
                    coAppEntered = true;
                    infoBox.Update(browser.SafehWnd(), "Setting Co-applicant First Name", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.GivenName", client.CoApplicantNameFirst, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                // Each co-applicant field is gated separately, so partial co-applicant data fills
                // only the fields that are present.
                if (!String.IsNullOrEmpty(client.CoApplicantNameMiddle))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Middle Name", LogFileName, false);
                    // As for the applicant, only the initial is typed; the emptiness guard keeps
                    // Substring in range.
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.OtherGivenName", client.CoApplicantNameMiddle.Substring(0, 1), new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                if (!String.IsNullOrEmpty(client.CoApplicantNameLast))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Last Name", LogFileName, false);
                    // As with the applicant's surname, the co-applicant surname passes through
                    // CF.RemoveSpecialCharacters first.
                    if (browser.TextBoxByIdSetValue("InsuredNameJoint.Surname", CF.RemoveSpecialCharacters(client.CoApplicantNameLast), new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                if (!String.IsNullOrEmpty(client.CoApplicantDateOfBirth))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Date of Birth", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredPersonalJoint.BirthDt", client.CoApplicantDateOfBirth, new String[] { "Highlight", "Blur" }) == "NoPage") return "NoPage";
                }
                if (!String.IsNullOrEmpty(client.CoApplicantMaritalStatus))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-applicant Marital Status", LogFileName, false);
                    // The presence check reads client.CoApplicantMaritalStatus, while the value
                    // selected on the page is the class field coAppMaritalStatus.
                    if (browser.SelectListByIdSetBySelection("InsuredPersonalJoint.MaritalStatusCd", coAppMaritalStatus, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                // This prompt needs both co-applicant names and a blank coAppGender, and it does
                // not check handsFree, so it can appear in hands-free runs too. "Female" is
                // preselected here.
                if (!String.IsNullOrEmpty(client.CoApplicantNameFirst) && !String.IsNullOrEmpty(client.CoApplicantNameLast) && String.IsNullOrWhiteSpace(coAppGender))
                {
                    SetCoordinates();
                    infoBox.Update(browser.SafehWnd(), "Select Co-Applicant Gender", LogFileName, true);
                    CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                    CB.txtMessage.Text = "Please Select Gender for " + client.CoApplicantNameFirst + " " + client.CoApplicantNameLast;
                    CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("InsuredPersonalJoint.GenderCd");
                    CB.lblEntry.Text = "Gender";
                    CB.cboComboBox.SelectedItem = "Female";
                    CB.TopMost = true;
                    _ = CB.ShowDialog();
                    coAppGender = CB.cboComboBox.Text;
                    CB = null;
                }
                // The co-applicant gender is entered whenever coAppGender holds text, whether or
                // not the prompt above ran.
                if (!String.IsNullOrWhiteSpace(coAppGender))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Co-Applicant Gender", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("InsuredPersonalJoint.GenderCd", coAppGender, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                //Email Address
                if (!String.IsNullOrEmpty(client.EmailAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Email address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredEmail.EmailAddr", client.EmailAddress, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                //Primary Phone, assuming it is Home
                if (!String.IsNullOrEmpty(primaryPhoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Phone Type", LogFileName, false);
                    // The primary phone type is fixed to "Home" and is selected before the number
                    // is typed.
                    if (browser.SelectListByIdSetBySelection("InsuredPhonePrimary.PhoneName", "Home", new String[] { "Highlight" }) == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Primary Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredPhonePrimary.PhoneNumber", primaryPhoneNumber, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                // Alt Phone, assuming it is Other
                if (!String.IsNullOrEmpty(altPhoneNumber))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Phone Type", LogFileName, false);
                    // The secondary phone type is fixed to "Other", mirroring the primary phone
                    // pattern.
                    if (browser.SelectListByIdSetBySelection("InsuredPhoneSecondary.PhoneName", "Other", new String[] { "Highlight" }) == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Secondary Phone Number", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredPhoneSecondary.PhoneNumber", altPhoneNumber, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                //Enter Address
                infoBox.Update(browser.SafehWnd(), "Setting Address", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredResidentAddr.Addr1", ho.Address, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                if (!String.IsNullOrEmpty(ho.Address2))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Address Line 2", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredResidentAddr.Addr2", ho.Address2, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                infoBox.Update(browser.SafehWnd(), "Setting City", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredResidentAddr.City", ho.City, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                infoBox.Update(browser.SafehWnd(), "Setting Zip", LogFileName, false);
                if (browser.TextBoxByIdSetValue("InsuredResidentAddr.PostalCode", ho.Zip, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                //Select county if one is present, sometimes NC does not prefill.
                if (browser.SelectListByIdExists("InsuredResidentAddr.County"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting County", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("InsuredResidentAddr.County", ho.County, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                //click Verify Address
                infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName, false);
                // Clicking verify may bring up an "Address Information" page, so the two-tick wait
                // and CheckAddressValidation deal with it before any more typing.
                if (browser.ImageByIdClick("InsuredResidentAddr.addrVerifyImg", new String[] { "Highlight" }) == "NoPage") return "NoPage";
                //Wait a little bit for the page to load. It will lock up on big errors
                CF.WaitUsingTicks(2);
                //Check Verify Address
                CheckAddressValidation();
                //Enter History, the rest depends on this value
                if (!String.IsNullOrEmpty(yearsAtAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Years at Current Address", LogFileName, false);
                    // The exact strings "<1 Year", "1" and "2" in yearsAtAddress later trigger the
                    // prior-address block, so this value must use those spellings for that block
                    // to run.
                    if (browser.SelectListByIdSetBySelection("Insured.YearsAtCurrentAddress", yearsAtAddress, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                //If current address is mailing address, click copy to mailing address, else enter mailing address
                if (ho.Address.ToUpper() == client.Address.ToUpper())
                {
                    infoBox.Update(browser.SafehWnd(), "Clicked Copy to Mailing Address", LogFileName, false);
                    if (browser.LinkByIdClick("CopyAddress", new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                else
                {
                    // A different mailing street means the mailing block is typed from client and
                    // verified on its own, with the same wait and address check as the residence.
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Address", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredMailingAddr.Addr1", client.Address, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                    if (!String.IsNullOrEmpty(client.Address2))
                    {
                        infoBox.Update(browser.SafehWnd(), "Setting Mailing Address Line 2", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("InsuredMailingAddr.Addr2", client.Address2, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing City", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredMailingAddr.City", client.City, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Setting Mailing Zip", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("InsuredMailingAddr.PostalCode", client.Zip, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                    infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName, false);
                    if (browser.ImageByIdClick("InsuredMailingAddr.addrVerifyImg", new String[] { "Highlight" }) == "NoPage") return "NoPage";
                    //Wait a little bit for the page to load. It will lock up on big errors
                    CF.WaitUsingTicks(2);
                    //Check Verify Address
                    CheckAddressValidation();
                }
                //Enter Prior Address 
                if (yearsAtAddress == "<1 Year" || yearsAtAddress == "1" || yearsAtAddress == "2")
                {
                    // Only "<1 Year", "1" or "2" lead here; a value such as "3" skips the block.
                    // The empty catch means any exception during the lookup or entries abandons
                    // the rest of this block and filling continues with membership. A "NoPage"
                    // return inside the try still leaves the method.
                    try
                    {
                        PreviousAddress pc = new PreviousAddress();
                        // The looked-up record only decides whether to proceed, through a
                        // non-empty Address. The text typed comes from the class fields
                        // priorAddress, priorAddress2, priorCity, priorState and priorZip.
                        pc = QRFrontDoorClient.GetPreviousAddress(client.Id.ToString(), "");
                        if (pc != null)
                        {
                            if (!String.IsNullOrEmpty(pc.Address))
                            {
                                infoBox.Update(browser.SafehWnd(), "Setting Previous Address", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("InsuredPriorAddr.Addr1", priorAddress, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                                if (!String.IsNullOrEmpty(priorAddress2))
                                {
                                    infoBox.Update(browser.SafehWnd(), "Setting Previous Address Line 2", LogFileName, false);
                                    if (browser.TextBoxByIdSetValue("InsuredPriorAddr.Addr2", priorAddress2, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                                }
                                infoBox.Update(browser.SafehWnd(), "Setting Previous City", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("InsuredPriorAddr.City", priorCity, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                                infoBox.Update(browser.SafehWnd(), "Setting Previous State", LogFileName, false);
                                if (browser.SelectListByIdSetBySelection("InsuredPriorAddr.StateProvCd", priorState, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                                infoBox.Update(browser.SafehWnd(), "Setting Previous Zip", LogFileName, false);
                                if (browser.TextBoxByIdSetValue("InsuredPriorAddr.PostalCode", priorZip, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                                infoBox.Update(browser.SafehWnd(), "Clicked Verify Address", LogFileName, false);
                                if (browser.ImageByIdClick("InsuredPriorAddr.addrVerifyImg", new String[] { "Highlight" }) == "NoPage") return "NoPage";
                                //Wait a little bit for the page to load. It will lock up on big errors
                                CF.WaitUsingTicks(2);
                                // Like the other two verify clicks, this one is followed by a
                                // two-tick wait and the address-error check.
                                CheckAddressValidation();
                            }
                        }
                    }
                    catch { }
                }
                //Select AAA Member
                if (browser.SelectListByIdExists("Insured.MembershipNumberIndicator"))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting AAA Member", LogFileName, false);
                    // The membership indicator is set only when the page has that list. The number
                    // and date below depend only on AAAMember, not on the list existing.
                    if (browser.SelectListByIdSetBySelection("Insured.MembershipNumberIndicator", AAAMember, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                //Enter AAA Member Number and Date Joined
                if (AAAMember == "Yes")
                {
                    // Only the operator can supply the member number. In hands-free mode it is
                    // never typed, and the join date falls back to ho.PolicyEffectiveDate.
                    if (!handsFree)
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Enter AAA Member Number", LogFileName, true);
                        // The text dialog gets the "Required" option. Its entry is read from
                        // txtEntry after it closes and kept in AAAMemberNumber.
                        FormTextBox add = new FormTextBox(xCoordinate, yCoordinate, new String[] { "Required" });
                        add.txtMessage.Text = "Click Box and Enter AAA Member Number";
                        add.txtEntry.Text = "";
                        add.TopMost = true;
                        _ = add.ShowDialog(); ;
                        AAAMemberNumber = add.txtEntry.Text;
                        add = null;
                        infoBox.Update(browser.SafehWnd(), "Setting AAA Member Number", LogFileName, false);
                        if (browser.TextBoxByIdSetValue("Insured.MembershipNumber", AAAMemberNumber, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                        //Enter AAA Member Date
                        infoBox.Update(browser.SafehWnd(), "Enter Date Joined AAA", LogFileName, true);
                        // FormFixDate takes the "AllowPast" option and no coordinates, so
                        // SetCoordinates is not called before it.
                        FormFixDate age = new FormFixDate(new String[] { "AllowPast" });
                        age.txtMessage.Text = "Please Date Joined AAA";
                        age.TopMost = true;
                        _ = age.ShowDialog();
                        AAAMemberDate = age.txtDate.Text;
                        age = null;
                    }
                    else
                    {
                        AAAMemberDate = ho.PolicyEffectiveDate;
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting Date Joined AAA", LogFileName, false);
                    // This date gets "Blur" and "Change" on top of "Highlight"; it is the only
                    // field in the method given "Change".
                    if (browser.TextBoxByIdSetValue("Insured.AAADate", AAAMemberDate, new String[] { "Highlight", "Blur", "Change" }) == "NoPage") return "NoPage";
                }
                //Prior Liability
                if ((String.IsNullOrEmpty(priorLiability) || ho.NewPurchase == "Yes"))
                {
                    // The prompt opens when no prior liability is known, or when ho.NewPurchase is
                    // "Yes" even if a value is already known. Hands-free mode skips it, so
                    // priorLiability is then passed to the setter as it stands, empty or not.
                    if (!handsFree)
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Select Prior Liability", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please Select Prior Liability";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("BasicPolicy.PBILimit");
                        // "$10,000/$20,000" is only the dialog's starting selection; the
                        // operator's final text is what gets entered.
                        CB.cboComboBox.SelectedItem = "$10,000/$20,000";
                        CB.lblEntry.Text = "Prior Liability";
                        CB.TopMost = true;
                        _ = CB.ShowDialog();
                        priorLiability = CB.cboComboBox.Text;
                        CB = null;
                    }
                }
                infoBox.Update(browser.SafehWnd(), "Setting Prior Liability", LogFileName, false);
                if (browser.SelectListByIdSetBySelection("BasicPolicy.PBILimit", priorLiability, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                //AAA Employee
                if (browser.SelectListByIdExists("Insured.AAAEmployeeInd"))
                {
                    // The answer lives in this local and is not stored on the class. Hands-free
                    // mode answers "No" without asking.
                    String geicoemployee = "";
                    if (!handsFree)
                    {
                        SetCoordinates();
                        infoBox.Update(browser.SafehWnd(), "Select if the Applicant is a AAA Employee", LogFileName, true);
                        CB = new FormFixComboBox(xCoordinate, yCoordinate, false);
                        CB.txtMessage.Text = "Please if the Applicant is a AAA Employee";
                        CB.cboComboBox.DataSource = browser.SelectListByIdGetAllSelectionsReturnList("Insured.AAAEmployeeInd");
                        CB.cboComboBox.SelectedItem = "No";
                        CB.lblEntry.Text = "AAA Employee";
                        CB.TopMost = true;
                        _ = CB.ShowDialog();
                        geicoemployee = CB.cboComboBox.Text;
                        CB = null;
                    }
                    else
                    {
                        geicoemployee = "No";
                    }
                    infoBox.Update(browser.SafehWnd(), "Setting AAA Employee", LogFileName, false);
                    if (browser.SelectListByIdSetBySelection("Insured.AAAEmployeeInd", geicoemployee, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
                //Select Same Prior Carrier
                infoBox.Update(browser.SafehWnd(), "Setting Same Prior Carrier for Auto and Home", LogFileName, false);
                // samePriorCarrier is selected on every first visit, with no check on the page
                // list or on the value.
                if (browser.SelectListByIdSetBySelection("BasicPolicy.PreviousCarrierCd", samePriorCarrier, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                //Enter Years at Prior Address
                if (!String.IsNullOrEmpty(yearsAtPriorAddress))
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Prior Home Ownership", LogFileName, false);
                    // This is set only when yearsAtPriorAddress has text; otherwise the list is
                    // not touched.
                    if (browser.SelectListByIdSetBySelection("Insured.YearsAtPriorAddress", yearsAtPriorAddress, new String[] { "Highlight" }) == "NoPage") return "NoPage";
                }
            }
            // This part runs on every call, visited or not. Hands-free mode clicks NextPage
            // itself, passing "NoRegEx" along with the link ID; otherwise the operator is told to
            // check the entries and click Next.
            if (handsFree)
            {
                //Click next
                infoBox.Update(browser.SafehWnd(), "Clicked Next Page", LogFileName, false);
                if (browser.LinkByIdClick("NextPage", new String[] { "Highlight", "NoRegEx" }) == "NoPage") return "NoPage";
            }
            else
            {
                infoBox.Update(browser.SafehWnd(), "General page complete. Verify Entries and Click Next Page", LogFileName, true);
            }
            //Hang out until they click next page	
            while (browser.SelectListByIdExists("BasicPolicy.ProgramCd") && !NextSite == true && !CancelQuoting == true) CF.WaitUsingTicks(1);
            // Reached once the loop above ends. That loop polls one tick at a time while the
            // Program list is still on the page and neither NextSite nor CancelQuoting is set. The
            // list disappearing is treated as the page being left, and "" is returned on every
            // loop exit, including a cancel.
            infoBox.Update(browser.SafehWnd(), "Page Loading...", LogFileName, false);
            return "";
        }

        /// <summary>
        /// Clears an address-verification error page if one opened, then reattaches to the quote
        /// page. The URL is saved first so AttachToPageByURL can find the quote page again after
        /// the browser has been attached to the "Address Information" page.
        /// </summary>
        private void CheckAddressValidation()
        {
            String originalUrl = browser.GETURL();
            //Clicks Use Entered Address if Exists
            try
            {
                // The 3 takes the place that AttachToPageTimeoutLength fills in the reattach call
                // below. browser.Exists is checked before the page is used, so no match skips
                // straight to reattaching.
                browser.AttachToPageByTitle("Address Information", 3, true);
                if (browser.Exists)
                {
                    // Only the "Error in Address Verification" text triggers the Select link. An
                    // Address Information page without that text is left alone.
                    if (browser.SpanByTextExists("Error in Address Verification"))
                    {
                        infoBox.Update(browser.SafehWnd(), "Clicked Use Address as Entered", LogFileName, false);
                        // If the page is gone after the click, the quote page is still
                        // reattached below.
                        _ = browser.LinkByIdClick("Select", new String[] { "Highlight" });
                        CF.WaitUsingTicks(1);
                    }
                }
            }
            catch { }
            // This sits outside the try, so it runs even if attaching, the span check or the click
            // threw. The empty catch keeps any failure in that part from stopping the fill.
            browser.AttachToPageByURL(originalUrl, AttachToPageTimeoutLength, true);
        }
    }
}
