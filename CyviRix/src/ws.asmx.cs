using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace CyviRix
{
    #region Service Client

    [GeneratedCode("WebServiceStudio", "0.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "wsSoap", Namespace = "https://www.blitzleadmanager.com/ws.asmx/")]
    [XmlInclude(typeof(GenericResponse))]
    public class ws : SoapHttpClientProtocol
    {
        public ws()
        {
            this.Url = "https://www.blitzleadmanager.com/login/ws/ws.asmx";
        }

        [SoapDocumentMethod("https://www.blitzleadmanager.com/ws.asmx/GetCampaigns", RequestNamespace = "https://www.blitzleadmanager.com/ws.asmx/", ResponseNamespace = "https://www.blitzleadmanager.com/ws.asmx/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public CampaignResponse GetCampaigns([XmlElement(IsNullable = true)] string APIId, [XmlElement(IsNullable = true)] string TransactionId, int CompanyId)
        {
            object[] results = Invoke("GetCampaigns", new object[] { APIId, TransactionId, CompanyId });
            return (CampaignResponse)results[0];
        }

        public IAsyncResult BeginGetCampaigns(string APIId, string TransactionId, int CompanyId, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("GetCampaigns", new object[] { APIId, TransactionId, CompanyId }, callback, asyncState);
        }

        public CampaignResponse EndGetCampaigns(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (CampaignResponse)results[0];
        }

        [SoapDocumentMethod("https://www.blitzleadmanager.com/ws.asmx/AddLead", RequestNamespace = "https://www.blitzleadmanager.com/ws.asmx/", ResponseNamespace = "https://www.blitzleadmanager.com/ws.asmx/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public LeadAddResponse AddLead([XmlElement(IsNullable = true)] LeadAddRequest Lead)
        {
            object[] results = Invoke("AddLead", new object[] { Lead });
            return (LeadAddResponse)results[0];
        }

        public IAsyncResult BeginAddLead(LeadAddRequest Lead, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("AddLead", new object[] { Lead }, callback, asyncState);
        }

        public LeadAddResponse EndAddLead(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (LeadAddResponse)results[0];
        }

        [SoapDocumentMethod("https://www.blitzleadmanager.com/ws.asmx/AddLeadAndHistory", RequestNamespace = "https://www.blitzleadmanager.com/ws.asmx/", ResponseNamespace = "https://www.blitzleadmanager.com/ws.asmx/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public LeadAndHistoryAddResponse AddLeadAndHistory([XmlElement(IsNullable = true)] LeadAndHistoryAddRequest Lead)
        {
            object[] results = Invoke("AddLeadAndHistory", new object[] { Lead });
            return (LeadAndHistoryAddResponse)results[0];
        }

        public IAsyncResult BeginAddLeadAndHistory(LeadAndHistoryAddRequest Lead, AsyncCallback callback, object asyncState)
        {
            return BeginInvoke("AddLeadAndHistory", new object[] { Lead }, callback, asyncState);
        }

        public LeadAndHistoryAddResponse EndAddLeadAndHistory(IAsyncResult asyncResult)
        {
            object[] results = EndInvoke(asyncResult);
            return (LeadAndHistoryAddResponse)results[0];
        }
    }

    #endregion Service Client

    #region Service Models

    #region GetCampaigns

    [Serializable]
    [XmlInclude(typeof(CampaignResponse))]
    [GeneratedCode("WebServiceStudio", "0.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "https://www.blitzleadmanager.com/ws.asmx/")]
    public class GenericResponse
    {
        public bool Result;
        public string Message;
    }

    [Serializable]
    [GeneratedCode("WebServiceStudio", "0.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "https://www.blitzleadmanager.com/ws.asmx/")]
    public class CampaignResponse : GenericResponse
    {
        public Campaign[] Campaigns;
    }

    [Serializable]
    [GeneratedCode("WebServiceStudio", "0.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "https://www.blitzleadmanager.com/ws.asmx/")]
    public class Company
    {
        public int CompanyId;
        public String Name;
    }

    #endregion GetCampaigns

    #region AddLead

    [Serializable]
    [GeneratedCode("WebServiceStudio", "0.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "https://www.blitzleadmanager.com/ws.asmx/")]
    public class LeadAddRequest
    {
        public string APIId;
        public string TransactionId;
        public int CampaignId;
        public string Name;
        public string Address1;
        public string Address2;
        public string Address3;
        public string City;
        public string State;
        public string ZipCode;
        public string Country;
        public string Phone;
        public string Ext;
        public string Fax;
        public string EmailAddress;
        public string Website;
        public string Description;
        public string ContactName;
        public string Revenue;
        public string ContractDate;
        public string Custom1;
        public string Custom2;
        public string Custom3;
        public string Custom4;
        public string Custom5;
        public string Custom6;
        public string Custom7;
        public string Custom8;
        public string Custom9;
        public string Custom10;
        public string Custom11;
        public string Custom12;
        public string Custom13;
        public string Custom14;
        public string Custom15;
        public string Custom16;
        public string Custom17;
        public string Custom18;
        public string Custom19;
        public string Custom20;
    }

    [Serializable]
    [GeneratedCode("WebServiceStudio", "0.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "https://www.blitzleadmanager.com/ws.asmx/")]
    public class LeadAddResponse
    {
        public Boolean Result;
        public string Message;
        public int LeadId;
    }

    #endregion AddLead

    #region AddLeadAndHistory

    [Serializable]
    [GeneratedCode("WebServiceStudio", "0.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "https://www.blitzleadmanager.com/ws.asmx/")]
    public class LeadAndHistoryAddRequest
    {
        public string APIId;
        public string TransactionId;
        public string ProviderId;
        public string LeadType;
        public int LeadId;
        public string Name;
        public string Address1;
        public string Address2;
        public string Address3;
        public string City;
        public string State;
        public string ZipCode;
        public string Country;
        public string Phone;
        public string Ext;
        public string Fax;
        public string EmailAddress;
        public string Website;
        public string Description;
        public string ContactName;
        public string Revenue;
        public string ContractDate;
        public string Custom1;
        public string Custom2;
        public string Custom3;
        public string Custom4;
        public string Custom5;
        public string Custom6;
        public string Custom7;
        public string Custom8;
        public string Custom9;
        public string Custom10;
        public string Custom11;
        public string Custom12;
        public string Custom13;
        public string Custom14;
        public string Custom15;
        public string Custom16;
        public string Custom17;
        public string Custom18;
        public string Custom19;
        public string Custom20;
        public Boolean ExistingLeadAddHistoryOnly;
        public String Notes;
    }

    [Serializable]
    [GeneratedCode("WebServiceStudio", "0.0.0.0")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "https://www.blitzleadmanager.com/ws.asmx/")]
    public class LeadAndHistoryAddResponse
    {
        public Boolean LeadResult;
        public string LeadMessage;
        public Boolean HistoryResult;
        public string HistoryMessage;
        public int LeadId;
        public int LeadLogId;
    }

    #endregion AddLeadAndHistory

    #endregion Service Models
}
