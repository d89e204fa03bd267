/*
 * Holds an agency's profile: identity, contact, database and branding values, plus its list of
 * AgencyService entries. Read-only flags are computed from that list by service name.
 * PrimaryQuotingState resolves through a fallback chain. Copy gives a shallow duplicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviRix
{
    public class Agency
    {
        private string _PrimaryQuotingState;
        /// <summary>
        /// MemberwiseClone is shallow, so the copy and the original share one AgencyServices list.
        /// Adding or removing services on one also changes the other.
        /// </summary>
        public Agency Copy()
        {
            return (Agency)MemberwiseClone();
        }

        public int Id { get; set; }
        public Guid Agency_Id { get; set; }
        public string AgencyName { get; set; }
        public string DBA { get; set; }
        public string Status { get; set; }
        public string DatabaseName { get; set; }
        public string ManagedSitesDatabaseName { get; set; }
        public string AdminPassword { get; set; }
        public string QuoteRushVersion { get; set; }// used to mark what version of software installer agency is using. Determines what version of software they install to machines.
        public string BelmeRoVersion => QuoteRushVersion; // the same version under the product's current name
        public string QRId { get; set; }
        public string Address { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Phone { get; set; }
        public string ManagedQRIDs { get; set; } //used to pull pricing information for Direct Write Sites. zip + ":" + phone + "|"
		public string WebId { get; set; }
        public string BlockedIps { get; set; }
        public string ContactEmail { get; set; }
        public string SecretCMSKey { get; set; }
        public List<AgencyService> AgencyServices { get; set; }
        public bool IsEnterprise { get; set; }



        /// <summary>
        /// Each service flag returns false when AgencyServices is null. Otherwise it needs one
        /// entry whose Name matches the text exactly, including letter case. The flags below follow
        /// the same rule.
        /// </summary>
        public bool IsIntegrationVendor
        {
            get
            {
                return AgencyServices?.Any(x => x.Name == "Integration Vendor Account") ?? false;
            }
        }
        public bool IsCarrier
        {
            get
            {
                return AgencyServices?.Any(x => x.Name == "Carrier Account") ?? false;
            }
        }
        public bool IsBetaStateTester
        {
            get
            {
                return AgencyServices?.Any(x => x.Name == "Beta State Testing") ?? false;
            }
        }
        public bool HasHandsFree
        {
            get
            {
                return AgencyServices?.Any(x => x.Name == "HandsFree") ?? false;
            }
        }
        public bool HasQuoteBot
        {
            get
            {
                return AgencyServices?.Any(x => x.Name == "QuoteBot") ?? false;
            }
        }
        public bool HasVirtualBot
        {
            get
            {
                return AgencyServices?.Any(x => x.Name == "VirtualBot") ?? false;
            }
        }
        /// <summary>
        /// Returns the stored value if it is set, otherwise State, otherwise "FL", always in upper
        /// case. For example, with nothing stored and State "ga" it returns "GA". With both empty
        /// it returns "FL".
        /// </summary>
        public string PrimaryQuotingState
        {
            get
            {
                if (!String.IsNullOrEmpty(_PrimaryQuotingState))
                    return _PrimaryQuotingState.ToUpper();

                else if (!String.IsNullOrEmpty(State))
                    return State.ToUpper();

                else
                    return "FL";
            }
            // The raw value is stored without changes. Setting null or an empty string brings back
            // the fallback to State.
            set
            {
                _PrimaryQuotingState = value;
            }
        }
        public string Intro { get; set; }
        public string RoundedSectionColor { get; set; }
        public string LogoUrl { get; set; }
        public string Disclaimer { get; set; }
        public Guid FranchiseService_Id { get; set; } = Guid.Empty;
    }
}
