/*
 * Writes a request or response as JSON with the shared settings, so Code values and dates go
 * through the registered converters.
 */
namespace CyviRix.Olympus
{
    using Newtonsoft.Json;

    public static class Serialize
        {
            public static string ToJson(this Request self) => JsonConvert.SerializeObject(self, Converter.Settings);
            public static string ToJson(this Response self) => JsonConvert.SerializeObject(self, Converter.Settings);
        }
    }
