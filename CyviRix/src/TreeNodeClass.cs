/*
 * Holds one node of a tree, linked to its parent by ParentId, with agent, lead and property ids
 * plus quote data such as premium, amount, carrier, status and queue date.
 */
using System;
using Newtonsoft.Json;

namespace CyviRix
{
    public class TreeNodeClass
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ParentId is a string while Id is an int, so matching a child to its parent needs a
        /// conversion.
        /// </summary>
        public string ParentId { get; set; }
        public int Agent_Id { get; set; }
        public int Lead_Id { get; set; }
        public int Property_Id { get; set; }

        public string NodeText { get; set; }    
        public double CurrentPremium { get; set; }
        public double QuoteAmount { get; set; }
        public string QuoteDate { get; set; }
        public string Carrier { get; set; }
        public int QuoteStatus { get; set; }
        public DateTime QueueDate { get; set; }
        public string SeriesName { get; set; }
        public string PolicyId { get; set; }
    }
}
