using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace CyviRix.EllaNia
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ExecutionType", Namespace = "http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public enum ExecutionType
    {
        [EnumMember]
        ManualEntry,

        [EnumMember]
        Execute,

        [EnumMember]
        HandsFree,

        [EnumMember]
        Bot
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AuditAction", Namespace = "http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public enum AuditAction
    {
        [EnumMember]
        Viewed,

        [EnumMember]
        Added,

        [EnumMember]
        Modified,

        [EnumMember]
        Deleted,

        [EnumMember]
        Exported,

        [EnumMember]
        SMS_Acknowledgement,

        [EnumMember]
        Carrier_Acknowledgement
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "FormType", Namespace = "http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public enum FormType
    {
        [EnumMember]
        HO3, // Homeowners - SPECIAL FORM
        [EnumMember]
        HO4, // Renters
        [EnumMember]
        HO5,
        [EnumMember]
        HO6, // Condo
        [EnumMember]
        HO8,

        [EnumMember]
        HW2, // Hurr Wind - HO2
        [EnumMember]
        HW4, // Hurr Wind - HO4
        [EnumMember]
        HW6, // Hurr Wind - HO6

        [EnumMember]
        DP1,
        [EnumMember]
        DP3,

        [EnumMember]
        DW2, // DP - Hurr Wind

        [EnumMember]
        MHO, // MH - Homeowners
        [EnumMember]
        MDP, // MH - DP
        [EnumMember]
        MW2, // MH - Hurr Wind
        [EnumMember]
        MD1,

        [EnumMember]
        Auto,

        [EnumMember]
        Flood,

        [EnumMember]
        HurrGap
    }
}
