/*
 * Carries one property quote: its premium, coverage and deductible values kept as text, plus the
 * user, agency, site and bot submission it belongs to.
 */
using System;

namespace CyviRix
{
    public class PropertyQuote
    {
     
        public PropertyQuote() { }

        /// <summary>
        /// Copies only context fields (users, agency, site, database, log, property, form type,
        /// submission, service, flags and execution type); Id, Premium, coverages, dates, URLs and
        /// Messages keep their defaults, e.g. Premium 0 and CoverageA null, so the copy starts as
        /// an empty quote for the same request.
        /// </summary>
        public PropertyQuote(PropertyQuote propertyQuote)
        {
            User_Id = propertyQuote.User_Id;
            AgencyUser_Id = propertyQuote.AgencyUser_Id;
            Agency_Id = propertyQuote.Agency_Id;
            DatabaseName = propertyQuote.DatabaseName;
            SiteName = propertyQuote.SiteName;
            LogFileName = propertyQuote.LogFileName;
            Property_Id = propertyQuote.Property_Id;
            FormType = propertyQuote.FormType;
            BotSubmission_Id = propertyQuote.BotSubmission_Id;
            FranchiseService_Id = propertyQuote.FranchiseService_Id;
            Vip = propertyQuote.Vip;
            VirtualBot = propertyQuote.VirtualBot;
            ExecutionType = propertyQuote.ExecutionType;
        }

        public int Id { get; set; }

        public int Property_Id { get; set; }

        /// <summary>
        /// Starts as Guid.Empty until set; the other Guid ids below start the same way.
        /// </summary>
        public Guid BotSubmission_Id { get; set; } = Guid.Empty;

        public string SiteName { get; set; }
            
        public string LogFileName { get; set; }

        public string Description { get; set; }

        public double Premium { get; set; }

        public System.DateTime QuoteDateTime { get; set; }
     
        /// <summary>
        /// Stored as text apart from QuoteDateTime; nothing here keeps the two in step, and it
        /// starts null rather than empty.
        /// </summary>
        public string QuoteDate { get; set; } = null;

        public bool Deleted { get; set; }

        public string PolicyId { get; set; }

        public string CoverageA { get; set; }

        public string CoverageB { get; set; }

        public string CoverageC { get; set; }

        public string CoverageD { get; set; }

        public string CoverageE { get; set; }

        public string CoverageF { get; set; }

        public string HurricaneDeductible { get; set; }

        public string WindHailDeductible { get; set; }

        public string NamedStormDeductible { get; set; }

        public string AllOtherPerils { get; set; }

        public string EffectiveDate { get; set; }

        /// <summary>
        /// Kept beside the numeric Premium; the two are set independently.
        /// </summary>
        public string PremiumText { get; set; }

        public int User_Id { get; set; }

        public System.Guid AgencyUser_Id { get; set; }  = Guid.Empty;

        public System.Guid Agency_Id { get; set; } = Guid.Empty;

        public System.Guid FranchiseService_Id { get; set; } = Guid.Empty;

        public bool HaveWindMit { get; set; }

        public string AdditionalLawOrdinance { get; set; }

        public bool OptionalPersonalPropertyReplacementCost { get; set; }

        public string DatabaseName { get; set; }

        public QRFrontDoor.FormType FormType { get; set; }
      
        /// <summary>
        /// Left out when serialized with XmlSerializer, though the copy constructor still copies
        /// it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ExecutionType ExecutionType { get; set; }
        
        public bool Vip { get; set; }

        public bool VirtualBot { get; set; }

        public string urlQuote { get; set; }

        [Obsolete("Column set to not visible on 9/3/24")]
        public string urlOther { get; set; }

        public string Messages { get; set; }


    }
}
