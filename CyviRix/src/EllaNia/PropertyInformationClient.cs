using Newtonsoft.Json;

namespace CyviRix.EllaNia
{
    /// <summary>
    /// The property information (Attom data) that the front door looks up for an address.
    /// </summary>
    internal static class PropertyInformationClient
    {
        /// <summary>
        /// The front door's answer for the address, as indented JSON.
        /// </summary>
        internal static string GetPropertyInformation(Address address)
        {
            AttomDataResponse response = QRFrontDoorClient.AttomDataPropertyInformationLookUp(new AttomDataRequest
            {
                Address = address,
                Agency_Id = QRGlobals.agency.Agency_Id,
                AgencyUser_Id = QRGlobals.User.AgencyUser_Id
            });
            return JsonConvert.SerializeObject(response, Formatting.Indented);
        }
    }
}
