/*
 * Extension methods turn an AddressRequest or a Request into JSON text, both using the same
 * SecurityFirst serializer settings.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;

namespace CyviRix.SecurityFirst
{
    public static class Serialize
    {
        public static string ToJson(this AddressRequest self) => JsonConvert.SerializeObject(self, CyviRix.SecurityFirst.Converter.Settings);
        public static string ToJson(this Request self) => JsonConvert.SerializeObject(self, CyviRix.SecurityFirst.Converter.Settings);
    }
}
