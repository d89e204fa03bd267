// Stand-in for the front-door service's agency and sign-in records: the agency, its users and its lists, read on
// every call from <folder>/agency.json (see sample-data/agency.json), so a test may write its own.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CyviRix.EllaNia;
using Newtonsoft.Json.Linq;
using Agency = CyviRix.Agency;

namespace FrontDoor
{
    internal class AgencyFile
    {
        private readonly JObject data;

        private AgencyFile(JObject data)
        {
            this.data = data;
        }

        internal static AgencyFile Load(string folder)
        {
            return new AgencyFile(JObject.Parse(File.ReadAllText(Path.Combine(folder, "agency.json"))));
        }

        internal JObject AgencyJson
        {
            get { return (JObject)data["Agency"]; }
        }

        internal Agency Agency
        {
            get { return Store.To<Agency>(AgencyJson); }
        }

        /// <summary>
        /// The services call an agency by its QR Id, its Agency_Id or its database name.
        /// </summary>
        internal bool IsAgency(string identifier)
        {
            if (string.IsNullOrEmpty(identifier))
                return false;
            Agency agency = Agency;
            return string.Equals(identifier, agency.QRId, StringComparison.OrdinalIgnoreCase)
                || string.Equals(identifier, agency.DatabaseName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(identifier, agency.Agency_Id.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        internal List<AgencyUser> Users
        {
            get { return (data["Users"] ?? new JArray()).Select(u => Store.To<AgencyUser>(u)).ToList(); }
        }

        internal JToken Json(string name)
        {
            JToken value = data[name];
            return value == null || value.Type == JTokenType.Null ? null : value;
        }

        internal List<string> List(string name)
        {
            return (data[name] ?? new JArray()).Select(x => (string)x).ToList();
        }
    }
}
