// Stand-in in part: the tree holds the QQ Catalyst reply models (QQ/Import) but not the address of
// the QQ Catalyst API, so the two searches send nothing and give an empty reply; reading a reply,
// keeping the chosen policy and saving the lead are written in full.
using System;
using System.Collections.Generic;
using CyviRix.EllaNia;
using CyviRix.QQ.Import;

namespace CyviRix
{
    class Service_QQCatalyst
    {
        private readonly string bearerToken;
        private FullPolicyDetails selectedPolicy;
        private readonly string LogFileName = "QQCatalyst_Policy_Import";

        public Service_QQCatalyst(string bearerToken)
        {
            this.bearerToken = bearerToken;
        }

        /// <summary>
        /// Returns the contact search reply for the last name (ContactSearchResultsDTO), or an
        /// empty string when nothing was sent.
        /// </summary>
        public string ProcessPolicySearchByLastName(string lastName, string bearerToken)
        {
            Logging.writeLog("QQ Catalyst search by last name " + lastName + " not sent: the QQ Catalyst API address is not in this build.", LogFileName);
            return string.Empty;
        }

        /// <summary>
        /// Returns the policy search reply for the effective date range (PolicySearchResultsDTO),
        /// or an empty string when nothing was sent.
        /// </summary>
        public string ProcessPolicySearchByDateRange(string startDate, string endDate, string bearerToken)
        {
            Logging.writeLog("QQ Catalyst search by effective dates " + startDate + " to " + endDate + " not sent: the QQ Catalyst API address is not in this build.", LogFileName);
            return string.Empty;
        }

        /// <summary>
        /// Turns a search reply into grid rows: contacts for a last-name search, policies for a
        /// date-range search. An empty or unsuccessful reply gives an empty list.
        /// </summary>
        public List<FullPolicyDetails> FetchResultsFromForm(string respContent, string bearerToken, bool searchByLastName)
        {
            List<FullPolicyDetails> results = new List<FullPolicyDetails>();
            if (string.IsNullOrWhiteSpace(respContent)) return results;

            try
            {
                if (searchByLastName)
                {
                    ContactSearchResultsDTO contacts = ContactSearchResultsDTO.FromJson(respContent);
                    if (contacts?.Data == null) return results;
                    foreach (ContactSearchDTO contact in contacts.Data)
                    {
                        results.Add(new FullPolicyDetails
                        {
                            entityID = contact.EntityID,
                            displayName = contact.DisplayName,
                            locationID = contact.LocationID,
                            phoneType = contact.PhoneType,
                            phone = contact.Phone,
                            firstName = contact.FirstName,
                            middleName = contact.MiddleName,
                            lastName = contact.LastName,
                            email = contact.Email,
                            address1 = contact.Line1,
                            address2 = contact.Line2,
                            city = contact.City,
                            state = contact.State,
                            zip = contact.Zip,
                            county = contact.County,
                            status = contact.Status,
                            policyHoldersName = contact.DisplayName,
                        });
                    }
                }
                else
                {
                    PolicySearchResultsDTO policies = PolicySearchResultsDTO.FromJson(respContent);
                    if (policies?.Data == null) return results;
                    foreach (PolicySearchDTO policy in policies.Data)
                    {
                        results.Add(new FullPolicyDetails
                        {
                            displayName = policy.CustomerName,
                            policyHoldersName = policy.CustomerName,
                            customerID = policy.CustomerId,
                            policyID = policy.PolicyId,
                            policyNumber = policy.PolicyNumber,
                            lob = policy.LOB,
                            // As the grid does: the writing carrier, else the MGA.
                            carrierWriting = !string.IsNullOrWhiteSpace(policy.WritingCarrier) ? policy.WritingCarrier : policy.MGA,
                            effective = policy.EffectiveDate,
                            expiration = policy.ExpirationDate,
                            status = policy.Status,
                            totalPremium = policy.TotalPremium,
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Error reading the QQ Catalyst search reply: " + ex.Message, LogFileName);
            }

            return results;
        }

        /// <summary>
        /// Keeps the policy chosen in the grid for SaveLeadToQRDBGetLeadId.
        /// </summary>
        public void GetSelectedRowData(FullPolicyDetails selectedPolicy)
        {
            this.selectedPolicy = selectedPolicy;
        }

        /// <summary>
        /// Saves the lead that the form filled into QRGlobals and returns its id; 0 when the save
        /// failed.
        /// </summary>
        public int SaveLeadToQRDBGetLeadId()
        {
            QRLead lead = new QRLead
            {
                Client = QRGlobals.client,
                HO = QRGlobals.ho,
            };
            int leadId = QRFrontDoorClient.SaveQRLead(lead);
            Logging.writeLog("QQ Catalyst policy " + selectedPolicy?.policyNumber + " saved as lead " + leadId, LogFileName);
            return leadId;
        }
    }
}
