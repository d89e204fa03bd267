/*
 * Event arguments that carry one PropertyQuote, which handlers can read or replace.
 */
using System;

namespace CyviRix
{
    public class AddPropertyQuoteArgs : EventArgs
    {
        public AddPropertyQuoteArgs(PropertyQuote pq)
        {
            PQ = pq;
        }

        public PropertyQuote PQ { get; set; }
    }
}
