namespace CyviRix.EllaNia {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="QRFrontDoor.ISecureClient")]
    public interface ISecureClient {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/VerifyAdminPassword", ReplyAction="http://tempuri.org/ISecureClient/VerifyAdminPasswordResponse")]
        bool VerifyAdminPassword(string qrId, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/VerifyAdminPassword", ReplyAction="http://tempuri.org/ISecureClient/VerifyAdminPasswordResponse")]
        System.Threading.Tasks.Task<bool> VerifyAdminPasswordAsync(string qrId, string Password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/QuickPropertyUpdate", ReplyAction="http://tempuri.org/ISecureClient/QuickPropertyUpdateResponse")]
        void QuickPropertyUpdate(string dbName, string ColumnName, string Value, int PropertyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/QuickPropertyUpdate", ReplyAction="http://tempuri.org/ISecureClient/QuickPropertyUpdateResponse")]
        System.Threading.Tasks.Task QuickPropertyUpdateAsync(string dbName, string ColumnName, string Value, int PropertyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAllQuotesByDateRange", ReplyAction="http://tempuri.org/ISecureClient/GetAllQuotesByDateRangeResponse")]
        string GetAllQuotesByDateRange(string dbName, string StartDate, string EndDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAllQuotesByDateRange", ReplyAction="http://tempuri.org/ISecureClient/GetAllQuotesByDateRangeResponse")]
        System.Threading.Tasks.Task<string> GetAllQuotesByDateRangeAsync(string dbName, string StartDate, string EndDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetCountyByZip", ReplyAction="http://tempuri.org/ISecureClient/GetCountyByZipResponse")]
        string GetCountyByZip(string Zip);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetCountyByZip", ReplyAction="http://tempuri.org/ISecureClient/GetCountyByZipResponse")]
        System.Threading.Tasks.Task<string> GetCountyByZipAsync(string Zip);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetStateCounties", ReplyAction="http://tempuri.org/ISecureClient/GetStateCountiesResponse")]
        string GetStateCounties(string State);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetStateCounties", ReplyAction="http://tempuri.org/ISecureClient/GetStateCountiesResponse")]
        System.Threading.Tasks.Task<string> GetStateCountiesAsync(string State);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetStateCities", ReplyAction="http://tempuri.org/ISecureClient/GetStateCitiesResponse")]
        string GetStateCities(string State);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetStateCities", ReplyAction="http://tempuri.org/ISecureClient/GetStateCitiesResponse")]
        System.Threading.Tasks.Task<string> GetStateCitiesAsync(string State);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/LexisNexisEnabled", ReplyAction="http://tempuri.org/ISecureClient/LexisNexisEnabledResponse")]
        bool LexisNexisEnabled(string agencyUniqueId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/LexisNexisEnabled", ReplyAction="http://tempuri.org/ISecureClient/LexisNexisEnabledResponse")]
        System.Threading.Tasks.Task<bool> LexisNexisEnabledAsync(string agencyUniqueId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveQItem", ReplyAction="http://tempuri.org/ISecureClient/SaveQItemResponse")]
        int SaveQItem(string dbName, string QSites, string ClientId, string UserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveQItem", ReplyAction="http://tempuri.org/ISecureClient/SaveQItemResponse")]
        System.Threading.Tasks.Task<int> SaveQItemAsync(string dbName, string QSites, string ClientId, string UserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/RemoveFromQueue", ReplyAction="http://tempuri.org/ISecureClient/RemoveFromQueueResponse")]
        void RemoveFromQueue(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/RemoveFromQueue", ReplyAction="http://tempuri.org/ISecureClient/RemoveFromQueueResponse")]
        System.Threading.Tasks.Task RemoveFromQueueAsync(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SetQueueStatus", ReplyAction="http://tempuri.org/ISecureClient/SetQueueStatusResponse")]
        void SetQueueStatus(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SetQueueStatus", ReplyAction="http://tempuri.org/ISecureClient/SetQueueStatusResponse")]
        System.Threading.Tasks.Task SetQueueStatusAsync(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetQSitesList", ReplyAction="http://tempuri.org/ISecureClient/GetQSitesListResponse")]
        string GetQSitesList(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetQSitesList", ReplyAction="http://tempuri.org/ISecureClient/GetQSitesListResponse")]
        System.Threading.Tasks.Task<string> GetQSitesListAsync(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveAutoQItem", ReplyAction="http://tempuri.org/ISecureClient/SaveAutoQItemResponse")]
        int SaveAutoQItem(string dbName, string QSites, string ClientId, string UserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveAutoQItem", ReplyAction="http://tempuri.org/ISecureClient/SaveAutoQItemResponse")]
        System.Threading.Tasks.Task<int> SaveAutoQItemAsync(string dbName, string QSites, string ClientId, string UserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/RemoveAutoFromQueue", ReplyAction="http://tempuri.org/ISecureClient/RemoveAutoFromQueueResponse")]
        void RemoveAutoFromQueue(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/RemoveAutoFromQueue", ReplyAction="http://tempuri.org/ISecureClient/RemoveAutoFromQueueResponse")]
        System.Threading.Tasks.Task RemoveAutoFromQueueAsync(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SetAutoQueueStatus", ReplyAction="http://tempuri.org/ISecureClient/SetAutoQueueStatusResponse")]
        void SetAutoQueueStatus(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SetAutoQueueStatus", ReplyAction="http://tempuri.org/ISecureClient/SetAutoQueueStatusResponse")]
        System.Threading.Tasks.Task SetAutoQueueStatusAsync(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAutoQSitesList", ReplyAction="http://tempuri.org/ISecureClient/GetAutoQSitesListResponse")]
        string GetAutoQSitesList(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAutoQSitesList", ReplyAction="http://tempuri.org/ISecureClient/GetAutoQSitesListResponse")]
        System.Threading.Tasks.Task<string> GetAutoQSitesListAsync(string dbName, string UserId, string LeadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAutoQItems", ReplyAction="http://tempuri.org/ISecureClient/GetAutoQItemsResponse")]
        string GetAutoQItems(string dbName, string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAutoQItems", ReplyAction="http://tempuri.org/ISecureClient/GetAutoQItemsResponse")]
        System.Threading.Tasks.Task<string> GetAutoQItemsAsync(string dbName, string user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAutoPolicy", ReplyAction="http://tempuri.org/ISecureClient/GetAutoPolicyResponse")]
        string GetAutoPolicy(string dbName, int leadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAutoPolicy", ReplyAction="http://tempuri.org/ISecureClient/GetAutoPolicyResponse")]
        System.Threading.Tasks.Task<string> GetAutoPolicyAsync(string dbName, int leadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetMyHandsFreeItems", ReplyAction="http://tempuri.org/ISecureClient/GetMyHandsFreeItemsResponse")]
        string GetMyHandsFreeItems(string oString);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetMyHandsFreeItems", ReplyAction="http://tempuri.org/ISecureClient/GetMyHandsFreeItemsResponse")]
        System.Threading.Tasks.Task<string> GetMyHandsFreeItemsAsync(string oString);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetResultTypes", ReplyAction="http://tempuri.org/ISecureClient/GetResultTypesResponse")]
        string GetResultTypes(string oString, bool OnlyMine);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetResultTypes", ReplyAction="http://tempuri.org/ISecureClient/GetResultTypesResponse")]
        System.Threading.Tasks.Task<string> GetResultTypesAsync(string oString, bool OnlyMine);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetHandsFreeTreeResults", ReplyAction="http://tempuri.org/ISecureClient/GetHandsFreeTreeResultsResponse")]
        string GetHandsFreeTreeResults(string oString, string QueryType, bool OnlyMine);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetHandsFreeTreeResults", ReplyAction="http://tempuri.org/ISecureClient/GetHandsFreeTreeResultsResponse")]
        System.Threading.Tasks.Task<string> GetHandsFreeTreeResultsAsync(string oString, string QueryType, bool OnlyMine);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveHandsFreeTreeView", ReplyAction="http://tempuri.org/ISecureClient/SaveHandsFreeTreeViewResponse")]
        void SaveHandsFreeTreeView(string oString, string dbName, string UserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveHandsFreeTreeView", ReplyAction="http://tempuri.org/ISecureClient/SaveHandsFreeTreeViewResponse")]
        System.Threading.Tasks.Task SaveHandsFreeTreeViewAsync(string oString, string dbName, string UserId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveToHandsFreeResultsTree", ReplyAction="http://tempuri.org/ISecureClient/SaveToHandsFreeResultsTreeResponse")]
        void SaveToHandsFreeResultsTree(string dbName, string oString);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveToHandsFreeResultsTree", ReplyAction="http://tempuri.org/ISecureClient/SaveToHandsFreeResultsTreeResponse")]
        System.Threading.Tasks.Task SaveToHandsFreeResultsTreeAsync(string dbName, string oString);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/HandsFreeTreeDeleteById", ReplyAction="http://tempuri.org/ISecureClient/HandsFreeTreeDeleteByIdResponse")]
        void HandsFreeTreeDeleteById(string dbName, string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/HandsFreeTreeDeleteById", ReplyAction="http://tempuri.org/ISecureClient/HandsFreeTreeDeleteByIdResponse")]
        System.Threading.Tasks.Task HandsFreeTreeDeleteByIdAsync(string dbName, string Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/ImportedLeadExistsInDatabase", ReplyAction="http://tempuri.org/ISecureClient/ImportedLeadExistsInDatabaseResponse")]
        int ImportedLeadExistsInDatabase(string dbName, string AgencyIQLeadID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/ImportedLeadExistsInDatabase", ReplyAction="http://tempuri.org/ISecureClient/ImportedLeadExistsInDatabaseResponse")]
        System.Threading.Tasks.Task<int> ImportedLeadExistsInDatabaseAsync(string dbName, string AgencyIQLeadID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddDriver", ReplyAction="http://tempuri.org/ISecureClient/AddDriverResponse")]
        int AddDriver(string dbName, string sDriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddDriver", ReplyAction="http://tempuri.org/ISecureClient/AddDriverResponse")]
        System.Threading.Tasks.Task<int> AddDriverAsync(string dbName, string sDriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddDriver_XML", ReplyAction="http://tempuri.org/ISecureClient/AddDriver_XMLResponse")]
        int AddDriver_XML(string dbName, string sDriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddDriver_XML", ReplyAction="http://tempuri.org/ISecureClient/AddDriver_XMLResponse")]
        System.Threading.Tasks.Task<int> AddDriver_XMLAsync(string dbName, string sDriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateDriver", ReplyAction="http://tempuri.org/ISecureClient/UpdateDriverResponse")]
        int UpdateDriver(string dbName, string sDriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateDriver", ReplyAction="http://tempuri.org/ISecureClient/UpdateDriverResponse")]
        System.Threading.Tasks.Task<int> UpdateDriverAsync(string dbName, string sDriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateDriver_XML", ReplyAction="http://tempuri.org/ISecureClient/UpdateDriver_XMLResponse")]
        int UpdateDriver_XML(string dbName, string sDriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateDriver_XML", ReplyAction="http://tempuri.org/ISecureClient/UpdateDriver_XMLResponse")]
        System.Threading.Tasks.Task<int> UpdateDriver_XMLAsync(string dbName, string sDriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/DriverMarkAsDeleted", ReplyAction="http://tempuri.org/ISecureClient/DriverMarkAsDeletedResponse")]
        void DriverMarkAsDeleted(string dbName, string sdriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/DriverMarkAsDeleted", ReplyAction="http://tempuri.org/ISecureClient/DriverMarkAsDeletedResponse")]
        System.Threading.Tasks.Task DriverMarkAsDeletedAsync(string dbName, string sdriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/DriverMarkAsDeleted_XML", ReplyAction="http://tempuri.org/ISecureClient/DriverMarkAsDeleted_XMLResponse")]
        void DriverMarkAsDeleted_XML(string dbName, string sdriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/DriverMarkAsDeleted_XML", ReplyAction="http://tempuri.org/ISecureClient/DriverMarkAsDeleted_XMLResponse")]
        System.Threading.Tasks.Task DriverMarkAsDeleted_XMLAsync(string dbName, string sdriver);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveDriverViolation", ReplyAction="http://tempuri.org/ISecureClient/SaveDriverViolationResponse")]
        int SaveDriverViolation(string dbName, string sDV);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveDriverViolation", ReplyAction="http://tempuri.org/ISecureClient/SaveDriverViolationResponse")]
        System.Threading.Tasks.Task<int> SaveDriverViolationAsync(string dbName, string sDV);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveDriverViolation_XML", ReplyAction="http://tempuri.org/ISecureClient/SaveDriverViolation_XMLResponse")]
        int SaveDriverViolation_XML(string dbName, string sDV);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveDriverViolation_XML", ReplyAction="http://tempuri.org/ISecureClient/SaveDriverViolation_XMLResponse")]
        System.Threading.Tasks.Task<int> SaveDriverViolation_XMLAsync(string dbName, string sDV);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetDriverViolations", ReplyAction="http://tempuri.org/ISecureClient/GetDriverViolationsResponse")]
        string GetDriverViolations(string dbName, int DriverId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetDriverViolations", ReplyAction="http://tempuri.org/ISecureClient/GetDriverViolationsResponse")]
        System.Threading.Tasks.Task<string> GetDriverViolationsAsync(string dbName, int DriverId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetDriverViolations_List", ReplyAction="http://tempuri.org/ISecureClient/GetDriverViolations_ListResponse")]
        System.Collections.Generic.List<DriverViolation> GetDriverViolations_List(string dbName, int DriverId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetDriverViolations_List", ReplyAction="http://tempuri.org/ISecureClient/GetDriverViolations_ListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<DriverViolation>> GetDriverViolations_ListAsync(string dbName, int DriverId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetDrivers", ReplyAction="http://tempuri.org/ISecureClient/GetDriversResponse")]
        string GetDrivers(string dbName, int autoPolicyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetDrivers", ReplyAction="http://tempuri.org/ISecureClient/GetDriversResponse")]
        System.Threading.Tasks.Task<string> GetDriversAsync(string dbName, int autoPolicyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/WriteToErrorLog", ReplyAction="http://tempuri.org/ISecureClient/WriteToErrorLogResponse")]
        void WriteToErrorLog(string Application, string Method, string Message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/WriteToErrorLog", ReplyAction="http://tempuri.org/ISecureClient/WriteToErrorLogResponse")]
        System.Threading.Tasks.Task WriteToErrorLogAsync(string Application, string Method, string Message);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SubmitToEdisonFlPeninsula", ReplyAction="http://tempuri.org/ISecureClient/SubmitToEdisonFlPeninsulaResponse")]
        string SubmitToEdisonFlPeninsula(string xmlString, string URL);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SubmitToEdisonFlPeninsula", ReplyAction="http://tempuri.org/ISecureClient/SubmitToEdisonFlPeninsulaResponse")]
        System.Threading.Tasks.Task<string> SubmitToEdisonFlPeninsulaAsync(string xmlString, string URL);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/RegisterVirtualBot", ReplyAction="http://tempuri.org/ISecureClient/RegisterVirtualBotResponse")]
        int RegisterVirtualBot(string sQbot);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/RegisterVirtualBot", ReplyAction="http://tempuri.org/ISecureClient/RegisterVirtualBotResponse")]
        System.Threading.Tasks.Task<int> RegisterVirtualBotAsync(string sQbot);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UnregisterVirtualBot", ReplyAction="http://tempuri.org/ISecureClient/UnregisterVirtualBotResponse")]
        int UnregisterVirtualBot(string sQbot);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UnregisterVirtualBot", ReplyAction="http://tempuri.org/ISecureClient/UnregisterVirtualBotResponse")]
        System.Threading.Tasks.Task<int> UnregisterVirtualBotAsync(string sQbot);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetPropertyPermitWebSiteURL", ReplyAction="http://tempuri.org/ISecureClient/GetPropertyPermitWebSiteURLResponse")]
        string GetPropertyPermitWebSiteURL(string State, string County, string City, string ZipCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetPropertyPermitWebSiteURL", ReplyAction="http://tempuri.org/ISecureClient/GetPropertyPermitWebSiteURLResponse")]
        System.Threading.Tasks.Task<string> GetPropertyPermitWebSiteURLAsync(string State, string County, string City, string ZipCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetLastOnboardingMessageNumber", ReplyAction="http://tempuri.org/ISecureClient/GetLastOnboardingMessageNumberResponse")]
        int GetLastOnboardingMessageNumber(int agencyId, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetLastOnboardingMessageNumber", ReplyAction="http://tempuri.org/ISecureClient/GetLastOnboardingMessageNumberResponse")]
        System.Threading.Tasks.Task<int> GetLastOnboardingMessageNumberAsync(int agencyId, int userId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetZohoEmail", ReplyAction="http://tempuri.org/ISecureClient/GetZohoEmailResponse")]
        string GetZohoEmail(string qrEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetZohoEmail", ReplyAction="http://tempuri.org/ISecureClient/GetZohoEmailResponse")]
        System.Threading.Tasks.Task<string> GetZohoEmailAsync(string qrEmail);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LexisNexisDriverAndAutoLookUp", ReplyAction = "http://tempuri.org/ISecureClient/LexisNexisDriverAndAutoLookUpResponse")]
        string LexisNexisDriverAndAutoLookUp(string lexisNexisRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LexisNexisDriverAndAutoLookUp", ReplyAction = "http://tempuri.org/ISecureClient/LexisNexisDriverAndAutoLookUpResponse")]
        System.Threading.Tasks.Task<string> LexisNexisDriverAndAutoLookUpAsync(string lexisNexisRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLastLexisNexisDriverAndAutoLookup", ReplyAction = "http://tempuri.org/ISecureClient/GetLastLexisNexisDriverAndAutoLookupResponse")]
        string GetLastLexisNexisDriverAndAutoLookup(string lexisNexisRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLastLexisNexisDriverAndAutoLookup", ReplyAction = "http://tempuri.org/ISecureClient/GetLastLexisNexisDriverAndAutoLookupResponse")]
        System.Threading.Tasks.Task<string> GetLastLexisNexisDriverAndAutoLookupAsync(string lexisNexisRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestPremium", ReplyAction = "http://tempuri.org/ISecureClient/GetBestPremiumResponse")]
        string GetBestPremium(string agencyIdentifier, int leadId, LineOfBusiness lineOfBusiness, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestPremium", ReplyAction = "http://tempuri.org/ISecureClient/GetBestPremiumResponse")]
        System.Threading.Tasks.Task<string> GetBestPremiumAsync(string agencyIdentifier, int leadId, LineOfBusiness lineOfBusiness, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestPropertyQuote", ReplyAction = "http://tempuri.org/ISecureClient/GetBestPropertyQuoteResponse")]
        string GetBestPropertyQuote(string agencyIdentifier, int leadId, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestPropertyQuote", ReplyAction = "http://tempuri.org/ISecureClient/GetBestPropertyQuoteResponse")]
        System.Threading.Tasks.Task<string> GetBestPropertyQuoteAsync(string agencyIdentifier, int leadId, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/GetBestAutoQuoteResponse")]
        string GetBestAutoQuote(string agencyIdentifier, int leadId, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/GetBestAutoQuoteResponse")]
        System.Threading.Tasks.Task<string> GetBestAutoQuoteAsync(string agencyIdentifier, int leadId, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestFloodQuote", ReplyAction = "http://tempuri.org/ISecureClient/GetBestFloodQuoteResponse")]
        string GetBestFloodQuote(string agencyIdentifier, int leadId, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestFloodQuote", ReplyAction = "http://tempuri.org/ISecureClient/GetBestFloodQuoteResponse")]
        System.Threading.Tasks.Task<string> GetBestFloodQuoteAsync(string agencyIdentifier, int leadId, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteFloodQuotesByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/DeleteFloodQuotesByPropertyIdResponse")]
        void DeleteFloodQuotesByPropertyId(string agency_Id, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteFloodQuotesByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/DeleteFloodQuotesByPropertyIdResponse")]
        System.Threading.Tasks.Task DeleteFloodQuotesByPropertyIdAsync(string agency_Id, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RestoreFloodQuotesByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/RestoreFloodQuotesByPropertyIdResponse")]
        void RestoreFloodQuotesByPropertyId(string agency_Id, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RestoreFloodQuotesByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/RestoreFloodQuotesByPropertyIdResponse")]
        System.Threading.Tasks.Task RestoreFloodQuotesByPropertyIdAsync(string agency_Id, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestFloodQuoteByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/GetBestFloodQuoteByPropertyIdResponse")]
        string GetBestFloodQuoteByPropertyId(string agency_Id, int propertyId, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetBestFloodQuoteByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/GetBestFloodQuoteByPropertyIdResponse")]
        System.Threading.Tasks.Task<string> GetBestFloodQuoteByPropertyIdAsync(string agency_Id, int propertyId, System.TimeSpan timeSpan);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddFloodQuote_Placeholder", ReplyAction = "http://tempuri.org/ISecureClient/AddFloodQuote_PlaceholderResponse")]
        int AddFloodQuote_Placeholder(FloodQuote floodQuote);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddFloodQuote_Placeholder", ReplyAction = "http://tempuri.org/ISecureClient/AddFloodQuote_PlaceholderResponse")]
        System.Threading.Tasks.Task<int> AddFloodQuote_PlaceholderAsync(FloodQuote floodQuote);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByAgencyId_JSON", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByAgencyId_JSONResponse")]
        string GetAgencyByAgencyId_JSON(string agency_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByAgencyId_JSON", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByAgencyId_JSONResponse")]
        System.Threading.Tasks.Task<string> GetAgencyByAgencyId_JSONAsync(string agency_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByWebId", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByWebIdResponse")]
        string GetAgencyByWebId(string webId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByWebId", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByWebIdResponse")]
        System.Threading.Tasks.Task<string> GetAgencyByWebIdAsync(string webId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/IsWebIdAndPasswordValid", ReplyAction = "http://tempuri.org/ISecureClient/IsWebIdAndPasswordValidResponse")]
        bool IsWebIdAndPasswordValid(string webId, string webIdPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/IsWebIdAndPasswordValid", ReplyAction = "http://tempuri.org/ISecureClient/IsWebIdAndPasswordValidResponse")]
        System.Threading.Tasks.Task<bool> IsWebIdAndPasswordValidAsync(string webId, string webIdPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPrintInfo", ReplyAction = "http://tempuri.org/ISecureClient/GetPrintInfoResponse")]
        string GetPrintInfo(string dbName, int printId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPrintInfo", ReplyAction = "http://tempuri.org/ISecureClient/GetPrintInfoResponse")]
        System.Threading.Tasks.Task<string> GetPrintInfoAsync(string dbName, int printId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetStateByZip", ReplyAction = "http://tempuri.org/ISecureClient/GetStateByZipResponse")]
        System.Collections.Generic.List<string> GetStateByZip(string Zip);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetStateByZip", ReplyAction = "http://tempuri.org/ISecureClient/GetStateByZipResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetStateByZipAsync(string Zip);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddToHandsFreeQueue", ReplyAction = "http://tempuri.org/ISecureClient/AddToHandsFreeQueueResponse")]
        HandsFreeSubmissionResult AddToHandsFreeQueue(HandsFreeSubmission submission);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddToHandsFreeQueue", ReplyAction = "http://tempuri.org/ISecureClient/AddToHandsFreeQueueResponse")]
        System.Threading.Tasks.Task<HandsFreeSubmissionResult> AddToHandsFreeQueueAsync(HandsFreeSubmission submission);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetHandsFreeQueueByAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/GetHandsFreeQueueByAgencyUserResponse")]
        System.Collections.Generic.List<HandsFreeSubmission> GetHandsFreeQueueByAgencyUser(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetHandsFreeQueueByAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/GetHandsFreeQueueByAgencyUserResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<HandsFreeSubmission>> GetHandsFreeQueueByAgencyUserAsync(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteHandsFreeSubmission", ReplyAction = "http://tempuri.org/ISecureClient/DeleteHandsFreeSubmissionResponse")]
        bool DeleteHandsFreeSubmission(string submission_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteHandsFreeSubmission", ReplyAction = "http://tempuri.org/ISecureClient/DeleteHandsFreeSubmissionResponse")]
        System.Threading.Tasks.Task<bool> DeleteHandsFreeSubmissionAsync(string submission_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/CompleteHandsFreeSubmission", ReplyAction = "http://tempuri.org/ISecureClient/CompleteHandsFreeSubmissionResponse")]
        bool CompleteHandsFreeSubmission(string submission_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/CompleteHandsFreeSubmission", ReplyAction = "http://tempuri.org/ISecureClient/CompleteHandsFreeSubmissionResponse")]
        System.Threading.Tasks.Task<bool> CompleteHandsFreeSubmissionAsync(string submission_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsByLastModified", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsByLastModifiedResponse")]
        string GetLeadsByLastModified(string oString, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsByLastModified", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsByLastModifiedResponse")]
        System.Threading.Tasks.Task<string> GetLeadsByLastModifiedAsync(string oString, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByLastAdded", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByLastAddedResponse")]
        string GetWebLeadsByLastAdded(string oString, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByLastAdded", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByLastAddedResponse")]
        System.Threading.Tasks.Task<string> GetWebLeadsByLastAddedAsync(string oString, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByLastName", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByLastNameResponse")]
        string GetWebLeadsByLastName(string dbName, string NameLast, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByLastName", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByLastNameResponse")]
        System.Threading.Tasks.Task<string> GetWebLeadsByLastNameAsync(string dbName, string NameLast, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByZipCode", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByZipCodeResponse")]
        string GetWebLeadsByZipCode(string dbName, string ZipCode, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByZipCode", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByZipCodeResponse")]
        System.Threading.Tasks.Task<string> GetWebLeadsByZipCodeAsync(string dbName, string ZipCode, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByState", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByStateResponse")]
        string GetWebLeadsByState(string dbName, string State, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByState", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByStateResponse")]
        System.Threading.Tasks.Task<string> GetWebLeadsByStateAsync(string dbName, string State, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByEmailAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByEmailAddressResponse")]
        string GetWebLeadsByEmailAddress(string dbName, string ClientEmailAddress, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByEmailAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByEmailAddressResponse")]
        System.Threading.Tasks.Task<string> GetWebLeadsByEmailAddressAsync(string dbName, string ClientEmailAddress, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByPhoneNumber", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByPhoneNumberResponse")]
        string GetWebLeadsByPhoneNumber(string dbName, string PhoneNumber, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByPhoneNumber", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByPhoneNumberResponse")]
        System.Threading.Tasks.Task<string> GetWebLeadsByPhoneNumberAsync(string dbName, string PhoneNumber, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetNewWebLeads", ReplyAction = "http://tempuri.org/ISecureClient/GetNewWebLeadsResponse")]
        string GetNewWebLeads(string oString, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetNewWebLeads", ReplyAction = "http://tempuri.org/ISecureClient/GetNewWebLeadsResponse")]
        System.Threading.Tasks.Task<string> GetNewWebLeadsAsync(string oString, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByLeadSource", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByLeadSourceResponse")]
        string GetWebLeadsByLeadSource(string oString, string LeadSource, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadsByLeadSource", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadsByLeadSourceResponse")]
        System.Threading.Tasks.Task<string> GetWebLeadsByLeadSourceAsync(string oString, string LeadSource, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadById", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadByIdResponse")]
        string GetWebLeadById(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebLeadById", ReplyAction = "http://tempuri.org/ISecureClient/GetWebLeadByIdResponse")]
        System.Threading.Tasks.Task<string> GetWebLeadByIdAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLead2", ReplyAction = "http://tempuri.org/ISecureClient/GetLead2Response")]
        string GetLead2(string oString, int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLead2", ReplyAction = "http://tempuri.org/ISecureClient/GetLead2Response")]
        System.Threading.Tasks.Task<string> GetLead2Async(string oString, int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAllLeadIds", ReplyAction = "http://tempuri.org/ISecureClient/GetAllLeadIdsResponse")]
        string GetAllLeadIds(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAllLeadIds", ReplyAction = "http://tempuri.org/ISecureClient/GetAllLeadIdsResponse")]
        System.Threading.Tasks.Task<string> GetAllLeadIdsAsync(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadFromClientDB", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadFromClientDBResponse")]
        string GetLeadFromClientDB(string oString, int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadFromClientDB", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadFromClientDBResponse")]
        System.Threading.Tasks.Task<string> GetLeadFromClientDBAsync(string oString, int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetClientById", ReplyAction = "http://tempuri.org/ISecureClient/GetClientByIdResponse")]
        string GetClientById(string dbName, int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetClientById", ReplyAction = "http://tempuri.org/ISecureClient/GetClientByIdResponse")]
        System.Threading.Tasks.Task<string> GetClientByIdAsync(string dbName, int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadByIntegrationKey", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadByIntegrationKeyResponse")]
        string GetLeadByIntegrationKey(string agency, string Key);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadByIntegrationKey", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadByIntegrationKeyResponse")]
        System.Threading.Tasks.Task<string> GetLeadByIntegrationKeyAsync(string agency, string Key);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsAsDataTable2", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsAsDataTable2Response")]
        string GetLeadsAsDataTable2(string jString, bool Auto, string StartDate, string EndDate);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsAsDataTable2", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsAsDataTable2Response")]
        System.Threading.Tasks.Task<string> GetLeadsAsDataTable2Async(string jString, bool Auto, string StartDate, string EndDate);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyById", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyByIdResponse")]
        string GetPropertyById(string dbName, int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyById", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyByIdResponse")]
        System.Threading.Tasks.Task<string> GetPropertyByIdAsync(string dbName, int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFlood", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodResponse")]
        string GetFlood(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFlood", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodResponse")]
        System.Threading.Tasks.Task<string> GetFloodAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsForHandsFree", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsForHandsFreeResponse")]
        string GetLeadsForHandsFree(string DBName, string FormType, string LeadStatus, string LeadSource, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsForHandsFree", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsForHandsFreeResponse")]
        System.Threading.Tasks.Task<string> GetLeadsForHandsFreeAsync(string DBName, string FormType, string LeadStatus, string LeadSource, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveLeadNew", ReplyAction = "http://tempuri.org/ISecureClient/SaveLeadNewResponse")]
        string SaveLeadNew(string oString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveLeadNew", ReplyAction = "http://tempuri.org/ISecureClient/SaveLeadNewResponse")]
        System.Threading.Tasks.Task<string> SaveLeadNewAsync(string oString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveQRLead", ReplyAction = "http://tempuri.org/ISecureClient/SaveQRLeadResponse")]
        int SaveQRLead(string QRId, string QRLead);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveQRLead", ReplyAction = "http://tempuri.org/ISecureClient/SaveQRLeadResponse")]
        System.Threading.Tasks.Task<int> SaveQRLeadAsync(string QRId, string QRLead);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GarageMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/GarageMarkAsDeletedResponse")]
        void GarageMarkAsDeleted(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GarageMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/GarageMarkAsDeletedResponse")]
        System.Threading.Tasks.Task GarageMarkAsDeletedAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetGarages", ReplyAction = "http://tempuri.org/ISecureClient/GetGaragesResponse")]
        string GetGarages(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetGarages", ReplyAction = "http://tempuri.org/ISecureClient/GetGaragesResponse")]
        System.Threading.Tasks.Task<string> GetGaragesAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotesOnly", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesOnlyResponse")]
        string GetPropertyQuotesOnly(string dbName, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotesOnly", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesOnlyResponse")]
        System.Threading.Tasks.Task<string> GetPropertyQuotesOnlyAsync(string dbName, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotesByDate", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesByDateResponse")]
        string GetPropertyQuotesByDate(string dbName, int propertyId, int daysOut);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotesByDate", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesByDateResponse")]
        System.Threading.Tasks.Task<string> GetPropertyQuotesByDateAsync(string dbName, int propertyId, int daysOut);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotesById", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesByIdResponse")]
        string GetPropertyQuotesById(string dbName, string sList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotesById", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesByIdResponse")]
        System.Threading.Tasks.Task<string> GetPropertyQuotesByIdAsync(string dbName, string sList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotesById_XML", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesById_XMLResponse")]
        string GetPropertyQuotesById_XML(string dbName, string sList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotesById_XML", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesById_XMLResponse")]
        System.Threading.Tasks.Task<string> GetPropertyQuotesById_XMLAsync(string dbName, string sList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuoteById", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuoteByIdResponse")]
        string GetPropertyQuoteById(string dbName, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuoteById", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuoteByIdResponse")]
        System.Threading.Tasks.Task<string> GetPropertyQuoteByIdAsync(string dbName, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuoteById_XML", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuoteById_XMLResponse")]
        string GetPropertyQuoteById_XML(string dbName, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuoteById_XML", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuoteById_XMLResponse")]
        System.Threading.Tasks.Task<string> GetPropertyQuoteById_XMLAsync(string dbName, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadQuoteInfo", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadQuoteInfoResponse")]
        string GetLeadQuoteInfo(string dbName, string jQI);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadQuoteInfo", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadQuoteInfoResponse")]
        System.Threading.Tasks.Task<string> GetLeadQuoteInfoAsync(string dbName, string jQI);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddPropertyInfoToCountyTable", ReplyAction = "http://tempuri.org/ISecureClient/AddPropertyInfoToCountyTableResponse")]
        void AddPropertyInfoToCountyTable(string oString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddPropertyInfoToCountyTable", ReplyAction = "http://tempuri.org/ISecureClient/AddPropertyInfoToCountyTableResponse")]
        System.Threading.Tasks.Task AddPropertyInfoToCountyTableAsync(string oString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAllActiveAgencies", ReplyAction = "http://tempuri.org/ISecureClient/GetAllActiveAgenciesResponse")]
        string GetAllActiveAgencies(string qrm);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAllActiveAgencies", ReplyAction = "http://tempuri.org/ISecureClient/GetAllActiveAgenciesResponse")]
        System.Threading.Tasks.Task<string> GetAllActiveAgenciesAsync(string qrm);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgenciesList", ReplyAction = "http://tempuri.org/ISecureClient/GetAgenciesListResponse")]
        string GetAgenciesList(string QRIDs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgenciesList", ReplyAction = "http://tempuri.org/ISecureClient/GetAgenciesListResponse")]
        System.Threading.Tasks.Task<string> GetAgenciesListAsync(string QRIDs);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetHomeSites", ReplyAction = "http://tempuri.org/ISecureClient/GetHomeSitesResponse")]
        string GetHomeSites();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetHomeSites", ReplyAction = "http://tempuri.org/ISecureClient/GetHomeSitesResponse")]
        System.Threading.Tasks.Task<string> GetHomeSitesAsync();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAvailableSites", ReplyAction = "http://tempuri.org/ISecureClient/GetAvailableSitesResponse")]
        string GetAvailableSites();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAvailableSites", ReplyAction = "http://tempuri.org/ISecureClient/GetAvailableSitesResponse")]
        System.Threading.Tasks.Task<string> GetAvailableSitesAsync();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetStatesMapped", ReplyAction = "http://tempuri.org/ISecureClient/GetStatesMappedResponse")]
        string GetStatesMapped(bool HandsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetStatesMapped", ReplyAction = "http://tempuri.org/ISecureClient/GetStatesMappedResponse")]
        System.Threading.Tasks.Task<string> GetStatesMappedAsync(bool HandsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetActiveSites", ReplyAction = "http://tempuri.org/ISecureClient/GetActiveSitesResponse")]
        string GetActiveSites(string dbName, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetActiveSites", ReplyAction = "http://tempuri.org/ISecureClient/GetActiveSitesResponse")]
        System.Threading.Tasks.Task<string> GetActiveSitesAsync(string dbName, string EmailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetActiveSitesList", ReplyAction = "http://tempuri.org/ISecureClient/GetActiveSitesListResponse")]
        string GetActiveSitesList(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetActiveSitesList", ReplyAction = "http://tempuri.org/ISecureClient/GetActiveSitesListResponse")]
        System.Threading.Tasks.Task<string> GetActiveSitesListAsync(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierLoginById", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierLoginByIdResponse")]
        string GetCarrierLoginById(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierLoginById", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierLoginByIdResponse")]
        System.Threading.Tasks.Task<string> GetCarrierLoginByIdAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddCarrierLogin", ReplyAction = "http://tempuri.org/ISecureClient/AddCarrierLoginResponse")]
        int AddCarrierLogin(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddCarrierLogin", ReplyAction = "http://tempuri.org/ISecureClient/AddCarrierLoginResponse")]
        System.Threading.Tasks.Task<int> AddCarrierLoginAsync(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierLoginsForSite", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierLoginsForSiteResponse")]
        string GetCarrierLoginsForSite(string dbName, string SiteName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierLoginsForSite", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierLoginsForSiteResponse")]
        System.Threading.Tasks.Task<string> GetCarrierLoginsForSiteAsync(string dbName, string SiteName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateCarrierLogin", ReplyAction = "http://tempuri.org/ISecureClient/UpdateCarrierLoginResponse")]
        int UpdateCarrierLogin(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateCarrierLogin", ReplyAction = "http://tempuri.org/ISecureClient/UpdateCarrierLoginResponse")]
        System.Threading.Tasks.Task<int> UpdateCarrierLoginAsync(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RemoveCarrierLogin", ReplyAction = "http://tempuri.org/ISecureClient/RemoveCarrierLoginResponse")]
        void RemoveCarrierLogin(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RemoveCarrierLogin", ReplyAction = "http://tempuri.org/ISecureClient/RemoveCarrierLoginResponse")]
        System.Threading.Tasks.Task RemoveCarrierLoginAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencySitesByType", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencySitesByTypeResponse")]
        string GetAgencySitesByType(string dbName, string SiteType, string options);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencySitesByType", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencySitesByTypeResponse")]
        System.Threading.Tasks.Task<string> GetAgencySitesByTypeAsync(string dbName, string SiteType, string options);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencySitesByType_V2", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencySitesByType_V2Response")]
        System.Collections.Generic.List<string> GetAgencySitesByType_V2(string agency_Id, string siteType);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencySitesByType_V2", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencySitesByType_V2Response")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetAgencySitesByType_V2Async(string agency_Id, string siteType);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencySitesByFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencySitesByFormTypeAndStateResponse")]
        string GetAgencySitesByFormTypeAndState(string dbName, string formType, string state, bool HandsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencySitesByFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencySitesByFormTypeAndStateResponse")]
        System.Threading.Tasks.Task<string> GetAgencySitesByFormTypeAndStateAsync(string dbName, string formType, string state, bool HandsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencySitesByFormTypeAndState_V2", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencySitesByFormTypeAndState_V2Response")]
        System.Collections.Generic.List<string> GetAgencySitesByFormTypeAndState_V2(string agency_Id, string formType, string state, bool handsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencySitesByFormTypeAndState_V2", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencySitesByFormTypeAndState_V2Response")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetAgencySitesByFormTypeAndState_V2Async(string agency_Id, string formType, string state, bool handsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAPISitesByFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetAPISitesByFormTypeAndStateResponse")]
        string GetAPISitesByFormTypeAndState(string formType, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAPISitesByFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetAPISitesByFormTypeAndStateResponse")]
        System.Threading.Tasks.Task<string> GetAPISitesByFormTypeAndStateAsync(string formType, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAPINetworkCredentials", ReplyAction = "http://tempuri.org/ISecureClient/GetAPINetworkCredentialsResponse")]
        string GetAPINetworkCredentials(string SiteName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAPINetworkCredentials", ReplyAction = "http://tempuri.org/ISecureClient/GetAPINetworkCredentialsResponse")]
        System.Threading.Tasks.Task<string> GetAPINetworkCredentialsAsync(string SiteName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByQRId_J", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByQRId_JResponse")]
        string GetAgencyByQRId_J(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByQRId_J", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByQRId_JResponse")]
        System.Threading.Tasks.Task<string> GetAgencyByQRId_JAsync(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/IsPCBlocked", ReplyAction = "http://tempuri.org/ISecureClient/IsPCBlockedResponse")]
        bool IsPCBlocked(string qrId, string PCName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/IsPCBlocked", ReplyAction = "http://tempuri.org/ISecureClient/IsPCBlockedResponse")]
        System.Threading.Tasks.Task<bool> IsPCBlockedAsync(string qrId, string PCName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/MarkLeadsAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/MarkLeadsAsDeletedResponse")]
        void MarkLeadsAsDeleted(string dbName, string jLIL);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/MarkLeadsAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/MarkLeadsAsDeletedResponse")]
        System.Threading.Tasks.Task MarkLeadsAsDeletedAsync(string dbName, string jLIL);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetStatusList", ReplyAction = "http://tempuri.org/ISecureClient/GetStatusListResponse")]
        string GetStatusList(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetStatusList", ReplyAction = "http://tempuri.org/ISecureClient/GetStatusListResponse")]
        System.Threading.Tasks.Task<string> GetStatusListAsync(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveStatusList", ReplyAction = "http://tempuri.org/ISecureClient/SaveStatusListResponse")]
        void SaveStatusList(string dbName, string statusList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveStatusList", ReplyAction = "http://tempuri.org/ISecureClient/SaveStatusListResponse")]
        System.Threading.Tasks.Task SaveStatusListAsync(string dbName, string statusList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadSourceList", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadSourceListResponse")]
        string GetLeadSourceList(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadSourceList", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadSourceListResponse")]
        System.Threading.Tasks.Task<string> GetLeadSourceListAsync(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveLeadSourceList", ReplyAction = "http://tempuri.org/ISecureClient/SaveLeadSourceListResponse")]
        void SaveLeadSourceList(string dbName, string LeadSourceList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveLeadSourceList", ReplyAction = "http://tempuri.org/ISecureClient/SaveLeadSourceListResponse")]
        System.Threading.Tasks.Task SaveLeadSourceListAsync(string dbName, string LeadSourceList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetActionList", ReplyAction = "http://tempuri.org/ISecureClient/GetActionListResponse")]
        string GetActionList(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetActionList", ReplyAction = "http://tempuri.org/ISecureClient/GetActionListResponse")]
        System.Threading.Tasks.Task<string> GetActionListAsync(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetGlobalLeadSourceList", ReplyAction = "http://tempuri.org/ISecureClient/GetGlobalLeadSourceListResponse")]
        string GetGlobalLeadSourceList(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetGlobalLeadSourceList", ReplyAction = "http://tempuri.org/ISecureClient/GetGlobalLeadSourceListResponse")]
        System.Threading.Tasks.Task<string> GetGlobalLeadSourceListAsync(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadSourcesFromLeads", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadSourcesFromLeadsResponse")]
        string GetLeadSourcesFromLeads(string dbName, string formType);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadSourcesFromLeads", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadSourcesFromLeadsResponse")]
        System.Threading.Tasks.Task<string> GetLeadSourcesFromLeadsAsync(string dbName, string formType);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateLeadSourcesInLeads", ReplyAction = "http://tempuri.org/ISecureClient/UpdateLeadSourcesInLeadsResponse")]
        void UpdateLeadSourcesInLeads(string dbName, string OldLeadSource, string NewLeadSource);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateLeadSourcesInLeads", ReplyAction = "http://tempuri.org/ISecureClient/UpdateLeadSourcesInLeadsResponse")]
        System.Threading.Tasks.Task UpdateLeadSourcesInLeadsAsync(string dbName, string OldLeadSource, string NewLeadSource);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAppraiserURL", ReplyAction = "http://tempuri.org/ISecureClient/GetAppraiserURLResponse")]
        string GetAppraiserURL(string State, string County);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAppraiserURL", ReplyAction = "http://tempuri.org/ISecureClient/GetAppraiserURLResponse")]
        System.Threading.Tasks.Task<string> GetAppraiserURLAsync(string State, string County);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLocationManagers", ReplyAction = "http://tempuri.org/ISecureClient/GetLocationManagersResponse")]
        string GetLocationManagers(string qrId, string options);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLocationManagers", ReplyAction = "http://tempuri.org/ISecureClient/GetLocationManagersResponse")]
        System.Threading.Tasks.Task<string> GetLocationManagersAsync(string qrId, string options);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LogoSizesFromAgencyDatabase", ReplyAction = "http://tempuri.org/ISecureClient/LogoSizesFromAgencyDatabaseResponse")]
        string LogoSizesFromAgencyDatabase(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LogoSizesFromAgencyDatabase", ReplyAction = "http://tempuri.org/ISecureClient/LogoSizesFromAgencyDatabaseResponse")]
        System.Threading.Tasks.Task<string> LogoSizesFromAgencyDatabaseAsync(string dbName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyLogo", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyLogoResponse")]
        byte[] GetAgencyLogo(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyLogo", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyLogoResponse")]
        System.Threading.Tasks.Task<byte[]> GetAgencyLogoAsync(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLocations", ReplyAction = "http://tempuri.org/ISecureClient/GetLocationsResponse")]
        string GetLocations(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLocations", ReplyAction = "http://tempuri.org/ISecureClient/GetLocationsResponse")]
        System.Threading.Tasks.Task<string> GetLocationsAsync(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQItems", ReplyAction = "http://tempuri.org/ISecureClient/GetQItemsResponse")]
        string GetQItems(string dbName, string user);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQItems", ReplyAction = "http://tempuri.org/ISecureClient/GetQItemsResponse")]
        System.Threading.Tasks.Task<string> GetQItemsAsync(string dbName, string user);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDriverById", ReplyAction = "http://tempuri.org/ISecureClient/GetDriverByIdResponse")]
        string GetDriverById(string dbName, int driverId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDriverById", ReplyAction = "http://tempuri.org/ISecureClient/GetDriverByIdResponse")]
        System.Threading.Tasks.Task<string> GetDriverByIdAsync(string dbName, int driverId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SendPrintInfo", ReplyAction = "http://tempuri.org/ISecureClient/SendPrintInfoResponse")]
        int SendPrintInfo(string dbName, string stringList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SendPrintInfo", ReplyAction = "http://tempuri.org/ISecureClient/SendPrintInfoResponse")]
        System.Threading.Tasks.Task<int> SendPrintInfoAsync(string dbName, string stringList);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddPropertyQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddPropertyQuoteResponse")]
        int AddPropertyQuote(string dbName, string oString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddPropertyQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddPropertyQuoteResponse")]
        System.Threading.Tasks.Task<int> AddPropertyQuoteAsync(string dbName, string oString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdatePropertyQuote", ReplyAction = "http://tempuri.org/ISecureClient/UpdatePropertyQuoteResponse")]
        void UpdatePropertyQuote(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdatePropertyQuote", ReplyAction = "http://tempuri.org/ISecureClient/UpdatePropertyQuoteResponse")]
        System.Threading.Tasks.Task UpdatePropertyQuoteAsync(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddToGlobalPropertyQuotes", ReplyAction = "http://tempuri.org/ISecureClient/AddToGlobalPropertyQuotesResponse")]
        void AddToGlobalPropertyQuotes(string oString, string AgencyName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddToGlobalPropertyQuotes", ReplyAction = "http://tempuri.org/ISecureClient/AddToGlobalPropertyQuotesResponse")]
        System.Threading.Tasks.Task AddToGlobalPropertyQuotesAsync(string oString, string AgencyName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAsDeletedResponse")]
        void PropertyQuoteMarkAsDeleted(string dbName, int PropertyQuoteId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAsDeletedResponse")]
        System.Threading.Tasks.Task PropertyQuoteMarkAsDeletedAsync(string dbName, int PropertyQuoteId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAllAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAllAsDeletedResponse")]
        void PropertyQuoteMarkAllAsDeleted(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAllAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/PropertyQuoteMarkAllAsDeletedResponse")]
        System.Threading.Tasks.Task PropertyQuoteMarkAllAsDeletedAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RestoreAllDeletedPropertyQuotesByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/RestoreAllDeletedPropertyQuotesByPropertyIdResponse")]
        void RestoreAllDeletedPropertyQuotesByPropertyId(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RestoreAllDeletedPropertyQuotesByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/RestoreAllDeletedPropertyQuotesByPropertyIdResponse")]
        System.Threading.Tasks.Task RestoreAllDeletedPropertyQuotesByPropertyIdAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoPolicyIdForLead", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoPolicyIdForLeadResponse")]
        int GetAutoPolicyIdForLead(string DBName, string LeadId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoPolicyIdForLead", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoPolicyIdForLeadResponse")]
        System.Threading.Tasks.Task<int> GetAutoPolicyIdForLeadAsync(string DBName, string LeadId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdatePreviousAddress", ReplyAction = "http://tempuri.org/ISecureClient/UpdatePreviousAddressResponse")]
        string UpdatePreviousAddress(string DBName, string sPA);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdatePreviousAddress", ReplyAction = "http://tempuri.org/ISecureClient/UpdatePreviousAddressResponse")]
        System.Threading.Tasks.Task<string> UpdatePreviousAddressAsync(string DBName, string sPA);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdatePreviousAddress_XML", ReplyAction = "http://tempuri.org/ISecureClient/UpdatePreviousAddress_XMLResponse")]
        string UpdatePreviousAddress_XML(string DBName, string sPA);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdatePreviousAddress_XML", ReplyAction = "http://tempuri.org/ISecureClient/UpdatePreviousAddress_XMLResponse")]
        System.Threading.Tasks.Task<string> UpdatePreviousAddress_XMLAsync(string DBName, string sPA);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPreviousAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetPreviousAddressResponse")]
        string GetPreviousAddress(string DBName, string ID);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPreviousAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetPreviousAddressResponse")]
        System.Threading.Tasks.Task<string> GetPreviousAddressAsync(string DBName, string ID);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyGlobals", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyGlobalsResponse")]
        string GetAgencyGlobals(string dbName, string Name);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyGlobals", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyGlobalsResponse")]
        System.Threading.Tasks.Task<string> GetAgencyGlobalsAsync(string dbName, string Name);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyGlobals", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyGlobalsResponse")]
        void UpdateAgencyGlobals(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyGlobals", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyGlobalsResponse")]
        System.Threading.Tasks.Task UpdateAgencyGlobalsAsync(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AgencyGlobalsMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AgencyGlobalsMarkAsDeletedResponse")]
        void AgencyGlobalsMarkAsDeleted(string dbName, string Name);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AgencyGlobalsMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AgencyGlobalsMarkAsDeletedResponse")]
        System.Threading.Tasks.Task AgencyGlobalsMarkAsDeletedAsync(string dbName, string Name);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveMobileHomeDetails", ReplyAction = "http://tempuri.org/ISecureClient/SaveMobileHomeDetailsResponse")]
        int SaveMobileHomeDetails(string dbName, string sMH);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveMobileHomeDetails", ReplyAction = "http://tempuri.org/ISecureClient/SaveMobileHomeDetailsResponse")]
        System.Threading.Tasks.Task<int> SaveMobileHomeDetailsAsync(string dbName, string sMH);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetMobileHomeDetails", ReplyAction = "http://tempuri.org/ISecureClient/GetMobileHomeDetailsResponse")]
        string GetMobileHomeDetails(string dbName, string leadId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetMobileHomeDetails", ReplyAction = "http://tempuri.org/ISecureClient/GetMobileHomeDetailsResponse")]
        System.Threading.Tasks.Task<string> GetMobileHomeDetailsAsync(string dbName, string leadId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotes", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesResponse")]
        string GetPropertyQuotes(string sPkg);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotes", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotesResponse")]
        System.Threading.Tasks.Task<string> GetPropertyQuotesAsync(string sPkg);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotes_XML", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotes_XMLResponse")]
        string GetPropertyQuotes_XML(string sPkg);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyQuotes_XML", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyQuotes_XMLResponse")]
        System.Threading.Tasks.Task<string> GetPropertyQuotes_XMLAsync(string sPkg);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAuto", ReplyAction = "http://tempuri.org/ISecureClient/AddAutoResponse")]
        int AddAuto(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAuto", ReplyAction = "http://tempuri.org/ISecureClient/AddAutoResponse")]
        System.Threading.Tasks.Task<int> AddAutoAsync(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAuto", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAutoResponse")]
        int UpdateAuto(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAuto", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAutoResponse")]
        System.Threading.Tasks.Task<int> UpdateAutoAsync(string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddAutoQuoteResponse")]
        int AddAutoQuote(string dbName, string jAQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddAutoQuoteResponse")]
        System.Threading.Tasks.Task<int> AddAutoQuoteAsync(string dbName, string jAQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/EditAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/EditAutoQuoteResponse")]
        void EditAutoQuote(string dbName, string jAQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/EditAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/EditAutoQuoteResponse")]
        System.Threading.Tasks.Task EditAutoQuoteAsync(string dbName, string jAQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoQuoteById", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoQuoteByIdResponse")]
        string GetAutoQuoteById(string dbName, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoQuoteById", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoQuoteByIdResponse")]
        System.Threading.Tasks.Task<string> GetAutoQuoteByIdAsync(string dbName, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddToGlobalAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddToGlobalAutoQuoteResponse")]
        int AddToGlobalAutoQuote(string AgencyName, string jAQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddToGlobalAutoQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddToGlobalAutoQuoteResponse")]
        System.Threading.Tasks.Task<int> AddToGlobalAutoQuoteAsync(string AgencyName, string jAQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AutoMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AutoMarkAsDeletedResponse")]
        void AutoMarkAsDeleted(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AutoMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AutoMarkAsDeletedResponse")]
        System.Threading.Tasks.Task AutoMarkAsDeletedAsync(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AutoQuoteMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AutoQuoteMarkAsDeletedResponse")]
        void AutoQuoteMarkAsDeleted(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AutoQuoteMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AutoQuoteMarkAsDeletedResponse")]
        System.Threading.Tasks.Task AutoQuoteMarkAsDeletedAsync(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AutoQuoteMarkAllAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AutoQuoteMarkAllAsDeletedResponse")]
        void AutoQuoteMarkAllAsDeleted(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AutoQuoteMarkAllAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/AutoQuoteMarkAllAsDeletedResponse")]
        System.Threading.Tasks.Task AutoQuoteMarkAllAsDeletedAsync(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoQuotes", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoQuotesResponse")]
        string GetAutoQuotes(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoQuotes", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoQuotesResponse")]
        System.Threading.Tasks.Task<string> GetAutoQuotesAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoQuotesByDate", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoQuotesByDateResponse")]
        string GetAutoQuotesByDate(string dbName, int autoPolicyId, int daysOut);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutoQuotesByDate", ReplyAction = "http://tempuri.org/ISecureClient/GetAutoQuotesByDateResponse")]
        System.Threading.Tasks.Task<string> GetAutoQuotesByDateAsync(string dbName, int autoPolicyId, int daysOut);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RestoreAllDeletedAutoQuotesByAutoPolicyId", ReplyAction = "http://tempuri.org/ISecureClient/RestoreAllDeletedAutoQuotesByAutoPolicyIdResponse")]
        void RestoreAllDeletedAutoQuotesByAutoPolicyId(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RestoreAllDeletedAutoQuotesByAutoPolicyId", ReplyAction = "http://tempuri.org/ISecureClient/RestoreAllDeletedAutoQuotesByAutoPolicyIdResponse")]
        System.Threading.Tasks.Task RestoreAllDeletedAutoQuotesByAutoPolicyIdAsync(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutosList", ReplyAction = "http://tempuri.org/ISecureClient/GetAutosListResponse")]
        string GetAutosList(string dbName, int AutoPolicyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAutosList", ReplyAction = "http://tempuri.org/ISecureClient/GetAutosListResponse")]
        System.Threading.Tasks.Task<string> GetAutosListAsync(string dbName, int AutoPolicyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFloodQuotesOnly", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodQuotesOnlyResponse")]
        string GetFloodQuotesOnly(string dbName, int Lead_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFloodQuotesOnly", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodQuotesOnlyResponse")]
        System.Threading.Tasks.Task<string> GetFloodQuotesOnlyAsync(string dbName, int Lead_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFloodQuotesByDate", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodQuotesByDateResponse")]
        string GetFloodQuotesByDate(string dbName, int Lead_Id, int daysOut);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFloodQuotesByDate", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodQuotesByDateResponse")]
        System.Threading.Tasks.Task<string> GetFloodQuotesByDateAsync(string dbName, int Lead_Id, int daysOut);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFloodQuoteById", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodQuoteByIdResponse")]
        string GetFloodQuoteById(string dbName, int floodQuoteID);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFloodQuoteById", ReplyAction = "http://tempuri.org/ISecureClient/GetFloodQuoteByIdResponse")]
        System.Threading.Tasks.Task<string> GetFloodQuoteByIdAsync(string dbName, int floodQuoteID);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddFloodQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddFloodQuoteResponse")]
        int AddFloodQuote(string dbName, string sFQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddFloodQuote", ReplyAction = "http://tempuri.org/ISecureClient/AddFloodQuoteResponse")]
        System.Threading.Tasks.Task<int> AddFloodQuoteAsync(string dbName, string sFQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddFloodQuote_XML", ReplyAction = "http://tempuri.org/ISecureClient/AddFloodQuote_XMLResponse")]
        int AddFloodQuote_XML(string dbName, string sFQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddFloodQuote_XML", ReplyAction = "http://tempuri.org/ISecureClient/AddFloodQuote_XMLResponse")]
        System.Threading.Tasks.Task<int> AddFloodQuote_XMLAsync(string dbName, string sFQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateFloodQuote", ReplyAction = "http://tempuri.org/ISecureClient/UpdateFloodQuoteResponse")]
        int UpdateFloodQuote(string dbName, string sFQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateFloodQuote", ReplyAction = "http://tempuri.org/ISecureClient/UpdateFloodQuoteResponse")]
        System.Threading.Tasks.Task<int> UpdateFloodQuoteAsync(string dbName, string sFQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateFloodQuote_XML", ReplyAction = "http://tempuri.org/ISecureClient/UpdateFloodQuote_XMLResponse")]
        int UpdateFloodQuote_XML(string dbName, string sFQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateFloodQuote_XML", ReplyAction = "http://tempuri.org/ISecureClient/UpdateFloodQuote_XMLResponse")]
        System.Threading.Tasks.Task<int> UpdateFloodQuote_XMLAsync(string dbName, string sFQ);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/FloodQuoteMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/FloodQuoteMarkAsDeletedResponse")]
        void FloodQuoteMarkAsDeleted(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/FloodQuoteMarkAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/FloodQuoteMarkAsDeletedResponse")]
        System.Threading.Tasks.Task FloodQuoteMarkAsDeletedAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/FloodQuoteMarkAllAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/FloodQuoteMarkAllAsDeletedResponse")]
        void FloodQuoteMarkAllAsDeleted(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/FloodQuoteMarkAllAsDeleted", ReplyAction = "http://tempuri.org/ISecureClient/FloodQuoteMarkAllAsDeletedResponse")]
        System.Threading.Tasks.Task FloodQuoteMarkAllAsDeletedAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RestoreAllDeletedFloodQuotesByClientId", ReplyAction = "http://tempuri.org/ISecureClient/RestoreAllDeletedFloodQuotesByClientIdResponse")]
        void RestoreAllDeletedFloodQuotesByClientId(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RestoreAllDeletedFloodQuotesByClientId", ReplyAction = "http://tempuri.org/ISecureClient/RestoreAllDeletedFloodQuotesByClientIdResponse")]
        System.Threading.Tasks.Task RestoreAllDeletedFloodQuotesByClientIdAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateMilesToCoast", ReplyAction = "http://tempuri.org/ISecureClient/UpdateMilesToCoastResponse")]
        void UpdateMilesToCoast(string dbName, int Id, string MilesToCoast);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateMilesToCoast", ReplyAction = "http://tempuri.org/ISecureClient/UpdateMilesToCoastResponse")]
        System.Threading.Tasks.Task UpdateMilesToCoastAsync(string dbName, int Id, string MilesToCoast);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UltraSearchResults3", ReplyAction = "http://tempuri.org/ISecureClient/UltraSearchResults3Response")]
        string UltraSearchResults3(string pass, string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UltraSearchResults3", ReplyAction = "http://tempuri.org/ISecureClient/UltraSearchResults3Response")]
        System.Threading.Tasks.Task<string> UltraSearchResults3Async(string pass, string dbName, string jString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LogoToAgencyDatabase", ReplyAction = "http://tempuri.org/ISecureClient/LogoToAgencyDatabaseResponse")]
        void LogoToAgencyDatabase(byte[] arr, string QRId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LogoToAgencyDatabase", ReplyAction = "http://tempuri.org/ISecureClient/LogoToAgencyDatabaseResponse")]
        System.Threading.Tasks.Task LogoToAgencyDatabaseAsync(byte[] arr, string QRId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LogoSizesToAgencyDatabase", ReplyAction = "http://tempuri.org/ISecureClient/LogoSizesToAgencyDatabaseResponse")]
        void LogoSizesToAgencyDatabase(string QRId, string Height, string Width);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LogoSizesToAgencyDatabase", ReplyAction = "http://tempuri.org/ISecureClient/LogoSizesToAgencyDatabaseResponse")]
        System.Threading.Tasks.Task LogoSizesToAgencyDatabaseAsync(string QRId, string Height, string Width);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateStatus", ReplyAction = "http://tempuri.org/ISecureClient/UpdateStatusResponse")]
        void UpdateStatus(string dbName, string leadId, string status);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateStatus", ReplyAction = "http://tempuri.org/ISecureClient/UpdateStatusResponse")]
        System.Threading.Tasks.Task UpdateStatusAsync(string dbName, string leadId, string status);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAssignedTo", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAssignedToResponse")]
        void UpdateAssignedTo(string dbName, string Lead_Id, string AssignedTo);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAssignedTo", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAssignedToResponse")]
        System.Threading.Tasks.Task UpdateAssignedToAsync(string dbName, string Lead_Id, string AssignedTo);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateLeadSource", ReplyAction = "http://tempuri.org/ISecureClient/UpdateLeadSourceResponse")]
        void UpdateLeadSource(string dbName, string Lead_Id, string LeadSource);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateLeadSource", ReplyAction = "http://tempuri.org/ISecureClient/UpdateLeadSourceResponse")]
        System.Threading.Tasks.Task UpdateLeadSourceAsync(string dbName, string Lead_Id, string LeadSource);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsByWebLead", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsByWebLeadResponse")]
        string GetLeadsByWebLead(string dbName, string LastName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsByWebLead", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsByWebLeadResponse")]
        System.Threading.Tasks.Task<string> GetLeadsByWebLeadAsync(string dbName, string LastName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsByLastName", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsByLastNameResponse")]
        string GetLeadsByLastName(string dbName, string LastName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadsByLastName", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadsByLastNameResponse")]
        System.Threading.Tasks.Task<string> GetLeadsByLastNameAsync(string dbName, string LastName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadById", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadByIdResponse")]
        string GetLeadById(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadById", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadByIdResponse")]
        System.Threading.Tasks.Task<string> GetLeadByIdAsync(string dbName, string Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyRCEs", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyRCEsResponse")]
        string GetPropertyRCEs(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyRCEs", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyRCEsResponse")]
        System.Threading.Tasks.Task<string> GetPropertyRCEsAsync(string dbName, int Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SetPropertyRCE", ReplyAction = "http://tempuri.org/ISecureClient/SetPropertyRCEResponse")]
        void SetPropertyRCE(string dbName, string jString, string RCESaveType);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SetPropertyRCE", ReplyAction = "http://tempuri.org/ISecureClient/SetPropertyRCEResponse")]
        System.Threading.Tasks.Task SetPropertyRCEAsync(string dbName, string jString, string RCESaveType);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RCEAllExists", ReplyAction = "http://tempuri.org/ISecureClient/RCEAllExistsResponse")]
        bool RCEAllExists(string dbName, int PropertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RCEAllExists", ReplyAction = "http://tempuri.org/ISecureClient/RCEAllExistsResponse")]
        System.Threading.Tasks.Task<bool> RCEAllExistsAsync(string dbName, int PropertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeletePropertyRCE", ReplyAction = "http://tempuri.org/ISecureClient/DeletePropertyRCEResponse")]
        void DeletePropertyRCE(string dbName, string SiteName, int PropertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeletePropertyRCE", ReplyAction = "http://tempuri.org/ISecureClient/DeletePropertyRCEResponse")]
        System.Threading.Tasks.Task DeletePropertyRCEAsync(string dbName, string SiteName, int PropertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveCoverageA", ReplyAction = "http://tempuri.org/ISecureClient/SaveCoverageAResponse")]
        void SaveCoverageA(string dbName, int Property_Id, int CoverageA);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveCoverageA", ReplyAction = "http://tempuri.org/ISecureClient/SaveCoverageAResponse")]
        System.Threading.Tasks.Task SaveCoverageAAsync(string dbName, int Property_Id, int CoverageA);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByQRId", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByQRIdResponse")]
        Agency GetAgencyByQRId(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByQRId", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByQRIdResponse")]
        System.Threading.Tasks.Task<Agency> GetAgencyByQRIdAsync(string qrId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByAgencyId", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByAgencyIdResponse")]
        Agency GetAgencyByAgencyId(string agency_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyByAgencyId", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyByAgencyIdResponse")]
        System.Threading.Tasks.Task<Agency> GetAgencyByAgencyIdAsync(string agency_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserById", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserByIdResponse")]
        AgencyUser GetAgencyUserById(string agencyIdentifier, int userId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserById", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserByIdResponse")]
        System.Threading.Tasks.Task<AgencyUser> GetAgencyUserByIdAsync(string agencyIdentifier, int userId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserByEmailAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserByEmailAddressResponse")]
        AgencyUser GetAgencyUserByEmailAddress(string agencyIdentifier, string emailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserByEmailAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserByEmailAddressResponse")]
        System.Threading.Tasks.Task<AgencyUser> GetAgencyUserByEmailAddressAsync(string agencyIdentifier, string emailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserByAgencyIdandAgencyUserId", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserByAgencyIdandAgencyUserIdResponse")]
        AgencyUser GetAgencyUserByAgencyIdandAgencyUserId(string Agency_Id, string AgencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserByAgencyIdandAgencyUserId", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserByAgencyIdandAgencyUserIdResponse")]
        System.Threading.Tasks.Task<AgencyUser> GetAgencyUserByAgencyIdandAgencyUserIdAsync(string Agency_Id, string AgencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/AddAgencyUserResponse")]
        int AddAgencyUser(string agencyIdentifier, AgencyUser agencyUser);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/AddAgencyUserResponse")]
        System.Threading.Tasks.Task<int> AddAgencyUserAsync(string agencyIdentifier, AgencyUser agencyUser);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyUserResponse")]
        bool UpdateAgencyUser(string agencyIdentifier, AgencyUser agencyUser);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyUserResponse")]
        System.Threading.Tasks.Task<bool> UpdateAgencyUserAsync(string agencyIdentifier, AgencyUser agencyUser);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyUserEmail", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyUserEmailResponse")]
        bool UpdateAgencyUserEmail(string agencyIdentifier, AgencyUser agencyUser);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyUserEmail", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyUserEmailResponse")]
        System.Threading.Tasks.Task<bool> UpdateAgencyUserEmailAsync(string agencyIdentifier, AgencyUser agencyUser);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyUserPassword", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyUserPasswordResponse")]
        bool UpdateAgencyUserPassword(string agencyIdentifier, string emailAddress, string password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyUserPassword", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyUserPasswordResponse")]
        System.Threading.Tasks.Task<bool> UpdateAgencyUserPasswordAsync(string agencyIdentifier, string emailAddress, string password);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GenerateRandomPasswordToAgencyUserEmail", ReplyAction = "http://tempuri.org/ISecureClient/GenerateRandomPasswordToAgencyUserEmailResponse")]
        bool GenerateRandomPasswordToAgencyUserEmail(string agencyIdentifier, string emailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GenerateRandomPasswordToAgencyUserEmail", ReplyAction = "http://tempuri.org/ISecureClient/GenerateRandomPasswordToAgencyUserEmailResponse")]
        System.Threading.Tasks.Task<bool> GenerateRandomPasswordToAgencyUserEmailAsync(string agencyIdentifier, string emailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/DeleteAgencyUserResponse")]
        bool DeleteAgencyUser(string agencyIdentifier, int userId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/DeleteAgencyUserResponse")]
        System.Threading.Tasks.Task<bool> DeleteAgencyUserAsync(string agencyIdentifier, int userId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/VerifyUser", ReplyAction = "http://tempuri.org/ISecureClient/VerifyUserResponse")]
        bool VerifyUser(string agencyIdentifier, string emailAddress, string userPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/VerifyUser", ReplyAction = "http://tempuri.org/ISecureClient/VerifyUserResponse")]
        System.Threading.Tasks.Task<bool> VerifyUserAsync(string agencyIdentifier, string emailAddress, string userPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/VerifyAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/VerifyAgencyUserResponse")]
        bool VerifyAgencyUser(string agencyIdentifier, string emailAddress, string userPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/VerifyAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/VerifyAgencyUserResponse")]
        System.Threading.Tasks.Task<bool> VerifyAgencyUserAsync(string agencyIdentifier, string emailAddress, string userPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LoginAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/LoginAgencyUserResponse")]
        bool LoginAgencyUser(string agency_Id, string emailAddress, string userPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/LoginAgencyUser", ReplyAction = "http://tempuri.org/ISecureClient/LoginAgencyUserResponse")]
        System.Threading.Tasks.Task<bool> LoginAgencyUserAsync(string agency_Id, string emailAddress, string userPassword);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUsersEmails", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUsersEmailsResponse")]
        System.Collections.Generic.List<string> GetAgencyUsersEmails(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUsersEmails", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUsersEmailsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetAgencyUsersEmailsAsync(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUsers", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUsersResponse")]
        System.Collections.Generic.List<AgencyUser> GetAgencyUsers(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUsers", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUsersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<AgencyUser>> GetAgencyUsersAsync(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/WebFormExistsForAgency", ReplyAction = "http://tempuri.org/ISecureClient/WebFormExistsForAgencyResponse")]
        bool WebFormExistsForAgency(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/WebFormExistsForAgency", ReplyAction = "http://tempuri.org/ISecureClient/WebFormExistsForAgencyResponse")]
        System.Threading.Tasks.Task<bool> WebFormExistsForAgencyAsync(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebForms", ReplyAction = "http://tempuri.org/ISecureClient/GetWebFormsResponse")]
        System.Collections.Generic.List<WebForm> GetWebForms(string agency_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebForms", ReplyAction = "http://tempuri.org/ISecureClient/GetWebFormsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<WebForm>> GetWebFormsAsync(string agency_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebFormDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetWebFormDefaultsResponse")]
        System.Collections.Generic.List<WebFormDefault> GetWebFormDefaults(string webForm_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetWebFormDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetWebFormDefaultsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<WebFormDefault>> GetWebFormDefaultsAsync(string webForm_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/PerformLexisNexisDriverAndAutoLookUp", ReplyAction = "http://tempuri.org/ISecureClient/PerformLexisNexisDriverAndAutoLookUpResponse")]
        LexisNexisResponse PerformLexisNexisDriverAndAutoLookUp(LexisNexisRequest lexisNexisRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/PerformLexisNexisDriverAndAutoLookUp", ReplyAction="http://tempuri.org/ISecureClient/PerformLexisNexisDriverAndAutoLookUpResponse")]
        System.Threading.Tasks.Task<LexisNexisResponse> PerformLexisNexisDriverAndAutoLookUpAsync(LexisNexisRequest lexisNexisRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/CheckLexisNexisDriverAndAutoLookupAlreadyRun", ReplyAction = "http://tempuri.org/ISecureClient/CheckLexisNexisDriverAndAutoLookupAlreadyRunResponse")]
        LexisNexisResponse CheckLexisNexisDriverAndAutoLookupAlreadyRun(LexisNexisRequest lexisNexisRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/CheckLexisNexisDriverAndAutoLookupAlreadyRun", ReplyAction="http://tempuri.org/ISecureClient/CheckLexisNexisDriverAndAutoLookupAlreadyRunResponse")]
        System.Threading.Tasks.Task<LexisNexisResponse> CheckLexisNexisDriverAndAutoLookupAlreadyRunAsync(LexisNexisRequest lexisNexisRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddCalculatorAmounts", ReplyAction = "http://tempuri.org/ISecureClient/AddCalculatorAmountsResponse")]
        int AddCalculatorAmounts(string agencyIdentifier, CalculatorAmounts calculatorAmounts);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddCalculatorAmounts", ReplyAction = "http://tempuri.org/ISecureClient/AddCalculatorAmountsResponse")]
        System.Threading.Tasks.Task<int> AddCalculatorAmountsAsync(string agencyIdentifier, CalculatorAmounts calculatorAmounts);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateCalculatorAmounts", ReplyAction = "http://tempuri.org/ISecureClient/UpdateCalculatorAmountsResponse")]
        bool UpdateCalculatorAmounts(string agencyIdentifier, CalculatorAmounts calculatorAmounts);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateCalculatorAmounts", ReplyAction = "http://tempuri.org/ISecureClient/UpdateCalculatorAmountsResponse")]
        System.Threading.Tasks.Task<bool> UpdateCalculatorAmountsAsync(string agencyIdentifier, CalculatorAmounts calculatorAmounts);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCurrentCalculatorAmounts", ReplyAction = "http://tempuri.org/ISecureClient/GetCurrentCalculatorAmountsResponse")]
        CalculatorAmounts GetCurrentCalculatorAmounts(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCurrentCalculatorAmounts", ReplyAction = "http://tempuri.org/ISecureClient/GetCurrentCalculatorAmountsResponse")]
        System.Threading.Tasks.Task<CalculatorAmounts> GetCurrentCalculatorAmountsAsync(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCalculatorAmountsById", ReplyAction = "http://tempuri.org/ISecureClient/GetCalculatorAmountsByIdResponse")]
        CalculatorAmounts GetCalculatorAmountsById(string agencyIdentifier, int calculatorAmountsId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCalculatorAmountsById", ReplyAction = "http://tempuri.org/ISecureClient/GetCalculatorAmountsByIdResponse")]
        System.Threading.Tasks.Task<CalculatorAmounts> GetCalculatorAmountsByIdAsync(string agencyIdentifier, int calculatorAmountsId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RecordHardwareInfo", ReplyAction = "http://tempuri.org/ISecureClient/RecordHardwareInfoResponse")]
        bool RecordHardwareInfo(string agencyIndentifier, HardwareInfo hardwareInfo);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/RecordHardwareInfo", ReplyAction = "http://tempuri.org/ISecureClient/RecordHardwareInfoResponse")]
        System.Threading.Tasks.Task<bool> RecordHardwareInfoAsync(string agencyIndentifier, HardwareInfo hardwareInfo);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetEmployeeByMachineName", ReplyAction = "http://tempuri.org/ISecureClient/GetEmployeeByMachineNameResponse")]
        Employee GetEmployeeByMachineName(string machineName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetEmployeeByMachineName", ReplyAction = "http://tempuri.org/ISecureClient/GetEmployeeByMachineNameResponse")]
        System.Threading.Tasks.Task<Employee> GetEmployeeByMachineNameAsync(string machineName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAudit", ReplyAction = "http://tempuri.org/ISecureClient/AddAuditResponse")]
        int AddAudit(Audit audit);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAudit", ReplyAction = "http://tempuri.org/ISecureClient/AddAuditResponse")]
        System.Threading.Tasks.Task<int> AddAuditAsync(Audit audit);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddFeatureUsage", ReplyAction = "http://tempuri.org/ISecureClient/AddFeatureUsageResponse")]
        int AddFeatureUsage(FeatureUsage featureUsage);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddFeatureUsage", ReplyAction = "http://tempuri.org/ISecureClient/AddFeatureUsageResponse")]
        System.Threading.Tasks.Task<int> AddFeatureUsageAsync(FeatureUsage featureUsage);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GenerateQRWebSSOToken", ReplyAction = "http://tempuri.org/ISecureClient/GenerateQRWebSSOTokenResponse")]
        string GenerateQRWebSSOToken(string agency_Id, string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GenerateQRWebSSOToken", ReplyAction = "http://tempuri.org/ISecureClient/GenerateQRWebSSOTokenResponse")]
        System.Threading.Tasks.Task<string> GenerateQRWebSSOTokenAsync(string agency_Id, string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddPropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/AddPropertyClaimResponse")]
        int AddPropertyClaim(string agencyIndentifier, Claim claim);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddPropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/AddPropertyClaimResponse")]
        System.Threading.Tasks.Task<int> AddPropertyClaimAsync(string agencyIndentifier, Claim claim);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdatePropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/UpdatePropertyClaimResponse")]
        bool UpdatePropertyClaim(string agencyIndentifier, Claim claim);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdatePropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/UpdatePropertyClaimResponse")]
        System.Threading.Tasks.Task<bool> UpdatePropertyClaimAsync(string agencyIndentifier, Claim claim);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeletePropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/DeletePropertyClaimResponse")]
        bool DeletePropertyClaim(string agencyIndentifier, int claimId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeletePropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/DeletePropertyClaimResponse")]
        System.Threading.Tasks.Task<bool> DeletePropertyClaimAsync(string agencyIndentifier, int claimId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyClaimResponse")]
        Claim GetPropertyClaim(string agencyIndentifier, int claimId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyClaim", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyClaimResponse")]
        System.Threading.Tasks.Task<Claim> GetPropertyClaimAsync(string agencyIndentifier, int claimId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyClaimsByLeadId", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyClaimsByLeadIdResponse")]
        System.Collections.Generic.List<Claim> GetPropertyClaimsByLeadId(string agencyIndentifier, int leadId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyClaimsByLeadId", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyClaimsByLeadIdResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Claim>> GetPropertyClaimsByLeadIdAsync(string agencyIndentifier, int leadId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyClaimsByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyClaimsByPropertyIdResponse")]
        System.Collections.Generic.List<Claim> GetPropertyClaimsByPropertyId(string agency_Id, int propertyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetPropertyClaimsByPropertyId", ReplyAction = "http://tempuri.org/ISecureClient/GetPropertyClaimsByPropertyIdResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<Claim>> GetPropertyClaimsByPropertyIdAsync(string agency_Id, int propertyId);


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddLeadReminder", ReplyAction = "http://tempuri.org/ISecureClient/AddLeadReminderResponse")]
        int AddLeadReminder(string agencyIdentifier, LeadReminder leadReminder);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddLeadReminder", ReplyAction = "http://tempuri.org/ISecureClient/AddLeadReminderResponse")]
        System.Threading.Tasks.Task<int> AddLeadReminderAsync(string agencyIdentifier, LeadReminder leadReminder);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateLeadReminder", ReplyAction = "http://tempuri.org/ISecureClient/UpdateLeadReminderResponse")]
        bool UpdateLeadReminder(string agencyIdentifier, LeadReminder leadReminder);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateLeadReminder", ReplyAction = "http://tempuri.org/ISecureClient/UpdateLeadReminderResponse")]
        System.Threading.Tasks.Task<bool> UpdateLeadReminderAsync(string agencyIdentifier, LeadReminder leadReminder);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteLeadReminder", ReplyAction = "http://tempuri.org/ISecureClient/DeleteLeadReminderResponse")]
        bool DeleteLeadReminder(string agencyIdentifier, int leadReminderId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteLeadReminder", ReplyAction = "http://tempuri.org/ISecureClient/DeleteLeadReminderResponse")]
        System.Threading.Tasks.Task<bool> DeleteLeadReminderAsync(string agencyIdentifier, int leadReminderId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadReminderById", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadReminderByIdResponse")]
        LeadReminder GetLeadReminderById(string agencyIdentifier, int leadReminderId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadReminderById", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadReminderByIdResponse")]
        System.Threading.Tasks.Task<LeadReminder> GetLeadReminderByIdAsync(string agencyIdentifier, int leadReminderId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadRemindersByEmailAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadRemindersByEmailAddressResponse")]
        System.Collections.Generic.List<LeadReminder> GetLeadRemindersByEmailAddress(string agencyIdentifier, string emailAddress);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLeadRemindersByEmailAddress", ReplyAction = "http://tempuri.org/ISecureClient/GetLeadRemindersByEmailAddressResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<LeadReminder>> GetLeadRemindersByEmailAddressAsync(string agencyIdentifier, string emailAddress);


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUnderwritingGuidelinesByCarrierFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetUnderwritingGuidelinesByCarrierFormTypeAndStateResponse")]
        System.Collections.Generic.List<UnderwritingGuideline> GetUnderwritingGuidelinesByCarrierFormTypeAndState(string carrier_Id, FormType formType, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUnderwritingGuidelinesByCarrierFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetUnderwritingGuidelinesByCarrierFormTypeAndStateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<UnderwritingGuideline>> GetUnderwritingGuidelinesByCarrierFormTypeAndStateAsync(string carrier_Id, FormType formType, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUGByCarrierFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetUGByCarrierFormTypeAndStateResponse")]
        System.Collections.Generic.List<UnderwritingGuideline> GetUGByCarrierFormTypeAndState(string carrier_Id, FormType formType, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUGByCarrierFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetUGByCarrierFormTypeAndStateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<UnderwritingGuideline>> GetUGByCarrierFormTypeAndStateAsync(string carrier_Id, FormType formType, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrier", ReplyAction = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrierResponse")]
        System.Collections.Generic.List<string> GetUGViolationsForLeadAndCarrier(string agency_Id, int leadId, string carrier_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrier", ReplyAction = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrierResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetUGViolationsForLeadAndCarrierAsync(string agency_Id, int leadId, string carrier_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrierByFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrierByFormTypeAndStateResponse")]
        System.Collections.Generic.List<string> GetUGViolationsForLeadAndCarrierByFormTypeAndState(string agency_Id, int leadId, string carrier_Id, FormType formType, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrierByFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetUGViolationsForLeadAndCarrierByFormTypeAndStateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetUGViolationsForLeadAndCarrierByFormTypeAndStateAsync(string agency_Id, int leadId, string carrier_Id, FormType formType, string state);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuotableSitesForLeadNoUGViolations", ReplyAction = "http://tempuri.org/ISecureClient/GetQuotableSitesForLeadNoUGViolationsResponse")]
        System.Collections.Generic.List<string> GetQuotableSitesForLeadNoUGViolations(string agency_Id, int leadId, LineOfBusiness lineOfBusiness, bool handsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuotableSitesForLeadNoUGViolations", ReplyAction = "http://tempuri.org/ISecureClient/GetQuotableSitesForLeadNoUGViolationsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetQuotableSitesForLeadNoUGViolationsAsync(string agency_Id, int leadId, LineOfBusiness lineOfBusiness, bool handsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUGCountByQRFormField", ReplyAction = "http://tempuri.org/ISecureClient/GetUGCountByQRFormFieldResponse")]
        int GetUGCountByQRFormField(string formField_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetUGCountByQRFormField", ReplyAction = "http://tempuri.org/ISecureClient/GetUGCountByQRFormFieldResponse")]
        System.Threading.Tasks.Task<int> GetUGCountByQRFormFieldAsync(string formField_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddQuoteTimeout", ReplyAction = "http://tempuri.org/ISecureClient/AddQuoteTimeoutResponse")]
        int AddQuoteTimeout(QuoteTimeout quoteTimeout);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddQuoteTimeout", ReplyAction = "http://tempuri.org/ISecureClient/AddQuoteTimeoutResponse")]
        System.Threading.Tasks.Task<int> AddQuoteTimeoutAsync(QuoteTimeout quoteTimeout);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuickLinksDisplayInfo", ReplyAction = "http://tempuri.org/ISecureClient/GetQuickLinksDisplayInfoResponse")]
        System.Collections.Generic.List<QuickLink> GetQuickLinksDisplayInfo(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuickLinksDisplayInfo", ReplyAction = "http://tempuri.org/ISecureClient/GetQuickLinksDisplayInfoResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<QuickLink>> GetQuickLinksDisplayInfoAsync(string agencyIdentifier);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetMasterQuickLinks", ReplyAction = "http://tempuri.org/ISecureClient/GetMasterQuickLinksResponse")]
        System.Collections.Generic.List<QuickLink> GetMasterQuickLinks();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetMasterQuickLinks", ReplyAction = "http://tempuri.org/ISecureClient/GetMasterQuickLinksResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<QuickLink>> GetMasterQuickLinksAsync();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddQuickLink", ReplyAction = "http://tempuri.org/ISecureClient/AddQuickLinkResponse")]
        int AddQuickLink(string agencyIdentifier, QuickLink quickLink);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddQuickLink", ReplyAction = "http://tempuri.org/ISecureClient/AddQuickLinkResponse")]
        System.Threading.Tasks.Task<int> AddQuickLinkAsync(string agencyIdentifier, QuickLink quickLink);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteQuickLink", ReplyAction = "http://tempuri.org/ISecureClient/DeleteQuickLinkResponse")]
        bool DeleteQuickLink(string agencyIdentifier, int quickLinkId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteQuickLink", ReplyAction = "http://tempuri.org/ISecureClient/DeleteQuickLinkResponse")]
        System.Threading.Tasks.Task<bool> DeleteQuickLinkAsync(string agencyIdentifier, int quickLinkId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuickLinkById", ReplyAction = "http://tempuri.org/ISecureClient/GetQuickLinkByIdResponse")]
        QuickLink GetQuickLinkById(string agencyIdentifier, int quickLinkId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuickLinkById", ReplyAction = "http://tempuri.org/ISecureClient/GetQuickLinkByIdResponse")]
        System.Threading.Tasks.Task<QuickLink> GetQuickLinkByIdAsync(string agencyIdentifier, int quickLinkId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateQuickLink", ReplyAction="http://tempuri.org/ISecureClient/UpdateQuickLinkResponse")]
        bool UpdateQuickLink(string agencyIdentifier, QuickLink quickLink);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateQuickLink", ReplyAction="http://tempuri.org/ISecureClient/UpdateQuickLinkResponse")]
        System.Threading.Tasks.Task<bool> UpdateQuickLinkAsync(string agencyIdentifier, QuickLink quickLink);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLatestBelmeRoEarlyAccessVersionInformation", ReplyAction = "http://tempuri.org/ISecureClient/GetLatestBelmeRoEarlyAccessVersionInformationResponse")]
        VersionInformation GetLatestBelmeRoEarlyAccessVersionInformation();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLatestBelmeRoEarlyAccessVersionInformation", ReplyAction = "http://tempuri.org/ISecureClient/GetLatestBelmeRoEarlyAccessVersionInformationResponse")]
        System.Threading.Tasks.Task<VersionInformation> GetLatestBelmeRoEarlyAccessVersionInformationAsync();


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLatestBelmeRoReleaseVersionInformation", ReplyAction = "http://tempuri.org/ISecureClient/GetLatestBelmeRoReleaseVersionInformationResponse")]
        VersionInformation GetLatestBelmeRoReleaseVersionInformation();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLatestBelmeRoReleaseVersionInformation", ReplyAction = "http://tempuri.org/ISecureClient/GetLatestBelmeRoReleaseVersionInformationResponse")]
        System.Threading.Tasks.Task<VersionInformation> GetLatestBelmeRoReleaseVersionInformationAsync();


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserDefaultsResponse")]
        System.Collections.Generic.List<AgencyUserDefault> GetAgencyUserDefaults(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAgencyUserDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetAgencyUserDefaultsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<AgencyUserDefault>> GetAgencyUserDefaultsAsync(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAgencyUserDefault", ReplyAction = "http://tempuri.org/ISecureClient/AddAgencyUserDefaultResponse")]
        int AddAgencyUserDefault(AgencyUserDefault agencyUserDefault);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAgencyUserDefault", ReplyAction = "http://tempuri.org/ISecureClient/AddAgencyUserDefaultResponse")]
        System.Threading.Tasks.Task<int> AddAgencyUserDefaultAsync(AgencyUserDefault agencyUserDefault);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyUserDefault", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyUserDefaultResponse")]
        bool UpdateAgencyUserDefault(AgencyUserDefault agencyUserDefault);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateAgencyUserDefault", ReplyAction = "http://tempuri.org/ISecureClient/UpdateAgencyUserDefaultResponse")]
        System.Threading.Tasks.Task<bool> UpdateAgencyUserDefaultAsync(AgencyUserDefault agencyUserDefault);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteAgencyUserDefault", ReplyAction = "http://tempuri.org/ISecureClient/DeleteAgencyUserDefaultResponse")]
        bool DeleteAgencyUserDefault(int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteAgencyUserDefault", ReplyAction = "http://tempuri.org/ISecureClient/DeleteAgencyUserDefaultResponse")]
        System.Threading.Tasks.Task<bool> DeleteAgencyUserDefaultAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveAgencyUserDefaults", ReplyAction = "http://tempuri.org/ISecureClient/SaveAgencyUserDefaultsResponse")]
        bool SaveAgencyUserDefaults(System.Collections.Generic.List<AgencyUserDefault> agencyUserDefaults);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveAgencyUserDefaults", ReplyAction = "http://tempuri.org/ISecureClient/SaveAgencyUserDefaultsResponse")]
        System.Threading.Tasks.Task<bool> SaveAgencyUserDefaultsAsync(System.Collections.Generic.List<AgencyUserDefault> agencyUserDefaults);


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuoteSummarySettings", ReplyAction = "http://tempuri.org/ISecureClient/GetQuoteSummarySettingsResponse")]
        QuoteSummarySettings GetQuoteSummarySettings(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuoteSummarySettings", ReplyAction = "http://tempuri.org/ISecureClient/GetQuoteSummarySettingsResponse")]
        System.Threading.Tasks.Task<QuoteSummarySettings> GetQuoteSummarySettingsAsync(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddQuoteSummarySettings", ReplyAction = "http://tempuri.org/ISecureClient/AddQuoteSummarySettingsResponse")]
        string AddQuoteSummarySettings(QuoteSummarySettings quoteSummarySettings);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddQuoteSummarySettings", ReplyAction = "http://tempuri.org/ISecureClient/AddQuoteSummarySettingsResponse")]
        System.Threading.Tasks.Task<string> AddQuoteSummarySettingsAsync(QuoteSummarySettings quoteSummarySettings);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateQuoteSummarySettings", ReplyAction = "http://tempuri.org/ISecureClient/UpdateQuoteSummarySettingsResponse")]
        bool UpdateQuoteSummarySettings(QuoteSummarySettings quoteSummarySettings);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateQuoteSummarySettings", ReplyAction = "http://tempuri.org/ISecureClient/UpdateQuoteSummarySettingsResponse")]
        System.Threading.Tasks.Task<bool> UpdateQuoteSummarySettingsAsync(QuoteSummarySettings quoteSummarySettings);


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UploadCarrierLog", ReplyAction = "http://tempuri.org/ISecureClient/UploadCarrierLogResponse")]
        int UploadCarrierLog(CarrierLog carrierLog);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UploadCarrierLog", ReplyAction = "http://tempuri.org/ISecureClient/UploadCarrierLogResponse")]
        System.Threading.Tasks.Task<int> UploadCarrierLogAsync(CarrierLog carrierLog);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UploadCountyAppraiserLog", ReplyAction = "http://tempuri.org/ISecureClient/UploadCountyAppraiserLogResponse")]
        int UploadCountyAppraiserLog(CountyAppraiserLog countyAppraiserLog);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UploadCountyAppraiserLog", ReplyAction = "http://tempuri.org/ISecureClient/UploadCountyAppraiserLogResponse")]
        System.Threading.Tasks.Task<int> UploadCountyAppraiserLogAsync(CountyAppraiserLog countyAppraiserLog);


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAPI_Token", ReplyAction = "http://tempuri.org/ISecureClient/GetAPI_TokenResponse")]
        API_Token GetAPI_Token(System.Guid endpoint_id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAPI_Token", ReplyAction = "http://tempuri.org/ISecureClient/GetAPI_TokenResponse")]
        System.Threading.Tasks.Task<API_Token> GetAPI_TokenAsync(System.Guid endpoint_id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAPI_TokenBySiteLogin", ReplyAction = "http://tempuri.org/ISecureClient/GetAPI_TokenBySiteLoginResponse")]
        API_Token GetAPI_TokenBySiteLogin(System.Guid endpoint_id, System.Guid siteLogin_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAPI_TokenBySiteLogin", ReplyAction = "http://tempuri.org/ISecureClient/GetAPI_TokenBySiteLoginResponse")]
        System.Threading.Tasks.Task<API_Token> GetAPI_TokenBySiteLoginAsync(System.Guid endpoint_id, System.Guid siteLogin_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAPI_Token", ReplyAction = "http://tempuri.org/ISecureClient/AddAPI_TokenResponse")]
        int AddAPI_Token(API_Token token);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddAPI_Token", ReplyAction = "http://tempuri.org/ISecureClient/AddAPI_TokenResponse")]
        System.Threading.Tasks.Task<int> AddAPI_TokenAsync(API_Token token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UspsVerifyAddress", ReplyAction="http://tempuri.org/ISecureClient/UspsVerifyAddressResponse")]
        VerifyAddressResponse UspsVerifyAddress(VerifyAddressRequest verifyAddressRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UspsVerifyAddress", ReplyAction="http://tempuri.org/ISecureClient/UspsVerifyAddressResponse")]
        System.Threading.Tasks.Task<VerifyAddressResponse> UspsVerifyAddressAsync(VerifyAddressRequest verifyAddressRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLexisNexisOrderSummariesToDate", ReplyAction = "http://tempuri.org/ISecureClient/GetLexisNexisOrderSummariesToDateResponse")]
        System.Collections.Generic.List<LexisNexisOrderSummary> GetLexisNexisOrderSummariesToDate(string agency_Id, string startDate);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetLexisNexisOrderSummariesToDate", ReplyAction = "http://tempuri.org/ISecureClient/GetLexisNexisOrderSummariesToDateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<LexisNexisOrderSummary>> GetLexisNexisOrderSummariesToDateAsync(string agency_Id, string startDate);


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/QRHash", ReplyAction = "http://tempuri.org/ISecureClient/QRHashResponse")]
        string QRHash(string plainString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/QRHash", ReplyAction = "http://tempuri.org/ISecureClient/QRHashResponse")]
        System.Threading.Tasks.Task<string> QRHashAsync(string plainString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/QRUnhash", ReplyAction = "http://tempuri.org/ISecureClient/QRUnhashResponse")]
        string QRUnhash(string hashString);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/QRUnhash", ReplyAction = "http://tempuri.org/ISecureClient/QRUnhashResponse")]
        System.Threading.Tasks.Task<string> QRUnhashAsync(string hashString);


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAllCarrierDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetAllCarrierDefaultsResponse")]
        System.Collections.Generic.List<CarrierDefault> GetAllCarrierDefaults(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAllCarrierDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetAllCarrierDefaultsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<CarrierDefault>> GetAllCarrierDefaultsAsync(string agencyUser_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierDefaultsResponse")]
        System.Collections.Generic.List<CarrierDefault> GetCarrierDefaults(string agencyUser_Id, string carrier_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierDefaults", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierDefaultsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<CarrierDefault>> GetCarrierDefaultsAsync(string agencyUser_Id, string carrier_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddCarrierDefault", ReplyAction = "http://tempuri.org/ISecureClient/AddCarrierDefaultResponse")]
        int AddCarrierDefault(CarrierDefault carrierDefault);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddCarrierDefault", ReplyAction = "http://tempuri.org/ISecureClient/AddCarrierDefaultResponse")]
        System.Threading.Tasks.Task<int> AddCarrierDefaultAsync(CarrierDefault carrierDefault);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateCarrierDefault", ReplyAction = "http://tempuri.org/ISecureClient/UpdateCarrierDefaultResponse")]
        bool UpdateCarrierDefault(CarrierDefault carrierDefault);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/UpdateCarrierDefault", ReplyAction = "http://tempuri.org/ISecureClient/UpdateCarrierDefaultResponse")]
        System.Threading.Tasks.Task<bool> UpdateCarrierDefaultAsync(CarrierDefault carrierDefault);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteCarrierDefault", ReplyAction = "http://tempuri.org/ISecureClient/DeleteCarrierDefaultResponse")]
        bool DeleteCarrierDefault(int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteCarrierDefault", ReplyAction = "http://tempuri.org/ISecureClient/DeleteCarrierDefaultResponse")]
        System.Threading.Tasks.Task<bool> DeleteCarrierDefaultAsync(int id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveCarrierDefaults", ReplyAction = "http://tempuri.org/ISecureClient/SaveCarrierDefaultsResponse")]
        bool SaveCarrierDefaults(System.Collections.Generic.List<CarrierDefault> carrierDefaults);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveCarrierDefaults", ReplyAction = "http://tempuri.org/ISecureClient/SaveCarrierDefaultsResponse")]
        System.Threading.Tasks.Task<bool> SaveCarrierDefaultsAsync(System.Collections.Generic.List<CarrierDefault> carrierDefaults);


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetOverlayURL", ReplyAction = "http://tempuri.org/ISecureClient/GetOverlayURLResponse")]
        string GetOverlayURL(string agency_id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetOverlayURL", ReplyAction = "http://tempuri.org/ISecureClient/GetOverlayURLResponse")]
        System.Threading.Tasks.Task<string> GetOverlayURLAsync(string agency_id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutosByVIN", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutosByVINResponse")]
        System.Collections.Generic.List<DataOneAuto> GetDataOneAutosByVIN(string vin);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutosByVIN", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutosByVINResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<DataOneAuto>> GetDataOneAutosByVINAsync(string vin);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveDataOneAuto", ReplyAction = "http://tempuri.org/ISecureClient/SaveDataOneAutoResponse")]
        int SaveDataOneAuto(DataOneAuto dataOneAuto);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SaveDataOneAuto", ReplyAction = "http://tempuri.org/ISecureClient/SaveDataOneAutoResponse")]
        System.Threading.Tasks.Task<int> SaveDataOneAutoAsync(DataOneAuto dataOneAuto);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutoMakes", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutoMakesResponse")]
        System.Collections.Generic.List<string> GetDataOneAutoMakes(string year);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutoMakes", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutoMakesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetDataOneAutoMakesAsync(string year);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutoModels", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutoModelsResponse")]
        System.Collections.Generic.List<string> GetDataOneAutoModels(string year, string make);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutoModels", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutoModelsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetDataOneAutoModelsAsync(string year, string make);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutoStyles", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutoStylesResponse")]
        System.Collections.Generic.List<string> GetDataOneAutoStyles(string year, string make, string model);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutoStyles", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutoStylesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetDataOneAutoStylesAsync(string year, string make, string model);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutos", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutosResponse")]
        System.Collections.Generic.List<DataOneAuto> GetDataOneAutos(string year, string make, string model, string style);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetDataOneAutos", ReplyAction = "http://tempuri.org/ISecureClient/GetDataOneAutosResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<DataOneAuto>> GetDataOneAutosAsync(string year, string make, string model, string style);


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AttomDataPropertyInformationLookUp", ReplyAction = "http://tempuri.org/ISecureClient/AttomDataPropertyInformationLookUpResponse")]
        AttomDataResponse AttomDataPropertyInformationLookUp(AttomDataRequest attomDataRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AttomDataPropertyInformationLookUp", ReplyAction = "http://tempuri.org/ISecureClient/AttomDataPropertyInformationLookUpResponse")]
        System.Threading.Tasks.Task<AttomDataResponse> AttomDataPropertyInformationLookUpAsync(AttomDataRequest attomDataRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/CheckAttomDataPropertyInfortmationLookupAlreadyRun", ReplyAction = "http://tempuri.org/ISecureClient/CheckAttomDataPropertyInfortmationLookupAlreadyRunResponse")]
        AttomDataResponse CheckAttomDataPropertyInfortmationLookupAlreadyRun(AttomDataRequest attomDataRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/CheckAttomDataPropertyInfortmationLookupAlreadyRun", ReplyAction = "http://tempuri.org/ISecureClient/CheckAttomDataPropertyInfortmationLookupAlreadyRunResponse")]
        System.Threading.Tasks.Task<AttomDataResponse> CheckAttomDataPropertyInfortmationLookupAlreadyRunAsync(AttomDataRequest attomDataRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAttomDataLatLong", ReplyAction = "http://tempuri.org/ISecureClient/GetAttomDataLatLongResponse")]
        LatLongResponse GetAttomDataLatLong(LatLongRequest LatLongRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAttomDataLatLong", ReplyAction = "http://tempuri.org/ISecureClient/GetAttomDataLatLongResponse")]
        System.Threading.Tasks.Task<LatLongResponse> GetAttomDataLatLongAsync(LatLongRequest LatLongRequest);


        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierURL", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierURLResponse")]
        string GetCarrierURL(string carrier_Id, string state, System.Nullable<FormType> formType, string agency_Id, string agencyUser_Id, string carrierLoginUserName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetCarrierURL", ReplyAction = "http://tempuri.org/ISecureClient/GetCarrierURLResponse")]
        System.Threading.Tasks.Task<string> GetCarrierURLAsync(string carrier_Id, string state, System.Nullable<FormType> formType, string agency_Id, string agencyUser_Id, string carrierLoginUserName);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetNaicCarriers", ReplyAction = "http://tempuri.org/ISecureClient/GetNaicCarriersResponse")]
        System.Collections.Generic.List<string> GetNaicCarriers();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetNaicCarriers", ReplyAction = "http://tempuri.org/ISecureClient/GetNaicCarriersResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetNaicCarriersAsync();

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusiness", ReplyAction = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusinessResponse")]
        System.Collections.Generic.List<string> GetNaicCarriersByLineOfBusiness(LineOfBusiness lineOfBusiness);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusiness", ReplyAction = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusinessResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetNaicCarriersByLineOfBusinessAsync(LineOfBusiness lineOfBusiness);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusinessAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusinessAndStateResponse")]
        System.Collections.Generic.List<string> GetNaicCarriersByLineOfBusinessAndState(LineOfBusiness lineOfBusiness, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusinessAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetNaicCarriersByLineOfBusinessAndStateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetNaicCarriersByLineOfBusinessAndStateAsync(LineOfBusiness lineOfBusiness, string state);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuotableSitesForLead", ReplyAction = "http://tempuri.org/ISecureClient/GetQuotableSitesForLeadResponse")]
        System.Collections.Generic.List<string> GetQuotableSitesForLead(string agencyIdentifier, int leadId, LineOfBusiness lineOfBusiness, bool handsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuotableSitesForLead", ReplyAction = "http://tempuri.org/ISecureClient/GetQuotableSitesForLeadResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetQuotableSitesForLeadAsync(string agencyIdentifier, int leadId, LineOfBusiness lineOfBusiness, bool handsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuotableSitesByFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetQuotableSitesByFormTypeAndStateResponse")]
        System.Collections.Generic.List<string> GetQuotableSitesByFormTypeAndState(string agencyIdentifier, FormType formType, string state, bool handsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetQuotableSitesByFormTypeAndState", ReplyAction = "http://tempuri.org/ISecureClient/GetQuotableSitesByFormTypeAndStateResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetQuotableSitesByFormTypeAndStateAsync(string agencyIdentifier, FormType formType, string state, bool handsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAllQuotableSites", ReplyAction = "http://tempuri.org/ISecureClient/GetAllQuotableSitesResponse")]
        System.Collections.Generic.List<string> GetAllQuotableSites(string agencyIdentifier, LineOfBusiness lineOfBusiness, bool handsFree);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetAllQuotableSites", ReplyAction = "http://tempuri.org/ISecureClient/GetAllQuotableSitesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<string>> GetAllQuotableSitesAsync(string agencyIdentifier, LineOfBusiness lineOfBusiness, bool handsFree);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetQRLeadByLeadId", ReplyAction="http://tempuri.org/ISecureClient/GetQRLeadByLeadIdResponse")]
        QRLead GetQRLeadByLeadId(string agency_id, int leadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetQRLeadByLeadId", ReplyAction="http://tempuri.org/ISecureClient/GetQRLeadByLeadIdResponse")]
        System.Threading.Tasks.Task<QRLead> GetQRLeadByLeadIdAsync(string agency_id, int leadId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddQuoteCallback", ReplyAction="http://tempuri.org/ISecureClient/AddQuoteCallbackResponse")]
        int AddQuoteCallback(QuoteCallback quoteCallback);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddQuoteCallback", ReplyAction="http://tempuri.org/ISecureClient/AddQuoteCallbackResponse")]
        System.Threading.Tasks.Task<int> AddQuoteCallbackAsync(QuoteCallback quoteCallback);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetQuoteCallbackByReferenceId", ReplyAction="http://tempuri.org/ISecureClient/GetQuoteCallbackByReferenceIdResponse")]
        QuoteCallback GetQuoteCallbackByReferenceId(string callbackReferenceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetQuoteCallbackByReferenceId", ReplyAction="http://tempuri.org/ISecureClient/GetQuoteCallbackByReferenceIdResponse")]
        System.Threading.Tasks.Task<QuoteCallback> GetQuoteCallbackByReferenceIdAsync(string callbackReferenceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddApiLog", ReplyAction="http://tempuri.org/ISecureClient/AddApiLogResponse")]
        int AddApiLog(ApiLog apiLog);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddApiLog", ReplyAction="http://tempuri.org/ISecureClient/AddApiLogResponse")]
        System.Threading.Tasks.Task<int> AddApiLogAsync(ApiLog apiLog);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateApiLogCallback", ReplyAction="http://tempuri.org/ISecureClient/UpdateApiLogCallbackResponse")]
        void UpdateApiLogCallback(ApiLog apiLog);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateApiLogCallback", ReplyAction="http://tempuri.org/ISecureClient/UpdateApiLogCallbackResponse")]
        System.Threading.Tasks.Task UpdateApiLogCallbackAsync(ApiLog apiLog);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetApiRequestBodyByCallbackReferenceId", ReplyAction="http://tempuri.org/ISecureClient/GetApiRequestBodyByCallbackReferenceIdResponse")]
        string GetApiRequestBodyByCallbackReferenceId(string callbackReferenceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetApiRequestBodyByCallbackReferenceId", ReplyAction="http://tempuri.org/ISecureClient/GetApiRequestBodyByCallbackReferenceIdResponse")]
        System.Threading.Tasks.Task<string> GetApiRequestBodyByCallbackReferenceIdAsync(string callbackReferenceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetPrinoNoUrl", ReplyAction="http://tempuri.org/ISecureClient/GetPrinoNoUrlResponse")]
        string GetPrinoNoUrl(string agency_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetPrinoNoUrl", ReplyAction="http://tempuri.org/ISecureClient/GetPrinoNoUrlResponse")]
        System.Threading.Tasks.Task<string> GetPrinoNoUrlAsync(string agency_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/PerformAdvancedSearch", ReplyAction="http://tempuri.org/ISecureClient/PerformAdvancedSearchResponse")]
        AdvancedSearchResult PerformAdvancedSearch(AdvancedSearchRequest advancedSearchRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/PerformAdvancedSearch", ReplyAction="http://tempuri.org/ISecureClient/PerformAdvancedSearchResponse")]
        System.Threading.Tasks.Task<AdvancedSearchResult> PerformAdvancedSearchAsync(AdvancedSearchRequest advancedSearchRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SendSystemEmail", ReplyAction = "http://tempuri.org/ISecureClient/SendSystemEmailResponse")]
        bool SendSystemEmail(SystemEmailRequest systemEmailRequest);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/SendSystemEmail", ReplyAction = "http://tempuri.org/ISecureClient/SendSystemEmailResponse")]
        System.Threading.Tasks.Task<bool> SendSystemEmailAsync(SystemEmailRequest systemEmailRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetPublicIP", ReplyAction="http://tempuri.org/ISecureClient/GetPublicIPResponse")]
        string GetPublicIP();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetPublicIP", ReplyAction="http://tempuri.org/ISecureClient/GetPublicIPResponse")]
        System.Threading.Tasks.Task<string> GetPublicIPAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveSiteCookies", ReplyAction="http://tempuri.org/ISecureClient/SaveSiteCookiesResponse")]
        int SaveSiteCookies(SiteCookie siteCookie);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/SaveSiteCookies", ReplyAction="http://tempuri.org/ISecureClient/SaveSiteCookiesResponse")]
        System.Threading.Tasks.Task<int> SaveSiteCookiesAsync(SiteCookie siteCookie);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetSiteCookies", ReplyAction="http://tempuri.org/ISecureClient/GetSiteCookiesResponse")]
        SiteCookie GetSiteCookies(string SiteLogin_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetSiteCookies", ReplyAction="http://tempuri.org/ISecureClient/GetSiteCookiesResponse")]
        System.Threading.Tasks.Task<SiteCookie> GetSiteCookiesAsync(string SiteLogin_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotQueueByAgency", ReplyAction="http://tempuri.org/ISecureClient/GetBotQueueByAgencyResponse")]
        System.Collections.Generic.List<BotSubmission> GetBotQueueByAgency(string agency_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotQueueByAgency", ReplyAction="http://tempuri.org/ISecureClient/GetBotQueueByAgencyResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<BotSubmission>> GetBotQueueByAgencyAsync(string agency_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotQueueByAgencyUser", ReplyAction="http://tempuri.org/ISecureClient/GetBotQueueByAgencyUserResponse")]
        System.Collections.Generic.List<BotSubmission> GetBotQueueByAgencyUser(string agencyUser_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotQueueByAgencyUser", ReplyAction="http://tempuri.org/ISecureClient/GetBotQueueByAgencyUserResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<BotSubmission>> GetBotQueueByAgencyUserAsync(string agencyUser_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotSubmission", ReplyAction="http://tempuri.org/ISecureClient/GetBotSubmissionResponse")]
        BotSubmission GetBotSubmission(string submission_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotSubmission", ReplyAction="http://tempuri.org/ISecureClient/GetBotSubmissionResponse")]
        System.Threading.Tasks.Task<BotSubmission> GetBotSubmissionAsync(string submission_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotSubmissionStatus", ReplyAction="http://tempuri.org/ISecureClient/GetBotSubmissionStatusResponse")]
        string GetBotSubmissionStatus(string submission_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotSubmissionStatus", ReplyAction="http://tempuri.org/ISecureClient/GetBotSubmissionStatusResponse")]
        System.Threading.Tasks.Task<string> GetBotSubmissionStatusAsync(string submission_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddToBotQueue", ReplyAction="http://tempuri.org/ISecureClient/AddToBotQueueResponse")]
        BotSubmissionResult AddToBotQueue(BotSubmission submission);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/AddToBotQueue", ReplyAction="http://tempuri.org/ISecureClient/AddToBotQueueResponse")]
        System.Threading.Tasks.Task<BotSubmissionResult> AddToBotQueueAsync(BotSubmission submission);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddBatchToBotQueue", ReplyAction = "http://tempuri.org/ISecureClient/AddBatchToBotQueueResponse")]
        System.Collections.Generic.List<BotSubmissionResult> AddBatchToBotQueue(System.Collections.Generic.List<BotSubmission> submissions);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/AddBatchToBotQueue", ReplyAction = "http://tempuri.org/ISecureClient/AddBatchToBotQueueResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<BotSubmissionResult>> AddBatchToBotQueueAsync(System.Collections.Generic.List<BotSubmission> submissions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/DeleteBotSubmission", ReplyAction="http://tempuri.org/ISecureClient/DeleteBotSubmissionResponse")]
        bool DeleteBotSubmission(string submission_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/DeleteBotSubmission", ReplyAction="http://tempuri.org/ISecureClient/DeleteBotSubmissionResponse")]
        System.Threading.Tasks.Task<bool> DeleteBotSubmissionAsync(string submission_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteBotSubmissionSeries", ReplyAction = "http://tempuri.org/ISecureClient/DeleteBotSubmissionSeriesResponse")]
        bool DeleteBotSubmissionSeries(string series_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/DeleteBotSubmissionSeries", ReplyAction = "http://tempuri.org/ISecureClient/DeleteBotSubmissionSeriesResponse")]
        System.Threading.Tasks.Task<bool> DeleteBotSubmissionSeriesAsync(string series_Id);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetNextBotSubmissionInQueue", ReplyAction="http://tempuri.org/ISecureClient/GetNextBotSubmissionInQueueResponse")]
        BotSubmission GetNextBotSubmissionInQueue(BotConfig config);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetNextBotSubmissionInQueue", ReplyAction="http://tempuri.org/ISecureClient/GetNextBotSubmissionInQueueResponse")]
        System.Threading.Tasks.Task<BotSubmission> GetNextBotSubmissionInQueueAsync(BotConfig config);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateBotSubmission", ReplyAction="http://tempuri.org/ISecureClient/UpdateBotSubmissionResponse")]
        bool UpdateBotSubmission(BotSubmissionUpdate submissionUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateBotSubmission", ReplyAction="http://tempuri.org/ISecureClient/UpdateBotSubmissionResponse")]
        System.Threading.Tasks.Task<bool> UpdateBotSubmissionAsync(BotSubmissionUpdate submissionUpdate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/CreateBotSubmissionReport", ReplyAction="http://tempuri.org/ISecureClient/CreateBotSubmissionReportResponse")]
        System.Guid CreateBotSubmissionReport(BotSubmissionReport botSubmissionReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/CreateBotSubmissionReport", ReplyAction="http://tempuri.org/ISecureClient/CreateBotSubmissionReportResponse")]
        System.Threading.Tasks.Task<System.Guid> CreateBotSubmissionReportAsync(BotSubmissionReport botSubmissionReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotSubmissionReports", ReplyAction="http://tempuri.org/ISecureClient/GetBotSubmissionReportsResponse")]
        System.Collections.Generic.List<BotSubmissionReport> GetBotSubmissionReports(string guidIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetBotSubmissionReports", ReplyAction="http://tempuri.org/ISecureClient/GetBotSubmissionReportsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<BotSubmissionReport>> GetBotSubmissionReportsAsync(string guidIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/DeleteBotSubmissionReport", ReplyAction="http://tempuri.org/ISecureClient/DeleteBotSubmissionReportResponse")]
        bool DeleteBotSubmissionReport(string report_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/DeleteBotSubmissionReport", ReplyAction="http://tempuri.org/ISecureClient/DeleteBotSubmissionReportResponse")]
        System.Threading.Tasks.Task<bool> DeleteBotSubmissionReportAsync(string report_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateBotSubmissionReportName", ReplyAction="http://tempuri.org/ISecureClient/UpdateBotSubmissionReportNameResponse")]
        bool UpdateBotSubmissionReportName(BotSubmissionReport botSubmissionReport);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/UpdateBotSubmissionReportName", ReplyAction="http://tempuri.org/ISecureClient/UpdateBotSubmissionReportNameResponse")]
        System.Threading.Tasks.Task<bool> UpdateBotSubmissionReportNameAsync(BotSubmissionReport botSubmissionReport);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/IsCentralized", ReplyAction="http://tempuri.org/ISecureClient/IsCentralizedResponse")]
        bool IsCentralized(string centralTableName, string agency_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/IsCentralized", ReplyAction="http://tempuri.org/ISecureClient/IsCentralizedResponse")]
        System.Threading.Tasks.Task<bool> IsCentralizedAsync(string centralTableName, string agency_Id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFranchiseLogins", ReplyAction = "http://tempuri.org/ISecureClient/GetFranchiseLoginsResponse")]
        System.Collections.Generic.List<CarrierLoginInfo> GetFranchiseLogins(string franchiseService_Id, string siteName);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISecureClient/GetFranchiseLogins", ReplyAction = "http://tempuri.org/ISecureClient/GetFranchiseLoginsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<CarrierLoginInfo>> GetFranchiseLoginsAsync(string franchiseService_Id, string siteName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAllActiveLogins", ReplyAction="http://tempuri.org/ISecureClient/GetAllActiveLoginsResponse")]
        System.Collections.Generic.List<CarrierLoginInfo> GetAllActiveLogins(string agency_Id, string userEmail, bool allUsers, bool franchise);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetAllActiveLogins", ReplyAction="http://tempuri.org/ISecureClient/GetAllActiveLoginsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<CarrierLoginInfo>> GetAllActiveLoginsAsync(string agency_Id, string userEmail, bool allUsers, bool franchise);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetLoginById", ReplyAction="http://tempuri.org/ISecureClient/GetLoginByIdResponse")]
        CarrierLoginInfo GetLoginById(string agency_Id, int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetLoginById", ReplyAction="http://tempuri.org/ISecureClient/GetLoginByIdResponse")]
        System.Threading.Tasks.Task<CarrierLoginInfo> GetLoginByIdAsync(string agency_Id, int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetLoginBySiteLoginId", ReplyAction="http://tempuri.org/ISecureClient/GetLoginBySiteLoginIdResponse")]
        CarrierLoginInfo GetLoginBySiteLoginId(string agency_Id, string siteLogin_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetLoginBySiteLoginId", ReplyAction="http://tempuri.org/ISecureClient/GetLoginBySiteLoginIdResponse")]
        System.Threading.Tasks.Task<CarrierLoginInfo> GetLoginBySiteLoginIdAsync(string agency_Id, string siteLogin_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetPermitSiteURL", ReplyAction="http://tempuri.org/ISecureClient/GetPermitSiteURLResponse")]
        string GetPermitSiteURL(Address address);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISecureClient/GetPermitSiteURL", ReplyAction="http://tempuri.org/ISecureClient/GetPermitSiteURLResponse")]
        System.Threading.Tasks.Task<string> GetPermitSiteURLAsync(Address address);
    }
}
