/*
 * Base for per-form field sets. JsonIgnore keeps FormId out of the serialized fields.
 */
namespace PrinoNo.ACORD
{
    public abstract class AcordFields
    {
        [Newtonsoft.Json.JsonIgnore]
        public abstract AcordFormId FormId { get;  }
    }
}
