/*
 * Holds the inputs and results of a home insurance quote request, plus a small object that
 * packages a quote string for sending. The partial class Service_Cabrillo_Home only declares state
 * here, with no logic: about a hundred properties, almost all strings, covering coverages,
 * dwelling traits, prior address, pools and dogs, flood details and quote output. A few properties
 * can be set from outside; the rest can be assigned only by code inside the class. CabrilloPayload
 * is separate and stands alone: it bundles one quote string with fixed vendor and key values.
 */
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using RestSharp;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Imaging;
using System.Runtime.Remoting.Messaging;
using System.Security.Permissions;
using System.Security.Policy;
using System.Web.UI;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CyviRix
{
    internal partial class Service_Cabrillo_Home : CyviRix.Automation.ServicePropertyCarrier
    {
        /// <summary>
        /// Coverage amounts and the hurricane deductible are stored as plain strings with public
        /// setters, so any caller can write them and no format, range or numeric check happens on
        /// assignment.
        /// </summary>
        public string coverageC { get; set; }
        public string coverageD { get; set; }
        public string coverageE { get; set; }
        public string coverageF { get; set; }
        public string hurricaneDeductible { get; set; }
        /// <summary>
        /// These result fields are independent strings with no initializer: each reads null until
        /// something assigns it, and setting one, such as error, leaves the others unchanged.
        /// </summary>
        public string status { get; set; }
        public string pid { get; set; }
        public string theQuote { get; set; }
        public string error { get; set; }
        public string quoteText { get; set; }

        /// <summary>
        /// From here on every setter is private, so outside code can read these values but only
        /// members of Service_Cabrillo_Home can assign them; a caller that needs different inputs
        /// must go through the class's own members.
        /// </summary>
        public string fileName { get; private set; }
        /// <summary>
        /// Counts and years such as numberOfLosses, stories, roofage and roofYear are kept as text,
        /// so any arithmetic or comparison on them needs parsing first, and a null or non-numeric
        /// value has to be handled there.
        /// </summary>
        public string numberOfLosses { get; private set; }
        public string billTo { get; private set; }
        public string includeWind { get; private set; }
        public string sameAsCurrentAddress { get; private set; }
        public string primary { get; private set; }
        public string insuredType { get; private set; }
        public string orderCredit { get; private set; }
        public string excludeWind { get; private set; }
        public string formType { get; private set; }
        public string stories { get; private set; }
        public string roofage { get; private set; }
        public string cementSiding { get; private set; }
        public string foundation { get; private set; }
        public string floodFoundation { get; private set; }
        public string construction { get; private set; }
        public string roofMaterial { get; private set; }
        public string roofYear { get; private set; }
        public string roofShape { get; private set; }
        public string polybutylene { get; private set; }
        public string plumbingSupplyLineMaterial { get; private set; }
        public string plumbingDrainLineMaterial { get; private set; }
        public string pexPlumbing2001Prior { get; private set; }
        public string ineligibleElectric { get; private set; }
        public string primaryHeatSource { get; private set; }
        public string structureType { get; private set; }
        public string coveredporch { get; private set; }
        public string fireStation { get; private set; }
        public string fireAlarm { get; private set; }
        public string burglarAlarm { get; private set; }
        public string fireHydrant { get; private set; }
        public string sprinklers { get; private set; }
        public string numberOfFamilies { get; private set; }
        public string occupancy { get; private set; }
        public string supplementalHeatSource { get; private set; }
        public string singleEntry { get; private set; }
        public string securityPatrol { get; private set; }
        public string securityGuard { get; private set; }
        public string passkey { get; private set; }
        public string allOtherPerils { get; private set; }
        public string include { get; private set; }
        public string lossAssessment { get; private set; }
        public string ordinanceOrLaw { get; private set; }
        public string screenedCoverage { get; private set; }
        public string newPurchase { get; private set; }
        public string rented { get; private set; }
        public string rentalLength { get; private set; }
        public string harborMaster { get; private set; }
        public string harborMasterPackage { get; private set; }
        public string windHailExc { get; private set; }
        public string fungusMold { get; private set; }
        public string payPlan { get; private set; }
        public string roofCover { get; private set; }
        public string roofDeckAttachment { get; private set; }
        public string roofWallConnection { get; private set; }
        public string openingProtection { get; private set; }
        public string secondaryWaterResistance { get; private set; }
        /// <summary>
        /// formTypeCombined is its own property beside formType; nothing here derives one from the
        /// other, so they can disagree unless the class keeps them in step.
        /// </summary>
        public string formTypeCombined { get; private set; }
        public string quoteUrl { get; private set; }
        public string policyEffectiveDate { get; private set; }
        public string priorAddress { get; private set; }
        public string priorAddress2 { get; private set; }
        public string priorCity { get; private set; }
        public string priorState { get; private set; }
        public string priorZip { get; private set; }
        /// <summary>
        /// Dates such as dateOfBirth, policyEffectiveDate and currentPolicyExpDate are strings, so
        /// their format is whatever the assigning code writes; nothing here parses or validates
        /// them.
        /// </summary>
        public string dateOfBirth { get; private set; }
        public string currentPolicyExpDate { get; private set; }
        public string currentCarrier { get; private set; }
        public string creditScore { get; private set; }
        public string floor { get; private set; }
        public string monthsOccupied { get; private set; }
        public string hoa { get; private set; }
        public string rentalTerm { get; private set; }
        /// <summary>
        /// covBPct and coverageBPct are two distinct properties with no link declared here, and
        /// assigning one does not update the other.
        /// </summary>
        public string covBPct { get; private set; }
        public string coverageBPct { get; private set; }
        public string waterDeductible { get; private set; }
        public string waterLimitVal { get; private set; }
        public string hoTrampoline { get; private set; }
        /// <summary>
        /// The dp- and ho-prefixed groups repeat the same risk questions (business on premises,
        /// dog, pool, fence, screen, diving board or slide) as separate properties, so a value
        /// stored under one prefix is not visible under the other.
        /// </summary>
        public string dpBusinessOnPremises { get; private set; }
        public string dpBadDog { get; private set; }
        public string dpPool { get; private set; }
        public string dpPoolFenced { get; private set; }
        public string dpPoolScreened { get; private set; }
        public string dpPoolDivingboardSlide { get; private set; }
        public string hoBusinessOnPremises { get; private set; }
        public string hoBadDog { get; private set; }
        public string hoPool { get; private set; }
        public string hoPoolFenced { get; private set; }
        public string hoPoolScreened { get; private set; }
        public string hoPoolDivingboardSlide { get; private set; }
        public string waterBackup { get; private set; }
        public string unitsInFirewall { get; private set; }
        /// <summary>
        /// riskEligible is the only bool in this list, so it starts false instead of null, and an
        /// unset value reads the same as not eligible.
        /// </summary>
        public bool riskEligible { get; private set; }
        public string personalInjuryCoverage { get; private set; }
        public string optionalPersonalPropertyReplacementCost { get; private set; }
        public string identityTheft { get; private set; }
        public string jewelry { get; private set; }
        public string gold { get; private set; }
        public string barsOnWindows { get; private set; }
        public string token { get; private set; }
        public string increaseReplacementCostOnDwelling { get; private set; }
        public string waterCoverage { get; private set; }
        /// <summary>
        /// flood is typed Flood, not string, so its contents follow that type's own rules rather
        /// than the null-string default of its neighbours.
        /// </summary>
        public Flood flood { get; private set; }
        public string floodCertificate { get; private set; }
        public string floodSubgradeLivingArea { get; private set; }
        public string floodOverWater { get; private set; }
        public string FloodC2AFeet { get; private set; }
        public string pdfUrl { get; private set; }
        public string commerce { get; private set; }
        public string sink2 { get; private set; }
    }

    /// <summary>
    /// Bundles a quote string with a vendor code and a key in three public read-write properties, a
    /// flat shape that a serializer such as Newtonsoft.Json can write directly.
    /// </summary>
    public class CabrilloPayload
    {
        /// <summary>
        /// Quote takes xmlString unchanged, with no parsing or null check, while Vendor and ApiKey
        /// get fixed literals; since all three setters are public, a caller can replace any of them
        /// after construction.
        /// </summary>
        public CabrilloPayload(string xmlString, string Token)
        {
            this.Quote = xmlString;
            this.Vendor = "QR";
            this.ApiKey = "YOUR_API_KEY";
        }

        public string Quote { get; set; }
        public string Vendor { get; set; }
        public string ApiKey { get; set; }
    }
}
