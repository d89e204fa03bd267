using System.Collections.Generic;

namespace CyviRix
{
    #region Custom Web Fields

    /// <summary>
    /// Used to store which control on the page corresponds to a certian QR <value>Property</value>
    /// </summary>
    public class CustomWebFields
    {

        /// <summary>
        /// Unique Id of the <value>CustomWebFields</value> instance
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Description of the <Value>Control</Value>
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Xpath of the control
        /// </summary>
        public string Control { get; set; }

        /// <summary>
        /// If the control is of type select multiple <value>Options</value> holds the possible values
        /// </summary>
        public List<string> Options { get; set; }

        /// <summary>
        /// The associated QR field
        /// </summary>
        public string AssociatedQRField { get; set; }
    }

    #endregion

}
