// Stand-in for the maker's front-door service, main window part: the versions of BelmeRo that Help > Support Tools
// updates to. The maker's release list is read from <folder>/versions.json (see sample-data/versions.json):
// [{ ApplicationName, VersionNumber, ReleaseDate, CurrentRelease, EarlyAccessRelease, ReleaseNotes }].
using System.Collections.Generic;
using System.Linq;
using CyviRix.EllaNia;
using Newtonsoft.Json;

namespace FrontDoor
{
    public partial class FrontDoorService
    {
        // The releases of <folder>/versions.json, newest first; none without the file.
        private static IEnumerable<VersionInformation> Versions()
        {
            string file = System.IO.Path.Combine(DataFolder, "versions.json");
            if (!System.IO.File.Exists(file))
                return new List<VersionInformation>();
            return JsonConvert.DeserializeObject<List<VersionInformation>>(System.IO.File.ReadAllText(file)).OrderByDescending(v => v.ReleaseDate);
        }

        public VersionInformation GetLatestBelmeRoEarlyAccessVersionInformation()
        {
            return Versions().FirstOrDefault(v => v.EarlyAccessRelease);
        }

        public VersionInformation GetLatestBelmeRoReleaseVersionInformation()
        {
            return Versions().FirstOrDefault(v => v.CurrentRelease);
        }
    }
}
