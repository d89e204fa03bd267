/*
 * Carries the inputs of one LexisNexis request: agency and agency-user identifiers, a QR id, a
 * driver, an address and a testing flag.
 */
using System;
using System.Xml.Serialization;

namespace CyviRix
{
    public class LexisNexisRequest
    {
        public Guid Agency_Id { get; set; }
        public string QRId { get; set; }
        public QRFrontDoor.AgencyUser AgencyUser { get; set; }
        public Guid AgencyUser_Id { get; set; }
        public Driver Driver { get; set; }
        public Address Address { get; set; }

        public bool Testing { get; set; }
    }
}
