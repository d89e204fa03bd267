/*
 * Returns the submitted garage height with an apostrophe appended, without parsing or validating
 * it.
 */
using DocumentFormat.OpenXml.Bibliography;
using CyviRix.Automation;
using System.Runtime.Remoting.Messaging;

namespace CyviRix
{
    partial class Site_360Value_RCE : WebSiteRCE
    {
        private string GetGarageHeight(string submitted)
        {
            // For example, "7" becomes "7'", and a null input gives just "'" because C#
            // concatenation treats null as empty.
            string garageHeight = submitted + "'";
            return garageHeight;
        }
    }
}
