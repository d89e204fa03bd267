namespace CyviRix.EllaNia {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QRFormSection", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public enum QRFormSection {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApplicantInformation = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContactInformation = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CoApplicantInformation = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PropertyInformation = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PolicyDetails = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityInformation = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FourPointInformation = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WindMitigationInformation = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Endorsements = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Discounts = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RCEInformation = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoPolicyInformation = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DriverInformation = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VehicleInformation = 13,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DriverViolations = 14,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FloodCoverages = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Underwriting = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Claims = 17,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemEmailTemplate.Template", Namespace="http://schemas.datacontract.org/2004/07/QRFrontDoor")]
    public enum SystemEmailTemplateTemplate {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PasswordReset = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VipShutOffByAgent = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PasswordChanged = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailChanged = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccountDeactived = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccountCreation = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Custom = 6,
    }
}
