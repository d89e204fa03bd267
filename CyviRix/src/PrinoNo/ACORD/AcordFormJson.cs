using System.Collections.Generic;
using Newtonsoft.Json;

namespace PrinoNo.ACORD
{
    /// <summary>
    /// A saved description of one ACORD form: the form and each of its fields.
    /// </summary>
    public class AcordFormJson
    {
        [JsonProperty("data")]
        public AcordFormData Data { get; set; }
    }

    public class AcordFormData
    {
        [JsonProperty("form")]
        public AcordForm Form { get; set; }

        [JsonProperty("num_fields")]
        public string NumFields { get; set; }

        [JsonProperty("fields")]
        public List<Fields> Fields { get; set; }
    }

    public class AcordForm
    {
        [JsonProperty("id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// One field of the form; Mapped tells whether the form service fills it in itself.
    /// </summary>
    public class Fields
    {
        [JsonProperty("field_name")]
        public string FieldName { get; set; }

        [JsonProperty("desc")]
        public string Desc { get; set; }

        [JsonProperty("max_length")]
        public string MaxLength { get; set; }

        [JsonProperty("option1")]
        public string Option1 { get; set; }

        [JsonProperty("option2")]
        public string Option2 { get; set; }

        [JsonProperty("mapped")]
        public string Mapped { get; set; }
    }
}
