/*
 * Builds an activity record for the running installation and sends it to the front-door service.
 * RegisterActivity fills the agency QR id and name, the local version and the machine name from
 * QRGlobals. It then adds the caller's action and type, stamps the current UTC time and passes the
 * record to QRFrontDoorClient.RegisterVirtualBot.
 */
using CyviRix.EllaNia;
using System;
using System.Collections.Generic;
using System.Security.Policy;

namespace CyviRix
{
    class QuoteBot
    {
        public int Id { get; set; }
        public string QRId { get; set; }
        public string AgencyName { get; set; }
        public string BelmeRoVersion { get; set; }
        public string MachineName { get; set; }
        public string Type { get; set; }
        public string LastAction { get; set; }
        public string ActionDate { get; set; }
        public double Offset { get; set; }
        public List<string> CarrierList { get; set; }
        public List<string> AgentList { get; set; }

        public static void RegisterActivity(string lastAction, string type)
        {
            // Any exception, such as one raised when QRGlobals.agency is null, is swallowed, so a
            // failed registration never reaches the caller.
            try
            {
                QuoteBot quoteBot = new QuoteBot();
                quoteBot.QRId = QRGlobals.agency.QRId;
                quoteBot.AgencyName = QRGlobals.agency.AgencyName;
                quoteBot.BelmeRoVersion = QRGlobals.QRVersionLocal;
                quoteBot.MachineName = QRGlobals.PCName;
                quoteBot.Type = type;
                quoteBot.LastAction = lastAction;
                // Uses a 24-hour UTC format with no zone marker, so 2:05:09 pm UTC is written with
                // a time of 14:05:09.
                quoteBot.ActionDate = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
                // The UTC zone's offset from UTC is zero, so this value is 0 for every record.
                quoteBot.Offset = TimeZoneInfo.Utc.GetUtcOffset(DateTime.UtcNow).TotalHours;
                string exType = null;
                string exMessage = null;
                int id = QRFrontDoorClient.RegisterVirtualBot(quoteBot);
            }
            catch (Exception)
            {
            }
        }
    }
}
