using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;
using CyviRix.Automation;
using CyviRix.EllaNia;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static CyviRix.QRGlobals;
using static CyviRix.CommonFunctions;

namespace CyviRix
{
    // Note that this class inherits from the 
    // parent class by WebSitePropertyCarrier
    // If you do not desire to inherit any of the variables
    // from that call, remove the statement
    // and you will not have access to any variables
    // past here (or it blocks out like the indentations do)
    public sealed partial class Site_TowerHill_Home : WebSitePropertyCarrier
    {
        /// <summary>
        /// Fills the site's latitude and longitude fields for the property being quoted. If neither
        /// lookup yields both values, the fields are left untouched and no page wait happens.
        /// </summary>
        private void SetLatitudeAndLongitude()
        {
            LatLongResponse response = QRFrontDoorClient.GetAttomDataLatLong(new LatLongRequest
            {
                Address = new EllaNia.Address
                {
                    Line1 = ho.Address,
                    Line2 = ho.Address2,
                    City = ho.City,
                    County = ho.County,
                    State = ho.State,
                    Zip = ho.Zip
                },//Address
                AgencyUser_Id = new Guid(GetQuotingAgencyUserId()),
                Agency_Id = agency.Agency_Id,
                PropertyId = ho.Id
            }); //LatLongRequest

            string latitude = "";
            string longitude = "";
            // When the property-data lookup fails, the coordinates come from the map lookup
            // through the out parameters instead.
            if(!response.Success) //getAttomDataLatLong method did not find address, need to call from google maps
            {
                CyviRix.GetLatitudeLongitude_Using_Google.GetLatLong(browser, infoBox, LogFileName, ho, out latitude, out longitude);
            }
            else
            {
                latitude = response.Latitude;
                longitude = response.Longitude;
            }
            
            // Both values must be non-empty; a single missing coordinate skips all location entry.
            if (!string.IsNullOrEmpty(latitude) && !string.IsNullOrEmpty(longitude))
            {
                infoBox.Update(browser.SafehWnd(), "Clicked Enter Lat/Long", LogFileName);
                // The Enter Lat/Long control may render as a button or a span, so each is tried;
                // if neither exists, the fields are still filled.
                if (browser.ButtonByTextExists("Enter Lat/Long"))
                    browser.ButtonByTextClick("Enter Lat/Long");
                else if (browser.SpanByTextExists("Enter Lat/Long"))
                    browser.SpanByTextClick("Enter Lat/Long");
                WaitUsingTicks(1);
                infoBox.Update(browser.SafehWnd(), "Clicked Entering Latitude", LogFileName);
                // A "NoPage" result ends the method early, before the later wait steps run.
                if (browser.TextBoxByNameSetValue("policyTerm|location|latitude", latitude, "Highlight", "NoRegEx", "FireChange") == "NoPage") return;
                WaitUsingTicks(.3);
                infoBox.Update(browser.SafehWnd(), "Clicked Entering Longitude", LogFileName);
                // FireChange is passed so the page reacts to the value as if it were typed.
                if (browser.TextBoxByNameSetValue("policyTerm|location|longitude", longitude, "Highlight", "NoRegEx", "FireChange") == "NoPage") return;
                WaitUsingTicks(.3);
                WaitUsingTicks(1);
                LoadingWait();
            }
        }



    }
}
