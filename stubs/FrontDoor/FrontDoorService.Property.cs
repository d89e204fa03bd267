// Stand-in for the front-door service's property look-ups and replacement cost estimates. What only a third party
// knows is read from data files in the data folder: <folder>/county-sites.json, a county's appraiser and permit web
// sites ([{ State, County, AppraiserURL, PermitURL }]), and <folder>/property-records.json, the property records
// (Attom data) by address ([{ Address: { Line1, City, State, Zip }, Latitude, Longitude, PropertyInformation: { field:
// value }, BuildingPermits: [...] }]); see sample-data. Without its file, or for what it doesn't hold, there is none.
// The estimates are the PropertyRCE records that GetPropertyRCEs reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CyviRix.EllaNia;
using Newtonsoft.Json.Linq;

namespace FrontDoor
{
    public partial class FrontDoorService
    {
        #region Property look-ups

        private static JArray DataFile(string name)
        {
            string file = System.IO.Path.Combine(DataFolder, name);
            return System.IO.File.Exists(file) ? JArray.Parse(System.IO.File.ReadAllText(file)) : new JArray();
        }

        // The client names a county "Orange", "Saint Johns" or, from the property details, "St. Johns County Appraiser".
        private static JToken CountySite(string State, string County)
        {
            string county = (County ?? "").Replace(" County Appraiser", "").Replace("St. ", "Saint ").Trim();
            return DataFile("county-sites.json").FirstOrDefault(c => Same(c["State"], State) && Same(c["County"], county));
        }

        public string GetAppraiserURL(string State, string County)
        {
            return (string)CountySite(State, County)?["AppraiserURL"];
        }

        public string GetPropertyPermitWebSiteURL(string State, string County, string City, string ZipCode)
        {
            return (string)CountySite(State, County)?["PermitURL"];
        }

        // The record of the address sent: the same first line and five-digit zip.
        private static JToken PropertyRecord(Address address)
        {
            string zip = new string((address?.Zip ?? "").Where(char.IsDigit).Take(5).ToArray());
            return DataFile("property-records.json").FirstOrDefault(p => Same(p["Address"]?["Line1"], (address?.Line1 ?? "").Trim())
                && zip != "" && ((string)p["Address"]?["Zip"] ?? "").StartsWith(zip));
        }

        public AttomDataResponse AttomDataPropertyInformationLookUp(AttomDataRequest attomDataRequest)
        {
            JToken record = PropertyRecord(attomDataRequest.Address);
            if (record == null)
                return new AttomDataResponse { Success = false, Message = "No property record for this address." };
            return new AttomDataResponse
            {
                Success = true,
                PropertyInformation = ((JObject)record["PropertyInformation"] ?? new JObject()).Properties()
                    .ToDictionary(p => new QRFormField { Name = p.Name, DisplayText = p.Name }, p => (string)p.Value),
                BuildingPermits = Store.To<List<BuildingPermit>>(record["BuildingPermits"]) ?? new List<BuildingPermit>()
            };
        }

        public LatLongResponse GetAttomDataLatLong(LatLongRequest LatLongRequest)
        {
            JToken record = PropertyRecord(LatLongRequest.Address);
            if (record == null)
                return new LatLongResponse { Success = false, Messages = "No property record for this address." };
            return new LatLongResponse { Success = true, Latitude = (string)record["Latitude"], Longitude = (string)record["Longitude"] };
        }

        #endregion

        #region Replacement cost estimates

        private static string Squeezed(JToken siteName)
        {
            return ((string)siteName ?? "").Replace(" ", "");
        }

        private List<JObject> PropertyRCEs(int propertyId, string siteName)
        {
            return store.Where("PropertyRCE", r => Int(r["Property_Id"]) == propertyId && Same(Squeezed(r["SiteName"]), Squeezed(siteName)));
        }

        private void PutRCE(JObject rce)
        {
            JObject stored = PropertyRCEs(Int(rce["Property_Id"]), (string)rce["SiteName"]).FirstOrDefault();
            rce["Id"] = stored != null ? stored["Id"] : 0;
            rce["RCEDate"] = DateTime.Now.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            store.Put("PropertyRCE", rce);
        }

        /// <summary>
        /// One estimate a property and site, replacing the site's earlier one. Saved as "RCEAll" it is also the estimate
        /// for all carriers (site "RCEAll"), and saved as another type (e.g. "360Value") also that type's estimate.
        /// </summary>
        public void SetPropertyRCE(string dbName, string jString, string RCESaveType)
        {
            JObject rce = JObject.Parse(jString);
            PutRCE(rce);
            if (!string.IsNullOrEmpty(RCESaveType))
            {
                rce["SiteName"] = Same(RCESaveType, "RCEAll") ? "RCEAll" : RCESaveType;
                PutRCE(rce);
            }
        }

        // The list shows "Tower Hill" for a stored "TowerHill": site names are matched without their spaces.
        public void DeletePropertyRCE(string dbName, string SiteName, int PropertyId)
        {
            foreach (JObject rce in PropertyRCEs(PropertyId, SiteName))
                store.Delete("PropertyRCE", (string)rce["Id"]);
        }

        public bool RCEAllExists(string dbName, int PropertyId)
        {
            return PropertyRCEs(PropertyId, "RCEAll").Count > 0;
        }

        public void SaveCoverageA(string dbName, int Property_Id, int CoverageA)
        {
            SetField("HO", Property_Id.ToString(), "CoverageA", CoverageA.ToString());
        }

        public void UpdateMilesToCoast(string dbName, int Id, string MilesToCoast)
        {
            SetField("HO", Id.ToString(), "MilesToCoast", MilesToCoast);
        }

        #endregion
    }
}
