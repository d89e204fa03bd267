/*
 * Offers two list-returning lookups. Lead fetches a client by the lead id through
 * QRFrontDoorClient, and both methods return null.
 */
using System.Collections.Generic;

namespace CyviRix
{
    internal static class Validator
    {
        internal static List<string> Lead(int leadId)
        {
            var client = QRFrontDoor.QRFrontDoorClient.GetClientById(leadId);

            return null;
        }

        internal static List<string> Property()
        {
            return null;
        }
    }
}
