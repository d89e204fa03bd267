using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace CyviRix.QQCatalystBridge
{
    /// <summary>
    /// What the bridge sends back: ResponseType says whether it is a url, a file location or a
    /// message; members this side does not read are kept in ExtensionData.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "QQBridgeResponse", Namespace = "http://schemas.datacontract.org/2004/07/QQBridgeContracts")]
    public class QQBridgeResponse : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public EnumResponseType ResponseType { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CompositeType", Namespace = "http://schemas.datacontract.org/2004/07/QQBridgeService")]
    public class CompositeType : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }

        [DataMember]
        public bool BoolValue { get; set; }

        [DataMember]
        public string StringValue { get; set; }
    }

    /// <summary>
    /// The fault detail of BridgetoCatalyst; its members are kept in ExtensionData.
    /// </summary>
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/QQBridgeService")]
    public class ErrorDetail : IExtensibleDataObject
    {
        public ExtensionDataObject ExtensionData { get; set; }
    }
}
