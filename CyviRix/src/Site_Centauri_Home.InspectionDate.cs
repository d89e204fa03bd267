/*
 * Fills a web form's inspection month, day and year text boxes from the mitigationDate array
 * through the shared browser object, posting a progress message to infoBox before each field. It
 * stops with "Closed Unexpectedly" as soon as any set reports "NoPage".
 */
using CyviRix.Automation;
using CyviRix.Excel;
using System.Net.Http;
using System.Windows.Forms;

namespace CyviRix
{
    public sealed partial class Site_Centauri_Home : WebSitePropertyCarrier
    {
        private string SetInspectionDate()
        {
            if(mitigationDate!=null)
            {
                // Only the month is skipped when its element is empty; day and year are set
                // whenever the array is long enough.
                if (mitigationDate.Length >= 1 && mitigationDate[0] != "")
                {
                    infoBox.Update(browser.SafehWnd(),"Setting Inspection Date Month" , LogFileName, false);
                    // Only the month's option list includes "Change"; the year's also drops
                    // "KeyUP".
                    if (browser.TextBoxByIdSetValue("txtFLInspectionMonth", mitigationDate[0], new string[] { "Highlight", "NoRegEx", "Change", "KeyPress", "KeyUP" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (mitigationDate.Length >= 2)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Inspection Date Day", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("txtFLInspectionDay", mitigationDate[1], new string[] { "Highlight", "NoRegEx", "KeyPress", "KeyUP" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
                if (mitigationDate.Length >= 3)
                {
                    infoBox.Update(browser.SafehWnd(), "Setting Inspection Date Year", LogFileName, false);
                    if (browser.TextBoxByIdSetValue("txtFLInspectionYear", mitigationDate[2], new string[] { "Highlight", "NoRegEx", "KeyPress" }) == "NoPage")
                        return "Closed Unexpectedly";
                }
            }
            // Empty string means success, including when mitigationDate is null.
            return "";
        }
    }
}
