/*
 * Carries the outcome of a LexisNexis request: a success flag with a message, an order id that
 * stays Guid.Empty unless set, and driver and auto lists that stay null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CyviRix
{
    public class LexisNexisResponse
    {
        public Guid LexisNexisOrderId { get; set; } = Guid.Empty;
        public string Message { get; set; }
        public bool Success { get; set; }
        public List<Driver> Drivers { get; set; }
        public List<Auto> Autos { get; set; }
    }
}
