using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CyviRix.QQCatalystBridge
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EnumResponseType", Namespace = "http://schemas.datacontract.org/2004/07/QQBridgeContracts")]
    public enum EnumResponseType
    {
        [EnumMember]
        Url = 0,

        [EnumMember]
        FileLocation = 1,

        [EnumMember]
        Message = 2,
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "QQCatalystBridge.IBridgeFromCatalyst")]
    public interface IBridgeFromCatalyst
    {
        [OperationContract(Action = "http://tempuri.org/IBridgeFromCatalyst/BridgePolicy", ReplyAction = "http://tempuri.org/IBridgeFromCatalyst/BridgePolicyResponse")]
        QQBridgeResponse BridgePolicy(string bridgeCode, string bridgeData);

        [OperationContract(Action = "http://tempuri.org/IBridgeFromCatalyst/GetDataUsingDataContract", ReplyAction = "http://tempuri.org/IBridgeFromCatalyst/GetDataUsingDataContractResponse")]
        CompositeType GetDataUsingDataContract(CompositeType composite);

        [FaultContract(typeof(ErrorDetail), Action = "http://tempuri.org/IBridgeFromCatalyst/BridgetoCatalystErrorDetailFault", Name = "ErrorDetail", Namespace = "http://schemas.datacontract.org/2004/07/QQBridgeService")]
        [OperationContract(Action = "http://tempuri.org/IBridgeFromCatalyst/BridgetoCatalyst", ReplyAction = "http://tempuri.org/IBridgeFromCatalyst/BridgetoCatalystResponse")]
        string BridgetoCatalyst(string bridgeCode, string bridgeData, string VendorId, string VendorPassword);
    }
}
