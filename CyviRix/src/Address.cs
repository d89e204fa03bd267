using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CyviRix
{
    /// <summary>
    /// A postal address as the desktop uses it (mailing, property or garage location).
    /// </summary>
    public class Address
    {
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string County { get; set; }

        /// <summary>
        /// Line1 split into number, directions, name and type; computed, so not sent.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public StreetAddress StreetAddress { get => CF.ParseAddress(Line1); }

        public Address() { }

        /// <summary>
        /// The client's mailing address.
        /// </summary>
        public Address(Client client)
        {
            Line1 = client.Address;
            Line2 = client.Address2;
            City = client.City;
            State = client.State;
            Zip = client.Zip;
            County = client.County;
        }

        /// <summary>
        /// The property address.
        /// </summary>
        public Address(HO ho)
        {
            Line1 = ho.Address;
            Line2 = ho.Address2;
            City = ho.City;
            State = ho.State;
            Zip = ho.Zip;
            County = ho.County;
        }

        public static List<string> GetStates(bool includeBlank)
        {
            List<string> states = new List<string> { "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS", "KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC", "ND", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI", "WY" };
            if (includeBlank) states.Insert(0, "");
            return states;
        }

        /// <summary>
        /// The states plus the territories and military codes that take US mail.
        /// </summary>
        public static List<string> GetPostalStates(bool includeBlank)
        {
            List<string> states = GetStates(includeBlank);
            states.AddRange(new List<string> { "AS", "GU", "MP", "PR", "VI", "AA", "AE", "AP" });
            return states;
        }

        public static List<string> GetCountryOptions()
        {
            List<string> countries = new List<string>();
            foreach (CultureInfo culture in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                try
                {
                    countries.Add(new RegionInfo(culture.Name).EnglishName);
                }
                catch { }
            }
            countries = countries.Distinct().OrderBy(c => c).ToList();
            countries.Insert(0, "");
            return countries;
        }

        public static string GetFullStateName(string State) => CF.GetStateFromAbrev(State);

        public static string GetStateAbbreviation(string State) => CF.GetAbrevFromState(State);
    }
}
