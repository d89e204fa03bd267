/*
 * Carries one quick-quote template's settings as plain settable properties, with no validation or
 * logic.
 */
namespace CyviRix
{
    public class QuickQuote
    {
        public int Id { get; set; }
        public string TemplateName { get; set; }
        public string Intro { get; set; }
        public string ResultsTop { get; set; }
        public string ResultsBottom { get; set; }
        public string ResultsButtonURL { get; set; }
        public string EmailRecipients { get; set; }
        /// <summary>
        /// Held as a string; nothing here parses it into a number.
        /// </summary>
        public string NumCarriersToShow { get; set; }
        public bool HideCarrierName { get; set; }
        public string Options { get; set; }
    }
}
