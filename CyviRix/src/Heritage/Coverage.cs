/*
 * Models one coverage entry as JSON: scalar fields as strings, scheduled items as arrays of
 * ScheduledItemLineItem, and terms as a keyed map. Cost stays a string, so no numeric parsing
 * happens here.
 */
namespace CyviRix.Heritage
{
    public class Coverage
    {
        /// <summary>
        /// A null array is omitted from the output, while an empty one is written as [].
        /// </summary>
        [Newtonsoft.Json.JsonProperty("addlResRenItems", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ScheduledItemLineItem[] AddlResRenItems { get; set; }

        [Newtonsoft.Json.JsonProperty("category", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Category { get; set; }

        [Newtonsoft.Json.JsonProperty("clauseType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ClauseType { get; set; }

        [Newtonsoft.Json.JsonProperty("cost", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Cost { get; set; }

        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Id { get; set; }

        [Newtonsoft.Json.JsonProperty("pattern", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DisplayNameId Pattern { get; set; }

        [Newtonsoft.Json.JsonProperty("schPersonalPropItems", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public ScheduledItemLineItem[] SchPersonalPropItems { get; set; }

        /// <summary>
        /// Each property of the JSON terms object becomes a dictionary key. There is no
        /// NullValueHandling here, so under the default serializer settings a null map is written
        /// as null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("terms")]
        public System.Collections.Generic.Dictionary<string, ScheduledItemValue> Terms { get; set; }
    }
}
