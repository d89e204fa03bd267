// Stand-in for the contract of the maker's front-door service (CyviRix.EllaNia.ISecureClient, configuration name
// QRFrontDoor.ISecureClient): only the operations that BelmeRo's jobs call, each with the client's own Action strings.
using System.Collections.Generic;
using System.ServiceModel;
using CyviRix.EllaNia;
using Agency = CyviRix.Agency;

namespace FrontDoor
{
    /// <summary>
    /// The C# type is named IFrontDoor here, while the service's own contract is ISecureClient. WCF
    /// takes the contract name from Name and Namespace, not from the interface name, so this stub
    /// still produces the same contract name and message element names as the service. Renaming the
    /// interface changes nothing on the wire, but changing Name or Namespace would make every
    /// default reply and body element stop matching.
    /// </summary>
    [ServiceContract(Name = "ISecureClient", Namespace = "http://tempuri.org/")]
    public interface IFrontDoor
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveQItem", ReplyAction="http://tempuri.org/ISecureClient/SaveQItemResponse")]
        int SaveQItem(string dbName, string QSites, string ClientId, string UserId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/RemoveFromQueue", ReplyAction="http://tempuri.org/ISecureClient/RemoveFromQueueResponse")]
        void RemoveFromQueue(string dbName, string UserId, string LeadId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SetQueueStatus", ReplyAction="http://tempuri.org/ISecureClient/SetQueueStatusResponse")]
        void SetQueueStatus(string dbName, string UserId, string LeadId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetQSitesList", ReplyAction="http://tempuri.org/ISecureClient/GetQSitesListResponse")]
        string GetQSitesList(string dbName, string UserId, string LeadId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveAutoQItem", ReplyAction="http://tempuri.org/ISecureClient/SaveAutoQItemResponse")]
        int SaveAutoQItem(string dbName, string QSites, string ClientId, string UserId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/RemoveAutoFromQueue", ReplyAction="http://tempuri.org/ISecureClient/RemoveAutoFromQueueResponse")]
        void RemoveAutoFromQueue(string dbName, string UserId, string LeadId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SetAutoQueueStatus", ReplyAction="http://tempuri.org/ISecureClient/SetAutoQueueStatusResponse")]
        void SetAutoQueueStatus(string dbName, string UserId, string LeadId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAutoQSitesList", ReplyAction="http://tempuri.org/ISecureClient/GetAutoQSitesListResponse")]
        string GetAutoQSitesList(string dbName, string UserId, string LeadId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAutoQItems", ReplyAction="http://tempuri.org/ISecureClient/GetAutoQItemsResponse")]
        string GetAutoQItems(string dbName, string user);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAutoPolicy", ReplyAction="http://tempuri.org/ISecureClient/GetAutoPolicyResponse")]
        string GetAutoPolicy(string dbName, int leadId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddDriver_XML", ReplyAction="http://tempuri.org/ISecureClient/AddDriver_XMLResponse")]
        int AddDriver_XML(string dbName, string sDriver);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateDriver_XML", ReplyAction="http://tempuri.org/ISecureClient/UpdateDriver_XMLResponse")]
        int UpdateDriver_XML(string dbName, string sDriver);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/DriverMarkAsDeleted_XML", ReplyAction="http://tempuri.org/ISecureClient/DriverMarkAsDeleted_XMLResponse")]
        void DriverMarkAsDeleted_XML(string dbName, string sdriver);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveDriverViolation_XML", ReplyAction="http://tempuri.org/ISecureClient/SaveDriverViolation_XMLResponse")]
        int SaveDriverViolation_XML(string dbName, string sDV);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetDriverViolations", ReplyAction="http://tempuri.org/ISecureClient/GetDriverViolationsResponse")]
        string GetDriverViolations(string dbName, int DriverId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetDrivers", ReplyAction="http://tempuri.org/ISecureClient/GetDriversResponse")]
        string GetDrivers(string dbName, int autoPolicyId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/WriteToErrorLog", ReplyAction="http://tempuri.org/ISecureClient/WriteToErrorLogResponse")]
        void WriteToErrorLog(string Application, string Method, string Message);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddToHandsFreeQueue", ReplyAction = "http://tempuri.org/ISecureClient/AddToHandsFreeQueueResponse")]
        HandsFreeSubmissionResult AddToHandsFreeQueue(HandsFreeSubmission submission);

        // Hands-free trees and bots:

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsForHandsFree", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsForHandsFreeResponse")]
        string GetLeadsForHandsFree(string DBName, string FormType, string LeadStatus, string LeadSource, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetMyHandsFreeItems", ReplyAction="http://tempuri.org/ISecureClient/GetMyHandsFreeItemsResponse")]
        string GetMyHandsFreeItems(string oString);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetHandsFreeTreeResults", ReplyAction="http://tempuri.org/ISecureClient/GetHandsFreeTreeResultsResponse")]
        string GetHandsFreeTreeResults(string oString, string QueryType, bool OnlyMine);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveHandsFreeTreeView", ReplyAction="http://tempuri.org/ISecureClient/SaveHandsFreeTreeViewResponse")]
        void SaveHandsFreeTreeView(string oString, string dbName, string UserId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveToHandsFreeResultsTree", ReplyAction="http://tempuri.org/ISecureClient/SaveToHandsFreeResultsTreeResponse")]
        void SaveToHandsFreeResultsTree(string dbName, string oString);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/HandsFreeTreeDeleteById", ReplyAction="http://tempuri.org/ISecureClient/HandsFreeTreeDeleteByIdResponse")]
        void HandsFreeTreeDeleteById(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetResultTypes", ReplyAction="http://tempuri.org/ISecureClient/GetResultTypesResponse")]
        string GetResultTypes(string oString, bool OnlyMine);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/RegisterVirtualBot", ReplyAction="http://tempuri.org/ISecureClient/RegisterVirtualBotResponse")]
        int RegisterVirtualBot(string sQbot);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UnregisterVirtualBot", ReplyAction="http://tempuri.org/ISecureClient/UnregisterVirtualBotResponse")]
        int UnregisterVirtualBot(string sQbot);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetHandsFreeQueueByAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/GetHandsFreeQueueByAgencyUserResponse")]
        List<HandsFreeSubmission> GetHandsFreeQueueByAgencyUser(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteHandsFreeSubmission", ReplyAction = "http://tempuri.org/ISecureClient/DeleteHandsFreeSubmissionResponse")]
        bool DeleteHandsFreeSubmission(string submission_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/CompleteHandsFreeSubmission", ReplyAction = "http://tempuri.org/ISecureClient/CompleteHandsFreeSubmissionResponse")]
        bool CompleteHandsFreeSubmission(string submission_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsByLastModified", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsByLastModifiedResponse")]
        string GetLeadsByLastModified(string oString, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByLastAdded", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByLastAddedResponse")]
        string GetWebLeadsByLastAdded(string oString, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByLastName", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByLastNameResponse")]
        string GetWebLeadsByLastName(string dbName, string NameLast, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByZipCode", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByZipCodeResponse")]
        string GetWebLeadsByZipCode(string dbName, string ZipCode, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByState", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByStateResponse")]
        string GetWebLeadsByState(string dbName, string State, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByEmailAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByEmailAddressResponse")]
        string GetWebLeadsByEmailAddress(string dbName, string ClientEmailAddress, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByPhoneNumber", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByPhoneNumberResponse")]
        string GetWebLeadsByPhoneNumber(string dbName, string PhoneNumber, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByLeadSource", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByLeadSourceResponse")]
        string GetWebLeadsByLeadSource(string oString, string LeadSource, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadById", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadByIdResponse")]
        string GetWebLeadById(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLead2", ReplyAction = "http://tempuri.org/ISecureClient/GetLead2Response")]
        string GetLead2(string oString, int id);

        // Leads:

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveQRLead", ReplyAction = "http://tempuri.org/ISecureClient/SaveQRLeadResponse")]
        int SaveQRLead(string QRId, string QRLead);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadById", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadByIdResponse")]
        string GetLeadById(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsByWebLead", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsByWebLeadResponse")]
        string GetLeadsByWebLead(string dbName, string LastName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadByIntegrationKey", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadByIntegrationKeyResponse")]
        string GetLeadByIntegrationKey(string agency, string Key);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetNewWebLeads", ReplyAction = "http://tempuri.org/ISecureClient/GetNewWebLeadsResponse")]
        string GetNewWebLeads(string oString, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadQuoteInfo", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadQuoteInfoResponse")]
        string GetLeadQuoteInfo(string dbName, string jQI);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsAsDataTable2", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsAsDataTable2Response")]
        string GetLeadsAsDataTable2(string jString, bool Auto, string StartDate, string EndDate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetCountyByZip", ReplyAction="http://tempuri.org/ISecureClient/GetCountyByZipResponse")]
        string GetCountyByZip(string Zip);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetStateByZip", ReplyAction = "http://tempuri.org/ISecureClient/GetStateByZipResponse")]
        List<string> GetStateByZip(string Zip);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAllLeadIds", ReplyAction = "http://tempuri.org/ISecureClient/GetAllLeadIdsResponse")]
        string GetAllLeadIds(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadFromClientDB", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadFromClientDBResponse")]
        string GetLeadFromClientDB(string oString, int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetClientById", ReplyAction = "http://tempuri.org/ISecureClient/GetClientByIdResponse")]
        string GetClientById(string dbName, int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyById", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyByIdResponse")]
        string GetPropertyById(string dbName, int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFlood", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodResponse")]
        string GetFlood(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveLeadNew", ReplyAction = "http://tempuri.org/ISecureClient/SaveLeadNewResponse")]
        string SaveLeadNew(string oString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GarageMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/GarageMarkAsDeletedResponse")]
        void GarageMarkAsDeleted(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetGarages", ReplyAction = "http://tempuri.org/ISecureClient/GetGaragesResponse")]
        string GetGarages(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotesOnly", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesOnlyResponse")]
        string GetPropertyQuotesOnly(string dbName, int propertyId);

        // Quotes:

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotes_XML", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotes_XMLResponse")]
        string GetPropertyQuotes_XML(string sPkg);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoQuoteById", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoQuoteByIdResponse")]
        string GetAutoQuoteById(string dbName, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFloodQuoteById", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodQuoteByIdResponse")]
        string GetFloodQuoteById(string dbName, int floodQuoteID);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestPropertyQuote", ReplyAction = "http://tempuri.org/ISecureClient/GetBestPropertyQuoteResponse")]
        string GetBestPropertyQuote(string agencyIdentifier, int leadId, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/GetBestAutoQuoteResponse")]
        string GetBestAutoQuote(string agencyIdentifier, int leadId, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestFloodQuote", ReplyAction = "http://tempuri.org/ISecureClient/GetBestFloodQuoteResponse")]
        string GetBestFloodQuote(string agencyIdentifier, int leadId, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/EditAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/EditAutoQuoteResponse")]
        void EditAutoQuote(string dbName, string jAQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAllAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAllAsDeletedResponse")]
        void PropertyQuoteMarkAllAsDeleted(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AutoQuoteMarkAllAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AutoQuoteMarkAllAsDeletedResponse")]
        void AutoQuoteMarkAllAsDeleted(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/FloodQuoteMarkAllAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/FloodQuoteMarkAllAsDeletedResponse")]
        void FloodQuoteMarkAllAsDeleted(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RestoreAllDeletedPropertyQuotesByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/RestoreAllDeletedPropertyQuotesByPropertyIdResponse")]
        void RestoreAllDeletedPropertyQuotesByPropertyId(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RestoreAllDeletedAutoQuotesByAutoPolicyId", ReplyAction = "http://tempuri.org/ISecureClient/RestoreAllDeletedAutoQuotesByAutoPolicyIdResponse")]
        void RestoreAllDeletedAutoQuotesByAutoPolicyId(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RestoreAllDeletedFloodQuotesByClientId", ReplyAction = "http://tempuri.org/ISecureClient/RestoreAllDeletedFloodQuotesByClientIdResponse")]
        void RestoreAllDeletedFloodQuotesByClientId(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddQuoteTimeout", ReplyAction = "http://tempuri.org/ISecureClient/AddQuoteTimeoutResponse")]
        int AddQuoteTimeout(QuoteTimeout quoteTimeout);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotesByDate", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesByDateResponse")]
        string GetPropertyQuotesByDate(string dbName, int propertyId, int daysOut);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuoteById_XML", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuoteById_XMLResponse")]
        string GetPropertyQuoteById_XML(string dbName, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAvailableSites", ReplyAction = "http://tempuri.org/ISecureClient/GetAvailableSitesResponse")]
        string GetAvailableSites();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetStateCounties", ReplyAction="http://tempuri.org/ISecureClient/GetStateCountiesResponse")]
        string GetStateCounties(string State);

        // Reports and documents:

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuoteSummarySettings", ReplyAction = "http://tempuri.org/ISecureClient/GetQuoteSummarySettingsResponse")]
        QuoteSummarySettings GetQuoteSummarySettings(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddQuoteSummarySettings", ReplyAction = "http://tempuri.org/ISecureClient/AddQuoteSummarySettingsResponse")]
        string AddQuoteSummarySettings(QuoteSummarySettings quoteSummarySettings);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateQuoteSummarySettings", ReplyAction = "http://tempuri.org/ISecureClient/UpdateQuoteSummarySettingsResponse")]
        bool UpdateQuoteSummarySettings(QuoteSummarySettings quoteSummarySettings);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LogoSizesFromAgencyDatabase", ReplyAction = "http://tempuri.org/ISecureClient/LogoSizesFromAgencyDatabaseResponse")]
        string LogoSizesFromAgencyDatabase(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LogoSizesToAgencyDatabase", ReplyAction = "http://tempuri.org/ISecureClient/LogoSizesToAgencyDatabaseResponse")]
        void LogoSizesToAgencyDatabase(string QRId, string Height, string Width);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GenerateQRWebSSOToken", ReplyAction = "http://tempuri.org/ISecureClient/GenerateQRWebSSOTokenResponse")]
        string GenerateQRWebSSOToken(string agency_Id, string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebFormDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetWebFormDefaultsResponse")]
        List<WebFormDefault> GetWebFormDefaults(string webForm_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SendSystemEmail", ReplyAction = "http://tempuri.org/ISecureClient/SendSystemEmailResponse")]
        bool SendSystemEmail(SystemEmailRequest systemEmailRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetStateCities", ReplyAction="http://tempuri.org/ISecureClient/GetStateCitiesResponse")]
        string GetStateCities(string State);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusiness", ReplyAction = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusinessResponse")]
        List<string> GetNaicCarriersByLineOfBusiness(LineOfBusiness lineOfBusiness);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusinessAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusinessAndStateResponse")]
        List<string> GetNaicCarriersByLineOfBusinessAndState(LineOfBusiness lineOfBusiness, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetHomeSites", ReplyAction = "http://tempuri.org/ISecureClient/GetHomeSitesResponse")]
        string GetHomeSites();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetStatesMapped", ReplyAction = "http://tempuri.org/ISecureClient/GetStatesMappedResponse")]
        string GetStatesMapped(bool HandsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAPISitesByFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetAPISitesByFormTypeAndStateResponse")]
        string GetAPISitesByFormTypeAndState(string formType, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetActiveSitesList", ReplyAction = "http://tempuri.org/ISecureClient/GetActiveSitesListResponse")]
        string GetActiveSitesList(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierLoginById", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierLoginByIdResponse")]
        string GetCarrierLoginById(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddCarrierLogin", ReplyAction = "http://tempuri.org/ISecureClient/AddCarrierLoginResponse")]
        int AddCarrierLogin(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierLoginsForSite", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierLoginsForSiteResponse")]
        string GetCarrierLoginsForSite(string dbName, string SiteName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateCarrierLogin", ReplyAction = "http://tempuri.org/ISecureClient/UpdateCarrierLoginResponse")]
        int UpdateCarrierLogin(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RemoveCarrierLogin", ReplyAction = "http://tempuri.org/ISecureClient/RemoveCarrierLoginResponse")]
        void RemoveCarrierLogin(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencySitesByFormTypeAndState_V2", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencySitesByFormTypeAndState_V2Response")]
        List<string> GetAgencySitesByFormTypeAndState_V2(string agency_Id, string formType, string state, bool handsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencySitesByType_V2", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencySitesByType_V2Response")]
        List<string> GetAgencySitesByType_V2(string agency_Id, string siteType);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadSourcesFromLeads", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadSourcesFromLeadsResponse")]
        string GetLeadSourcesFromLeads(string dbName, string formType);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebForms", ReplyAction = "http://tempuri.org/ISecureClient/GetWebFormsResponse")]
        List<WebForm> GetWebForms(string agency_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LexisNexisEnabled", ReplyAction = "http://tempuri.org/ISecureClient/LexisNexisEnabledResponse")]
        bool LexisNexisEnabled(string agencyUniqueId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAllQuotesByDateRange", ReplyAction = "http://tempuri.org/ISecureClient/GetAllQuotesByDateRangeResponse")]
        string GetAllQuotesByDateRange(string dbName, string StartDate, string EndDate);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByQRId_J", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByQRId_JResponse")]
        string GetAgencyByQRId_J(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/IsPCBlocked", ReplyAction = "http://tempuri.org/ISecureClient/IsPCBlockedResponse")]
        bool IsPCBlocked(string qrId, string PCName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/MarkLeadsAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/MarkLeadsAsDeletedResponse")]
        void MarkLeadsAsDeleted(string dbName, string jLIL);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetStatusList", ReplyAction = "http://tempuri.org/ISecureClient/GetStatusListResponse")]
        string GetStatusList(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveStatusList", ReplyAction = "http://tempuri.org/ISecureClient/SaveStatusListResponse")]
        void SaveStatusList(string dbName, string statusList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadSourceList", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadSourceListResponse")]
        string GetLeadSourceList(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetGlobalLeadSourceList", ReplyAction = "http://tempuri.org/ISecureClient/GetGlobalLeadSourceListResponse")]
        string GetGlobalLeadSourceList(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveLeadSourceList", ReplyAction = "http://tempuri.org/ISecureClient/SaveLeadSourceListResponse")]
        void SaveLeadSourceList(string dbName, string LeadSourceList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetActionList", ReplyAction = "http://tempuri.org/ISecureClient/GetActionListResponse")]
        string GetActionList(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLocationManagers", ReplyAction = "http://tempuri.org/ISecureClient/GetLocationManagersResponse")]
        string GetLocationManagers(string qrId, string options);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyLogo", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyLogoResponse")]
        byte[] GetAgencyLogo(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLocations", ReplyAction = "http://tempuri.org/ISecureClient/GetLocationsResponse")]
        string GetLocations(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQItems", ReplyAction = "http://tempuri.org/ISecureClient/GetQItemsResponse")]
        string GetQItems(string dbName, string user);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDriverById", ReplyAction = "http://tempuri.org/ISecureClient/GetDriverByIdResponse")]
        string GetDriverById(string dbName, int driverId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddPropertyQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddPropertyQuoteResponse")]
        int AddPropertyQuote(string dbName, string oString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdatePropertyQuote", ReplyAction = "http://tempuri.org/ISecureClient/UpdatePropertyQuoteResponse")]
        void UpdatePropertyQuote(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddToGlobalPropertyQuotes", ReplyAction = "http://tempuri.org/ISecureClient/AddToGlobalPropertyQuotesResponse")]
        void AddToGlobalPropertyQuotes(string oString, string AgencyName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAsDeletedResponse")]
        void PropertyQuoteMarkAsDeleted(string dbName, int PropertyQuoteId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoPolicyIdForLead", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoPolicyIdForLeadResponse")]
        int GetAutoPolicyIdForLead(string DBName, string LeadId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdatePreviousAddress", ReplyAction = "http://tempuri.org/ISecureClient/UpdatePreviousAddressResponse")]
        string UpdatePreviousAddress(string DBName, string sPA);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPreviousAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetPreviousAddressResponse")]
        string GetPreviousAddress(string DBName, string ID);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyGlobals", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyGlobalsResponse")]
        string GetAgencyGlobals(string dbName, string Name);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyGlobals", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyGlobalsResponse")]
        void UpdateAgencyGlobals(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AgencyGlobalsMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AgencyGlobalsMarkAsDeletedResponse")]
        void AgencyGlobalsMarkAsDeleted(string dbName, string Name);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveMobileHomeDetails", ReplyAction = "http://tempuri.org/ISecureClient/SaveMobileHomeDetailsResponse")]
        int SaveMobileHomeDetails(string dbName, string sMH);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetMobileHomeDetails", ReplyAction = "http://tempuri.org/ISecureClient/GetMobileHomeDetailsResponse")]
        string GetMobileHomeDetails(string dbName, string leadId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAuto", ReplyAction = "http://tempuri.org/ISecureClient/AddAutoResponse")]
        int AddAuto(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAuto", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAutoResponse")]
        int UpdateAuto(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddAutoQuoteResponse")]
        int AddAutoQuote(string dbName, string jAQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddToGlobalAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddToGlobalAutoQuoteResponse")]
        int AddToGlobalAutoQuote(string AgencyName, string jAQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AutoMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AutoMarkAsDeletedResponse")]
        void AutoMarkAsDeleted(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AutoQuoteMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AutoQuoteMarkAsDeletedResponse")]
        void AutoQuoteMarkAsDeleted(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoQuotes", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoQuotesResponse")]
        string GetAutoQuotes(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyRCEs", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyRCEsResponse")]
        string GetPropertyRCEs(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoQuotesByDate", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoQuotesByDateResponse")]
        string GetAutoQuotesByDate(string dbName, int autoPolicyId, int daysOut);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutosList", ReplyAction = "http://tempuri.org/ISecureClient/GetAutosListResponse")]
        string GetAutosList(string dbName, int AutoPolicyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFloodQuotesOnly", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodQuotesOnlyResponse")]
        string GetFloodQuotesOnly(string dbName, int Lead_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFloodQuotesByDate", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodQuotesByDateResponse")]
        string GetFloodQuotesByDate(string dbName, int Lead_Id, int daysOut);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddFloodQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddFloodQuoteResponse")]
        int AddFloodQuote(string dbName, string sFQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateFloodQuote", ReplyAction = "http://tempuri.org/ISecureClient/UpdateFloodQuoteResponse")]
        int UpdateFloodQuote(string dbName, string sFQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/FloodQuoteMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/FloodQuoteMarkAsDeletedResponse")]
        void FloodQuoteMarkAsDeleted(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LogoToAgencyDatabase", ReplyAction = "http://tempuri.org/ISecureClient/LogoToAgencyDatabaseResponse")]
        void LogoToAgencyDatabase(byte[] arr, string QRId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateStatus", ReplyAction = "http://tempuri.org/ISecureClient/UpdateStatusResponse")]
        void UpdateStatus(string dbName, string leadId, string status);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAssignedTo", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAssignedToResponse")]
        void UpdateAssignedTo(string dbName, string Lead_Id, string AssignedTo);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateLeadSource", ReplyAction = "http://tempuri.org/ISecureClient/UpdateLeadSourceResponse")]
        void UpdateLeadSource(string dbName, string Lead_Id, string LeadSource);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsByLastName", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsByLastNameResponse")]
        string GetLeadsByLastName(string dbName, string LastName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByQRId", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByQRIdResponse")]
        Agency GetAgencyByQRId(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByAgencyId", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByAgencyIdResponse")]
        Agency GetAgencyByAgencyId(string agency_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserById", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserByIdResponse")]
        AgencyUser GetAgencyUserById(string agencyIdentifier, int userId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserByEmailAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserByEmailAddressResponse")]
        AgencyUser GetAgencyUserByEmailAddress(string agencyIdentifier, string emailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserByAgencyIdandAgencyUserId", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserByAgencyIdandAgencyUserIdResponse")]
        AgencyUser GetAgencyUserByAgencyIdandAgencyUserId(string Agency_Id, string AgencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/VerifyUser", ReplyAction = "http://tempuri.org/ISecureClient/VerifyUserResponse")]
        bool VerifyUser(string agencyIdentifier, string emailAddress, string userPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/VerifyAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/VerifyAgencyUserResponse")]
        bool VerifyAgencyUser(string agencyIdentifier, string emailAddress, string userPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LoginAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/LoginAgencyUserResponse")]
        bool LoginAgencyUser(string agency_Id, string emailAddress, string userPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUsersEmails", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUsersEmailsResponse")]
        List<string> GetAgencyUsersEmails(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUsers", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUsersResponse")]
        List<AgencyUser> GetAgencyUsers(string agencyIdentifier);

        // Users, property look-ups and RCE:

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/AddAgencyUserResponse")]
        int AddAgencyUser(string agencyIdentifier, AgencyUser agencyUser);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyUserResponse")]
        bool UpdateAgencyUser(string agencyIdentifier, AgencyUser agencyUser);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/DeleteAgencyUserResponse")]
        bool DeleteAgencyUser(string agencyIdentifier, int userId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyUserEmail", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyUserEmailResponse")]
        bool UpdateAgencyUserEmail(string agencyIdentifier, AgencyUser agencyUser);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyUserPassword", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyUserPasswordResponse")]
        bool UpdateAgencyUserPassword(string agencyIdentifier, string emailAddress, string password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GenerateRandomPasswordToAgencyUserEmail", ReplyAction = "http://tempuri.org/ISecureClient/GenerateRandomPasswordToAgencyUserEmailResponse")]
        bool GenerateRandomPasswordToAgencyUserEmail(string agencyIdentifier, string emailAddress);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/VerifyAdminPassword", ReplyAction="http://tempuri.org/ISecureClient/VerifyAdminPasswordResponse")]
        bool VerifyAdminPassword(string qrId, string Password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFranchiseLogins", ReplyAction = "http://tempuri.org/ISecureClient/GetFranchiseLoginsResponse")]
        List<CarrierLoginInfo> GetFranchiseLogins(string franchiseService_Id, string siteName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAppraiserURL", ReplyAction = "http://tempuri.org/ISecureClient/GetAppraiserURLResponse")]
        string GetAppraiserURL(string State, string County);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetPropertyPermitWebSiteURL", ReplyAction="http://tempuri.org/ISecureClient/GetPropertyPermitWebSiteURLResponse")]
        string GetPropertyPermitWebSiteURL(string State, string County, string City, string ZipCode);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AttomDataPropertyInformationLookUp", ReplyAction = "http://tempuri.org/ISecureClient/AttomDataPropertyInformationLookUpResponse")]
        AttomDataResponse AttomDataPropertyInformationLookUp(AttomDataRequest attomDataRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAttomDataLatLong", ReplyAction = "http://tempuri.org/ISecureClient/GetAttomDataLatLongResponse")]
        LatLongResponse GetAttomDataLatLong(LatLongRequest LatLongRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SetPropertyRCE", ReplyAction = "http://tempuri.org/ISecureClient/SetPropertyRCEResponse")]
        void SetPropertyRCE(string dbName, string jString, string RCESaveType);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeletePropertyRCE", ReplyAction = "http://tempuri.org/ISecureClient/DeletePropertyRCEResponse")]
        void DeletePropertyRCE(string dbName, string SiteName, int PropertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RCEAllExists", ReplyAction = "http://tempuri.org/ISecureClient/RCEAllExistsResponse")]
        bool RCEAllExists(string dbName, int PropertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveCoverageA", ReplyAction = "http://tempuri.org/ISecureClient/SaveCoverageAResponse")]
        void SaveCoverageA(string dbName, int Property_Id, int CoverageA);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateMilesToCoast", ReplyAction = "http://tempuri.org/ISecureClient/UpdateMilesToCoastResponse")]
        void UpdateMilesToCoast(string dbName, int Id, string MilesToCoast);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCurrentCalculatorAmounts", ReplyAction = "http://tempuri.org/ISecureClient/GetCurrentCalculatorAmountsResponse")]
        CalculatorAmounts GetCurrentCalculatorAmounts(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RecordHardwareInfo", ReplyAction = "http://tempuri.org/ISecureClient/RecordHardwareInfoResponse")]
        bool RecordHardwareInfo(string agencyIndentifier, HardwareInfo hardwareInfo);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAudit", ReplyAction = "http://tempuri.org/ISecureClient/AddAuditResponse")]
        int AddAudit(Audit audit);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddFeatureUsage", ReplyAction = "http://tempuri.org/ISecureClient/AddFeatureUsageResponse")]
        int AddFeatureUsage(FeatureUsage featureUsage);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddPropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/AddPropertyClaimResponse")]
        int AddPropertyClaim(string agencyIndentifier, Claim claim);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdatePropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/UpdatePropertyClaimResponse")]
        bool UpdatePropertyClaim(string agencyIndentifier, Claim claim);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeletePropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/DeletePropertyClaimResponse")]
        bool DeletePropertyClaim(string agencyIndentifier, int claimId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyClaimResponse")]
        Claim GetPropertyClaim(string agencyIndentifier, int claimId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyClaimsByLeadId", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyClaimsByLeadIdResponse")]
        List<Claim> GetPropertyClaimsByLeadId(string agencyIndentifier, int leadId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyClaimsByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyClaimsByPropertyIdResponse")]
        List<Claim> GetPropertyClaimsByPropertyId(string agency_Id, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddLeadReminder", ReplyAction = "http://tempuri.org/ISecureClient/AddLeadReminderResponse")]
        int AddLeadReminder(string agencyIdentifier, LeadReminder leadReminder);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateLeadReminder", ReplyAction = "http://tempuri.org/ISecureClient/UpdateLeadReminderResponse")]
        bool UpdateLeadReminder(string agencyIdentifier, LeadReminder leadReminder);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteLeadReminder", ReplyAction = "http://tempuri.org/ISecureClient/DeleteLeadReminderResponse")]
        bool DeleteLeadReminder(string agencyIdentifier, int leadReminderId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadReminderById", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadReminderByIdResponse")]
        LeadReminder GetLeadReminderById(string agencyIdentifier, int leadReminderId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadRemindersByEmailAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadRemindersByEmailAddressResponse")]
        List<LeadReminder> GetLeadRemindersByEmailAddress(string agencyIdentifier, string emailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuickLinksDisplayInfo", ReplyAction = "http://tempuri.org/ISecureClient/GetQuickLinksDisplayInfoResponse")]
        List<QuickLink> GetQuickLinksDisplayInfo(string agencyIdentifier);

        // Carrier sites, quick links, vehicles, drivers and carrier API keys:

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierURL", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierURLResponse")]
        string GetCarrierURL(string carrier_Id, string state, System.Nullable<FormType> formType, string agency_Id, string agencyUser_Id, string carrierLoginUserName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveSiteCookies", ReplyAction = "http://tempuri.org/ISecureClient/SaveSiteCookiesResponse")]
        int SaveSiteCookies(SiteCookie siteCookie);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddQuickLink", ReplyAction = "http://tempuri.org/ISecureClient/AddQuickLinkResponse")]
        int AddQuickLink(string agencyIdentifier, QuickLink quickLink);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateQuickLink", ReplyAction = "http://tempuri.org/ISecureClient/UpdateQuickLinkResponse")]
        bool UpdateQuickLink(string agencyIdentifier, QuickLink quickLink);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteQuickLink", ReplyAction = "http://tempuri.org/ISecureClient/DeleteQuickLinkResponse")]
        bool DeleteQuickLink(string agencyIdentifier, int quickLinkId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuickLinkById", ReplyAction = "http://tempuri.org/ISecureClient/GetQuickLinkByIdResponse")]
        QuickLink GetQuickLinkById(string agencyIdentifier, int quickLinkId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutoMakes", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutoMakesResponse")]
        List<string> GetDataOneAutoMakes(string year);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutoModels", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutoModelsResponse")]
        List<string> GetDataOneAutoModels(string year, string make);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutoStyles", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutoStylesResponse")]
        List<string> GetDataOneAutoStyles(string year, string make, string model);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutos", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutosResponse")]
        List<DataOneAuto> GetDataOneAutos(string year, string make, string model, string style);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutosByVIN", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutosByVINResponse")]
        List<DataOneAuto> GetDataOneAutosByVIN(string vin);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LexisNexisDriverAndAutoLookUp", ReplyAction = "http://tempuri.org/ISecureClient/LexisNexisDriverAndAutoLookUpResponse")]
        string LexisNexisDriverAndAutoLookUp(string lexisNexisRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLastLexisNexisDriverAndAutoLookup", ReplyAction = "http://tempuri.org/ISecureClient/GetLastLexisNexisDriverAndAutoLookupResponse")]
        string GetLastLexisNexisDriverAndAutoLookup(string lexisNexisRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAPINetworkCredentials", ReplyAction = "http://tempuri.org/ISecureClient/GetAPINetworkCredentialsResponse")]
        string GetAPINetworkCredentials(string SiteName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAPI_Token", ReplyAction = "http://tempuri.org/ISecureClient/GetAPI_TokenResponse")]
        API_Token GetAPI_Token(System.Guid endpoint_id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAPI_Token", ReplyAction = "http://tempuri.org/ISecureClient/AddAPI_TokenResponse")]
        int AddAPI_Token(API_Token token);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrierByFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrierByFormTypeAndStateResponse")]
        List<string> GetUGViolationsForLeadAndCarrierByFormTypeAndState(string agency_Id, int leadId, string carrier_Id, FormType formType, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetMasterQuickLinks", ReplyAction = "http://tempuri.org/ISecureClient/GetMasterQuickLinksResponse")]
        List<QuickLink> GetMasterQuickLinks();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserDefaultsResponse")]
        List<AgencyUserDefault> GetAgencyUserDefaults(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveAgencyUserDefaults", ReplyAction = "http://tempuri.org/ISecureClient/SaveAgencyUserDefaultsResponse")]
        bool SaveAgencyUserDefaults(List<AgencyUserDefault> agencyUserDefaults);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UploadCarrierLog", ReplyAction = "http://tempuri.org/ISecureClient/UploadCarrierLogResponse")]
        int UploadCarrierLog(CarrierLog carrierLog);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAllCarrierDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetAllCarrierDefaultsResponse")]
        List<CarrierDefault> GetAllCarrierDefaults(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierDefaultsResponse")]
        List<CarrierDefault> GetCarrierDefaults(string agencyUser_Id, string carrier_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddCarrierDefault", ReplyAction = "http://tempuri.org/ISecureClient/AddCarrierDefaultResponse")]
        int AddCarrierDefault(CarrierDefault carrierDefault);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateCarrierDefault", ReplyAction = "http://tempuri.org/ISecureClient/UpdateCarrierDefaultResponse")]
        bool UpdateCarrierDefault(CarrierDefault carrierDefault);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteCarrierDefault", ReplyAction = "http://tempuri.org/ISecureClient/DeleteCarrierDefaultResponse")]
        bool DeleteCarrierDefault(int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveCarrierDefaults", ReplyAction = "http://tempuri.org/ISecureClient/SaveCarrierDefaultsResponse")]
        bool SaveCarrierDefaults(List<CarrierDefault> carrierDefaults);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuotableSitesForLead", ReplyAction = "http://tempuri.org/ISecureClient/GetQuotableSitesForLeadResponse")]
        List<string> GetQuotableSitesForLead(string agencyIdentifier, int leadId, LineOfBusiness lineOfBusiness, bool handsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrier", ReplyAction = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrierResponse")]
        List<string> GetUGViolationsForLeadAndCarrier(string agency_Id, int leadId, string carrier_Id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddApiLog", ReplyAction="http://tempuri.org/ISecureClient/AddApiLogResponse")]
        int AddApiLog(ApiLog apiLog);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetPrinoNoUrl", ReplyAction="http://tempuri.org/ISecureClient/GetPrinoNoUrlResponse")]
        string GetPrinoNoUrl(string agency_Id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/PerformAdvancedSearch", ReplyAction="http://tempuri.org/ISecureClient/PerformAdvancedSearchResponse")]
        AdvancedSearchResult PerformAdvancedSearch(AdvancedSearchRequest advancedSearchRequest);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetPublicIP", ReplyAction="http://tempuri.org/ISecureClient/GetPublicIPResponse")]
        string GetPublicIP();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotQueueByAgency", ReplyAction="http://tempuri.org/ISecureClient/GetBotQueueByAgencyResponse")]
        List<BotSubmission> GetBotQueueByAgency(string agency_Id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotQueueByAgencyUser", ReplyAction="http://tempuri.org/ISecureClient/GetBotQueueByAgencyUserResponse")]
        List<BotSubmission> GetBotQueueByAgencyUser(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotSubmission", ReplyAction="http://tempuri.org/ISecureClient/GetBotSubmissionResponse")]
        BotSubmission GetBotSubmission(string submission_Id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotSubmissionStatus", ReplyAction="http://tempuri.org/ISecureClient/GetBotSubmissionStatusResponse")]
        string GetBotSubmissionStatus(string submission_Id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddToBotQueue", ReplyAction="http://tempuri.org/ISecureClient/AddToBotQueueResponse")]
        BotSubmissionResult AddToBotQueue(BotSubmission submission);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddBatchToBotQueue", ReplyAction = "http://tempuri.org/ISecureClient/AddBatchToBotQueueResponse")]
        List<BotSubmissionResult> AddBatchToBotQueue(List<BotSubmission> submissions);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/DeleteBotSubmission", ReplyAction="http://tempuri.org/ISecureClient/DeleteBotSubmissionResponse")]
        bool DeleteBotSubmission(string submission_Id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetNextBotSubmissionInQueue", ReplyAction="http://tempuri.org/ISecureClient/GetNextBotSubmissionInQueueResponse")]
        BotSubmission GetNextBotSubmissionInQueue(BotConfig config);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateBotSubmission", ReplyAction="http://tempuri.org/ISecureClient/UpdateBotSubmissionResponse")]
        bool UpdateBotSubmission(BotSubmissionUpdate submissionUpdate);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/CreateBotSubmissionReport", ReplyAction="http://tempuri.org/ISecureClient/CreateBotSubmissionReportResponse")]
        System.Guid CreateBotSubmissionReport(BotSubmissionReport botSubmissionReport);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAllActiveLogins", ReplyAction="http://tempuri.org/ISecureClient/GetAllActiveLoginsResponse")]
        List<CarrierLoginInfo> GetAllActiveLogins(string agency_Id, string userEmail, bool allUsers, bool franchise);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetLoginById", ReplyAction="http://tempuri.org/ISecureClient/GetLoginByIdResponse")]
        CarrierLoginInfo GetLoginById(string agency_Id, int id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetLoginBySiteLoginId", ReplyAction="http://tempuri.org/ISecureClient/GetLoginBySiteLoginIdResponse")]
        CarrierLoginInfo GetLoginBySiteLoginId(string agency_Id, string siteLogin_Id);

        // BelmeRo's versions (Help > Support Tools > Update To Early Access / Current Release Version):
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLatestBelmeRoEarlyAccessVersionInformation", ReplyAction = "http://tempuri.org/ISecureClient/GetLatestBelmeRoEarlyAccessVersionInformationResponse")]
        VersionInformation GetLatestBelmeRoEarlyAccessVersionInformation();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLatestBelmeRoReleaseVersionInformation", ReplyAction = "http://tempuri.org/ISecureClient/GetLatestBelmeRoReleaseVersionInformationResponse")]
        VersionInformation GetLatestBelmeRoReleaseVersionInformation();
    }
}
