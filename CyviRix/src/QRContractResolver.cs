using System;
using System.Collections.Generic;
using Newtonsoft.Json.Serialization;

namespace CyviRix
{
    /// <summary>
    /// Leaves chosen properties of chosen types out of the JSON (see QRLead.GetContractResolver).
    /// </summary>
    public class QRContractResolver : DefaultContractResolver
    {
        private readonly Dictionary<Type, HashSet<string>> ignoredProperties = new Dictionary<Type, HashSet<string>>();

        /// <summary>
        /// Call this before serializing; the base class caches each type's contract, so later
        /// additions miss types already resolved.
        /// </summary>
        public void IgnoreProperty(Type type, params string[] propertyNames)
        {
            if (!ignoredProperties.ContainsKey(type))
                ignoredProperties[type] = new HashSet<string>();

            foreach (string propertyName in propertyNames)
                ignoredProperties[type].Add(propertyName);
        }

        protected override IList<JsonProperty> CreateProperties(Type type, Newtonsoft.Json.MemberSerialization memberSerialization)
        {
            IList<JsonProperty> properties = base.CreateProperties(type, memberSerialization);
            HashSet<string> names;
            // Only an exact type match counts; derived types keep these properties.
            if (ignoredProperties.TryGetValue(type, out names))
            {
                foreach (JsonProperty property in properties)
                {
                    // Matches either the C# member name or the serialized name, so either one may
                    // be listed.
                    if (names.Contains(property.UnderlyingName) || names.Contains(property.PropertyName))
                        property.Ignored = true;
                }
            }
            return properties;
        }
    }
}
