using System.Collections.Generic;

namespace CyviRix.EllaNia
{
    /// <summary>
    /// One lead as read from an import file: the desktop client, HO, auto policy, drivers and
    /// autos, saved together by QRFrontDoorClient.SaveLeadUsingFullClient.
    /// </summary>
    public class FullClient
    {
        public CyviRix.Client client;
        public CyviRix.HO ho;
        public CyviRix.AutoPolicy autoPolicy;
        public List<CyviRix.Driver> driverList;
        public List<CyviRix.Auto> autoList;
    }
}
