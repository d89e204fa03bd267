/*
 * Holds the parameters of a lead search: a date range and date type, an email filter, free-form
 * criteria rows, line-of-business flags, and paging and sort options. It has no logic of its own.
 */
using System.Collections.Generic;

namespace CyviRix
{
    public class UltraSearchCriteria
    {
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string DateType { get; set; }
        public bool AllLeads { get; set; }
        public string EmailAddress { get; set; }

        public List<string[]> CriteriaList { get; set; }

        public bool Lob_Home { get; set; }
        public bool Lob_Auto { get; set; }
        public bool Lob_Flood { get; set; }

        public int NumberOfPages { get; set; }

        public int CountPerPage { get; set; }
        public int Offset { get; set; }

        public bool SortDesc { get; set; }
    }
}
