/*
 * Turns a vehicle's GarageLocation text into an Address. The two "Same As" choices map to the
 * client's or the HO's address. Any other text is parsed as delimited fields, and the client's
 * address is the fallback.
 */
namespace CyviRix
{
    public static class AutoExtension
    {
        public static Address GetGarageAddress(this Auto auto, Client client, HO ho)
        {
            // An empty location counts as the mailing address. Because the match uses StartsWith,
            // any text beginning with that phrase also counts.
            if (string.IsNullOrWhiteSpace(auto.GarageLocation) || auto.GarageLocation.StartsWith("Same As The Mailing Address"))
            {
                return new Address(client);
            }
            else if (auto.GarageLocation.StartsWith("Same As The Property Address"))
            {
                return new Address(ho);
            }
            else
            {
                // Only the segment after the first '*' is used, and the whole string is used when
                // there is no '*'. For example, "x*a:b:c:d:e" gives Line1 a, Line2 b, City c,
                // State d and Zip e.
                var tmpArray = auto.GarageLocation.Split('*');
                var address = tmpArray[0];
                if (tmpArray.Length > 1) address = tmpArray[1];
                var arrayLocation = address.Split(':');
                // Fewer than five ':' parts falls back to the client's address, and parts beyond
                // the fifth are ignored.
                if (arrayLocation.Length > 4)
                {
                    return new Address
                    {
                        Line1 = arrayLocation[0].Trim(),
                        Line2 = arrayLocation[1].Trim(),
                        City = arrayLocation[2].Trim(),
                        State = arrayLocation[3].Trim(),
                        Zip = arrayLocation[4].Trim()
                    };
                }
                else
                {
                    return new Address(client);
                }
            }
        }
    }
}
