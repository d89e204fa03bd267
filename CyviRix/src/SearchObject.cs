/*
 * Pairs a count with a list of Lead records. The list is null until assigned, and nothing here
 * keeps Count equal to its length.
 */
using System.Collections.Generic;

namespace CyviRix
{
    public class SearchObject
    {
        public int Count { get; set; }
        public List<Lead> LeadList { get; set; }
    }
}
