using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace CyviRix
{
    [GeneratedCode("WebServiceStudio", "0.0.0.0")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [Serializable()]
    [XmlType(Namespace = "https://www.blitzleadmanager.com/ws.asmx/")]
    public partial class Campaign
    {
        public Int32 CampaignId;
        public string Name;
        public string Description;
        public bool Privacy;

        public int Id { get; set; }
        public string CampaignName { get; set; }
        public string CampaignCode { get; set; }
    }
}
