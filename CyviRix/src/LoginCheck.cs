/*
 * Decides whether a carrier site has usable login credentials before it is opened, returning true
 * to proceed and false to stop. CheckForCredentials first maps variant site names onto a shared
 * name and picks a stored login, by id when QRGlobals.CLIId is set and otherwise by site, user and
 * state. When the login is flagged invalid, incomplete, or lacks a required AgencyId, it may
 * accept anyway, fall back to a partner site's login, show a message, or open FormLoginCredentials
 * modally. After the dialog it reads the login again and passes only a non-blank username.
 * CheckIfAgencyIdRequired reports the missing-AgencyId case.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using CyviRix.EllaNia;
using static CyviRix.EllaNia.QRFrontDoorClient;

namespace CyviRix
{
    static class LoginCheck
    {
        /// <summary>
        /// These names are compared with the name the caller passed, before aliasing, so each
        /// variant is listed separately.
        /// </summary>
        static internal List<string> AgencyIdRequiredSites = new List<string>() { "Mirabex Flood", "Mirabex Flood (NFIP)", "Mirabex Flood (Hiscox)" };

        static internal bool CheckForCredentials(string SiteName, bool Invalid = false, string State = "", bool fromCarrierSelection = false, string ShortFormType = "")
        {
            CarrierLoginInfo CarrierLogin;
            // SiteName is overwritten by the aliasing below. The unaliased name is kept for the
            // no-credentials list and the AgencyId check.
            string origSiteName = SiteName;
            {
                // The first matching rule wins. A name containing both "Frontline" and "Torrent"
                // keeps its own name.
                if (SiteName.Contains("Cabrillo")) SiteName = "Cabrillo";
                else if (SiteName == "Coastal Select") SiteName = "GeoVera";
                else if (SiteName.Contains("Frontline") && !SiteName.Contains("Torrent")) SiteName = "Frontline";
                else if (SiteName.Contains("Occidental") || SiteName == "Pillar" || SiteName == "Sagesure Surplus Lines" || SiteName == "SafePort" || SiteName == "Wilshire") SiteName = "SageSure";
                else if (SiteName == "Mirabex Flood" || SiteName == "Mirabex Flood (NFIP)" || SiteName == "Mirabex Flood (Hiscox)") SiteName = "Mirabex Flood";
            }
            if (SiteName == "Heritage Guidewire" || SiteName == "Heritage")
            {
                // The carrier defaults come from the quoting agency user and a fixed identifier
                // string. Together with State, they decide whether the newer name is used.
                List<CarrierDefault> CarrierDefaultsList = GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec4df-33b1-11ea-b9f6-000d3a7ae61a");
                if (Service_Heritage_Guidewire_Home.UseNewGuidewireAPI(State, CarrierDefaultsList))
                    SiteName = "Heritage Guidewire";
            }
            // A set login id overrides every name-based lookup, both here and after the dialog.
            if (QRGlobals.CLIId > 0)
            {
                //This is from the login Icon being clicked on
                CarrierLogin = GetCarrierLoginById(QRGlobals.agency.ManagedSitesDatabaseName, QRGlobals.CLIId);
            }
            else if (SiteName == "National General")
            {
                // Only this site passes ShortFormType, so its lookup can differ by form type.
                CarrierLogin = LoginToolBox.GetCarrierLogins(SiteName, QRGlobals.User.EmailAddress, State, true, ShortFormType);
            }
            else
            {
                CarrierLogin = LoginToolBox.GetCarrierLogins(SiteName, QRGlobals.User.EmailAddress, State, true, "");
            }

            // A null lookup becomes an empty login so later property reads don't throw. The empty
            // username then sends it into the missing-credentials branch.
            if (CarrierLogin == null)
            {
                CarrierLogin = new CarrierLoginInfo();
                CarrierLogin.Username = "";
                CarrierLogin.Password = "";
                CarrierLogin.AgencyId = "";
            }

            // Shared logins (UserAccessList containing "ALLUSERS" or "*", or equal to "FRANCHISE")
            // flagged invalid outside carrier selection only produce a message and return true. No
            // dialog opens for them.
            if (!fromCarrierSelection & Invalid && CarrierLogin != null && !string.IsNullOrEmpty(CarrierLogin.UserAccessList) && (CarrierLogin.UserAccessList.Contains("ALLUSERS") || CarrierLogin.UserAccessList == "FRANCHISE" || CarrierLogin.UserAccessList.Contains("*")))
            {
                MessageBox.Show("Login Credentials are Invalid. Login to Carrier Site with valid credentials or close site to continue with next carrier." + Environment.NewLine + Environment.NewLine + "Your agency administrator will need to update the login credentials in Site Manager.", "Invalid Login Credentials", MessageBoxButtons.OK);
                return true;
            }
            // Reached when the caller flagged the login invalid, when username or password is
            // empty, or when a Mirabex Flood site lacks an AgencyId.
            if (Invalid || string.IsNullOrEmpty(CarrierLogin.Username) || string.IsNullOrEmpty(CarrierLogin.Password) || CheckIfAgencyIdRequired(AgencyIdRequiredSites, origSiteName, CarrierLogin.AgencyId))
            {
                // These sites go ahead without credentials. The configured list is checked against
                // the unaliased name.
                if (SiteName == "All Risks")
                {
                    return true;
                }
                else if (QRGlobals.NoCredentialsRequiredCarriers.Any(x => x == origSiteName))
                {
                    return true;
                }
                else if (SiteName == "Progressive")
                {
                    // Fallback to a partner site's login. If none is found, control falls through
                    // to the dialog with CarrierLogin holding that lookup's result, which may be
                    // null.
                    CarrierLogin = LoginToolBox.GetCarrierLogins("American Strategic", QRGlobals.User.EmailAddress, State, false, "");
                    if (!Invalid && CarrierLogin != null && !string.IsNullOrEmpty(CarrierLogin.Username) && !string.IsNullOrEmpty(CarrierLogin.Password))
                    {
                        return true;
                    }
                }
                else if (SiteName == "Bristol West")
                {
                    CarrierLogin = LoginToolBox.GetCarrierLogins("Foremost", QRGlobals.User.EmailAddress, State, false, "");
                    if (!Invalid && CarrierLogin != null && !string.IsNullOrEmpty(CarrierLogin.Username) && !string.IsNullOrEmpty(CarrierLogin.Password))
                    {
                        return true;
                    }
                }
                // These two sites never get the dialog. The first may still pass through its
                // alternate login; otherwise both show a message and return false.
                if (SiteName == "Centauri" || SiteName == "Cypress")
                {
                    if (SiteName == "Centauri")
                    {
                        CarrierLogin = LoginToolBox.GetCarrierLogins("Centauri (BriteCore)", QRGlobals.User.EmailAddress, State, false, "");
                        if (!Invalid && CarrierLogin != null && !string.IsNullOrWhiteSpace(CarrierLogin.Username) && !string.IsNullOrWhiteSpace(CarrierLogin.Password))
                        {
                            return true;
                        }
                    }
                    MessageBox.Show("You do not have login credentials for " + SiteName + " in BelmeRo. Logins may be different based on State and Form Type.\r\n\r\nYour agency administrator will need to add the login credentials in Site Manager.", "Missing Login Credentials", MessageBoxButtons.OK);
                    return false;
                }
                else if (SiteName == "National General")
                {
                    MessageBox.Show("You do not have login credentials for " + SiteName + " in BelmeRo for " + ShortFormType + ".\r\n\r\nYour agency administrator will need to add the login credentials in Site Manager.", "Missing Login Credentials", MessageBoxButtons.OK);
                    return false;
                }
                // Needed again because the partner lookups above can return null.
                if (CarrierLogin == null)
                {
                    CarrierLogin = new CarrierLoginInfo();
                    CarrierLogin.Username = "";
                    CarrierLogin.Password = "";
                    CarrierLogin.AgencyId = "";
                }
                
                FormLoginCredentials FormL = null;
                if (SiteName.Trim().Contains("Heritage"))
                {
                    // Checked again with the same State argument used for the lookup above.
                    bool bNewGuidewireAPI = Service_Heritage_Guidewire_Home.UseNewGuidewireAPI(State, GetCarrierDefaults(CF.GetQuotingAgencyUserId(), "a0fec4df-33b1-11ea-b9f6-000d3a7ae61a"));
                    if (bNewGuidewireAPI == true)
                    {
                        FormL = new FormLoginCredentials(CarrierLogin, "Heritage Guidewire", Invalid);
                        MessageBox.Show("Heritage and Heritage Guidewire use different credentials, if you see this message it means there are no credentials saved for Heritage Guidewire.\r\n\r\nYour agency administrator will need to add the login credentials in Site Manager.", "Heritage Guidewire Credentials", MessageBoxButtons.OK);
                    }
                }
                // The Mirabex test is never true after the aliasing above; a form already built for
                // Heritage Guidewire is kept.
                if (FormL == null && (SiteName == "Mirabex Flood (NFIP)" || SiteName == "Mirabex Flood (Hiscox)"))
                    FormL = new FormLoginCredentials(CarrierLogin, "Mirabex Flood", Invalid);
                else if (FormL == null)
                    FormL = new FormLoginCredentials(CarrierLogin, SiteName, Invalid);
                // A franchise login on an agency that isn't enterprise stops here, and the dialog
                // is never shown.
                if (CarrierLogin.UserAccessList == "FRANCHISE" && !QRGlobals.agency.IsEnterprise)
                {
                    FormL = null;
                    return false;
                }
                FormL.TopMost = true;
                FormL.StartPosition = FormStartPosition.CenterScreen;
                // Blocks until the dialog closes. The login is then read again, the same way as at
                // the start but with false as the fourth argument, so the final check sees what is
                // stored now.
                FormL.ShowDialog();

                if (QRGlobals.CLIId > 0)
                    //This is from the login Icon being clicked on
                    CarrierLogin = GetCarrierLoginById(QRGlobals.agency.ManagedSitesDatabaseName, QRGlobals.CLIId);
                else
                    CarrierLogin = LoginToolBox.GetCarrierLogins(SiteName, QRGlobals.User.EmailAddress, State, false, "");
            }
            // Only the username decides the final result: a blank or whitespace-only username
            // returns false, and the password is not checked here.
            if (CarrierLogin == null || string.IsNullOrEmpty(CarrierLogin.Username) || string.IsNullOrEmpty(CarrierLogin.Username.Trim()))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the site is in the list and agencyId is null or empty. A site not
        /// in the list always gives false. List.Contains compares the names exactly, including
        /// case.
        /// </summary>
        internal static bool CheckIfAgencyIdRequired(List<string> agencyIdRequiredSites, string siteName, string agencyId)
        {
            bool noAgencyId = false;
            if (agencyIdRequiredSites.Contains(siteName) && string.IsNullOrEmpty(agencyId)) noAgencyId = true;
            return noAgencyId;
        }
    }
}
