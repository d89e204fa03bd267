using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyviRix.SageSure
{
    public class Losses
    {
        [JsonProperty("declared")]
        public List<DeclaredLoss> declared { get; set; }
    }
}
