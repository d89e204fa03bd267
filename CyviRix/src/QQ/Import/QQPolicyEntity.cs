/*
 * Plain holder that pairs an ImportPolicyListDTO with a numeric entity ID and a string location
 * ID.
 */
namespace CyviRix.QQ.Import
{
    public class QQPolicyEntity
    {
        public ImportPolicyListDTO ImportPolicyListDTO { get; set; }

        public int PolicyEntityId { get; set; }

        public string LocationId { get; set; }
    }
}
