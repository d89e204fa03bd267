/*
 * Carries a record's identifiers, a sender, a secret and two flags that request lead and deal
 * creation.
 */
namespace CyviRix
{
    public class Zoho_PrinoNo
    {
        public string qrid { get; set; }

        public int ldid { get; set; }

        public string sender { get; set; }

        public bool create_lead { get; set; }

        public bool create_deal { get; set; }

        public string secret { get; set; }
    }
}
