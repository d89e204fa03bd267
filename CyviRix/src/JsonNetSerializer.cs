using Newtonsoft.Json;
using RestSharp.Serializers;

namespace CyviRix
{
    /// <summary>
    /// RestSharp request serializer that writes the body with Json.NET.
    /// </summary>
    public class JsonNetSerializer : ISerializer
    {
        public string ContentType { get; set; } = "application/json";

        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
