/*
 * Event arguments that carry one lead id, fixed at construction because the property has only a
 * getter.
 */
using System;

namespace CyviRix
{
    public class LoadLeadArgs : EventArgs
    {
        public LoadLeadArgs(int leadId)
        {
            LeadId = leadId;
        }
        public int LeadId { get; }
    }
}
