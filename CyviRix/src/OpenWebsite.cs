using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace CyviRix
{
    /// <summary>
    /// Opens the web sites of the Open Website menu that are not carriers (agency systems, lead
    /// vendors, the Citizens wind pool check, the FEMA flood map): the vendors with a site class
    /// sign in with the stored login, the others open in the user's default browser. Carrier
    /// sites go through OpenCarrierSite.
    /// </summary>
    internal static class OpenWebsite
    {
        /// <summary>
        /// The site names Start knows.
        /// </summary>
        internal static List<string> OpenWebsiteList = new List<string> { "Agency Matrix", "Applied Epic", "NowCerts", "PrinoNo", "Citizens Wind Pool", "FMAP" };

        /// <summary>
        /// Opens the named site; an unknown name is logged and reported.
        /// </summary>
        internal static void Start(string siteName)
        {
            string url;
            switch (siteName)
            {
                case "Agency Matrix":
                    using (Site_AgencyMatrix site = new Site_AgencyMatrix())
                        site.OpenWebsite();
                    return;
                case "Applied Epic":
                    url = "https://appliedepic.com";
                    break;
                case "NowCerts":
                    using (Site_NowCerts site = new Site_NowCerts())
                        site.OpenWebsite();
                    return;
                case "PrinoNo":
                    url = QRFrontDoor.QRFrontDoorClient.GetPrinoNoCustomUrl(QRGlobals.agency?.Agency_Id.ToString());
                    break;
                case "Citizens Wind Pool":
                    url = "https://www.citizensfla.com/web/public/home";
                    break;
                case "FMAP":
                    using (Site_FMAP site = new Site_FMAP())
                        site.OpenWebsite();
                    return;
                default:
                    Logging.writeLog("OpenWebsite: no address for " + siteName, "BelmeRo");
                    MessageBox.Show(new Form { TopMost = true }, "Website " + siteName + " Not found.", "No Website Found");
                    return;
            }
            OpenUrl(url);
        }

        /// <summary>
        /// Opens the FEMA flood map service center searched on the property address.
        /// </summary>
        internal static void OpenFEMA(Address address)
        {
            string query = string.Join(" ", new[] { address.Line1, address.Line2, address.City, address.State, address.Zip }).Trim();
            while (query.Contains("  ")) query = query.Replace("  ", " ");
            OpenUrl("https://msc.fema.gov/portal/search?AddressQuery=" + Uri.EscapeDataString(query));
        }

        private static void OpenUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Logging.writeLog("OpenWebsite: " + url + " - " + ex.Message, "BelmeRo");
            }
        }
    }
}
